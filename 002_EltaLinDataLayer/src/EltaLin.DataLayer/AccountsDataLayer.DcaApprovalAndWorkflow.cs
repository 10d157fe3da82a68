/*
 * Reads DCA records with their open cost-center types, sends DCA and sub-DCA records and
 * cost-center budgets through approval stored procedures, and reads or rewrites the role-based
 * workflow levels that decide who approves what. Queries that return rows go through the class's
 * dapperConnection, and Dapper maps each row onto an entity type by column alias. Updates that
 * report an outcome go through the Enterprise Library object _namedDb: each one binds input
 * parameters, runs a stored procedure under _commandTimeOut, and reads back a string output
 * parameter. Records are tied to the workflow through WorkFlowLevels: a record's WorkFlowLevelId
 * names a master operation, and GetVerificationSubDCA compares a sub-DCA's Status with the
 * approval level just below the caller's role. No method keeps state between calls, and each
 * builds its own query or command.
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
        #region getDCAbyid
        /// <summary>
        /// Builds a DCAdetails for one DCA. It first reads the DCA's ITCodeID, then picks one of
        /// four SQL texts by Dcatypeid (1 or 2) and by whether that code is set. It maps the single
        /// row to BasicDCAInfo and adds the cost-center types that are still open for the DCA. Any
        /// other Dcatypeid returns the object as constructed, with none of its properties assigned
        /// here.
        /// </summary>
        public DCAdetails GetDcabyId(int DcaId,int Dcatypeid)
        {
            DCAdetails obj = new DCAdetails();
            BasicDCADetails lstBasicDCAdetails = new BasicDCADetails();
            List<DCACostCenter> dCACostCenters = new List<DCACostCenter>();
            // ChkTax holds the DCA's ITCodeID; zero selects the query variants that leave out the
            // IT join and the ITCodeName column.
            int ChkTax = 0;
            string Sqlbuilddca="";

            try
            {
                string str = "select ITCodeID from DCA where DCAID='" + DcaId + "'";
                // Dapper's QuerySingle throws unless exactly one row comes back, so an unknown
                // DcaId fails here, before any branch runs.
                ChkTax = dapperConnection.QuerySingle<int>(str);

                // Type 2 queries also join TypesOfTax and NatureOfTax and return their names; type
                // 1 queries read only DCA and DCAType columns.
                if (Dcatypeid == 2)
                {
                    if(ChkTax!=0)
                    {
                        // With an IT code present, the join on IT adds ITCodeName as the code and
                        // name joined by ' , '. Because every join is an inner join, a DCA whose
                        // tax type, nature of tax or IT row has no match returns no row, and the
                        // QuerySingle below then throws.
                        Sqlbuilddca = "select D.DCAID AS DCAID,\r\n                                                          D.DCACode AS DCACode,\r\n                                                          D.DCAName AS DCAName,\r\n                                                          D.DCATypeID AS DCATypeID,\r\n                                                          DT.DCATypeName AS DCATypeName,\r\n                                                          D.TypeOfTaxID AS TypeOfTaxID,\r\n                                                          T.TypesOfTaxName AS TypeOfTaxName,\r\n                                                          D.NatureOfTaxID AS NatureOfTaxID,\r\n                                                          N.NatureOfTaxName AS NatureOfTaxName,\r\n                                                          D.ITCodeID AS ITCodeID,\r\n                                                          CONCAT(I.IT_Code,' , ',I.IT_Name)AS ITCodeName,\r\n                                                          D.Status AS Status,\r\n                                                          D.DCAStatus DCAStatus,\r\n                                                          D.WorkFlowLevelId as MOID\r\n                                                    From DCA D \r\n                                                    Inner Join DCAType DT ON D.DCATypeID = DT.DCATypeID\r\n                                                    Inner Join TypesOfTax T ON T.TypesOfTaxID = D.TypeOfTaxID\r\n                                                    Inner Join NatureOfTax N ON N.NatureOfTaxID = D.NatureOfTaxID\r\n                                                    Inner Join IT I ON I.IT_ID = D.ITCodeID where D.DCAID='" + DcaId + "'";
                    }

                    else
                    {
                        // Same columns without ITCodeName and without the IT join, so a DCA whose
                        // ITCodeID is 0 still yields a row as long as its type and tax joins
                        // match.
                        Sqlbuilddca = "select D.DCAID AS DCAID,\r\n                                                          D.DCACode AS DCACode,\r\n                                                          D.DCAName AS DCAName,\r\n                                                          D.DCATypeID AS DCATypeID,\r\n                                                          DT.DCATypeName AS DCATypeName,\r\n                                                          D.TypeOfTaxID AS TypeOfTaxID,\r\n                                                          T.TypesOfTaxName AS TypeOfTaxName,\r\n                                                          D.NatureOfTaxID AS NatureOfTaxID,\r\n                                                          N.NatureOfTaxName AS NatureOfTaxName,\r\n                                                          D.ITCodeID AS ITCodeID,                                                         \r\n                                                          D.Status AS Status,\r\n                                                          D.DCAStatus DCAStatus,\r\n                                                          D.WorkFlowLevelId as MOID\r\n                                                    From DCA D \r\n                                                    Inner Join DCAType DT ON D.DCATypeID = DT.DCATypeID\r\n                                                    Inner Join TypesOfTax T ON T.TypesOfTaxID = D.TypeOfTaxID\r\n                                                    Inner Join NatureOfTax N ON N.NatureOfTaxID = D.NatureOfTaxID\r\n                                                    where D.DCAID='" + DcaId + "'";
                    }
                    // WorkFlowLevelId is aliased as MOID so that it fills BasicDCADetails.MOID,
                    // which is later copied to the result.
                    lstBasicDCAdetails = dapperConnection.QuerySingle<BasicDCADetails>(Sqlbuilddca);

                    string Cost;
                    // Only cost-center rows whose status is not Approved, Rejected or Inactive are
                    // listed, each with its type name from CostCenterType.
                    Cost = "Select DC.DCAID,DC.CCTypeID,CT.CostCenterTypeName CostCenterTypeName  from DCACostCenter DC \r\n                                                    inner join CostCenterType CT on DC.CCTypeID=CT.CostCenterTypeID WHERE DC.Status not in ('Approved','Rejected','Inactive') and DC.DCAID='" + DcaId + "'" ?? "";
                    // AsList materialises every matching row; when there are none, CCTypes and
                    // CCTypeNames end up as empty lists rather than null.
                    dCACostCenters = dapperConnection.Query<DCACostCenter>(Cost).AsList();

                    obj.BasicDCAInfo = lstBasicDCAdetails;
                    // CCTypes and CCTypeNames are projected from the same filtered rows in the
                    // same order, so index i in one pairs with index i in the other. For example,
                    // rows (3, 'A') and (5, 'B') give [3, 5] and ['A', 'B'].
                    obj.CCTypes = dCACostCenters.Where(x => x.DCAID == lstBasicDCAdetails.DCAID).Select(x => x.CCTypeID).ToList();
                    obj.CCTypeNames = dCACostCenters.Where(x => x.DCAID == lstBasicDCAdetails.DCAID).Select(x => x.CostCenterTypeName).ToList();
                    // MOID is copied out so callers can reach the workflow master operation
                    // without opening BasicDCAInfo.
                    obj.MOID = lstBasicDCAdetails.MOID;
                }
                    
                else if (Dcatypeid == 1)
                {
                    // Type 1 follows the same steps as type 2 but selects no tax type or
                    // nature-of-tax columns.
                    if (ChkTax != 0)
                    {
                        // IT join variant for type 1; the DCA returns a row only if a matching IT
                        // row exists.
                        Sqlbuilddca = "select D.DCAID AS DCAID,\r\n                                                          D.DCACode AS DCACode,\r\n                                                          D.DCAName AS DCAName,\r\n                                                          D.DCATypeID AS DCATypeID,\r\n                                                          DT.DCATypeName AS DCATypeName,                       \r\n                                                          D.ITCodeID AS ITCodeID,\r\n                                                          CONCAT(I.IT_Code,' , ',I.IT_Name)AS ITCodeName,\r\n                                                          D.Status AS Status,\r\n                                                          D.DCAStatus DCAStatus,\r\n                                                          D.WorkFlowLevelId as MOID\r\n                                                    From DCA D \r\n                                                    Inner Join DCAType DT ON D.DCATypeID = DT.DCATypeID                                                   \r\n                                                    Inner Join IT I ON I.IT_ID = D.ITCodeID\r\n\t\t\t\t\t\t\t\t\t\t\t\t\twhere D.DCAID='" + DcaId + "'";
                    }
                    else
                    {
                        Sqlbuilddca = "select D.DCAID AS DCAID,\r\n                                                          D.DCACode AS DCACode,\r\n                                                          D.DCAName AS DCAName,\r\n                                                          D.DCATypeID AS DCATypeID,\r\n                                                          DT.DCATypeName AS DCATypeName,                       \r\n                                                          D.ITCodeID AS ITCodeID,                                                         \r\n                                                          D.Status AS Status,\r\n                                                          D.DCAStatus DCAStatus,\r\n                                                          D.WorkFlowLevelId as MOID\r\n                                                    From DCA D \r\n                                                    Inner Join DCAType DT ON D.DCATypeID = DT.DCATypeID                                                   \r\n                                                  \r\n\t\t\t\t\t\t\t\t\t\t\t\t\twhere D.DCAID='" + DcaId + "'";

                    }

                
                    // As in the type 2 branch, exactly one row must come back or QuerySingle
                    // throws.
                    lstBasicDCAdetails = dapperConnection.QuerySingle<BasicDCADetails>(Sqlbuilddca);

                    string Cost;
                    // The cost-center filter here is the same as in the type 2 branch.
                    Cost = "Select DC.DCAID,DC.CCTypeID,CT.CostCenterTypeName CostCenterTypeName  from DCACostCenter DC \r\n                                                    inner join CostCenterType CT on DC.CCTypeID=CT.CostCenterTypeID WHERE DC.Status  not in ('Approved','Rejected','Inactive') and  DC.DCAID='" + DcaId + "'";
                    dCACostCenters = dapperConnection.Query<DCACostCenter>(Cost).AsList();
                                      
                    obj.BasicDCAInfo = lstBasicDCAdetails;
                    obj.CCTypes = dCACostCenters.Where(x => x.DCAID == lstBasicDCAdetails.DCAID).Select(x => x.CCTypeID).ToList();
                    obj.CCTypeNames = dCACostCenters.Where(x => x.DCAID == lstBasicDCAdetails.DCAID).Select(x => x.CostCenterTypeName).ToList();
                    obj.MOID = lstBasicDCAdetails.MOID;
                }

            }
            catch (Exception ex)
            {
                // Failures are logged with the _dataLayer prefix and then rethrown, so callers
                // still receive the exception.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetAllDCAs");
                throw ex;
            }
            return obj;
        }
        #endregion

        public string ApproveDCA(AddEditDCA apprDCA)
        {
            string Result = "";
            try
            {
                // The command is built from the procedure name, and its timeout is set from
                // _commandTimeOut before any parameters are bound.
                DbCommand cmd = _namedDb.GetStoredProcCommand("spApproveDCA");
                cmd.CommandTimeout = this._commandTimeOut;
                _namedDb.AddInParameter(cmd, "@DCATypeId", DbType.Int32, apprDCA.DCATypeID);
                // DCACodeID carries the DCA's id into @Dcaid.
                _namedDb.AddInParameter(cmd, "@Dcaid", DbType.Int32, apprDCA.DCACodeID);
                _namedDb.AddInParameter(cmd, "@Dcacode", DbType.String, apprDCA.DCACode);
                _namedDb.AddInParameter(cmd, "@Action", DbType.String, apprDCA.Action);
                _namedDb.AddInParameter(cmd, "@Notes", DbType.String, apprDCA.RemarksNote);
                _namedDb.AddInParameter(cmd, "@Createdby", DbType.String, apprDCA.Createdby);
                _namedDb.AddInParameter(cmd, "@Dcastatus", DbType.String, apprDCA.DCAStatus);
                _namedDb.AddInParameter(cmd, "@Roleid", DbType.Int32, apprDCA.RoleId);
                // The output parameter holds up to 100 characters and is read only after
                // ExecuteNonQuery returns.
                _namedDb.AddOutParameter(cmd, "@ApprovedcaStatus", DbType.String, 100);
                _namedDb.ExecuteNonQuery(cmd);
                String submit = "Submited";
                // Whether or not the reply equals "Submited", Result receives the reply text
                // unchanged.
                if (_namedDb.GetParameterValue(cmd, "@ApprovedcaStatus").ToString() == submit)
                {
                    Result = _namedDb.GetParameterValue(cmd, "@ApprovedcaStatus").ToString();
                }
                else
                {
                    Result = _namedDb.GetParameterValue(cmd, "@ApprovedcaStatus").ToString();
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return Result;
        }

        /// <summary>
        /// Lists sub-DCAs waiting on the given role. These are the ones not yet Approved or
        /// Rejected whose Status equals one less than the role's LevelOfApproval, in the workflow
        /// named by the sub-DCA's WorkFlowLevelId.
        /// </summary>
        public List<SubDCAdetails> GetVerificationSubDCA(string Roleid)
        {
            List<SubDCAdetails> Subdca = new List<SubDCAdetails>();
            try
            {
                string Sqlbuildsubdca;
                
                // Example: if the role is at level 3 for master operation 7, a sub-DCA with
                // WorkFlowLevelId 7 and Status 2 is returned, while one with Status 3 is not.
                // Inner joins drop sub-DCAs that lack a matching DCA or IT row. Roleid is bound as
                // a parameter, not joined into the text.
                Sqlbuildsubdca = @"Select SD.SubDCAID AS SubDCACodeID,
                                                        SD.DCAID AS DCACodeID, 
                                                        D.DCACode AS DCAName, 
                                                        SD.SubDCACode AS SubDCACode, 
                                                        SD.SubDCAName AS SubDCAName, 
                                                        SD.ITCodeID AS ITCodeID, 
                                                       CONCAT(I.IT_Code,',',IT_Name) AS ITCodeDescription,
	                                                    SD.Status Status,
                                                        SD.SubDcaStatus SubDcaStatus,SD.WorkFlowLevelId as MOID
                                                        From SubDCA SD 
                                                        Inner Join DCA D ON SD.DCAID = D.DCAID
                                                        Inner Join IT I ON I.IT_ID = SD.ITCodeID
                                                        Where  SD.Status not in ('Approved','Rejected') and SD.Status in (select LevelOfApproval-1 from WorkFlowLevels where UserRoleID=@Roleid and MasterOperationID=SD.WorkFlowLevelId)";

                // Returns an empty list when nothing is pending for the role.
                Subdca = dapperConnection.Query<SubDCAdetails>(Sqlbuildsubdca, new { Roleid = Roleid }).AsList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationSubDCA");
                throw ex;
            }
            return Subdca;
        }

        public string ApproveSubDCA(SubDCAdetails apprSubDca)
        {
            string Result = "";
            try
            {
                DbCommand cmd = _namedDb.GetStoredProcCommand("spApproveSubDCA");
                cmd.CommandTimeout = this._commandTimeOut;
                _namedDb.AddInParameter(cmd, "@Action", DbType.String, apprSubDca.Action);
                _namedDb.AddInParameter(cmd, "@Notes", DbType.String, apprSubDca.RemarksNote);
                _namedDb.AddInParameter(cmd, "@Createdby", DbType.String, apprSubDca.Createdby);
                _namedDb.AddInParameter(cmd, "@Roleid", DbType.Int32, apprSubDca.RoleId);
                // DCACodeID and SubDCACodeID are the aliases that the verification query gives to
                // DCAID and SubDCAID.
                _namedDb.AddInParameter(cmd, "@Dcaid", DbType.Int32, apprSubDca.DCACodeID);
                _namedDb.AddInParameter(cmd, "@SubDcaId", DbType.Int32, apprSubDca.SubDCACodeID);
                _namedDb.AddInParameter(cmd, "@SdcaStatus", DbType.String, apprSubDca.SubDcaStatus);
                _namedDb.AddOutParameter(cmd, "@ApprovesubdcaStatus", DbType.String, 100);
                _namedDb.ExecuteNonQuery(cmd);
                String submit = "Submited";
                // As in ApproveDCA, the reply text is returned whichever branch runs.
                if (_namedDb.GetParameterValue(cmd, "@ApprovesubdcaStatus").ToString() == submit)
                {
                    Result = _namedDb.GetParameterValue(cmd, "@ApprovesubdcaStatus").ToString();
                }
                else
                {
                    Result = _namedDb.GetParameterValue(cmd, "@ApprovesubdcaStatus").ToString();
                }               
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return Result;
        }

        /// <summary>
        /// Sends a cost-center budget value for a financial year to spUpdateCCBudget. It returns
        /// "Submited" when the procedure reports that, and otherwise the procedure's own reply
        /// text.
        /// </summary>
        public string UpdateCCBudget(AssignCCBudget updateBudget)
        {
            string UpdateCCBudgetstatus = null;
            try
            {
                DbCommand cmd = _namedDb.GetStoredProcCommand("spUpdateCCBudget");
                cmd.CommandTimeout = this._commandTimeOut;
                _namedDb.AddInParameter(cmd, "@CCCode", DbType.String, updateBudget.CostCenter);
                _namedDb.AddInParameter(cmd, "@BudgetValue", DbType.Decimal, updateBudget.Amount);
                _namedDb.AddInParameter(cmd, "@Remarks", DbType.String, updateBudget.Remarks);
                _namedDb.AddInParameter(cmd, "@ModifiedBy", DbType.String, updateBudget.Createdby);
                _namedDb.AddInParameter(cmd, "@Fyear", DbType.String, updateBudget.Year);
                _namedDb.AddInParameter(cmd, "@Roleid", DbType.Int32, updateBudget.RoleId);
                // The procedure's outcome comes back only through this output parameter; no rows
                // are read.
                _namedDb.AddOutParameter(cmd, "@updateCCBudgetStatus", DbType.String, 100);
                _namedDb.ExecuteNonQuery(cmd);

                String submit = "Submited";
                if (_namedDb.GetParameterValue(cmd, "@updateCCBudgetStatus").ToString() == submit)
                {
                    UpdateCCBudgetstatus = "Submited";
                }
                else
                {
                    UpdateCCBudgetstatus = _namedDb.GetParameterValue(cmd, "@updateCCBudgetStatus").ToString();
                }
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "UpdateCCBudget");
                throw ex;
            }
            return UpdateCCBudgetstatus;
        }

        /// <summary>
        /// Sends a budget amendment to spUpdateAmendCC with the new and old amended values, the
        /// budget and amendment ids, the year and the user id. It returns "Updated" on success and
        /// otherwise the procedure's reply.
        /// </summary>
        public string UpdateCCAmendBudget(AmendCCBudget amendCCBudget)
        {
            string Result = null;
            try
            {
                DbCommand cmd = _namedDb.GetStoredProcCommand("spUpdateAmendCC");
                cmd.CommandTimeout = this._commandTimeOut;
                _namedDb.AddInParameter(cmd, "@CCCode", DbType.String, amendCCBudget.CCCode);
                _namedDb.AddInParameter(cmd, "@NewamendedValue", DbType.Decimal, amendCCBudget.AmendedValue);
                _namedDb.AddInParameter(cmd, "@Amendtype", DbType.String, amendCCBudget.AmendmentType);
                _namedDb.AddInParameter(cmd, "@BudgetId", DbType.Int32, amendCCBudget.BudgetId);
                // The old amended value is bound next to the new one, so the procedure receives
                // both sides of the change in one call.
                _namedDb.AddInParameter(cmd, "@Oldamendvalue", DbType.Decimal, amendCCBudget.OldmendedValue);
                _namedDb.AddInParameter(cmd, "@Createdby", DbType.String, amendCCBudget.CreatedBy);
                _namedDb.AddInParameter(cmd, "@Amendid", DbType.Int32, amendCCBudget.CCBudgetAmendmentid);
                _namedDb.AddInParameter(cmd, "@Roleid", DbType.Int32, amendCCBudget.RoleId);
                _namedDb.AddInParameter(cmd, "@FinYear", DbType.String, amendCCBudget.FYYear);
                _namedDb.AddInParameter(cmd, "@UId", DbType.Int32, amendCCBudget.UID);
                _namedDb.AddOutParameter(cmd, "@AmendCCSucess", DbType.String, 100);
                _namedDb.ExecuteNonQuery(cmd);
                // Success is recognised here by "Updated", not by the "Submited" text that
                // ApproveDCA, UpdateCCBudget and UpdateMasterOperaionStatus compare against.
                if (_namedDb.GetParameterValue(cmd, "@AmendCCSucess").ToString() == "Updated")
                {
                    Result = "Updated";
                }
                else
                {
                    Result = _namedDb.GetParameterValue(cmd, "@AmendCCSucess").ToString();
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return Result;
        }

        /// <summary>
        /// Builds one WorkFlowLevels entry for each active master operation that has active
        /// workflow rows. Each entry carries a flag for pending verifications and its approval
        /// chain in level order. Each operation costs two more database calls, so the number of
        /// round trips grows with the number of operations.
        /// </summary>
        public List<WorkFlowLevels> GetAllWorkFlowLevels()
        {
            List<WorkFlowLevels> workFlowLevelList = new List<WorkFlowLevels>();
            List<MasterOperations> Mastercollection = new List<MasterOperations>();
            List<FlowLevel> flowLevels = new List<FlowLevel>();
            List<VerificationPending> objverify = new List<VerificationPending>();
            try
            {
                // DISTINCT collapses the many WorkFlowLevels rows of one operation into a single
                // entry; rows are kept only where both tables have status '1'.
                string querymaster = "  Select distinct MC.MasterOperationID MasterOperationID,MasterOperationDescription from WorkFlowLevels  WFL inner join\r\n                                                     MasterOperation MC on WFL.MasterOperationID=MC.MasterOperationID where WFL.status='1' and mc.status='1'";
                Mastercollection = dapperConnection.Query<MasterOperations>(querymaster).AsList();
                // Entries are added to the result in the order the distinct query returns the
                // operations.
                foreach (var master in Mastercollection)
                {
                    WorkFlowLevels workFlow = new WorkFlowLevels();
                    workFlow.MasterOperationID = master.MasterOperationID;
                    //check verification pending exists for that master id
                    var filterverify = "spCheckVerificationPendingbyMid";
                    // The stored procedure receives the operation id as MID. Any returned row sets
                    // VerificationPendingExist to true, and an empty result sets it to false.
                    objverify = dapperConnection.Query<VerificationPending>(filterverify, new { MID = master.MasterOperationID }, commandType: CommandType.StoredProcedure).ToList();
                    if (objverify.ToList().Count > 0)
                    {
                        workFlow.VerificationPendingExist = true;
                    }
                    else
                    {
                        workFlow.VerificationPendingExist = false;
                    }
                    workFlow.MasterOperationDescription = master.MasterOperationDescription;

                       // The roles for this operation come back sorted by levelofapproval, lowest
                       // first. For example, rows stored at levels 2, 1 and 3 arrive as 1, 2, 3.
                       // Only workflow rows with status '1' are included.
                       string flows = " Select MasterOperationID MasterID,WFL.UserRoleID UserRoleID,UserRoleCode, LevelOfApproval from WorkFlowLevels\r\n                                               WFL inner join UserRole UR  on WFL.UserRoleID=UR.UserRoleID where\r\n                                               MasterOperationID='" + master.MasterOperationID + "' and  WFL.status='1'" + "  order by levelofapproval";
                    flowLevels = dapperConnection.Query<FlowLevel>(flows).AsList();
                    workFlow.lstFlowDetails = flowLevels;
                    workFlowLevelList.Add(workFlow);
                }
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetAllWorkFlowLevels");
                throw ex;
            }
            return workFlowLevelList;
        }

        /// <summary>
        /// Runs spCheckVerificationPendingForRole with the role, master operation and level number.
        /// It returns the procedure's rows, or an empty list when nothing matches.
        /// </summary>
        public List<VerificationPending> GetVerificationPendingForRole(int Roleid,int Masterid,int Levelno)
        {
            List<VerificationPending> VerifyPend = new List<VerificationPending>();
            try
            {
                var query = "spCheckVerificationPendingForRole";
                // The property names of the anonymous object (roleid, MID, levelno) become the
                // names of the procedure's parameters.
                VerifyPend = dapperConnection.Query<VerificationPending>(query, new { roleid = Roleid,MID=Masterid,levelno=Levelno}, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetAllWorkFlowLevels");
                throw ex;
            }
            return VerifyPend;
        }

        /// <summary>
        /// Rewrites the approval chain of one master operation through spUpdateApprovalHierarchy
        /// and returns the procedure's status text.
        /// </summary>
        public string UpdateApprovalHierarchy(BusinessApprovalHierarchy businessApprHier)
        {
            string UpdateApprovalHierarchyStatus = "";
            try
            {
                DbCommand cmd = _namedDb.GetStoredProcCommand("spUpdateApprovalHierarchy");
                cmd.CommandTimeout = this._commandTimeOut;
                _namedDb.AddInParameter(cmd, "@Masteroperationid", DbType.Int32, businessApprHier.MasterID);                
                // Role ids and level ids are sent as two separate strings, one for each list, for
                // the procedure to read.
                _namedDb.AddInParameter(cmd, "@Roleids", DbType.String, businessApprHier.RoleIds);
                _namedDb.AddInParameter(cmd, "@Levels", DbType.String, businessApprHier.LevelIds);
                _namedDb.AddInParameter(cmd, "@Createdby", DbType.String, businessApprHier.Createdby);
                _namedDb.AddOutParameter(cmd, "@ApprovalHierarchyStatus", DbType.String, 100);
                _namedDb.ExecuteNonQuery(cmd);

                String submit = "Updated";
                // The reply is returned whether or not it equals "Updated".
                if (_namedDb.GetParameterValue(cmd, "@ApprovalHierarchyStatus").ToString() == submit)
                {
                    UpdateApprovalHierarchyStatus = _namedDb.GetParameterValue(cmd, "@ApprovalHierarchyStatus").ToString();
                }
                else
                {
                    UpdateApprovalHierarchyStatus = _namedDb.GetParameterValue(cmd, "@ApprovalHierarchyStatus").ToString();
                }
               
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return UpdateApprovalHierarchyStatus;
        }

        /// <summary>
        /// Calls spDeleteroleoperation for one master operation and turns its text reply into a
        /// flag.
        /// </summary>
        public int UpdateMasterOperaionStatus(BusinessApprovalHierarchy businessApproval)
        {
            int Stausupdate = 0;
            try
            {
                DbCommand cmd = _namedDb.GetStoredProcCommand("spDeleteroleoperation");
                cmd.CommandTimeout = this._commandTimeOut;
                _namedDb.AddInParameter(cmd, "@Masteroperationid", DbType.Int32, businessApproval.MasterID);
                _namedDb.AddInParameter(cmd, "@ModifiedBy", DbType.String, businessApproval.Createdby);
                _namedDb.AddOutParameter(cmd, "@DeleteStatus", DbType.String,100);
                _namedDb.ExecuteNonQuery(cmd);
                String submit = "Submited";
                // A reply of "Submited" gives 1, and any other text, such as "Failed", gives 0.
                if (_namedDb.GetParameterValue(cmd, "@DeleteStatus").ToString() == submit)
                {
                    Stausupdate = 1;
                }
                else
                {
                    Stausupdate = 0;
                }
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "UpdateMasterOperaionStatus");
                throw ex;
            }
            return Stausupdate;
        }

    }
}
