/*
 * Reads and writes the account-classification master data: income/expenditure heads, master
 * groups, sub-groups, child groups, IT codes and general taxes. Every read runs an inline SELECT
 * through Dapper on the shared dapperConnection and hands back the mapped rows as a list; those
 * catch blocks log through _logHelper and then rethrow. Every write builds a stored-procedure
 * command on the shared _namedDb with the shared _commandTimeOut, runs it, and returns the text of
 * that procedure's string output parameter as the outcome. Child groups are SubGroup rows that
 * have a ParentId, while top-level sub-groups have none, so the sub-group and child-group queries
 * split one table on that column.
 */
using Dapper;
using EltaLin.DataLayer.Data_Entities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using TalvaroTestApplication.Utilities;

namespace EltaLin.DataLayer
{
    public partial class AccountsDataLayer
    {
        /// <summary>
        /// Get Income and Expenditure AccountHeads
        /// </summary>
        public List<IncomeExpAccountHead> GetIncomeExpenditureAccountHeads()
        {
            // The empty list is only a placeholder; it is replaced by the query result, and on
            // failure the method throws instead of returning it.
            List<IncomeExpAccountHead> resultList = new List<IncomeExpAccountHead>();
            string query = "";
            try
            {
                // The query is constant text with no parameters, so every row of the table is
                // returned unfiltered and unordered.
                query = "Select Id,Description from IncomeExpenditureAccountHeads";
                // Dapper maps the columns to IncomeExpAccountHead properties by name, so Id and
                // Description must match property names. AsList returns the buffered result as a
                // List without a second copy loop.
                resultList= dapperConnection.Query<IncomeExpAccountHead>(query).AsList();
               

            }
            catch (Exception ex)
            {
                //To log the exception
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0",
                    _dataLayer + "GetNatureofGroups");
                throw ex;
            }
            // An empty table yields an empty list here, never null.
            return resultList;
        }
        #region MasterGroup
        /// <summary>
        /// save Master group
        /// </summary>
        public String SaveUpdateMasterGroup(MasterGroup masterGroup)
        {
            // Holds the status text read back from the procedure. It stays empty only if the
            // procedure sets no value, because DBNull converts to an empty string.
            String result = "";
            try
            {
                Database namedDB = _namedDb;
                DbCommand command;
                // Save and update both call spAddUpdateGroups. The procedure tells the two apart
                // only by the @Action value carried on the MasterGroup.
                command = namedDB.GetStoredProcCommand("spAddUpdateGroups");
                command.CommandTimeout = _commandTimeOut;
                // GroupNameList, GroupIdList and GrossProfitCalcList each travel as one string
                // parameter, so the caller must pack several groups into the format the procedure
                // splits.
                namedDB.AddInParameter(command, "@GroupNames", DbType.String, masterGroup.GroupNameList);
                namedDB.AddInParameter(command, "@Natureid", DbType.String, masterGroup.NatureGroupId);
                namedDB.AddInParameter(command, "@Createdby", DbType.String, masterGroup.Createdby);
                namedDB.AddInParameter(command, "@GroupIds", DbType.String, masterGroup.GroupIdList);
                namedDB.AddInParameter(command, "@Action", DbType.String, masterGroup.Action);
                namedDB.AddInParameter(command, "@Profitvalues", DbType.String, masterGroup.GrossProfitCalcList);
                // Here @Roleid is declared as a string, while UpdateMasterGroup declares the same
                // parameter as Int32. Apart from that, the two methods send identical parameters.
                namedDB.AddInParameter(command, "@Roleid", DbType.String, masterGroup.RoleId);
                // The output parameter is sized 500, so the procedure's status message must fit in
                // that many characters to come back whole.
                namedDB.AddOutParameter(command, "@Addupdategroupsuccess", DbType.String, 500);
                // The output parameter can only be read after ExecuteNonQuery has run the
                // procedure, so this call must stay before the check below.
                namedDB.ExecuteNonQuery(command);
                // Both branches yield the same text, because a "Submitted" status is returned as
                // "Submitted" and any other status is passed through unchanged. Callers therefore
                // compare the returned string to "Submitted" to detect success and can show any
                // other value as the procedure's message.
                if ((namedDB.GetParameterValue(command, "@Addupdategroupsuccess")).ToString() == "Submitted")
                {
                    result = "Submitted";
                }
                else
                {
                    result = (namedDB.GetParameterValue(command, "@Addupdategroupsuccess")).ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// View Master Group Details
        /// </summary>

        public List<MasterGroup> GetAllMasterGroupDetials()
        {
            // Collects every master group that has not been rejected, joined to the name of its
            // nature group.
            List<MasterGroup> resultList = new List<MasterGroup>();
            string query = "";
            try {
                // The inner join drops master groups whose NatureGroupId has no NatureOfGroup row.
                // Because NOT IN compares with a NULL Status as unknown, rows with a NULL Status
                // are excluded as well as 'Rejected' ones.
                query =@"Select mg.Id Id,GroupId,GroupName,GrossProfitCalc,NatureGroupName,Grouptype from MasterGroups mg 
                                         join NatureOfGroup ng on ng.NatureGroupId=mg.NatureGroupId                                        
                                         where Status not in ('Rejected')";
                // The mg.Id alias and the selected column names must match MasterGroup properties
                // for Dapper to fill them; unmatched columns are left at their defaults.
                resultList= dapperConnection.Query<MasterGroup>(query).AsList();
               

            }
            catch (Exception ex)
            {
                //To log the exception
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0",
                    _dataLayer + "GetAllMasterGroupDetials");
                throw ex;
            }
            return resultList;
        }
        /// <summary>
        /// Update Master Group
        /// </summary>
        public String UpdateMasterGroup(MasterGroup masterGroup)
        {
            // Same flow as SaveUpdateMasterGroup. The result is the status text from
            // spAddUpdateGroups, and the procedure reads the requested operation from
            // masterGroup.Action.
            String result = "";
            try
            {
                Database namedDB = _namedDb;
               
                DbCommand command;
                // Uses the same procedure as the save path, so a change to its parameter list must
                // be made in both methods.
                command = namedDB.GetStoredProcCommand("spAddUpdateGroups");
                command.CommandTimeout = _commandTimeOut;
                namedDB.AddInParameter(command, "@GroupNames", DbType.String, masterGroup.GroupNameList);
                namedDB.AddInParameter(command, "@Natureid", DbType.String, masterGroup.NatureGroupId);
                namedDB.AddInParameter(command, "@Createdby", DbType.String, masterGroup.Createdby);
                namedDB.AddInParameter(command, "@GroupIds", DbType.String, masterGroup.GroupIdList);
                namedDB.AddInParameter(command, "@Action", DbType.String, masterGroup.Action);
                namedDB.AddInParameter(command, "@Profitvalues", DbType.String, masterGroup.GrossProfitCalcList);
                // Here RoleId is bound as Int32, so the value must convert to an integer or adding
                // the parameter or executing the command fails.
                namedDB.AddInParameter(command, "@Roleid", DbType.Int32, masterGroup.RoleId);
                namedDB.AddOutParameter(command, "@Addupdategroupsuccess", DbType.String, 500);
                namedDB.ExecuteNonQuery(command);
               
                // A "Submitted" status comes back as "Submitted", and any other procedure message
                // is returned verbatim for the caller to show.
                if ((namedDB.GetParameterValue(command, "@Addupdategroupsuccess")).ToString() == "Submitted")
                {
                    result = "Submitted";
                }
                else
                {
                    result = (namedDB.GetParameterValue(command, "@Addupdategroupsuccess")).ToString();
                   
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
        #endregion

        #region SubGroup

        /// <summary>
        /// Get Groups for sub group
        /// </summary>
        public List<MasterGroup> GetGroups()
        {
            // Supplies the master groups a sub-group can be attached to.
            List<MasterGroup> resultList = new List<MasterGroup>();
            string query = "";
            try
            {
                // Only master groups with status 'Approved' are offered, unlike
                // GetAllMasterGroupDetials, which lists everything not rejected. Only GroupId and
                // GroupName are filled; other MasterGroup properties stay at their defaults.
                query ="Select GroupId,GroupName from MasterGroups where status='Approved'";
                resultList = dapperConnection.Query<MasterGroup>(query).AsList(); 
                

            }
            catch (Exception ex)
            {
                //To log the exception
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0",
                    _dataLayer + "GetGroups");
                throw ex;
            }
            return resultList;
        }

        /// <summary>
        /// Save Sub group
        /// </summary>
        public String SaveSubGroup(SubGroup subGroup)
        {
            // Outcome text from spInsertUpdateSubGroups, which is also the procedure
            // UpdateSubGroup calls.
            String result = "";
            try
            {
                Database namedDB = _namedDb;
             
                DbCommand command;
                // Insert and update share this procedure; subGroup.Action selects the operation,
                // and Id is sent as @Subgroupid for it to work on.
                command = namedDB.GetStoredProcCommand("spInsertUpdateSubGroups");
                command.CommandTimeout = _commandTimeOut;
                namedDB.AddInParameter(command, "@Subgroupnames", DbType.String, subGroup.SubGroupNameList);
                namedDB.AddInParameter(command, "@Mastergroupid", DbType.String, subGroup.MasterGroupId);
                namedDB.AddInParameter(command, "@Createdby", DbType.String, subGroup.Createdby);
                // Id is bound as Int32 here, whereas the child-group methods send the same Id
                // property as a string.
                namedDB.AddInParameter(command, "@Subgroupid", DbType.Int32, subGroup.Id);
                namedDB.AddInParameter(command, "@Action", DbType.String, subGroup.Action);
                namedDB.AddInParameter(command, "@Roleid", DbType.Int32, subGroup.RoleId);
                // The status message returned by the procedure must fit in 500 characters.
                namedDB.AddOutParameter(command, "@Addupdatesubgroupsuccess", DbType.String, 500);
                
                namedDB.ExecuteNonQuery(command);
                // Success is signalled by the exact text "Submitted"; anything else, including an
                // empty string when the procedure leaves the output unset, is passed back
                // unchanged.
                if ((namedDB.GetParameterValue(command, "@Addupdatesubgroupsuccess")).ToString() == "Submitted")
                {
                    result = "Submitted";
                }
                else
                {
                    result = (namedDB.GetParameterValue(command, "@Addupdatesubgroupsuccess")).ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
        /// <summary>
        /// Update Sub group
        /// </summary>
        public String UpdateSubGroup(SubGroup subGroup)
        {
            // Sends the same parameters as SaveSubGroup to the same procedure, so the two methods
            // differ only in name and in the Action value the caller sets.
            String result = "";
            try
            {
                Database namedDB = _namedDb;
                
                DbCommand command;
                // Keep the parameter list in step with SaveSubGroup, since both bind to
                // spInsertUpdateSubGroups.
                command = namedDB.GetStoredProcCommand("spInsertUpdateSubGroups");
                command.CommandTimeout = _commandTimeOut;
                namedDB.AddInParameter(command, "@Subgroupnames", DbType.String, subGroup.SubGroupNameList);
                namedDB.AddInParameter(command, "@Mastergroupid", DbType.String, subGroup.MasterGroupId);
                namedDB.AddInParameter(command, "@Createdby", DbType.String, subGroup.Createdby);
                namedDB.AddInParameter(command, "@Subgroupid", DbType.Int32, subGroup.Id);
                namedDB.AddInParameter(command, "@Action", DbType.String, subGroup.Action);
                namedDB.AddInParameter(command, "@Roleid", DbType.Int32, subGroup.RoleId);
                namedDB.AddOutParameter(command, "@Addupdatesubgroupsuccess", DbType.String, 500);
                
                namedDB.ExecuteNonQuery(command);
                if ((namedDB.GetParameterValue(command, "@Addupdatesubgroupsuccess")).ToString() == "Submitted")
                {
                    result = "Submitted";
                }
                else
                {
                    result = (namedDB.GetParameterValue(command, "@Addupdatesubgroupsuccess")).ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
        /// <summary>
        /// View Sub Group Details
        /// </summary>
        public List<SubGroup> GetAllSubGroupDetials()
        {
            // Lists top-level sub-groups, those with no ParentId, with their nature group and
            // master group names.
            List<SubGroup> resultList = new List<SubGroup>();
            string query = "";
            try
            {
                // The status and Parentid conditions sit in the inner join's ON clause, which for
                // an inner join filters the same way a WHERE clause would. GroupName is aliased to
                // MasterGroupName so Dapper maps it onto the SubGroup property of that name.
                query =@"Select sg.Id as Id,Name,NatureGroupName,GroupName as MasterGroupName,SubGrouptype
                                           from subgroup sg join MasterGroups mg on sg.GroupId=mg.GroupId
                                           join NatureOfGroup ng on sg.NatureGroupId=ng.NatureGroupId and
                                           sg.status not in ('Rejected') and Parentid is null";
                resultList = dapperConnection.Query<SubGroup>(query).AsList(); 

            }
            catch (Exception ex)
            {
                //To log the exception
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0",
                    _dataLayer + "GetAllSubGroupDetials");
                throw ex;
            }
            return resultList;
        }
        #endregion
        #region ChildGroup

        /// <summary>
        /// Get SubGroups for ChildGroup
        /// </summary>
        public List<SubGroup> GetSubGroupsForChildGroup()
        {
            // Supplies the sub-groups that can be picked as a parent when creating a child group.
            List<SubGroup> subGroup = new List<SubGroup>();
            string query = "";
            try
            {
                // There is no ParentId filter, so approved child groups are returned alongside
                // approved top-level sub-groups.
                query =@"Select Id,Name from SubGroup where Status='Approved' ";
                subGroup = dapperConnection.Query<SubGroup>(query).AsList();

            }
            catch (Exception ex)
            {
                //To log the exception
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0",
                    _dataLayer + "GetSubGroupsForChildGroup");
                throw ex;
            }
            return subGroup;
        }
        /// <summary>
        /// Get sub groups for ledger
        /// </summary>
        public List<SubGroup> GetSubGroupsForLedger()
        {
            // Supplies the sub-groups offered when a ledger is created.
            List<SubGroup> subGroup = new List<SubGroup>();
            string query = "";
            try
            {
                // The second SELECT only picks rows that also meet the first SELECT's conditions,
                // and UNION removes duplicates. The result is therefore every approved sub-group
                // with a null ParentId. For example, approved rows 1 and 2 with no parent and row
                // 3 with parent 1 give 1 and 2.
                query = @"Select Id,Name from SubGroup where Status='Approved' and ParentId is null 
                                        Union
                                        Select Id,Name from SubGroup where Status='Approved' and ParentId is null and Id in 
	                                    (Select distinct  ParentId from SubGroup where Status='Approved')";
                subGroup = dapperConnection.Query<SubGroup>(query).AsList();
            }
            catch (Exception ex)
            {
                //To log the exception
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0",
                    _dataLayer + "GetSubGroupsForChildGroup");
                throw ex;
            }
            return subGroup;
        }

        /// <summary>
        /// Save Child group
        /// </summary>
        public String SaveChildGroup(SubGroup subGroup)
        {
            // Outcome text from spInsertUpdateChildGroups; a child group is stored as a SubGroup
            // row whose parent is the sub-group identified by subGroup.Id.
            String result = "";
            try
            {
                Database namedDB = _namedDb;                
                DbCommand command;
                // Insert and update share this procedure, and subGroup.Action tells it which to
                // perform.
                command = namedDB.GetStoredProcCommand("spInsertUpdateChildGroups");
                command.CommandTimeout = _commandTimeOut;
                namedDB.AddInParameter(command, "@Childgroupnames", DbType.String, subGroup.ChildGroupNameList);
                // The parent sub-group's Id is bound as a string here, while ChildGroupid, the row
                // being edited, is bound as Int32.
                namedDB.AddInParameter(command, "@Subgroupid", DbType.String, subGroup.Id);
                namedDB.AddInParameter(command, "@Createdby", DbType.String, subGroup.Createdby);
                namedDB.AddInParameter(command, "@Childgroupid", DbType.Int32, subGroup.ChildGroupid);
                namedDB.AddInParameter(command, "@Action", DbType.String, subGroup.Action);
                namedDB.AddInParameter(command, "@Roleid", DbType.Int32, subGroup.RoleId);
                namedDB.AddOutParameter(command, "@Addupdatechildgroupsuccess", DbType.String, 500);
              
                namedDB.ExecuteNonQuery(command);
                // A "Submitted" status is returned as "Submitted"; any other message, or an empty
                // string when the output is not set, reaches the caller unchanged.
                if ((namedDB.GetParameterValue(command, "@Addupdatechildgroupsuccess")).ToString() == "Submitted")
                {
                    result = "Submitted";
                }
                else
                {
                    result = (namedDB.GetParameterValue(command, "@Addupdatechildgroupsuccess")).ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
        /// <summary>
        /// Edit ChildGroup
        /// </summary>

        public String UpdateChildGroup(SubGroup subGroup)
        {
            // Identical parameters and procedure to SaveChildGroup; only the caller's Action value
            // distinguishes an edit.
            String result = "";
            try
            {
                Database namedDB = _namedDb;
              
                DbCommand command;
                // Keep this parameter list matched to SaveChildGroup, since both call
                // spInsertUpdateChildGroups.
                command = namedDB.GetStoredProcCommand("spInsertUpdateChildGroups");
                command.CommandTimeout = _commandTimeOut;
                namedDB.AddInParameter(command, "@Childgroupnames", DbType.String, subGroup.ChildGroupNameList);
                namedDB.AddInParameter(command, "@Subgroupid", DbType.String, subGroup.Id);
                namedDB.AddInParameter(command, "@Createdby", DbType.String, subGroup.Createdby);
                namedDB.AddInParameter(command, "@Childgroupid", DbType.Int32, subGroup.ChildGroupid);
                namedDB.AddInParameter(command, "@Action", DbType.String, subGroup.Action);
                namedDB.AddInParameter(command, "@Roleid", DbType.Int32, subGroup.RoleId);
                namedDB.AddOutParameter(command, "@Addupdatechildgroupsuccess", DbType.String, 500);
                
                namedDB.ExecuteNonQuery(command);
                if ((namedDB.GetParameterValue(command, "@Addupdatechildgroupsuccess")).ToString() == "Submitted")
                {
                    result = "Submitted";
                }
                else
                {
                    result = (namedDB.GetParameterValue(command, "@Addupdatechildgroupsuccess")).ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
        /// <summary>
        /// View Child Group Details
        /// </summary>
        public List<SubGroup> GetAllChildGroupDetails()
        {
            // Lists child groups, meaning SubGroup rows that have a parent, with the parent's name
            // and the group and nature names.
            List<SubGroup> resultList = new List<SubGroup>();
            string query = "";
            try
            {
                // ParentSubGroup comes from a scalar subquery on the same table. It is NULL if the
                // parent Id has no row, and the query fails if more than one SubGroup row shares
                // that id. GroupId and Parentid are also returned so an edit form can preselect
                // them.
                query =@"Select sg.Id as id,Name,NatureGroupName,GroupName as MasterGroupName,(Select Name from SubGroup where id=sg.Parentid)as ParentSubGroup,sg.GroupId as GroupId,SubGrouptype
                                         ,Parentid from subgroup sg join MasterGroups mg on sg.GroupId=mg.GroupId 
                                         join NatureOfGroup ng on sg.NatureGroupId=ng.NatureGroupId where ParentId is not Null and 
                                         sg.status not in ('Rejected')";
                resultList = dapperConnection.Query<SubGroup>(query).AsList();

            }
            catch (Exception ex)
            {
                //To log the exception
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0",
                    _dataLayer + "GetAllChildGroupDetails");
                throw ex;
            }
            return resultList;
        }
        #endregion
        #region IT Code

        /// <summary>
        /// Check IT Code Exist
        /// </summary>
        public List<ITCode> CheckITCodeExist(string Itcode)
        {
            // Returns the IT ids whose IT_Code equals the given code. An empty list means the code
            // is not yet used, and more than one entry means duplicates already exist.
            List<ITCode> itCodeDetails = new List<ITCode>();
            string query = "";
            try
            {
                // The code is bound as the @Itcode parameter rather than concatenated into the SQL
                // text.
                query ="Select IT_ID as Itid from IT where IT_Code=@Itcode";
                // A null argument is sent as an empty string, so it matches only rows whose
                // IT_Code is empty, not rows where IT_Code is NULL.
                itCodeDetails = dapperConnection.Query<ITCode>(query, new { Itcode = Itcode ?? "" }).AsList();

            }
            catch (Exception ex)
            {
                //To log the exception
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0",
                    _dataLayer + "CheckITCodeExist");
                throw ex;
            }
            return itCodeDetails;
        }

        /// <summary>
        /// Save IT Code
        /// </summary>
        public String SaveITCode(ITCode itcode)
        {
            // Outcome text from spInsertUpdateITCode, which EditITCode also calls.
            String result = "";
            try
            {
              
                Database namedDB = _namedDb;
                DbCommand command;
                // The create path sends @RoleId, and EditITCode sends @Roleid together with
                // @CheckUpdationType. Apart from these, both paths pass the same IT code fields.
                command = namedDB.GetStoredProcCommand("spInsertUpdateITCode");
                command.CommandTimeout = _commandTimeOut;
                namedDB.AddInParameter(command, "@Itid", DbType.Int32, itcode.Itid);
                namedDB.AddInParameter(command, "@Itcode", DbType.String, itcode.ItCode);
                namedDB.AddInParameter(command, "@Createdby", DbType.String, itcode.CreatedBy);
                namedDB.AddInParameter(command, "@Itname", DbType.String, itcode.ItName);
                namedDB.AddInParameter(command, "@Action", DbType.String, itcode.Action);
                namedDB.AddInParameter(command, "@RoleId", DbType.Int32, itcode.RoleId);
                // The parameter name @Naturegrouppid must match the procedure's declaration
                // exactly as written.
                namedDB.AddInParameter(command, "@Naturegrouppid", DbType.String, itcode.NatureGroupId);
                namedDB.AddInParameter(command, "@Groupid", DbType.String, itcode.GroupId);
                namedDB.AddInParameter(command, "@SubgroupId", DbType.Int32, itcode.SubGroupId);
                // The status message from the procedure must fit in 500 characters.
                namedDB.AddOutParameter(command, "@Addupdateitstatus", DbType.String, 500);               
                namedDB.ExecuteNonQuery(command);
                // The exact text "Submitted" means success; any other status, including an empty
                // one, is returned as is.
                if ((namedDB.GetParameterValue(command, "@Addupdateitstatus")).ToString() == "Submitted")
                {
                    result = "Submitted";
                }
                else
                {
                    result = (namedDB.GetParameterValue(command, "@Addupdateitstatus")).ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// View IT code details
        /// </summary>
        public List<ITCode> GetAllItCodeDetails()
        {
            // Lists IT codes that are not rejected and whose ITStatus is 'Open', with group names
            // and any closing status.
            List<ITCode> resultList = new List<ITCode>();
            string query = "";
            try
            {
                // CloseStatus and SubGroupName come from scalar subqueries. Each is NULL when no
                // row matches, and the query fails if more than one ClosingDetails row matches the
                // IT id at that workflow level. Rows with a NULL status are dropped by the !=
                // comparison, and IT rows whose nature group or master group has no match are
                // dropped by the inner joins.
                query =@"Select IT_ID as Itid,IT_Code as ItCode,IT_Name ItName, NatureGroupName, i.Status as ITAPRStatus,
									 (Select Status from ClosingDetails where ClosingFor = i.IT_ID and WorkFlowLevelId = 208) as CloseStatus,
									 i.GroupId GroupId, SubGroupId, GroupName,(Select Name from SubGroup where Id = i.SubGroupId) SubGroupName from IT i
                                     join NatureOfGroup ng on i.NatureGroupId = ng.NatureGroupId join MasterGroups m on m.GroupId = i.GroupId where
                                     i.status != 'Rejected' and ITStatus = 'Open'";
               

                // Column aliases such as Itid, ItCode and ITAPRStatus must match ITCode property
                // names for Dapper to map them.
                resultList = dapperConnection.Query<ITCode>(query).AsList();


            }
            catch (Exception ex)
            {
                //To log the exception
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0",
                    _dataLayer + "GetAllItCodeDetails");
                throw ex;
            }
            return resultList;
        }
        /// <summary>
        /// Edit IT Code
        /// </summary>
        public String EditITCode(ITCode itcode)
        {
            // Same flow as SaveITCode, with the extra @CheckUpdationType value passed through from
            // the caller.
            String result = "";
            try
            {
                Database namedDB = _namedDb;
                DbCommand command;
                // Shares spInsertUpdateITCode with SaveITCode, so adding a procedure parameter
                // means updating both methods.
                command = namedDB.GetStoredProcCommand("spInsertUpdateITCode");
                command.CommandTimeout = _commandTimeOut;
                namedDB.AddInParameter(command, "@Itid", DbType.Int32, itcode.Itid);
                namedDB.AddInParameter(command, "@Itcode", DbType.String, itcode.ItCode);
                namedDB.AddInParameter(command, "@Createdby", DbType.String, itcode.CreatedBy);
                namedDB.AddInParameter(command, "@Itname", DbType.String, itcode.ItName);
                namedDB.AddInParameter(command, "@Action", DbType.String, itcode.Action);
                namedDB.AddInParameter(command, "@Naturegrouppid", DbType.String, itcode.NatureGroupId);
                namedDB.AddInParameter(command, "@Roleid", DbType.Int32, itcode.RoleId);
                // CheckUpdationType is sent only by the edit path; the save path omits it, so the
                // procedure must tolerate it being absent.
                namedDB.AddInParameter(command, "@CheckUpdationType", DbType.String, itcode.CheckUpdationType);
                namedDB.AddInParameter(command, "@Groupid", DbType.String, itcode.GroupId);
                namedDB.AddInParameter(command, "@SubgroupId", DbType.Int32, itcode.SubGroupId);
                namedDB.AddOutParameter(command, "@Addupdateitstatus", DbType.String, 500);                
                namedDB.ExecuteNonQuery(command);
                // "Submitted" means success; any other text from the procedure is returned to the
                // caller unchanged.
                if ((namedDB.GetParameterValue(command, "@Addupdateitstatus")).ToString() == "Submitted")
                {
                    result = "Submitted";
                }
                else
                {
                    result = (namedDB.GetParameterValue(command, "@Addupdateitstatus")).ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
        #endregion

        #region General Tax

        /// <summary>
        /// Supplies the DCA entries usable for taxes: approved, open, and of the type named 'Tax'.
        /// </summary>
        public List<DCA> GetAllDCA()
        {
            List<DCA> resultList = new List<DCA>();
            string query = "";
            try
            {
                // DCAIDSTR joins code and name with a comma. For example, code "T1" and name
                // "Levy" give "T1,Levy". CONCAT yields NULL if either part is NULL.
                query = @"Select DCAID,DCACode,CONCAT(DCACode,',',DCAName) DCAIDSTR  from DCA  D Inner Join DCAType DT on D.DCATypeID=DT.DCATypeID where DCATypeName='Tax' and D.Status='Approved' and DCAStatus='Open'";
                resultList = dapperConnection.Query<DCA>(query).AsList();

            }
            catch (Exception ex)
            {
                //To log the exception
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0",
                    _dataLayer + "GetAllDCA");
                throw ex;
            }
            return resultList;
        }

        /// <summary>
        /// Save General Tax
        /// </summary>
        public String SaveGeneralTax(CreateTaxes createTax)
        {
            // Outcome text from spInsertUpdateGeneralTax for both creating and updating a tax,
            // chosen by createTax.Action.
            String result = "";
            try
            {

                Database namedDB = _namedDb;
                DbCommand command;
                // One procedure serves insert and update; TaxId identifies the row when Action
                // calls for an update.
                command = namedDB.GetStoredProcCommand("spInsertUpdateGeneralTax");
                command.CommandTimeout = _commandTimeOut;
                namedDB.AddInParameter(command, "@TaxName", DbType.String, createTax.TaxName);
                namedDB.AddInParameter(command, "@Taxnumber", DbType.String, createTax.TaxNo);
                namedDB.AddInParameter(command, "@Taxtype", DbType.String, createTax.TaxType);
                namedDB.AddInParameter(command, "@Taxfor", DbType.String, createTax.TaxFor);
                namedDB.AddInParameter(command, "@Subdca", DbType.String, createTax.SubDCA);
                namedDB.AddInParameter(command, "@Remarks", DbType.String, createTax.Remarks);
                namedDB.AddInParameter(command, "@Createdby", DbType.String, createTax.CreatedBy);
                namedDB.AddInParameter(command, "@Action", DbType.String, createTax.Action);
                namedDB.AddInParameter(command, "@TaxId", DbType.Int32, createTax.TaxId);
                namedDB.AddInParameter(command, "@Roleid", DbType.Int32, createTax.RoleId);
                // ApplicableFrom is bound as a DateTime, which differs from the read path, where
                // it comes back as formatted text.
                namedDB.AddInParameter(command, "@Applicabledate", DbType.DateTime, createTax.ApplicableFrom);            
                namedDB.AddOutParameter(command, "@AddUpdateGeneralTaxSuccess", DbType.String, 500);
               
                namedDB.ExecuteNonQuery(command);
                // This compares against "Submited" and maps that status to "Submitted". Any other
                // status, including "Submitted" itself, is returned exactly as the procedure sent
                // it.
                if ((namedDB.GetParameterValue(command, "@AddUpdateGeneralTaxSuccess")).ToString() == "Submited")
                {
                    result = "Submitted";
                }
                else
                {
                    result = (namedDB.GetParameterValue(command, "@AddUpdateGeneralTaxSuccess")).ToString();
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;

        }


        /// <summary>
        /// Get All General Tax Details to View in MySpace
        /// </summary>       
        public List<CreateTaxes> GetAllGeneralTaxDetials()
        {
            // Lists approved taxes of type 'General' for display.
            List<CreateTaxes> resultList = new List<CreateTaxes>();
            string query = "";
            try
            {
                // DATE_FORMAT with '%d %b %Y' gives a two-digit day, abbreviated month name and
                // four-digit year separated by spaces. REPLACE then turns the spaces into hyphens,
                // so ApplicableFrom reaches CreateTaxes as text in day-month-year form rather than
                // as a date.
                query = @"Select TaxId,TaxNo,TaxName,TaxFor,SubDCA,Remarks,REPLACE(DATE_FORMAT(ApplicableFrom, '%d %b %Y'), ' ', '-') as ApplicableFrom from Taxes Where Status='Approved' and TaxType='General'";
                resultList = dapperConnection.Query<CreateTaxes>(query).AsList();

            }
            catch (Exception ex)
            {
                //To log the exception
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0",
                    _dataLayer + "GetAllGeneralTaxDetials");
                throw ex;
            }
            // An empty list is returned when no approved general tax exists; failures have already
            // been logged and rethrown.
            return resultList;
        }
        #endregion
    }

}
