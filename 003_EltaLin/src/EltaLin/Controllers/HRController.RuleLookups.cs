/*
 * Exposes HR rule lookups as HTTP GET endpoints. Each endpoint forwards to one synchronous call on
 * _hrBusiness and hands back the resulting ResponseResult, unchanged, in a 200 OK response. The
 * data covers cost center states, employee categories for several rule screens, and the leave,
 * advance, notice period, minimum wage, salary head, gratuity and tax rules. Every action has the
 * same shape: a try block holding the business call, and a catch that turns any exception into a
 * failure result with code 400 and the exception message, logs it tagged with _controller plus the
 * action name, and returns it through BadCustomActionResult. No action depends on another being
 * called first.
 */
namespace EltaLin.Controllers
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Web.Http;

    using TalvaroTestApplication.Utilities;
    using EltaLin.BusinessLayer.Interfaces;
    using EltaLin.BusinessLayer.DomainEntities;
    using EltaLin.Helper;
    using EltaLin.BusinessLayer.DomainEntities.HRDomainEntities;

    /// <summary>
    /// HR routines
    /// </summary>
    public partial class HRController : ApiController
    {
        /// <summary>
        /// Get the cost center states
        /// </summary>
        /// <returns>GetCostCenterStatesList</returns>
        [HttpGet]
        [Route("GetCostCenterStatesList")]
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Reviewed. Suppression is OK here.")]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetCostCenterStatesList()
        {
            // The try covers only the business call and the wrapping in Ok, so any exception
            // thrown while the states are fetched or built goes to the catch below.
            try
            {
                // Any success or failure flags that the business layer sets inside the
                // ResponseResult are not inspected here; they travel to the client as they are.
                ResponseResult<List<State>> dataResult = _hrBusiness.GetCostCenterStatesList();
                // Ok serializes the whole ResponseResult wrapper with HTTP 200, not just the list,
                // so clients read the states from inside the wrapper.
                return this.Ok(dataResult);
            }
            catch (Exception ex)
            {
                // Builds the error payload from the fixed text, code 400 and ex.Message, so the
                // exception's own message reaches the caller. It is stored in the _result field,
                // not in a local variable.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // Logging comes after the failure result is built and before the return, so an
                // exception thrown by the logger itself would leave the action without the custom
                // result. The location argument is _controller joined with
                // "GetCostCenterStatesList", which is how a log entry names the failing endpoint.
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _controller + "GetCostCenterStatesList");
                // Failures go out through BadCustomActionResult carrying _result instead of
                // through Ok, which is how callers can tell them apart from normal responses.
                return new BadCustomActionResult(_result);
            }
        }


        /// <summary>
        /// Lists every employee category with no filter argument. The rule-specific category
        /// lookups further down each call their own _hrBusiness method instead.
        /// </summary>
        [HttpGet]
        [Route("GetAllEmpCategories")]
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Reviewed. Suppression is OK here.")]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetAllEmpCategories()
        {

            // Same single-call try block as the other actions; nothing before the business call
            // can throw.
            try
            {
                // The controller passes no arguments, so which categories come back is decided
                // entirely by the business layer.
                ResponseResult<List<EmpCategorys>> dataResult = _hrBusiness.GetAllEmpCategories();
                return this.Ok(dataResult);

            }
            catch (Exception ex)
            {
                // Same failure payload as every other action: fixed text, code 400, exception
                // message.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // The log location ends in "GetAllEmpCategories", matching this action's route
                // name.
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _controller + "GetAllEmpCategories");
                return new BadCustomActionResult(_result);
            }
        }


        /// <summary>
        /// Check whether a custom leave rule exists
        /// </summary>
        /// <param name="leavetypeid">Leave type id</param>
        /// <param name="CategoryId">Employee category id</param>
        /// <param name="States">States</param>
        /// <returns>Result<string></returns>
        [Route("CheckCustomLeaveExist")]
        [HttpGet]
        [Route("CheckCustomLeaveExist/{leavetypeid}/{CategoryId}/{States}")]
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Reviewed. Suppression is OK here.")]
        public async System.Threading.Tasks.Task<IHttpActionResult> CheckCustomLeaveExist(int leavetypeid, int CategoryId, string States)
        {
            // Under the bare "CheckCustomLeaveExist" route the three values bind from the query
            // string; under the templated route they come from the path. For example,
            // CheckCustomLeaveExist/5/2/abc binds leavetypeid 5, CategoryId 2 and States "abc".
            try
            {

                // States is passed on as one string exactly as received; any splitting or parsing
                // of it is left to the business layer. The answer is a ResponseResult of string,
                // not of bool.
                ResponseResult<string> isPanNoExist = _hrBusiness.CheckCustomLeaveExist(leavetypeid, CategoryId, States);
                return this.Ok(isPanNoExist);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // The log location ends in "CheckCustomLeaveExist", so both routes of this action
                // log under the same name.
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _controller + "CheckCustomLeaveExist");
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// Get the existing EL / paid leave rules for page load
        /// </summary>
        /// <returns>CheckCustomLeaveExistForPageload</returns>
        [HttpGet]
        [Route("CheckCustomLeaveExistForPageload")]
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Reviewed. Suppression is OK here.")]
        public async System.Threading.Tasks.Task<IHttpActionResult> CheckCustomLeaveExistForPageload()
        {
            // Takes no arguments and returns a single ExistingElPaidLeave object rather than a
            // list.
            try
            {
                // Whatever the business layer treats as the existing rules at call time is what
                // the page receives.
                ResponseResult<ExistingElPaidLeave> dataResult = _hrBusiness.CheckCustomLeaveExistForPageload();
                return this.Ok(dataResult);

            }
            catch (Exception ex)
            {
                // Same failure path as the other actions, with ex.Message passed through to the
                // caller.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _controller + "CheckCustomLeaveExistForPageload");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Get the EL / paid leave rules
        /// </summary>
        /// <returns>GetAllLPaidLeavesData</returns>
        [HttpGet]
        [Route("GetAllLPaidLeavesData")]
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Reviewed. Suppression is OK here.")]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetAllLPaidLeavesData()
        {
            // The try block wraps only the fetch of every EL or paid leave rule.
            try
            {
                // Returns the rules as a list; this action applies no paging or filter.
                ResponseResult<List<ELorPaidLeaveRule>> dataResult = _hrBusiness.GetAllLPaidLeavesData();
                return this.Ok(dataResult);

            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // The log location ends in "GetAllLPaidLeavesData", spelled exactly as the route
                // is.
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _controller + "GetAllLPaidLeavesData");
                return new BadCustomActionResult(_result);
            }
        }


        /// <summary>
        /// Get the advance rules
        /// </summary>
        /// <returns>GetAllAdvanceRuleData</returns>
        [HttpGet]
        [Route("GetAllAdvanceRuleData")]
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Reviewed. Suppression is OK here.")]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetAllAdvanceRuleData()
        {
            try
            {
                // Returns all advance rules as a list, with nothing for the client to choose.
                ResponseResult<List<AdvanceRules>> dataResult = _hrBusiness.GetAllAdvanceRuleData();
                return this.Ok(dataResult);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // The log location ends in "GetAllAdvanceRuleData".
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _controller + "GetAllAdvanceRuleData");
                return new BadCustomActionResult(_result);
            }
        }


        /// <summary>
        /// Get the employee categories for the advance rule
        /// </summary>
        /// <returns>GetEmpCategoriesForAdvanceRule</returns>
        [HttpGet]
        [Route("GetEmpCategoriesForAdvanceRule")]
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Reviewed. Suppression is OK here.")]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetEmpCategoriesForAdvanceRule()
        {
            try
            {
                // Employee categories for the advance rule come from their own business method, so
                // they can differ from the unfiltered list returned by GetAllEmpCategories.
                ResponseResult<List<EmpCategorys>> dataResult = _hrBusiness.GetEmpCategoriesForAdvanceRule();
                return this.Ok(dataResult);

            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // The log location ends in "GetEmpCategoriesForAdvanceRule".
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _controller + "GetEmpCategoriesForAdvanceRule");
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// Get the employee categories for the notice period rule
        /// </summary>
        /// <returns>GetEmpCategoriesForNoticePeriod</returns>
        [HttpGet]
        [Route("GetEmpCategoriesForNoticePeriod")]
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Reviewed. Suppression is OK here.")]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetEmpCategoriesForNoticePeriod()
        {
            try
            {
                // Employee categories for the notice period rule come from their own business
                // method, following the same pattern as the advance rule lookup.
                ResponseResult<List<EmpCategorys>> dataResult = _hrBusiness.GetEmpCategoriesForNoticePeriod();
                return this.Ok(dataResult);

            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // The log location ends in "GetEmpCategoriesForNoticePeriod".
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _controller + "GetEmpCategoriesForNoticePeriod");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Get the notice period rules
        /// </summary>
        /// <returns>GetNoticePeriodData</returns>
        [HttpGet]
        [Route("GetNoticePeriodData")]
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Reviewed. Suppression is OK here.")]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetNoticePeriodData()
        {
            try
            {
                // Returns every notice period rule as a list of EmployeeNoticePeriodRules.
                ResponseResult<List<EmployeeNoticePeriodRules>> dataResult = _hrBusiness.GetNoticePeriodData();
                return this.Ok(dataResult);

            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // The log location ends in "GetNoticePeriodData".
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _controller + "GetNoticePeriodData");
                return new BadCustomActionResult(_result);
            }
        }


        /// <summary>
        /// Get the cost center states for the min wage rule
        /// </summary>
        /// <param name="Skilltype">Skill type</param>
        /// <returns>GetCostCenterStatesForMinWage</returns>
        [Route("GetCostCenterStatesForMinWage")]
        [HttpGet]
        [Route("GetCostCenterStatesForMinWage/{Skilltype}")]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetCostCenterStatesForMinWage(string Skilltype)
        {
            // Skilltype binds from the path under the templated route, for example
            // GetCostCenterStatesForMinWage/xyz gives "xyz", and from the query string under the
            // bare route.
            try
            {
                // Skilltype is passed through unchecked, so any narrowing of states by skill type
                // happens in the business layer.
                ResponseResult<List<State>> dataResult = _hrBusiness.GetCostCenterStatesForMinWage(Skilltype);
                return this.Ok(dataResult);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // The log location ends in "GetCostCenterStatesForMinWage".
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _controller + "GetCostCenterStatesForMinWage");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Get the staff salary heads
        /// </summary>
        /// <returns>GetAllStaffSalryHeads</returns>
        [HttpGet]
        [Route("GetAllStaffSalryHeads")]
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Reviewed. Suppression is OK here.")]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetAllStaffSalryHeads()
        {
            try
            {
                // Returns the staff salary heads as SalaryMinWages items, the same type the
                // minimum wage screens work with.
                ResponseResult<List<SalaryMinWages>> dataResult = _hrBusiness.GetAllStaffSalryHeads();
                return this.Ok(dataResult);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // The log location ends in "GetAllStaffSalryHeads", matching the route spelling.
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _controller + "GetAllStaffSalryHeads");
                return new BadCustomActionResult(_result);
            }
        }
        

        /// <summary>
        /// Get the min wage rules
        /// </summary>
        /// <returns>GetAllMinWageRule</returns>
        [HttpGet]
        [Route("GetAllMinWageRule")]
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Reviewed. Suppression is OK here.")]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetAllMinWageRule()
        {
            try
            {
                // Returns every minimum wage rule as a list of MinWageData, with no filter from
                // the caller.
                ResponseResult<List<MinWageData>> dataResult = _hrBusiness.GetAllMinWageRule();
                return this.Ok(dataResult);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // The log location ends in "GetAllMinWageRule".
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _controller + "GetAllMinWageRule");
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// Get the employee categories for the salary head rule
        /// </summary>
        /// <returns>GetEmpCategoriesForSalaryHeadRule</returns>
        [HttpGet]
        [Route("GetEmpCategoriesForSalaryHeadRule")]
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Reviewed. Suppression is OK here.")]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetEmpCategoriesForSalaryHeadRule()
        {
            try
            {
                // Employee categories for the salary head rule come from their own business
                // method.
                ResponseResult<List<EmpCategorys>> dataResult = _hrBusiness.GetEmpCategoriesForSalaryHeadRule();
                return this.Ok(dataResult);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // The log location ends in "GetEmpCategoriesForSalaryHeadRule".
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _controller + "GetEmpCategoriesForSalaryHeadRule");
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// Get the gratuity rule details
        /// </summary>
        /// <returns>GetGratuityeRuleData</returns>

        [HttpGet]
        [Route("GetGratuityeRuleData")]
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Reviewed. Suppression is OK here.")]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetGratuityeRuleData()
        {
            try
            {

                // Unlike most lookups here, the gratuity rule comes back as one
                // GratuityEligibility object, not a list.
                ResponseResult<GratuityEligibility> dataResult = _hrBusiness.GetGratuityeRuleData();
                return this.Ok(dataResult);

            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // The log location ends in "GetGratuityeRuleData", matching the route spelling.
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _controller + "GetGratuityeRuleData");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Get the employee categories for the tax rule
        /// </summary>
        /// <returns>GetEmpCategoriesForTaxRule</returns>
        [HttpGet]
        [Route("GetEmpCategoriesForTaxRule")]
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Reviewed. Suppression is OK here.")]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetEmpCategoriesForTaxRule()
        {
            try
            {

                // Employee categories for the tax rule come from their own business method, the
                // last of the per-rule category lookups.
                ResponseResult<List<EmpCategorys>> dataResult = _hrBusiness.GetEmpCategoriesForTaxRule();
                return this.Ok(dataResult);

            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // The log location ends in "GetEmpCategoriesForTaxRule"; as in every action, the
                // failure result built just above is what the caller receives.
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _controller + "GetEmpCategoriesForTaxRule");
                return new BadCustomActionResult(_result);
            }
        }
    }

}
