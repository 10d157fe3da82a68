/*
 * Reads and saves HR setup data: departments, user roles, leave types, holidays, employee
 * categories and EL/paid-leave rules. Reads go through Dapper on one shared MySqlConnector
 * connection, which Dapper opens and closes around each call when it finds it closed. Writes go
 * through Enterprise Library stored-procedure commands, and the status text each procedure puts in
 * an output parameter becomes the method's return value. Both paths come from the "TalvaroLocalDb"
 * connection string and are set up once in the constructor. Read methods log failures through the
 * NLog helper before rethrowing; write methods rethrow without logging.
 */
using Dapper;
using TalvaroTestApplication.Utilities;
using EltaLin.DataLayer.Data_Entities;
using EltaLin.DataLayer.Data_Entities.HRDataEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace EltaLin.DataLayer
{
    public partial class HRDataLayer
    {

        /// <summary>
        /// Enterprise Library handle used only by the write methods to build stored-procedure
        /// commands with in and out parameters.
        /// </summary>
        readonly Database _namedDb;

        /// <summary>
        /// Shared by every read method on this instance, so concurrent calls on one instance would
        /// use the same connection object.
        /// </summary>
        IDbConnection dapperConnection;
        TalvaroTestApplication.Utilities.NLogHelper _logHelper;
        /// <summary>
        /// Read once per instance. A missing key falls back to 60 seconds, and a non-numeric value
        /// makes Convert.ToInt32 throw a FormatException, so construction fails. Only the
        /// Enterprise Library commands apply this timeout.
        /// </summary>
        readonly int _commandTimeOut = Convert.ToInt32(ConfigurationManager.AppSettings["CommandTimeoutSettingValue"] ?? "60");
        public HRDataLayer()
        {
            // Both the named Database and the Dapper connection use the "TalvaroLocalDb" entry. If
            // that entry is absent, the ConnectionStrings lookup returns null and the constructor
            // throws.
            var factory = new DatabaseProviderFactory();
            _namedDb = factory.Create("TalvaroLocalDb");
            dapperConnection = new MySqlConnector.MySqlConnection(ConfigurationManager.ConnectionStrings["TalvaroLocalDb"].ConnectionString);
            _logHelper = new TalvaroTestApplication.Utilities.NLogHelper();
        }
        #region HolidayRules
        /// <summary>
        /// Calls the stored procedure with no parameters and maps result columns to EmpDepartments
        /// properties by name.
        /// </summary>
        public List<EmpDepartments> GetAllDeparments()
        {
            var EmpDepList = new List<EmpDepartments>();
            try
            {
                string ProcedureName = "spGetAllDepartments";
                EmpDepList = dapperConnection.Query<EmpDepartments>(ProcedureName, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetAllDeparments");
                throw ex;
            }

            return EmpDepList;
        }
        /// <summary>
        /// Only roles whose Status is 'Approved' are returned. An empty table yields an empty list,
        /// not null.
        /// </summary>
        public List<UserRole> GetUserRoles()
        {
            var userroles = new List<UserRole>();
            try
            {
                string Query = @"Select UserRoleID, UserRoleCode from UserRole where Status='Approved'";
                userroles = dapperConnection.Query<UserRole>(Query).AsList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetUserRoles");
                throw ex;
            }
            return userroles;
        }
        public List<LeaveTypes> GetEmpLeaveTypes()
        {
            var _LeaveTypes = new List<LeaveTypes>();
            try
            {
                // Leaves out type 7, which the EL/paid-leave methods below treat as the custom
                // rule, and any type that already has an approved rule for EmpCategoryId 0. The
                // column aliases make the result map onto LeaveTypes.LeaveTypeName.
                string Query = @"Select LeaveTypeid LeaveTypeid,LeaveType LeaveTypeName from LeaveTypeMaster where LeaveTypeid not in ('7') and
                                        LeaveTypeid not in (Select LeaveTypeid from HRELPaidLeaveRules where EmpCategoryId = 0 and Status = 'Approved')";
                _LeaveTypes = dapperConnection.Query<LeaveTypes>(Query).AsList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetEmpLeaveTypes");
                throw ex;
            }
            return _LeaveTypes;
        }
        public string SaveNewHoliday(HRRules objHRRules)
        {
            string Result = "";
            try
            {
                Database MyDB = _namedDb;
                // Every value is bound as DbType.String, including the date, so the procedure must
                // accept the date in whatever text form HolidaysData carries.
                DbCommand MyCmd = MyDB.GetStoredProcCommand("spInsertHolidays");
                MyCmd.CommandTimeout = _commandTimeOut;
                //for holidays
                MyDB.AddInParameter(MyCmd, "@Holidayname", DbType.String, objHRRules.HolidaysData.HolidayName);
                MyDB.AddInParameter(MyCmd, "@Holidaydate", DbType.String, objHRRules.HolidaysData.HolidayDate);
                MyDB.AddInParameter(MyCmd, "@HolidayType", DbType.String, objHRRules.HolidaysData.HolidayType);
                MyDB.AddInParameter(MyCmd, "@States", DbType.String, objHRRules.HolidaysData.HolidayState);
                MyDB.AddInParameter(MyCmd, "@Createdby", DbType.String, objHRRules.CreatedBy);
                MyDB.AddInParameter(MyCmd, "@Action", DbType.String, objHRRules.HolidaysData.Action);
                // The output text is capped at 500 characters.
                MyDB.AddOutParameter(MyCmd, "@AddHolidayRule", DbType.String, 500);
                MyDB.ExecuteNonQuery(MyCmd);
                if (MyDB.GetParameterValue(MyCmd, "@AddHolidayRule").ToString() == "Submited")
                {
                    Result = "Submited";
                }
                else
                {
                    Result = MyDB.GetParameterValue(MyCmd, "@AddHolidayRule").ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return Result;
        }
        /// <summary>
        /// Sends the same six inputs to the same procedure as SaveNewHoliday. The caller's Action
        /// value is therefore the only input that can tell the procedure this is a delete rather
        /// than an insert.
        /// </summary>
        public string DeleteHoliday(HRRules objHRRules)
        {
            string Result = "";
            try
            {
                Database MyDB = _namedDb;
                DbCommand MyCmd = MyDB.GetStoredProcCommand("spInsertHolidays");
                MyCmd.CommandTimeout = _commandTimeOut;
                //for holidays
                MyDB.AddInParameter(MyCmd, "@Holidayname", DbType.String, objHRRules.HolidaysData.HolidayName);
                MyDB.AddInParameter(MyCmd, "@Createdby", DbType.String, objHRRules.CreatedBy);
                MyDB.AddInParameter(MyCmd, "@Action", DbType.String, objHRRules.HolidaysData.Action);
                MyDB.AddInParameter(MyCmd, "@Holidaydate", DbType.String, objHRRules.HolidaysData.HolidayDate);
                MyDB.AddInParameter(MyCmd, "@HolidayType", DbType.String, objHRRules.HolidaysData.HolidayType);
                MyDB.AddInParameter(MyCmd, "@States", DbType.String, objHRRules.HolidaysData.HolidayState);
                MyDB.AddOutParameter(MyCmd, "@AddHolidayRule", DbType.String, 500);
                MyDB.ExecuteNonQuery(MyCmd);
                // "Deleted" is the success marker here. Any other text, such as a message from the
                // procedure, is passed back unchanged.
                if (MyDB.GetParameterValue(MyCmd, "@AddHolidayRule").ToString() == "Deleted")
                {
                    Result = "Deleted";
                }
                else
                {
                    Result = MyDB.GetParameterValue(MyCmd, "@AddHolidayRule").ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return Result;
        }
        /// <summary>
        /// Builds one Holidays entry per distinct (type, name, date) row. It then runs up to three
        /// more queries per entry to attach the states linked to that holiday name.
        /// </summary>
        public List<Holidays> GetAllHolidays()
        {
            var Holidays = new List<Holidays>();
            var state = new List<State>();
            var ids = new List<int>();
            try
            {
                // DATE_FORMAT gives day, abbreviated month and year separated by spaces, and
                // REPLACE turns the spaces into hyphens. The date therefore arrives as dd-Mon-yyyy
                // text, not as a date value.
                string Query = @" Select distinct HolidayType,HolidayName,REPLACE(DATE_FORMAT(HolidayDate,'%d %b %Y'),' ', '-') HolidayDate from Holidays ";
                var holidayRows = dapperConnection.Query<Holidays>(Query).AsList();
                foreach (var h in holidayRows)
                {
                    var holidays = new Holidays();
                    holidays.HolidayType = h.HolidayType;
                    holidays.HolidayName = h.HolidayName;
                    holidays.HolidayDate = h.HolidayDate;
                    // Only the first matching row's StateId is checked. QuerySingleOrDefault<int>
                    // yields 0 both when no row exists and when that StateId is 0.
                    string Query1 = "Select StateId  from holidays  where  HolidayName=@HolidayName LIMIT 1";
                    var pickedsatates=dapperConnection.QuerySingleOrDefault<int>(Query1, new { HolidayName = h.HolidayName });
                    // When the check gives 0, the entry keeps whatever SelectedState and
                    // SelectedstateDetails the Holidays constructor sets, because no state lists
                    // are assigned.
                    if ( pickedsatates!= 0)
                    {
                        // The join to CountryStates drops holiday rows whose StateId has no
                        // matching state. These ids and the State list from the next query come
                        // from the same join, so their counts match.
                        string Query2 = @"Select h.StateId State_Id from holidays h join CountryStates c on h.StateId=c.StateId where  HolidayName=@HolidayName";
                        ids = dapperConnection.Query<int>(Query2, new { HolidayName = h.HolidayName }).AsList();
                        string Query3 = @"Select h.StateId State_Id,StateName State_Name from holidays h join CountryStates c on h.StateId=c.StateId where  HolidayName=@HolidayName ";
                        state = dapperConnection.Query<State>(Query3, new { HolidayName = h.HolidayName }).AsList();
                        holidays.SelectedstateDetails = state;
                        holidays.SelectedState = ids;
                    }
                    // A fresh object is added rather than the queried row. A holiday name that
                    // appears with two types or dates produces two entries, and each gets the full
                    // state list for that name.
                    Holidays.Add(holidays);
                }
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetAllHolidays");
                throw ex;
            }
            return Holidays;
        }
        #endregion HolidayRules

        #region Employee Category
        /// <summary>
        /// Returns every category and fills ReportTo with the name of the category it reports to.
        /// This costs one extra query per category that has a non-zero ReportToId.
        /// </summary>
        public List<EmpCategorys> GetAllEmpCategories()
        {
            var Categories = new List<EmpCategorys>();
            var Category = new List<EmpCategorys>();
            try
            {
                // ReportToCategoryId is aliased to ReportToId so that Dapper maps it onto
                // EmpCategorys.ReportToId.
                string Query = @"Select CategoryId,CategoryName,ReportToCategoryId ReportToId,CategoryCode from EmployeeCategory";
                Category = dapperConnection.Query<EmpCategorys>(Query).AsList();
                foreach (var c in Category)
                {
                    if(c.ReportToId!=0)
                    {
                        // Example: a category with ReportToId 3 gets the CategoryName of category
                        // 3. If no category 3 exists, QuerySingleOrDefault returns null and
                        // ReportTo becomes null.
                        string Query1 = "Select CategoryName  from EmployeeCategory  where  CategoryId='" + c.ReportToId + "' ";
                        c.ReportTo = dapperConnection.QuerySingleOrDefault<string>(Query1);
                    }
                    else
                    {
                        // A ReportToId of 0 marks a top-level category, which is shown as
                        // reporting to itself.
                        c.ReportTo = c.CategoryName;
                    }
                    Categories.Add(c);
                }
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetAllEmpCategories");
                throw ex;
            }

            return Categories;
        }

        public string SaveNewEmpCategory(HRRules objHRRules)
        {
            string Result = "";
            try
            {
                Database MyDB = _namedDb;
                DbCommand MyCmd = MyDB.GetStoredProcCommand("spInsertEmployeeCategory");
                MyCmd.CommandTimeout = _commandTimeOut;
                MyDB.AddInParameter(MyCmd, "@Categoryname", DbType.String, objHRRules.EmpCategorysData.CategoryName);
                MyDB.AddInParameter(MyCmd, "@Createdby", DbType.String, objHRRules.CreatedBy);
                // ReportToId is bound as an integer, so 0 passes through to the procedure as a
                // real value rather than null.
                MyDB.AddInParameter(MyCmd, "@ReportToId", DbType.Int32, objHRRules.EmpCategorysData.ReportToId);
                MyDB.AddInParameter(MyCmd, "@Action", DbType.String, objHRRules.EmpCategorysData.Action);
                MyDB.AddInParameter(MyCmd, "@CategoryCode", DbType.String, objHRRules.EmpCategorysData.CategoryCode);
                MyDB.AddOutParameter(MyCmd, "@AddCategoryRule", DbType.String, 500);
                MyDB.ExecuteNonQuery(MyCmd);
                if (MyDB.GetParameterValue(MyCmd, "@AddCategoryRule").ToString() == "Submited")
                {
                    Result = "Submited";
                }
                else
                {
                    Result = MyDB.GetParameterValue(MyCmd, "@AddCategoryRule").ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return Result;
        }
        #endregion

        #region ElPaidLeaves
        /// <summary>
        /// Runs the stored procedure with no parameters and maps the rows onto State by column
        /// name.
        /// </summary>
        public List<State> GetCostCenterStatesList()
        {
            var _RuleForStates = new List<State>();
            try
            {
                string ProcedureName = "spGetCostCenterStates";

                _RuleForStates = dapperConnection.Query<State>(ProcedureName, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetCostCenterStatesList");
                throw ex;
            }

            return _RuleForStates;
        }

        /// <summary>
        /// An empty string means the requested rule may be saved. Any other return value is a
        /// message for the user.
        /// </summary>
        public string CheckCustomLeaveExist(int leavetypeid,int CategoryId,string States)
        {
            var Result = "";
            try
            {
                //for custom el/paidleave settings card
                if (leavetypeid == 7)
                {
                    // If approved rows exist, QuerySingleOrDefault<int> expects one and throws
                    // when there are several. Zero here means no approved custom rule exists.
                    string Query = "Select ELPaidLeaveId from HRELPaidLeaveRules where LeaveTypeId=7 and status='Approved'";
                    if (dapperConnection.QuerySingleOrDefault<int>(Query)== 0)
                    {
                        // In this branch leavetypeid is 7, so the query counts approved rules of
                        // every other type. A count above zero asks the user whether to remove
                        // them before the custom rule is added.
                        string Query1 = @" Select Count(ELPaidLeaveId) from HRELPaidLeaveRules where LeaveTypeId!='" + leavetypeid + "' and status='Approved'";
                        var objRdr1 = dapperConnection.QuerySingleOrDefault<int>(Query1);
                        if (objRdr1 > 0)
                        {
                            Result = "Do You Want To Remove Other EL/PaidLeave Rules";
                        }
                    }
                    else
                    {
                        Result = "Custom Rule Already Exist";
                    }
                }
                //for other leaves card
                else
                {
                    // The same custom-rule check as above. A non-custom rule is refused while an
                    // approved custom rule exists, as the else branch shows.
                    string Query = "Select ELPaidLeaveId from HRELPaidLeaveRules where LeaveTypeId=7 and status='Approved'";
                    if (dapperConnection.QuerySingleOrDefault<int>(Query) == 0)
                    {
                        string ProcedureName = "spCheckOTherleaves";
                        // The anonymous object's property names become the procedure's parameter
                        // names. Only the exact text "Exist" counts as a duplicate, and null or
                        // any other text leaves Result empty.
                        if (dapperConnection.QuerySingleOrDefault<string>(ProcedureName, param: new { LeaveTypeId = leavetypeid, CategoryId, States }, commandType: CommandType.StoredProcedure) == "Exist")
                        {
                            Result = "Leave Already Exist";
                        }
                    }
                    else
                    {
                        Result = "Please Remove Custom Rule";
                    }
                }
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "CheckITCodeExist");
                throw ex;
            }
            return Result;
        }
        /// <summary>
        /// Tells the page which card to show through leavetypeid: 0 when there are no approved
        /// rules, 7 for the custom rule together with its details, and 1 for any other leave type.
        /// </summary>
        public ExistingElPaidLeave CheckCustomLeaveExistForPageload()
        {
            var Result = new ExistingElPaidLeave();
            int leavetypeid = 0;
            var OtherleavesData=new List<ELorPaidLeaveRule>();
            try
            {
                // Counting first lets the page tell "no rules at all" apart from "rules exist"
                // before any type is read.
                string Query = "Select Count(ELPaidLeaveId) from HRELPaidLeaveRules where status='Approved'";
                if (dapperConnection.QuerySingleOrDefault<int>(Query) == 0 )
                {
                    Result.leavetypeid = 0;
                }
                else
                {
                    // LIMIT 1 picks an arbitrary approved row, so the chosen type is only
                    // meaningful because custom and other rules are kept apart by
                    // CheckCustomLeaveExist.
                    string Query1 = "Select LeaveTypeId from HRELPaidLeaveRules where status='Approved' LIMIT 1";
                    leavetypeid= dapperConnection.QuerySingleOrDefault<int>(Query1);
                    if(leavetypeid==7)
                    {
                        //for custom rule card
                        string Query2 = @"Select ELPaidLeaveId ELPaidId,REPLACE(DATE_FORMAT(EffectiveDate,'%d %b %Y'),' ', '-')EffectiveDate,
                        CarryFwdToNextYear CarryFWd,EmpCategoryId ELPaidCategoryId from HRELPaidLeaveRules where status='Approved'";
                        // The earlier count guarantees at least one approved row, so Result is not
                        // null here. More than one approved row makes QuerySingleOrDefault throw.
                        // The aliases map the columns onto ExistingElPaidLeave.
                        Result = dapperConnection.QuerySingleOrDefault<ExistingElPaidLeave>(Query2);
                        // Set after the query because the query's result replaces the whole Result
                        // object.
                        Result.leavetypeid = leavetypeid;
                    }
                    else
                    {
                        //for other leaves card
                        Result.leavetypeid = 1;
                        // The list assigned here is the empty one created at the top of the
                        // method. Whatever the actual stored type is, this branch reports it as 1.
                        Result.OtherLeavesData = OtherleavesData;
                    }
                }
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "CheckCustomLeaveExistForPageload");
                throw ex;
            }
            return Result;
        }
        public string SaveELorPaidLeaveRule(HRRules objHRRules)
        {
            string Result = "";
            try
            {
                Database MyDB = _namedDb;
                DbCommand MyCmd = MyDB.GetStoredProcCommand("spInsertELPaidLeaves");
                MyCmd.CommandTimeout = _commandTimeOut;

                // LeaveTypeId and the leave type name are sent separately, so the procedure
                // receives both the id and its display text.
                MyDB.AddInParameter(MyCmd, "@Leavetypeid", DbType.Int32, objHRRules.ELorPaidLeaveRuleData.LeaveTypeId);
                MyDB.AddInParameter(MyCmd, "@Leavetype", DbType.String, objHRRules.ELorPaidLeaveRuleData.LeaveType);
                MyDB.AddInParameter(MyCmd, "@Effectivedate", DbType.String, objHRRules.ELorPaidLeaveRuleData.EffectiveDate);
                MyDB.AddInParameter(MyCmd, "@CategoryId", DbType.Int32, objHRRules.ELorPaidLeaveRuleData.ELPaidCategoryId);
                MyDB.AddInParameter(MyCmd, "@States", DbType.String, objHRRules.ELorPaidLeaveRuleData.ELPaidState);
                MyDB.AddInParameter(MyCmd, "@CarryFwdToNextYear", DbType.String, objHRRules.ELorPaidLeaveRuleData.CarryforwardToNextYear);
                MyDB.AddInParameter(MyCmd, "@Nofleaves", DbType.Int32, objHRRules.ELorPaidLeaveRuleData.NoofLeaves);

                MyDB.AddInParameter(MyCmd, "@Createdby", DbType.String, objHRRules.CreatedBy);
                MyDB.AddInParameter(MyCmd, "@Action", DbType.String, objHRRules.ELorPaidLeaveRuleData.Action);

                // CurrentLeaveTypeId is sent alongside the new LeaveTypeId, so the procedure sees
                // both the incoming and the current type.
                MyDB.AddInParameter(MyCmd, "@CurrentLeaveTypeid", DbType.Int32, objHRRules.ELorPaidLeaveRuleData.CurrentLeaveTypeId);
                MyDB.AddInParameter(MyCmd, "@Creditedby", DbType.String, objHRRules.ELorPaidLeaveRuleData.Creditedby);
                MyDB.AddInParameter(MyCmd, "@NofleavesForCredited", DbType.Int32, objHRRules.ELorPaidLeaveRuleData.NofleavesForCredited);
                MyDB.AddOutParameter(MyCmd, "@AddLeaveRule", DbType.String, 500);
                MyDB.ExecuteNonQuery(MyCmd);
                if (MyDB.GetParameterValue(MyCmd, "@AddLeaveRule").ToString() == "Submited")
                {
                    Result = "Submited";
                }
                else
                {
                    Result = MyDB.GetParameterValue(MyCmd, "@AddLeaveRule").ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return Result;
        }
        public string DeleteELPaidLeave(HRRules objHRRules)
        {
            string Result = "";
            try
            {
                Database MyDB = _namedDb;
                DbCommand MyCmd = MyDB.GetStoredProcCommand("spDeleteELPaidLeave");
                MyCmd.CommandTimeout = _commandTimeOut;

                MyDB.AddInParameter(MyCmd, "@Createdby", DbType.String, objHRRules.CreatedBy);
                MyDB.AddInParameter(MyCmd, "@Leavetypeid", DbType.String, objHRRules.ELorPaidLeaveRuleData.LeaveTypeId);
                MyDB.AddOutParameter(MyCmd, "@DeleteLeaveRule", DbType.String, 500);
                MyDB.ExecuteNonQuery(MyCmd);
                if (MyDB.GetParameterValue(MyCmd, "@DeleteLeaveRule").ToString() == "Deleted")
                {
                    Result = "Deleted";
                }
                else
                {
                    Result = MyDB.GetParameterValue(MyCmd, "@DeleteLeaveRule").ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return Result;
        }
        #endregion
    }
}
