/*
 * Runs the account module's verification, receivable and deduction stored procedures and a few
 * lookup procedures. The update methods use the Enterprise Library `Database` held in `_namedDb`:
 * they build a stored-procedure command with `_commandTimeOut`, add inputs and one Int32 output
 * flag, execute, and treat an output above zero as success. The lookup methods instead go through
 * Dapper on `dapperConnection` and map the result rows to entities. Every method logs any
 * exception through `_logHelper`, tagged with `_dataLayer` plus the procedure or method name, and
 * then rethrows it to the caller.
 */
using Dapper;
using TalvaroTestApplication.Utilities;
using EltaLin.DataLayer.Data_Entities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace EltaLin.DataLayer
{
    public partial class AccountsDataLayer
    {
        #region Verification status and client recievables

        /// <summary>
        /// Marks the transaction as rejected by running the rejection procedure through the shared
        /// helper; the result comes from that procedure's output flag.
        /// </summary>
        public bool UpdateRejVerificationStatus(string TransRefno)
        {
            return SetVerificationStatus("spUpdateRejVerificationStatus", TransRefno);
        }

        /// <summary>
        /// Same call shape as the rejection path, only with the approval procedure name.
        /// </summary>
        public bool UpdateVerificationStatus(string TransRefno)
        {
            return SetVerificationStatus("spUpdateVerificationStatus", TransRefno);
        }

        /// <summary>
        /// Shared body for both status updates, which take only the transaction reference, so only
        /// the procedure name differs between callers.
        /// </summary>
        private bool SetVerificationStatus(string storedProc, string TransRefno)
        {
            bool flag = false;
            try
            {
                Database db = _namedDb;
                DbCommand dbCommand = db.GetStoredProcCommand(storedProc);
                dbCommand.CommandTimeout = _commandTimeOut;
                db.AddInParameter(dbCommand, "@TransRefno", DbType.String, TransRefno);
                // The output parameter must be declared before execution so its value can be read
                // back after `ExecuteNonQuery` returns.
                db.AddOutParameter(dbCommand, "@VerificationStatusSucess", DbType.Int32, 10);
                db.ExecuteNonQuery(dbCommand);
                // The output is turned into a string and then parsed, so 1 gives true while 0 or
                // -1 gives false; a DBNull output becomes an empty string, `int.Parse` throws a
                // FormatException, and that is logged and rethrown below.
                flag = int.Parse(Convert.ToString(db.GetParameterValue(dbCommand, "@VerificationStatusSucess"))) > 0;
            }
            catch (Exception ex)
            {
                // Appending the procedure name to the log source tells the two callers apart in
                // the logs.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + storedProc);
                throw ex;
            }
            return flag;
        }

        public bool StartVerificationProcess(VerificationStatus verificationStatus)
        {
            return StartVerification("spStartVerificationProcess", verificationStatus);
        }

        public bool StartClientDispute(VerificationStatus verificationStatus)
        {
            return StartVerification("spStartClientDispute", verificationStatus);
        }

        public bool StartClientApprovalProcess(VerificationStatus verificationStatus)
        {
            return StartVerification("spStartClientApprovalProcess", verificationStatus);
        }

        /// <summary>
        /// Shared body for starting verification, a client dispute or client approval, which all
        /// send the same five fields of `VerificationStatus` and read the same output flag.
        /// </summary>
        private bool StartVerification(string storedProc, VerificationStatus verificationStatus)
        {
            bool flag = false;
            try
            {
                Database db = _namedDb;
                DbCommand dbCommand = db.GetStoredProcCommand(storedProc);
                dbCommand.CommandTimeout = _commandTimeOut;
                db.AddInParameter(dbCommand, "@TransRefno", DbType.String, verificationStatus.TransRefno);
                db.AddInParameter(dbCommand, "@Status", DbType.String, verificationStatus.Status);
                // The role goes as Int32 while the other four inputs are strings, so the entity's
                // `Roleid` must convert to an integer.
                db.AddInParameter(dbCommand, "@Roleid", DbType.Int32, verificationStatus.Roleid);
                db.AddInParameter(dbCommand, "@Createdby", DbType.String, verificationStatus.Createdby);
                db.AddInParameter(dbCommand, "@Remarks", DbType.String, verificationStatus.Remarks);
                db.AddOutParameter(dbCommand, "@VerificationStatusSucess", DbType.Int32, 10);
                db.ExecuteNonQuery(dbCommand);
                flag = int.Parse(Convert.ToString(db.GetParameterValue(dbCommand, "@VerificationStatusSucess"))) > 0;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + storedProc);
                throw ex;
            }
            return flag;
        }

        public bool UpdateClientRecievables(ClientRecievables clientRec)
        {
            bool flag = false;
            try
            {
                Database db = _namedDb;
                DbCommand dbCommand = db.GetStoredProcCommand("spUpdateClientRecievables");
                dbCommand.CommandTimeout = _commandTimeOut;
                db.AddInParameter(dbCommand, "@TransactionId", DbType.Int32, clientRec.BankTransactionId);
                db.AddInParameter(dbCommand, "@InvoiceNo", DbType.String, clientRec.InvoiceNo);
                db.AddInParameter(dbCommand, "@CCCode", DbType.String, clientRec.CCCode);
                db.AddInParameter(dbCommand, "@BankId", DbType.Int32, clientRec.BankId);
                // `DbType.Date` sends only the date, so any time of day on `TransactionDate` is
                // not passed to the procedure.
                db.AddInParameter(dbCommand, "@Date", DbType.Date, clientRec.TransactionDate);
                db.AddInParameter(dbCommand, "@No", DbType.String, clientRec.Number);
                db.AddInParameter(dbCommand, "@Amount", DbType.Decimal, clientRec.Amount);
                db.AddInParameter(dbCommand, "@Remarks", DbType.String, clientRec.Remarks);
                db.AddInParameter(dbCommand, "@Roleid", DbType.Int32, clientRec.Roleid);
                db.AddInParameter(dbCommand, "@Createdby", DbType.String, clientRec.Createdby);
                db.AddOutParameter(dbCommand, "@ClientRecievableSucess", DbType.Int32, 10);
                db.ExecuteNonQuery(dbCommand);
                flag = int.Parse(Convert.ToString(db.GetParameterValue(dbCommand, "@ClientRecievableSucess"))) > 0;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "UpdateClientRecievables");
                throw ex;
            }
            return flag;
        }

        /// <summary>
        /// Runs the deduction procedure once per list item, each with a fresh command, and returns
        /// true only if every call reports success.
        /// </summary>
        public bool UpdateClientDeductions(List<ClientDeductions> clientDeductions)
        {
            // Starts at true so that an empty list returns true without touching the database.
            bool flag = true;
            try
            {
                Database db = _namedDb;
                // A null list throws at the loop, and the exception is logged and rethrown like a
                // database failure.
                foreach (ClientDeductions deduction in clientDeductions)
                {
                    DbCommand dbCommand = db.GetStoredProcCommand("spUpdateClientDeductions");
                    dbCommand.CommandTimeout = _commandTimeOut;
                    db.AddInParameter(dbCommand, "@ClientDeducationsId", DbType.Int32, deduction.ClientDeducationsId);
                    db.AddInParameter(dbCommand, "@ClientInvoiceNo", DbType.String, deduction.ClientInvoiceNo);
                    db.AddInParameter(dbCommand, "@CCCode", DbType.String, deduction.CCCode);
                    db.AddInParameter(dbCommand, "@DCACode", DbType.String, deduction.DCACode);
                    db.AddInParameter(dbCommand, "@SubDcaCode", DbType.String, deduction.SubDcaCode);
                    // The deduction value is sent as a string, not a number, so the procedure must
                    // accept its text form.
                    db.AddInParameter(dbCommand, "@DeducationValue", DbType.String, deduction.DeducationValue);
                    db.AddOutParameter(dbCommand, "@ClientDeductionSucess", DbType.Int32, 10);
                    db.ExecuteNonQuery(dbCommand);
                    // The AND keeps a failure once it appears: results 1, 1, 0 give true, true,
                    // false. Rows already run are not undone by this method if a later row fails
                    // or throws.
                    flag &= int.Parse(Convert.ToString(db.GetParameterValue(dbCommand, "@ClientDeductionSucess"))) > 0;
                }
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "UpdateClientDeductions");
                throw ex;
            }
            return flag;
        }

        #endregion

        /// <summary>
        /// Dapper turns each property of the anonymous object into a parameter of the same name, so
        /// these names must match the procedure's parameters; when no rows come back the result is
        /// an empty list.
        /// </summary>
        public List<CostCenter> GetCostCentersbyTypebyrole(string CCType, string SubType, string UID, string RID)
        {
            List<CostCenter> CC = new List<CostCenter>();
            try
            {
                var getquery = "spGetCostCentersbyTypebyrole";
                CC = dapperConnection.Query<CostCenter>(getquery, new { CCType = CCType, SubType = SubType, UID = UID, RID = RID }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetCostCentersbyTypebyrole");
                throw ex;
            }
            return CC;
        }

        public List<CashBook> GetCashVocherRepostDetailsGroup(GetCashVocher getCashvocher)
        {
            List<CashBook> results = new List<CashBook>();
            try
            {
                var getquery = "spGetCashVocherRepostDetailsGroup";
                // The anonymous property names, such as `Paid_Against` for `PaidAgainstCC`, are
                // the procedure's parameter names, so renaming them changes what gets bound.
                results = dapperConnection.Query<CashBook>(getquery, new
                {
                    Paid_Against = getCashvocher.PaidAgainstCC,
                    PaidTo = getCashvocher.PaidToCC,
                    DCA = getCashvocher.DCA,
                    SubDca = getCashvocher.SubDCA,
                    FromDate = getCashvocher.Fromdate,
                    ToDate = getCashvocher.Todate,
                    ReportBy = getCashvocher.ReportBy,
                    ITCode = getCashvocher.ITCode,
                    Role = getCashvocher.Role,
                    User = getCashvocher.User,
                    SessionCC = getCashvocher.SessionCC
                }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetCashVocherRepostDetailsGroup");
                throw ex;
            }
            return results;
        }

        /// <summary>
        /// Returns the first column of the single row returned, or null when there is none, which
        /// replaces the starting empty string; more than one row makes Dapper throw, which is
        /// logged and rethrown.
        /// </summary>
        public string CheckCCForRole(int Roleid)
        {
            string Exist = "";
            try
            {
                var getquery = "spCheckCCForRole";
                Exist = dapperConnection.QuerySingleOrDefault<string>(getquery, new { Roleid = Roleid }, commandType: CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "CheckCCForRole");
                throw ex;
            }
            return Exist;
        }

        /// <summary>
        /// The role here is passed as a string, while `CheckCCForRole` takes an int for the same
        /// `Roleid` parameter.
        /// </summary>
        public List<GeneralPayablebyCashDetails> GetgeneralpayablebycashFirst(string Roleid)
        {
            List<GeneralPayablebyCashDetails> General = new List<GeneralPayablebyCashDetails>();
            try
            {
                var getquery = "spGetgeneralpayablebycashFirst";
                General = dapperConnection.Query<GeneralPayablebyCashDetails>(getquery, new { Roleid = Roleid }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetgeneralpayablebycashFirst");
                throw ex;
            }
            return General;
        }
    }
}
