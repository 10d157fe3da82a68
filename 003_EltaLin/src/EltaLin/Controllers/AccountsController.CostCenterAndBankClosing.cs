/*
 * Exposes accounts endpoints that pass a request body or query value to AccountsBusiness:
 * approval-status and role updates, returned-cheque lookup, cheque updates, cost-center and
 * bank-account closing, and closure notifications. Every action follows the same path: if model
 * binding recorded errors it returns a 400 failure listing them, otherwise it calls one business
 * method and returns that method's result with 200. An exception from the business call becomes a
 * 400 failure carrying the exception message. Failure results are stored in the shared _result
 * field before being wrapped in BadCustomActionResult, and only Updatecheque also logs the
 * exception.
 */
using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.Interfaces;
using EltaLin.Helper;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Description;

namespace EltaLin.Controllers
{
    public partial class AccountsController : ApiController
    {
        /// On Click
        /// Update Master Operation Status
        [Route("UpdateMasterOperaionStatus")]
        [HttpPut]
        public async Task<IHttpActionResult> UpdateMasterOperaionStatus(BusinessApprovalHierarchy businessApproval)
        {
            // Validation runs before any business call, so a malformed body never reaches
            // AccountsBusiness.
            if (!ModelState.IsValid)
            {
                // Flattens every error of every model-state entry into "key: message" pairs joined
                // by ", ". For example, two errors give "businessApproval.Id: The Id field is
                // required., businessApproval.Status: ...". When an error has a blank message, as
                // happens for conversion failures, the exception's message is used instead.
                string errorList = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                // The same 400 code is used for invalid input and for execution failures; the two
                // cases are told apart only by the "Input Invalid" or "API Execution Failed" text.
                _result = _customResult.GetFailureResult("Input Invalid", 400, errorList);
                return new BadCustomActionResult(_result);
            }
            try
            {
                // A new AccountsBusiness is created for each request. This local variable shadows
                // the class-level _accountsBusiness that Updatecheque uses.
                AccountsBusiness _accountsBusiness = new AccountsBusiness();
                var bytResult = _accountsBusiness.UpdateMasterOperaionStatus(businessApproval);
                // Whatever the business method returns is passed to Ok unchanged, so the response
                // body is that value and the status is 200.
                return Ok(bytResult);
            }
            catch (System.Exception ex)
            {
                // Only the exception message reaches the caller, not the stack trace. This action
                // does not log the exception.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }
        /// On Click
        ///Update User Role
        [Route("UpdateUserRole")]
        [HttpPut]
        public async Task<IHttpActionResult> UpdateUserRole(BusinessRoles businessRole)
        {
            if (!ModelState.IsValid)
            {
                // Same error flattening as the other actions, so clients can parse role-update
                // failures the same way.
                string errorList = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errorList);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness _accountsBusiness = new AccountsBusiness();
                // The role change itself is decided entirely by AccountsBusiness.UpdateUserRole.
                // The controller only validates binding and forwards the model.
                var bytResult = _accountsBusiness.UpdateUserRole(businessRole);
                return Ok(bytResult);
            }
            catch (System.Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        //GetReturnchequebyId
        [Route("GetReturnchequebyId")]
        [HttpGet]
        public async Task<IHttpActionResult> GetReturnchequebyId(int chequeid)
        {
            if (!ModelState.IsValid)
            {
                // For this GET action, a chequeid that cannot be bound to an int is recorded here
                // as a model-state error, so the caller gets the 400 "Input Invalid" result rather
                // than the business lookup.
                string errorList = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errorList);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness _accountsBusiness = new AccountsBusiness();
                // The bound id goes to the business layer as it is, without any range check, so
                // zero or negative ids reach GetReturnchequebyId.
                var bytResult = _accountsBusiness.GetReturnchequebyId(chequeid);
                return Ok(bytResult);
            }
            catch (System.Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// On Click
        /// Update cheque Status
        [Route("Updatecheque")]
        [HttpPut]
        public async Task<IHttpActionResult> Updatecheque(ChequeBook updatechk)
        {
            if (!ModelState.IsValid)
            {
                // This line matches the other validation blocks apart from whitespace, so its
                // output format is the same.
                string errorList = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) =>  model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errorList);
                return new BadCustomActionResult(_result);
            }
            try
            {
                // No local AccountsBusiness is created here. The call goes through the class-level
                // _accountsBusiness, whose Updcheque method does the actual update.
                var bytResult = _accountsBusiness.Updcheque(updatechk);
                return Ok(bytResult);
            }
            catch (System.Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // Unlike every other action in this class, the exception is also passed to
                // _logHelper.LogException, tagged with the API name and "Updatecheque" added to
                // the _controller prefix. "0" and an empty string are passed for the remaining
                // arguments.
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0",_controller+ "Updatecheque");
                return new BadCustomActionResult(_result);
            }
        }


        /// On Click
        /// Close CostCenter Process
        [Route("CloseCostCenter")]
        [HttpPut]
        public async Task<IHttpActionResult> CloseCostCenter(AddCostCenter addCostCenter)
        {
            if (!ModelState.IsValid)
            {
                // The same validation is used for closing a cost center, so a closure request with
                // binding errors is rejected before any state changes.
                string errorList = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errorList);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness _accountsBusiness = new AccountsBusiness();
                // The AddCostCenter model serves both for closing here and for
                // SaveCCCloseNotifications below. Which fields matter is decided by each business
                // method.
                var bytResult = _accountsBusiness.CloseCostCenter(addCostCenter);
                return Ok(bytResult);
            }
            catch (System.Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// On Click
        /// Close Bank Accounts Process
        [Route("CloseBankAccounts")]
        [HttpPut]
        public async Task<IHttpActionResult> CloseBankAccounts(AddBankDetails closeBankAcc)
        {
            if (!ModelState.IsValid)
            {
                string errorList = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errorList);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness _accountsBusiness = new AccountsBusiness();
                // Bank-account closing is forwarded as an AddBankDetails model, the same type
                // SaveBankCloseNotifications accepts.
                var bytResult = _accountsBusiness.CloseBankAccounts(closeBankAcc);
                return Ok(bytResult);
            }
            catch (System.Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }


        /// close bank notifications
        /// On Click
        [Route("SaveBankCloseNotifications")]
        [HttpPut]
        public async Task<IHttpActionResult> SaveBankCloseNotifications(AddBankDetails saveNotification)
        {
            if (!ModelState.IsValid)
            {
                // Notification saves use the same validation and error format as the closing
                // actions.
                string errorList = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errorList);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness _accountsBusiness = new AccountsBusiness();
                // This saves only the bank-closure notification, through a separate business call.
                // Calling CloseBankAccounts does not trigger it from this controller.
                var bytResult = _accountsBusiness.SaveBankCloseNotifications(saveNotification);
                return Ok(bytResult);
            }
            catch (System.Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// Updating Notifications
        /// On Click
        [Route("SaveCCCloseNotifications")]
        [HttpPut]
        public async Task<IHttpActionResult> SaveCCCloseNotifications(AddCostCenter saveNotification)
        {
            if (!ModelState.IsValid)
            {
                string errorList = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errorList);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness _accountsBusiness = new AccountsBusiness();
                // Cost-center closure notifications go through their own business method, separate
                // from CloseCostCenter, so a client that needs both must call both endpoints.
                var bytResult = _accountsBusiness.SaveCCCloseNotifications(saveNotification);
                return Ok(bytResult);
            }
            catch (System.Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// close DcaNotifications
        /// On Click
        [Route("CloseDcaNotifications")]
        [HttpPut]
        public async Task<IHttpActionResult> CloseDcaNotifications(BasicDCADetails saveNotification)
        {
            if (!ModelState.IsValid)
            {
                string errorList = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errorList);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness _accountsBusiness = new AccountsBusiness();
                // The DCA notification action takes a BasicDCADetails model and forwards it to
                // CloseDcaNotifications. As with the other actions, the business result is
                // returned as it is.
                var bytResult = _accountsBusiness.CloseDcaNotifications(saveNotification);
                return Ok(bytResult);
            }
            catch (System.Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // The last action ends the same way as the rest: a 400 failure result with the
                // exception message, and no logging.
                return new BadCustomActionResult(_result);
            }
        }
    }
}
