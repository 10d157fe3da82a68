/*
 * Reads and writes payroll, employee transfer, leave, payslip and attendance data, mostly through
 * stored procedures plus a few inline SQL queries. Read methods use the class's shared Dapper
 * connection `dapperConnection`. The four status-returning writes build an Enterprise Library
 * command on `_namedDb` with `_commandTimeOut`, send inputs, and return the procedure's string
 * output parameter. Every method on the Dapper connection logs failures through `_logHelper`,
 * tagged with `_dataLayer` plus a method name, and rethrows. The four command-based methods
 * rethrow without logging. Payroll verification first checks whether a payroll row exists for
 * today before it runs its multi-result procedure.
 */
using Dapper;
using TalvaroTestApplication.Utilities;
using EltaLin.DataLayer.Data_Entities.HRDataEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace EltaLin.DataLayer
{
    
    public partial class HRDataLayer
    {
        #region GetVerificationPayRollData

        /// <summary>
        /// Returns verification data for today's payroll. Type and Roleid go to the procedure, and
        /// Roleid is also checked against the last approval level to set PaymentAccess.
        /// </summary>
        public GenaratedPayRollData GetVerificationPayRollData(string Type, int Roleid)
        {
            // The lists start empty so the "NotExist" branch still hands back non-null
            // collections.
            GenaratedPayRollData reportdata = new GenaratedPayRollData();
            List<object> MainGridData = new List<object>();
            List<EmpMonthlyDATA> MonthlySalaryData = new List<EmpMonthlyDATA>();
            List<MonthlySalaryDetails> MonthlySalaryDetailsData = new List<MonthlySalaryDetails>();
            try
            {
                // CURDATE is the database server's date, not the application clock. If rows exist
                // only for an earlier date, the count is 0 and the result is "NotExist".
                string sql1 = "Select count(*) from "+ 
               "EmployeeMonthlySalary where "+ 
               "PayRollFortheDate=(select CURDATE())";
                // A count query always returns one row, so the int result here is the real count.
                int rowcount = dapperConnection.QuerySingleOrDefault<int>(sql1);
                if (rowcount == 0)
                {
                    // PaymentAccess is not assigned on this path, so it keeps the initial value of
                    // a new GenaratedPayRollData.
                    reportdata.PayRollExistStatus = "NotExist";
                    reportdata.MainGridData = MainGridData;
                    reportdata.MonthlySalaryData = MonthlySalaryData;
                    reportdata.MonthlySalaryDetailsData = MonthlySalaryDetailsData;
                }
                else
                {
                    var sp = "spGETVerificationPayRoll";
                    // QueryMultiple returns a grid reader whose result sets must be read in the
                    // order the procedure emits them. Reading out of order or skipping a Read
                    // would map a set onto the wrong type.
                    var multipleResults = dapperConnection.QueryMultiple(sp,
                     new
                     {
                         type = Type,
                         Roleid = Roleid
                     }, commandType: CommandType.StoredProcedure);
                    // The main grid is read as dynamic rows, so its columns follow whatever the
                    // procedure selects.
                    MainGridData = multipleResults.Read<dynamic>().ToList();
                    MonthlySalaryData = multipleResults.Read<EmpMonthlyDATA>().ToList();
                    MonthlySalaryDetailsData = multipleResults.Read<MonthlySalaryDetails>().ToList();
                    reportdata.MainGridData = MainGridData;
                    reportdata.MonthlySalaryData = MonthlySalaryData;
                    reportdata.MonthlySalaryDetailsData = MonthlySalaryDetailsData;
                    reportdata.PayRollExistStatus="Exist";
                    // Picks the role at the highest active approval level of the PayRollGeneration
                    // operation by sorting on LevelOfApproval descending with LIMIT 1. If no row
                    // matches, QuerySingleOrDefault<int> yields 0.
                    int RoleIDLast = dapperConnection.QuerySingleOrDefault<int>("Select "+ 
                        "UserRoleID from WorkFlowLevels where MasterOperationID=(Select "+
                        "MasterOperationID from MasterOperation where MasterOperationCode='PayRollGeneration') "+
                        "and Status=1 order by LevelOfApproval desc LIMIT 1");
					// Only the final-level role gets payment access. Example: levels 1, 2, 3 held
					// by roles 5, 7, 9 give "Exist" for Roleid 9 and "NotExist" for Roleid 7.
					if (RoleIDLast == Roleid)
					{
						reportdata.PaymentAccess = "Exist";
					}
					else
					{
						reportdata.PaymentAccess = "NotExist";
					}
				}
			}
			catch (Exception ex)
			{
				// Logged with the method name appended to _dataLayer, then rethrown so the caller
				// still sees the failure.
				_logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationPayRollData");
				throw ex;
			}
			return reportdata;
        }
        #endregion

        #region UpdatePayRollForSingleEmp
        /// <summary>
        /// Sends one employee's revised payroll figures and returns the procedure's status text.
        /// SalaryHeads, HeadTypes and HeadAmounts each travel as a single string; this method
        /// neither splits nor checks them, so the caller must keep them aligned.
        /// </summary>
        public string UpdatePayRollForSingleEmp(SingleEmpPayRoll payRoll)
        {
            string result = "";
            try
            {
                // Each call builds its own DbCommand from the shared database object, so
                // parameters never carry over between calls.
                Database _namedDB = _namedDb;
                DbCommand cmd = _namedDB.GetStoredProcCommand("spUpdatePayRollForSingleEmp");
                cmd.CommandTimeout = _commandTimeOut;
                _namedDB.AddInParameter(cmd, "@PayRollForDate", DbType.String, payRoll.PayRollForDate);
                _namedDB.AddInParameter(cmd, "@EmpReno", DbType.String, payRoll.EmpReno);
                _namedDB.AddInParameter(cmd, "@SalaryHeads", DbType.String, payRoll.SalaryHeads);
                _namedDB.AddInParameter(cmd, "@HeadTypes", DbType.String, payRoll.HeadTypes);
                _namedDB.AddInParameter(cmd, "@HeadAmounts", DbType.String, payRoll.HeadAmounts);
                _namedDB.AddInParameter(cmd, "@TransactionRefNo", DbType.String, payRoll.TransactionRefNo);
                _namedDB.AddInParameter(cmd, "@Gross", DbType.Decimal, payRoll.Gross);
                _namedDB.AddInParameter(cmd, "@Deduction", DbType.Decimal, payRoll.Deduction);
                _namedDB.AddInParameter(cmd, "@NetAmount", DbType.Decimal, payRoll.NetAmount);
                _namedDB.AddInParameter(cmd, "@Roleid", DbType.String, payRoll.Roleid);
                // The status comes back through this output parameter, sized for up to 500
                // characters.
                _namedDB.AddOutParameter(cmd, "@AddStatus", DbType.String, 500);
                _namedDB.ExecuteNonQuery(cmd);
                // Both branches yield the output value's text. "Submitted" marks success, and any
                // other status is passed through unchanged for the caller to show or test.
                if (_namedDB.GetParameterValue(cmd, "@AddStatus").ToString() == "Submitted")
                {
                    result = "Submitted";
                }
                else
                {
                    result = _namedDB.GetParameterValue(cmd, "@AddStatus").ToString();
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
        #endregion

        #region ApprovePayRoll
        /// <summary>
        /// Records an approval action on the payroll identified by TransactionRefno, together with
        /// the payment details BankId, ModeofPay, TransactionDate and Number.
        /// </summary>
        public string ApprovePayRoll(PayRollGeneration payRoll)
        {
            string result = "";
            try
            {
                Database _namedDB = _namedDb;
                DbCommand cmd = _namedDB.GetStoredProcCommand("spApprovePayRoll");
                cmd.CommandTimeout = _commandTimeOut;
                _namedDB.AddInParameter(cmd, "@TransactionRefNo", DbType.String, payRoll.TransactionRefno);
                _namedDB.AddInParameter(cmd, "@Roleid", DbType.String, payRoll.Roleid);
                _namedDB.AddInParameter(cmd, "@PayRollDate", DbType.String, payRoll.PayRoleDate);
                _namedDB.AddInParameter(cmd, "@Createdby", DbType.String, payRoll.CreatedBy);
                _namedDB.AddInParameter(cmd, "@Action", DbType.String, payRoll.Action);
                _namedDB.AddInParameter(cmd, "@Note", DbType.String, payRoll.Note);
                // BankId is the only integer input here; the others, including the role, are sent
                // as strings.
                _namedDB.AddInParameter(cmd, "@BankId", DbType.Int32, payRoll.BankId);
                _namedDB.AddInParameter(cmd, "@Modeofpay", DbType.String, payRoll.ModeofPay);
                _namedDB.AddInParameter(cmd, "@TransactionDate", DbType.String, payRoll.TransactionDate);
                _namedDB.AddInParameter(cmd, "@Number", DbType.String, payRoll.Number);
                _namedDB.AddOutParameter(cmd, "@ApproveStatus", DbType.String, 500);
                _namedDB.ExecuteNonQuery(cmd);
                // This method's success text is spelled "Submited". Since any other text is
                // returned unchanged, callers must match the exact spelling the procedure emits.
                if (_namedDB.GetParameterValue(cmd, "@ApproveStatus").ToString() == "Submited")
                {
                    result = "Submited";
                }
                else
                {
                    result = _namedDB.GetParameterValue(cmd, "@ApproveStatus").ToString();
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
        #endregion

        #region GetEmployeeExtender
        /// <summary>
        /// Passes the prefix to spGetEmployeeExtender and maps each row to EmployeeRegistration.
        /// When no rows come back the result is an empty list, not null.
        /// </summary>
        public List<EmployeeRegistration> GetEmployeeExtender(string Prefix)
        {
            List<EmployeeRegistration> result = new List<EmployeeRegistration>();
            try
            {
                var procedure = "spGetEmployeeExtender";

                // buffered: true makes Dapper read every row before returning, so the list is
                // complete when the connection is next used.
                result = dapperConnection.Query<EmployeeRegistration>(procedure, new
                {
                    prefix = Prefix,
                }, commandType: CommandType.StoredProcedure, buffered: true).AsList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetEmployeeExtender");
                throw ex;
            }
            return result;
        }
        #endregion
        #region GetEmployeeCCCode
        /// <summary>
        /// Fetches the CC code rows for one employee id, mapped onto EmployeeTransfer objects.
        /// </summary>
        public List<EmployeeTransfer> GetEmployeeCCCode(string Empid)
        {
            List<EmployeeTransfer> result = new List<EmployeeTransfer>();
            try
            {
				var procedure = "spGetEmployeeCCCode";

				result = dapperConnection.Query<EmployeeTransfer>(procedure, new
				{
					Empid = Empid,
				}, commandType: CommandType.StoredProcedure, buffered: true).AsList();
			}
			catch (Exception ex)
			{
				_logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetEmployeeCCCode");
				throw ex;
			}
			return result;
        }
        #endregion
        #region GetAllEmpCC
        /// <summary>
        /// Dapper binds parameters by the anonymous object's property names. The name CCCODE must
        /// therefore match the procedure's parameter, whatever the C# argument is called.
        /// </summary>
        public List<ToCCCode> GetAllEmpCC(string cc)
        {
            List<ToCCCode> result = new List<ToCCCode>();
            try
            {
                var procedure = "spGetAllEmpCC";

                result = dapperConnection.Query<ToCCCode>(procedure, new
                {
                    CCCODE = cc,
                }, commandType: CommandType.StoredProcedure, buffered: true).AsList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetAllEmpCC");
                throw ex;
            }
            return result;
        }
        #endregion
        #region SaveEmployeeTransferDetails
        public string SaveEmployeeTransferDetails(EmployeeTransfer obj)
        {
            string result = "";
            try
            {
                Database _namedDB = _namedDb;
                DbCommand cmd = _namedDB.GetStoredProcCommand("spSaveEmployeeTransferDetails");
                cmd.CommandTimeout = _commandTimeOut;
                _namedDB.AddInParameter(cmd, "@Employeeid", DbType.String, obj.EmployeeId);
                _namedDB.AddInParameter(cmd, "@RelievingCC", DbType.String, obj.FromCC);
                _namedDB.AddInParameter(cmd, "@JoiningCC", DbType.String, obj.ToCC);
                _namedDB.AddInParameter(cmd, "@RelievingDate", DbType.String, obj.RelievingDate);
                _namedDB.AddInParameter(cmd, "@JoiningDate", DbType.String, obj.JoiningDate);
                _namedDB.AddInParameter(cmd, "@Remarks", DbType.String, obj.Remarks);
                _namedDB.AddInParameter(cmd, "@CreatedBy", DbType.String, obj.Createdby);
                // Here the role goes as Int32, while the payroll and transfer-approval commands
                // send it as a string.
                _namedDB.AddInParameter(cmd, "@Roleid", DbType.Int32, obj.RoleID);
                // The status output is sized for up to 200 characters, and success is reported as
                // "Successfull" with that exact spelling.
                _namedDB.AddOutParameter(cmd, "@AddStatus", DbType.String, 200);
                _namedDB.ExecuteNonQuery(cmd);
                if (_namedDB.GetParameterValue(cmd, "@AddStatus").ToString() == "Successfull")
                {
                    result = "Successfull";
                }
                else
                {
                    result = _namedDB.GetParameterValue(cmd, "@AddStatus").ToString();
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
        #endregion

        #region VerifyEmployeeTransfer
        /// <summary>
        /// Lists transfers awaiting verification for a role. This method and
        /// VerifyEmployeeTransferView call the same procedure and differ only in which of RoleID
        /// and Lvid carries the caller's value; the other is sent as 0.
        /// </summary>
        public List<EmployeeTransfer> VerifyEmployeeTransferGrid(string RoleId)
        {
            List<EmployeeTransfer> result = new List<EmployeeTransfer>();
            try
            {
                var procedure = "spVerifyEmployeeTransferGrid";

                result = dapperConnection.Query<EmployeeTransfer>(procedure, new
                {
                    RoleID = RoleId, Lvid = 0,
                }, commandType: CommandType.StoredProcedure, buffered: true).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "VerifyEmployeeTransferGrid");
                throw ex;
            }
            return result;
        }
        #endregion

        #region VerifyEmployeeTransferView
        /// <summary>
        /// Fetches one transfer record by Lvid through the shared grid procedure, sending RoleID as
        /// 0.
        /// </summary>
        public List<EmployeeTransfer> VerifyEmployeeTransferView(string Lvid)
        {
            List<EmployeeTransfer> result = new List<EmployeeTransfer>();
            try
            {
                var procedure = "spVerifyEmployeeTransferGrid";

                result = dapperConnection.Query<EmployeeTransfer>(procedure, new
                {
                    RoleID = 0, Lvid = Lvid,
                }, commandType: CommandType.StoredProcedure, buffered: true).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "VerifyEmployeeTransferView");
                throw ex;
            }
            return result;
        }
        #endregion

        #region ApproveEmployeeTransfer
        public string ApproveEmployeeTransfer(EmployeeTransfer cdb)
        {
            string result = "";
            try
            {
                Database _namedDB = _namedDb;
                DbCommand cmd = _namedDB.GetStoredProcCommand("spApproveEmployeeTransfer");
                cmd.CommandTimeout = _commandTimeOut;
                _namedDB.AddInParameter(cmd, "@Rid", DbType.String, cdb.lid);
                _namedDB.AddInParameter(cmd, "@Action", DbType.String, cdb.Status);
                _namedDB.AddInParameter(cmd, "@AprovalRemarks", DbType.String, cdb.ReturnNotes);
                _namedDB.AddInParameter(cmd, "@Approvedby", DbType.String, cdb.Createdby);
                _namedDB.AddInParameter(cmd, "@RoleId", DbType.String, cdb.RoleID);
                _namedDB.AddOutParameter(cmd, "@Transferresult", DbType.String, 500);
                _namedDB.ExecuteNonQuery(cmd);
                // "Submitted" marks success, and any other status text from the procedure is
                // returned unchanged.
                if (_namedDB.GetParameterValue(cmd, "@Transferresult").ToString() == "Submitted")
                {
                    result = "Submitted";
                }
                else
                {
                    result = _namedDB.GetParameterValue(cmd, "@Transferresult").ToString();
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
        #endregion
        #region GetEmployeeExtenderReport
        /// <summary>
        /// Same shape as GetEmployeeExtender, but it calls the report variant of the procedure.
        /// </summary>
        public List<EmployeeRegistration> GetEmployeeExtenderReport(string Prefix)
        {
            List<EmployeeRegistration> result = new List<EmployeeRegistration>();
            try
            {
                var procedure = "spGetEmployeeExtenderReport";

                result = dapperConnection.Query<EmployeeRegistration>(procedure, new
                {
                    prefix = Prefix,
                }, commandType: CommandType.StoredProcedure, buffered: true).AsList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetEmployeeExtenderReport");
                throw ex;
            }
            return result;
        }
        #endregion

        #region VerifyEmployeeTransferReportView
        /// <summary>
        /// Uses its own report procedure, which takes only Lvid, unlike the shared grid procedure
        /// used by the two verify methods above.
        /// </summary>
        public List<EmployeeTransfer> VerifyEmployeeTransferReportView(string Lvid)
        {
            List<EmployeeTransfer> result = new List<EmployeeTransfer>();
            try
            {
                var procedure = "spVerifyEmployeeTransferReport";

                result = dapperConnection.Query<EmployeeTransfer>(procedure, new
                {
                    Lvid = Lvid,
                }, commandType: CommandType.StoredProcedure, buffered: true).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "VerifyEmployeeTransferView");
                throw ex;
            }
            return result;
        }
        #endregion

        #region ViewLeaveReportGrid
        /// <summary>
        /// FromDate and ToDate are passed through as strings without parsing, so their format must
        /// be one the procedure accepts.
        /// </summary>
        public List<LeaveApplication> ViewLeaveReportGrid(string FromDate, string ToDate)
        {
            List<LeaveApplication> result = new List<LeaveApplication>();
            try
            {
                var procedure = "spViewLeaveReportGrid";

                result = dapperConnection.Query<LeaveApplication>(procedure, new
                {
                    FromDate = FromDate,
                    ToDate = ToDate,
                }, commandType: CommandType.StoredProcedure, buffered: true).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "ViewLeaveReportGrid");
                throw ex;
            }
            return result;
        }
        #endregion

        #region GetCMSReportData
        /// <summary>
        /// Wraps the CMS rows for a month and year in a CMSPaymentFormat; only its CMSReportData
        /// property is set here.
        /// </summary>
        public CMSPaymentFormat GetCMSReportData(string Month, string Year)
        {
            CMSPaymentFormat reportdata = new CMSPaymentFormat();
            List<CMSReportDetails> CMSReportData = new List<CMSReportDetails>();
            try
            {
                var procedure = "spGetCMSReportData";

                CMSReportData = dapperConnection.Query<CMSReportDetails>(procedure, new
                {
                    Month = Month,
                    Year = Year,
                }, commandType: CommandType.StoredProcedure, buffered: true).ToList();
                reportdata.CMSReportData = CMSReportData;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetCMSReportData");
                throw ex;
            }
            return reportdata;
        }
        #endregion

        #region GetCreditedPortionForLeave
        /// <summary>
        /// Returns the Creditedby value of the first approved paid-leave rule that matches the
        /// leave type and either the given category or the catch-all category 0. With no matching
        /// rule, QuerySingleOrDefault&lt;string&gt; returns null.
        /// </summary>
        public string GetCreditedPortionForLeave(int Leavetypeid, int Categoryid)
        {
            string result = "";
            try
            {
                // Ordering by ELPaidLeaveId means the lowest id wins, not the category-specific
                // rule. Example: with a category 0 rule at id 3 and a category 4 rule at id 8,
                // Categoryid 4 returns the rule at id 3.
                string sql1 = "Select Creditedby from HRELPaidLeaveRules where "+ 
                "(EmpCategoryId=@Categoryid or EmpCategoryId=0) and "+
                "LeaveTypeId=@Leavetypeid and Status='Approved' order by ELPaidLeaveId LIMIT 1";
                result = dapperConnection.QuerySingleOrDefault<string>(sql1, new
                {
                    Categoryid = Categoryid,
                    Leavetypeid = Leavetypeid,
                });
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetCreditedPortionForLeave");
                throw ex;
            }
            return result;
        }
        #endregion

		#region CheckSalaryRuleForStaffCategory
		/// <summary>
		/// Never returns null on success. RuleStatus is "Exist" only when a row comes back with a
		/// non-zero Basic; otherwise the result has Basic 0 and RuleStatus "NotExist".
		/// </summary>
		public CategorySalaryRuleData CheckSalaryRuleForStaffCategory(int CategoryId,string CCCode)
        {
            CategorySalaryRuleData ResultData = new CategorySalaryRuleData();
            string data ="Exist";
            try
            {
                var procedure = "spCheckSalaryRuleForStaffCategory";

                // QuerySingleOrDefault yields null when the procedure returns no row and throws if
                // it returns more than one.
                ResultData = dapperConnection.QuerySingleOrDefault<CategorySalaryRuleData>(procedure, new
                {
                    Categoryid = CategoryId,
                    CCCode = CCCode,
                }, commandType: CommandType.StoredProcedure);
                if (ResultData !=null)
                {
                    if (ResultData.Basic != 0 && ResultData!=null)
                    {
                        data = "Exist";
                        ResultData.Basic = ResultData.Basic;
                    }
                    else
                    {
                        // A rule row whose Basic is 0 is reported as "NotExist", the same as
                        // having no row at all.
                        data = "NotExist";
                        ResultData.Basic = 0;
                    }
                }
                else
                {
                    data = "NotExist";
                    ResultData = new CategorySalaryRuleData();
                    ResultData.Basic = 0;
                }

                ResultData.RuleStatus = data;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetCreditedPortionForLeave");
                throw ex;
            }
            return ResultData;
        }
        #endregion

        #region GetPSReportData
        /// <summary>
        /// Builds a payslip from four procedure calls made in sequence with the same Month, Year
        /// and EmpId. A failure in any of them throws, so no partly built payslip is returned.
        /// </summary>
        public PaySlipGeneration GetPSReportData(string Month, string Year,string EmpUID)
        {
            PaySlipGeneration reportdata = new PaySlipGeneration();
            PSReportDetails PSReportData = new PSReportDetails();
            List<LeaveDetails> PSLeaveData = new List<LeaveDetails>();
            List<EarningDetails> PSEarningData = new List<EarningDetails>();
            List<DeductionDetails> PSDeducationData = new List<DeductionDetails>();
            try
            {
                var procedure = "spGetPSReportData";

                // The header is a single row. It is null when the procedure returns nothing, and
                // that null is still assigned while the lists below may be empty.
                PSReportData = dapperConnection.QuerySingleOrDefault<PSReportDetails>(procedure, new
                {
                    Month = Month,
                    Year = Year,
                    EmpId = EmpUID,
                }, commandType: CommandType.StoredProcedure);
                reportdata.PSReportData = PSReportData;

                var procedure1 = "spGetLeaveData";

                PSLeaveData = dapperConnection.Query<LeaveDetails>(procedure1, new
                {
                    Month = Month,
                    Year = Year,
                    EmpId = EmpUID,
                }, commandType: CommandType.StoredProcedure, buffered: true).ToList();
                reportdata.PSLeaveData = PSLeaveData;

                var procedure2 = "spGetEarningData";

                PSEarningData = dapperConnection.Query<EarningDetails>(procedure2, new
				{
					Month = Month,
					Year = Year,
					EmpId = EmpUID,
				}, commandType: CommandType.StoredProcedure, buffered: true).ToList();
				reportdata.PSEarningData = PSEarningData;

				var procedure3 = "spGetDeductionData";

				PSDeducationData = dapperConnection.Query<DeductionDetails>(procedure3, new
				{
					Month = Month,
					Year = Year,
					EmpId = EmpUID,
				}, commandType: CommandType.StoredProcedure, buffered: true).ToList();

				reportdata.PSDeducationData = PSDeducationData;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetPSReportData");
                throw ex;
            }
            return reportdata;
        }
        #endregion

        #region GetAttendanceData
        /// <summary>
        /// Returns attendance rows as dynamic objects. ReportType chooses the procedure, and
        /// TypeValue is always sent as EmpId, so for a "CCCode" report that parameter carries the
        /// CC code.
        /// </summary>
        public List<dynamic> GetAttendanceData(string TypeValue, string Month, string year, string ReportType)
        {
            List<dynamic> AttendanceData = new List<dynamic>();
            try
            {
                string procedure = "";
                // Only the exact, case-sensitive values "ID" and "CCCode" select a procedure name.
                if (ReportType == "ID")
                {
                    procedure = "spGetAttendanceDatabyEmployeeid";
                }
                else if (ReportType == "CCCode")
                {
                    procedure = "spGetAttendanceDatabyCC";
                }

                // ReportType is also passed to whichever procedure runs, alongside the month and
                // year.
                AttendanceData = dapperConnection.Query<dynamic>(procedure, new
                {
                    EmpId = TypeValue,
                    ReportType = ReportType,
                    Month = Month,
                    Year = year,
                }, commandType: CommandType.StoredProcedure, buffered: true).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetAttendanceData");
                throw ex;
            }
            return AttendanceData;
        }
        #endregion
    }
}
