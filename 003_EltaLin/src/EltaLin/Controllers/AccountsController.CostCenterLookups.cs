/*
 * Serves HTTP GET lookups for cost centres, budget DCA details, financial years, states and banks.
 * Each action passes its query values unchanged to the shared _accountsBusiness object and returns
 * the result as a 200 OK body. Every action has the same shape: one business call inside try; on
 * any exception, _customResult builds a failure with status 400 and the exception message,
 * _logHelper logs it tagged with _controller plus the action name, and a BadCustomActionResult
 * wraps the failure. The failure is stored in the instance field _result before it is returned. No
 * action awaits anything, so each returned task is already complete.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Web.Http;
using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.Helper;

namespace EltaLin.Controllers
{
    public partial class AccountsController : ApiController
    {
        /// <summary>
        /// Returns DCA budget details for one cost centre code, subtype, year and cost centre type
        /// id, all forwarded exactly as received.
        /// </summary>
        [HttpGet]
        [Route("GetDCABudgetDetails")]
        public async Task<IHttpActionResult> GetDCABudgetDetails(string CCCode, string Subtype, string Year, int CCTypeId)
        {
            // The try covers only the business call and the Ok wrapping, so an exception from
            // either ends up in the catch below.
            try
            {
                // Year stays a string here, so any parsing or validation of it happens in the
                // business layer, not in this action.
                var result = _accountsBusiness.GetDCABudgetDetails(CCCode, Subtype, Year, CCTypeId);
                return Ok(result);
            }
            catch (Exception ex)
            {
                // Every exception maps to status 400, including failures that are not caused by
                // the request, and ex.Message is placed in the body sent to the caller.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // The last argument tags the log entry with _controller followed by the action
                // name. A failure here is therefore recorded as that prefix plus
                // GetDCABudgetDetails, which is how log entries are traced back to this route.
                _logHelper.LogException(TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, "", TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, ex, "0", _controller + "GetDCABudgetDetails");
                // The failure is sent through BadCustomActionResult instead of Ok, so the client
                // receives the failure payload built just above rather than a normal result.
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Lists budget DCA details for one cost centre type. Unlike GetDCABudgetDetails, it takes
        /// only the type id and no code, subtype or year.
        /// </summary>
        [HttpGet]
        [Route("GetBudgetDCADetails")]
        public async Task<IHttpActionResult> GetBudgetDCADetails(int CcTypeID)
        {
            try
            {
                // CcTypeID is an int, so Web API has already converted the query value before this
                // call runs.
                var result = _accountsBusiness.GetBudgetDCADetails(CcTypeID);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, "", TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, ex, "0", _controller + "GetBudgetDCADetails");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Takes no parameters, so each call asks the business layer for the complete set of budget
        /// cost centres.
        /// </summary>
        [HttpGet]
        [Route("GetBudgetCostCenters")]
        public async Task<IHttpActionResult> GetBudgetCostCenters()
        {
            try
            {
                // The business result goes to Ok as it is, with no filtering or reshaping in the
                // controller.
                var result = _accountsBusiness.GetBudgetCostCenters();
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, "", TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, ex, "0", _controller + "GetBudgetCostCenters");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Looks up a single cost centre by its id, which the caller passes as a string.
        /// </summary>
        [HttpGet]
        [Route("GetCCDetailsbyId")]
        public async Task<IHttpActionResult> GetCCDetailsbyId(string CCid)
        {
            try
            {
                // CCid is forwarded without any check, so an empty or unknown id is handled only
                // by the business layer.
                var result = _accountsBusiness.GetCCDetailsbyId(CCid);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, "", TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, ex, "0", _controller + "GetCCDetailsbyID");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Filters cost centre details by role, financial year, subtype and type, all as strings.
        /// Parameter order matters because all four are strings: swapping two would still compile.
        /// </summary>
        [HttpGet]
        [Route("GetCCDetails")]
        public async Task<IHttpActionResult> GetCCDetails(string Roleid, string FnYear, string CCSubType,string CCType)
        {
            try
            {
                // The arguments are passed in the same order as the action's parameters: role,
                // financial year, subtype, then type.
                var result = _accountsBusiness.GetCCDetails(Roleid,FnYear, CCSubType,CCType);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, "", TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, ex, "0", _controller + "GetCCDetails");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Returns the financial years known for cost centres, which callers can use as the FnYear
        /// and Year values of the filtered lookups above.
        /// </summary>
        [HttpGet]
        [Route("GetCCFinancialYear")]
        public async Task<IHttpActionResult> GetCCFinancialYear()
        {
            try
            {
                var result = _accountsBusiness.GetCCFinancialYear();
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, "", TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, ex, "0", _controller + "GetCCFinancialYear");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Returns the cost centre subtypes that callers can then pass as Subtype or CCSubType to
        /// the filtered actions.
        /// </summary>
        [HttpGet]
        [Route("GetCostCenterSubTypes")]
        public async Task<IHttpActionResult> GetCostCenterSubTypes()
        {
            try
            {
                var result = _accountsBusiness.GetCostCenterSubTypes();
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, "", TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, ex, "0", _controller + "GetCostCenterSubTypes");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// One of three separate cost centre type lookups, along with GetCostCenterTypesnew and
        /// GetCostCenterTypes. Each calls its own business method, and none of them takes a filter.
        /// </summary>
        [HttpGet]
        [Route("GetCostCenterTypesgeneral")]
        public async Task<IHttpActionResult> GetCostCenterTypesgeneral()
        {
            try
            {
                var result = _accountsBusiness.GetCostCenterTypesgeneral();
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, "", TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, ex, "0", _controller + "GetCostCenterTypesgeneral");
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// Calls a different business method from the general and plain type lookups, so changing
        /// one of these routes does not affect the other two.
        /// </summary>
        [HttpGet]
        [Route("GetCostCenterTypesnew")]
        public async Task<IHttpActionResult> GetCostCenterTypesnew()
        {
            try
            {
                var result = _accountsBusiness.GetCostCenterTypesnew();
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, "", TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, ex, "0", _controller + "GetCostCenterTypesnew");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Lists cost centres for a type and subtype. Here the type id arrives as a string, while
        /// the budget lookups take it as an int.
        /// </summary>
        [HttpGet]
        [Route("GetCostCenters")]
        public async Task<IHttpActionResult> GetCostCenters(string CCTypeID, string SubType)
        {
            try
            {
                // Both values go to the business layer without any check for null or empty.
                var result = _accountsBusiness.GetCostCenters(CCTypeID, SubType);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, "", TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, ex, "0", _controller + "GetCostCenters");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Returns cost centre types through the plain route, which is separate from the general
        /// and new variants above.
        /// </summary>
        [HttpGet]
        [Route("GetCostCenterTypes")]
        public async Task<IHttpActionResult> GetCostCenterTypes()
        {
            try
            {
                var result = _accountsBusiness.GetCostCenterTypes();
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, "", TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, ex, "0", _controller + "GetCostCenterTypes");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// A reference lookup for states that uses the same business object and the same error
        /// handling as the cost centre actions.
        /// </summary>
        [HttpGet]
        [Route("GetStatesList")]
        public async Task<IHttpActionResult> GetStatesList()
        {
            try
            {
                var result = _accountsBusiness.GetStatesList();
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, "", TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, ex, "0", _controller + "GetStatesList");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Returns every bank record the business layer provides; the controller applies no paging
        /// and no filter.
        /// </summary>
        [HttpGet]
        [Route("GetAllBankDetails")]
        public async Task<IHttpActionResult> GetAllBankDetails()
        {
            try
            {
                var result = _accountsBusiness.GetAllBankDetails();
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, "", TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, ex, "0", _controller + "GetAllBankDetails");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Reports whether a cost centre code already exists, which a caller can check before
        /// creating a new cost centre with that code.
        /// </summary>
        [HttpGet]
        [Route("CheckCCCodeExist")]
        public async Task<IHttpActionResult> CheckCCCodeExist(string CCCode)
        {
            try
            {
                // Whatever the business layer returns for the check is sent back in a 200
                // response, so an existing code and a free code both give a success status and
                // only the body tells them apart.
                var result = _accountsBusiness.CheckCCCodeExist(CCCode);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, "", TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, ex, "0", _controller + "CheckCCCodeExist");
                return new BadCustomActionResult(_result);
            }
        }
    }
}
