/*
 * Wraps purchase data-layer calls for daily issues, SPPO closing, transfer receipts, banks and PO
 * invoices in ResponseResult envelopes. Each read method calls one purchaseDbContext method, maps
 * the returned data entities to domain entities through the static AutoMapper.Mapper, and stores
 * them in Data. Each write method maps the incoming domain object the other way, sends it to the
 * data layer and marks success only when a non-null string comes back. The methods share the class
 * fields purchaseDbContext, _logHelper and _businessLayer, and keep no state between calls. The
 * static AutoMapper.Mapper needs a map for every type pair used here to be configured before any
 * of these methods run, or Map throws.
 */
using TalvaroTestApplication.Utilities;
using System;
using System.Collections.Generic;
using EltaLin.DataLayer;
using Data_Entities = EltaLin.DataLayer.Data_Entities;
using EltaLin.BusinessLayer.Interfaces;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities;

namespace EltaLin.BusinessLayer
{
    public partial class PurchaseBusiness : IPurchaseBusinessInterface
    {
        /// <summary>
        /// Passes CCode and Cat to the data layer unchanged. Like every read method in this file,
        /// it never sets IsSuccessful to true, so callers must judge the outcome by Data and by
        /// whether an exception was thrown.
        /// </summary>
        public ResponseResult<List<ItemStockReport>> ViewItemsGrid(string CCode, string Cat)
        {
            // The envelope starts with ResponseCode 200, IsSuccessful false and no Message. Read
            // methods change only Data, so a normal return still reports IsSuccessful false.
            ResponseResult<List<ItemStockReport>> Response = new ResponseResult<List<ItemStockReport>> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };

            try
            {
                // The data-layer list is converted element by element into domain ItemStockReport
                // objects. The call and the mapping share one try block, so a failure in either is
                // logged by the same catch.
                List<ItemStockReport> Data = AutoMapper.Mapper.Map<List<Data_Entities.PurchaseDataEntities.ItemStockReport>, List<ItemStockReport>>(purchaseDbContext.ViewItemsGrid( CCode,  Cat));
                Response.Data = Data;
            }
            catch (Exception ex)
            {
                // Logs under "0" as the user id, with _businessLayer plus the method name as the
                // location, so log entries can be traced to this method.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0",
                                                       _businessLayer + "ViewItemsGrid");
               
                // The bare throw rethrows the original exception with its stack trace. The caller
                // gets the exception rather than a Response, so the envelope is never returned on
                // failure.
                throw;
            }
            return Response;
        } 


        /// <summary>
        /// UID and RID are forwarded as strings without checks. Null or empty values reach the data
        /// layer as given.
        /// </summary>
        public ResponseResult<List<DailyIssueCC>> GetCostCenterCodesDI(string UID, string RID)
        {
            ResponseResult<List<DailyIssueCC>> Response = new ResponseResult<List<DailyIssueCC>> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };

            try
            {
                // Maps the data-layer DailyIssueCC list to the domain DailyIssueCC list. Because
                // the two types share a name, only the namespace prefix tells source and
                // destination apart.
                List<DailyIssueCC> Data = AutoMapper.Mapper.Map<List<Data_Entities.PurchaseDataEntities.DailyIssueCC>, List<DailyIssueCC>>(purchaseDbContext.GetCostCenterCodesDI(UID, RID));
                Response.Data = Data;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0",
                                                       _businessLayer + "GetCostCenterCodesDI");

                throw;
            }
            return Response;
        }


       

        /// <summary>
        /// Takes no arguments, so every call asks the data layer for the same category list.
        /// </summary>
        public ResponseResult<List<ItemCategoryTypeIndent>> GetcategoriesDI()
        {
            ResponseResult<List<ItemCategoryTypeIndent>> Response = new ResponseResult<List<ItemCategoryTypeIndent>> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };

            try
            {
                List<ItemCategoryTypeIndent> Data = AutoMapper.Mapper.Map<List<Data_Entities.PurchaseDataEntities.ItemCategoryTypeIndent>, List<ItemCategoryTypeIndent>>(purchaseDbContext.GetcategoriesDI());
                Response.Data = Data;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0",
                                                       _businessLayer + "GetcategoriesDI");

                throw;
            }
            return Response;
        }


        /// <summary>
        /// The write path runs in this order: map the domain DailyIssue to the data entity, call
        /// the data layer, store the string it returns, then decide success. A failure in the
        /// mapping or in the call skips the success flag and propagates.
        /// </summary>
        public ResponseResult<string> SaveIssueItems(DailyIssue Cat)
        {
            ResponseResult<string> Response = new ResponseResult<string> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            // Data starts as null, so if the data layer returns null, IsSuccessful stays false.
            string Data = null;
            try
            {
                Data_Entities.PurchaseDataEntities.DailyIssue Catg = AutoMapper.Mapper.Map<DailyIssue, Data_Entities.PurchaseDataEntities.DailyIssue>(Cat);
                Data = purchaseDbContext.SaveIssueItems(Catg);
                Response.Data = Data;
                // Only nullness counts here, not the content of the string. For example, an empty
                // string or any message text returned by the data layer both set IsSuccessful to
                // true.
                if (Data != null)
                {
                    Response.IsSuccessful = true;
                }
            }
            catch (Exception)
            {

                // Unlike the read methods, the write methods do not log before rethrowing. Their
                // failures reach _logHelper only if a caller logs them.
                throw;
            }
            return Response;
        }





        /// <summary>
        /// Forwards CCode and RID in that order. Both are strings, so swapping them would still
        /// compile and would query with the wrong values.
        /// </summary>
        public ResponseResult<List<DailyIssue>> GetItemsDailyIssueSK(string CCode, string RID)
        {
            ResponseResult<List<DailyIssue>> Response = new ResponseResult<List<DailyIssue>> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };

            try
            {
                List<DailyIssue> Data = AutoMapper.Mapper.Map<List<Data_Entities.PurchaseDataEntities.DailyIssue>, List<DailyIssue>>(purchaseDbContext.GetItemsDailyIssueSK(CCode, RID));
                Response.Data = Data;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0",
                                                       _businessLayer + "GetItemsDailyIssueSK");

                throw;
            }
            return Response;
        }


        /// <summary>
        /// Has the same shape as the other write methods but calls DeleteDailyIssueItems. The whole
        /// DailyIssue is mapped and passed on, so the data layer picks the rows to delete from its
        /// fields.
        /// </summary>
        public ResponseResult<string> DeleteDailyIssueItems(DailyIssue Ind)
        {

            ResponseResult<string> Response = new ResponseResult<string> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            // The initial empty string is always overwritten by the data-layer result before the
            // null check, so it never decides IsSuccessful.
            string Data = "";
            try
            {
                Data_Entities.PurchaseDataEntities.DailyIssue Indt = AutoMapper.Mapper.Map<DailyIssue, Data_Entities.PurchaseDataEntities.DailyIssue>(Ind);
                Data = purchaseDbContext.DeleteDailyIssueItems(Indt);
                Response.Data = Data;
                // If the delete call returns null, IsSuccessful stays false. If it returns any
                // string, IsSuccessful becomes true.
                if (Data != null)
                {
                    Response.IsSuccessful = true;
                }
            }
            catch (Exception)
            {

                throw;
            }
            return Response;
        }


        /// <summary>
        /// Matches SaveIssueItems step by step but calls the data-layer SaveDailyIssueItems, so the
        /// two save methods can hit different persistence logic for the same DailyIssue type.
        /// </summary>
        public ResponseResult<string> SaveDailyIssueItems(DailyIssue Ind)
        {
            ResponseResult<string> Response = new ResponseResult<string> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            string Data = "";
            try
            {
                Data_Entities.PurchaseDataEntities.DailyIssue Indt = AutoMapper.Mapper.Map<DailyIssue, Data_Entities.PurchaseDataEntities.DailyIssue>(Ind);
                Data = purchaseDbContext.SaveDailyIssueItems(Indt);
                Response.Data = Data;
                if (Data != null)
                {
                    Response.IsSuccessful = true;
                }
            }
            catch (Exception)
            {

                throw;
            }
            return Response;
        }

        /// <summary>
        /// Roleid, Created and Userid are all strings and are passed on positionally. Their order
        /// must match the data-layer signature, because the compiler cannot catch a mix-up.
        /// </summary>
        public ResponseResult<List<DailyIssue>> VerifyDailyIssueGrid(string Roleid, string Created, string Userid)
        {
            ResponseResult<List<DailyIssue>> Response = new ResponseResult<List<DailyIssue>> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };

            try
            {
                // The verification grid reuses the DailyIssue type rather than a separate row
                // type, so its rows map through the same DailyIssue map as the save methods.
                List<DailyIssue> Data = AutoMapper.Mapper.Map<List<Data_Entities.PurchaseDataEntities.DailyIssue>, List<DailyIssue>>(purchaseDbContext.VerifyDailyIssueGrid(Roleid, Created, Userid));
                Response.Data = Data;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0",
                                                       _businessLayer + "VerifyDailyIssueGrid");

                throw;
            }
            return Response;
        }

        /// <summary>
        /// TranNo and CCCode are forwarded as given. No trimming or validation happens here before
        /// the lookup.
        /// </summary>
        public ResponseResult<List<DailyIssue>> GetDailyIssueDetails(string TranNo, string CCCode)
        {
            ResponseResult<List<DailyIssue>> Response = new ResponseResult<List<DailyIssue>> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };

            try
            {
                List<DailyIssue> Data = AutoMapper.Mapper.Map<List<Data_Entities.PurchaseDataEntities.DailyIssue>, List<DailyIssue>>(purchaseDbContext.GetDailyIssueDetails(TranNo, CCCode));
                Response.Data = Data;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0",
                                                       _businessLayer + "GetDailyIssueDetails");

                throw;
            }
            return Response;
        }




        /// <summary>
        /// Looks up remarks by Refno alone. The result is still a list of DailyIssue, so remark
        /// rows use the same map.
        /// </summary>
        public ResponseResult<List<DailyIssue>> GetDailyIssueRemarks(string Refno)
        {
            ResponseResult<List<DailyIssue>> Response = new ResponseResult<List<DailyIssue>> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };

            try
            {
                List<DailyIssue> Data = AutoMapper.Mapper.Map<List<Data_Entities.PurchaseDataEntities.DailyIssue>, List<DailyIssue>>(purchaseDbContext.GetDailyIssueRemarks(Refno));
                Response.Data = Data;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0",
                                                       _businessLayer + "GetDailyIssueRemarks");

                throw;
            }
            return Response;
        }


        /// <summary>
        /// Approval follows the write pattern: map to the data entity, call ApproveDailyIssue, and
        /// flag success on any non-null reply.
        /// </summary>
        public ResponseResult<string> ApproveDailyIssue(DailyIssue IC)
        {
            ResponseResult<string> Response = new ResponseResult<string> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            string Data = null;
            try
            {
                Data_Entities.PurchaseDataEntities.DailyIssue Catg = AutoMapper.Mapper.Map<DailyIssue, Data_Entities.PurchaseDataEntities.DailyIssue>(IC);
                Data = purchaseDbContext.ApproveDailyIssue(Catg);
                Response.Data = Data;
                if (Data != null)
                {
                    Response.IsSuccessful = true;
                }
            }
            catch (Exception)
            {

                throw;
            }
            return Response;
        }

        /// <summary>
        /// Role and user ids are ints here, unlike the string ids in the daily-issue methods, so
        /// callers must convert before calling.
        /// </summary>
        public ResponseResult<List<SPPO>> GetCloseSPPO(int Roleid, int UserId)
        {
            ResponseResult<List<SPPO>> Response = new ResponseResult<List<SPPO>> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };

            try
            {
                // SPPO rows are mapped from the data-layer SPPO list. CloseSPPO below uses the
                // same type in the reverse direction, so both map directions must be configured.
                List<SPPO> Data = AutoMapper.Mapper.Map<List<Data_Entities.PurchaseDataEntities.SPPO>, List<SPPO>>(purchaseDbContext.GetCloseSPPO( Roleid, UserId));
                Response.Data = Data;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0",
                                                       _businessLayer + "GetCloseSPPO");

                throw;
            }
            return Response;
        }


        /// <summary>
        /// Closing sends the whole mapped SPPO to the data layer. As in the other write methods,
        /// only a null reply leaves IsSuccessful false.
        /// </summary>
        public ResponseResult<string> CloseSPPO(SPPO apprSPPO)
        {
            ResponseResult<string> Response = new ResponseResult<string> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            string Data = "";
            try
            {
                Data_Entities.PurchaseDataEntities.SPPO Indt = AutoMapper.Mapper.Map<SPPO, Data_Entities.PurchaseDataEntities.SPPO>(apprSPPO);
                Data = purchaseDbContext.CloseSPPO(Indt);
                Response.Data = Data;
                if (Data != null)
                {
                    Response.IsSuccessful = true;
                }
            }
            catch (Exception)
            {

                throw;
            }
            return Response;
        }


        /// <summary>
        /// RoleId is a string here while GetCloseSPPO and GetVerificationSPPOClose take ints, so
        /// each caller needs the matching form.
        /// </summary>
        public ResponseResult<List<TransferReciept>> GetTransferRecieptMultiGridDetails(string RoleId)
        {
            ResponseResult<List<TransferReciept>> Response = new ResponseResult<List<TransferReciept>> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };

            try
            {
                List<TransferReciept> Data = AutoMapper.Mapper.Map<List<Data_Entities.PurchaseDataEntities.TransferReciept>, List<TransferReciept>>(purchaseDbContext.GetTransferRecieptMultiGridDetails(RoleId));
                Response.Data = Data;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0",
                                                       _businessLayer + "GetTransferRecieptMultiGridDetails");

                throw;
            }
            return Response;
        }

        /// <summary>
        /// Mrrno and Pono are forwarded in that order to fetch the grid rows. Both are strings, so
        /// swapping them still compiles.
        /// </summary>
        public ResponseResult<List<TransferReciept>> GridTransferRecieptMultiData(string Mrrno, string Pono)
        {
            ResponseResult<List<TransferReciept>> Response = new ResponseResult<List<TransferReciept>> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };

            try
            {
                List<TransferReciept> Data = AutoMapper.Mapper.Map<List<Data_Entities.PurchaseDataEntities.TransferReciept>, List<TransferReciept>>(purchaseDbContext.GridTransferRecieptMultiData(Mrrno, Pono));
                Response.Data = Data;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0",
                                                       _businessLayer + "GridTransferRecieptMultiData");

                throw;
            }
            return Response;
        }
        /// <summary>
        /// Saves a TransferReciept with the same rule as the other writes: map it, call
        /// SaveVendorTransferRecieptMulti, and set IsSuccessful only when the reply is non-null.
        /// </summary>
        public ResponseResult<string> SaveVendorTransferRecieptMulti(TransferReciept IC)
        {
            ResponseResult<string> Response = new ResponseResult<string> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            string Data = null;
            try
            {
                Data_Entities.PurchaseDataEntities.TransferReciept Catg = AutoMapper.Mapper.Map<TransferReciept, Data_Entities.PurchaseDataEntities.TransferReciept>(IC);
                Data = purchaseDbContext.SaveVendorTransferRecieptMulti(Catg);
                Response.Data = Data;
                if (Data != null)
                {
                    Response.IsSuccessful = true;
                }
            }
            catch (Exception)
            {

                throw;
            }
            return Response;
        }


        /// <summary>
        /// Filters only by the integer role id. Unlike GetCloseSPPO, no user id is passed.
        /// </summary>
        public ResponseResult<List<SPPO>> GetVerificationSPPOClose(int Roleid)
        {
            ResponseResult<List<SPPO>> Response = new ResponseResult<List<SPPO>> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };

            try
            {
                List<SPPO> Data = AutoMapper.Mapper.Map<List<Data_Entities.PurchaseDataEntities.SPPO>, List<SPPO>>(purchaseDbContext.GetVerificationSPPOClose(Roleid));
                Response.Data = Data;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0",
                                                       _businessLayer + "GetVerificationSPPOClose");

                throw;
            }
            return Response;
        }




        /// <summary>
        /// Takes no arguments and returns the bank list, mapped from data-layer Banks to domain
        /// Banks.
        /// </summary>
        public ResponseResult<List<Banks>> GetBanks()
        {
            ResponseResult<List<Banks>> Response = new ResponseResult<List<Banks>> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };

            try
            {
                List<Banks> Data = AutoMapper.Mapper.Map<List<Data_Entities.PurchaseDataEntities.Banks>, List<Banks>>(purchaseDbContext.GetBanks());
                Response.Data = Data;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0",
                                                       _businessLayer + "GetBanks");

                throw;
            }
            return Response;
        }


        /// <summary>
        /// FromDate and ToDate stay strings and are not parsed here, so their format must be one
        /// the data layer accepts. A bad date surfaces as a logged and rethrown exception.
        /// </summary>
        public ResponseResult<List<BankStatement>> ViewBankStatementGrid(string BankVal, string FromDate, string ToDate)
        {
            ResponseResult<List<BankStatement>> Response = new ResponseResult<List<BankStatement>> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };

            try
            {
                List<BankStatement> Data = AutoMapper.Mapper.Map<List<Data_Entities.PurchaseDataEntities.BankStatement>, List<BankStatement>>(purchaseDbContext.ViewBankStatementGrid(BankVal, FromDate, ToDate));
                Response.Data = Data;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0",
                                                       _businessLayer + "ViewBankStatementGrid");

                throw;
            }
            return Response;
        }

        /// <summary>
        /// Vendor, PO and type are passed positionally as strings to fetch invoices. The result
        /// list is mapped to domain SPPOInvoice objects.
        /// </summary>
        public ResponseResult<List<SPPOInvoice>> GetPOInvoiceForPayment(string Vendor, string PO, string type)
        {
            ResponseResult<List<SPPOInvoice>> Response = new ResponseResult<List<SPPOInvoice>> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };

            try
            {
                List<SPPOInvoice> Data = AutoMapper.Mapper.Map<List<Data_Entities.PurchaseDataEntities.SPPOInvoice>, List<SPPOInvoice>>(purchaseDbContext.GetPOInvoiceForPayment(Vendor, PO, type));
                Response.Data = Data;
            }
            catch (Exception ex)
            {
                // Logs under the name GetPOInvoiceForPayment before rethrowing, like the other
                // read methods.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0",
                                                       _businessLayer + "GetPOInvoiceForPayment");

                throw;
            }
            return Response;
        }


    }
}
