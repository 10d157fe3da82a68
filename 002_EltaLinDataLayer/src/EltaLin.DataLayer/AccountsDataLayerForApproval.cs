/*
 * Reads records awaiting workflow approval and submits approval decisions for IT codes,
 * cost-center budgets, cost-center budget amendments and DCA budgets. Reads go through Dapper on
 * dapperConnection, as inline SQL or as stored procedures. Each approve method builds an
 * Enterprise Library stored-procedure command on _namedDb with _commandTimeOut and returns the
 * text of its output parameter. The inline pending-list queries share one filter: a row appears
 * only when its Status is neither Approved nor Rejected and equals one less than the
 * LevelOfApproval that WorkFlowLevels gives the caller's role for the row's WorkFlowLevelId. A
 * caller lists pending items, loads one by id, then approves it; read failures are logged through
 * _logHelper and rethrown, while approve failures are rethrown without logging.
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
        /// Returns the IT codes that the given role can act on next. Status holds the number of the
        /// last level reached. For example, if a WorkFlowLevels row gives this role LevelOfApproval
        /// 3 for the code's WorkFlowLevelId, only codes whose Status is 2 are listed. Codes at
        /// Approved or Rejected are excluded, and an empty list comes back when nothing is pending.
        /// </summary>
        public List<ITCode> GetApprovalItCodes(string Roleid)
        {

            List<ITCode> apprCodes = new List<ITCode>();

            try
            {
                // The join to NatureOfGroup is an inner join, so an IT row whose NatureGroupId has
                // no match is not listed at all.
                string strObj = @"Select IT_ID as Itid,IT_Code as ItCode,IT_Name ItName,NatureGroupName,i.Status Status,
                                       ITStatus from IT i join NatureOfGroup ng 
                                      on i.NatureGroupId=ng.NatureGroupId where i.Status not in('Approved','Rejected') and i.status in (select LevelOfApproval-1 from WorkFlowLevels where UserRoleID=@Roleid and MasterOperationID=I.WorkFlowLevelId)";

                // Roleid is bound as a Dapper parameter rather than concatenated into the SQL
                // text, and Query yields an empty list rather than null when no row matches.
                apprCodes = dapperConnection.Query<ITCode>(strObj, new { @Roleid = Roleid }).AsList();

                return apprCodes;
            }
            catch (Exception ex)
            {
                // The exception is recorded under the method name appended to _dataLayer, then
                // passed on to the caller.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetApprovalItCodes");
                throw ex;
            }
        }

        /// <summary>
        /// Loads one IT code with its nature group, group and sub-group names, plus WorkFlowLevelId
        /// exposed as MOID for use in the later approval step.
        /// </summary>
        public ITCode GetApprovalItCodeDetailsbyId(int id)
        {
            ITCode itCode = new ITCode();

            try
            {
                // NatureOfGroup and MasterGroups are inner joins, so a missing group row removes
                // the IT code from the result. The sub-group name comes from a correlated subquery
                // and is null when SubGroupId has no match.
                string strObj = @"Select IT_ID as Itid,IT_Code as ItCode,IT_Name ItName,NatureGroupName,i.NatureGroupId NatureGroupId,i.Status Status,ITStatus,i.WorkFlowLevelId as MOID,
                                    i.GroupId GroupId,SubGroupId,GroupName,(Select Name from SubGroup where Id=i.SubGroupId) SubGroupName from IT i   
                                    join  NatureOfGroup ng on i.NatureGroupId=ng.NatureGroupId 
                                    join  MasterGroups m on m.GroupId=i.GroupId
                                    where IT_ID=@id";

                // Dapper's QuerySingle throws when zero or more than one row comes back, so an
                // unknown id ends in the catch block and is logged and rethrown.
                itCode = dapperConnection.QuerySingle<ITCode>(strObj, new { @id = id });

                return itCode;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetApprovalItCodeDetailsbyId");
                throw ex;
            }
        }

        public string ApproveITCode(ITCode apprItcode)
        {
            string appItResult = "";

            try
            {
                Database dbase = _namedDb;
                // Each call builds a fresh command, so parameters from an earlier approval do not
                // carry over.
                DbCommand cmd = dbase.GetStoredProcCommand("spApproveITCode");
                cmd.CommandTimeout = _commandTimeOut;
                dbase.AddInParameter(cmd, "@RoleId", DbType.Int32, apprItcode.RoleId);
                dbase.AddInParameter(cmd, "@Itid", DbType.Int32, apprItcode.Itid);
                dbase.AddInParameter(cmd, "@Action", DbType.String, apprItcode.Action);
                dbase.AddInParameter(cmd, "@Note", DbType.String, apprItcode.RemarksNote);
                dbase.AddInParameter(cmd, "@ItStatus", DbType.String, apprItcode.ITStatus);
                dbase.AddInParameter(cmd, "@Createdby", DbType.String, apprItcode.CreatedBy);
                // The output parameter is sized to 100 characters, which bounds the status text
                // the procedure can hand back.
                dbase.AddOutParameter(cmd, "@ApproveITStatus", DbType.String,100);
                // Output parameter values can be read only after the command has run, which is why
                // the status is read after this call.
                dbase.ExecuteNonQuery(cmd);
                string checkvalue = "Submitted";
                if (dbase.GetParameterValue(cmd, "@ApproveITStatus").ToString() == checkvalue)
                {
                    appItResult = dbase.GetParameterValue(cmd, "@ApproveITStatus").ToString();

                }
                else {
                    appItResult = dbase.GetParameterValue(cmd, "@ApproveITStatus").ToString();
                }
                
            }
            catch (Exception ex)
            {
                // Failures from the procedure or the connection are rethrown here without a log
                // entry.
                throw ex;
            }
            return appItResult;
        }
        /// <summary>
        /// Lists cost-center budgets pending the given role's approval, using the same
        /// previous-level status filter and only approved cost centers. For RoleId exactly "108",
        /// the query also keeps only budgets whose CCCode is linked to UID in UserCostCenters.
        /// Every other role id sees budgets for all approved cost centers, and UID has no effect
        /// for them.
        /// </summary>
        public List<AssignCCBudget> GetVerificationCCBudget(string RoleId, string UID)
        {
            List<AssignCCBudget> lstassignccBudet = new List<AssignCCBudget>();
            try
            {
                string strobj="";
                if (RoleId !="108")
                {
                    // BudgetValue is cast to DECIMAL(18,2) so amounts carry two decimal places.
                    // DATE_FORMAT renders the creation date as day, abbreviated month name and
                    // four-digit year, with the spaces replaced by hyphens, so the client receives
                    // display text rather than a date value.
                    strobj = @"Select CCBudgetId Budgetid,CC_Id,CC_Code CostCenter,CC_Name,CC_Type CCType,CC_SubType SubType,
                                                CAST(BudgetValue AS DECIMAL(18,2)) Amount,
                                                REPLACE(DATE_FORMAT(BudgetCreationDate,'%d %b %Y'), ' ', '-') as BudgetCreationDate,CB.Remarks Remarks,
                                                FYyear Year,CB.Status Status
                                                from ccBudget CB inner join Cost_Center CC
                                                on CB.CCCode=CC.CC_Code where CC.Status='Approved'and CB.status not in ('Approved','Rejected') and CB.status in (select LevelOfApproval-1 from WorkFlowLevels where UserRoleID=@RoleId and MasterOperationID=CB.WorkFlowLevelId)";
                }
                else
                {
                    strobj = @"Select CCBudgetId Budgetid,CC_Id,CC_Code CostCenter,CC_Name,CC_Type CCType,CC_SubType SubType,
                                                CAST(BudgetValue AS DECIMAL(18,2)) Amount,
                                                REPLACE(DATE_FORMAT(BudgetCreationDate,'%d %b %Y'), ' ', '-') as BudgetCreationDate,CB.Remarks Remarks,
                                                FYyear Year,CB.Status Status
                                                from ccBudget CB inner join Cost_Center CC
                                                on CB.CCCode=CC.CC_Code where CC.Status='Approved'and CB.status not in ('Approved','Rejected') and CB.status in (select LevelOfApproval-1 from WorkFlowLevels where UserRoleID=@RoleId and MasterOperationID=CB.WorkFlowLevelId) and CB.CCCode in (select CCCode from UserCostCenters where UserId=@UID )";
                }
                    
                // Both parameters are supplied in either branch, but only the "108" query text
                // refers to @UID.
                lstassignccBudet = dapperConnection.Query<AssignCCBudget>(strobj, new { @RoleId = RoleId, @UID = UID }).AsList();

                return lstassignccBudet;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationCCBudget");
                throw ex;
            }
        }
        /// <summary>
        /// Loads a single budget by CCBudgetId for the detail view, including WorkFlowLevelId as
        /// MOID. The creation date is returned twice, as BudgetCreationDate and as
        /// ReturnCreatedate, both in the same hyphenated text form.
        /// </summary>
        public AssignCCBudget GetCCBudgetbyId(int Budgetid)
        {
            AssignCCBudget assignCC = new AssignCCBudget();
            try
            {
                string strObj = @"Select CCBudgetId Budgetid,CC_Id,CC_Code CostCenter,CC_Name,CC_Type CCType,CC_SubType SubType,
                                                CAST(BudgetValue AS DECIMAL(18,2)) Amount,
                                                REPLACE(DATE_FORMAT(BudgetCreationDate,'%d %b %Y'), ' ', '-') as BudgetCreationDate,CB.Remarks Remarks,
                                                FYyear Year,CB.Status Status,cb.WorkFlowLevelId as MOID,
                                                REPLACE(DATE_FORMAT(BudgetCreationDate,'%d %b %Y'), ' ', '-') as ReturnCreatedate
                                                from ccBudget CB inner join Cost_Center CC
                                                on CB.CCCode=CC.CC_Code where CC.status='Approved' and CB.CCBudgetId=@Budgetid";

                // The row must exist and its cost center must be Approved; otherwise QuerySingle
                // finds no row and throws, and the exception is logged and rethrown.
                assignCC = dapperConnection.QuerySingle<AssignCCBudget>(strObj, new { @Budgetid = Budgetid });

                return assignCC;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationCCBudget");
                throw ex;
            }
        }
        /// <summary>
        /// Returns the budget with this id only while its Status is the literal '1' and its cost
        /// center is Approved, with value and balance rounded to two decimals. Any other status
        /// gives an empty list rather than an error, because Query is used here instead of
        /// QuerySingle.
        /// </summary>
        public List<CCDetails> GetApprovalCBudgetbyid(int BudgetId )
        {
            List<CCDetails> lstassignccBudet = new List<CCDetails>();
            try
            {
                string strobj = @"Select CCBudgetId,CC_Id,CC_Code,CC_Name,CC_Type,CAST(cb.BudgetValue AS DECIMAL(18,2)) as BudgetValue,CAST(cb.BalanceBudget AS DECIMAL(18,2)) as BalanceBudget,
                                             REPLACE(DATE_FORMAT(cb.CreatedDate,'%d %b %Y'), ' ', '-') as CreatedDate from Cost_Center cc join 
                                                CCBudget cb on cc.CC_Code=cb.CCCode where CC.Status='Approved' and cb.Status='1' and CCBudgetId=@BudgetId";
                lstassignccBudet = dapperConnection.Query<CCDetails>(strobj, new { @BudgetId = BudgetId }).AsList();

                return lstassignccBudet;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetCCDetails");
                throw ex;
            }
        }
        public string ApproveCostCenterBudget(AssignCCBudget apprccBudget)
        {
            string appCCBudgetResult = "";
            try
            {
                Database dbase = _namedDb;
                DbCommand cmd = dbase.GetStoredProcCommand("spApproveCCBudget");
                cmd.CommandTimeout = _commandTimeOut;
                dbase.AddInParameter(cmd, "@CCCode", DbType.String, apprccBudget.CostCenter);
                dbase.AddInParameter(cmd, "@Action", DbType.String, apprccBudget.Action);
                dbase.AddInParameter(cmd, "@Notes", DbType.String, apprccBudget.ApprovalNote);
                dbase.AddInParameter(cmd, "@Createdby", DbType.String, apprccBudget.Createdby);
                dbase.AddInParameter(cmd, "@Fyear", DbType.String, apprccBudget.Year);
                // RoleId is sent as a string while UID is bound as Int32, so UID must convert to
                // an integer when the command runs.
                dbase.AddInParameter(cmd,"@Roleid",DbType.String,apprccBudget.RoleId);
                dbase.AddInParameter(cmd, "@UId", DbType.Int32, apprccBudget.UID);
                dbase.AddOutParameter(cmd, "@ApproveccBudgetStatus", DbType.String, 100);
                dbase.ExecuteNonQuery(cmd);
                string checkvalue = "Submited";
                if (dbase.GetParameterValue(cmd, "@ApproveccBudgetStatus").ToString() == checkvalue)
                {
                    appCCBudgetResult = dbase.GetParameterValue(cmd, "@ApproveccBudgetStatus").ToString();

                }
                else
                {
                    appCCBudgetResult = dbase.GetParameterValue(cmd, "@ApproveccBudgetStatus").ToString();
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return appCCBudgetResult;
        }
        /// <summary>
        /// Lists budget amendments pending the given role's approval, with the same previous-level
        /// status filter and the same "108" rule as GetVerificationCCBudget. Only for that role id
        /// are rows limited to cost centers assigned to UID in UserCostCenters. Amounts are rounded
        /// to two decimals and the amendment date is formatted as hyphenated text.
        /// </summary>
        public List<AmendCCBudget> GetApprovalCCAmendBudgetCDetails(string RoleId, string UID)
        {
            List<AmendCCBudget> lstassignccAmendBudet = new List<AmendCCBudget>();
            try
            {
                string strobj ="";
                
                // This is an exact, case-sensitive string comparison, so only the literal "108"
                // selects the per-user query.
                if (RoleId != "108")
                {
                    strobj = @"Select CCBudgetAmendmentid,cba.CCCode as CCCode,CAST(AmendedValue AS DECIMAL(18,2)) AmendedValue,AmendmentType,
                                                REPLACE(DATE_FORMAT(AmendmentDate,'%d %b %Y'), ' ', '-') AmendmentDate,
                                                cba.FYYear FYYear,cc.CC_Name as CCName,cba.Status Status,cba.WorkFlowLevelId as MOID from CCBudgetAmendment cba 
                                                inner join Cost_Center cc on cba.CCCode=cc.CC_Code
                                                where cc.status='Approved' and cba.Status not in ('Rejected','Approved') and cba.Status in (select LevelOfApproval-1 from WorkFlowLevels where UserRoleID=@RoleId and MasterOperationID=cba.WorkFlowLevelId)";


                }
                else {
                    strobj = @"Select CCBudgetAmendmentid,cba.CCCode as CCCode,CAST(AmendedValue AS DECIMAL(18,2)) AmendedValue,AmendmentType,
                                                REPLACE(DATE_FORMAT(AmendmentDate,'%d %b %Y'), ' ', '-') AmendmentDate,
                                                cba.FYYear FYYear,cc.CC_Name as CCName,cba.Status Status,cba.WorkFlowLevelId as MOID from CCBudgetAmendment cba 
                                                inner join Cost_Center cc on cba.CCCode=cc.CC_Code
                                                where cc.status='Approved' and cba.Status not in ('Rejected','Approved') and cba.Status in (select LevelOfApproval-1 from WorkFlowLevels where UserRoleID=@RoleId and MasterOperationID=cba.WorkFlowLevelId) and cba.CCCode in (select CCCode from UserCostCenters where UserId=@UID )";
                }
                lstassignccAmendBudet = dapperConnection.Query<AmendCCBudget>(strobj, new { @RoleId = RoleId, @UID = UID }).AsList();

                return lstassignccAmendBudet;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetApprovalCCAmendBudgetCDetails");
                throw ex;
            }
        }
        /// <summary>
        /// Loads one amendment through the spGetCCAmendDetails procedure, passing both the
        /// amendment id and its type. The procedure must yield exactly one row, or QuerySingle
        /// throws.
        /// </summary>
        public AmendCCBudget GetApprovalCCAmendBudgetById(int AmendId,string AmendType)
        {
            AmendCCBudget lstassignccAmendBudet = new AmendCCBudget();
            try
            {
                string strobj = @"spGetCCAmendDetails";


                // The two null arguments leave the transaction and the timeout at Dapper's
                // defaults. The final argument makes Dapper run strobj as a procedure name rather
                // than as SQL text.
                lstassignccAmendBudet = dapperConnection.QuerySingle<AmendCCBudget>(strobj, new { @AmendId = AmendId,@AmendType=AmendType}, null, null, System.Data.CommandType.StoredProcedure);

                return lstassignccAmendBudet;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetApprovalCCAmendBudgetCDetails");
                throw ex;
            }
        }

        public string ApproveCostCenterBudgetAmend(AmendCCBudget apprccAmend)
        {
            string appCCBudgetResult = "";
            try
            {
                Database dbase = _namedDb;
                DbCommand cmd = dbase.GetStoredProcCommand("spApproveCCBudgetAmend");
                cmd.CommandTimeout = _commandTimeOut;
                // BudgetId and AmendedValue are both sent as strings, which leaves their
                // conversion to numbers to the procedure.
                dbase.AddInParameter(cmd, "@Ccbudgetid", DbType.String, apprccAmend.BudgetId);
                dbase.AddInParameter(cmd, "@Ccamendbudgetid", DbType.Int32, apprccAmend.CCBudgetAmendmentid);
                dbase.AddInParameter(cmd, "@CCCode", DbType.String, apprccAmend.CCCode);
                dbase.AddInParameter(cmd, "@Note", DbType.String, apprccAmend.ApprovalNote);
                dbase.AddInParameter(cmd, "@Createdby", DbType.String, apprccAmend.CreatedBy);
                dbase.AddInParameter(cmd, "@Verificationtype", DbType.String, apprccAmend.VerificationType);
                dbase.AddInParameter(cmd, "@AmendType", DbType.String, apprccAmend.AmendmentType);
                dbase.AddInParameter(cmd, "@FinYear", DbType.String, apprccAmend.FYYear);
                dbase.AddInParameter(cmd, "@Amount", DbType.String, apprccAmend.AmendedValue);
                dbase.AddInParameter(cmd, "@Roleid", DbType.Int32, apprccAmend.RoleId);
                dbase.AddInParameter(cmd, "@UId", DbType.Int32, apprccAmend.UID);
                dbase.AddOutParameter(cmd, "@Appramendccresult", DbType.String, 100);
                dbase.ExecuteNonQuery(cmd);
                // The comparison text joins the word Submitted, a plus sign and the cost-center
                // code, so a CCCode of CC01 gives "Submitted+CC01".
                string checkvalue = "Submitted+"+apprccAmend.CCCode;
                if (dbase.GetParameterValue(cmd, "@Appramendccresult").ToString() == checkvalue)
                {
                    appCCBudgetResult = dbase.GetParameterValue(cmd, "@Appramendccresult").ToString();

                }
                else
                {
                    appCCBudgetResult = dbase.GetParameterValue(cmd, "@Appramendccresult").ToString();
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return appCCBudgetResult;
        }
        /// <summary>
        /// Fetches the DCA budget grid for verification from spGetVerificationDCABudgetgrid,
        /// passing the role and user ids as strings. Which rows appear is decided entirely by the
        /// procedure.
        /// </summary>
        public List<CCDetails> GetVerificationDCABudgets(string Roleid,string Uid)
        {
            List<CCDetails> lstbudget = new List<CCDetails>();
            try
            {
                string strObj = "spGetVerificationDCABudgetgrid";
                

                // The true argument makes Dapper buffer every row in memory before ToList copies
                // them into the returned list.
                lstbudget = dapperConnection.Query<CCDetails>(strObj, new {@Roleid=Roleid,@Uid=Uid }, null, true, null, System.Data.CommandType.StoredProcedure).ToList();
                
                
                return lstbudget;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationDCABudgets");
                throw ex;
            }
        }
        /// <summary>
        /// Lists the DCA budget lines of one cost center that await the given role, using the
        /// previous-level status filter against WorkFlowLevels. For CCType "Performing", Year is
        /// ignored and FYyear is not selected, so lines from any year come back. For every other
        /// type, only lines of the given FYyear are listed.
        /// </summary>
        public List<DCABudgetDetails> GetVerifyDCABudgetbyId(string CCCode, string Year,string CCType,int RoleId)
        {
            List<DCABudgetDetails> lstdcabudget = new List<DCABudgetDetails>();
            try
            {
                // The string comparison is exact and case-sensitive, so a value such as
                // "performing" takes the year-filtered branch.
                if (CCType != "Performing")
                {
                    string strObj = @"Select cc_ID,CCCode,DCABudgetId,db.DCACode DCACode,DCAName,db.FYyear FYyear,CAST(DCABudgetValue AS DECIMAL(18,2)) DCABudgetValue,
                                                  REPLACE(DATE_FORMAT(DCABudgetCreationdate,'%d %b %Y'), ' ', '-') DCABudgetCreationdate,Remarks,db.WorkFlowLevelId as MOID from DCABudget db
                                                  inner join DCA dca on dca.DCACode=db.DCACode 
                                                  inner join Cost_Center cc on db.CCCode=cc.CC_Code
                                                  where cc.status='Approved' and CCCode=@CCCode and FYyear=@Year and db.Status not in ('Rejected','Approved') and db.Status in (select LevelOfApproval-1 from WorkFlowLevels where UserRoleID=@RoleId and MasterOperationID=db.WorkFlowLevelId)";

                    lstdcabudget = dapperConnection.Query<DCABudgetDetails>(strObj, new { @CCCode = CCCode, @Year = Year, @RoleId = RoleId }).AsList();
                }
                else {
                    string strObj1 = @"Select cc_ID, CCCode, DCABudgetId, db.DCACode DCACode, DCAName,CAST(DCABudgetValue AS DECIMAL(18,2)) DCABudgetValue,
                                                  REPLACE(DATE_FORMAT(DCABudgetCreationdate,'%d %b %Y'), ' ', '-') DCABudgetCreationdate,Remarks,db.WorkFlowLevelId as MOID from DCABudget db
                                                  inner join DCA dca on dca.DCACode = db.DCACode
                                                  inner join Cost_Center cc on db.CCCode = cc.CC_Code
                                                  where cc.status='Approved' and CCCode = @CCCode and db.Status not in ('Rejected','Approved') and db.Status in (select LevelOfApproval-1 from WorkFlowLevels where UserRoleID=@RoleId and MasterOperationID=db.WorkFlowLevelId) ";
                    lstdcabudget = dapperConnection.Query<DCABudgetDetails>(strObj1, new { @CCCode = CCCode, @RoleId = RoleId }).AsList();
                }
                

                return lstdcabudget;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerifyDCABudgetbyId");
                throw ex;
            }
        }
        /// <summary>
        /// Builds the DCA budget approval form: one cost-center budget header plus the DCA lines of
        /// that cost center whose Status is '0'. As in GetVerifyDCABudgetbyId, a "Performing" cost
        /// center is matched by code alone, without the year.
        /// </summary>
        public AssignDCABudget GetDCABudgetUpdationbyId(string CCCode, string Year, string CCType)
        {
            AssignDCABudget appdca = new AssignDCABudget();
            List<DCABudgetDetails> lstdcabudget = new List<DCABudgetDetails>();
            try
            {
                if (CCType !="Performing")
                {
                    string strObj = @"Select cb.CCCode,CCBudgetId,BudgetValue CCBudget,BalanceBudget CCBudgetBalance,FYyear,ct.CostCenterTypeID CCTypeId,CC_Type CCType
                                                from CCBudget cb
                                                join Cost_Center cc on cc.CC_Code=cb.CCCode
                                                inner join CostCenterType ct on ct.CostCenterTypeName=cc.CC_Type
                                                where cc.status='Approved' and CCCode=@CCCode and FYyear=@Year ";
                    // The header must match exactly one CCBudget row joined to an approved cost
                    // center and to a CostCenterType whose name equals CC_Type. No match, or
                    // several, makes QuerySingle throw.
                    appdca = dapperConnection.QuerySingle<AssignDCABudget>(strObj, new { @CCCode = CCCode, @Year = Year });

                    string strObj1 = @"Select cc_ID,CCCode,DCABudgetId,db.DCACode DCACode,DCAName,db.FYyear FYyear,CAST(DCABudgetValue AS DECIMAL(18,2)) DCABudgetValue,
                                                  REPLACE(DATE_FORMAT(DCABudgetCreationdate,'%d %b %Y'), ' ', '-') DCABudgetCreationdate,Remarks from DCABudget db
                                                  inner join DCA dca on dca.DCACode=db.DCACode 
                                                  inner join Cost_Center cc on db.CCCode=cc.CC_Code
                                                  where cc.status='Approved' and CCCode=@CCCode and FYyear=@Year and db.Status='0'";
                    lstdcabudget = dapperConnection.Query<DCABudgetDetails>(strObj1, new { @CCCode = CCCode, @Year = Year }).AsList();
                    appdca.DCABudgetDetails = lstdcabudget;
                }
                else
                {
                    string strObj = @"Select cb.CCCode,CCBudgetId,BudgetValue CCBudget,BalanceBudget CCBudgetBalance,FYyear,ct.CostCenterTypeID CCTypeId,CC_Type CCType
                                                from CCBudget cb
                                                join Cost_Center cc on cc.CC_Code=cb.CCCode
                                                inner join CostCenterType ct on ct.CostCenterTypeName=cc.CC_Type
                                                  where cc.status='Approved' and CCCode=@CCCode ";
                    // With no year filter, a Performing cost center that has budgets in more than
                    // one year returns several rows, and QuerySingle throws.
                    appdca = dapperConnection.QuerySingle<AssignDCABudget>(strObj, new { @CCCode = CCCode });

                    string strObj1 = @"Select cc_ID, CCCode, DCABudgetId, db.DCACode DCACode, DCAName,CAST(DCABudgetValue AS DECIMAL(18,2)) DCABudgetValue,
                                                  REPLACE(DATE_FORMAT(DCABudgetCreationdate,'%d %b %Y'), ' ', '-') DCABudgetCreationdate,Remarks from DCABudget db
                                                  inner join DCA dca on dca.DCACode = db.DCACode
                                                  inner join Cost_Center cc on db.CCCode = cc.CC_Code
                                                  where cc.status='Approved' and CCCode = @CCCode and db.Status='0' ";
                    lstdcabudget = dapperConnection.Query<DCABudgetDetails>(strObj1, new { @CCCode = CCCode }).AsList();
                    appdca.DCABudgetDetails = lstdcabudget;
                }
                // Copies the Remarks of the first DCA line onto the header and stops. With no
                // lines, Remarks keeps whatever the header query produced.
                foreach (var fr in lstdcabudget)
                {
                    appdca.Remarks = fr.Remarks;
                    break;
                }
                return appdca;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerifyDCABudgetbyId");
                throw ex;
            }
        }
        public string ApproveDCABudget(DCABudgetDetails apprDcaBudget)
        {
            string appDCABudgetResult = "";
            try
            {
                Database dbase = _namedDb;
                DbCommand cmd = dbase.GetStoredProcCommand("spApproveDCABudget");
                cmd.CommandTimeout = _commandTimeOut;
                dbase.AddInParameter(cmd, "@Budgetids", DbType.String, apprDcaBudget.Budgetidlist);
                dbase.AddInParameter(cmd, "@CCCode", DbType.String, apprDcaBudget.CCCode);
                dbase.AddInParameter(cmd, "@Year", DbType.String, apprDcaBudget.FYyear);
                dbase.AddInParameter(cmd, "@Note", DbType.String, apprDcaBudget.ApprovalNote);
                dbase.AddInParameter(cmd, "@Createdby", DbType.String, apprDcaBudget.CreatedBy);
                // RoleId is bound as Int32 here, while the list queries take the role id as a
                // string.
                dbase.AddInParameter(cmd, "@Roleid", DbType.Int32, apprDcaBudget.RoleId);
                dbase.AddInParameter(cmd, "@DcaAmounts", DbType.String, apprDcaBudget.DcaAmounts);
                dbase.AddInParameter(cmd, "@Action", DbType.String, apprDcaBudget.Action);
                dbase.AddOutParameter(cmd, "@ApprDCABudget", DbType.String, 100);
                dbase.ExecuteNonQuery(cmd);
                string checkvalue = "Submited";
                if (dbase.GetParameterValue(cmd, "@ApprDCABudget").ToString() == checkvalue)
                {
                    appDCABudgetResult = dbase.GetParameterValue(cmd, "@ApprDCABudget").ToString();

                }
                else
                {
                    appDCABudgetResult = dbase.GetParameterValue(cmd, "@ApprDCABudget").ToString();
                }

            }
            catch (Exception ex)
            {
                // As in the other approve methods, a failure reaches the caller without being
                // logged.
                throw ex;
            }
            return appDCABudgetResult;
        }
    }
}
