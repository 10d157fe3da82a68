/*
 * Data access for long-term advances (LTA), HR "other" configuration rules and payroll generation,
 * all as members of the partial HRDataLayer class. Writes build a stored procedure command on
 * `_namedDb`, apply `_commandTimeOut`, add input parameters plus one string output parameter, and
 * return that output text as the status. Reads go through Dapper on `dapperConnection`, mostly
 * against stored procedures and in a few places against inline SQL. Read methods log through
 * `_logHelper` with a tag built from `_dataLayer` before rethrowing, while the write methods
 * rethrow without logging. The methods keep no state between calls apart from these shared
 * members.
 */
using Dapper;
using TalvaroTestApplication.Utilities;
using EltaLin.DataLayer.Data_Entities;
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
        public string ApproveLTARequest(LongTermAdvance advance)

        {
            string ApproveStatus = null;
            try
            {

                var dbCmd = _namedDb.GetStoredProcCommand("spApproveLTARequest");
                dbCmd.CommandTimeout = _commandTimeOut;
                _namedDb.AddInParameter(dbCmd, "@EmpID", DbType.String, advance.EmployeeID);
                _namedDb.AddInParameter(dbCmd, "@LTAAmount", DbType.Decimal, advance.LTAAmount);
                _namedDb.AddInParameter(dbCmd, "@MgrRequestDate", DbType.String, advance.PaymentRequestDate);
                _namedDb.AddInParameter(dbCmd, "@NoofInstallments", DbType.Int32, advance.NoOfInstallments);
                _namedDb.AddInParameter(dbCmd, "@Remarks", DbType.String, advance.ReportingMgrRemarks);
                _namedDb.AddInParameter(dbCmd, "@Createdby", DbType.String, advance.Createdby);
                _namedDb.AddInParameter(dbCmd, "@TransactionRefNo", DbType.String, advance.TransactionRefNo);
                _namedDb.AddInParameter(dbCmd, "@Roleid", DbType.Int32, advance.RoleID);
                _namedDb.AddInParameter(dbCmd, "@Action", DbType.String, advance.Action);
                _namedDb.AddInParameter(dbCmd, "@Note", DbType.String, advance.ApprovalNote);
                _namedDb.AddInParameter(dbCmd, "@DisbursementDate", DbType.String, advance.DisbursementDate);
                _namedDb.AddInParameter(dbCmd, "@CCCode", DbType.String, advance.AdvanceRuleForLTAData.CCCode);
                _namedDb.AddInParameter(dbCmd, "@Dcacode", DbType.String, advance.AdvanceRuleForLTAData.LTADCA);
                _namedDb.AddInParameter(dbCmd, "@SubDCACode", DbType.String, advance.AdvanceRuleForLTAData.LTASubDCA);
                _namedDb.AddInParameter(dbCmd, "@AdvanceType", DbType.String, advance.AdvanceType);
                // Output parameter with room for a status message of up to 500 characters. Its
                // value is read back only after ExecuteNonQuery has finished.
                _namedDb.AddOutParameter(dbCmd, "@ApproveStatus", DbType.String, 500);
                _namedDb.ExecuteNonQuery(dbCmd);
                // Both branches return the same output text. Callers that test for success must
                // compare against "Submited" with exactly this spelling.
                if (_namedDb.GetParameterValue(dbCmd, "@ApproveStatus").ToString() == "Submited")
                {
                    ApproveStatus = "Submited";
                }
                else
                {
                    ApproveStatus = _namedDb.GetParameterValue(dbCmd, "@ApproveStatus").ToString();
                }

            }
            catch (Exception ex)
            {

                // The exception is rethrown without logging, unlike the Dapper-based read methods
                // in this class.
                throw ex;
            }
            return ApproveStatus;
        }

        

        /// <summary>
        /// Loads the LTA requests visible to the given user, passed to the procedure as EmpID. The
        /// method returns an empty list when the procedure yields no rows, and it never returns
        /// null.
        /// </summary>
        public List<LongTermAdvance> LTARequestDataForManager(string CurrentUsername)
        {
            List<LongTermAdvance> LTAList = new List<LongTermAdvance>();
            try
            {
                var strPRCQuery = "spGetLTARequestDataForManager";
                // Dapper arguments in order are parameters, no transaction, buffered = true (rows
                // are fully read before returning), no timeout override and stored-procedure type.
                // `_commandTimeOut` is therefore not applied to these reads.
                LTAList = dapperConnection.Query<LongTermAdvance>(strPRCQuery, new { EmpID = CurrentUsername }, null, true, null,
           CommandType.StoredProcedure).AsList();
            }
            catch (Exception ex)
            {
                // The log tag is `_dataLayer` plus the method name. The rethrow means a failed
                // query never comes back as an empty list.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "LTARequestDataForManager");
                throw ex;
            }
            return LTAList;
        }


       
        /// <summary>
        /// Runs spGetDCAForHRRules with an empty parameter object, so the procedure receives no
        /// arguments.
        /// </summary>
        public List<DCA> GetDCAForHRRules()
        {
            List<DCA> DCAList = new List<DCA>();
            try
            {
                var strPRCQuery = "spGetDCAForHRRules";
                DCAList = dapperConnection.Query<DCA>(strPRCQuery, new { }, null, true, null, CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetDCAForHRRules");
                throw ex;
            }
            return DCAList;
        }


        


        /// <summary>
        /// Lists cost-center states for salary, filtered by category id. This method differs from
        /// GetStatesListForTax only in the procedure name and the log tag.
        /// </summary>
        public List<State> GetStatesListForSalary(int CategoryId)
        {
            List<State> StateList = new List<State>();
            try
            {
                var strPRCQuery = "spGetCostCenterStatesForSalary";
                StateList = dapperConnection.Query<State>(strPRCQuery, new { CategoryId = CategoryId }, null, true, null, CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                // The log tag here is "GetCostCenterStatesList", not this method's name, so
                // searching the logs must use that text.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetCostCenterStatesList");
                throw ex;
            }
            return StateList;
        }

        /// <summary>
        /// Tax counterpart of GetStatesListForSalary, running spGetCostCenterStatesForTax with the
        /// same CategoryId parameter.
        /// </summary>
        public List<State> GetStatesListForTax(int CategoryId)
        {
            List<State> StateList = new List<State>();
            try
            {
                var strPRCQuery = "spGetCostCenterStatesForTax";
                StateList = dapperConnection.Query<State>(strPRCQuery, new { CategoryId = CategoryId }, null, true, null, CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetStatesListForTax");
                throw ex;
            }
            return StateList;
        }

        /// <summary>
        /// Looks up the advance rule for one employee, transaction, status and advance type. The
        /// result is never null: RuleStatus is "Exist" only when a row comes back with a non-null
        /// LTADCA, and "NotExist" otherwise.
        /// </summary>
        public AdvanceRuleForLTA GETLTARule(string EmpRefno,string TransactionNo,string Status,string AdvanceType)
        {
            AdvanceRuleForLTA LTADetails = new AdvanceRuleForLTA();
            try
            {

                var strPRCQuery = "spGETLTARule";
                // QuerySingleOrDefault returns null when there are zero rows and throws when there
                // is more than one row. A duplicate rule row therefore ends in the catch block,
                // not in "NotExist".
                LTADetails = dapperConnection.QuerySingleOrDefault<AdvanceRuleForLTA>(strPRCQuery, new { EmpRefno = EmpRefno, TransactionNo = TransactionNo, Status = Status, AdvanceType = AdvanceType }, null,
      null, CommandType.StoredProcedure);
                if (LTADetails != null && LTADetails.LTADCA != null)
                {

                    LTADetails.RuleStatus = "Exist";
                }
                else
                {
                    // A row that has no LTADCA keeps its other columns and is still marked
                    // "NotExist". With no row at all, a blank object carries the status.
                    LTADetails = LTADetails ?? new AdvanceRuleForLTA();
                    LTADetails.RuleStatus = "NotExist";

                }
            }
            catch (Exception ex)
            {
                // This logs under the tag "LTARequestData", not under the method name.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "LTARequestData");
                throw ex;
            }

            return LTADetails;
        }


        //for reporting
        public List<LongTermAdvance> LTARequestRorReport()
        {
            // Returns every LTA row that spGetLTAForReport yields, with no filter parameters. An
            // empty result gives an empty list.
            List<LongTermAdvance> LTAList = new List<LongTermAdvance>();
            try
            {
                var strPRCQuery = "spGetLTAForReport";
                LTAList = dapperConnection.Query<LongTermAdvance>(strPRCQuery, new {}, null, true, null,
           CommandType.StoredProcedure).AsList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "LTARequestRorReport");
                throw ex;
            }
            return LTAList;
        }

        /// <summary>
        /// Loads one advance by transaction number and derives ReportFinalStatus from
        /// ReportToMgrStatus and LoanStatus. A missing row returns a fresh LongTermAdvance with
        /// ReportFinalStatus unset.
        /// </summary>
        public LongTermAdvance LTADetailsbyTransNo(string TransNo)
        {
            LongTermAdvance LTADetails = new LongTermAdvance();
            try
            {

                var strPRCQuery = "spGetLATDetailsbyTransNo";
                LTADetails = dapperConnection.QuerySingleOrDefault<LongTermAdvance>(strPRCQuery, new { TransNo = TransNo}, null,
      null, CommandType.StoredProcedure);
                if (LTADetails == null)
                {
                    return new LongTermAdvance();
                }
                // The chain is ordered. Null means approval pending, "1" means payment initiated,
                // and any other non-"Approved" value means payment pending. Only "Approved"
                // reaches the loan-status checks. The comparisons are case-sensitive, so
                // "approved" falls into "Payment Pending".
                if (LTADetails.ReportToMgrStatus == null)
                {
                    LTADetails.ReportFinalStatus = "Loan Approval Pending";
                }
                else if (LTADetails.ReportToMgrStatus == "1")
                {
                    LTADetails.ReportFinalStatus = "Payment Initiated";
                }
                else if ((LTADetails.ReportToMgrStatus != null) && (LTADetails.ReportToMgrStatus != "1") && (LTADetails.ReportToMgrStatus != "Approved"))
                {
                    LTADetails.ReportFinalStatus = "Payment Pending";
                }
                else if ((LTADetails.ReportToMgrStatus == "Approved") && (LTADetails.LoanStatus != "PreClosed") && (LTADetails.LoanStatus != "Closed"))
                {
                    LTADetails.ReportFinalStatus = "Paymnet Recieved";
                }
                else if ((LTADetails.ReportToMgrStatus == "Approved") && (LTADetails.LoanStatus== "PreClosed"))
                {
                    LTADetails.ReportFinalStatus = "Loan PreClosed";
                }
                else if ((LTADetails.ReportToMgrStatus == "Approved") && (LTADetails.LoanStatus == "Closed"))
                {
                    LTADetails.ReportFinalStatus = "Loan Closed";
                }
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "LTADetailsbyTransNo");
                throw ex;
            }

            return LTADetails;
        }

        public string SaveLTAPreClose(LongTermAdvance advance)

        {
            string CloseStatus = null;
            try
            {

                var dbCmd = _namedDb.GetStoredProcCommand("spLTAPreClose");
                dbCmd.CommandTimeout = _commandTimeOut;
                _namedDb.AddInParameter(dbCmd, "@Closingdate", DbType.String, advance.ClosingDate);
                _namedDb.AddInParameter(dbCmd, "@Remarks", DbType.String, advance.ClosingRemarks);
                _namedDb.AddInParameter(dbCmd, "@Createdby", DbType.String, advance.Createdby);
                _namedDb.AddInParameter(dbCmd, "@TransactionNo", DbType.String, advance.TransactionRefNo);
                _namedDb.AddOutParameter(dbCmd, "@CloseStatus", DbType.String, 500);
                _namedDb.ExecuteNonQuery(dbCmd);
                // Both branches yield the output text. "Submited" marks success and is spelled as
                // in the LTA approval.
                if (_namedDb.GetParameterValue(dbCmd, "@CloseStatus").ToString() == "Submited")
                {
                    CloseStatus = "Submited";
                }
                else
                {
                    CloseStatus = _namedDb.GetParameterValue(dbCmd, "@CloseStatus").ToString();
                }

            }
            catch (Exception ex)
            {

                throw ex;
            }
            return CloseStatus;
        }


       
        /// <summary>
        /// Loads the cost centers spGetCCforLTA returns for one employee reference number. An empty
        /// list means none matched.
        /// </summary>
        public List<CostCenter> GetLTACostCenters(string EmpRefNo)
        {
            List<CostCenter> CCList = new List<CostCenter>();
            try
            {
                var strPRCQuery = "spGetCCforLTA";
                CCList = dapperConnection.Query<CostCenter>(strPRCQuery, new { EmpRefNo = EmpRefNo }, null, true, null
                    , CommandType.StoredProcedure).AsList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetLTACostCenters");
                throw ex;
            }
            return CCList;
        }


        /// <summary>
        /// Loads reporting-to employees for a category id.
        /// </summary>
        public List<ReporttoEmp> GetReportToEmpid(int Categoryid)
        {
            List<ReporttoEmp> ReporttoEmpList = new List<ReporttoEmp>();
            try
            {
                var strSPQuery = "spGetReportToEmpid";
                ReporttoEmpList = dapperConnection.Query<ReporttoEmp>(strSPQuery, new { Categoryid = Categoryid }, null, true, null
        , CommandType.StoredProcedure).AsList();
            }
            catch (Exception ex)
            {
                // The log tag uses the procedure name, not the method name.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "spGetReportToEmpid");
                throw ex;
            }
            return ReporttoEmpList;
        }



        //Other Rules


        public string SaveHROtherRules(OtherConfigurations otherData)

        {

            // Saves one "other" HR configuration rule through spInsertOtherRules. The input is the
            // payroll date, payment day, effective date and key, and the result is the @AddStatus
            // text, where "Submited" marks success.
            string AddStatus = null;
            try
            {

                // Parameter names such as @PayroleDate must match the procedure's declared names
                // exactly, whatever their spelling.
                var dbCmd = _namedDb.GetStoredProcCommand("spInsertOtherRules");
                dbCmd.CommandTimeout = _commandTimeOut;
                _namedDb.AddInParameter(dbCmd, "@PayroleDate", DbType.String, otherData.PayroleDate);
                _namedDb.AddInParameter(dbCmd, "@Paymentday", DbType.String, otherData.PaymentDay);
                _namedDb.AddInParameter(dbCmd, "@Effectivedate", DbType.String, otherData.EffectiveDate);
                _namedDb.AddInParameter(dbCmd, "@Key", DbType.String, otherData.Key);
                _namedDb.AddInParameter(dbCmd, "@Createdby", DbType.String, otherData.CreatedBy);
                _namedDb.AddOutParameter(dbCmd, "@AddStatus", DbType.String, 500);
                _namedDb.ExecuteNonQuery(dbCmd);
                if (_namedDb.GetParameterValue(dbCmd, "@AddStatus").ToString() == "Submited")
                {

                    AddStatus = "Submited";
                }
                else
                {
                    AddStatus = _namedDb.GetParameterValue(dbCmd, "@AddStatus").ToString();
                }
               

            }
            catch (Exception ex)
            {

                throw ex;


            }
            return AddStatus;
        }

        /// <summary>
        /// Returns only configuration rows whose Status is 'Approved', read with inline SQL as a
        /// text command.
        /// </summary>
        public List<OtherConfigurations> GetOtherConfigurations()
        {
            List<OtherConfigurations> HROtherRuleList = new List<OtherConfigurations>();
            try
            {

                // DATE_FORMAT with '%d %b %Y' gives day, abbreviated month and year separated by
                // spaces. REPLACE turns those spaces into hyphens, producing a dd-Mon-yyyy string.
                // The aliases match OtherConfigurations properties by name, and Dapper does not
                // match case.
                var strPRCQuery = "select ConfigKey [Key],ConfigValue value,REPLACE(DATE_FORMAT(EffectiveDate,'%d %b %Y'), ' ', '-')EffectiveDate,PaymentDay PaymentDay from HROtherConfigurations where Status='Approved'";
                HROtherRuleList = dapperConnection.Query<OtherConfigurations>(strPRCQuery, null, null, true, null
                    , null).AsList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetOtherConfigurations");
                throw ex;
            }
            return HROtherRuleList;
        }


        public string DeleteOtherRules(OtherConfigurations objHRRules)
        {

            string Status = "";
          

            try
            {
                var dbCmd = _namedDb.GetStoredProcCommand("spDeleteOtherRules");
                dbCmd.CommandTimeout = _commandTimeOut;
                _namedDb.AddInParameter(dbCmd, "@Key", DbType.String, objHRRules.Key);
                _namedDb.AddInParameter(dbCmd, "@Createdby", DbType.String, objHRRules.CreatedBy);
                _namedDb.AddOutParameter(dbCmd, "@RuleStatus", DbType.String, 500);
                _namedDb.ExecuteNonQuery(dbCmd);
                if (_namedDb.GetParameterValue(dbCmd, "@RuleStatus").ToString() == "Deleted")
                {
                    Status = "Deleted";
                }
                else
                {
                    Status = _namedDb.GetParameterValue(dbCmd, "@RuleStatus").ToString();
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }
            return Status;
        }



        //payroll generation
        public PayRollGeneration GetPayRollgenerationRuleDate()
        {
            // The initial object is overwritten by QuerySingleOrDefault, so the method returns
            // null when spGETPayRoleDate yields no row. This differs from GETLTARule, which always
            // returns an object.
            PayRollGeneration PayrollRuleDate = new PayRollGeneration();
            try
            {
                var strPRCQuery = "spGETPayRoleDate";
                PayrollRuleDate = dapperConnection.QuerySingleOrDefault<PayRollGeneration>(strPRCQuery, new {}, null,
          null, CommandType.StoredProcedure);

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "PayRollGenerationRule");
                throw ex;
            }

            return PayrollRuleDate;
        }

        /// <summary>
        /// Generates payroll for a date only when none exists yet. PayRollExistStatus is "Exist"
        /// with three empty lists when salary rows are already present, or "Generated" with the
        /// procedure's result sets otherwise.
        /// </summary>
        public GenaratedPayRollData GetGenaratedPayRollData(string Type,string Createdby,string PayRoleDate)
        {
            GenaratedPayRollData GenaratedPayRollData = new GenaratedPayRollData();
            List<object> MainGridData = new List<object>();
            List<EmpMonthlyDATA> MonthlySalaryData = new List<EmpMonthlyDATA>();
            List<MonthlySalaryDetails> MonthlySalaryDetailsData = new List<MonthlySalaryDetails>();
            try
            {
                // A text-command count of EmployeeMonthlySalary rows for the date, converted by
                // the database function HRDate. Any count above zero stops generation.
                var strCheckQry = "Select count(*) from EmployeeMonthlySalary where PayRollFortheDate=(select HRDate(@PayRoleDate))";
                int Count = dapperConnection.QuerySingleOrDefault<int>(strCheckQry,
             new { PayRoleDate = PayRoleDate }, null, null,
             null);
                if (Count > 0)
                {
                    GenaratedPayRollData.PayRollExistStatus = "Exist";
                    GenaratedPayRollData.MainGridData = MainGridData;
                    GenaratedPayRollData.MonthlySalaryData = MonthlySalaryData;
                    GenaratedPayRollData.MonthlySalaryDetailsData = MonthlySalaryDetailsData;


                }
                else
                {
                    // spGeneratePayRoll both generates the payroll and returns rows, read as a
                    // multi-result set.
                    var GeneratePayRollData = dapperConnection.QueryMultiple("spGeneratePayRoll", new { Type = Type, Createdby = Createdby, PayRoleDate = PayRoleDate }, null, null,
            CommandType.StoredProcedure);


                    // The three Reads must follow the procedure's result-set order: grid rows,
                    // then monthly salary rows, then detail rows. Reading past the last set
                    // throws. The grid rows are typed as object, so they carry the first set's
                    // columns without a fixed class.
                    MainGridData = GeneratePayRollData.Read<object>().ToList();
                    MonthlySalaryData = GeneratePayRollData.Read<EmpMonthlyDATA>().ToList();
                    MonthlySalaryDetailsData = GeneratePayRollData.Read<MonthlySalaryDetails>().ToList();
                    GenaratedPayRollData.MainGridData = MainGridData;
                    GenaratedPayRollData.MonthlySalaryData = MonthlySalaryData;
                    GenaratedPayRollData.MonthlySalaryDetailsData = MonthlySalaryDetailsData;
                    GenaratedPayRollData.PayRollExistStatus = "Generated";
                }
                
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetGenaratedPayRollData");
                throw ex;
            }
            return GenaratedPayRollData;
        }

        /// <summary>
        /// Returns the distinct head types among the employee's salary heads whose amount is 0. The
        /// head types fill HeadType through the alias.
        /// </summary>
        public List<StaffSalaryHeads> GetBonusHeadTypesForEmployee(string Employeeid)
        {
            List<StaffSalaryHeads> BonusHeadsList = new List<StaffSalaryHeads>();
            try
            {
                var strPRCQuery = "Select distinct Type HeadType from EmployeeSalaryHeadDetails where EmployeeId=@Employeeid and amount=0";
                BonusHeadsList = dapperConnection.Query<StaffSalaryHeads>(strPRCQuery, new { Employeeid = Employeeid }, null, true, null,
            null).AsList();
            }
            catch (Exception ex)
            {
                // This tag is the same as the one in GetBonusHeadsForEmployee, so log entries from
                // the two methods cannot be told apart by tag.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetBonusHeadsForEmployee");
                throw ex;
            }
            return BonusHeadsList;
        }
        /// <summary>
        /// Returns the names of salary heads with amount 0 for one employee and one head type. It
        /// pairs with GetBonusHeadTypesForEmployee, which supplies the types.
        /// </summary>
        public List<StaffSalaryHeads> GetBonusHeadsForEmployee(string Employeeid, string Type)
        {
            List<StaffSalaryHeads> BonusHeadsList = new List<StaffSalaryHeads>();
            try
            {
                var strPRCQuery = "Select SalaryHead HeadName from EmployeeSalaryHeadDetails  where  Type=@Type  and EmployeeId=@Employeeid and amount=0";
                BonusHeadsList = dapperConnection.Query<StaffSalaryHeads>(strPRCQuery, new { Type = Type, Employeeid = Employeeid }, null, true, null,
            null).AsList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetBonusHeadsForEmployee");
                throw ex;
            }
            return BonusHeadsList;
        }

        /// <summary>
        /// Saves a payroll entry for one employee. The heads, their types and their amounts each go
        /// as a single string, next to decimal gross, deduction and net values. Success here is
        /// "Submitted" with two t's, unlike the LTA and rule saves.
        /// </summary>
        public string SavePayRollForSingleEmp(SingleEmpPayRoll payRoll)

        {
            string AddStatus = "";
            try
            {

                var dbCmd = _namedDb.GetStoredProcCommand("spInsertPayRollForSingleEmp");
                dbCmd.CommandTimeout = _commandTimeOut;
                _namedDb.AddInParameter(dbCmd, "@PayRollForDate", DbType.String, payRoll.PayRollForDate);
                _namedDb.AddInParameter(dbCmd, "@EmpReno", DbType.String, payRoll.EmpReno);
                _namedDb.AddInParameter(dbCmd, "@SalaryHeads", DbType.String, payRoll.SalaryHeads);
                _namedDb.AddInParameter(dbCmd, "@HeadTypes", DbType.String, payRoll.HeadTypes);
                _namedDb.AddInParameter(dbCmd, "@HeadAmounts", DbType.String, payRoll.HeadAmounts);
                _namedDb.AddInParameter(dbCmd, "@TransactionRefNo", DbType.String, payRoll.TransactionRefNo);
                _namedDb.AddInParameter(dbCmd, "@Gross", DbType.Decimal, payRoll.Gross);
                _namedDb.AddInParameter(dbCmd, "@Deduction", DbType.Decimal, payRoll.Deduction);
                _namedDb.AddInParameter(dbCmd, "@NetAmount", DbType.Decimal, payRoll.NetAmount);
                // Roleid is sent as a string here, while ApproveLTARequest sends its role id as
                // Int32.
                _namedDb.AddInParameter(dbCmd, "@Roleid", DbType.String, payRoll.Roleid);

                _namedDb.AddOutParameter(dbCmd, "@AddStatus", DbType.String, 500);
                _namedDb.ExecuteNonQuery(dbCmd);
                if (_namedDb.GetParameterValue(dbCmd, "@AddStatus").ToString() == "Submitted")
                {
                    AddStatus = "Submitted";
                }
                else
                {
                    AddStatus = _namedDb.GetParameterValue(dbCmd, "@AddStatus").ToString();
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }
            return AddStatus;
        }

        public string SavePayRoll(PayRollGeneration payRoll)

        {
            string AddStatus = "";
            try
            {

                var dbCmd = _namedDb.GetStoredProcCommand("spInsertPayRoll");
                dbCmd.CommandTimeout = _commandTimeOut;
                // The transaction reference is sent as Int64, while the single-employee save sends
                // its reference as a string.
                _namedDb.AddInParameter(dbCmd, "@TransactionRefNo", DbType.Int64, payRoll.TransactionRefno);                
                _namedDb.AddInParameter(dbCmd, "@Roleid", DbType.String, payRoll.Roleid);             

                // This output has room for up to 2000 characters, more than the 500 used by the
                // other saves.
                _namedDb.AddOutParameter(dbCmd, "@AddStatus", DbType.String, 2000);
                _namedDb.ExecuteNonQuery(dbCmd);
                if (_namedDb.GetParameterValue(dbCmd, "@AddStatus").ToString() == "Submitted")
                {
                    AddStatus = "Submitted";
                }
                else
                {
                    AddStatus = _namedDb.GetParameterValue(dbCmd, "@AddStatus").ToString();
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }
            return AddStatus;
        }

    }
}
