/*
 * Exposes eight HTTP PUT endpoints that approve or update advance, retention, hold and general
 * payments and unsecured loans, each passing the bound request body to the method of the same name
 * on a new AccountsBusiness. Every action has the same shape. First it checks model binding. Then
 * it calls the business layer inside a try block and returns its ResponseResult<string> unchanged
 * inside a 200 response. Validation failures and thrown exceptions both become a 400
 * BadCustomActionResult built by the instance helper _customResult. That failure payload is stored
 * in the controller field _result before it is returned.
 */
using EltaLin.BusinessLayer;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.Interfaces;
using EltaLin.Helper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Web.Http;


namespace EltaLin.Controllers
{
    public partial class AccountsController : ApiController
    {

        /// <summary>
        /// Binds the request body to an AdvancePayment and forwards it to
        /// AccountsBusiness.UpdateClientAdvancePayment; the route string is the exact path callers
        /// must use.
        /// </summary>
        [Route("UpdateClientAdvancePayment")]
        [HttpPut]
        public async Task<IHttpActionResult> UpdateClientAdvancePayment(AdvancePayment advPay)
        {

            if (!ModelState.IsValid)
            {
                // Flattens every binding error into one string of "key: message" pairs joined by
                // ", ". An error with a blank ErrorMessage uses its exception's message instead.
                // For example, errors on Amount ("required") and Date (an exception only) give
                // "advPay.Amount: required, advPay.Date: <exception text>".
                var errors = string.Join(", ", ModelState.SelectMany(
                    model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)));

                // Returns before the business layer is reached, so no update is attempted with a
                // partly bound object; the joined error text travels as the failure detail.
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest,
                    errors);
                return new BadCustomActionResult(_result);
            }
            try
            {

                ResponseResult<string> Output;
               
                    // A fresh business object is created per request, so nothing is carried
                    // between calls through this controller.
                    AccountsBusiness Business = new AccountsBusiness();
                    Output = Business.UpdateClientAdvancePayment(advPay);
                    // The business result is wrapped in 200 OK without inspection, so any failure
                    // it reports internally still reaches the client with a success status.
                    return Ok(Output);
            }
            catch (Exception es)
            {
                // Any exception from the business call, including data access errors, is reported
                // as 400 with only its message; the stack trace is not included in the response.
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest,
                    es.Message);
                return new BadCustomActionResult(_result);
            }

        }

        /// <summary>
        /// Same validate, call and wrap sequence as the advance payment action, applied to a
        /// RetentionPayment and AccountsBusiness.ApproveRetentionPayment.
        /// </summary>
        [Route("ApproveRetentionPayment")]
        [HttpPut]
        public async Task<IHttpActionResult> ApproveRetentionPayment(RetentionPayment apprRetpay)
        {

            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(
                    model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest,
                    errors);
                return new BadCustomActionResult(_result);
            }
            try
            {

                ResponseResult<string> Output;
               
                    AccountsBusiness Business = new AccountsBusiness();
                    // Approval and client update share the RetentionPayment body type, so only the
                    // route decides which business method runs.
                    Output = Business.ApproveRetentionPayment(apprRetpay);
                    return Ok(Output);
            }
            catch (Exception es)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest,
                    es.Message);
                return new BadCustomActionResult(_result);
            }

        }
        /// <summary>
        /// Takes the same RetentionPayment shape as the approval route but calls
        /// UpdateClientRetentionPayment; a body valid for one route binds equally for the other.
        /// </summary>
        [Route("UpdateClientRetentionPayment")]
        [HttpPut]
        public async Task<IHttpActionResult> UpdateClientRetentionPayment(RetentionPayment retPay)
        {

            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(
                    model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest,
                    errors);
                return new BadCustomActionResult(_result);
            }
            try
            {

                ResponseResult<string> Output;
               
                    AccountsBusiness Business = new AccountsBusiness();
                    Output = Business.UpdateClientRetentionPayment(retPay);
                    return Ok(Output);
            }
            catch (Exception es)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest,
                    es.Message);
                return new BadCustomActionResult(_result);
            }

        }

        /// <summary>
        /// Approves a hold payment by passing the bound HoldPayment to
        /// AccountsBusiness.ApproveHoldPayment, with the same 400 handling for invalid input or
        /// exceptions.
        /// </summary>
        [Route("ApproveHoldPayment")]
        [HttpPut]
        public async Task<IHttpActionResult> ApproveHoldPayment(HoldPayment apprHoldpay)
        {

            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(
                    model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest,
                    errors);
                return new BadCustomActionResult(_result);
            }
            try
            {

                ResponseResult<string> Output;
               
                    AccountsBusiness Business = new AccountsBusiness();
                    // Runs synchronously on the request thread; the action is declared async but
                    // awaits nothing here.
                    Output = Business.ApproveHoldPayment(apprHoldpay);
                    return Ok(Output);
            }
            catch (Exception es)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest,
                    es.Message);
                return new BadCustomActionResult(_result);
            }

        }

        /// <summary>
        /// Client-side update counterpart of ApproveHoldPayment, using the same HoldPayment body
        /// type and the same error envelope.
        /// </summary>
        [Route("UpdateClientHoldPayment")]
        [HttpPut]
        public async Task<IHttpActionResult> UpdateClientHoldPayment(HoldPayment holdPay)
        {

            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(
                    model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest,
                    errors);
                return new BadCustomActionResult(_result);
            }
            try
            {

                ResponseResult<string> Output;
             
                    AccountsBusiness Business = new AccountsBusiness();
                    Output = Business.UpdateClientHoldPayment(holdPay);
                    return Ok(Output);
            }
            catch (Exception es)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest,
                    es.Message);
                return new BadCustomActionResult(_result);
            }

        }

        /// <summary>
        /// Approves a general payment through AccountsBusiness.ApproveGeneralPayment; the response
        /// carries whatever string result the business layer produces.
        /// </summary>
        [Route("ApproveGeneralPayment")]
        [HttpPut]
        public async Task<IHttpActionResult> ApproveGeneralPayment(GeneralPayment apprGeneralpay)
        {

            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(
                    model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest,
                    errors);
                return new BadCustomActionResult(_result);
            }
            try
            {

                ResponseResult<string> Output;
               
                    AccountsBusiness Business = new AccountsBusiness();
                    Output = Business.ApproveGeneralPayment(apprGeneralpay);
                    return Ok(Output);
            }
            catch (Exception es)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest,
                    es.Message);
                return new BadCustomActionResult(_result);
            }

        }

        /// <summary>
        /// Its route has no "Client" segment, unlike the advance, retention and hold update routes,
        /// so callers must use the name exactly as declared.
        /// </summary>
        [Route("UpdateGeneralPayment")]
        [HttpPut]
        public async Task<IHttpActionResult> UpdateGeneralPayment(GeneralPayment generalPay)
        {

            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(
                    model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest,
                    errors);
                return new BadCustomActionResult(_result);
            }
            try
            {

                ResponseResult<string> Output;
              
                    AccountsBusiness Business = new AccountsBusiness();
                    // Shares the GeneralPayment body type with ApproveGeneralPayment; the business
                    // method chosen here is the only difference between the two actions.
                    Output = Business.UpdateGeneralPayment(generalPay);
                    return Ok(Output);
            }
            catch (Exception es)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest,
                    es.Message);
                return new BadCustomActionResult(_result);
            }

        }
        /// <summary>
        /// Approves an unsecured loan by passing the bound UnSecuredLoan to
        /// AccountsBusiness.ApproveLoan.
        /// </summary>
        [Route("ApproveLoan")]
        [HttpPut]
        public async Task<IHttpActionResult> ApproveLoan(UnSecuredLoan apprLoan)
        {

            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(
                    model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest,
                    errors);
                return new BadCustomActionResult(_result);
            }
            try
            {

                ResponseResult<string> Output;
              
                    AccountsBusiness Business = new AccountsBusiness();
                    Output = Business.ApproveLoan(apprLoan);
                    return Ok(Output);
            }
            catch (Exception es)
            {
                // Both failure paths in this action send 400 and differ only in the title text,
                // "Input Invalid" or "API Execution Failed", so clients must read the title to
                // tell them apart.
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest,
                    es.Message);
                return new BadCustomActionResult(_result);
            }

        }


    }
}
