/*
 * Reads and writes unsecured-loan and fixed-deposit records for an approval workflow. Changes go
 * through stored procedures on _namedDb, each with _commandTimeOut, a fixed set of input
 * parameters and one string output parameter whose text the method returns. Lookups run inline
 * MySQL through dapperConnection. The verification lists pick rows waiting one stage below the
 * caller's role, and the partial and close lookups load one transaction and then attach the
 * deposit's current figures, its deduction lines and its interest payment. Lookup failures are
 * logged through _logHelper before being rethrown, while the stored-procedure methods rethrow
 * without logging.
 */
using TalvaroTestApplication.Utilities;
using EltaLin.DataLayer.Data_Entities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Dapper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace EltaLin.DataLayer
{
    public partial class AccountsDataLayer
    {
        /// <summary>
        /// Records an approval step on an unsecured loan by running spApproveUnsLoan with the
        /// loan's transaction reference, action, note, user, role and payment and deduction values,
        /// and returns the status text the procedure writes.
        /// </summary>
        public string ApproveLoan(UnSecuredLoan apprLoan)
        {
            string ApproveLoanStatus = "";
            try
            {
                // Enterprise Library builds the command against the named database; each parameter
                // name below must match one the stored procedure declares for the call to bind.
                DbCommand cmd = _namedDb.GetStoredProcCommand("spApproveUnsLoan");
                cmd.CommandTimeout = _commandTimeOut;
                _namedDb.AddInParameter(cmd, "@Transactionrefno", DbType.String, apprLoan.BankTransactionRefNo);
                _namedDb.AddInParameter(cmd, "@Action", DbType.String, apprLoan.Action);
                _namedDb.AddInParameter(cmd, "@Notes", DbType.String, apprLoan.ApprovalNote);
                _namedDb.AddInParameter(cmd, "@Createdby", DbType.String, apprLoan.Createdby);
                _namedDb.AddInParameter(cmd, "@Roleid", DbType.Int32, apprLoan.Roleid);
                _namedDb.AddInParameter(cmd, "@Loantype", DbType.String, apprLoan.Type);
                _namedDb.AddInParameter(cmd, "@BankName", DbType.String, apprLoan.Bank);
                // The payment and deduction amounts use DbType.String rather than DbType.Decimal,
                // so the procedure receives them as text.
                _namedDb.AddInParameter(cmd, "@Payamount", DbType.String, apprLoan.paymentAmount);
                _namedDb.AddInParameter(cmd, "@Newdca", DbType.String, apprLoan.DeductionDCA);
                _namedDb.AddInParameter(cmd, "@Newdcaamount", DbType.String, apprLoan.DeductionAmount);
                // The 100-character size bounds the status text read back after ExecuteNonQuery.
                _namedDb.AddOutParameter(cmd, "@ApproveLoanStatus", DbType.String, 100);
                _namedDb.ExecuteNonQuery(cmd);
                var status = "Submitted";
                // The same output value is returned whether or not it equals "Submitted", so
                // callers decide success by comparing the text themselves.
                if (_namedDb.GetParameterValue(cmd, "@ApproveLoanStatus").ToString() == status)
                {
                    ApproveLoanStatus = _namedDb.GetParameterValue(cmd, "@ApproveLoanStatus").ToString();
                }
                else
                {
                    ApproveLoanStatus = _namedDb.GetParameterValue(cmd, "@ApproveLoanStatus").ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return ApproveLoanStatus;
        }
        /// <summary>
        /// Saves edits to an unsecured loan through spUpdateUnsecuredLoan and returns the
        /// procedure's status text, with "Updated" being the value the code checks for.
        /// </summary>
        public string UpdateUnsecuredLoan(UnSecuredLoan updateLoan)
        {
            string Result = "";
            try
            {
                // LoanType is captured first because it decides below which deduction amount is
                // sent.
                var datval = updateLoan.LoanType;

                DbCommand cmd = _namedDb.GetStoredProcCommand("spUpdateUnsecuredLoan");
                cmd.CommandTimeout = _commandTimeOut;
                _namedDb.AddInParameter(cmd, "@Loanno", DbType.String, updateLoan.LoanNo);
                _namedDb.AddInParameter(cmd, "@LoanDate", DbType.DateTime, updateLoan.LoanDate);
                _namedDb.AddInParameter(cmd, "@Name", DbType.String, updateLoan.Name);
                _namedDb.AddInParameter(cmd, "@Loanamount", DbType.Decimal, updateLoan.LoanAmount);
                _namedDb.AddInParameter(cmd, "@Bankid", DbType.Int32, updateLoan.BankID);
                _namedDb.AddInParameter(cmd, "@Paymode", DbType.String, updateLoan.ModeofPay);
                _namedDb.AddInParameter(cmd, "@Number", DbType.String, updateLoan.UnsLoanPaymentNo);
                _namedDb.AddInParameter(cmd, "@Transactiondate", DbType.Date, updateLoan.PaymentDate);
                _namedDb.AddInParameter(cmd, "@Transactionamount", DbType.Decimal, updateLoan.LoanfinalAmount);
                _namedDb.AddInParameter(cmd, "@Remarks", DbType.String, updateLoan.Remarks);
                _namedDb.AddInParameter(cmd, "@Createdby", DbType.String, updateLoan.Createdby);
                _namedDb.AddInParameter(cmd, "@Type", DbType.String, updateLoan.LoanType);
                // The rate is passed as a string, not a decimal.
                _namedDb.AddInParameter(cmd, "@Interest", DbType.String, updateLoan.RateOfIntrest);

                // For any LoanType other than "Return", @DedAmount is forced to 0 while the DCA
                // and SDCA codes are still sent. Only "Return" passes DeductionAmount through:
                // with DeductionAmount 500, "Return" sends 500 and any other type sends 0. The
                // comparison is case-sensitive, so "return" takes the zero branch.
                if (datval != "Return")
                {
                    _namedDb.AddInParameter(cmd, "@Deddca", DbType.String, updateLoan.DeductionDCA);
                    _namedDb.AddInParameter(cmd, "@Dedsdca", DbType.String, updateLoan.DeductionSDCA);
                    _namedDb.AddInParameter(cmd, "@DedAmount", DbType.Decimal, 0);
                }
                else
                {
                    _namedDb.AddInParameter(cmd, "@Deddca", DbType.String, updateLoan.DeductionDCA);
                    _namedDb.AddInParameter(cmd, "@Dedsdca", DbType.String, updateLoan.DeductionSDCA);
                    _namedDb.AddInParameter(cmd, "@DedAmount", DbType.Decimal, updateLoan.DeductionAmount);
                }
                _namedDb.AddInParameter(cmd, "@Transactionrefno", DbType.String, updateLoan.BankTransactionRefNo);
                _namedDb.AddInParameter(cmd, "@Roleid", DbType.Int32, updateLoan.Roleid);
                // The procedure reports its outcome here; the text is read back once the command
                // has run.
                _namedDb.AddOutParameter(cmd, "@Loanupdatestatus", DbType.String, 100);
                _namedDb.ExecuteNonQuery(cmd);
                // Either branch returns the procedure's text unchanged, "Updated" or otherwise.
                if (_namedDb.GetParameterValue(cmd, "@Loanupdatestatus").ToString() == "Updated")
                {
                    Result = _namedDb.GetParameterValue(cmd, "@Loanupdatestatus").ToString();
                }
                else
                {
                    Result = _namedDb.GetParameterValue(cmd, "@Loanupdatestatus").ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return Result;
        }
        /// <summary>
        /// Lists new-FD records the given role may verify next: FDType is 'NewFD', the status is
        /// neither Approved nor Rejected, and the status equals one below the role's
        /// LevelOfApproval for the workflow tied to the bank transaction.
        /// </summary>
        public List<FDPayments> GetVerificationOpenFD(string Roleid)
        {
            List<FDPayments> verifyOpenfd = new List<FDPayments>();
            try
            {
                // Example: if WorkFlowLevels gives this role LevelOfApproval 3 for the row's
                // WorkFlowLevelId, only deposits whose Status is 2 are returned. Dates are
                // rendered as day, abbreviated month and four-digit year joined by hyphens, and
                // FDValue is cast to two decimals. The column aliases match FDPayments property
                // names so that Dapper can map them.
                string sqlQuery = "Select fd.TransactionRefNo BankTransactionRefNo,FDRNumber FDRNo,REPLACE(DATE_FORMAT(FDBeginDate,'%d %b %Y'), ' ', '-') ReturnFromDate,\r\n\t                                         REPLACE(DATE_FORMAT(FDEndDate,'%d %b %Y'), ' ', '-') ReturnToDate,CAST(FDValue AS DECIMAL(18,2)) FDRAmount,\r\n\t                                         fd.Status from FixedDeposit fd join BankTransactions bt on bt.TransactionRefNo=fd.TransactionRefNo \r\n                                             where Status not in ('Approved','Rejected') and Status in (select LevelOfApproval-1 from WorkFlowLevels where UserRoleID=@Roleid and MasterOperationID=bt.WorkFlowLevelId) and FDType='NewFD'";
                // Dapper binds Roleid by name to @Roleid; when no rows match, the result is an
                // empty list.
                verifyOpenfd = dapperConnection.Query<FDPayments>(sqlQuery, new { Roleid }).AsList();

            }
            catch (Exception ex)
            {
                // The failure is logged with this method's tag before the exception propagates to
                // the caller.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationOpenFD");
                throw ex;
            }

            return verifyOpenfd;
        }
        /// <summary>
        /// Loads one deposit by transaction reference, joined to its bank transaction and bank
        /// name, including payment details and the workflow id exposed as MOID.
        /// </summary>
        public FDPayments GetOpenFDbyTransno(string Transactionno)
        {
            FDPayments openfd = new FDPayments();
            try
            {

                string sqlQuery = " Select BankTransactionId,bt.TransactionRefNo BankTransactionRefNo,FDRNumber FDRNo,REPLACE(DATE_FORMAT(FDBeginDate,'%d %b %Y'), ' ', '-') ReturnFromDate,\r\n\t                                          REPLACE(DATE_FORMAT(FDEndDate,'%d %b %Y'), ' ', '-') ReturnToDate,CAST(FDValue AS DECIMAL(18,2)) FDRAmount,\r\n\t                                          CAST(RateOfInterest AS DECIMAL(18,2)) FDRROI,bt.BankId Bankid,BankName,Remarks,ModeOfPay ModeofPay,Number No,CAST(Debit AS DECIMAL(18,2)) PaymentAmount,\r\n\t                                          REPLACE(DATE_FORMAT(TransactionDate,'%d %b %Y'), ' ', '-')  ReturnPayDate,bt.TransactionStatus Status,bt.WorkFlowLevelId as MOID\r\n\t                                          from FixedDeposit fd inner join BankTransactions bt on fd.TransactionRefNo=bt.TransactionRefNo\t  \r\n\t                                          inner join BankDetails bd on bd.BankId=bt.BankID\r\n\t                                          where fd.TransactionRefNo=@Transactionno";
                // QuerySingle throws when the reference matches no row or more than one. A missing
                // or duplicated reference therefore surfaces as an exception after logging, and
                // the preallocated FDPayments is never returned.
                openfd = dapperConnection.QuerySingle<FDPayments>(sqlQuery, new { Transactionno });

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationOpenFD");
                throw ex;
            }

            return openfd;
        }
        /// <summary>
        /// Runs spApproveOpenFD for a new deposit's approval step and returns the procedure's
        /// status text.
        /// </summary>
        public string ApproveOpenFD(FDPayments apprOpenfd)
        {
            string ApproveOpenfd = "";
            try
            {
                DbCommand cmd = _namedDb.GetStoredProcCommand("spApproveOpenFD");
                cmd.CommandTimeout = _commandTimeOut;
                _namedDb.AddInParameter(cmd, "@Transactionrefno", DbType.String, apprOpenfd.BankTransactionRefNo);
                _namedDb.AddInParameter(cmd, "@Action", DbType.String, apprOpenfd.Action);
                _namedDb.AddInParameter(cmd, "@Notes", DbType.String, apprOpenfd.ApprovalNote);
                _namedDb.AddInParameter(cmd, "@Createdby", DbType.String, apprOpenfd.Createdby);
                _namedDb.AddInParameter(cmd, "@Roleid", DbType.Int32, apprOpenfd.Roleid);
                _namedDb.AddInParameter(cmd, "@BankID", DbType.Int32, apprOpenfd.Bankid);
                _namedDb.AddInParameter(cmd, "@Paymentamount", DbType.String, apprOpenfd.PaymentAmount);
                // ReturnFromDate is sent as text; GetOpenFDbyTransno fills it with the hyphenated
                // day-month-year form of FDBeginDate.
                _namedDb.AddInParameter(cmd, "@Begindate", DbType.String, apprOpenfd.ReturnFromDate);
                _namedDb.AddOutParameter(cmd, "@ApproveopenfdStatus", DbType.String, 100);
                _namedDb.ExecuteNonQuery(cmd);
                var status = "Submitted";
                // The output is returned as written, whether or not it equals "Submitted".
                if (_namedDb.GetParameterValue(cmd, "@ApproveopenfdStatus").ToString() == status)
                {
                    ApproveOpenfd = _namedDb.GetParameterValue(cmd, "@ApproveopenfdStatus").ToString();
                }
                else
                {
                    ApproveOpenfd = _namedDb.GetParameterValue(cmd, "@ApproveopenfdStatus").ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return ApproveOpenfd;
        }
        /// <summary>
        /// Sends deposit, payment and workflow fields to spOpenFD and returns "Updated" or the
        /// procedure's other output.
        /// </summary>
        public string UpdateOpenFD(FDPayments updateopenfd)
        {
            string Result = "";
            try
            {

                DbCommand cmd = _namedDb.GetStoredProcCommand("spOpenFD");
                cmd.CommandTimeout = _commandTimeOut;
                _namedDb.AddInParameter(cmd, "@Fdrno", DbType.String, updateopenfd.FDRNo);
                // The begin, end and payment dates go as strings, so their format is whatever the
                // caller placed in FDRFromDate, FDRClosingDate and PaymentDate. The end date is
                // taken from FDRClosingDate.
                _namedDb.AddInParameter(cmd, "@Begindate", DbType.String, updateopenfd.FDRFromDate);
                _namedDb.AddInParameter(cmd, "@Enddate", DbType.String, updateopenfd.FDRClosingDate);
                _namedDb.AddInParameter(cmd, "@Fdvalue", DbType.Decimal, updateopenfd.FDRAmount);
                _namedDb.AddInParameter(cmd, "@Rateofint", DbType.Decimal, updateopenfd.FDRROI);
                _namedDb.AddInParameter(cmd, "@Createdby", DbType.String, updateopenfd.Createdby);
                _namedDb.AddInParameter(cmd, "@Bannkid", DbType.Int32, updateopenfd.Bankid);
                _namedDb.AddInParameter(cmd, "@Remarks", DbType.String, updateopenfd.Remarks);
                _namedDb.AddInParameter(cmd, "@ModeOfPay", DbType.String, updateopenfd.ModeofPay);
                _namedDb.AddInParameter(cmd, "@PaymentNo", DbType.String, updateopenfd.No);
                _namedDb.AddInParameter(cmd, "@PaymentDate", DbType.String, updateopenfd.PaymentDate);
                _namedDb.AddInParameter(cmd, "@Action", DbType.String, updateopenfd.Action);
                _namedDb.AddInParameter(cmd, "@Roleid", DbType.Int32, updateopenfd.Roleid);
                _namedDb.AddInParameter(cmd, "@Transactionno", DbType.String, updateopenfd.BankTransactionRefNo);
                // This output allows 500 characters, more than the 100 used by the approval
                // methods.
                _namedDb.AddOutParameter(cmd, "@Openfdresult", DbType.String, 500);
                _namedDb.ExecuteNonQuery(cmd);
                // On a match the literal "Updated" is returned; any other output is passed back
                // unchanged.
                if (_namedDb.GetParameterValue(cmd, "@Openfdresult").ToString() == "Updated")
                {
                    Result = "Updated";
                }
                else
                {
                    Result = _namedDb.GetParameterValue(cmd, "@Openfdresult").ToString();
                }
            }

            catch (Exception ex)
            {

                throw ex;
            }

            return Result;
        }
        /// <summary>
        /// Lists partial withdrawals that the given role may verify next, limited to deposits that
        /// are already Approved.
        /// </summary>
        public List<FDPayments> GetVerificationPartialFD(string Roleid)
        {
            List<FDPayments> verifyPartialfd = new List<FDPayments>();
            try
            {
                // Partial withdrawals are BankTransactions of the 'FDPartial' payment type, and
                // the log row's No column links each one to its deposit's FDRNumber. The
                // one-below-level rule of GetVerificationOpenFD applies here to TransactionStatus.
                // FDRAmount is taken from the transaction's Credit.
                string sqlQuery = @"Select bt.TransactionRefNo BankTransactionRefNo,FDRNumber FDRNo,CAST(bt.Credit AS DECIMAL(18,2)) FDRAmount,
                                            REPLACE(DATE_FORMAT(FDClosingDate,'%d %b %Y'), ' ', '-')  FDRClosingDate,
                                            bt.TransactionStatus Status from BankTransactions bt 
                                            join BankTransactionsLog bl on bt.TransactionRefNo=bl.TransactionRefNo 
											inner join FixedDeposit fd on fd.FDRNumber=bl.No where
                                            bt.TypeOfTransactionId=(Select PaymentTypeID from PaymentType where PaymentTypeName='FDPartial') and 
                                            TransactionStatus not in ('Approved','Rejected') and fd.Status='Approved' and TransactionStatus in
                                           (select LevelOfApproval-1 from WorkFlowLevels where UserRoleID=@Roleid and MasterOperationID=bt.WorkFlowLevelId)";
                verifyPartialfd = dapperConnection.Query<FDPayments>(sqlQuery, new { Roleid }).AsList();

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationOpenFD");
                throw ex;
            }

            return verifyPartialfd;
        }
        /// <summary>
        /// Builds the full detail of one partial withdrawal from four queries run in order: the
        /// transaction row, the deposit's current figures, its deduction lines and its interest
        /// payment.
        /// </summary>
        public FDPayments GetPartialFDbyTransno(string Transactionno)
        {
            FDPayments partialFD = new FDPayments();
            NewFDDetials NewDetails = new NewFDDetials();
            List<FDDeductionDetails> deductList = new List<FDDeductionDetails>();
            try
            {

                // Here FDRAmount comes from the log entry's Amount and is filtered to Approved
                // deposits.
                string partialquery = @"Select BankTransactionId,bt.TransactionRefNo BankTransactionRefNo,FDRNumber FDRNo,CAST(bl.Amount AS DECIMAL(18,2)) FDRAmount,
                                            REPLACE(DATE_FORMAT(FDClosingDate,'%d %b %Y'), ' ', '-') FDRClosingDate,CAST(RateOfInterest AS DECIMAL(18,2)) FDRROI,
                                            bt.BankID Bankid,BankName,ModeOfPay ModeofPay,Number No,REPLACE(DATE_FORMAT(TransactionDate,'%d %b %Y'), ' ', '-') PaymentDate,
                                            TransactionStatus Status,Remarks,bt.WorkFlowLevelId as MOID
                                            from BankTransactions bt
                                            inner join BankTransactionsLog bl on bl.TransactionRefNo=bt.TransactionRefNo
                                            inner join FixedDeposit fd on fd.FDRNumber=bl.No
                                            inner join BankDetails bd on bd.BankId=bt.BankID
                                            where bt.TransactionRefNo=@Transactionno and fd.Status='Approved'";

                // QuerySingle needs exactly one row, so more than one log entry or Approved
                // deposit matching the reference makes it throw.
                partialFD = dapperConnection.QuerySingle<FDPayments>(partialquery, new { Transactionno });
                string fdrquery = @"Select REPLACE(DATE_FORMAT(FDBeginDate,'%d %b %Y'), ' ', '-') NewFDRFromDate,REPLACE(DATE_FORMAT(FDEndDate,'%d %b %Y'), ' ', '-') NewFDRToDate,
                                                CAST(Balance AS DECIMAL(18,2)) NewFDBalance,CAST(FDValue AS DECIMAL(18,2)) NewFDRAmount,CAST(RateOfInterest AS DECIMAL(18,2)) NewFDRROI
                                                from FixedDeposit where FDRNumber=@FDRNo and Status='Approved' ";
                // This query needs partialFD.FDRNo from the first query, so the two cannot swap
                // order. The deposit must still be Approved and its number unique.
                NewDetails = dapperConnection.QuerySingle<NewFDDetials>(fdrquery, new { FDRNo = partialFD.FDRNo });
                partialFD.NewFDDetails = NewDetails;
                string dedquery = "Select DCACode,SubDCACode,CAST(DeductionValue AS DECIMAL(18,2)) DeductionValue from FDDeduction where DeductionType = " +
                    "'FDDeduction' and TransactionRefNo = @Transactionno";
                // A transaction may have zero or many deduction lines; an empty list results when
                // none exist.
                deductList = dapperConnection.Query<FDDeductionDetails>(dedquery, new { Transactionno }).AsList();
                var intquery = "Select CAST(Value AS DECIMAL(18,2)) Value from FDPayments where TransactionRefNo=@Transactionno" + 
                " and PaymentType='Interest'";
                // QuerySingle<decimal> requires exactly one 'Interest' row in FDPayments for the
                // reference; none or several make it throw.
                decimal intvalue = dapperConnection.QuerySingle<decimal>(intquery, new { Transactionno });
                // FDRROI is overwritten, so after the call it holds the Interest row's Value
                // rather than FixedDeposit.RateOfInterest from the first query.
                partialFD.FDRROI = intvalue;
                // ApprovePartialFD forwards this field as @Fdtype.
                partialFD.Fdtype = "Partial";
                var val = NewDetails.NewFDRAmount;
                // FDRBalanceAmount mirrors NewFDDetails.NewFDBalance, the deposit's Balance
                // column.
                partialFD.FDRBalanceAmount = partialFD.NewFDDetails.NewFDBalance;
                partialFD.FDDeductionList = deductList;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetPartialFDbyTransno");
                throw ex;
            }

            return partialFD;
        }
        /// <summary>
        /// Performs the same four-step load as GetPartialFDbyTransno, but neither the transaction
        /// query nor the deposit query requires fd.Status to be 'Approved', and Fdtype is set to
        /// "Close".
        /// </summary>
        public FDPayments GetCloseFDbyTransno(string Transactionno)
        {
            FDPayments partialFD = new FDPayments();
            NewFDDetials NewDetails = new NewFDDetials();
            List<FDDeductionDetails> deductList = new List<FDDeductionDetails>();
            try
            {

                string partialquery = @"Select BankTransactionId,bt.TransactionRefNo BankTransactionRefNo,FDRNumber FDRNo,CAST(bl.Amount AS DECIMAL(18,2)) FDRAmount,
                                            REPLACE(DATE_FORMAT(FDClosingDate,'%d %b %Y'), ' ', '-') FDRClosingDate,CAST(RateOfInterest AS DECIMAL(18,2)) FDRROI,
                                            bt.BankID Bankid,BankName,ModeOfPay ModeofPay,Number No,REPLACE(DATE_FORMAT(TransactionDate,'%d %b %Y'), ' ', '-') PaymentDate,
                                            TransactionStatus Status,Remarks,bt.WorkFlowLevelId as MOID
                                            from BankTransactions bt
                                            inner join BankTransactionsLog bl on bl.TransactionRefNo=bt.TransactionRefNo
                                            inner join FixedDeposit fd on fd.FDRNumber=bl.No
                                            inner join BankDetails bd on bd.BankId=bt.BankID
                                            where bt.TransactionRefNo=@Transactionno";

                // Without the Approved filter, a reference whose log row joins to several
                // FixedDeposit rows with that FDRNumber makes QuerySingle throw.
                partialFD = dapperConnection.QuerySingle<FDPayments>(partialquery, new { Transactionno });
                string fdrquery = @"Select REPLACE(DATE_FORMAT(FDBeginDate,'%d %b %Y'), ' ', '-') NewFDRFromDate,REPLACE(DATE_FORMAT(FDEndDate,'%d %b %Y'), ' ', '-') NewFDRToDate,
                                                CAST(Balance AS DECIMAL(18,2)) NewFDBalance,CAST(FDValue AS DECIMAL(18,2)) NewFDRAmount,CAST(RateOfInterest AS DECIMAL(18,2)) NewFDRROI
                                                from FixedDeposit where FDRNumber=@FDRNo";
                // The deposit is looked up by number alone, so every status qualifies, but exactly
                // one row must match.
                NewDetails = dapperConnection.QuerySingle<NewFDDetials>(fdrquery, new { FDRNo = partialFD.FDRNo });
                partialFD.NewFDDetails = NewDetails;
                 string dedquery = "Select DCACode,SubDCACode,CAST(DeductionValue AS DECIMAL(18,2)) DeductionValue from FDDeduction where DeductionType = " +
                    "'FDDeduction' and TransactionRefNo = @Transactionno";
                deductList = dapperConnection.Query<FDDeductionDetails>(dedquery, new { Transactionno }).AsList();
                var intquery = "Select CAST(Value AS DECIMAL(18,2)) Value from FDPayments where TransactionRefNo=@Transactionno" + 
                " and PaymentType='Interest'";
                // As in the partial lookup, exactly one 'Interest' payment must exist, and its
                // value replaces FDRROI.
                decimal intvalue = dapperConnection.QuerySingle<decimal>(intquery, new { Transactionno });
                partialFD.FDRROI = intvalue;
                // The "Close" marker travels to ApprovePartialFD as @Fdtype if the caller passes
                // this object back.
                partialFD.Fdtype = "Close";
                var val = NewDetails.NewFDRAmount;
                partialFD.FDRBalanceAmount = partialFD.NewFDDetails.NewFDBalance;
                partialFD.FDDeductionList = deductList;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetPartialFDbyTransno");
                throw ex;
            }

            return partialFD;
        }
        /// <summary>
        /// Returns only the 'FDDeduction' lines for a transaction, the same list the partial and
        /// close lookups attach as FDDeductionList; an unknown reference gives an empty list.
        /// </summary>
        public List<FDDeductionDetails> FDDeductionDetails(string Transactionno)
        {
            List<FDDeductionDetails> Deductionlist = new List<FDDeductionDetails>();
            try
            {
                string dedquery = @"Select DCACode,SubDCACode,CAST(DeductionValue AS DECIMAL(18,2)) DeductionValue from FDDeduction where DeductionType = 'FDDeduction'
                                            and TransactionRefNo = @Transactionno";
                Deductionlist = dapperConnection.Query<FDDeductionDetails>(dedquery, new { Transactionno }).AsList();

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "FDDeductionDetails");
                throw ex;
            }

            return Deductionlist;
        }
        /// <summary>
        /// Runs spApprovePartialFD for a partial or closing withdrawal and returns the procedure's
        /// status text.
        /// </summary>
        public string ApprovePartialFD(FDPayments apprPfd)
        {
            string ApprPfd = "";
            try
            {
                DbCommand cmd = _namedDb.GetStoredProcCommand("spApprovePartialFD");
                cmd.CommandTimeout = _commandTimeOut;
                _namedDb.AddInParameter(cmd, "@Transactionrefno", DbType.String, apprPfd.BankTransactionRefNo);
                _namedDb.AddInParameter(cmd, "@Action", DbType.String, apprPfd.Action);
                _namedDb.AddInParameter(cmd, "@Notes", DbType.String, apprPfd.ApprovalNote);
                _namedDb.AddInParameter(cmd, "@Createdby", DbType.String, apprPfd.Createdby);
                _namedDb.AddInParameter(cmd, "@Roleid", DbType.Int32, apprPfd.Roleid);
                _namedDb.AddInParameter(cmd, "@BankID", DbType.Int32, apprPfd.Bankid);
                // @Maturityvalue carries PaymentAmount, while Amount goes to @TotlaPartialFD
                // further down.
                _namedDb.AddInParameter(cmd, "@Maturityvalue", DbType.Decimal, apprPfd.PaymentAmount);
                _namedDb.AddInParameter(cmd, "@Fdclosedate", DbType.DateTime, apprPfd.FDRClosingDate);
                // Deduction DCA codes, SDCA codes and amounts are sent as three text values, so
                // any set of deduction lines reaches the procedure in these strings rather than as
                // rows.
                _namedDb.AddInParameter(cmd, "@DedDcas", DbType.String, apprPfd.DedDcas);
                _namedDb.AddInParameter(cmd, "@Dedsdcas", DbType.String, apprPfd.DedSDcas);
                _namedDb.AddInParameter(cmd, "@Dedamounts", DbType.String, apprPfd.DedAmounts);
                _namedDb.AddInParameter(cmd, "@Capitalcc", DbType.String, apprPfd.Capitalcc);
                _namedDb.AddInParameter(cmd, "@Fdrno", DbType.String, apprPfd.FDRNo);
                // Fdtype is "Partial" or "Close" when the object came from GetPartialFDbyTransno
                // or GetCloseFDbyTransno.
                _namedDb.AddInParameter(cmd, "@Fdtype", DbType.String, apprPfd.Fdtype);
                _namedDb.AddInParameter(cmd, "@TotlaPartialFD", DbType.Decimal, apprPfd.Amount);
                _namedDb.AddOutParameter(cmd, "@ApprovepartialfdStatus", DbType.String, 100);
                _namedDb.ExecuteNonQuery(cmd);
                var status = "Submitted";
                // The output is returned as written, whether or not it equals "Submitted".
                if (_namedDb.GetParameterValue(cmd, "@ApprovepartialfdStatus").ToString() == status)
                {
                    ApprPfd = _namedDb.GetParameterValue(cmd, "@ApprovepartialfdStatus").ToString();
                }
                else
                {
                    ApprPfd = _namedDb.GetParameterValue(cmd, "@ApprovepartialfdStatus").ToString();
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }
            return ApprPfd;
        }
    }
}
