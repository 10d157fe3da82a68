/*
 * Reads pending records and submits approval decisions for several master-data workflows: client
 * PO amendments, bank accounts, GST and general taxes, master groups and sub groups. Most areas
 * pair a list query, a single-record lookup and a stored-procedure call that records the decision;
 * client PO amendments instead have a lookup by amended number, an approval call and an insert
 * call. Each list keeps a record only when its Status is one below the caller's role's
 * LevelOfApproval for the record's workflow. Reads go through Dapper on dapperConnection, and
 * writes go through the Enterprise Library Database in _namedDb using _commandTimeOut. Every
 * method rethrows its exceptions, some after logging through _logHelper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dapper;
using EltaLin.DataLayer.Data_Entities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;
using TalvaroTestApplication.Utilities;


namespace EltaLin.DataLayer
{
    public partial class AccountsDataLayer
    {
        /// <summary>
        /// Loads one client PO amendment by its amended PO number for the verification page,
        /// joining the original client PO to bring in its cost center code. No role or status
        /// filter is applied, and exceptions are rethrown without logging.
        /// </summary>
        public ClientNewAndAmendPO GetVerificationClientPOAmendbyno(string Amendpono)
        {
            ClientNewAndAmendPO viewPO = new ClientNewAndAmendPO();
            try
            {
                // Aliases rename columns to ClientNewAndAmendPO property names such as ROWID,
                // oldPONO and MOID so Dapper can map them. Dates are shown as two-digit day,
                // abbreviated month name and four-digit year, with the spaces replaced by hyphens.
                // Money columns are cast to DECIMAL(18,2), so a stored 1500.5 comes back as
                // 1500.50. The inner join means an amendment whose PONumber has no clientpo row is
                // not returned.
                string clientapprovebyid = @"Select ClientPOAmendmentId as ROWID,POAmendedNumber Amendpono,cpa.PONumber oldPONO,cp.CCCode CostCenter,
                                                    REPLACE(DATE_FORMAT(Amendedate,'%d %b %Y'), ' ', '-') amendpocompletiondate,
                                                    CAST(AmendedBasicValue AS DECIMAL(18,2)) Amendpovalue,
                                                    CAST(AmendedGSTValue AS DECIMAL(18,2)) Amendegst,
                                                    CAST(TotalAmendedValue AS DECIMAL(18,2)) Amendtotalvalue,
                                                    REPLACE(DATE_FORMAT(cpa.CreatedDate,'%d %b %Y'), ' ', '-') CreatedDate,
                                                    cpa.status Status,cpa.WorkFlowLevelId as MOID
                                                    from ClientPOAmendment cpa join clientpo cp on cp.PONumber=cpa.PONumber   
                                                    where POAmendedNumber=@Amendpono";
                // Dapper's QuerySingle throws when no row or more than one row matches, so an
                // unknown amended number surfaces as an exception rather than as an empty object.
                viewPO = dapperConnection.QuerySingle<ClientNewAndAmendPO>(clientapprovebyid, new { Amendpono });
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return viewPO;
        }
        /// Approving client PO amend individual page
        public string ApproveClientPOAmend(ClientNewAndAmendPO apprAmendPO)
        {
            // Sends the caller's Action on a PO amendment to spApproveClientPOAmend, together with
            // the original and amended PO numbers, the approval note, the user and the role, and
            // returns the procedure's status text.
            string LoginSats = "";
            try
            {

                Database db = _namedDb;
                DbCommand cmd = db.GetStoredProcCommand("spApproveClientPOAmend");
                cmd.CommandTimeout = _commandTimeOut;
                db.AddInParameter(cmd, "@PoNumber", DbType.String, apprAmendPO.oldPONO);
                db.AddInParameter(cmd, "@AmendPono", DbType.String, apprAmendPO.Amendpono);
                db.AddInParameter(cmd, "@Action", DbType.String, apprAmendPO.Action);
                db.AddInParameter(cmd, "@Approvalnote", DbType.String, apprAmendPO.ApprovalNote);
                db.AddInParameter(cmd, "@Createdby", DbType.String, apprAmendPO.Createdby);
                db.AddInParameter(cmd, "@Roleid", DbType.String, apprAmendPO.RoleId);                
                // The procedure reports its outcome as text of up to 100 characters in this output
                // parameter, which can only be read after ExecuteNonQuery has run.
                db.AddOutParameter(cmd, "@ApprAmendpostatus", DbType.String, 100);
                db.ExecuteNonQuery(cmd);

                // The text the procedure writes is returned unchanged on either path, so callers
                // compare the returned string themselves.
                if (db.GetParameterValue(cmd, "@ApprAmendpostatus").ToString() == "Submited")
                {
                    LoginSats = db.GetParameterValue(cmd, "@ApprAmendpostatus").ToString();
                }
                else
                {
                    LoginSats = db.GetParameterValue(cmd, "@ApprAmendpostatus").ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return LoginSats;
        }

        /// <summary>
        /// Records a PO amendment through spInsertAmendPO, sending the amended date with the basic,
        /// GST and total values, and turns the procedure's numeric outcome into a bool.
        /// </summary>
        public bool UpdateAmendPO(ClientNewAndAmendPO clientPo)
        {
            bool flag = false;
            try
            {
                Database namedDb = this._namedDb;
                DbCommand storedProcCommand = namedDb.GetStoredProcCommand("spInsertAmendPO");
                storedProcCommand.CommandTimeout = this._commandTimeOut;
                namedDb.AddInParameter(storedProcCommand, "@Pono", DbType.String, clientPo.oldPONO);
                namedDb.AddInParameter(storedProcCommand, "@Adate", DbType.DateTime, clientPo.amendpocompletiondate);
                namedDb.AddInParameter(storedProcCommand, "@PoAmendedNo", DbType.String, clientPo.Amendpono);
                namedDb.AddInParameter(storedProcCommand, "@ABasicValue", DbType.Decimal, clientPo.Amendpovalue);
                namedDb.AddInParameter(storedProcCommand, "@TotalAmend", DbType.Decimal, clientPo.Amendtotalvalue);
                namedDb.AddInParameter(storedProcCommand, "@AGST", DbType.Decimal, clientPo.Amendegst);
                namedDb.AddInParameter(storedProcCommand, "@Roleid", DbType.Int32, clientPo.RoleId);
                namedDb.AddInParameter(storedProcCommand, "@Action", DbType.String, clientPo.Action);
                namedDb.AddInParameter(storedProcCommand, "@Createdby", DbType.String, clientPo.Createdby);
                // The procedure writes its numeric outcome into this output parameter, and that
                // value decides the method's result.
                namedDb.AddOutParameter(storedProcCommand, "@AmendPoStatus", DbType.Int32, 10);
                namedDb.ExecuteNonQuery(storedProcCommand);
                // Only the value 1 yields true, and any other integer yields false. The value is
                // turned into a string and then parsed, so output that is not an integer string
                // makes Convert.ToInt32 throw a FormatException, which is rethrown to the caller.
                if (Convert.ToInt32(namedDb.GetParameterValue(storedProcCommand, "@AmendPoStatus").ToString()) == 1)
                {
                    flag = true;
                }
                else
                {
                    flag = false;
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return flag;
        }
              

        //Verification bank approvals
        public List<AddBankDetails> GetVerificationBankAccounts(string RoleId)
        {
            // Lists bank accounts waiting for the given role's approval step, for the verification
            // queue.
            List<AddBankDetails> viewBankAcc = new List<AddBankDetails>();
            try
            {
                // The subquery ties each bank row to the workflow named by its WorkFlowLevelId and
                // keeps the row only when its Status equals the role's LevelOfApproval minus one.
                // For example, a role at level 3 for that workflow sees rows whose Status is 2.
                // Approved and Rejected rows are excluded outright, and a role with no
                // WorkFlowLevels row for the workflow sees nothing. The NatureOfGroup inner join
                // drops banks without a matching nature group.
                string bankaccumu = "Select BankId Bankid,BankName,AccountNo Accountno, BankLocation Banklocation,NatureGroupName,"
                                           + "b.Status Status, b.BankStatus BankStatus,b.WorkFlowLevelId as MOID from BankDetails b inner"
                                           + " join NatureOfGroup ng on b.NatureGroupId = ng.NatureGroupId"
                                           + " where b.Status not in ('Approved', 'Rejected') and b.Status in (select LevelOfApproval - 1 from WorkFlowLevels where UserRoleID = @RoleId and MasterOperationID = b.WorkFlowLevelId)";

                // RoleId is bound as a Dapper parameter. AsList returns the buffered rows, and the
                // list is empty when nothing is pending.
                viewBankAcc = dapperConnection.Query<AddBankDetails>(bankaccumu, new { RoleId }).AsList();
            }
            catch (Exception ex)
            {
                // The log entry is tagged with _dataLayer plus the method name before the
                // exception goes back to the caller.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationBankAccounts");
                throw ex;
            }
            return viewBankAcc;
        }

        /// <summary>
        /// Loads the full detail of one bank account for the verification screen, including
        /// balances, formatted dates, workflow id, master group name and sub group name.
        /// </summary>
        public AddBankDetails GetVerificationBankbyid(int Bankid)
        {
            AddBankDetails viewBankAcc = new AddBankDetails();
            try
            {
                // NatureOfGroup and MasterGroups are both inner joins, so a bank whose group id
                // has no MasterGroups row returns nothing. The sub group name comes from a
                // correlated subquery and is null when SubGroupId matches no SubGroup row. Balance
                // and MinimunBalance are cast to two decimals and aliased to OpeningBalance and
                // MinimumBalance.
                string bankaccumu = "Select BankId Bankid,BankName,AccountNo Accountno, BankLocation Banklocation,NatureGroupName,AccountType,"
                                          + @"AccountHolderName,CAST(Balance AS DECIMAL(18,2)) OpeningBalance,REPLACE(DATE_FORMAT(AccountOpeningDate,'%d %b %Y'), ' ', '-')
                                          AccOpeningDate,REPLACE(DATE_FORMAT(BalanceAsOnDate,'%d %b %Y'), ' ', '-')  BalanceAsOn,b.Status Status,
                                          CAST(MinimunBalance AS DECIMAL(18,2)) MinimumBalance,b.BankStatus BankStatus, b.WorkFlowLevelId as MOID,
										  b.Groupid GroupId, b.SubGroupId,GroupName,(Select Name from SubGroup where Id = b.SubGroupId) SubGroupName
                                          from BankDetails b inner join NatureOfGroup ng on b.NatureGroupId = ng.NatureGroupId join MasterGroups m on m.GroupId = b.groupid where
                                          BankId = '" + Bankid + "'";

                // No Dapper parameters are passed because the id is already written into the SQL
                // text. QuerySingle throws if the id matches zero rows or several.
                viewBankAcc = dapperConnection.QuerySingle<AddBankDetails>(bankaccumu);
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationBankbyid");
                throw ex;
            }
            return viewBankAcc;
        }


        public string ApproveBankAccounts(AddBankDetails apprBankAcc)
        {           
            // Submits an approval decision on a bank account to spApproveBankAccount, along with
            // the account number, note, user, role and the request's BankStatus.
            string LoginSats = "";
            try
            {

                Database db = _namedDb;
                DbCommand cmd = db.GetStoredProcCommand("spApproveBankAccount");
                cmd.CommandTimeout = _commandTimeOut;
                db.AddInParameter(cmd, "@Bankid", DbType.String, apprBankAcc.Bankid);
                db.AddInParameter(cmd, "@Accno", DbType.String, apprBankAcc.Accountno);                
                db.AddInParameter(cmd, "@Action", DbType.String, apprBankAcc.Action);
                db.AddInParameter(cmd, "@Roleid", DbType.String, apprBankAcc.RoleId);
                db.AddInParameter(cmd, "@Approvalnote", DbType.String, apprBankAcc.ApprovalNote);
                db.AddInParameter(cmd, "@Createdby", DbType.String, apprBankAcc.Createdby);
                db.AddInParameter(cmd, "@Bankstatus", DbType.String, apprBankAcc.BankStatus);
                // The procedure's outcome text, up to 100 characters, is returned to the caller
                // unchanged on either branch below.
                db.AddOutParameter(cmd, "@ApprBankstatus", DbType.String, 100);
                db.ExecuteNonQuery(cmd);

                if (db.GetParameterValue(cmd, "@ApprBankstatus").ToString() == "Submited")
                {
                    LoginSats = db.GetParameterValue(cmd, "@ApprBankstatus").ToString();
                }
                else
                {
                    LoginSats = db.GetParameterValue(cmd, "@ApprBankstatus").ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return LoginSats;
        }

        public string UpdateReturnedbankAcc(AddBankDetails updateBank)
        {
            // Resubmits a returned bank account through SpUpdateReturnedbankAcc, updating its
            // status, minimum balance and location. It sends both the numeric RoleId and the Role
            // name.
            string LoginSats = null;
            try
            {
                Database db = _namedDb;
                DbCommand cmd = db.GetStoredProcCommand("SpUpdateReturnedbankAcc");
                cmd.CommandTimeout = _commandTimeOut;
                db.AddInParameter(cmd, "@Status", DbType.String, updateBank.Status);
                db.AddInParameter(cmd, "@MinBalance", DbType.Decimal, updateBank.MinimumBalance);
                db.AddInParameter(cmd, "@BankLocation", DbType.String, updateBank.Banklocation);               
                // The request's Createdby value is recorded as the modifier.
                db.AddInParameter(cmd, "@ModifiedBy", DbType.String, updateBank.Createdby);
                db.AddInParameter(cmd, "@BankId", DbType.Int32, updateBank.Bankid);
                db.AddInParameter(cmd, "@RoleID", DbType.Int32, updateBank.RoleId);
                db.AddInParameter(cmd, "@Role", DbType.String, updateBank.Role);
                db.AddOutParameter(cmd, "@UpdatebankAccStatus", DbType.String, 500);
                
                db.ExecuteNonQuery(cmd);

                // Only the exact text "Submitted" is passed back. Any other procedure output
                // leaves the result null, so callers treat null as not submitted.
                if (db.GetParameterValue(cmd, "@UpdatebankAccStatus").ToString() == "Submitted")
                {
                    LoginSats = "Submitted";
                }
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "UpdateReturnedbankAcc");
                throw ex;
            }
            return LoginSats;
        }

       //Verification GST Taxes Approvals
        public List<CreateTaxes> GetVerificationGstTaxes(string Roleid)
        {
            // Lists GST taxes waiting for the given role's approval step.
            List<CreateTaxes> viewGST = new List<CreateTaxes>();
            try
            {
                // Uses the same level rule as the bank list: a tax row is shown when its Status
                // equals LevelOfApproval minus one for the caller's role on the row's workflow.
                // The rows are limited to TaxType 'GST', and Approved and Rejected rows are
                // excluded.
                string viewGstapproveby = "Select TaxId,TaxNo,TaxName,TaxFor from Taxes T where TaxType='GST' and Status not in ('Approved','Rejected') and"
                                         + " Status in (select LevelOfApproval-1 from WorkFlowLevels where UserRoleID=@Roleid and MasterOperationID=T.WorkFlowLevelId) ";
                viewGST = dapperConnection.Query<CreateTaxes>(viewGstapproveby, new { Roleid }).AsList();

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationGstTaxes");
                throw ex;
            }
            return viewGST;
        }


        /// <summary>
        /// Loads one GST tax by id, adding the state name from CountryStates and the formatted
        /// ApplicableFrom date under the name AppFrom.
        /// </summary>
        public CreateTaxes GetVerificationGstTaxebyid(int Taxid)
        {
            CreateTaxes viewGSTbyid = new CreateTaxes();
            try
            {
                // The join on CountryStates is an inner join, so a GST tax without a matching
                // StateId is not found. An id that belongs to a non-GST tax is not found either.
                string viewGst = @"Select TaxId,TaxNo,TaxName,TaxFor,SubDCA,StateName State,REPLACE(DATE_FORMAT(ApplicableFrom, '%d %b %Y'), ' ', '-')
                                          AppFrom,Remarks,Status,t.WorkFlowLevelId as MOID from Taxes  t join CountryStates cs on t.StateId=cs.StateId
                                          where TaxType='GST'  and TaxId=" + Taxid + "" ?? "";
                // QuerySingle throws whenever the filters above leave zero rows.
                viewGSTbyid = dapperConnection.QuerySingle<CreateTaxes>(viewGst);
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationGstTaxes");
                throw ex;
            }
            return viewGSTbyid;
        }

        public string ApproveTaxGST(CreateTaxes apprGst)
        {
            // Submits the decision on a GST tax to spApproveTaxGST. The tax id is sent as Int32
            // and the role id as a string.
            string LoginSats = "";
            try
            {

                Database db = _namedDb;
                DbCommand cmd = db.GetStoredProcCommand("spApproveTaxGST");
                cmd.CommandTimeout = _commandTimeOut;
                db.AddInParameter(cmd, "@Taxid", DbType.Int32, apprGst.TaxId);                
                db.AddInParameter(cmd, "@Roleid", DbType.String, apprGst.RoleId);
                db.AddInParameter(cmd, "@Action", DbType.String, apprGst.Action);
                db.AddInParameter(cmd, "@Approvalnote", DbType.String, apprGst.ApprovalNote);
                db.AddInParameter(cmd, "@Createdby", DbType.String, apprGst.CreatedBy);
                // The procedure writes up to 100 characters of outcome text here, which the method
                // returns unchanged on either branch.
                db.AddOutParameter(cmd, "@Apprgsttaxstatus", DbType.String, 100);
                db.ExecuteNonQuery(cmd);

                if (db.GetParameterValue(cmd, "@Apprgsttaxstatus").ToString() == "Submited")
                {
                    LoginSats = db.GetParameterValue(cmd, "@Apprgsttaxstatus").ToString();
                }
                else
                {
                    LoginSats = db.GetParameterValue(cmd, "@Apprgsttaxstatus").ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return LoginSats;
        }


        // General Taxes Verification

        public List<CreateTaxes> GetVerificationGeneralTaxes(string Roleid)
        {
            // Lists taxes waiting for the role's approval step, for the general-tax screen.
            List<CreateTaxes> viewGeneralTax = new List<CreateTaxes>();
            try
            {
                // The TaxType filter accepts both 'General' and 'GST', so GST rows also appear in
                // this list. GetVerificationGeneralTaxesbyid below matches only 'General' rows.
                string getgenveritaxes = @"Select TaxId,TaxNo,TaxName,TaxFor,TaxType,Status from Taxes T where Status not in ('Approved','Rejected') and
                    Status in (select LevelOfApproval-1 from WorkFlowLevels where UserRoleID=@Roleid and MasterOperationID=T.WorkFlowLevelId) and TaxType in ('General','GST')";
                viewGeneralTax = dapperConnection.Query<CreateTaxes>(getgenveritaxes, new { Roleid }).AsList();

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationGeneralTaxes");
                throw ex;
            }
            return viewGeneralTax;
        }

        public CreateTaxes GetVerificationGeneralTaxesbyid(int Taxid)
        {
            // Loads one general tax by id, with its formatted ApplicableFrom date and its workflow
            // id as MOID.
            CreateTaxes viewGeneraltybyid = new CreateTaxes();
            try
            {
                // Unlike the GST lookup there is no state join, and the formatted date keeps the
                // name ApplicableFrom instead of AppFrom.
                string viewGeneraltax = @"Select TaxId,TaxNo,TaxName,TaxFor,SubDCA,REPLACE(DATE_FORMAT(ApplicableFrom, '%d %b %Y'), ' ', '-')
                                          ApplicableFrom,Status,Remarks,WorkFlowLevelId MOID from Taxes  
                                          where TaxType='General'  and TaxId='" + Taxid + "'";
                // QuerySingle throws when the id is missing or does not belong to a 'General' tax.
                viewGeneraltybyid = dapperConnection.QuerySingle<CreateTaxes>(viewGeneraltax);

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationGeneralTaxesbyid");
                throw ex;
            }
            return viewGeneraltybyid;
        }

        public string ApproveTaxGeneral(CreateTaxes apprGeneraltax)
        {
            // Submits a general-tax decision to spApproveTaxGeneral with the same parameter set as
            // ApproveTaxGST, and returns the procedure's status text.
            string LoginSats = "";
            try
            {

                Database db = _namedDb;
                DbCommand cmd = db.GetStoredProcCommand("spApproveTaxGeneral");
                cmd.CommandTimeout = _commandTimeOut;
                db.AddInParameter(cmd, "@Taxid", DbType.Int32, apprGeneraltax.TaxId);               
                db.AddInParameter(cmd, "@Roleid", DbType.String, apprGeneraltax.RoleId);
                db.AddInParameter(cmd, "@Action", DbType.String, apprGeneraltax.Action);
                db.AddInParameter(cmd, "@Approvalnote", DbType.String, apprGeneraltax.ApprovalNote);
                db.AddInParameter(cmd, "@Createdby", DbType.String, apprGeneraltax.CreatedBy);
                // The outcome text, up to 100 characters, is read back after execution and
                // returned unchanged on either branch.
                db.AddOutParameter(cmd, "@Apprgeneraltaxstatus", DbType.String, 100);
                db.ExecuteNonQuery(cmd);

                if (db.GetParameterValue(cmd, "@Apprgeneraltaxstatus").ToString() == "Submited")
                {
                    LoginSats = db.GetParameterValue(cmd, "@Apprgeneraltaxstatus").ToString();
                }
                else
                {
                    LoginSats = db.GetParameterValue(cmd, "@Apprgeneraltaxstatus").ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return LoginSats;
        }

        // Master Group Verification

        public List<MasterGroup> GetVerificationMasterGroups(string Roleid)
        {
            // Lists master groups waiting for the role's approval step.
            List<MasterGroup> viewMastergroups = new List<MasterGroup>();
            try
            {
                // GrossProfitCalc flags are expanded for display, with 'Y' becoming 'YES' and 'N'
                // becoming 'No'. Rows are filtered with the same rule, Status equals level minus
                // one, against each group's workflow.
                string getmastergroup = @"Select mg.Id Id,GroupId,GroupName,REPLACE(REPLACE(GrossProfitCalc,'N','No'),'Y','YES') GrossProfitCalc,NatureGroupName,Status from MasterGroups mg 
                                         join NatureOfGroup ng on ng.NatureGroupId=mg.NatureGroupId                                        
                                         where Status not in ('Approved','Rejected') and Status in  (select LevelOfApproval-1 from WorkFlowLevels where UserRoleID=@Roleid and MasterOperationID=mg.WorkFlowLevelId)";
                viewMastergroups = dapperConnection.Query<MasterGroup>(getmastergroup, new { Roleid }).AsList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationMasterGroups");
                throw ex;
            }
            return viewMastergroups;
        }

        public MasterGroup GetVerificationMasterGroupsbyid(string GroupId)
        {
            // Loads one master group by its GroupId code rather than by the numeric Id column, and
            // adds the workflow id as MOID. No status filter is applied, so approved or rejected
            // groups are found as well.
            MasterGroup viewMastergroupbyid = new MasterGroup();
            try
            {
                string getmastergroup = @"Select mg.Id Id,GroupId,GroupName,REPLACE(REPLACE(GrossProfitCalc,'N','No'),'Y','YES') GrossProfitCalc,NatureGroupName,Status,mg.WorkFlowLevelId as MOID from MasterGroups mg 
                                         join NatureOfGroup ng on ng.NatureGroupId=mg.NatureGroupId                                        
                                         where GroupId=@GroupId";
                // QuerySingle throws if the code matches no row or several rows.
                viewMastergroupbyid = dapperConnection.QuerySingle<MasterGroup>(getmastergroup, new { GroupId });
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationMasterGroupsbyid");
                throw ex;
            }
            return viewMastergroupbyid;
        }

        public string ApproveMasterGroup(MasterGroup apprMastergroup)
        {
            // Submits the master-group decision to spApproveMasterGroup. It also sends the group
            // name and passes the approval note as @Note.
            string LoginSats = "";
            try
            {

                Database db = _namedDb;
                DbCommand cmd = db.GetStoredProcCommand("spApproveMasterGroup");
                cmd.CommandTimeout = _commandTimeOut;
                db.AddInParameter(cmd, "@Groupid", DbType.String, apprMastergroup.GroupId);
                db.AddInParameter(cmd, "@Groupname", DbType.String, apprMastergroup.GroupName);
                db.AddInParameter(cmd, "@Action", DbType.String, apprMastergroup.Action);
                db.AddInParameter(cmd, "@Note", DbType.String, apprMastergroup.ApprovalNote);
                db.AddInParameter(cmd, "@Createdby", DbType.String, apprMastergroup.Createdby);
                db.AddInParameter(cmd, "@Roleid", DbType.String, apprMastergroup.RoleId);
                db.AddOutParameter(cmd, "@ApproveMGStatus", DbType.String, 100);

                db.ExecuteNonQuery(cmd);

                // The procedure's outcome text is returned unchanged on either branch.
                if (db.GetParameterValue(cmd, "@ApproveMGStatus").ToString() == "Submitted")
                {
                    LoginSats = db.GetParameterValue(cmd, "@ApproveMGStatus").ToString();
                }
                else
                {
                    LoginSats = db.GetParameterValue(cmd, "@ApproveMGStatus").ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return LoginSats;

        }

        //Approve Subgroup
        public List<SubGroup> GetVerificationSubGroupDetials(string Roleid)
        {
            // Lists top-level sub groups waiting for the role's approval step.
            List<SubGroup> viewsubGroup = new List<SubGroup>();
            try
            {
                // The condition ParentId is NULL keeps only sub groups without a parent. The
                // MasterGroups and NatureOfGroup joins are inner joins, so a sub group whose group
                // or nature group is missing is left out. MasterGroupName carries the owning
                // master group's GroupName.
                string getsubgroup = @"Select sg.Id as Id,Name,NatureGroupName,GroupName as MasterGroupName,SubGrouptype,sg.Status Status
                                           from subgroup sg join MasterGroups mg on sg.GroupId=mg.GroupId
                                           join NatureOfGroup ng on sg.NatureGroupId=ng.NatureGroupId where
                                           sg.Status not in ('Approved','Rejected') and
                                           sg.status in (select LevelOfApproval-1 from WorkFlowLevels where UserRoleID=@Roleid and MasterOperationID=sg.WorkFlowLevelId) and ParentId is NULL";
                viewsubGroup = dapperConnection.Query<SubGroup>(getsubgroup, new { Roleid }).AsList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationSubGroupDetials");
                throw ex;
            }
            return viewsubGroup;
        }


        public SubGroup GetVerificationSubGroupbyId(int Id)
        {
            // Loads one top-level sub group by its numeric Id, with its workflow id as MOID.
            SubGroup viewsubGroupbyid= new SubGroup();
            try
            {
                // A sub group that has a ParentId is not matched, and QuerySingle then throws.
                string getsubgroupbyId = @"Select sg.Id as Id,Name,NatureGroupName,GroupName as MasterGroupName,SubGrouptype,sg.Status Status,sg.WorkFlowLevelId as MOID
                                          from subgroup sg join MasterGroups mg on sg.GroupId=mg.GroupId
                                          join NatureOfGroup ng on sg.NatureGroupId=ng.NatureGroupId  
                                          Where ParentId is NULL and sg.Id='" + Id + @"'";
                viewsubGroupbyid = dapperConnection.QuerySingle<SubGroup>(getsubgroupbyId);
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationSubGroupDetials");
                throw ex;
            }
            return viewsubGroupbyid;
        }

        public string ApproveSubGroup(SubGroup apprsubgroup)
        {
            // Submits a sub-group decision to spApproveSubGroup. It sends the request's Grouptype
            // along with the name, note, user and role.
            string LoginSats = "";
            try
            {

                Database db = _namedDb;
                DbCommand cmd = db.GetStoredProcCommand("spApproveSubGroup");
                cmd.CommandTimeout = _commandTimeOut;
                db.AddInParameter(cmd, "@Subgroupid", DbType.Int32, apprsubgroup.Id);
                db.AddInParameter(cmd, "@Roleid", DbType.Int32, apprsubgroup.RoleId);
                db.AddInParameter(cmd, "@Name", DbType.String, apprsubgroup.Name);
                db.AddInParameter(cmd, "@Action", DbType.String, apprsubgroup.Action);
                db.AddInParameter(cmd, "@Note", DbType.String, apprsubgroup.ApprovalNote);
                db.AddInParameter(cmd, "@Createdby", DbType.String, apprsubgroup.Createdby);
                db.AddInParameter(cmd, "@Grouptype", DbType.String, apprsubgroup.Grouptype);
                db.AddOutParameter(cmd, "@Approvesgstatus", DbType.String, 100);

                db.ExecuteNonQuery(cmd);

                // The procedure's outcome text, up to 100 characters, is returned unchanged on
                // either branch.
                if (db.GetParameterValue(cmd, "@Approvesgstatus").ToString() == "Submitted")
                {
                    LoginSats = db.GetParameterValue(cmd, "@Approvesgstatus").ToString();
                }
                else
                {
                    LoginSats = db.GetParameterValue(cmd, "@Approvesgstatus").ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return LoginSats;

        }
    }
}
