/*
 * Serves HTTP endpoints for account sub-groups, ledger account heads, ledgers, the group tree,
 * user roles and users, each a thin wrapper over a fresh AccountsBusiness instance. Every action
 * takes the same two-stage path. It first rejects a request whose model binding recorded errors,
 * then passes the bound arguments to the matching business method and returns its ResponseResult
 * in a 200 response. Both failure paths set the controller's _result field through
 * _customResult.GetFailureResult before returning it as a BadCustomActionResult, so that field
 * holds the last failure produced on this controller instance. No action awaits anything, so each
 * body runs synchronously and returns an already completed task.
 */
using EltaLin.BusinessLayer;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.Helper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Http;

namespace EltaLin.Controllers
{
    public partial class AccountsController : ApiController
    {

        /// <summary>
        /// Lists sub-groups for one group, with GropupId bound from the request URI under that
        /// exact spelling.
        /// </summary>
        [Route("GetSubGroup")]
        [HttpGet]
        public async Task<IHttpActionResult> GetSubGroup(string GropupId)
        {
            // Model binding runs before the action body, so this check sees conversion and
            // validation errors for the parameters. When it fails, no business call is made.
            if (!ModelState.IsValid)
            {
                // Flattens every error of every ModelState entry into one text of "key: message"
                // pairs joined by ", ". An error with a blank ErrorMessage contributes its
                // exception's message instead. For example, errors on keys "a" and "b" with
                // messages "x" and "y" give "a: x, b: y".
                string errMsg = string.Join(", ",
                    ModelState.SelectMany(model => model.Value.Errors,
                            (model, error) =>
                                model.Key + ": " +
                                (string.IsNullOrWhiteSpace(error.ErrorMessage)
                                    ? error.Exception.Message
                                    : error.ErrorMessage)));
                // Status 400 and the joined text go to GetFailureResult. The returned object is
                // stored in _result and becomes the body of the BadCustomActionResult.
                _result = _customResult.GetFailureResult("Input Invalid", 400, errMsg);
                return new BadCustomActionResult(_result);
            }

            try
            {
                // A new AccountsBusiness is created on each call rather than kept on the
                // controller.
                AccountsBusiness accBus = new AccountsBusiness();
                ResponseResult<List<SubGroup>> response = accBus.GetSubGroup(GropupId);
                // The ResponseResult is returned as it came back, with status 200. The controller
                // does not look inside it, so a failure the business layer reports in it still
                // reaches the client with a success status.
                return Ok(response);
            }
            catch (Exception ex)
            {
                // Any exception from the business call ends here, and only its Message reaches the
                // client, with status 400. It uses the same BadCustomActionResult shape as the
                // input check, so clients can read both failures the same way.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Returns ledger account heads filtered by group, sub-group and ledger type, passed to
        /// GetLedgerAccHeads in that order.
        /// </summary>
        [Route("GetLedgerAccHeads")]
        [HttpGet]
        public async Task<IHttpActionResult> GetLedgerAccHeads(string Groupid, int Subgroupid, string Ledgertype)
        {
            // Subgroupid is an int, so a query value that fails to convert records a binding error
            // and is rejected here with the "Input Invalid" message.
            if (!ModelState.IsValid)
            {
                string errMsg = string.Join(", ",
                    ModelState.SelectMany(model => model.Value.Errors,
                            (model, error) =>
                                model.Key + ": " +
                                (string.IsNullOrWhiteSpace(error.ErrorMessage)
                                    ? error.Exception.Message
                                    : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errMsg);
                return new BadCustomActionResult(_result);
            }

            try
            {
                AccountsBusiness accBus = new AccountsBusiness();
                ResponseResult<List<LedgerAccHead>> response = accBus.GetLedgerAccHeads(Groupid,Subgroupid,Ledgertype);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Runs the same kind of lookup as GetLedgerAccHeads, but narrowed by ledger type alone.
        /// </summary>
        [Route("GetLedgerAccHeadsbyLedgerType")]
        [HttpGet]
        public async Task<IHttpActionResult> GetLedgerAccHeadsbyLedgerType(string Ledgertype)
        {
            if (!ModelState.IsValid)
            {
                string errMsg = string.Join(", ",
                    ModelState.SelectMany(model => model.Value.Errors,
                            (model, error) =>
                                model.Key + ": " +
                                (string.IsNullOrWhiteSpace(error.ErrorMessage)
                                    ? error.Exception.Message
                                    : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errMsg);
                return new BadCustomActionResult(_result);
            }

            try
            {
                AccountsBusiness accBus = new AccountsBusiness();
                ResponseResult<List<LedgerAccHead>> response = accBus.GetLedgerAccHeadsbyLedgerType(Ledgertype);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Creates a ledger from the LedgerCreation posted in the request body and returns the
        /// business layer's string result to the caller.
        /// </summary>
        [Route("SaveLedger")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveLedger(LedgerCreation ledg)
        {
            // Errors from reading the request body into LedgerCreation, and from validating it,
            // show up in this check.
            if (!ModelState.IsValid)
            {
                string errMsg = string.Join(", ",
                    ModelState.SelectMany(model => model.Value.Errors,
                            (model, error) =>
                                model.Key + ": " +
                                (string.IsNullOrWhiteSpace(error.ErrorMessage)
                                    ? error.Exception.Message
                                    : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errMsg);
                return new BadCustomActionResult(_result);
            }

            try
            {
                AccountsBusiness accBus = new AccountsBusiness();
                ResponseResult<string> response= accBus.SaveLedger(ledg);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Returns every ledger's details with no filter. No parameters are bound, so the
        /// ModelState check below has no input of its own to reject.
        /// </summary>
        [Route("GetAllLedgerDetails")]
        [HttpGet]
        public async Task<IHttpActionResult> GetAllLedgerDetails()
        {
            if (!ModelState.IsValid)
            {
                string errMsg = string.Join(", ",
                    ModelState.SelectMany(model => model.Value.Errors,
                            (model, error) =>
                                model.Key + ": " +
                                (string.IsNullOrWhiteSpace(error.ErrorMessage)
                                    ? error.Exception.Message
                                    : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errMsg);
                return new BadCustomActionResult(_result);
            }

            try
            {
                AccountsBusiness accBus = new AccountsBusiness();
                ResponseResult<List<LedgerDetails>> response = accBus.GetAllLedgerDetails();
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Updates a ledger through PUT, using the same LedgerCreation shape that SaveLedger
        /// accepts. The business layer decides from that object which ledger is changed.
        /// </summary>
        [Route("EditLedger")]
        [HttpPut]
        public async Task<IHttpActionResult> EditLedger(LedgerCreation ledg)
        {
            if (!ModelState.IsValid)
            {
                string errMsg = string.Join(", ",
                    ModelState.SelectMany(model => model.Value.Errors,
                            (model, error) =>
                                model.Key + ": " +
                                (string.IsNullOrWhiteSpace(error.ErrorMessage)
                                    ? error.Exception.Message
                                    : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errMsg);
                return new BadCustomActionResult(_result);
            }

            try
            {
                AccountsBusiness accBus = new AccountsBusiness();
                 // As with SaveLedger, only the string carried in the ResponseResult tells the
                 // caller how the edit went, since the status below is 200 either way.
                 ResponseResult<string> response = accBus.EditLedger(ledg);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Returns the list of GroupsTree entries built by the business layer. The route keeps the
        /// same spelling as the method name.
        /// </summary>
        [Route("GetGroupsTreeDetials")]
        [HttpGet]
        public async Task<IHttpActionResult> GetGroupsTreeDetials()
        {
            if (!ModelState.IsValid)
            {
                string errMsg = string.Join(", ",
                    ModelState.SelectMany(model => model.Value.Errors,
                            (model, error) =>
                                model.Key + ": " +
                                (string.IsNullOrWhiteSpace(error.ErrorMessage)
                                    ? error.Exception.Message
                                    : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errMsg);
                return new BadCustomActionResult(_result);
            }

            try
            {
                AccountsBusiness accBus = new AccountsBusiness();
                ResponseResult<List<GroupsTree>> response = accBus.GetGroupsTreeDetials();
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Returns the available user roles. Like the other parameterless reads, it depends only on
        /// the business layer.
        /// </summary>
        [Route("GetUserRoles")]
        [HttpGet]
        public async Task<IHttpActionResult> GetUserRoles()
        {
            if (!ModelState.IsValid)
            {
                string errMsg = string.Join(", ",
                    ModelState.SelectMany(model => model.Value.Errors,
                            (model, error) =>
                                model.Key + ": " +
                                (string.IsNullOrWhiteSpace(error.ErrorMessage)
                                    ? error.Exception.Message
                                    : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errMsg);
                return new BadCustomActionResult(_result);
            }

            try
            {
                AccountsBusiness accBus = new AccountsBusiness();
                ResponseResult<List<UserRole>> response = accBus.GetUserRoles();
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Creates a user from the NewUsers body. UpdateUser accepts the same type, so a change to
        /// NewUsers affects both create and update.
        /// </summary>
        [Route("SaveNewUser")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveNewUser(NewUsers usr)
        {
            if (!ModelState.IsValid)
            {
                string errMsg = string.Join(", ",
                    ModelState.SelectMany(model => model.Value.Errors,
                            (model, error) =>
                                model.Key + ": " +
                                (string.IsNullOrWhiteSpace(error.ErrorMessage)
                                    ? error.Exception.Message
                                    : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errMsg);
                return new BadCustomActionResult(_result);
            }

            try
            {
                AccountsBusiness accBus = new AccountsBusiness();
                 // A failure reported inside the returned ResponseResult still goes out with
                 // status 200 below.
                 ResponseResult<string> response = accBus.SaveNewUser(usr);
               
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Returns details of every user as Users items, a different type from the NewUsers type
        /// used for saving and updating.
        /// </summary>
        [Route("GetAllUserDetails")]
        [HttpGet]
        public async Task<IHttpActionResult> GetAllUserDetails()
        {
            if (!ModelState.IsValid)
            {
                string errMsg = string.Join(", ",
                    ModelState.SelectMany(model => model.Value.Errors,
                            (model, error) =>
                                model.Key + ": " +
                                (string.IsNullOrWhiteSpace(error.ErrorMessage)
                                    ? error.Exception.Message
                                    : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errMsg);
                return new BadCustomActionResult(_result);
            }

            try
            {
                AccountsBusiness accBus = new AccountsBusiness();
                ResponseResult<List<Users>> response= accBus.GetAllUserDetails();
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Changes an existing user through PUT with a NewUsers body, which is passed whole to
        /// UpdateUser.
        /// </summary>
        [Route("UpdateUser")]
        [HttpPut]
        public async Task<IHttpActionResult> UpdateUser(NewUsers usr)
        {
            if (!ModelState.IsValid)
            {
                string errMsg = string.Join(", ",
                    ModelState.SelectMany(model => model.Value.Errors,
                            (model, error) =>
                                model.Key + ": " +
                                (string.IsNullOrWhiteSpace(error.ErrorMessage)
                                    ? error.Exception.Message
                                    : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errMsg);
                return new BadCustomActionResult(_result);
            }

            try
            {
                AccountsBusiness accBus = new AccountsBusiness();
                 // The ResponseResult string is passed back without inspection. Only an exception
                 // thrown by UpdateUser turns this call into a 400.
                 ResponseResult<string> response= accBus.UpdateUser(usr);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }
    }
}
