/*
 * Exposes HTTP endpoints for client purchase orders, client GST removal, sub-client updates,
 * invoice tax code lookup and client invoice saving, each a thin wrapper over one business-layer
 * call. Five of the six endpoints first check model binding; on errors they build one message
 * string, store a failure in the controller's _result field through _customResult, and return it
 * as a BadCustomActionResult with status 400. Valid input goes to a new AccountsBusiness, and its
 * return value is sent back unchanged with Ok. Any exception from that call becomes the same kind
 * of failure result, also with status 400, carrying only the exception message.
 */
using EltaLin.Helper;
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using EltaLin.BusinessLayer;
using EltaLin.DataLayer;
using EltaLin.BusinessLayer.DomainEntities;
using TalvaroTestApplication.Utilities;

namespace EltaLin.Controllers
{
    public partial class AccountsController : ApiController
    {
        //API for Client and New Amend PO
        [Route("AddNewPO")]
        [HttpPost]
        public async System.Threading.Tasks.Task<IHttpActionResult> AddNewPO(ClientNewAndAmendPO clientPo)
        {

            if (!ModelState.IsValid)
            {
                // Flattens every binding error into one string of "key: message" pairs joined by
                // ", ". For example, a missing field with message "Required" and a bad number with
                // an empty message give "clientPo.Qty: Required, clientPo.Rate: <exception text>".
                // The exception's message is used when the error has no text of its own.
                string errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                // "Input Invalid" marks a binding failure, and "API Execution Failed" marks an
                // exception from the business layer, so callers can tell the two apart even though
                // both use status 400.
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, errors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                // A new business object is created per call, so no business-layer state carries
                // over between requests through this controller.
                var accountsBusiness = new AccountsBusiness();
                var outputResult = accountsBusiness.AddNewPO(clientPo);

                // Whatever the business method returns is serialized as the 200 response body, so
                // its shape is defined entirely by AccountsBusiness.
                return Ok(outputResult);
            }
            catch (Exception exception)
            {
                // Every exception type, including ones that are not caused by the client, is
                // reported as 400, and only its Message is returned, without inner exceptions.
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }

        //To Save the entered data from client
        [Route("SaveAmendPO")]
        [HttpPost]
        public async System.Threading.Tasks.Task<IHttpActionResult> SaveAmendPO(ClientNewAndAmendPO clientPo)
        {

            if (!ModelState.IsValid)
            {
                string errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                     (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, errors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                var accountsBusiness = new AccountsBusiness();
                // Receives the same payload type as AddNewPO but goes to a different business
                // method, so how new and amended orders differ is decided there.
                var output = accountsBusiness.SaveAmendPO(clientPo);

                return Ok(output);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }

        //To Delete the Added GST - 29-07-2016 - Client Message
        [Route("DeleteClientGST")]
        [HttpPost]
        public async System.Threading.Tasks.Task<IHttpActionResult> DeleteClientGST(AddClient addClient)
        {

            if (!ModelState.IsValid)
            {
                string errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, errors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                var accountsBusiness = new AccountsBusiness();
                // The whole AddClient object is passed through, and the business method chooses
                // which of its fields identify the GST entry to remove.
                var outputResult = accountsBusiness.DeleteClientGST(addClient);

                return Ok(outputResult);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }

        //To Update the Data in Add Sub Cleint
        [Route("UpdateSubClientDetails")]
        [HttpPut]
        public async System.Threading.Tasks.Task<IHttpActionResult> UpdateSubClientDetails(AddSubClient addSubClient)
        {

            if (!ModelState.IsValid)
            {
                string errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, errors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                var bussClient = new AccountsBusiness();
                // This is the only endpoint here bound to PUT, so clients must use that verb for
                // this route.
                var output = bussClient.UpdateSubClientDetails(addSubClient);

                return Ok(output);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Unlike the other endpoints, this one has no model-state check, and its three query
        /// values reach the business layer as raw strings. Parsing and validating invdate is
        /// therefore left to GetClientInvTaxDCA.
        /// </summary>
        [Route("GetInvoiceTaxDCACodes")]
        [HttpGet]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetInvoiceTaxDCACodes(string CCCode, string TaxType, string invdate)
        {

            try
            {
                var accountsBusiness = new AccountsBusiness();
                var result = accountsBusiness.GetClientInvTaxDCA(CCCode, TaxType, invdate);

                return Ok(result);
            }
            catch (Exception exception)
            {
                // A malformed date or code that makes the business call throw ends up here as a
                // 400 carrying the exception message.
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }

        // To Save the entered details in the page
        [Route("SaveClientInvoiceCreation")]
        [HttpPost]
        public async System.Threading.Tasks.Task<IHttpActionResult> SaveClientInvoiceCreation(ClientInvoiceCreation clinetInv)
        {

            if (!ModelState.IsValid)
            {
                string errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, errors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                var accountsBusiness = new AccountsBusiness();
                // The bound invoice object is forwarded as is, and anything the business layer
                // returns, including a failure indicator, still goes back with status 200.
                var outputResult = accountsBusiness.SaveClientInvoiceCreation(clinetInv);

                return Ok(outputResult);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }
    }
}
