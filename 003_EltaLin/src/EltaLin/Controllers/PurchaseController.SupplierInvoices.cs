/*
 * Exposes HTTP endpoints that hand lost or damaged item updates, supplier purchase order invoices
 * and daily issue items to PurchaseBusiness. Every action follows the same path. It first rejects
 * a request whose model binding failed, building one message from all binding errors. It then
 * creates a new PurchaseBusiness, calls the matching method and returns that method's
 * ResponseResult with status 200. Any exception is caught and returned with status 400. Failure
 * responses are built through the shared _customResult and stored in the controller's _result
 * field before they are returned.
 */
using EltaLin.BusinessLayer;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities;
using EltaLin.DataLayer;
using EltaLin.Helper;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Runtime.Serialization.Json;
using System.Threading.Tasks;
using System.Web;
using System.Web.Http;

namespace EltaLin.Controllers
{
    public partial class PurchaseController : ApiController
    {
        #region LostorDamagedAPI
        #region Gate
        #region SecurityDesk
        /// <summary>
        /// Removes a lost or damaged item record through PurchaseBusiness.DeleteLostDamagedItem and
        /// returns its result unchanged.
        /// </summary>
        [Route("DeleteLostDamagedItem"), HttpPut]
        public async Task<IHttpActionResult> DeleteLostDamagedItem(LostOrDamageItem LDdata)
        {
            // Checking ModelState here keeps badly bound input, such as a non-numeric value for a
            // number property, from reaching the business layer.
            if (!ModelState.IsValid)
            {
                // Flattens every error of every model key into one string as "key: text", joined
                // with ", ". When an error has no message, the text of its exception is used
                // instead. For example, two keys with one error each give "A: x, B: y".
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)));
                // Both a binding failure and a thrown exception use status 400. The first argument
                // tells the two apart: "Input Invalid" here, and "API Execution Failed" in the
                // catch block.
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, message);
                return new BadCustomActionResult(_result);
            }
            try
            {
                // A new business object is created for each request, so no business state is
                // carried between calls.
                PurchaseBusiness TI = new PurchaseBusiness();
                ResponseResult<string> result = TI.DeleteLostDamagedItem(LDdata);
                // Ok wraps the ResponseResult as it is. A failure reported inside the
                // ResponseResult still goes back with status 200, and only exceptions reach the
                // catch block.
                return Ok(result);
            }
            catch (Exception exception)
            {
                // Only the exception's message is sent back to the caller, not its stack trace or
                // inner exceptions.
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }
        #endregion
        #region Logistics
        /// <summary>
        /// Approves a batch of lost or damaged items given as LostDamagedData, using the same
        /// validation and error handling as the delete action above.
        /// </summary>
        [Route("ApproveLostDamagedItems"), HttpPut]
        public async Task<IHttpActionResult> ApproveLostDamagedItems(LostDamagedData LDdata)
        {
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, message);
                return new BadCustomActionResult(_result);
            }
            try
            {
                PurchaseBusiness TI = new PurchaseBusiness();
                // Approval is done entirely inside PurchaseBusiness, and this action only forwards
                // its result.
                ResponseResult<string> result = TI.ApproveLostDamagedItems(LDdata);
                return Ok(result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }
        #endregion
        #endregion
        #endregion

        #region SupplierPO API
        #region SupplierInvoiceInwardDock
        /// <summary>
        /// Checks a supplier PO invoice against budget before it is saved. It takes the same
        /// SupplierPOInvoice type as SaveSupplierPOInvoice and ApproveSupplierInvoice.
        /// </summary>
        [Route("CheckSuppleirInvoiceBudget"), HttpPost]
        public async Task<IHttpActionResult> CheckSuppleirInvoiceBudget(SupplierPOInvoice InvData)
        {
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, message);
                return new BadCustomActionResult(_result);
            }
            try
            {
                PurchaseBusiness TI = new PurchaseBusiness();
                // The outcome of the budget check comes back as a string inside the
                // ResponseResult, and this action does not inspect it.
                ResponseResult<string> result = TI.CheckSuppleirInvoiceBudget(InvData);
                return Ok(result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// Saves a supplier PO invoice through PurchaseBusiness.SaveSupplierPOInvoice. The budget
        /// check is a separate request, and this action does not call it.
        /// </summary>
        [Route("SaveSupplierPOInvoice"), HttpPost]
        public async Task<IHttpActionResult> SaveSupplierPOInvoice(SupplierPOInvoice InvData)
        {
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, message);
                return new BadCustomActionResult(_result);
            }
            try
            {
                PurchaseBusiness TI = new PurchaseBusiness();
                // Whatever validation PurchaseBusiness does on the invoice comes back in the
                // ResponseResult, not as a 400 from this action.
                ResponseResult<string> result = TI.SaveSupplierPOInvoice(InvData);
                return Ok(result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }
        #endregion
        #region SupplierInvoiceVerification
        /// <summary>
        /// Approves a supplier invoice using PUT, with the same SupplierPOInvoice shape that the
        /// save action accepts.
        /// </summary>
        [Route("ApproveSupplierInvoice"), HttpPut]
        public async Task<IHttpActionResult> ApproveSupplierInvoice(SupplierPOInvoice InvData)
        {
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, message);
                return new BadCustomActionResult(_result);
            }
            try
            {
                PurchaseBusiness TI = new PurchaseBusiness();
                // The approval result is passed through without change, in the same way as the
                // other actions.
                ResponseResult<string> result = TI.ApproveSupplierInvoice(InvData);
                return Ok(result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }
        #endregion
        #endregion

        #region DailyIssueSK API
        #region SKStock
        #endregion
        #region SKDI
        /// <summary>
        /// Saves the items of one DailyIssue through PurchaseBusiness.SaveIssueItems.
        /// </summary>
        [Route("SaveIssueItems"), HttpPost]
        public async Task<IHttpActionResult> SaveIssueItems(DailyIssue Item)
        {
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, message);
                return new BadCustomActionResult(_result);
            }
            try
            {
                PurchaseBusiness TI = new PurchaseBusiness();
                // Errors thrown while saving the items, including errors from the data layer below
                // PurchaseBusiness, end up in the catch block below.
                ResponseResult<string> result = TI.SaveIssueItems(Item);
                return Ok(result);
            }
            catch (Exception exception)
            {
                // As in every action here, the exception is turned into a 400 response rather than
                // allowed to escape as an unhandled server error.
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }
        #endregion
        #region SKDWLGrid
        #endregion
        #endregion
    }
}
