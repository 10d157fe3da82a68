/*
 * Provides the data access behind term-loan payment verification, report and configuration menus,
 * configuration codes, cost-center day limits, agency closing, employee exit and departments.
 * Reads go through Dapper on dapperConnection, using either stored procedures or inline
 * parameterized SQL. On failure they log through _logHelper, tagged with _dataLayer plus the
 * method name, and rethrow. Writes build an Enterprise Library stored-procedure command on
 * _namedDb with _commandTimeOut, add input parameters and one output parameter, run
 * ExecuteNonQuery, and only then read the output back. Callers get a status string or flag they
 * must compare against the literal the procedure writes.
 */
using System;
using System.Collections.Generic;
using EltaLin.DataLayer.Data_Entities;
using System.Data;
using System.Data.Common;
using System.Dynamic;
using System.Linq;
using System.Net.Mail;
using Dapper;
using Microsoft.Practices.EnterpriseLibrary.Data;
using TalvaroTestApplication.Utilities;
namespace EltaLin.DataLayer
{
    public partial class AccountsDataLayer
    {
        /// <summary>
        /// Runs spGettermloanpaymentgrid for one row id and returns every row it yields as a list,
        /// which is empty when nothing matches. GetReturnupdateVerificationtlId calls the same
        /// procedure but insists on exactly one row. On failure the exception is logged and
        /// rethrown, so the caller never receives a partly filled list.
        /// </summary>
        public List<Termloanpayment> GettlverificationtlpbyId(string Rowid)
        {
            List<Termloanpayment> Termlist = new List<Termloanpayment>();
            try
            {
                string sQuery = "spGettermloanpaymentgrid";
                // RoleId is sent as an empty string, not a number, so the procedure always
                // receives "" for it from this method.
                Termlist = dapperConnection.Query<Termloanpayment>(sQuery, new { id = Rowid, RoleId = "" }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception Ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, Ex, "0", _dataLayer + "GettlverificationtlpbyId");
                throw Ex;
            }
            return Termlist;
        }

        public string Verifytermloanpayment(Termloanpayment tlp)
        {
            string result = "";
            try
            {
                Database db = _namedDb;
                var dbCommand = db.GetStoredProcCommand("spVerifyTermloanPayment");
                dbCommand.CommandTimeout = _commandTimeOut;
                db.AddInParameter(dbCommand, "@Tranno", DbType.String, tlp.TNO);
                db.AddInParameter(dbCommand, "@AprovalRemarks", DbType.String, tlp.ApprovalRemarks);
                db.AddInParameter(dbCommand, "@Action", DbType.String, tlp.Apprstatus);
                // RoleId is bound as Int32, so the value on the entity must convert to an integer
                // when the command runs.
                db.AddInParameter(dbCommand, "@RoleId", DbType.Int32, tlp.RoleId);
                db.AddInParameter(dbCommand, "@Createdby", DbType.String, tlp.Createdby);
                // Declared with size 500; ExecuteNonQuery must run before this output parameter
                // holds anything.
                db.AddOutParameter(dbCommand, "@TLPresult", DbType.String, 500);
                db.ExecuteNonQuery(dbCommand);
                // Both branches end up with the same text as the output parameter, so the caller
                // gets "Submitted" or whatever other message the procedure wrote. A DBNull output
                // becomes an empty string through ToString.
                if (db.GetParameterValue(dbCommand, "TLPresult").ToString() == "Submitted")
                {
                    result = "Submitted";
                }
                else
                {
                    result = db.GetParameterValue(dbCommand, "TLPresult").ToString();
                }
            }
            catch (Exception E)
            {
                throw E;
            }
            return result;
        }

        /// <summary>
        /// Uses the same procedure and arguments as GettlverificationtlpbyId but maps a single row.
        /// Dapper's QuerySingle throws when the procedure returns zero rows or more than one, and
        /// that exception is logged and rethrown. So the freshly created Termloanpayment is never
        /// the one returned.
        /// </summary>
        public Termloanpayment GetReturnupdateVerificationtlId(string Rowid)
        {
            Termloanpayment TLp = new Termloanpayment();
            try
            {
                string sQuery = "spGettermloanpaymentgrid";
                TLp = dapperConnection.QuerySingle<Termloanpayment>(sQuery, new { id = Rowid, RoleId = "" }, commandType: CommandType.StoredProcedure);
            }
            catch (Exception Ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, Ex, "0", _dataLayer + "GetReturnupdateVerificationtlId");
                throw Ex;
            }
            return TLp;
        }

        public string ReturnUpdateTermLoanpaymentData(Termloanpayment TL)
        {
            string result = "";
            try
            {
                Database db = _namedDb;
                var dbCommand = db.GetStoredProcCommand("spTermloanpaymentReturnupdation");
                dbCommand.CommandTimeout = _commandTimeOut;
                db.AddInParameter(dbCommand, "@Refno", DbType.String, TL.TNO);
                db.AddInParameter(dbCommand, "@PrincpleAmount", DbType.String, TL.Principleamt);
                db.AddInParameter(dbCommand, "@IntrestAmount", DbType.String, TL.IntrestAmt);
                db.AddInParameter(dbCommand, "@LoanRemarks", DbType.String, TL.TLPRemarks);
                db.AddInParameter(dbCommand, "@BankRemarks", DbType.String, TL.BankRemarks);
                db.AddInParameter(dbCommand, "@TotalAmount", DbType.String, TL.TotalAmount);
                db.AddInParameter(dbCommand, "@SumPriTotalAmount", DbType.String, TL.sumPricipleamt);
                db.AddInParameter(dbCommand, "@Bankdate", DbType.DateTime, TL.BDate);
                db.AddInParameter(dbCommand, "@Roleid", DbType.Int32, TL.RoleId);
                db.AddInParameter(dbCommand, "@CreatedBy", DbType.String, TL.Createdby);
                db.AddOutParameter(dbCommand, "@TLupdateresult", DbType.String, 500);
                db.ExecuteNonQuery(dbCommand);
                // Returns "Successfull" or any other text the procedure placed in @TLupdateresult;
                // both branches yield the output's text.
                if (db.GetParameterValue(dbCommand, "@TLupdateresult").ToString() == "Successfull")
                {
                    result = "Successfull";
                }
                else
                {
                    result = db.GetParameterValue(dbCommand, "@TLupdateresult").ToString();
                }
            }
            catch (Exception E)
            {
                throw E;
            }
            return result;
        }
        /// <summary>
        /// Loads the report menu entries visible to a role from spGetReportsMenu. The shape matches
        /// GetMenuConfigurationItems, which only swaps the procedure name.
        /// </summary>
        public List<MenuItems> GetMenuReportItemslist(int roleId)
        {
            List<MenuItems> Termlist = new List<MenuItems>();
            try
            {
                string sQuery = "spGetReportsMenu";
                Termlist = dapperConnection.Query<MenuItems>(sQuery, new { RoleId = roleId }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception Ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, Ex, "0", _dataLayer + "GetMenuReportItemslist");
                throw Ex;
            }
            return Termlist;
        }
        /// <summary>
        /// Lists each distinct Configuration_For value from ConfigurationType. It maps the same
        /// column into both pfconfigid and pfconfigvalue, so a row with Configuration_For "X"
        /// yields id "X" and value "X". Duplicates collapse through distinct. These are the values
        /// GetCodes filters on.
        /// </summary>
        public List<PGConfig> GetAllConfigs()
        {
            List<PGConfig> Clist = new List<PGConfig>();
            try
            {
                string codesQuery = "select distinct Configuration_For as pfconfigid , Configuration_For as pfconfigvalue  from ConfigurationType";
                Clist = dapperConnection.Query<PGConfig>(codesQuery).AsList();
            }
            catch (Exception Ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, Ex, "0", _dataLayer + "GetAllConfigs");
                throw Ex;
            }
            return Clist;
        }
        public List<Codes> GetCodes(string code)
        {
            string sQuery = "";
            List<Codes> Clist = new List<Codes>();
            try
            {
                sQuery = "select ConfigurationCategory as codeid,ConfigurationName as codevalue from ConfigurationType where Configuration_For =@code";
                Clist = dapperConnection.Query<Codes>(sQuery, new { code = code }).AsList();
            }
            catch (Exception Ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, Ex, "0", _dataLayer + "GetCodes");
                throw Ex;
            }
            return Clist;
        }
        /// <summary>
        /// Passes the code, its text and its Configuration_For group to spGetAllConfigCodes and
        /// returns every row as AllCodes.
        /// </summary>
        public List<AllCodes> GetAllcodes(string code, string codetext, string codefor)
        {
            List<AllCodes> Clist = new List<AllCodes>();
            try
            {
                string Query = "spGetAllConfigCodes";
                Clist = dapperConnection.Query<AllCodes>(Query, new { code = code, codetext = codetext, codefor = codefor }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception Ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, Ex, "0", _dataLayer + "GetAllcodes");
                throw Ex;
            }
            return Clist;
        }
        /// <summary>
        /// Returns the page-level configuration grid rows that spGetAllConfigDetailsGrid yields for
        /// one code.
        /// </summary>
        public List<PageConfiguration1> GetConfigdetails(string code)
        {
            List<PageConfiguration1> Clist = new List<PageConfiguration1>();
            try
            {
                string Query = "spGetAllConfigDetailsGrid";
                Clist = dapperConnection.Query<PageConfiguration1>(Query, new { code = code }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception Ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, Ex, "0", _dataLayer + "GetConfigdetails");
                throw Ex;
            }
            return Clist;
        }
        /// <summary>
        /// Takes no arguments and returns the whole cost-center day-limit grid from
        /// spGetAllCCConfigDetailsGrid.
        /// </summary>
        public List<CostCenterDayLimitConfig> GetConfigCCdetails()
        {
            List<CostCenterDayLimitConfig> Clist = new List<CostCenterDayLimitConfig>();
            try
            {
                string Query = "spGetAllCCConfigDetailsGrid";
                Clist = dapperConnection.Query<CostCenterDayLimitConfig>(Query,commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception Ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, Ex, "0", _dataLayer + "GetConfigCCdetails");
                throw Ex;
            }
            return Clist;
        }

        public string Saveplcdetails(PageConfiguration1 plc)
        {
            string result = "";
            try
            {
                Database db = _namedDb;
                var dbCommand = db.GetStoredProcCommand("spSavePageLevelConfig");
                dbCommand.CommandTimeout = _commandTimeOut;
                db.AddInParameter(dbCommand, "@ConfigFor", DbType.String, plc.configfor);
                db.AddInParameter(dbCommand, "@CodeTypetxt", DbType.String, plc.Code);
                db.AddInParameter(dbCommand, "@CodeTypeValue", DbType.String, plc.CodeValue);
                db.AddInParameter(dbCommand, "@AllCode", DbType.String, plc.AllCode);
                db.AddInParameter(dbCommand, "@Roleid", DbType.Int32, plc.RoleID);
                db.AddInParameter(dbCommand, "@CreatedBy", DbType.String, plc.Createdby);
                // The output is capped at 200 characters, smaller than the 500 used by the
                // term-loan methods.
                db.AddOutParameter(dbCommand, "@AddPLCStatus", DbType.String, 200);

                db.ExecuteNonQuery(dbCommand);
                if (db.GetParameterValue(dbCommand, "@AddPLCStatus").ToString() == "Successfull")
                {
                    result = "Successfull";
                }
                else
                {
                    result = db.GetParameterValue(dbCommand, "@AddPLCStatus").ToString();
                }
            }
            catch (Exception E)
            {
                throw E;
            }
            return result;
        }
        public string SaveCCDayLimitDetails(CostCenterDayLimitConfig plc)
        {
            string result = "";
            try
            {
                Database db = _namedDb;
                var dbCommand = db.GetStoredProcCommand("spSaveCCDayLimitDetails");
                dbCommand.CommandTimeout = _commandTimeOut;
                db.AddInParameter(dbCommand, "@CCCode", DbType.String, plc.code);
                db.AddInParameter(dbCommand, "@CCAmount", DbType.String, plc.value);
                db.AddOutParameter(dbCommand, "@AddCCDLStatus", DbType.String, 200);
                db.ExecuteNonQuery(dbCommand);
                if (db.GetParameterValue(dbCommand, "@AddCCDLStatus").ToString() == "Successfull")
                {
                    result = "Successfull";
                }
                else
                {
                    result = db.GetParameterValue(dbCommand, "@AddCCDLStatus").ToString();
                }
            }
            catch (Exception E)
            {
                throw E;
            }
            return result;
        }
        /// <summary>
        /// Asks spCheckConfigStatus whether a configuration entry for Code and AllCodeval has a
        /// pending status. The integer output is read through ToString and then parsed.
        /// </summary>
        public bool Checkexistpending(PageConfiguration1 code)
        {
            bool result = false;
            try
            {
                Database db = _namedDb;
                var dbCommand = db.GetStoredProcCommand("spCheckConfigStatus");
                dbCommand.CommandTimeout = _commandTimeOut;
                db.AddInParameter(dbCommand, "@Code", DbType.String, code.Code);
                db.AddInParameter(dbCommand, "@AllCode", DbType.String, code.AllCodeval);
                db.AddOutParameter(dbCommand, "@ChkStatus", DbType.Int32, 10);

                db.ExecuteNonQuery(dbCommand);
                // Only an output of exactly 1 gives true; 0, 2 or any other integer gives false. A
                // DBNull output turns into an empty string, and Int32.Parse then throws a
                // FormatException, which is rethrown.
                if (Int32.Parse(db.GetParameterValue(dbCommand, "@ChkStatus").ToString()) == 1)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            catch (Exception E)
            {
                throw E;
            }
            return result;
        }
        /// <summary>
        /// Loads the configuration menu entries for a role from spGetConfigurationMenu.
        /// </summary>
        public List<MenuItems> GetMenuConfigurationItems(int roleId)
        {
            List<MenuItems> Termlist = new List<MenuItems>();
            try
            {
                string sQuery = "spGetConfigurationMenu";
                Termlist = dapperConnection.Query<MenuItems>(sQuery, new { RoleId = roleId }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception Ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, Ex, "0", _dataLayer + "GetMenuConfigurationItems");
                throw Ex;
            }
            return Termlist;
        }
        /// <summary>
        /// Looks up the [Type] column of ConfigurationType rows that match all three of
        /// Configuration_For, ConfigurationName and ConfigurationCategory. Each value is returned
        /// in the Code property of a PageConfiguration1, and the entity's other properties keep
        /// their defaults. Several matching rows give several entries.
        /// </summary>
        public List<PageConfiguration1> GetCheckconfigtype(string code, string codetext, string codefor)
        {
            List<PageConfiguration1> Clist = new List<PageConfiguration1>();

            try
            {
                string sQuery = "select [Type] as Code from configurationtype where configuration_for=@codefor" +   
                " and configurationname=@codetext and configurationcategory=@code";
                Clist = dapperConnection.Query<PageConfiguration1>(sQuery, new { codefor = codefor, codetext = codetext, code = code }).AsList();
            }
            catch (Exception Ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, Ex, "0", _dataLayer + "GetCheckconfigtype");
                throw Ex;
            }
            return Clist;
        }
        /// <summary>
        /// Assembles one AddTermLoan describing an agency's close request in a fixed order. First
        /// it loads any ClosingDetails row at workflow level 242, then the pending items, then the
        /// close operation's id, the role's access and current level, and finally the highest and
        /// lowest approval levels. The AgencyCode drives the closing lookups, and Roleid drives the
        /// role lookups.
        /// </summary>
        public AddTermLoan GetAgencyCloseVerificationPendings(int AgencyId, int Roleid, string AgencyCode)
        {
            AddTermLoan Close = new AddTermLoan();
            List<CloseVerificationPending> CloseVerification = new List<CloseVerificationPending>();
            try
            {
                string sQuery = "Select Id as Exist from ClosingDetails where ClosingFor=@AgencyCode and WorkFlowLevelId=242";
                // QuerySingleOrDefault<int> returns 0 when no row matches, so ids above 0 count as
                // an existing notification. More than one matching row makes it throw.
                if (dapperConnection.QuerySingleOrDefault<int>(sQuery, new { AgencyCode = AgencyCode }) > 0)
                {
                    string sQueryDate = "Select DATE_FORMAT(ClosingAsOnDate,'%d-%b-%Y') as ClosingDate," +
                    "Remarks CloseRemarks,Status CloseStatus from ClosingDetails where ClosingFor=@AgencyCode and WorkFlowLevelId=242";
                    // This replaces Close with a new object, so the flag is set after the query,
                    // and every later property is assigned after this point so nothing is lost.
                    Close = dapperConnection.QuerySingle<AddTermLoan>(sQueryDate, new { AgencyCode = AgencyCode });
                    // CloseNotificationExist is 1 when a closing row was found and 0 otherwise.
                    Close.CloseNotificationExist = 1;
                }
                else
                {
                    Close.CloseNotificationExist = 0;
                }
                string Query = "spGetCloseAgencyPendings";
                CloseVerification = dapperConnection.Query<CloseVerificationPending>(Query, new
                {
                    AgencyCode = AgencyCode
                }, commandType: CommandType.StoredProcedure).ToList();
                Close.lstAgencyPending = CloseVerification;
                int Mid = 0;
                string queryMasterOpId = "Select MasterOperationID from MasterOperation where MasterOperationCode='CloseTLAgency'";
                // Resolves the MasterOperationID for 'CloseTLAgency'; Mid stays 0 when no such row
                // exists, and the level queries below then run with 0.
                Mid = dapperConnection.QuerySingleOrDefault<int>(queryMasterOpId);
                // Roleid and Mid are integers written straight into the SQL text. For example,
                // Roleid 3 and Mid 7 give "Select GetRoleCloseAccess(3,7)", which calls a database
                // function.
                string queryRoleLevelAccess = "Select GetRoleCloseAccess(" + Roleid + "," + Mid + ")";
                Close.CloseLevelAccess = dapperConnection.QuerySingleOrDefault<string>(queryRoleLevelAccess);
                string queryUserethCurrentLevel = "Select GetCloseRoleLevel(" + Roleid + "," + Mid + ")";
                Close.CurrentRoleLevel = dapperConnection.QuerySingleOrDefault<int>(queryUserethCurrentLevel);
                // Sorting LevelOfApproval in descending order with LIMIT 1 picks the highest
                // level, and the next query sorts ascending for the lowest. With no workflow rows
                // both come back as 0.
                string queryMaxLevel = "Select LevelOfApproval from WorkFlowLevels where MasterOperationID='" + Mid + "' order by LevelOfApproval desc LIMIT 1";
                Close.CloseMaxRoleLevel = dapperConnection.QuerySingleOrDefault<int>(queryMaxLevel);
                string queryMinLevel = "Select LevelOfApproval from WorkFlowLevels where MasterOperationID='" + Mid + "' order by LevelOfApproval asc LIMIT 1";
                Close.CloseMinRoleLevel = dapperConnection.QuerySingleOrDefault<int>(queryMinLevel);
            }
            catch (Exception Ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, Ex, "0", _dataLayer + "GetAgencyCloseVerificationPendings");
                throw Ex;
            }
            return Close;
        }
        public string CloseAgencyNotifications(AddTermLoan saveNotification)
        {
            // Starts as null, but every path that reaches the return overwrites it with the output
            // text.
            string result = null;
            try
            {
                Database db = _namedDb;
                var dbCommand = db.GetStoredProcCommand("spCloseAgencyNotifications");
                dbCommand.CommandTimeout = _commandTimeOut;
                db.AddInParameter(dbCommand, "@Agencyid", DbType.String, saveNotification.AgencyId);
                db.AddInParameter(dbCommand, "@Action", DbType.String, saveNotification.Action);
                db.AddInParameter(dbCommand, "@ClosingDate", DbType.DateTime, saveNotification.ClosingDate);
                db.AddInParameter(dbCommand, "@Createdby", DbType.String, saveNotification.Createdby);
                db.AddInParameter(dbCommand, "@RoleId", DbType.Int32, saveNotification.RoleId);
                db.AddInParameter(dbCommand, "@Remarks", DbType.String, saveNotification.CloseRemarks);
                db.AddInParameter(dbCommand, "@Status", DbType.String, saveNotification.CloseStatus);
                db.AddOutParameter(dbCommand, "@Notificationsuccess", DbType.String, 100);
                db.ExecuteNonQuery(dbCommand);
                if (db.GetParameterValue(dbCommand, "@Notificationsuccess").ToString() == "Notified")
                {
                    result = "Notified";
                }
                else
                {
                    result = db.GetParameterValue(dbCommand, "@Notificationsuccess").ToString();
                }
            }
            catch (Exception E)
            {
                throw E;
            }
            return result;
        }

        /// <summary>
        /// Returns the close-agency rows that spGetCloseDetailsbyRoleid yields for a role and a
        /// Type filter.
        /// </summary>
        public List<AddTermLoan> GetCloseTLAgemcyDetailsbyRoleid(Int32 Roleid, string Type)
        {
            List<AddTermLoan> Closetlagency = new List<AddTermLoan>();
            try
            {
                string Query = "spGetCloseDetailsbyRoleid";
                Closetlagency = dapperConnection.Query<AddTermLoan>(Query, new
                {
                    Roleid = Roleid,
                    Type = Type
                }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception Ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, Ex, "0", _dataLayer + "GetCloseTLAgemcyDetailsbyRoleid");
                throw Ex;
            }
            return Closetlagency;
        }
        public string UpdateLeftEmployee(NewUsers usr)
        {
            string result = "";
            try
            {
                Database db = _namedDb;
                var dbCommand = db.GetStoredProcCommand("spUpdateLeftEmployee");
                dbCommand.CommandTimeout = _commandTimeOut;
                db.AddInParameter(dbCommand, "@Username", DbType.String, usr.Username);
                db.AddInParameter(dbCommand, "@Createdby", DbType.String, usr.Createdby);
                db.AddInParameter(dbCommand, "@Action", DbType.String, usr.Action);
                db.AddOutParameter(dbCommand, "@UserCreationSucess", DbType.String, 500);
                db.ExecuteNonQuery(dbCommand);
                if (db.GetParameterValue(dbCommand, "@UserCreationSucess").ToString() == "Submitted")
                {
                    result = "Submitted";
                }
                else
                {
                    result = db.GetParameterValue(dbCommand, "@UserCreationSucess").ToString();
                }
            }
            catch (Exception E)
            {
                throw E;
            }
            return result;
        }
        /// <summary>
        /// Returns every department row from spGetAllDepartments; it takes no filter.
        /// </summary>
        public List<Departments> GetAllDeparments()
        {
            List<Departments> Dept = new List<Departments>();
            try
            {
                string sQuery = "spGetAllDepartments";
                Dept = dapperConnection.Query<Departments>(sQuery, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception Ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, Ex, "0", _dataLayer + "GetAllDeparments");
                throw Ex;
            }
            return Dept;
        }
        public string SaveDepartment(Departments Dept)
        {
            string result = "";
            try
            {
                Database db = _namedDb;
                var dbCommand = db.GetStoredProcCommand("spInsertDepartment");
                dbCommand.CommandTimeout = _commandTimeOut;
                db.AddInParameter(dbCommand, "@Deptname", DbType.String, Dept.DepartmentName);
                db.AddInParameter(dbCommand, "@Createdby", DbType.String, Dept.CreatedBy);
                db.AddOutParameter(dbCommand, "@AddDeptResult", DbType.String, 500);

                db.ExecuteNonQuery(dbCommand);
                // All three branches return the output's own text, so "Submited", "Exist" and any
                // other message reach the caller unchanged. Callers tell the cases apart by
                // comparing the returned string.
                if (db.GetParameterValue(dbCommand, "@AddDeptResult").ToString() == "Submited")
                {
                    result = "Submited";
                }
                else if (db.GetParameterValue(dbCommand, "@AddDeptResult").ToString() == "Exist")
                {
                    result = db.GetParameterValue(dbCommand, "@AddDeptResult").ToString();
                }
                else
                {
                    result = db.GetParameterValue(dbCommand, "@AddDeptResult").ToString();
                }

            }
            catch (Exception E)
            {
                throw E;
            }
            return result;
        }

    }
}
