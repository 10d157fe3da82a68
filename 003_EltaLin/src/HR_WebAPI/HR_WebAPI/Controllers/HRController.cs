using EltaLin.BusinessLayer;
using EltaLin.BusinessLayer.Classes.Helper;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.DomainEntities.HRDomainEntities;
using EltaLin.BusinessLayer.Interfaces;
using EltaLin.DataLayer.Classes;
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
                var response = hrBusiness.SaveStaffRegistration(empReg);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetStaffDetailsbyRefNo")]
        [HttpGet]
        public async Task<IHttpActionResult> GetStaffDetailsbyRefNo(string EmpRefNo)
        {
          
            try
            {

                HRBusiness hrBusiness = new HRBusiness();
                var response = hrBusiness.GetStaffDetailsbyRefNo(EmpRefNo);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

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

        [Route("GetVerificationStaff")]
        [HttpGet]
        public async Task<IHttpActionResult> GetVerificationStaff(int Roleid)
        {
            BusinessLayer.DomainEntities.ResponseResult<List<BusinessLayer.DomainEntities.HRDomainEntities.EmployeeRegistration>> _genResult = new BusinessLayer.DomainEntities.ResponseResult<List<BusinessLayer.DomainEntities.HRDomainEntities.EmployeeRegistration>>();
            try
            {
                _genResult = _hrBusiness.GetVerificationStaff(Roleid);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("GetCasesForApproval", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetCasesForApproval");
                return new BadCustomActionResult(_result);
            }
            return Ok(_genResult);

        }
        [Route("GetSalaryHeadsForCategory")]
        [HttpGet]
        public async Task<IHttpActionResult> GetSalaryHeadsForCategory(int CategoryId, string CCCode)
        {
          
            try
            {

                HRBusiness hrBusiness = new HRBusiness();
                var response = hrBusiness.GetSalaryHeadsForCategory(CategoryId, CCCode);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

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

        [Route("GetAllStaff")]
        [HttpGet]
        public async Task<IHttpActionResult> GetAllStaff(int RoleID)
        {
            BusinessLayer.DomainEntities.ResponseResult<List<BusinessLayer.DomainEntities.HRDomainEntities.EmployeeRegistration>> _genResult = new BusinessLayer.DomainEntities.ResponseResult<List<BusinessLayer.DomainEntities.HRDomainEntities.EmployeeRegistration>>();
            try
            {
                _genResult = _hrBusiness.GetAllStaff(RoleID);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("GetCasesForApproval", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetCasesForApproval");
                return new BadCustomActionResult(_result);
            }
            return Ok(_genResult);

        }
        [Route("GetVerificationStaffDatabyId")]
        [HttpGet]
        public async Task<IHttpActionResult> GetVerificationStaffDatabyId(string EmpRefNo, int RoleId)
        {
            BusinessLayer.DomainEntities.ResponseResult<List<BusinessLayer.DomainEntities.HRDomainEntities.EmployeeRegistration>> _genResult = new BusinessLayer.DomainEntities.ResponseResult<List<BusinessLayer.DomainEntities.HRDomainEntities.EmployeeRegistration>>();
            try
            {
                _genResult = _hrBusiness.GetVerificationStaffDatabyId(EmpRefNo, RoleId);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("GetCasesForApprovalByID", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetCasesForApprovalByID");
                return new BadCustomActionResult(_result);
            }
            return Ok(_genResult);

        }

        [Route("GetStaffSalaryAccessRole")]
        [HttpGet]
        public async Task<IHttpActionResult> GetStaffSalaryAccessRole()
        {
            BusinessLayer.DomainEntities.ResponseResult<List<BusinessLayer.DomainEntities.HRDomainEntities.StaffSalaryAccessRole>> _genResult = new BusinessLayer.DomainEntities.ResponseResult<List<BusinessLayer.DomainEntities.HRDomainEntities.StaffSalaryAccessRole>>();
            try
            {
                _genResult = _hrBusiness.GetStaffSalaryAccessRole();
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("GetCasesForApprovalByID", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetStaffSalaryAccessRole");
                return new BadCustomActionResult(_result);
            }
            return Ok(_genResult);

        }

        #region Attendance

        [Route("GetAllEmpCostCenters")]
        [HttpGet]
        public async Task<IHttpActionResult> GetAllEmpCostCenters()
        {
            BusinessLayer.DomainEntities.ResponseResult<List<BusinessLayer.DomainEntities.HRDomainEntities.EmpCostentre>> _genResult = new BusinessLayer.DomainEntities.ResponseResult<List<BusinessLayer.DomainEntities.HRDomainEntities.EmpCostentre>>();
            try
            {
                _genResult = _hrBusiness.GetAllEmpCostCenters();
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("GetAllEmpCostCenters", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetAllEmpCostCenters");
                return new BadCustomActionResult(_result);
            }
            return Ok(_genResult);

        }
        [Route("GetCCHolidays")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCCHolidays(string CCCode)
        {
            BusinessLayer.DomainEntities.ResponseResult<List<BusinessLayer.DomainEntities.HRDomainEntities.Attendance>> _genResult = new BusinessLayer.DomainEntities.ResponseResult<List<BusinessLayer.DomainEntities.HRDomainEntities.Attendance>>();
            try
            {
                _genResult = _hrBusiness.GetCCHolidays(CCCode);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("GetCCHolidays", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetCCHolidays");
                return new BadCustomActionResult(_result);
            }
            return Ok(_genResult);

        }

        [Route("GetCCEmpDataForAttendance")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCCEmpDataForAttendance(string CCCode, string Date)
        {
            BusinessLayer.DomainEntities.ResponseResult<List<BusinessLayer.DomainEntities.HRDomainEntities.Attendance>> _genResult = new BusinessLayer.DomainEntities.ResponseResult<List<BusinessLayer.DomainEntities.HRDomainEntities.Attendance>>();
            try
            {
                _genResult = _hrBusiness.GetCCEmpDataForAttendance(CCCode, Date);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("GetCCEmpDataForAttendance", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetCCEmpDataForAttendance");
                return new BadCustomActionResult(_result);
            }
            return Ok(_genResult);

        }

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
                var response = hrBusiness.SaveStaffAttendance(attendance);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetVerificationAttendance")]
        [HttpGet]
        public async Task<IHttpActionResult> GetVerificationAttendance(int Roleid)
        {
            BusinessLayer.DomainEntities.ResponseResult<List<BusinessLayer.DomainEntities.HRDomainEntities.Attendance>> _genResult = new BusinessLayer.DomainEntities.ResponseResult<List<BusinessLayer.DomainEntities.HRDomainEntities.Attendance>>();
            try
            {
                _genResult = _hrBusiness.GetVerificationAttendance(Roleid);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("GetVerificationAttendance", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetVerificationAttendance");
                return new BadCustomActionResult(_result);
            }
            return Ok(_genResult);

        }
        [Route("GetAttendancebyTransactionNo")]
        [HttpGet]
        public async Task<IHttpActionResult> GetAttendancebyTransactionNo(string TransNo)
        {
            BusinessLayer.DomainEntities.ResponseResult<List<BusinessLayer.DomainEntities.HRDomainEntities.Attendance>> _genResult = new BusinessLayer.DomainEntities.ResponseResult<List<BusinessLayer.DomainEntities.HRDomainEntities.Attendance>>();
            try
            {
                _genResult = _hrBusiness.GetAttendancebyTransactionNo(TransNo);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("GetAttendancebyTransactionNo", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetCasesForApprovalByID");
                return new BadCustomActionResult(_result);
            }
            return Ok(_genResult);

        }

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

        [Route("GetEmployeesForAttendanceReport")]
        [HttpGet]
        public async Task<IHttpActionResult> GetEmployeesForAttendanceReport(string Prefix, string PrefixType)
        {
            BusinessLayer.DomainEntities.ResponseResult<List<BusinessLayer.DomainEntities.HRDomainEntities.Attendance>> _genResult = new BusinessLayer.DomainEntities.ResponseResult<List<BusinessLayer.DomainEntities.HRDomainEntities.Attendance>>();
            try
            {
                _genResult = _hrBusiness.GetEmployeesForAttendanceReport(Prefix, PrefixType);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("GetEmployeesForAttendanceReport", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetAttendancebyTransactionNo");
                return new BadCustomActionResult(_result);
            }
            return Ok(_genResult);

        }
        [Route("GetEmployeesReportData")]
        [HttpGet]
        public async Task<IHttpActionResult> GetEmployeesReportData(string TypeValue, string FromDate,string ToDate, string ReportType)
        {
            BusinessLayer.DomainEntities.ResponseResult<List<BusinessLayer.DomainEntities.HRDomainEntities.Attendance>> _genResult = new BusinessLayer.DomainEntities.ResponseResult<List<BusinessLayer.DomainEntities.HRDomainEntities.Attendance>>();
            try
            {
                _genResult = _hrBusiness.GetEmployeesReportData(TypeValue, FromDate,ToDate, ReportType);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("GetEmployeesReportData", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetAttendancebyTransactionNo");
                return new BadCustomActionResult(_result);
            }
            return Ok(_genResult);

        }

        #endregion

        #region LeaveApplicationAposting&&Approving
        [Route("GetLeaveTypes")]
        [HttpGet]
        public async Task<IHttpActionResult> GetLeaveTypes(string UID)
        {
            BusinessLayer.DomainEntities.ResponseResult<List<BusinessLayer.DomainEntities.HRDomainEntities.LeaveApplication>> _genResult = new BusinessLayer.DomainEntities.ResponseResult<List<BusinessLayer.DomainEntities.HRDomainEntities.LeaveApplication>>();
            try
            {
                _genResult = _hrBusiness.GetLeaveTypes(UID);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("GetLeaveTypes", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetLeaveTypes");
                return new BadCustomActionResult(_result);
            }
            return Ok(_genResult);

        }
        [Route("GetLeaveCount")]
        [HttpGet]
        public async Task<IHttpActionResult> GetLeaveCount(string LeaveType,string UID)
        {
            BusinessLayer.DomainEntities.ResponseResult<List<BusinessLayer.DomainEntities.HRDomainEntities.LeaveApplication>> _genResult = new BusinessLayer.DomainEntities.ResponseResult<List<BusinessLayer.DomainEntities.HRDomainEntities.LeaveApplication>>();
            try
            {
                _genResult = _hrBusiness.GetLeaveCount(LeaveType,UID);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("GetLeaveCount", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetLeaveCount");
                return new BadCustomActionResult(_result);
            }
            return Ok(_genResult);

        }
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
                var response = hrBusiness.SaveLeavedetails(newdetails);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }

        }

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

                ResponseResult<List<LeaveApplication>> response = _hrBusiness.GetVerificationLeaveApplicationDetails(Roleid);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetVerificationLeaveApplicationDetails");
                return new BadCustomActionResult(_result);
            }

        }
        #endregion
    }
}
