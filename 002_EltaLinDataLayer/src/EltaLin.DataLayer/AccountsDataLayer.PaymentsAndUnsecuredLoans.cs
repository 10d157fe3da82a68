/*
 * Reads and writes payment, unsecured-loan and cash-payment records in a MySQL database through
 * two data paths. Save methods build stored-procedure commands on the Enterprise Library database
 * held in _namedDb, bind entity properties to named parameters, run the command and return the
 * text of a single string output parameter as the status. Lookup methods run inline SQL or stored
 * procedures through Dapper on dapperConnection and map columns to entity properties by their
 * aliases. Lookups log failures through _logHelper, tagged with _dataLayer plus the method name,
 * before rethrowing; save methods rethrow without logging. Some lookups feed one another: the
 * CashDCA_Id values from GetCashDetailhead are DCA codes, which is the form GetCashSubDetailhead
 * takes.
 */
using Dapper;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using EltaLin.DataLayer.Data_Entities;
using TalvaroTestApplication.Utilities;

namespace EltaLin.DataLayer
{
    public partial class AccountsDataLayer
    {
        /// <summary>
        /// Data Layer Logic to Save Client Advance Payment
        /// </summary>
        #region Client Advance Payment
        public string SaveClientAdvancePayment(AdvancePayment advPay)
        {
            // Set to the procedure's status text after a successful call; any failure is rethrown,
            // so the empty default is never returned.
            string response = "";
            try
            {
                Database db_Named = _namedDb;
                // GetStoredProcCommand creates a command of type StoredProcedure. Each parameter
                // name added below has to match a parameter declared by spClientAdvancePayment.
                DbCommand dBCommand = db_Named.GetStoredProcCommand("spClientAdvancePayment");
                // The shared class timeout applies to this one execution.
                dBCommand.CommandTimeout = _commandTimeOut;

                db_Named.AddInParameter(dBCommand, "@Clientccode", DbType.String, (advPay.Client));
                db_Named.AddInParameter(dBCommand, "@Subclientccode", DbType.String, (advPay.SubClient));
                db_Named.AddInParameter(dBCommand, "@Cccode", DbType.String, (advPay.CCCode));
                db_Named.AddInParameter(dBCommand, "@Ponumber", DbType.String, (advPay.PONo));
                // Request date and payment date are bound with DbType.String, so the procedure
                // receives them as text rather than as date values.
                db_Named.AddInParameter(dBCommand, "@Requestdate", DbType.String, (advPay.RequestDate));
                db_Named.AddInParameter(dBCommand, "@Rano", DbType.String, (advPay.RANo));
                db_Named.AddInParameter(dBCommand, "@Basicvalue", DbType.Decimal, (advPay.BasicValue));
                db_Named.AddInParameter(dBCommand, "@Bankid", DbType.Int32, (advPay.BankId));
                db_Named.AddInParameter(dBCommand, "@Paymentdate", DbType.String, (advPay.TransactionDate));
                db_Named.AddInParameter(dBCommand, "@Number", DbType.String, (advPay.Number));
                db_Named.AddInParameter(dBCommand, "@Remarks", DbType.String, (advPay.Remarks));
                db_Named.AddInParameter(dBCommand, "@Payamount", DbType.Decimal, (advPay.Amount));
                db_Named.AddInParameter(dBCommand, "@Paytypeid", DbType.Int32, (advPay.PaytypeId));

                // The deduction account heads, sub heads, cost centres and amounts each go in as
                // one string parameter. Even the amounts arrive in the procedure as a single text
                // value.
                db_Named.AddInParameter(dBCommand, "@Deddcas", DbType.String, (advPay.DedDcas));
                db_Named.AddInParameter(dBCommand, "@Dedsubdcas", DbType.String, (advPay.DedSubdcas));
                db_Named.AddInParameter(dBCommand, "@Dedcccodes", DbType.String, (advPay.DedCcs));
                db_Named.AddInParameter(dBCommand, "@Dedamounts", DbType.String, (advPay.DedAmounts));
                db_Named.AddInParameter(dBCommand, "@Createdby", DbType.String, (advPay.Createdby));
                db_Named.AddInParameter(dBCommand, "@Invtotal", DbType.Decimal, (advPay.InvTotalValue));
                db_Named.AddInParameter(dBCommand, "@Roleid", DbType.Int32, (advPay.Roleid));
                db_Named.AddInParameter(dBCommand, "@Action", DbType.String, (advPay.Action));
                // These four parameters are sent as null so the command still carries them. On
                // this save path they have no value.
                foreach (var p in new[] { "@TransactionId", "@TransactionRefno", "@OldDeductionId", "@Bank" })
                    db_Named.AddInParameter(dBCommand, p, DbType.String, null);

                // The output size of 100 limits the status text the provider returns for this
                // parameter.
                db_Named.AddOutParameter(dBCommand, "@ClientAdvanceSucess", DbType.String, 100);
                // The output parameter is only filled after execution, so reading it has to follow
                // this call.
                db_Named.ExecuteNonQuery(dBCommand);
                // The status text is returned whether or not it equals "Advance Submited", so the
                // caller has to compare it itself. A database NULL comes back as DBNull, whose
                // ToString is empty, and that gives an empty response.
                if (db_Named.GetParameterValue(dBCommand, "@ClientAdvanceSucess").ToString() == "Advance Submited")
                {
                    response = db_Named.GetParameterValue(dBCommand, "@ClientAdvanceSucess").ToString();
                }
                else
                {
                    response = db_Named.GetParameterValue(dBCommand, "@ClientAdvanceSucess").ToString();
                }
            }
            catch (Exception ex)
            {
                // Rethrown without logging, unlike the Dapper lookups in this class.
                throw ex;
            }
            return response;
        }
        #endregion

        #region Get DCA based on Cost Center Type
        public List<DCA> GetDCAByCC(string CCCode)
        {
            List<DCA> objDCA = new List<DCA>();

            try
            {
                // The subquery turns the cost centre code into its CostCenterTypeID by matching
                // cost_center.CC_type against CostCenterTypeName. The outer query then lists DCAs
                // linked to that type through DCACostCenter. The "=" needs the subquery to give at
                // most one row; with none the comparison is NULL and the list is empty. DCAIDSTR
                // joins code and name with " , ".
                string sqlCommand = @"Select distinct d.DCAID as DCAID,DCACode,CONCAT(DCACode,' , ',DCAName) DCAIDSTR from DCA d join DCACostCenter dcc on d.DCAID=dcc.DCAID where CCTypeID=
                                         (Select CostCenterTypeID from CostCenterType ct join cost_center cc on ct.CostCenterTypeName=cc.CC_type where CC_Code=@CCCode)";
                // Dapper fills DCA properties from columns of the same name (DCAID, DCACode,
                // DCAIDSTR) and binds @CCCode from the anonymous object.
                objDCA = dapperConnection.Query<DCA>(sqlCommand, new { CCCode = CCCode }).ToList();            
        }
            catch (Exception Ex)
            {
                // Records the failure with this method's name appended to _dataLayer before
                // rethrowing to the caller.
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, Ex, "0", _dataLayer + "GetDCAByCC");
                throw Ex;
            }
            return objDCA;
        }
        #endregion

        #region "Save General Payment"
        public string SaveGeneralPayment(GeneralPayment generalPay)
        {
            string response = "";
            try
            {
                Database db_Named = _namedDb;
                // Uses the same pattern as the advance payment: named in-parameters, execute, then
                // read one string output parameter.
                DbCommand dBCommand = db_Named.GetStoredProcCommand("spGeneralPayment");
                dBCommand.CommandTimeout = _commandTimeOut;

                db_Named.AddInParameter(dBCommand, "@Cccode", DbType.String, (generalPay.CCCode));
                db_Named.AddInParameter(dBCommand, "@Dcacode", DbType.String, (generalPay.DCACode));
                db_Named.AddInParameter(dBCommand, "@Subdcacode", DbType.String, (generalPay.SubDcaCode));
                db_Named.AddInParameter(dBCommand, "@Name", DbType.String, (generalPay.Name));
                // The bank id and role id are Int32, so the entity values must fit that type when
                // the command binds them.
                db_Named.AddInParameter(dBCommand, "@BankId", DbType.Int32, (generalPay.BankId));
                db_Named.AddInParameter(dBCommand, "@Modeofpay", DbType.String, (generalPay.ModeofPay));
                db_Named.AddInParameter(dBCommand, "@Chequeno", DbType.String, (generalPay.Number));
                // DbType.Date sends only the date part, and any time of day on TransactionDate is
                // dropped.
                db_Named.AddInParameter(dBCommand, "@TranscationDate", DbType.Date, (generalPay.TransactionDate));
                db_Named.AddInParameter(dBCommand, "@Transamount", DbType.Decimal, (generalPay.TransactionAmount));
                db_Named.AddInParameter(dBCommand, "@Remarks", DbType.String, (generalPay.Remarks));
                db_Named.AddInParameter(dBCommand, "@Createdby", DbType.String, (generalPay.Createdby));
                db_Named.AddInParameter(dBCommand, "@Roleid", DbType.Int32, (generalPay.Roleid));
                db_Named.AddInParameter(dBCommand, "@Action", DbType.String, (generalPay.Action));
                // No transaction reference is supplied when saving, so null is bound.
                db_Named.AddInParameter(dBCommand, "@Transactionrefno", DbType.String, null);
                db_Named.AddOutParameter(dBCommand, "@GeneralPaymentSucess", DbType.String, 100);


                db_Named.ExecuteNonQuery(dBCommand);
                // The response is the raw status whichever branch runs. "Submitted" is the text
                // this branch checks for.
                if (db_Named.GetParameterValue(dBCommand, "@GeneralPaymentSucess").ToString() == "Submitted")
                {
                    response = db_Named.GetParameterValue(dBCommand, "@GeneralPaymentSucess").ToString();
                }
                else
                {
                    response = db_Named.GetParameterValue(dBCommand, "@GeneralPaymentSucess").ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return response;
        }
        #endregion

        #region "Save New Unsecured Loan"
        public string SaveNewUnsecuredLoan(UnSecuredLoan newUnsLoan)
        {
            string response = "";
            try
            {
                // The loan type is captured up front because it decides how the deduction amount
                // is bound below.
                String Type = newUnsLoan.LoanType;
                Database db_Named = _namedDb;
                DbCommand dBCommand = db_Named.GetStoredProcCommand("spCreateUnsecuredLoan");
                dBCommand.CommandTimeout = _commandTimeOut;

                db_Named.AddInParameter(dBCommand, "@Loanno", DbType.String, (newUnsLoan.LoanNo));
                // LoanDate is bound as DateTime and keeps its time, while PaymentDate below uses
                // Date and loses it.
                db_Named.AddInParameter(dBCommand, "@LoanDate", DbType.DateTime, (newUnsLoan.LoanDate));
                db_Named.AddInParameter(dBCommand, "@Name", DbType.String, (newUnsLoan.Name));
                // LoanAmount goes to @Loanamount and LoanfinalAmount goes to @Transactionamount as
                // two separate values.
                db_Named.AddInParameter(dBCommand, "@Loanamount", DbType.Decimal, (newUnsLoan.LoanAmount));
                db_Named.AddInParameter(dBCommand, "@Bankid", DbType.Int32, (newUnsLoan.BankID));
                db_Named.AddInParameter(dBCommand, "@Paymode", DbType.String, (newUnsLoan.ModeofPay));
                db_Named.AddInParameter(dBCommand, "@Number", DbType.String, (newUnsLoan.UnsLoanPaymentNo));
                db_Named.AddInParameter(dBCommand, "@Transactiondate", DbType.Date, (newUnsLoan.PaymentDate));
                db_Named.AddInParameter(dBCommand, "@Transactionamount", DbType.Decimal, (newUnsLoan.LoanfinalAmount));
                db_Named.AddInParameter(dBCommand, "@Remarks", DbType.String, (newUnsLoan.Remarks));
                db_Named.AddInParameter(dBCommand, "@Createdby", DbType.String, (newUnsLoan.Createdby));
                db_Named.AddInParameter(dBCommand, "@Type", DbType.String, (newUnsLoan.LoanType));
                // The interest rate is sent as text, not as a decimal.
                db_Named.AddInParameter(dBCommand, "@Interest", DbType.String, (newUnsLoan.RateOfIntrest));
                // This is an ordinal, case-sensitive comparison. A null type, or "return" in lower
                // case, takes this branch. For example, LoanType "New" with DeductionAmount 500
                // sends @DedAmount 0; only "Return" passes the entity's deduction amount.
                if (Type != "Return")
                {
                    db_Named.AddInParameter(dBCommand, "@Deddca", DbType.String, (newUnsLoan.DeductionDCA));
                    db_Named.AddInParameter(dBCommand, "@Dedsdca", DbType.String, (newUnsLoan.DeductionSDCA));
                    db_Named.AddInParameter(dBCommand, "@DedAmount", DbType.Decimal, 0);
                }
                else
                {
                    // The deduction heads are bound the same way in both branches; only @DedAmount
                    // differs.
                    db_Named.AddInParameter(dBCommand, "@Deddca", DbType.String, (newUnsLoan.DeductionDCA));
                    db_Named.AddInParameter(dBCommand, "@Dedsdca", DbType.String, (newUnsLoan.DeductionSDCA));
                    db_Named.AddInParameter(dBCommand, "@DedAmount", DbType.Decimal, (newUnsLoan.DeductionAmount));
                }
                db_Named.AddInParameter(dBCommand, "@Roleid", DbType.Int32, (newUnsLoan.Roleid));
                // As in the other saves, the output is read after ExecuteNonQuery and returned as
                // text.
                db_Named.AddOutParameter(dBCommand, "@UnsecuredLoanSucess", DbType.String, 100);


                db_Named.ExecuteNonQuery(dBCommand);
                if (db_Named.GetParameterValue(dBCommand, "@UnsecuredLoanSucess").ToString() == "Submitted")
                {
                    response = db_Named.GetParameterValue(dBCommand, "@UnsecuredLoanSucess").ToString();
                }
                else
                {
                    response = db_Named.GetParameterValue(dBCommand, "@UnsecuredLoanSucess").ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return response;
        }
        #endregion

        #region "Unsecured Loan Return Module"

        #region "Get Unsecured Numebrs For Return"
        /// <summary>
        /// The list of loans offered for return comes entirely from spGetReturnUnsecuredLoans. This
        /// method only maps its rows.
        /// </summary>
        public List<UnsecuredLoanNumbers> GetUnsecuredLoanNumbers()
        {
            List<UnsecuredLoanNumbers> unsecLoanNo = new List<UnsecuredLoanNumbers>();

            try
            {
                string sqlCommand = @"spGetReturnUnsecuredLoans";
                // The empty anonymous object sends no parameters, and CommandType.StoredProcedure
                // makes Dapper treat the text as a procedure name.
                unsecLoanNo = dapperConnection.Query<UnsecuredLoanNumbers>(sqlCommand, new { }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception Ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, Ex, "0", _dataLayer + "GetUnsecuredLoanNumbers");
                throw Ex;
            }
            return unsecLoanNo;
        }

        #endregion

        #region "Get Details Based on Loan Number"
        /// <summary>
        /// Returns the name and interest rate of one loan id, and only when that row is Approved
        /// and of Type 'New'.
        /// </summary>
        public List<UnSecuredLoan> GetUnsecuredLoanDetails(Int32 Loanid)
        {
            List<UnSecuredLoan> unsecLoanNo = new List<UnSecuredLoan>();

            try
            {
                // IntrestRate is aliased to RateOfIntrest so Dapper maps it onto the UnSecuredLoan
                // property of that name.
                string sqlCommand = "Select Name,IntrestRate as RateOfIntrest from UnsecuredLoan where UnsecuredLoadId='"+ Loanid + "' and Status='Approved' and Type='New'";
                unsecLoanNo = dapperConnection.Query<UnSecuredLoan>(sqlCommand).ToList();
            }
            catch (Exception Ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, Ex, "0", _dataLayer + "GetUnsecuredLoanDetails");
                throw Ex;
            }
            return unsecLoanNo;
        }
        #endregion

        #region "Get Loan Return Date"
        public List<UnSecuredLoan> GetLoanReturnDate(string LoanNumber)
        {
            List<UnSecuredLoan> responseDescription = new List<UnSecuredLoan>();
            try
            {
                // DATE_FORMAT with '%d %b %Y' gives a two-digit day, an abbreviated month name and
                // a four-digit year. REPLACE then turns the spaces into hyphens, giving
                // dd-Mon-yyyy. LIMIT 1 means the list holds zero or one item.
                string Query = @"Select REPLACE(DATE_FORMAT(Date,'%d %b %Y'), ' ', '-')as LoanDate from UnsecuredLoan where LoanNumber=@LoanNumber and Status='Approved' LIMIT 1";
                // The formatted text is aliased LoanDate so that it maps onto
                // UnSecuredLoan.LoanDate.
                responseDescription = dapperConnection.Query<UnSecuredLoan>(Query, new { LoanNumber = LoanNumber }).ToList();
            }
            catch (Exception Ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, Ex, "0", _dataLayer + "GetLoanReturnDate");
                throw Ex;
            }
            return responseDescription;
        }
        #endregion

        #region "Get Loan Balance based on Loan Number"
        public decimal GetLoanReturnAmount(string Loanno)
        {
            // Starts at zero, but an exception is rethrown, so a value is only returned once the
            // query has succeeded.
            decimal retBalance;
            retBalance = 0;
            try
            {
                // The balance is the credits minus the debits of bank transactions whose
                // TransactionRefNo matches the loan's. For example, credits of 10000 and debits of
                // 4000 give 6000. Rows marked 'Rejected' are left out, and so are rows with a NULL
                // status, because NULL NOT IN gives unknown.
                string Query = @"	Select IFNULL(sum(credit),0)-IFNULL(sum(debit),0)  from BankTransactions bt
                                join UnsecuredLoan ul on bt.TransactionRefNo=ul.TransactionRefNo where 								                        
								 bt.TransactionStatus not in ('Rejected') and LoanNumber=@Loanno  ";

                // An aggregate with no GROUP BY always returns exactly one row, which QuerySingle
                // requires. With no matching rows the SUMs are NULL, IFNULL turns them into zeros,
                // and the result is 0.
                retBalance = dapperConnection.QuerySingle<decimal>(Query, new { Loanno = Loanno });

            }
            catch (Exception Ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, Ex, "0", _dataLayer + "GetLoanReturnAmount");
                throw Ex;
            }
            return retBalance;
        }
        #endregion

        #region "Get Unsecured Loan DCA"
        public List<DCA> GetUnsLoanDedDCA(String loandate)
        {
            List<DCA> objDCA = new List<DCA>();

            try
            {
                // Lists DCAs that have a budget row for cost centre 'CCC' in the financial year
                // the database function FinancialYear returns for the given date. DISTINCT
                // collapses repeated budget rows for the same DCA.
                string sqlCommand = "Select distinct d.DCAID as DCAID,d.DCACode as DCACode,CONCAT(d.DCACode,' , ',d.DCAName)  DCAIDSTR from DCA d join DCABudget db on d.dcacode = db.DCACode where CCCode = 'CCC'  and FYyear = (Select FinancialYear(@loandate))";
                // The date is passed through as the caller's string; FinancialYear has to be able
                // to read it in that form.
                objDCA = dapperConnection.Query<DCA>(sqlCommand, new { loandate = loandate }).ToList();
            }
            catch (Exception Ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, Ex, "0", _dataLayer + "GetUnsLoanDedDCA");
                throw Ex;
            }
            return objDCA;
        }
        #endregion

        #endregion
        #region General Payable By Cash funtionalities
        #region for getting cost center id and cost centers in general payable by cash
        public List<CashpaymentCostCenter> GetCashCostCenter()
        {
            List<CashpaymentCostCenter> cashCCode = new List<CashpaymentCostCenter>();
            try
            {
                // CC_Id holds the bare code and CC_Code holds the "code , name" label. GROUP BY
                // removes duplicate code and name pairs. MySQL sorts NULL first in ascending
                // order, so codes other than CCC come first, ordered by the number after "CC-"
                // (CC-2 before CC-10), and CCC follows them.
                String sqlCommand = "Select CC_Code as CC_Id,CONCAT(CC_Code,' , ',CC_Name)as CC_Code from Cost_Center where CC_Status = 'Open' and Status = 'Approved' GROUP by CC_Code,CC_Name ORDER BY CASE WHEN CC_Code = 'CCC' THEN CC_Code end ASC, CASE WHEN CC_Code!= 'CCC' THEN CAST(REPLACE(CC_Code,'CC-','') AS SIGNED) END ASC";
                cashCCode = dapperConnection.Query<CashpaymentCostCenter>(sqlCommand).ToList();
            }
            catch (Exception Ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, Ex, "0", _dataLayer + "GetCashCostCenter");
                throw Ex;
            }
            return cashCCode;
        }
        #endregion

        #region for getting general payable by cash for multiple cost centers
        /// <summary>
        /// Lists cost centres other than the one passed in, for a payment booked against another
        /// centre.
        /// </summary>
        public List<CashpaymentCostCenter> GetCashCostCenternew(string cccode ,string Type)
        {
            String sqlCommand = "";
            List<CashpaymentCostCenter> cashCCode = new List<CashpaymentCostCenter>();
            try
            {
                // The join keeps only cost centres that have at least one UserCostCenters row, and
                // GROUP BY collapses the repeats that several such rows produce. The label adds
                // 'PCC' for Performing centres and the other fixed tag for the rest. Ordering
                // works as in GetCashCostCenter.
                sqlCommand = "select cc_code as CC_Id, CONCAT(cc_code,' , ',cc_name,' , ',(CASE WHEN cc.CC_Type='Performing' THEN 'PCC' Else 'IXDEVEL' END ))as CC_Code from Cost_Center cc join UserCostCenters ucc on cc.CC_Code=ucc.CCCode where cc_code !=@cccode and cc.Status='Approved'GROUP by cc_code,cc_name,CC_Type ORDER BY CASE WHEN cc_code='CCC' THEN cc_code end ASC ,CASE WHEN cc_code!='CCC' THEN CAST(REPLACE(CC_Code,'CC-','') AS SIGNED) END ASC";
                cashCCode = dapperConnection.Query<CashpaymentCostCenter>(sqlCommand, new { cccode = cccode }).ToList();
            }
            catch (Exception Ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, Ex, "0", _dataLayer + "GetCashCostCenternew");
                throw Ex;
            }
            return cashCCode;
        }
        #endregion

        #region for getting account head details in general payable by cash
        public List<CashpaymentAccountHead> GetCashDetailhead(string cccode)
        {
            List<CashpaymentAccountHead> cashAccount = new List<CashpaymentAccountHead>();
            try
            {
                
                // Lists account heads budgeted for the cost centre that are approved and open.
                // DISTINCT is needed because dcabudget can hold several rows for one DCA code.
                String sqlCommand = "select distinct db.dcacode as CashDCA_Id,CONCAT(db.dcacode,' , ',d.dcaname)as CashDCA_Code from dcabudget db join dca d on d.dcacode=db.dcacode where db.cccode=@cccode and d.Status='Approved' and d.DcaStatus='Open' ";
                cashAccount = dapperConnection.Query<CashpaymentAccountHead>(sqlCommand, new { cccode = cccode }).ToList();
            }
            catch (Exception Ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, Ex, "0", _dataLayer + "GetCashDetailhead");
                throw Ex;
            }
            return cashAccount;
        }
        #endregion

        #region for getting cash balance  in general payable by cash
        public List<GeneralPayablebyCash> GetCCCash(String cccode)
        {
            List<GeneralPayablebyCash> cashBalance = new List<GeneralPayablebyCash>();
            try
            {
                string procname = "spGetCCCashbalance";
                // The cash balance rows come from spGetCCCashbalance, with cccode bound by name.
                cashBalance = dapperConnection.Query<GeneralPayablebyCash>(procname,new { cccode = cccode }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception Ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, Ex, "0", _dataLayer + "GetCCCash");
                throw Ex;
            }
            return cashBalance;
        }
        #endregion

        #region for getting sub account details in general payable by cash
        public List<CashpaymentSubAccountHead> GetCashSubDetailhead(String DcaCode)
        {
            List<CashpaymentSubAccountHead> cashsubaccount = new List<CashpaymentSubAccountHead>();
            try
            {
                // Lists the sub-DCAs of the DCA with this code. The join goes through DCAID
                // because SubDCA is keyed by id, not by code.
                String sqlCommand = "select SubDCACode as CashSDCA_Id,CONCAT(SubDCACode,' , ',SubDCAName)as CashSDCA_Code from SubDCA sd join DCA d on d.DCAID=sd.DCAID where d.dcacode=@DcaCode";
                
                cashsubaccount = dapperConnection.Query<CashpaymentSubAccountHead>(sqlCommand, new { DcaCode = DcaCode }).ToList();
            }
            catch (Exception Ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, Ex, "0", _dataLayer + "GetCashSubDetailhead");
                throw Ex;
            }
            return cashsubaccount;
        }
        #endregion

        #region for saving general payable by cash
        public string Savegeneralpayablebycash(GeneralPayablebyCash newcashpayment)
        {
            string response;
            response = "";
            try
            {
                Database db_Named = _namedDb;
                // SelfCC carries the session's cost centre and OtherCC the chosen one, so the
                // procedure receives both sides of the payment.
                DbCommand dBCommand = db_Named.GetStoredProcCommand("SPGeneralCashPayment");
                dBCommand.CommandTimeout = _commandTimeOut;
                db_Named.AddInParameter(dBCommand, "@TransactionMode", DbType.String, (newcashpayment.GPCash_TransactionMode));
                db_Named.AddInParameter(dBCommand, "@SelfCC", DbType.String, (newcashpayment.GPSessionCCCode));
                db_Named.AddInParameter(dBCommand, "@OtherCC", DbType.String, (newcashpayment.GPCash_CCCode));
                // Both the entry date and the paid date are bound as DateTime, keeping any time of
                // day.
                db_Named.AddInParameter(dBCommand, "@Date", DbType.DateTime, (newcashpayment.GPCash_Date));
                db_Named.AddInParameter(dBCommand, "@PaidDate", DbType.DateTime, (newcashpayment.GPCash_PaidDate));
                db_Named.AddInParameter(dBCommand, "@AccountHead", DbType.String, (newcashpayment.GPCash_DCACode));
                db_Named.AddInParameter(dBCommand, "@SubAccountHead", DbType.String, (newcashpayment.GPCash_SDCACode));
                db_Named.AddInParameter(dBCommand, "@Name", DbType.String, (newcashpayment.GPCash_Name));
                db_Named.AddInParameter(dBCommand, "@Remarks", DbType.String, (newcashpayment.GPCash_Remarks));
                db_Named.AddInParameter(dBCommand, "@Amount", DbType.Decimal, (newcashpayment.GPCash_Amount));
                db_Named.AddInParameter(dBCommand, "@Roleid", DbType.Int32, (newcashpayment.RoleID));
                db_Named.AddInParameter(dBCommand, "@Createdby", DbType.String, (newcashpayment.Createdby));
                // This status output allows 500 characters, more than the other saves, because its
                // text can carry extra parts after a comma.
                db_Named.AddOutParameter(dBCommand, "@AddCashPaymentStatus", DbType.String, 500);              
                db_Named.ExecuteNonQuery(dBCommand);
                // Only the text before the first comma is compared. For example, "Approved
                // SuccessFully,<extra>" matches, and without a comma the whole string is compared.
                // Either way the full text, including anything after the comma, is returned.
                if ((db_Named.GetParameterValue(dBCommand, "@AddCashPaymentStatus")).ToString().Split(',')[0] == "Approved SuccessFully")
                {
                    response = (db_Named.GetParameterValue(dBCommand, "@AddCashPaymentStatus")).ToString();
                }
                else
                {
                    response = (db_Named.GetParameterValue(dBCommand, "@AddCashPaymentStatus")).ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return response;
        }
        #endregion

        #region for updating general payable by cash
        public string Saveupdategeneralpayablebycash(GeneralPayablebyCash newcashpayment)
        {
            string response;
            response = "";
            try
            {
                Database db_Named = _namedDb;
                // Binds the same fields as the insert plus the voucher id and UId that pick out
                // the record being updated.
                DbCommand dBCommand = db_Named.GetStoredProcCommand("SPUpdateGeneralCashPayment");
                dBCommand.CommandTimeout = _commandTimeOut;
                db_Named.AddInParameter(dBCommand, "@TransactionMode", DbType.String, (newcashpayment.GPCash_TransactionMode));
                db_Named.AddInParameter(dBCommand, "@SelfCC", DbType.String, (newcashpayment.GPSessionCCCode));
                db_Named.AddInParameter(dBCommand, "@OtherCC", DbType.String, (newcashpayment.GPCash_CCCode));
                db_Named.AddInParameter(dBCommand, "@Date", DbType.DateTime, (newcashpayment.GPCash_Date));
                db_Named.AddInParameter(dBCommand, "@PaidDate", DbType.DateTime, (newcashpayment.GPCash_PaidDate));
                db_Named.AddInParameter(dBCommand, "@AccountHead", DbType.String, (newcashpayment.GPCash_DCACode));
                db_Named.AddInParameter(dBCommand, "@SubAccountHead", DbType.String, (newcashpayment.GPCash_SDCACode));
                db_Named.AddInParameter(dBCommand, "@Name", DbType.String, (newcashpayment.GPCash_Name));
                db_Named.AddInParameter(dBCommand, "@Remarks", DbType.String, (newcashpayment.GPCash_Remarks));
                db_Named.AddInParameter(dBCommand, "@Amount", DbType.Decimal, (newcashpayment.GPCash_Amount));
                // The voucher number is bound as text.
                db_Named.AddInParameter(dBCommand, "@VoucherID", DbType.String, (newcashpayment.Voucherno));
                db_Named.AddInParameter(dBCommand, "@RoleId", DbType.Int32, (newcashpayment.RoleID));
                db_Named.AddInParameter(dBCommand, "@UId", DbType.Int32, (newcashpayment.UID));
                db_Named.AddInParameter(dBCommand, "@Createdby", DbType.String, (newcashpayment.Createdby));
                db_Named.AddOutParameter(dBCommand, "@UpdateCashPaymentStatus", DbType.String, 500);
                db_Named.ExecuteNonQuery(dBCommand);
                // On an exact match the literal "Updated SuccessFully" is returned; otherwise the
                // raw status text, which may be empty for a database NULL.
                if ((db_Named.GetParameterValue(dBCommand, "@UpdateCashPaymentStatus")).ToString() == "Updated SuccessFully")
                {
                    response = "Updated SuccessFully";
                }
                else
                {
                    response = (db_Named.GetParameterValue(dBCommand, "@UpdateCashPaymentStatus")).ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return response;
        }
        #endregion
        #endregion

        #region Cash Transfer
        #region for Transfer cost center in cash transfer
        public List<CashTransferCostCenter> GetTransferCostCenter(string CCode)
        {
            List<CashTransferCostCenter> cashTransCCode = new List<CashTransferCostCenter>();
            try
            {
                string procname = "spGetTransferCostCenter";
                // The transfer cost centres come from spGetTransferCostCenter, with the current
                // cost centre bound as CCode.
                cashTransCCode = dapperConnection.Query<CashTransferCostCenter>(procname, new { CCode = CCode }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception Ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, Ex, "0", _dataLayer + "GetTransferCostCenter");
                throw Ex;
            }
            return cashTransCCode;
        }
        #endregion
        #endregion


    }
}
