/*
 * Each public operation here wraps one accountsDbContext call for miscellaneous entries, DCAs and
 * sub-DCAs, tax lookups, firm master data, client invoices and client receivables, and returns the
 * result in a ResponseResult. Data flows one way for reads (data-layer entity or list → AutoMapper
 * → domain type → response.Data) and the reverse way for writes (domain entity → AutoMapper →
 * data-layer entity → db call returning a status string). The static Mapper must already hold a
 * map for every type pair used here, or Map throws and the error is rethrown to the caller. Every
 * method starts from the same response with IsSuccessful false, ResponseCode Constants.TwoHundred
 * and Data null, and no path ever changes ResponseCode or Message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.Interfaces;
using EltaLin.DataLayer;
using AutoMapper;
using TalvaroTestApplication.Utilities;

namespace EltaLin.BusinessLayer
{
    /// <summary>
    /// This is main Business layer file
    /// </summary>
    public partial class AccountsBusiness : IAccountBusinessInterface
    {

        #region Start of  Miscellaneous
        /// <summary>
        /// To store the Miscellaneous details to db
        /// </summary>
        /// <param name="newmiscdetails">Miscellaneous as Entity</param>
        /// <returns></returns>
        public ResponseResult<string> Savemisc(Miscellaneous newmiscdetails)
        {
            // Starts as a failure with null Data, and only an exact success string from the db
            // layer flips IsSuccessful; ResponseCode stays Constants.TwoHundred whatever the
            // outcome.
            ResponseResult<string> response = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = Constants.TwoHundred,
                Data = null
            };
            // Only read after Savemiscellaneous returns, so the empty starting value never reaches
            // the response.
            string result = "";
                try
                {
                    DataLayer.Data_Entities.Miscellaneous miscDTO;
                    // Converts the domain Miscellaneous into the data-layer type of the same name,
                    // because accountsDbContext accepts only DataLayer.Data_Entities types.
                    miscDTO = Mapper.Map<Miscellaneous, DataLayer.Data_Entities.Miscellaneous>(newmiscdetails);
                    // The db layer reports the outcome as text rather than a bool, and that text
                    // is passed back to the caller unchanged in Data.
                    result = accountsDbContext.Savemiscellaneous(miscDTO);
                    response.Data = result;
                    // Ordinal, case-sensitive equality with this exact spelling: a return of
                    // "Successfull" sets IsSuccessful true, while "successfull", "Successful" or
                    // null leave it false, though Data still carries whatever text came back.
                    if (result =="Successfull")
                    {
                        response.IsSuccessful = true;
                    }
                    return response;
                }
                catch (Exception)
                {
                    // Rethrows with the original stack trace but, unlike most methods here, writes
                    // nothing through _logHelper first, so a failure here surfaces only to the
                    // caller.
                    throw;
                }
        }
        #endregion Start of  Miscellaneous

        #region Start of  Sub DCA

        /// <summary>
        /// To fetch the ITCodes details from db
        /// </summary>
        /// <returns></returns>
        public ResponseResult<List<ITCodes>> GetITCodes()
        {
            // Read pattern shared by every Get method below: Data is filled but IsSuccessful is
            // never set, so it stays false even on success and callers must look at Data rather
            // than the flag.
            ResponseResult<List<ITCodes>> response = new ResponseResult<List<ITCodes>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = Constants.TwoHundred,
                Data = null
            };
            try
            {
                List<ITCodes> iTCodesDTO;
                
                    // Maps the data-layer ITCodes list straight into the domain list in one call,
                    // so the element order the db layer returns is the order the caller sees.
                    iTCodesDTO = Mapper.Map<List<DataLayer.Data_Entities.ITCodes>, List<ITCodes>>(accountsDbContext.GetITCodes());
                    response.Data = iTCodesDTO;
                
                return response;
                
            }
            catch (Exception ex)
            {
                // Logs with the generic account message and Constants.ZERO, and tags the entry by
                // appending the method name to _businessLayer so each failure in this class can be
                // traced to its method.
                _logHelper.LogException(UserMessages.TalvaroAPI, UserMessages.GenericAccExMessage, UserMessages.TalvaroAPI, ex, Constants.ZERO, _businessLayer + "GetITCodes");
                // A bare throw keeps the original stack trace after logging; the exception is
                // never turned into a failed ResponseResult.
                throw;
            }

        }

        /// <summary>
        /// To fetch the TypeOfTaxes details from db
        /// </summary>
        /// <returns></returns>
        public ResponseResult<List<TypeOfTaxes>> GetTypeOfTaxes()
        {
            ResponseResult<List<TypeOfTaxes>> response = new ResponseResult<List<TypeOfTaxes>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = Constants.TwoHundred,
                Data = null
            };
            try
            {
                List<TypeOfTaxes> typeOfTaxDTO;

                // Same read path as GetITCodes, for tax types: fetch, map the list element by
                // element, and place it in Data with IsSuccessful left false.
                typeOfTaxDTO = Mapper.Map<List<DataLayer.Data_Entities.TypeOfTaxes>,List<TypeOfTaxes>>(accountsDbContext.GetTypeOfTaxes());
                response.Data = typeOfTaxDTO;

                return response;

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, UserMessages.GenericAccExMessage, UserMessages.TalvaroAPI, ex, Constants.ZERO, _businessLayer + "GetTypeOfTaxes");
                throw;
            }

        }

        /// <summary>
        /// To fetch the NatureOfTaxes details from db
        /// </summary>
        /// <returns></returns>
        public ResponseResult<List<NatureOfTaxes>> GetNatureOfTaxes()
        {
            ResponseResult<List<NatureOfTaxes>> response = new ResponseResult<List<NatureOfTaxes>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = Constants.TwoHundred,
                Data = null
            };
            try
            {
                List<NatureOfTaxes> natureOfTaxDTO;

                    // Nature-of-tax lookup follows the same fetch, map and return steps; no
                    // filtering or sorting happens in this layer.
                    natureOfTaxDTO = Mapper.Map<List<DataLayer.Data_Entities.NatureOfTaxes>,List<NatureOfTaxes>>(accountsDbContext.GetNatureOfTaxes());
                    response.Data = natureOfTaxDTO;

                return response;

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, UserMessages.GenericAccExMessage, UserMessages.TalvaroAPI, ex, Constants.ZERO, _businessLayer + "GetNatureOfTaxes");
                throw;
            }

        }


        /// <summary>
        /// To fetch the TaxNos details from db
        /// </summary>
        /// <returns></returns>
        public ResponseResult<List<TaxNos>> GetTaxNos()
        {
            ResponseResult<List<TaxNos>> response = new ResponseResult<List<TaxNos>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = Constants.TwoHundred,
                Data = null
            };
            try
            {
                List<TaxNos> taxNoDTO;

                    // Tax number lookup; the mapped list is returned as produced, with no check
                    // for an empty result.
                    taxNoDTO = Mapper.Map<List<DataLayer.Data_Entities.TaxNos>,List<TaxNos>>(accountsDbContext.GetTaxNos());
                    response.Data = taxNoDTO;

                return response;

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, UserMessages.GenericAccExMessage, UserMessages.TalvaroAPI, ex, Constants.ZERO, _businessLayer + "GetTaxNos");
                throw;
            }

        }
        /// <summary>
        /// To store the new DCA details to db
        /// </summary>
        /// <param name="newDCA">AddEditDCA as Entity</param>
        /// <returns></returns>
        public ResponseResult<string> SaveNewDCA(AddEditDCA newDCA)
        {
            ResponseResult<string> response = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = Constants.TwoHundred,
                Data = null
            };
            try
            {
                DataLayer.Data_Entities.AddEditDCA newDCADTO;

                    // Maps the incoming domain DCA to the data-layer AddEditDCA before saving,
                    // since the db context only takes data-layer entities.
                    newDCADTO = Mapper.Map<AddEditDCA, DataLayer.Data_Entities.AddEditDCA>(newDCA);
                    // Success here means only that the db layer returned a non-null string: any
                    // text, including an empty string or an error message, sets IsSuccessful true,
                    // and only a null return leaves it false.
                    string status = accountsDbContext.SaveNewDCA(newDCADTO);
                    if (status != null)
                    {
                        response.IsSuccessful = true;
                    }
                    // Data is set in both outcomes, so on a null status the caller gets
                    // IsSuccessful false with Data null.
                    response.Data = status;


                return response;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, UserMessages.GenericAccExMessage, UserMessages.TalvaroAPI, ex, Constants.ZERO, _businessLayer + "SaveNewDCA");
                throw;
            }
        }

        /// <summary>
        /// To update the DCA details into db
        /// </summary>
        /// <param name="DCAdetails">DCA as Entity</param>
        /// <returns></returns>
        public ResponseResult<string> UpdateDCA(AddEditDCA DCAdetails)
        {
            ResponseResult<string> response = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = Constants.TwoHundred,
                Data = null
            };
            try
            {
                DataLayer.Data_Entities.AddEditDCA DCADTO;

                    // Uses the same AddEditDCA mapping as SaveNewDCA, so one type pair serves both
                    // insert and update.
                    DCADTO = Mapper.Map<AddEditDCA, DataLayer.Data_Entities.AddEditDCA>(DCAdetails);
                    // As with SaveNewDCA, a non-null status counts as success whatever its text.
                    string status = accountsDbContext.UpdateDCA(DCADTO);
                    if (status != null)
                    {
                        response.IsSuccessful = true;
                    }
                    response.Data = status;


                return response;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, UserMessages.GenericAccExMessage, UserMessages.TalvaroAPI, ex, Constants.ZERO, _businessLayer + "UpdateDCA");
                throw;
            }
        }


        /// <summary>
        /// Method to fetch all DCAs
        /// </summary>
        /// <returns>returns the list of DCAs</returns>
        public ResponseResult<List<DCAdetails>> GetAllDCAs()
        {

            ResponseResult<List<DCAdetails>> response = new ResponseResult<List<DCAdetails>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = Constants.TwoHundred,
                Data = null
            };

            try
            {
                List<DCAdetails> dcaDetailsDto;
                // Returns every DCA as the db layer lists it; this method takes no filter
                // arguments and applies none of its own.
                dcaDetailsDto = Mapper.Map<List<DataLayer.Data_Entities.DCAdetails>, List<DCAdetails>>(accountsDbContext.GetAllDCAs());
                response.Data = dcaDetailsDto;
                return response;

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, UserMessages.GenericAccExMessage, UserMessages.TalvaroAPI, ex, Constants.ZERO, _businessLayer + "GetAllDCAs");
                throw;
            }

        }

        /// <summary>
        /// Method to fetch dca based on id
        /// </summary>
        /// <returns>returns the dca</returns>
        public ResponseResult<DCAdetails> GetApprovedDcabyId(int DcaId, int Dcatypeid)
        {

            ResponseResult<DCAdetails> response = new ResponseResult<DCAdetails>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = Constants.TwoHundred,
                Data = null
            };

            try
            {
                DCAdetails dcaDetailsDto;
                    // Both ids are forwarded unchanged with no range check, so zero or negative
                    // values go straight to the db layer, and whatever single entity it returns is
                    // mapped into Data.
                    dcaDetailsDto = Mapper.Map<DataLayer.Data_Entities.DCAdetails, DCAdetails>(accountsDbContext.GetApprovedDcabyId(DcaId, Dcatypeid));
                    response.Data = dcaDetailsDto;
                    return response;

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, UserMessages.GenericAccExMessage, UserMessages.TalvaroAPI, ex, Constants.ZERO, _businessLayer + "GetApprovedDcabyId");
                throw;
            }

        }


        /// <summary>
        /// Method to fetch all DCAs for SubDca
        /// </summary>
        /// <returns>returns the list of DCAs</returns>
        public ResponseResult<List<DCA>> GetAllDcaForSubDca()
        {
            ResponseResult<List<DCA>> response = new ResponseResult<List<DCA>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = Constants.TwoHundred,
                Data = null
            };
            try
            {
                List<DCA> dcaDetailsDto;
                    // Maps to the lighter DCA type rather than DCAdetails, giving the list shape
                    // used when a sub-DCA is attached to a parent DCA.
                    dcaDetailsDto = Mapper.Map<List<DataLayer.Data_Entities.DCA>, List<DCA>>(accountsDbContext.GetAllDcaForSubDca());
                    response.Data = dcaDetailsDto;
                    return response;

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, UserMessages.GenericAccExMessage, UserMessages.TalvaroAPI, ex, Constants.ZERO, _businessLayer + "GetAllDcaForSubDca");
                throw;
            }

        }

        /// <summary>
        /// Method to fetch all SubDCAs for SubDca Creation
        /// </summary>
        /// <returns>returns the list of SubDCAs</returns>
        public ResponseResult<List<SubDCAdetails>> GetAllSubDCA()
        {

            ResponseResult<List<SubDCAdetails>> response = new ResponseResult<List<SubDCAdetails>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = Constants.TwoHundred,
                Data = null
            };

            try
            {
                List<SubDCAdetails> SubdcaDetailsDto;
                    // Fetches all sub-DCAs through the same read path as the DCA list, mapping
                    // each data-layer SubDCAdetails to its domain counterpart.
                    SubdcaDetailsDto = Mapper.Map<List<DataLayer.Data_Entities.SubDCAdetails>, List<SubDCAdetails>>(accountsDbContext.GetAllSubDCA());
                    response.Data = SubdcaDetailsDto;
                    return response;

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, UserMessages.GenericAccExMessage, UserMessages.TalvaroAPI, ex, Constants.ZERO, _businessLayer + "GetAllSubDCA");
                throw;
            }

        }

        /// <summary>
        /// To store the new Sub DCA details to db
        /// </summary>
        /// <param name="newSubDCA">SubDCAdetails as Entity</param>
        /// <returns></returns>
        public ResponseResult<string> SaveNewSubDCA(SubDCAdetails newSubDCA)
        {
            ResponseResult<string> response = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = Constants.TwoHundred,
                Data = null
            };
            try
            {
                DataLayer.Data_Entities.SubDCAdetails newSubDCADTO;
                    // Sub-DCA insert reuses the SubDCAdetails type for input, the same type the
                    // read method returns, mapped to its data-layer twin before saving.
                    newSubDCADTO = Mapper.Map<SubDCAdetails, DataLayer.Data_Entities.SubDCAdetails>(newSubDCA);
                    // A non-null status from the db layer is the only success test, the same rule
                    // as SaveNewDCA.
                    string status = accountsDbContext.SaveNewSubDCA(newSubDCADTO);
                    if (status != null)
                    {
                        response.IsSuccessful = true;
                    }
                    response.Data = status;


                return response;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, UserMessages.GenericAccExMessage, UserMessages.TalvaroAPI, ex, Constants.ZERO, _businessLayer + "SaveNewSubDCA");
                throw;
            }
        }
       

        /// <summary>
        /// To update the sub DCA details into db
        /// </summary>
        /// <param name="subDCAdetails">Sub DCA as Entity</param>
        /// <returns></returns>
        public ResponseResult<string> UpdateSubDCA(SubDCAdetails subDCAdetails)
        {
            ResponseResult<string> response = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = Constants.TwoHundred,
                Data = null
            };
            try
            {
                DataLayer.Data_Entities.SubDCAdetails subDCADTO;

                    // Same mapping as SaveNewSubDCA; the db layer decides which record is updated
                    // from the mapped entity.
                    subDCADTO = Mapper.Map<SubDCAdetails, DataLayer.Data_Entities.SubDCAdetails>(subDCAdetails);
                    // Success follows the non-null status rule, and the status text goes into Data
                    // as is.
                    string status = accountsDbContext.UpdateSubDCA(subDCADTO);
                    if (status != null)
                    {
                        response.IsSuccessful = true;
                    }
                    response.Data = status;


                return response;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, UserMessages.GenericAccExMessage, UserMessages.TalvaroAPI, ex, Constants.ZERO, _businessLayer + "UpdateSubDCA");
                throw;
            }
        }

        #endregion End of SUb DCA
        #region Start of Firm Master
        /// <summary>
        /// To store the new BasicFirmInfo details to db
        /// </summary>
        /// <param name="newFirmInfo">BasicFirmInfo as Entity</param>
        /// <returns></returns>
        public ResponseResult<string> SaveBasicFirmInfo(BasicFirmInfo newFirmInfo)
        {
            ResponseResult<string> response = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = Constants.TwoHundred,
                Data = null
            };
            try
            {
                DataLayer.Data_Entities.BasicFirmInfo newFirmInfoDTO;

                    // Maps the domain BasicFirmInfo to the data-layer type so the firm record can
                    // be saved through accountsDbContext.
                    newFirmInfoDTO = Mapper.Map<BasicFirmInfo, DataLayer.Data_Entities.BasicFirmInfo>(newFirmInfo);
                    // IsSuccessful becomes true for any non-null status string; a null status
                    // leaves the default failed response with Data null.
                    string status = accountsDbContext.SaveBasicFirmInfo(newFirmInfoDTO);
                    if (status != null)
                    {
                        response.IsSuccessful = true;
                    }
                    response.Data = status;


                return response;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, UserMessages.GenericAccExMessage, UserMessages.TalvaroAPI, ex, Constants.ZERO, _businessLayer + "SaveBasicFirmInfo");
                throw;
            }
        }


        /// <summary>
        /// Method to fetch all Firm Functional Areas
        /// </summary>
        /// <returns>returns the list of firmFunctionalAreas</returns>
        public ResponseResult<List<firmFunctionalAreas>> GetFirmFunctionalAreas()
        {

            ResponseResult<List<firmFunctionalAreas>> response = new ResponseResult<List<firmFunctionalAreas>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = Constants.TwoHundred,
                Data = null
            };

            try
            {
                List<firmFunctionalAreas> firmFunAreasDetailsDto;
                // Firm functional areas are read and mapped through the same read path as the tax
                // lookups.
                firmFunAreasDetailsDto = Mapper.Map<List<DataLayer.Data_Entities.firmFunctionalAreas>, List<firmFunctionalAreas>>(accountsDbContext.GetFirmFunctionalAreas());
                response.Data = firmFunAreasDetailsDto;
                return response;

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, UserMessages.GenericAccExMessage, UserMessages.TalvaroAPI, ex, Constants.ZERO, _businessLayer + "GetFirmFunctionalAreas");
                throw;
            }

        }

        /// <summary>
        /// Method to fetch all Firm Regions
        /// </summary>
        /// <returns>returns the list of firmRegions</returns>
        public ResponseResult<List<firmRegions>> GetFirmRegions()
        {

            ResponseResult<List<firmRegions>> response = new ResponseResult<List<firmRegions>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = Constants.TwoHundred,
                Data = null
            };

            try
            {
                List<firmRegions> firmRegionsDetailsDto;
                // Firm regions follow the same read path; an empty list from the db layer is
                // passed on as returned.
                firmRegionsDetailsDto = Mapper.Map<List<DataLayer.Data_Entities.firmRegions>, List<firmRegions>>(accountsDbContext.GetFirmRegions());
                response.Data = firmRegionsDetailsDto;
                return response;

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, UserMessages.GenericAccExMessage, UserMessages.TalvaroAPI, ex, Constants.ZERO, _businessLayer + "GetFirmRegions");
                throw;
            }

        }
        #endregion End of Firm Master
        #region AdvancesApproval
        #region ClientInvoiceCreation

        /// <summary>
        /// Method to Get Client Invoice creations
        /// </summary>
        /// <returns>returns the list of ClientInvoiceCreations</returns>
        public ResponseResult<List<ClientInvoiceCreation>> GetVerificationClientInvoice(string Roleid)
        {

            ResponseResult<List<ClientInvoiceCreation>> response = new ResponseResult<List<ClientInvoiceCreation>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = Constants.TwoHundred,
                Data = null
            };

            try
            {
                List<ClientInvoiceCreation> cliInvListDto;
                // Roleid is forwarded as a string, unchanged and unchecked, to the db layer; this
                // method applies no role-based filtering of its own.
                cliInvListDto = Mapper.Map<List<DataLayer.Data_Entities.ClientInvoiceCreation>, List<ClientInvoiceCreation>>(accountsDbContext.GetVerificationClientInvoice(Roleid));
                response.Data = cliInvListDto;
                return response;

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, UserMessages.GenericAccExMessage, UserMessages.TalvaroAPI, ex, Constants.ZERO, _businessLayer + "GetVerificationClientInvoice");
                throw;
            }

        }

        /// <summary>
        /// Method to Get Client Invoice creation based on invoice no
        /// </summary>
        /// <returns>returns the ClientInvoiceCreations</returns>
        public ResponseResult<ClientInvoiceCreation> GetVerificationClientInvoicebyNo(string InvoiceNo)
        {

            ResponseResult<ClientInvoiceCreation> response = new ResponseResult<ClientInvoiceCreation>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = Constants.TwoHundred,
                Data = null
            };

            try
            {
                ClientInvoiceCreation CliInvDto;
                // Looks up a single invoice by its number string; whatever entity the db layer
                // returns is mapped into Data, and IsSuccessful stays false as in the other reads.
                CliInvDto = Mapper.Map<DataLayer.Data_Entities.ClientInvoiceCreation, ClientInvoiceCreation>(accountsDbContext.GetVerificationClientInvoicebyNo(InvoiceNo));
                response.Data = CliInvDto;
                return response;

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, UserMessages.GenericAccExMessage, UserMessages.TalvaroAPI, ex, Constants.ZERO, _businessLayer + "GetVerificationClientInvoicebyNo");
                throw;
            }

        }


        /// <summary>
        /// Method to Get Client Invoice Tax details
        /// </summary>
        /// <returns>returns the list of ClientTaxes</returns>
        public ResponseResult<List<ClientTaxes>> GetClientInvTaxDetailsbyInvno(string InvNo)
        {

            ResponseResult<List<ClientTaxes>> response = new ResponseResult<List<ClientTaxes>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = Constants.TwoHundred,
                Data = null
            };

            try
            {
                List<ClientTaxes> cliInvListDto;
                // Fetches the tax lines of one invoice by number as a list, so an invoice may
                // carry several tax entries.
                cliInvListDto = Mapper.Map<List<DataLayer.Data_Entities.ClientTaxes>, List<ClientTaxes>>(accountsDbContext.GetClientInvTaxDetailsbyInvno(InvNo));
                response.Data = cliInvListDto;
                return response;

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, UserMessages.GenericAccExMessage, UserMessages.TalvaroAPI, ex, Constants.ZERO, _businessLayer + "GetClientInvTaxDetailsbyInvno");
                throw;
            }

        }



        /// <summary>
        /// To update the approved client invoice details into db
        /// </summary>
        /// <param name="apprInvoice">ClientInvoiceCreation as Entity</param>
        /// <returns></returns>
        public ResponseResult<string> ApproveClientInvoice(ClientInvoiceCreation apprInvoice)
        {
            ResponseResult<string> response = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = Constants.TwoHundred,
                Data = null
            };
            // Declared before the try block; it holds null until ApproveClientInvoice returns.
            string status = null;
            try
            {
                DataLayer.Data_Entities.ClientInvoiceCreation apprInvoiceDTO;
                    // Maps the approved invoice back to the data-layer ClientInvoiceCreation, the
                    // same type pair the invoice reads use in the other direction.
                    apprInvoiceDTO = Mapper.Map<ClientInvoiceCreation, DataLayer.Data_Entities.ClientInvoiceCreation>(apprInvoice);
                    // Any non-null status text, whatever its content, marks the approval as
                    // successful; a null return leaves IsSuccessful false with Data null.
                    status = accountsDbContext.ApproveClientInvoice(apprInvoiceDTO);
                    response.Data = status;
                    if (status != null)
                    {
                        response.IsSuccessful = true;
                    }
                    return response;
            }
            catch (Exception)
            {
                // Rethrows without logging, unlike the read methods in this region, so an approval
                // failure is recorded only if the caller logs it.
                throw;
            }
        }

        #endregion End of ClientInvoiceCreation
        #region ClientRecievables

        /// <summary>
        /// Method to Get Client Recievables
        /// </summary>
        /// <returns>returns the list of ClientRecievables</returns>
        public ResponseResult<List<ClientRecievables>> GetVerificationClientRecievable(string Roleid)
        {

            ResponseResult<List<ClientRecievables>> response = new ResponseResult<List<ClientRecievables>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = Constants.TwoHundred,
                Data = null
            };

            try
            {
                List<ClientRecievables> cliReciList;
                // Receivables pending verification are read by role id, which is passed through
                // unchanged like the invoice verification read.
                cliReciList = Mapper.Map<List<DataLayer.Data_Entities.ClientRecievables>, List<ClientRecievables>>(accountsDbContext.GetVerificationClientRecievable(Roleid));
                response.Data = cliReciList;
                return response;

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, UserMessages.GenericAccExMessage, UserMessages.TalvaroAPI, ex, Constants.ZERO, _businessLayer + "GetVerificationClientRecievable");
                throw;
            }

        }

        /// <summary>
        /// Method to Get Client Recievables based on id
        /// </summary>
        /// <returns>returns the ClientRecievables</returns>
        public ResponseResult<List<ClientRecievables>> GetVerificationClientRecievablebyTransId(int TransactionId)
        {

            ResponseResult<List<ClientRecievables>> response = new ResponseResult<List<ClientRecievables>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = Constants.TwoHundred,
                Data = null
            };

            try
            {
                List<ClientRecievables> cliRecListDto;
                // Takes a single transaction id yet returns a list, so one transaction can map to
                // several receivable rows.
                cliRecListDto = Mapper.Map<List<DataLayer.Data_Entities.ClientRecievables>,List<ClientRecievables>>(accountsDbContext.GetVerificationClientRecievablebyTransId(TransactionId));
                response.Data = cliRecListDto;
                return response;

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, UserMessages.GenericAccExMessage, UserMessages.TalvaroAPI, ex, Constants.ZERO, _businessLayer + "GetVerificationClientRecievablebyTransId");
                throw;
            }

        }

        /// <summary>
        /// Method to Get Client Deductions
        /// </summary>
        /// <returns>returns the list of ClientDeductions</returns>
        public ResponseResult<List<ClientDeductions>> GetClientDeductions(string InvoiceNo) 
        {

            ResponseResult<List<ClientDeductions>> response = new ResponseResult<List<ClientDeductions>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = Constants.TwoHundred,
                Data = null
            };

            try
            {
                List<ClientDeductions> CliDedList;
                // Deductions are keyed by invoice number and returned as a list, mapped element by
                // element like the other reads.
                CliDedList = Mapper.Map<List<DataLayer.Data_Entities.ClientDeductions>, List<ClientDeductions>>(accountsDbContext.GetClientDeductions(InvoiceNo));
                response.Data = CliDedList;
                return response;

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, UserMessages.GenericAccExMessage, UserMessages.TalvaroAPI, ex, Constants.ZERO, _businessLayer + "GetClientDeductions");
                throw;
            }

        }
        #endregion End of ClientRecievables
        #endregion End of AdvancesApproval
    }
}
