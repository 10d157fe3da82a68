/*
 * Each action exposes one purchase lookup or report as a Web API route by passing its parameters
 * unchanged to the method of the same name on _purchaseBusiness and returning that value in a 200
 * OK response. If the business call throws, the catch block builds a failure result with status
 * 400 and the exception message. It logs the exception with the action name appended to
 * _controller, then returns the failure wrapped in BadCustomActionResult. Each failure is first
 * stored in the class field _result, so that field holds the latest failure on this controller
 * instance. The actions do no validation, so null or empty values go straight to the business
 * layer.
 */
using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities;
using EltaLin.BusinessLayer.Interfaces.PurchaseInterface;
using EltaLin.Filters;
using EltaLin.Helper;
using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using System.Web.Http;

namespace EltaLin.Controllers
{
    public partial class PurchaseController : ApiController
    {

        /// <summary>
        /// There is no verb attribute here, but by Web API's naming convention a method whose name
        /// starts with "Get" answers GET requests. Both string parameters are simple types, so they
        /// bind from the query string.
        /// </summary>
        [Route("GetDailyIssueDetails")]
        public async Task<IHttpActionResult> GetDailyIssueDetails(string TranNo, string CCCode)
        {
            try
            {
                // Whatever the business layer returns, including null, becomes the body of the 200
                // response.
                var result = _purchaseBusiness.GetDailyIssueDetails(TranNo, CCCode);
                return Ok(result);
            }
            catch (Exception ex)
            {
                // Status 400 is used whatever the exception type is, so a database failure and a
                // bad argument look the same to the client. Only ex.Message reaches the response
                // body.
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                // Appending the action name to _controller tells the log which endpoint failed.
                // The other arguments are the same fixed values in every action in this class.
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _controller + "GetDailyIssueDetails");
                // The exception is caught and turned into a result rather than rethrown, so the
                // client gets this failure body instead of the framework's unhandled-error
                // response.
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetDailyIssueRemarks")]
        public async Task<IHttpActionResult> GetDailyIssueRemarks(string Refno)
        {
            try
            {
                // Refno is forwarded as-is, and an empty value is not rejected here.
                var result = _purchaseBusiness.GetDailyIssueRemarks(Refno);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _controller + "GetDailyIssueRemarks");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// This method has no verb attribute and its name starts with no HTTP verb. By Web API's
        /// default convention that makes it reachable with POST. Mrrno and Pono still bind from the
        /// query string because they are simple types.
        /// </summary>
        [Route("GridTransferRecieptMultiData")]
        public async Task<IHttpActionResult> GridTransferRecieptMultiData(string Mrrno, string Pono)
        {
            try
            {
                // The argument order, Mrrno then Pono, must match the business method. Both are
                // strings, so swapping them would still compile.
                var result = _purchaseBusiness.GridTransferRecieptMultiData(Mrrno, Pono);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _controller + "GridTransferRecieptMultiData");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Roleid is an int, so converting the query value happens during model binding, before the
        /// try block. A non-numeric value is therefore never seen by this catch.
        /// </summary>
        [Route("GetVerificationSPPOClose")]
        public async Task<IHttpActionResult> GetVerificationSPPOClose(int Roleid)
        {
            try
            {
                var result = _purchaseBusiness.GetVerificationSPPOClose(Roleid);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _controller + "GetVerificationSPPOClose");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// This action takes no input, so any failure here comes from the business call itself.
        /// </summary>
        [Route("GetBanks")]
        public async Task<IHttpActionResult> GetBanks()
        {
            try
            {
                var result = _purchaseBusiness.GetBanks();
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _controller + "GetBanks");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// The dates stay strings and are not parsed here. How a value such as "01/02/2024" is read
        /// is decided by the business layer.
        /// </summary>
        [Route("ViewBankStatementGrid")]
        [HttpGet]
        public async Task<IHttpActionResult> ViewBankStatementGrid(string BankVal, string FromDate, string ToDate)
        {
            try
            {
                // BankVal, FromDate and ToDate are all strings passed by position. Reordering them
                // would compile but would send the wrong filter.
                var result = _purchaseBusiness.ViewBankStatementGrid(BankVal, FromDate, ToDate);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _controller + "ViewBankStatementGrid");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// The [HttpGet] attribute makes the verb explicit, so this route does not depend on the
        /// name prefix.
        /// </summary>
        [Route("GetPOInvoiceForPayment")]
        [HttpGet]
        public async Task<IHttpActionResult> GetPOInvoiceForPayment(string Vendor, string PO, string type)
        {
            try
            {
                // Vendor, PO and type are passed in this order, with no check that any of them is
                // present.
                var result = _purchaseBusiness.GetPOInvoiceForPayment(Vendor, PO,type);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _controller + "GetPOInvoiceForPayment");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// UID and RID arrive as strings, unlike Roleid above, so a non-numeric value reaches the
        /// business layer instead of failing during binding.
        /// </summary>
        [Route("GetTDSCostCenterCodes")]
        [HttpGet]
        public async Task<IHttpActionResult> GetTDSCostCenterCodes(string UID, string RID)
        {
            try
            {
                var result = _purchaseBusiness.GetTDSCostCenterCodes(UID, RID);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _controller + "GetTDSCostCenterCodes");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// This action takes no parameters, so each GET to this route makes one unfiltered call.
        /// </summary>
        [Route("GetTDScategories")]
        [HttpGet]
        public async Task<IHttpActionResult> GetTDScategories()
        {
            try
            {
                var result = _purchaseBusiness.GetTDScategories();
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _controller + "GetTDScategories");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// All six parameters are strings bound from the query string.
        /// </summary>
        [Route("TDSDetailedReport")]
        [HttpGet]
        public async Task<IHttpActionResult> TDSDetailedReport(string CCVal, string Catid, string FromDate, string ToDate, string Type, string ItSdca)
        {
            try
            {
                // The order CCVal, Catid, FromDate, ToDate, Type, ItSdca must match the business
                // method's signature. The compiler cannot catch two strings being swapped.
                var result = _purchaseBusiness.TDSDetailedReport(CCVal, Catid, FromDate, ToDate, Type, ItSdca);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _controller + "TDSDetailedReport");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// This action takes no input and uses the same return-or-log pattern as the others.
        /// </summary>
        [Route("BindTDSSubdca")]
        [HttpGet]
        public async Task<IHttpActionResult> BindTDSSubdca()
        {
            try
            {
                var result = _purchaseBusiness.BindTDSSubdca();
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _controller + "BindTDSSubdca");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// The log entry for this action ends in "BindTDSITCode", which separates it from the
        /// similar BindTDSSubdca.
        /// </summary>
        [Route("BindTDSITCode")]
        [HttpGet]
        public async Task<IHttpActionResult> BindTDSITCode()
        {
            try
            {
                var result = _purchaseBusiness.BindTDSITCode();
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _controller + "BindTDSITCode");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// This action has no parameters, so the result depends only on the business layer.
        /// </summary>
        [Route("GetGSTNos")]
        [HttpGet]
        public async Task<IHttpActionResult> GetGSTNos()
        {
            try
            {
                var result = _purchaseBusiness.GetGSTNos();
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _controller + "GetGSTNos");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// The date range, type and Gst value are all kept as strings.
        /// </summary>
        [Route("GSTDetailedReport")]
        [HttpGet]
        public async Task<IHttpActionResult> GSTDetailedReport(string FromDate, string ToDate, string Type, string Gst)
        {
            try
            {
                // The arguments FromDate, ToDate, Type and Gst go in positional order, so the
                // business method must declare them in that order.
                var result = _purchaseBusiness.GSTDetailedReport(FromDate, ToDate, Type,Gst);
                return Ok(result);
            }
            catch (Exception ex)
            {
                // As in every other action, a failure here becomes status 400 with the exception
                // message, and the log names GSTDetailedReport.
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _controller + "GSTDetailedReport");
                return new BadCustomActionResult(_result);
            }
        }
    }
}
