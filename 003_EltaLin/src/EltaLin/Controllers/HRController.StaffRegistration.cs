/*
 * Exposes HTTP endpoints for registering staff, updating and approving registrations, saving and
 * approving attendance, saving leave applications and listing leave applications awaiting
 * verification. Each action follows the same path: if model binding or validation produced errors
 * it returns a custom 400 result, otherwise it passes the bound object to the HR business layer
 * and wraps that layer's response in a 200 OK. Exceptions thrown by the business layer are caught
 * and returned as a 400 "API Execution Failed" result carrying the exception message. Six actions
 * create a new HRBusiness per call, while the leave-verification query uses the controller's
 * shared _hrBusiness field and also logs the exception.
 */
using EltaLin.BusinessLayer;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.DomainEntities.HRDomainEntities;
using EltaLin.BusinessLayer.Interfaces;
using EltaLin.Helper;
using TalvaroTestApplication.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Http;

namespace EltaLin.Controllers
{
    public partial class HRController : ApiController
    {
        [Route("SaveStaffRegistration")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveStaffRegistration(EmployeeRegistration empReg)
        {
            // ModelState collects binding and validation-attribute errors for the request body, so
            // checking it first stops invalid objects from reaching the business layer.
            if (!ModelState.IsValid)
            {
                // Flattens every error under every key into "key: message" pairs joined by ", ",
                // using the exception message when the error text is blank; for example, keys A
                // and B with one error each give "A: msgA, B: msgB".
                var errors = string.Join(", ",
                            ModelState.SelectMany(model => model.Value.Errors,
                            (model, error) => model.Key + ": " +
                            (!string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.ErrorMessage : error.Exception.Message)));

                // Status 400 and the joined error text are placed in the controller's _result
                // field, which BadCustomActionResult then returns as the response body.
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                return new BadCustomActionResult(_result);
            }

            try
            {

                // The business call runs synchronously, and whatever object it returns is passed
                // unchanged into Ok.
                HRBusiness hrBusiness = new HRBusiness();
                var response = hrBusiness.SaveStaffRegistration(empReg);
                return Ok(response);
            }
            catch (Exception ex)
            {
                // Any exception becomes a 400 that carries only its message text, so the client
                // never receives the stack trace.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Uses the same validation, call and error shape as the save action, but is bound to PUT
        /// and calls the update operation on the same registration type.
        /// </summary>
        [Route("UpdateStaffRegistration")]
        [HttpPut]
        public async Task<IHttpActionResult> UpdateStaffRegistration(EmployeeRegistration empReg)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ",
                            ModelState.SelectMany(model => model.Value.Errors,
                            (model, error) => model.Key + ": " +
                            (!string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.ErrorMessage : error.Exception.Message)));

                // The status is 400 here, as it is for execution failures, so a client can tell
                // invalid input from a failed call only by the "Input Invalid" text.
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                return new BadCustomActionResult(_result);
            }

            try
            {

                HRBusiness hrBusiness = new HRBusiness();
                var response = hrBusiness.UpdateStaffRegistration(empReg);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Takes the full registration object, not just an identifier, and passes all of it to the
        /// approval operation.
        /// </summary>
        [Route("ApproveStaffRegistration")]
        [HttpPut]
        public async Task<IHttpActionResult> ApproveStaffRegistration(EmployeeRegistration EmpReg)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ",
                            ModelState.SelectMany(model => model.Value.Errors,
                            (model, error) => model.Key + ": " +
                            (!string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.ErrorMessage : error.Exception.Message)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                return new BadCustomActionResult(_result);
            }

            try
            {

                // A new business object is built for each approval, so no state carries over
                // between requests through this path.
                HRBusiness hrBusiness = new HRBusiness();
                var response = hrBusiness.ApproveStaffRegistration(EmpReg);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        #region Attendance

        /// <summary>
        /// Accepts one Attendance record per POST; recording several entries takes several calls.
        /// </summary>
        [Route("SaveStaffAttendance")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveStaffAttendance(Attendance attendance)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ",
                            ModelState.SelectMany(model => model.Value.Errors,
                            (model, error) => model.Key + ": " +
                            (!string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.ErrorMessage : error.Exception.Message)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                return new BadCustomActionResult(_result);
            }

            try
            {

                HRBusiness hrBusiness = new HRBusiness();
                // The response is whatever SaveStaffAttendance returns, passed on without
                // inspection, so any failure it reports instead of throwing still reaches the
                // client as a 200.
                var response = hrBusiness.SaveStaffAttendance(attendance);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Approval receives the whole Attendance object, validated in the same way as when it is
        /// saved.
        /// </summary>
        [Route("ApproveStaffAttendance")]
        [HttpPut]
        public async Task<IHttpActionResult> ApproveStaffAttendance(Attendance attendance)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ",
                            ModelState.SelectMany(model => model.Value.Errors,
                            (model, error) => model.Key + ": " +
                            (!string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.ErrorMessage : error.Exception.Message)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                return new BadCustomActionResult(_result);
            }

            try
            {

                HRBusiness hrBusiness = new HRBusiness();
                var response = hrBusiness.ApproveStaffAttendance(attendance);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        #endregion

        #region LeaveApplicationAposting&&Approving
        /// <summary>
        /// Begins the leave workflow: a LeaveApplication saved here is later listed for
        /// verification by GetVerificationLeaveApplicationDetails.
        /// </summary>
        [Route("SaveLeavedetails")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveLeavedetails(LeaveApplication newdetails)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ",
                            ModelState.SelectMany(model => model.Value.Errors,
                            (model, error) => model.Key + ": " +
                            (!string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.ErrorMessage : error.Exception.Message)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                return new BadCustomActionResult(_result);
            }
            try
            {

                HRBusiness hrBusiness = new HRBusiness();
                // The controller only validates and forwards the object; any handling of the leave
                // contents happens in SaveLeavedetails.
                var response = hrBusiness.SaveLeavedetails(newdetails);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }

        }

        /// <summary>
        /// Roleid is bound from the query string, and a missing value arrives as null rather than
        /// failing model validation.
        /// </summary>
        [Route("GetVerificationLeaveApplicationDetails")]
        [HttpGet]
        public async Task<IHttpActionResult> GetVerificationLeaveApplicationDetails(string Roleid)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ",
                            ModelState.SelectMany(model => model.Value.Errors,
                            (model, error) => model.Key + ": " +
                            (!string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.ErrorMessage : error.Exception.Message)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                return new BadCustomActionResult(_result);
            }
            try
            {

                // Uses the shared _hrBusiness field instead of a per-request instance, and the
                // declared type shows the result is a list of leave applications wrapped in
                // ResponseResult.
                ResponseResult<List<LeaveApplication>> response = _hrBusiness.GetVerificationLeaveApplicationDetails(Roleid);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // This is the only action here that logs its failure, recording the exception with
                // the API message constants and a location made of the _controller prefix and the
                // action name.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetVerificationLeaveApplicationDetails");
                return new BadCustomActionResult(_result);
            }

        }
        #endregion
    }
}
