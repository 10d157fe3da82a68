/*
 * Forwards purchase requests for service-provider POs, their amendments and indents to the shared
 * purchaseDbContext. Along the way it converts between domain and data-layer entities with the
 * static AutoMapper Mapper and wraps each outcome in a ResponseResult. Every method first builds
 * the same default response: not successful, code 200, no message and no data. Read methods then
 * fill only Data, while write methods store the context's string result and mark success when it
 * is non-null. Read methods log failures through _logHelper, tagged with _businessLayer plus the
 * method name, before rethrowing; write methods rethrow without logging.
 */
using AutoMapper;
using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer.Interfaces;
using EltaLin.DataLayer;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities;
using System;
using System.Collections.Generic;
using SPPO = EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities.SPPO;
using PurchaseDataEntities = EltaLin.DataLayer.Data_Entities.PurchaseDataEntities;
using CCC = EltaLin.DataLayer.Data_Entities.CostCenter;


namespace EltaLin.BusinessLayer
{
    public partial class PurchaseBusiness : IPurchaseBusinessInterface
    {
        /// <summary>
        /// Method to Get DCA Details
        /// </summary>
        /// <param name="CCCode"></param>
        /// <returns></returns>
        public ResponseResult<List<DataLayer.Data_Entities.DCA>> GetDCAByCCForSPPO(string CCCode)
        {
            // Default response: the caller gets IsSuccessful false and ResponseCode 200 unless a
            // later step changes them. This read method never sets IsSuccessful, so a successful
            // lookup shows only through Data.
            var response = new ResponseResult<List<DataLayer.Data_Entities.DCA>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<DataLayer.Data_Entities.DCA> dcaData = new List<DataLayer.Data_Entities.DCA>();
                // Source and destination are both the data-layer DCA list type, so the response
                // carries data-layer entities rather than a domain type. CCCode is handed to the
                // context as received.
                dcaData = Mapper.Map<List<DataLayer.Data_Entities.DCA>, List<DataLayer.Data_Entities.DCA>>(purchaseDbContext.GetDCAByCCForSPPO(CCCode));
                response.Data = dcaData;                
            }
            catch (Exception Ex)
            {
                // The tag is _businessLayer joined to this method's name, so a log entry points to
                // the failing call. The bare throw rethrows the original exception with its stack
                // trace, so no ResponseResult is returned on failure.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, Ex, "0", _businessLayer + "GetDCAByCCForSPPO");
                throw;
            }
            return response;
        }

        /// <summary>
        /// Method to save new Service Provider.
        /// </summary>
        /// <param name="sppoData"></param>
        /// <returns></returns>
        public ResponseResult<string> SaveNewServiceProvider(SPPO sppoData)
        {
            // Same default shape as the read methods; here IsSuccessful is raised only after the
            // data layer answers.
            var response = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            // The empty-string start value never reaches the caller. The context's result replaces
            // it, or it is discarded when an exception propagates.
            string result = "";
            try
            {
                // Converts the domain SPPO into the data-layer SPPO that the context's save call
                // takes.
                var newData1 = Mapper.Map<SPPO, PurchaseDataEntities.SPPO>(sppoData);
                result = purchaseDbContext.SaveNewServiceProvider(newData1);
                // Data receives the context's string as returned, so the caller sees whatever text
                // the data layer produced.
                response.Data = result;
                // Any non-null string counts as success, whatever its content. Only a null return
                // leaves IsSuccessful false, and then Data is null too.
                if (result != null)
                {
                    response.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                // Failures here are not logged in this layer; the exception passes to the caller
                // unchanged.
                throw;
            }

            return response;
        }

        /// <summary>
        /// Method to Get the Waiting for Cost Center Users SPPO details
        /// </summary>
        /// <param name="RoleId"></param>
        /// <returns></returns>
        public ResponseResult<List<SPPO>> GetVerificationSPPO(string RoleId)
        {
            // Read method: as with the DCA lookup, IsSuccessful stays false and the result travels
            // only in Data.
            var response = new ResponseResult<List<SPPO>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<SPPO> sppoData = new List<SPPO>();
                // Each data-layer SPPO is mapped to a domain SPPO. RoleId is passed as a string
                // here, whereas the amendment counterpart GetVerificationSPPOAmend takes an int.
                sppoData = Mapper.Map<List<PurchaseDataEntities.SPPO>, List<SPPO>>(purchaseDbContext.GetVerificationSPPO(RoleId));
                response.Data = sppoData;
            }
            catch (Exception Ex)
            {
                // Logged under this method's name before the original exception is rethrown.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, Ex, "0", _businessLayer + "GetVerificationSPPO");
                throw;
            }
            return response;
        }
        /// <summary>
        /// Method to Get the SPPO details by SPPO Number
        /// </summary>
        /// <param name="Sppono"></param>
        /// <param name="CCCode"></param>
        /// <param name="VendorCode"></param>
        /// <returns></returns>
        public ResponseResult<SPPO> GetSPPObyNo(string Sppono, string CCCode, string VendorCode)
        {
            // Single-record read: Data holds one mapped SPPO, and IsSuccessful is left false.
            var response = new ResponseResult<SPPO>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                SPPO sppoData = new SPPO();
                // All three keys (number, cost center and vendor code) go to the context together,
                // and the single record it returns is mapped to a domain SPPO.
                sppoData = Mapper.Map<PurchaseDataEntities.SPPO, SPPO>(purchaseDbContext.GetSPPObyNo(Sppono, CCCode, VendorCode));
                response.Data = sppoData;
            }
            catch (Exception Ex)
            {
                // Logged under this method's name, then rethrown.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, Ex, "0", _businessLayer + "GetSPPObyNo");
                throw;
            }
            return response;
        }
        /// <summary>
        /// Method to Approve SPPO
        /// </summary>
        /// <param name="apprSPPO"></param>
        /// <returns></returns>
        public ResponseResult<string> ApproveSPPO(SPPO apprSPPO)
        {
            // Approval uses the same map-then-call pattern as saving, so the approval details
            // travel inside the mapped SPPO rather than as separate arguments.
            var response = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string result = "";
            try
            {
                // The whole domain SPPO is mapped, so every mapped field reaches the approval
                // call.
                var newData1 = Mapper.Map<SPPO, PurchaseDataEntities.SPPO>(apprSPPO);
                result = purchaseDbContext.ApproveSPPO(newData1);
                response.Data = result;
                // IsSuccessful only reports that the data layer returned a non-null string; any
                // approval verdict inside that string must be read from Data.
                if (result != null)
                {
                    response.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return response;
        }
        /// <summary>
        /// Method to Update Sppo
        /// </summary>
        /// <param name="sppoData"></param>
        /// <returns></returns>
        public ResponseResult<string> UpdateServiceProvider(SPPO sppoData)
        {
            // Update follows the same rule: success means a non-null string came back from the
            // context.
            var response = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string result = "";
            try
            {
                var newData1 = Mapper.Map<SPPO, PurchaseDataEntities.SPPO>(sppoData);
                // The mapped entity goes to the context's update call, and its string answer
                // becomes Data.
                result = purchaseDbContext.UpdateServiceProvider(newData1);
                response.Data = result;
                if (result != null)
                {
                    response.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return response;
        }
        //---------------------------SPPO Amend----------------------------//
        /// <summary>
        /// Method to Get Vendors for SPPO Amend
        /// </summary>
        /// <returns></returns>
        public ResponseResult<List<Vendor>> GetVendorsForSPPOAmend()
        {
            // Read method with no arguments: it lists vendors for the amendment screens. Success
            // shows only through Data.
            var response = new ResponseResult<List<Vendor>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<Vendor> vendorData = new List<Vendor>();
                // Data-layer vendors are mapped to the domain Vendor type before they are
                // returned.
                vendorData = Mapper.Map<List<PurchaseDataEntities.Vendor>, List<Vendor>>(purchaseDbContext.GetVendorsForSPPOAmend());
                response.Data = vendorData;
            }
            catch (Exception Ex)
            {
                // Logged under this method's name, then rethrown.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, Ex, "0", _businessLayer + "GetVendorsForSPPOAmend");
                throw;
            }
            return response;
        }
        /// <summary>
        /// Method to Get CC for SPPO Amend by Vendor
        /// </summary>
        /// <param name="VendorCode"></param>
        /// <returns></returns>
        public ResponseResult<List<CCC>> GetCCForSPPOAmendbyVendor(string VendorCode)
        {
            // The result type uses the CCC alias, which names the data-layer CostCenter, so no
            // domain conversion is exposed to the caller.
            var response = new ResponseResult<List<CCC>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<DataLayer.Data_Entities.CostCenter> costCenterData = new List<DataLayer.Data_Entities.CostCenter>();
                // As in GetDCAByCCForSPPO, the mapping keeps the data-layer CostCenter type on
                // both sides. VendorCode is passed through unchanged.
                costCenterData = Mapper.Map<List<DataLayer.Data_Entities.CostCenter>, List<DataLayer.Data_Entities.CostCenter>>(purchaseDbContext.GetCCForSPPOAmendbyVendor(VendorCode));
                response.Data = costCenterData;
            }
            catch (Exception Ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, Ex, "0", _businessLayer + "GetCCForSPPOAmendbyVendor");
                throw;
            }
            return response;
        }
        /// <summary>
        /// Method to Get PO Numbers for SPPO Amend
        /// </summary>
        /// <param name="VendorCode"></param>
        /// <param name="CCCode"></param>
        /// <returns></returns>
        public ResponseResult<List<PONumbers>> GetPOForSPPOAmend(string VendorCode, string CCCode)
        {
            // Takes a vendor code, as GetCCForSPPOAmendbyVendor does, plus a cost-center code, so
            // PO numbers are requested for that vendor and cost-center pair.
            var response = new ResponseResult<List<PONumbers>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<PONumbers> pONumbersData = new List<PONumbers>();
                // The data-layer PONumbers list is mapped to the domain PONumbers list.
                pONumbersData = Mapper.Map<List<PurchaseDataEntities.PONumbers>, List<PONumbers>>(purchaseDbContext.GetPOForSPPOAmend(VendorCode, CCCode));
                response.Data = pONumbersData;
            }
            catch (Exception Ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, Ex, "0", _businessLayer + "GetPOForSPPOAmend");
                throw;
            }
            return response;
        }
        /// <summary>
        /// Method to Check SPPO Amend Description.
        /// </summary>
        /// <param name="sppoData"></param>
        /// <returns></returns>
        public ResponseResult<string> CheckSPPOAmendDescriptions(SPPOAmend sppoData)
        {
            // The check returns a string rather than a bool. A non-null message describing a
            // failed check still sets IsSuccessful true, so callers must inspect Data for the
            // outcome.
            var response = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string result = "";
            try
            {
                // The domain SPPOAmend is mapped to its data-layer form before the description
                // check.
                var newData1 = Mapper.Map<SPPOAmend, PurchaseDataEntities.SPPOAmend>(sppoData);
                result = purchaseDbContext.CheckSPPOAmendDescriptions(newData1);
                response.Data = result;
                if (result != null)
                {
                    response.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return response;
        }
        /// <summary>
        /// Method to Save SPPO Amend
        /// </summary>
        /// <param name="sppoData"></param>
        /// <returns></returns>
        public ResponseResult<string> SaveNewSPPOAmend(SPPOAmend sppoData)
        {
            // Saving an amendment uses the same success rule as the other write methods.
            var response = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string result = "";
            try
            {
                var newData1 = Mapper.Map<SPPOAmend, PurchaseDataEntities.SPPOAmend>(sppoData);
                // The context's string result is stored in Data as returned.
                result = purchaseDbContext.SaveNewSPPOAmend(newData1);
                response.Data = result;
                if (result != null)
                {
                    response.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return response;
        }
        /// <summary>
        /// Method to Get the Waiting for Cost Center Users SPPO Amend details
        /// </summary>
        /// <param name="RoleId"></param>
        /// <returns></returns>
        public ResponseResult<List<SPPOAmend>> GetVerificationSPPOAmend(int RoleId)
        {
            // Read method; IsSuccessful stays false on success.
            var response = new ResponseResult<List<SPPOAmend>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<SPPOAmend> sppoData = new List<SPPOAmend>();
                // RoleId is an int here, unlike the string role id taken by GetVerificationSPPO.
                // Each returned amendment is mapped to a domain SPPOAmend.
                sppoData = Mapper.Map<List<PurchaseDataEntities.SPPOAmend>, List<SPPOAmend>>(purchaseDbContext.GetVerificationSPPOAmend(RoleId));
                response.Data = sppoData;
            }
            catch (Exception Ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, Ex, "0", _businessLayer + "GetVerificationSPPOAmend");
                throw;
            }
            return response;
        }
        /// <summary>
        /// Method to Get the SPPO Amend details by SPPO Amend Id
        /// </summary>
        /// <param name="RoleId"></param>
        /// <param name="AmendId"></param>
        /// <returns></returns>
        public ResponseResult<SPPOAmend> GetSPPOAmendbyId(int RoleId, int AmendId)
        {
            // Single-amendment read: both the role and the amendment id go to the context, and one
            // mapped record is returned in Data.
            var response = new ResponseResult<SPPOAmend>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                SPPOAmend sppoData = new SPPOAmend();
                // The context's single data-layer amendment is mapped to the domain type.
                sppoData = Mapper.Map<PurchaseDataEntities.SPPOAmend, SPPOAmend>(purchaseDbContext.GetSPPOAmendbyId(RoleId, AmendId));
                response.Data = sppoData;
            }
            catch (Exception Ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, Ex, "0", _businessLayer + "GetSPPOAmendbyId");
                throw;
            }
            return response;
        }
        /// <summary>
        /// Method to Approve SPPO Amend
        /// </summary>
        /// <param name="apprSPPOAmend"></param>
        /// <returns></returns>
        public ResponseResult<string> ApproveSPPOAmemd(SPPOAmend apprSPPOAmend)
        {
            // Approving an amendment sends the whole mapped amendment to the context; any approval
            // fields ride inside it.
            var response = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string result = "";
            try
            {
                var newData1 = Mapper.Map<SPPOAmend, PurchaseDataEntities.SPPOAmend>(apprSPPOAmend);
                // The context's string answer becomes Data, and IsSuccessful below reflects only
                // whether it is non-null.
                result = purchaseDbContext.ApproveSPPOAmemd(newData1);
                response.Data = result;
                if (result != null)
                {
                    response.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return response;
        }
        /// <summary>
        /// Method to Update SPPO Amend
        /// </summary>
        /// <param name="upSPPOAmend"></param>
        /// <returns></returns>
        public ResponseResult<string> UpdateSPPOAmemd(SPPOAmend upSPPOAmend)
        {
            // Updating an amendment follows the same pattern and the same non-null success rule.
            var response = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string result = "";
            try
            {
                var newData1 = Mapper.Map<SPPOAmend, PurchaseDataEntities.SPPOAmend>(upSPPOAmend);
                // The mapped amendment goes to the context's update call.
                result = purchaseDbContext.UpdateSPPOAmemd(newData1);
                response.Data = result;
                if (result != null)
                {
                    response.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return response;
        }

        /// <summary>
        /// To Get the Details about Indent Item Category from DB based on Indent type.
        /// </summary>
        /// <param name="CType"></param>
        /// <returns></returns>
        public ResponseResult<List<ItemCategoryTypeIndent>> GetIndentcategoriesDetails(string CType)
        {
            // Read method keyed by category type; IsSuccessful stays false on success.
            var response = new ResponseResult<List<ItemCategoryTypeIndent>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                var GetIndentcategoriesDetails = new List<ItemCategoryTypeIndent>();
                // CType is forwarded unchanged. The local variable shares the method's name but
                // only holds the mapped category list.
                GetIndentcategoriesDetails = Mapper.Map<List<PurchaseDataEntities.ItemCategoryTypeIndent>, List<ItemCategoryTypeIndent>>(purchaseDbContext.GetIndentcategoriesDetails(CType));
                response.Data = GetIndentcategoriesDetails;
            }
            catch (Exception Ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, Ex, "0", _businessLayer + "GetIndentcategoriesDetails");
                throw;
            }
            return response;
        }

        /// <summary>
        /// To get the Indent prefix for AutoComplete.
        /// </summary>
        /// <param name="Pfx"></param>
        /// <param name="Typ"></param>
        /// <param name="Cat"></param>
        /// <returns></returns>
        public ResponseResult<List<Indent>> GetAutoComplete(string Pfx, string Typ, string Cat)
        {
            // Read method with three filter arguments; the result travels only in Data.
            var response = new ResponseResult<List<Indent>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                var GetAutoComplete = new List<Indent>();
                // Pfx, Typ and Cat are forwarded in that order, and the data-layer Indent list is
                // mapped to domain Indent objects.
                GetAutoComplete = Mapper.Map<List<PurchaseDataEntities.Indent>, List<Indent>>(purchaseDbContext.GetAutoComplete(Pfx, Typ, Cat));
                response.Data = GetAutoComplete;
            }
            catch (Exception Ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, Ex, "0", _businessLayer + "GetAutoComplete");
                throw;
            }
            return response;
        }
        /// <summary>
        /// To Insert the Indent Item.
        /// </summary>
        /// <param name="Cat"></param>
        /// <returns></returns>
        public ResponseResult<string> SaveIndentItems(Indent Cat)
        {
            var response = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            // This write method starts result at null rather than the empty string used elsewhere.
            // The value is overwritten or discarded before any response is returned, so the
            // behaviour matches the others.
            string result = null;
            try
            {
                // The domain Indent is mapped to the data-layer Indent the context expects.
                var IIModel = Mapper.Map<Indent, PurchaseDataEntities.Indent>(Cat);
                result = purchaseDbContext.SaveIndentItems(IIModel);
                response.Data = result;
                // Success again means only a non-null string from the data layer.
                if (result != null)
                {
                    response.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return response;
        }
        /// <summary>
        /// To Get the ItemCodes.
        /// </summary>
        /// <param name="CCode"></param>
        /// <returns></returns>
        public ResponseResult<List<Indent>> GetItemCodesbyCC(string CCode)
        {
            // Read method keyed by cost-center code; success shows only through Data.
            var response = new ResponseResult<List<Indent>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                var GetItemCodesbyCC = new List<Indent>();
                // CCode is forwarded unchanged, and the item list comes back as mapped domain
                // Indent objects.
                GetItemCodesbyCC = Mapper.Map<List<PurchaseDataEntities.Indent>, List<Indent>>(purchaseDbContext.GetItemCodesbyCC(CCode));
                response.Data = GetItemCodesbyCC;
            }
            catch (Exception Ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, Ex, "0", _businessLayer + "GetItemCodesbyCC");
                throw;
            }
            return response;
        }
        /// <summary>
        /// Deletes an Indent Item 
        /// </summary>
        /// <param name="Ind"></param>
        /// <returns></returns>
        public ResponseResult<string> DeleteIndentItem(Indent Ind)
        {
            // Deletion receives a whole Indent rather than a key, so the context decides which
            // mapped fields identify the item.
            var response = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string result = "";
            try
            {
                var IIModel = Mapper.Map<Indent, PurchaseDataEntities.Indent>(Ind);
                // The context's string answer becomes Data, and a non-null value marks the delete
                // as successful.
                result = purchaseDbContext.DeleteIndentItem(IIModel);
                response.Data = result;
                if (result != null)
                {
                    response.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return response;
        }
        /// <summary>
        /// Saves the Indent
        /// </summary>
        /// <param name="Ind"></param>
        /// <returns></returns>
        public ResponseResult<string> SaveIndent(Indent Ind)
        {
            // Saving an indent uses the shared map, call and non-null success pattern.
            var response = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string result = "";
            try
            {

                var IIModel = Mapper.Map<Indent, PurchaseDataEntities.Indent>(Ind);
                // The mapped Indent goes to the context's SaveIndent call.
                result = purchaseDbContext.SaveIndent(IIModel);
                response.Data = result;
                if (result != null)
                {
                    response.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return response;
        }
        /// <summary>
        /// Same mapping and success rule as SaveIndent, but the mapped Indent is passed to the
        /// context's SaveIndentCSK. The two methods differ only in which data-layer call receives
        /// it.
        /// </summary>
        public ResponseResult<string> SaveIndentCSK(Indent Ind)
        {
            var response = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string result = "";
            try
            {

                var IIModel = Mapper.Map<Indent, PurchaseDataEntities.Indent>(Ind);

                // The data layer's string answer becomes Data, as in SaveIndent.
                result = purchaseDbContext.SaveIndentCSK(IIModel);
                response.Data = result;
                if (result != null)
                {
                    // Any non-null string marks success; a null leaves IsSuccessful false and Data
                    // null.
                    response.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return response;
        }
    }
}
