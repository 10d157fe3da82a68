/*
 * Defines the HR controller's route prefix, api/HR, its shared state, and the endpoints for HR
 * rules: departments, leave types, holidays, employee categories, EL/paid-leave rules, advance
 * rules and notice-period rules. The constructor builds the failure-result helper, the NLog-based
 * logger and one HRBusiness behind its interface. The plain reads use that instance or a local one
 * and skip validation. Each save or delete checks ModelState and then works through a new
 * HRBusiness created for that call. Results go back through Ok, and any failure becomes a
 * status-400 BadCustomActionResult.
 */
using EltaLin.BusinessLayer;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.DomainEntities.HRDomainEntities;
using EltaLin.Helper;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Http;

namespace EltaLin.Controllers
{
    [RoutePrefix("api/HR")]
    public partial class HRController : ApiController
    {
        /// <summary>
        /// Builds the ResultEntity failure payloads that every action returns through
        /// BadCustomActionResult.
        /// </summary>
        private readonly CustomResult _customResult;
        /// <summary>
        /// Overwritten by each failing action just before it is returned. By default Web API
        /// creates one controller per request, so this value is not shared between requests.
        /// </summary>
        private ResultEntity _result;
        /// <summary>
        /// Used only by the PUT actions in the LTA endpoints to record caught exceptions.
        /// </summary>
        private TalvaroTestApplication.Utilities.INLogHelper _logHelper;
        /// <summary>
        /// The business-layer instance shared by the actions that do not create their own
        /// HRBusiness; it is set once in the constructor.
        /// </summary>
        private EltaLin.BusinessLayer.Interfaces.IHRBusinessInterface _hrBusiness;

        /// <summary>
        /// Parameterless, so Web API's default activator can create the controller; all
        /// dependencies are built here directly rather than injected.
        /// </summary>
        public HRController()
        {
            _customResult = new CustomResult();
            _logHelper = new TalvaroTestApplication.Utilities.NLogHelper();
            _hrBusiness = new HRBusiness();
        }

        /// <summary>
        /// Returns the department list from the business layer as it is, with no input to validate.
        /// </summary>
        [Route("GetAllDeparments")]
        [HttpGet]
        public async Task<IHttpActionResult> GetAllDeparments()
        {
            try
            {
                TalvaroTestApplication.Utilities.INLogHelper logHelper = new TalvaroTestApplication.Utilities.NLogHelper();
                // This local has the same name as the _hrBusiness field and hides it, so this
                // action works with a new HRBusiness rather than the one built in the constructor.
                EltaLin.BusinessLayer.Interfaces.IHRBusinessInterface _hrBusiness = new HRBusiness();
                var lstResponceResult = _hrBusiness.GetAllDeparments();
             
                return Ok(lstResponceResult);
            }
            catch (Exception ex)
            {
                // The literal 400 here is the same status as the HttpStatusCode.BadRequest used in
                // the LTA actions.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// Reads leave types through the shared _hrBusiness field; no input is bound, so there is
        /// no ModelState check.
        /// </summary>
        [Route("GetEmpLeaveTypes")]
        [HttpGet]
        public async Task<IHttpActionResult> GetEmpLeaveTypes()
        {
            try
            {
                var result = _hrBusiness.GetEmpLeaveTypes();

                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// POST body binds to HRRules, and the holiday fields it carries are saved through a new
        /// HRBusiness.
        /// </summary>
        [Route("SaveNewHoliday")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveNewHoliday(HRRules objHRRules)
        {
            if (!ModelState.IsValid)
            {
                // Joins every binding error into one "key: message" string separated by ", "; a
                // blank ErrorMessage is replaced by its exception's message.
                string errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => 
                    model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                return new BadCustomActionResult( _result);
            }
            try
            {
                EltaLin.BusinessLayer.HRBusiness hRBusiness = new HRBusiness();
                var lstResponceResult = hRBusiness.SaveNewHoliday(objHRRules);
                return Ok(lstResponceResult);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }

        }
        /// <summary>
        /// Lists all holidays through the shared _hrBusiness; as with the other reads, there is no
        /// validation step.
        /// </summary>
        [Route("GetAllHolidays")]
        [HttpGet]
        public async Task<IHttpActionResult> GetAllHolidays()
        {
            try
            {
                var result = _hrBusiness.GetAllHolidays();

                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// Saves a new employee category from the HRRules body, using the same validate-then-call
        /// path as the holiday save.
        /// </summary>
        [Route("SaveNewEmpCategory")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveNewEmpCategory(HRRules objHRRules)
        {
            if (!ModelState.IsValid)
            {
                string errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) =>
                    model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                EltaLin.BusinessLayer.HRBusiness hRBusiness = new HRBusiness();
                var lstResponceResult = hRBusiness.SaveNewEmpCategory(objHRRules);
                return Ok(lstResponceResult);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }

        }
        /// <summary>
        /// Removal is sent as HTTP PUT with the HRRules body, so clients must use PUT and not
        /// DELETE; the body identifies which holiday to remove.
        /// </summary>
        [Route("DeleteHoliday")]
        [HttpPut]
        public async Task<IHttpActionResult> DeleteHoliday(HRRules objHRRules)
        {
            if (!ModelState.IsValid)
            {
                string errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) =>
                    model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                EltaLin.BusinessLayer.HRBusiness hRBusiness = new HRBusiness();
                var lstResponceResult = hRBusiness.DeleteHoliday(objHRRules);
                return Ok(lstResponceResult);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }

        }
        /// <summary>
        /// Saves an EL or paid-leave rule carried in HRRules; the single action covers both kinds,
        /// and the business layer decides which applies.
        /// </summary>
        [Route("SaveELorPaidLeaveRule")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveELorPaidLeaveRule( HRRules objHRRules)
        {
            if (!ModelState.IsValid)
            {
                string errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) =>
                    model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                EltaLin.BusinessLayer.HRBusiness hRBusiness = new HRBusiness();
                var lstResponceResult = hRBusiness.SaveELorPaidLeaveRule(objHRRules);
                return Ok(lstResponceResult);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// Removes an EL/paid-leave rule, again over PUT with an HRRules body.
        /// </summary>
        [Route("DeleteELPaidLeave")]
        [HttpPut]
        public async Task<IHttpActionResult> DeleteELPaidLeave(HRRules objHRRules)
        {
            if (!ModelState.IsValid)
            {
                string errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) =>
                    model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                EltaLin.BusinessLayer.HRBusiness hRBusiness = new HRBusiness();
                var lstResponceResult = hRBusiness.DeleteELPaidLeave(objHRRules);
                return Ok(lstResponceResult);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }

        }
        /// <summary>
        /// Saves an advance rule from the HRRules body through a new HRBusiness and returns its
        /// ResponseResult unchanged.
        /// </summary>
        [Route("SaveHRAdvanceRule")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveHRAdvanceRule(HRRules objHRRules)
        {
            if (!ModelState.IsValid)
            {
                string errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) =>
                    model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                EltaLin.BusinessLayer.HRBusiness hRBusiness = new HRBusiness();
                var lstResponceResult = hRBusiness.SaveHRAdvanceRule(objHRRules);
                return Ok(lstResponceResult);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// Deletes an advance rule over PUT; a failure here is only returned to the caller and is
        /// not logged.
        /// </summary>
        [Route("DeleteAdvanceRule")]
        [HttpPut]
        public async Task<IHttpActionResult> DeleteAdvanceRule(HRRules objHRRules)
        {
            if (!ModelState.IsValid)
            {
                string errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) =>
                    model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                EltaLin.BusinessLayer.HRBusiness hRBusiness = new HRBusiness();
                var lstResponceResult = hRBusiness.DeleteAdvanceRule(objHRRules);
                return Ok(lstResponceResult);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }

        }
        /// <summary>
        /// Saves the notice-period rule in HRRules. Like every save in this controller, a binding
        /// failure returns "Input Invalid" and an exception returns "API Execution Failed", both
        /// with status 400.
        /// </summary>
        [Route("SaveHRNoticePeriodRule")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveHRNoticePeriodRule(HRRules objHRRules)
        {
            if (!ModelState.IsValid)
            {
                string errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) =>
                    model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                EltaLin.BusinessLayer.HRBusiness hRBusiness = new HRBusiness();
                var lstResponceResult = hRBusiness.SaveHRNoticePeriodRule(objHRRules);
                return Ok(lstResponceResult);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }
    }
}
