/*
 * Exposes HTTP endpoints for TDS configuration, general invoices and their cash and bank payments,
 * plus a cost-centre lookup. Each endpoint passes its bound request body straight to the matching
 * AccountsBusiness method and returns that call's result with 200 OK. Every POST and PUT action
 * runs in the same order: it rejects failed model binding first, then creates a fresh
 * AccountsBusiness, makes one call and catches any exception. Both kinds of failure are written
 * into the shared _result member through _customResult.GetFailureResult and returned as a
 * BadCustomActionResult. Only the cost-centre lookup logs its exception, and it uses a class-level
 * AccountsBusiness instead of creating one.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Net;
using System.Web;
using System.Web.Http;
using EltaLin.Helper;
using System.Threading.Tasks;
using System.Web.Http.ModelBinding;
using EltaLin.BusinessLayer.DomainEntities;
using TalvaroTestApplication.Utilities;
using Swashbuckle.Swagger.Annotations;
using System.Web.Http.Results;
using EltaLin.BusinessLayer;

namespace EltaLin.Controllers
{
    public partial class AccountsController : ApiController
    {
        #region Variables

        #endregion

        #region Sales

        /// <summary>
        /// Saves a TDS name from a TDSConfigure body, which is the same input type
        /// SaveTDSConfigDetails takes, but it calls a different business method.
        /// </summary>
        [Route("SaveTDSName")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveTDSName(TDSConfigure Cat)
        {
            // Validation runs before any business object is created, so a malformed body never
            // reaches AccountsBusiness.
            if (!ModelState.IsValid)
            {
                // Flattens every binding error into "key: message" pairs joined by ", ". When an
                // error has blank text, its exception message is used instead, so errors on keys A
                // and B read "A: <text>, B: <text>".
                string msg = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                  (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                // Convert.ToInt16(HttpStatusCode.BadRequest) yields 400, and this flattened text
                // becomes the failure detail.
                _result = _customResult.GetFailureResult("Input Invalid", Convert.ToInt16(HttpStatusCode.BadRequest), msg);
                return (new BadCustomActionResult(_result));
            }
            try
            {
                // A new instance is built for each request, so calls made through it share no
                // instance state with other requests.
                AccountsBusiness _accountsBusiness = new AccountsBusiness();
                var result = _accountsBusiness.SaveTDSName(Cat);
                return Ok(result);
            }
            catch (Exception ex)
            {
                // The exception text is sent back to the caller as the detail. The status stays
                // 400 rather than a server error, so clients cannot tell a failure here from
                // invalid input by code alone.
                _result = _customResult.GetFailureResult("API Execution Failed", Convert.ToInt16(HttpStatusCode.BadRequest), ex.Message);
                return (new BadCustomActionResult(_result));

            }

        }

        /// <summary>
        /// Saves TDS configuration details. The shape of the flow is identical to SaveTDSName; only
        /// the business call differs.
        /// </summary>
        [Route("SaveTDSConfigDetails")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveTDSConfigDetails(TDSConfigure newtcsDetails)
        {
            if (!ModelState.IsValid)
            {
                string msg = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                  (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", Convert.ToInt16(HttpStatusCode.BadRequest), msg);
                return (new BadCustomActionResult(_result));
            }
            try
            {
                AccountsBusiness _accountsBusiness = new AccountsBusiness();
                // The business method's return value is passed back unchanged inside the 200
                // response.
                var result = _accountsBusiness.SaveTDSConfigDetails(newtcsDetails);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", Convert.ToInt16(HttpStatusCode.BadRequest), ex.Message);
                return (new BadCustomActionResult(_result));

            }

        }

        #endregion

        #region GeneralInvoice

        /// <summary>
        /// Creates a general invoice from a GeneralInvoiceCreation body and returns whatever
        /// InsertGeneralInvoice produces.
        /// </summary>
        [Route("InsertGeneralInvoice")]
        [HttpPost]
        public async Task<IHttpActionResult> InsertGeneralInvoice(GeneralInvoiceCreation InvData)
        {
            if (!ModelState.IsValid)
            {
                string msg = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                  (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", Convert.ToInt16(HttpStatusCode.BadRequest), msg);
                return (new BadCustomActionResult(_result));
            }
            try
            {
                AccountsBusiness _accountsBusiness = new AccountsBusiness();
                var result = _accountsBusiness.InsertGeneralInvoice(InvData);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", Convert.ToInt16(HttpStatusCode.BadRequest), ex.Message);
                return (new BadCustomActionResult(_result));

            }

        }

        /// <summary>
        /// Approves a general invoice over PUT. It reuses the GeneralInvoiceCreation shape that
        /// insertion takes, so the same validation attributes apply to both.
        /// </summary>
        [Route("ApproveGeneralInvoice")]
        [HttpPut]
        public async Task<IHttpActionResult> ApproveGeneralInvoice(GeneralInvoiceCreation InvData)
        {
            if (!ModelState.IsValid)
            {
                string msg = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                  (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", Convert.ToInt16(HttpStatusCode.BadRequest), msg);
                return (new BadCustomActionResult(_result));
            }
            try
            {
                AccountsBusiness _accountsBusiness = new AccountsBusiness();
                // Approval is a separate business call from insertion. This action does not check
                // whether the invoice was inserted first.
                var result = _accountsBusiness.ApproveGeneralInvoice(InvData);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", Convert.ToInt16(HttpStatusCode.BadRequest), ex.Message);
                return (new BadCustomActionResult(_result));

            }

        }

        #endregion

        #region GeneralInvoicePay

        /// <summary>
        /// Records a bank payment against a general invoice. Cash and bank payments share the
        /// GeneralInvoicePayment body but go to separate business methods.
        /// </summary>
        [Route("SaveGenInvBankPayment")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveGenInvBankPayment(GeneralInvoicePayment InvData)
        {
            if (!ModelState.IsValid)
            {
                string msg = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                  (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", Convert.ToInt16(HttpStatusCode.BadRequest), msg);
                return (new BadCustomActionResult(_result));
            }
            try
            {
                AccountsBusiness _accountsBusiness = new AccountsBusiness();
                var result = _accountsBusiness.SaveGenInvBankPayment(InvData);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", Convert.ToInt16(HttpStatusCode.BadRequest), ex.Message);
                return (new BadCustomActionResult(_result));

            }

        }
        /// <summary>
        /// Records a cash payment against a general invoice, with the same validation and error
        /// handling as the bank variant.
        /// </summary>
        [Route("SaveGenInvCashPayment")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveGenInvCashPayment(GeneralInvoicePayment InvData)
        {
            if (!ModelState.IsValid)
            {
                string msg = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                  (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", Convert.ToInt16(HttpStatusCode.BadRequest), msg);
                return (new BadCustomActionResult(_result));
            }
            try
            {
                AccountsBusiness _accountsBusiness = new AccountsBusiness();
                var result = _accountsBusiness.SaveGenInvCashPayment(InvData);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", Convert.ToInt16(HttpStatusCode.BadRequest), ex.Message);
                return (new BadCustomActionResult(_result));

            }

        }

        /// <summary>
        /// Approves a recorded cash payment over PUT. It sends the whole payment body to
        /// ApproveGenInvCashPayment.
        /// </summary>
        [Route("ApproveGenInvCashPayment")]
        [HttpPut]
        public async Task<IHttpActionResult> ApproveGenInvCashPayment(GeneralInvoicePayment InvData)
        {
            if (!ModelState.IsValid)
            {
                string msg = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                  (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", Convert.ToInt16(HttpStatusCode.BadRequest), msg);
                return (new BadCustomActionResult(_result));
            }
            try
            {
                AccountsBusiness _accountsBusiness = new AccountsBusiness();
                var result = _accountsBusiness.ApproveGenInvCashPayment(InvData);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", Convert.ToInt16(HttpStatusCode.BadRequest), ex.Message);
                return (new BadCustomActionResult(_result));

            }

        }

        /// <summary>
        /// Approves a recorded bank payment over PUT, mirroring the cash approval action.
        /// </summary>
        [Route("ApproveGenInvBankPayment")]
        [HttpPut]
        public async Task<IHttpActionResult> ApproveGenInvBankPayment(GeneralInvoicePayment InvData)
        {
            if (!ModelState.IsValid)
            {
                string msg = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                  (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", Convert.ToInt16(HttpStatusCode.BadRequest), msg);
                return (new BadCustomActionResult(_result));
            }
            try
            {
                AccountsBusiness _accountsBusiness = new AccountsBusiness();
                var result = _accountsBusiness.ApproveGenInvBankPayment(InvData);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", Convert.ToInt16(HttpStatusCode.BadRequest), ex.Message);
                return (new BadCustomActionResult(_result));

            }

        }
        #endregion

        #region DCAWFCashPayment
        #endregion

        /// <summary>
        /// Has no verb attribute, so Web API picks GET from the "Get" prefix of the method name. It
        /// takes no input, so there is no model-state check.
        /// </summary>
        [Route("GetCostCenterDetails")]
        public async Task<IHttpActionResult> GetCostCenterDetails()
        {
            try
            {
                // Unlike the other actions, this one uses the class-level _accountsBusiness rather
                // than a local instance created per call.
                var result = _accountsBusiness.GetCostCenterDetails();
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", Convert.ToInt16(HttpStatusCode.BadRequest), ex.Message);
                // Only this action logs its exception, tagged with _controller plus the action
                // name. The failure result is built before logging and returned after it.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetCostCenterDetails");
                return (new BadCustomActionResult(_result));

            }

        }
    }
}
