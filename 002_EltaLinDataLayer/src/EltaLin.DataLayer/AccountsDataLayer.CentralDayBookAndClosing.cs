/*
 * Data access for two workflows: closing a sub-client through an approval chain, and recording,
 * listing, verifying and updating central day book cash transfers. Reads go through
 * dapperConnection with Dapper, either as inline SQL or as stored procedures mapped onto entity
 * types. Writes build a stored-procedure command on the Enterprise Library database _namedDb, bind
 * typed input parameters, and read back one string output parameter as the result message. Read
 * methods log a failure through _logHelper under a label and rethrow it, while write methods
 * rethrow without logging. Savecentraldaybook and UpdateCentralDaybookData call the same procedure
 * and differ only in the Action value, and Verifycdb records the approval step on a row listed by
 * the grid queries.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using Dapper;
using EltaLin.DataLayer.Data_Entities;
using TalvaroTestApplication.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace EltaLin.DataLayer
{
    public partial class AccountsDataLayer
    {
        #region Set 212 CLose Subclient

        /// <summary>
        /// Builds the close-screen model for one sub-client from several queries run in order on
        /// the same connection: any existing close request under operation 212, the owning client,
        /// pending items, and the caller's access and level within the CloseSubClient workflow. If
        /// any step throws, the error is logged and rethrown, so the caller never receives a partly
        /// filled model.
        /// </summary>
        public AddSubClient GetSubClientCloseVerificationPendings(string SubClientCode, int Roleid)
        {
            AddSubClient objAddSubClient = new AddSubClient();
            List<CloseVerificationPending> lstSubclientpending = new List<CloseVerificationPending>();
            AddClient objAddClient = new AddClient();

            try
            {
                // QuerySingleOrDefault<int> yields 0 when no row matches, so the Id > 0 test
                // serves as the existence check, and an Id of 0 or below reads as absent. If more
                // than one closing row matches, QuerySingleOrDefault throws.
                var sqlchkexistornot = "Select Id as Exist from ClosingDetails cd join MasterOperation mo on cd.workflowlevelid=mo.MasterOperationID  where ClosingFor=@SubClientCode and mo.MasterOperationID=212";
                if (dapperConnection.QuerySingleOrDefault<int>(sqlchkexistornot, new { SubClientCode }) > 0)
                {
                    // Uses the same filter as the existence check, so QuerySingle finds the row
                    // just detected. The date is formatted in SQL as day, three-letter month and
                    // four-digit year joined by hyphens, and returned as text.
                    var sqlclieddt = "Select DATE_FORMAT(ClosingAsOnDate,'%d-%b-%Y') as ClosingDate,Remarks CloseRemarks,cd.Status CloseStatus from ClosingDetails cd join MasterOperation mo on cd.workflowlevelid=mo.MasterOperationID where ClosingFor=@SubClientCode and mo.MasterOperationID=212";
                    // Replaces the freshly created model, so every later field assignment lands on
                    // the object returned by this query.
                    objAddSubClient = dapperConnection.QuerySingle<AddSubClient>(sqlclieddt, new { SubClientCode });
                    // Flag 1 means a close request for this sub-client already exists; the else
                    // branch sets 0.
                    objAddSubClient.CloseNotificationExist = 1;
                }
                else
                {
                    objAddSubClient.CloseNotificationExist = 0;
                }
                // The inner join drops a sub-client whose client code has no Client row.
                // QuerySingle then finds no row and throws, which fails the whole method for an
                // unknown or orphaned sub-client code.
                var sqlgetClientName = @"Select  SC.ClientCode Client_Code,ClientName Client_Name from SubClient SC inner join Client C
                                            on SC.ClientCode=C.ClientCode
                                            where SubClientCode=@SubClientCode";
                objAddClient = dapperConnection.QuerySingle<AddClient>(sqlgetClientName, new { SubClientCode });
                objAddSubClient.ClientCode = objAddClient.Client_Code;
                objAddSubClient.ClientName = objAddClient.Client_Name;
                string spName = "spGetCloseSubClientPendings";
                // Dapper matches the anonymous property SubclientCode to the procedure parameter
                // by name. In C#, @SubClientCode is only the verbatim spelling of the method
                // argument, not a SQL marker.
                lstSubclientpending = dapperConnection.Query<CloseVerificationPending>(spName,
                    new { SubclientCode = @SubClientCode },
                    commandType: CommandType.StoredProcedure).ToList();

                objAddSubClient.lstSubclientpending = lstSubclientpending;

                int MastoperationId = 0;
                // Resolves the workflow id from the code 'CloseSubClient' instead of the fixed 212
                // used above. If no row exists, MastoperationId stays 0 and the role and level
                // queries below run with 0.
                var sqlgettransferchainid = "Select MasterOperationID from MasterOperation where MasterOperationCode='CloseSubClient'";
                MastoperationId = dapperConnection.QuerySingleOrDefault<int>(sqlgettransferchainid);

                // Access text and current level for this role within the operation come from the
                // database functions GetRoleCloseAccess and GetCloseRoleLevel. A NULL access
                // result maps to a null string.
                var sqlgetcloseaccess = @"Select GetRoleCloseAccess(@Roleid,@MastoperationId)";
                objAddSubClient.CloseLevelAccess = dapperConnection.QuerySingleOrDefault<string>(sqlgetcloseaccess, new { Roleid, MastoperationId });

                var sqlgetrolelevel = @"Select GetCloseRoleLevel(@Roleid,@MastoperationId)";
                objAddSubClient.CurrentRoleLevel = dapperConnection.QuerySingleOrDefault<int>(sqlgetrolelevel, new { Roleid, MastoperationId });

                // Highest and lowest approval levels are found by sorting and taking the first row
                // with LIMIT 1. For example, levels 1, 2 and 3 give a max of 3 and a min of 1, and
                // an operation with no WorkFlowLevels rows gives 0 for both.
                var sqlgetmaxrolelevel = @"Select LevelOfApproval from WorkFlowLevels where MasterOperationID=@MastoperationId order by LevelOfApproval desc LIMIT 1";
                objAddSubClient.CloseMaxRoleLevel = dapperConnection.QuerySingleOrDefault<int>(sqlgetmaxrolelevel, new { MastoperationId });

                var sqlgetminrolelevel = @"Select LevelOfApproval from WorkFlowLevels where MasterOperationID=@MastoperationId order by LevelOfApproval asc LIMIT 1";
                objAddSubClient.CloseMinRoleLevel = dapperConnection.QuerySingleOrDefault<int>(sqlgetminrolelevel, new { MastoperationId });

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetSubClientCloseVerificationPendings");
                throw ex;
            }
            return objAddSubClient;
        }

        /// <summary>
        /// Sends one close action for a sub-client to spCloseSubClientNotification and returns the
        /// text the procedure writes to its output parameter, with "Notified" marking success.
        /// </summary>
        public string CloseSubClientNotifications(AddSubClient saveNotification)
        {
            string strRetMessage = null;
            try
            {
                Database dbn = this._namedDb;
                DbCommand dbct = dbn.GetStoredProcCommand("spCloseSubClientNotification");
                dbct.CommandTimeout = this._commandTimeOut;
                dbn.AddInParameter(dbct, "@SubClientcode", DbType.String, saveNotification.SubClientCode);
                dbn.AddInParameter(dbct, "@Action", DbType.String, saveNotification.CloseAction);
                dbn.AddInParameter(dbct, "@ClosingDate", DbType.DateTime, saveNotification.ClosingDate);
                dbn.AddInParameter(dbct, "@Createdby", DbType.String, saveNotification.Createdby);
                dbn.AddInParameter(dbct, "@RoleId", DbType.Int32, saveNotification.RoleId);
                dbn.AddInParameter(dbct, "@Remarks", DbType.String, saveNotification.CloseRemarks);
                dbn.AddInParameter(dbct, "@Status", DbType.String, saveNotification.CloseStatus);

                // The output parameter must be registered before ExecuteNonQuery so its value can
                // be read once the command has run. It is declared as a string of size 100.
                dbn.AddOutParameter(dbct, "@Notificationsuccess", DbType.String, 100);
                dbn.ExecuteNonQuery(dbct);
                var msg = dbn.GetParameterValue(dbct, "@Notificationsuccess");
                // The success literal "Notified" and any other message both come back as the
                // output text, so callers tell success apart by comparing against "Notified".
                if (msg.ToString() == "Notified")
                {
                    strRetMessage = "Notified";
                }
                else
                {
                    strRetMessage = msg.ToString();
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return strRetMessage;
        }

        public UserOperation GetUserOperationforRole(int Roleid)
        {
            UserOperation objUserOperation = new UserOperation();
            List<string> lstOperations = new List<string>();
            try
            {
                string querydata = @"Select UserOperationCode from UserOperation U
                        inner join RolePermission R on U.UserOperationID=R.UserOperationID
                        where  UserRoleID=@Roleid";

                lstOperations = dapperConnection.Query<string>(querydata, new { Roleid }).ToList();

                foreach (var s in lstOperations)
                {
                }
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetAllWorkFlowLevels");
                throw ex;
            }
            return objUserOperation;
        }

        #endregion

        #region Controller Centrall Day book

        /// <summary>
        /// Approval statuses from spGetApprovalStatusother, filtered by check type, ROID and cost
        /// centre code. The four methods below call the same procedure with only CheckType and ROID
        /// and differ only in their log label.
        /// </summary>
        public List<Approvalstatus> GetStatuslistother(string CheckType, int ROID, string CCCode)
        {
            List<Approvalstatus> objApprovalstatuss = new List<Approvalstatus>();
            try
            {
                string spName = "spGetApprovalStatusother";
                objApprovalstatuss = dapperConnection.Query<Approvalstatus>(spName,
                    new { CheckType = @CheckType, ROID = @ROID, CCCode = @CCCode },
                    commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetStatuslistother");
                throw ex;
            }
            return objApprovalstatuss;
        }

        /// <summary>
        /// Dapper sends only the properties of the anonymous object, so CCCode is not passed here
        /// as it is in GetStatuslistother.
        /// </summary>
        public List<Approvalstatus> GetapprstatusDCA(string CheckType, int ROID)
        {
            List<Approvalstatus> objApprovalstatuss = new List<Approvalstatus>();
            try
            {
                string spName = "spGetApprovalStatusother";
                objApprovalstatuss = dapperConnection.Query<Approvalstatus>(spName,
                    new { CheckType = @CheckType, ROID = @ROID },
                    commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetapprstatusDCA");
                throw ex;
            }
            return objApprovalstatuss;
        }

        public List<Approvalstatus> GetapprstatusSDCA(string CheckType, int ROID)
        {
            List<Approvalstatus> objApprovalstatuss = new List<Approvalstatus>();
            try
            {
                string spName = "spGetApprovalStatusother";
                objApprovalstatuss = dapperConnection.Query<Approvalstatus>(spName,
                    new { CheckType = @CheckType, ROID = @ROID },
                    commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetapprstatusSDCA");
                throw ex;
            }
            return objApprovalstatuss;
        }

        public List<Approvalstatus> GetapprstatusIT(string CheckType, int ROID)
        {
            List<Approvalstatus> objApprovalstatuss = new List<Approvalstatus>();
            try
            {
                string spName = "spGetApprovalStatusother";
                objApprovalstatuss = dapperConnection.Query<Approvalstatus>(spName,
                    new { CheckType = @CheckType, ROID = @ROID },
                    commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetapprstatusIT");
                throw ex;
            }
            return objApprovalstatuss;
        }

        public List<Approvalstatus> GetapprstatusBANK(string CheckType, int ROID)
        {
            List<Approvalstatus> objApprovalstatuss = new List<Approvalstatus>();
            try
            {
                string spName = "spGetApprovalStatusother";
                objApprovalstatuss = dapperConnection.Query<Approvalstatus>(spName,
                    new { CheckType = @CheckType, ROID = @ROID },
                    commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetapprstatusBANK");
                throw ex;
            }
            return objApprovalstatuss;
        }

        /// <summary>
        /// Adds one central day book transfer through spSaveCentralDayBook with Action "Add". It
        /// returns "Successfull", spelled as the procedure sets it, or the procedure's other
        /// message unchanged.
        /// </summary>
        public string Savecentraldaybook(CentralDayBook cdb)
        {
            string response = "";
            try
            {

                Database dbn = this._namedDb;
                DbCommand dbct = dbn.GetStoredProcCommand("spSaveCentralDayBook");
                dbct.CommandTimeout = this._commandTimeOut;
                dbn.AddInParameter(dbct, "@Rowid", DbType.String, cdb.Rowid);
                dbn.AddInParameter(dbct, "@Transferdate", DbType.DateTime, cdb.TransferDate);
                dbn.AddInParameter(dbct, "@TransferType", DbType.String, cdb.TransferType);
                // The BankId parameter is filled from Bankname and CCCode from CostCenter, so
                // those properties must carry the values the procedure expects under these
                // parameter names.
                dbn.AddInParameter(dbct, "@BankId", DbType.String, cdb.Bankname);
                dbn.AddInParameter(dbct, "@CCCode", DbType.String, cdb.CostCenter);
                dbn.AddInParameter(dbct, "@Description", DbType.String, cdb.Remarks);
                // Amount is bound with DbType.String, so it reaches the procedure as text rather
                // than a numeric type.
                dbn.AddInParameter(dbct, "@Amount", DbType.String, cdb.Amount);
                dbn.AddInParameter(dbct, "@Roleid", DbType.Int32, cdb.RoleID);
                dbn.AddInParameter(dbct, "@CreatedBy", DbType.String, cdb.Createdby);
                // This Action value is the only input that differs from UpdateCentralDaybookData,
                // which sends the same parameters with "Update".
                dbn.AddInParameter(dbct, "@Action", DbType.String, "Add");

                // The status output is declared as a string of size 200 and read back by name
                // after ExecuteNonQuery.
                dbn.AddOutParameter(dbct, "@AddCDBStatus", DbType.String, 200);
                dbn.ExecuteNonQuery(dbct);
                var msg = dbn.GetParameterValue(dbct, "@AddCDBStatus");
                if (msg.ToString() == "Successfull")
                {
                    response = "Successfull";
                }
                else
                {
                    response = msg.ToString();
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return response;
        }

        /// <summary>
        /// Central cash figures from spGetCentralcashDetails. Passing null as the parameter object
        /// sends no parameters.
        /// </summary>
        public List<centraldaybookamounts> GetCashAmounts()
        {
            List<centraldaybookamounts> Cashamounts = new List<centraldaybookamounts>();
            try
            {
                string spName = "spGetCentralcashDetails";
                Cashamounts = dapperConnection.Query<centraldaybookamounts>(spName, null,
                    commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetCashAmounts");
                throw ex;
            }
            return Cashamounts;
        }

        /// <summary>
        /// Day-limit configuration rows for one cost centre code, passed to the procedure as
        /// CCCode.
        /// </summary>
        public List<CostCenterDayLimitConfig> GetCClimitAmount(string code)
        {
            List<CostCenterDayLimitConfig> CClimitamounts = new List<CostCenterDayLimitConfig>();
            try
            {
                string spName = "spGetCCCodeDayLimitAmount";
                CClimitamounts = dapperConnection.Query<CostCenterDayLimitConfig>(spName,
                    new { CCCode = @code },
                    commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetCashAmounts");
                throw ex;
            }
            return CClimitamounts;
        }

        /// <summary>
        /// spGetcentraldaybookgrid serves both grid lookups. This one filters by role and sends
        /// Rowid as an empty string, while GetVerificationcdbbyid sends the row id and leaves
        /// RoleId empty.
        /// </summary>
        public List<CentralDayBook> GetVerificationcdbDetails(String RoleId)
        {
            List<CentralDayBook> lcentraldaybook = new List<CentralDayBook>();
            try
            {
                string spName = "spGetcentraldaybookgrid";
                lcentraldaybook = dapperConnection.Query<CentralDayBook>(spName,
                    new { RoleId = @RoleId, Rowid = "" },
                    commandType: CommandType.StoredProcedure).
                    ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationcdbDetails");
                throw ex;
            }
            return lcentraldaybook;
        }

        public List<CentralDayBook> GetVerificationcdbbyid(String Rowid)
        {
            List<CentralDayBook> lcentraldaybook = new List<CentralDayBook>();
            try
            {
                string spName = "spGetcentraldaybookgrid";
                // new { @Rowid } creates an anonymous property named Rowid from the argument, so
                // the procedure receives it under that name.
                lcentraldaybook = dapperConnection.Query<CentralDayBook>(spName,
                    new { @Rowid, RoleId = "" },
                    commandType: CommandType.StoredProcedure).
                    ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationcdbbyid");
                throw ex;
            }
            return lcentraldaybook;
        }

        /// <summary>
        /// Records an approval decision on one day book row through spVerifyCentraldaybook.
        /// Appstatus goes in as the action and Remarks as the approval remarks, and the method
        /// returns "Submitted" or the procedure's other message.
        /// </summary>
        public string Verifycdb(CentralDayBook cdb)
        {
            string response = "";
            try
            {

                Database dbn = this._namedDb;
                DbCommand dbct = dbn.GetStoredProcCommand("spVerifyCentraldaybook");
                dbct.CommandTimeout = this._commandTimeOut;
                dbn.AddInParameter(dbct, "@Rid", DbType.String, cdb.Rowid);
                dbn.AddInParameter(dbct, "@AprovalRemarks", DbType.String, cdb.Remarks);
                dbn.AddInParameter(dbct, "@Action", DbType.String, cdb.Appstatus);
                // RoleId is bound with DbType.String here, while the save and update calls bind
                // Roleid as Int32.
                dbn.AddInParameter(dbct, "@RoleId", DbType.String, cdb.RoleID);
                dbn.AddInParameter(dbct, "@Createdby", DbType.String, cdb.Createdby);
                dbn.AddOutParameter(dbct, "@CDBresult", DbType.String, 500);
                dbn.ExecuteNonQuery(dbct);
                var msg = dbn.GetParameterValue(dbct, "@CDBresult");
                if (msg.ToString() == "Submitted")
                {
                    response = "Submitted";
                }
                else
                {
                    response = msg.ToString();
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return response;
        }

        /// <summary>
        /// QuerySingle throws if the procedure returns no row or more than one. An unknown Rowid
        /// therefore surfaces as a logged and rethrown exception rather than an empty object.
        /// </summary>
        public CentralDayBook GetReturnCentraldaybookbyId(String Rowid)
        {
            CentralDayBook objcentraldaybook = new CentralDayBook();
            try
            {
                string spName = "spGetCentralcashDetailsUpdate";
                objcentraldaybook = dapperConnection.QuerySingle<CentralDayBook>(spName,
                    new { Rowid = @Rowid },
                    commandType: CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetReturnCentraldaybookbyId");
                throw ex;
            }
            return objcentraldaybook;
        }

        /// <summary>
        /// Updates an existing row through spSaveCentralDayBook. It uses the same parameter set as
        /// Savecentraldaybook with Action "Update", and Rowid identifies the row.
        /// </summary>
        public string UpdateCentralDaybookData(CentralDayBook cdb)
        {
            string response = "";
            try
            {

                Database dbn = this._namedDb;
                DbCommand dbct = dbn.GetStoredProcCommand("spSaveCentralDayBook");
                dbct.CommandTimeout = this._commandTimeOut;
                dbn.AddInParameter(dbct, "@Rowid", DbType.String, cdb.Rowid);
                dbn.AddInParameter(dbct, "@Transferdate", DbType.DateTime, cdb.TransferDate);
                dbn.AddInParameter(dbct, "@TransferType", DbType.String, cdb.TransferType);
                dbn.AddInParameter(dbct, "@BankId", DbType.String, cdb.Bankname);
                dbn.AddInParameter(dbct, "@CCCode", DbType.String, cdb.CostCenter);
                dbn.AddInParameter(dbct, "@Description", DbType.String, cdb.Remarks);
                dbn.AddInParameter(dbct, "@Amount", DbType.String, cdb.Amount);
                dbn.AddInParameter(dbct, "@Roleid", DbType.Int32, cdb.RoleID);
                dbn.AddInParameter(dbct, "@CreatedBy", DbType.String, cdb.Createdby);
                dbn.AddInParameter(dbct, "@Action", DbType.String, "Update");

                dbn.AddOutParameter(dbct, "@AddCDBStatus", DbType.String, 200);
                dbn.ExecuteNonQuery(dbct);
                var msg = dbn.GetParameterValue(dbct, "@AddCDBStatus");
                if (msg.ToString() == "Successfull")
                {
                    response = "Successfull";
                }
                else
                {
                    response = msg.ToString();
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return response;
        }

        #endregion

        /// <summary>
        /// Looks up a name for a code of the given type through spGetNamebyCode.
        /// QuerySingleOrDefault returns null when no row comes back, so the result can be null
        /// despite the initial new object, and more than one row throws.
        /// </summary>
        public NamebyCode GetNamebyCode(string Code, string Type)
        {
            NamebyCode objNamebyCode = new NamebyCode();
            try
            {
                string spName = "spGetNamebyCode";

                objNamebyCode = dapperConnection.QuerySingleOrDefault<NamebyCode>(spName,
                    new { Code, Type }, commandType: CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetDCAForCleintInvDeduction");
                throw ex;
            }
            return objNamebyCode;
        }

        /// <summary>
        /// Closing details for a role and type from spGetCloseDetailsbyRoleid, mapped onto ITCode
        /// rows.
        /// </summary>
        public List<ITCode> GetCloseITDetailsbyRoleid(Int32 Roleid, string Type)
        {
            List<ITCode> lCCdayann = new List<ITCode>();
            try
            {
                
                string spName = "spGetCloseDetailsbyRoleid";
               
                lCCdayann = dapperConnection.Query<ITCode>(spName,
                    new { Roleid = @Roleid , Type = @Type},
                    commandType: CommandType.StoredProcedure).
                    ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetCloseITDetailsbyRoleid");
                throw ex;
            }
            return lCCdayann;
        }

        /// <summary>
        /// All closing data from the procedure GetClosingDataForAll. The empty anonymous object
        /// sends no parameters.
        /// </summary>
        public List<ClosingDetailsForAll> GetClosingDetailsForAll()
        {
            var ListClosingDetail = new List<ClosingDetailsForAll>();
            try
            {

                string spName = "GetClosingDataForAll";


                ListClosingDetail = dapperConnection.Query<ClosingDetailsForAll>(spName, new { },
                    commandType: CommandType.StoredProcedure).
                    ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "ClosingDetailsForAll");
                throw ex;
            }
            return ListClosingDetail;
        }

        /// <summary>
        /// Calls the same procedure as GetCloseITDetailsbyRoleid but adds a UID parameter and maps
        /// the rows onto AddCostCenter. The rows this call returns may therefore differ from the
        /// two-parameter call.
        /// </summary>
        public List<AddCostCenter> GetCloseCCDetailsbyRoleid(Int32 Roleid, string Type, string UID)
        {
            List<AddCostCenter> lCCdayann = new List<AddCostCenter>();
            try
            {
                
                string spName = "spGetCloseDetailsbyRoleid";

                lCCdayann = dapperConnection.Query<AddCostCenter>(spName,
                    new { Roleid = @Roleid, Type = @Type, UID = @UID },
                    commandType: CommandType.StoredProcedure).
                    ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetCloseITDetailsbyRoleid");
                throw ex;
            }
            return lCCdayann;
        }


    }
}
