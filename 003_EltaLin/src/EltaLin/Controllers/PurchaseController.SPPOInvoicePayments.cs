/*
 * Exposes HTTP endpoints on the purchase controller for approving and updating SPPO invoices,
 * saving invoice, advance, retention and hold payments, and approving vendor payments. Each of the
 * seven actions runs the same steps. It checks the model binding state, and if binding failed it
 * joins the errors into one message and returns a 400 failure result. Otherwise it creates a new
 * PurchaseBusiness, passes the bound object to the business method of the same name, and returns
 * that method's result through Ok. Any exception from that call becomes a 400 failure carrying the
 * exception message. The actions share the controller's _result and _customResult fields,
 * assigning _result just before returning it.
 */
using System;

using System.Linq;

using System.Web.Http;
using System.Threading.Tasks;
using EltaLin.Helper;
using EltaLin.BusinessLayer;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities;


namespace EltaLin.Controllers
{
    public partial class PurchaseController : ApiController
    {

        /// <summary>
        /// PUT endpoint that binds the request body to an SPPOInvoice and sends it to the business
        /// approval step.
        /// </summary>
        [Route("ApproveSPPOInvoice")]
        [HttpPut]
        public async Task<IHttpActionResult> ApproveSPPOInvoice(SPPOInvoice InvData)
        {
            if (!ModelState.IsValid)
            {
                // Flattens every binding error into one string. Each error is written as "key:
                // text", using ErrorMessage unless it is blank, in which case the exception's
                // message is used. The parts are joined with ", ", so two errors on Amount and one
                // on Date give "Amount: a, Amount: b, Date: c".
                var message = string.Join(", ", ModelState
                                          .SelectMany(model => model.Value.Errors,
                                                      (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ?
                                                      error.Exception.Message :
                                                      error.ErrorMessage)));
                // The "Input Invalid" label separates binding failures from the "API Execution
                // Failed" label used after an exception, even though both carry status 400.
                _result = _customResult.GetFailureResult("Input Invalid", 400, message);
                return new BadCustomActionResult(_result);
            }

            try
            {
                // A new business object is made for each request, so no business-layer instance
                // state carries over between calls.
                PurchaseBusiness _purchasebusiness = new PurchaseBusiness();
                var responseResult = _purchasebusiness.ApproveSPPOInvoice(InvData);
                // The returned object is not inspected here, so whatever it reports reaches the
                // client in a 200 response.
                return Ok(responseResult);
            }
            catch (Exception ex)
            {
                // Every exception type is caught and only its Message is passed on, so the stack
                // trace and inner exceptions do not reach the client.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }


        /// <summary>
        /// PUT endpoint with the same validation and error handling as approval, but it sends the
        /// invoice to the business update method.
        /// </summary>
        [Route("UpdateSPPOInvoice")]
        [HttpPut]
        public async Task<IHttpActionResult> UpdateSPPOInvoice(SPPOInvoice InvData)
        {
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState
                                          .SelectMany(model => model.Value.Errors,
                                                      (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ?
                                                      error.Exception.Message :
                                                      error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, message);
                return new BadCustomActionResult(_result);
            }

            try
            {
                PurchaseBusiness _purchasebusiness = new PurchaseBusiness();
                // The bound SPPOInvoice is passed as received, with no changes in the controller.
                var responseResult = _purchasebusiness.UpdateSPPOInvoice(InvData);
                return Ok(responseResult);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }


        /// <summary>
        /// POST endpoint that records a payment against an SPPO invoice, with the body bound to
        /// SPPOInvoicePayment.
        /// </summary>
        [Route("SaveNewSPPOInvoicePayment")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveNewSPPOInvoicePayment(SPPOInvoicePayment payData)
        {
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState
                                          .SelectMany(model => model.Value.Errors,
                                                      (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ?
                                                      error.Exception.Message :
                                                      error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, message);
                return new BadCustomActionResult(_result);
            }

            try
            {
                PurchaseBusiness _purchasebusiness = new PurchaseBusiness();
                // The business layer decides how the payment is stored and what the response
                // holds, and that object is returned unchanged.
                var responseResult = _purchasebusiness.SaveNewSPPOInvoicePayment(payData);
                return Ok(responseResult);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Uses the same SPPOInvoicePayment body type as the invoice payment route. Only the
        /// business method called, the advance-payment save, differs.
        /// </summary>
        [Route("SaveNewSPPOAdvancePayment")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveNewSPPOAdvancePayment(SPPOInvoicePayment payData)
        {
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState
                                          .SelectMany(model => model.Value.Errors,
                                                      (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ?
                                                      error.Exception.Message :
                                                      error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, message);
                return new BadCustomActionResult(_result);
            }

            try
            {
                PurchaseBusiness _purchasebusiness = new PurchaseBusiness();
                // Any failure inside the advance-payment save comes back through the catch below
                // as a 400 with the exception message.
                var responseResult = _purchasebusiness.SaveNewSPPOAdvancePayment(payData);
                return Ok(responseResult);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }


        /// <summary>
        /// POST endpoint for retention payments. Its input type and validation are the same as the
        /// other payment routes, and the business method alone selects the retention handling.
        /// </summary>
        [Route("SaveNewSPPORetentionPayment")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveNewSPPORetentionPayment(SPPOInvoicePayment payData)
        {
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState
                                          .SelectMany(model => model.Value.Errors,
                                                      (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ?
                                                      error.Exception.Message :
                                                      error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, message);
                return new BadCustomActionResult(_result);
            }

            try
            {
                PurchaseBusiness _purchasebusiness = new PurchaseBusiness();
                // The result passes straight through Ok, so the response shape is whatever the
                // retention-save method returns.
                var responseResult = _purchasebusiness.SaveNewSPPORetentionPayment(payData);
                return Ok(responseResult);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }


        /// <summary>
        /// POST endpoint for hold payments, handled like the other payment saves with its own
        /// business method.
        /// </summary>
        [Route("SaveNewSPPOHoldPayment")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveNewSPPOHoldPayment(SPPOInvoicePayment payData)
        {
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState
                                          .SelectMany(model => model.Value.Errors,
                                                      (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ?
                                                      error.Exception.Message :
                                                      error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, message);
                return new BadCustomActionResult(_result);
            }

            try
            {
                PurchaseBusiness _purchasebusiness = new PurchaseBusiness();
                // Exceptions thrown here are turned into the shared failure result instead of
                // escaping the action.
                var responseResult = _purchasebusiness.SaveNewSPPOHoldPayment(payData);
                return Ok(responseResult);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }


        /// <summary>
        /// PUT endpoint that approves a vendor payment. It takes an SPPOInvoicePayment, so the same
        /// body shape used to save payments is sent back to approve them.
        /// </summary>
        [Route("ApproveVendorPayment")]
        [HttpPut]
        public async Task<IHttpActionResult> ApproveVendorPayment(SPPOInvoicePayment apprVendor)
        {
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState
                                          .SelectMany(model => model.Value.Errors,
                                                      (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ?
                                                      error.Exception.Message :
                                                      error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, message);
                return new BadCustomActionResult(_result);
            }

            try
            {
                PurchaseBusiness _purchasebusiness = new PurchaseBusiness();
                // Approval is delegated entirely to the business layer, and the controller adds no
                // checks beyond model binding.
                var responseResult = _purchasebusiness.ApproveVendorPayment(apprVendor);
                return Ok(responseResult);
            }
            catch (Exception ex)
            {
                // Same failure path as the other actions: _result is overwritten with a 400
                // carrying the exception message and then returned.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }
    }
}
