/*
 * Serves the leave-verification and long-term-advance (LTA) endpoints of the HR API, plus lookups
 * of DCA entries and states for salary. An employee saves an LTA request, the report-to manager
 * updates it, verifiers list it and then approve it. Every action takes the same path: it checks
 * ModelState, passes the bound arguments straight to HRBusiness, and returns whatever comes back
 * inside a 200 OK. A binding error or a thrown exception becomes a status-400 failure result sent
 * through BadCustomActionResult. The PUT actions use the controller's shared _hrBusiness and log
 * exceptions through _logHelper; the rest create their own HRBusiness and do not log.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;
using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.DomainEntities.HRDomainEntities;
using EltaLin.BusinessLayer.Interfaces;
using EltaLin.Helper;

namespace EltaLin.Controllers
{
    public partial class HRController : ApiController
    {
        #region Leave Application Modules

        /// <summary>
        /// The class-level RoutePrefix applies to both partial declarations, so this action answers
        /// GET api/HR/VerifyLeaveApplicationView?Lvid=…; Lvid goes to the business layer unchanged
        /// and a list of matching LeaveApplication records comes back.
        /// </summary>
        [Route("VerifyLeaveApplicationView")]
        [HttpGet]
        public async Task<IHttpActionResult> VerifyLeaveApplicationView(string Lvid)
        {
           
            if (!ModelState.IsValid)
            {
                // Flattens every binding error into one string of "key: message" pairs joined by
                // ", ". For example, errors on keys A and B give "A: msgA, B: msgB". When an error
                // has a blank ErrorMessage, the message of its exception is used instead.
                var messages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " +
                                      (string.IsNullOrWhiteSpace(error.ErrorMessage)
                                          ? error.Exception.Message
                                          : error.ErrorMessage)));
                // Invalid input is reported with status 400, the same code the catch block uses,
                // so callers must read the message text to tell the two apart.
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, messages);
                return new BadCustomActionResult(_result);
            }
            try
            {
                HRBusiness hrBusiness = new HRBusiness();
                // Ok wraps the ResponseResult as it is, so any failure the business layer reports
                // inside it still reaches the client with HTTP 200.
                ResponseResult<List<LeaveApplication>> response = hrBusiness.VerifyLeaveApplicationView(Lvid);
                return Ok(response);

            }
            catch (Exception ex)
            {
                // The exception text itself is placed in the failure result and returned to the
                // caller; this action does not log it.
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }


        /// <summary>
        /// Takes the LeaveApplication from the request body and hands it to the shared _hrBusiness
        /// created in the constructor; the string result comes back wrapped in Ok.
        /// </summary>
        [Route("Verifyleaveapplication")]
        [HttpPut]
        public async Task<IHttpActionResult> Verifyleaveapplication(LeaveApplication cdb)
        {


           
            if (!ModelState.IsValid)
            {
                var messages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " +
                                      (string.IsNullOrWhiteSpace(error.ErrorMessage)
                                          ? error.Exception.Message
                                          : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, messages);
                return new BadCustomActionResult(_result);
            }
            try
            {
               
                ResponseResult<string> response = _hrBusiness.Verifyleaveapplication(cdb);
                return Ok(response);

            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                // Records the exception with the _controller value followed by the action name, so
                // log entries can be traced to this endpoint; the failure result was already built
                // on the line above.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "Verifyleaveapplication");
                return new BadCustomActionResult(_result);
            }
        }

        #endregion

        #region LTA Request
        /// <summary>
        /// POST body binds to a LongTermAdvance and is passed to a fresh HRBusiness to store the
        /// employee's request; the string in the ResponseResult is returned as it comes.
        /// </summary>
        [Route("SaveEmployeeLTARequest")]
        [HttpPost]
        //for LTA save
        public async Task<IHttpActionResult> SaveEmployeeLTARequest(LongTermAdvance advance)
        {

            // Model errors here come from binding the LongTermAdvance body; a conversion failure
            // on any of its properties stops the request before the business layer is called.
            if (!ModelState.IsValid)
            {
                var messages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " +
                                      (string.IsNullOrWhiteSpace(error.ErrorMessage)
                                          ? error.Exception.Message
                                          : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, messages);
                return new BadCustomActionResult(_result);
            }
            try
            {
                HRBusiness hrBusiness = new HRBusiness();
                ResponseResult<string> response = hrBusiness.SaveEmployeeLTARequest(advance);
                return Ok(response);

            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Looks up the LTA-requesting employees for the given report-to username; unlike the list
        /// endpoints, the business layer returns a single LTARequestedEmployees object.
        /// </summary>
        [Route("LTARequestEmployees")]
        [HttpGet]
        //For Get Data into LTA Report user Specified
        public async Task<IHttpActionResult> LTARequestEmployees(string ReportToUsername)
        {
            if (!ModelState.IsValid)
            {
                var messages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " +
                                      (string.IsNullOrWhiteSpace(error.ErrorMessage)
                                          ? error.Exception.Message
                                          : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, messages);
                return new BadCustomActionResult(_result);
            }
            try
            {
                HRBusiness hrBusiness = new HRBusiness();
                ResponseResult<LTARequestedEmployees> response = hrBusiness.LTARequestEmployees(ReportToUsername);
                return Ok(response);

            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// Loads one LTA request for the form, identified by all three query values together:
        /// employee id, transaction reference number and advance type.
        /// </summary>
        [Route("LTARequestData")]
        [HttpGet]
        //For Getting Data into Requested LTA Form
        public async Task<IHttpActionResult> LTARequestData(string EmpId, string TransactionRefNo, string Advancetype)
        {
            if (!ModelState.IsValid)
            {
                var messages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " +
                                      (string.IsNullOrWhiteSpace(error.ErrorMessage)
                                          ? error.Exception.Message
                                          : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, messages);
                return new BadCustomActionResult(_result);
            }
            try
            {
                HRBusiness hrBusiness = new HRBusiness();
                ResponseResult<LongTermAdvance> response = hrBusiness.LTARequestData(EmpId, TransactionRefNo, Advancetype);
                return Ok(response);

            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }



        /// <summary>
        /// Takes the LTA record the report-to manager has edited and sends it through the shared
        /// _hrBusiness; as with the other PUT actions, failures are both logged and returned.
        /// </summary>
        [Route("SaveReportToMgrLTARequest")]
        [HttpPut]
        public async Task<IHttpActionResult> SaveReportToMgrLTARequest(LongTermAdvance advance)
        {



            // The same validation block as every other action; a malformed LongTermAdvance body
            // ends here with "Input Invalid".
            if (!ModelState.IsValid)
            {
                var messages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " +
                                      (string.IsNullOrWhiteSpace(error.ErrorMessage)
                                          ? error.Exception.Message
                                          : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, messages);
                return new BadCustomActionResult(_result);
            }
            try
            {

                ResponseResult<string> response = _hrBusiness.SaveReportToMgrLTARequest(advance);
                return Ok(response);

            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "SaveReportToMgrLTARequest");
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// Lists LTA requests awaiting verification for a user and role. Roleid is an int, so a
        /// query value that cannot be converted, such as Roleid=abc, adds a model error and the
        /// request fails with "Input Invalid" before the business layer is reached.
        /// </summary>
        [Route("LTARequestDataForVerification")]
        [HttpGet]
        public async Task<IHttpActionResult> LTARequestDataForVerification(string CurrentUsername,int Roleid)
        {
            if (!ModelState.IsValid)
            {
                var messages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " +
                                      (string.IsNullOrWhiteSpace(error.ErrorMessage)
                                          ? error.Exception.Message
                                          : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, messages);
                return new BadCustomActionResult(_result);
            }
            try
            {
                HRBusiness hrBusiness = new HRBusiness();
                ResponseResult<List<LongTermAdvance>> response = hrBusiness.LTARequestDataForVerification(CurrentUsername, Roleid);
                return Ok(response);

            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Sends the LongTermAdvance from the body to _hrBusiness.ApproveLTARequest. The approval
        /// outcome comes back as a string inside the ResponseResult, and HTTP 200 is returned
        /// whatever that string says.
        /// </summary>
        [Route("ApproveLTARequest")]
        [HttpPut]
        public async Task<IHttpActionResult> ApproveLTARequest(LongTermAdvance advance)
        {




            if (!ModelState.IsValid)
            {
                var messages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " +
                                      (string.IsNullOrWhiteSpace(error.ErrorMessage)
                                          ? error.Exception.Message
                                          : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, messages);
                return new BadCustomActionResult(_result);
            }
            try
            {



                ResponseResult<string> response = _hrBusiness.ApproveLTARequest(advance);
                return Ok(response);

            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                // Logged under this action's name so that approval failures can be told apart from
                // the other PUT endpoints in the log.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "ApproveLTARequest");
                return new BadCustomActionResult(_result);
            }
        }

        
        /// <summary>
        /// Returns the LTA requests visible to the given manager username as a list, using a new
        /// HRBusiness for this call.
        /// </summary>
        [Route("LTARequestDataForManager")]
        [HttpGet]
        public async Task<IHttpActionResult> LTARequestDataForManager(string CurrentUsername)
        {
                      
            if (!ModelState.IsValid)
            {
                var messages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " +
                                      (string.IsNullOrWhiteSpace(error.ErrorMessage)
                                          ? error.Exception.Message
                                          : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, messages);
                return new BadCustomActionResult(_result);
            }
            try
            {
                HRBusiness hrBusiness = new HRBusiness();
                ResponseResult<List<LongTermAdvance>> response = hrBusiness.LTARequestDataForManager(CurrentUsername);
                return Ok(response);
               
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Takes no parameters and returns the DCA list used by the HR rules screens.
        /// </summary>
        [Route("GetDCAForHRRules")]
        [HttpGet]
        public async Task<IHttpActionResult> GetDCAForHRRules()
        {
            // With nothing bound from the request, binding has no input to reject here, so in
            // practice only the try block decides the outcome.
            if (!ModelState.IsValid)
            {
                var messages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " +
                                      (string.IsNullOrWhiteSpace(error.ErrorMessage)
                                          ? error.Exception.Message
                                          : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, messages);
                return new BadCustomActionResult(_result);
            }
            try
            {
                HRBusiness hrBusiness = new HRBusiness();
                ResponseResult<List<DCA>> response = hrBusiness.GetDCAForHRRules();
                return Ok(response);

            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Returns the states for the given salary category; a non-numeric CategoryId fails binding
        /// and is rejected as invalid input.
        /// </summary>
        [Route("GetStatesListForSalary")]
        [HttpGet]
        public async Task<IHttpActionResult> GetStatesListForSalary(int CategoryId)
        {
            if (!ModelState.IsValid)
            {
                var messages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " +
                                      (string.IsNullOrWhiteSpace(error.ErrorMessage)
                                          ? error.Exception.Message
                                          : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, messages);
                return new BadCustomActionResult(_result);
            }
            try
            {
                HRBusiness hrBusiness = new HRBusiness();
                ResponseResult<List<State>> response = hrBusiness.GetStatesListForSalary(CategoryId);
                return Ok(response);

            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        #endregion
    }
}
