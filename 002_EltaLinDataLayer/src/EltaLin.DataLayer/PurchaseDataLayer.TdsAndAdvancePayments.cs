/*
 * Runs the database calls for TDS payments, term-loan third-party invoice payments and supplier
 * advance payments. Reads go through Dapper on dapperConnection, using either inline SQL or stored
 * procedures. Writes build Enterprise Library stored-procedure commands on _namedDb with
 * _commandTimeOut and return the text of a string output parameter. The read and check methods log
 * through _logHelper with a _dataLayer-prefixed label before rethrowing. The save and approve
 * methods rethrow without logging. The TDS methods cover a budget check, saving, listing pending
 * approvals, loading one payment and applying an approval action.
 */
using Dapper;
using TalvaroTestApplication.Utilities;
using EltaLin.DataLayer.Data_Entities.PurchaseDataEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;

namespace EltaLin.DataLayer
{
    public partial class PurchaseDataLayer
    {
        /// <summary>
        /// Prefix joined with a method label to form the source text passed to LogException; it is
        /// static, so every instance of the class uses the same value.
        /// </summary>
        private static readonly string _dataLayer = "Purchase Data Layer ";
        /// <summary>
        /// Sends the Ids and Amounts strings unchanged to spCheckTDSbudget and returns the single
        /// string it yields; QuerySingle throws when the procedure returns no row or more than one,
        /// and that exception is logged and rethrown.
        /// </summary>
        public string CheckTDSbudget(VendorTDSPayment TDSPay)
        {

            string result = "";
            try
            {
                string strProc = "spCheckTDSbudget";
                result = SqlMapper.QuerySingle<string>(dapperConnection, strProc, new { @Ids = TDSPay.Ids, @Amounts = TDSPay.Amounts }, commandType: CommandType.StoredProcedure);

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "CheckTDSbudget");
                throw ex;
            }
            return result;

        }
        /// <summary>
        /// Saves a TDS payment through spInsertTDSPayment. Ids, amounts, invoice numbers and
        /// invoice dates each travel as one string, so any packing of several invoices into a value
        /// is done by the caller and read back by the procedure. The payment date is also sent as a
        /// string, not a date type.
        /// </summary>
        public string SaveTDSPayment(VendorTDSPayment TDSPay)
        {
            string result = null;
            try
            {
                Database _namedDb = this._namedDb;
                DbCommand commandWrapper = _namedDb.GetStoredProcCommand("spInsertTDSPayment");
                commandWrapper.CommandTimeout = _commandTimeOut;
                _namedDb.AddInParameter(commandWrapper, "@Ids", DbType.String, TDSPay.Ids);
                _namedDb.AddInParameter(commandWrapper, "@TdsAmounts", DbType.String, TDSPay.Amounts);
                _namedDb.AddInParameter(commandWrapper, "@TdsInvoicenos", DbType.String, TDSPay.Inovicenos);
                _namedDb.AddInParameter(commandWrapper, "@TdsInvdates", DbType.String, TDSPay.InoviceDates);
                _namedDb.AddInParameter(commandWrapper, "@PaymentDate", DbType.String, TDSPay.TransactionDate);
                _namedDb.AddInParameter(commandWrapper, "@Remarks", DbType.String, TDSPay.Remarks);
                _namedDb.AddInParameter(commandWrapper, "@ModeOfPay", DbType.String, TDSPay.ModeofPay);
                _namedDb.AddInParameter(commandWrapper, "@BankID", DbType.Int32, TDSPay.BankId);
                _namedDb.AddInParameter(commandWrapper, "@PayNo", DbType.String, TDSPay.Number);
                _namedDb.AddInParameter(commandWrapper, "@PaymentAmount", DbType.Decimal, TDSPay.TransactionAmount);
                _namedDb.AddInParameter(commandWrapper, "@Createdby", DbType.String, TDSPay.Createdby);
                _namedDb.AddInParameter(commandWrapper, "@Roleid", DbType.Int32, TDSPay.RoleId);
                // Size 100 bounds the status text read back from the procedure.
                _namedDb.AddOutParameter(commandWrapper, "@PaymentSucess", DbType.String, 100);
                _namedDb.ExecuteNonQuery(commandWrapper);

                // If the procedure leaves the output as DBNull, ToString gives an empty string, so
                // the method returns "" rather than null.
                string str = commandWrapper.Parameters["@PaymentSucess"].Value.ToString();
                // Split keeps the part before the first '$', e.g. "Submited$X" gives "Submited";
                // both branches store the same full output value, so the caller gets the whole
                // string including anything after the '$'.
                if (str.Split(new char[1] { '$' })[0] == "Submited")
                {
                    result = commandWrapper.Parameters["@PaymentSucess"].Value.ToString();
                }
                else
                {
                    result = commandWrapper.Parameters["@PaymentSucess"].Value.ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
        /// <summary>
        /// Lists TDS bank transactions waiting for this role's action. The subquery returns
        /// LevelOfApproval-1 for workflow rows of this role under the transaction's
        /// WorkFlowLevelId, so a transaction appears when its status equals the level just below
        /// the role's. For example, a role at level 3 sees transactions whose status is 2.
        /// 'Approved' and 'Rejected' rows are excluded outright.
        /// </summary>
        public List<VendorTDSPayment> GetVerificationTDSPayment(int Roleid)
        {
            List<VendorTDSPayment> VendorList = new List<VendorTDSPayment>();
            try
            {

                // DATE_FORMAT with '%d %b %Y' followed by REPLACE gives day, abbreviated month and
                // year joined by hyphens; WorkFlowLevelId is aliased MOID so Dapper maps it to
                // that property.
                string strSql = @" Select b.TransactionRefNo TransactionRefNo,CAST(Debit AS DECIMAL(18,2)) TransactionAmount,
                        REPLACE(DATE_FORMAT(TransactionDate,'%d %b %Y'), ' ', '-')TransactionDate,TransactionStatus,WorkFlowLevelId MOID from BankTransactions b
                        where TypeOfTransactionId=(Select PaymentTypeID from PaymentType where PaymentTypeName='TDS')
                        and  TransactionStatus 
                        not in ('Approved','Rejected')   and TransactionStatus in 
                        (select LevelOfApproval-1 from WorkFlowLevels where UserRoleID=@Roleid and MasterOperationID=B.WorkFlowLevelId) ";

                // Roleid is sent as a string, so the comparison with UserRoleID depends on the
                // database converting it.
                VendorList = dapperConnection.Query<VendorTDSPayment>(strSql, new { @Roleid = Roleid.ToString() }).AsList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationTDSPayment");
                throw ex;
            }
            return VendorList;
        }
        /// <summary>
        /// Loads one TDS payment in two reads: a header row from BankTransactions joined to
        /// BankDetails, then the deduction lines from spGetTDSPaymentbyNo. TransactionData is null
        /// when no header row matches, including when the bank id has no BankDetails row because of
        /// the inner join. QuerySingleOrDefault throws if more than one distinct row remains.
        /// </summary>
        public TDSPayData GetTDSPaymentbyNo(string Transactionno)
        {
            TDSPayData TDSPayData = new TDSPayData();
            try
            {
                string strSql = @"Select distinct b.TransactionRefNo TransactionRefNo,CAST(Debit AS DECIMAL(18,2)) TransactionAmount,
                       REPLACE(DATE_FORMAT(TransactionDate,'%d %b %Y'), ' ', '-')TransactionDate,b.BankId,BankName Name,ModeOfPay,ApprovalNote Remarks,Number,b.WorkFlowLevelId MOID 
                       from BankTransactions b 
                       join BankDetails bd on bd.BankId=b.BankID where TransactionRefNo=@Transactionno";
                // A null number is replaced with "" for the header query, while the procedure call
                // below receives it as null.
                TDSPayData.TransactionData = dapperConnection.QuerySingleOrDefault<VendorTDSPayment>(strSql, new { @Transactionno = Transactionno ?? "" });
                string _spName = "spGetTDSPaymentbyNo";
                TDSPayData.TaxDeductionData = dapperConnection.Query<VendorTDSPayment>(_spName, new { @Transactionno = Transactionno }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetTDSPaymentbyNo");
                throw ex;
            }
            return TDSPayData;
        }
        public string ApproveTDSPayment(VendorTDSPayment apprTDS)
        {
            string Approved = "";
            try
            {
                Database _namedDb = this._namedDb;
                DbCommand commandWrapper = _namedDb.GetStoredProcCommand("spApproveTDSPayment");
                commandWrapper.CommandTimeout = _commandTimeOut;
                _namedDb.AddInParameter(commandWrapper, "@Transactionrefno", DbType.String, apprTDS.TransactionRefNo);
                _namedDb.AddInParameter(commandWrapper, "@Roleid", DbType.Int32, apprTDS.RoleId);
                _namedDb.AddInParameter(commandWrapper, "@Action", DbType.String, apprTDS.Action);
                _namedDb.AddInParameter(commandWrapper, "@Createdby", DbType.String, apprTDS.Createdby);
                _namedDb.AddInParameter(commandWrapper, "@Notes", DbType.String, apprTDS.Remarks);
                _namedDb.AddOutParameter(commandWrapper, "@ApproveStatus", DbType.String, 100);
                _namedDb.ExecuteNonQuery(commandWrapper);
                string Returnval = "Submited";
                // Unlike the save methods, the whole value is compared with "Submited" without
                // splitting on '$'; both branches return the same output value either way.
                if (commandWrapper.Parameters["@ApproveStatus"].Value.ToString() == Returnval)
                {
                    Approved = commandWrapper.Parameters["@ApproveStatus"].Value.ToString();
                }
                else
                {
                    Approved = commandWrapper.Parameters["@ApproveStatus"].Value.ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return Approved;
        }
        /// <summary>
        /// Finds one item code on the PO that starts with '1', then returns every active Masterdata
        /// item whose code starts with that code. For example, a PO code "1020" matches "1020" and
        /// "10205". An empty list is returned when the PO has no such item.
        /// </summary>
        public List<ExchangeITems> GetPOExchangeITems(string PONo)
        {
            List<ExchangeITems> exItems = new List<ExchangeITems>();
            try
            {
                // LIMIT 1 without ORDER BY takes one matching row; which row is not fixed when the
                // PO has several.
                string itemPO = "select ItemCode from PODetails where ItemCode like '1%'  and PONo=@PONo LIMIT 1";
                string itemCode = dapperConnection.QuerySingleOrDefault<string>(itemPO, new { @PONo = PONo ?? "" });
                if (itemCode == null)
                    return exItems;
                // The trailing '%' turns the code into a prefix pattern; any '%' or '_' already in
                // the code also acts as a wildcard.
                string itemSAP = itemCode + "%";
                // ItemCode is selected twice so the same value fills both ItemCode and
                // itemcodeDesc on ExchangeITems.
                string itemSql = "Select ItemCode,ItemCode itemcodeDesc from Masterdata where itemCode like @ItemCode  and Status='Active'";
                exItems = dapperConnection.Query<ExchangeITems>(itemSql, new { @ItemCode = itemSAP }).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetPOExchangeITems");
                throw ex;
            }

            return exItems;
        }
        /// <summary>
        /// Returns the single string from spCheckSupplierPOType for the PO; QuerySingle throws
        /// unless exactly one row comes back, and the error is logged and rethrown.
        /// </summary>
        public string CheckSupplierPOType(string PONo)
        {
            string result = "";
            try
            {
                string strProc = "spCheckSupplierPOType";
                result = SqlMapper.QuerySingle<string>(dapperConnection, strProc, new { @PONo = PONo }, commandType: CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                // The logged label is the fixed text shown, not this method's name.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "CheckSPPOInvoiceBudget");
                throw ex;
            }
            return result;

        }
        /// <summary>
        /// Lists term loans from spGetTermloanForPayment; the empty anonymous object sends no
        /// parameters.
        /// </summary>
        public List<TLLoans> GetTermloanForPayment()
        {
            List<TLLoans> termlist = new List<TLLoans>();
            try
            {

                string strProc = "spGetTermloanForPayment";
                termlist = dapperConnection.Query<TLLoans>(strProc, new { }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetTermloanForPayment");
                throw ex;
            }
            return termlist;
        }
        /// <summary>
        /// Returns the agencies that spGetAgencybyTermloan gives for the loan number.
        /// </summary>
        public List<TLAgency> GetAgencybyTermloan(string Loanno)
        {
            List<TLAgency> termlist = new List<TLAgency>();
            try
            {
                string strProc = "spGetAgencybyTermloan";
                termlist = dapperConnection.Query<TLAgency>(strProc, new { @Loanno = Loanno }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetAgencybyTermloan");
                throw ex;
            }
            return termlist;
        }
        public string SaveInvThirdPartyPayment(SPPOInvoicePayment payData)
        {
            string result = null;
            try
            {
                Database _namedDb = this._namedDb;

                DbCommand commandWrapper = _namedDb.GetStoredProcCommand("spInsertThirdPartyInvPay");
                commandWrapper.CommandTimeout = _commandTimeOut;
                _namedDb.AddInParameter(commandWrapper, "@InvoiceNos", DbType.String, payData.InvoiceNos);
                _namedDb.AddInParameter(commandWrapper, "@Ponos", DbType.String, payData.PONumber);
                _namedDb.AddInParameter(commandWrapper, "@VendorCode", DbType.String, payData.VendorCode);
                _namedDb.AddInParameter(commandWrapper, "@Paymentdate", DbType.String, payData.TransactionDate);
                _namedDb.AddInParameter(commandWrapper, "@Loanno", DbType.String, payData.LoanNo);
                _namedDb.AddInParameter(commandWrapper, "@Agencycode", DbType.String, payData.Agency);
                _namedDb.AddInParameter(commandWrapper, "@Payamount", DbType.Decimal, payData.TransactionAmount);
                _namedDb.AddInParameter(commandWrapper, "@Description", DbType.String, payData.Remarks);
                _namedDb.AddInParameter(commandWrapper, "@Createdby", DbType.String, payData.Createdby);
                _namedDb.AddInParameter(commandWrapper, "@RoleId", DbType.Int32, payData.Roleid);
                _namedDb.AddInParameter(commandWrapper, "@VendorType", DbType.String, payData.VendorType);
                _namedDb.AddInParameter(commandWrapper, "@BankorCash", DbType.String, payData.BankorCash);
                _namedDb.AddOutParameter(commandWrapper, "@VenorInvoiceSucess", DbType.String, 100);
                _namedDb.ExecuteNonQuery(commandWrapper);

                string str = commandWrapper.Parameters["@VenorInvoiceSucess"].Value.ToString();
                // Same '$' test as the TDS save; both branches return the full output value.
                if (str.Split(new char[1] { '$' })[0] == "Submited")
                {
                    result = commandWrapper.Parameters["@VenorInvoiceSucess"].Value.ToString();
                }
                else
                {
                    result = commandWrapper.Parameters["@VenorInvoiceSucess"].Value.ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
        /// <summary>
        /// Returns the POs that spGetPOforCashPayment gives for the vendor, vendor type, cost
        /// centre and payment type.
        /// </summary>
        public List<PONumbers> GetPOForCashPayment(string VendorCode, string VendorType, string CCCode, string Paymenttype)
        {
            List<PONumbers> POList = new List<PONumbers>();
            try
            {
                string strSql = "spGetPOforCashPayment";
                // Dapper sends the parameter names as written, including @Vendortype and @Paytype;
                // the database decides whether their casing matches the procedure.
                POList = dapperConnection.Query<PONumbers>(strSql, new { @VendorCode = VendorCode, @Vendortype = VendorType, @CCCode = CCCode, @Paytype = Paymenttype }, commandType: CommandType.StoredProcedure).ToList();


            }
            catch (Exception ex)
            {
                // The logged label is the fixed text shown, not this method's name.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "spGetPOforSPPOAmend");
                throw ex;
            }
            return POList;
        }
        public string SaveNewSupplierAdvancePayment(SPPOInvoicePayment payData)
        {
            string result = null;
            try
            {
                Database _namedDb = this._namedDb;

                DbCommand commandWrapper = _namedDb.GetStoredProcCommand("spInsertSupplierAdvnacePayment");
                commandWrapper.CommandTimeout = _commandTimeOut;
                _namedDb.AddInParameter(commandWrapper, "@Ponos", DbType.String, payData.PONumber);
                _namedDb.AddInParameter(commandWrapper, "@VendorCode", DbType.String, payData.VendorCode);
                _namedDb.AddInParameter(commandWrapper, "@Paymentdate", DbType.String, payData.TransactionDate);
                _namedDb.AddInParameter(commandWrapper, "@BankName", DbType.String, payData.BankName);
                _namedDb.AddInParameter(commandWrapper, "@ModeOfPay", DbType.String, payData.ModeofPay);
                _namedDb.AddInParameter(commandWrapper, "@BankId", DbType.String, payData.BankId);
                _namedDb.AddInParameter(commandWrapper, "@Payamount", DbType.Decimal, payData.TransactionAmount);
                _namedDb.AddInParameter(commandWrapper, "@Description", DbType.String, payData.Remarks);
                _namedDb.AddInParameter(commandWrapper, "@PaymentNumber", DbType.String, payData.Number);
                _namedDb.AddInParameter(commandWrapper, "@Paytype", DbType.String, payData.Paytype);
                _namedDb.AddInParameter(commandWrapper, "@Createdby", DbType.String, payData.Createdby);
                _namedDb.AddInParameter(commandWrapper, "@RoleId", DbType.Int32, payData.Roleid);
                _namedDb.AddInParameter(commandWrapper, "@BankorCash", DbType.String, payData.BankorCash);
                _namedDb.AddInParameter(commandWrapper, "@VendorType", DbType.String, payData.VendorType);
                // The cost-centre values are sent only when BankorCash is exactly "Cash". The
                // comparison is ordinal and case-sensitive, so "cash" or null takes the else
                // branch.
                if (payData.BankorCash == "Cash")
                {
                    _namedDb.AddInParameter(commandWrapper, "@PaidToCC", DbType.String, payData.CCCode);
                    _namedDb.AddInParameter(commandWrapper, "@PaidAganstCC", DbType.String, payData.OtherCCCode);
                }
                else
                {
                    // Both parameters are still added, as nulls, so the procedure gets the same
                    // parameter set on either path.
                    _namedDb.AddInParameter(commandWrapper, "@PaidToCC", DbType.String, null);
                    _namedDb.AddInParameter(commandWrapper, "@PaidAganstCC", DbType.String, null);
                }
                _namedDb.AddOutParameter(commandWrapper, "@VenorAdvanceSucess", DbType.String, 100);
                _namedDb.ExecuteNonQuery(commandWrapper);

                string str = commandWrapper.Parameters["@VenorAdvanceSucess"].Value.ToString();
                // Same '$' test as the other save methods; the full output value is returned
                // either way.
                if (str.Split(new char[1] { '$' })[0] == "Submited")
                {
                    result = commandWrapper.Parameters["@VenorAdvanceSucess"].Value.ToString();
                }
                else
                {
                    result = commandWrapper.Parameters["@VenorAdvanceSucess"].Value.ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
       
    }
}
