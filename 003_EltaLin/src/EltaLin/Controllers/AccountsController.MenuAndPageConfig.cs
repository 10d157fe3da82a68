/*
 * Exposes HTTP endpoints that pass a bound request object or a role id to the accounts business
 * layer and return whatever it gives back inside a 200 result. Every action follows the same path:
 * it rejects a request whose model state is invalid, then calls one business method, and any
 * exception becomes a failure result. Both failure kinds are built by the shared _customResult
 * helper with code 400, stored in the controller's _result field, and wrapped in
 * BadCustomActionResult. Only the term loan payment update uses the injected _accountsBusiness and
 * logs through _logHelper; the other actions create a fresh AccountsBusiness per call and do not
 * log.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using System.Web.Http.ModelBinding;
using System.Threading.Tasks;
using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.Interfaces;
using EltaLin.BusinessLayer;
using EltaLin.DataLayer;
using EltaLin.Helper;

namespace EltaLin.Controllers
{
    public partial class AccountsController : ApiController
    {
        /// <summary>
        /// The route and verb attributes map a PUT to this action, and the body is bound to a
        /// Termloanpayment before the method runs, so binding and validation errors are already in
        /// ModelState on entry.
        /// </summary>
        [RouteAttribute("ReturnUpdateTermLoanpaymentData")]
        [HttpPut]
        public async Task<IHttpActionResult> ReturnUpdateTermLoanpaymentData(Termloanpayment tl)
        {
            // Checked before any business call so an invalid payload never reaches the business
            // layer; the same guard opens every action below.
            if (!ModelState.IsValid)
            {
                // Flattens each key's errors into one string of key and message pairs joined by
                // commas, falling back to the exception message when a binder error has no text.
                // For example, an error on tl.Amount with message 'The Amount field is required.'
                // and an exception-only error on tl.Date give 'tl.Amount: The Amount field is
                // required., tl.Date: ' followed by that exception's message.
                var inputerror = string.Join(", ", ModelState.SelectMany((Func<KeyValuePair<string, ModelState>, IEnumerable<ModelError>>)(model => model.Value.Errors), (Func<KeyValuePair<string, ModelState>, ModelError, string>)((model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage))));
                // _result is an instance field rather than a local, so the failure also stays on
                // the controller after return; the 400 passed here is the code placed inside the
                // result.
                _result = _customResult.GetFailureResult("Input Invalid", 400, inputerror);
                return new BadCustomActionResult(_result);
            }

            try
            {

                // Uses the injected _accountsBusiness rather than a new AccountsBusiness as the
                // other actions do; the method contains no await, so this call runs synchronously
                // and the returned task is already complete.
                var response = _accountsBusiness.ReturnUpdateTermLoanpaymentData(tl);
                return Ok(response);
            }
            catch (Exception ex)
            {
                // Any exception from the business layer becomes a 400 failure carrying ex.Message,
                // so the caller receives the exception text itself.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // Only this action logs. The empty string and "0" are passed as they stand, and
                // the last argument joins the controller name with the action name so the log
                // entry points back here.
                _logHelper.LogException(
                UserMessages.TalvaroAPI,
                "",
                UserMessages.TalvaroAPI,
                ex,
                "0",
                _controller + "ReturnUpdateTermLoanpaymentData"
                );
                return new BadCustomActionResult(_result);
            }
        }


        /// <summary>
        /// GET action whose roleId is bound from the request URL; the business result is serialized
        /// by Ok as it is returned.
        /// </summary>
        [RouteAttribute("GetMenuReportItems")]
        [HttpGet]
        public async Task<IHttpActionResult> GetMenuReportItems(int roleId)
        {
            if (!ModelState.IsValid)
            {
                var inputerror = string.Join(", ", ModelState.SelectMany((Func<KeyValuePair<string, ModelState>, IEnumerable<ModelError>>)(model => model.Value.Errors), (Func<KeyValuePair<string, ModelState>, ModelError, string>)((model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage))));
                _result = _customResult.GetFailureResult("Input Invalid", 400, inputerror);
                return new BadCustomActionResult(_result);
            }

            try
            {
                // A new AccountsBusiness is built for every request, so no state held by the
                // business object carries over between calls.
                AccountsBusiness objAccounts = new AccountsBusiness();
                var response = objAccounts.GetMenuReportItems(roleId);
                return Ok(response);
            }
            catch (Exception ex)
            {
                // Unlike the term loan update, exceptions here become a 400 without being logged,
                // so ex.Message in the response is the only record of the failure.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// POST that passes the whole bound PageConfiguration1 to the business layer;
        /// Checkexistpending below binds the same type.
        /// </summary>
        [RouteAttribute("Saveplcdetails")]
        [HttpPost]
        public async Task<IHttpActionResult> Saveplcdetails(PageConfiguration1 newplcdetails)
        {
            if (!ModelState.IsValid)
            {
                var inputerror = string.Join(", ", ModelState.SelectMany((Func<KeyValuePair<string, ModelState>, IEnumerable<ModelError>>)(model => model.Value.Errors), (Func<KeyValuePair<string, ModelState>, ModelError, string>)((model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage))));
                _result = _customResult.GetFailureResult("Input Invalid", 400, inputerror);
                return new BadCustomActionResult(_result);
            }


            try
            {
                AccountsBusiness objAccounts = new AccountsBusiness();
                var response = objAccounts.Saveplcdetails(newplcdetails);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }


        /// <summary>
        /// The parameter keeps the name newplcdetails but binds a CostCenterDayLimitConfig; the
        /// declared type, not the name, decides how the body is read.
        /// </summary>
        [RouteAttribute("SaveCCDayLimitDetails")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveCCDayLimitDetails(CostCenterDayLimitConfig newplcdetails)
        {
            if (!ModelState.IsValid)
            {
                var inputerror = string.Join(", ", ModelState.SelectMany((Func<KeyValuePair<string, ModelState>, IEnumerable<ModelError>>)(model => model.Value.Errors), (Func<KeyValuePair<string, ModelState>, ModelError, string>)((model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage))));
                _result = _customResult.GetFailureResult("Input Invalid", 400, inputerror);
                return new BadCustomActionResult(_result);
            }


            try
            {
                AccountsBusiness objAccounts = new AccountsBusiness();
                // Whatever SaveCCDayLimitDetails returns, null included, goes to Ok unchanged, so
                // a 200 is sent whenever no exception escapes.
                var response = objAccounts.SaveCCDayLimitDetails(newplcdetails);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }


        /// <summary>
        /// Declared as POST with a PageConfiguration1 body, so the check reads its input from the
        /// request body rather than from the URL.
        /// </summary>
        [RouteAttribute("Checkexistpending")]
        [HttpPost]
        public async Task<IHttpActionResult> Checkexistpending(PageConfiguration1 code)
        {
            if (!ModelState.IsValid)
            {
                var inputerror = string.Join(", ", ModelState.SelectMany((Func<KeyValuePair<string, ModelState>, IEnumerable<ModelError>>)(model => model.Value.Errors), (Func<KeyValuePair<string, ModelState>, ModelError, string>)((model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage))));
                _result = _customResult.GetFailureResult("Input Invalid", 400, inputerror);
                return new BadCustomActionResult(_result);
            }


            try
            {
                AccountsBusiness objAccounts = new AccountsBusiness();
                // The check result is returned with a 200 whatever it reports; only an exception
                // leads to the 400 path.
                var response = objAccounts.Checkexistpending(code);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }


        /// <summary>
        /// Same shape as GetMenuReportItems and keyed by the same roleId value, but it calls the
        /// configuration lookup instead of the report lookup.
        /// </summary>
        [RouteAttribute("GetMenuConfigurationItems")]
        [HttpGet]
        public async Task<IHttpActionResult> GetMenuConfigurationItems(int roleId)
        {
            if (!ModelState.IsValid)
            {
                var inputerror = string.Join(", ", ModelState.SelectMany((Func<KeyValuePair<string, ModelState>, IEnumerable<ModelError>>)(model => model.Value.Errors), (Func<KeyValuePair<string, ModelState>, ModelError, string>)((model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage))));
                _result = _customResult.GetFailureResult("Input Invalid", 400, inputerror);
                return new BadCustomActionResult(_result);
            }


            try
            {
                AccountsBusiness objAccounts = new AccountsBusiness();
                var response = objAccounts.GetMenuConfigurationItems(roleId);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// PUT whose body is bound to AddTermLoan; the controller reads none of its fields and
        /// forwards the whole object.
        /// </summary>
        [RouteAttribute("CloseAgencyNotifications")]
        [HttpPut]
        public async Task<IHttpActionResult> CloseAgencyNotifications(AddTermLoan saveNotification)
        {
            if (!ModelState.IsValid)
            {
                var inputerror = string.Join(", ", ModelState.SelectMany((Func<KeyValuePair<string, ModelState>, IEnumerable<ModelError>>)(model => model.Value.Errors), (Func<KeyValuePair<string, ModelState>, ModelError, string>)((model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage))));
                _result = _customResult.GetFailureResult("Input Invalid", 400, inputerror);
                return new BadCustomActionResult(_result);
            }


            try
            {
                AccountsBusiness objAccounts = new AccountsBusiness();
                var response = objAccounts.CloseAgencyNotifications(saveNotification);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }


        /// <summary>
        /// PUT that binds a NewUsers body; validation here covers only what model binding records,
        /// and the controller adds no checks of its own.
        /// </summary>
        [RouteAttribute("UpdateLeftEmployee")]
        [HttpPut]
        public async Task<IHttpActionResult> UpdateLeftEmployee(NewUsers usr)
        {
            if (!ModelState.IsValid)
            {
                var inputerror = string.Join(", ", ModelState.SelectMany((Func<KeyValuePair<string, ModelState>, IEnumerable<ModelError>>)(model => model.Value.Errors), (Func<KeyValuePair<string, ModelState>, ModelError, string>)((model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage))));
                _result = _customResult.GetFailureResult("Input Invalid", 400, inputerror);
                return new BadCustomActionResult(_result);
            }


            try
            {
                AccountsBusiness objAccounts = new AccountsBusiness();
                // The response object is returned as the business layer builds it; the controller
                // does not inspect it for success.
                var response = objAccounts.UpdateLeftEmployee(usr);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }


        /// <summary>
        /// POST that binds a Departments body; as in every action here, a save failure comes back
        /// as a 400 carrying the exception message rather than a distinct status.
        /// </summary>
        [RouteAttribute("SaveDepartment")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveDepartment(Departments Dept)
        {
            if (!ModelState.IsValid)
            {
                var inputerror = string.Join(", ", ModelState.SelectMany((Func<KeyValuePair<string, ModelState>, IEnumerable<ModelError>>)(model => model.Value.Errors), (Func<KeyValuePair<string, ModelState>, ModelError, string>)((model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage))));
                _result = _customResult.GetFailureResult("Input Invalid", 400, inputerror);
                return new BadCustomActionResult(_result);
            }


            try
            {
                AccountsBusiness objAccounts = new AccountsBusiness();
                // Passes the bound Departments object straight to SaveDepartment and returns its
                // result in a 200.
                var response = objAccounts.SaveDepartment(Dept);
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
