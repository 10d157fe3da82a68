/*
 * Serves HTTP endpoints of the HRController partial class for tax state lists, LTA rules, reports,
 * details, pre-close and cost centers, report-to employee lists, and the "other" configuration
 * rules. Every action follows the same path: check ModelState, join any binding errors into one
 * message and return a 400 BadCustomActionResult; otherwise call one HRBusiness method and return
 * its result through Ok. An exception from that call becomes a 400 carrying only the exception
 * message. SaveLTAPreClose and DeleteOtherRules use the shared _hrBusiness field and log through
 * _logHelper, while the other actions create their own HRBusiness. The actions are marked async
 * but await nothing, so each runs synchronously and returns an already-completed task.
 */
using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Web.Http;
using TalvaroTestApplication.Utilities;
using Swashbuckle.Swagger.Annotations;
using EltaLin.Helper;
using EltaLin.BusinessLayer;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.Interfaces;
using EltaLin.BusinessLayer.DomainEntities.HRDomainEntities;

namespace EltaLin.Controllers
{
    public partial class HRController : ApiController
    {
        /// <summary>
        /// Gets state list for tax declaration
        /// </summary>
        /// <returns> > states list</returns>
        [Route("GetStatesListForTax")]
        [HttpGet]
        public async Task<System.Web.Http.IHttpActionResult> GetStatesListForTax(int CategoryId)
        {
            // ModelState is filled while Web API binds CategoryId from the query string, and any
            // error recorded there stops the request before the business layer is reached.
            if (!ModelState.IsValid)
            {
                // Flattens every error of every ModelState entry into one comma-separated "key:
                // message" string, using the exception's message when the error text is blank;
                // e.g. entry "CategoryId" with message "bad" plus entry "Status" with an empty
                // message and exception message "oops" gives "CategoryId: bad, Status: oops".
                var validationErrors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                // The _result field holds the failure payload just before it is wrapped; the
                // "Input Invalid" title is what tells a binding problem apart from the "API
                // Execution Failed" case, since both use status 400.
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, validationErrors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                // A new HRBusiness is created for each call here, unlike the actions that go
                // through the _hrBusiness field.
                var business = new HRBusiness();
                // Whatever the business layer returns, including null or an empty collection, is
                // sent back as a 200 response unchanged.
                var result = business.GetStatesListForTax(CategoryId);
                return Ok(result);
            }
            catch (Exception ex)
            {
                // Any exception from the business call is reduced to ex.Message in a 400 response;
                // this action does not log it, so the stack trace is not kept anywhere by this
                // code.
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// To Get Getting the LTA Rule as ADVANCE Type wise (ADVANCEONLY/ADVANCEREIMBURSE/REIMBURSEONLY)
        /// </summary>
        [Route("GETLTARule")]
        [HttpGet]
        public async Task<System.Web.Http.IHttpActionResult> GETLTARule(string EmpRefno, string TransactionNo, string Status, string AdvanceType)
        {
            if (!ModelState.IsValid)
            {
                var validationErrors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, validationErrors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                var business = new HRBusiness();
                // All four arguments are strings passed positionally as employee reference,
                // transaction number, status and advance type, so a swapped order would still
                // compile and silently change the query.
                var result = business.GETLTARule(EmpRefno, TransactionNo, Status, AdvanceType);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// To Get LTA Report
        /// </summary>
        [Route("LTARequestRorReport")]
        [HttpGet]
        public async Task<System.Web.Http.IHttpActionResult> LTARequestRorReport()
        {
            // No parameters are bound for this action, so this check has no request values of its
            // own to reject; it keeps the same shape as the other actions.
            if (!ModelState.IsValid)
            {
                var validationErrors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, validationErrors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                var business = new HRBusiness();

                // The report result is returned as produced, with no filtering or paging in this
                // layer.
                var result = business.LTARequestRorReport();
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// To Get LTA Details by TransNo
        /// </summary>
        [Route("LTADetailsbyTransNo")]
        [HttpGet]
        public async Task<System.Web.Http.IHttpActionResult> LTADetailsbyTransNo(string TransNo)
        {
            if (!ModelState.IsValid)
            {
                var validationErrors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, validationErrors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                var business = new HRBusiness();

                // TransNo is passed on exactly as received, with no trimming or format check here.
                var result = business.LTADetailsbyTransNo(TransNo);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// To save LTA Pre CLose
        /// </summary>
        [Route("SaveLTAPreClose")]
        [HttpPut]
        public async Task<System.Web.Http.IHttpActionResult> SaveLTAPreClose(LongTermAdvance advance)
        {
            // For this PUT the LongTermAdvance is bound from the request body, and errors from
            // that binding are what this check reports.
            if (!ModelState.IsValid)
            {
                var validationErrors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, validationErrors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                // Relies on the controller's _hrBusiness field rather than a new instance, so this
                // call depends on that field having been set up elsewhere in the class.
                var result = _hrBusiness.SaveLTAPreClose(advance);
                return Ok(result);
            }
            catch (Exception ex)
            {
                // The failure result is built before logging, so the response content is the same
                // whether or not the log call succeeds.
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                // Tags the logged exception with _controller plus the action name so the entry can
                // be traced back to SaveLTAPreClose.
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _controller + "SaveLTAPreClose");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// To Get LTA Cost centers based on EmpRefno
        /// </summary>
        [Route("GetLTACostCenters")]
        [HttpGet]
        public async Task<System.Web.Http.IHttpActionResult> GetLTACostCenters(string EmpRefNo)
        {
            if (!ModelState.IsValid)
            {
                var validationErrors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, validationErrors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                var business = new HRBusiness();
                // EmpRefNo goes to the business layer as received; no check on its form is made at
                // this level.
                var result = business.GetLTACostCenters(EmpRefNo);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// To Get REPORTTOEmpid list based on  categoryid
        /// </summary>
        [Route("GetReportToEmpid")]
        [HttpGet]
        public async Task<System.Web.Http.IHttpActionResult> GetReportToEmpid(int Categoryid)
        {
            if (!ModelState.IsValid)
            {
                var validationErrors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, validationErrors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                var business = new HRBusiness();
                // Categoryid has already been converted to int by binding, so the business call
                // always gets a number.
                var result = business.GetReportToEmpid(Categoryid);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        #region Other Config Rule
        /// <summary>
        /// To save Others rule like Medical age , LTA advance deducts , regular month cut off date
        /// </summary>
        [Route("SaveHROtherRules")]
        [HttpPost]
        public async Task<System.Web.Http.IHttpActionResult> SaveHROtherRules(OtherConfigurations otherData)
        {
            // otherData is bound from the POST body; problems converting that body show up as
            // ModelState errors here.
            if (!ModelState.IsValid)
            {
                var validationErrors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, validationErrors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                var business = new HRBusiness();
                // The save result is returned unchanged, so any success or failure flag the
                // business layer sets reaches the client inside a 200 response.
                var result = business.SaveHROtherRules(otherData);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// To Get other rules like Age FITMENT , No of months advance deducts for LTA , PayRoll generation cut off date
        /// </summary>
        [Route("GetOtherConfigurations")]
        [HttpGet]
        public async Task<System.Web.Http.IHttpActionResult> GetOtherConfigurations()
        {
            if (!ModelState.IsValid)
            {
                var validationErrors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, validationErrors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                var business = new HRBusiness();
                // Takes no input and returns the stored rule set as the business layer builds it.
                var result = business.GetOtherConfigurations();
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// to Delete Other rules
        /// </summary>
        [Route("DeleteOtherRules")]
        [HttpPut]
        public async Task<System.Web.Http.IHttpActionResult> DeleteOtherRules(OtherConfigurations otherData)
        {
            // The delete takes the whole OtherConfigurations body over PUT instead of a key in the
            // route, so the body must bind cleanly for the delete to run.
            if (!ModelState.IsValid)
            {
                var validationErrors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, validationErrors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                // Like SaveLTAPreClose, this write goes through the shared _hrBusiness field.
                var result = _hrBusiness.DeleteOtherRules(otherData);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                // Logs the exception under the "DeleteOtherRules" tag before the failure result is
                // returned.
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _controller + "DeleteOtherRules");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// To Get PayRoll generation cut off date
        /// </summary>
        [Route("GetPayRollgenerationRuleDate")]
        [HttpGet]
        public async Task<System.Web.Http.IHttpActionResult> GetPayRollgenerationRuleDate()
        {
            if (!ModelState.IsValid)
            {
                var validationErrors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, validationErrors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                var business = new HRBusiness();
                // The cut-off date result is returned unchanged; any conversion or formatting of
                // the date happens outside this action.
                var result = business.GetPayRollgenerationRuleDate();
                return Ok(result);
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
