/*
 * Runs the closing workflow for DCAs, sub-DCAs, IT codes and clients. The Close...Notifications
 * methods send a closing action to a stored procedure through the Enterprise Library database
 * object `_namedDb` and return the text that procedure writes to its output parameter. The
 * Get...CloseVerificationPendings methods use Dapper on `dapperConnection` to fill one view
 * object. They add any existing ClosingDetails record, the pending items a stored procedure
 * reports, and the caller role's close access, current level and the lowest and highest approval
 * levels for the matching MasterOperation. Within each Get method the MasterOperationID lookup
 * must run first, because every later role and level query is built from it.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using TalvaroTestApplication.Utilities;
using System.Data.Common;
using System.Data;
using EltaLin.DataLayer.Data_Entities;
using Dapper;
using System.Linq;

namespace EltaLin.DataLayer
{
    public partial class AccountsDataLayer
    {
        public string CloseDcaNotifications(BasicDCADetails saveNotification)
        {
            string Status = null;
            try
            {
                DbCommand _dbCommand;

                // The command timeout must be set on this command object before it is executed.
                _dbCommand = _namedDb.GetStoredProcCommand("spCloseDcaNotifications");

                _dbCommand.CommandTimeout = _commandTimeOut;
                _namedDb.AddInParameter(_dbCommand, "@DcaCode", DbType.String, saveNotification.DCACode);
                _namedDb.AddInParameter(_dbCommand, "@Action", DbType.String, saveNotification.Action);
                _namedDb.AddInParameter(_dbCommand, "@ClosingDate", DbType.DateTime, saveNotification.CloseDate);
                _namedDb.AddInParameter(_dbCommand, "@Createdby", DbType.String, saveNotification.Createdby);
                _namedDb.AddInParameter(_dbCommand, "@RoleId", DbType.Int32, saveNotification.RoleId);
                _namedDb.AddInParameter(_dbCommand, "@Remarks", DbType.String, saveNotification.Remarks);
                _namedDb.AddInParameter(_dbCommand, "@Status", DbType.String, saveNotification.Status);
                // The output parameter is given a size of 100 so the provider can return the
                // procedure's status text of up to that length.
                _namedDb.AddOutParameter(_dbCommand, "@Notificationsuccess", DbType.String, 100);
                // Output parameter values can only be read after the command has finished
                // executing, so the status is read below this call.
                _namedDb.ExecuteNonQuery(_dbCommand);

                // A DBNull output becomes an empty string through ToString. A null value would
                // throw here and be rethrown to the caller.
                if (_namedDb.GetParameterValue(_dbCommand, "@Notificationsuccess").ToString() == "Notified")
                {
                    Status = "Notified";
                }
                else
                {
                    Status = _namedDb.GetParameterValue(_dbCommand, "@Notificationsuccess").ToString();
                }



            }
            catch (Exception ex)
            {

                throw ex;
            }
            return Status;
        }

        /// <summary>
        /// Fills a SubDCAdetails for the close screen of one sub-DCA. It adds the existing closing
        /// record if there is one, the pending items from spGetCloseSubDCAPendings, and the role's
        /// access and approval level range for the 'CloseSubAccountHead' operation. Roleid is
        /// placed into the function calls as a number.
        /// </summary>
        public SubDCAdetails GetSubDCACloseVerificationPendings(string SDCACode, int Roleid)
        {
            SubDCAdetails objITCode = new SubDCAdetails();
            List<CloseVerificationPending> closeverificationpendings = new List<CloseVerificationPending>();
            try
            {
                DateTime CurrentFinancialyr = DateTime.Now;
                // Dapper's QuerySingleOrDefault<int> returns 0 when no row matches, so a missing
                // record and an Id of 0 both count as "no closing record". More than one matching
                // row throws, and the exception is logged and rethrown below.
                string strSQL = "Select Id as Exist from ClosingDetails where ClosingFor=@SDCACode and WorkFlowLevelId=206";
                if (dapperConnection.QuerySingleOrDefault<int>(strSQL, new { SDCACode }) > 0)
                {
                    strSQL = "Select DATE_FORMAT(ClosingAsOnDate,'%d-%b-%Y') as ClosingDate,Remarks CloseRemarks,Status CloseStatus from ClosingDetails where ClosingFor=@SDCACode and WorkFlowLevelId=206";
                    // QuerySingle replaces the object created above with a new one. That is why
                    // CloseNotificationExist and the later lists are set after this call. The
                    // column aliases map onto the ClosingDate, CloseRemarks and CloseStatus
                    // properties. DATE_FORMAT turns the date into text as day, abbreviated month
                    // name and four-digit year.
                    objITCode = dapperConnection.QuerySingle<SubDCAdetails>(strSQL, new { SDCACode });
                    objITCode.CloseNotificationExist = 1;
                }
                else
                {
                    objITCode.CloseNotificationExist = 0;
                }

                string query = "spGetCloseSubDCAPendings";
                // The anonymous object's SDCACode member binds to the procedure parameter of the
                // same name.
                closeverificationpendings = dapperConnection.Query<CloseVerificationPending>(query, new { SDCACode }, commandType: CommandType.StoredProcedure).ToList();
                objITCode.lstsubDCAPending = closeverificationpendings;


                int MasterOperationID = 0;

                // If no MasterOperation row has this code, the lookup yields 0, and the four
                // queries below run with operation id 0.
                string closeaccessrole = "Select MasterOperationID from MasterOperation where MasterOperationCode='CloseSubAccountHead'";
                MasterOperationID = dapperConnection.QuerySingleOrDefault<int>(closeaccessrole);

                // Calls the database function GetRoleCloseAccess with the role and operation ids
                // written into the SQL as numbers. The result is kept as text.
                string Close = "Select GetRoleCloseAccess(" + Roleid + "," + MasterOperationID + ")";
                objITCode.CloseLevelAccess = dapperConnection.QuerySingleOrDefault<string>(Close);

                string DSRactive = "Select GetCloseRoleLevel(" + Roleid + "," + MasterOperationID + ")";
                objITCode.CurrentRoleLevel = dapperConnection.QuerySingleOrDefault<int>(DSRactive);

                // Sorting descending and taking one row gives the highest approval level. For
                // levels 1, 2 and 3 this gives 3, and the ascending query below gives 1. With no
                // WorkFlowLevels rows, both the maximum and the minimum default to 0.
                string closemaxlevel = "Select LevelOfApproval from WorkFlowLevels where MasterOperationID='" + MasterOperationID + "' order by LevelOfApproval desc LIMIT 1";
                objITCode.CloseMaxRoleLevel = dapperConnection.QuerySingleOrDefault<int>(closemaxlevel);

                string closeminlevel = "Select LevelOfApproval from WorkFlowLevels where MasterOperationID='" + MasterOperationID + "' order by LevelOfApproval asc LIMIT 1";
                objITCode.CloseMinRoleLevel = dapperConnection.QuerySingleOrDefault<int>(closeminlevel);
            }
            catch (Exception ex)
            {

                // The method name is added to `_dataLayer` for the log entry, and the exception is
                // then thrown again to the caller.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetSubDCACloseVerificationPendings");
                throw ex;
            }
            return objITCode;
        }

        public string CloseSubDcaNotifications(SubDCAdetails saveNotification)
        {
            string Status = null;
            try
            {
                DbCommand _dbCommand;

                _dbCommand = _namedDb.GetStoredProcCommand("spCloseSDcaNotifications");

                _dbCommand.CommandTimeout = _commandTimeOut;
                _namedDb.AddInParameter(_dbCommand, "@SDcaCode", DbType.String, saveNotification.SubDCACode);
                _namedDb.AddInParameter(_dbCommand, "@Action", DbType.String, saveNotification.Action);
                _namedDb.AddInParameter(_dbCommand, "@ClosingDate", DbType.DateTime, saveNotification.ClosingDate);
                _namedDb.AddInParameter(_dbCommand, "@Createdby", DbType.String, saveNotification.Createdby);
                _namedDb.AddInParameter(_dbCommand, "@RoleId", DbType.Int32, saveNotification.RoleId);
                _namedDb.AddInParameter(_dbCommand, "@Remarks", DbType.String, saveNotification.CloseRemarks);
                _namedDb.AddInParameter(_dbCommand, "@Status", DbType.String, saveNotification.Status);
                _namedDb.AddOutParameter(_dbCommand, "@Notificationsuccess", DbType.String, 100);
                _namedDb.ExecuteNonQuery(_dbCommand);

                if (_namedDb.GetParameterValue(_dbCommand, "@Notificationsuccess").ToString() == "Notified")
                {
                    Status = "Notified";
                }
                else
                {
                    Status = _namedDb.GetParameterValue(_dbCommand, "@Notificationsuccess").ToString();
                }



            }
            catch (Exception ex)
            {

                throw ex;
            }
            return Status;
        }

        /// <summary>
        /// Fills an ITCode for closing an IT. itId selects the ClosingDetails row under
        /// WorkFlowLevelId 208 and filters the open DCA and sub-DCA list by ITCodeID. itCode is
        /// used only as the ITCode parameter of spGetCloseITPendings. Access and levels come from
        /// the 'CloseIT' operation.
        /// </summary>
        public ITCode GetITCloseVerificationPendings(int itId, int Roleid,string itCode)
        {
            ITCode objITCode = new ITCode();
            List<CloseVerificationPending> closeverificationpendings = new List<CloseVerificationPending>();
            List<ITDCASubDcas> pendingToClose = new List<ITDCASubDcas>();
            try
            {
                DateTime CurrentFinancialyr = DateTime.Now;
                // itId is written into the SQL as a quoted literal and compared with ClosingFor. A
                // result of 0 or no row means no closing record exists.
                string strSQL = "Select Id as Exist from ClosingDetails where ClosingFor='" + itId + "' and WorkFlowLevelId=208";
                if (dapperConnection.QuerySingleOrDefault<int>(strSQL) > 0)
                {
                    strSQL = "Select DATE_FORMAT(ClosingAsOnDate,'%d-%b-%Y') as ClosingDate,Remarks CloseRemarks,Status CloseStatus from ClosingDetails where ClosingFor='" + itId + "' and WorkFlowLevelId=208";
                    // This replaces the freshly created ITCode, so every field set before this
                    // line would be lost. Only fields assigned afterwards remain.
                    objITCode = dapperConnection.QuerySingle<ITCode>(strSQL);
                    objITCode.CloseNotificationExist = 1;
                }
                else
                {
                    objITCode.CloseNotificationExist = 0;
                }

               
                string query = "spGetCloseITPendings";
                // The anonymous members itId and ITCode bind by name to the stored procedure's
                // parameters.
                closeverificationpendings = dapperConnection.Query<CloseVerificationPending>(query, new { itId, ITCode = itCode}, commandType: CommandType.StoredProcedure).ToList();
                objITCode.lstITPending = closeverificationpendings;

                // Lists what is still open under this IT. The first part takes approved, open DCAs
                // that have no approved, open sub-DCA. The second part takes approved, open
                // sub-DCAs. UNION ALL joins both without removing duplicates, and the Code and
                // Name aliases map to ITDCASubDcas.
                string pendingtoclose = @"Select	D.DCACode Code, DCAName as Name from DCA D 	
	                                     where D.Status in ('Approved')  and DCAID not in
                                         (Select DCAID from SubDCA where Status='Approved' and SubDcaStatus='Open')
	                                     and DCAStatus='Open'
	                                     and D.ITCodeID='"+ itId +"'  Union All Select SubDCACode Code,SubDCAName Name  from SubDca SD  where SD.Status in ('Approved') and SubDcaStatus='Open' and SD.ITCodeID='"+ itId +"' ";
                objITCode.lstITDcaSubdca = dapperConnection.Query<ITDCASubDcas>(pendingtoclose).ToList();


                int MasterOperationID = 0;

                string closeaccessrole = "Select MasterOperationID from MasterOperation where MasterOperationCode='CloseIT'";
                MasterOperationID = dapperConnection.QuerySingleOrDefault<int>(closeaccessrole);

                string Close = "Select GetRoleCloseAccess(" + Roleid + "," + MasterOperationID + ")";
                objITCode.CloseLevelAccess = dapperConnection.QuerySingleOrDefault<string>(Close);

                string DSRactive = "Select GetCloseRoleLevel(" + Roleid + "," + MasterOperationID + ")";
                objITCode.CurrentRoleLevel = dapperConnection.QuerySingleOrDefault<int>(DSRactive);

                string closemaxlevel = "Select LevelOfApproval from WorkFlowLevels where MasterOperationID='" + MasterOperationID + "' order by LevelOfApproval desc LIMIT 1";
                objITCode.CloseMaxRoleLevel = dapperConnection.QuerySingleOrDefault<int>(closemaxlevel);

                string closeminlevel = "Select LevelOfApproval from WorkFlowLevels where MasterOperationID='" + MasterOperationID + "' order by LevelOfApproval asc LIMIT 1";
                objITCode.CloseMinRoleLevel = dapperConnection.QuerySingleOrDefault<int>(closeminlevel);
            }
            catch (Exception ex)
            {

                // The label passed to the log differs from this method's name, so log entries for
                // this method appear under that label.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetCCCloseVerificationPendings");
                throw ex;
            }
            return objITCode;
        }

        public string CloseITNotifications(ITCode saveNotification)
        {
            string Status = null;
            try
            {
                DbCommand _dbCommand;

                _dbCommand = _namedDb.GetStoredProcCommand("spCloseITNotifications");
              

                _dbCommand.CommandTimeout = _commandTimeOut;
                _namedDb.AddInParameter(_dbCommand, "@Itid", DbType.String, saveNotification.Itid);
                _namedDb.AddInParameter(_dbCommand, "@Action", DbType.String, saveNotification.Action);
                _namedDb.AddInParameter(_dbCommand, "@ClosingDate", DbType.DateTime, saveNotification.ClosingDate);
                _namedDb.AddInParameter(_dbCommand, "@Createdby", DbType.String, saveNotification.CreatedBy);
                _namedDb.AddInParameter(_dbCommand, "@RoleId", DbType.Int32, saveNotification.RoleId);
                _namedDb.AddInParameter(_dbCommand, "@Remarks", DbType.String, saveNotification.CloseRemarks);
                _namedDb.AddInParameter(_dbCommand, "@Status", DbType.String, saveNotification.CloseStatus);
                _namedDb.AddOutParameter(_dbCommand, "@Notificationsuccess", DbType.String, 100);
                _namedDb.ExecuteNonQuery(_dbCommand);

                if (_namedDb.GetParameterValue(_dbCommand, "@Notificationsuccess").ToString() == "Notified")
                {
                    Status = "Notified";
                }
                else
                {
                    Status = _namedDb.GetParameterValue(_dbCommand, "@Notificationsuccess").ToString();
                }



            }
            catch (Exception ex)
            {

                throw ex;
            }
            return Status;
        }

        /// <summary>
        /// Fills an AddClient for closing a client. It adds the existing closing record, the
        /// client's pending items and the sub-client pending items, each from its own stored
        /// procedure. It then adds access and the approval level range for the 'CloseClient'
        /// operation.
        /// </summary>
        public AddClient GetClientCloseVerificationPendings(string ClientCode, int Roleid)
        {
            AddClient objITCode = new AddClient();
            List<CloseVerificationPending> closeverificationpendings = new List<CloseVerificationPending>();
            try
            {
                DateTime CurrentFinancialyr = DateTime.Now;
                // ClosingDetails is joined to MasterOperation through workflowlevelid and limited
                // to MasterOperationID 210, so only closing rows for that operation count. A
                // result of 0 or no row means no record exists.
                string strSQL = "Select Id as Exist from ClosingDetails cd join MasterOperation mo on cd.workflowlevelid=mo.MasterOperationID  where ClosingFor=@ClientCode and mo.MasterOperationID=210";
                if (dapperConnection.QuerySingleOrDefault<int>(strSQL, new { ClientCode }) > 0)
                {
                    // Status is qualified with the cd alias so the value is read from
                    // ClosingDetails in the join.
                    strSQL = "Select DATE_FORMAT(ClosingAsOnDate,'%d-%b-%Y') as ClosingDate,Remarks CloseRemarks,cd.Status CloseStatus from ClosingDetails cd join MasterOperation mo on cd.workflowlevelid=mo.MasterOperationID where ClosingFor=@ClientCode and mo.MasterOperationID=210";
                    // The returned AddClient replaces the earlier instance, so the flag and
                    // pending lists below are set on this new object.
                    objITCode = dapperConnection.QuerySingle<AddClient>(strSQL, new { ClientCode });
                    objITCode.CloseNotificationExist = 1;
                }
                else
                {
                    objITCode.CloseNotificationExist = 0;
                }

                string query = "spGetCloseClientPendings";
                closeverificationpendings = dapperConnection.Query<CloseVerificationPending>(query, new { ClientCode }, commandType: CommandType.StoredProcedure).ToList();
                objITCode.lstClientPending = closeverificationpendings;

                string querysubclient = "spGetCloseClientSubclientsPendings";
                // Sub-client pendings come from a separate procedure with the same ClientCode
                // parameter and go into their own list.
                objITCode.lstSubclientpending = dapperConnection.Query<CloseVerificationPending>(querysubclient, new { ClientCode }, commandType: CommandType.StoredProcedure).ToList();


                int MasterOperationID = 0;

                string closeaccessrole = "Select MasterOperationID from MasterOperation where MasterOperationCode='CloseClient'";
                MasterOperationID = dapperConnection.QuerySingleOrDefault<int>(closeaccessrole);

                string Close = "Select GetRoleCloseAccess(" + Roleid + "," + MasterOperationID + ")";
                objITCode.CloseLevelAccess = dapperConnection.QuerySingleOrDefault<string>(Close);

                string DSRactive = "Select GetCloseRoleLevel(" + Roleid + "," + MasterOperationID + ")";
                objITCode.CurrentRoleLevel = dapperConnection.QuerySingleOrDefault<int>(DSRactive);

                string closemaxlevel = "Select LevelOfApproval from WorkFlowLevels where MasterOperationID='" + MasterOperationID + "' order by LevelOfApproval desc LIMIT 1";
                objITCode.CloseMaxRoleLevel = dapperConnection.QuerySingleOrDefault<int>(closemaxlevel);

                string closeminlevel = "Select LevelOfApproval from WorkFlowLevels where MasterOperationID='" + MasterOperationID + "' order by LevelOfApproval asc LIMIT 1";
                objITCode.CloseMinRoleLevel = dapperConnection.QuerySingleOrDefault<int>(closeminlevel);
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetClientCloseVerificationPendings");
                throw ex;
            }
            return objITCode;
        }

        public string CloseClientNotifications(AddClient saveNotification)
        {
            string Status = null;
            try
            {
                DbCommand _dbCommand;

                _dbCommand = _namedDb.GetStoredProcCommand("spCloseClientNotification");
               

                _dbCommand.CommandTimeout = _commandTimeOut;
                _namedDb.AddInParameter(_dbCommand, "@Clientcode", DbType.String, saveNotification.Client_Code);
                _namedDb.AddInParameter(_dbCommand, "@Action", DbType.String, saveNotification.CloseAction);
                _namedDb.AddInParameter(_dbCommand, "@ClosingDate", DbType.DateTime, saveNotification.ClosingDate);
                _namedDb.AddInParameter(_dbCommand, "@Createdby", DbType.String, saveNotification.Createdby);
                _namedDb.AddInParameter(_dbCommand, "@RoleId", DbType.Int32, saveNotification.RoleId);
                _namedDb.AddInParameter(_dbCommand, "@Remarks", DbType.String, saveNotification.CloseRemarks);
                _namedDb.AddInParameter(_dbCommand, "@Status", DbType.String, saveNotification.CloseStatus);
                _namedDb.AddOutParameter(_dbCommand, "@Notificationsuccess", DbType.String, 100);
                _namedDb.ExecuteNonQuery(_dbCommand);

                if (_namedDb.GetParameterValue(_dbCommand, "@Notificationsuccess").ToString() == "Notified")
                {
                    Status = "Notified";
                }
                else
                {
                    Status = _namedDb.GetParameterValue(_dbCommand, "@Notificationsuccess").ToString();
                }



            }
            catch (Exception ex)
            {

                throw ex;
            }
            return Status;
        }
    }
}
