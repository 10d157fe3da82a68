/*
 * Exposes five Web API endpoints for client invoice receivables, cost centers, retention payments
 * and hold payments. Each one checks model binding, passes the bound body to a new
 * AccountsBusiness method of the same name, and returns that method's result in an Ok response.
 * Invalid input and any thrown exception both become a custom failure result with status 400. That
 * result is stored in the _result field before it is wrapped in a BadCustomActionResult.
 */
using EltaLin.BusinessLayer;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.Helper;
using System;
using System.Linq;
using System.Web.Http;
using System.Threading.Tasks;

namespace EltaLin.Controllers
{
    public partial class AccountsController : ApiController
    {

        [Route("SaveClientInvoiceRecievable")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveClientInvoiceRecievable([FromBody]ClientRecievables clinetRec)
        {
            // Binding and validation errors are all gathered into one comma-separated string of
            // "key: message" pairs. When an error has a blank ErrorMessage, the exception's
            // message is used instead. For example, a key "clinetRec.Amount" whose error carries
            // only a conversion exception yields "clinetRec.Amount: " followed by that exception's
            // text.
            if (!ModelState.IsValid)
            {
                var messages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                // The business layer is never called when validation fails, so nothing is saved.
                // The client gets the 400 result with the joined messages.
                _result = _customResult.GetFailureResult("Input Invalid", 400, messages);
                return new BadCustomActionResult(_result);
            }
            try
            {
                // A fresh AccountsBusiness is built for each request. Whatever it returns is
                // serialized unchanged in a 200 response.
                var reports = new AccountsBusiness();
                var result = reports.SaveClientInvoiceRecievable(clinetRec);
                return Ok(result);
            }
            catch (Exception ex)
            {
                // Any exception is caught, including one from the business layer. Only its message
                // reaches the caller, always with the same 400 code, so server faults and bad data
                // look alike.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }

        }

        /// <summary>
        /// This is a PUT that reuses the AddCostCenter shape as the update payload. Validation and
        /// error handling match the save endpoints.
        /// </summary>
        [Route("UpdateCostCenter")]
        [HttpPut]
        public async Task<IHttpActionResult> UpdateCostCenter([FromBody] AddCostCenter updateCostCenter)
        {
            if (!ModelState.IsValid)
            {
                var messages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, messages);
                return new BadCustomActionResult(_result);
            }
            try
            {
                var reports = new AccountsBusiness();
                var result = reports.UpdateCostCenter(updateCostCenter);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }

        }

        /// <summary>
        /// This takes the same AddCostCenter body as UpdateCostCenter and differs only in calling
        /// UpdateCCStatus. Callers choose the operation by route, not by payload.
        /// </summary>
        [Route("UpdateCCStatus")]
        [HttpPut]
        public async Task<IHttpActionResult> UpdateCCStatus([FromBody] AddCostCenter updateCostCenter)
        {
            if (!ModelState.IsValid)
            {
                var messages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, messages);
                return new BadCustomActionResult(_result);
            }
            try
            {
                var reports = new AccountsBusiness();
                var result = reports.UpdateCCStatus(updateCostCenter);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }

        }


        /// <summary>
        /// The RetentionPayment body is validated, then handed to SaveClientRetentionPayment.
        /// Success returns its result.
        /// </summary>
        [Route("SaveClientRetentionPayment")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveClientRetentionPayment([FromBody] RetentionPayment retPay)
        {
            if (!ModelState.IsValid)
            {
                var messages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, messages);
                return new BadCustomActionResult(_result);
            }
            try
            {
                var reports = new AccountsBusiness();
                var result = reports.SaveClientRetentionPayment(retPay);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }

        }


        /// <summary>
        /// Hold payments follow the same validate, call, wrap flow. A failure at any step returns
        /// the 400 custom result.
        /// </summary>
        [Route("SaveClientHoldPayment")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveClientHoldPayment([FromBody] HoldPayment holdPay)
        {
            if (!ModelState.IsValid)
            {
                var messages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, messages);
                return new BadCustomActionResult(_result);
            }
            try
            {
                var reports = new AccountsBusiness();
                var result = reports.SaveClientHoldPayment(holdPay);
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
