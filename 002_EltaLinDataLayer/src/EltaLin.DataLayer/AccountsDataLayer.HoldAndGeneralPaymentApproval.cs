/*
 * Reads hold payments, general payments and unsecured loans for a role-based approval workflow,
 * and passes approvals and edits to stored procedures. The query methods run inline SQL through
 * Dapper on the shared dapperConnection. The single-reference lookups first read the transaction's
 * ModeOfPay and then pick a cheque or non-cheque query. The write methods build an Enterprise
 * Library stored-procedure command on _namedDb with _commandTimeOut, bind fields from the entity,
 * execute it, and return the text of one output parameter. The query methods log failures through
 * _logHelper before rethrowing; the stored-procedure methods rethrow without logging.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Dapper;
using TalvaroTestApplication.Utilities;
using EltaLin.DataLayer.Data_Entities;





namespace EltaLin.DataLayer
{
    public partial class AccountsDataLayer
    {
        /// <summary>
        /// Builds one hold payment view for a transaction reference. A mode-specific query supplies
        /// the header row, and the invoice lines of that reference are then attached as
        /// HoldInvoiceList.
        /// </summary>
        public HoldPayment GetVerificationHoldDetailsbyRefno(String TransRefno)
        {
            HoldPayment transactions = new HoldPayment();
            List<HoldInvoiceDetails> HoldInvoicelist = new List<HoldInvoiceDetails>();
            // strpaytype first holds the ModeOfPay read below, and is then reused to hold the SQL
            // text chosen from that mode.
            string strpaytype = "";
            try
            {
                string paytypequr = "Select distinct ModeOfPay from BankTransactions where  TransactionRefNo=@TransRefno";
                 // QuerySingleOrDefault returns null when the reference has no rows. It throws
                 // when the distinct select yields more than one mode, so a reference with mixed
                 // modes ends in the catch block.
                 strpaytype = dapperConnection.QuerySingleOrDefault<string>(paytypequr, new { TransRefno });
                // The comparison is exact and case-sensitive. A null or any other mode takes the
                // non-cheque query.
                if (strpaytype == "Cheque")
                {
                    // Adds chequeid by inner-joining Cheque_Nos on the cheque number, limited to
                    // cheque ids whose Cheque_Master bank name matches the transaction's bank.
                    // With no matching cheque row the query returns nothing and QuerySingle below
                    // throws. PaymentAmount is a correlated sum over all log rows of the
                    // reference, so the joins do not multiply it: log amounts 100 and 250.5 give
                    // 350.50. Dates come out as a two-digit day, a short month name and a
                    // four-digit year joined by hyphens.
                    strpaytype = "Select distinct bt.TransactionRefNo BankTransactionRefNo,BankName Bank,ModeOfPay,Number No,REPLACE(DATE_FORMAT(TransactionDate,'%d %b %Y'), ' ', '-') PaymentDate,\r\n                                        CAST((Select Sum(Amount) Credit from BankTransactionsLog where TransactionRefNo=bt.TransactionRefNo) AS DECIMAL(18,2)) PaymentAmount,ClientCode,\r\n                                        SubClientCode,Remarks,bt.WorkFlowLevelId as MOID,chequeid,REPLACE(DATE_FORMAT(TransactionDate,'%d %b %Y'), ' ', '-') ReturnPayDate from BankTransactions bt join\r\n                                        BankTransactionsLog btl on bt.TransactionRefNo=btl.TransactionRefNo\r\n                                        left join BankDetails bd on bt.BankID=bd.BankId\r\n                                        Inner join ClientInvoice ci on btl.no=ci.ClientInvoiceNo\r\n                                         join Cheque_Nos cn on cn.chequeno=bt.Number and cn.chequeid in (select chequeid from Cheque_Master where bankname=bd.BankName)\r\n                                         where bt.TransactionRefNo=@TransRefno group by bt.TransactionRefNo,BankName,ModeOfPay,Number,TransactionDate,Credit,ClientCode,SubClientCode,Remarks,bt.WorkFlowLevelId,chequeid ";
                   
                }
                else
                {
                    // Returns the same columns without chequeid. The group by folds the join,
                    // which has one row per log entry, into a single header row as long as the
                    // grouped columns agree across those entries.
                    strpaytype = "Select distinct bt.TransactionRefNo BankTransactionRefNo, BankName Bank,ModeOfPay,Number No, REPLACE(DATE_FORMAT(TransactionDate,'%d %b %Y'), ' ', '-') PaymentDate,\r\n                            CAST((Select Sum(Amount) Credit from BankTransactionsLog where TransactionRefNo = bt.TransactionRefNo) AS DECIMAL(18,2)) PaymentAmount,ClientCode,\r\n                            SubClientCode,Remarks,bt.WorkFlowLevelId as MOID,REPLACE(DATE_FORMAT(TransactionDate,'%d %b %Y'), ' ', '-') ReturnPayDate from BankTransactions bt join\r\n                            BankTransactionsLog btl on bt.TransactionRefNo = btl.TransactionRefNo \r\n                            left join BankDetails bd on bt.BankID = bd.BankId\r\n                            Inner join ClientInvoice ci on btl.no = ci.ClientInvoiceNo\r\n                            where bt.TransactionRefNo = @TransRefno group by bt.TransactionRefNo,BankName,ModeOfPay,Number,TransactionDate,Credit,ClientCode,SubClientCode,Remarks,bt.WorkFlowLevelId";

                }
                // QuerySingle needs exactly one row. Zero rows, or several rows that differ in a
                // grouped column, throw and reach the catch block. The HoldPayment created at the
                // top is replaced here.
                transactions = dapperConnection.QuerySingle<HoldPayment>(strpaytype, new { TransRefno });
                // Returns one row per log entry of the reference that matches a client invoice. A
                // null Amount becomes 0 in HoldBalance.
                string invoicequery = "Select clientinvoiceno,PONumber,REPLACE(DATE_FORMAT(InvoiceDate,'%d %b %Y'), ' ', '-') InvoiceDate,IFNULL(CAST(Amount AS DECIMAL(18,2)),0) HoldBalance from \r\n                                                  clientinvoice ci inner join BankTransactionsLog btl on ci.ClientInvoiceNo=btl.No\r\n                                                  where  TransactionRefNo=@TransRefno";
                HoldInvoicelist = dapperConnection.Query<HoldInvoiceDetails>(invoicequery, new { TransRefno }, commandType: CommandType.Text).AsList();
                // Attaching the list has to follow the header query, because that query replaces
                // the object the list hangs on.
                transactions.HoldInvoiceList = HoldInvoicelist;
            }
            catch (Exception ex)
            {
                // The exception is logged and then rethrown, so callers still see the failure.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationRetentionPeyments");
                throw ex;
            }

            return transactions;
        }
        /// <summary>
        /// Sends an approval action for a hold payment to spApproveHoldPayment and returns the
        /// status text the procedure writes back.
        /// </summary>
        public string ApproveHoldPayment(HoldPayment apprHoldpay)
        {
            string strSubmitresult = "";
            try
            {

                Microsoft.Practices.EnterpriseLibrary.Data.Database dbCmd = _namedDb;
                DbCommand dbComm;

                dbComm = dbCmd.GetStoredProcCommand("spApproveHoldPayment");
                dbComm.CommandTimeout = _commandTimeOut;

                // Here the reference is bound as Int64, while the other procedures in this class
                // take it as a string. BankTransactionRefNo therefore has to convert to a 64-bit
                // integer.
                dbCmd.AddInParameter(dbComm, "@Transactionrefno", DbType.Int64, apprHoldpay.BankTransactionRefNo);
                // Invoice numbers and paid amounts each go as one string. Splitting or pairing
                // them is left to the procedure.
                dbCmd.AddInParameter(dbComm, "@Invoicenos", DbType.String, apprHoldpay.InvoiceNos);
                dbCmd.AddInParameter(dbComm, "@Invoiceamounts", DbType.String, apprHoldpay.PaidHoldAmounts);
                dbCmd.AddInParameter(dbComm, "@Action", DbType.String, apprHoldpay.Action);
                dbCmd.AddInParameter(dbComm, "@Notes", DbType.String, apprHoldpay.ApprovalNote);
                dbCmd.AddInParameter(dbComm, "@Createdby", DbType.String, apprHoldpay.Createdby);
                dbCmd.AddInParameter(dbComm, "@Roleid", DbType.Int32, apprHoldpay.Roleid);
                dbCmd.AddInParameter(dbComm, "@Bank", DbType.String, apprHoldpay.Bank);
                // PaymentAmount is sent as a string under the @Credit name.
                dbCmd.AddInParameter(dbComm, "@Credit", DbType.String, apprHoldpay.PaymentAmount);
                // Output parameter of up to 100 characters. The procedure's status message is read
                // back from it after execution.
                dbCmd.AddOutParameter(dbComm, "@ApproveHoldpayStatus", DbType.String, 100);

                dbCmd.ExecuteNonQuery(dbComm);
                string status = "Submitted";
                // Both branches return the output text unchanged, so "Submitted" and any other
                // message reach the caller alike. A DBNull output becomes an empty string through
                // ToString.
                if (dbCmd.GetParameterValue(dbComm, "@ApproveHoldpayStatus").ToString() == status)
                {
                    strSubmitresult = dbCmd.GetParameterValue(dbComm, "@ApproveHoldpayStatus").ToString();
                }
                else
                {
                    strSubmitresult = dbCmd.GetParameterValue(dbComm, "@ApproveHoldpayStatus").ToString();
                }
            }
            catch (Exception ex)
            {
                // Rethrown without logging, unlike the query methods.
                throw ex;
            }
            return strSubmitresult;
        }
        /// <summary>
        /// Saves a client hold payment through spClientHoldPayment and returns the procedure's
        /// message text.
        /// </summary>
        public string UpdateClientHoldPayment(HoldPayment holdPay)
        {
            string strSubmitresult = "";
            try
            {

                Microsoft.Practices.EnterpriseLibrary.Data.Database dbCmd = _namedDb;
                DbCommand dbComm;
                dbComm = dbCmd.GetStoredProcCommand("spClientHoldPayment");
                dbComm.CommandTimeout = _commandTimeOut;
                dbCmd.AddInParameter(dbComm, "@PaymentDate", DbType.Date, holdPay.PaymentDate);
                // PaidHoldAmounts is bound as a decimal here, whereas the approval call sends it
                // as a string.
                dbCmd.AddInParameter(dbComm, "@PaymentAmount", DbType.Decimal, holdPay.PaidHoldAmounts);
                dbCmd.AddInParameter(dbComm, "@Remarks", DbType.String, holdPay.Remarks);
                dbCmd.AddInParameter(dbComm, "@Createdby", DbType.String, holdPay.Createdby);
                dbCmd.AddInParameter(dbComm, "@InvoiceNos", DbType.String, holdPay.InvoiceNos);
                dbCmd.AddInParameter(dbComm, "@ModeOfPay", DbType.String, holdPay.ModeOfPay);
                dbCmd.AddInParameter(dbComm, "@No", DbType.String, holdPay.No);
                // Invoice numbers and invoice dates are each sent as one string. Matching them up
                // is done inside the procedure.
                dbCmd.AddInParameter(dbComm, "@Invdates", DbType.String, holdPay.InvoiceDates);
                dbCmd.AddInParameter(dbComm, "@Action", DbType.String, holdPay.Action);
                dbCmd.AddInParameter(dbComm, "@Transactionrefno", DbType.String, holdPay.BankTransactionRefNo);
                dbCmd.AddInParameter(dbComm, "@Roleid", DbType.Int32, holdPay.Roleid);
                dbCmd.AddInParameter(dbComm, "@Bank", DbType.String, holdPay.Bank);
                // The previous invoice numbers and hold amounts are sent as separate strings next
                // to the current ones.
                dbCmd.AddInParameter(dbComm, "@Oldinvoicenos", DbType.String, holdPay.OldInvoicenos);
                dbCmd.AddInParameter(dbComm, "@Oldholdamounts", DbType.String, holdPay.OldHoldamounts);
                // This method always sends null for @BankID.
                dbCmd.AddInParameter(dbComm, "@BankID", DbType.Int32, null);
                // The procedure's result message comes back through this output parameter, up to
                // 100 characters.
                dbCmd.AddOutParameter(dbComm, "@HoldPaymentSucess", DbType.String, 100);

                dbCmd.ExecuteNonQuery(dbComm);

                // Whether the text is "Updated" or something else, it is returned as read.
                if (dbCmd.GetParameterValue(dbComm, "@HoldPaymentSucess").ToString() == "Updated")
                {
                    strSubmitresult = dbCmd.GetParameterValue(dbComm, "@HoldPaymentSucess").ToString();
                }
                else
                {
                    strSubmitresult = dbCmd.GetParameterValue(dbComm, "@HoldPaymentSucess").ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return strSubmitresult;
        }

        /// <summary>
        /// Records a client invoice receivable with its deductions through
        /// spClientInvoiceReceivable and returns the procedure's output message.
        /// </summary>
        public string UpdateClientInvoiceRecievable(ClientRecievables clinetRec)
        {
            string strSubmitresult = "";
            try
            {
                Microsoft.Practices.EnterpriseLibrary.Data.Database dbCmd = _namedDb;
                DbCommand dbComm;
                dbComm = dbCmd.GetStoredProcCommand("spClientInvoiceReceivable");
                          
                dbComm.CommandTimeout = _commandTimeOut;
                // The four Ded* values are each passed as a single string for the procedure to
                // break apart.
                dbCmd.AddInParameter(dbComm, "@Dcas", DbType.String, clinetRec.DedDcas);
                dbCmd.AddInParameter(dbComm, "@SubDcas", DbType.String, clinetRec.DedSubdcas);
                dbCmd.AddInParameter(dbComm, "@CCCodes", DbType.String, clinetRec.DedCcs);
                dbCmd.AddInParameter(dbComm, "@Amounts", DbType.String, clinetRec.DedAmounts);

                // Advance, retention and hold go as decimals next to the main Amount below.
                dbCmd.AddInParameter(dbComm, "@Advance", DbType.Decimal, clinetRec.Advance);
                dbCmd.AddInParameter(dbComm, "@Retention", DbType.Decimal, clinetRec.Rentention);
                dbCmd.AddInParameter(dbComm, "@Hold", DbType.Decimal, clinetRec.Hold);
                dbCmd.AddInParameter(dbComm, "@BankId", DbType.Int32, clinetRec.BankId);

                // TransactionDate and InvoiceDate are bound with DbType.Date, so any time part is
                // not meant to be kept.
                dbCmd.AddInParameter(dbComm, "@Date", DbType.Date, clinetRec.TransactionDate);
                dbCmd.AddInParameter(dbComm, "@No", DbType.String, clinetRec.Number);
                dbCmd.AddInParameter(dbComm, "@Remarks", DbType.String, clinetRec.Remarks);
                dbCmd.AddInParameter(dbComm, "@Amount", DbType.Decimal, clinetRec.Amount);
                dbCmd.AddInParameter(dbComm, "@InvoiceNo", DbType.String, clinetRec.InvoiceNo);
                dbCmd.AddInParameter(dbComm, "@CCCode", DbType.String, clinetRec.CCCode);
                dbCmd.AddInParameter(dbComm, "@User", DbType.String, clinetRec.Createdby);
                // PaytypeId is sent as @Transtypeid.
                dbCmd.AddInParameter(dbComm, "@Transtypeid", DbType.Int32, clinetRec.PaytypeId);
                dbCmd.AddInParameter(dbComm, "@InvDate", DbType.Date, clinetRec.InvoiceDate);
                dbCmd.AddInParameter(dbComm, "@Action", DbType.String, clinetRec.Action);
                // BankTransactionId is bound as Int32.
                dbCmd.AddInParameter(dbComm, "@TransactionId", DbType.Int32, clinetRec.BankTransactionId);
                dbCmd.AddInParameter(dbComm, "@OldDeductionId", DbType.String, clinetRec.OldDeductionids);


                dbCmd.AddInParameter(dbComm, "@Createdby", DbType.String, clinetRec.OldDeductionids);
                dbCmd.AddInParameter(dbComm, "@Roleid", DbType.Int32, clinetRec.Roleid);
                // Output parameter of up to 100 characters that carries the procedure's message.
                dbCmd.AddOutParameter(dbComm, "@ClientRecievableSucess", DbType.String, 100);

                dbCmd.ExecuteNonQuery(dbComm);

                // The test is against an empty string, and both branches return the same text. An
                // unset output also yields an empty string.
                if (dbCmd.GetParameterValue(dbComm, "@ClientRecievableSucess").ToString() != "")
                {
                    strSubmitresult = dbCmd.GetParameterValue(dbComm, "@ClientRecievableSucess").ToString();
                }
                else
                {
                    strSubmitresult = dbCmd.GetParameterValue(dbComm, "@ClientRecievableSucess").ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return strSubmitresult;
        }
        /// <summary>
        /// Lists the general payments waiting at the approval step that belongs to the given role.
        /// </summary>
        public List<GeneralPayment> GetVerificationGeneralPayments(String Roleid)
        {
            List<GeneralPayment> transactions = new List<GeneralPayment>();
            try
            {

                // Keeps only rows with TypeOfTransactionId 6 that are not yet Approved or
                // Rejected, and whose TransactionStatus equals the role's LevelOfApproval minus
                // one for that transaction's workflow. For example, a role at level 3 sees status
                // 2. Each CONCAT column pairs a code with its name. The left joins keep rows whose
                // code has no name row, and MySQL CONCAT then gives null. The group by yields one
                // row per distinct payment line.
                string strquery = "Select gp.CCCode,CONCAT(gp.CCCode,' , ',cc.CC_Name) as CCCodename,gp.DCACode,CONCAT(gp.DCACode,' , ',d.DCAName) as DCACodename,gp.SubDCACode,CONCAT(gp.SubDcaCode,' , ',sd.SubDCAName) as SubDcaname, CAST(Amount AS DECIMAL(18,2))  TransactionAmount,bt.TransactionRefNo BankTransactionRefNo, BankTransactionId,\r\n                                                                   TransactionStatus Status from GeneralPayment gp join BankTransactions bt on gp.TransactionRefNo = bt.TransactionRefNo left join dca d on d.dcacode = gp.DCACode left join Cost_Center cc on cc.CC_Code = gp.CCCode left join SubDCA sd on sd.SubDCACode = gp.SubDCACode\r\n                                          where TypeOfTransactionId = 6 and TransactionStatus not in ('Approved','Rejected') and TransactionStatus in (select LevelOfApproval - 1 from WorkFlowLevels where UserRoleID = @Roleid and MasterOperationID = bt.WorkFlowLevelId) group by BankTransactionId,gp.CCCode,gp.DCACode,gp.SubDCACode,Amount,bt.TransactionRefNo,TransactionStatus,cc.CC_Name,d.DCAName,sd.SubDCAName";

                // Roleid is bound as a parameter. No matches give an empty list rather than null.
                transactions = dapperConnection.Query<GeneralPayment>(strquery, new { Roleid }, commandType: CommandType.Text).AsList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetCashDetailhead");
                throw ex;
            }

            return transactions;
        }
        /// <summary>
        /// Loads one general payment by transaction reference, choosing the cheque or non-cheque
        /// query from the stored ModeOfPay as the hold lookup does.
        /// </summary>
        public GeneralPayment GetGeneralPaymentsbyRefno(String TransRefno)
        {
            GeneralPayment transactions = new GeneralPayment();
            string strpaytype = "";
            try
            {
                string paytypequr = "Select distinct ModeOfPay from BankTransactions where  TransactionRefNo=@TransRefno";
                 // Returns null for an unknown reference and throws if the reference has more than
                 // one distinct mode.
                 strpaytype = dapperConnection.QuerySingleOrDefault<string>(paytypequr, new { TransRefno });
                // Exact, case-sensitive match. Null or any other mode falls to the non-cheque
                // query.
                if (strpaytype == "Cheque")
                {
                    // Adds chequeid through Cheque_Nos, matched on cheque number and on a cheque
                    // id whose Cheque_Master bank name equals the transaction's bank. The inner
                    // joins on BankDetails, the log and the cheque tables mean that a missing row
                    // in any of them gives no result.
                    strpaytype = "Select gp.CCCode,CONCAT(gp.CCCode,' , ',cc.CC_Name) as CCCodename,gp.DCACode,CONCAT(gp.DCACode,' , ',d.DCAName) as DCACodename,gp.SubDCACode,CONCAT(gp.SubDcaCode,' , ',sd.SubDCAName) as SubDcaname,bt.TransactionRefNo BankTransactionRefNo,BankTransactionId,\r\n                                              BankName Bank,Remarks,ModeOfPay,Number,CAST(Debit AS DECIMAL(18,2)) TransactionAmount,No Name,bt.BankID BankId,\r\n                                              REPLACE(DATE_FORMAT(TransactionDate,'%d %b %Y'), ' ', '-') TransactionDate,bt.WorkFlowLevelId as MOID,chequeid\r\n                                              from GeneralPayment gp inner join BankTransactions bt on gp.TransactionRefNo=bt.TransactionRefNo left join dca d on d.dcacode = gp.DCACode left join Cost_Center cc on cc.CC_Code = gp.CCCode left join SubDCA sd on sd.SubDCACode = gp.SubDCACode \r\n                                              inner join BankDetails bd on bt.BankID=bd.BankId\r\n                                              inner join BankTransactionsLog bl on bt.TransactionRefNo=bl.TransactionRefNo \r\n                                              inner join Cheque_Nos cn on cn.chequeno=bt.Number and cn.chequeid in (select chequeid from Cheque_Master where bankname=bd.BankName)\r\n                                              where bt.TransactionRefNo=@TransRefno";
                }
                else
                {
                    // Same columns without chequeid. TransactionAmount is taken from Debit, and No
                    // is returned as Name.
                    strpaytype = "Select gp.CCCode,CONCAT(gp.CCCode,' , ',cc.CC_Name) as CCCodename,gp.DCACode,CONCAT(gp.DCACode,' , ',d.DCAName) as DCACodename,gp.SubDCACode,CONCAT(gp.SubDcaCode,' , ',sd.SubDCAName) as SubDcaname,bt.TransactionRefNo BankTransactionRefNo,BankTransactionId,\r\n                                              BankName Bank,Remarks,ModeOfPay,Number,CAST(Debit AS DECIMAL(18,2)) TransactionAmount,No Name,bt.BankID BankId,\r\n                                              REPLACE(DATE_FORMAT(TransactionDate,'%d %b %Y'), ' ', '-') TransactionDate,bt.WorkFlowLevelId as MOID\r\n                                              from GeneralPayment gp inner join BankTransactions bt on gp.TransactionRefNo=bt.TransactionRefNo left join dca d on d.dcacode = gp.DCACode left join Cost_Center cc on cc.CC_Code = gp.CCCode left join SubDCA sd on sd.SubDCACode = gp.SubDCACode \r\n                                              inner join BankDetails bd on bt.BankID=bd.BankId\r\n                                              inner join BankTransactionsLog bl on bt.TransactionRefNo=bl.TransactionRefNo \r\n                                              where bt.TransactionRefNo=@TransRefno";
                }
                // There is no grouping here, so QuerySingle needs exactly one joined row. Several
                // log rows for the reference, or none, make it throw into the catch block.
                transactions = dapperConnection.QuerySingle<GeneralPayment>(strpaytype, new { TransRefno });
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetGeneralPaymentsbyRefno");
                throw ex;
            }
            return transactions;
        }
        /// <summary>
        /// Sends an approval action for a general payment to spApproveGeneralPayment and returns
        /// the status text it writes.
        /// </summary>
        public string ApproveGeneralPayment(GeneralPayment apprGeneralpay)
        {
            string strSubmitresult = "";
            try
            {

                Microsoft.Practices.EnterpriseLibrary.Data.Database dbCmd = _namedDb;
                DbCommand dbComm;

                dbComm = dbCmd.GetStoredProcCommand("spApproveGeneralPayment");

                dbComm.CommandTimeout = _commandTimeOut;
                // Here the reference goes as a string, unlike the Int64 binding in the hold
                // approval.
                dbCmd.AddInParameter(dbComm, "@Transactionrefno", DbType.String, apprGeneralpay.BankTransactionRefNo);
                dbCmd.AddInParameter(dbComm, "@Action", DbType.String, apprGeneralpay.Action);
                dbCmd.AddInParameter(dbComm, "@Notes", DbType.String, apprGeneralpay.ApprovalNote);
                dbCmd.AddInParameter(dbComm, "@Createdby", DbType.String, apprGeneralpay.Createdby);
                dbCmd.AddInParameter(dbComm, "@Roleid", DbType.Int32, apprGeneralpay.Roleid);
                dbCmd.AddInParameter(dbComm, "@Bank", DbType.String, apprGeneralpay.Bank);
                // TransactionAmount is sent as a string under the @Debit name.
                dbCmd.AddInParameter(dbComm, "@Debit", DbType.String, apprGeneralpay.TransactionAmount);

                // Status message output, up to 100 characters.
                dbCmd.AddOutParameter(dbComm, "@ApprovegeneralpayStatus", DbType.String, 100);

                dbCmd.ExecuteNonQuery(dbComm);
                string status = "Submitted";
                // Both branches return the output text as read, whether or not it is "Submitted".
                if (dbCmd.GetParameterValue(dbComm, "@ApprovegeneralpayStatus").ToString() == status)
                {
                    strSubmitresult = dbCmd.GetParameterValue(dbComm, "@ApprovegeneralpayStatus").ToString();
                }
                else
                {
                    strSubmitresult = dbCmd.GetParameterValue(dbComm, "@ApprovegeneralpayStatus").ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return strSubmitresult;
        }
        /// <summary>
        /// Saves a general payment through spGeneralPayment and returns the procedure's message
        /// text.
        /// </summary>
        public string UpdateGeneralPayment(GeneralPayment generalPay)
        {
            string strSubmitresult = "";
            try
            {

                Microsoft.Practices.EnterpriseLibrary.Data.Database dbCmd = _namedDb;
                DbCommand dbComm;

                dbComm = dbCmd.GetStoredProcCommand("spGeneralPayment");
               
                dbComm.CommandTimeout = _commandTimeOut;
                dbCmd.AddInParameter(dbComm, "@BankId", DbType.Int32, generalPay.BankId);

                // The parameter name is spelled @TranscationDate and has to match the procedure's
                // declaration exactly. The value is bound as a date.
                dbCmd.AddInParameter(dbComm, "@TranscationDate", DbType.Date, generalPay.TransactionDate);
                dbCmd.AddInParameter(dbComm, "@Transamount", DbType.Decimal, generalPay.TransactionAmount);
                dbCmd.AddInParameter(dbComm, "@Createdby", DbType.String, generalPay.Createdby);
                dbCmd.AddInParameter(dbComm, "@Action", DbType.String, generalPay.Action);
                dbCmd.AddInParameter(dbComm, "@Transactionrefno", DbType.String, generalPay.BankTransactionRefNo);
                dbCmd.AddInParameter(dbComm, "@Roleid", DbType.Int32, generalPay.Roleid);

                dbCmd.AddInParameter(dbComm, "@Name", DbType.String, generalPay.Name);
                dbCmd.AddInParameter(dbComm, "@Modeofpay", DbType.String, generalPay.ModeofPay);
                // Number is sent as @Chequeno whatever the mode of payment.
                dbCmd.AddInParameter(dbComm, "@Chequeno", DbType.String, generalPay.Number);
                dbCmd.AddInParameter(dbComm, "@Remarks", DbType.String, generalPay.Remarks);
                // The three code parameters are always sent as null from this method.
                foreach (var p in new[] { "@Cccode", "@Dcacode", "@Subdcacode" })
                    dbCmd.AddInParameter(dbComm, p, DbType.String, null);

                // Result message output, up to 100 characters.
                dbCmd.AddOutParameter(dbComm, "@GeneralPaymentSucess", DbType.String, 100);

                dbCmd.ExecuteNonQuery(dbComm);
                // "Updated" and any other message are returned alike.
                if (dbCmd.GetParameterValue(dbComm, "@GeneralPaymentSucess").ToString() == "Updated")
                {
                    strSubmitresult = dbCmd.GetParameterValue(dbComm, "@GeneralPaymentSucess").ToString();
                }
                else
                {
                    strSubmitresult = dbCmd.GetParameterValue(dbComm, "@GeneralPaymentSucess").ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return strSubmitresult;
        }
        /// <summary>
        /// Lists unsecured loans of one kind that are waiting at the approval step belonging to the
        /// given role.
        /// </summary>
        public List<UnSecuredLoan> GetVerificationUnsecuredLoans(String Roleid,string type)
        {
            List<UnSecuredLoan> transactions = new List<UnSecuredLoan>();
            string strpymttype = "";
            try
            {
                // Maps New, Existing and Return to payment type names. The comparisons are
                // case-sensitive, and other values leave the name unchanged.
                if (type == "New")
                {
                    strpymttype = "UnsecuredLoanNew";
                }
                else if (type == "Existing")
                {
                    strpymttype = "UnsecuredLoanExisting";
                }
                else if (type == "Return")
                {
                    strpymttype = "UnsecuredLoanReturn";
                }
                // The mapped name is written into the query text for the PaymentTypeID lookup, and
                // only Roleid is a bound parameter. The role filter works as in the general
                // payment list: a role at level 3 sees status 2, and Approved or Rejected rows are
                // excluded.
                string strquery = "Select bt.TransactionRefNo BankTransactionRefNo,LoanNumber LoanNo,Name,CAST(Amount AS DECIMAL(18,2)) LoanAmount,Type,\r\n\t                                     REPLACE(DATE_FORMAT(TransactionDate,'%d %b %Y'), ' ', '-')  PaymentDate,TransactionStatus  Status from BankTransactions bt\r\n  \t                                     join UnsecuredLoan ul on bt.TransactionRefNo=ul.TransactionRefNo where \t \r\n  \t                                     TypeOfTransactionId=(Select PaymentTypeID from PaymentType where PaymentTypeName='" + strpymttype+ "') and TransactionStatus not in ('Approved','Rejected') and TransactionStatus in (select LevelOfApproval-1 from WorkFlowLevels where UserRoleID=@Roleid and MasterOperationID=bt.WorkFlowLevelId)";

                // No matches give an empty list.
                transactions = dapperConnection.Query<UnSecuredLoan>(strquery, new { Roleid }, commandType: CommandType.Text).AsList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetUnsecuredLoanDetails");
                throw ex;
            }

            return transactions;
        }
        /// <summary>
        /// Loads one unsecured loan by reference. Type decides both the query and how strictly a
        /// missing row is handled.
        /// </summary>
        public UnSecuredLoan GetLoanbyRefno(String TransRefno,string Type)
        {
            UnSecuredLoan transactions = new UnSecuredLoan();
            try
            {
                // New and Existing use one query that reads paymentAmount from Credit. Every other
                // Type reads it from Debit and adds the deduction fields.
                if (Type == "New" || Type == "Existing")
                {
                    string stquery = "Select UnsecuredLoadId,bt.TransactionRefNo BankTransactionRefNo,LoanNumber LoanNo,Name,CAST(Amount AS DECIMAL(18,2)) LoanAmount,Type LoanType,\r\n\t                                                   REPLACE(DATE_FORMAT(TransactionDate,'%d %b %Y'), ' ', '-')  PaymentDate,\r\n                                                       REPLACE(DATE_FORMAT(TransactionDate,'%d %b %Y'), ' ', '-')  ReturnPayDate,\r\n                                                       REPLACE(DATE_FORMAT(Date,'%d %b %Y'), ' ', '-') ReturnLoanDate,\r\n                                                       CAST(IntrestRate AS DECIMAL(18,2)) RateOfIntrest,\r\n\t                                                   bt.BankId BankID,BankName Bank, Remarks,ModeOfPay ModeofPay,Number UnsLoanPaymentNo,TransactionStatus Status,CAST(Credit AS DECIMAL(18,2)) paymentAmount,bt.WorkFlowLevelId as MOID from BankTransactions bt\r\n  \t                                                   join UnsecuredLoan ul on bt.TransactionRefNo=ul.TransactionRefNo\r\n\t                                                   inner join BankDetails bd on bt.BankID=bd.BankId\r\n\t                                                   where bt.TransactionRefNo=@TransRefno";
                     // QuerySingleOrDefault replaces the empty object with null when nothing
                     // matches, so callers must handle null. More than one row throws.
                     transactions = dapperConnection.QuerySingleOrDefault<UnSecuredLoan>(stquery, new { TransRefno });
                }
                else
                {
                    string strpaytype = "";
                    
                    string paytypequr = "Select distinct ModeOfPay from BankTransactions where  TransactionRefNo=@TransRefno";
                    // Reads the stored mode. An unknown reference gives null and takes the
                    // non-cheque query.
                    strpaytype = dapperConnection.QuerySingleOrDefault<string>(paytypequr, new { TransRefno });

                    if (strpaytype == "Cheque")
                    {
                        
                        // Adds chequeid by inner-joining Cheque_Nos on the cheque number alone.
                        // With no matching cheque row the result is empty.
                        strpaytype = " Select UnsecuredLoadId,bt.TransactionRefNo BankTransactionRefNo,LoanNumber LoanNo,Name,CAST(Amount AS DECIMAL(18,2)) LoanAmount,Type LoanType,\r\n\t                                                   REPLACE(DATE_FORMAT(TransactionDate,'%d %b %Y'), ' ', '-')  PaymentDate,\r\n                                                       REPLACE(DATE_FORMAT(TransactionDate,'%d %b %Y'), ' ', '-')  ReturnPayDate,\r\n                                                       REPLACE(DATE_FORMAT(Date,'%d %b %Y'), ' ', '-') ReturnLoanDate,\r\n                                                       CAST(IntrestRate AS DECIMAL(18,2)) RateOfIntrest,\r\n\t                                                   bt.BankId BankID,BankName Bank, Remarks,ModeOfPay ModeofPay,Number UnsLoanPaymentNo,TransactionStatus Status,CAST(Debit AS DECIMAL(18,2)) paymentAmount,\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t   DeductionCCCode,DeductionDCA,DeductionSDCA,CAST(DeductionAmount AS DECIMAL(18,2)) DeductionAmount,bt.WorkFlowLevelId as MOID,chequeid from BankTransactions bt\r\n  \t                                                   join UnsecuredLoan ul on bt.TransactionRefNo=ul.TransactionRefNo\r\n\t                                                   inner join BankDetails bd on bt.BankID=bd.BankId\r\n                                                       inner join Cheque_Nos cn on cn.chequeno=bt.Number\r\n\t                                                   where bt.TransactionRefNo=@TransRefno";
                        
                    }
                    else
                    {
                        
                        // Also returns the raw Date as LoanDate next to the formatted
                        // ReturnLoanDate.
                        strpaytype = " Select UnsecuredLoadId,bt.TransactionRefNo BankTransactionRefNo,LoanNumber LoanNo,Name,CAST(Amount AS DECIMAL(18,2)) LoanAmount,Type LoanType,\r\n\t                                                   REPLACE(DATE_FORMAT(TransactionDate,'%d %b %Y'), ' ', '-')  PaymentDate,\r\n                                                       REPLACE(DATE_FORMAT(TransactionDate,'%d %b %Y'), ' ', '-')  ReturnPayDate,\r\n                                                       REPLACE(DATE_FORMAT(Date,'%d %b %Y'), ' ', '-') ReturnLoanDate, \r\n                                                       Date LoanDate,CAST(IntrestRate AS DECIMAL(18,2)) RateOfIntrest,\r\n\t                                                   bt.BankId BankID,BankName Bank, Remarks,ModeOfPay ModeofPay,Number UnsLoanPaymentNo,TransactionStatus Status,CAST(Debit AS DECIMAL(18,2)) paymentAmount,\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t   DeductionCCCode,DeductionDCA,DeductionSDCA,CAST(DeductionAmount AS DECIMAL(18,2)) DeductionAmount,bt.WorkFlowLevelId as MOID from BankTransactions bt\r\n  \t                                                   join UnsecuredLoan ul on bt.TransactionRefNo=ul.TransactionRefNo\r\n\t                                                   inner join BankDetails bd on bt.BankID=bd.BankId\r\n\t                                                   where bt.TransactionRefNo=@TransRefno";
                    }
                    // Unlike the New and Existing path, QuerySingle throws on zero or several
                    // rows, and the exception is logged and rethrown.
                    transactions = dapperConnection.QuerySingle<UnSecuredLoan>(strpaytype, new { TransRefno });
                }
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetLoanbyRefno");
                throw ex;
            }
            return transactions;
        }
    }
}
