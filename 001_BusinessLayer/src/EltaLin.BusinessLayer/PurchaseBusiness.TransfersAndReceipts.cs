/*
 * Wraps the purchase data layer for transfers, transfer receipts, indent views and lost or damaged
 * items, turning each data-layer call into a ResponseResult envelope. Read methods pass their
 * string arguments straight to the matching purchaseDbContext method. They map the returned
 * data-layer rows to business-layer types with AutoMapper's static Mapper and put the list in
 * Data. Write methods go the other way: they map the incoming domain object to its data-layer
 * counterpart, hand it to purchaseDbContext, and report success when a non-null string comes back.
 * Every method uses the shared purchaseDbContext, and no method here depends on another being
 * called first.
 */
namespace EltaLin.BusinessLayer
{
    using AutoMapper;
    using TalvaroTestApplication.Utilities;
    using EltaLin.BusinessLayer.DomainEntities;
    using EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities;
    using EltaLin.BusinessLayer.Interfaces;
    using EltaLin.DataLayer;
    using System;
    using System.Collections.Generic;

    public partial class PurchaseBusiness : IPurchaseBusinessInterface
    {
        #region Transfer & View Transfer

        //GetItemsTransferOtherRemarks
        public ResponseResult<List<TransferReciept>> GetItemsTransferOtherRemarks(string Mrrno)
        {
            // The envelope starts as not successful with ResponseCode 200 and no Data. On the
            // normal path only Data is filled in, so IsSuccessful stays false even when rows come
            // back and cannot tell a caller whether this read worked.
            ResponseResult<List<TransferReciept>> grnList = new ResponseResult<List<TransferReciept>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = Convert.ToInt16(200),
                Data = null
            };
            try
            {
                // Mrrno goes to the data layer unchanged, and the static Mapper then converts the
                // whole list of data-layer TransferReciept rows to business-layer TransferReciept
                // objects. AutoMapper throws at runtime if no map is configured for that pair.
                var mapIndentdata = Mapper.Map<List<DataLayer.Data_Entities.PurchaseDataEntities.TransferReciept>, List<TransferReciept>>(purchaseDbContext.GetItemsTransferOtherRemarks(Mrrno));
                grnList.Data = mapIndentdata;
            }
            catch (Exception ex)
            {
                // The log entry is tagged with _businessLayer plus the method name, so a logged
                // failure can be traced to this wrapper. The Mrrno argument itself is not written
                // to the log.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetItemsTransferOtherRemarks");
                // A bare throw rethrows the same exception with its original stack trace, so the
                // caller sees the underlying failure and no envelope is returned.
                throw;
            }

            return grnList;
        }
        //CheckTransferWorkflow
        public ResponseResult<string> CheckTransferWorkflow(string Indent, string CCCode)
        {
            // Uses the same envelope defaults as the list reads, but Data is a single string
            // produced by the workflow check for the Indent and CCCode pair.
            ResponseResult<string> grnList = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = Convert.ToInt16(200),
                Data = null
            };
            try
            {
                // The string result of purchaseDbContext.CheckTransferWorkflow goes through
                // AutoMapper's string-to-string mapping into Data. That text is the only outcome
                // the caller gets, because IsSuccessful is never set here.
                var mapIndentdata = Mapper.Map<string, string>(purchaseDbContext.CheckTransferWorkflow(Indent, CCCode));
                grnList.Data = mapIndentdata;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "CheckTransferWorkflow");
                throw;
            }

            return grnList;
        }

        // ViewIndent Grid
        public ResponseResult<List<ViewIndents>> ViewIndentGrid(string CCode, string Fdate, string TDate)
        {
            // CCode, Fdate and TDate are forwarded as strings with no parsing or checking in this
            // method, so any rules on date format are whatever purchaseDbContext.ViewIndentGrid
            // enforces.
            ResponseResult<List<ViewIndents>> grnList = new ResponseResult<List<ViewIndents>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = Convert.ToInt16(200),
                Data = null
            };
            try
            {
                // Grid rows map to the business-layer ViewIndents type. The item, transfer and
                // remark lookups keyed by Indno below reuse that same type, so all four results
                // share one shape.
                var mapIndentdata = Mapper.Map<List<DataLayer.Data_Entities.PurchaseDataEntities.ViewIndents>, List<ViewIndents>>(purchaseDbContext.ViewIndentGrid(CCode, Fdate, TDate));
                grnList.Data = mapIndentdata;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "ViewIndentGrid");
                throw;
            }

            return grnList;
        }
        //ViewIndentItemsDetails
        public ResponseResult<List<ViewIndents>> ViewIndentItemsDetails(string Indno)
        {
            // Takes a single Indno key. An unknown or empty value reaches the data layer as is,
            // because this method adds no check of its own before the lookup.
            ResponseResult<List<ViewIndents>> grnList = new ResponseResult<List<ViewIndents>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = Convert.ToInt16(200),
                Data = null
            };
            try
            {
                var mapIndentdata = Mapper.Map<List<DataLayer.Data_Entities.PurchaseDataEntities.ViewIndents>, List<ViewIndents>>(purchaseDbContext.ViewIndentItemsDetails(Indno));
                grnList.Data = mapIndentdata;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "ViewIndentItemsDetails");
                throw;
            }

            return grnList;
        }
        /// <summary>
        /// Differs from ViewIndentItemsDetails only in the data-layer method it calls. The
        /// envelope, mapping and error handling are the same.
        /// </summary>
        public ResponseResult<List<ViewIndents>> ViewIndentItemstransferDetails(string Indno)
        {
            ResponseResult<List<ViewIndents>> grnList = new ResponseResult<List<ViewIndents>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = Convert.ToInt16(200),
                Data = null
            };
            try
            {
                var mapIndentdata = Mapper.Map<List<DataLayer.Data_Entities.PurchaseDataEntities.ViewIndents>, List<ViewIndents>>(purchaseDbContext.ViewIndentItemstransferDetails(Indno));
                grnList.Data = mapIndentdata;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "ViewIndentItemstransferDetails");
                throw;
            }

            return grnList;
        }

        //ViewIndentRemarks
        public ResponseResult<List<ViewIndents>> ViewIndentRemarks(string Indno)
        {
            // Remarks for an Indno come back in the same list-of-ViewIndents envelope as the item
            // lookups, mapped through the same data-layer entity.
            ResponseResult<List<ViewIndents>> grnList = new ResponseResult<List<ViewIndents>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = Convert.ToInt16(200),
                Data = null
            };
            try
            {
                var mapIndentdata = Mapper.Map<List<DataLayer.Data_Entities.PurchaseDataEntities.ViewIndents>, List<ViewIndents>>(purchaseDbContext.ViewIndentRemarks(Indno));
                grnList.Data = mapIndentdata;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "ViewIndentRemarks");
                throw;
            }

            return grnList;
        }


        #endregion
        #region Transfer
        /// <summary>
        /// UID and RID are forwarded in that order. Both are strings, so swapping them at a call
        /// site still compiles, and the argument order has to be kept by hand.
        /// </summary>
        public ResponseResult<List<TransferCostCenters>> GetTransferCostCenterCodes(string UID, string RID)
        {
            ResponseResult<List<TransferCostCenters>> grnList = new ResponseResult<List<TransferCostCenters>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = Convert.ToInt16(200),
                Data = null
            };
            try
            {
                var mapIndentdata = Mapper.Map<List<DataLayer.Data_Entities.PurchaseDataEntities.TransferCostCenters>, List<TransferCostCenters>>(purchaseDbContext.GetTransferCostCenterCodes(UID, RID));
                grnList.Data = mapIndentdata;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetTransferCostCenterCodes");
                throw;
            }

            return grnList;
        }
        //ViewTransferGrid
        public ResponseResult<List<Transfer>> ViewTransferGrid(string CCode, string Fdate, string TDate)
        {
            // Mirrors ViewIndentGrid, with the same three string filters forwarded unchanged, but
            // returns business-layer Transfer rows instead of ViewIndents.
            ResponseResult<List<Transfer>> grnList = new ResponseResult<List<Transfer>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = Convert.ToInt16(200),
                Data = null
            };
            try
            {
                var mapIndentdata = Mapper.Map<List<DataLayer.Data_Entities.PurchaseDataEntities.Transfer>, List<Transfer>>(purchaseDbContext.ViewTransferGrid(CCode, Fdate, TDate));
                grnList.Data = mapIndentdata;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "ViewTransferGrid");
                throw;
            }

            return grnList;
        }
        //ViewTransferItemsDetails
        public ResponseResult<List<Transfer>> ViewTransferItemsDetails(string Refno)
        {
            // Refno keys the transfer. ViewTransferItemsDetails and ViewTransferItemsRemarks both
            // take it and return the same list-of-Transfer shape, each from its own data-layer
            // query.
            ResponseResult<List<Transfer>> grnList = new ResponseResult<List<Transfer>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = Convert.ToInt16(200),
                Data = null
            };
            try
            {
                var mapIndentdata = Mapper.Map<List<DataLayer.Data_Entities.PurchaseDataEntities.Transfer>, List<Transfer>>(purchaseDbContext.ViewTransferItemsDetails(Refno));
                grnList.Data = mapIndentdata;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "ViewTransferItemsDetails");
                throw;
            }

            return grnList;
        }
        //ViewTransferItemsRemarks
        public ResponseResult<List<Transfer>> ViewTransferItemsRemarks(string Refno)
        {
            ResponseResult<List<Transfer>> grnList = new ResponseResult<List<Transfer>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = Convert.ToInt16(200),
                Data = null
            };
            try
            {
                var mapIndentdata = Mapper.Map<List<DataLayer.Data_Entities.PurchaseDataEntities.Transfer>, List<Transfer>>(purchaseDbContext.ViewTransferItemsRemarks(Refno));
                grnList.Data = mapIndentdata;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "ViewTransferItemsRemarks");
                throw;
            }

            return grnList;
        }
        #endregion
        #region Transfer Reciept
        //GetTransferRecieptDetails
        public ResponseResult<List<TransferReciept>> GetTransferRecieptDetails(string RoleId, string UId)
        {
            // The parameters come in the order RoleId then UId, the reverse of
            // GetTransferCostCenterCodes, and are forwarded in this order to
            // purchaseDbContext.GetTransferRecieptDetails.
            ResponseResult<List<TransferReciept>> IssueList = new ResponseResult<List<TransferReciept>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = Convert.ToInt16(200),
                Data = null
            };
            try
            {
                var mapIssuedata = Mapper.Map<List<DataLayer.Data_Entities.PurchaseDataEntities.TransferReciept>, List<TransferReciept>>(purchaseDbContext.GetTransferRecieptDetails(RoleId, UId));
                IssueList.Data = mapIssuedata;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetTransferRecieptDetails");
                throw;
            }

            return IssueList;
        }

        //GetTransferRecieptDataGrid
        public ResponseResult<List<TransferReciept>> GetTransferRecieptDataGrid(string Refno, string Type)
        {
            // Refno and Type select the receipt rows. Type is a free string passed through
            // unchanged, so its valid values are defined only by the data layer.
            ResponseResult<List<TransferReciept>> IssueItems = new ResponseResult<List<TransferReciept>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = Convert.ToInt16(200),
                Data = null
            };
            try
            {
                var mapItemdata = Mapper.Map<List<DataLayer.Data_Entities.PurchaseDataEntities.TransferReciept>, List<TransferReciept>>(purchaseDbContext.GetTransferRecieptDataGrid(Refno, Type));
                IssueItems.Data = mapItemdata;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetTransferRecieptDataGrid");
                throw;
            }

            return IssueItems;
        }
        //Save Transfer Receipt
        public ResponseResult<string> SaveTransferReciept(TransferReciept IC)
        {
            // Unlike the read methods, this write envelope does get IsSuccessful set. ResponseCode
            // stays 200 whether or not the save reports success.
            ResponseResult<string> PhyStockValue = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            // Declared before the try and left null until the data layer answers. Because the
            // catch rethrows, a failed mapping or save never reaches the return with this null.
            string response = null;
            try
            {
                // The domain receipt is mapped to the data-layer TransferReciept before saving.
                // This needs a configured map in that direction as well as the one the read
                // methods use.
                var mapping = Mapper.Map<TransferReciept, DataLayer.Data_Entities.PurchaseDataEntities.TransferReciept>(IC);
                response = purchaseDbContext.SaveTransferReciept(mapping);
                PhyStockValue.Data = response;
                // Success here means only that the data layer returned some string, so any
                // non-null reply counts. A null reply returns IsSuccessful false with Data null
                // and no exception.
                if (response != null)
                {
                    PhyStockValue.IsSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                // The exception is rethrown with its stack trace. This catch writes no log entry,
                // so the failure is recorded only if something further up logs it.
                throw;
            }
            return PhyStockValue;
        }
        #endregion
        #region Others Transfer Reciept
        //GetTransferRecieptOthersDetails
        public ResponseResult<List<TransferReciept>> GetTransferRecieptOthersDetails(string RoleId, string UID)
        {
            // The Others receipt details take RoleId and UID in that order and forward them
            // unchanged, matching GetTransferRecieptDetails apart from the data-layer method
            // called.
            ResponseResult<List<TransferReciept>> IssueList = new ResponseResult<List<TransferReciept>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = Convert.ToInt16(200),
                Data = null
            };
            try
            {
                var mapIssuedata = Mapper.Map<List<DataLayer.Data_Entities.PurchaseDataEntities.TransferReciept>, List<TransferReciept>>(purchaseDbContext.GetTransferRecieptOthersDetails(RoleId, UID));
                IssueList.Data = mapIssuedata;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetTransferRecieptOthersDetails");
                throw;
            }

            return IssueList;
        }
        //GetTransferRecieptDataGridOthers
        public ResponseResult<List<TransferReciept>> GetTransferRecieptDataGridOthers(string Mrrno, string Type)
        {
            // Mrrno, rather than Refno, keys the Others grid. Type is passed through exactly as in
            // GetTransferRecieptDataGrid.
            ResponseResult<List<TransferReciept>> IssueItems = new ResponseResult<List<TransferReciept>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = Convert.ToInt16(200),
                Data = null
            };
            try
            {
                var mapItemdata = Mapper.Map<List<DataLayer.Data_Entities.PurchaseDataEntities.TransferReciept>, List<TransferReciept>>(purchaseDbContext.GetTransferRecieptDataGridOthers(Mrrno, Type));
                IssueItems.Data = mapItemdata;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetTransferRecieptDataGridOthers");
                throw;
            }

            return IssueItems;
        }
        //VerifyTransferRecieptother
        public ResponseResult<string> VerifyTransferRecieptother(TransferReciept tr)
        {
            // Verification follows the save pattern: map the domain receipt, call the data layer,
            // and mark success on any non-null reply.
            ResponseResult<string> PhyStockValue = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string response = null;
            try
            {
                var mapping = Mapper.Map<TransferReciept, DataLayer.Data_Entities.PurchaseDataEntities.TransferReciept>(tr);
                // The reply string becomes Data as is, so the message the data layer returns for a
                // verification is exactly what the caller receives.
                response = purchaseDbContext.VerifyTransferRecieptother(mapping);
                PhyStockValue.Data = response;
                // Null is the only failure signal short of an exception. The content of a non-null
                // reply is not checked here.
                if (response != null)
                {
                    PhyStockValue.IsSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                // Rethrown without logging, as in SaveTransferReciept, so no envelope comes back
                // when the mapping or the data call fails.
                throw;
            }
            return PhyStockValue;
        }

        #endregion
        #region Vendortransfer Others
        //SaveVendorTransferReciept
        public ResponseResult<string> SaveVendorTransferReciept(TransferReciept IC)
        {
            // Takes the same TransferReciept domain type as SaveTransferReciept but calls a
            // different data-layer method, so one object shape feeds both the ordinary and the
            // vendor receipt paths.
            ResponseResult<string> PhyStockValue = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string response = null;
            try
            {
                var mapping = Mapper.Map<TransferReciept, DataLayer.Data_Entities.PurchaseDataEntities.TransferReciept>(IC);
                response = purchaseDbContext.SaveVendorTransferReciept(mapping);
                PhyStockValue.Data = response;
                // As with the other writes, IsSuccessful turns true for any non-null string from
                // SaveVendorTransferReciept, whatever its content.
                if (response != null)
                {
                    PhyStockValue.IsSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return PhyStockValue;
        }
        //verifyitemtransferVendorothers
        public ResponseResult<string> verifyitemtransferVendorothers(TransferReciept tr)
        {
            // The vendor verification mirrors VerifyTransferRecieptother step for step and differs
            // only in the data-layer method it calls.
            ResponseResult<string> PhyStockValue = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string response = null;
            try
            {
                var mapping = Mapper.Map<TransferReciept, DataLayer.Data_Entities.PurchaseDataEntities.TransferReciept>(tr);
                // The mapped receipt goes to verifyitemtransferVendorothers, and that method's
                // string reply becomes both Data and the basis of the success flag.
                response = purchaseDbContext.verifyitemtransferVendorothers(mapping);
                PhyStockValue.Data = response;
                if (response != null)
                {
                    PhyStockValue.IsSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                // Rethrown unlogged, so the caller handles or records a failed vendor
                // verification.
                throw;
            }
            return PhyStockValue;
        }
        #endregion

        #region Lost or Damage

        //GetLostOrDamageItem
        public ResponseResult<List<LostOrDamageItem>> GetLostOrDamageItem(string CCCode)
        {
            // The lost or damaged item list is keyed by CCCode alone and uses the same envelope
            // defaults as the other reads, so IsSuccessful stays false here too.
            ResponseResult<List<LostOrDamageItem>> LostDamageItemList = new ResponseResult<List<LostOrDamageItem>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = Convert.ToInt16(200),
                Data = null
            };
            try
            {
                // Data-layer LostOrDamageItem rows are mapped to the business-layer type of the
                // same name. The insert below maps in the reverse direction.
                var mapIssuedata = Mapper.Map<List<DataLayer.Data_Entities.PurchaseDataEntities.LostOrDamageItem>, List<LostOrDamageItem>>(purchaseDbContext.GetLostOrDamageItem(CCCode));
                LostDamageItemList.Data = mapIssuedata;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetLostOrDamageItem");
                throw;
            }

            return LostDamageItemList;
        }
        //InsertLostorDamageSingleItem
        public ResponseResult<string> InsertLostorDamageSingleItem(LostOrDamageItem LDdata)
        {
            // Inserts one lost or damaged item per call. Recording several items takes one call
            // per item, each with its own envelope and success flag.
            ResponseResult<string> PhyStockValue = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string response = null;
            try
            {
                var mapping = Mapper.Map<LostOrDamageItem, DataLayer.Data_Entities.PurchaseDataEntities.LostOrDamageItem>(LDdata);
                // The mapped item goes to InsertLostorDamageSingleItem, and its string reply is
                // stored in Data before the null check below decides IsSuccessful.
                response = purchaseDbContext.InsertLostorDamageSingleItem(mapping);
                PhyStockValue.Data = response;
                if (response != null)
                {
                    PhyStockValue.IsSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                // Rethrown unlogged, like the other write methods, so a failed insert reaches the
                // caller as the original exception.
                throw;
            }
            return PhyStockValue;
        }

        #endregion
    }
}
