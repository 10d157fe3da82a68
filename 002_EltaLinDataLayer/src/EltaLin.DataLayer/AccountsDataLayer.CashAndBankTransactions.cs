/*
 * Saves cash and bank transactions and fetches the lookup lists used with them, as one part of the
 * AccountsDataLayer partial class. Each write method builds a stored-procedure command on the
 * shared _namedDb with the shared _commandTimeOut and binds the entity's fields as input
 * parameters. It then runs the command and reads one string output parameter holding the
 * procedure's outcome, and that text (or a reference number) is what the caller gets back. Read
 * methods run SQL text or a stored procedure through the shared dapperConnection and map rows into
 * entity lists. They log any failure through _logHelper and then rethrow it. Most cash book
 * filters treat "SelectAll" and "Select" as meaning no filter on that column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using Dapper;
using System.Data.SqlClient;
using TalvaroTestApplication.Utilities;
using EltaLin.DataLayer.Data_Entities;

namespace EltaLin.DataLayer
{
    public partial class AccountsDataLayer
    {
        #region "Save CCCash transfers"
        public string Savecccashtranfer(CCCashTransfer cashtransfer)
        {
            string returnstatus = "";

            try
            {
                // _namedDb and _commandTimeOut are class fields shared by every write method here,
                // so a change to either affects all of them.
                var db = _namedDb;
                DbCommand dbCommand = db.GetStoredProcCommand("SPCCCashTransfer");
                dbCommand.CommandTimeout = _commandTimeOut;

                db.AddInParameter(dbCommand, "@SelfCC", DbType.String, cashtransfer.GPSessionCCCode);
                db.AddInParameter(dbCommand, "@TransferCC", DbType.String, cashtransfer.CashTransferCCCode);
                db.AddInParameter(dbCommand, "@TransferDate", DbType.DateTime, cashtransfer.CCTransferDate);
                db.AddInParameter(dbCommand, "@TransferRemarks", DbType.String, cashtransfer.CCTransferRemarks);
                db.AddInParameter(dbCommand, "@TransferAmount", DbType.Decimal, cashtransfer.CCTransferAmount);
                db.AddInParameter(dbCommand, "@Roleid", DbType.Int32, cashtransfer.RoleID);
                db.AddInParameter(dbCommand, "@Createdby", DbType.String, cashtransfer.Createdby);
                db.AddOutParameter(dbCommand, "@AddCashTransferStatus", DbType.String, 200);

                db.ExecuteNonQuery(dbCommand);

                // The comparison is ordinal and case-sensitive, so "Successful" or "successfull"
                // falls to the else branch. Either branch ends up returning the same text the
                // procedure wrote, so callers must match the exact spelling "Successfull".
                if (db.GetParameterValue(dbCommand, "@AddCashTransferStatus").ToString() == "Successfull")
                {
                    returnstatus = "Successfull";
                }
                else
                {
                    returnstatus = db.GetParameterValue(dbCommand, "@AddCashTransferStatus").ToString();
                }

            }
            catch (Exception exp)
            {

                // Rethrown as is; nothing is logged on this path.
                throw exp;
            }
            return returnstatus;
        }
        #endregion

        #region "Save and update Cash Transfers"
        public string Saveupdatecccashtranfer(CCCashTransfer newcashpayment)
        {
            string returnstatus = "";
            try
            {
                var db = _namedDb;
                DbCommand dbCommand = db.GetStoredProcCommand("SPCCCashTransferUpdate");
                dbCommand.CommandTimeout = _commandTimeOut;
                db.AddInParameter(dbCommand, "@SelfCC", DbType.String, newcashpayment.GPSessionCCCode);
                db.AddInParameter(dbCommand, "@TransferCC", DbType.String, newcashpayment.CashTransferCCCode);
                db.AddInParameter(dbCommand, "@TransferDate", DbType.DateTime, newcashpayment.CCTransferDate);
                db.AddInParameter(dbCommand, "@TransferRemarks", DbType.String, newcashpayment.CCTransferRemarks);
                db.AddInParameter(dbCommand, "@TransferAmount", DbType.Decimal, newcashpayment.CCTransferAmount);
                db.AddInParameter(dbCommand, "@VoucherID", DbType.String, newcashpayment.Voucherno);
                db.AddInParameter(dbCommand, "@RoleId", DbType.Int32, newcashpayment.RoleID);
                db.AddInParameter(dbCommand, "@UId", DbType.Int32, newcashpayment.UID);
                db.AddInParameter(dbCommand, "@Createdby", DbType.String, newcashpayment.Createdby);
                db.AddOutParameter(dbCommand, "@UpdateCCCashTransferStatus", DbType.String, 500);

                db.ExecuteNonQuery(dbCommand);

                // As in the save path, both branches yield the output parameter's text, here sized
                // to 500 characters.
                if (db.GetParameterValue(dbCommand, "@UpdateCCCashTransferStatus").ToString() == "Updated SuccessFully")
                {
                    returnstatus = "Updated SuccessFully";
                }
                else
                {
                    returnstatus = db.GetParameterValue(dbCommand, "@UpdateCCCashTransferStatus").ToString();
                }
            }
            catch (Exception exp)
            {

                throw exp;
            }
            return returnstatus;
        }
        #endregion

        #region "Withdrawl Save"
        public String SaveWithdrawl(Withdrawal withdrawamount)
        {
            string returnstatus = "";
            try
            {


                var db = _namedDb;
                DbCommand dbCommand = db.GetStoredProcCommand("SPGeneralBankPaymentWithdrawn");
                dbCommand.CommandTimeout = _commandTimeOut;
                db.AddInParameter(dbCommand, "@Name", DbType.String, withdrawamount.Name);
                // From holds the source bank's id and is bound as Int32.
                db.AddInParameter(dbCommand, "@BankID", DbType.Int32, withdrawamount.From);
                db.AddInParameter(dbCommand, "@ModeOfPay", DbType.String, withdrawamount.Mode_of_Pay);

                // Only the exact, case-sensitive mode "Cheque" sends the real cheque id. Any other
                // mode sends the fixed value "0" for @ChequeId, so the procedure always receives
                // this parameter.
                if (withdrawamount.Mode_of_Pay == "Cheque")
                {
                    db.AddInParameter(dbCommand, "@ChequeId", DbType.String, withdrawamount.Chequeid);
                }
                else
                {
                    db.AddInParameter(dbCommand, "@ChequeId", DbType.String, "0");
                }
                db.AddInParameter(dbCommand, "@No", DbType.String, withdrawamount.No);

                db.AddInParameter(dbCommand, "@Date", DbType.DateTime, withdrawamount.Date);
                db.AddInParameter(dbCommand, "@Remarks", DbType.String, withdrawamount.Remarks);
                db.AddInParameter(dbCommand, "@Amount", DbType.Decimal, withdrawamount.Amount);
                db.AddInParameter(dbCommand, "@Roleid", DbType.Int32, withdrawamount.RoleID);
                db.AddOutParameter(dbCommand, "@AddBankPaymentWithdrawnStatus", System.Data.DbType.String, 500);
                // The second output carries the reference number and is read only when the status
                // equals "Successfull".
                db.AddOutParameter(dbCommand, "@AddBankPaymentWithdrawnRefno", System.Data.DbType.String, 500);

                db.ExecuteNonQuery(dbCommand);

                if (db.GetParameterValue(dbCommand, "@AddBankPaymentWithdrawnStatus").ToString() == "Successfull")
                {
                    returnstatus = db.GetParameterValue(dbCommand, "@AddBankPaymentWithdrawnRefno").ToString();
                }
                else
                {
                    returnstatus = db.GetParameterValue(dbCommand, "@AddBankPaymentWithdrawnStatus").ToString();
                }
            }
            catch (Exception exp)
            {

                throw exp;
            }
            return returnstatus;
        }
        #endregion

        #region "Withdrawal Return"
        public String WithdrawReturn(Withdrawal withdraw)
        {
            string returnstatus = "";
            try
            {


                var db = _namedDb;
                DbCommand dbCommand = db.GetStoredProcCommand("SPGeneralBankPaymentupdateWithdraw");
                dbCommand.CommandTimeout = _commandTimeOut;
                db.AddInParameter(dbCommand, "@Name", DbType.String, withdraw.Name);
                db.AddInParameter(dbCommand, "@BankID", DbType.Int32, withdraw.From);
                db.AddInParameter(dbCommand, "@ModeOfPay", DbType.String, withdraw.Mode_of_Pay);

                // A mode other than exactly "Cheque" sends "0" as the cheque id, as in
                // SaveWithdrawl.
                if (withdraw.Mode_of_Pay == "Cheque")
                {
                    db.AddInParameter(dbCommand, "@ChequeId", DbType.String, withdraw.Chequeid);
                }
                else
                {
                    db.AddInParameter(dbCommand, "@ChequeId", DbType.String, "0");
                }
                db.AddInParameter(dbCommand, "@No", DbType.String, withdraw.No);

                db.AddInParameter(dbCommand, "@Date", DbType.DateTime, withdraw.Date);
                db.AddInParameter(dbCommand, "@Remarks", DbType.String, withdraw.Remarks);
                db.AddInParameter(dbCommand, "@Amount", DbType.Decimal, withdraw.Amount);
                db.AddInParameter(dbCommand, "@ID", DbType.Int32, withdraw.Id);
                db.AddInParameter(dbCommand, "@RoleId", DbType.Int32, withdraw.RoleID);
                db.AddInParameter(dbCommand, "@Createdby", DbType.String, withdraw.Createdby);
                db.AddOutParameter(dbCommand, "@UpdateBankPaymentWithdrawnStatus", System.Data.DbType.String, 500);

                db.ExecuteNonQuery(dbCommand);

                if (db.GetParameterValue(dbCommand, "@UpdateBankPaymentWithdrawnStatus").ToString() == "Successfull")
                {
                    returnstatus = "Successfull";
                }
                else
                {
                    returnstatus = db.GetParameterValue(dbCommand, "@UpdateBankPaymentWithdrawnStatus").ToString();
                }
            }
            catch (Exception exp)
            {

                throw exp;
            }
            return returnstatus;
        }
        #endregion

        #region "Get bank deposit Cost Centers"
        /// <summary>
        /// Lists cost centers that are open, approved and have at least one CostCenterBalance row.
        /// CC_Id carries the bare code, and CC_Code carries a display label made by CONCAT, such as
        /// "CC-4 , name". Grouping by code and name turns several balance rows for one cost center
        /// into a single entry.
        /// </summary>
        public List<BankDepositCostCenter> GetBankDepositCostCenter()
        {
            var bank_Deposit = new List<BankDepositCostCenter>();
            try
            {
                // The two ORDER BY keys keep the code 'CCC' apart from numbered codes. For a row
                // like 'CC-12' the first key is NULL, and the second strips 'CC-' and casts the
                // rest to a number. That makes 'CC-9' sort before 'CC-12', the reverse of a plain
                // text sort.
                string selectCommand = @"select cc.cc_code as CC_Id, CONCAT(cc.cc_code,' , ',cc.cc_name) as CC_Code from Cost_Center cc join CostCenterBalance ccb on cc.CC_Code = ccb.CC_Code  where CC_status = 'Open' and Status = 'Approved' GROUP by cc.CC_Code,cc_name ORDER BY CASE WHEN cc.CC_Code='CCC' THEN cc.CC_Code end ASC ,CASE WHEN cc.CC_Code!='CCC' THEN CAST(REPLACE(cc.CC_Code,'CC-','') AS SIGNED) END ASC";
                // The true argument makes Dapper buffer all rows before returning. The null
                // arguments mean no transaction, the default timeout and a text command.
                bank_Deposit = dapperConnection.Query<BankDepositCostCenter>(selectCommand, null, null, true, (int?)null, (System.Data.CommandType?)null).AsList();
            }
            catch (Exception exception)
            {
                // Logs with the method name appended to _dataLayer, then rethrows so the caller
                // still sees the failure.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exception, "0", _dataLayer + "GetBankDepositCostCenter");
                throw exception;
            }
            return bank_Deposit;
        }
        #endregion

        #region "Get CC Amounts"
        /// <summary>
        /// Returns the opening balance of one cost center, with a NULL balance read as 0 by IFNULL.
        /// The list has one entry per matching CostCenterBalance row and is empty when the code has
        /// none. For example, code "CC-3" with one row whose balance is NULL yields a single entry
        /// of 0.
        /// </summary>
        public List<BankDepositCostCenterAmount> GetCCAmounts(string CC)
        {
            var bank_DepositAmount = new List<BankDepositCostCenterAmount>();
            try
            {
                string selectcommand = @"select IFNULL(openningbalance,0) as CCAmount from CostCenterBalance where cc_code=@CC";
                // The code is bound as @CC through Dapper's anonymous-object parameters rather
                // than written into the SQL text.
                bank_DepositAmount = dapperConnection.Query<BankDepositCostCenterAmount>(selectcommand, new { CC = CC }, null, true, (int?)null, (System.Data.CommandType?)null).AsList();
            }
            catch (Exception exception)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exception, "0", _dataLayer + "GetCCAmounts");
                throw exception;
            }
            return bank_DepositAmount;
        }
        /// <summary>
        /// Asks spGetCCAmount for a cost center's amount in the context of one bank transaction id.
        /// Dapper takes the procedure's parameter names from the anonymous object's property names,
        /// so renaming SelfCC or BankTranId changes what the procedure receives.
        /// </summary>
        public List<BankDepositCostCenterAmount> GetCCAmountsNew(string CC, string BankTranId)
        {
            var bank_DepositAmount = new List<BankDepositCostCenterAmount>();
            try
            {
                string selectcommand = "spGetCCAmount";
                bank_DepositAmount = dapperConnection.Query<BankDepositCostCenterAmount>(selectcommand, new
                {
                    SelfCC = CC,
                    BankTranId = BankTranId,
                },
                null, true, (int?)null, CommandType.StoredProcedure).ToList();
            }
            catch (Exception exception)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exception, "0", _dataLayer + ("GetCCAmountsNew"));
                throw exception;
            }
            return bank_DepositAmount;
        }
        #endregion

        #region "Get Bank details for deposit"
        /// <summary>
        /// Returns every row of BankDetails. It aliases Bankid and Bankname to Bank_Id and
        /// Bank_Name so that Dapper maps them to BankDetails members by those names.
        /// </summary>
        public List<BankDetails> GetBankDetailsfordeposit()
        {
            var bank_details = new List<BankDetails>();
            try
            {
                string selectCommand = @"select Bankid as Bank_Id, Bankname as Bank_Name from BankDetails";
                bank_details = dapperConnection.Query<BankDetails>(selectCommand, null, null, true, (int?)null, (System.Data.CommandType?)null).AsList();
            }
            catch (Exception exception)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exception, "0", _dataLayer + "GetBankDetailsfordeposit");
                throw exception;
            }
            return bank_details;
        }
        #endregion

        #region "To save Deposit transactions"
        /// <summary>
        /// Deposits cash from a cost center into a bank through SPCCCashBankDeposit. Both the cost
        /// center's amount (CC_Amount) and the deposit amount are sent, and the procedure decides
        /// the outcome. This method returns "Successfull" or the procedure's message.
        /// </summary>
        public String Savecccashbankdeposit(Deposit bankdeposit)
        {
            string returnstatus = "";
            try
            {
                var db = _namedDb;
                DbCommand dbCommand = db.GetStoredProcCommand("SPCCCashBankDeposit");
                dbCommand.CommandTimeout = _commandTimeOut;

                db.AddInParameter(dbCommand, "@CCCode", DbType.String, bankdeposit.Transfer_Cost_Center);
                db.AddInParameter(dbCommand, "@CCAmount", DbType.Decimal, bankdeposit.CC_Amount);
                db.AddInParameter(dbCommand, "@DepositDate", DbType.DateTime, bankdeposit.Transfer_Date);
                // Transfer_Bank holds the receiving bank's id, bound as Int32.
                db.AddInParameter(dbCommand, "@BankID", DbType.Int32, bankdeposit.Transfer_Bank);
                db.AddInParameter(dbCommand, "@DepositAmount", DbType.Decimal, bankdeposit.Transfer_Amount);
                db.AddInParameter(dbCommand, "@Remarks", DbType.String, bankdeposit.Description);
                db.AddInParameter(dbCommand, "@Roleid", DbType.Int32, bankdeposit.RoleID);
                db.AddOutParameter(dbCommand, "@AddBankDepositStatus", DbType.String, 200);
                db.ExecuteNonQuery(dbCommand);
                if (db.GetParameterValue(dbCommand, "@AddBankDepositStatus").ToString() == "Successfull")
                {
                    returnstatus = "Successfull";
                }
                else
                {
                    returnstatus = db.GetParameterValue(dbCommand, "@AddBankDepositStatus").ToString();
                }

            }
            catch (Exception exp)
            {

                throw exp;
            }
            return returnstatus;
        }
        #endregion

        #region "Save Bank Transfer"
        public String Savebanktransfer(BankTransfer banktransfer)
        {
            string returnstatus = "";
            try
            {
                var db = _namedDb;
                DbCommand dbCommand = db.GetStoredProcCommand("SPBankToBankTransfer");
                dbCommand.CommandTimeout = _commandTimeOut;
                db.AddInParameter(dbCommand, "@BankIDFrom", DbType.Int32, banktransfer.From);
                db.AddInParameter(dbCommand, "@BankIDTo", DbType.Int32, banktransfer.To);
                db.AddInParameter(dbCommand, "@ModeOfPay", DbType.String, banktransfer.Mode_of_Pay);
                // A mode other than exactly "Cheque" sends "0" as the cheque id.
                if (banktransfer.Mode_of_Pay == "Cheque")
                {
                    db.AddInParameter(dbCommand, "@ChequeId", DbType.String, banktransfer.Chequeid);
                }
                else
                {
                    db.AddInParameter(dbCommand, "@ChequeId", DbType.String, "0");
                }
                db.AddInParameter(dbCommand, "@Number", DbType.String, banktransfer.No);
                db.AddInParameter(dbCommand, "@Date", DbType.String, banktransfer.Date);
                db.AddInParameter(dbCommand, "@Remarks", DbType.String, banktransfer.Remarks);
                db.AddInParameter(dbCommand, "@Amount", DbType.Decimal, banktransfer.Amount);
                db.AddInParameter(dbCommand, "@Roleid", DbType.Int32, banktransfer.RoleID);
                db.AddOutParameter(dbCommand, "@AddBanktoBankTransferStatus", System.Data.DbType.String, 500);

                db.ExecuteNonQuery(dbCommand);

                if (db.GetParameterValue(dbCommand, "@AddBanktoBankTransferStatus").ToString() == "Successfull")
                {
                    returnstatus = "Successfull";
                }
                else
                {
                    returnstatus = db.GetParameterValue(dbCommand, "@AddBanktoBankTransferStatus").ToString();
                }
            }
            catch (Exception exp)
            {

                throw exp;
            }
            return returnstatus;
        }
        #endregion  

        #region "Get Cashbook Pending"
        /// <summary>
        /// Lists each cost center that appears at least once as Paid_Against in CashBook, once per
        /// cost center because of DISTINCT. These codes are the kind of value the PaidAgainstCC
        /// filters below take.
        /// </summary>
        public List<CostCenter> GetCashBookPaidAgainstCC()
        {
            var cost_centerlist = new List<CostCenter>();
            try
            {
                string selectcommand = "Select distinct CC_Id,CC_Code from Cost_Center cc join CashBook cb on cc.CC_Code=cb.Paid_Against";
                cost_centerlist = dapperConnection.Query<CostCenter>(selectcommand, null, null, true, (int?)null, (System.Data.CommandType?)null).AsList();
            }
            catch (Exception exception)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exception, "0", _dataLayer + "GetCashBookPaidAgainstCC");
                throw exception;
            }
            return cost_centerlist;
        }
        /// <summary>
        /// Lists cost centers that appear as CCCode in CashBook, optionally narrowed to entries
        /// paid against the given code. For example, "CC-7" returns the cost centers with CashBook
        /// rows whose Paid_Against is 'CC-7'.
        /// </summary>
        public List<CostCenter> GetCashBookPaidToCC(string CCCode)
        {
            var cost_centerlist = new List<CostCenter>();
            try
            {
                string selectcommand = "";
                // Both "SelectAll" and "Select" mean no filter. The parameter object is still
                // passed, and the unfiltered query does not reference @CCCode.
                if (CCCode == "SelectAll" || CCCode == "Select")
                {
                    selectcommand = "Select distinct CC_Id,CC_Code from Cost_Center cc join CashBook cb on cc.CC_Code=cb.CCCode";
                }

                else
                {
                    selectcommand = "Select distinct CC_Id,CC_Code from Cost_Center cc join CashBook cb on cc.CC_Code=cb.CCCode where Paid_Against=@CCCode";
                }
                cost_centerlist = dapperConnection.Query<CostCenter>(selectcommand, new { CCCode = CCCode }, null, true, (int?)null, (System.Data.CommandType?)null).AsList();
            }
            catch (Exception exception)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exception, "0", _dataLayer + "GetCashBookPaidToCC");
                throw exception;
            }
            return cost_centerlist;
        }

        /// <summary>
        /// Lists distinct DCA codes used in CashBook, narrowed by cost center and paid-against
        /// code. Each argument is ignored when it is "SelectAll" or "Select", and the four branches
        /// cover the combinations. For example, CCCode "CC-5" with PaidAgainstCC "Select" takes the
        /// second branch and filters on CCCode only.
        /// </summary>
        public List<DCA> GetCashBookDCA(string CCCode, string PaidAgainstCC)
        {
            var dcalist = new List<DCA>();
            try
            {
                string selectcommand = "";
                // Both arguments are wildcards, so the query has no WHERE clause.
                if ((CCCode == "SelectAll" || CCCode == "Select") && (PaidAgainstCC == "SelectAll" || PaidAgainstCC == "Select"))
                {
                    selectcommand = "Select distinct DCAID,d.DCACode as DCACode from DCA d join CashBook cb on d.DCACode=cb.DCACode";
                }
                else if (PaidAgainstCC == "SelectAll" || PaidAgainstCC == "Select")
                {
                    selectcommand = "Select distinct DCAID,d.DCACode as DCACode from DCA d join CashBook cb on d.DCACode=cb.DCACode where CCCode=@CCCode";
                }
                else if (CCCode == "SelectAll" || CCCode == "Select")
                {
                    selectcommand = "Select distinct DCAID,d.DCACode as DCACode from DCA d join CashBook cb on d.DCACode=cb.DCACode where Paid_Against=@PaidAgainstCC";
                }
                else
                {
                    selectcommand = "Select distinct DCAID,d.DCACode as DCACode from DCA d join CashBook cb on d.DCACode=cb.DCACode where CCCode=@CCCode and Paid_Against=@PaidAgainstCC";

                }
                dcalist = dapperConnection.Query<DCA>(selectcommand, new { CCCode = CCCode, PaidAgainstCC = PaidAgainstCC }, null, true, (int?)null, (System.Data.CommandType?)null).AsList();
            }
            catch (Exception exception)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exception, "0", _dataLayer + "GetCashBookDCA");
                throw exception;
            }
            return dcalist;
        }

        /// <summary>
        /// Lists distinct SubDCA codes used in CashBook. It picks one of four base queries by cost
        /// center and DCA code, then narrows that query by paid-against code when one is given. The
        /// paid-against condition is appended as text to whichever base query was chosen.
        /// </summary>
        public List<SubDCA> GetCashBookSDCA(string CCCode, string DCACode, string PaidAgainstCC)
        {
            var subdcalist = new List<SubDCA>();
            string selectcommand = "";
            try
            {
                string sqlselect = "";
                if ((CCCode == "SelectAll" || CCCode == "Select") && (DCACode == "SelectAll" || DCACode == "Select"))
                {

                    selectcommand += "Select distinct SubDCAID,SubDCACode from SubDCA sd join CashBook cb on sd.SubDCACode = cb.SubDca";

                }
                else if (DCACode == "SelectAll" || DCACode == "Select")
                {

                    selectcommand += "Select distinct SubDCAID,SubDCACode from SubDCA sd join CashBook cb on sd.SubDCACode = cb.SubDca Where CCCode = @CCCode";

                }
                else if (CCCode == "SelectAll" || CCCode == "Select")
                {
                    selectcommand += "Select distinct SubDCAID,SubDCACode from SubDCA sd join CashBook cb on sd.SubDCACode=cb.SubDca Where DCACode=@DCACode";

                }
                else
                {
                    selectcommand += "Select distinct SubDCAID,SubDCACode from SubDCA sd join CashBook cb on sd.SubDCACode=cb.SubDca Where CCCode=@CCCode and DCACode=@DCACode";

                }
                // Example: CCCode "CC-5", DCACode "Select" and PaidAgainstCC "CC-7" pick the
                // CCCode-only query and append this condition. The result is "...Where CCCode =
                // @CCCode and Paid_Against=@PaidAgainstCC".
                if (PaidAgainstCC != "SelectAll" && PaidAgainstCC != "Select")
                {
                    selectcommand += " and Paid_Against=@PaidAgainstCC";
                }
                sqlselect = selectcommand;
                // All three values are always passed, and Dapper binds only the ones the final SQL
                // names.
                subdcalist = dapperConnection.Query<SubDCA>(sqlselect, new { CCCode = CCCode, DCACode = DCACode, PaidAgainstCC = PaidAgainstCC }, null, true, (int?)null, (System.Data.CommandType?)null).AsList();
            }
            catch (Exception exception)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exception, "0", _dataLayer + "GetCashBookSDCA");
                throw exception;
            }
            return subdcalist;
        }
        /// <summary>
        /// Lists IT codes used in CashBook, filtered by cost center and paid-against code. Only the
        /// literal "SelectAll" turns off a filter here, so "Select" is bound as an actual code. The
        /// query has no DISTINCT, so an IT code comes back once for each matching CashBook row.
        /// </summary>
        public List<ITCodes> GetCashBookITCodes(string CCCode, string PaidAgainstCC)
        {
            var itcodelist = new List<ITCodes>();
            try
            {
                string selectcommand = "";
                // Both "SelectAll": no WHERE clause, every CashBook row with an IT code is joined.
                if (CCCode == "SelectAll" && PaidAgainstCC == "SelectAll")
                {
                    selectcommand = "Select IT_ID as ITCodeID,IT_Code as ITCode from IT i join CashBook cb on  i.IT_Code=cb.ITCode ";

                }
                else if (CCCode != "SelectAll" && PaidAgainstCC == "SelectAll")
                {
                    selectcommand = "Select IT_ID as ITCodeID,IT_Code as ITCode from IT i join CashBook cb on  i.IT_Code=cb.ITCode where CCCode=@CCCode";

                }
                else if (CCCode == "SelectAll" && PaidAgainstCC != "SelectAll")
                {
                    selectcommand = "Select IT_ID as ITCodeID,IT_Code as ITCode from IT i join CashBook cb on  i.IT_Code=cb.ITCode where Paid_Against=@PaidAgainstCC ";

                }
                else
                {
                    selectcommand = "Select IT_ID as ITCodeID,IT_Code as ITCode from IT i join CashBook cb on  i.IT_Code=cb.ITCode where Paid_Against=@PaidAgainstCC and CCCode=@CCCode";

                }
                itcodelist = dapperConnection.Query<ITCodes>(selectcommand, new { CCCode = CCCode, PaidAgainstCC = PaidAgainstCC }, null, true, (int?)null, (System.Data.CommandType?)null).AsList();
            }
            catch (Exception exception)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exception, "0", _dataLayer + "GetCashBookITCodes");
                throw exception;
            }
            return itcodelist;
        }
        #endregion
        
    }

}
