/*
 * ASP.NET Web API controller that exposes create and update endpoints under api/Accounts for cost
 * centers, bank details, clients, sub-clients and cost-center budgets. Every action follows the
 * same path. First it checks the model state and, if the check fails, answers 400 with one joined
 * list of field errors. Otherwise it hands the bound body to a new AccountsBusiness instance and
 * returns that call's ResponseResult<string> through Ok. Any exception becomes a 400 failure
 * result carrying the exception message. Failure payloads are built by the shared _customResult
 * and parked in _result just before being wrapped in BadCustomActionResult.
 */
using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.Interfaces;
using EltaLin.Helper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using System.Web.Http;


namespace EltaLin.Controllers
{
    [RoutePrefix("api/Accounts")]
    public partial class AccountsController : ApiController
    {
        /// <summary>
        /// Builder for failure payloads; each failure branch calls GetFailureResult with a title,
        /// the numeric 400 status and a detail string.
        /// </summary>
        private readonly CustomResult _customResult;
        /// <summary>
        /// Holds the failure result this instance built most recently; each failure branch assigns
        /// it immediately before returning it.
        /// </summary>
        private ResultEntity _result;
        private INLogHelper _logHelper;
        IAccountBusinessInterface _accountsBusiness;
        /// <summary>
        /// Static and readonly, so it is read from UserMessages once for the type rather than per
        /// request.
        /// </summary>
        private static readonly string _controller = UserMessages.AccountsControllerName;

        /// <summary>
        /// Parameterless, so the framework's default activator can create the controller without a
        /// dependency resolver; dependencies are created here directly.
        /// </summary>
        public AccountsController()
        {
            _customResult = new CustomResult();
            _logHelper = new NLogHelper();
            _accountsBusiness = new AccountsBusiness();
        }


        /// <summary>
        /// Combined with the RoutePrefix this answers POST api/Accounts/SaveNewCostCenter, with
        /// newCostCenter bound from the request body.
        /// </summary>
        [Route("SaveNewCostCenter")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveNewCostCenter(AddCostCenter newCostCenter)
        {
            // ModelState already holds binding and validation errors for newCostCenter before this
            // method runs.
            if (!ModelState.IsValid)
            {
                // Each error becomes "key: message", all joined with ", "; for example, two errors
                // give "a.Name: Required, a.Code: Required". When ErrorMessage is blank, as with a
                // failed type conversion, the exception's message is used instead.
                var allErrors = (string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                        (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? (error.Exception.Message) : error.ErrorMessage))));
                // Input errors and execution errors share status 400; only the title ("Input
                // Invalid" vs "API Execution Failed") tells them apart.
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, allErrors);
                return new BadCustomActionResult(_result);
            }

            // Only exceptions thrown by the business call are caught here; they are not rethrown,
            // so the client always gets a response body.
            try
            {
                AccountsBusiness accountsBusiness = new AccountsBusiness();
                // The ResponseResult is passed through unchanged under HTTP 200, so any outcome it
                // reports without throwing still reaches the client as 200.
                ResponseResult<string> result = accountsBusiness.SaveNewCostCenter(newCostCenter);
                return Ok(result);
            }
            catch (Exception exp)
            {
                // Every exception, whatever its cause, is reported as 400 with exp.Message as the
                // detail text.
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exp.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// POST api/Accounts/SaveNewBankDetails; same validate, call, wrap sequence as
        /// SaveNewCostCenter.
        /// </summary>
        [Route("SaveNewBankDetails")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveNewBankDetails(AddBankDetails newBankDetails)
        {
            // Field errors are formatted exactly as in the other actions, so clients can parse
            // them the same way.
            if (!ModelState.IsValid)
            {
                var allErrors = (string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                        (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? (error.Exception.Message) : error.ErrorMessage))));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, allErrors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                AccountsBusiness accountsBusiness = new AccountsBusiness();
                ResponseResult<string> result = accountsBusiness.SaveNewBankDetails(newBankDetails);
                return Ok(result);
            }
            catch (Exception exp)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exp.Message);
                return new BadCustomActionResult(_result);
            }
        }


        /// <summary>
        /// PUT api/Accounts/UpdateBankDetails takes the same AddBankDetails model as the save
        /// action; only the business method called differs.
        /// </summary>
        [Route("UpdateBankDetails")]
        [HttpPut]
        public async Task<IHttpActionResult> UpdateBankDetails(AddBankDetails newBankDetails)
        {
            if (!ModelState.IsValid)
            {
                var allErrors = (string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                        (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? (error.Exception.Message) : error.ErrorMessage))));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, allErrors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                AccountsBusiness accountsBusiness = new AccountsBusiness();
                // Whatever the update reports travels back inside the ResponseResult, not through
                // the HTTP status.
                ResponseResult<string> result = accountsBusiness.UpdateBankDetails(newBankDetails);
                return Ok(result);
            }
            catch (Exception exp)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exp.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// POST api/Accounts/SaveNewClient; AddClient is bound from the body and validated before
        /// the business call.
        /// </summary>
        [Route("SaveNewClient")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveNewClient(AddClient addClient)
        {
            if (!ModelState.IsValid)
            {
                var allErrors = (string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                        (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? (error.Exception.Message) : error.ErrorMessage))));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, allErrors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                AccountsBusiness accountsBusiness = new AccountsBusiness();
                ResponseResult<string> result = accountsBusiness.SaveNewClient(addClient);
                return Ok(result);
            }
            catch (Exception exp)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exp.Message);
                return new BadCustomActionResult(_result);
            }
        }

      

        /// <summary>
        /// PUT api/Accounts/UpdateClient reuses the AddClient model, so the same validation rules
        /// apply to updates as to creates.
        /// </summary>
        [Route("UpdateClient")]
        [HttpPut]
        public async Task<IHttpActionResult> UpdateClient(AddClient addClient)
        {

            if (!ModelState.IsValid)
            {
                var allErrors = (string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                        (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? (error.Exception.Message) : error.ErrorMessage))));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, allErrors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                AccountsBusiness accountsBusiness = new AccountsBusiness();
                // The update result is returned in the same ResponseResult<string> shape as the
                // create endpoints.
                ResponseResult<string> result = accountsBusiness.UpdateClient(addClient);
                return Ok(result);
            }
            catch (Exception exp)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exp.Message);
                return new BadCustomActionResult(_result);
            }

        }

        /// <summary>
        /// POST api/Accounts/SaveNewSubClient; follows the same validate, call, wrap sequence with
        /// AddSubClient.
        /// </summary>
        [Route("SaveNewSubClient")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveNewSubClient(AddSubClient addSubClient)
        {
            if (!ModelState.IsValid)
            {
                var allErrors = (string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                        (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? (error.Exception.Message) : error.ErrorMessage))));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, allErrors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                AccountsBusiness accountsBusiness = new AccountsBusiness();
                // A thrown exception here is reported as "API Execution Failed" rather than as an
                // input error.
                ResponseResult<string> result = accountsBusiness.SaveNewSubClient(addSubClient);
                return Ok(result);
            }
            catch (Exception exp)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exp.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// POST api/Accounts/SaveCCAssignedBudget; the body binds to AssignCCBudget under the
        /// parameter name assingCCandDCABudget, so model-state keys use that name as their prefix.
        /// </summary>
        [Route("SaveCCAssignedBudget")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveCCAssignedBudget(AssignCCBudget assingCCandDCABudget)
        {
            if (!ModelState.IsValid)
            {
                // Error keys carry the parameter-name prefix, such as "assingCCandDCABudget.Field:
                // message".
                var allErrors = (string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                        (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? (error.Exception.Message) : error.ErrorMessage))));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, allErrors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                AccountsBusiness accountsBusiness = new AccountsBusiness();
                // The budget assignment result is returned unchanged with HTTP 200, just as in the
                // other actions.
                ResponseResult<string> result = accountsBusiness.SaveCCAssignedBudget(assingCCandDCABudget);
                return Ok(result);
            }
            catch (Exception exp)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exp.Message);
                return new BadCustomActionResult(_result);
            }
        }

    }
}
