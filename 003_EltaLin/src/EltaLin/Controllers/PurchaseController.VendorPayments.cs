/*
 * Serves read-only HTTP GET endpoints for supplier and purchase-order invoices, payment types,
 * vendors, advances and verification lists used in vendor payment work. Each action binds its
 * query values, passes them unchanged to one _purchaseBusiness method, and returns that method's
 * ResponseResult wrapped in Ok. When the business call throws, the action stores a failure result
 * with code 400 and the exception message in the _result field. It then logs the exception, tagged
 * with _controller plus the action name, and returns the failure through BadCustomActionResult.
 * None of the actions awaits anything, so each runs to completion on the calling thread before its
 * task completes.
 */
using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities;
using EltaLin.Helper;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using System.Web.Http;

namespace EltaLin.Controllers
{
    /// <summary>
    ///  PurchaseController implements all method to connect with API for purchase.
    /// </summary>
    public partial class PurchaseController : ApiController
    {
        #region Controller
        /// <summary>
        /// Get VerificationSPPOInvoice
        /// </summary>   
        /// <returns>Response</returns>
        [HttpGet, Route("GetVerificationSPPOInvoice")]
        public async Task<IHttpActionResult> GetVerificationSPPOInvoice(int RoleId, int Userid)
        {
            // The try covers only the business call and building the Ok result; the response
            // object is serialized later by Web API, outside this block.
            try
            {
                  // RoleId is the only value handed to the business layer here.
                  ResponseResult<List<SPPOInvoice>> responseresult =
                        _purchaseBusiness.GetVerificationSPPOInvoice(RoleId);
                // Ok always yields HTTP 200, so a failure that the business layer reports inside
                // ResponseResult still reaches the client as a 200 body, and clients must inspect
                // the result object itself.
                return Ok(responseresult);
            }
            catch (Exception ex)
            {
                // Every exception type gets the same fixed 400 code, and the client receives the
                // exception's own message text.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // The last argument joins _controller and the action name, which is what ties a
                // log entry to this endpoint; the other arguments are the same constants in every
                // action here.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetVerificationSPPOInvoice");
                // The failure object passed here is the one assigned to _result just above, so
                // that assignment must come first.
                return new BadCustomActionResult(_result);
            }
        }
     
        /// <summary>
        /// Get SPPOInvoiceByNo
        /// </summary>   
        /// <returns>Response</returns>
        [HttpGet, Route("GetSPPOInvoiceByNo")]
        public async Task<IHttpActionResult> GetSPPOInvoiceByNo(string InvoiceNo)
        {
            // Same pattern as above: a business-layer exception becomes a logged failure response
            // instead of an unhandled error.
            try
            {
                
                    // InvoiceNo is forwarded as given, null or empty included, and a single
                    // SPPOInvoice comes back rather than a list.
                    ResponseResult<SPPOInvoice> responseresult =
                        _purchaseBusiness.GetSPPOInvoiceByNo(InvoiceNo);
                return Ok(responseresult);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // The name appended to _controller matches this action, so log entries for it can
                // be told apart from GetVerificationSPPOInvoice.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetSPPOInvoiceByNo");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// GetSPPOCCbyUser
        /// </summary>   
        /// <returns>Response</returns>
        [HttpGet, Route("GetSPPOCCbyUser")]
        public async Task<IHttpActionResult> GetSPPOCCbyUser(int Roleid, int Userid)
        {
            try
            {

                // Both the role and the user identifier reach the business layer, and the result
                // is one UserData object.
                ResponseResult<UserData> responseresult = _purchaseBusiness.GetSPPOCCbyUser(Roleid, Userid);
                return Ok(responseresult);
            }
            catch (Exception ex)
            {
                // Failure handling is identical to the other actions; only the logged action name
                // differs.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetSPPOCCbyUser");
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// GetSPPOPaymentTypes
        /// </summary>   
        /// <returns>Response</returns>
        [HttpGet, Route("GetSPPOPaymentTypes")]
        public async Task<IHttpActionResult> GetSPPOPaymentTypes(string VendorType)
        {
            try
            {
              // VendorType is the only filter; GetSupplierPaymentTypes below returns the same
              // element type with no filter at all.
              ResponseResult<List<SPPOPaymentTypes>>
             responseresult = _purchaseBusiness.GetSPPOPaymentTypes(VendorType);
                return Ok(responseresult);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // Logged under GetSPPOPaymentTypes even though the input is a vendor type.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetSPPOPaymentTypes");
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// GetSPPOPaymentVendor
        /// </summary>   
        /// <returns>Response</returns>
        [HttpGet, Route("GetSPPOPaymentVendor")]
        public async Task<IHttpActionResult> GetSPPOPaymentVendor(string VendorType, string PaymentType)
        {
            try
            {
                // Writing out the namespace fixes which Vendor type the list holds, regardless of
                // the other namespaces imported above.
                ResponseResult<List<BusinessLayer.DomainEntities.PurchaseDomainEntities.Vendor>>
              responseresult = _purchaseBusiness.GetSPPOPaymentVendor(VendorType, PaymentType);
                return Ok(responseresult);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // The failure path does not include the query values in the log call, only the
                // exception and the action name.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetSPPOPaymentVendor");
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// GetPOForPayment
        /// </summary>   
        /// <returns>Response</returns>
        [HttpGet, Route("GetPOForPayment")]
        public async Task<IHttpActionResult> GetPOForPayment(string VendorCode,string VendorType, string PaymentType)
        {
            try
            {
                // The three filters are passed in the same order the action declares them: vendor
                // code, vendor type, payment type.
                ResponseResult<List<PONumbers>>
              responseresult = _purchaseBusiness.GetPOForPayment(VendorCode, VendorType, PaymentType);
                return Ok(responseresult);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // Logged as GetPOForPayment; the response body on failure is built the same way as
                // everywhere else here.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetPOForPayment");
                return new BadCustomActionResult(_result);
            }
        }
        
        /// <summary>
        /// GetInvoiceDataForPayment
        /// </summary>   
        /// <returns>Response</returns>
        [HttpGet, Route("GetInvoiceDataForPayment")]
        public async Task<IHttpActionResult> GetInvoiceDataForPayment(string VendorCode, string PONo, string PayType)
        {
            try
            {
                // The payment type parameter is named PayType here but PaymentType in the
                // neighbouring actions; Web API binds simple parameters by query name, so clients
                // must use the exact name each action declares.
                ResponseResult<List<SPPOInvoice>> responseresult = _purchaseBusiness.GetInvoiceDataForPayment(VendorCode, PONo, PayType);
                return Ok(responseresult);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // Logged as GetInvoiceDataForPayment; the 400 code does not depend on which
                // parameter caused the failure.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetInvoiceDataForPayment");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Get InvoiceTaxDeduction
        /// </summary>   
        /// <returns>Response</returns>
        [HttpGet, Route("GetInvoiceTaxDeduction")]
        public async Task<IHttpActionResult> GetInvoiceTaxDeduction(string InvoiceNo)
        {
            try
            {
                // One invoice number yields a list of tax deduction rows, which may hold several
                // deductions for the same invoice.
                ResponseResult<List<InvoiceTaxDeductionDetails>> responseresult =
                       _purchaseBusiness.GetInvoiceTaxDeduction(InvoiceNo);
                return Ok(responseresult);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetInvoiceTaxDeduction");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Get AdvancebyPO
        /// </summary>   
        /// <returns>Response</returns>
        [HttpGet, Route("GetAdvancebyPO")]
        public async Task<IHttpActionResult> GetAdvancebyPO(string PONumber, string InvNumber)
        {
            try
            {
                // The PO number and the invoice number are both forwarded, and the advance data
                // comes back as a single SPPOInvoicePayment.
                ResponseResult<SPPOInvoicePayment> responseresult =
                       _purchaseBusiness.GetAdvancebyPO(PONumber, InvNumber);
                return Ok(responseresult);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // Logged as GetAdvancebyPO.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetAdvancebyPO");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// GetVerificationInvoiceAdvancePay
        /// </summary>   
        /// <returns>Response</returns>
        [HttpGet, Route("GetVerificationInvoiceAdvancePay")]
        public async Task<IHttpActionResult> GetVerificationInvoiceAdvancePay(int Roleid, string paytype)
        {
            try
            {
                // The role id and the payment type string are forwarded exactly as received from
                // the query.
                ResponseResult<List<SPPOInvoicePayment>> responseresult =
                _purchaseBusiness.GetVerificationInvoiceAdvancePay(Roleid, paytype);
                return Ok(responseresult);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetVerificationInvoiceAdvancePay");
                return new BadCustomActionResult(_result);
            }
        }


        /// <summary>
        /// GetSupplierPaymentTypes
        /// </summary>   
        /// <returns>Response</returns>
        [HttpGet, Route("GetSupplierPaymentTypes")]
        public async Task<IHttpActionResult> GetSupplierPaymentTypes()
        {
            try
            {
                // This is the only action here that takes no input, so every call asks the
                // business layer for the same unfiltered list.
                ResponseResult<List<SPPOPaymentTypes>>
               responseresult = _purchaseBusiness.GetSupplierPaymentTypes();
                return Ok(responseresult);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // Logged as GetSupplierPaymentTypes.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetSupplierPaymentTypes");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// GetVerificationVendorPayments
        /// </summary>   
        /// <returns>Response</returns>
        [HttpGet, Route("GetVerificationVendorPayments")]
        public async Task<IHttpActionResult> GetVerificationVendorPayments(int Roleid)
        {
            try
            {
                // Unlike GetVerificationInvoiceAdvancePay, this verification list is filtered by
                // role alone, with no payment type.
                ResponseResult<List<SPPOInvoicePayment>> responseresult =
                     _purchaseBusiness.GetVerificationVendorPayments(Roleid);
                return Ok(responseresult);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetVerificationVendorPayments");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Get VerificationVendorPaybyRefno
        /// </summary>   
        /// <returns>Response</returns>
        [HttpGet, Route("GetVerificationVendorPaybyRefno")]
        public async Task<IHttpActionResult> GetVerificationVendorPaybyRefno(string Refno, string Transtype, string Vendorcode)
        {
            try
            {
                // The reference number, transaction type and vendor code together select a single
                // payment record.
                ResponseResult<SPPOInvoicePayment> responseresult =
                   _purchaseBusiness.GetVerificationVendorPaybyRefno(Refno, Transtype, Vendorcode);
                return Ok(responseresult);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // Logged as GetVerificationVendorPaybyRefno.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetVerificationVendorPaybyRefno");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Get VendorPaymentCC
        /// </summary>   
        /// <returns>Response</returns>
        [HttpGet, Route("GetVendorPaymentCC")]
        public async Task<IHttpActionResult> GetVendorPaymentCC(int Roleid, int Userid)
        {
            try
            {
                // The role and user identifiers produce a PaymentAccess object rather than the
                // UserData returned by GetSPPOCCbyUser.
                ResponseResult<PaymentAccess> responseresult = _purchaseBusiness.GetVendorPaymentCC(Roleid, Userid);
                return Ok(responseresult);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // Logged as GetVendorPaymentCC, the last action in this part of the controller.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetVendorPaymentCC");
                return new BadCustomActionResult(_result);
            }
        }
         #endregion
            }
}
