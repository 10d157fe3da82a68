/*
 * Wraps purchase data-layer calls in ResponseResult envelopes. The calls cover PO exchange items,
 * supplier PO type, term loans and their agencies, POs for cash payment, and saving third-party
 * and supplier advance payments. Each method builds an envelope with IsSuccessful false and
 * ResponseCode 200, calls the shared purchaseDbContext, and uses AutoMapper to convert data
 * entities to domain entities on reads and domain to data on saves. The four list reads never set
 * IsSuccessful, and they log failures through _logHelper before rethrowing. The three
 * string-returning methods set IsSuccessful only on a non-null result, and they rethrow without
 * logging.
 */
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities;
using EltaLin.BusinessLayer.Interfaces;
using EltaLin.DataLayer;
using AutoMapper;
using System;
using System.Collections.Generic;
using TalvaroTestApplication.Utilities;


namespace EltaLin.BusinessLayer
{
    public partial class PurchaseBusiness : IPurchaseBusinessInterface
    {
        /// <summary>
        /// Prefix joined with the method name to form the log source, e.g. "Purchase Business Layer
        /// " + "GetPOExchangeITems" gives "Purchase Business Layer GetPOExchangeITems".
        /// </summary>
        private static readonly string _businessLayer = "Purchase Business Layer ";
        #region GetPoExchangeITems
        public ResponseResult<List<ExchangeITems>> GetPOExchangeITems(string PONo)
        {
            // IsSuccessful is never set to true here, so a successful call still returns false
            // with Data holding the mapped list.
            ResponseResult<List<ExchangeITems>> response = new ResponseResult<List<ExchangeITems>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                // Both generic arguments are fully qualified because the data and domain types
                // share the name ExchangeITems; the data-layer list is mapped into the domain
                // list.
                var _objResponse = Mapper.Map<List<DataLayer.Data_Entities.PurchaseDataEntities.ExchangeITems>, List<BusinessLayer.DomainEntities.PurchaseDomainEntities.ExchangeITems>>(purchaseDbContext.GetPOExchangeITems(PONo));
                response.Data = _objResponse;
            }
            catch (Exception Ess)
            {
                // Logs with method-specific context, then the bare throw rethrows the same
                // exception with its stack trace intact, so callers get an exception instead of an
                // envelope.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, Ess, "0", _businessLayer + "GetPOExchangeITems");
                throw;
            }
            return response;
        }


        public ResponseResult<string> CheckSupplierPOType(string PONo)
        {
            ResponseResult<string> response = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string _objresponse = "";
            try
            {
                _objresponse = purchaseDbContext.CheckSupplierPOType(PONo);
                response.Data = _objresponse;
                // Data is assigned even when null; any non-null string counts as success,
                // including an empty one.
                if (_objresponse != null)
                {
                    response.IsSuccessful = true;
                }
            }
            catch (Exception Ess)
            {
                // Rethrows without logging, unlike the list reads in this class.
                throw;
            }
            return response;
        }

        #endregion

        public ResponseResult<List<TLLoans>> GetTermloanForPayment()
        {
            ResponseResult<List<TLLoans>> response = new ResponseResult<List<TLLoans>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                // Takes no filter; the data layer decides which term loans are returned, and the
                // result is mapped to domain TLLoans.
                var _objResponse = Mapper.Map<List<DataLayer.Data_Entities.PurchaseDataEntities.TLLoans>, List<BusinessLayer.DomainEntities.PurchaseDomainEntities.TLLoans>>(purchaseDbContext.GetTermloanForPayment());
                response.Data = _objResponse;
            }
            catch (Exception Ess)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, Ess, "0", _businessLayer + "GetTermloanForPayment");
                throw;
            }
            return response;
        }

        public ResponseResult<List<TLAgency>> GetAgencybyTermloan(string Loanno)
        {
            ResponseResult<List<TLAgency>> response = new ResponseResult<List<TLAgency>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                // Loanno is passed through unchanged to select agencies for that loan.
                var _objResponse = Mapper.Map<List<DataLayer.Data_Entities.PurchaseDataEntities.TLAgency>, List<BusinessLayer.DomainEntities.PurchaseDomainEntities.TLAgency>>(purchaseDbContext.GetAgencybyTermloan(Loanno));
                response.Data = _objResponse;
            }
            catch (Exception Ess)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, Ess, "0", _businessLayer + "GetAgencybyTermloan");
                throw;
            }
            return response;
        }

        public ResponseResult<string> SaveInvThirdPartyPayment(SPPOInvoicePayment payData)
        {
            ResponseResult<string> response = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string _objresponse = "";
            try
            {
                // Mapping runs domain to data here, the reverse of the read methods, so the
                // AutoMapper configuration needs a map in this direction for SPPOInvoicePayment.
                var _objResponse = Mapper.Map<BusinessLayer.DomainEntities.PurchaseDomainEntities.SPPOInvoicePayment, DataLayer.Data_Entities.PurchaseDataEntities.SPPOInvoicePayment>(payData);
                _objresponse = purchaseDbContext.SaveInvThirdPartyPayment(_objResponse);
                response.Data = _objresponse;
                // The returned string becomes Data as-is; success depends only on it being
                // non-null, not on its content.
                if (_objresponse != null)
                {
                    response.IsSuccessful = true;
                }
            }
            catch (Exception Ess)
            {
                // Rethrows without logging, so mapping or save failures reach the caller
                // unrecorded by this class.
                throw;
            }
            return response;
        }

        public ResponseResult<List<PONumbers>> GetPOForCashPayment(string VendorCode, string VendorType, string CCCode, string Paymenttype)
        {
            ResponseResult<List<PONumbers>> response = new ResponseResult<List<PONumbers>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                // The four filters go to the data layer in the order VendorCode, VendorType,
                // CCCode, Paymenttype; swapping arguments of the same string type would not be
                // caught at compile time.
                var _objResponse = Mapper.Map<List<DataLayer.Data_Entities.PurchaseDataEntities.PONumbers>, List<BusinessLayer.DomainEntities.PurchaseDomainEntities.PONumbers>>(purchaseDbContext.GetPOForCashPayment(VendorCode, VendorType, CCCode, Paymenttype));
                response.Data = _objResponse;
            }
            catch (Exception Ess)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, Ess, "0", _businessLayer + "GetPOForCashPayment");
                throw;
            }
            return response;
        }

        public ResponseResult<string> SaveNewSupplierAdvancePayment(SPPOInvoicePayment payData)
        {
            ResponseResult<string> response = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string _objresponse = "";
            try
            {
                // Uses the same domain-to-data mapping as SaveInvThirdPartyPayment; only the
                // data-layer save method differs.
                var _objResponse = Mapper.Map<BusinessLayer.DomainEntities.PurchaseDomainEntities.SPPOInvoicePayment, DataLayer.Data_Entities.PurchaseDataEntities.SPPOInvoicePayment>(payData);
                _objresponse = purchaseDbContext.SaveNewSupplierAdvancePayment(_objResponse);
                response.Data = _objresponse;
                // As in the other save, a non-null string from the data layer marks the advance
                // payment as saved.
                if (_objresponse != null)
                {
                    response.IsSuccessful = true;
                }
            }
            catch (Exception Ess)
            {
                // No logging before the rethrow, so the caller must record the failure.
                throw;
            }
            return response;
        }
    }
}
