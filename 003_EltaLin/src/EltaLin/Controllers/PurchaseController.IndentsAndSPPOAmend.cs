/*
 * Exposes HTTP endpoints that pass SPPOAmend and Indent payloads to PurchaseBusiness and return
 * its ResponseResult. Every action follows the same path. It first rejects the request when model
 * binding or validation recorded errors. Otherwise it calls one business method and wraps the
 * result in a 200 response, and any thrown exception becomes a BadRequest failure result. Failure
 * results are written to the shared _result member before being returned, so every action on the
 * instance overwrites it. Most actions build a fresh PurchaseBusiness per request, but
 * VerifyIndentCreationGrid uses the _purchaseBusiness member and is also the only action that logs
 * exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Description;
using EltaLin.BusinessLayer;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.Interfaces;
using TalvaroTestApplication.Utilities;
using EltaLin.Helper;
using EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities;

namespace EltaLin.Controllers
{
    public partial class PurchaseController : ApiController
    {
        #region SPPOAmend

        /// <summary>
        /// Posts an amendment so that PurchaseBusiness can check its descriptions; the string
        /// inside the returned ResponseResult comes straight from that check, and the action adds
        /// nothing to it.
        /// </summary>
        [Route("CheckSPPOAmendDescriptions")]
        [HttpPost]
        public async Task<IHttpActionResult> CheckSPPOAmendDescriptions(SPPOAmend sppoData)
        {
            // ModelState holds the errors from binding the request body into SPPOAmend, so this
            // gate runs before any business call is made.
            if (!ModelState.IsValid)
            {
                // Flattens every error of every key into one line: keys A and B with one error
                // each give "A: first, B: second". When ErrorMessage is blank, the error came from
                // an exception such as a failed conversion, so that exception's message is used
                // instead.
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)
                ));

                // Validation failures and execution failures both report status 400, so only the
                // "Input Invalid" label tells the caller which one happened.
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, message);
                return new BadCustomActionResult(_result);
            }

            try
            {
                // The method is marked async but awaits nothing, so this business call runs
                // synchronously on the request thread.
                PurchaseBusiness pb = new PurchaseBusiness();
                ResponseResult<string> result = pb.CheckSPPOAmendDescriptions(sppoData);
                // A business-level failure still returns HTTP 200 here, because the ResponseResult
                // is passed through unchanged; only thrown exceptions reach the 400 path below.
                return Ok(result);
            }
            catch (Exception ex)
            {
                // The raw exception message goes back to the caller as the failure detail, and
                // nothing is logged on this path.
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Creates a new amendment from the posted SPPOAmend; validation and error handling match
        /// CheckSPPOAmendDescriptions, so only the business call differs.
        /// </summary>
        [Route("SaveNewSPPOAmend")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveNewSPPOAmend(SPPOAmend sppoData)
        {
            if (!ModelState.IsValid)
            {
                // Same error flattening as above, giving one comma-separated "key: message" line
                // for the failure result.
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)
                ));

                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, message);
                return new BadCustomActionResult(_result);
            }

            try
            {
                PurchaseBusiness pb = new PurchaseBusiness();
                // Whatever PurchaseBusiness.SaveNewSPPOAmend reports, including its own failure
                // status, is returned with HTTP 200.
                ResponseResult<string> result = pb.SaveNewSPPOAmend(sppoData);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Approval goes through PUT with the same SPPOAmend shape used for creation; which fields
        /// it reads is decided by PurchaseBusiness.ApproveSPPOAmemd.
        /// </summary>
        [Route("ApproveSPPOAmemd")]
        [HttpPut]
        public async Task<IHttpActionResult> ApproveSPPOAmemd(SPPOAmend apprSPPOAmend)
        {
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)
                ));

                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, message);
                return new BadCustomActionResult(_result);
            }

            try
            {
                PurchaseBusiness pb = new PurchaseBusiness();
                // A new PurchaseBusiness is built for this single call, so no business-layer state
                // carries over from earlier requests on this controller.
                ResponseResult<string> result = pb.ApproveSPPOAmemd(apprSPPOAmend);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Update also binds a full SPPOAmend from the body over PUT and returns the business
        /// layer's string result as it is.
        /// </summary>
        [Route("UpdateSPPOAmemd")]
        [HttpPut]
        public async Task<IHttpActionResult> UpdateSPPOAmemd(SPPOAmend upSPPOAmend)
        {
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)
                ));

                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, message);
                return new BadCustomActionResult(_result);
            }

            try
            {
                PurchaseBusiness pb = new PurchaseBusiness();
                // Only exceptions thrown by UpdateSPPOAmemd are turned into a 400 response; any
                // failure it reports in its result still goes out as 200.
                ResponseResult<string> result = pb.UpdateSPPOAmemd(upSPPOAmend);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        #endregion

        /// <summary>API to save the article information of an indent.
        /// </summary> 
        /// <response code="200">OK</response>
        /// <capability>Call this API for Enter the every article information for each code.</capability>
        [Route("SaveIndentItems")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveIndentItems(Indent Item)
        {
            // The Indent body here carries the article lines, and its binding errors are gathered
            // the same way as for the amendment actions.
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)
                ));

                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, message);
                return new BadCustomActionResult(_result);
            }

            try
            {
                PurchaseBusiness pb = new PurchaseBusiness();
                // The saved-items outcome is whatever string PurchaseBusiness.SaveIndentItems
                // places in its ResponseResult.
                ResponseResult<string> result = pb.SaveIndentItems(Item);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>API to delete article information with indent id. 
        /// </summary> 
        /// <response code="200">OK</response>
        /// <capability>To Delete the Indent infomation</capability>
        [Route("DeleteIndentItem")]
        [HttpPost]
        public async Task<IHttpActionResult> DeleteIndentItem(Indent Ind)
        {
            // Deletion uses POST rather than DELETE, so the identifying Indent is read from the
            // request body.
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)
                ));

                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, message);
                return new BadCustomActionResult(_result);
            }

            try
            {
                PurchaseBusiness pb = new PurchaseBusiness();
                // Success or failure of the delete is reported through the returned
                // ResponseResult; only exceptions switch the response to 400.
                ResponseResult<string> result = pb.DeleteIndentItem(Ind);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>API to SaveIndent. 
        /// </summary> 
        /// <response code="200">OK</response>
        /// <capability>To save and update the Indent information</capability>
        [Route("SaveIndent")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveIndent(Indent Ind)
        {
            // SaveIndent and SaveIndentCSK accept the same Indent type and differ only in which
            // business method they call.
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)
                ));

                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, message);
                return new BadCustomActionResult(_result);
            }

            try
            {
                PurchaseBusiness pb = new PurchaseBusiness();
                // Whether this call inserts or updates is decided inside
                // PurchaseBusiness.SaveIndent; the action just forwards the whole Indent.
                ResponseResult<string> result = pb.SaveIndent(Ind);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>API to SaveIndentCSK. 
        /// </summary> 
        /// <response code="200">OK</response>
        /// <capability>To save and update the Indent information</capability>
        [Route("SaveIndentCSK")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveIndentCSK(Indent Ind)
        {
            // Its validation and exception handling are identical to SaveIndent, so a change to
            // one usually needs the same change in the other.
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)
                ));

                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, message);
                return new BadCustomActionResult(_result);
            }

            try
            {
                PurchaseBusiness pb = new PurchaseBusiness();
                // Routes the same Indent payload to the separate SaveIndentCSK business method.
                ResponseResult<string> result = pb.SaveIndentCSK(Ind);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>API to Get all data whatever the indent is created. 
        /// </summary> 
        /// <response code="200">OK</response>
        /// <capability>To get all the infomation of the Indents which were added.</capability>
        [Route("VerifyIndentCreationGrid")]
        [HttpGet]
        public async Task<IHttpActionResult> VerifyIndentCreationGrid(string Roleid, string Created, string Userid)
        {
            // For this GET the three arguments come from the query string, and the check below
            // still formats any recorded errors the same way.
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)
                ));

                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, message);
                return new BadCustomActionResult(_result);
            }

            try
            {
                // Unlike the other actions, this one reuses the controller's _purchaseBusiness
                // member instead of creating one per call. It returns a list of Indent rows
                // wrapped in ResponseResult, passing Roleid, Created and Userid through unchanged.
                ResponseResult<List<Indent>> result = _purchaseBusiness.VerifyIndentCreationGrid(Roleid, Created, Userid);
                return Ok(result);
            }
            catch (Exception ex)
            {
                // The failure result is set before logging, so the response content does not
                // depend on the log call.
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                // This is the only action that logs; the last argument joins _controller with the
                // action name, so the entry records where the exception came from.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "VerifyIndentCreationGrid");
                return new BadCustomActionResult(_result);
            }
        }
    }
}
