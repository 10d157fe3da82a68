/*
 * Exposes budget and client approval endpoints over HTTP, each a thin pass-through to the
 * AccountsBusiness method of the same name. GET actions forward their query-string values and
 * return whatever the business call produces in a 200 response. PUT actions first reject a body
 * that failed binding or validation, then forward the bound object. Every action builds its own
 * AccountsBusiness, and any exception becomes a status-400 failure payload with the exception
 * message, stored in the controller's _result field and returned through BadCustomActionResult.
 */
using EltaLin.BusinessLayer;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.Helper;
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using System.Web.Http;

namespace EltaLin.Controllers
{
    public partial class AccountsController : ApiController
    {
        /// <summary>
        /// PUT action whose ITCode parameter, being a complex type, is bound from the request body.
        /// It is handed to AccountsBusiness.ApproveITCode only after model validation passes.
        /// </summary>
        [Route("ApproveITCode")]
        [HttpPut]
        public async Task<IHttpActionResult> ApproveITCode(ITCode apprItcode)
        {

            // By the time the action runs, ModelState already holds binding and data-annotation
            // errors, so an invalid body never reaches the business layer.
            if (!ModelState.IsValid)
            {
                // Flattens every error under every model-state key into "key: message" pairs
                // joined by ", ". When a message is blank, the exception text is used instead,
                // because a binding failure can carry only an exception. Example: "Required" on
                // apprItcode.Name and "Too long" on apprItcode.Code give "apprItcode.Name:
                // Required, apprItcode.Code: Too long".
                var errors = string.Join(", ",
                ModelState.SelectMany(model => model.Value.Errors,
                     (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ?
                     error.Exception.Message : error.ErrorMessage)));
                // "Input Invalid" marks validation failures and "API Execution Failed" marks
                // thrown exceptions. Both use 400, so a client must read the message to tell them
                // apart.
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                // The failure payload becomes the HTTP response in place of Ok, so the business
                // method is never called for this request.
                return new BadCustomActionResult(_result);
            }
            // The try covers both creating the business object and the business call, so a failure
            // in either ends in the same 400 payload.
            try
            {
                // A fresh AccountsBusiness is created per request; the controller keeps no
                // business object between calls.
                var businessMethods = new AccountsBusiness();
                // The business result, including null, goes to Ok unchanged; the controller adds
                // no checks of its own on what comes back.
                var result = businessMethods.ApproveITCode(apprItcode);
                // Although the signature is async, there is no await, so the whole call completes
                // synchronously before the task is returned.
                return Ok(result);
            }
            catch (Exception ex)
            {
                // Only ex.Message is forwarded. The stack trace and any inner exception are
                // dropped, so the client sees just the top-level text.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }

        }

        /// <summary>
        /// Lists CC budgets awaiting verification for a role and a user. Both ids stay strings and
        /// are passed exactly as received, with no parsing here.
        /// </summary>
        [Route("GetVerificationCCBudget")]
        [HttpGet]
        public async Task<IHttpActionResult> GetVerificationCCBudget(string Roleid, string UID)
        {
            try
            {
                var businessMethods = new AccountsBusiness();
                // Roleid and UID are forwarded in that order and unchecked, so an absent query
                // value reaches the business layer as null.
                var result = businessMethods.GetVerificationCCBudget(Roleid, UID);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Returns one CC budget looked up by its integer id.
        /// </summary>
        [Route("GetCCBudgetbyId")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCCBudgetbyId(int BudgetId)
        {
            try
            {
                var businessMethods = new AccountsBusiness();
                // BudgetId is already an int, so a non-numeric value is caught by Web API binding
                // rather than by this code.
                var result = businessMethods.GetCCBudgetbyId(BudgetId);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Takes the same kind of BudgetId as GetCCBudgetbyId but calls a separate business method,
        /// so the two routes can return different shapes for one id.
        /// </summary>
        [Route("GetApprovalCBudgetbyid")]
        [HttpGet]
        public async Task<IHttpActionResult> GetApprovalCBudgetbyid(int BudgetId)
        {
            try
            {
                var businessMethods = new AccountsBusiness();
                var result = businessMethods.GetApprovalCBudgetbyid(BudgetId);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Approves a CC budget from an AssignCCBudget body, using the same validate-then-forward
        /// sequence as ApproveITCode.
        /// </summary>
        [Route("ApproveCostCenterBudget")]
        [HttpPut]
        public async Task<IHttpActionResult> ApproveCostCenterBudget(AssignCCBudget apprccBudget)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ",
                ModelState.SelectMany(model => model.Value.Errors,
                     (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ?
                     error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                var businessMethods = new AccountsBusiness();
                // The object handed on is exactly the one that passed validation; nothing is
                // changed or filled in by the controller.
                var result = businessMethods.ApproveCostCenterBudget(apprccBudget);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }

        }

        /// <summary>
        /// Lists CC budget amendments awaiting approval for a role and a user, taking the same two
        /// string ids as GetVerificationCCBudget.
        /// </summary>
        [Route("GetApprovalCCAmendBudgetCDetails")]
        [HttpGet]
        public async Task<IHttpActionResult> GetApprovalCCAmendBudgetCDetails(string Roleid, string UID)
        {
            try
            {
                var businessMethods = new AccountsBusiness();
                var result = businessMethods.GetApprovalCCAmendBudgetCDetails(Roleid, UID);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// An amendment is identified by the pair AmendId and AmendType, and both go to the
        /// business method together.
        /// </summary>
        [Route("GetApprovalCCAmendBudgetById")]
        [HttpGet]
        public async Task<IHttpActionResult> GetApprovalCCAmendBudgetById(int AmendId, string AmendType)
        {
            try
            {
                var businessMethods = new AccountsBusiness();
                var result = businessMethods.GetApprovalCCAmendBudgetById(AmendId, AmendType);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Approves a CC budget amendment. Its AmendCCBudget body has the same type that
        /// UpdateCCAmendBudget accepts.
        /// </summary>
        [Route("ApproveCostCenterBudgetAmend")]
        [HttpPut]
        public async Task<IHttpActionResult> ApproveCostCenterBudgetAmend(AmendCCBudget apprccAmend)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ",
                ModelState.SelectMany(model => model.Value.Errors,
                     (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ?
                     error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                var businessMethods = new AccountsBusiness();
                // Approval goes through ApproveCostCenterBudgetAmend, while the update route below
                // calls UpdateCCAmendBudget with the same body type.
                var result = businessMethods.ApproveCostCenterBudgetAmend(apprccAmend);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }

        }

        /// <summary>
        /// Edits a CC budget amendment instead of approving it. Validation and error handling match
        /// the approve route exactly.
        /// </summary>
        [Route("UpdateCCAmendBudget")]
        [HttpPut]
        public async Task<IHttpActionResult> UpdateCCAmendBudget(AmendCCBudget amendCCBudget)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ",
                ModelState.SelectMany(model => model.Value.Errors,
                     (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ?
                     error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                var businessMethods = new AccountsBusiness();
                var result = businessMethods.UpdateCCAmendBudget(amendCCBudget);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Lists DCA budgets awaiting verification. The user parameter here is named Uid, so
        /// clients must send that query key for this route.
        /// </summary>
        [Route("GetVerificationDCABudgets")]
        [HttpGet]
        public async Task<IHttpActionResult> GetVerificationDCABudgets(string Roleid, string Uid)
        {
            try
            {
                var businessMethods = new AccountsBusiness();
                var result = businessMethods.GetVerificationDCABudgets(Roleid, Uid);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// A DCA budget is keyed by CCCode, Year and CCType, and RoleId is the only integer among
        /// the four parameters.
        /// </summary>
        [Route("GetVerifyDCABudgetbyId")]
        [HttpGet]
        public async Task<IHttpActionResult> GetVerifyDCABudgetbyId(string CCCode, string Year, string CCType, int RoleId)
        {
            try
            {
                var businessMethods = new AccountsBusiness();
                // All four values go to the business layer in declaration order; none is trimmed
                // or checked here.
                var result = businessMethods.GetVerifyDCABudgetbyId(CCCode, Year, CCType, RoleId);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Uses the same three keys as GetVerifyDCABudgetbyId but takes no role, and it reaches a
        /// different business method.
        /// </summary>
        [Route("GetDCABudgetUpdationbyId")]
        [HttpGet]
        public async Task<IHttpActionResult> GetDCABudgetUpdationbyId(string CCCode, string Year, string CCType)
        {
            try
            {
                var businessMethods = new AccountsBusiness();
                var result = businessMethods.GetDCABudgetUpdationbyId(CCCode, Year, CCType);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Approves a DCA budget from a DCABudgetDetails body, after the same model-state check as
        /// the other PUT actions.
        /// </summary>
        [Route("ApproveDCABudget")]
        [HttpPut]
        public async Task<IHttpActionResult> ApproveDCABudget(DCABudgetDetails apprDcaBudget)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ",
                ModelState.SelectMany(model => model.Value.Errors,
                     (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ?
                     error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                var businessMethods = new AccountsBusiness();
                var result = businessMethods.ApproveDCABudget(apprDcaBudget);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Lists DCA amendments awaiting verification. The user id parameter here is named Userid,
        /// unlike Uid and UID on the sibling list routes.
        /// </summary>
        [Route("GetVerificationDCAAmends")]
        [HttpGet]
        public async Task<IHttpActionResult> GetVerificationDCAAmends(string Roleid, string Userid)
        {
            try
            {
                var businessMethods = new AccountsBusiness();
                var result = businessMethods.GetVerificationDCAAmends(Roleid, Userid);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Looks up a DCA amendment by CCCode, Fyear, Ctype and Status. The year parameter is named
        /// Fyear here, not Year.
        /// </summary>
        [Route("GetVerifyDCABudgetAmendbyId")]
        [HttpGet]
        public async Task<IHttpActionResult> GetVerifyDCABudgetAmendbyId(string CCCode, string Fyear, string Ctype, string Status)
        {
            try
            {
                var businessMethods = new AccountsBusiness();
                var result = businessMethods.GetVerifyDCABudgetAmendbyId(CCCode, Fyear, Ctype, Status);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Returns amendment grid rows for a CC code, year and status. Unlike the by-id lookup
        /// above, it takes no type value.
        /// </summary>
        [Route("GetDCABudgetAmendgrid")]
        [HttpGet]
        public async Task<IHttpActionResult> GetDCABudgetAmendgrid(string CCCode, string Fyear, string Status)
        {
            try
            {
                var businessMethods = new AccountsBusiness();
                var result = businessMethods.GetDCABudgetAmendgrid(CCCode, Fyear, Status);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Approves a DCA budget amendment. Its AmendDCABudget body has the same type that
        /// UpdateApprovalDCABudgetAmend accepts.
        /// </summary>
        [Route("ApproveDCABudgetAmend")]
        [HttpPut]
        public async Task<IHttpActionResult> ApproveDCABudgetAmend(AmendDCABudget apprDcaAmend)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ",
                ModelState.SelectMany(model => model.Value.Errors,
                     (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ?
                     error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                var businessMethods = new AccountsBusiness();
                // Approval goes through ApproveDCABudgetAmend, while the next route calls a
                // different business method with the same body type.
                var result = businessMethods.ApproveDCABudgetAmend(apprDcaAmend);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }

        }

        /// <summary>
        /// Sends an AmendDCABudget to UpdateApprovalDCABudgetAmend under the same validation and
        /// exception handling as the approve route.
        /// </summary>
        [Route("UpdateApprovalDCABudgetAmend")]
        [HttpPut]
        public async Task<IHttpActionResult> UpdateApprovalDCABudgetAmend(AmendDCABudget apprDcaAmend)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ",
                ModelState.SelectMany(model => model.Value.Errors,
                     (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ?
                     error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                var businessMethods = new AccountsBusiness();
                // The business result is returned unchanged in a 200 response, just as on the
                // approve route.
                var result = businessMethods.UpdateApprovalDCABudgetAmend(apprDcaAmend);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        //////////Client Approval

        [Route("GetVerifyClientDetails")]
        [HttpGet]
        public async Task<IHttpActionResult> GetVerifyClientDetails(string Roleid)
        {
            // Client verification list, filtered only by role id. It is the one list route here
            // that takes no user id.
            try
            {
                var businessMethods = new AccountsBusiness();
                // Roleid is passed through as a string, with no check for null or empty.
                var result = businessMethods.GetVerifyClientDetails(Roleid);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Returns a single client's details, looked up by its string ClientCode.
        /// </summary>
        [Route("GetVerifyClientDetailsbyCode")]
        [HttpGet]
        public async Task<IHttpActionResult> GetVerifyClientDetailsbyCode(string ClientCode)
        {
            try
            {
                var businessMethods = new AccountsBusiness();
                // ClientCode goes through unchanged. Any case or spacing rules are left to the
                // business layer.
                var result = businessMethods.GetVerifyClientDetailsbyCode(ClientCode);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Fetches the tax entries for a client, using the same ClientCode key as the details route
        /// above.
        /// </summary>
        [Route("GetVerifyClientTaxes")]
        [HttpGet]
        public async Task<IHttpActionResult> GetVerifyClientTaxes(string ClientCode)
        {
            try
            {
                var businessMethods = new AccountsBusiness();
                // Shares the try/catch shape of every other action, so a lookup failure here also
                // comes back as status 400, never 500.
                var result = businessMethods.GetVerifyClientTaxes(ClientCode);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }
    }
}
