/*
 * Handles the fixed-deposit, withdrawal, deposit and client-invoice operations of the accounts
 * data layer, using two separate ways to reach the database. Writes run stored procedures through
 * the shared `_namedDb` Enterprise Library database with `_commandTimeOut`. Each write binds one
 * entity's fields as input parameters, executes, and turns a single output parameter into the
 * string or bool it returns. Reads run Dapper queries on `dapperConnection`; the verification
 * lists return bank transactions that are neither Approved nor Rejected and whose
 * TransactionStatus equals the approval level just below the caller's role in WorkFlowLevels, so
 * each role sees only the items waiting for its step. The by-id and by-transaction-number readers
 * load one such item for review before an approve or edit call. Read failures are logged through
 * `_logHelper` and rethrown, while write failures are rethrown without logging.
 */
using System;
using System.Linq;
using Database = Microsoft.Practices.EnterpriseLibrary.Data.Database;
using EltaLin.DataLayer.Data_Entities;
using System.Security.Policy;
using System.Data;
using System.Collections.Generic;
using TalvaroTestApplication.Utilities;
using Dapper;
namespace EltaLin.DataLayer
{
    public partial class AccountsDataLayer
    {
        public string UpdateParitalFD(FDPayments fdPay)
        {
            string result = "";
            try
            {
                // The database object is shared by the class, but the command is created fresh on
                // every call, so parameters never carry over between calls.
                Database filingDb = _namedDb; //Setting Timeout
                System.Data.Common.DbCommand FapcCmd = filingDb.GetStoredProcCommand("spUpdatePartialFD");

                // The timeout must be set before ExecuteNonQuery, otherwise the provider's default
                // timeout applies to this procedure.
                FapcCmd.CommandTimeout = _commandTimeOut;

                filingDb.AddInParameter(FapcCmd, "@Fdrno", DbType.String, fdPay.FDRNo);
                filingDb.AddInParameter(FapcCmd, "@Createdby", DbType.String, fdPay.Createdby);
                filingDb.AddInParameter(FapcCmd, "@Bank", DbType.String, fdPay.BankName);
                filingDb.AddInParameter(FapcCmd, "@Remarks", DbType.String, fdPay.Remarks);
                filingDb.AddInParameter(FapcCmd, "@ModeOfPay", DbType.String, fdPay.PaymentModeofPay);
                filingDb.AddInParameter(FapcCmd, "@PaymentNo", DbType.String, fdPay.PaymentNo);
                filingDb.AddInParameter(FapcCmd, "@PaymentDate", DbType.String, fdPay.PaymentDate);
                filingDb.AddInParameter(FapcCmd, "@DedDcas", DbType.String, fdPay.DedDcas);
                filingDb.AddInParameter(FapcCmd, "@Dedsdcas", DbType.String, fdPay.DedSDcas);
                filingDb.AddInParameter(FapcCmd, "@Dedamounts", DbType.String, fdPay.DedAmounts);
                filingDb.AddInParameter(FapcCmd, "@Fdclosedate", DbType.String, fdPay.FDRClosingDate);
                // The new maturity value is taken from FDRAmount and the partial interest from
                // FDRROI. The previous maturity value (OldFDRAmount) is sent alongside them so the
                // procedure receives both the old and the new figure.
                filingDb.AddInParameter(FapcCmd, "@Maturityvalue", DbType.Decimal, fdPay.FDRAmount);
                filingDb.AddInParameter(FapcCmd, "@ParInt", DbType.Decimal, fdPay.FDRROI);
                filingDb.AddInParameter(FapcCmd, "@Status", DbType.String, fdPay.Status);
                filingDb.AddInParameter(FapcCmd, "@PaymenttypeName", DbType.String, fdPay.PaymenttypeName);
                filingDb.AddInParameter(FapcCmd, "@Fdtype", DbType.String, fdPay.Fdtype);
                filingDb.AddInParameter(FapcCmd, "@Transactionrefno", DbType.String, fdPay.BankTransactionRefNo);
                filingDb.AddInParameter(FapcCmd, "@OldMaturityValue", DbType.Decimal, fdPay.OldFDRAmount);
                filingDb.AddInParameter(FapcCmd, "@PaymentAmount", DbType.Decimal, fdPay.PaymentAmount);
                filingDb.AddInParameter(FapcCmd, "@Roleid", DbType.Int32, fdPay.Roleid);
                // The output size of 500 sets how long a message the procedure can hand back.
                filingDb.AddOutParameter(FapcCmd, "@Partialfdresult", DbType.String, 500);
                filingDb.ExecuteNonQuery(FapcCmd);
                // The output is read only after the execution has finished. An unset output comes
                // back as DBNull, and DBNull.ToString() yields "", so in that case the method
                // returns an empty string. Every branch returns the output text itself.
                if (filingDb.GetParameterValue(FapcCmd, "@Partialfdresult").ToString() == "Updated")
                {
                    result = "Updated";
                }
                else if (filingDb.GetParameterValue(FapcCmd, "@Partialfdresult").ToString() == "NotEnough")
                {
                    result = "NotEnough";
                }
                else
                {
                    result = filingDb.GetParameterValue(FapcCmd, "@Partialfdresult").ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
        /// <summary>
        /// Lists the FD-close transactions that are waiting for the given role's approval. Worked
        /// case: if the role's WorkFlowLevels row for a transaction's WorkFlowLevelId has
        /// LevelOfApproval 2, only transactions whose TransactionStatus is 1 appear. The list is
        /// empty when nothing matches.
        /// </summary>
        public List<FDPayments> GetVerificationCloseFD(string Roleid)
        {
            List<FDPayments> resultSet = new List<FDPayments>();

            try
            {
                // The column aliases match FDPayments property names so that Dapper can map them.
                // DATE_FORMAT with '%d %b %Y' gives day, short month name and year separated by
                // spaces, and REPLACE turns those spaces into hyphens. The FDRNumber subquery
                // refers to the outer bt, so a transaction is listed only if its own type is
                // FDClose and its FD number appears in FDPayments.
                string strQuery = @"Select bt.TransactionRefNo BankTransactionRefNo,FDRNumber FDRNo,CAST(bt.Credit AS DECIMAL(18,2)) FDRAmount,
                                            REPLACE(DATE_FORMAT(FDClosingDate,'%d %b %Y'), ' ', '-')  FDRClosingDate,
                                            bt.TransactionStatus Status from BankTransactions bt 
                                            join BankTransactionsLog bl on bt.TransactionRefNo=bl.TransactionRefNo 
					                                    inner join FixedDeposit fd on fd.FDRNumber=bl.No where
                                            FDRNumber  in (Select distinct FDRNumber from FDPayments where bt.TypeOfTransactionId=(Select PaymentTypeID from PaymentType where PaymentTypeName='FDClose') and 
                                            TransactionStatus not in ('Approved','Rejected') and TransactionStatus in
                                           (select LevelOfApproval-1 from WorkFlowLevels where UserRoleID=@Roleid and MasterOperationID=bt.WorkFlowLevelId))";
                //Define Source
                resultSet = dapperConnection.Query<FDPayments>(strQuery, new { Roleid }).ToList();

            }
            catch (System.Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationOpenFD");
                throw ex;
            }
            return resultSet;
        }
        /// <summary>
        /// Lists the FD interest postings waiting for the given role, one row per FDMonthlyInterest
        /// record, filtered by the FDInterest payment type and by the same WorkFlowLevels rule as
        /// the close-FD list.
        /// </summary>
        public List<FDPayments> GetVerificationFDInterest(string Roleid)
        {
            List<FDPayments> resultSet = new List<FDPayments>();

            try
            {
                string strQuery = @"Select  bt.TransactionRefNo BankTransactionRefNo,FDRNumber FDRNo,REPLACE(DATE_FORMAT(InterestDate,'%d %b %Y'), ' ', '-') IntDate,CAST(InterestValue AS DECIMAL(18,2)) IntAmount,
                                             TransactionStatus Status from FDMonthlyInterest fmi join BankTransactions bt on bt.TransactionRefNo=fmi.TransactionRefNo
                                             where TransactionStatus not in ('Approved','Rejected') and TransactionStatus in (select LevelOfApproval-1 from WorkFlowLevels where UserRoleID=@Roleid and MasterOperationID=bt.WorkFlowLevelId) and TypeOfTransactionId=(select PaymentTypeID from  PaymentType where PaymentTypeName='FDInterest')";
                //Define Source
                resultSet = dapperConnection.Query<FDPayments>(strQuery, new { Roleid }).ToList();

            }
            catch (System.Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationOpenFD");
                throw ex;
            }
            return resultSet;
        }
        /// <summary>
        /// Loads one interest transaction for review in two steps. First the header row is read,
        /// joined to its bank. Then all of its 'FDIntDeduction' lines are read and attached to
        /// FDDeductionList.
        /// </summary>
        public FDPayments GetFDInterestbyTransno(string Transactionno)
        {
            // Both initial objects are replaced by the query results and are never returned on
            // failure, because exceptions are rethrown.
            FDPayments resultSet = new FDPayments();
            List<FDDeductionDetails> resultSet2 = new List<FDDeductionDetails>();
            try
            {
                string strQuery = @"Select FDRNumber FDRNo,REPLACE(DATE_FORMAT(InterestDate,'%d %b %Y'), ' ', '-') IntDate,CAST(InterestValue AS DECIMAL(18,2)) IntAmount,bt.TransactionRefNo BankTransactionRefNo,
                                            bt.BankID Bankid,BankName PaymentBankName,ModeOfPay PaymentModeofPay,Number PaymentNo,REPLACE(DATE_FORMAT(TransactionDate,'%d %b %Y'), ' ', '-') FDRPaymentDate,
                                            Remarks PaymentRemarks,BankTransactionId,bt.WorkFlowLevelId as MOID from FDMonthlyInterest fmi
                                            inner join BankTransactions bt on bt.TransactionRefNo=fmi.TransactionRefNo
                                            inner join BankDetails bd on bt.BankID=bd.BankId
                                            where  bt.TransactionRefNo=@Transactionno";
                // Dapper's QuerySingle throws when the query yields zero rows or more than one.
                // That covers an unknown reference number and a transaction whose BankID has no
                // BankDetails row, because the inner join drops it.
                resultSet = dapperConnection.QuerySingle<FDPayments>(strQuery, new { Transactionno });

                string strQuery1 = @"Select CCCode,DCACode,SubDCACode,CAST(DeductionValue AS DECIMAL(18,2)) DeductionValue from FDDeduction where DeductionType = 'FDIntDeduction' 
                                             and TransactionRefNo = @Transactionno";
                // When there are no deduction rows, FDDeductionList is an empty list rather than
                // null.
                resultSet2 = dapperConnection.Query<FDDeductionDetails>(strQuery1, new { Transactionno }).ToList();
                resultSet.FDDeductionList = resultSet2;
            }
            catch (System.Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetPartialFDbyTransno");
                throw ex;
            }
            return resultSet;
        }
        public string ApproveFDInterest(FDPayments apprfdInt)
        {
            string result = "";
            try
            {
                Database filingDb = _namedDb; //Setting Timeout
                System.Data.Common.DbCommand FapcCmd = filingDb.GetStoredProcCommand("spApproveFDInterest");

                FapcCmd.CommandTimeout = _commandTimeOut;

                filingDb.AddInParameter(FapcCmd, "@Transactionrefno", DbType.String, apprfdInt.BankTransactionRefNo);
                filingDb.AddInParameter(FapcCmd, "@Action", DbType.String, apprfdInt.Action);
                filingDb.AddInParameter(FapcCmd, "@Notes", DbType.String, apprfdInt.ApprovalNote);
                filingDb.AddInParameter(FapcCmd, "@Createdby", DbType.String, apprfdInt.Createdby);
                filingDb.AddInParameter(FapcCmd, "@Roleid", DbType.Int32, apprfdInt.Roleid);
                filingDb.AddInParameter(FapcCmd, "@BankID", DbType.Int32, apprfdInt.Bankid);
                filingDb.AddInParameter(FapcCmd, "@Paymentamount", DbType.Decimal, apprfdInt.IntAmount);
                filingDb.AddInParameter(FapcCmd, "@Interestdate", DbType.String, apprfdInt.IntDate);
                filingDb.AddInParameter(FapcCmd, "@Deddca", DbType.String, apprfdInt.DedDcas);
                filingDb.AddInParameter(FapcCmd, "@Dedcc", DbType.String, apprfdInt.ParIntcc);
                filingDb.AddInParameter(FapcCmd, "@Dedamount", DbType.Decimal, apprfdInt.FDRAmount);
                filingDb.AddOutParameter(FapcCmd, "@ApprovefdintStatus", DbType.String, 100);
                filingDb.ExecuteNonQuery(FapcCmd);

                // Both branches return the output text unchanged, so the caller gets either
                // "Submitted" or the procedure's other message, or "" if the output was left
                // unset.
                string str = "Submitted";
                if (filingDb.GetParameterValue(FapcCmd, "@ApprovefdintStatus").ToString() == str)
                {
                    result = filingDb.GetParameterValue(FapcCmd, "@ApprovefdintStatus").ToString();
                }
                else
                {
                    result = filingDb.GetParameterValue(FapcCmd, "@ApprovefdintStatus").ToString();
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        public string UpdateFDInterest(FDPayments fdPay)
        {
            string result = "";
            try
            {
                Database filingDb = _namedDb; //Setting Timeout
                System.Data.Common.DbCommand FapcCmd = filingDb.GetStoredProcCommand("spFDInterest");

                FapcCmd.CommandTimeout = _commandTimeOut;

                filingDb.AddInParameter(FapcCmd, "@Fdrno", DbType.String, fdPay.FDRNo);
                filingDb.AddInParameter(FapcCmd, "@Interestdate", DbType.DateTime, fdPay.IntDate);
                filingDb.AddInParameter(FapcCmd, "@Intamount", DbType.Decimal, fdPay.IntAmount);
                // The deduction cost centre is taken from Capitalcc, while the deduction account,
                // sub-account and amount come from the Ded* fields.
                filingDb.AddInParameter(FapcCmd, "@Deductioncc", DbType.String, fdPay.Capitalcc);
                filingDb.AddInParameter(FapcCmd, "@Deductiondca", DbType.String, fdPay.DedDcas);
                filingDb.AddInParameter(FapcCmd, "@Deductionsdca", DbType.String, fdPay.DedSDcas);
                filingDb.AddInParameter(FapcCmd, "@Deductionamount", DbType.Decimal, fdPay.DedAmounts);
                filingDb.AddInParameter(FapcCmd, "@Bankid", DbType.Int32, fdPay.Bankid);
                filingDb.AddInParameter(FapcCmd, "@Remarks", DbType.String, fdPay.Remarks);
                filingDb.AddInParameter(FapcCmd, "@ModeOfPay", DbType.String, fdPay.PaymentModeofPay);
                filingDb.AddInParameter(FapcCmd, "@PaymentNo", DbType.String, fdPay.PaymentNo);
                filingDb.AddInParameter(FapcCmd, "@PaymentDate", DbType.DateTime, fdPay.PaymentDate);
                filingDb.AddInParameter(FapcCmd, "@Createdby", DbType.String, fdPay.Createdby);
                filingDb.AddInParameter(FapcCmd, "@Status", DbType.String, fdPay.Status);
                filingDb.AddInParameter(FapcCmd, "@PaymenttypeName", DbType.String, fdPay.PaymenttypeName);
                filingDb.AddInParameter(FapcCmd, "@Roleid", DbType.Int32, fdPay.Roleid);
                filingDb.AddInParameter(FapcCmd, "@Action", DbType.String, fdPay.Action);
                // The bank transaction reference and @Action are sent with the posting, so the
                // same procedure receives the transaction being acted on.
                filingDb.AddInParameter(FapcCmd, "@Transactionrefno", DbType.String, fdPay.BankTransactionRefNo);
                filingDb.AddInParameter(FapcCmd, "@PayAmount", DbType.Decimal, fdPay.PaymentAmount);
                filingDb.AddOutParameter(FapcCmd, "@Interestfdresult", DbType.String, 500);
                filingDb.ExecuteNonQuery(FapcCmd);
                if (filingDb.GetParameterValue(FapcCmd, "@Interestfdresult").ToString() == "Submitted")
                {
                    result = "Submitted";
                }
                else if (filingDb.GetParameterValue(FapcCmd, "@Interestfdresult").ToString() == "NotEnough")
                {
                    result = "NotEnough";
                }
                else
                {
                    result = filingDb.GetParameterValue(FapcCmd, "@Interestfdresult").ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        public bool UpdateClientInvoiceCreation(ClientInvoiceCreation clinetInv)
        {
            bool result = false;
            try
            {
                Database filingDb = _namedDb; //Setting Timeout
                System.Data.Common.DbCommand FapcCmd = filingDb.GetStoredProcCommand("spClientInvoiceCreation");

                FapcCmd.CommandTimeout = _commandTimeOut;

                filingDb.AddInParameter(FapcCmd, "@Pono", DbType.String, clinetInv.PONumber);
                filingDb.AddInParameter(FapcCmd, "@Rano", DbType.String, clinetInv.RANO);
                filingDb.AddInParameter(FapcCmd, "@Cccode", DbType.String, clinetInv.CCCode);
                filingDb.AddInParameter(FapcCmd, "@Invoiceno", DbType.String, clinetInv.ClientInvoiceNo);
                filingDb.AddInParameter(FapcCmd, "@Invoicedate", DbType.DateTime, clinetInv.InvoiceDate);
                filingDb.AddInParameter(FapcCmd, "@Invmakingdate", DbType.DateTime, clinetInv.InvoiceMakingDate);
                filingDb.AddInParameter(FapcCmd, "@Basicvalue", DbType.Decimal, clinetInv.BasicValue);
                filingDb.AddInParameter(FapcCmd, "@InvTotal", DbType.Decimal, clinetInv.Total);
                filingDb.AddInParameter(FapcCmd, "@Description", DbType.String, clinetInv.InvoiceRemarks);
                filingDb.AddInParameter(FapcCmd, "@InvoiceType", DbType.String, clinetInv.InvoiceType);
                filingDb.AddInParameter(FapcCmd, "@Clientcode", DbType.String, clinetInv.Clientcode);
                filingDb.AddInParameter(FapcCmd, "@SubClientcode", DbType.String, clinetInv.SubClientcode);
                filingDb.AddInParameter(FapcCmd, "@Invoicesubtype", DbType.String, clinetInv.InvoiceSubType);
                filingDb.AddInParameter(FapcCmd, "@Createdby", DbType.String, clinetInv.CreatedBy);
                // @Action is fixed to "Update", so this method always sends an update request
                // whatever the invoice holds.
                filingDb.AddInParameter(FapcCmd, "@Action", DbType.String, "Update");
                // Roleid is bound as Decimal here, whereas the other methods in this class bind
                // their role ids as Int32.
                filingDb.AddInParameter(FapcCmd, "@Roleid", DbType.Decimal, clinetInv.Roleid);
                // Each of the eighteen tax, GST and TCS inputs is bound with a null value, so this
                // update sends no tax data. The loop only saves eighteen separate calls.
                foreach (var p in new[] { "@Taxtypes", "@Taxdcas", "@Taxid", "@Taxamounts", "@ClientGstNo", "@CompanyGstNo", "@Statecheck", "@Cgstsdca", "@Cgstsdcaamt", "@Sgstsdca", "@Sgstsdcaamt", "@Igstsdca", "@Igstsdcaamt", "@IsGstApplicable", "@IsTcsApplicable", "@TcsDCA", "@TcsSDCA", "@TCSAmount" })
                    filingDb.AddInParameter(FapcCmd, p, DbType.String, null);
                filingDb.AddOutParameter(FapcCmd, "@InvoiceCreationSucess", DbType.Int32, 10);
                filingDb.ExecuteNonQuery(FapcCmd);

                // int.Parse throws FormatException if the output is unset, because DBNull becomes
                // "", or if it is not numeric. That exception leaves through the catch block
                // instead of returning false.
                if (int.Parse(filingDb.GetParameterValue(FapcCmd, "@InvoiceCreationSucess").ToString()) > 0)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }


            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
        /// <summary>
        /// Lists the withdrawal transactions waiting for the given role. It uses the same
        /// WorkFlowLevels rule as the FD lists and selects the Withdraw payment type by name.
        /// Amount and Date come back as the raw Debit and TransactionDate values, unlike the by-id
        /// query, which casts and formats them.
        /// </summary>
        public List<BankWithDrawnDetails> GetVerificationWithdrawnDetails(string RoleId)
        {
            List<BankWithDrawnDetails> resultSet = new List<BankWithDrawnDetails>();
            try
            {
                // DISTINCT collapses duplicate rows produced by the log join, but only when they
                // are identical in every selected column. Log rows with a different No still yield
                // separate rows for the same transaction.
                string strQuery = @"select distinct bt.BankTransactionId as Id, bd.BankName as BankName,bt.Remarks as Remarks,bt.ModeOfPay as Modeofpay,bt.Number as No,bt.Debit as Amount,btl.No as Name,TransactionDate as Date,TransactionStatus as ApprovalStatus,bt.WorkFlowLevelID as MOID from BankTransactions bt join BankTransactionsLog btl on bt.TransactionRefNo=btl.TransactionRefNo join BankDetails bd on bd.BankId=bt.BankID join PaymentType pt on pt.PaymentTypeID=bt.TypeOfTransactionId where bt.TransactionStatus not in ('Approved','Rejected') and bt.TransactionStatus in (select LevelOfApproval-1 from WorkFlowLevels where UserRoleID=@RoleId and MasterOperationID=BT.WorkFlowLevelId) and  pt.PaymentTypeName='Withdraw'";
                //Define Source
                resultSet = dapperConnection.Query<BankWithDrawnDetails>(strQuery, new { RoleId }).ToList();



            }
            catch (System.Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationWithdrawnDetails");
                throw ex;
            }

            return resultSet;
        }
        /// <summary>
        /// Loads a single pending withdrawal by BankTransactionId for display. Debit is cast to two
        /// decimals and the date is formatted as day-month-year with hyphens. There is no role
        /// filter, and the result is an empty list if the id is unknown or already Approved or
        /// Rejected.
        /// </summary>
        public List<BankWithDrawnDetails> GetVerificationwithdrawnbyId(int BankTranId)
        {
            List<BankWithDrawnDetails> resultSet = new List<BankWithDrawnDetails>();
            try
            {
                string strQuery = @"select distinct bt.BankTransactionId as Id, bd.BankName as BankName,bt.Remarks as Remarks,bt.ModeOfPay as Modeofpay,bt.Number as No,cast(bt.Debit as decimal(10,2)) as Amount,btl.No as Name,REPLACE(DATE_FORMAT(TransactionDate,'%d %b %Y'), ' ', '-')as Date,bt.WorkFlowLevelID as MOID from BankTransactions bt join BankTransactionsLog btl on bt.TransactionRefNo=btl.TransactionRefNo join BankDetails bd on bd.BankId=bt.BankID join PaymentType pt on pt.PaymentTypeID=bt.TypeOfTransactionId where bt.TransactionStatus not in ('Approved','Rejected') and pt.PaymentTypeName='Withdraw' and bt.BankTransactionId='" + BankTranId + "'";
                //Define Source
                resultSet = dapperConnection.Query<BankWithDrawnDetails>(strQuery).ToList();

            }
            catch (System.Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationwithdrawnbyId");
                throw ex;
            }
            return resultSet;
        }
        /// <summary>
        /// Loads the same pending withdrawal into a Withdrawal object, with aliases such as
        /// Mode_of_Pay and From (the BankID) shaped to its properties. QuerySingle throws when no
        /// row or more than one row matches, for example when the transaction is already Approved
        /// or Rejected.
        /// </summary>
        public Withdrawal GetReturnwithdrawbyId(int BankTranId)
        {
            Withdrawal resultSet = new Withdrawal();
            try
            {
                string strQuery = @"select distinct bt.BankTransactionId as Id, bd.BankName as [BankName], bt.BankID as [From],bt.Remarks as Remarks,bt.ModeOfPay as Mode_of_Pay,bt.Number as No,cast(bt.Debit as decimal(10,2)) as Amount,btl.No as Name,REPLACE(DATE_FORMAT(TransactionDate,'%d %b %Y'), ' ', '-')as [Date] from BankTransactions bt join BankTransactionsLog btl on bt.TransactionRefNo=btl.TransactionRefNo join BankDetails bd on bd.BankId=bt.BankID join PaymentType pt on pt.PaymentTypeID=bt.TypeOfTransactionId where bt.TransactionStatus not in ('Approved','Rejected') and pt.PaymentTypeName='Withdraw' and bt.BankTransactionId='" + BankTranId + "'";
                //Define Source
                resultSet = dapperConnection.QuerySingle<Withdrawal>(strQuery);

            }
            catch (System.Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetReturnwithdrawbyId");
                throw ex;
            }
            return resultSet;
        }
        public string Editwithdrawn(BankWithDrawnDetails withdraw)
        {
            string result = "";
            try
            {
                Database filingDb = _namedDb; //Setting Timeout
                System.Data.Common.DbCommand FapcCmd = filingDb.GetStoredProcCommand("spVerifyWithdrawn");

                FapcCmd.CommandTimeout = _commandTimeOut;

                // withdraw.Id holds the BankTransactionId returned as Id by the withdrawal list
                // queries, and it is bound here under the name @BankID.
                filingDb.AddInParameter(FapcCmd, "@BankID", DbType.Int32, withdraw.Id);
                filingDb.AddInParameter(FapcCmd, "@AprovalRemarks", DbType.String, withdraw.ApprovalRemarks);
                // The reviewer's choice in Approvalstatus travels as @Action. The role and creator
                // are passed too, so the procedure can check them against the workflow level.
                filingDb.AddInParameter(FapcCmd, "@Action", DbType.String, withdraw.Approvalstatus);
                filingDb.AddInParameter(FapcCmd, "@Role", DbType.Int32, withdraw.RoleId);
                filingDb.AddInParameter(FapcCmd, "@Createdby", DbType.String, withdraw.Createdby);
                filingDb.AddOutParameter(FapcCmd, "@Withdrawresult", DbType.String, 500);
                filingDb.ExecuteNonQuery(FapcCmd);
                if (filingDb.GetParameterValue(FapcCmd, "@Withdrawresult").ToString() == "Submitted")
                {
                    result = "Submitted";
                }
                else
                {
                    result = filingDb.GetParameterValue(FapcCmd, "@Withdrawresult").ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// Lists the role's pending transactions of type id '9', applying the same WorkFlowLevels
        /// and not-Approved/Rejected rules. Unlike the other lists, it filters by the fixed type id
        /// instead of looking up a PaymentType name. TranStatus carries the current approval level
        /// of each row.
        /// </summary>
        public List<DepositDetails> GetVerificationDepositDetails(string RoleId)
        {
            List<DepositDetails> resultSet = new List<DepositDetails>();
            try
            {
                string strQuery = @"select distinct BankTransactionId as Id,BankName as Bank,Remarks,cast(Credit as decimal(10,2)) as Amount,No as TransferCostCenter,REPLACE(DATE_FORMAT(TransactionDate,'%d %b %Y'), ' ', '-')as Date,bt.TransactionStatus as TranStatus FROM BankTransactions BT JOIN BankDetails BD ON BT.BankID=BD.BankId JOIN BankTransactionsLog BTL ON BTL.TransactionRefNo=BT.TransactionRefNo  WHERE TransactionStatus in (select LevelOfApproval-1 from WorkFlowLevels where UserRoleID= @RoleId and MasterOperationID=BT.WorkFlowLevelId) and TypeOfTransactionId='9' and TransactionStatus Not in ('Approved','Rejected')";
                //Define Source
                resultSet = dapperConnection.Query<DepositDetails>(strQuery, new { RoleId }).ToList();

            }
            catch (System.Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationDepositDetails");
                throw ex;
            }
            return resultSet;
        }
        /// <summary>
        /// Loads the type '9' rows for one BankTransactionId with amount and date formatted. There
        /// is no status or role filter, so Approved and Rejected transactions are returned as well,
        /// unlike the withdrawal by-id query.
        /// </summary>
        public List<DepositDetails> GetVerificationdepositbyId(int BankTranId)
        {
            List<DepositDetails> resultSet = new List<DepositDetails>();
            try
            {
                string strQuery = @"select distinct BankTransactionId as Id,BankName as Bank,Remarks,cast(Credit as decimal(10,2)) as Amount,No as TransferCostCenter,REPLACE(DATE_FORMAT(TransactionDate,'%d %b %Y'), ' ', '-')as Date,BT.TransactionStatus,bt.WorkFlowLevelID as MOID  FROM BankTransactions BT JOIN BankDetails BD ON BT.BankID=BD.BankId JOIN BankTransactionsLog BTL ON BTL.TransactionRefNo=BT.TransactionRefNo  WHERE TypeOfTransactionId='9' and BT.BankTransactionId='" + BankTranId + "'";
                //Define Source
                resultSet = dapperConnection.Query<DepositDetails>(strQuery).ToList();

            }
            catch (System.Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationdepositbyId");
                throw ex;
            }
            return resultSet;
        }
        /// <summary>
        /// Loads one type '9' transaction only while its TransactionStatus is '0', joined to the
        /// cost centre named in the log's No. QuerySingle throws if the status has moved on, the
        /// cost centre has no CostCenterBalance row, or more than one row matches.
        /// </summary>
        public Deposit GetReturndepositbyId(int BankTranId)
        {
            Deposit resultSet = new Deposit();
            try
            {
                // CCAmount adds the credit to the cost centre's opening balance, counting a null
                // in either as 0. Worked case: a credit of 1500.00 with an opening balance of
                // 250.50 gives 1750.50, and the same credit with a null balance gives 1500.00.
                string strQuery = @"select distinct BankTransactionId as Id,BankName as Transfer_Bank,ApprovalNote as Description,cast(Credit as decimal(10,2)) as Transfer_Amount,No as Transfer_Cost_Center,REPLACE(DATE_FORMAT(TransactionDate,'%d %b %Y'), ' ', '-')as Transfer_Date,BT.TransactionStatus,cast(IFNULL(Credit,0)+IFNULL(ccb.OpenningBalance,0) as decimal(10,2)) as CCAmount  FROM BankTransactions BT JOIN BankDetails BD ON BT.BankID=BD.BankId JOIN BankTransactionsLog BTL ON BTL.TransactionRefNo=BT.TransactionRefNo join CostCenterBalance ccb on ccb.CC_Code=BTL.No  WHERE TransactionStatus='0' and TypeOfTransactionId='9' and BT.BankTransactionId='" + BankTranId + "'";
                //Define Source
                resultSet = dapperConnection.QuerySingle<Deposit>(strQuery);

            }
            catch (System.Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetReturndepositbyId");
                throw ex;
            }
            return resultSet;
        }

    }
}
