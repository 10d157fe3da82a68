/*
 * Reads and updates approval-workflow data for DCA budget amendments, clients, sub-clients and
 * client purchase orders. Read methods run inline SQL or stored procedures through the class's
 * Dapper connection, and column aliases are chosen so that Dapper fills entity properties by
 * matching names. Write methods build Enterprise Library stored-procedure commands on _namedDb
 * with _commandTimeOut and return what the procedure writes to its output parameter. The
 * pending-list queries show a record to a role only when the record's Status equals the approval
 * level just below that role's level, so callers list pending items, fetch one by its key, then
 * submit an approval action. Read methods log failures through _logHelper before rethrowing, while
 * write methods rethrow without logging.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Dapper;
using System.Data.Common;
using TalvaroTestApplication.Utilities;
using EltaLin.DataLayer.Data_Entities;

namespace EltaLin.DataLayer
{
    public partial class AccountsDataLayer
    {
        #region DCA Budget Amend Verification process
        /// <summary>
        /// Returns one row per cost center that has a DCA budget amendment with Status '1' and
        /// whose cost center is 'Approved', showing that cost center's overall budget and remaining
        /// balance.
        /// </summary>
        public List<CCDetails> GetVerificationDCAAmendBudgets()
        {
            var _result = new List<CCDetails>();
            try
            {
                #region SP
                // The joins to CCBudget and Cost_Center can repeat a cost center once per
                // amendment row, so DISTINCT collapses identical rows; CONVERT to numeric(18,2)
                // rounds both amounts to two decimal places before Dapper maps them.
                var sql = @"Select distinct db.CCCode as cc_Code,cc.CC_Name CC_Name,CONVERT(numeric(18,2),BudgetValue) BudgetValue,CONVERT(numeric(18,2),Balancebudget) Balancebudget from DCABudgetAmendment db
                                              inner join CCBudget cb on cb.CCCode=db.CCCode 
                                              inner join Cost_Center cc on db.CCCode=cc.CC_Code
                                              where db.Status='1' and cc.status='Approved'";
                // With no matching rows Dapper returns an empty list, so callers get an empty list
                // rather than null.
                _result = dapperConnection.Query<CCDetails>(sql).AsList();
                #endregion
            }
            catch (Exception e)
            {
                // The method name is appended to _dataLayer so the log entry identifies where the
                // failure happened; the exception is then rethrown to the caller.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _dataLayer + "GetVerificationDCAAmendBudgets");
                throw e;
            }
            return _result;
        }
        /// <summary>
        /// Gets the DCA amendment grid for a role and user from a stored procedure; the filtering
        /// by role and user is done inside the procedure, not here.
        /// </summary>
        public List<AmendDCABudget> GetVerificationDCAAmends(string Roleid, string Userid)
        {
            var _result = new List<AmendDCABudget>();
            try
            {
                #region SP
                var sp = "spGetAmendDCAsgrid";
                // Dapper turns the anonymous object's property names into the procedure parameters
                // @Roleid and @Userid, so renaming these arguments changes the parameter names
                // sent.
                _result = dapperConnection.Query<AmendDCABudget>(sp, new { Roleid, Userid }, commandType: CommandType.StoredProcedure).ToList();
                #endregion
            }
            catch (Exception e)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _dataLayer + "GetVerificationDCAAmends");
                throw e;
            }
            return _result;

        }
        /// <summary>
        /// Fetches a single DCA amendment record for a cost center, financial year, type and status
        /// through a stored procedure.
        /// </summary>
        public AmendDCABudget GetVerifyDCABudgetAmendbyId(string CCCode, string Fyear, string Ctype, string Status)
        {

            var _result = new AmendDCABudget();
            try
            {
                #region SP
                var sp = "spGetDCAAmendBudgetnew";
                // QuerySingle requires exactly one row; zero rows or more than one raise an
                // exception, which is logged and rethrown, so the empty object created above is
                // never returned on failure.
                _result = dapperConnection.QuerySingle<AmendDCABudget>(sp, new { CCCode, Fyear, Ctype, Status }, commandType: CommandType.StoredProcedure);
                #endregion
            }
            catch (Exception e)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _dataLayer + "GetVerifyDCABudgetAmendbyId");
                throw e;
            }
            return _result;
        }
        /// <summary>
        /// Returns the per-DCA grid rows of a cost center's amendment for a year and status, as
        /// built by the stored procedure.
        /// </summary>
        public List<AmendDCABudgetGrid> GetDCABudgetAmendgrid(string CCCode, string Fyear, string Status)
        {
            var _result = new List<AmendDCABudgetGrid>();
            try
            {
                #region SP
                var sp = "spGetDCABudgetAmendgriddata";
                _result = dapperConnection.Query<AmendDCABudgetGrid>(sp, new { CCCode, Fyear, Status }, commandType: CommandType.StoredProcedure).ToList();
                #endregion
            }
            catch (Exception e)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _dataLayer + "GetDCABudgetAmendgrid");
                throw e;
            }
            return _result;
        }
        /// <summary>
        /// Sends an approval action on a cost center's DCA budget amendment and returns the status
        /// text the procedure writes back.
        /// </summary>
        public string ApproveDCABudgetAmend(AmendDCABudget apprDcaAmend)
        {
            string result = "";
            try
            {
                #region SP
                // Unlike the Dapper reads, the write methods use the Enterprise Library Database
                // wrapper so they can read an output parameter after execution.
                Database db = _namedDb;
                DbCommand dbCommand = db.GetStoredProcCommand("spApproveDCABudgetAmend");
                // Applies the class-wide timeout so long-running approval procedures use the same
                // limit as the other write methods.
                dbCommand.CommandTimeout = _commandTimeOut;
                db.AddInParameter(dbCommand, "@Action", DbType.String, apprDcaAmend.Action);
                db.AddInParameter(dbCommand, "@Note", DbType.String, apprDcaAmend.ApprovalNote);
                db.AddInParameter(dbCommand, "@Createdby", DbType.String, apprDcaAmend.CreatedBy);
                db.AddInParameter(dbCommand, "@RoleId", DbType.Int32, apprDcaAmend.RoleId);

                // The amended amount is sent as a decimal; the procedure receives it together with
                // the cost center, status and year that identify the amendment.
                db.AddInParameter(dbCommand, "@AmendValue", DbType.Decimal, apprDcaAmend.AmendedValue);
                db.AddInParameter(dbCommand, "@CCCode", DbType.String, apprDcaAmend.CCCode);
                db.AddInParameter(dbCommand, "@Status", DbType.String, apprDcaAmend.Status);
                db.AddInParameter(dbCommand, "@Year", DbType.String, apprDcaAmend.FYYear);
                // The procedure reports its outcome in this string output parameter, sized to 100
                // characters.
                db.AddOutParameter(dbCommand, "@ApprDCAAmendBudget", DbType.String, 100);
                // ExecuteNonQuery must run before the output value is read, since the parameter is
                // only filled once the procedure finishes.
                db.ExecuteNonQuery(dbCommand);
                // Both branches return the output text unchanged, so the caller receives
                // "Submited" or whatever other message the procedure produced.
                if (db.GetParameterValue(dbCommand, "@ApprDCAAmendBudget").ToString() == "Submited")
                {
                    result = db.GetParameterValue(dbCommand, "@ApprDCAAmendBudget").ToString();
                }
                else
                {
                    result = db.GetParameterValue(dbCommand, "@ApprDCAAmendBudget").ToString();
                }
                #endregion
            }
            catch (Exception e)
            {
                throw e;
            }
            return result;

        }
        /// <summary>
        /// Applies an approved amendment to the stored amounts by passing old and new values
        /// together with the DCA and cost center budget ids, returning the procedure's status text.
        /// </summary>
        public string UpdateApprovalDCABudgetAmend(AmendDCABudget apprDcaAmend)
        {
            string result = "";
            try
            {
                #region SP
                Database db = _namedDb;
                DbCommand dbCommand = db.GetStoredProcCommand("spUpdateDCABudgetAmend");
                dbCommand.CommandTimeout = _commandTimeOut;
                // The amendment id, DCA budget id and cost center budget id identify the three
                // records the procedure works on.
                db.AddInParameter(dbCommand, "@AmendId", DbType.Int32, apprDcaAmend.DCABudgetAmendmentId);
                db.AddInParameter(dbCommand, "@OldAmount", DbType.Decimal, apprDcaAmend.OldAmount);
                db.AddInParameter(dbCommand, "@NewAmount", DbType.Decimal, apprDcaAmend.AmendedValue);
                db.AddInParameter(dbCommand, "@Createdby", DbType.String, apprDcaAmend.CreatedBy);
                db.AddInParameter(dbCommand, "@Amendtype", DbType.String, apprDcaAmend.AmendmentType);
                db.AddInParameter(dbCommand, "@DCABudgetid", DbType.Int32, apprDcaAmend.DCABudgetId);
                db.AddInParameter(dbCommand, "@CCBudgetid", DbType.Int32, apprDcaAmend.CCBudgetId);
                db.AddInParameter(dbCommand, "@CCCode", DbType.String, apprDcaAmend.CCCode);

                db.AddInParameter(dbCommand, "@DCACode", DbType.String, apprDcaAmend.DCACode);
                // The new DCA balance, DCA budget and cost center balance come from the caller's
                // object already computed; this method passes them through without calculating
                // anything.
                db.AddInParameter(dbCommand, "@NewDCABalance", DbType.Decimal, apprDcaAmend.DCABudgetBalance);
                db.AddInParameter(dbCommand, "@NewDCABudget", DbType.Decimal, apprDcaAmend.DCABudget);
                db.AddInParameter(dbCommand, "@NewCCBAl", DbType.Decimal, apprDcaAmend.CCBalance);
                db.AddInParameter(dbCommand, "@RoleId", DbType.Int32, apprDcaAmend.RoleId);
                db.AddInParameter(dbCommand, "@Year", DbType.String, apprDcaAmend.FYYear);

                // The outcome text comes back through this 100-character output parameter and is
                // returned unchanged by the branches below.
                db.AddOutParameter(dbCommand, "@Updatesuccess", DbType.String, 100);
                db.ExecuteNonQuery(dbCommand);
                if (db.GetParameterValue(dbCommand, "@Updatesuccess").ToString() == "Submited")
                {
                    result = db.GetParameterValue(dbCommand, "@Updatesuccess").ToString();
                }
                else
                {
                    result = db.GetParameterValue(dbCommand, "@Updatesuccess").ToString();
                }
                #endregion
            }
            catch (Exception e)
            {
                throw e;
            }
            return result;

        }
        #endregion DCA Budget Amend Verification process
        #region Client/SubClient/ClientPO Verification process
        /// <summary>
        /// Lists clients waiting for the given role's approval.
        /// </summary>
        public List<AddClient> GetVerifyClientDetails(string Roleid)
        {
            var _result = new List<AddClient>();
            try
            {
                #region SQL
                // A client appears when its Status is not 'Approved' or 'Rejected' and equals
                // LevelOfApproval minus one for this role in the client's workflow; for example, a
                // role at level 3 sees clients whose Status is '2'. The left join keeps clients
                // that have no nature group.
                string sql = @"Select ClientID,ClientCode Client_Code,ClientName Client_Name,NatureGroupName,c.Status Status,ClientStatus from Client c
                                             left join NatureOfGroup ng on c.NatureGroupId=ng.NatureGroupId where c.Status not in('Approved','Rejected') and c.Status in (select LevelOfApproval-1 from WorkFlowLevels where UserRoleID=@Roleid and MasterOperationID=c.WorkFlowLevelId)";
                // Dapper binds the @Roleid placeholder in the SQL from the Roleid property of the
                // anonymous object.
                _result = dapperConnection.Query<AddClient>(sql, new { Roleid }).AsList();
                #endregion
            }
            catch (Exception e)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _dataLayer + "GetVerifyClientDetails");
                throw e;
            }
            return _result;
        }
        /// <summary>
        /// Loads the full details of one client by its code for the verification screen.
        /// </summary>
        public AddClient GetVerifyClientDetailsbyCode(string ClientCode)
        {
            var _result = new AddClient();
            try
            {
                #region SQL
                // Dates are formatted as day, abbreviated month name and four-digit year with the
                // spaces replaced by hyphens; IsGSTApplicable 0 becomes 'No' and 1 becomes 'YES';
                // the sub-group name comes from a correlated subquery on SubGroup.
                string sql = @"Select ClientID, ClientCode Client_Code,ClientName Client_Name, NatureGroupName, Address,
                                                  REPLACE(DATE_FORMAT(ClientCreationDate,'%d %b %Y'), ' ', '-')  CreatedDate,ContactPerson Contact_Person_Name,
                                                  ContactPersonPhoneNo Person_PhoneNo,TINNo,PANNo,TANNo,REPLACE(REPLACE(IsGSTApplicable, 0, 'No'), 1, 'YES') AS GST_Applicable, c.Status Status,
                                                  ClientStatus, c.WorkFlowLevelId as MOID,c.Groupid GroupId, c.SubGroupId,GroupName,(Select Name from SubGroup where Id = c.SubGroupId) SubGroupName
                                                  from Client c left join NatureOfGroup ng on c.NatureGroupId = ng.NatureGroupId left join MasterGroups m on m.GroupId = c.groupid where
                                                  ClientCode =@ClientCode";
                // QuerySingle throws if the code matches no client or more than one, and the
                // exception is logged and rethrown.
                _result = dapperConnection.QuerySingle<AddClient>(sql, new { ClientCode });
                #endregion
            }
            catch (Exception e)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _dataLayer + "GetVerifyClientDetailsbyCode");
                throw e;
            }
            return _result;
        }
        /// <summary>
        /// Returns the tax numbers and states of rows whose TaxFor equals the given code and whose
        /// TaxType is 'SubClient', joined to CountryStates for the state name.
        /// </summary>
        public List<CreateTaxes> GetVerifyClientTaxes(string ClientCode)
        {
            var _result = new List<CreateTaxes>();
            try
            {
                #region SQL
                string sql = @"Select TaxNo,StateName State,s.StateId from Taxes t join CountryStates s on s.StateId=t.StateId where 
                                         TaxFor=@ClientCode and TaxType='SubClient'";
                // With no tax rows for the code, an empty list is returned.
                _result = dapperConnection.Query<CreateTaxes>(sql, new { ClientCode }).AsList();
                #endregion
            }
            catch (Exception e)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _dataLayer + "GetVerifyClientTaxes");
                throw e;
            }
            return _result;
        }
        /// <summary>
        /// Submits an approval action for a client and returns the status text from the procedure's
        /// output parameter.
        /// </summary>
        public string ApproveClient(AddClient apprClient)
        {
            string result = "";
            try
            {
                #region SP
                Database db = _namedDb;
                DbCommand dbCommand = db.GetStoredProcCommand("spApproveClient");
                dbCommand.CommandTimeout = _commandTimeOut;
                db.AddInParameter(dbCommand, "@Clientcode", DbType.String, apprClient.Client_Code);
                // The client's VerificationType property is what the procedure receives as its
                // @Action value.
                db.AddInParameter(dbCommand, "@Action", DbType.String, apprClient.VerificationType);
                db.AddInParameter(dbCommand, "@Roleid", DbType.Int32, apprClient.RoleId);
                db.AddInParameter(dbCommand, "@Approvalnote", DbType.String, apprClient.ApprovalNote);
                db.AddInParameter(dbCommand, "@Createdby", DbType.String, apprClient.Createdby);
                db.AddInParameter(dbCommand, "@ClientStatus", DbType.String, apprClient.ClientStatus);
                // The procedure's reply is read from this 100-character output after execution and
                // returned unchanged.
                db.AddOutParameter(dbCommand, "@Apprclientstatus", DbType.String, 100);
                db.ExecuteNonQuery(dbCommand);

                if (db.GetParameterValue(dbCommand, "@Apprclientstatus").ToString() == "Submited")
                {
                    result = db.GetParameterValue(dbCommand, "@Apprclientstatus").ToString();
                }
                else
                {
                    result = db.GetParameterValue(dbCommand, "@Apprclientstatus").ToString();
                }
                #endregion
            }
            catch (Exception e)
            {
                throw e;
            }
            return result;
        }

        /// <summary>
        /// Lists sub-clients waiting for the given role's approval, using the same level rule as
        /// the client list.
        /// </summary>
        public List<AddSubClient> GetVerificationSubClient(string Roleid)
        {
            var _result = new List<AddSubClient>();
            try
            {
                #region SQL
                // The inner join drops sub-clients whose ClientCode has no Client row; Status must
                // equal LevelOfApproval minus one for this role in the sub-client's own workflow,
                // and finished 'Approved' or 'Rejected' rows are excluded.
                string sql = @"Select SubClientCode,s.ClientCode ClientCode,c.ClientName ClientName,BranchName Branch,s.Status Status,SubClientStatus from SubClient s inner join Client c on 
                                                     c.ClientCode=s.ClientCode where  s.Status not in('Approved','Rejected') and s.Status in (select LevelOfApproval-1 from WorkFlowLevels where UserRoleID=@Roleid and MasterOperationID=s.WorkFlowLevelId)";
                _result = dapperConnection.Query<AddSubClient>(sql, new { Roleid }).AsList();
                #endregion
            }
            catch (Exception e)
            {
                // The log entry is labelled with the name given in this string.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _dataLayer + "CheckSubClientbyClientCode");
                throw e;
            }
            return _result;
        }
        /// <summary>
        /// Loads one sub-client's details by its code, with dates and the GST flag formatted the
        /// same way as in the client query.
        /// </summary>
        public AddSubClient GetVerificationSubClientbycode(string SubClientcode)
        {
            var _result = new AddSubClient();
            try
            {
                #region SQL
                string sql = @"Select SubClientCode,ClientCode,Address,  
                                                      REPLACE(DATE_FORMAT(SubClientCreationDate,'%d %b %Y'), ' ', '-') CreatedDate,BranchName Branch, 
                                                      ContactPersonName SC_Person_Name,PhoneNumber SC_Phone_No,TINNO SC_TINNo,PANNO SC_PANNo,
                                                      TANNO SC_TANNo,NatureGroupName ,s.Status Status,SubClientStatus,WorkFlowLevelId as MOID,
                                                      REPLACE(REPLACE(IsGSTApplicable,0,'No'),1,'YES') AS GST_Applicable
                                                      from SubClient s left join NatureOfGroup  ng on s.NatureGroupId=ng.NatureGroupId where SubClientCode=@SubClientcode";
                // QuerySingle throws unless exactly one sub-client matches, and the exception is
                // logged and rethrown.
                _result = dapperConnection.QuerySingle<AddSubClient>(sql, new { SubClientcode });
                #endregion
            }
            catch (Exception e)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _dataLayer + "GetVerificationSubClientbycode");
                throw e;
            }
            return _result;
        }
        /// <summary>
        /// Submits an approval action for a sub-client, including its parent client code, and
        /// returns the procedure's status text.
        /// </summary>
        public string ApproveSubClient(AddSubClient apprSubclient)
        {
            string result = "";
            try
            {
                #region SP
                Database db = _namedDb;
                DbCommand dbCommand = db.GetStoredProcCommand("spApproveSubClient");
                dbCommand.CommandTimeout = _commandTimeOut;
                db.AddInParameter(dbCommand, "@Subclientcode", DbType.String, apprSubclient.SubClientCode);
                db.AddInParameter(dbCommand, "@Clientcode", DbType.String, apprSubclient.ClientCode);
                db.AddInParameter(dbCommand, "@Verificationtype", DbType.String, apprSubclient.Verificationtype);
                db.AddInParameter(dbCommand, "@Approvalnote", DbType.String, apprSubclient.ApprovalNote);
                db.AddInParameter(dbCommand, "@Createdby", DbType.String, apprSubclient.Createdby);
                db.AddInParameter(dbCommand, "@Roleid", DbType.String, apprSubclient.RoleId);
                db.AddInParameter(dbCommand, "@SubClientstatus", DbType.String, apprSubclient.SubClientStatus);
                // The reply is read back from this 100-character output after the procedure runs
                // and is returned as is.
                db.AddOutParameter(dbCommand, "@Apprsubclientstatus", DbType.String, 100);
                db.ExecuteNonQuery(dbCommand);

                if (db.GetParameterValue(dbCommand, "@Apprsubclientstatus").ToString() == "Submited")
                {
                    result = db.GetParameterValue(dbCommand, "@Apprsubclientstatus").ToString();
                }
                else
                {
                    result = db.GetParameterValue(dbCommand, "@Apprsubclientstatus").ToString();
                }
                #endregion
            }
            catch (Exception e)
            {
                throw e;
            }
            return result;
        }
        /// <summary>
        /// Lists client purchase orders waiting for the given role's approval.
        /// </summary>
        public List<ClientNewAndAmendPO> GetVerificationClientPO(string Roleid)
        {
            var _result = new List<ClientNewAndAmendPO>();
            try
            {
                #region SQL
                // clientpoid is aliased to ROWID and the other columns to the entity's lower-case
                // property names; a PO appears when its status equals LevelOfApproval minus one
                // for this role in its workflow and it is not yet 'Approved' or 'Rejected'.
                string sql = @"Select clientpoid as ROWID, PONumber pono,CCCode CostCenter,ClientCode clientid,SubClientCode subclientid,POValue povalue,Status from clientpo cp where cp.status  not in ('Rejected','Approved') and cp.status in (select LevelOfApproval-1 from WorkFlowLevels where UserRoleID=@Roleid and MasterOperationID=cp.WorkFlowLevelId)";
                _result = dapperConnection.Query<ClientNewAndAmendPO>(sql, new { Roleid }).AsList();
                #endregion
            }
            catch (Exception e)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _dataLayer + "GetVerificationClientPO");
                throw e;
            }
            return _result;
        }
        /// <summary>
        /// Loads one client purchase order by its number for review.
        /// </summary>
        public ClientNewAndAmendPO GetVerificationClientPObyNo(string PoNumber)
        {
            var _result = new ClientNewAndAmendPO();
            try
            {
                #region SQL
                // Amounts are cast to two-decimal values, the dates use the hyphenated
                // day-month-year format, and MobilizationAdvance 0 or 1 is shown as 'No' or 'YES'
                // in Mobilizeadvance.
                string sql = @"Select PONumber pono,REPLACE(DATE_FORMAT(PODate,'%d %b %Y'), ' ', '-') postartdate,
                                                  REPLACE(DATE_FORMAT(POComdate,'%d %b %Y'), ' ', '-') pocompletiondate,CAST(Basicvalue AS DECIMAL(18,2)) total,
                                                  CAST(POValue AS DECIMAL(18,2)) povalue ,CAST(POGSTValue AS DECIMAL(18,2)) gst,ClientCode clientid,
                                                  SubClientCode subclientid,REPLACE(REPLACE(MobilizationAdvance,0,'No'),1,'YES') Mobilizeadvance,
                                                   RABill as rabill,PaydueofRABill as rabilldues,
                                                  AdvanceSettlement as advancesettelment,CCCode CostCenter,
                                                  REPLACE(DATE_FORMAT(CreatedDate,'%d %b %Y'), ' ', '-') CreatedDate,Status,WorkFlowLevelId as MOID from clientpo where 
                                                  PONumber=@PoNumber";
                // QuerySingle throws unless exactly one PO has this number, and the exception is
                // logged and rethrown.
                _result = dapperConnection.QuerySingle<ClientNewAndAmendPO>(sql, new { PoNumber });
                #endregion
            }
            catch (Exception e)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _dataLayer + "GetVerificationClientPObyNo");
                throw e;
            }
            return _result;
        }
        /// <summary>
        /// Submits an approval action on a client PO identified by its number and cost center,
        /// returning the procedure's status text.
        /// </summary>
        public string ApproveClientPO(ClientNewAndAmendPO apprClientPO)
        {
            string result = "";
            try
            {
                #region SP
                Database db = _namedDb;
                DbCommand dbCommand = db.GetStoredProcCommand("spApproveClientPO");
                dbCommand.CommandTimeout = _commandTimeOut;
                db.AddInParameter(dbCommand, "@PoNumber", DbType.String, apprClientPO.pono);
                db.AddInParameter(dbCommand, "@CCCode", DbType.String, apprClientPO.CostCenter);
                db.AddInParameter(dbCommand, "@Action", DbType.String, apprClientPO.Action);
                db.AddInParameter(dbCommand, "@Approvalnote", DbType.String, apprClientPO.ApprovalNote);
                db.AddInParameter(dbCommand, "@Createdby", DbType.String, apprClientPO.Createdby);
                db.AddInParameter(dbCommand, "@Roleid", DbType.Int32, apprClientPO.RoleId);
                // This output allows up to 500 characters, more than the 100 used by the other
                // approval methods.
                db.AddOutParameter(dbCommand, "@Apprclientpostatus", DbType.String, 500);
                db.ExecuteNonQuery(dbCommand);
                if (db.GetParameterValue(dbCommand, "@Apprclientpostatus").ToString() == "Submited")
                {
                    result = db.GetParameterValue(dbCommand, "@Apprclientpostatus").ToString();
                }
                else
                {
                    result = db.GetParameterValue(dbCommand, "@Apprclientpostatus").ToString();
                }
                #endregion
            }
            catch (Exception e)
            {
                throw e;
            }
            return result;
        }

        /// <summary>
        /// Sends a client PO's full set of values to the stored procedure spInsertNewClientPO and
        /// reports whether the procedure signalled success.
        /// </summary>
        public bool UpdateClientPO(ClientNewAndAmendPO clientPo)
        {

            bool result = false;
            try
            {
                #region SP
                Database db = _namedDb;
                DbCommand dbCommand = db.GetStoredProcCommand("spInsertNewClientPO");
                dbCommand.CommandTimeout = _commandTimeOut;
                db.AddInParameter(dbCommand, "@Pono", DbType.String, clientPo.pono);
                // Start and completion dates are passed as DateTime values, so the caller's
                // postartdate and pocompletiondate must hold values the provider can convert to
                // dates.
                db.AddInParameter(dbCommand, "@Podate", DbType.DateTime, clientPo.postartdate);
                db.AddInParameter(dbCommand, "@Pocomdate", DbType.DateTime, clientPo.pocompletiondate);
                db.AddInParameter(dbCommand, "@Basicamount", DbType.Decimal, clientPo.total);
                db.AddInParameter(dbCommand, "@Poamount", DbType.Decimal, clientPo.povalue);
                db.AddInParameter(dbCommand, "@Gst", DbType.Decimal, clientPo.gst);
                db.AddInParameter(dbCommand, "@Clientcode", DbType.String, clientPo.clientid);
                db.AddInParameter(dbCommand, "@SubClient", DbType.String, clientPo.subclientid);
                // Mobilization advance goes in as a Boolean from Madvance, while the read query
                // returns it as text in Mobilizeadvance.
                db.AddInParameter(dbCommand, "@MobilizationAdvance", DbType.Boolean, clientPo.Madvance);

                db.AddInParameter(dbCommand, "@Rabill", DbType.String, clientPo.rabill);
                db.AddInParameter(dbCommand, "@Rabilldue", DbType.String, clientPo.rabilldues);
                db.AddInParameter(dbCommand, "@Advance", DbType.String, clientPo.advancesettelment);
                db.AddInParameter(dbCommand, "@Createdby", DbType.String, clientPo.Createdby);
                db.AddInParameter(dbCommand, "@cc", DbType.String, clientPo.CostCenter);
                db.AddInParameter(dbCommand, "@Action", DbType.String, clientPo.Action);
                db.AddInParameter(dbCommand, "@Roleid", DbType.Int32, clientPo.RoleId);
                // The procedure signals its result as an integer in this output parameter.
                db.AddOutParameter(dbCommand, "@NewClientPoStatus", DbType.Int32, 10);
                db.ExecuteNonQuery(dbCommand);
                // The output is turned into text and parsed, so 1 gives true and any other number
                // gives false; a null output becomes an empty string, and int.Parse then throws,
                // which is rethrown.
                if (int.Parse(db.GetParameterValue(dbCommand, "@NewClientPoStatus").ToString()) == 1)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
                #endregion
            }
            catch (Exception e)
            {
                throw e;
            }
            return result;
        }

        /// <summary>
        /// Lists client PO amendments waiting for the given role's approval, together with the cost
        /// center of the original PO.
        /// </summary>
        public List<ClientNewAndAmendPO> GetVerificationClientPOAmend(string Roleid)
        {
            var _result = new List<ClientNewAndAmendPO>();
            try
            {
                #region SQL
                // Each amendment is joined to its original PO by PONumber to get CCCode; the level
                // rule uses the amendment's own Status and WorkFlowLevelId, not the PO's.
                string sql= @"Select POAmendedNumber Amendpono,cpa.PONumber oldPONO,cp.CCCode CostCenter,TotalAmendedValue Amendtotalvalue,cpa.status Status
                                                   from ClientPOAmendment cpa join clientpo cp on cp.PONumber=cpa.PONumber   
                                                   where cpa.status not in ('Approved','Rejected') and cpa.status in (select LevelOfApproval-1 from WorkFlowLevels where UserRoleID=@Roleid and MasterOperationID=cpa.WorkFlowLevelId)";
                _result = dapperConnection.Query<ClientNewAndAmendPO>(sql, new { Roleid }).AsList();
                #endregion
            }
            catch (Exception e)
            {
                // The failure is logged under this method's name and rethrown, so callers never
                // receive a partial list.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _dataLayer + "GetVerificationClientPOAmend");
                throw e;
            }
            return _result;
        }
        #endregion Client/SubClient/ClientPO Verification process
    }
}
