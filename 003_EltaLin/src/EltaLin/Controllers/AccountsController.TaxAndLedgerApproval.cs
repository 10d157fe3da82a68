/*
 * Serves the account verification endpoints: approving GST and general taxes, master groups, sub
 * groups and ledgers, reading ledger verification data, and saving miscellaneous entries. Every
 * action follows the same path: check ModelState, create a new AccountsBusiness, pass it the bound
 * input, and return its result through Ok. Both failure paths write a failure object into the
 * shared _result field and return it in a BadCustomActionResult with code 400. The actions are
 * declared async but await nothing, so each runs to completion on the request thread and hands
 * back an already finished task.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using EltaLin.BusinessLayer;
using EltaLin.Helper;
using EltaLin.BusinessLayer.DomainEntities;
using Newtonsoft.Json.Linq;

namespace EltaLin.Controllers
{
    public partial class AccountsController : ApiController
    {
        #region Verification Processing

        #region Taxes
        /// <summary>
        /// PUT action that approves a GST tax record. It never gets to the business layer when
        /// binding or validation of the CreateTaxes body fails.
        /// </summary>
        [Route("ApproveTaxGST"), HttpPut]
        public async System.Threading.Tasks.Task<IHttpActionResult> ApproveTaxGST(CreateTaxes apprGst)
        {
            if (!ModelState.IsValid)
            {
                // Flattens every ModelState entry into "key: message" pairs joined by ", ". When a
                // validation error has no ErrorMessage, which is the case for binding failures
                // such as malformed JSON, the message of the attached exception is used instead.
                // For example, errors on apprGst.Rate and apprGst.Name give "apprGst.Rate: msg1,
                // apprGst.Name: msg2".
                var validationErrors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)));
                // Input problems are reported as 400 with the "Input Invalid" label, so callers
                // can tell them apart from execution failures.
                _result = _customResult.GetFailureResult("Input Invalid", 400, validationErrors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                // A fresh business object is built on each call, so no business-layer state
                // carries over between requests through this controller.
                AccountsBusiness objaccount = new AccountsBusiness();
                var result = objaccount.ApproveTaxGST(apprGst);
                return Ok(result);
            }
            catch (Exception ex)
            {
                // Any exception thrown while approving is turned into a 400 "API Execution Failed"
                // response that carries only ex.Message. It does not surface as an unhandled 500.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Uses the same CreateTaxes shape as the GST action. Only the business method it calls is
        /// different, so any change to input validation on that type affects both endpoints.
        /// </summary>
        [Route("ApproveTaxGeneral"), HttpPut]
        public async System.Threading.Tasks.Task<IHttpActionResult> ApproveTaxGeneral(CreateTaxes apprGeneraltax)
        {
            if (!ModelState.IsValid)
            {
                var validationErrors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, validationErrors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness objaccount = new AccountsBusiness();
                var result = objaccount.ApproveTaxGeneral(apprGeneraltax);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }
        #endregion

        #region GROUP VERIFICATION

        /// <summary>
        /// PUT action that approves a master group. It validates the MasterGroup body before any
        /// call to the business layer.
        /// </summary>
        [Route("ApproveMasterGroup"), HttpPut]
        public async System.Threading.Tasks.Task<IHttpActionResult> ApproveMasterGroup(MasterGroup apprMastergroup)
        {
            if (!ModelState.IsValid)
            {
                var validationErrors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, validationErrors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness objaccount = new AccountsBusiness();
                // Whatever object the business layer returns is serialized as-is in the 200
                // response. No mapping happens here.
                var result = objaccount.ApproveMasterGroup(apprMastergroup);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }
        #endregion

        #region SUB GROUP VERIFICATION

        /// <summary>
        /// PUT action that approves a sub group, following the same validate, delegate and catch
        /// sequence as the group action above.
        /// </summary>
        [Route("ApproveSubGroup"), HttpPut]
        public async System.Threading.Tasks.Task<IHttpActionResult> ApproveSubGroup(SubGroup apprsubgroup)
        {
            if (!ModelState.IsValid)
            {
                var validationErrors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, validationErrors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness objaccount = new AccountsBusiness();
                var result = objaccount.ApproveSubGroup(apprsubgroup);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }
        #endregion

        #region CHILD GROUP
        #endregion

        #region LEDGER
        /// <summary>
        /// GET action that returns ledger verification details for the given Roleid. Roleid is
        /// bound from the request URI as a plain string and is handed to the business layer without
        /// any checks here.
        /// </summary>
        [Route("GetVerificationLedgerDetails"), HttpGet]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetVerificationLedgerDetails(string Roleid)
        {
            if (!ModelState.IsValid)
            {
                var validationErrors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, validationErrors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness objaccount = new AccountsBusiness();

                // Filtering by role, and handling of an empty or unknown Roleid, is left entirely
                // to AccountsBusiness.GetVerificationLedgerDetails.
                var result = objaccount.GetVerificationLedgerDetails(Roleid);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// GET action that looks up one ledger for verification by its integer LedgerId taken from
        /// the request URI.
        /// </summary>
        [Route("GetVerificationLedgerbyId"), HttpGet]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetVerificationLedgerbyId(int LedgerId)
        {
            if (!ModelState.IsValid)
            {
                var validationErrors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, validationErrors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness objaccount = new AccountsBusiness();

                // The ledger id is passed through unchanged. Zero, negative or unknown ids are not
                // rejected here, so what comes back for them depends on the business layer.
                var result = objaccount.GetVerificationLedgerbyId(LedgerId);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// PUT action that approves a ledger. It takes a LedgerCreation body, the same input shape
        /// that ledger creation uses.
        /// </summary>
        [Route("ApproveLedger"), HttpPut]
        public async System.Threading.Tasks.Task<IHttpActionResult> ApproveLedger(LedgerCreation apprLedger)
        {
            if (!ModelState.IsValid)
            {
                var validationErrors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, validationErrors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness objaccount = new AccountsBusiness();
                // The business layer's return value becomes the response body. Errors it raises
                // are caught below and reported as 400.
                var result = objaccount.ApproveLedger(apprLedger);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }



        #endregion
        #endregion

        /// <summary>
        /// POST action that saves a Miscellaneous record. The route is Savemiscellaneous, but the
        /// business method it calls is Savemisc.
        /// </summary>
        [Route("Savemiscellaneous"), HttpPost]
        public async System.Threading.Tasks.Task<IHttpActionResult> Savemiscellaneous(Miscellaneous newmiscellaneousdetails)
        {
            if (!ModelState.IsValid)
            {
                var validationErrors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, validationErrors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness objaccount = new AccountsBusiness();
                // Saving goes through the same single business call as the approvals. Nothing here
                // checks for duplicates, so that is up to AccountsBusiness.Savemisc.
                var result = objaccount.Savemisc(newmiscellaneousdetails);
                return Ok(result);
            }
            catch (Exception ex)
            {
                // Just as in the approval actions, a failed save is reported as 400 with the
                // exception message rather than a server error code.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }
     
    }
}
