/*
 * Exposes HR endpoints over the ASP.NET Web API: viewing and approving employee transfers, a
 * transfer report, a leave report for a date range, employee category updates and saving employee
 * bank details. Every action follows the same path. It checks ModelState, then hands the input to
 * an HRBusiness method, then wraps that method's ResponseResult in a 200 Ok. Invalid input and any
 * thrown exception both end as a BadCustomActionResult carrying a 400 failure result, which is
 * first stored in the class's shared _result field.
 */
using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.DomainEntities.HRDomainEntities;
using EltaLin.BusinessLayer.Interfaces;
using EltaLin.Helper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Http;

namespace EltaLin.Controllers
{
    public partial class HRController : ApiController
    {
        /// <summary>
        /// Used only as a log-location prefix and joined with no separator, so
        /// ApproveEmployeeTransfer logs under "Accounts ControllerApproveEmployeeTransfer".
        /// </summary>
        private static readonly string _controller = "Accounts Controller";




        /// <summary>
        /// Lvid is passed through unchanged, so a missing or empty query value still reaches the
        /// business layer.
        /// </summary>
        [Route("VerifyEmployeeTransferView")]
        [HttpGet]
        public async Task<IHttpActionResult> VerifyEmployeeTransferView(string Lvid)
        {
            if (!ModelState.IsValid)
            {
                // Flattens every binding error into one "key: message" string joined by ", ",
                // using the exception's message when ErrorMessage is blank. Two errors on Lvid and
                // Id would give "Lvid: msg1, Id: msg2".
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                // Both invalid input and runtime failures use status 400, so callers tell them
                // apart only by the "Input Invalid" or "API Execution Failed" title.
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                HRBusiness hRBusiness = new HRBusiness();
                // Any failure reported inside the ResponseResult, rather than thrown, still goes
                // back as a 200 Ok.
                ResponseResult<List<EmployeeTransfer>> list = hRBusiness.VerifyEmployeeTransferView(Lvid);
                return Ok(list);
            }
            catch (Exception ex)
            {
                // Only ex.Message is returned and nothing is logged here, so the stack trace is
                // not kept for this action.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("ApproveEmployeeTransfer")]
        [HttpPut]
        public async Task<IHttpActionResult> ApproveEmployeeTransfer(EmployeeTransfer cdb)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                // Unlike the other actions, this one uses the shared _hrBusiness instance instead
                // of creating a new HRBusiness for the call.
                ResponseResult<string> res = _hrBusiness.ApproveEmployeeTransfer(cdb);
                return Ok(res);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // This is the only action in the file that writes caught exceptions to the log,
                // with "0" and an empty string passed as fixed arguments.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "ApproveEmployeeTransfer");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Mirrors VerifyEmployeeTransferView but calls the report variant of the business method
        /// for the same Lvid.
        /// </summary>
        [Route("VerifyEmployeeTransferReportView")]
        [HttpGet]
        public async Task<IHttpActionResult> VerifyEmployeeTransferReportView(string Lvid)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                HRBusiness hRBusiness = new HRBusiness();
                ResponseResult<List<EmployeeTransfer>> list = hRBusiness.VerifyEmployeeTransferReportView(Lvid);
                return Ok(list);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// FromDate and ToDate arrive as raw strings. Nothing here parses them or checks their
        /// order, so date format and range handling are left to ViewLeaveReportGrid.
        /// </summary>
        [Route("ViewLeaveReportGrid")]
        [HttpGet]
        public async Task<IHttpActionResult> ViewLeaveReportGrid(string FromDate, string ToDate)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                HRBusiness hRBusiness = new HRBusiness();
                ResponseResult<List<LeaveApplication>> list = hRBusiness.ViewLeaveReportGrid(FromDate, ToDate);
                return Ok(list);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Despite its route, the body is an HRRules object, and that object is what
        /// UpdateEmpCategory receives.
        /// </summary>
        [Route("UpdateEmpCategory")]
        [HttpPut]
        public async Task<IHttpActionResult> UpdateEmpCategory(HRRules objHRRules)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                HRBusiness hRBusiness = new HRBusiness();
                ResponseResult<string> emp = hRBusiness.UpdateEmpCategory(objHRRules);
                return Ok(emp);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// This is the only POST in the file. Transfer approval and category update use PUT.
        /// </summary>
        [Route("SaveEmployeeBank")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveEmployeeBank(EmployeeBanks bank)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                HRBusiness hRBusiness = new HRBusiness();
                // The business call's string result, not the saved bank record, is what the client
                // gets back.
                ResponseResult<string> response = hRBusiness.SaveEmployeeBank(bank);
                return Ok(response);
            }
            catch (Exception ex)
            {
                // Exceptions from the bank save go back to the client as their message text only
                // and are not logged.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }
    }
}
