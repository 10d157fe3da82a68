/*
 * Reads and writes attendance, leave and advance records, using two data paths. Reads go through
 * Dapper on dapperConnection, either as stored procedures or as inline SQL. Writes build
 * Enterprise Library commands on _namedDb, set the shared _commandTimeOut, and return the text of
 * an output status parameter to the caller. Most read methods log failures through _logHelper with
 * a label appended to _dataLayer before rethrowing, while the write methods rethrow without
 * logging. No method opens a transaction, so each call commits or fails on its own.
 */
#region NameSpaces
using Dapper;
using TalvaroTestApplication.Utilities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Data;
using EltaLin.DataLayer.Data_Entities.HRDataEntities;
#endregion

namespace EltaLin.DataLayer
{
    public partial class HRDataLayer
    {
        #region Common Codes
        /// <summary>
        /// Returns a RuleStatus of "Exist" only when the current year has holidays at state level
        /// for the cost centre's state or at country level. In that case it also returns the rows
        /// from spCheckHRRuleForAttendance; otherwise AllHolidays is left unset.
        /// </summary>
        public CCHolidayRuleData GetCCHolidays(string CCCode)
        {
            var CCHolidayRuleData = new CCHolidayRuleData();
            int RulecCount = 0;
            try
            {
                //Checking weather State level holidays and year wise holidays exist for given CC
                string strRuleExistQuery = "Select Count(*) from Holidays where StateId = (Select State_Id from cost_center where CC_Code = @CCCode) and year = (SELECT  YEAR(GETDATE()))";
                // If CCCode matches no cost centre, the subquery yields NULL, StateId = NULL
                // matches no row, and the count is 0.
                var RuleExistCount = dapperConnection.QuerySingleOrDefault<int>(strRuleExistQuery, new { CCCode });
                //Checking weather Country level holidays and year wise holidays exist for given CC
                string strRuleExistQuery_1 = "Select Count(*) from Holidays where StateId=0  and year = (SELECT  YEAR(GETDATE()))";
                RulecCount = dapperConnection.QuerySingleOrDefault<int>(strRuleExistQuery_1);
                //Checking weather State Level or country level holidays and year wise holidays exist for given CC
                if (RuleExistCount > 0 || RulecCount > 0)
                {
                    // Either count is enough to get here. For example, a state count of 0 and a
                    // country count of 3 still reads "Exist" and loads the holiday list.
                    CCHolidayRuleData.RuleStatus = "Exist";

                    string Query = "spCheckHRRuleForAttendance";

                    // Dapper passes the public properties of CommonCCClass<string> as the
                    // procedure's parameters. The call is buffered and has a null timeout, so the
                    // connection's default timeout applies here, not _commandTimeOut.
                    CCHolidayRuleData.AllHolidays = dapperConnection.Query<AllHolidayslist>(Query, new CommonCCClass<string>(CCCode), null, true, null, CommandType.StoredProcedure).ToList();
                }
                else
                {
                    CCHolidayRuleData.RuleStatus = "NotExist";

                }
            }
            catch (Exception ex)
            {
                // The label names the method for the log entry. The exception is then thrown
                // again, so the caller still sees the failure.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetCCHolidays");
                throw ex;
            }
            return CCHolidayRuleData;
        }
        #endregion Common Codes
        #region   Staff Code
        /// <summary>
        /// Lists the employees of one cost centre for attendance entry. Date is sent as text and is
        /// parsed by the procedure, not here.
        /// </summary>
        public List<CCEmployeeslist> GetCCEmpDataForAttendance(string CCCode, string Date)
        {
            List<CCEmployeeslist> _lCCEmployeelist = new List<CCEmployeeslist>();
            try
            {
                string strQuery = "spGetEmployeeDataForAttendance";
                // CommonClass2People<string, string> carries CCCode and Date as the two procedure
                // parameters, in that order.
                _lCCEmployeelist = dapperConnection.Query<CCEmployeeslist>(strQuery, new CommonClass2People<string, string>(CCCode, Date), null, true, null, CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetAllEmpCostCenters");
                throw ex;
            }
            return _lCCEmployeelist;
        }
        /// <summary>
        /// Submits one day's attendance for a cost centre through spInsertEmployeeAttendance.
        /// EmployeeIds and Attendancetypes each go in as a single string, so the procedure must
        /// split them and pair each employee with a type.
        /// </summary>
        public string SaveStaffAttendance(Attendance attendance)
        {
            string returnValue = null;
            try
            {
                Database dbcommon = _namedDb;
                DbCommand dcmdAttendance = dbcommon.GetStoredProcCommand("spInsertEmployeeAttendance");
                dcmdAttendance.CommandTimeout = _commandTimeOut;
                dbcommon.AddInParameter(dcmdAttendance, "@CCCode", DbType.String, attendance.CostCenter);
                dbcommon.AddInParameter(dcmdAttendance, "@Date", DbType.String, attendance.AttendanceDate);
                dbcommon.AddInParameter(dcmdAttendance, "@EmpIds", DbType.String, attendance.EmployeeIds);
                dbcommon.AddInParameter(dcmdAttendance, "@AttendenceTypes", DbType.String, attendance.Attendancetypes);
                dbcommon.AddInParameter(dcmdAttendance, "@RoleId", DbType.Int32, attendance.RoleId);
                dbcommon.AddInParameter(dcmdAttendance, "@Createdby", DbType.String, attendance.Createdby);
                // The status comes back through this output parameter, sized at 500 characters, so
                // a longer message is cut off.
                dbcommon.AddOutParameter(dcmdAttendance, "@AddStatus", DbType.String, 500);
                dbcommon.ExecuteNonQuery(dcmdAttendance);
                // Both branches return the same text, so the caller gets the procedure's status as
                // is. A DBNull status becomes an empty string through ToString.
                if ((dbcommon.GetParameterValue(dcmdAttendance, "@AddStatus")).ToString() == "Submited")
                {
                    returnValue = "Submited";
                }
                else
                {
                    returnValue = (dbcommon.GetParameterValue(dcmdAttendance, "@AddStatus")).ToString();
                }
            }
            catch (Exception ex)
            {
                // Unlike the read methods, this one rethrows without writing a log entry.
                throw ex;
            }
            return returnValue;
        }
        /// <summary>
        /// Lists the attendance submissions that wait for action by the given role.
        /// CommonClass&lt;int&gt; carries Roleid as the only parameter.
        /// </summary>
        public List<Attendance> GetVerificationAttendance(int Roleid)
        {
            List<Attendance> _lGetattendances = new List<Attendance>();
            try
            {
                string strQuery = "spGetVerificationAttendance";
                _lGetattendances = dapperConnection.Query<Attendance>(strQuery, new CommonClass<int>(Roleid), null, true, null, CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationAttendance");
                throw ex;
            }
            return _lGetattendances;
        }
        /// <summary>
        /// Builds one attendance submission from two queries keyed on the same transaction number.
        /// The first reads the header, joined to its cost centre. The second reads the per-employee
        /// lines, and those are attached as CCEmplistforDate.
        /// </summary>
        public Attendance GetAttendancebyTransactionNo(string TransNo)
        {
            var _lGattendbytransno = new Attendance();
            List<CCEmployeeslist> _lgetempformodify = new List<CCEmployeeslist>();
            try
            {


                // AttendanceDate is returned as text: day, short month name and year, with the
                // spaces replaced by hyphens. CCName is the code and name joined by a comma, and
                // WorkFlowLevelId comes back under the alias MOID.
                string strQuery = "select AttendanceId,(CONCAT(CCCode,',',CC_Name)) CCName,REPLACE(DATE_FORMAT(AttendanceDate,'%d %b %Y'), ' ', '-') AttendanceDate,\r\n                                              TransactionNo,A.Status Status,A.WorkFlowLevelId MOID,ApprovalNote,CCCode CostCenter\r\n                                              from EmployeeAttendance A \r\n                                              join Cost_Center cc on cc.CC_Code=A.CCCode\r\n                                              where TransactionNo=@TransNo";

                // QuerySingleOrDefault returns null when no header matches and throws when more
                // than one matches.
                _lGattendbytransno = dapperConnection.QuerySingleOrDefault<Attendance>(strQuery, new { TransNo });

                // CONCAT_WS joins first, last and middle name with spaces and skips NULL parts, so
                // a missing middle name leaves no trailing gap.
                string strempquery = @"Select EAD.EmployeeId EmpId,Attendance AS AttendanceType,CONCAT_WS(' ',FirstName,LastName,MiddleName) EmpName from EmployeeAttendanceDetails EAD join Empolyeeinfo EI on EI.EmpRefNo = EAD.EmployeeId where TransactionNo = @TransNo";

                _lgetempformodify = dapperConnection.Query<CCEmployeeslist>(strempquery, new { TransNo }).ToList();
                // When no header row was found, the header is null here. The assignment then
                // throws a NullReferenceException, which the catch logs and rethrows.
                _lGattendbytransno.CCEmplistforDate = _lgetempformodify;
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetAttendancebyTransactionNo");
                throw ex;
            }
            return _lGattendbytransno;
        }
        /// <summary>
        /// Sends an approval action through spApproveStaffAttendance. It passes the same attendance
        /// fields as the save, plus the action, the approval note and the transaction number that
        /// select the submission.
        /// </summary>
        public string ApproveStaffAttendance(Attendance attendance)
        {
            string returnValue = null;
            try
            {
                Database dbcommon = _namedDb;
                DbCommand dcmdAttendance = dbcommon.GetStoredProcCommand("spApproveStaffAttendance");
                dcmdAttendance.CommandTimeout = _commandTimeOut;
                dbcommon.AddInParameter(dcmdAttendance, "@CCCode", DbType.String, attendance.CostCenter);
                dbcommon.AddInParameter(dcmdAttendance, "@Date", DbType.String, attendance.AttendanceDate);
                dbcommon.AddInParameter(dcmdAttendance, "@EmpIds", DbType.String, attendance.EmployeeIds);
                dbcommon.AddInParameter(dcmdAttendance, "@AttendenceTypes", DbType.String, attendance.Attendancetypes);
                dbcommon.AddInParameter(dcmdAttendance, "@RoleId", DbType.Int32, attendance.RoleId);
                dbcommon.AddInParameter(dcmdAttendance, "@Createdby", DbType.String, attendance.Createdby);

                dbcommon.AddInParameter(dcmdAttendance, "@Action", DbType.String, attendance.Action);
                dbcommon.AddInParameter(dcmdAttendance, "@Note", DbType.String, attendance.ApprovalNote);
                dbcommon.AddInParameter(dcmdAttendance, "@TransNo", DbType.String, attendance.TransactionNo);

                dbcommon.AddOutParameter(dcmdAttendance, "@AddStatus", DbType.String, 500);
                dbcommon.ExecuteNonQuery(dcmdAttendance);
                // As in the save, either branch returns the output text. "Submited" is just the
                // value the procedure sends back.
                if ((dbcommon.GetParameterValue(dcmdAttendance, "@AddStatus")).ToString() == "Submited")
                {
                    returnValue = "Submited";
                }
                else
                {
                    returnValue = (dbcommon.GetParameterValue(dcmdAttendance, "@AddStatus")).ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return returnValue;
        }

        /// <summary>
        /// Feeds an employee search. Prefix is the text typed so far, and PrefixType tells the
        /// procedure which field to match it against.
        /// </summary>
        public List<EmployeeRegistration> GetEmployeesForAttendanceReport(string Prefix, string PrefixType)
        {
            List<EmployeeRegistration> _lGetEmpDetails = new List<EmployeeRegistration>();

            try
            {
                string strquery = "spGetAutoCompleteAttendanceEmp";
                // AsList returns Dapper's buffered list directly instead of copying it the way
                // ToList does.
                _lGetEmpDetails = dapperConnection.Query<EmployeeRegistration>(strquery, new CommonSearchClass2People<string, string>(Prefix, PrefixType), null, true, null, CommandType.StoredProcedure).AsList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "spGetAutoCompleteAttendanceEmp");
                throw ex;
            }
            return _lGetEmpDetails;
        }
        /// <summary>
        /// Returns attendance report rows for one value between two dates. ReportType and TypeValue
        /// are passed to the procedure unchanged, and all four arguments travel as strings.
        /// </summary>
        public List<AttendanceReportList> GetEmployeesReportData(string TypeValue, string FromDate, string ToDate, string ReportType)
        {
            List<AttendanceReportList> _lGetEmpReportDetails = new List<AttendanceReportList>();
            try
            {
                string strquery = "spGetAttendanceReportData";
                _lGetEmpReportDetails = dapperConnection.Query<AttendanceReportList>(strquery, new CommonClass4People<string, string, string, string>(TypeValue, FromDate, ToDate, ReportType), null, true, null, CommandType.StoredProcedure).AsList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetEmployeesReportData");
                throw ex;
            }
            return _lGetEmpReportDetails;
        }

        #endregion Staff Code
        #region Leave Codes
        /// <summary>
        /// Lists the leave types available to the user UID, wrapped in CommomReport&lt;string&gt;
        /// as the single parameter.
        /// </summary>
        public List<EmpLeaveTypes> GetLeaveTypes(string UID)
        {
            var _lgetLeaveType = new List<EmpLeaveTypes>();
            try
            {
                string Query = "spGetLeaveTypes";

                _lgetLeaveType = dapperConnection.Query<EmpLeaveTypes>(Query, new CommomReport<string>(UID), null, true, null, CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetLeaveTypes");
                throw ex;
            }
            return _lgetLeaveType;
        }
        /// <summary>
        /// Returns leave balance rows for one leave type and user. LeaveType comes first and UID
        /// second in CommonLeaveClass2People.
        /// </summary>
        public List<LeaveApplication> GetLeaveCount(string LeaveType, string UID)
        {
            var _getleavelst = new List<LeaveApplication>();
            try
            {
                string Query = "spGetLeaveCount";

                _getleavelst = dapperConnection.Query<LeaveApplication>(Query, new CommonLeaveClass2People<string, string>(LeaveType, UID), null, true, null, CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetLeaveCount");
                throw ex;
            }
            return _getleavelst;
        }
        /// <summary>
        /// Saves a leave application through spSaveLeaveDetails. Every value, including NoofDays,
        /// is sent as a string.
        /// </summary>
        public string SaveLeavedetails(LeaveApplication ld)
        {
            string returnValue = "";
            try
            {
                Database dbcommon = _namedDb;
                DbCommand dcmdst = dbcommon.GetStoredProcCommand("spSaveLeaveDetails");
                dcmdst.CommandTimeout = _commandTimeOut;
                dbcommon.AddInParameter(dcmdst, "@Employeeid", DbType.String, ld.Employeeid);
                dbcommon.AddInParameter(dcmdst, "@LeaveTypeid", DbType.String, ld.LeaveTypeid);
                dbcommon.AddInParameter(dcmdst, "@FromDate", DbType.String, ld.FromDate);
                dbcommon.AddInParameter(dcmdst, "@ToDate", DbType.String, ld.ToDate);
                dbcommon.AddInParameter(dcmdst, "@NoofDays", DbType.String, ld.NoofDays);
                dbcommon.AddInParameter(dcmdst, "@Remarks", DbType.String, ld.Remarks);
                dbcommon.AddInParameter(dcmdst, "@CreatedBy", DbType.String, ld.Createdby);
                // This output parameter is only 200 characters wide, unlike the 500 used by the
                // attendance commands.
                dbcommon.AddOutParameter(dcmdst, "@AddStatus", DbType.String, 200);
                dbcommon.ExecuteNonQuery(dcmdst);
                // The success text checked here is "Successfull". Any other status, such as a
                // refusal message, is returned just the same for the caller to inspect.
                if ((dbcommon.GetParameterValue(dcmdst, "@AddStatus")).ToString() == "Successfull")
                {
                    returnValue = "Successfull";
                }
                else
                {
                    returnValue = (dbcommon.GetParameterValue(dcmdst, "@AddStatus")).ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return returnValue;

        }
        /// <summary>
        /// Reads the leave grid for a role. The same procedure serves the single-application view,
        /// and the two callers are told apart by which of RoleId and Lvid is zero.
        /// </summary>
        public List<LeaveApplication> GetVerificationLeaveApplicationDetails(string RoleId)
        {
            List<LeaveApplication> _glaoblmdl = new List<LeaveApplication>();
            try
            {
                string Query = "spGetLeaveDetailsGrid";
                // Lvid = 0 asks for the grid by role. RoleId is passed as a string here, while the
                // other role-based methods pass an int.
                _glaoblmdl = dapperConnection.Query<LeaveApplication>(Query, new { RoleId, Lvid = 0 }, null, true, null, CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationLeaveApplicationDetails");
                throw ex;
            }
            return _glaoblmdl;
        }

        public List<LeaveApplication> VerifyLeaveApplicationView(string Lvid)
        {
            List<LeaveApplication> _lgetleavedetview = new List<LeaveApplication>();
            try
            {

                string Query = "spGetLeaveDetailsGrid";

                // The reverse of the grid call: RoleId = 0 and the given Lvid ask for one
                // application. The result is still a list and may hold zero or several rows.
                _lgetleavedetview = dapperConnection.Query<LeaveApplication>(Query, new { RoleId = 0, Lvid }, null, true, null, CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationbanktobanktransferbyid");
                throw ex;
            }
            return _lgetleavedetview;
        }
        public string Verifyleaveapplication(LeaveApplication cdb)
        {
            string returnValue = "";
            try
            {
                Database dbcommon = _namedDb;
                DbCommand dcmdst = dbcommon.GetStoredProcCommand("spVerifyleaveapplication");
                dcmdst.CommandTimeout = _commandTimeOut;
                dbcommon.AddInParameter(dcmdst, "@Rid", DbType.String, cdb.lid);
                dbcommon.AddInParameter(dcmdst, "@Action", DbType.String, cdb.Status);
                dbcommon.AddInParameter(dcmdst, "@Approvedby", DbType.String, cdb.Createdby);

                dbcommon.AddOutParameter(dcmdst, "@Leaveresult", DbType.String, 500);
                dbcommon.ExecuteNonQuery(dcmdst);
                // Here the success text is spelled "Submitted". Any other value is passed back
                // unchanged, just as in the other branch.
                if ((dbcommon.GetParameterValue(dcmdst, "@Leaveresult")).ToString() == "Submitted")
                {
                    returnValue = "Submitted";
                }
                else
                {
                    returnValue = (dbcommon.GetParameterValue(dcmdst, "@Leaveresult")).ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return returnValue;
        }

        #endregion Leave Code
        #region Advance  Code
        /// <summary>
        /// Files an employee's advance request through spInsertEmpLTARequest. No employee id is
        /// sent, so the procedure works from Createdby to know who is asking.
        /// </summary>
        public string SaveEmployeeLTARequest(LongTermAdvance advance)
        {
            string returnValue = null;
            try
            {
                Database dbcommon = _namedDb;
                DbCommand dcmdAttendance = dbcommon.GetStoredProcCommand("spInsertEmpLTARequest");
                dcmdAttendance.CommandTimeout = _commandTimeOut;
                // The amount goes in as DbType.Decimal and the installment count as Int32. These
                // are the only typed values here, since the rest are strings.
                dbcommon.AddInParameter(dcmdAttendance, "@LTAAmount", DbType.Decimal, advance.LTAAmount);
                dbcommon.AddInParameter(dcmdAttendance, "@AdvanceType", DbType.String, advance.AdvanceType);
                dbcommon.AddInParameter(dcmdAttendance, "@NoofInstallments", DbType.Int32, advance.NoOfInstallments);
                dbcommon.AddInParameter(dcmdAttendance, "@Remarks", DbType.String, advance.EmpRemarks);
                dbcommon.AddInParameter(dcmdAttendance, "@Createdby", DbType.String, advance.Createdby);
                dbcommon.AddOutParameter(dcmdAttendance, "@AddStatus", DbType.String, 500);
                dbcommon.ExecuteNonQuery(dcmdAttendance);
                if ((dbcommon.GetParameterValue(dcmdAttendance, "@AddStatus")).ToString() == "Submited")
                {
                    returnValue = "Submited";
                }
                else
                {
                    returnValue = (dbcommon.GetParameterValue(dcmdAttendance, "@AddStatus")).ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return returnValue;
        }
        /// <summary>
        /// Lists employees, under the manager given by username, who have an advance row with
        /// Status '1'. The result is wrapped in LTARequestedEmployees.Emplst.
        /// </summary>
        public LTARequestedEmployees LTARequestEmployees(String ReportToUsername)
        {
            LTARequestedEmployees lTARequestedEmployees = new LTARequestedEmployees();
            List<EmployeeRegistration> employeelists = new List<EmployeeRegistration>();
            try
            {
                // The join returns one row per matching advance. An employee with two open
                // requests therefore appears twice, labelled as first name followed by the
                // reference number in brackets.
                string Query = "Select CONCAT(FirstName,'(',EmpRefNo,')')as  FirstName,EmpRefNo from EmpolyeeInfo e join LongTermAdvance l on l.Employeeid=e.emprefno\r\n                where  ReportTo=HREmployee(@ReportToUsername) and l.Status='1'";
                employeelists = dapperConnection.Query<EmployeeRegistration>(Query, new { ReportToUsername }).AsList();
                lTARequestedEmployees.Emplst = employeelists;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "LTARequestEmployees");
                throw ex;
            }
            return lTARequestedEmployees;
        }
        /// <summary>
        /// Loads one advance request and, when its amount is nonzero, attaches the result of a rule
        /// check chosen by Advancetype. "LTA" and "SA" each call their own procedure with the
        /// employee id and the amount.
        /// </summary>
        public LongTermAdvance LTARequestData(String EmpId, String TransactionRefNo, string Advancetype)
        {
            var longtermadvances = new LongTermAdvance();
            var empltaruleData = new EmpLTARuleStatus();
            try
            {
                string Query = "spGetLTARequestData";
                // A null result here, meaning no matching request, makes the amount check below
                // throw. The catch then logs and rethrows.
                longtermadvances = dapperConnection.QuerySingleOrDefault<LongTermAdvance>(Query, new CommonRequestClass2People<string, string>(EmpId, TransactionRefNo), null, null, CommandType.StoredProcedure);
                // When the amount is 0, EmpLTARuleData is left unset and no rule check runs.
                if (longtermadvances.LTAAmount != 0)
                {
                    string strLTARuleQuery = "";
                    // For any other Advancetype, no procedure runs and empltaruleData keeps the
                    // non-null object created above. So such a request is marked "Exist" with
                    // empty rule fields.
                    if (Advancetype == "LTA")
                    {
                        strLTARuleQuery = "spCheckLTARuleForEmpId";
                        empltaruleData = dapperConnection.QuerySingleOrDefault<EmpLTARuleStatus>(strLTARuleQuery, new CommonLTARuleClass2People<string, decimal>(EmpId, longtermadvances.LTAAmount), null, null, CommandType.StoredProcedure);
                    }
                    else if (Advancetype == "SA")
                    {
                        strLTARuleQuery = "spCheckSARuleForEmpId";
                        empltaruleData = dapperConnection.QuerySingleOrDefault<EmpLTARuleStatus>(strLTARuleQuery, new CommonSARuleClass2People<string, decimal>(EmpId, longtermadvances.LTAAmount), null, null, CommandType.StoredProcedure);
                    }

                    // A rule procedure that returns no row leaves null, which leads to the
                    // "NotExist" branch. For example, an "SA" request with no matching rule comes
                    // back as NotExist.
                    if (empltaruleData != null)
                    {
                        empltaruleData.RuleExist = "Exist";
                        longtermadvances.EmpLTARuleData = empltaruleData;
                    }
                    else
                    {
                        // A fresh object is made so the caller always gets a RuleExist value once
                        // an amount is present.
                        empltaruleData = new EmpLTARuleStatus();
                        empltaruleData.RuleExist = "NotExist";
                        longtermadvances.EmpLTARuleData = empltaruleData;
                    }
                }
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "LTARequestData");
                throw ex;
            }

            return longtermadvances;
        }
        public string SaveReportToMgrLTARequest(LongTermAdvance advance)
        {
            string returnValue = null;
            try
            {
                Database dbcommon = _namedDb;
                DbCommand dcmdAttendance = dbcommon.GetStoredProcCommand("spInsertEmpLTAManagerRequest");
                dcmdAttendance.CommandTimeout = _commandTimeOut;
                dbcommon.AddInParameter(dcmdAttendance, "@EmpID", DbType.String, advance.EmployeeID);
                dbcommon.AddInParameter(dcmdAttendance, "@LTAAmount", DbType.Decimal, advance.LTAAmount);
                dbcommon.AddInParameter(dcmdAttendance, "@MgrRequestDate", DbType.String, advance.PaymentRequestDate);
                dbcommon.AddInParameter(dcmdAttendance, "@NoofInstallments", DbType.Int32, advance.NoOfInstallments);
                dbcommon.AddInParameter(dcmdAttendance, "@Remarks", DbType.String, advance.ReportingMgrRemarks);
                dbcommon.AddInParameter(dcmdAttendance, "@Createdby", DbType.String, advance.Createdby);
                dbcommon.AddInParameter(dcmdAttendance, "@TransactionRefNo", DbType.String, advance.TransactionRefNo);
                dbcommon.AddInParameter(dcmdAttendance, "@MgrAction", DbType.String, advance.ReportToMgrStatus);
                dbcommon.AddInParameter(dcmdAttendance, "@AdvanceType", DbType.String, advance.AdvanceType);
                dbcommon.AddOutParameter(dcmdAttendance, "@AddStatus", DbType.String, 500);
                dbcommon.ExecuteNonQuery(dcmdAttendance);
                if ((dbcommon.GetParameterValue(dcmdAttendance, "@AddStatus")).ToString() == "Submited")
                {
                    returnValue = "Submited";
                }
                else
                {
                    returnValue = (dbcommon.GetParameterValue(dcmdAttendance, "@AddStatus")).ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return returnValue;
        }
        /// <summary>
        /// Lists advance requests waiting for verification by a user in a role.
        /// CommonVerifyClass2People carries Roleid first and CurrentUsername second, which is the
        /// reverse of this method's parameter order.
        /// </summary>
        public List<LongTermAdvance> LTARequestDataForVerification(string CurrentUsername, int Roleid)
        {
            List<LongTermAdvance> _longTermAdvances = new List<LongTermAdvance>();
            try
            {
                string strquery = @"spGetLTARequestDataForVerification";
                _longTermAdvances = dapperConnection.Query<LongTermAdvance>(strquery, new CommonVerifyClass2People<int, string>(Roleid, CurrentUsername), null, true, null, CommandType.StoredProcedure).AsList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "spGetLTARequestDataForVerification");
                throw ex;
            }
            return _longTermAdvances;
        }

        #endregion Advance Code

    }
}
