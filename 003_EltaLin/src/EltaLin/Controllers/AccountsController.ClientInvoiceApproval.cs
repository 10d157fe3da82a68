/*
 * Exposes eight Web API actions on the accounts controller: client invoice tax lookup, approval
 * and update of client invoices and receivables, saving of approval hierarchies and role
 * operations, and advance payment approval. Every action follows one pattern. It rejects an
 * invalid model state with a 400 failure built by _customResult. Otherwise it passes the bound
 * input to an accounts business method and returns that result through Ok, and any thrown
 * exception becomes a 400 failure carrying the exception message. Each failure path writes the
 * controller's _result field before returning it. No action awaits anything, so each returned Task
 * is already complete when the method exits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;
using EltaLin.BusinessLayer;
using EltaLin.BusinessLayer.Interfaces;
using System.Threading.Tasks;
using EltaLin.Helper;
using EltaLin.BusinessLayer.DomainEntities;
using TalvaroTestApplication.Utilities;

namespace EltaLin.Controllers
{
    public partial class AccountsController : ApiController
    {
        /// <summary>
        /// Looks up tax details for one client invoice number bound from the request. Unlike the
        /// other actions here, it uses the _accountsBusiness field rather than a new
        /// AccountsBusiness, and it is the only action that logs exceptions.
        /// </summary>
        [Route("GetClientInvTaxDetailsbyInvno")]
        [HttpGet]
        public async Task<IHttpActionResult> GetClientInvTaxDetailsbyInvno(String InvNo)
        {
            // This check runs first so the business layer is never reached with input that failed
            // binding or validation.
            if (!ModelState.IsValid)
            {
                // Flattens every error of every model-state entry into "key: message" pairs joined
                // by ", ", using the exception's message when the error text is blank; for
                // example, "required" on key A and "too long" on key B give "A: required, B: too
                // long".
                string errors = String.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (String.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                // Whatever the business call returns, including null or an empty result, is sent
                // back unchanged with Ok.
                var getvalues = _accountsBusiness.GetClientInvTaxDetailsbyInvno(InvNo);
                return Ok(getvalues);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // Logs with a user id of "0" and an empty second argument, tagging the source as
                // _controller followed by the action name.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetClientInvTaxDetailsbyInvno");
                return new BadCustomActionResult(_result);
            }
        }


        /// <summary>
        /// Approves a client invoice from the request body; UpdateClientInvoiceCreation binds the
        /// same ClientInvoiceCreation type.
        /// </summary>
        [Route("ApproveClientInvoice")]
        [HttpPut]
        public async Task<IHttpActionResult> ApproveClientInvoice(ClientInvoiceCreation apprInvoice)
        {
            if (!ModelState.IsValid)
            {
                string errors = String.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (String.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                // A new AccountsBusiness instance is built on each call instead of using the
                // _accountsBusiness field.
                AccountsBusiness accountsBusiness = new AccountsBusiness();
                ResponseResult<string> response = accountsBusiness.ApproveClientInvoice(apprInvoice);
                // The ResponseResult is passed through unchecked, so a failure it reports still
                // goes out through Ok; only thrown exceptions reach the catch.
                return Ok(response);
            }
            catch (Exception ex)
            {
                // Unlike GetClientInvTaxDetailsbyInvno, this catch does not log, so the exception
                // shows up only as the message in the 400 response.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }


        /// <summary>
        /// Updates an existing client invoice; the business method returns a
        /// ResponseResult&lt;bool&gt; rather than a string, and clients receive that flag wrapped
        /// in Ok.
        /// </summary>
        [Route("UpdateClientInvoiceCreation")]
        [HttpPut]
        public async Task<IHttpActionResult> UpdateClientInvoiceCreation(ClientInvoiceCreation clinetInv)
        {
            if (!ModelState.IsValid)
            {
                string errors = String.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (String.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness accountsBusiness = new AccountsBusiness();
                ResponseResult<bool> response = accountsBusiness.UpdateClientInvoiceCreation(clinetInv);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Approves a client receivable. This action and UpdateClientInvoiceRecievable both bind a
        /// ClientRecievables body and differ only in the business method they call.
        /// </summary>
        [Route("ApproveClientRecievable")]
        [HttpPut]
        public async Task<IHttpActionResult> ApproveClientRecievable(ClientRecievables apprclientRec)
        {
            if (!ModelState.IsValid)
            {
                string errors = String.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (String.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness accountsBusiness = new AccountsBusiness();
                ResponseResult<string> response = accountsBusiness.ApproveClientRecievable(apprclientRec);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }


        /// <summary>
        /// Updates a client invoice receivable with the same validation, pass-through and
        /// exception-to-400 handling as the approval action above.
        /// </summary>
        [Route("UpdateClientInvoiceRecievable")]
        [HttpPut]
        public async Task<IHttpActionResult> UpdateClientInvoiceRecievable(ClientRecievables clinetRec)
        {
            if (!ModelState.IsValid)
            {
                string errors = String.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (String.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness accountsBusiness = new AccountsBusiness();
                ResponseResult<string> response = accountsBusiness.UpdateClientInvoiceRecievable(clinetRec);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// Saves an approval hierarchy sent as a POST body, returning the business
        /// ResponseResult&lt;string&gt; as it is.
        /// </summary>
        [Route("SaveApprovalHierarchy")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveApprovalHierarchy(BusinessApprovalHierarchy businessApprHier)
        {
            if (!ModelState.IsValid)
            {
                string errors = String.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (String.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness accountsBusiness = new AccountsBusiness();
                ResponseResult<string> response = accountsBusiness.SaveApprovalHierarchy(businessApprHier);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// Saves role operation details from a POST body; the route and the business method both
        /// use the spelling SaveRoleOperaions, which callers must match exactly.
        /// </summary>
        [Route("SaveRoleOperaions")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveRoleOperaions(RoleOperationDetails roleOperation)
        {
            if (!ModelState.IsValid)
            {
                string errors = String.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (String.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness accountsBusiness = new AccountsBusiness();
                ResponseResult<string> response = accountsBusiness.SaveRoleOperaions(roleOperation);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// Approves an advance payment sent as a PUT body, with the same model-state check and
        /// exception handling as the other approval actions.
        /// </summary>
        [Route("ApproveAdvancePayment")]
        [HttpPut]
        public async Task<IHttpActionResult> ApproveAdvancePayment(AdvancePayment apprAdvancepay)
        {
            if (!ModelState.IsValid)
            {
                string errors = String.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (String.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness accountsBusiness = new AccountsBusiness();
                ResponseResult<string> response = accountsBusiness.ApproveAdvancePayment(apprAdvancepay);
                return Ok(response);
            }
            catch (Exception ex)
            {
                // The exception message becomes the error detail of the 400 result, and this
                // action writes no log entry.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }
    }
}
