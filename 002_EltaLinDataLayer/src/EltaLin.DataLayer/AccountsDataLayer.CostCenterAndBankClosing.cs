/*
 * Reads and writes role design data and the closing workflow for bank accounts, cost centers and
 * account heads. Read methods query through the shared Dapper connection. Write methods build
 * Enterprise Library stored-procedure commands on the shared named database with the class command
 * timeout, and return the procedure's status output parameter as text. The three
 * Get...CloseVerificationPendings methods follow one order: find an existing closing record, load
 * the outstanding items, resolve the master operation id from its code, then use that id to fetch
 * the role's close access, its current level and the lowest and highest approval levels. Each
 * failure is rethrown, and the read methods log it first.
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
        /// <summary>
        /// Loads every UserRole row. For roles marked "Yes" in ApplicableForCC, it attaches the
        /// matching cost center types both as objects and as two parallel lists of names and ids.
        /// Each UserRoles item is a class instance changed in place inside the loop, so the
        /// returned roles list carries those additions.
        /// </summary>
        public List<UserRoles> GetRoleDesign()
        {
            List<UserRoles> roles = new List<UserRoles>();
            List<UserRoles> RoleCCTypes = new List<UserRoles>();
            List<CCTypes> CCTypeIDNames = new List<CCTypes>();
            try
            {
                // Role_CCTypes is read twice under two aliases, so ApplicableCCTypes and
                // ApplicableForCCType on the entity both receive the same comma-separated id
                // string.
                string sql = "Select UserRoleID RoleID,UserRoleCode RoleCode,Status,ApplicableForCC,Role_CCTypes ApplicableCCTypes,Role_CCTypes ApplicableForCCType from UserRole";
                roles = dapperConnection.Query<UserRoles>(sql, commandType: CommandType.Text).AsList();
                foreach (UserRoles U in roles)
                {
                    // The comparison is exact and case-sensitive, so a role marked "yes" or "YES"
                    // gets no cost center lists.
                    if (U.ApplicableForCC == "Yes")
                    {
                        string sql2 = "Select CostCenterTypeID CCTypeID,CostCenterTypeName from CostCenterType where CostCenterTypeID in @CCTypeIDList";
                        // Example: "1, 4 ,7" splits into "1", " 4 " and "7", and trimming gives
                        // "1", "4" and "7". If ApplicableCCTypes is null here, Split throws, and
                        // the catch below logs and rethrows.
                        List<string> CCTypeIDList = U.ApplicableCCTypes.Split(',').Select(s => s.Trim()).ToList();
                        // Dapper expands the list parameter into one placeholder per element for
                        // the IN clause, so ids that match no CostCenterType row just yield fewer
                        // results.
                        CCTypeIDNames = dapperConnection.Query<CCTypes>(sql2, new { CCTypeIDList = CCTypeIDList }, commandType: CommandType.Text).AsList();
                        U.ApplicableCCTypeslist = CCTypeIDNames;
                        List<int> CCTypeIDs = new List<int>();
                        List<string> CCTypeNames = new List<string>();
                        // Names and ids are added in the same pass, so index i in CCTypeNames and
                        // in CCTypeIDs describes the same row, in the order the query returned
                        // them.
                        foreach (CCTypes CCT in U.ApplicableCCTypeslist)
                        {
                            CCTypeNames.Add(CCT.CostCenterTypeName);
                            CCTypeIDs.Add(CCT.CCTypeID);
                        }
                        U.CCTypeNames = CCTypeNames;
                        U.CCTypeIDs = CCTypeIDs;
                    }
                    RoleCCTypes.Add(U);
                }
            }
            catch (Exception ex)
            {
                // Logs the error under the data layer prefix plus the method name, then rethrows
                // it to the caller.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetRoleDesign");
                throw ex;
            }
            return roles;
        }
        /// <summary>
        /// Runs spInsertUpdateRole with the role fields and the requested Action. Returns the
        /// status text the procedure writes to its 100-character output parameter.
        /// </summary>
        public string UpdateUserRole(BusinessRoles businessRole)
        {
            string result = "";
            try
            {
                Database db = _namedDb;

                DbCommand cmd = db.GetStoredProcCommand("spInsertUpdateRole");
                // Uses the shared command timeout, the same limit as the class's other
                // stored-procedure commands.
                cmd.CommandTimeout = _commandTimeOut;

                db.AddInParameter(cmd, "@Action", DbType.String, businessRole.Action);
                db.AddInParameter(cmd, "@Roleid", DbType.Int32, businessRole.UserRoleID);
                db.AddInParameter(cmd, "@Createdby", DbType.String, businessRole.Createdby);
                db.AddInParameter(cmd, "@Rolecode", DbType.String, businessRole.RoleName);
                db.AddInParameter(cmd, "@Status", DbType.String, businessRole.Status);
                db.AddInParameter(cmd, "@Applicableforcc", DbType.String, businessRole.ApplicableForCC);
                // ApplicableCCTypes goes in as one string, the comma-separated form that
                // GetRoleDesign later splits.
                db.AddInParameter(cmd, "@ApplicableCCTypes", DbType.String, businessRole.ApplicableCCTypes);
                db.AddOutParameter(cmd, "@RoleSucessStatus", DbType.String, 100);
                db.ExecuteNonQuery(cmd);
                // Both branches return the output text. "Updated" is one possible value, and any
                // other status the procedure sets is returned unchanged. If the output is DBNull,
                // ToString yields an empty string.
                if (db.GetParameterValue(cmd, "@RoleSucessStatus").ToString() == "Updated")
                {
                    result = db.GetParameterValue(cmd, "@RoleSucessStatus").ToString();
                }
                else
                {
                    result = db.GetParameterValue(cmd, "@RoleSucessStatus").ToString();
                }
            }
            catch (Exception ex)
            {
                // Failures in the write methods are rethrown without logging, unlike the read
                // methods.
                throw ex;
            }
            return result;
        }
        /// <summary>
        /// Returns the rows spCheckVerificationPendingRoleDesign gives for one role id, mapped by
        /// column name onto VerificationPending. No rows gives an empty list.
        /// </summary>
        public List<VerificationPending> GetVerificationPendingRoleDesign(int Roleid)
        {
            List<VerificationPending> verificationPendings = new List<VerificationPending>();
            try
            {
                var sql = "spCheckVerificationPendingRoleDesign";
                verificationPendings = dapperConnection.Query<VerificationPending>(sql, new { Roleid = Roleid }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetAllWorkFlowLevels");
                throw ex;
            }
            return verificationPendings;
        }

        /// <summary>
        /// Closes one cost center through spcloseCostCenter and returns its status output. The
        /// output reads "Closed" when the procedure reports success and otherwise carries the
        /// procedure's own message.
        /// </summary>
        public string CloseCostCenter(AddCostCenter addCostCenter)
        {
            string result = "";
            try
            {
                Database db = _namedDb;
                DbCommand cmd = db.GetStoredProcCommand("spcloseCostCenter");
                cmd.CommandTimeout = _commandTimeOut;

                db.AddInParameter(cmd, "@Ccid", DbType.String, addCostCenter.CC_Id);
                db.AddInParameter(cmd, "@Cccode", DbType.String, addCostCenter.CCCode);
                db.AddInParameter(cmd, "@CCType", DbType.String, addCostCenter.CCType);
                db.AddInParameter(cmd, "@Roleid", DbType.Int32, addCostCenter.RoleId);
                db.AddInParameter(cmd, "@Createdby", DbType.String, addCostCenter.Createdby);

                // The output parameter holds up to 100 characters of status text.
                db.AddOutParameter(cmd, "@CCCloseSucess", DbType.String, 100);
                db.ExecuteNonQuery(cmd);
                if (db.GetParameterValue(cmd, "@CCCloseSucess").ToString() == "Closed")
                {
                    result = db.GetParameterValue(cmd, "@CCCloseSucess").ToString();
                }
                else
                {
                    result = db.GetParameterValue(cmd, "@CCCloseSucess").ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
        /// <summary>
        /// Closes a bank account by calling the SPAddBankDetails procedure with Action fixed to
        /// "Close".
        /// </summary>
        public string CloseBankAccounts(AddBankDetails closeBankAcc)
        {
            string Result = null;
            try
            {
                Database db = _namedDb;
                DbCommand cmd = db.GetStoredProcCommand("SPAddBankDetails");
                cmd.CommandTimeout = _commandTimeOut;
                db.AddInParameter(cmd, "@Bankid", DbType.Int32, closeBankAcc.Bankid);
                db.AddInParameter(cmd, "@Action", DbType.String, "Close");
                db.AddInParameter(cmd, "@Createdby", DbType.String, closeBankAcc.Createdby);
                // Only Bankid, Action and Createdby carry request data. Each remaining detail
                // parameter is sent as a null string, and the two date parameters are set to the
                // current local time, so the command supplies the full parameter set.
                foreach (var p in new[] { "@BankName", "@Role", "@BankLocation", "@AccountType", "@AccountNo", "@AccountHolderName", "@OpeningBalance", "@MinimumBalance", "@Naturegrouppid", "@Roleid", "@Groupid", "@SubgroupId" })
                    db.AddInParameter(cmd, p, DbType.String, null);
                db.AddInParameter(cmd, "@AccountOpeningdate", DbType.DateTime, DateTime.Now);
                db.AddInParameter(cmd, "@BalanceAsOndate", DbType.DateTime, DateTime.Now);
                db.AddOutParameter(cmd, "@AddBankStatus", DbType.String, 100);
                db.ExecuteNonQuery(cmd);

                // Returns the literal "Closed" on success. Any other output, including an empty
                // string from DBNull, is passed back as the result.
                if (db.GetParameterValue(cmd, "@AddBankStatus").ToString() == "Closed")
                {
                    Result = "Closed";
                }
                else
                {
                    Result = db.GetParameterValue(cmd, "@AddBankStatus").ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return Result;
        }
        /// <summary>
        /// Builds what a role needs before closing a bank account: any existing closing record, the
        /// outstanding transactions grouped by type and level, and the role's close access and
        /// approval levels for the CloseBankAccount operation. The returned object is the one
        /// loaded from ClosingDetails when a record exists; otherwise it is a new empty one.
        /// </summary>
        public AddBankDetails GetBankCloseVerificationPendings(int BankId, int Roleid)
        {
            AddBankDetails bankDetails = new AddBankDetails();
            List<CloseVerificationPending> verificationPendings = new List<CloseVerificationPending>();
            try
            {
                string sqlCheck = "Select Id as Exist from ClosingDetails cd join MasterOperation mo on cd.workflowlevelid=mo.MasterOperationID  where ClosingFor='" + BankId + "' and mo.MasterOperationID=200";
                // QuerySingleOrDefault returns 0 when no row matches, so 0 means there is no
                // closing record. If more than one row matches, Dapper throws, and the catch logs
                // and rethrows.
                if (dapperConnection.QuerySingleOrDefault<int>(sqlCheck, commandType: CommandType.Text) > 0)
                {
                    string sql = "Select DATE_FORMAT(ClosingAsOnDate,'%d-%b-%Y') as ClosingDate,Remarks CloseRemarks,cd.Status as CloseStatus from ClosingDetails cd join MasterOperation mo on cd.workflowlevelid=mo.MasterOperationID where ClosingFor='" + BankId + "' and mo.MasterOperationID=200";
                    // QuerySingle needs exactly one row, the one the check above found.
                    // ClosingDate comes back as text, formatted by DATE_FORMAT as a two-digit day,
                    // an abbreviated month name and a four-digit year joined by hyphens.
                    bankDetails = dapperConnection.QuerySingle<AddBankDetails>(sql, commandType: CommandType.Text);
                    bankDetails.CloseNotificationExist = 1;
                }
                else
                {
                    bankDetails.CloseNotificationExist = 0;
                }
                // Counts this bank's BankTransactions whose status is neither Approved nor
                // Rejected, giving one row per payment type and workflow level. Example: three
                // pending transactions of one payment type at one level give a single row with
                // NoofPendings 3.
                string sqlPendings = "Select PaymentTypeName,WorkFlowLevelId,MasterOperationDescription,\r\n                                          Count(BankTransactionId) as NoofPendings  from BankTransactions B\r\n                                          inner join PaymentType P on P.PaymentTypeID=B.TypeOfTransactionId\r\n                                          inner join MasterOperation M on M.MasterOperationID=B.WorkFlowLevelId\r\n                                          Where  TransactionStatus not in ('Approved','Rejected') and  BankID='" + BankId + "' group by PaymentTypeName,WorkFlowLevelId,MasterOperationDescription";
                verificationPendings = dapperConnection.Query<CloseVerificationPending>(sqlPendings, commandType: CommandType.Text).AsList();
                bankDetails.BankPendingList = verificationPendings;

                int MasterOperationId = 0;
                string sqlMasterOpId = "Select MasterOperationID from MasterOperation where MasterOperationCode='CloseBankAccount' ";
                // If no operation has this code, the result is 0, and the access and level queries
                // below run with 0.
                MasterOperationId = dapperConnection.QuerySingleOrDefault<int>(sqlMasterOpId, commandType: CommandType.Text);

                // Asks the database function whether this role may act on the close operation, and
                // keeps the answer as text.
                string sqlLevelAccess = "Select GetRoleCloseAccess(" + Roleid + "," + MasterOperationId + ")";
                bankDetails.CloseLevelAccess = dapperConnection.QuerySingleOrDefault<string>(sqlLevelAccess, commandType: CommandType.Text);

                // The role's own level in this operation's workflow, returned as an int and
                // compared by callers with the min and max levels below.
                string sqlCurrentRoleLevel = "Select GetCloseRoleLevel(" + Roleid + "," + MasterOperationId + ")";
                bankDetails.CurrentRoleLevel = dapperConnection.QuerySingleOrDefault<int>(sqlCurrentRoleLevel, commandType: CommandType.Text);

                // Sorting descending and taking one row gives the highest approval level; the next
                // query sorts ascending for the lowest. Example: levels 1, 2 and 3 give
                // CloseMaxRoleLevel 3 and CloseMinRoleLevel 1. With no levels defined, both stay
                // 0.
                string sqlCloseMaxRoleLevel = "Select LevelOfApproval from WorkFlowLevels where MasterOperationID='" + MasterOperationId + "' order by LevelOfApproval desc LIMIT 1";
                bankDetails.CloseMaxRoleLevel = dapperConnection.QuerySingleOrDefault<int>(sqlCloseMaxRoleLevel, commandType: CommandType.Text);

                string sqlCloseMinRoleLevel = "Select LevelOfApproval from WorkFlowLevels where MasterOperationID='" + MasterOperationId + "' order by LevelOfApproval asc LIMIT 1";
                bankDetails.CloseMinRoleLevel = dapperConnection.QuerySingleOrDefault<int>(sqlCloseMinRoleLevel, commandType: CommandType.Text);
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetBankCloseVerificationPendings");
                throw ex;
            }
            return bankDetails;
        }
        /// <summary>
        /// Records a bank close notification through spBankCloseNotifications with the closing
        /// date, remarks, status and acting role. Returns "Notified" on success, or else the
        /// procedure's output text.
        /// </summary>
        public string SaveBankCloseNotifications(AddBankDetails saveNotification)
        {
            string Result = null;
            try
            {
                Database db = _namedDb;
                DbCommand cmd = db.GetStoredProcCommand("spBankCloseNotifications");
                cmd.CommandTimeout = _commandTimeOut;
                db.AddInParameter(cmd, "@Bankid", DbType.Int32, saveNotification.Bankid);
                db.AddInParameter(cmd, "@Action", DbType.String, saveNotification.Action);
                // ClosingDate is passed as a DateTime here, while the read methods return it as
                // formatted text.
                db.AddInParameter(cmd, "@ClosingDate", DbType.DateTime, saveNotification.ClosingDate);
                db.AddInParameter(cmd, "@Createdby", DbType.String, saveNotification.Createdby);
                db.AddInParameter(cmd, "@RoleId", DbType.Int32, saveNotification.RoleId);
                db.AddInParameter(cmd, "@Remarks", DbType.String, saveNotification.CloseRemarks);
                db.AddInParameter(cmd, "@Status", DbType.String, saveNotification.CloseStatus);
                db.AddOutParameter(cmd, "@Notificationsuccess", DbType.String, 100);
                db.ExecuteNonQuery(cmd);
                if (db.GetParameterValue(cmd, "@Notificationsuccess").ToString() == "Notified")
                {
                    Result = "Notified";
                }
                else
                {
                    Result = db.GetParameterValue(cmd, "@Notificationsuccess").ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return Result;
        }
        /// <summary>
        /// Follows the same sequence as GetBankCloseVerificationPendings, but for a cost center
        /// identified by its code. The close operation used for the access and level checks depends
        /// on CCType.
        /// </summary>
        public AddCostCenter GetCCCloseVerificationPendings(string CCCode, int Roleid, string CCType)
        {
            AddCostCenter CCDetails = new AddCostCenter();
            List<CloseVerificationPending> verificationPendings = new List<CloseVerificationPending>();
            try
            {
                // Matches the closing record by code across two workflow level ids. If both levels
                // hold a row for the same code, QuerySingleOrDefault throws.
                string sqlCheck = "Select Id as Exist from ClosingDetails where ClosingFor=@CCCode and WorkFlowLevelId in (202,1001)";
                if (dapperConnection.QuerySingleOrDefault<int>(sqlCheck, new { CCCode = CCCode }, commandType: CommandType.Text) > 0)
                {
                    string sql = "Select DATE_FORMAT(ClosingAsOnDate,'%d-%b-%Y') as ClosingDate,Remarks CloseRemarks,Status CloseStatus from ClosingDetails where ClosingFor=@CCCode and WorkFlowLevelId in (202,1001)";
                    // Reads the one row the check found, with the same date formatting as the bank
                    // version.
                    CCDetails = dapperConnection.QuerySingle<AddCostCenter>(sql, new { CCCode = CCCode }, commandType: CommandType.Text);
                    CCDetails.CloseNotificationExist = 1;
                }
                else
                {
                    CCDetails.CloseNotificationExist = 0;
                }

                string sqlPending = "spGetCloseCCPendings";
                // The outstanding items come from spGetCloseCCPendings, with the code as its only
                // parameter. No rows gives an empty list.
                verificationPendings = dapperConnection.Query<CloseVerificationPending>(sqlPending, new { CCCode = CCCode }, commandType: CommandType.StoredProcedure).ToList();
                CCDetails.lstCCPending = verificationPendings;



                int MasterOperationId = 0;
                // The match is exact: "Performing" picks the PCC close operation, and any other
                // value, including null or "performing", picks the other operation.
                if (CCType == "Performing")
                {
                    string sqlMasterOpId1 = "Select MasterOperationID from MasterOperation where MasterOperationCode='CloseCostCenter(PCC)'";
                    MasterOperationId = dapperConnection.QuerySingleOrDefault<int>(sqlMasterOpId1, commandType: CommandType.Text);
                }
                else
                {
                    string sqlMasterOpId2 = "Select MasterOperationID from MasterOperation where MasterOperationCode='CloseCostCenter(IXDEVEL)'";
                    MasterOperationId = dapperConnection.QuerySingleOrDefault<int>(sqlMasterOpId2, commandType: CommandType.Text);
                }

                // From here on, the queries mirror the bank version but use the operation id
                // chosen above. An unknown code leaves that id at 0.
                string sqlLevelAccess = "Select GetRoleCloseAccess(" + Roleid + "," + MasterOperationId + ")";
                CCDetails.CloseLevelAccess = dapperConnection.QuerySingleOrDefault<string>(sqlLevelAccess, commandType: CommandType.Text);

                string sqlCurrentRoleLevel = "Select GetCloseRoleLevel(" + Roleid + "," + MasterOperationId + ")";
                CCDetails.CurrentRoleLevel = dapperConnection.QuerySingleOrDefault<int>(sqlCurrentRoleLevel, commandType: CommandType.Text);

                string sqlCloseMaxRoleLevel = "Select LevelOfApproval from WorkFlowLevels where MasterOperationID='" + MasterOperationId + "' order by LevelOfApproval desc LIMIT 1";
                CCDetails.CloseMaxRoleLevel = dapperConnection.QuerySingleOrDefault<int>(sqlCloseMaxRoleLevel, commandType: CommandType.Text);

                string sqlCloseMinRoleLevel = "Select LevelOfApproval from WorkFlowLevels where MasterOperationID='" + MasterOperationId + "' order by LevelOfApproval asc LIMIT 1";
                CCDetails.CloseMinRoleLevel = dapperConnection.QuerySingleOrDefault<int>(sqlCloseMinRoleLevel, commandType: CommandType.Text);



            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetCCCloseVerificationPendings");
                throw ex;
            }
            return CCDetails;
        }
        /// <summary>
        /// Records a cost center close notification through spCloseCCNotifications, keyed by CCCode
        /// and also sending UID. Returns "Notified" on success, or else the procedure's output
        /// text.
        /// </summary>
        public string SaveCCCloseNotifications(AddCostCenter saveNotification)
        {
            string Result = null;
            try
            {
                Database db = _namedDb;
                DbCommand cmd = db.GetStoredProcCommand("spCloseCCNotifications");
                cmd.CommandTimeout = _commandTimeOut;
                db.AddInParameter(cmd, "@CCCode", DbType.String, saveNotification.CCCode);
                db.AddInParameter(cmd, "@Action", DbType.String, saveNotification.Action);
                db.AddInParameter(cmd, "@ClosingDate", DbType.DateTime, saveNotification.ClosingDate);
                db.AddInParameter(cmd, "@Createdby", DbType.String, saveNotification.Createdby);
                db.AddInParameter(cmd, "@RoleId", DbType.Int32, saveNotification.RoleId);
                db.AddInParameter(cmd, "@Remarks", DbType.String, saveNotification.CloseRemarks);
                db.AddInParameter(cmd, "@Status", DbType.String, saveNotification.CloseStatus);
                db.AddInParameter(cmd, "@UId", DbType.Int32, saveNotification.UID);
                db.AddOutParameter(cmd, "@Notificationsuccess", DbType.String, 100);
                db.ExecuteNonQuery(cmd);
                if (db.GetParameterValue(cmd, "@Notificationsuccess").ToString() == "Notified")
                {
                    Result = "Notified";
                }
                else
                {
                    Result = db.GetParameterValue(cmd, "@Notificationsuccess").ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return Result;
        }
        /// <summary>
        /// Follows the same sequence for an account head under the CloseAccountHead operation. The
        /// closing record is found by DCACode alone, while the pendings procedure receives both
        /// Dcaid and DCACode.
        /// </summary>
        public DCAdetails GetDCACloseVerificationPendings(int Dcaid, string DCACode, int Roleid)
        {
            DCAdetails bankDetails = new DCAdetails();
            List<CloseVerificationPending> verificationPendings = new List<CloseVerificationPending>();
            try
            {
                // A single workflow level id is used here. A second matching row for the same code
                // makes QuerySingleOrDefault throw.
                string sqlCheck = "Select Id as Exist from ClosingDetails where ClosingFor=@DCACode and WorkFlowLevelId=204";
                if (dapperConnection.QuerySingleOrDefault<int>(sqlCheck, new { DCACode = DCACode }, commandType: CommandType.Text) > 0)
                {
                    string sql = "Select DATE_FORMAT(ClosingAsOnDate,'%d-%b-%Y') as ClosingDate,Remarks CloseRemarks,Status CloseStatus from ClosingDetails where ClosingFor=@DCACode and WorkFlowLevelId=204";
                    bankDetails = dapperConnection.QuerySingle<DCAdetails>(sql, new { DCACode = DCACode }, commandType: CommandType.Text);
                    bankDetails.CloseNotificationExist = 1;
                }
                else
                {
                    bankDetails.CloseNotificationExist = 0;
                }

                string sqlPending = "spGetCloseDCAPendings";
                // Both the numeric id and the code go to spGetCloseDCAPendings, and the result
                // becomes lstDCAPending.
                verificationPendings = dapperConnection.Query<CloseVerificationPending>(sqlPending, new { Dcaid = Dcaid, DCACode = DCACode }, commandType: CommandType.StoredProcedure).ToList();
                bankDetails.lstDCAPending = verificationPendings;

                int MasterOperationId = 0;
                string sqlMasterOpId = "Select MasterOperationID from MasterOperation where MasterOperationCode='CloseAccountHead'";
                // If no operation has this code, the result is 0, and the four queries below then
                // run with 0.
                MasterOperationId = dapperConnection.QuerySingleOrDefault<int>(sqlMasterOpId, commandType: CommandType.Text);

                string sqlLevelAccess = "Select GetRoleCloseAccess(" + Roleid + "," + MasterOperationId + ")";
                bankDetails.CloseLevelAccess = dapperConnection.QuerySingleOrDefault<string>(sqlLevelAccess, commandType: CommandType.Text);

                string sqlCurrentRoleLevel = "Select GetCloseRoleLevel(" + Roleid + "," + MasterOperationId + ")";
                bankDetails.CurrentRoleLevel = dapperConnection.QuerySingleOrDefault<int>(sqlCurrentRoleLevel, commandType: CommandType.Text);

                // The highest and lowest approval levels are found the same way as in the bank
                // version, and each stays 0 when the operation has no levels.
                string sqlCloseMaxRoleLevel = "Select LevelOfApproval from WorkFlowLevels where MasterOperationID='" + MasterOperationId + "' order by LevelOfApproval desc LIMIT 1";
                bankDetails.CloseMaxRoleLevel = dapperConnection.QuerySingleOrDefault<int>(sqlCloseMaxRoleLevel, commandType: CommandType.Text);

                string sqlCloseMinRoleLevel = "Select LevelOfApproval from WorkFlowLevels where MasterOperationID='" + MasterOperationId + "' order by LevelOfApproval asc LIMIT 1";
                bankDetails.CloseMinRoleLevel = dapperConnection.QuerySingleOrDefault<int>(sqlCloseMinRoleLevel, commandType: CommandType.Text);
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetDCACloseVerificationPendings");
                throw ex;
            }
            return bankDetails;
        }

    }
}
