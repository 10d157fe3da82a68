/*
 * Data-access methods for role operation permissions and for verifying and approving client
 * advance, retention and hold payments. Writes use Enterprise Library stored-procedure commands on
 * _namedDb: each builds input parameters from an entity, adds a string output parameter of size
 * 100, executes, and returns that output as a status text. Reads use Dapper on dapperConnection,
 * either calling stored procedures or running inline SQL that joins bank transactions, their log
 * lines, bank details and client invoices. The inline pending-list queries filter by workflow,
 * showing a role only the transactions whose status sits one below that role's approval level.
 * Read methods log failures through _logHelper before rethrowing, while write methods rethrow
 * without logging.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;

using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Linq;
using Dapper;

using EltaLin.DataLayer.Data_Entities;
using TalvaroTestApplication.Utilities;

namespace EltaLin.DataLayer
{
    public partial class AccountsDataLayer
    {
        public string SaveRoleOperaions(RoleOperationDetails roleOperation)
        {
            string rolestatus = "";
            try
            {
                Database db = _namedDb;
                DbCommand RoleoperationCommand = db.GetStoredProcCommand("spInsertRoleOperations");
                RoleoperationCommand.CommandTimeout = _commandTimeOut;

                db.AddInParameter(RoleoperationCommand, "@Masteroperationid", DbType.Int32, roleOperation.MasterOperationId);
                db.AddInParameter(RoleoperationCommand, "@Createstatus", DbType.Int32, roleOperation.Createstatus);
                db.AddInParameter(RoleoperationCommand, "@Updatestatus", DbType.Int32, roleOperation.Updatestatus);
                db.AddInParameter(RoleoperationCommand, "@Readstatus", DbType.Int32, roleOperation.Readstatus);
                db.AddInParameter(RoleoperationCommand, "@Deletestatus", DbType.Int32, roleOperation.Deletestatus);
                db.AddInParameter(RoleoperationCommand, "@Createoperroleid", DbType.String, roleOperation.Createoperroleids);
                db.AddInParameter(RoleoperationCommand, "@Updateoperroleid", DbType.String, roleOperation.Updateoperroleids);
                db.AddInParameter(RoleoperationCommand, "@Readoperroleid", DbType.String, roleOperation.Readoperroleids);
                db.AddInParameter(RoleoperationCommand, "@Deleteoperroleid", DbType.String, roleOperation.Deleteoperroleids);
                db.AddInParameter(RoleoperationCommand, "@Createdby", DbType.String, roleOperation.Createdby);
                db.AddInParameter(RoleoperationCommand, "@Ismasterworkflow", DbType.Int32, roleOperation.WorkFlowType);
                // The output parameter is declared with size 100, which is the room the status
                // text has on its way back from the procedure.
                db.AddOutParameter(RoleoperationCommand, "@RoleoperationStatus", DbType.String, 100);

                // The output parameter is only populated once the command has run, so every
                // GetParameterValue call must come after this line.
                db.ExecuteNonQuery(RoleoperationCommand);
                string RoleoperationSaveStatus = "Submitted";
                // Both branches copy the same output text, so the method returns the procedure's
                // status whether or not it equals "Submitted", and callers must interpret other
                // values themselves. A database null in the output becomes an empty string through
                // ToString.
                if (db.GetParameterValue(RoleoperationCommand, "@RoleoperationStatus").ToString() == RoleoperationSaveStatus)
                {
                    rolestatus = db.GetParameterValue(RoleoperationCommand, "@RoleoperationStatus").ToString();
                }
                else
                {
                    rolestatus = db.GetParameterValue(RoleoperationCommand, "@RoleoperationStatus").ToString();
                }
            }
            catch (Exception ex)
            {
                // The exception is rethrown without logging, so the caller gets the database error
                // directly.
                throw ex;
            }
            return rolestatus;
        }

        
        #region[Advance Payment]
        /// <summary>
        /// Returns the advance payments pending for the given role by calling
        /// spGetVerificationAdvancePayGrid with RoleId, and the procedure decides which rows
        /// qualify. When no rows come back, the result is an empty list, not null.
        /// </summary>
        public List<AdvancePayment> GetVerificationAdvancePeyments(string RoleId)
        {
            List<AdvancePayment> lstAppr = new List<AdvancePayment>();
            
            try
            {
                string sqlComm = "spGetVerificationAdvancePayGrid";
                // Dapper maps result columns to AdvancePayment properties by name, so a column
                // with no matching property is ignored and the property keeps its default value.
                lstAppr = dapperConnection.Query<AdvancePayment>(sqlComm, new { RoleId = RoleId }, commandType: CommandType.StoredProcedure).ToList();

            }
            catch (Exception ex)
            {
                // Logs the exception with the _dataLayer prefix and the label
                // GetVerificationAdvancePaybyId, then rethrows so the caller still sees the
                // failure. Entries from this method appear in the log under that label.
                _logHelper.LogException(UserMessages.TalvaroAPI,"", UserMessages.TalvaroAPI, ex, "0",_dataLayer + "GetVerificationAdvancePaybyId");
                throw ex;
            }
            return lstAppr;
        }
        /// <summary>
        /// Fetches the rows of one advance-payment transaction through spGetVerificationAdvancePay
        /// with Type fixed at 1. Because it returns a list, it accepts zero or several rows, unlike
        /// GetAdvancePaybyId, which calls the same procedure with the same arguments.
        /// </summary>
        public List<AdvancePayment> GetVerificationAdvancePaybyId(int TransactionId)
        {
          
            List<AdvancePayment> lstAppr = new List<AdvancePayment>();
            try
            {

                string sqlComm = "spGetVerificationAdvancePay";
                lstAppr = dapperConnection.Query<AdvancePayment>(sqlComm, new { Type =1,TransactionId = TransactionId }, commandType: CommandType.StoredProcedure).ToList();

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI,"", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationAdvancePaybyId");
                throw ex;
            }
            return lstAppr;
        }
        public string ApproveAdvancePayment(AdvancePayment apprAdvancepay)
        {
            string advancepaystatus = "";
            try
            {
                Database db = _namedDb;
                DbCommand clntreqCommand = db.GetStoredProcCommand("spApproveAdvancePayment");
                clntreqCommand.CommandTimeout = _commandTimeOut;


                db.AddInParameter(clntreqCommand, "@Banktransactionid", DbType.Int32, apprAdvancepay.BankTransactionId);
                db.AddInParameter(clntreqCommand, "@TransRefno", DbType.String, apprAdvancepay.BankTransactionRefNo);

                db.AddInParameter(clntreqCommand, "@Dedcccodes", DbType.String, apprAdvancepay.DedCcs);
                db.AddInParameter(clntreqCommand, "@Deddcas", DbType.String, apprAdvancepay.DedDcas);
                db.AddInParameter(clntreqCommand, "@Dedsubdcas", DbType.String, apprAdvancepay.DedSubdcas);
                db.AddInParameter(clntreqCommand, "@Dedamounts", DbType.String, apprAdvancepay.DedAmounts);
                db.AddInParameter(clntreqCommand, "@Action", DbType.String, apprAdvancepay.Action);
                db.AddInParameter(clntreqCommand, "@Notes", DbType.String, apprAdvancepay.ApprovalNote);
                db.AddInParameter(clntreqCommand, "@Createdby", DbType.String, apprAdvancepay.Createdby);
                // RequestDate is typed as DbType.Date here, whereas UpdateClientAdvancePayment
                // sends its request date as a string.
                db.AddInParameter(clntreqCommand, "@ReqDate", DbType.Date, apprAdvancepay.RequestDate);
                db.AddInParameter(clntreqCommand, "@Roleid", DbType.String, apprAdvancepay.Roleid);
                db.AddInParameter(clntreqCommand, "@Bank", DbType.String, apprAdvancepay.Bank);
                // @Credit is declared as a string even though it carries Amount, so the value
                // reaches the procedure as text, not as the Decimal that
                // UpdateClientAdvancePayment sends for the same field.
                db.AddInParameter(clntreqCommand, "@Credit", DbType.String, apprAdvancepay.Amount);
                db.AddOutParameter(clntreqCommand, "@ApproveAdvancepayStatus", DbType.String, 100);


                db.ExecuteNonQuery(clntreqCommand);
                string ApproveAdvancepayStatus = "Submitted";
                // As in SaveRoleOperaions, either branch returns the output text unchanged, so
                // "Submitted" and any other status both reach the caller.
                if (db.GetParameterValue(clntreqCommand, "@ApproveAdvancepayStatus").ToString() == ApproveAdvancepayStatus)
                {
                    advancepaystatus = db.GetParameterValue(clntreqCommand, "@ApproveAdvancepayStatus").ToString();
                }
                else
                {
                    advancepaystatus = db.GetParameterValue(clntreqCommand, "@ApproveAdvancepayStatus").ToString();
                }
            }
            catch (Exception ex)
            {
                // The exception is rethrown unlogged.
                throw ex;
            }
            return advancepaystatus;
        }
        /// <summary>
        /// Loads exactly one advance-payment record by transaction id. QuerySingle throws when the
        /// procedure yields no row or more than one, so this method fails in those cases instead of
        /// returning an empty or multi-row result. The instance created first is replaced whenever
        /// the query succeeds.
        /// </summary>
        public AdvancePayment GetAdvancePaybyId(int TransactionId)
        {
            AdvancePayment lstAppr = new AdvancePayment();
            try
            {

                string sqlComm = "spGetVerificationAdvancePay";
                lstAppr = dapperConnection.QuerySingle<AdvancePayment>(sqlComm, new { Type = 1, TransactionId = TransactionId }, commandType: CommandType.StoredProcedure);

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI,"", UserMessages.TalvaroAPI, ex, "0",_dataLayer + "GetVerificationAdvancePaybyId");
                throw ex;
            }
            return lstAppr;
        }
        public string UpdateClientAdvancePayment(AdvancePayment advPay)
        {

            string advancestatus = "";
            try
            {
                Database db = _namedDb;
                DbCommand advancepayCommand = db.GetStoredProcCommand("spClientAdvancePayment");
                advancepayCommand.CommandTimeout = _commandTimeOut;

                db.AddInParameter(advancepayCommand, "@Clientccode", DbType.String, advPay.Client);
                db.AddInParameter(advancepayCommand, "@Subclientccode", DbType.String, advPay.SubClient);
                db.AddInParameter(advancepayCommand, "@Cccode", DbType.String, advPay.CCCode);
                db.AddInParameter(advancepayCommand, "@Ponumber", DbType.String, advPay.PONo);
                // Request and payment dates are sent as strings, not as DbType.Date, so their text
                // form must be one the procedure can convert.
                db.AddInParameter(advancepayCommand, "@Requestdate", DbType.String, advPay.RequestDate);
                db.AddInParameter(advancepayCommand, "@Rano", DbType.String, advPay.RANo);
                db.AddInParameter(advancepayCommand, "@Basicvalue", DbType.Decimal, advPay.BasicValue);
                db.AddInParameter(advancepayCommand, "@Bankid", DbType.Int32, advPay.BankId);
                db.AddInParameter(advancepayCommand, "@Paymentdate", DbType.String, advPay.TransactionDate);
                db.AddInParameter(advancepayCommand, "@Number", DbType.String, advPay.Number);
                db.AddInParameter(advancepayCommand, "@Remarks", DbType.String, advPay.Remarks);
                db.AddInParameter(advancepayCommand, "@Payamount", DbType.Decimal, advPay.Amount);
                db.AddInParameter(advancepayCommand, "@Paytypeid", DbType.Int32, advPay.PaytypeId);
                db.AddInParameter(advancepayCommand, "@Deddcas", DbType.String, advPay.DedDcas);
                db.AddInParameter(advancepayCommand, "@Dedsubdcas", DbType.String, advPay.DedSubdcas);
                db.AddInParameter(advancepayCommand, "@Dedcccodes", DbType.String, advPay.DedCcs);
                db.AddInParameter(advancepayCommand, "@Dedamounts", DbType.String, advPay.DedAmounts);
                db.AddInParameter(advancepayCommand, "@Createdby", DbType.String, advPay.Createdby);
                db.AddInParameter(advancepayCommand, "@Invtotal", DbType.Decimal, advPay.InvTotalValue);
                db.AddInParameter(advancepayCommand, "@Action", DbType.String, advPay.Action);
                // These two values tie the update to an existing transaction, using the same
                // entity properties that ApproveAdvancePayment sends as @Banktransactionid and
                // @TransRefno.
                db.AddInParameter(advancepayCommand, "@TransactionId", DbType.Int32, advPay.BankTransactionId);
                db.AddInParameter(advancepayCommand, "@TransactionRefno", DbType.String, advPay.BankTransactionRefNo);
                // The previous deduction ids and the new Ded* strings are sent in the same call.
                db.AddInParameter(advancepayCommand, "@OldDeductionId", DbType.String, advPay.OldDeductionids);
                db.AddInParameter(advancepayCommand, "@Bank", DbType.String, advPay.Bank);
                db.AddInParameter(advancepayCommand, "@Roleid", DbType.Int32, advPay.Roleid);
                db.AddOutParameter(advancepayCommand, "@ClientAdvanceSucess", DbType.String, 100);

                db.ExecuteNonQuery(advancepayCommand);

                // The comparison here is with "Updated" rather than "Submitted", but as elsewhere
                // the output text is returned whichever branch runs.
                if (db.GetParameterValue(advancepayCommand, "@ClientAdvanceSucess").ToString() == "Updated")
                {
                    advancestatus = db.GetParameterValue(advancepayCommand, "@ClientAdvanceSucess").ToString();
                }
                else
                {
                    advancestatus = db.GetParameterValue(advancepayCommand, "@ClientAdvanceSucess").ToString();
                }
            }
            catch (Exception ex)
            {

                // The exception is rethrown unlogged.
                throw ex;
            }

            return advancestatus;
        }
        #endregion

        #region[Retention Payment]

        /// <summary>
        /// Lists retention payments pending for the given role. A transaction qualifies when its
        /// status is neither Approved nor Rejected and equals LevelOfApproval-1 of a WorkFlowLevels
        /// row for this role and the transaction's WorkFlowLevelId. For example, a role whose level
        /// is 3 sees transactions with status 2. Only transactions whose TypeOfTransactionId
        /// matches the payment type named Retention are included.
        /// </summary>
        public List<RetentionPayment> GetVerificationRetentionPeyments(string Roleid)
        {
            List<RetentionPayment> lstAppr = new List<RetentionPayment>();
                       
            try
            {
                // Joins each transaction to its log lines, its bank and the client invoice each
                // log line names. The left join keeps rows with no bank, leaving Bank null.
                // PaymentAmount is a per-reference subquery total, so the joins cannot inflate it:
                // log amounts of 100 and 250 give 350 regardless of how many joined rows exist.
                // Grouping collapses the invoice rows into one row per reference, bank, date,
                // client code and status. ReturnPayDate renders the date as day, abbreviated month
                // and year joined by hyphens.
                string sqlComm = @"Select bt.TransactionRefNo BankTransactionRefNo,BankName Bank,TransactionDate PaymentDate,REPLACE(DATE_FORMAT(TransactionDate,'%d %b %Y'), ' ', '-') ReturnPayDate,
                                       (Select Sum(Amount) from BankTransactionsLog where TransactionRefNo= bt.TransactionRefNo) PaymentAmount,ClientCode,
                                       TransactionStatus Status from BankTransactions bt join
                                       BankTransactionsLog btl on bt.TransactionRefNo=btl.TransactionRefNo
                                       left join BankDetails bd on bt.BankID=bd.BankId
                                       Inner join ClientInvoice ci on btl.no=ci.ClientInvoiceNo where
                                       bt.TransactionStatus  not in ('Approved','Rejected') and
                                       bt.TransactionStatus in (select LevelOfApproval-1 from WorkFlowLevels where UserRoleID=@Roleid and MasterOperationID=bt.WorkFlowLevelId) and TypeOfTransactionId=(Select PaymentTypeID from PaymentType where PaymentTypeName='Retention') group by bt.TransactionRefNo,BankName,TransactionDate,ClientCode,TransactionStatus";
                                       
                                    
                // Roleid is bound as the @Roleid parameter and compared with UserRoleID. When
                // nothing is pending, the result is an empty list.
                lstAppr = dapperConnection.Query<RetentionPayment>(sqlComm, new { Roleid = Roleid }).AsList();
            }
            catch (Exception ex)
            {
                // Logged under the label GetVerificationRetentionPeyments, then rethrown.
                _logHelper.LogException(UserMessages.TalvaroAPI,"", UserMessages.TalvaroAPI, ex, "0",_dataLayer + "GetVerificationRetentionPeyments");
                throw ex;
            }

            return lstAppr;
        }

        /// <summary>
        /// Loads one retention transaction header together with its invoice lines. It first reads
        /// the transaction's ModeOfPay, then runs one of two header queries, and after that a
        /// second query fills RetInvDetailsList.
        /// </summary>
        public RetentionPayment GetVerificationRetentionDetailsbyRefno(string TransRefno)
        {
            RetentionPayment retPay = new RetentionPayment();
            List<RetInvoiceDetails> retrefno = new List<RetInvoiceDetails>();
            // Always replaced by one of the two branches below before it is used.
            string sqlComm = "";
            try
            {
                string sql = "Select distinct ModeOfPay from BankTransactions where  TransactionRefNo=@TransRefno";
                // QuerySingleOrDefault returns null when no transaction has this reference and
                // throws if the reference has more than one distinct ModeOfPay.
                string modeofpay = dapperConnection.QuerySingleOrDefault<string>(sql, new { TransRefno = TransRefno });

                // The comparison is exact and case-sensitive, so a null or differently cased mode
                // takes the non-cheque query.
                if (modeofpay == "Cheque")
                {
                     // Adds chequeid by joining the cheque number to bt.Number, limited to cheque
                     // masters whose bankname equals this transaction's bank name. Because these
                     // are inner joins, a cheque transaction with no matching cheque row returns
                     // nothing, and the QuerySingle below then throws.
                     sqlComm = @"Select distinct bt.TransactionRefNo BankTransactionRefNo,BankName Bank,ModeOfPay,Number No,REPLACE(DATE_FORMAT(TransactionDate,'%d %b %Y'), ' ', '-') PaymentDate,
                                        CAST((Select Sum(Amount) from BankTransactionsLog where TransactionRefNo= bt.TransactionRefNo) AS DECIMAL(18,2)) PaymentAmount,ClientCode,
                                        SubClientCode,Remarks,bt.WorkFlowLevelId as MOID,chequeid,REPLACE(DATE_FORMAT(TransactionDate,'%d %b %Y'), ' ', '-') ReturnPayDate
                                         from BankTransactions bt join
                                         BankTransactionsLog btl on bt.TransactionRefNo=btl.TransactionRefNo
                                         left join BankDetails bd on bt.BankID=bd.BankId
                                         Inner join ClientInvoice ci on btl.no=ci.ClientInvoiceNo
                                         join Cheque_Nos cn on cn.chequeno=bt.Number and cn.chequeid in (select chequeid from Cheque_Master where bankname=bd.BankName)
                                         where bt.TransactionRefNo=@TransRefno group by bt.TransactionRefNo,BankName,ModeOfPay,Number,TransactionDate,Credit,ClientCode,SubClientCode,Remarks,bt.WorkFlowLevelId,chequeid";
                }
                else
                {
                     // Uses the same columns as the cheque query minus chequeid. PaymentDate and
                     // ReturnPayDate hold the same formatted date, and PaymentAmount is the log
                     // total cast to two decimals.
                     sqlComm = @"Select distinct bt.TransactionRefNo BankTransactionRefNo,BankName Bank,ModeOfPay,Number No,REPLACE(DATE_FORMAT(TransactionDate,'%d %b %Y'), ' ', '-') PaymentDate,
                                        CAST((Select Sum(Amount) from BankTransactionsLog where TransactionRefNo= bt.TransactionRefNo) AS DECIMAL(18,2)) PaymentAmount,ClientCode,
                                        SubClientCode,Remarks,bt.WorkFlowLevelId as MOID,REPLACE(DATE_FORMAT(TransactionDate,'%d %b %Y'), ' ', '-') ReturnPayDate
                                         from BankTransactions bt join
                                         BankTransactionsLog btl on bt.TransactionRefNo=btl.TransactionRefNo
                                         left join BankDetails bd on bt.BankID=bd.BankId
                                         Inner join ClientInvoice ci on btl.no=ci.ClientInvoiceNo
                                         where bt.TransactionRefNo=@TransRefno group by bt.TransactionRefNo,BankName,ModeOfPay,Number,TransactionDate,Credit,ClientCode,SubClientCode,Remarks,bt.WorkFlowLevelId";
                }

                // QuerySingle requires exactly one header row. If the invoices of the reference
                // differ in ClientCode or SubClientCode, the grouping produces several rows and
                // this call throws.
                retPay = dapperConnection.QuerySingle<RetentionPayment>(sqlComm, new { TransRefno = TransRefno });
                // Returns one row per log line of the reference, with the log Amount cast to two
                // decimals as RetBalance and replaced by 0 when null.
                string sql1 = @"Select clientinvoiceno,PONumber,REPLACE(DATE_FORMAT(InvoiceDate,'%d %b %Y'), ' ', '-') InvoiceDate,IFNULL(CAST(Amount AS DECIMAL(18,2)),0) RetBalance from 
                                                    clientinvoice ci inner join BankTransactionsLog btl on ci.ClientInvoiceNo=btl.No
                                                    where  TransactionRefNo=@TransRefno";
                retrefno = dapperConnection.Query<RetInvoiceDetails>(sql1, new { TransRefno = TransRefno }).AsList();
                
                // Attaches the invoice lines to the header, so the caller receives both in one
                // object.
                retPay.RetInvDetailsList = retrefno;
                
            }
            catch (Exception ex)
            {
                // Logged under the label GetVerificationRetentionPeyments, then rethrown.
                _logHelper.LogException(UserMessages.TalvaroAPI,"", UserMessages.TalvaroAPI, ex, "0",_dataLayer + "GetVerificationRetentionPeyments");
                throw ex;
            }

            return retPay;
        }
        /// <summary>
        /// Returns invoice rows for a transaction reference through spGetRetentionPayDetails,
        /// passing the reference as TransactionRefno. When no rows come back, the result is an
        /// empty list.
        /// </summary>
        public List<ClientInvoiceCreation> GetTransactionInvoicebyRefno(string TransRefno)
        {
            List<ClientInvoiceCreation> lstcuspay = new List<ClientInvoiceCreation>();
            try
            {
                string sqlComm = "spGetRetentionPayDetails";
                lstcuspay = dapperConnection.Query<ClientInvoiceCreation>(sqlComm, new { TransactionRefno = TransRefno }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI,"", UserMessages.TalvaroAPI, ex, "0",_dataLayer + "GetTransactionInvoicebyRefno");
                throw ex;
            }

            return lstcuspay;
        }
        public string ApproveRetentionPayment(RetentionPayment apprRetpay)
        {
            string retentionpaystatus = "";
            try
            {
                Database db = _namedDb;
                DbCommand clntreqCommand = db.GetStoredProcCommand("spApproveRetentionPayment");
                clntreqCommand.CommandTimeout = _commandTimeOut;


                db.AddInParameter(clntreqCommand, "@Transactionrefno",DbType.String,apprRetpay.BankTransactionRefNo);                
                db.AddInParameter(clntreqCommand, "@Invoicenos", DbType.String, apprRetpay.InvoiceNos);
                db.AddInParameter(clntreqCommand, "@Invoiceamounts", DbType.String, apprRetpay.PaidRetAmounts);
                db.AddInParameter(clntreqCommand, "@Action", DbType.String, apprRetpay.Action);
                db.AddInParameter(clntreqCommand, "@Notes", DbType.String, apprRetpay.ApprovalNote);
                db.AddInParameter(clntreqCommand, "@Bank", DbType.String, apprRetpay.Bank);
                // @Credit carries PaymentAmount as text.
                db.AddInParameter(clntreqCommand, "@Credit", DbType.String, apprRetpay.PaymentAmount);
                db.AddInParameter(clntreqCommand, "@Createdby",DbType.String,apprRetpay.Createdby);
                db.AddInParameter(clntreqCommand, "@Roleid", DbType.Int32, apprRetpay.Roleid);
                db.AddOutParameter(clntreqCommand, "@ApproveRetentionpayStatus", DbType.String, 100);


                // The output status must be read after this call, because it is only populated
                // once the command has executed.
                db.ExecuteNonQuery(clntreqCommand);
                string ApproveRetentionpayStatus = "Submitted";
                // Either branch returns the output text, so any status the procedure writes
                // reaches the caller.
                if (db.GetParameterValue(clntreqCommand, "@ApproveRetentionpayStatus").ToString() == ApproveRetentionpayStatus)
                {
                    retentionpaystatus = db.GetParameterValue(clntreqCommand, "@ApproveRetentionpayStatus").ToString();
                }
                else
                {
                    retentionpaystatus = db.GetParameterValue(clntreqCommand, "@ApproveRetentionpayStatus").ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return retentionpaystatus;
        }
        public string UpdateClientRetentionPayment(RetentionPayment retPay)
        {

            string retentionstatus = "";
            try
            {
                Database db = _namedDb;
                DbCommand clntreqCommand = db.GetStoredProcCommand("spClientRetentionPayment");
                clntreqCommand.CommandTimeout = _commandTimeOut;

                // PaymentDate is typed as DbType.Date, whereas the invoice dates below go as one
                // string.
                db.AddInParameter(clntreqCommand, "@PaymentDate", DbType.Date, retPay.PaymentDate);
                db.AddInParameter(clntreqCommand, "@PaymentAmount", DbType.Decimal, retPay.PaidRetAmounts);
                db.AddInParameter(clntreqCommand, "@InvoiceNos", DbType.String, retPay.InvoiceNos);
                db.AddInParameter(clntreqCommand, "@Createdby", DbType.String, retPay.Createdby);
                db.AddInParameter(clntreqCommand, "@ModeOfPay", DbType.String, retPay.ModeOfPay);
                db.AddInParameter(clntreqCommand, "@No", DbType.String, retPay.No);
                db.AddInParameter(clntreqCommand, "@Action", DbType.String, retPay.Action);
                db.AddInParameter(clntreqCommand, "@Remarks", DbType.String, retPay.Remarks);
                db.AddInParameter(clntreqCommand, "@TransactionRefno", DbType.String, retPay.BankTransactionRefNo);
                db.AddInParameter(clntreqCommand, "@Bank", DbType.String, retPay.Bank);
                db.AddInParameter(clntreqCommand, "@Invdates", DbType.String, retPay.InvoiceDates);
                db.AddInParameter(clntreqCommand, "@OldInvoicenos", DbType.String, retPay.OldInvoicenos);
                db.AddInParameter(clntreqCommand, "@OldRetamounts", DbType.String, retPay.OldRetamounts);
                // @BankID is always sent as null, so the bank reaches the procedure only as the
                // @Bank text.
                db.AddInParameter(clntreqCommand, "@BankID", DbType.Int32, null);
                // Roleid is sent as a string here but as Int32 in ApproveRetentionPayment.
                db.AddInParameter(clntreqCommand, "@Roleid", DbType.String, retPay.Roleid);

                db.AddOutParameter(clntreqCommand, "@RetentionPaymentSucess", DbType.String, 100);

                db.ExecuteNonQuery(clntreqCommand);

                // Either branch returns the output text, whether or not it equals "Updated".
                if (db.GetParameterValue(clntreqCommand, "@RetentionPaymentSucess").ToString() == "Updated")
                {
                    retentionstatus = db.GetParameterValue(clntreqCommand, "@RetentionPaymentSucess").ToString();
                }
                else
                {
                    retentionstatus = db.GetParameterValue(clntreqCommand, "@RetentionPaymentSucess").ToString();
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }

            return retentionstatus;
        }
        #endregion
        #region[Hold Payment]
       
        /// <summary>
        /// Lists hold payments pending for the given role. It uses the same joins, grouping and
        /// workflow-level filter as GetVerificationRetentionPeyments, limited to the payment type
        /// named Hold. Here PaymentAmount is also cast to two decimals.
        /// </summary>
        public List<HoldPayment> GetVerificationholdPeyments(string Roleid)
        {
            List<HoldPayment> lstAppr = new List<HoldPayment>();

            try
            {
                string sqlComm = @"Select bt.TransactionRefNo BankTransactionRefNo,BankName Bank,TransactionDate PaymentDate,REPLACE(DATE_FORMAT(TransactionDate,'%d %b %Y'), ' ', '-') ReturnPayDate,
                                       CAST((Select Sum(Amount) Credit from BankTransactionsLog where TransactionRefNo= bt.TransactionRefNo) AS DECIMAL(18,2)) PaymentAmount,ClientCode,
                                       TransactionStatus Status from BankTransactions bt join
                                       BankTransactionsLog btl on bt.TransactionRefNo=btl.TransactionRefNo
                                       left join BankDetails bd on bt.BankID=bd.BankId
                                       Inner join ClientInvoice ci on btl.no=ci.ClientInvoiceNo where 
                                       bt.TransactionStatus not in ('Approved','Rejected') and
                                       bt.TransactionStatus in (select LevelOfApproval-1 from WorkFlowLevels where UserRoleID=@Roleid and MasterOperationID=bt.WorkFlowLevelId) and  TypeOfTransactionId=(Select PaymentTypeID from PaymentType where PaymentTypeName='Hold') group by bt.TransactionRefNo,BankName,TransactionDate,ClientCode,TransactionStatus";



                // Returns one row per group, or an empty list when nothing is pending for the
                // role.
                lstAppr = dapperConnection.Query<HoldPayment>(sqlComm, new { Roleid = Roleid }).AsList();
              
            }
            catch (Exception ex)
            {
                // Log entries from this method carry the label GetVerificationRetentionPeyments.
                // The exception is then rethrown.
                _logHelper.LogException(UserMessages.TalvaroAPI,"", UserMessages.TalvaroAPI, ex, "0",_dataLayer + "GetVerificationRetentionPeyments");
                throw ex;
            }

            return lstAppr;
        }
        #endregion
    }
}
