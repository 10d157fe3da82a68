/*
 * Reads and writes tax, ledger, account-group and user records for the accounts side of the data
 * layer, using two access paths. Write methods build a stored-procedure command on the shared
 * _namedDb Enterprise Library database, apply _commandTimeOut, add typed input parameters plus one
 * 500-character string output parameter, run ExecuteNonQuery and return that output text as the
 * status. Read methods run SQL text or stored procedures through the shared dapperConnection with
 * Dapper and map result columns onto entity classes by name. Read methods log failures through
 * _logHelper with the method name appended to _dataLayer before rethrowing, while write methods
 * rethrow without logging. GetAllUserDetails mixes both kinds of reads, issuing follow-up role and
 * cost-center queries for each user row it loads.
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
        /// Inserts or updates a general tax through spInsertUpdateGeneralTax and returns the
        /// procedure's status text. Which of the two happens is left to the procedure, driven by
        /// the Action and TaxId values already set on createTax; this method sets neither. No
        /// state-specific parameter is sent, unlike the GST methods below.
        /// </summary>
        public string UpdateGeneralTax(CreateTaxes createTax)
        {
            var data = "";

            try
            {
                var db = _namedDb;
                // A new command is built on every call, so parameters never carry over between
                // calls even though _namedDb is shared.
                var dbCommand = db.GetStoredProcCommand("spInsertUpdateGeneralTax");
                dbCommand.CommandTimeout = _commandTimeOut;
                db.AddInParameter(dbCommand, "@TaxName", DbType.String, createTax.TaxName);
                db.AddInParameter(dbCommand, "@Taxnumber", DbType.String, createTax.TaxNo);
                db.AddInParameter(dbCommand, "@Taxtype", DbType.String, createTax.TaxType);
                db.AddInParameter(dbCommand, "@Taxfor", DbType.String, createTax.TaxFor);
                db.AddInParameter(dbCommand, "@Subdca", DbType.String, createTax.SubDCA);
                db.AddInParameter(dbCommand, "@Remarks", DbType.String, createTax.Remarks);
                db.AddInParameter(dbCommand, "@Createdby", DbType.String, createTax.CreatedBy);
                db.AddInParameter(dbCommand, "@Action", DbType.String, createTax.Action);
                db.AddInParameter(dbCommand, "@TaxId", DbType.Int32, createTax.TaxId);
                db.AddInParameter(dbCommand, "@Roleid", DbType.Int32, createTax.RoleId);
                db.AddInParameter(dbCommand, "@Applicabledate", DbType.DateTime, createTax.ApplicableFrom);
                // The output parameter is sized at 500 characters; any status text the procedure
                // writes beyond that length would not come back whole.
                db.AddOutParameter(dbCommand, "@AddUpdateGeneralTaxSuccess", DbType.String, 500);
                db.ExecuteNonQuery(dbCommand);
                // Success is recognised only when the procedure returns exactly the text Submited;
                // that one value is turned into Submitted so callers compare against a single
                // success word. Any other output, such as a message from the procedure, is handed
                // back unchanged.
                if (db.GetParameterValue(dbCommand, "@AddUpdateGeneralTaxSuccess").ToString() == "Submited")
                {
                    data = "Submitted";
                }
                else
                {
                    data = db.GetParameterValue(dbCommand, "@AddUpdateGeneralTaxSuccess").ToString();
                }
            }
            catch (Exception ex)
            {
                // No logging happens here, unlike the query methods; the caller receives the
                // exception and must record it.
                throw ex;
            }
            return data;
        }
        /// <summary>
        /// Saves a GST tax through spInsertUpdateGstTax, which UpdateGstTax also calls with the
        /// same parameter names, so a save and an update differ only in the Action, TaxId and other
        /// values the caller puts on createTax. Unlike UpdateGeneralTax, the tax is tied to a state
        /// through StateId.
        /// </summary>
        public string SaveGstTax(CreateTaxes createTax)
        {
            var data = "";

            try
            {
                var db = _namedDb;
                var dbCommand = db.GetStoredProcCommand("spInsertUpdateGstTax");
                dbCommand.CommandTimeout = _commandTimeOut;
                db.AddInParameter(dbCommand, "@TaxName", DbType.String, createTax.TaxName);
                db.AddInParameter(dbCommand, "@Taxnumber", DbType.String, createTax.TaxNo);
                db.AddInParameter(dbCommand, "@Taxtype", DbType.String, createTax.TaxType);
                db.AddInParameter(dbCommand, "@Taxfor", DbType.String, createTax.TaxFor);
                db.AddInParameter(dbCommand, "@Subdca", DbType.String, createTax.SubDCA);
                db.AddInParameter(dbCommand, "@Remarks", DbType.String, createTax.Remarks);
                db.AddInParameter(dbCommand, "@Createdby", DbType.String, createTax.CreatedBy);
                db.AddInParameter(dbCommand, "@Action", DbType.String, createTax.Action);
                db.AddInParameter(dbCommand, "@TaxId", DbType.Int32, createTax.TaxId);
                db.AddInParameter(dbCommand, "@Roleid", DbType.Int32, createTax.RoleId);
                // StateId is sent as @Statid; GetAllGstTaxDetials inner-joins Taxes.StateId to
                // CountryStates, so a GST tax whose StateId matches no CountryStates row will not
                // show up in that listing.
                db.AddInParameter(dbCommand, "@Statid", DbType.Int32, createTax.StateId);
                db.AddInParameter(dbCommand, "@Applicabledate", DbType.DateTime,createTax.ApplicableFrom);
                db.AddOutParameter(dbCommand, "@AddUpdateGstTaxSuccess", DbType.String, 500);
                db.ExecuteNonQuery(dbCommand);
                // Same status mapping as the general tax path: exactly Submited becomes Submitted,
                // anything else is returned as the procedure wrote it.
                if (db.GetParameterValue(dbCommand, "@AddUpdateGstTaxSuccess").ToString() == "Submited")
                {
                    data = "Submitted";
                }
                else
                {
                    data = db.GetParameterValue(dbCommand, "@AddUpdateGstTaxSuccess").ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return data;
        }

        /// <summary>
        /// Lists GST taxes that are not rejected, with the state name and a preformatted applicable
        /// date, for display; the query takes no parameters.
        /// </summary>
        public List<CreateTaxes> GetAllGstTaxDetials()
        {
            List<CreateTaxes> data = new List<CreateTaxes>();

            try
            {
                // DATE_FORMAT with '%d %b %Y' gives a two-digit day, abbreviated month name and
                // four-digit year separated by spaces, and REPLACE swaps the spaces for hyphens,
                // giving text shaped like dd-Mon-yyyy in the ApplicableFrom column. Under SQL
                // rules a NULL Status makes NOT IN unknown, so rows with no status are dropped
                // along with Rejected ones. StateName is aliased to State so Dapper fills the
                // entity's State property.
                var strSQL = @"Select TaxId,TaxNo,TaxName,TaxFor,SubDCA,Remarks,REPLACE(DATE_FORMAT(ApplicableFrom, '%d %b %Y'), ' ', '-') as ApplicableFrom,StateName State from Taxes t 
                                          join CountryStates s on t.StateId = s.StateId Where Status not in ('Rejected')
                                         and TaxType = 'GST'";
                // Dapper matches columns to CreateTaxes properties by name; columns with no
                // matching property are ignored, and an empty result gives an empty list rather
                // than null.
                data = dapperConnection.Query<CreateTaxes>(strSQL).AsList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetAllGstTaxDetials");
                throw ex;
            }
            return data;
        }
        public string UpdateGstTax(CreateTaxes createTax)
        {
            var data = "";

            try
            {
                var db = _namedDb;
                var dbCommand = db.GetStoredProcCommand("spInsertUpdateGstTax");
                dbCommand.CommandTimeout = _commandTimeOut;
                db.AddInParameter(dbCommand, "@TaxName", DbType.String, createTax.TaxName);
                db.AddInParameter(dbCommand, "@Taxnumber", DbType.String, createTax.TaxNo);
                db.AddInParameter(dbCommand, "@Taxtype", DbType.String, createTax.TaxType);
                db.AddInParameter(dbCommand, "@Taxfor", DbType.String, createTax.TaxFor);
                db.AddInParameter(dbCommand, "@Subdca", DbType.String, createTax.SubDCA);
                db.AddInParameter(dbCommand, "@Remarks", DbType.String, createTax.Remarks);
                db.AddInParameter(dbCommand, "@Createdby", DbType.String, createTax.CreatedBy);
                db.AddInParameter(dbCommand, "@Action", DbType.String, createTax.Action);
                db.AddInParameter(dbCommand, "@TaxId", DbType.Int32, createTax.TaxId);
                db.AddInParameter(dbCommand, "@Statid", DbType.Int32, createTax.StateId);
                db.AddInParameter(dbCommand, "@Roleid", DbType.Int32, createTax.RoleId);
                db.AddInParameter(dbCommand, "@Applicabledate", DbType.DateTime, createTax.ApplicableFrom);
                db.AddOutParameter(dbCommand, "@AddUpdateGstTaxSuccess", DbType.String, 500);
                db.ExecuteNonQuery(dbCommand);
                if (db.GetParameterValue(dbCommand, "@AddUpdateGstTaxSuccess").ToString() == "Submited")
                {
                    data = "Submitted";
                }
                else
                {
                    data = db.GetParameterValue(dbCommand, "@AddUpdateGstTaxSuccess").ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return data;
        }
        /// <summary>
        /// Returns the id and name of every master group whose Status is exactly Approved; other
        /// statuses, and NULL, are filtered out by the equality test.
        /// </summary>
        public List<Group> GetMasterGroup()
        {
            List<Group> groups = new List<Group>();
            try
            {
                // The query has no parameters, so nothing from the caller reaches the SQL text.
                var strSql = @"Select GroupId,GroupName from MasterGroups where 
                                         Status='Approved'";
                groups = dapperConnection.Query<Group>(strSql).AsList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetMasterGroup");
                throw ex;
            }
            return groups;
        }
        /// <summary>
        /// Returns the approved subgroups belonging to one master group.
        /// </summary>
        public List<SubGroup> GetSubGroup(string GropupId)
        {
            List<SubGroup> subgroups = new List<SubGroup>();
            try
            {
                var strSql = "Select Id,Name from SubGroup where Status='Approved' and GroupId=@GropupId";
                // Dapper binds the anonymous object's property by name, so the parameter name
                // GropupId must stay spelled the same as @GropupId in the SQL; renaming one
                // without the other breaks the binding.
                subgroups = dapperConnection.Query<SubGroup>(strSql, new { GropupId }).AsList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetSubGroup");
                throw ex;
            }
            return subgroups;
        }
        /// <summary>
        /// Fetches ledger account heads from spGetLedgerAccountHeads filtered by group, subgroup
        /// and ledger type.
        /// </summary>
        public List<LedgerAccHead> GetLedgerAccHeads(string Groupid, int Subgroupid, string Ledgertype)
        {
            List<LedgerAccHead> Ledacchea = new List<LedgerAccHead>();
            try
            {
                var storedProcedure = "spGetLedgerAccountHeads";
                // With CommandType.StoredProcedure, Dapper turns the anonymous object's properties
                // Groupid, Subgroupid and Ledgertype into procedure parameters of those names, so
                // they must match the procedure's parameter names.
                Ledacchea = dapperConnection.Query<LedgerAccHead>(storedProcedure, new { Groupid, Subgroupid, Ledgertype }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetLedgerAccHeads");
                throw ex;
            }
            return Ledacchea;
        }
        /// <summary>
        /// Creates a ledger through spInsertUpdateLedger and returns Submitted, Exist, or whatever
        /// other status text the procedure writes. It also sets ledg.BalanceAsOnDate in place when
        /// the opening balance is zero, so the caller's object is changed.
        /// </summary>
        public string SaveLedger(LedgerCreation ledg)
        {
            var data = "";

            try
            {
                // With a zero opening balance the caller's balance date is replaced by the current
                // server time; for example an OpeningBalance of 0 with any supplied date is saved
                // with the date of the call, while an OpeningBalance of 150 keeps the supplied
                // date.
                if (ledg.OpeningBalance == 0)
                {
                    ledg.BalanceAsOnDate = DateTime.Now;
                }
                var db = _namedDb;
                var dbCommand = db.GetStoredProcCommand("spInsertUpdateLedger");
                dbCommand.CommandTimeout = _commandTimeOut;
                db.AddInParameter(dbCommand, "@Groupid", DbType.String, ledg.GroupId);
                db.AddInParameter(dbCommand, "@Subgroupid", DbType.Int32, ledg.SubGroupId);
                db.AddInParameter(dbCommand, "@Acchead", DbType.String, ledg.AccountHead);
                db.AddInParameter(dbCommand, "@Accheadref", DbType.String, ledg.AccountHeadRef);
                db.AddInParameter(dbCommand, "@Ledrvaltype", DbType.String, ledg.LedgerValueType);
                db.AddInParameter(dbCommand, "@Ledrname", DbType.String, ledg.LedgerName);
                db.AddInParameter(dbCommand, "@Balance", DbType.Decimal, ledg.OpeningBalance);
                db.AddInParameter(dbCommand, "@Balancedate", DbType.DateTime, ledg.BalanceAsOnDate);
                db.AddInParameter(dbCommand, "@Createdby", DbType.String, ledg.Createdby);
                db.AddInParameter(dbCommand, "@Ledrid", DbType.Int32, ledg.LedgerId);
                db.AddInParameter(dbCommand, "@Roleid", DbType.Int32, ledg.RoleId);
                db.AddInParameter(dbCommand, "@Action", DbType.String, ledg.Action);
                db.AddInParameter(dbCommand, "@Ledgertypeid", DbType.Int32, ledg.LedgerTypeId);
                // Status comes back through @Addupdateresult, read after ExecuteNonQuery
                // completes.
                db.AddOutParameter(dbCommand, "@Addupdateresult", DbType.String, 500);
                db.ExecuteNonQuery(dbCommand);
                // Callers can test for Submitted or Exist; every branch returns the procedure's
                // own text, so any other message also reaches the caller verbatim.
                if (db.GetParameterValue(dbCommand, "@Addupdateresult").ToString() == "Submitted")
                {
                    data = "Submitted";
                }
                else if (db.GetParameterValue(dbCommand, "@Addupdateresult").ToString() == "Exist")
                {
                    data = "Exist";
                }
                else
                {
                    data = db.GetParameterValue(dbCommand, "@Addupdateresult").ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return data;
        }
        /// <summary>
        /// Returns all ledgers as produced by spGetAllLedgerDetails; the empty anonymous object
        /// sends no parameters to the procedure.
        /// </summary>
        public List<LedgerDetails> GetAllLedgerDetails()
        {
            List<LedgerDetails> lstledger = new List<LedgerDetails>();
            try
            {
                var storedProcedure = "spGetAllLedgerDetails";
                // ToList materialises every row before returning, so the full ledger set is held
                // in memory.
                lstledger = dapperConnection.Query<LedgerDetails>(storedProcedure, new { }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetAllLedgerDetails");
                throw ex;
            }
            return lstledger;
        }
        /// <summary>
        /// Edits a ledger through the same spInsertUpdateLedger call as SaveLedger, with the same
        /// status handling, but without the zero-balance date rule.
        /// </summary>
        public string EditLedger(LedgerCreation ledg)
        {
            var data = "";

            try
            {
                var db = _namedDb;
                var dbCommand = db.GetStoredProcCommand("spInsertUpdateLedger");
                dbCommand.CommandTimeout = _commandTimeOut;
                db.AddInParameter(dbCommand, "@Groupid", DbType.String, ledg.GroupId);
                db.AddInParameter(dbCommand, "@Subgroupid", DbType.Int32, ledg.SubGroupId);
                db.AddInParameter(dbCommand, "@Acchead", DbType.String, ledg.AccountHead);
                db.AddInParameter(dbCommand, "@Accheadref", DbType.String, ledg.AccountHeadRef);
                db.AddInParameter(dbCommand, "@Ledrvaltype", DbType.String, ledg.LedgerValueType);
                db.AddInParameter(dbCommand, "@Ledrname", DbType.String, ledg.LedgerName);
                db.AddInParameter(dbCommand, "@Balance", DbType.Decimal, ledg.OpeningBalance);
                // BalanceAsOnDate is passed exactly as the caller set it here; SaveLedger is the
                // only method in this file that fills it in automatically.
                db.AddInParameter(dbCommand, "@Balancedate", DbType.DateTime, ledg.BalanceAsOnDate);
                db.AddInParameter(dbCommand, "@Createdby", DbType.String, ledg.Createdby);
                db.AddInParameter(dbCommand, "@Ledrid", DbType.Int32, ledg.LedgerId);
                db.AddInParameter(dbCommand, "@Action", DbType.String, ledg.Action);
                db.AddInParameter(dbCommand, "@Roleid", DbType.Int32, ledg.RoleId);
                db.AddInParameter(dbCommand, "@Ledgertypeid", DbType.Int32, ledg.LedgerTypeId);
                db.AddOutParameter(dbCommand, "@Addupdateresult", DbType.String, 500);
                db.ExecuteNonQuery(dbCommand);
                if (db.GetParameterValue(dbCommand, "@Addupdateresult").ToString() == "Submitted")
                {
                    data = "Submitted";
                }
                else if (db.GetParameterValue(dbCommand, "@Addupdateresult").ToString() == "Exist")
                {
                    data = "Exist";
                }
                else
                {
                    data = db.GetParameterValue(dbCommand, "@Addupdateresult").ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return data;
        }
        /// <summary>
        /// Loads group tree rows from spGetTreeGroups with no parameters; any parent and child
        /// shaping comes from the procedure's rows and the GroupsTree mapping, not from code here.
        /// </summary>
        public List<GroupsTree> GetGroupsTreeDetials()
        {
            List<GroupsTree> groupsTreeDetials = new List<GroupsTree>();
            try
            {
                var storedProcedure = "spGetTreeGroups";
                groupsTreeDetials = dapperConnection.Query<GroupsTree>(storedProcedure, new { }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetGroupsTreeDetials");
                throw ex;
            }
            return groupsTreeDetials;
        }
        #region Create User

        /// <summary>
        /// Returns the id and code of each approved user role; roles with any other Status are
        /// excluded.
        /// </summary>
        public List<UserRole> GetUserRoles()
        {
            List<UserRole> groups = new List<UserRole>();

            try
            {
                var strSql = @"Select UserRoleID, UserRoleCode from UserRole where Status = 'Approved'";
                groups = dapperConnection.Query<UserRole>(strSql).AsList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetUserRoles");
                throw ex;
            }

            return groups;
        }
        /// <summary>
        /// Creates or updates a user through spInsertUpdateUser, sending login, personal, nominee,
        /// job and identity-document fields in one call, and returns Submitted, Exist or the
        /// procedure's other status text.
        /// </summary>
        public string SaveNewUser(NewUsers usr)
        {
            var data = "";

            try
            {
                var db = _namedDb;
                var dbCommand = db.GetStoredProcCommand("spInsertUpdateUser");
                dbCommand.CommandTimeout = _commandTimeOut;
                db.AddInParameter(dbCommand, "@UserId", DbType.String, usr.Userid);
                db.AddInParameter(dbCommand, "@Username", DbType.String, usr.Username);
                // The password value is passed to the procedure exactly as it arrives on usr;
                // nothing in this method transforms it.
                db.AddInParameter(dbCommand, "@Pwd", DbType.String, usr.Password);
                db.AddInParameter(dbCommand, "@Createdby", DbType.String, usr.Createdby);
                db.AddInParameter(dbCommand, "@Action", DbType.String, usr.Action);
                db.AddInParameter(dbCommand, "@JoiningCategory", DbType.String, usr.joiningcategory);
                db.AddInParameter(dbCommand, "@JoiningType", DbType.String, usr.JoiningType);
                db.AddInParameter(dbCommand, "@Category", DbType.String, usr.Category);
                db.AddInParameter(dbCommand, "@Appointmenttype", DbType.String, usr.Appointmenttype);
                db.AddInParameter(dbCommand, "@FirstName", DbType.String, usr.Firstname);
                db.AddInParameter(dbCommand, "@MiddleName", DbType.String, usr.Middlename);
                db.AddInParameter(dbCommand, "@LastName", DbType.String, usr.Lastname);
                db.AddInParameter(dbCommand, "@Gender", DbType.String, usr.Gender);
                db.AddInParameter(dbCommand, "@DOB", DbType.DateTime, usr.Dob);
                db.AddInParameter(dbCommand, "@Age", DbType.String, usr.Age);
                db.AddInParameter(dbCommand, "@Martialstatus", DbType.String, usr.MartialStatus);
                db.AddInParameter(dbCommand, "@DOMarriage", DbType.DateTime, usr.DateofMarriage);
                db.AddInParameter(dbCommand, "@SpouseName", DbType.String, usr.SpouseName);
                db.AddInParameter(dbCommand, "@NomineeName", DbType.String, usr.NomineeName);
                db.AddInParameter(dbCommand, "@NomineeGender", DbType.String, usr.NomineeGender);
                db.AddInParameter(dbCommand, "@Relation", DbType.String, usr.Relation);
                db.AddInParameter(dbCommand, "@Mobileno", DbType.String, usr.Mobile);
                db.AddInParameter(dbCommand, "@MailId", DbType.String, usr.workemail);
                db.AddInParameter(dbCommand, "@PermanentAddress", DbType.String, usr.PermanentAddress);
                db.AddInParameter(dbCommand, "@JobType", DbType.String, usr.Jobtype);
                db.AddInParameter(dbCommand, "@Department", DbType.String, usr.Department);
                db.AddInParameter(dbCommand, "@DesignationId", DbType.Int32, usr.DesignationId);
                db.AddInParameter(dbCommand, "@JoiningCC", DbType.String, usr.JoiningCostCenter);
                db.AddInParameter(dbCommand, "@Aadharno", DbType.String, usr.AdharNo);
                db.AddInParameter(dbCommand, "@Panno", DbType.String, usr.PanNo);
                // The result parameter @UserCreationSucess is the same name UpdateUser reads, so
                // both user paths share the same status convention.
                db.AddOutParameter(dbCommand, "@UserCreationSucess", DbType.String, 500);
                db.ExecuteNonQuery(dbCommand);
                // Exist is mapped separately so callers can tell a duplicate apart from success;
                // all branches return the procedure's exact text.
                if (db.GetParameterValue(dbCommand, "@UserCreationSucess").ToString() == "Submitted")
                {
                    data = "Submitted";
                }
                else if (db.GetParameterValue(dbCommand, "@UserCreationSucess").ToString() == "Exist")
                {
                    data = "Exist";
                }
                else
                {
                    data = db.GetParameterValue(dbCommand, "@UserCreationSucess").ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return data;
        }
        /// <summary>
        /// Builds the user list for display: loads every user with role and name, then for each
        /// user adds a cost-center list when the role applies to cost centers, flags the first row
        /// as super admin, and turns the stored status into Active or Left Employee.
        /// </summary>
        public List<Users> GetAllUserDetails()
        {
            List<Users> allLstUsers = new List<Users>();
            List<Users> lstUsersfinal = new List<Users>();
            List<CostCenter> costcenterslst = new List<CostCenter>();
            try
            {
                // The inner join drops users whose UserRoleId matches no role row, and the left
                // join keeps users with no employee record, leaving their name fields null. A user
                // name matching several employee rows would produce that user once per match.
                // Ordering by UserID matters because the loop treats the first row as the super
                // admin.
                var strSQLUsers = @"Select UserID as Userid,u.Username Username,r.UserRoleCode as UserRole,r.UserRoleID RoleID,u.Status Status,E.FirstName Firstname,E.MiddleName Middlename,E.LastName Lastname
                                        from Users u
                                        inner join UserRole r on u.UserRoleId = r.UserRoleID
                                        left join EmpolyeeInfo E on E.UserName = u.UserName
                                        order by UserID asc";
                allLstUsers = dapperConnection.Query<Users>(strSQLUsers).AsList();
                // Tracks whether the loop is still on the first row of the ordered result.
                var firstrecord = true;
                foreach (var user in allLstUsers)
                {
                    Users objUser = new Users();
                    var item = user;
                    // A fresh list per user keeps one user's cost centers from carrying over to
                    // the next; users whose role does not qualify end up with an empty list, not
                    // null.
                    costcenterslst = new List<CostCenter>();

                    var roleddl = new UserRoles();
                    var strroleddl = "Select ApplicableForCC,Role_CCTypes ApplicableForCCType from UserRole where UserRoleId=@RoleID ";
                    // One lookup runs per user, using the property name RoleID to bind @RoleID.
                    // QuerySingleOrDefault gives null when no role row matches and throws if more
                    // than one row does, which would abort the whole listing.
                    roleddl = dapperConnection.QuerySingleOrDefault<UserRoles>(strroleddl, new { item.RoleID });
                    // Cost centers are loaded only when ApplicableForCC is exactly Yes; any other
                    // value, or a missing role row, skips the procedure call.
                    if (roleddl != null && roleddl.ApplicableForCC == "Yes")
                    {
                        var CCTypes = roleddl.ApplicableForCCType;
                        var storedProcedure = "spGetUserCC";
                        // The role's Role_CCTypes value, read as ApplicableForCCType, is passed as
                        // CCTypes together with RoleID, so the procedure filters cost centers by
                        // role and cost-center type.
                        costcenterslst = dapperConnection.Query<CostCenter>(storedProcedure, new { item.RoleID, CCTypes }, commandType: CommandType.StoredProcedure).ToList();
                    }
                    objUser.UserCCList = costcenterslst;
                    objUser.Userid = item.Userid;
                    objUser.Username = item.Username;
                    objUser.UserRole = item.UserRole;
                    objUser.RoleID = item.RoleID;
                    objUser.Firstname = item.Firstname;
                    objUser.Middlename = item.Middlename;
                    objUser.Lastname = item.Lastname;
                    objUser.VerificationPendingExist = false;
                    // Only the first user in UserID order is marked as super admin, whatever role
                    // it has; every later user gets false. For rows with UserIDs 1, 2 and 3, only
                    // user 1 is flagged.
                    if (firstrecord)
                    {
                        objUser.isSuperAdmin = true;
                        firstrecord = false;
                    }
                    else
                    {
                        objUser.isSuperAdmin = false;
                    }
                    // Only the exact status Approved maps to Active; any other value, including
                    // null, is reported as Left Employee. For statuses Approved, Rejected and
                    // Approved the output reads Active, Left Employee, Active.
                    if (item.Status == "Approved")
                    {
                        objUser.Status = "Active";
                    }
                    else
                    {
                        objUser.Status = "Left Employee";
                    }

                    // A new Users object is added instead of the queried row, so only the copied
                    // fields plus the computed ones reach the caller; fields such as
                    // VerificationPendingExist are always false here.
                    lstUsersfinal.Add(objUser);
                }
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetAllUserDetails");
                throw ex;
            }
            return lstUsersfinal;
        }

        /// <summary>
        /// Updates an existing user's profile through spUpdateUser and returns Submitted or the
        /// procedure's other status text. The user is sent by Username; UserId, password, joining
        /// cost center, Aadhar and PAN values are not passed, so this path cannot change them.
        /// </summary>
        public string UpdateUser(NewUsers usr)
        {
            var data = "";

            try
            {
                var db = _namedDb;
                var dbCommand = db.GetStoredProcCommand("spUpdateUser");
                dbCommand.CommandTimeout = _commandTimeOut;
                db.AddInParameter(dbCommand, "@Username", DbType.String, usr.Username);
                db.AddInParameter(dbCommand, "@Createdby", DbType.String, usr.Createdby);
                db.AddInParameter(dbCommand, "@Action", DbType.String, usr.Action);
                // The output parameter is added among the inputs; the procedure parameters are
                // named, and its value is read only after ExecuteNonQuery.
                db.AddOutParameter(dbCommand, "@UserCreationSucess", DbType.String, 500);
                db.AddInParameter(dbCommand, "@JoiningCategory", DbType.String, usr.joiningcategory);
                db.AddInParameter(dbCommand, "@JoiningType", DbType.String, usr.JoiningType);
                db.AddInParameter(dbCommand, "@Category", DbType.String, usr.Category);
                db.AddInParameter(dbCommand, "@Appointmenttype", DbType.String, usr.Appointmenttype);
                db.AddInParameter(dbCommand, "@FirstName", DbType.String, usr.Firstname);
                db.AddInParameter(dbCommand, "@MiddleName", DbType.String, usr.Middlename);
                db.AddInParameter(dbCommand, "@LastName", DbType.String, usr.Lastname);
                db.AddInParameter(dbCommand, "@Gender", DbType.String, usr.Gender);
                db.AddInParameter(dbCommand, "@DOB", DbType.DateTime, usr.Dob);
                db.AddInParameter(dbCommand, "@Age", DbType.String, usr.Age);
                db.AddInParameter(dbCommand, "@Martialstatus", DbType.String, usr.MartialStatus);
                db.AddInParameter(dbCommand, "@DOMarriage", DbType.DateTime, usr.DateofMarriage);
                db.AddInParameter(dbCommand, "@SpouseName", DbType.String, usr.SpouseName);
                db.AddInParameter(dbCommand, "@NomineeName", DbType.String, usr.NomineeName);
                db.AddInParameter(dbCommand, "@NomineeGender", DbType.String, usr.NomineeGender);
                db.AddInParameter(dbCommand, "@Relation", DbType.String, usr.Relation);
                db.AddInParameter(dbCommand, "@Mobileno", DbType.String, usr.Mobile);
                db.AddInParameter(dbCommand, "@MailId", DbType.String, usr.workemail);
                db.AddInParameter(dbCommand, "@PermanentAddress", DbType.String, usr.PermanentAddress);
                db.AddInParameter(dbCommand, "@JobType", DbType.String, usr.Jobtype);
                db.AddInParameter(dbCommand, "@Department", DbType.String, usr.Department);
                db.AddInParameter(dbCommand, "@DesignationId", DbType.Int32, usr.DesignationId);
                db.ExecuteNonQuery(dbCommand);
                                
                // Unlike SaveNewUser there is no separate Exist branch, but any Exist text still
                // reaches the caller through the else path unchanged.
                if (db.GetParameterValue(dbCommand, "@UserCreationSucess").ToString() == "Submitted")
                {
                    data = "Submitted";
                }
                else
                {
                    data = db.GetParameterValue(dbCommand, "@UserCreationSucess").ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return data;
        }

        #endregion
    }
}
