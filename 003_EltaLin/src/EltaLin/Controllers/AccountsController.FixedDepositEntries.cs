/*
 * Exposes fixed-deposit and cost-center approval operations as Web API endpoints, each a thin
 * pass-through to AccountsBusiness. Every action passes through the same two gates. Model-binding
 * errors are flattened into one comma-separated string and returned as a 400 failure, and any
 * exception thrown while the business call runs is turned into a 400 failure carrying the
 * exception message. Otherwise a fresh AccountsBusiness is created, the one matching method is
 * called with the bound arguments, and its ResponseResult is sent back unchanged with HTTP 200.
 * The actions share only the controller's _customResult, which builds failure payloads, and
 * _result, which each failure path overwrites before returning it.
 */
using EltaLin.BusinessLayer;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.Helper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Http;
using System.Web.Http.Filters;
using TalvaroTestApplication.Utilities;

namespace EltaLin.Controllers
{
    public partial class AccountsController : ApiController
    {
        /// <summary>
        /// To Save New FD
        /// </summary>
        [Route("SaveOpenFD")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveOpenFD(FDPayments fdPay)
        {
            // Binding of the FDPayments body has already run by this point, so a malformed body or
            // any validation error on it is seen here as an invalid ModelState rather than as an
            // exception.
            if (!ModelState.IsValid)
            {
                // Flattens every error of every ModelState entry into "key: message" pairs,
                // falling back to the exception's message when the error has no text of its own.
                // For example, key "fdPay" with error "E1" and key "x" with error "E2" give
                // "fdPay: E1, x: E2".
                string messages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                // The joined text becomes the detail of a failure result with code 400, and the
                // request never reaches the business layer.
                _result = _customResult.GetFailureResult("Input Invalid", 400, messages);
                return new BadCustomActionResult(_result);
            }
            // The try covers both creating the business object and the call itself, so a failure
            // in either becomes the 400 response below.
            try
            {
                // A new AccountsBusiness is created for each call and the controller keeps no
                // reference to it afterwards.
                AccountsBusiness accountsBusiness = new AccountsBusiness();
                ResponseResult<string> result = accountsBusiness.SaveOpenFD(fdPay);
                // Ok wraps whatever ResponseResult came back. A failure that the business layer
                // reports inside the result, rather than by throwing, therefore still reaches the
                // client with HTTP 200.
                return Ok(result);

            }
            catch (Exception exception)
            {
                // Only the exception's message is returned, not its type or stack trace. The code
                // is 400 even when the failure does not stem from the request.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// To Get all All FD Numbers
        /// </summary>
        [Route("GetFDNumbers")]
        [HttpGet]
        public async Task<IHttpActionResult> GetFDNumbers()
        {
            // This action takes no parameters, so ModelState has nothing bound from the request
            // and the check is expected to pass.
            if (!ModelState.IsValid)
            {
                string messages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, messages);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness accountsBusiness = new AccountsBusiness();
                // The list of FD numbers is returned as AccountsBusiness produced it, and no
                // ordering or filtering is applied here.
                ResponseResult<List<FDNumber>> result = accountsBusiness.GetFDNumbers();
                return Ok(result);

            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }


        /// <summary>
        /// To Get FD Details by FD number
        /// </summary>
        [Route("GetFDDetailsbyFdno")]
        [HttpGet]
        public async Task<IHttpActionResult> GetFDDetailsbyFdno(String Fdno)
        {
            // Fdno is passed to the business layer exactly as bound, with no trimming or format
            // check at this level.
            if (!ModelState.IsValid)
            {
                string messages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, messages);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness accountsBusiness = new AccountsBusiness();
                // The result holds a list of FDPayments rather than a single record, even though
                // one FD number is asked for.
                ResponseResult<List<FDPayments>> result = accountsBusiness.GetFDDetailsbyFdno(Fdno);
                return Ok(result);

            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Returns, for the given Fdno, the payment rows that AccountsBusiness.GetFDLastTransaction
        /// selects. The controller adds only the same validation and error wrapping as the other
        /// actions.
        /// </summary>
        [Route("GetFDLastTransaction")]
        [HttpGet]
        public async Task<IHttpActionResult> GetFDLastTransaction(String Fdno)
        {
            if (!ModelState.IsValid)
            {
                string messages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, messages);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness accountsBusiness = new AccountsBusiness();
                ResponseResult<List<FDPayments>> result = accountsBusiness.GetFDLastTransaction(Fdno);
                return Ok(result);

            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// To Get all FD having closing dates less than selected date
        /// </summary>
        [Route("GetPartialFdDca")]
        [HttpGet]
        public async Task<IHttpActionResult> GetPartialFdDca(DateTime closingdate)
        {
            // closingdate must convert to a DateTime from the query string. A value that cannot be
            // converted is recorded as a ModelState error and answered here with 400.
            if (!ModelState.IsValid)
            {
                string messages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, messages);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness accountsBusiness = new AccountsBusiness();
                // The date is handed on as bound, including any time part, so how it is compared
                // with stored closing dates is decided in the business layer.
                ResponseResult<List<DCA>> result = accountsBusiness.GetPartialFdDca(closingdate);
                return Ok(result);

            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// To Save Partial Closing FD
        /// </summary>
        [Route("SaveParitalFD")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveParitalFD(FDPayments fdPay)
        {
            // Shares the FDPayments body type with SaveOpenFD and SaveFDInterest. Which of its
            // fields matter for a partial closing is decided by AccountsBusiness.SaveParitalFD.
            if (!ModelState.IsValid)
            {
                string messages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, messages);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness accountsBusiness = new AccountsBusiness();
                ResponseResult<string> result = accountsBusiness.SaveParitalFD(fdPay);
                return Ok(result);

            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// To Check Balance of Intermediate dca
        /// </summary>
        [Route("CheckBalanceofIntFdDca")]
        [HttpGet]
        public async Task<IHttpActionResult> CheckBalanceofIntFdDca(DateTime Intdate, string IntDCACode, string IntCC)
        {
            // Intdate is bound as a DateTime and checked by binding, while IntDCACode and IntCC
            // are plain strings forwarded without checks.
            if (!ModelState.IsValid)
            {
                string messages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, messages);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness accountsBusiness = new AccountsBusiness();
                // The balances come back as a list of DCABalance rows for the given date, code and
                // cost center, in that argument order.
                ResponseResult<List<DCABalance>> result = accountsBusiness.CheckBalanceofIntFdDca(Intdate, IntDCACode, IntCC);
                return Ok(result);

            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// To Save Interest FD
        /// </summary>
        [Route("SaveFDInterest")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveFDInterest(FDPayments fdPay)
        {
            // Same body type and flow as SaveOpenFD, and only the business method called differs.
            if (!ModelState.IsValid)
            {
                string messages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, messages);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness accountsBusiness = new AccountsBusiness();
                ResponseResult<string> result = accountsBusiness.SaveFDInterest(fdPay);
                return Ok(result);

            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }


        /// <summary>
        /// To Get Cost Center Details for Approval
        /// </summary>
        [Route("GetApprovalCostCenterDetails")]
        [HttpGet]
        public async Task<IHttpActionResult> GetApprovalCostCenterDetails(String Roleid, String UID)
        {
            // Roleid and UID are bound as strings and forwarded unchanged, in that order.
            if (!ModelState.IsValid)
            {
                string messages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, messages);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness accountsBusiness = new AccountsBusiness();
                ResponseResult<List<AddCostCenter>> result = accountsBusiness.GetApprovalCostCenterDetails(Roleid, UID);
                return Ok(result);

            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }


        /// <summary>
        /// Looks up the approval details of a single cost center by its code and returns one
        /// AddCostCenter rather than a list.
        /// </summary>
        [Route("GetApprovalCCbyCC")]
        [HttpGet]
        public async Task<IHttpActionResult> GetApprovalCCbyCC(String CCCode, int userid)
        {
            if (!ModelState.IsValid)
            {
                string messages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, messages);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness accountsBusiness = new AccountsBusiness();
                ResponseResult<AddCostCenter> result = accountsBusiness.GetApprovalCCbyCC(CCCode);
                return Ok(result);

            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// To Approve Cost Center 
        /// </summary>
        [Route("ApproveCostCenter")]
        [HttpPut]
        public async Task<IHttpActionResult> ApproveCostCenter(AddCostCenter approveCC)
        {
            // Bound from the body of a PUT request, using the same AddCostCenter type that the two
            // lookups above return.
            if (!ModelState.IsValid)
            {
                string messages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, messages);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness accountsBusiness = new AccountsBusiness();
                // The string in the result is whatever message AccountsBusiness.ApproveCostCenter
                // produces. As with the other actions, a refusal reported that way still returns
                // HTTP 200.
                ResponseResult<string> result = accountsBusiness.ApproveCostCenter(approveCC);
                return Ok(result);

            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }
    }
}
