/*
 * Exposes HTTP endpoints for payroll, bonus heads, payroll verification and approval, and employee
 * transfers, and leaves all the work to the HR business layer. Every action follows the same three
 * steps. First, it rejects a request whose model state is invalid with a 400 failure result.
 * Second, it passes the bound parameters unchanged to an HRBusiness method and returns whatever
 * comes back through Ok. Third, it turns any exception into a 400 failure result that carries only
 * the exception message. Failure results go through the controller's _result field before they are
 * returned.
 */
using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.DomainEntities.HRDomainEntities;
using EltaLin.BusinessLayer.Interfaces;
using EltaLin.Helper;
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;

namespace EltaLin.Controllers
{
    public partial class HRController : ApiController
    {
        /// <summary>
        /// Bound from the query string; Type, Createdby and PayRoleDate all arrive as raw strings,
        /// and the date is not parsed or checked here before it reaches the business layer.
        /// </summary>
        [Route("GetGenaratedPayRollData")]
        [HttpGet]
        public async Task<IHttpActionResult> GetGenaratedPayRollData(string Type, string Createdby, string PayRoleDate)
        {
            if (!ModelState.IsValid)
            {
                // Flattens every binding error into one line of "key: message" pairs joined by ",
                // ", using the exception's message when the error text is blank. For example, a
                // blank error with the exception text "Input string was not in a correct format."
                // under key "PayRoleDate" becomes "PayRoleDate: Input string was not in a correct
                // format."
                var err = string.Join(", ",
                    ModelState.SelectMany(model => model.Value.Errors,
                        (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ?
                            error.Exception.Message : error.ErrorMessage)));

                // Validation failures and execution failures both report status 400 and differ
                // only in the heading text, so a caller must read the message to tell them apart.
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, err);
                return new BadCustomActionResult(_result);
            }
            try
            {
                // A new HRBusiness is built for each call in this action rather than using the
                // shared _hrBusiness instance.
                var Result = new HRBusiness().GetGenaratedPayRollData(Type, Createdby, PayRoleDate);
                return Ok(Result);
            }
            catch (Exception ex)
            {
                // This action does not log the exception, so the only trace of the failure is the
                // message sent back to the caller.
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Both Employeeid and Type are taken as strings from the query and passed through without
        /// conversion.
        /// </summary>
        [Route("GetBonusHeadsForEmployee")]
        [HttpGet]
        public async Task<IHttpActionResult> GetBonusHeadsForEmployee(string Employeeid, string Type)
        {
            if (!ModelState.IsValid)
            {
                var err = string.Join(", ",
                    ModelState.SelectMany(model => model.Value.Errors,
                        (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ?
                            error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, err);
                return new BadCustomActionResult(_result);
            }
            try
            {
                // The returned bonus heads are serialized as they are by Ok with status 200; an
                // empty result is still a success.
                var Result = new HRBusiness().GetBonusHeadsForEmployee(Employeeid, Type);
                return Ok(Result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Takes only the employee id and returns the bonus head types for it, built on a new
        /// HRBusiness like the other read actions above.
        /// </summary>
        [Route("GetBonusHeadTypesForEmployee")]
        [HttpGet]
        public async Task<IHttpActionResult> GetBonusHeadTypesForEmployee(string Employeeid)
        {
            if (!ModelState.IsValid)
            {
                var err = string.Join(", ",
                    ModelState.SelectMany(model => model.Value.Errors,
                        (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ?
                            error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, err);
                return new BadCustomActionResult(_result);
            }
            try
            {
                var Result = new HRBusiness().GetBonusHeadTypesForEmployee(Employeeid);
                return Ok(Result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// The SingleEmpPayRoll body is bound from the request, so a malformed field value shows up
        /// as a model state error and never reaches the save call.
        /// </summary>
        [Route("SavePayRollForSingleEmp")]
        [HttpPost]
        public async Task<IHttpActionResult> SavePayRollForSingleEmp(SingleEmpPayRoll payRoll)
        {
            if (!ModelState.IsValid)
            {
                var err = string.Join(", ",
                    ModelState.SelectMany(model => model.Value.Errors,
                        (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ?
                            error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, err);
                return new BadCustomActionResult(_result);
            }
            try
            {
                // Whatever SavePayRollForSingleEmp returns is sent back as it is; this action does
                // not check whether the save succeeded.
                var Result = new HRBusiness().SavePayRollForSingleEmp(payRoll);
                return Ok(Result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Takes a whole PayRollGeneration body, the same type that ApprovePayRoll accepts later in
        /// this controller.
        /// </summary>
        [Route("SavePayRoll")]
        [HttpPost]
        public async Task<IHttpActionResult> SavePayRoll(PayRollGeneration payRoll)
        {
            if (!ModelState.IsValid)
            {
                var err = string.Join(", ",
                    ModelState.SelectMany(model => model.Value.Errors,
                        (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ?
                            error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, err);
                return new BadCustomActionResult(_result);
            }
            try
            {
                var Result = new HRBusiness().SavePayRoll(payRoll);
                return Ok(Result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// Unlike VerifyEmployeeTransferGrid, which takes Roleid as a string, this action binds
        /// Roleid as an int, so a non-numeric value fails binding here.
        /// </summary>
        [Route("GetVerificationPayRollData")]
        [HttpGet]
        public async Task<IHttpActionResult> GetVerificationPayRollData(string Type, int Roleid)
        {
            if (!ModelState.IsValid)
            {
                var err = string.Join(", ",
                    ModelState.SelectMany(model => model.Value.Errors,
                        (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ?
                            error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, err);
                return new BadCustomActionResult(_result);
            }
            try
            {
                var Result = new HRBusiness().GetVerificationPayRollData(Type, Roleid);
                return Ok(Result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Accepts the same SingleEmpPayRoll body as SavePayRollForSingleEmp but over PUT, and
        /// sends it to the update path.
        /// </summary>
        [Route("UpdatePayRollForSingleEmp")]
        [HttpPut]
        public async Task<IHttpActionResult> UpdatePayRollForSingleEmp(SingleEmpPayRoll payRoll)
        {
            if (!ModelState.IsValid)
            {
                var err = string.Join(", ",
                    ModelState.SelectMany(model => model.Value.Errors,
                        (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ?
                            error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, err);
                return new BadCustomActionResult(_result);
            }
            try
            {
                // Uses the controller's shared _hrBusiness instance instead of building a new
                // HRBusiness.
                var Result = _hrBusiness.UpdatePayRollForSingleEmp(payRoll);
                return Ok(Result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                // Logs the exception under a source name made of _controller plus the action name,
                // while the caller still receives only the exception message.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "UpdatePayRollForSingleEmp");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Takes the same PayRollGeneration type as SavePayRoll, over PUT, and hands it to the
        /// approval path of the shared business instance.
        /// </summary>
        [Route("ApprovePayRoll")]
        [HttpPut]
        public async Task<IHttpActionResult> ApprovePayRoll(PayRollGeneration payRoll)
        {
            if (!ModelState.IsValid)
            {
                var err = string.Join(", ",
                    ModelState.SelectMany(model => model.Value.Errors,
                        (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ?
                            error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, err);
                return new BadCustomActionResult(_result);
            }
            try
            {
                var Result = _hrBusiness.ApprovePayRoll(payRoll);
                return Ok(Result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                // The log entry names ApprovePayRoll, so failures can be traced back to this
                // action.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "ApprovePayRoll");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// The EmployeeTransfer body is bound from the request and, once it passes validation, is
        /// handed to the business layer unchanged.
        /// </summary>
        [Route("SaveEmployeeTransferDetails")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveEmployeeTransferDetails(EmployeeTransfer newdetails)
        {
            if (!ModelState.IsValid)
            {
                var err = string.Join(", ",
                    ModelState.SelectMany(model => model.Value.Errors,
                        (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ?
                            error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, err);
                return new BadCustomActionResult(_result);
            }
            try
            {
                // Uses a new HRBusiness, and its catch block below does not log, unlike the other
                // PUT and transfer-verification actions.
                var Result = new HRBusiness().SaveEmployeeTransferDetails(newdetails);
                return Ok(Result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Roleid is bound as a string here and passed unchanged to the shared business instance.
        /// </summary>
        [Route("VerifyEmployeeTransferGrid")]
        [HttpGet]
        public async Task<IHttpActionResult> VerifyEmployeeTransferGrid(string Roleid)
        {
            if (!ModelState.IsValid)
            {
                var err = string.Join(", ",
                    ModelState.SelectMany(model => model.Value.Errors,
                        (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ?
                            error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, err);
                return new BadCustomActionResult(_result);
            }
            try
            {
                var Result = _hrBusiness.VerifyEmployeeTransferGrid(Roleid);
                return Ok(Result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                // Logs under _controller plus "VerifyEmployeeTransferGrid" before the 400 result
                // is returned.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "VerifyEmployeeTransferGrid");
                return new BadCustomActionResult(_result);
            }
        }
    }
}
