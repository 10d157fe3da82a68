/*
 * Exposes HTTP endpoints for daily issues, multi-line transfer receipts, purchase-order closing
 * and expiry, bank statements, vendor payments, and TDS and GST reports. Each endpoint passes its
 * query or body values unchanged to the purchase business layer. Every action follows the same
 * path. Model-state errors are flattened into one string and returned as a 400 failure. Otherwise
 * the business call runs inside a try block and its ResponseResult is returned through Ok, and any
 * exception becomes a 400 failure carrying the exception's message. Some actions build a new
 * PurchaseBusiness per request while others use the _purchaseBusiness field, and exactly the ones
 * using the field also log the exception through _logHelper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;

using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer;
using System.Web.Http.Description;
using EltaLin.BusinessLayer.Interfaces;
using EltaLin.Helper;
using EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities;

using System.Web;
using System.Xml.Serialization;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using Newtonsoft.Json;
using System.Security.Cryptography;


namespace EltaLin.Controllers
{
    /// <summary>
    /// Purchase Controller
    /// </summary>
    public partial class PurchaseController : ApiController
    {
        /// <summary>
        /// Takes a DailyIssue from the request body and hands it to
        /// PurchaseBusiness.DeleteDailyIssueItems. The returned ResponseResult&lt;string&gt; is
        /// sent with status 200 whatever it reports, so a business-level refusal reaches the caller
        /// as a successful HTTP call; only an exception takes the 400 path.
        /// </summary>
        [Route("DeleteDailyIssueItems")]
        [HttpPost]
        async public Task<IHttpActionResult> DeleteDailyIssueItems(EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities.DailyIssue Ind)
        {
            // Runs before any business call, so a body that fails binding or validation never
            // reaches the delete. The method body contains no await, so it completes synchronously
            // and its Task is already finished when returned.
            if (!ModelState.IsValid)
            {
                // Flattens every error of every ModelState entry into "key: message" pairs joined
                // by ", ", using the exception's message when the error text is blank. For
                // example, errors under keys A and B with texts x and y give "A: x, B: y".
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                // The failure object is stored in the controller's _result field and reported with
                // status code 400 and the literal title "Input Invalid".
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, errors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                // A fresh PurchaseBusiness is built for this request, so this call does not go
                // through the _purchaseBusiness field used by other actions.
                PurchaseBusiness objectBusiness = new PurchaseBusiness();
                EltaLin.BusinessLayer.DomainEntities.ResponseResult<string> response = objectBusiness.DeleteDailyIssueItems(Ind);
                return Ok(response);
            }
            catch (Exception ex)
            {
                // Any exception is reported as 400 rather than a server error, and its raw message
                // is sent back in the failure result; this action does not log it.
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Same shape as DeleteDailyIssueItems, but forwards the bound DailyIssue to
        /// SaveDailyIssueItems; body binding and validation gate it the same way.
        /// </summary>
        [Route("SaveDailyIssueItems")]
        [HttpPost]
        async public Task<IHttpActionResult> SaveDailyIssueItems(EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities.DailyIssue Ind)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, errors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                PurchaseBusiness objectBusiness = new PurchaseBusiness();
                // The string ResponseResult is passed through untouched; callers must read its
                // contents to tell a saved result from a business-level rejection, since the HTTP
                // status is 200 either way.
                EltaLin.BusinessLayer.DomainEntities.ResponseResult<string> response = objectBusiness.SaveDailyIssueItems(Ind);
                return Ok(response);
            }
            catch (Exception ex)
            {
                // Exceptions are not logged here, only returned with their message under the title
                // "API Execution Failed".
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Returns the DailyIssue list produced by _purchaseBusiness for the Roleid, Created and
        /// Userid query values, which are passed as strings with no parsing or trimming here.
        /// </summary>
        [Route("VerifyDailyIssueGrid")]
        [HttpGet]
        async public Task<IHttpActionResult> VerifyDailyIssueGrid(string Roleid, string Created, string Userid)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, errors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                // Uses the _purchaseBusiness field rather than a new instance, so any state that
                // object keeps is shared with the other actions that call it.
                ResponseResult<List<DailyIssue>> result = _purchaseBusiness.VerifyDailyIssueGrid( Roleid,  Created,  Userid); ;
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                 // Logs the exception before returning, tagging it with _controller plus the
                 // action name so the entry can be traced to this endpoint; the empty string and
                 // "0" are passed as fixed arguments.
                 _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "VerifyDailyIssueGrid");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Fetches DailyIssue details for the TranNo and CCCode query values through a new
        /// PurchaseBusiness and returns the typed list result as is.
        /// </summary>
        [Route("GetDailyIssueDetails")]
        [HttpGet]
        async public Task<IHttpActionResult> GetDailyIssueDetails(string TranNo,string CCCode)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                // From here on several actions take their failure titles from
                // UserMessages.InValidInput and UserMessages.TalvaroAPIException instead of
                // literal text, so changing those members changes the response of every action
                // that uses them.
                _result = _customResult.GetFailureResult(UserMessages.InValidInput, (int)HttpStatusCode.BadRequest, errors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                PurchaseBusiness objectBusiness = new PurchaseBusiness();
                EltaLin.BusinessLayer.DomainEntities.ResponseResult<List<EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities.DailyIssue>> response = objectBusiness.GetDailyIssueDetails(TranNo, CCCode); ;
                return Ok(response);
            }
            catch (Exception ex)
            {
                // The exception message goes back to the caller under
                // UserMessages.TalvaroAPIException; nothing is logged on this path.
                _result = _customResult.GetFailureResult(UserMessages.TalvaroAPIException, (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }
        
        /// <summary>
        /// Returns whatever GetDailyIssueRemarks produces for Refno. Because the result is held in
        /// var, the response shape follows the business method's return type without any change
        /// here.
        /// </summary>
        [Route("GetDailyIssueRemarks")]
        [HttpGet]
        async public Task<IHttpActionResult> GetDailyIssueRemarks(string Refno)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult(UserMessages.InValidInput, (int)HttpStatusCode.BadRequest, errors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                PurchaseBusiness objectBusiness = new PurchaseBusiness();
                var response = objectBusiness.GetDailyIssueRemarks(Refno); ;
                return Ok(response);
            }
            catch (Exception ex)
            {
                // Same unlogged 400 failure as the other actions that create their own
                // PurchaseBusiness.
                _result = _customResult.GetFailureResult(UserMessages.TalvaroAPIException, (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Accepts the DailyIssue in the body of a PUT rather than a POST, so clients must use PUT
        /// on this route; the approval itself is delegated entirely to
        /// _purchaseBusiness.ApproveDailyIssue.
        /// </summary>
        [Route("ApproveDailyIssue")]
        [HttpPut]
        async public Task<IHttpActionResult> ApproveDailyIssue(EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities.DailyIssue IC)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, errors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                 ResponseResult<string> result = _purchaseBusiness.ApproveDailyIssue(IC);
                // A ResponseResult<string> is returned with status 200 even if it describes a
                // rejected approval.
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                // Logged with the action name appended to _controller, like every other action
                // that calls through _purchaseBusiness.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "ApproveDailyIssue");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Lists TransferReciept rows for a Roleid bound as a string, whereas
        /// GetVerificationSPPOClose binds its Roleid as int; the same query name therefore follows
        /// different conversion rules on the two routes.
        /// </summary>
        [Route("GetTransferRecieptMultiGridDetails")]
        [HttpGet]
        async public Task<IHttpActionResult> GetTransferRecieptMultiGridDetails(string Roleid)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, errors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                 ResponseResult<List<TransferReciept>> result = _purchaseBusiness.GetTransferRecieptMultiGridDetails(Roleid);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetTransferRecieptMultiGridDetails");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Loads TransferReciept rows for the Mrrno and Pono pair through a new PurchaseBusiness,
        /// passing the two strings in that order.
        /// </summary>
        [Route("GridTransferRecieptMultiData")]
        [HttpGet]
        async public Task<IHttpActionResult> GridTransferRecieptMultiData(string Mrrno, string Pono)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult(UserMessages.InValidInput, (int)HttpStatusCode.BadRequest, errors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                PurchaseBusiness objectBusiness = new PurchaseBusiness();
                EltaLin.BusinessLayer.DomainEntities.ResponseResult<List<EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities.TransferReciept>> response = objectBusiness.GridTransferRecieptMultiData(Mrrno, Pono); ;
                return Ok(response);
            }
            catch (Exception ex)
            {
                // Unlogged 400 failure carrying the exception message.
                _result = _customResult.GetFailureResult(UserMessages.TalvaroAPIException, (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Saves a TransferReciept sent in the body of a PUT through _purchaseBusiness; the whole
        /// body object is forwarded without inspection here.
        /// </summary>
        [Route("SaveVendorTransferRecieptMulti")]
        [HttpPut]
        async public Task<IHttpActionResult> SaveVendorTransferRecieptMulti(EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities.TransferReciept IC)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, errors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                 ResponseResult<string> result = _purchaseBusiness.SaveVendorTransferRecieptMulti(IC);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                // Logs under _controller plus "SaveVendorTransferRecieptMulti" before returning
                // the failure.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "SaveVendorTransferRecieptMulti");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Roleid is bound as int. If the query value cannot be converted, binding records a
        /// ModelState error and the method returns the 400 input failure before any business call.
        /// For Roleid=5, the value 5 reaches GetVerificationSPPOClose.
        /// </summary>
        [Route("GetVerificationSPPOClose")]
        [HttpGet]
        async public Task<IHttpActionResult> GetVerificationSPPOClose(int Roleid)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult(UserMessages.InValidInput, (int)HttpStatusCode.BadRequest, errors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                PurchaseBusiness objectBusiness = new PurchaseBusiness();
                var response = objectBusiness.GetVerificationSPPOClose(Roleid); ;
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult(UserMessages.TalvaroAPIException, (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Takes no parameters, so there is nothing to bind. The action is in effect one business
        /// call wrapped in the exception handler.
        /// </summary>
        [Route("GetBanks")]
        [HttpGet]
        async public Task<IHttpActionResult> GetBanks()
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult(UserMessages.InValidInput, (int)HttpStatusCode.BadRequest, errors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                PurchaseBusiness objectBusiness = new PurchaseBusiness();
                var response = objectBusiness.GetBanks(); ;
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult(UserMessages.TalvaroAPIException, (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// BankVal, FromDate and ToDate are taken as strings and handed on without parsing, so the
        /// format and order of the dates are not checked in this action.
        /// </summary>
        [Route("ViewBankStatementGrid")]
        [HttpGet]
        async public Task<IHttpActionResult> ViewBankStatementGrid(string BankVal,string FromDate,string ToDate)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult(UserMessages.InValidInput, (int)HttpStatusCode.BadRequest, errors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                PurchaseBusiness objectBusiness = new PurchaseBusiness();
                var response = objectBusiness.ViewBankStatementGrid(BankVal,FromDate,ToDate); ;
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult(UserMessages.TalvaroAPIException, (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Forwards Vendor, PO and type in that order; the business method receives them by
        /// position, so the two signatures must keep the same order.
        /// </summary>
        [Route("GetPOInvoiceForPayment")]
        [HttpGet]
        async public Task<IHttpActionResult> GetPOInvoiceForPayment(string Vendor,string PO,string type)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult(UserMessages.InValidInput, (int)HttpStatusCode.BadRequest, errors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                PurchaseBusiness objectBusiness = new PurchaseBusiness();
                var response = objectBusiness.GetPOInvoiceForPayment(Vendor,PO,type); ;
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult(UserMessages.TalvaroAPIException, (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Passes UID and RID straight through, in that order, to GetTDSCostCenterCodes.
        /// </summary>
        [Route("GetTDSCostCenterCodes")]
        [HttpGet]
        async public Task<IHttpActionResult> GetTDSCostCenterCodes(string UID, string RID)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult(UserMessages.InValidInput, (int)HttpStatusCode.BadRequest, errors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                PurchaseBusiness objectBusiness = new PurchaseBusiness();
                var response = objectBusiness.GetTDSCostCenterCodes(UID, RID); ;
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult(UserMessages.TalvaroAPIException, (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Parameterless lookup built on a new PurchaseBusiness, with an unlogged failure path.
        /// </summary>
        [Route("GetTDScategories")]
        [HttpGet]
        async public Task<IHttpActionResult> GetTDScategories()
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult(UserMessages.InValidInput, (int)HttpStatusCode.BadRequest, errors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                PurchaseBusiness objectBusiness = new PurchaseBusiness();
                var response = objectBusiness.GetTDScategories(); ;
                return Ok(response);
            }
             catch (Exception ex)
            {
                _result = _customResult.GetFailureResult(UserMessages.TalvaroAPIException, (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Forwards six strings, including the date range, by position. Swapping FromDate and
        /// ToDate in either signature would silently swap the reported period, since nothing here
        /// parses or compares them.
        /// </summary>
        [Route("TDSDetailedReport")]
        [HttpGet]
        async public Task<IHttpActionResult> TDSDetailedReport(string CCVal, string Catid, string FromDate, string ToDate,string Type,string ItSdca)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult(UserMessages.InValidInput, (int)HttpStatusCode.BadRequest, errors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                PurchaseBusiness objectBusiness = new PurchaseBusiness();
                var response = objectBusiness.TDSDetailedReport(CCVal, Catid, FromDate, ToDate, Type, ItSdca); ;
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult(UserMessages.TalvaroAPIException, (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Parameterless lookup; its result type is whatever BindTDSSubdca returns.
        /// </summary>
        [Route("BindTDSSubdca")]
        [HttpGet]
        async public Task<IHttpActionResult> BindTDSSubdca()
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult(UserMessages.InValidInput, (int)HttpStatusCode.BadRequest, errors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                PurchaseBusiness objectBusiness = new PurchaseBusiness();
                var response = objectBusiness.BindTDSSubdca(); ;
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult(UserMessages.TalvaroAPIException, (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Parameterless lookup mirroring BindTDSSubdca, calling BindTDSITCode instead.
        /// </summary>
        [Route("BindTDSITCode")]
        [HttpGet]
        async public Task<IHttpActionResult> BindTDSITCode()
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult(UserMessages.InValidInput, (int)HttpStatusCode.BadRequest, errors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                PurchaseBusiness objectBusiness = new PurchaseBusiness();
                var response = objectBusiness.BindTDSITCode(); ;
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult(UserMessages.TalvaroAPIException, (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Unlike the other parameterless lookups, this one goes through _purchaseBusiness and
        /// therefore logs its exceptions.
        /// </summary>
        [Route("GetGSTNos")]
        [HttpGet]
        async public Task<IHttpActionResult> GetGSTNos()
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult(UserMessages.InValidInput, (int)HttpStatusCode.BadRequest, errors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                var result = _purchaseBusiness.GetGSTNos();
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult(UserMessages.TalvaroAPIException, (int)HttpStatusCode.BadRequest, ex.Message);
                // Logged under _controller plus "GetGSTNos".
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetGSTNos");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Returns a typed list of GSTReport rows for the date range, Type and Gst strings, which
        /// are forwarded in that order without parsing.
        /// </summary>
        [Route("GSTDetailedReport")]
        [HttpGet]
        async public Task<IHttpActionResult> GSTDetailedReport(string FromDate, string ToDate, string Type,string Gst)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult(UserMessages.InValidInput, (int)HttpStatusCode.BadRequest, errors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                PurchaseBusiness objectBusiness = new PurchaseBusiness();
                EltaLin.BusinessLayer.DomainEntities.ResponseResult<List<EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities.GSTReport>> response = objectBusiness.GSTDetailedReport(FromDate,ToDate,Type, Gst); ;
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult(UserMessages.TalvaroAPIException, (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Passes VendorType, CCCode and Transtype unchanged to the shared _purchaseBusiness.
        /// </summary>
        [Route("GetPendingVendorsForPayment")]
        [HttpGet]
        async public Task<IHttpActionResult> GetPendingVendorsForPayment(string VendorType, string CCCode, string Transtype)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult(UserMessages.InValidInput, (int)HttpStatusCode.BadRequest, errors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                var result = _purchaseBusiness.GetPendingVendorsForPayment( VendorType, CCCode,  Transtype); ;
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult(UserMessages.TalvaroAPIException, (int)HttpStatusCode.BadRequest, ex.Message);
                // Logged under _controller plus "GetPendingVendorsForPayment" before the failure
                // is returned.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetPendingVendorsForPayment");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// TomarrowDate is bound as a DateTime from the query string. A value that cannot be
        /// converted adds a ModelState error and returns the 400 input failure before the business
        /// call, so GetTransitGridData only ever receives a parsed date.
        /// </summary>
        [Route("GetTransitGridData")]
        [HttpGet]
        async public Task<IHttpActionResult> GetTransitGridData(DateTime TomarrowDate)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult(UserMessages.InValidInput, (int)HttpStatusCode.BadRequest, errors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                var result = _purchaseBusiness.GetTransitGridData(TomarrowDate);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult(UserMessages.TalvaroAPIException, (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetTransitGridData");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Looks up purchase-order details for the Pono and TransitType strings through
        /// _purchaseBusiness, passing them in that order.
        /// </summary>
        [Route("GetPODetailsforExpiry")]
        [HttpGet]
        async public Task<IHttpActionResult> GetPODetailsforExpiry(string Pono, string TransitType)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult(UserMessages.InValidInput, (int)HttpStatusCode.BadRequest, errors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                var result = _purchaseBusiness.GetPODetailsforExpiry(Pono, TransitType);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult(UserMessages.TalvaroAPIException, (int)HttpStatusCode.BadRequest, ex.Message);
                // Logged under _controller plus "GetPODetailsforExpiry"; the caller still receives
                // the exception message in the 400 failure.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetPODetailsforExpiry");
                return new BadCustomActionResult(_result);
            }
        }

    }
}
