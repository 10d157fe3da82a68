/*
 * Exposes eight HTTP PUT endpoints that approve or update clients, sub-clients, client purchase
 * orders, amended purchase orders and bank accounts by passing the bound request body to the
 * accounts business layer. Every action runs the same two-stage flow: if model binding or
 * validation failed, it joins the errors into one message and returns a 400 failure result;
 * otherwise it calls one business method and returns its result with 200 OK. Any exception from
 * that call becomes a 400 failure result carrying the exception message. Each failure result is
 * stored in the shared _result field before being wrapped in a BadCustomActionResult.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;
using EltaLin.BusinessLayer;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.Helper;
using TalvaroTestApplication.Utilities;
using System.Web.Http.Description;
using EltaLin.BusinessLayer.Interfaces;




namespace EltaLin.Controllers
{

    public partial class AccountsController : ApiController
    {


        /// <summary>
        /// API 1: API to Approve Client
        /// </summary>
        /// <param name="apprClient"></param>
        /// <returns></returns>
        [Route("ApproveClient")]

        [HttpPut]
        public async Task<IHttpActionResult> ApproveClient(AddClient apprClient)
        {
            // Validation runs before any business call, so a body that failed binding or attribute
            // checks never reaches AccountsBusiness.
            if (!ModelState.IsValid)
            {
                // Flattens every error of every model-state entry into "key: message" pairs joined
                // by ", ". For example, keys apprClient.Name ("Required") and apprClient.Id (blank
                // message, bad JSON) give "apprClient.Name: Required, apprClient.Id: <exception
                // message>".
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                    ? error.Exception.Message : error.ErrorMessage)));
                // Both invalid input and execution failures use status 400; the joined error text
                // goes in as the detail argument.
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, errors);

                // The failure result is returned as the response body instead of Ok, so callers
                // tell success from failure by status code.
                return new BadCustomActionResult(_result);
            }

            // Only the business call is guarded, so validation failures above never reach this
            // catch.
            try
            {
                // A new AccountsBusiness is built for each call here, unlike
                // UpdateReturnedbankAcc, which uses the _accountsBusiness field.
                var accDetails = new AccountsBusiness();
                var result = accDetails.ApproveClient(apprClient);
                // Whatever object the business layer returns is serialized as-is with status 200;
                // its shape is set by AccountsBusiness.
                return Ok(result);

            }
            catch (Exception ex)
            {
                // The raw exception message is sent back to the client as the failure detail;
                // nothing is logged on this path.
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);

                return new BadCustomActionResult(_result);

            }

        }

        /// <summary>
        /// API 4: API to Approve SubClient
        /// </summary>
        /// <param name="apprSubclient"></param>
        /// <returns></returns>
        [Route("ApproveSubClient")]

        [HttpPut]
        public async Task<IHttpActionResult> ApproveSubClient(AddSubClient apprSubclient)
        {
            // Same validation gate as ApproveClient, applied to the AddSubClient body.
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                    ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, errors);

                return new BadCustomActionResult(_result);
            }

            try
            {
                var accDetails = new AccountsBusiness();
                // Sub-client approval goes through its own business method; its result is returned
                // unchanged.
                var result = accDetails.ApproveSubClient(apprSubclient);
                return Ok(result);

            }
            catch (Exception ex)
            {
                // Any failure in sub-client approval is reported as 400 with the exception text.
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);

                return new BadCustomActionResult(_result);

            }

        }

        /// <summary>
        /// API 7: API to Approve client po
        /// </summary>
        /// <param name="apprClientPO"></param>
        /// <returns></returns>
        [Route("ApproveClientPO")]

        [HttpPut]
        public async Task<IHttpActionResult> ApproveClientPO(ClientNewAndAmendPO apprClientPO)
        {
            // ClientNewAndAmendPO is validated once here and shared by four actions, so changing
            // its validation rules affects all of them.
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                    ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, errors);

                return new BadCustomActionResult(_result);
            }

            try
            {
                var accDetails = new AccountsBusiness();
                // Routes the PO body to approval; UpdateClientPO takes the same type, so the route
                // alone decides whether a PO is approved or updated.
                var result = accDetails.ApproveClientPO(apprClientPO);
                return Ok(result);

            }
            catch (Exception ex)
            {
                // Exceptions from PO approval become a 400 failure result.
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);

                return new BadCustomActionResult(_result);

            }

        }


        /// <summary>
        /// API 8: API to update client PO
        /// </summary>
        /// <param name="clientPo"></param>
        /// <returns></returns>
        [Route("UpdateClientPO")]
        [HttpPut]
        public async Task<IHttpActionResult> UpdateClientPO(ClientNewAndAmendPO clientPo)
        {
            // Same validation gate, applied to the purchase order being updated.
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                    ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, errors);

                return new BadCustomActionResult(_result);
            }

            try
            {
                var accDetails = new AccountsBusiness();
                // Passes the same ClientNewAndAmendPO type to the update method instead of the
                // approval method.
                var result = accDetails.UpdateClientPO(clientPo);
                return Ok(result);

            }
            catch (Exception ex)
            {
                // Update failures are reported the same way as approval failures, so a caller
                // cannot tell them apart by status code.
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);

                return new BadCustomActionResult(_result);

            }

        }

        /// <summary>
        /// API 11: API to Approve client Po Amend
        /// </summary>
        /// <param name="apprAmendPO"></param>
        /// <returns></returns>
        [Route("ApproveClientPOAmend")]

        [HttpPut]
        public async Task<IHttpActionResult> ApproveClientPOAmend(ClientNewAndAmendPO apprAmendPO)
        {
            // Amended PO approval also takes ClientNewAndAmendPO, so the same model-state checks
            // apply to amendments.
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                    ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, errors);

                return new BadCustomActionResult(_result);
            }

            try
            {
                var accDetails = new AccountsBusiness();
                // Sends the amendment to the approval method; UpdateAmendPO sends the same type to
                // the update method.
                var result = accDetails.ApproveClientPOAmend(apprAmendPO);
                return Ok(result);

            }
            catch (Exception ex)
            {
                // Failures in amendment approval return 400 with the exception message.
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);

                return new BadCustomActionResult(_result);

            }

        }


        /// <summary>
        /// API 12: API to Update AmendPO
        /// </summary>
        /// <param name="clientPo"></param>
        /// <returns></returns>
        [Route("UpdateAmendPO")]
        [HttpPut]
        public async Task<IHttpActionResult> UpdateAmendPO(ClientNewAndAmendPO clientPo)
        {
            // Same validation gate for an amendment being updated.
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                    ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, errors);

                return new BadCustomActionResult(_result);
            }

            try
            {
                var accDetails = new AccountsBusiness();
                // Calls the amendment update method with the validated body.
                var result = accDetails.UpdateAmendPO(clientPo);
                return Ok(result);

            }
            catch (Exception ex)
            {
                // Update-amendment failures are reported like every other action in this class.
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);

                return new BadCustomActionResult(_result);

            }

        }

        /// <summary>
        /// API 15:  API to Approve BankAccounts
        /// </summary>
        /// <param name="apprBankAcc"></param>
        /// <returns></returns>
        [Route("ApproveBankAccounts")]

        [HttpPut]
        public async Task<IHttpActionResult> ApproveBankAccounts(AddBankDetails apprBankAcc)
        {
            // The AddBankDetails body is validated here; UpdateReturnedbankAcc takes the same type
            // and runs the same check.
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                    ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, errors);

                return new BadCustomActionResult(_result);
            }

            try
            {
                var accDetails = new AccountsBusiness();
                // Bank account approval goes through a fresh AccountsBusiness instance like the
                // other approval actions.
                var result = accDetails.ApproveBankAccounts(apprBankAcc);
                return Ok(result);

            }
            catch (Exception ex)
            {
                // Approval failures return 400 without being logged.
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);

                return new BadCustomActionResult(_result);

            }

        }


        /// <summary>
        /// APi 16: API to update Bank Account after returning for correction.
        /// </summary>
        /// <param name="updateBank"></param>
        /// <returns></returns>
        [Route("UpdateReturnedbankAcc")]

        [HttpPut]
        public async Task<IHttpActionResult> UpdateReturnedbankAcc(AddBankDetails updateBank)
        {
            // Same validation gate for a bank account that was sent back for correction.
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                    ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, errors);

                return new BadCustomActionResult(_result);
            }

            try
            {
                // Unlike the other actions, this one uses the _accountsBusiness field rather than
                // creating a new AccountsBusiness.
                var result = _accountsBusiness.UpdateReturnedbankAcc(updateBank);
                return Ok(result);

            }
            catch (Exception ex)
            {
                // The failure result is built before logging, so _result is already set when the
                // log call runs.
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                // The only action that logs its exception; the source name is _controller plus a
                // fixed label. If this call throws, that exception escapes the catch and the
                // failure result is not returned.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "UpdateSubDCA");

                // Returns the same 400 failure shape as the other actions, so logging does not
                // change the response.
                return new BadCustomActionResult(_result);

            }

        }
    }
}
