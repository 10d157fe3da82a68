/*
 * Serves read-only HR lookup endpoints as part of HRController. Each action passes its
 * query-string values unchanged to `_hrBusiness` and returns the business layer's ResponseResult
 * inside an HTTP 200 reply. Every action follows the same path: call the business method, wrap the
 * result with Ok, and on any exception build a failure result with code 400 and the exception's
 * message. That failure is stored in the controller's `_result` field, logged under `_controller`
 * plus the action name, and returned through BadCustomActionResult. No action awaits anything, so
 * each one finishes its work before its task is handed back.
 */
using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.DomainEntities.HRDomainEntities;
using EltaLin.Filters;
using EltaLin.Helper;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using System.Web.Http;


namespace EltaLin.Controllers
{
    public partial class HRController : ApiController
    {
        /// <summary>
        /// Both route templates map to this same parameterless action, so a request to either one
        /// gets the same professional tax rule list from GetProfessionalTaxData.
        /// </summary>
        [Route("GetProfessionalTaxData")]
        [Route("GetProfessionalTaxDataById")]             //ProfessionalTaxRules
        [AllowAnonymous]
        [ApiAuthentication]
        public async Task<IHttpActionResult> GetProfessionalTaxData()
        {
            try
            {
                // Only an exception leaves this try block for the catch. A ResponseResult that
                // reports a business-level failure is still returned through Ok with status 200.
                ResponseResult<List<ProfessionalTaxRules>> Result = _hrBusiness.GetProfessionalTaxData();

                return Ok(Result);
            }
            catch (Exception exception)
            {
                // The literal 400 and the exception's message are both placed into the payload
                // built by GetFailureResult, so the caller receives the raw error text rather than
                // a fixed message.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, exception.Message);
                // The last argument joins `_controller` with the action name, so each logged
                // exception can be traced to this endpoint. Every catch block below repeats this
                // pattern with its own action name.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exception, "0", _controller + "GetProfessionalTaxData");
                // Returning the custom action result instead of Ok is what carries the failure
                // payload back. `_result` is overwritten on each failure before being wrapped
                // here.
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Leavetypeid is a required simple-type parameter bound from the URI, so a request without
        /// it never reaches this body and never hits this catch.
        /// </summary>
        [Route("GetEmpCategoriesForOtherLeaves")]             //EmpCategorys
        [AllowAnonymous]
        [ApiAuthentication]
        public async Task<IHttpActionResult> GetEmpCategoriesForOtherLeaves(int Leavetypeid)
        {
            try
            {
                // The leave type id is passed through without range checks, so zero or negative
                // values reach GetEmpCategoriesForOtherLeaves as they are.
                ResponseResult<List<EmpCategorys>> Result = _hrBusiness.GetEmpCategoriesForOtherLeaves(Leavetypeid);
                return Ok(Result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, exception.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exception, "0", _controller + "GetEmpCategoriesForOtherLeaves");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Unlike most lookups here, this one returns a single PFESIRules object rather than a
        /// list, so the ResponseResult wraps one rule set.
        /// </summary>
        [Route("GetPFESIRuleData")]             //PFESIRules
        [AllowAnonymous]
        [ApiAuthentication]

        public async Task<IHttpActionResult> GetPFESIRuleData()
        {
            try
            {
                ResponseResult<PFESIRules> Result = _hrBusiness.GetPFESIRuleData();
                return Ok(Result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, exception.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exception, "0", _controller + "GetPFESIRuleData");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Both strings go to GetOldEmpForRejoin without trimming or validation, so any filtering
        /// by Category and Prefix happens in the business layer, not here.
        /// </summary>
        [Route("GetOldEmpForRejoin")]             //EmployeeRegistration
        [AllowAnonymous]
        [ApiAuthentication]

        public async Task<IHttpActionResult> GetOldEmpForRejoin(string Category, string Prefix)
        {
            try
            {
                ResponseResult<List<EmployeeRegistration>> Result = _hrBusiness.GetOldEmpForRejoin(Category, Prefix);
                return Ok(Result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, exception.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exception, "0", _controller + "GetOldEmpForRejoin");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Parameterless lookup. Whatever list GetEmpDegrees returns is serialized into the
        /// response as it is.
        /// </summary>
        [Route("GetEmpDegrees")]             //EmpDegrees
        [AllowAnonymous]
        [ApiAuthentication]
        public async Task<IHttpActionResult> GetEmpDegrees()
        {
            try
            {
                ResponseResult<List<EmpDegrees>> Result = _hrBusiness.GetEmpDegrees();
                return Ok(Result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, exception.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exception, "0", _controller + "GetEmpDegrees");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Same shape as GetEmpDegrees: no parameters and a list result, here of EmpDocuments.
        /// </summary>
        [Route("GetEmpDocuments")]             //EmpDocuments
        [AllowAnonymous]
        [ApiAuthentication]

        public async Task<IHttpActionResult> GetEmpDocuments()
        {
            try
            {
                ResponseResult<List<EmpDocuments>> Result = _hrBusiness.GetEmpDocuments();
                return Ok(Result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, exception.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exception, "0", _controller + "GetEmpDocuments");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Categoryid is handed straight to GetEmpReportToCategories. No filtering of the returned
        /// categories happens in this action.
        /// </summary>
        [Route("GetEmpReportToCategories")]             //EmpCategorys
        [AllowAnonymous]
        [ApiAuthentication]
        public async Task<IHttpActionResult> GetEmpReportToCategories(int Categoryid)
        {
            try
            {
                ResponseResult<List<EmpCategorys>> Result = _hrBusiness.GetEmpReportToCategories(Categoryid);
                return Ok(Result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, exception.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exception, "0", _controller + "GetEmpReportToCategories");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Returns one EmployeeRegistration for the reference number. How an unknown number is
        /// reported depends on what the business layer puts in the ResponseResult, since this
        /// method turns only exceptions into failures.
        /// </summary>
        [Route("GetStaffDetailsbyRefNo")]             //EmployeeRegistration
        [AllowAnonymous]
        [ApiAuthentication]
        public async Task<IHttpActionResult> GetStaffDetailsbyRefNo(string EmpRefNo)
        {
            try
            {
                ResponseResult<EmployeeRegistration> Result = _hrBusiness.GetStaffDetailsbyRefNo(EmpRefNo);
                return Ok(Result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, exception.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exception, "0", _controller + "GetStaffDetailsbyRefNo");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// The role id comes from the query string rather than from the authenticated caller and is
        /// passed unchanged to GetVerificationStaff.
        /// </summary>
        [Route("GetVerificationStaff")]             //Staff grid
        [AllowAnonymous]
        [ApiAuthentication]


        public async Task<IHttpActionResult> GetVerificationStaff(int Roleid)
        {
            try
            {
                // The list is returned without paging or trimming, so the reply contains every
                // item the business method puts in it.
                ResponseResult<List<EmployeeRegistration>> Result = _hrBusiness.GetVerificationStaff(Roleid);
                return Ok(Result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, exception.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exception, "0", _controller + "GetVerificationStaff");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// CategoryId and CCCode are forwarded together. The result is one EmpSalaryRuleData object
        /// rather than a list, so a category with no heads still yields a single object or whatever
        /// the business layer chooses.
        /// </summary>
        [Route("GetSalaryHeadsForCategory")]             //SalaryRules
        [AllowAnonymous]
        [ApiAuthentication]
        public async Task<IHttpActionResult> GetSalaryHeadsForCategory(int CategoryId, string CCCode)
        {
            try
            {
                ResponseResult<EmpSalaryRuleData> Result = _hrBusiness.GetSalaryHeadsForCategory(CategoryId, CCCode);
                return Ok(Result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, exception.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exception, "0", _controller + "GetSalaryHeadsForCategory");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Same role-id pass-through as GetVerificationStaff, but it calls GetAllStaff and returns
        /// its list of EmployeeRegistration records.
        /// </summary>
        [Route("GetAllStaff")]             //Staff
        [AllowAnonymous]
        [ApiAuthentication]
        public async Task<IHttpActionResult> GetAllStaff(int RoleID)
        {
            try
            {
                ResponseResult<List<EmployeeRegistration>> Result = _hrBusiness.GetAllStaff(RoleID);
                return Ok(Result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, exception.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exception, "0", _controller + "GetAllStaff");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Takes both a reference number and a role id, unlike GetStaffDetailsbyRefNo, which takes
        /// only the reference number. Both values are forwarded to GetVerificationStaffDatabyId in
        /// that order.
        /// </summary>
        [Route("GetVerificationStaffDatabyId")]             //Staff data
        [AllowAnonymous]
        [ApiAuthentication]

        public async Task<IHttpActionResult> GetVerificationStaffDatabyId(string EmpRefNo, int RoleId)
        {
            try
            {
                ResponseResult<EmployeeRegistration> Result = _hrBusiness.GetVerificationStaffDatabyId(EmpRefNo, RoleId);
                return Ok(Result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, exception.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exception, "0", _controller + "GetVerificationStaffDatabyId");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Parameterless lookup returning a single StaffSalaryAccessRoleData object from
        /// GetStaffSalaryAccessRole.
        /// </summary>
        [Route("GetStaffSalaryAccessRole")]             //StaffSalaryAccessRoleData
        [AllowAnonymous]
        [ApiAuthentication]
        public async Task<IHttpActionResult> GetStaffSalaryAccessRole()
        {
            try
            {
                ResponseResult<StaffSalaryAccessRoleData> Result = _hrBusiness.GetStaffSalaryAccessRole();
                return Ok(Result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, exception.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exception, "0", _controller + "GetStaffSalaryAccessRole");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Parameterless list lookup of CostCenter entries from GetAllEmpCostCenters.
        /// </summary>
        [Route("GetAllEmpCostCenters")]             //CostCenter
        [AllowAnonymous]
        [ApiAuthentication]
        public async Task<IHttpActionResult> GetAllEmpCostCenters()
        {
            try
            {
                ResponseResult<List<CostCenter>> Result = _hrBusiness.GetAllEmpCostCenters();
                return Ok(Result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, exception.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exception, "0", _controller + "GetAllEmpCostCenters");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// CCCode goes unchanged to GetCCHolidays, and a single CCHolidayRuleData object comes
        /// back. A null or empty code is not rejected here.
        /// </summary>
        [Route("GetCCHolidays")]             //CCHolidayRuleData
        [AllowAnonymous]
        [ApiAuthentication]
        public async Task<IHttpActionResult> GetCCHolidays(string CCCode)
        {
            try
            {
                ResponseResult<CCHolidayRuleData> Result = _hrBusiness.GetCCHolidays(CCCode);
                return Ok(Result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, exception.Message);
                // As in every action above, logging happens after `_result` is built, so a failure
                // inside LogException would escape this catch and leave the failure result
                // unreturned.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exception, "0", _controller + "GetCCHolidays");
                return new BadCustomActionResult(_result);
            }
        }

    }


}
