/*
 * Exposes a set of read-only lookup endpoints on the accounts controller, and attribute routing
 * maps each one to its own path. Every action follows the same pattern. It calls the matching
 * method on _accountsBusiness and returns that call's result as a 200 response through Ok. Any
 * exception is turned into a failure result with code 400 and the exception message, stored in the
 * shared _result field, logged through _logHelper under the controller prefix plus the action
 * name, and returned as a BadCustomActionResult. The actions keep no other state and need no calls
 * in any order.
 */
namespace EltaLin.Controllers
{
    using TalvaroTestApplication.Utilities;
    using EltaLin.BusinessLayer.DomainEntities;
    using EltaLin.Helper;
    using System;
    using System.Threading.Tasks;
    using System.Web.Http;

    /// <summary>
    /// Accounts Controller.
    /// </summary>
    public partial class AccountsController : ApiController
    {
        /// <summary>
        /// Gets All Project Mgrs.
        /// </summary>
        /// <returns></returns>
        [Route("GetAllProjectMgrs")]
        public async Task<IHttpActionResult> GetAllProjectMgrs()
        {
            // The business call runs directly inside the try without awaiting anything, so it
            // finishes before the returned task does, and any exception it throws lands in the
            // catch below rather than escaping the action.
            try
            {
                // Whatever the business layer returns, including null or an empty collection, goes
                // to Ok unchanged; this action does no filtering or shaping of its own.
                var res = this._accountsBusiness.GetAllProjectMgrs();
                return this.Ok(res);
            }
            catch (Exception exception)
            {
                // The message and the code 400 are fixed no matter what kind of exception was
                // thrown, so the caller can tell failures apart only through exception.Message,
                // passed as the third argument.
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, exception.Message);
                // Logging happens after _result is built and before the response is returned. The
                // source string is _controller joined with the action name, which is how a log
                // entry is traced back to this endpoint.
                this._logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, exception, "0", _controller + "GetAllProjectMgrs");
                // _result was assigned just above, so the custom action result wraps the failure
                // built for this exception and not an earlier one.
                return new BadCustomActionResult(this._result);
            }
        }

        /// <summary>
        /// Gets All CCType by Work Flow.
        /// </summary>
        /// <returns></returns>
        [Route("GetCCTypesbyWorkFlow")]
        public async Task<IHttpActionResult> GetCCTypesbyWorkFlow()
        {
            // Same delegation pattern as above, for an action that takes no input.
            try
            {
                // With no parameters, the response depends only on what the business layer reads.
                var res = this._accountsBusiness.GetCCTypesbyWorkFlow();
                return this.Ok(res);
            }
            catch (Exception exception)
            {
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, exception.Message);
                // Only the action name in the log source differs between these catch blocks, so
                // when a method is renamed, this string has to be changed by hand to keep logs
                // matching.
                this._logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, exception, "0", _controller + "GetCCTypesbyWorkFlow");
                return new BadCustomActionResult(this._result);
            }
        }

        /// <summary>
        /// Gets Loan Payment Types.
        /// </summary>
        /// <returns></returns>
        [Route("GetUnsLoanPaymentTypes")]
        public async Task<IHttpActionResult> GetUnsLoanPaymentTypes()
        {
            try
            {
                // The business result is passed through as returned; any mapping to a response
                // shape is done beyond this controller.
                var res = this._accountsBusiness.GetUnsLoanPaymentTypes();
                return this.Ok(res);
            }
            catch (Exception exception)
            {
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, exception.Message);
                // Logged under the GetUnsLoanPaymentTypes suffix, matching the route name rather
                // than the summary text.
                this._logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, exception, "0", _controller + "GetUnsLoanPaymentTypes");
                return new BadCustomActionResult(this._result);
            }
        }

        /// <summary>
        /// Gets the Ledger Types.
        /// </summary>
        /// <returns></returns>
        [Route("GetLedgerTypes")]
        public async Task<IHttpActionResult> GetLedgerTypes()
        {
            try
            {
                // Parameterless lookup; a failure inside the business layer surfaces here only as
                // the 400 result built in the catch.
                var res = this._accountsBusiness.GetLedgerTypes();
                return this.Ok(res);
            }
            catch (Exception exception)
            {
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, exception.Message);
                this._logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, exception, "0", _controller + "GetLedgerTypes");
                return new BadCustomActionResult(this._result);
            }
        }

        /// <summary>
        /// Gets the  Refund Payment Types.
        /// </summary>
        /// <returns></returns>
        [Route("GetRefundPaymentTypes")]
        public async Task<IHttpActionResult> GetRefundPaymentTypes()
        {
            try
            {
                // Delegates to the business layer without arguments and returns its output
                // unchanged.
                var res = this._accountsBusiness.GetRefundPaymentTypes();
                return this.Ok(res);
            }
            catch (Exception exception)
            {
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, exception.Message);
                this._logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, exception, "0", _controller + "GetRefundPaymentTypes");
                return new BadCustomActionResult(this._result);
            }
        }

        /// <summary>
        /// Gets the Misc Payment Types.
        /// </summary>
        /// <returns></returns>
        [Route("GetMiscPaymentTypes")]
        public async Task<IHttpActionResult> GetMiscPaymentTypes()
        {
            try
            {
                // Same pattern; nothing here caches the lookup, so each request calls the business
                // layer again.
                var res = this._accountsBusiness.GetMiscPaymentTypes();
                return this.Ok(res);
            }
            catch (Exception exception)
            {
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, exception.Message);
                this._logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, exception, "0", _controller + "GetMiscPaymentTypes");
                return new BadCustomActionResult(this._result);
            }
        }

        /// <summary>
        /// Gets the Gst Tax Nos for Tax DCA.
        /// </summary>
        /// <returns></returns>
        [Route("GetGstTaxNosForTaxDCA")]
        public async Task<IHttpActionResult> GetGstTaxNosForTaxDCA()
        {
            try
            {
                // Returns the business layer's output directly as the 200 body.
                var res = this._accountsBusiness.GetGstTaxNosForTaxDCA();
                return this.Ok(res);
            }
            catch (Exception exception)
            {
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, exception.Message);
                this._logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, exception, "0", _controller + "GetGstTaxNosForTaxDCA");
                return new BadCustomActionResult(this._result);
            }
        }

        /// <summary>
        /// Check User by Username.
        /// </summary>
        /// <param name="Username"></param>
        /// <param name="Logintype"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("CheckUserbyUsername")]
        public async Task<IHttpActionResult> CheckUserbyUsername(string Username,string Logintype)
        {
            // The explicit HttpGet above is needed because this action's name does not start with
            // Get. Under Web API's naming convention such an action would otherwise accept only
            // POST, while the other actions here get GET from their Get prefix.
            try
            {
                // Username and Logintype are bound from the query string. If either is omitted, it
                // arrives as null and is forwarded to the business layer as is, with no check in
                // this action.
                var res = this._accountsBusiness.CheckUserbyUsername(Username, Logintype);
                return this.Ok(res);
            }
            catch (Exception exception)
            {
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, exception.Message);
                // The log source uses CheckUserbyUsername, matching the route so that failed
                // lookups can be found by endpoint name.
                this._logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, exception, "0", _controller + "CheckUserbyUsername");
                return new BadCustomActionResult(this._result);
            }
        }

        /// <summary>
        /// Get IXDEVEL Cost Center Branch Types.
        /// </summary>
        /// <returns></returns>
        [Route("GetIXDEVELCostCenterBranchTypes")]
        public async Task<IHttpActionResult> GetIXDEVELCostCenterBranchTypes()
        {
            try
            {
                // Parameterless lookup passed straight through to the business layer.
                var res = this._accountsBusiness.GetIXDEVELCostCenterBranchTypes();
                return this.Ok(res);
            }
            catch (Exception exception)
            {
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, exception.Message);
                this._logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, exception, "0", _controller + "GetIXDEVELCostCenterBranchTypes");
                return new BadCustomActionResult(this._result);
            }
        }

        /// <summary>
        /// Get All Ledgers.
        /// </summary>
        /// <returns></returns>
        [Route("GetAllLedgers")]
        public async Task<IHttpActionResult> GetAllLedgers()
        {
            try
            {
                // Returns all ledgers exactly as the business layer gives them; no paging or limit
                // is applied at this level.
                var res = this._accountsBusiness.GetAllLedgers();
                return this.Ok(res);
            }
            catch (Exception exception)
            {
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, exception.Message);
                this._logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, exception, "0", _controller + "GetAllLedgers");
                return new BadCustomActionResult(this._result);
            }
        }

        /// <summary>
        /// Get Cash.
        /// </summary>
        /// <param name="cc"></param>
        /// <returns></returns>
        [Route("GetCash")]
        public async Task<IHttpActionResult> GetCash(string cc)
        {
            try
            {
                // cc comes from the query string and is forwarded without validation, so an empty
                // or missing value reaches the business layer as an empty string or null.
                var res = this._accountsBusiness.GetCash(cc);
                return this.Ok(res);
            }
            catch (Exception exception)
            {
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, exception.Message);
                this._logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, exception, "0", _controller + "GetCash");
                return new BadCustomActionResult(this._result);
            }
        }

        /// <summary>
        /// Get Print.
        /// </summary>
        /// <param name="Refno"></param>
        /// <returns></returns>
        [Route("Getprint")]
        public async Task<IHttpActionResult> Getprint(string Refno)
        {
            try
            {
                // Refno is taken from the query string and passed through; the print data is
                // returned in whatever shape the business method produces.
                var res = this._accountsBusiness.Getprint(Refno);
                return this.Ok(res);
            }
            catch (Exception exception)
            {
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, exception.Message);
                this._logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, exception, "0", _controller + "Getprint");
                return new BadCustomActionResult(this._result);
            }
        }

        /// <summary>
        /// Get ACC CC Code.
        /// </summary>
        /// <param name="UID"></param>
        /// <param name="RID"></param>
        /// <returns></returns>
        [Route("GetACCCCCode")]
        public async Task<IHttpActionResult> GetACCCCCode(string UID, string RID)
        {
            try
            {
                // UID and RID are both strings, so swapping them would still compile; keep this
                // argument order matching the business method's parameters.
                var res = this._accountsBusiness.GetACCCCCode(UID, RID);
                return this.Ok(res);
            }
            catch (Exception exception)
            {
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, exception.Message);
                // Any exception, including one caused by a bad UID or RID, is reported as the same
                // 400 failure result.
                this._logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, exception, "0", _controller + "GetACCCCCode");
                return new BadCustomActionResult(this._result);
            }
        }

        /// <summary>
        /// Get Master Group bs by Nature.
        /// </summary>
        /// <param name="NatureGroupId"></param>
        /// <returns></returns>
        [Route("GetMasterGroupbsbyNature")]
        public async Task<IHttpActionResult> GetMasterGroupbsbyNature(string NatureGroupId)
        {
            try
            {
                // NatureGroupId is kept as a string and not parsed here, so a non-numeric or
                // missing value is left for the business layer to handle or reject.
                var res = this._accountsBusiness.GetMasterGroupbsbyNature(NatureGroupId);
                return this.Ok(res);
            }
            catch (Exception exception)
            {
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, exception.Message);
                // Logged under GetMasterGroupbsbyNature, keeping the lowercase "bs" exactly as in
                // the route and method name.
                this._logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, exception, "0", _controller + "GetMasterGroupbsbyNature");
                return new BadCustomActionResult(this._result);
            }
        }

        /// <summary>
        /// Get All Sub Groups by Group id.
        /// </summary>
        /// <param name="GroupId"></param>
        /// <returns></returns>
        [Route("GetAllSubGroupsbyGroupid")]
        public async Task<IHttpActionResult> GetAllSubGroupsbyGroupid(string GroupId)
        {
            try
            {
                // GroupId is forwarded as a raw string. Any failure from an invalid id comes back
                // through the catch below as a 400 with the exception message.
                var res = this._accountsBusiness.GetAllSubGroupsbyGroupid(GroupId);
                return this.Ok(res);
            }
            catch (Exception exception)
            {
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, exception.Message);
                // This catch is the last of the identical handlers; a new lookup action added to
                // this class should copy the same result, log and return sequence so that errors
                // stay consistent.
                this._logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, exception, "0", _controller + "GetAllSubGroupsbyGroupid");
                return new BadCustomActionResult(this._result);
            }
        }
    }
}
