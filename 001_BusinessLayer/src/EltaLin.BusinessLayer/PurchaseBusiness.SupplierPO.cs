/*
 * Wraps purchase data-access calls in ResponseResult envelopes, covering vendor payments, supplier
 * purchase orders and their verification, indent cost-center tracking and indent transfer. Every
 * method follows one path: build an envelope with IsSuccessful false, ResponseCode 200 and null
 * Data, map any domain input to its data-layer entity through the static AutoMapper Mapper, call
 * the matching purchaseDbContext method, map the result back and store it in Data. The methods
 * share only the purchaseDbContext, _logHelper and _businessLayer members from another part of the
 * class, and none needs another to run first. Any exception is rethrown, so a failed call returns
 * no envelope at all.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EltaLin.BusinessLayer.Interfaces;
using EltaLin.DataLayer;
using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer.DomainEntities;
using PurchaseDomainEntities = EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities;

namespace EltaLin.BusinessLayer
{
    public partial class PurchaseBusiness : IPurchaseBusinessInterface
    {
        #region Payment

        /// <summary>
        /// Maps the payment to its data-layer form, lets the data layer approve it and returns the
        /// string it answers in Data. IsSuccessful turns true for any non-null answer, including an
        /// empty one. Unlike most methods below, a failure here is rethrown without being logged.
        /// </summary>
        public ResponseResult<string> ApproveVendorPayment(PurchaseDomainEntities.SPPOInvoicePayment apprVendor)
        {
            // ResponseCode is fixed at 200 and is never changed in this method. A failure shows up
            // only as a rethrown exception or as a null answer.
            ResponseResult<string> PDR = new ResponseResult<string> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            // The data-layer answer replaces this starting value before it is read. If mapping or
            // the call throws, the exception leaves the method, so the starting value never
            // reaches the caller.
            string GetData= "";
            try
            {
                var invcPaymt = AutoMapper.Mapper.Map<PurchaseDomainEntities.SPPOInvoicePayment,
                                              EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.SPPOInvoicePayment>(apprVendor);
                GetData = purchaseDbContext.ApproveVendorPayment(invcPaymt);
                PDR.Data = GetData;
                // Worked case: if the data layer returns null, Data is null and IsSuccessful stays
                // false. If it returns any string, Data holds that string and IsSuccessful is
                // true. ResponseCode stays 200 either way.
                if (GetData != null)
                {
                    PDR.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                // A bare throw keeps the original stack trace. Since the catch does nothing else,
                // the exception reaches the caller as if it had not been caught.
                throw;
            }

            return PDR;
        }

        /// <summary>
        /// Looks up the payment access record for a role and user pair and maps it to the domain
        /// PaymentAccess type. IsSuccessful stays false even when data comes back, so callers learn
        /// the outcome from Data alone.
        /// </summary>
        public ResponseResult<PurchaseDomainEntities.PaymentAccess> GetVendorPaymentCC(int Roleid, int Userid)
        {
            ResponseResult<PurchaseDomainEntities.PaymentAccess> PDR = new ResponseResult<PurchaseDomainEntities.PaymentAccess> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                var purData = AutoMapper.Mapper.Map<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.PaymentAccess,
                                        PurchaseDomainEntities.PaymentAccess>(purchaseDbContext.GetVendorPaymentCC(Roleid,Userid));
                PDR.Data = purData;
            }
            catch (Exception ex)
            {
                // The exception is logged before the rethrow, so it is recorded even though the
                // caller still receives it. Appending the method name to _businessLayer identifies
                // where in the business layer the failure happened.
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVendorPaymentCC");
                throw;
            }

            return PDR;
        }

        /// <summary>
        /// Vendor type, cost center code and payment type go to the data layer without any checks,
        /// so null or empty filters reach the query unchanged. Each returned vendor is mapped to a
        /// domain Vendor.
        /// </summary>
        public ResponseResult<List<PurchaseDomainEntities.Vendor>> GetSPPOPaymentVendorbyCC(string VendorType, string CCCode, string PaymentType)
        {
            ResponseResult<List<PurchaseDomainEntities.Vendor>> PDR = new ResponseResult<List<PurchaseDomainEntities.Vendor>> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                var purData = AutoMapper.Mapper.Map<List<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.Vendor>,
                                        List<PurchaseDomainEntities.Vendor>>(purchaseDbContext.GetSPPOPaymentVendorbyCC(VendorType, CCCode, PaymentType));
                PDR.Data = purData;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetSPPOPaymentVendorbyCC");
                throw;
            }

            return PDR;
        }
        
        /// <summary>
        /// Source and target are both the data-layer CostCenter list, so the response carries
        /// data-layer entities rather than domain ones, even though the call still goes through
        /// AutoMapper.
        /// </summary>
        public ResponseResult<List<EltaLin.DataLayer.Data_Entities.CostCenter>> GetVendorPaymentOtherCC(string CurrentCC)
        {
            ResponseResult<List<EltaLin.DataLayer.Data_Entities.CostCenter>> PDR = new ResponseResult<List<EltaLin.DataLayer.Data_Entities.CostCenter>> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                var purData = AutoMapper.Mapper.Map<List<EltaLin.DataLayer.Data_Entities.CostCenter>,
                                        List<EltaLin.DataLayer.Data_Entities.CostCenter>>(purchaseDbContext.GetVendorPaymentOtherCC(CurrentCC));
                PDR.Data = purData;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVendorPaymentOtherCC");
                throw;
            }

            return PDR;
        }

        #endregion

        #region supply of part from supplier

        /// <summary>
        /// Takes no parameters, so the data layer alone decides which indent data to return. The
        /// single SupplierPO result is mapped to its domain form.
        /// </summary>
        public ResponseResult<PurchaseDomainEntities.SupplierPO> GetSupplierIndent()
        {
            ResponseResult<PurchaseDomainEntities.SupplierPO> PDR = new ResponseResult<PurchaseDomainEntities.SupplierPO> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                var purData = AutoMapper.Mapper.Map<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.SupplierPO,
                                        PurchaseDomainEntities.SupplierPO>(purchaseDbContext.GetSupplierIndent());
                PDR.Data = purData;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetSupplierIndent");
                throw;
            }

            return PDR;
        }
        /// <summary>
        /// Returns the data layer's CheckPOType answer for one indent number, mapped to the domain
        /// type. The indent number is passed exactly as given.
        /// </summary>
        public ResponseResult<PurchaseDomainEntities.CheckPOType> CheckIfPartIndentExistForIndentNo(string IndentNo)
        {
            ResponseResult<PurchaseDomainEntities.CheckPOType> PDR = new ResponseResult<PurchaseDomainEntities.CheckPOType> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                var purData = AutoMapper.Mapper.Map<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.CheckPOType,
                                        PurchaseDomainEntities.CheckPOType>(purchaseDbContext.CheckIfPartIndentExistForIndentNo(IndentNo));
                PDR.Data = purData;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _businessLayer + "CheckIfPartIndentExistForIndentNo");
                throw;
            }

            return PDR;
        }

        /// <summary>
        /// Fetches the quantity rows for one indent number and maps each to a domain POQuantityData
        /// for the caller's grid.
        /// </summary>
        public ResponseResult<List<PurchaseDomainEntities.POQuantityData>> GetSupplerPOGridData(string IndentNo)
        {
            ResponseResult<List<PurchaseDomainEntities.POQuantityData>> PDR = new ResponseResult<List<PurchaseDomainEntities.POQuantityData>> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                var purData = AutoMapper.Mapper.Map<List<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.POQuantityData>,
                                        List<PurchaseDomainEntities.POQuantityData>>(purchaseDbContext.GetSupplerPOGridData(IndentNo));
                PDR.Data = purData;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetSupplerPOGridData");
                throw;
            }

            return PDR;
        }
        #endregion

        #region Supplier PO

        /// <summary>
        /// Takes no filter, so the vendor list is whatever the data layer returns. Each vendor is
        /// mapped to its domain form.
        /// </summary>
        public ResponseResult<List<PurchaseDomainEntities.Vendor>> GetSupplierVendors()
        {
            ResponseResult<List<PurchaseDomainEntities.Vendor>> PDR = new ResponseResult<List<PurchaseDomainEntities.Vendor>> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                var purData = AutoMapper.Mapper.Map<List<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.Vendor>,
                                        List<PurchaseDomainEntities.Vendor>>(purchaseDbContext.GetSupplierVendors());
                PDR.Data = purData;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetSupplierVendors");
                throw;
            }

            return PDR;
        }

        /// <summary>
        /// Looks up earlier supplier POs for one item code and maps each entry to a domain
        /// SupplierPO.
        /// </summary>
        public ResponseResult<List<PurchaseDomainEntities.SupplierPO>> GetPreviousePODetails(string Itemcode)
        {
            ResponseResult<List<PurchaseDomainEntities.SupplierPO>> PDR = new ResponseResult<List<PurchaseDomainEntities.SupplierPO>> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                var purData = AutoMapper.Mapper.Map<List<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.SupplierPO>,
                                        List<PurchaseDomainEntities.SupplierPO>>(purchaseDbContext.GetPreviousePODetails(Itemcode));
                PDR.Data = purData;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetPreviousePODetails");
                throw;
            }

            return PDR;
        }

        /// <summary>
        /// Sends the whole PO, mapped to its data-layer form, for a budget check and returns the
        /// data layer's string answer. As in ApproveVendorPayment, only a null answer leaves
        /// IsSuccessful false, so callers must read Data to learn what the check decided. Failures
        /// propagate unlogged.
        /// </summary>
        public ResponseResult<string> CheckBudgetForSupplierPO(PurchaseDomainEntities.SupplierPO supplierPO)
        {
            ResponseResult<string> PDR = new ResponseResult<string> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            string GetData = "";
            try
            {
                var SupplierPO = AutoMapper.Mapper.Map<PurchaseDomainEntities.SupplierPO,
                                                EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.SupplierPO>(supplierPO);
                GetData = purchaseDbContext.CheckBudgetForSupplierPO(SupplierPO);
                PDR.Data = GetData;
                if (GetData != null)
                {
                    PDR.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return PDR;
        }

        /// <summary>
        /// Saves the PO in the same order of steps: map, call, then test for non-null. The returned
        /// string is passed through untouched in Data, and failures propagate unlogged.
        /// </summary>
        public ResponseResult<string> SaveSupplierPO(PurchaseDomainEntities.SupplierPO poData)
        {
            ResponseResult<string> PDR = new ResponseResult<string> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            string GetData = "";
            try
            {
                var supPO = AutoMapper.Mapper.Map<PurchaseDomainEntities.SupplierPO,
                                              EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.SupplierPO>(poData);
                GetData = purchaseDbContext.SaveSupplierPO(supPO);
                PDR.Data = GetData;
                if (GetData != null)
                {
                    PDR.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return PDR;
        }

        /// <summary>
        /// Passes the indent number unmapped to the data layer and returns its answer in Data.
        /// Unlike the other methods that return a string result, this one never sets IsSuccessful,
        /// and it logs before rethrowing.
        /// </summary>
        public ResponseResult<string> CancelIndent(string IndentNo)
        {
            ResponseResult<string> PDR = new ResponseResult<string> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                var Data = purchaseDbContext.CancelIndent(IndentNo);

                PDR.Data = Data;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _businessLayer + "CancelIndent");
                throw;
            }

            return PDR;
        }

        #endregion
        #region Verification 
        /// <summary>
        /// Lists the supplier POs the data layer selects for one role id, each mapped to a domain
        /// SupplierPO.
        /// </summary>
        public ResponseResult<List<PurchaseDomainEntities.SupplierPO>> GetVerificationSupplierPO(int Roleid)
        {
            ResponseResult<List<PurchaseDomainEntities.SupplierPO>> PDR = new ResponseResult<List<PurchaseDomainEntities.SupplierPO>> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                var purData = AutoMapper.Mapper.Map<List<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.SupplierPO>,
                                        List<PurchaseDomainEntities.SupplierPO>>(purchaseDbContext.GetVerificationSupplierPO(Roleid));
                PDR.Data = purData;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVerificationSupplierPO");
                throw;
            }

            return PDR;
        }
        /// <summary>
        /// Fetches one PO identified by a PO number and an indent number together. Both are passed
        /// as given and the single result is mapped to its domain form.
        /// </summary>
        public ResponseResult<PurchaseDomainEntities.SupplierPO> GetVerificationSupplierPObyPO(string PONo, string IndentNo)
        {
            ResponseResult<PurchaseDomainEntities.SupplierPO> PDR = new ResponseResult<PurchaseDomainEntities.SupplierPO> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                var purData = AutoMapper.Mapper.Map<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.SupplierPO,
                                        PurchaseDomainEntities.SupplierPO>(purchaseDbContext.GetVerificationSupplierPObyPO(PONo, IndentNo));
                PDR.Data = purData;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVerificationSupplierPObyPO");
                throw;
            }

            return PDR;
        }

        /// <summary>
        /// Approval follows the same steps as SaveSupplierPO: map, call, then test for non-null.
        /// The data layer's string is returned in Data and failures propagate unlogged.
        /// </summary>
        public ResponseResult<string> ApproveSupplierPO(PurchaseDomainEntities.SupplierPO poData)
        {
            ResponseResult<string> PDR = new ResponseResult<string> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            string GetData = "";
            try
            {
                var supPO = AutoMapper.Mapper.Map<PurchaseDomainEntities.SupplierPO,
                                              EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.SupplierPO>(poData);
                GetData = purchaseDbContext.ApproveSupplierPO(supPO);
                PDR.Data = GetData;
                if (GetData != null)
                {
                    PDR.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return PDR;
        }
        #endregion
        #region IndentTracknVerify
        /// <summary>
        /// Like GetVendorPaymentOtherCC, this maps a data-layer list onto the same type, so callers
        /// receive data-layer IndentCostCenter entities.
        /// </summary>
        public ResponseResult<List<EltaLin.DataLayer.Data_Entities.IndentCostCenter>> GETIndentCCCodes(string Indent, string CCCode)
        {
            ResponseResult<List<EltaLin.DataLayer.Data_Entities.IndentCostCenter>> PDR = new ResponseResult<List<EltaLin.DataLayer.Data_Entities.IndentCostCenter>> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                var purData = AutoMapper.Mapper.Map<List<EltaLin.DataLayer.Data_Entities.IndentCostCenter>,
                                        List<EltaLin.DataLayer.Data_Entities.IndentCostCenter>>(purchaseDbContext.GETIndentCCCodes(Indent, CCCode));
                PDR.Data = purData;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GETIndentCCCodes");
                throw;
            }

            return PDR;
        }

        /// <summary>
        /// The data-layer result is cast to List&lt;object&gt; before mapping. If it is any other
        /// type, the cast throws InvalidCastException, which is logged and rethrown like any other
        /// failure. A null result passes the cast.
        /// </summary>
        public ResponseResult<List<object>> GetIndentCCGridview(string CCCodes, string Indentno, string CCCode)
        {
            ResponseResult<List<object>> PDR = new ResponseResult<List<object>> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                var purData = AutoMapper.Mapper.Map<List<object>,
                                        List<object>>((List<object>)purchaseDbContext.GetIndentCCGridview(CCCodes, Indentno, CCCode));
                PDR.Data = purData;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetIndentCCGridview");
                throw;
            }

            return PDR;
        }

        /// <summary>
        /// Returns the Indent entries the data layer gives for one cost center type, each mapped to
        /// its domain form.
        /// </summary>
        public ResponseResult<List<PurchaseDomainEntities.Indent>> GetCostCenterType(string CCType)
        {
            ResponseResult<List<PurchaseDomainEntities.Indent>> PDR = new ResponseResult<List<PurchaseDomainEntities.Indent>> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                var purData = AutoMapper.Mapper.Map<List<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.Indent>,
                                        List<PurchaseDomainEntities.Indent>>(purchaseDbContext.GetCostCenterType(CCType));
                PDR.Data = purData;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetCostCenterType");
                throw;
            }

            return PDR;
        }
        #endregion
        #region Indent Transfer

        /// <summary>
        /// Both ids arrive as strings and go to the data layer unchanged. The single ItemsTransfer
        /// result is mapped to its domain type.
        /// </summary>
        public ResponseResult<PurchaseDomainEntities.ItemsTransfer> GetIndentLevelsIT(string MOID, string Roleid)
        {
            ResponseResult<PurchaseDomainEntities.ItemsTransfer> PDR = new ResponseResult<PurchaseDomainEntities.ItemsTransfer> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                var purData = AutoMapper.Mapper.Map<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.ItemsTransfer,
                                        PurchaseDomainEntities.ItemsTransfer>(purchaseDbContext.GetIndentLevelsIT(MOID, Roleid));
                PDR.Data = purData;
            }
            catch (Exception ex)
            {
                // The log tag ends in GetIndentLevels rather than this method's own name, so log
                // searches for failures here must use that tag.
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetIndentLevels");
                throw;
            }

            return PDR;
        }

        /// <summary>
        /// Returns the FromCC list for a user id and role id pair, both passed as strings. Each
        /// entry is mapped to its domain FromCC form.
        /// </summary>
        public ResponseResult<List<PurchaseDomainEntities.FromCC>> GetCentralCostCenterMenuIT(string UID, string RID)
        {
            ResponseResult<List<PurchaseDomainEntities.FromCC>> PDR = new ResponseResult<List<PurchaseDomainEntities.FromCC>> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                var purData = AutoMapper.Mapper.Map<List<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.FromCC>,
                                        List<PurchaseDomainEntities.FromCC>>(purchaseDbContext.GetCentralCostCenterMenuIT(UID, RID));
                PDR.Data = purData;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetCentralCostCenterMenuIT");
                throw;
            }

            return PDR;
        }
        #endregion
    }
}
