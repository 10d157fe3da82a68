/*
 * Exposes eight HTTP endpoints for assigning, updating, amending and deleting budgets, and each
 * one follows the same pattern. If model binding or validation failed, the request is rejected.
 * Otherwise the bound object goes to a newly created AccountsBusiness, whose result is returned
 * with a 200 response. Both failure paths write into the class's shared _result field through
 * _customResult.GetFailureResult and wrap it in a BadCustomActionResult. So a change to the error
 * shape belongs in those helpers, not in each action. No action here depends on another being
 * called first.
 */
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.Helper;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Http;

namespace EltaLin.Controllers
{
    public partial class AccountsController : ApiController
    {
        [Route("SaveDCAAssignedBudget")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveDCAAssignedBudget(DCABudgetDetails assingDCABudget)
        {
            // Web API fills ModelState during binding, before the action body runs, so this check
            // catches unparseable body fields as well as failed validation attributes; when it
            // fails, the business layer is never reached.
            if (!ModelState.IsValid)
            {
                // Joins every error of every ModelState entry into one comma-separated string of
                // "key: message" pairs, and uses the exception's message when a binding error has
                // no text. Example: Amount with "Required", plus Date with an empty message and a
                // conversion exception "Could not convert", gives "Amount: Required, Date: Could
                // not convert".
                string errorMessages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                // Both failure branches pass 400 as the code, so only the first argument ("Input
                // Invalid" here, "API Execution Failed" in the catch) tells the client which stage
                // failed.
                _result = _customResult.GetFailureResult("Input Invalid", 400, errorMessages);

                return new BadCustomActionResult(_result);
            }

            try
            {
                // A new AccountsBusiness is created on every call, so no business instance is
                // shared between requests through this controller.
                var Controller = new BusinessLayer.AccountsBusiness();

                var result = Controller.SaveDCAAssignedBudget(assingDCABudget);

                // The business method's return value goes to Ok unchanged and becomes the 200
                // body, so an outcome reported by returning rather than throwing still reaches the
                // client as success.
                return Ok(result);
            }
            catch (Exception ex)
            {
                // Any exception thrown by the business call becomes a 400 that carries only
                // ex.Message; the exception type, stack trace and inner exceptions are not
                // included.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);

                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// The only PUT action here, while the others are POST, so clients must use the verb that
        /// matches each route.
        /// </summary>
        [Route("UpdateDCAAssignedBudget")]
        [HttpPut]
        public async Task<IHttpActionResult> UpdateDCAAssignedBudget(UpdateDCABudget updateDcaBudget)
        {
            if (!ModelState.IsValid)
            {
                string errorMessages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, errorMessages);

                return new BadCustomActionResult(_result);
            }

            try
            {
                var Controller = new BusinessLayer.AccountsBusiness();

                var result = Controller.UpdateDCAAssignedBudget(updateDcaBudget);

                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);

                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Same validate-then-delegate sequence, forwarding an AmendCCBudget to SaveCCAmendBudget.
        /// </summary>
        [Route("SaveCCAmendBudget")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveCCAmendBudget(AmendCCBudget amendCCBudget)
        {
            if (!ModelState.IsValid)
            {
                string errorMessages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, errorMessages);

                return new BadCustomActionResult(_result);
            }

            try
            {
                var Controller = new BusinessLayer.AccountsBusiness();

                var result = Controller.SaveCCAmendBudget(amendCCBudget);

                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);

                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// AmendDCABudgetTemp, SaveSingleDCAAmendBudget, DeleteDCAAmendBudget and MultipleDCAAmend
        /// all bind the same AmendDCABudget type. Validation rules added to that type therefore
        /// apply to all four routes at once, and the routes differ only in which business method
        /// receives the object.
        /// </summary>
        [Route("AmendDCABudgetTemp")]
        [HttpPost]
        public async Task<IHttpActionResult> AmendDCABudgetTemp(AmendDCABudget amendDcaBudget)
        {
            if (!ModelState.IsValid)
            {
                string errorMessages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, errorMessages);

                return new BadCustomActionResult(_result);
            }

            try
            {
                var Controller = new BusinessLayer.AccountsBusiness();

                var result = Controller.AmendDCABudgetTemp(amendDcaBudget);

                return Ok(result);

            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);

                return new BadCustomActionResult(_result);
            }
        }

        [Route("SaveSingleDCAAmendBudget")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveSingleDCAAmendBudget(AmendDCABudget amendDcaBudget)
        {
            if (!ModelState.IsValid)
            {
                string errorMessages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, errorMessages);

                return new BadCustomActionResult(_result);
            }

            try
            {
                var Controller = new BusinessLayer.AccountsBusiness();

                var result = Controller.SaveSingleDCAAmendBudget(amendDcaBudget);

                return Ok(result);

            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);

                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Deletion uses POST with the full AmendDCABudget body, so every validation rule on that
        /// type must pass before a delete reaches the business layer.
        /// </summary>
        [Route("DeleteDCAAmendBudget")]
        [HttpPost]
        public async Task<IHttpActionResult> DeleteDCAAmendBudget(AmendDCABudget amendDcaBudget)
        {
            if (!ModelState.IsValid)
            {
                string errorMessages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, errorMessages);

                return new BadCustomActionResult(_result);
            }

            try
            {
                var Controller = new BusinessLayer.AccountsBusiness();

                var result = Controller.DeleteDCAAmendBudget(amendDcaBudget);

                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);

                return new BadCustomActionResult(_result);
            }
        }

        [Route("MultipleDCAAmend")]
        [HttpPost]
        public async Task<IHttpActionResult> MultipleDCAAmend(AmendDCABudget amendDcaBudget)
        {
            if (!ModelState.IsValid)
            {
                string errorMessages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, errorMessages);

                return new BadCustomActionResult(_result);
            }

            try
            {
                var Controller = new BusinessLayer.AccountsBusiness();

                var result = Controller.MultipleDCAAmend(amendDcaBudget);

                return Ok(result);

            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);

                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Binds AssignDCABudget, a different type from the DCABudgetDetails that
        /// SaveDCAAssignedBudget takes, even though both parameters have the same name.
        /// </summary>
        [Route("AssignDCABudgetFromAmendment")]
        [HttpPost]
        public async Task<IHttpActionResult> AssignDCABudgetFromAmendment(AssignDCABudget assingDCABudget)
        {
            if (!ModelState.IsValid)
            {
                string errorMessages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, errorMessages);

                return new BadCustomActionResult(_result);
            }

            try
            {
                var Controller = new BusinessLayer.AccountsBusiness();

                var result = Controller.AssignDCABudgetFromAmendment(assingDCABudget);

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
