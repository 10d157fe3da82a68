/*
 * Exposes HR attendance, leave, employee lookup, cost-centre, payment-report, payslip and
 * salary-rule queries as HTTP endpoints on the partial HRController. Each action follows the same
 * path: it passes its bound parameters unchanged to one method on the shared _hrBusiness object
 * and returns that ResponseResult inside an HTTP 200 response. If the business call throws, the
 * action fills the controller's _result field from _customResult with a 400 failure carrying the
 * exception message, and logs the exception through _logHelper. It then returns that result via
 * BadCustomActionResult. None of the actions validate, parse or transform input themselves.
 */
namespace EltaLin.Controllers
{
    using TalvaroTestApplication.Utilities;
    using EltaLin.BusinessLayer.DomainEntities;
    using EltaLin.BusinessLayer.DomainEntities.HRDomainEntities;
    using EltaLin.Helper;
    using System.Collections.Generic;
    using System.Web;
    using System.Web.Http;
    using System;

    public partial class HRController : ApiController
    {
        /// <summary>
        /// The route segment is produced with nameof, so renaming this method (or any action below)
        /// also changes its URL path, and clients calling the old path would stop matching.
        /// </summary>
        [Route(nameof(GetCCEmpDataForAttendance))]
        [HttpGet]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetCCEmpDataForAttendance(string CCCode,string Date)
        {
            // Only exceptions are caught here; a failure the business layer reports inside its
            // ResponseResult without throwing is still returned through Ok with HTTP 200.
            try
            {
                // CCCode and Date are forwarded as raw strings, so any date format rules or
                // empty-value handling belong to GetCCEmpDataForAttendance in the business layer,
                // not to this action.
                ResponseResult<List<CCEmployeeslist>> ObjResult = this._hrBusiness.GetCCEmpDataForAttendance(CCCode, Date);
                // Ok serialises the whole ResponseResult wrapper, so clients receive its status
                // fields alongside the employee list rather than the bare list.
                return Ok(ObjResult);
            }
            catch (Exception ex)
            {
                // The failure text is fixed and the status code is 400 for every exception type,
                // so a database fault and bad input look the same to the caller apart from
                // ex.Message.
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // The last argument joins _controller with the method name to tag the log entry
                // with its location; the empty string and "0" arguments are the same in every
                // action of this file.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + nameof(GetCCEmpDataForAttendance));
                // BadCustomActionResult is built from the _result just assigned, so the assignment
                // above must come first or a stale or null result would be returned.
                return new BadCustomActionResult(this._result);
            }
        }
        /// <summary>
        /// Although this is a POST, Roleid is an int with no FromBody attribute, so Web API binds
        /// it from the query string by default rather than from the request body.
        /// </summary>
        [Route(nameof(GetVerificationAttendance))]
        [HttpPost]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetVerificationAttendance(int Roleid)
        {
            try
            {
                // The role id is the only filter passed, so which attendance records await
                // verification is decided entirely by GetVerificationAttendance in the business
                // layer.
                ResponseResult<List<Attendance>> ObjResult = this._hrBusiness.GetVerificationAttendance(Roleid);
                return Ok(ObjResult);
            }
            catch (Exception ex)
            {
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + nameof(GetVerificationAttendance));
                return new BadCustomActionResult(this._result);
            }
        }
        /// <summary>
        /// TransNo is a simple string parameter bound from the URI despite the POST verb, and a
        /// single Attendance rather than a list is returned for it.
        /// </summary>
        [Route(nameof(GetAttendancebyTransactionNo))]
        [HttpPost]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetAttendancebyTransactionNo(string TransNo)
        {
            try
            {
                // A transaction number with no match is handled in the business layer; this action
                // does not check the result for null before returning it.
                ResponseResult<Attendance> ObjResult = this._hrBusiness.GetAttendancebyTransactionNo(TransNo);
                return Ok(ObjResult);
            }
            catch (Exception ex)
            {
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + nameof(GetAttendancebyTransactionNo));
                return new BadCustomActionResult(this._result);
            }
        }
        /// <summary>
        /// Prefix and PrefixType go to the business layer together, and any meaning of PrefixType
        /// as a selector is resolved there rather than here.
        /// </summary>
        [Route(nameof(GetEmployeesForAttendanceReport))]
        [HttpGet]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetEmployeesForAttendanceReport(string Prefix, string PrefixType)
        {
            try
            {
                ResponseResult<List<EmployeeRegistration>> ObjResult = this._hrBusiness.GetEmployeesForAttendanceReport(Prefix, PrefixType);
                return Ok(ObjResult);
            }
            catch (Exception ex)
            {
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + nameof(GetEmployeesForAttendanceReport));
                return new BadCustomActionResult(this._result);
            }
        }
        /// <summary>
        /// FromDate and ToDate arrive as strings and are not compared or parsed here, so a reversed
        /// or malformed range reaches GetEmployeesReportData unchanged.
        /// </summary>
        [Route(nameof(GetEmployeesReportData))]
        [HttpGet]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetEmployeesReportData(string TypeValue, string FromDate,string ToDate,string ReportType)
        {
            try
            {
                // ReportType is forwarded with TypeValue and the dates, and the business method
                // alone decides which report rows come back as AttendanceReportList items.
                ResponseResult<List<AttendanceReportList>> ObjResult = this._hrBusiness.GetEmployeesReportData(TypeValue, FromDate, ToDate, ReportType);
                return Ok(ObjResult);
            }
            catch (Exception ex)
            {
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + nameof(GetEmployeesReportData));
                return new BadCustomActionResult(this._result);
            }
        }
        /// <summary>
        /// Leave types are looked up per employee UID, so an empty or unknown UID is passed through
        /// and its outcome depends on the business layer.
        /// </summary>
        [Route(nameof(GetLeaveTypes))]
        [HttpGet]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetLeaveTypes(string UID)
        {
            try
            {
                ResponseResult<List<EmpLeaveTypes>> ObjResult = this._hrBusiness.GetLeaveTypes(UID);
                return Ok(ObjResult);
            }
            catch (Exception ex)
            {
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + nameof(GetLeaveTypes));
                return new BadCustomActionResult(this._result);
            }
        }
        /// <summary>
        /// LeaveType is a string here even though GetCreditedPortionForLeave below takes an int
        /// leave type id; each value is forwarded exactly as bound.
        /// </summary>
        [Route(nameof(GetLeaveCount))]
        [HttpGet]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetLeaveCount(string LeaveType,string UID)
        {
            try
            {
                ResponseResult<List<LeaveApplication>> ObjResult = this._hrBusiness.GetLeaveCount(LeaveType, UID);
                return Ok(ObjResult);
            }
            catch (Exception ex)
            {
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + nameof(GetLeaveCount));
                return new BadCustomActionResult(this._result);
            }
        }        
        
        /// <summary>
        /// GetEmployeeExtender and GetEmployeeExtenderReport below both take only Prefix and return
        /// EmployeeRegistration lists, but call different business methods, so changes to one do
        /// not affect the other.
        /// </summary>
        [Route(nameof(GetEmployeeExtender))]
        [HttpGet]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetEmployeeExtender(string Prefix)
        {
            try
            {
                ResponseResult<List<EmployeeRegistration>> ObjResult = this._hrBusiness.GetEmployeeExtender(Prefix);
                return Ok(ObjResult);
            }
            catch (Exception ex)
            {
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + nameof(GetEmployeeExtender));
                return new BadCustomActionResult(this._result);
            }
        }        
        
        /// <summary>
        /// Empid is passed as a string and the result is a list of EmployeeTransfer records, so an
        /// employee can come back with several cost-centre entries.
        /// </summary>
        [Route(nameof(GetEmployeeCCCode))]
        [HttpGet]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetEmployeeCCCode(string Empid)
        {
            try
            {
                ResponseResult<List<EmployeeTransfer>> ObjResult = this._hrBusiness.GetEmployeeCCCode(Empid);
                return Ok(ObjResult);
            }
            catch (Exception ex)
            {
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + nameof(GetEmployeeCCCode));
                return new BadCustomActionResult(this._result);
            }
        }        
        
        /// <summary>
        /// The lowercase cc parameter name is also the query-string key clients must send, because
        /// Web API binds simple parameters by name.
        /// </summary>
        [Route(nameof(GetAllEmpCC))]
        [HttpGet]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetAllEmpCC(string cc)
        {
            try
            {
                ResponseResult<List<ToCCCode>> ObjResult = this._hrBusiness.GetAllEmpCC(cc);
                return Ok(ObjResult);
            }
            catch (Exception ex)
            {
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + nameof(GetAllEmpCC));
                return new BadCustomActionResult(this._result);
            }
        }
        /// <summary>
        /// A route segment distinct from GetEmployeeExtender's is needed because both actions are
        /// GET with the same single Prefix parameter.
        /// </summary>
        [Route(nameof(GetEmployeeExtenderReport))]
        [HttpGet]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetEmployeeExtenderReport(string Prefix)
        {
            try
            {
                ResponseResult<List<EmployeeRegistration>> ObjResult = this._hrBusiness.GetEmployeeExtenderReport(Prefix);
                return Ok(ObjResult);
            }
            catch (Exception ex)
            {
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + nameof(GetEmployeeExtenderReport));
                return new BadCustomActionResult(this._result);
            }
        }

        /// <summary>
        /// Month and Year are strings and are not range-checked here, so values such as an
        /// out-of-range month reach GetCMSReportData unchanged.
        /// </summary>
        [Route(nameof(GetCMSReportData))]
        [HttpGet]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetCMSReportData(string Month, string Year)
        {
            try
            {
                // The result is a single CMSPaymentFormat object for the requested month rather
                // than a list of rows.
                ResponseResult<CMSPaymentFormat> ObjResult = this._hrBusiness.GetCMSReportData(Month, Year);
                return Ok(ObjResult);
            }
            catch (Exception ex)
            {
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + nameof(GetCMSReportData));
                return new BadCustomActionResult(this._result);
            }
        }
        /// <summary>
        /// Both ids are ints bound from the query string; the credited portion comes back as a
        /// string value inside the ResponseResult.
        /// </summary>
        [Route(nameof(GetCreditedPortionForLeave))]
        [HttpGet]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetCreditedPortionForLeave(int Leavetypeid, int Categoryid)
        {
            try
            {
                ResponseResult<string> ObjResult = this._hrBusiness.GetCreditedPortionForLeave(Leavetypeid, Categoryid);
                return Ok(ObjResult);
            }
            catch (Exception ex)
            {
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + nameof(GetCreditedPortionForLeave));
                return new BadCustomActionResult(this._result);
            }
        }
        /// <summary>
        /// EmpUID narrows the payslip data to one employee for the given Month and Year, and all
        /// three are forwarded without checks.
        /// </summary>
        [Route(nameof(GetPSReportData))]
        [HttpGet]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetPSReportData(string Month, string Year,string EmpUID)
        {
            try
            {
                ResponseResult<PaySlipGeneration> ObjResult = this._hrBusiness.GetPSReportData(Month, Year,EmpUID);
                return Ok(ObjResult);
            }
            catch (Exception ex)
            {
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + nameof(GetPSReportData));
                return new BadCustomActionResult(this._result);
            }
        }
        /// <summary>
        /// CategoryId and CCCode are passed together, so any rule lookup for a staff category
        /// within a cost centre is done by CheckSalaryRuleForStaffCategory in the business layer.
        /// </summary>
        [Route(nameof(CheckSalaryRuleForStaffCategory))]
        [HttpGet]
        public async System.Threading.Tasks.Task<IHttpActionResult> CheckSalaryRuleForStaffCategory(int CategoryId, string CCCode)
        {
            try
            {
                // The CategorySalaryRuleData returned is wrapped like every other result, so
                // callers check its ResponseResult fields to see the outcome.
                ResponseResult<CategorySalaryRuleData> ObjResult = this._hrBusiness.CheckSalaryRuleForStaffCategory(CategoryId, CCCode);
                return Ok(ObjResult);
            }
            catch (Exception ex)
            {
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + nameof(CheckSalaryRuleForStaffCategory));
                return new BadCustomActionResult(this._result);
            }
        }
    }
}
