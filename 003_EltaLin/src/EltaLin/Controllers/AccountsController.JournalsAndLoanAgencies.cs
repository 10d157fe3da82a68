/*
 * Exposes Web API endpoints for journal vouchers, ledger reports, firm, capital, promoter,
 * shareholder and director data, term-loan agency records, and trial-balance lookups. Each
 * endpoint forwards its arguments to an accounts business object and wraps what comes back. Every
 * action runs in the same order: check ModelState, build a failure with
 * _customResult.GetFailureResult and code 400 if it is invalid, otherwise call the business method
 * inside a try and return Ok. Each GET action logs caught exceptions through _logHelper, while the
 * five write actions build their own AccountsBusiness and return the failure without logging.
 * Failures are stored in the shared _result member before being returned, and since nothing is
 * awaited, each action runs synchronously and hands back an already completed task.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Http;
using EltaLin.BusinessLayer;
using EltaLin.BusinessLayer.Interfaces;
using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.Helper;

namespace EltaLin.Controllers
{
    public partial class AccountsController : ApiController
    {
        #region Verification JV API
        /// <summary>
        /// Request to Verify JV
        /// </summary>
        /// <param name="TranNo">Journal Voucher</param>
        /// <returns></returns>
        [Route("GetVerificationJVbyNo")]
        [HttpGet]
        public async Task<IHttpActionResult> GetVerificationJVbyNo(string TranNo)
        {
            // Web API binds the simple TranNo argument from the URI and records any binding or
            // validation errors in ModelState before this body runs. Checking it first keeps bad
            // input away from the business layer.
            if (!ModelState.IsValid)
            {
                // Flattens every error into "key: message", using ErrorMessage unless it is blank
                // or whitespace, in which case the exception's message is used instead. The pairs
                // are then joined with ", ". Example: key A with "Required" and key B with a blank
                // message and exception "Bad format" give "A: Required, B: Bad format".
                string _wrongData = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => (model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage))));
                // The literal 400 is passed as the code along with the joined detail, and the
                // failure is kept in _result before being wrapped for the response.
                _result = _customResult.GetFailureResult("Input Invalid", 400, _wrongData);
                return new BadCustomActionResult(_result);
            }
            try
            {
                // Uses the shared _accountsBusiness member. Whatever it returns, including an
                // empty list, goes back through Ok unchanged, so the controller adds no not-found
                // handling of its own.
                var jvlist = _accountsBusiness.GetVerificationJVbyNo(TranNo);
                return Ok(jvlist);
            }
            catch(Exception ex)
            {
                // Any exception from the business call becomes a failure carrying only ex.Message;
                // the exception object itself goes only to the log call below.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // The fixed arguments include an empty string and Convert.ToString(0), which is
                // "0". The label is _controller with the action name appended, so log entries can
                // be traced back to this route.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, Convert.ToString(0), _controller + "GetVerificationJVbyNo");
                return new BadCustomActionResult(_result);
            }

        }
        #endregion
        #region  Ledger Detail View Report
        /// <summary>
        /// view ledger detailed report
        /// </summary>
        /// <param name="TranNo">Ledger Detailed Report</param>
        /// <returns></returns>
        [Route("GetJVledgerDetailsbyTranno")]
        [HttpGet]
        public async Task<IHttpActionResult> GetJVledgerDetailsbyTranno(string TranNo)
        {
            // Same guard as the voucher lookup above; the joined detail tells the caller which
            // argument failed binding or validation.
            if (!ModelState.IsValid)
            {
                string _wrongData = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => (model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage))));
                _result = _customResult.GetFailureResult("Input Invalid", 400, _wrongData);
                return new BadCustomActionResult(_result);
            }
            try
            {
                // The business layer hands back a ResponseResult wrapper, so a failure reported
                // inside that wrapper still travels through Ok as a normal response. Only thrown
                // exceptions reach the catch block.
                ResponseResult<List<JournalVoucherCreation>> jvlist = _accountsBusiness.GetJVledgerDetailsbyTranno(TranNo);
                return Ok(jvlist);

            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, Convert.ToString(0), _controller + "GetJVledgerDetailsbyTranno");
                return new BadCustomActionResult(_result);
            }
        }
        #endregion
        #region Approve JV
        /// <summary>
        ///  Approve JV
        /// </summary>
        /// <param name="apprjv">Journal Voucher</param>
        /// <returns></returns>
        [Route("ApproveJV")]
        [HttpPut]
        public async Task<IHttpActionResult> ApproveJV(JournalVoucherCreation apprjv)
        {
            // JournalVoucherCreation is a complex type, so Web API reads it from the request body.
            // Errors from reading or validating that body are collected in ModelState and reported
            // here.
            if (!ModelState.IsValid)
            {
                string wrongData = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => (model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage))));
                _result = _customResult.GetFailureResult("Input Invalid", 400, wrongData);
                return new BadCustomActionResult(_result);
            }
            try
            {
                // Builds a new AccountsBusiness for this request instead of going through the
                // shared _accountsBusiness member.
                var _accountBusiness = new AccountsBusiness();
                // Whatever ApproveJV returns is passed to Ok as is; only an exception produces the
                // failure shape.
                var  apprjvresult = _accountBusiness.ApproveJV(apprjv);
                return Ok(apprjvresult);
            }
            catch(Exception ex)
            {
                // This catch does not call _logHelper, so an exception here reaches the caller as
                // ex.Message but leaves no log entry.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }
        #endregion
        #region Save Update JV

        /// <summary>
        /// Save Update JV
        /// </summary>
        /// <param name="journal">Journal Voucher</param>
        /// <returns></returns>
        [Route("Saveupdatejournal")]
        [HttpPost]
        public async Task<IHttpActionResult> Saveupdatejournal(JournalVoucherCreation journal)
        {
            // This single POST route forwards the whole journal body to Saveupdatejournal. The
            // controller does no branching on the journal's content.
            if (!ModelState.IsValid)
            {
                string wrongData = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => (model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage))));
                _result = _customResult.GetFailureResult("Input Invalid", 400, wrongData);
                return new BadCustomActionResult(_result);
            }
            try
            {
                // A fresh AccountsBusiness per request, as in ApproveJV, rather than the shared
                // member.
                var _accountBusiness = new AccountsBusiness();
                var apprjvresult = _accountBusiness.Saveupdatejournal(journal);
                return Ok(apprjvresult);
            }
            catch (Exception ex)
            {
                // No logging on this path; the caller gets the exception message inside the
                // failure result.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        #endregion
        #region Ledger Report
        /// <summary>
        /// Request for Ledger Report
        /// </summary>
        /// <param name="LedgerId">Ledger</param>
        /// <returns></returns>
        [Route("GetLedgerReportData")]
        [HttpGet]
        public async Task<IHttpActionResult> GetLedgerReportData(int LedgerId, string FromDate, string ToDate,int CurrentYear,int Nextyear)
        {
            // LedgerId, CurrentYear and Nextyear are ints bound from the query string. A value
            // that cannot be converted to int is recorded in ModelState and rejected here, before
            // the business call.
            if (!ModelState.IsValid)
            {
                string _wrongData = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => (model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage))));
                _result = _customResult.GetFailureResult("Input Invalid", 400, _wrongData);
                return new BadCustomActionResult(_result);
            }
            try
            {
                // FromDate and ToDate pass through as raw strings. The controller neither parses
                // nor compares them, so a FromDate later than ToDate is not rejected at this
                // level.
                var ledger = _accountsBusiness.GetLedgerReportData(LedgerId, FromDate, ToDate, CurrentYear, Nextyear);
                return Ok(ledger);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, Convert.ToString(0), _controller + "GetLedgerReportData");
                return new BadCustomActionResult(_result);
            }

        }

        #endregion
        #region Directors Report
        #region Firm Details
        /// <summary>
        /// acquire Firm Details
        /// </summary>
        /// <returns></returns>
        [Route("GetFirmdetails")]
        [HttpGet]
        public async Task<IHttpActionResult> GetFirmdetails()
        {
            // With no bound arguments, this guard passes an empty detail string instead of joining
            // ModelState errors.
            if (!ModelState.IsValid)
            {
                _result = _customResult.GetFailureResult("Input Invalid", 400, "");
                return new BadCustomActionResult(_result);
            }
            try
            {
                // The firm details come back through Ok exactly as the business layer produced
                // them.
                var result = _accountsBusiness.GetFirmdetails();
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // Logged under the GetFirmdetails label appended to _controller.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, Convert.ToString(0), _controller + "GetFirmdetails");
                return new BadCustomActionResult(_result);
            }
        }
        #endregion
        #region Capital Details
        /// <summary>
        /// acquire Capital Details
        /// </summary>
        /// <returns></returns>
        [Route("GetCapitaldetails")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCapitaldetails()
        {
            // Same empty-detail guard used by the other parameterless director-report actions.
            if (!ModelState.IsValid)
            {
                _result = _customResult.GetFailureResult("Input Invalid", 400, "");
                return new BadCustomActionResult(_result);
            }
            try
            {
                // No input is sent; the capital details are whatever GetCapitaldetails returns.
                var result = _accountsBusiness.GetCapitaldetails();
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // The GetCapitaldetails label identifies this route in the log.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, Convert.ToString(0), _controller + "GetCapitaldetails");
                return new BadCustomActionResult(_result);
            }
        }
        #endregion
        #region Promoter Details
        /// <summary>
        /// acquire Promoter Details
        /// </summary>
        /// <returns></returns>
        [Route("GetPromoterinfo")]
        [HttpGet]
        public async Task<IHttpActionResult> GetPromoterinfo()
        {
            // Parameterless guard; the failure carries no detail text.
            if (!ModelState.IsValid)
            {
                _result = _customResult.GetFailureResult("Input Invalid", 400, "");
                return new BadCustomActionResult(_result);
            }
            try
            {
                // Promoter information is returned unchanged through Ok.
                var result = _accountsBusiness.GetPromoterinfo();
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // Logged with the GetPromoterinfo label.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, Convert.ToString(0), _controller + "GetPromoterinfo");
                return new BadCustomActionResult(_result);
            }
        }
        #endregion
        #region ShareHolder Details
        /// <summary>
        /// acquire ShareHolder Details
        /// </summary>
        /// <returns></returns>
        [Route("Getshareholderinfo")]
        [HttpGet]
        public async Task<IHttpActionResult> Getshareholderinfo()
        {
            // Same guard shape as the other director-report reads.
            if (!ModelState.IsValid)
            {
                _result = _customResult.GetFailureResult("Input Invalid", 400, "");
                return new BadCustomActionResult(_result);
            }
            try
            {
                // Shareholder information comes straight from Getshareholderinfo with no filtering
                // here.
                var result = _accountsBusiness.Getshareholderinfo();
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // Logged with the Getshareholderinfo label.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, Convert.ToString(0), _controller + "Getshareholderinfo");
                return new BadCustomActionResult(_result);
            }
        }
        #endregion
        #region ViewDirectorsinfo
        /// <summary>
        /// acquire managementDirectors details
        /// </summary>
        /// <returns></returns>
        [Route("ViewDirectorsinfo")]
        [HttpGet]
        public async Task<IHttpActionResult> ViewDirectorsinfo()
        {
            // Parameterless guard with an empty detail string.
            if (!ModelState.IsValid)
            {
                _result = _customResult.GetFailureResult("Input Invalid", 400, "");
                return new BadCustomActionResult(_result);
            }
            try
            {
                // Director details are returned as produced by ViewDirectorsinfo.
                var result = _accountsBusiness.ViewDirectorsinfo();
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // The label appended to _controller here is "Getshareholderinfo", so failures of
                // this route are logged under that name.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, Convert.ToString(0), _controller + "Getshareholderinfo");
                return new BadCustomActionResult(_result);
            }
        }
        #endregion
        #endregion
        #region ATL Agency Report
        /// <summary>
        /// acquire ATL Agency Details
        /// </summary>
        /// <returns></returns>
        [Route("GetAllATLDetails")]
        [HttpGet]
        public async Task<IHttpActionResult> GetAllATLDetails()
        {
            // No arguments are bound, so the failure detail is empty.
            if (!ModelState.IsValid)
            {
                _result = _customResult.GetFailureResult("Input Invalid", 400, "");
                return new BadCustomActionResult(_result);
            }
            try
            {
                // Returns the full agency listing from GetAllATLDetails with no paging or
                // filtering in the controller.
                var result = _accountsBusiness.GetAllATLDetails();
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // Logged with the GetAllATLDetails label.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, Convert.ToString(0), _controller + "GetAllATLDetails");
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        ///Save ATL Agency
        /// </summary>
        /// <param name="agency">TermLoan</param>
        /// <returns></returns>
        [Route("SaveAgency")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveAgency(AddTermLoan agency)
        {
            // The AddTermLoan body is read from the request. Any body binding or validation errors
            // are joined into the failure detail the same way as for journal vouchers.
            if (!ModelState.IsValid)
            {
                string wrongData = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => (model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage))));
                _result = _customResult.GetFailureResult("Input Invalid", 400, wrongData);
                return new BadCustomActionResult(_result);
            }
            try
            {
                // Uses its own AccountsBusiness instance rather than the shared member.
                var _accountBusiness = new AccountsBusiness();
                var result = _accountBusiness.SaveAgency(agency);
                return Ok(result);
            }
            catch (Exception ex)
            {
                // Exceptions are returned with their message but are not logged.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// GET route with no doc comment. Roleid arrives as a string and is passed through as
        /// received; the controller does not parse or check it.
        /// </summary>
        [Route("GetApprovalTLAgency")]
        [HttpGet]
        public async Task<IHttpActionResult> GetApprovalTLAgency(string Roleid)
        {
            if (!ModelState.IsValid)
            {
                // Although Roleid is bound, this guard passes an empty detail, so the caller does
                // not see which argument failed.
                _result = _customResult.GetFailureResult("Input Invalid", 400, "");
                return new BadCustomActionResult(_result);
            }
            try
            {
                // The list for the given role comes back from GetApprovalTLAgency unchanged.
                var result = _accountsBusiness.GetApprovalTLAgency(Roleid);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // Logged under the GetAllATLDetails label, so failures here share log entries with
                // the agency listing route.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, Convert.ToString(0), _controller + "GetAllATLDetails");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// GET route with no doc comment. It fetches by a string id with no parsing in the
        /// controller, so any string, including an empty one, reaches the business layer.
        /// </summary>
        [Route("GetApproveTLAgencyCodebyid")]
        [HttpGet]
        public async Task<IHttpActionResult> GetApproveTLAgencyCodebyid(string id)
        {
            if (!ModelState.IsValid)
            {
                // Empty-detail guard, as in the approval listing.
                _result = _customResult.GetFailureResult("Input Invalid", 400, "");
                return new BadCustomActionResult(_result);
            }
            try
            {
                // The id is handed straight to GetApproveTLAgencyCodebyid.
                var result = _accountsBusiness.GetApproveTLAgencyCodebyid(id);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // Also logged under the GetAllATLDetails label.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, Convert.ToString(0), _controller + "GetAllATLDetails");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        ///Approaval ATL Agency
        /// </summary>
        /// <param name="apprtlagency">TermLoan</param>
        /// <returns></returns>
        [Route("ApproveTLAgency")]
        [HttpPut]
        public async Task<IHttpActionResult> ApproveTLAgency(AddTermLoan apprtlagency)
        {
            // The approval payload is an AddTermLoan body; its binding errors are joined into the
            // detail string.
            if (!ModelState.IsValid)
            {
                string wrongData = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => (model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage))));
                _result = _customResult.GetFailureResult("Input Invalid", 400, wrongData);
                return new BadCustomActionResult(_result);
            }
            try
            {
                // Builds a fresh AccountsBusiness for the approval call.
                var _accountBusiness = new AccountsBusiness();
                // The approval outcome is whatever ApproveTLAgency returns, passed to Ok without
                // inspection.
                var result = _accountBusiness.ApproveTLAgency(apprtlagency);
                return Ok(result);
            }
            catch (Exception ex)
            {
                // No log entry is written for exceptions on this route.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        ///Edit way of ATL Agency
        /// </summary>
        /// <param name="agency">TermLoan</param>
        /// <returns></returns>
        [Route("EditTermLoanAgency")]
        [HttpPut]
        public async Task<IHttpActionResult> EditTermLoanAgency(AddTermLoan agency)
        {
            // The edit payload is also an AddTermLoan body, validated the same way as a new
            // agency.
            if (!ModelState.IsValid)
            {
                string wrongData = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => (model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage))));
                _result = _customResult.GetFailureResult("Input Invalid", 400, wrongData);
                return new BadCustomActionResult(_result);
            }
            try
            {
                // Separate AccountsBusiness instance per request, as in SaveAgency.
                var _accountBusiness = new AccountsBusiness();
                // The whole record is handed to EditTermLoanAgency; the controller does not
                // compare it with stored data.
                var result = _accountBusiness.EditTermLoanAgency(agency);
                return Ok(result);
            }
            catch (Exception ex)
            {
                // The failure carries ex.Message only; nothing is logged here.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }


        #endregion

        #region TrialBalance API
        /// <summary>
        /// Request for Cast From Type
        /// </summary>
        /// <returns></returns>
        [Route("GetClientInvType")]
        [HttpGet]
        public async Task<IHttpActionResult> GetClientInvType()
        {
            // No arguments are bound; the guard sends an empty detail.
            if (!ModelState.IsValid)
            {
                _result = _customResult.GetFailureResult("Input Invalid", 400, "");
                return new BadCustomActionResult(_result);
            }
            try
            {
                // The list from GetClientInvType is returned as is.
                var casttype = _accountsBusiness.GetClientInvType();
                return Ok(casttype);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // Logged with the GetClientInvType label.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, Convert.ToString(0), _controller + "GetClientInvType");
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// Request for Cast From Type
        /// </summary>
        /// <returns></returns>
        [Route("GetTCSDCASDCAS")]
        [HttpGet]
        public async Task<IHttpActionResult> GetTCSDCASDCAS()
        {
            // Empty-detail guard for this parameterless lookup.
            if (!ModelState.IsValid)
            {
                _result = _customResult.GetFailureResult("Input Invalid", 400, "");
                return new BadCustomActionResult(_result);
            }
            try
            {
                // Returns whatever GetTCSDCASDCAS produces, unchanged.
                var casttype = _accountsBusiness.GetTCSDCASDCAS();
                return Ok(casttype);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // Logged with the GetClientInvType label, so failures of this route share that
                // name in the log.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, Convert.ToString(0), _controller + "GetClientInvType");
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// Request for Cost Center
        /// </summary>
        /// <param name="InvType"> Invoice Type</param>
        /// <returns></returns>
        [Route("GetCostCenterbyInvType")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCostCenterbyInvType(string InvType)
        {
            // InvType binds from the query string; any errors recorded for it are joined into the
            // failure detail.
            if (!ModelState.IsValid)
            {
                string wrongData = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => (model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage))));
                _result = _customResult.GetFailureResult("Input Invalid", 400, wrongData);
                return new BadCustomActionResult(_result);
            }
            try
            {
                // InvType is passed through unchanged, so matching rules such as case or empty
                // values are decided by the business layer.
                var Costcenter = _accountsBusiness.GetCostCenterbyInvType(InvType);
                return Ok(Costcenter);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // Logged with the GetCostCenterbyInvType label.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, Convert.ToString(0), _controller + "GetCostCenterbyInvType");
                return new BadCustomActionResult(_result);
            }
        }
        #region AC Dynamic Drop
        /// <summary>
        /// GET route with no doc comment; Type is an int bound from the query string and passed
        /// straight to GetDynmaicData.
        /// </summary>
        [Route("GetDynmaicData")]
        [HttpGet]
        public async Task<IHttpActionResult> GetDynmaicData(int Type)
        {
            // A non-numeric Type fails binding and lands here, but the detail string is empty, so
            // the response does not name the argument.
            if (!ModelState.IsValid)
            {
                _result = _customResult.GetFailureResult("Input Invalid", 400, "");
                return new BadCustomActionResult(_result);
            }
            try
            {
                // The data for the given Type is returned through Ok as produced.
                var agencycodelist = _accountsBusiness.GetDynmaicData(Type);
                return Ok(agencycodelist);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // Logged under the GetAllAgencyCode label.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, Convert.ToString(0), _controller + "GetAllAgencyCode");
                return new BadCustomActionResult(_result);
            }
        }
        #endregion
        #region Ledger Report
        /// <summary>
        /// Request for Ledger Report
        /// </summary>
        /// <param name="ledgerid">Ledger</param>
        /// <returns></returns>
        [Route("GetLedgerDetailedSummary")]
        [HttpGet]
        public async Task<IHttpActionResult> GetLedgerDetailedSummary(int ledgerid,string id, string year)
        {
            // ledgerid must convert to int. id and year are plain strings, so any text passes this
            // guard and the detail stays empty.
            if (!ModelState.IsValid)
            {
                _result = _customResult.GetFailureResult("Input Invalid", 400, "");
                return new BadCustomActionResult(_result);
            }
            try
            {
                // All three values go to GetLedgerDetailedSummary unparsed, so any interpretation
                // of year happens there.
                var ledger = _accountsBusiness.GetLedgerDetailedSummary(ledgerid,id, year);
                return Ok(ledger);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // Logged under the GetLedgerReportData label, shared with the date-range ledger
                // report.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, Convert.ToString(0), _controller + "GetLedgerReportData");
                return new BadCustomActionResult(_result);
            }

        }
        /// <summary>
        /// GET route with no doc comment that returns every agency code; it takes no arguments.
        /// </summary>
        [Route("GetAllAgencyCodes")]
        [HttpGet]
        public async Task<IHttpActionResult> GetAllAgencyCodes()
        {
            if (!ModelState.IsValid)
            {
                // Empty-detail guard, as for the other parameterless reads.
                _result = _customResult.GetFailureResult("Input Invalid", 400, "");
                return new BadCustomActionResult(_result);
            }
            try
            {
                // The code list from GetAllAgencyCodes is returned unchanged.
                var agencycodelist = _accountsBusiness.GetAllAgencyCodes();
                return Ok(agencycodelist);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // Logged with the GetAllAgencyCode label, the same one used by the dynamic-data
                // route.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, Convert.ToString(0), _controller + "GetAllAgencyCode");
                return new BadCustomActionResult(_result);
            }
        }
        #endregion
        #endregion
    }
}
