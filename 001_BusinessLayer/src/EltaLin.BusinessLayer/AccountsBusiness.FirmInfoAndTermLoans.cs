/*
 * Partial piece of the accounts business service that sits between callers and the data layer for
 * firm details, term loan agencies, term loans, client invoice types, cost centers, ledgers and
 * agency codes. Each method starts from a ResponseResult envelope with IsSuccessful false,
 * ResponseCode 200 and no data, calls the matching accountsDbContext method, and converts between
 * data-layer and domain entities with AutoMapper's static Mapper. Read methods fill Data and leave
 * IsSuccessful false; write methods map the incoming domain object to its data entity and set
 * IsSuccessful from the string the data layer returns. No method keeps state between calls, so
 * they can be called in any order. Failures are not turned into error envelopes: exceptions always
 * propagate to the caller, and only the read paths log them first.
 */
using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.Interfaces;
using EltaLin.DataLayer;
using System;
using System.Collections.Generic;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using AutoMapper;

namespace EltaLin.BusinessLayer
{
    public partial class AccountsBusiness : IAccountBusinessInterface
    {
        #region Firm Details



        /// <summary>
        /// Returns the capital details as domain BasicFirmInfo objects mapped from the data layer's
        /// list. On success Data holds the mapped list, while IsSuccessful stays false and
        /// ResponseCode stays 200, so callers must read Data rather than the flag.
        /// </summary>
        public ResponseResult<List<BasicFirmInfo>> GetCapitaldetails()
        {
            // The envelope defaults are the same in every method here: ResponseCode is fixed at
            // 200 before any work, and nothing later changes it.
            ResponseResult<List<BasicFirmInfo>> RESULT = new ResponseResult<List<BasicFirmInfo>>() { IsSuccessful = false, Message = null, ResponseCode = (Int32)HttpStatusCode.OK, Data = null };
            try
            {
                // Mapper.Map with explicit list type arguments maps the data-layer list element by
                // element into domain BasicFirmInfo objects, so a mapping for each entity pair
                // must be configured before this runs.
                List<BasicFirmInfo> BasicInfos = Mapper.Map<List<DataLayer.Data_Entities.BasicFirmInfo>, List<BasicFirmInfo>>(accountsDbContext.GetCapitaldetails());
                RESULT.Data = BasicInfos;
            }
            catch (Exception ex)
            {
                // Logs with the name of the running method built by reflection, so for this method
                // the last argument is _businessLayer followed by "GetCapitaldetails"; the empty
                // string and "0" are passed unchanged to the log helper.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + MethodBase.GetCurrentMethod().Name);
                // A bare throw rethrows the same exception with its original stack trace, so the
                // caller sees the data-layer or mapping failure rather than a result envelope.
                throw;
            }
            return RESULT;
        }


        /// <summary>
        /// Fetches promoter records through the same read-map-log-rethrow path as
        /// GetCapitaldetails, reusing the BasicFirmInfo type for a different data-layer query.
        /// </summary>
        public ResponseResult<List<BasicFirmInfo>> GetPromoterinfo()
        {
            ResponseResult<List<BasicFirmInfo>> RESULT = new ResponseResult<List<BasicFirmInfo>>() { IsSuccessful = false, Message = null, ResponseCode = (Int32)HttpStatusCode.OK, Data = null };
            try
            {
                List<BasicFirmInfo> BasicInfos = Mapper.Map<List<DataLayer.Data_Entities.BasicFirmInfo>, List<BasicFirmInfo>>(accountsDbContext.GetPromoterinfo());
                RESULT.Data = BasicInfos;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + MethodBase.GetCurrentMethod().Name);
                throw;
            }
            return RESULT;
        }


        /// <summary>
        /// Fetches shareholder records as BasicFirmInfo, following the same envelope, mapping and
        /// exception path as the other firm detail readers.
        /// </summary>
        public ResponseResult<List<BasicFirmInfo>> Getshareholderinfo()
        {
            ResponseResult<List<BasicFirmInfo>> RESULT = new ResponseResult<List<BasicFirmInfo>>() { IsSuccessful = false, Message = null, ResponseCode = (Int32)HttpStatusCode.OK, Data = null };
            try
            {
                List<BasicFirmInfo> BasicInfos = Mapper.Map<List<DataLayer.Data_Entities.BasicFirmInfo>, List<BasicFirmInfo>>(accountsDbContext.Getshareholderinfo());
                RESULT.Data = BasicInfos;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + MethodBase.GetCurrentMethod().Name);
                throw;
            }
            return RESULT;
        }


        /// <summary>
        /// Fetches director records as BasicFirmInfo; like the other firm readers it returns the
        /// list in Data and never sets IsSuccessful.
        /// </summary>
        public ResponseResult<List<BasicFirmInfo>> ViewDirectorsinfo()
        {
            ResponseResult<List<BasicFirmInfo>> RESULT = new ResponseResult<List<BasicFirmInfo>>() { IsSuccessful = false, Message = null, ResponseCode = (Int32)HttpStatusCode.OK, Data = null };
            try
            {
                List<BasicFirmInfo> BasicInfos = Mapper.Map<List<DataLayer.Data_Entities.BasicFirmInfo>, List<BasicFirmInfo>>(accountsDbContext.ViewDirectorsinfo());
                RESULT.Data = BasicInfos;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + MethodBase.GetCurrentMethod().Name);
                throw;
            }
            return RESULT;
        }

        #endregion

        #region term loan
        /// <summary>
        /// Returns every term loan agency record mapped to domain AddTermLoan objects, with the
        /// same logging and rethrow on failure as the other readers.
        /// </summary>
        public ResponseResult<List<AddTermLoan>> GetAllATLDetails()
        {
            ResponseResult<List<AddTermLoan>> result = new ResponseResult<List<AddTermLoan>>() { IsSuccessful = false, Message = null, ResponseCode = (Int32)HttpStatusCode.OK, Data = null };
            try
            {
                List<AddTermLoan> tlDetails = Mapper.Map<List<DataLayer.Data_Entities.AddTermLoan>, List<AddTermLoan>>(accountsDbContext.GetAllATLDetails());
                result.Data = tlDetails;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + MethodBase.GetCurrentMethod().Name);
                throw;
            }
            return result;
        }


        /// <summary>
        /// Persists a new term loan agency: the domain AddTermLoan is mapped to its data entity,
        /// saved, and the string the data layer returns is passed back in Data.
        /// </summary>
        public ResponseResult<String> SaveAgency(AddTermLoan agency)
        {
            ResponseResult<String> result = new ResponseResult<String>() { IsSuccessful = false, Message = null, ResponseCode = (Int32)HttpStatusCode.OK, Data = null };
            // Stays null if mapping or saving throws, but in that case the exception leaves the
            // method, so this value never reaches the caller.
            string alphaNumericData = null;
            try
            {
                DataLayer.Data_Entities.AddTermLoan Domainmodel = AutoMapper.Mapper.Map<AddTermLoan, DataLayer.Data_Entities.AddTermLoan>(agency);
                alphaNumericData = accountsDbContext.SaveAgency(Domainmodel);

                result.Data = alphaNumericData;
                // Success is decided only by the returned string being non-null; its content is
                // not inspected, so any non-null text marks the save as successful and is also
                // returned in Data.
                if (alphaNumericData != null)
                {
                    result.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                // Unlike the read methods, this catch logs nothing before rethrowing, so save
                // failures must be logged by whatever calls this method.
                throw;
            }

            return result;
        }



        /// <summary>
        /// Lists term loan agency records awaiting approval for the given role id, which is passed
        /// to the data layer unchanged; the result is mapped to domain AddTermLoan objects.
        /// </summary>
        public ResponseResult<List<AddTermLoan>> GetApprovalTLAgency(string Roleid)
        {
            ResponseResult<List<AddTermLoan>> result = new ResponseResult<List<AddTermLoan>>() { IsSuccessful = false, Message = null, ResponseCode = (Int32)HttpStatusCode.OK, Data = null };
            try
            {
                List<AddTermLoan> tldetails = Mapper.Map<List<DataLayer.Data_Entities.AddTermLoan>, List<AddTermLoan>>(accountsDbContext.GetApprovalTLAgency(Roleid));
                result.Data = tldetails;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + MethodBase.GetCurrentMethod().Name);
                throw;
            }
            return result;
        }


        /// <summary>
        /// Loads a single term loan agency record by id for approval and maps it to one domain
        /// AddTermLoan object rather than a list.
        /// </summary>
        public ResponseResult<AddTermLoan> GetApproveTLAgencyCodebyid(string id)
        {
            ResponseResult<AddTermLoan> result = new ResponseResult<AddTermLoan>() { IsSuccessful = false, Message = null, ResponseCode = (Int32)HttpStatusCode.OK, Data = null };
            try
            {
                // Maps a single entity instead of a list, so the configured AddTermLoan mapping is
                // used directly on whatever object the data layer returns for this id.
                AddTermLoan tldetails = Mapper.Map<DataLayer.Data_Entities.AddTermLoan, AddTermLoan>(accountsDbContext.GetApproveTLAgencyCodebyid(id));
                result.Data = tldetails;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + MethodBase.GetCurrentMethod().Name);
                throw;
            }
            return result;
        }


        /// <summary>
        /// Approves a term loan agency by mapping the domain object to its data entity and passing
        /// it to the data layer; the returned string becomes Data.
        /// </summary>
        public ResponseResult<String> ApproveTLAgency(AddTermLoan apprtlagency)
        {
            ResponseResult<String> result = new ResponseResult<String>() { IsSuccessful = false, Message = null, ResponseCode = (Int32)HttpStatusCode.OK, Data = null };
            string alphaNumericData = null;
            try
            {
                DataLayer.Data_Entities.AddTermLoan Domainmodel = AutoMapper.Mapper.Map<AddTermLoan, DataLayer.Data_Entities.AddTermLoan>(apprtlagency);
                alphaNumericData = accountsDbContext.ApproveTLAgency(Domainmodel);

                result.Data = alphaNumericData;
                // As with SaveAgency, a non-null reply from the data layer is the only success
                // test, and failures propagate as exceptions without logging here.
                if (alphaNumericData != null)
                {
                    result.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return result;
        }

        /// <summary>
        /// Updates an existing term loan agency using the same map, call and non-null success check
        /// as SaveAgency and ApproveTLAgency; only the data-layer method called differs.
        /// </summary>
        public ResponseResult<string> EditTermLoanAgency(AddTermLoan agency)
        {
            ResponseResult<String> result = new ResponseResult<String>() { IsSuccessful = false, Message = null, ResponseCode = (Int32)HttpStatusCode.OK, Data = null };
            string alphaNumericData = null;
            try
            {
                DataLayer.Data_Entities.AddTermLoan Domainmodel = AutoMapper.Mapper.Map<AddTermLoan, DataLayer.Data_Entities.AddTermLoan>(agency);
                alphaNumericData = accountsDbContext.EditTermLoanAgency(Domainmodel);

                result.Data = alphaNumericData;
                if (alphaNumericData != null)
                {
                    result.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return result;
        }

        #endregion term loan

        #region Client Invoice creation

        /// <summary>
        /// Returns the client invoice types as domain CCInvoiceType objects; a caller can pass one
        /// of these types on to GetCostCenterbyInvType.
        /// </summary>
        public ResponseResult<List<CCInvoiceType>> GetClientInvType()
        {
            ResponseResult<List<CCInvoiceType>> result = new ResponseResult<List<CCInvoiceType>>() { IsSuccessful = false, Message = null, ResponseCode = (Int32)HttpStatusCode.OK, Data = null };
            try
            {
                List<CCInvoiceType> clientinvs = Mapper.Map<List<DataLayer.Data_Entities.CCInvoiceType>, List<CCInvoiceType>>(accountsDbContext.GetClientInvType());
                result.Data = clientinvs;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + MethodBase.GetCurrentMethod().Name);
                throw;
            }
            return result;
        }



        /// <summary>
        /// Reads client invoice creation records from the data layer and maps them to domain
        /// ClientInvoiceCreation objects, logging and rethrowing on failure.
        /// </summary>
        public ResponseResult<List<ClientInvoiceCreation>> GetTCSDCASDCAS()
        {
            ResponseResult<List<ClientInvoiceCreation>> result = new ResponseResult<List<ClientInvoiceCreation>>() { IsSuccessful = false, Message = null, ResponseCode = (Int32)HttpStatusCode.OK, Data = null };
            try
            {
                List<ClientInvoiceCreation> tcdcadcas = Mapper.Map<List<DataLayer.Data_Entities.ClientInvoiceCreation>, List<ClientInvoiceCreation>>(accountsDbContext.GetTCSDCASDCAS());
                result.Data = tcdcadcas;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + MethodBase.GetCurrentMethod().Name);
                throw;
            }
            return result;
        }
        #endregion


        #region cost center
        /// <summary>
        /// Returns the cost centers for one invoice type; the InvType string is passed to the data
        /// layer unchanged and the rows are mapped to domain CostCenter objects.
        /// </summary>
        public ResponseResult<List<CostCenter>> GetCostCenterbyInvType(string InvType)
        {
            ResponseResult<List<CostCenter>> result = new ResponseResult<List<CostCenter>>() { IsSuccessful = false, Message = null, ResponseCode = (Int32)HttpStatusCode.OK, Data = null };
            try
            {
                List<CostCenter> costcenter = Mapper.Map<List<DataLayer.Data_Entities.CostCenter>, List<CostCenter>>(accountsDbContext.GetCostCenterbyInvType(InvType));
                result.Data = costcenter;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + MethodBase.GetCurrentMethod().Name);
                throw;
            }
            return result;
        }
        #endregion

        #region Ledger
        /// <summary>
        /// Returns ledger data whose row shape depends on the integer Type, which is why the result
        /// is typed as a list of Object rather than a domain entity.
        /// </summary>
        public ResponseResult<List<Object>> GetDynmaicData(int Type)
        {
            ResponseResult<List<Object>> result = new ResponseResult<List<Object>>() { IsSuccessful = false, Message = null, ResponseCode = (Int32)HttpStatusCode.OK, Data = null };
            try
            {
                // Source and target types are both List<Object>, so no entity conversion is
                // configured here; Mapper only carries the same untyped rows into the envelope.
                List<Object> costcenter = Mapper.Map<List<Object>, List<Object>>(accountsDbContext.GetDynmaicData(Type));
                result.Data = costcenter;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + MethodBase.GetCurrentMethod().Name);
                throw;
            }
            return result;
        }



        /// <summary>
        /// Returns the detailed ledger summary for a ledger id, an id string and a year string, all
        /// passed unchanged to the data layer, as untyped rows mapped List&lt;Object&gt; to
        /// List&lt;Object&gt;.
        /// </summary>
        public ResponseResult<List<Object>> GetLedgerDetailedSummary(int ledgerid, string id, string year)
        {
            ResponseResult<List<Object>> result = new ResponseResult<List<Object>>() { IsSuccessful = false, Message = null, ResponseCode = (Int32)HttpStatusCode.OK, Data = null };
            try
            {
                List<Object> costcenter = Mapper.Map<List<Object>, List<Object>>(accountsDbContext.GetLedgerDetailedSummary(ledgerid, id, year));
                result.Data = costcenter;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + MethodBase.GetCurrentMethod().Name);
                throw;
            }
            return result;
        }



        #endregion


        #region create term loan
        /// <summary>
        /// Lists all agency codes as domain AgencyCode objects; the full namespace qualification
        /// keeps the domain and data-layer AgencyCode types apart in the mapping call.
        /// </summary>
        public ResponseResult<List<DomainEntities.AgencyCode>> GetAllAgencyCodes()
        {
            ResponseResult<List<DomainEntities.AgencyCode>> result = new ResponseResult<List<DomainEntities.AgencyCode>>() { IsSuccessful = false, Message = null, ResponseCode = (Int32)HttpStatusCode.OK, Data = null };
            try
            {
                List<DomainEntities.AgencyCode> agencycode = Mapper.Map<List<DataLayer.Data_Entities.AgencyCode>, List<DomainEntities.AgencyCode>>(accountsDbContext.GetAllAgencyCodes());
                result.Data = agencycode;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + MethodBase.GetCurrentMethod().Name);
                throw;
            }
            return result;
        }


        /// <summary>
        /// Saves a new term loan: the domain Termloancreation is mapped to its data entity, saved,
        /// and the data layer's reply string is returned in Data.
        /// </summary>
        public ResponseResult<string> SaveTLDetails(DomainEntities.Termloancreation newtlDetails)
        {
            ResponseResult<string> result = new ResponseResult<string>() { IsSuccessful = false, Message = null, ResponseCode = (Int32)HttpStatusCode.OK, Data = null };
            // Starts as an empty string, not null like the other save methods, because success
            // here is decided by comparing the reply's text rather than by a null check.
            string alphaNumericData = "";
            try
            {
                DataLayer.Data_Entities.Termloancreation Domainmodel = AutoMapper.Mapper.Map<DomainEntities.Termloancreation, DataLayer.Data_Entities.Termloancreation>(newtlDetails);
                alphaNumericData = accountsDbContext.SaveTLDetails(Domainmodel);

                result.Data = alphaNumericData;
                // Uses an exact, case-sensitive string comparison: a reply of "Successfull" sets
                // IsSuccessful true, while any other reply, such as "successfull" or "Successful",
                // leaves it false but is still returned in Data for the caller to show.
                if (alphaNumericData == "Successfull")
                {
                    result.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return result;
        }


        /// <summary>
        /// Lists term loans awaiting verification for the given role id, mapped to domain
        /// Termloancreation objects, with logging and rethrow on failure.
        /// </summary>
        public ResponseResult<List<Termloancreation>> GetVerificationtlDetails(string RoleId)
        {
            ResponseResult<List<Termloancreation>> result = new ResponseResult<List<Termloancreation>>() { IsSuccessful = false, Message = null, ResponseCode = (Int32)HttpStatusCode.OK, Data = null };
            try
            {
                List<Termloancreation> tldetails = Mapper.Map<List<DataLayer.Data_Entities.Termloancreation>, List<Termloancreation>>(accountsDbContext.GetVerificationtlDetails(RoleId));
                result.Data = tldetails;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + MethodBase.GetCurrentMethod().Name);
                throw;
            }
            return result;
        }


        /// <summary>
        /// Loads term loan verification data for one row id but returns it as a list, so callers
        /// index into Data rather than receiving a single object.
        /// </summary>
        public ResponseResult<List<DomainEntities.Termloancreation>> GettlverificationbyId(string Rowid)
        {
            ResponseResult<List<DomainEntities.Termloancreation>> result = new ResponseResult<List<DomainEntities.Termloancreation>>() { IsSuccessful = false, Message = null, ResponseCode = (Int32)HttpStatusCode.OK, Data = null };
            try
            {
                List<Termloancreation> tldetails = Mapper.Map<List<DataLayer.Data_Entities.Termloancreation>, List<Termloancreation>>(accountsDbContext.GettlverificationbyId(Rowid));
                result.Data = tldetails;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + MethodBase.GetCurrentMethod().Name);
                throw;
            }
            return result;
        }



        /// <summary>
        /// Records a term loan verification by mapping the domain object to its data entity; as
        /// with the agency writes, any non-null reply from the data layer sets IsSuccessful.
        /// </summary>
        public ResponseResult<string> Verifytermloan(DomainEntities.Termloancreation cdb)
        {
            ResponseResult<String> result = new ResponseResult<String>() { IsSuccessful = false, Message = null, ResponseCode = (Int32)HttpStatusCode.OK, Data = null };
            string alphaNumericData = null;
            try
            {
                DataLayer.Data_Entities.Termloancreation Domainmodel = AutoMapper.Mapper.Map<DomainEntities.Termloancreation, DataLayer.Data_Entities.Termloancreation>(cdb);
                alphaNumericData = accountsDbContext.Verifytermloan(Domainmodel);

                result.Data = alphaNumericData;
                if (alphaNumericData != null)
                {
                    result.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return result;
        }



        /// <summary>
        /// Loads one term loan by row id for the return-from-verification path and maps it to a
        /// single domain Termloancreation object.
        /// </summary>
        public ResponseResult<Termloancreation> GetReturnVerificationtlId(string Rowid)
        {
            ResponseResult<Termloancreation> result = new ResponseResult<Termloancreation>() { IsSuccessful = false, Message = null, ResponseCode = (Int32)HttpStatusCode.OK, Data = null };
            try
            {
                Termloancreation tldetails = Mapper.Map<DataLayer.Data_Entities.Termloancreation, Termloancreation>(accountsDbContext.GetReturnVerificationtlId(Rowid));
                result.Data = tldetails;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + MethodBase.GetCurrentMethod().Name);
                throw;
            }
            return result;
        }


        /// <summary>
        /// Updates term loan data using the map, call and non-null success check shared with
        /// Verifytermloan; exceptions are rethrown without logging.
        /// </summary>
        public ResponseResult<String> UpdateTermLoanData(DomainEntities.Termloancreation tl)
        {
            ResponseResult<String> result = new ResponseResult<String>() { IsSuccessful = false, Message = null, ResponseCode = (Int32)HttpStatusCode.OK, Data = null };
            string alphaNumericData = null;
            try
            {
                DataLayer.Data_Entities.Termloancreation Domainmodel = AutoMapper.Mapper.Map<DomainEntities.Termloancreation, DataLayer.Data_Entities.Termloancreation>(tl);
                alphaNumericData = accountsDbContext.UpdateTermLoanData(Domainmodel);

                result.Data = alphaNumericData;
                if (alphaNumericData != null)
                {
                    result.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return result;
        }



        /// <summary>
        /// Returns term loan numbers filtered by the Type string, which is passed to the data layer
        /// unchanged, mapped to domain Termloannos objects.
        /// </summary>
        public ResponseResult<List<Termloannos>> GetAllloans(string Type)
        {
            ResponseResult<List<Termloannos>> result = new ResponseResult<List<Termloannos>>() { IsSuccessful = false, Message = null, ResponseCode = (Int32)HttpStatusCode.OK, Data = null };
            try
            {
                List<Termloannos> costcenter = Mapper.Map<List<DataLayer.Data_Entities.Termloannos>, List<Termloannos>>(accountsDbContext.GetAllloans(Type));
                result.Data = costcenter;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + MethodBase.GetCurrentMethod().Name);
                throw;
            }
            return result;
        }
        #endregion

        #region term loan payment


        /// <summary>
        /// Despite its name, this returns a list of term loan payment records for the given Type
        /// string, mapped from data-layer Termloanpayment entities to their domain counterparts.
        /// </summary>
        public ResponseResult<List<Termloanpayment>> GetAgencycode(string Type)
        {
            ResponseResult<List<Termloanpayment>> result = new ResponseResult<List<Termloanpayment>>() { IsSuccessful = false, Message = null, ResponseCode = (Int32)HttpStatusCode.OK, Data = null };
            try
            {
                List<Termloanpayment> costcenter = Mapper.Map<List<DataLayer.Data_Entities.Termloanpayment>, List<Termloanpayment>>(accountsDbContext.GetAgencycode(Type));
                result.Data = costcenter;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + MethodBase.GetCurrentMethod().Name);
                throw;
            }
            return result;
        }



        #endregion
    }
}
