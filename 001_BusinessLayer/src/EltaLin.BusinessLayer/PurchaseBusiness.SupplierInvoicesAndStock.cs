/*
 * Passes lost-or-damaged stock records, MRR lookups, supplier PO invoices and stock report grids
 * between callers and purchaseDbContext, each wrapped in a ResponseResult envelope. Every method
 * starts the envelope with IsSuccessful false, ResponseCode 200 and Data null. Write methods map a
 * domain object to its data-layer twin with the static AutoMapper, pass it to the store and put
 * the returned string in Data, setting IsSuccessful only when that string is not null. Read
 * methods run the other way: they fetch data-layer results, map them to domain types and set only
 * Data. Every method rethrows exceptions, and read methods log them through _logHelper first.
 */
using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities;
using EltaLin.BusinessLayer.Interfaces;
using EltaLin.DataLayer;
using System;
using System.Collections.Generic;

namespace EltaLin.BusinessLayer
{
    public partial class PurchaseBusiness : IPurchaseBusinessInterface
    {
        #region Stock Report
        /// <summary>
        /// Sends one mapped LostDamagedData to the store. The string the store returns is both the
        /// caller's Data and the only test of success.
        /// </summary>
        public ResponseResult<string> InsertLostorDamageMultipleItem(LostDamagedData LDdata)
        {
            // ResponseCode is 200 whether or not the call succeeds, so it never signals failure on
            // its own; callers have to check IsSuccessful.
            ResponseResult<string> _successfulResponse = new ResponseResult<string>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            // This starts as null, while the sibling write methods start with an empty string. The
            // store call overwrites it before it is read, so the starting value never reaches the
            // caller.
            string ReqNo = null;
            try
            {
                // This depends on the static AutoMapper configuration holding a map from the
                // domain LostDamagedData to the data-layer LostDamagedData. If that map is
                // missing, Map throws, and the catch below rethrows the exception.
                DataLayer.Data_Entities.PurchaseDataEntities.LostDamagedData domdata = AutoMapper.Mapper.Map<DomainEntities.PurchaseDomainEntities.LostDamagedData, DataLayer.Data_Entities.PurchaseDataEntities.LostDamagedData>(LDdata);
                ReqNo = purchaseDbContext.InsertLostorDamageMultipleItem(domdata);
                _successfulResponse.Data = ReqNo;
                // Only null counts as failure. If the store returns "", Data is "" and
                // IsSuccessful is true; if it returns null, Data is null and IsSuccessful stays
                // false.
                if (ReqNo != null)
                {
                    _successfulResponse.IsSuccessful = true;
                }
            }
            catch (Exception)
            {

                // A bare throw keeps the original stack trace. Unlike the read methods, this path
                // logs nothing before it rethrows.
                throw;
            }
            return _successfulResponse;
        }
        /// <summary>
        /// Maps a single LostOrDamageItem, not a whole LostDamagedData, and hands it to the store's
        /// delete call. The null test decides success in the same way as the insert.
        /// </summary>
        public ResponseResult<string> DeleteLostDamagedItem(LostOrDamageItem LDdata)
        {
            ResponseResult<string> _successfulResponse = new ResponseResult<string>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            // This empty string never reaches the caller, because the store result replaces it
            // before Data is assigned.
            string ReqNo = "";
            try
            {
                DataLayer.Data_Entities.PurchaseDataEntities.LostOrDamageItem domdata = AutoMapper.Mapper.Map<DomainEntities.PurchaseDomainEntities.LostOrDamageItem, DataLayer.Data_Entities.PurchaseDataEntities.LostOrDamageItem>(LDdata);
                ReqNo = purchaseDbContext.DeleteLostDamagedItem(domdata);
                _successfulResponse.Data = ReqNo;
                if (ReqNo != null)
                {
                    _successfulResponse.IsSuccessful = true;
                }
            }
            catch (Exception)
            {

                throw;
            }
            return _successfulResponse;
        }
        /// <summary>
        /// Fetches the lost-or-damaged records for one role id, which goes to the store unchanged.
        /// The data-layer list is mapped element by element into domain LostDamagedData objects.
        /// </summary>
        public ResponseResult<List<LostDamagedData>> GetVerificationLDItems(int Roleid)
        {
            ResponseResult<List<LostDamagedData>> _successfulResponse = new ResponseResult<List<LostDamagedData>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                // If the store returns a list with no elements, Data is that mapped list with no
                // elements, and IsSuccessful stays false as it does on every read path.
                List<DomainEntities.PurchaseDomainEntities.LostDamagedData> _list = AutoMapper.Mapper.Map<List<DataLayer.Data_Entities.PurchaseDataEntities.LostDamagedData>, List<DomainEntities.PurchaseDomainEntities.LostDamagedData>>(purchaseDbContext.GetVerificationLDItems(Roleid));
                _successfulResponse.Data = _list;
            }
            catch (Exception ex)
            {
                // The last argument joins _businessLayer with the method name, so each log entry
                // names the method it came from. The exception is still rethrown afterwards, so
                // logging does not hide the failure.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVerificationLDItems");
                throw;
            }
            return _successfulResponse;
        }
        /// <summary>
        /// Looks up one LostDamagedData by reference number and returns a single object, not a
        /// list.
        /// </summary>
        public ResponseResult<LostDamagedData> GetVerificationLDItemsbyRefno(string Refno)
        {
            ResponseResult<LostDamagedData> _successfulResponse = new ResponseResult<LostDamagedData>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                // Although the variable is named _list, it holds one mapped object, the
                // counterpart of the single record the store returns.
                LostDamagedData _list = AutoMapper.Mapper.Map<DataLayer.Data_Entities.PurchaseDataEntities.LostDamagedData, DomainEntities.PurchaseDomainEntities.LostDamagedData>(purchaseDbContext.GetVerificationLDItemsbyRefno(Refno));
                _successfulResponse.Data = _list;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVerificationLDItemsbyRefno");
                throw;
            }
            return _successfulResponse;
        }
        /// <summary>
        /// Approval works like the insert: the mapped LostDamagedData goes to the store's approve
        /// call, and the returned string becomes Data, with success meaning only that it was not
        /// null.
        /// </summary>
        public ResponseResult<string> ApproveLostDamagedItems(LostDamagedData LDdata)
        {
            ResponseResult<string> _successfulResponse = new ResponseResult<string>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string ReqNo = "";
            try
            {
                DataLayer.Data_Entities.PurchaseDataEntities.LostDamagedData domdata = AutoMapper.Mapper.Map<DomainEntities.PurchaseDomainEntities.LostDamagedData, DataLayer.Data_Entities.PurchaseDataEntities.LostDamagedData>(LDdata);
                ReqNo = purchaseDbContext.ApproveLostDamagedItems(domdata);
                _successfulResponse.Data = ReqNo;
                if (ReqNo != null)
                {
                    _successfulResponse.IsSuccessful = true;
                }
            }
            catch (Exception)
            {

                throw;
            }
            return _successfulResponse;
        }
        /// <summary>
        /// Both ids go to the store in the order role, then user. Both are ints, so if a caller
        /// swaps them the compiler will not catch it, and the query runs with the wrong ids.
        /// </summary>
        public ResponseResult<List<MRRNos>> GetMRRForUser(int Roleid, int Userid)
        {
            ResponseResult<List<MRRNos>> _successfulResponse = new ResponseResult<List<MRRNos>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                // Maps each data-layer MRRNos entry to its domain counterpart. The store's list
                // shape is kept; nothing is filtered or sorted here.
                List<DomainEntities.PurchaseDomainEntities.MRRNos> _list = AutoMapper.Mapper.Map<List<DataLayer.Data_Entities.PurchaseDataEntities.MRRNos>, List<DomainEntities.PurchaseDomainEntities.MRRNos>>(purchaseDbContext.GetMRRForUser(Roleid, Userid));
                _successfulResponse.Data = _list;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetMRRForUser");
                throw;
            }
            return _successfulResponse;
        }
        /// <summary>
        /// Returns the vendor details for one MRR number as a single MRRVendorDetails object.
        /// </summary>
        public ResponseResult<MRRVendorDetails> GetVendorDetailsbyMRR(string MRRNo)
        {
            ResponseResult<MRRVendorDetails> _successfulResponse = new ResponseResult<MRRVendorDetails>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                MRRVendorDetails _list = AutoMapper.Mapper.Map<DataLayer.Data_Entities.PurchaseDataEntities.MRRVendorDetails, DomainEntities.PurchaseDomainEntities.MRRVendorDetails>(purchaseDbContext.GetVendorDetailsbyMRR(MRRNo));
                _successfulResponse.Data = _list;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVendorDetailsbyMRR");
                throw;
            }
            return _successfulResponse;
        }
        /// <summary>
        /// Both the envelope and the list use the data-layer TaxNo type directly, so no domain type
        /// stands between the store and the caller for this lookup.
        /// </summary>
        public ResponseResult<List<DataLayer.Data_Entities.TaxNo>> GetCompanyGSTNos(string Taxtype)
        {
            ResponseResult<List<DataLayer.Data_Entities.TaxNo>> _successfulResponse = new ResponseResult<List<DataLayer.Data_Entities.TaxNo>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                // Source and destination are the same TaxNo list type. The AutoMapper call
                // therefore needs a self-map for TaxNo in its configuration, and no conversion to
                // another type takes place.
                List<DataLayer.Data_Entities.TaxNo> _list = AutoMapper.Mapper.Map<List<DataLayer.Data_Entities.TaxNo>, List<DataLayer.Data_Entities.TaxNo>>(purchaseDbContext.GetCompanyGSTNos(Taxtype));
                _successfulResponse.Data = _list;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetCompanyGSTNos");
                throw;
            }
            return _successfulResponse;
        }
        /// <summary>
        /// Forwards four strings in the order Gstno, Vendorgstno, Mrrno, VendorType. Because all
        /// four are strings, swapping two arguments still compiles and just queries the wrong
        /// values.
        /// </summary>
        public ResponseResult<SupplierPOInvoice> GetItemsbyMRRNo(string Gstno, string Vendorgstno, string Mrrno, string VendorType)
        {
            ResponseResult<SupplierPOInvoice> _successfulResponse = new ResponseResult<SupplierPOInvoice>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                // The store's SupplierPOInvoice for the given MRR and GST numbers is mapped into
                // the domain SupplierPOInvoice. This is the same domain type the check, save and
                // approve methods later take as input.
                SupplierPOInvoice _list = AutoMapper.Mapper.Map<DataLayer.Data_Entities.PurchaseDataEntities.SupplierPOInvoice, DomainEntities.PurchaseDomainEntities.SupplierPOInvoice>(purchaseDbContext.GetItemsbyMRRNo(Gstno, Vendorgstno, Mrrno, VendorType));
                _successfulResponse.Data = _list;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetItemsbyMRRNo");
                throw;
            }
            return _successfulResponse;
        }
        /// <summary>
        /// Like GetCompanyGSTNos, this returns data-layer DCA objects as they are. The list is
        /// mapped onto the same DCA type, not onto a domain type.
        /// </summary>
        public ResponseResult<List<DataLayer.Data_Entities.DCA>> GetSupplierOtherDeductionDCA(string MRRNo, string TaxType)
        {
            ResponseResult<List<DataLayer.Data_Entities.DCA>> _successfulResponse = new ResponseResult<List<DataLayer.Data_Entities.DCA>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<DataLayer.Data_Entities.DCA> _list = AutoMapper.Mapper.Map<List<DataLayer.Data_Entities.DCA>, List<DataLayer.Data_Entities.DCA>>(purchaseDbContext.GetSupplierOtherDeductionDCA(MRRNo, TaxType));
                _successfulResponse.Data = _list;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetSupplierOtherDeductionDCA");
                throw;
            }
            return _successfulResponse;
        }
        /// <summary>
        /// Takes no parameters, so every call makes the same store request. The result is mapped
        /// into the domain TransportData type.
        /// </summary>
        public ResponseResult<TransportData> GetSupplierPOTransportDCA()
        {
            ResponseResult<TransportData> _successfulResponse = new ResponseResult<TransportData>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                TransportData _list = AutoMapper.Mapper.Map<DataLayer.Data_Entities.PurchaseDataEntities.TransportData, DomainEntities.PurchaseDomainEntities.TransportData>(purchaseDbContext.GetSupplierPOTransportDCA());
                _successfulResponse.Data = _list;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetSupplierPOTransportDCA");
                throw;
            }
            return _successfulResponse;
        }
        /// <summary>
        /// IsSuccessful here reflects only that the store returned a non-null string, not what that
        /// string says. To learn the check's outcome, the caller has to read Data.
        /// </summary>
        public ResponseResult<string> CheckSuppleirInvoiceBudget(SupplierPOInvoice InvData)
        {
            ResponseResult<string> _successfulResponse = new ResponseResult<string>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string ReqNo = "";
            try
            {
                // Uses the same SupplierPOInvoice map as the save and approve methods, so a change
                // to that mapping affects all three calls.
                DataLayer.Data_Entities.PurchaseDataEntities.SupplierPOInvoice domdata = AutoMapper.Mapper.Map<DomainEntities.PurchaseDomainEntities.SupplierPOInvoice, DataLayer.Data_Entities.PurchaseDataEntities.SupplierPOInvoice>(InvData);
                ReqNo = purchaseDbContext.CheckSuppleirInvoiceBudget(domdata);
                _successfulResponse.Data = ReqNo;
                if (ReqNo != null)
                {
                    _successfulResponse.IsSuccessful = true;
                }
            }
            catch (Exception)
            {

                throw;
            }
            return _successfulResponse;
        }
        /// <summary>
        /// Nothing here calls CheckSuppleirInvoiceBudget first. Any order between checking and
        /// saving is up to the caller.
        /// </summary>
        public ResponseResult<string> SaveSupplierPOInvoice(SupplierPOInvoice InvData)
        {
            ResponseResult<string> _successfulResponse = new ResponseResult<string>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string ReqNo = "";
            try
            {
                DataLayer.Data_Entities.PurchaseDataEntities.SupplierPOInvoice domdata = AutoMapper.Mapper.Map<DomainEntities.PurchaseDomainEntities.SupplierPOInvoice, DataLayer.Data_Entities.PurchaseDataEntities.SupplierPOInvoice>(InvData);
                ReqNo = purchaseDbContext.SaveSupplierPOInvoice(domdata);
                _successfulResponse.Data = ReqNo;
                // A non-null string from the save marks success, and that string is returned as
                // Data. An empty string also counts as success.
                if (ReqNo != null)
                {
                    _successfulResponse.IsSuccessful = true;
                }
            }
            catch (Exception)
            {

                throw;
            }
            return _successfulResponse;
        }
        /// <summary>
        /// Lists the supplier invoices awaiting verification for a role and user pair, passed in
        /// that order. Each entry is mapped into the domain SupplierPOInvoice.
        /// </summary>
        public ResponseResult<List<SupplierPOInvoice>> GetVerificationSupplierInvoice(int Roleid, int Userid)
        {
            ResponseResult<List<SupplierPOInvoice>> _successfulResponse = new ResponseResult<List<SupplierPOInvoice>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<DomainEntities.PurchaseDomainEntities.SupplierPOInvoice> _list = AutoMapper.Mapper.Map<List<DataLayer.Data_Entities.PurchaseDataEntities.SupplierPOInvoice>, List<DomainEntities.PurchaseDomainEntities.SupplierPOInvoice>>(purchaseDbContext.GetVerificationSupplierInvoice(Roleid, Userid));
                _successfulResponse.Data = _list;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVerificationSupplierInvoice");
                throw;
            }
            return _successfulResponse;
        }
        /// <summary>
        /// Fetches one supplier invoice by its number and maps it into the same domain
        /// SupplierPOInvoice type that the approve call below takes.
        /// </summary>
        public ResponseResult<SupplierPOInvoice> GetSupplierInvoiceByNo(string InvoiceNo)
        {
            ResponseResult<SupplierPOInvoice> _successfulResponse = new ResponseResult<SupplierPOInvoice>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                SupplierPOInvoice _list = AutoMapper.Mapper.Map<DataLayer.Data_Entities.PurchaseDataEntities.SupplierPOInvoice, DomainEntities.PurchaseDomainEntities.SupplierPOInvoice>(purchaseDbContext.GetSupplierInvoiceByNo(InvoiceNo));
                _successfulResponse.Data = _list;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetSupplierInvoiceByNo");
                throw;
            }
            return _successfulResponse;
        }
        /// <summary>
        /// Approves an invoice by sending the mapped SupplierPOInvoice to the store. The success
        /// rule is the same null test as in the other write methods.
        /// </summary>
        public ResponseResult<string> ApproveSupplierInvoice(SupplierPOInvoice InvData)
        {
            ResponseResult<string> _successfulResponse = new ResponseResult<string>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string ReqNo = "";
            try
            {
                DataLayer.Data_Entities.PurchaseDataEntities.SupplierPOInvoice domdata = AutoMapper.Mapper.Map<DomainEntities.PurchaseDomainEntities.SupplierPOInvoice, DataLayer.Data_Entities.PurchaseDataEntities.SupplierPOInvoice>(InvData);
                ReqNo = purchaseDbContext.ApproveSupplierInvoice(domdata);
                _successfulResponse.Data = ReqNo;
                if (ReqNo != null)
                {
                    _successfulResponse.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                // Rethrows without logging, just like the other write methods.
                throw;
            }
            return _successfulResponse;
        }
        /// <summary>
        /// The user and role ids arrive here as strings, unlike the int ids in GetMRRForUser. They
        /// are passed through without any parsing or checks.
        /// </summary>
        public ResponseResult<List<ItemStockCostCenters>> GetStockCostCenterCodes(string UID, string RID)
        {
            ResponseResult<List<ItemStockCostCenters>> _successfulResponse = new ResponseResult<List<ItemStockCostCenters>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                // Each data-layer ItemStockCostCenters entry is mapped into its domain
                // counterpart, and the resulting list becomes Data.
                List<DomainEntities.PurchaseDomainEntities.ItemStockCostCenters> _list = AutoMapper.Mapper.Map<List<DataLayer.Data_Entities.PurchaseDataEntities.ItemStockCostCenters>, List<DomainEntities.PurchaseDomainEntities.ItemStockCostCenters>>(purchaseDbContext.GetStockCostCenterCodes(UID, RID));
                _successfulResponse.Data = _list;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetStockCostCenterCodes");
                throw;
            }
            return _successfulResponse;
        }
        /// <summary>
        /// Takes no parameters and returns the category list for stock in the domain type. This is
        /// the same category list that ViewStockGrid and ViewStockGridNew filter on.
        /// </summary>
        public ResponseResult<List<ItemCodeCategoryTypeStock>> Getcategoriesstock()
        {
            ResponseResult<List<ItemCodeCategoryTypeStock>> _successfulResponse = new ResponseResult<List<ItemCodeCategoryTypeStock>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<DomainEntities.PurchaseDomainEntities.ItemCodeCategoryTypeStock> _list = AutoMapper.Mapper.Map<List<DataLayer.Data_Entities.PurchaseDataEntities.ItemCodeCategoryTypeStock>, List<DomainEntities.PurchaseDomainEntities.ItemCodeCategoryTypeStock>>(purchaseDbContext.Getcategoriesstock());
                _successfulResponse.Data = _list;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetitemcategoryDetails");
                throw;
            }
            return _successfulResponse;
        }
        /// <summary>
        /// Builds the stock report for one cost center code and one category type, in that order.
        /// Both are strings, so passing them in the wrong order is not caught at compile time.
        /// </summary>
        public ResponseResult<List<StockReport>> ViewStockGrid(string CCode, string Cattype)
        {
            ResponseResult<List<StockReport>> _successfulResponse = new ResponseResult<List<StockReport>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<DomainEntities.PurchaseDomainEntities.StockReport> _list = AutoMapper.Mapper.Map<List<DataLayer.Data_Entities.PurchaseDataEntities.StockReport>, List<DomainEntities.PurchaseDomainEntities.StockReport>>(purchaseDbContext.ViewStockGrid(CCode, Cattype));
                _successfulResponse.Data = _list;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "ViewStockGrid");
                throw;
            }
            return _successfulResponse;
        }
        /// <summary>
        /// Has the same signature and domain StockReport result as ViewStockGrid but calls a
        /// different store method, so callers can switch between the two without any other change.
        /// </summary>
        public ResponseResult<List<StockReport>> ViewStockGridNew(string CCode, string Cattype)
        {
            ResponseResult<List<StockReport>> _successfulResponse = new ResponseResult<List<StockReport>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                // The row mapping is the same StockReport map that ViewStockGrid uses, so editing
                // that map changes both reports.
                List<DomainEntities.PurchaseDomainEntities.StockReport> _list = AutoMapper.Mapper.Map<List<DataLayer.Data_Entities.PurchaseDataEntities.StockReport>, List<DomainEntities.PurchaseDomainEntities.StockReport>>(purchaseDbContext.ViewStockGridNew(CCode, Cattype));
                _successfulResponse.Data = _list;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "ViewStockGridNew");
                throw;
            }
            return _successfulResponse;
        }
        #endregion
    }
}
