/*
 * Exposes purchase-related HTTP endpoints (asset de-allocation approval, employee item lookups,
 * TDS codes and payments, cash voucher reports, PO exchange checks and supplier payments). Each
 * endpoint passes its bound input straight to a business-layer method and wraps whatever comes
 * back in a 200 response. Every PUT and POST endpoint first checks ModelState and, if binding or
 * validation failed, answers with an "Input Invalid" failure result built from all the errors; GET
 * endpoints skip that check. An exception from the business call becomes an "API Execution Failed"
 * result with status 400 and the exception message, stored in the _result field and returned
 * through Helper.BadCustomActionResult. The GET endpoints and ApproveAssetDeAllocation also log
 * the exception under a label made from _controller and the action name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using System.Threading.Tasks;
using EltaLin.BusinessLayer;
using EltaLin.BusinessLayer.DomainEntities;
using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer.Interfaces;
using EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities;

namespace EltaLin.Controllers
{
    public partial class PurchaseController : ApiController
    {
        /// <summary>
        /// Prefix for the log label; the trailing space keeps it apart from the action name, so
        /// "Purchase Controller " + "GetAllTdsCodes" gives "Purchase Controller GetAllTdsCodes".
        /// </summary>
        private static readonly string _controller = "Purchase Controller ";
        /// <summary>
        /// Approves an asset de-allocation sent as the PUT body and returns the business layer's
        /// ResponseResult&lt;string&gt; unchanged.
        /// </summary>
        [Route("ApproveAssetDeAllocation")]
        [HttpPut]
        public async Task<IHttpActionResult> ApproveAssetDeAllocation(EmployeeAssetAllocation IC)
        {
            // ModelState is invalid both when the body could not be bound to
            // EmployeeAssetAllocation and when a validation rule on it failed, so both cases stop
            // here before the business layer is reached.
            if (!ModelState.IsValid)
            {
                // Flattens every error of every key into one string: each error gives "key:
                // message", falling back to the exception message when the error message is blank,
                // and entries are joined with ", "; for example a key "IC.Id" whose error has an
                // empty message and an exception "Could not convert" yields "IC.Id: Could not
                // convert".
                string customMessage = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                                      (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, customMessage);
                return new Helper.BadCustomActionResult(_result);
            }
            try
            {
                // A business-level failure that does not throw still comes back here and is sent
                // with status 200, so clients must read the ResponseResult itself to tell success
                // from failure.
                ResponseResult<string> Result = _purchaseBusiness.ApproveAssetDeAllocation(IC);
                return Ok(Result);
            }
            catch (Exception ex)
            {
                // The exception message is passed to the client as the failure detail, and the
                // status code in the result is 400 even for server-side errors.
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                // Records the exception under the label "Purchase Controller
                // ApproveAssetDeAllocation" before the failure result is returned.
                _logHelper.LogException(
                    UserMessages.TalvaroAPI,
                    "",
                    UserMessages.TalvaroAPI,
                    ex,
                    "0",
                    _controller + "ApproveAssetDeAllocation"
                ); return new Helper.BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Looks up employee rep details for the Id taken from the query string; no validation
        /// runs, so a missing Id reaches the business layer as null.
        /// </summary>
        [Route("GetEmployeeRepDetails")]
        [HttpGet]
        public async Task<IHttpActionResult> GetEmployeeRepDetails(string Id)
        {

            try
            {
                var Result = _purchaseBusiness.GetEmployeeRepDetails(Id);
                return Ok(Result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(
                    UserMessages.TalvaroAPI,
                    "",
                    UserMessages.TalvaroAPI,
                    ex,
                    "0",
                    _controller + "GetEmployeeRepDetails"
                ); return new Helper.BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Both EmpRefno and Type come from the query string and are forwarded in that order
        /// without checks; the result object is returned as-is.
        /// </summary>
        [Route("ViewemployeeitemsDetails")]
        [HttpGet]
        public async Task<IHttpActionResult> ViewemployeeitemsDetails(string EmpRefno, string Type)
        {

            try
            {
                var Result = _purchaseBusiness.ViewemployeeitemsDetails(EmpRefno, Type);
                return Ok(Result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(
                    UserMessages.TalvaroAPI,
                    "",
                    UserMessages.TalvaroAPI,
                    ex,
                    "0",
                    _controller + "ViewemployeeitemsDetails"
                ); return new Helper.BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// Takes no input; the TDS code list from the business layer is returned directly, and any
        /// exception follows the shared log-and-400 path.
        /// </summary>
        [Route("GetAllTdsCodes")]
        [HttpGet]
        public async Task<IHttpActionResult> GetAllTdsCodes()
        {
            try
            {
                var Result = _purchaseBusiness.GetAllTdsCodes();
                return Ok(Result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(
                    UserMessages.TalvaroAPI,
                    "",
                    UserMessages.TalvaroAPI,
                    ex,
                    "0",
                    _controller + "GetAllTdsCodes"
                );
                // Returned only after the log call completes, so a failure inside logging would
                // surface as an unhandled exception instead of this result.
                return new Helper.BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Returns the cost-centre list used for cash vouchers; like the other reads, it has no
        /// input to validate.
        /// </summary>
        [Route("GetCashvoucherCCs")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCashvoucherCCs()
        {
            try
            {
                var Result = _purchaseBusiness.GetCashvoucherCCs();
                return Ok(Result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(
                    UserMessages.TalvaroAPI,
                    "",
                    UserMessages.TalvaroAPI,
                    ex,
                    "0",
                    _controller + "GetCashvoucherCCs"
                );
                // Same failure shape as the other reads: 400 status, exception message, logged
                // label ending in the action name.
                return new Helper.BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// The first route takes all three values as path segments; the bare route expects CCVal,
        /// FromDate and ToDate as query-string values instead. The dates stay strings here, so any
        /// parsing or format rule is left to the business layer.
        /// </summary>
        [Route("CashVoucherReportGrid/{CCVal}/{FromDate}/{ToDate}")]
        [Route("CashVoucherReportGrid")]
        [HttpGet]
        public async Task<IHttpActionResult> CashVoucherReportGrid(string CCVal,string FromDate, string ToDate)
        {
            try
            {
                var Result = _purchaseBusiness.CashVoucherReportGrid(CCVal,FromDate, ToDate);
                return Ok(Result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(
                    UserMessages.TalvaroAPI,
                    "",
                    UserMessages.TalvaroAPI,
                    ex,
                    "0",
                    _controller + "CashVoucherReportGrid"
                );
                return new Helper.BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Checks a TDS payment against its budget; it builds a new PurchaseBusiness for this call
        /// instead of using _purchaseBusiness, so no state held by that field is involved.
        /// </summary>
        [Route("CheckTDSbudget")]
        [HttpPost]
        public async Task<IHttpActionResult> CheckTDSbudget(VendorTDSPayment TDSPay)
        {
            // Reached before the business object is created, so invalid input never constructs a
            // PurchaseBusiness.
            if (!ModelState.IsValid)
            {
                string customMessage = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                                      (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, customMessage);
                return new Helper.BadCustomActionResult(_result);
            }
            try
            {
                // A fresh instance per request means anything set on it lives only for this call.
                var businessProcessor = new PurchaseBusiness();
                ResponseResult<string> Result = businessProcessor.CheckTDSbudget(TDSPay);
                return Ok(Result);
            }
            catch (Exception ex)
            {
                // This handler returns the failure without a log entry, unlike the GET endpoints.
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
               
                return new Helper.BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// Saves a TDS payment sent as the POST body, using the same validate, new
        /// PurchaseBusiness, return 200 sequence as CheckTDSbudget.
        /// </summary>
        [Route("SaveTDSPayment")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveTDSPayment(VendorTDSPayment TDSPay)
        {
            if (!ModelState.IsValid)
            {
                string customMessage = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, 
                                      (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, customMessage);
                return new Helper.BadCustomActionResult(_result);
            }
            try
            {
                var businessProcessor = new PurchaseBusiness();
                // The string payload inside ResponseResult is whatever the business layer reports;
                // the controller does not inspect it.
                ResponseResult<string> Result = businessProcessor.SaveTDSPayment(TDSPay);
                return Ok(Result);
            }
            catch (Exception ex)
            {
                // The exception message goes back to the client, and nothing is logged on this
                // path.
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
              
                return new Helper.BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// Lists TDS payments awaiting verification for a role; Roleid binds as an int from the
        /// path segment or, on the bare route, from the query string.
        /// </summary>
        [Route("GetVerificationTDSPayment/{Roleid}")]
        [Route("GetVerificationTDSPayment")]
        [HttpGet]
        public async Task<IHttpActionResult> GetVerificationTDSPayment(int Roleid)
        {
            try
            {
                // The list is typed as ResponseResult<List<VendorTDSPayment>>, so callers get the
                // full payment records rather than a summary string.
                ResponseResult<List<VendorTDSPayment>> Result = _purchaseBusiness.GetVerificationTDSPayment(Roleid);
                return Ok(Result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(
                    UserMessages.TalvaroAPI,
                    "",
                    UserMessages.TalvaroAPI,
                    ex,
                    "0",
                    _controller + "GetVerificationTDSPayment"
                ); return new Helper.BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Fetches a single TDS payment by transaction number, supplied either as a path segment or
        /// as a query-string value on the bare route.
        /// </summary>
        [Route("GetTDSPaymentbyNo/{Transactionno}")]
        [Route("GetTDSPaymentbyNo")]
        [HttpGet]
        public async Task<IHttpActionResult> GetTDSPaymentbyNo(string Transactionno)
        {
            try
            {
                // The transaction number is forwarded as a string with no format check; a missing
                // value arrives as null.
                var Result = _purchaseBusiness.GetTDSPaymentbyNo(Transactionno);
                return Ok(Result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(
                    UserMessages.TalvaroAPI,
                    "",
                    UserMessages.TalvaroAPI,
                    ex,
                    "0",
                    _controller + "GetTDSPaymentbyNo"
                ); return new Helper.BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Records an approval decision on a TDS payment sent as the PUT body, validating it first
        /// and then calling a new PurchaseBusiness instance.
        /// </summary>
        [Route("ApproveTDSPayment")]
        [HttpPut]
        public async Task<IHttpActionResult> ApproveTDSPayment(VendorTDSPayment apprTDS)
        {
            if (!ModelState.IsValid)
            {
                string customMessage = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, 
                                      (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, customMessage);
                return new Helper.BadCustomActionResult(_result);
            }
            try
            {
                var businessProcessor = new PurchaseBusiness();
                ResponseResult<string> Result = businessProcessor.ApproveTDSPayment(apprTDS);
                return Ok(Result);
            }
            catch (Exception ex)
            {
                // Failures here are returned as 400 with the exception message and are not logged.
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
               
                return new Helper.BadCustomActionResult(_result);
            }
        }
       
        /// <summary>
        /// Returns the exchange items of a purchase order identified by PONo, from the path or the
        /// query string.
        /// </summary>
        [Route("GetPOExchangeITems/{PONo}")]
        [Route("GetPOExchangeITems")]
        [HttpGet]
        public async Task<IHttpActionResult> GetPOExchangeITems(string PONo)
        {
            try
            {
                var Result = _purchaseBusiness.GetPOExchangeITems(PONo);
                return Ok(Result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                // The label passed here is built as _controller + " GetPOExchangeITems", so it
                // contains a double space between the prefix and the action name.
                _logHelper.LogException(
                    UserMessages.TalvaroAPI,
                    "",
                    UserMessages.TalvaroAPI,
                    ex,
                    "0",
                    _controller + " GetPOExchangeITems"
                );
                return new Helper.BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Reports the type of a supplier purchase order for the given PONo; the business result is
        /// returned without interpretation.
        /// </summary>
        [Route("CheckSupplierPOType/{PONo}")]
        [Route("CheckSupplierPOType")]
        [HttpGet]
        public async Task<IHttpActionResult> CheckSupplierPOType(string PONo)
        {
            try
            {
                var Result = _purchaseBusiness.CheckSupplierPOType(PONo);
                return Ok(Result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(
                    UserMessages.TalvaroAPI,
                    "",
                    UserMessages.TalvaroAPI,
                    ex,
                    "0",
                    _controller + "CheckSupplierPOType"
                );
                return new Helper.BadCustomActionResult(_result);
            }
        }
       
        /// <summary>
        /// Saves a third-party payment against an invoice; the SPPOInvoicePayment body is validated
        /// first, then handed to a new PurchaseBusiness.
        /// </summary>
        [Route("SaveInvThirdPartyPayment")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveInvThirdPartyPayment(SPPOInvoicePayment payData)
        {
            if (!ModelState.IsValid)
            {
                string customMessage = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                                      (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, customMessage);
                return new Helper.BadCustomActionResult(_result);
            }
            try
            {
                // A new business object per call, as in the other write endpoints of this file.
                var businessProcessor = new PurchaseBusiness();
                ResponseResult<string> Result = businessProcessor.SaveInvThirdPartyPayment(payData);
                return Ok(Result);
            }
            catch (Exception ex)
            {
                // Only the failure result is produced; no log entry is written on this path.
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
               
                return new Helper.BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Saves a new advance payment to a supplier, taking the same SPPOInvoicePayment shape as
        /// SaveInvThirdPartyPayment and following the same validate, call, return 200 sequence.
        /// </summary>
        [Route("SaveNewSupplierAdvancePayment")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveNewSupplierAdvancePayment(SPPOInvoicePayment payData)
        {
            if (!ModelState.IsValid)
            {
                string customMessage = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, 
                                      (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, customMessage);
                return new Helper.BadCustomActionResult(_result);
            }
            try
            {
                var businessProcessor = new PurchaseBusiness();
                ResponseResult<string> Result = businessProcessor.SaveNewSupplierAdvancePayment(payData);
                return Ok(Result);
            }
            catch (Exception ex)
            {
                // Any exception, including one raised while constructing PurchaseBusiness, ends
                // here as a 400 result carrying its message.
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
            
                return new Helper.BadCustomActionResult(_result);
            }
        }
    }
}
