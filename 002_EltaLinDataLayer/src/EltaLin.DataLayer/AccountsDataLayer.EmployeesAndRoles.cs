/*
 * Reads and writes designations, employee role assignments, user logins, role lists, store types
 * and ledger lookup data. Reads go through the shared dapperConnection, either to a named stored
 * procedure or to inline SQL. The three writes instead build an Enterprise Library
 * stored-procedure command on _namedDb with _commandTimeOut and return the text of one output
 * parameter. The two employee listings run one query for all employees and then up to three more
 * per Active employee (user id and role, role flags, cost centers), assembling Users objects in
 * memory. Failures are logged through _logHelper with a tag built from _dataLayer and then
 * rethrown, except in the three writes, which rethrow without logging.
 */
using Dapper;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text;
using TalvaroTestApplication.Utilities;
using EltaLin.DataLayer.Data_Entities;

namespace EltaLin.DataLayer
{ 
    public partial class AccountsDataLayer
    {
        /// <summary>
        /// Returns every row that spGetAllDesignations yields, mapped by column name onto
        /// Designations. The empty anonymous object sends no parameters, so the procedure's own
        /// result decides what is listed.
        /// </summary>
        public List<Designations> GetAllDesignations()
        {
            List<Designations> Designations = new List<Designations>();
            try
            {
                string storedproc = "spGetAllDesignations";

                Designations = dapperConnection.Query<Designations>(storedproc, new { }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetAllDesignations");
                throw ex;
            }

            return Designations;
        }

        public string SaveDesignation(Designations Design)
        {
            string Result = "";
            try
            {
                Database dbinstance = _namedDb;

                DbCommand Command = dbinstance.GetStoredProcCommand("spInsertDesignation");
                Command.CommandTimeout = _commandTimeOut;
                dbinstance.AddInParameter(Command, "@Action", DbType.String, Design.Action);
                dbinstance.AddInParameter(Command, "@Designname", DbType.String, Design.DesignationName);
                dbinstance.AddInParameter(Command, "@Id", DbType.Int32, Design.DesignationId);
                dbinstance.AddInParameter(Command, "@Createdby", DbType.String, Design.Createdby);
                // The output parameter has to be declared before ExecuteNonQuery so the procedure
                // has somewhere to write its status; its value can only be read after execution
                // and holds at most 500 characters.
                dbinstance.AddOutParameter(Command, "@AddDesignResult", DbType.String, 500);
                dbinstance.ExecuteNonQuery(Command);
                if ((dbinstance.GetParameterValue(Command, "@AddDesignResult")).ToString() == "Submited")
                {
                    Result = "Submited";
                }
                else if ((dbinstance.GetParameterValue(Command, "@AddDesignResult")).ToString() == "Exist")
                {
                    Result = (dbinstance.GetParameterValue(Command, "@AddDesignResult")).ToString();
                }
                else
                { Result = (dbinstance.GetParameterValue(Command, "@AddDesignResult")).ToString(); }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return Result;
        }

        /// <summary>
        /// Builds a list headed by one super-admin entry, followed by one entry per distinct
        /// employee username in EmpolyeeInfo. Active employees also get their user id and role,
        /// plus their open and approved cost centers when the role's ApplicableForCC is 'Yes'.
        /// Employees with any other status carry only their names and status.
        /// </summary>
        public List<Users> GetAllEmployeeDetails()
        {
            List<Users> Users = new List<Users>();
            List<Users> Users1 = new List<Users>();
            List<CostCenter> CostCenter = new List<CostCenter>();
            List<VerificationPending> verPend = new List<VerificationPending>();
            try
            {
                Users user = new Users();


                // Takes whichever joined user row the database returns first, because LIMIT 1 has
                // no ORDER BY, and labels it Active. That row becomes the super-admin entry at the
                // head of the list.
                string query1 = @"Select UserID as Userid,u.Username Username,r.UserRoleCode as UserRole,r.UserRoleID RoleID,'Active' Status
                                                from Users u
                                                inner join UserRole r on u.UserRoleId = r.UserRoleID LIMIT 1";


                string query = "Select  Status,FirstName Firstname,MiddleName Middlename,LastName Lastname,Username Username,Status from EmpolyeeInfo";
                // QuerySingleOrDefault yields null when no user has a matching role, so setting
                // isSuperAdmin on the next line throws, and the catch logs the error and rethrows
                // it.
                user = dapperConnection.QuerySingleOrDefault<Users>(query1, null);
                user.isSuperAdmin = true;
                Users.Add(user);
                foreach (Users item in dapperConnection.Query<Users>(query, null).ToList())
                {
                    Users newuser = new Users();
                    Users u = item;
                    // Only Active rows query the user tables. Any other status leaves newuser as a
                    // fresh Users object with just the names and status copied below.
                    if (u.Status == "Active")
                    {
                        // The list is reset for each Active employee, so a user whose role is not
                        // bound to cost centers gets an empty list instead of the previous
                        // employee's cost centers.
                        CostCenter = new List<CostCenter>();
                        string query3 = @"Select UserID as Userid,r.UserRoleCode as UserRole,r.UserRoleID RoleID
                                                from Users u
                                                inner join UserRole r on u.UserRoleId = r.UserRoleID
                                                inner join EmpolyeeInfo E on E.UserName = u.UserName where u.Username=@Username";
                        // The ?? new Users() keeps the loop going when an Active employee has no
                        // matching Users row; the role lookup below then runs with that object's
                        // RoleID.
                        newuser = dapperConnection.QuerySingleOrDefault<Users>(query3, new { Username = u.Username }) ?? new Users();
                        UserRoles RoleDetails = new UserRoles();
                        string query2 = "Select ApplicableForCC,Role_CCTypes ApplicableForCCType from UserRole where UserRoleId=@RoleID ";
                        RoleDetails = dapperConnection.QuerySingleOrDefault<UserRoles>(query2, new { RoleID = newuser.RoleID }) ?? new UserRoles();
                        u.ApplicableForCC = RoleDetails.ApplicableForCC;
                        u.ApplicableForCCType = RoleDetails.ApplicableForCCType;
                        // The flag is compared exactly with 'Yes', so a null flag or any other
                        // spelling skips the cost-center query.
                        if (u.ApplicableForCC == "Yes")
                        {
                            string CCTypes = RoleDetails.ApplicableForCCType;
                            // CC_Name is returned as the code and the name joined by ' , '. The
                            // first sort key is set only for 'CCC' and the second only for other
                            // codes, after stripping 'CC-' and casting to a signed number. So CC-2
                            // and CC-10 sort by their numbers (2 before 10), not as text, where
                            // CC-10 would come first.
                            string query5 = @"Select CC_Code,CONCAT(CC_Code,' , ',CC_Name) CC_Name from Cost_Center where CC_Status='Open' and 
	                                        Status='Approved' and CC_Code in (Select CCCode from UserCostCenters where UserId=@Userid and Roleid=@RoleID) GROUP by CC_Code,CC_Name ORDER BY CASE WHEN CC_Code='CCC' THEN CC_Code end ASC ,CASE WHEN CC_Code!='CCC' THEN CAST(REPLACE(CC_Code,'CC-','') AS SIGNED) END ASC";
                            // Cost centers come only from UserCostCenters rows that match both
                            // this user id and this role id, so assignments the user holds under
                            // another role are not listed.
                            CostCenter = dapperConnection.Query<CostCenter>(query5, new { Userid = newuser.Userid, RoleID = newuser.RoleID }).ToList();
                        }
                        newuser.UserCCList = CostCenter;
                    }
                    newuser.Username = u.Username;
                    newuser.Firstname = u.Firstname;
                    newuser.Middlename = u.Middlename;
                    newuser.Lastname = u.Lastname;

                    newuser.VerificationPendingExist = false;
                    newuser.isSuperAdmin = false;
                    newuser.Status = u.Status;
                    // A duplicate username keeps its first entry. An employee whose username
                    // matches the super-admin row is dropped, because that row was added first.
                    if (!Users.Any(x => x.Username == newuser.Username))
                    {
                        Users.Add(newuser);
                    }
                }
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetAllUserDetails");
                throw ex;
            }


            return Users;
        }

        /// <summary>
        /// Loads one employee through spGetEmployeeDetailsbyUsername. If the status is Active, it
        /// overlays login data (user id, username, password, role id and role code) from Users, and
        /// the role's cost centers when the role is cost-center bound. QuerySingle throws when the
        /// procedure returns zero rows or more than one, so an unknown username ends in a logged,
        /// rethrown exception rather than an empty object.
        /// </summary>
        public NewUsers GetEmployeeDetailsbyUser(string UserName)
        {
            NewUsers Users = new NewUsers();
            try
            {
                string storedproc = "spGetEmployeeDetailsbyUsername";

                Users = dapperConnection.QuerySingle<NewUsers>(storedproc, new { Username = UserName }, commandType: CommandType.StoredProcedure);
                if (Users.Status == "Active")
                {
                    NewUsers newuser = new NewUsers();
                    List<string> SelCC = new List<string>();
                    List<CostCenter> SelectedCC = new List<CostCenter>();
                    try
                    {
                        // The same stored password column is selected as both Password and
                        // CongfirmPassword, but only Password is copied onto the result below.
                        string query = @"Select UserID Userid,u.UserName Username,u.Status Status,u.Password,u.Password CongfirmPassword,u.UserRoleId RoleId,u.WorkFlowLevelId MOID,UserRoleCode UserRole,
                                          u.Status Status
                                         from Users u
                                         inner join UserRole r on u.UserRoleId=r.UserRoleID
                                         inner join EmpolyeeInfo E on E.UserName=u.UserName
                                          where u.UserName=@UserName";

                        // QuerySingle again requires exactly one row. The inner joins mean an
                        // Active employee with no Users row, or whose role is missing from
                        // UserRole, throws here.
                        newuser = dapperConnection.QuerySingle<NewUsers>(query, new { UserName = UserName });
                        Users.Userid = newuser.Userid;
                        Users.Username = newuser.Username;
                        Users.Password = newuser.Password;
                        Users.RoleId = newuser.RoleId;
                        Users.UserRole = newuser.UserRole;
                        string query3 = "Select ApplicableForCC from UserRole where UserRoleId=@RoleId ";
                        // QuerySingle<string> maps the first column of the one expected row, so a
                        // role id with no UserRole row throws.
                        string ApplicableForCC = dapperConnection.QuerySingle<string>(query3, new { RoleId = newuser.RoleId });
                        Users.ApplicableForCC = ApplicableForCC;

                        if (ApplicableForCC == "Yes")
                        {
                            string query2 = @"Select CC_Code,CONCAT(CC_Code,' , ',CC_Name) CC_Name from Cost_Center where CC_Status='Open' and 
	                                        Status='Approved' and CC_Code in (Select CCCode from UserCostCenters where UserId=@Userid and Roleid=@RoleId) GROUP by CC_Code,CC_Name ORDER BY CASE WHEN CC_Code='CCC' THEN CC_Code end ASC ,CASE WHEN CC_Code!='CCC' THEN CAST(REPLACE(CC_Code,'CC-','') AS SIGNED) END ASC";
                            SelectedCC = dapperConnection.Query<CostCenter>(query2, new { Userid = Users.Userid, RoleId = newuser.RoleId }).ToList();
                            // SelectedCCCode receives just the codes, in the same sorted order as
                            // the full records in SelectedCCDetails. For example, records CC-2 and
                            // CC-10 give the codes CC-2 then CC-10.
                            foreach (var item in SelectedCC)
                            {
                                SelCC.Add(item.CC_Code);
                            }
                            Users.SelectedCCCode = SelCC;
                            Users.SelectedCCDetails = SelectedCC;
                        }

                    }
                    catch (Exception ex)
                    {
                        // An error in the Active branch is logged here under one tag, then logged
                        // again by the outer catch under GetEmployeeDetailsbyUser.
                        _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "ViewApproveUserbyid");
                        throw ex;
                    }
                }
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetEmployeeDetailsbyUser");
                throw ex;
            }
            return Users;
        }

        public string SaveEmpRoleAssign(NewUsers usr)
        {
            string Result = "";
            try
            {
                Database dbinstance = _namedDb;
                DbCommand Command = dbinstance.GetStoredProcCommand("spInsertUpdateEmpRoleAssign");
                Command.CommandTimeout = _commandTimeOut;
                // Userid is sent with DbType.String and RoleId with DbType.Int32, so the two ids
                // travel with different parameter types.
                dbinstance.AddInParameter(Command, "@UserId", DbType.String, usr.Userid);
                dbinstance.AddInParameter(Command, "@Username", DbType.String, usr.Username);
                dbinstance.AddInParameter(Command, "@Pwd", DbType.String, usr.Password);
                dbinstance.AddInParameter(Command, "@RoleId", DbType.Int32, usr.RoleId);
                dbinstance.AddInParameter(Command, "@Createdby", DbType.String, usr.Createdby);
                dbinstance.AddInParameter(Command, "@Action", DbType.String, usr.Action);
                dbinstance.AddInParameter(Command, "@CCCode", DbType.String, usr.CCCode);
                dbinstance.AddOutParameter(Command, "@UserCreationSucess", DbType.String, 500);
                dbinstance.ExecuteNonQuery(Command);
                if ((dbinstance.GetParameterValue(Command, "@UserCreationSucess")).ToString() == "Submitted")
                {
                    Result = "Submitted";
                }
                else if ((dbinstance.GetParameterValue(Command, "@UserCreationSucess")).ToString() == "Exist")
                {
                    Result = "Exist";
                }
                else
                { Result = (dbinstance.GetParameterValue(Command, "@UserCreationSucess")).ToString(); }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return Result;
        }

        public string UpdateEmpRoleAssign(NewUsers usr)
        {
            string Result = "";
            try
            {
                Database dbinstance = _namedDb;
                DbCommand Command = dbinstance.GetStoredProcCommand("spInsertUpdateEmpRoleAssign");
                Command.CommandTimeout = _commandTimeOut;
                dbinstance.AddInParameter(Command, "@UserId", DbType.String, usr.Userid);
                dbinstance.AddInParameter(Command, "@Username", DbType.String, usr.Username);
                dbinstance.AddInParameter(Command, "@RoleId", DbType.Int32, usr.RoleId);
                dbinstance.AddInParameter(Command, "@Createdby", DbType.String, usr.Createdby);
                dbinstance.AddInParameter(Command, "@Action", DbType.String, usr.Action);
                dbinstance.AddInParameter(Command, "@CCCode", DbType.String, usr.CCCode);
                dbinstance.AddOutParameter(Command, "@UserCreationSucess", DbType.String, 500);
                dbinstance.ExecuteNonQuery(Command);
                if ((dbinstance.GetParameterValue(Command, "@UserCreationSucess")).ToString() == "Submitted")
                {
                    Result = "Submitted";
                }
                else if ((dbinstance.GetParameterValue(Command, "@UserCreationSucess")).ToString() == "Exist")
                {
                    Result = "Exist";
                }
                else
                { Result = (dbinstance.GetParameterValue(Command, "@UserCreationSucess")).ToString(); }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return Result;
        }

        /// <summary>
        /// Fetches a user by username and login type through spGetUserbyUsername, and returns null
        /// when no row comes back. When a row is found, the stored Password is read as Base64 and
        /// replaced by its decoded ASCII text; for example, 'YWJj' becomes 'abc'.
        /// </summary>
        public NewUsers GetUserbyUsername(string Username, string Logintype)
        {
            NewUsers user = new NewUsers();
            try
            {
                string pwd = "";
                string storedproc = "spGetUserbyUsername";
                user = dapperConnection.QuerySingleOrDefault<NewUsers>(storedproc, new { Username = Username, Logintype = Logintype }, commandType: CommandType.StoredProcedure);
                if (user != null)
                {
                    pwd = user.Password;
                    // FromBase64String throws FormatException on text that is not valid Base64 and
                    // ArgumentNullException on a null Password. Either exception is logged and
                    // rethrown.
                    byte[] data = System.Convert.FromBase64String(pwd);
                    // The ASCII decoder turns every byte above 127 into '?', so only 7-bit text
                    // comes back unchanged.
                    pwd = System.Text.ASCIIEncoding.ASCII.GetString(data);
                    user.Password = pwd;
                }
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "CheckUserbyUsername");
                throw ex;
            }
            return user;
        }

        /// <summary>
        /// Lists approved roles whose id is at least CurrentRoleId. For example, 3 returns approved
        /// roles 3, 4, 5 and so on, but not 1 or 2, so the caller's own role id and every higher
        /// one are offered.
        /// </summary>
        public List<UserRole> GetUserRolesForRoleAssgin(int CurrentRoleId)
        {
            List<UserRole> UserRole = new List<UserRole>();
            try
            {

                string query = @"Select UserRoleID, UserRoleCode from UserRole where Status='Approved' and UserRoleID>=@CurrentRoleId";

                UserRole = dapperConnection.Query<UserRole>(query, new { CurrentRoleId = CurrentRoleId }).ToList();

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetUserRoles");
                throw ex;
            }
            return UserRole;
        }

        /// <summary>
        /// Builds the same listing as GetAllEmployeeDetails, with two differences: the head row
        /// also carries names from EmpolyeeInfo, and each employee gets islowestlevel, which is set
        /// from its role id compared with CurrentRoleId and from its status.
        /// </summary>
        public List<Users> GetAllEmployeeDetailsByCurrentRole(int CurrentRoleId)
        {
            List<Users> Users = new List<Users>();
            List<Users> Users1 = new List<Users>();
            List<CostCenter> CostCenter = new List<CostCenter>();
            List<VerificationPending> verPend = new List<VerificationPending>();
            try
            {
                Users user = new Users();


                // The extra inner join on EmpolyeeInfo means the super-admin row must have an
                // employee record, and it supplies that row's first, middle and last names.
                string query1 = @"Select UserID as Userid,u.Username Username,r.UserRoleCode as UserRole,r.UserRoleID RoleID,'Active' Status
                                                ,FirstName Firstname,MiddleName Middlename,LastName Lastname from Users u
                                                inner join UserRole r on u.UserRoleId = r.UserRoleID
                                                 inner join EmpolyeeInfo e on e.Username=u.Username LIMIT 1";

                user = dapperConnection.QuerySingleOrDefault<Users>(query1, null);
                user.isSuperAdmin = true;
                user.VerificationPendingExist = false;

                if (user.RoleID >= CurrentRoleId)
                {
                    user.islowestlevel = false;
                }
                else
                {
                    user.islowestlevel = false;
                }

                Users.Add(user);

                string query = "Select  Status,FirstName Firstname,MiddleName Middlename,LastName Lastname,Username Username,Status from EmpolyeeInfo";
                foreach (Users item in dapperConnection.Query<Users>(query, null).ToList())
                {
                    Users newuser = new Users();
                    Users u = item;
                    if (u.Status == "Active")
                    {
                        string query3 = @"Select UserID as Userid,r.UserRoleCode as UserRole,r.UserRoleID RoleID
                                                from Users u
                                                inner join UserRole r on u.UserRoleId = r.UserRoleID
                                                inner join EmpolyeeInfo E on E.UserName = u.UserName where u.Username=@Username";

                        // The ?? new Users() keeps the loop going for an Active employee with no
                        // Users row, as in GetAllEmployeeDetails.
                        newuser = dapperConnection.QuerySingleOrDefault<Users>(query3, new { Username = u.Username }) ?? new Users();
                        UserRoles RoleDetails = new UserRoles();
                        string query2 = "Select ApplicableForCC,Role_CCTypes ApplicableForCCType from UserRole where UserRoleId=@RoleID ";
                        RoleDetails = dapperConnection.QuerySingleOrDefault<UserRoles>(query2, new { RoleID = newuser.RoleID }) ?? new UserRoles();
                        u.ApplicableForCC = RoleDetails.ApplicableForCC;
                        u.ApplicableForCCType = RoleDetails.ApplicableForCCType;
                        // Here CostCenter is not reset for each employee, and UserCCList is
                        // assigned only inside this branch. An employee whose role is not
                        // cost-center bound keeps whatever UserCCList a new Users object has.
                        if (u.ApplicableForCC == "Yes")
                        {
                            string CCTypes = RoleDetails.ApplicableForCCType;
                            string query5 = @"Select CC_Code,CONCAT(CC_Code,' , ',CC_Name) CC_Name from Cost_Center where CC_Status='Open' and 
	                                        Status='Approved' and CC_Code in (Select CCCode from UserCostCenters where UserId=@Userid and Roleid=@RoleID) GROUP by CC_Code,CC_Name ORDER BY CASE WHEN CC_Code='CCC' THEN CC_Code end ASC ,CASE WHEN CC_Code!='CCC' THEN CAST(REPLACE(CC_Code,'CC-','') AS SIGNED) END ASC";
                            // The query uses the same filters and numeric ordering as the
                            // cost-center query in GetAllEmployeeDetails.
                            CostCenter = dapperConnection.Query<CostCenter>(query5, new { Userid = newuser.Userid, RoleID = newuser.RoleID }).ToList();
                            newuser.UserCCList = CostCenter;
                        }
                    }
                    newuser.Username = u.Username;
                    newuser.Firstname = u.Firstname;
                    newuser.Middlename = u.Middlename;
                    newuser.Lastname = u.Lastname;

                    newuser.VerificationPendingExist = false;
                    newuser.isSuperAdmin = false;
                    newuser.Status = u.Status;
                    // islowestlevel is true when the role id is at or above CurrentRoleId or the
                    // status is InActive or Left. For example, with CurrentRoleId 2, an Active
                    // employee in role 4 gives true, one in role 1 gives false, and a Left
                    // employee gives true whatever its role.
                    if (newuser.RoleID >= CurrentRoleId || u.Status == "InActive" || u.Status == "Left")
                    {
                        newuser.islowestlevel = true;

                    }
                    else
                    {
                        newuser.islowestlevel = false;
                    }
                    // Duplicate usernames, and one matching the super-admin row, keep only the
                    // first entry.
                    if (!Users.Any(x => x.Username == newuser.Username))
                    {
                        Users.Add(newuser);

                    }

                }
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetAllUserDetails");
                throw ex;
            }


            return Users;
        }

        /// <summary>
        /// Returns each row of spGetCCStoreTypes mapped to StoreTypes, with no parameters sent.
        /// </summary>
        public List<StoreTypes> GetCCStoreTypes()
        {
            List<StoreTypes> StoreTypes = new List<StoreTypes>();

            try
            {
                string storedproc = "spGetCCStoreTypes";

                StoreTypes = dapperConnection.Query<StoreTypes>(storedproc, new { }, commandType: CommandType.StoredProcedure).ToList();

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetCCStoreTypes");
                throw ex;
            }

            return StoreTypes;
        }

        /// <summary>
        /// Calls spGetLedgerAccountHeads for one ledger type, passing Groupid as null and
        /// Subgroupid as 0, so only the ledger-type filter comes from the caller.
        /// </summary>
        public List<LedgerAccHead> GetLedgerAccHeadsbyLedgerType(string Ledgertype)
        {
            List<LedgerAccHead> LedgerTypes = new List<LedgerAccHead>();
            try
            {
                string storedproc = "spGetLedgerAccountHeads";

                // The (string)null cast gives the anonymous property a type, which C# needs to
                // compile it, and Dapper sends it as a null string parameter.
                LedgerTypes = dapperConnection.Query<LedgerAccHead>(storedproc, new { Ledgertype = Ledgertype, Groupid = (string)null, Subgroupid = 0 }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetLedgerAccHeads");
                throw ex;
            }

            return LedgerTypes;
        }

        /// <summary>
        /// Returns the groups for a ledger type, narrowed by account head and its reference, from
        /// spGetGroupsbyledgerAcchead.
        /// </summary>
        public List<MasterGroup> GetGroupsForLedger(string Ledgertype, string AccHead, string AccHeadRef)
        {
            List<MasterGroup> MasterGroup = new List<MasterGroup>();
            try
            {
                string storedproc = "spGetGroupsbyledgerAcchead";

                MasterGroup = dapperConnection.Query<MasterGroup>(storedproc, new { Ledgertype = Ledgertype, AccHead = AccHead, AccHeadRef = AccHeadRef }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetGroups");
                throw ex;
            }

            return MasterGroup;
        }

        /// <summary>
        /// Adds Groupid to the three filters that GetGroupsForLedger uses and returns the matching
        /// subgroups from spGetSubGroupsbyledgerAcchead.
        /// </summary>
        public List<SubGroup> GetSubGroupsForLedger(string Ledgertype, string AccHead, string AccHeadRef, string Groupid)
        {
            List<SubGroup> SubGroup = new List<SubGroup>();
            try
            {
                string storedproc = "spGetSubGroupsbyledgerAcchead";

                SubGroup = dapperConnection.Query<SubGroup>(storedproc, new { Ledgertype = Ledgertype, AccHead = AccHead, AccHeadRef = AccHeadRef, Groupid = Groupid }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetSubGroupsForLedger");
                throw ex;
            }

            return SubGroup;
        }
    }
}
