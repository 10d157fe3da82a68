/*
 * Business-layer pass-through for indent verification, indent item queries, central cost-center
 * menus and SPPO invoice lookups: each method forwards its arguments to purchaseDbContext and
 * wraps the outcome in a ResponseResult. Read methods take data-layer entities from the context
 * and convert them to business entities with the static AutoMapper Mapper. Write-style methods
 * first convert the incoming business entity to its data-layer counterpart, then pass it down and
 * return the context's string reply. Every method starts from the same envelope (IsSuccessful
 * false, ResponseCode 200, Message and Data null), and only the write-style methods ever set
 * IsSuccessful, when the reply is non-null. Failures are rethrown to the caller; the read methods
 * log them first through _logHelper, the write-style methods do not.
 */
using AutoMapper;
using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities;
using System;
using System.Collections.Generic;
using EltaLin.BusinessLayer.Interfaces;
using EltaLin.DataLayer;
using EltaLin.BusinessLayer.DomainEntities;

namespace EltaLin.BusinessLayer
{
    public partial class PurchaseBusiness : IPurchaseBusinessInterface
    {
        /// <summary>
        /// Method to Verify Indent Creation
        /// </summary>    
        public ResponseResult<List<Indent>> VerifyIndentCreationGrid(string Roleid, string Created, string Userid)
        {
            // ResponseCode is 200 from the start and nothing in this method changes it, so the
            // code cannot signal a failure; failures leave the method as exceptions instead.
            ResponseResult<List<Indent>> result = new ResponseResult<List<Indent>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            // Role, creator and user arguments are passed through unchanged; any filtering by them
            // happens inside purchaseDbContext.VerifyIndentCreationGrid, not in this layer.
            try
            {
                // Create and Fill BusinessEntities of Indent Object
                var list = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.Indent>, List<Indent>>(purchaseDbContext.VerifyIndentCreationGrid(Roleid, Created, Userid));
                // IsSuccessful stays false even when rows come back, so callers of this grid query
                // can go only by Data and by whether an exception was thrown.
                result.Data = list;
            }
            catch (Exception ex)
            {
                // The entry is tagged with _businessLayer followed by the method name, so
                // searching the log for the method name finds failures from this layer; the
                // literal "0" and the empty string are passed as they stand.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "" + "VerifyIndentCreationGrid");

                // A bare throw rethrows the same exception object with its original stack trace,
                // so the caller sees the data-layer failure rather than a new exception raised
                // here.
                throw;
            }
            return result;
        }

        /// <summary>
        /// Method to Get Indent Define Type    POSP
        /// </summary>    
        public ResponseResult<List<IndentDefineType>> GetIndentDefineType(string CCode)
        {
            // Same read envelope as the other lookups: a caller gets Data filled and IsSuccessful
            // still false on a normal return.
            ResponseResult<List<IndentDefineType>> result = new ResponseResult<List<IndentDefineType>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            // The single code string is the only filter and reaches the context's method of the
            // same name unchanged; no check for null or empty is made here.
            try
            {
                // Create and Fill BusinessEntities of Indent Object
                var list = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.IndentDefineType>, List<IndentDefineType>>(purchaseDbContext.GetIndentDefineType(CCode));
                result.Data = list;
            }
            catch (Exception ex)
            {
                // Only the method name in the last argument tells these log entries apart from
                // those of the other lookups, since all other arguments are the same.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "" + "GetIndentDefineType");

                throw;
            }
            return result;
        }
        /// <summary>
        /// Method to Get ItemCodes for an Indent    SUBP
        /// </summary>    
        public ResponseResult<List<Indent>> GetItemCodesbyCCDetails(string Indent)
        {
            ResponseResult<List<Indent>> result = new ResponseResult<List<Indent>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            // Indent is a string parameter here; in expressions the name refers to that string,
            // while in type positions such as List<Indent> it still names the business entity
            // type.
            try
            {
                // Create and Fill BusinessEntities of Indent Object
                var list = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.Indent>, List<Indent>>(purchaseDbContext.GetItemCodesbyCCDetails(Indent));
                // The item-code rows come back as business Indent entities; which properties are
                // filled depends on the mapping and on what the context query returns.
                result.Data = list;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "" + "GetItemCodesbyCCDetails");

                throw;
            }
            return result;
        }

        /// <summary>
        /// Method to Get Remarks for an Indent    SUBP
        /// </summary>    
        public ResponseResult<List<Indent>> GetRemarksbyCCDetails(string Indent)
        {
            ResponseResult<List<Indent>> result = new ResponseResult<List<Indent>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            // Same shape and argument as GetItemCodesbyCCDetails but calls the remarks query; both
            // return lists of Indent, so a caller tells them apart only by which method it called.
            try
            {
                // Create and Fill BusinessEntities of Indent Object
                var list = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.Indent>, List<Indent>>(purchaseDbContext.GetRemarksbyCCDetails(Indent));
                result.Data = list;
            }
            catch (Exception ex)
            {
                // Logged under the name GetRemarksbyCCDetails, then rethrown unchanged.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "" + "GetRemarksbyCCDetails");

                throw;
            }
            return result;
        }

        /// <summary>
        /// Method to Get Verification Indent by Code    POSP
        /// </summary>    
        public ResponseResult<Indent> GetVerificationIndentbyCode(string Indent, int RoleId)
        {
            // RoleId arrives as an int here, while the role arguments of the other lookups in this
            // class are strings; it is passed to the context as an int.
            ResponseResult<Indent> result = new ResponseResult<Indent>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                // Create and Fill BusinessEntities of Indent Object
                var ind = Mapper.Map<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.Indent, Indent>(purchaseDbContext.GetVerificationIndentbyCode(Indent, RoleId));
                result.Data = ind;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "" + "GetVerificationIndentbyCode");

                throw;
            }
            return result;
        }

        /// <summary>
        /// Method to Get Sub Total Quantity for an Indent    SUBP
        /// </summary>    
        public ResponseResult<List<Indent>> GetItemCodesSubtotalDetails(string Indent)
        {
            ResponseResult<List<Indent>> result = new ResponseResult<List<Indent>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            // Returns a list of Indent like the item-code lookups; only the context method,
            // GetItemCodesSubtotalDetails, differs.
            try
            {
                // Create and Fill BusinessEntities of Indent Object
                var list = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.Indent>, List<Indent>>(purchaseDbContext.GetItemCodesSubtotalDetails(Indent));
                result.Data = list;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "" + "GetItemCodesSubtotalDetails");

                throw;
            }
            return result;
        }

        /// <summary>
        ///Method to DeleteReturnIndentItems   POSP
        /// </summary>    
        public ResponseResult<string> DeleteReturnIndentItem(Indent Ind)
        {
            // Write-style envelope: it starts unsuccessful and is flipped only after the context
            // call returns a value.
            ResponseResult<string> result = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            // The empty-string start is overwritten by the context's reply before it is read; if
            // the mapping or the call throws, the value is never used because the exception
            // propagates.
            string deleteresponse = "";
            try
            {
                //Create and assign business entities to dataentities
                EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.Indent DEIC = Mapper.Map<Indent, EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.Indent>(Ind);
                deleteresponse = purchaseDbContext.DeleteReturnIndentItem(DEIC);
                result.Data = deleteresponse;
                // Success means only that the reply is non-null: any text counts, e.g. a reply of
                // "" gives IsSuccessful true with Data "", while a null reply leaves IsSuccessful
                // false with Data null. The reply's wording is not inspected.
                if (deleteresponse != null)
                {
                    result.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                // Nothing is logged on this path, unlike the lookups; the bare throw rethrows the
                // original exception unchanged.
                throw;
            }
            return result;
        }

        /// <summary>
        /// Method to ReturnUpdateIndent    POSP
        /// </summary>    
        public ResponseResult<string> ReturnUpdateIndent(Indent Ind)
        {
            ResponseResult<string> result = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            // deleteresponse holds the reply of ReturnUpdateIndent here; it follows the same
            // non-null rule as DeleteReturnIndentItem.
            string deleteresponse = "";
            try
            {
                //Create and assign business entities to dataentities
                EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.Indent DEInd = Mapper.Map<Indent, EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.Indent>(Ind);
                // The mapped data-layer Indent is handed to the context's ReturnUpdateIndent; this
                // layer adds no checks of its own before the call.
                deleteresponse = purchaseDbContext.ReturnUpdateIndent(DEInd);
                result.Data = deleteresponse;
                // Any non-null reply, including an empty string, sets IsSuccessful to true; the
                // caller must read Data to learn what the context reported.
                if (deleteresponse != null)
                {
                    result.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                // Rethrown without a log entry, so no record of this failure is written in this
                // layer.
                throw;
            }
            return result;
        }

        /// <summary>
        /// Method to to verify/approve indent
        /// </summary>    
        public ResponseResult<string> VerifyIndent(Indent IC)
        {
            ResponseResult<string> result = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            // updateresponse starts as null, so if the context itself returns null, Data stays
            // null and IsSuccessful stays false.
            string updateresponse = null;
            try
            {
                //Create and assign business entities to dataentities
                EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.Indent DEIC = Mapper.Map<Indent, EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.Indent>(IC);
                // The whole mapped Indent goes to the context's VerifyIndent in one call; this
                // method does no approval logic of its own.
                updateresponse = purchaseDbContext.VerifyIndent(DEIC);
                result.Data = updateresponse;
                // Any non-null reply marks verification as successful whatever its wording; the
                // outcome text is returned in Data for the caller to interpret.
                if (updateresponse != null)
                {
                    result.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                // Rethrown unchanged and not logged, as in the other write-style methods.
                throw;
            }
            return result;
        }

        /// <summary>
        /// Method to Get ItemCodes for an Indent   by Department
        /// </summary>    
        public ResponseResult<List<Indent>> GetItemCodesbyCSKDetails(string Indent, string Role)
        {
            ResponseResult<List<Indent>> result = new ResponseResult<List<Indent>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                // Create and Fill BusinessEntities of Indent Object
                var list = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.Indent>, List<Indent>>(purchaseDbContext.GetItemCodesbyCSKDetails(Indent, Role));
                result.Data = list;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "" + "GetItemCodesbyCSKDetails");

                throw;
            }
            return result;
        }

        /// <summary>
        /// Method to Get GetIndentFlowLevels   POSP
        /// </summary>    
        public ResponseResult<Indent> GetIndentLevels(string MOID, string Roleid)
        {
            ResponseResult<Indent> result = new ResponseResult<Indent>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                // Create and Fill BusinessEntities of Indent Object
                var IC = Mapper.Map<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.Indent, Indent>(purchaseDbContext.GetIndentLevels(MOID, Roleid));

                // Data is set from the mapping alone; IsSuccessful is left false, as in the other
                // lookups.
                result.Data = IC;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "" + "GetIndentLevels");

                throw;
            }
            return result;
        }

        /// <summary>
        /// Method to Get ItemCodes for an Indent   by Procurement
        /// </summary>    
        public ResponseResult<List<Indent>> GetItemCodesbyPUMDetails(string Indent, string Role)
        {
            ResponseResult<List<Indent>> result = new ResponseResult<List<Indent>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                // Create and Fill BusinessEntities of Indent Object
                var list = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.Indent>, List<Indent>>(purchaseDbContext.GetItemCodesbyPUMDetails(Indent, Role));
                result.Data = list;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "" + "GetItemCodesbyPUMDetails");

                throw;
            }
            return result;
        }

        /// <summary>
        /// Method to Get ItemCodes for an Indent   by Other Roles
        /// </summary>    
        public ResponseResult<List<Indent>> GetItemCodesbyOtherDetails(string Indent, string Role)
        {
            ResponseResult<List<Indent>> result = new ResponseResult<List<Indent>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                // Create and Fill BusinessEntities of Indent Object
                var list = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.Indent>, List<Indent>>(purchaseDbContext.GetItemCodesbyOtherDetails(Indent, Role));
                result.Data = list;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "" + "GetItemCodesbyOtherDetails");

                throw;
            }
            return result;
        }

        /// <summary>
        /// Method to InsertUpdate IndentItems
        /// </summary>    
        public ResponseResult<string> SaveUpdateIndentItems(Indent Cat)
        {
            ResponseResult<string> result = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string updateresponse = null;
            try
            {
                //Create and assign business entities to dataentities
                EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.Indent CatBE = Mapper.Map<Indent, EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.Indent>(Cat);
                updateresponse = purchaseDbContext.SaveUpdateIndentItems(CatBE);
                result.Data = updateresponse;
                // A null reply leaves IsSuccessful false with Data null; any other reply, empty or
                // not, is returned as Data with IsSuccessful true.
                if (updateresponse != null)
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
        /// Method to Get Central Cost Center Menu of an ISAA Cost Center
        /// </summary>    
        public ResponseResult<List<CentralCC>> GetCentralCostCenterMenu(string UID, string RID)
        {
            ResponseResult<List<CentralCC>> result = new ResponseResult<List<CentralCC>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                // Create and Fill BusinessEntities of CentralCC Object
                var list = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.CentralCC>, List<CentralCC>>(purchaseDbContext.GetCentralCostCenterMenu(UID, RID));
                result.Data = list;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "" + "GetCentralCostCenterMenu");

                throw;
            }
            return result;
        }

        /// <summary>
        /// Method to Get PO/SPPO Numbers for new SPPO Invoice
        /// </summary>
        public ResponseResult<List<PONumbers>> GetPOForSPPOInvoice(string VendorCode)
        {
            ResponseResult<List<PONumbers>> result = new ResponseResult<List<PONumbers>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                // Create and Fill BusinessEntities
                var list = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.PONumbers>, List<PONumbers>>(purchaseDbContext.GetPOForSPPOInvoice(VendorCode));
                result.Data = list;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "" + "GetPOForSPPOInvoice");

                throw;
            }
            return result;
        }

        /// <summary>
        /// Method to Get PO/SPPO Items for new SPPO Invoice
        /// </summary>
        public ResponseResult<PODetails> GetPODetailsForSPPOInvoice(string PONo)
        {
            ResponseResult<PODetails> result = new ResponseResult<PODetails>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                // Create and Fill BusinessEntities
                var list = Mapper.Map<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.PODetails, PODetails>(purchaseDbContext.GetPODetailsForSPPOInvoice(PONo));
                result.Data = list;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "" + "GetPODetailsForSPPOInvoice");

                throw;
            }
            return result;
        }

        /// <summary>
        /// Method to Get Tax DCAs for SPPO Invoice
        /// </summary>
        public ResponseResult<List<DataLayer.Data_Entities.DCA>> GetSPPOInvTaxDCA(string CCCode, string TaxType, string Invdate)
        {
            ResponseResult<List<DataLayer.Data_Entities.DCA>> result = new ResponseResult<List<DataLayer.Data_Entities.DCA>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                // Create and Fill BusinessEntities
                var list = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.DCA>, List<DataLayer.Data_Entities.DCA>>(purchaseDbContext.GetSPPOInvTaxDCA(CCCode, TaxType, Invdate));
                result.Data = list;
            }
            catch (Exception ex)
            {
                // Logged under GetSPPOInvTaxDCA; the cost-center code, tax type and invoice date
                // strings are not included in the log call.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "" + "GetSPPOInvTaxDCA");

                throw;
            }
            return result;
        }

        /// <summary>
        /// Method to Get Other Deduction DCAs for SPPO Invoice
        /// </summary>
        public ResponseResult<List<DataLayer.Data_Entities.DCA>> GetSPPOInvOtherDeductionDCA(string CCCode, string TaxType, string Invdate)
        {
            ResponseResult<List<DataLayer.Data_Entities.DCA>> result = new ResponseResult<List<DataLayer.Data_Entities.DCA>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                // Create and Fill BusinessEntities
                var list = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.DCA>, List<DataLayer.Data_Entities.DCA>>(purchaseDbContext.GetSPPOInvOtherDeductionDCA(CCCode, TaxType, Invdate));
                result.Data = list;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "" + "GetSPPOInvOtherDeductionDCA");

                throw;
            }
            return result;
        }

        /// <summary>
        /// Method to Check SPPO Invoice Budget
        /// </summary>    
        public ResponseResult<string> CheckSPPOInvoiceBudget(SPPOInvoice sppoInvData)
        {
            ResponseResult<string> result = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            // prevBudget starts as an empty string but is replaced by the context's reply before
            // it is read, and is never used if the call throws.
            string prevBudget = "";
            try
            {
                //Create and assign business entities to dataentities
                EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.SPPOInvoice SppOInvData = Mapper.Map<SPPOInvoice, EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.SPPOInvoice>(sppoInvData);
                prevBudget = purchaseDbContext.CheckSPPOInvoiceBudget(SppOInvData);
                result.Data = prevBudget;
                // A non-null reply marks the check successful regardless of its content, so
                // IsSuccessful reports that the check returned a reply, not that the budget allows
                // the invoice; the reply text is in Data.
                if (prevBudget != null)
                {
                    result.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                // Rethrown without logging, as in the other write-style methods.
                throw;
            }
            return result;
        }

    }
}
