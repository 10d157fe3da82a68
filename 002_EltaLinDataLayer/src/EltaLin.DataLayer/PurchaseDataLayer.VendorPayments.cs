/*
 * Reads and writes vendor payment data for a purchasing workflow. The lookups return vendors,
 * purchase orders, invoices, invoice tax deductions and advance details for payment. The save
 * methods record invoice, advance, retention and hold payments, and the verification methods list
 * pending payments by role and apply approval actions. Reads use the shared Dapper connection,
 * mostly against stored procedures with a few inline SQL queries. Writes and approvals use the
 * Enterprise Library named database, with stored procedure commands, the class-wide timeout and
 * one string output parameter carrying the status. Read methods log failures under a label and
 * rethrow, while write methods rethrow without logging.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;
using Dapper;
using System.Data.SqlClient;
using EltaLin.DataLayer.Data_Entities.PurchaseDataEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using TalvaroTestApplication.Utilities;
namespace EltaLin.DataLayer
{
    public partial class PurchaseDataLayer
    {
        #region VendorPayment
        /// <summary>
        /// Returns vendors eligible for payment, filtered by vendor type and payment type.
        /// BankorCash is always sent as "Bank", so a cash-mode list cannot be requested through
        /// this method.
        /// </summary>
        public List<Vendor> GetSPPOPaymentVendor(string VendorType, string PaymentType)
        {
            // The result replaces this list, so a procedure that returns no rows gives an empty
            // list, never null.
            List<Vendor> lstVendor = new List<Vendor>();
            try
            {
                string qry = "spGetVendorsForPayment";
                // The command timeout is 3000 seconds, while the other Dapper reads here set none
                // and use the provider default.
                lstVendor = dapperConnection.Query<Vendor>(qry, new { VendorType = VendorType, BankorCash = "Bank", PaymentType = PaymentType }, commandTimeout: 3000, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                // The failure is logged with the class prefix and a label, then rethrown, so
                // callers still receive the exception.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0",
                                      _dataLayer + "GetSPPOPaymentTypes");
                throw ex;
            }
            return lstVendor;
        }

        /// <summary>
        /// Lists the purchase orders of one vendor that spGetPOforPayment treats as payable for the
        /// given vendor type and payment type.
        /// </summary>
        public List<PONumbers> GetPOForPayment(string VendorCode, string VendorType, string PaymentType)
        {
            List<PONumbers> lstPo = new List<PONumbers>();
            try
            {
                string qry = "spGetPOforPayment";
                // Parameters bind by the anonymous object's property names, so VendorCode,
                // VendorType and PaymentType must match the procedure's parameter names.
                lstPo = dapperConnection.Query<PONumbers>(qry, new { VendorCode = VendorCode, VendorType = VendorType, PaymentType = PaymentType },
                                                          commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0",
                                      _dataLayer + "spGetPOforSPPOAmend");
                throw ex;
            }
            return lstPo;
        }

        /// <summary>
        /// Fetches invoices for one vendor and PO under a pay type. The procedure parameter here is
        /// named PayType, while the vendor and PO lookups use PaymentType.
        /// </summary>
        public List<SPPOInvoice> GetInvoiceDataForPayment(string VendorCode, string PONo, string PayType)
        {
            List<SPPOInvoice> lstInv = new List<SPPOInvoice>();
            try
            {
                string qry = "spGetSPPOInvoiceForPayment";
                lstInv = dapperConnection.Query<SPPOInvoice>(qry, new { VendorCode = VendorCode, PONo = PONo, PayType = PayType },
                                                             commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0",
                                      _dataLayer + "GetInvoiceDataForPayment");
                throw ex;
            }
            return lstInv;
        }

        /// <summary>
        /// Reads every tax or deduction row stored against one invoice number; an unknown invoice
        /// gives an empty list.
        /// </summary>
        public List<InvoiceTaxDeductionDetails> GetInvoiceTaxDeduction(string InvoiceNo)
        {
            List<InvoiceTaxDeductionDetails> lstInv = new List<InvoiceTaxDeductionDetails>();
            try
            {
                // RegdNo is aliased to TaxNo and Amount is cast to two decimal places, so the
                // columns map by name onto InvoiceTaxDeductionDetails.
                string qry = "Select VendorTaxId,TaxType,DcaCode,SubdcaCode,CCCode,RegdNo TaxNo,CAST(Amount AS DECIMAL(18,2))Amount,Type,Balance from VendorTaxes where InvoiceNo=@InvoiceNo ";
                lstInv = dapperConnection.Query<InvoiceTaxDeductionDetails>(qry, new { InvoiceNo = InvoiceNo }).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0",
                                      _dataLayer + "GetInvoiceTaxDeduction");
                throw ex;
            }
            return lstInv;
        }

        /// <summary>
        /// Builds one payment object for a PO and invoice from three queries: the advance figures,
        /// a date returned as text, and the approved advance transactions recorded against the
        /// invoice number.
        /// </summary>
        public SPPOInvoicePayment GetAdvancebyPO(string PONumber, string InvNumber)
         {
             SPPOInvoicePayment referlst = new SPPOInvoicePayment();
             
             try
             {
                 string qry = "spGetAdvanceforPO";
                 // QuerySingleOrDefault yields null when the procedure returns no row and throws
                 // when it returns more than one.
                 referlst = dapperConnection.QuerySingleOrDefault<SPPOInvoicePayment>(qry,
                                                            new
                                                            {
                                                                PONumber = PONumber,
                                                                InvNumber = InvNumber
                                                            },
                                                            commandType: CommandType.StoredProcedure);
                 // Replacing null with a blank object lets the next two assignments run, so the
                 // caller never gets null from this method.
                 if (referlst == null)
                     referlst = new SPPOInvoicePayment();
                 string qry1 = "spGetMaxInvDateorPOAdvance";
                 // MaxInvoiceDate is read as a string rather than a date and stays null when the
                 // procedure returns no row.
                 referlst.MaxInvoiceDate = dapperConnection.QuerySingleOrDefault<string>(qry1,
                                                            new
                                                            {
                                                                PONumber = PONumber,
                                                                InvNumber = InvNumber
                                                            },
                                                            commandType: CommandType.StoredProcedure);
                 // Lists only approved bank transactions with type id 27 whose No equals the
                 // invoice number. The date is formatted as day, abbreviated month and year, with
                 // spaces replaced by hyphens, and Amount is cast to two decimals.
                 string qry2 = @"Select REPLACE(DATE_FORMAT(TransactionDate,'%d %b %Y'), ' ', '-') TransactionDate,CAST(Amount AS DECIMAL(18,2)) Amount
                                    from BankTransactions bt join BankTransactionsLog bl on bl.TransactionRefNo=bt.TransactionRefNo
                                    where TypeOfTransactionId=27 and TransactionStatus='Approved' and No=@InvNumber";
                 referlst.AdvPaymentlist = dapperConnection.Query<AdvanceTransaction>(qry2, new { InvNumber = InvNumber }).ToList();
             }
         
             catch (Exception ex)
             {
                 _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0",
                                      _dataLayer + "GetSPPOPaymentTypes");
                 throw ex;
             }
             return referlst;
         }

        /// <summary>
        /// Records an invoice payment through spInsertVendorInvoicePayment and returns the
        /// procedure's status text. Invoice numbers and PO numbers each go as one string, and the
        /// payment date is also passed as a string.
        /// </summary>
        public string SaveNewSPPOInvoicePayment(SPPOInvoicePayment payData)
        {
            string retmsg=null;
            try
            {
                // Each call builds a fresh command on the named database and applies the
                // class-wide timeout.
                Database db = _namedDb;
                DbCommand dbCmd = db.GetStoredProcCommand("spInsertVendorInvoicePayment");
                dbCmd.CommandTimeout = _commandTimeOut;
                db.AddInParameter(dbCmd, "@InvoiceNos", DbType.String, payData.InvoiceNos);
                db.AddInParameter(dbCmd, "@Ponos", DbType.String, payData.PONumber);
                db.AddInParameter(dbCmd, "@VendorCode", DbType.String, payData.VendorCode);
                db.AddInParameter(dbCmd, "@Paymentdate", DbType.String, payData.TransactionDate);
                db.AddInParameter(dbCmd, "@BankName", DbType.String, payData.BankName);
                db.AddInParameter(dbCmd, "@ModeOfPay", DbType.String, payData.ModeofPay);
                db.AddInParameter(dbCmd, "@BankId", DbType.String, payData.BankId);
                db.AddInParameter(dbCmd, "@Payamount", DbType.Decimal, payData.TransactionAmount);
                db.AddInParameter(dbCmd, "@Description", DbType.String, payData.Remarks);
                db.AddInParameter(dbCmd, "@PaymentNumber", DbType.String, payData.Number);
                db.AddInParameter(dbCmd, "@Paytype", DbType.String, payData.Paytype);
                db.AddInParameter(dbCmd, "@Createdby", DbType.String, payData.Createdby);
                db.AddInParameter(dbCmd, "@RoleId", DbType.Int32, payData.Roleid);
                db.AddInParameter(dbCmd, "@BankorCash", DbType.String, payData.BankorCash);
                db.AddInParameter(dbCmd, "@VendorType", DbType.String, payData.VendorType);
                // The test is exact and case-sensitive. Only "Cash" sends the cost-center codes
                // and the cash transfer mode; any other value, including null, sends nulls for the
                // same three parameters, so the parameter list is identical in both modes.
                if(payData.BankorCash=="Cash")
                {
                db.AddInParameter(dbCmd, "@PaidToCC", DbType.String, payData.CCCode);
                db.AddInParameter(dbCmd, "@PaidAganstCC", DbType.String, payData.OtherCCCode);
                db.AddInParameter(dbCmd, "@CashTransMode", DbType.String, payData.CashTransMode);
                }
                else
                {
                db.AddInParameter(dbCmd, "@PaidToCC", DbType.String, null);
                db.AddInParameter(dbCmd, "@PaidAganstCC", DbType.String, null);
                db.AddInParameter(dbCmd, "@CashTransMode", DbType.String, null);
                }
                // The procedure reports its outcome through this string output parameter of up to
                // 100 characters.
                db.AddOutParameter(dbCmd, "@VenorInvoiceSucess", DbType.String,100);
                db.ExecuteNonQuery(dbCmd);
                // Only the first '$'-separated token is compared with "Submited", but both
                // branches keep the full text. An output such as Submited$A is therefore returned
                // whole, and the caller must split it.
                if (db.GetParameterValue(dbCmd, "@VenorInvoiceSucess").ToString().Split('$')[0] == "Submited")
                {
                    retmsg = db.GetParameterValue(dbCmd, "@VenorInvoiceSucess").ToString();
                }
                else
                {
                    retmsg = db.GetParameterValue(dbCmd, "@VenorInvoiceSucess").ToString();
                }
            }
            catch (Exception ex)
            {
                // Failures are rethrown without a log entry, unlike the read methods.
                throw ex;
            }
            return retmsg; 
        }

        public string SaveNewSPPOAdvancePayment(SPPOInvoicePayment payData)
        {
            string retmsg = null;
            try
            {
                Database db = _namedDb;
                DbCommand dbCmd = db.GetStoredProcCommand("spInsertVendorSPPOAdvnacePayment");
                dbCmd.CommandTimeout = _commandTimeOut;
                db.AddInParameter(dbCmd, "@Ponos", DbType.String, payData.PONumber);
                db.AddInParameter(dbCmd, "@VendorCode", DbType.String, payData.VendorCode);
                db.AddInParameter(dbCmd, "@Paymentdate", DbType.String, payData.TransactionDate);
                db.AddInParameter(dbCmd, "@BankName", DbType.String, payData.BankName);
                db.AddInParameter(dbCmd, "@ModeOfPay", DbType.String, payData.ModeofPay);
                db.AddInParameter(dbCmd, "@BankId", DbType.String, payData.BankId);
                db.AddInParameter(dbCmd, "@Payamount", DbType.Decimal, payData.TransactionAmount);
                db.AddInParameter(dbCmd, "@Description", DbType.String, payData.Remarks);
                db.AddInParameter(dbCmd, "@PaymentNumber", DbType.String, payData.Number);
                db.AddInParameter(dbCmd, "@Paytype", DbType.String, payData.Paytype);
                db.AddInParameter(dbCmd, "@Createdby", DbType.String, payData.Createdby);
                db.AddInParameter(dbCmd, "@RoleId", DbType.Int32, payData.Roleid);
                db.AddInParameter(dbCmd, "@BankorCash", DbType.String, payData.BankorCash);
                db.AddInParameter(dbCmd, "@VendorType", DbType.String, payData.VendorType);
                // For "Cash" it sends the two cost-center codes; any other value sends nulls so
                // the parameters are still present.
                if (payData.BankorCash == "Cash")
                {
                db.AddInParameter(dbCmd, "@PaidToCC", DbType.String, payData.CCCode);
                db.AddInParameter(dbCmd, "@PaidAganstCC", DbType.String, payData.OtherCCCode);

                }
                else
                {
                db.AddInParameter(dbCmd, "@PaidToCC", DbType.String, null);
                db.AddInParameter(dbCmd, "@PaidAganstCC", DbType.String, null);
                }
                db.AddOutParameter(dbCmd, "@VenorAdvanceSucess", DbType.String,100);
                db.ExecuteNonQuery(dbCmd);
                // The full output text is returned whatever its first '$' token is.
                if (db.GetParameterValue(dbCmd, "@VenorAdvanceSucess").ToString().Split('$')[0] == "Submited")
                {
                    retmsg = db.GetParameterValue(dbCmd, "@VenorAdvanceSucess").ToString();
                }
                else
                {
                    retmsg = db.GetParameterValue(dbCmd, "@VenorAdvanceSucess").ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return retmsg; 
        }

        public string SaveNewSPPORetentionPayment(SPPOInvoicePayment payData)
        {
            string retmsg = null;
            try
            {
                Database db = _namedDb;
                DbCommand dbCmd = db.GetStoredProcCommand("spInsertUpdateVendorRetentionPayment");
                dbCmd.CommandTimeout = _commandTimeOut;
                db.AddInParameter(dbCmd, "@InvoiceNos", DbType.String, payData.InvoiceNos);
                db.AddInParameter(dbCmd, "@Ponos", DbType.String, payData.PONumber);
                db.AddInParameter(dbCmd, "@VendorCode", DbType.String, payData.VendorCode);
                db.AddInParameter(dbCmd, "@PaymentDate", DbType.String, payData.TransactionDate);
                db.AddInParameter(dbCmd, "@Bank", DbType.String, payData.BankName);
                db.AddInParameter(dbCmd, "@ModeOfPay", DbType.String, payData.ModeofPay);
                db.AddInParameter(dbCmd, "@BankID", DbType.String, payData.BankId);
                db.AddInParameter(dbCmd, "@PaymentAmount", DbType.Decimal, payData.TransactionAmount);
                db.AddInParameter(dbCmd, "@Remarks", DbType.String, payData.Remarks);
                db.AddInParameter(dbCmd, "@No", DbType.String, payData.Number);
                db.AddInParameter(dbCmd, "@Createdby", DbType.String, payData.Createdby);
                db.AddInParameter(dbCmd, "@Roleid", DbType.Int32, payData.Roleid);
                db.AddInParameter(dbCmd, "@Action", DbType.String, payData.Action);
                db.AddInParameter(dbCmd, "@VendorType", DbType.String, payData.VendorType);
                db.AddInParameter(dbCmd, "@BankorCash", DbType.String, payData.BankorCash);
                // Cost-center codes are sent only when the mode is exactly "Cash"; otherwise nulls
                // keep the parameter list the same.
                if (payData.BankorCash == "Cash")
                {
                db.AddInParameter(dbCmd, "@PaidToCC", DbType.String, payData.CCCode);
                db.AddInParameter(dbCmd, "@PaidAganstCC", DbType.String, payData.OtherCCCode);
                }
                else
                {
                db.AddInParameter(dbCmd, "@PaidToCC", DbType.String, null);
                db.AddInParameter(dbCmd, "@PaidAganstCC", DbType.String, null);
                }
                // The status text of up to 100 characters comes back in @RetentionPaymentSucess.
                db.AddOutParameter(dbCmd, "@RetentionPaymentSucess", DbType.String,100);
                db.ExecuteNonQuery(dbCmd);
                // As in the other saves, the whole status string is returned whether or not it
                // starts with "Submited".
                if (db.GetParameterValue(dbCmd, "@RetentionPaymentSucess").ToString().Split('$')[0] == "Submited")
                {
                    retmsg = db.GetParameterValue(dbCmd, "@RetentionPaymentSucess").ToString();
                }
                else
                {
                    retmsg = db.GetParameterValue(dbCmd, "@RetentionPaymentSucess").ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return retmsg; 
        }

        public string SaveNewSPPOHoldPayment(SPPOInvoicePayment payData)
        {
            string retmsg=null;
            try
            {
                Database db = _namedDb;
                DbCommand dbCmd = db.GetStoredProcCommand("spInsertUpdateVendorHoldPayment");
                dbCmd.CommandTimeout = _commandTimeOut;
                db.AddInParameter(dbCmd, "@InvoiceNos", DbType.String, payData.InvoiceNos);
                db.AddInParameter(dbCmd, "@Ponos", DbType.String, payData.PONumber);
                db.AddInParameter(dbCmd, "@VendorCode", DbType.String, payData.VendorCode);
                db.AddInParameter(dbCmd, "@PaymentDate", DbType.String, payData.TransactionDate);
                db.AddInParameter(dbCmd, "@Bank", DbType.String, payData.BankName);
                db.AddInParameter(dbCmd, "@ModeOfPay", DbType.String, payData.ModeofPay);
                db.AddInParameter(dbCmd, "@BankID", DbType.String, payData.BankId);
                db.AddInParameter(dbCmd, "@PaymentAmount", DbType.Decimal, payData.TransactionAmount);
                db.AddInParameter(dbCmd, "@Remarks", DbType.String, payData.Remarks);
                db.AddInParameter(dbCmd, "@No", DbType.String, payData.Number);
                db.AddInParameter(dbCmd, "@Createdby", DbType.String, payData.Createdby);
                db.AddInParameter(dbCmd, "@Roleid", DbType.Int32, payData.Roleid);
                db.AddInParameter(dbCmd, "@Action", DbType.String, payData.Action);
                db.AddInParameter(dbCmd, "@BankorCash", DbType.String, payData.BankorCash);
                db.AddInParameter(dbCmd, "@VendorType", DbType.String, payData.VendorType);
                // Only the exact value "Cash" forwards the cost-center codes; any other mode sends
                // nulls.
                if (payData.BankorCash == "Cash")
                {
                db.AddInParameter(dbCmd, "@PaidToCC", DbType.String, payData.CCCode);
                db.AddInParameter(dbCmd, "@PaidAganstCC", DbType.String, payData.OtherCCCode);
                }
                else
                {
                db.AddInParameter(dbCmd, "@PaidToCC", DbType.String, null);
                db.AddInParameter(dbCmd, "@PaidAganstCC", DbType.String, null);
                }
                db.AddOutParameter(dbCmd, "@HoldPaymentSucess", DbType.String,100);
                db.ExecuteNonQuery(dbCmd);
                // The full status text is returned either way; callers split on '$' themselves.
                if (db.GetParameterValue(dbCmd, "@HoldPaymentSucess").ToString().Split('$')[0] == "Submited")
                {
                    retmsg = db.GetParameterValue(dbCmd, "@HoldPaymentSucess").ToString();
                }
                else
                {
                    retmsg = db.GetParameterValue(dbCmd, "@HoldPaymentSucess").ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return retmsg;
        }

        /// <summary>
        /// Lists pending vendor invoice or advance payments that the given role is due to verify
        /// next.
        /// </summary>
        public List<SPPOInvoicePayment> GetVerificationInvoiceAdvancePay(int Roleid, string paytype)
        {
            List<SPPOInvoicePayment> lstPayList = new List<SPPOInvoicePayment>();
            try
            {
                string qry = "";
                // Only the exact strings "Invoice" and "Advance" select a query. The two queries
                // differ only in the payment type name looked up in paymenttype.
                if (paytype == "Invoice")
                {
                    // Finished transactions are excluded. The query keeps those whose status
                    // equals the role's approval level minus one for the transaction's workflow,
                    // so a role at level 3 sees items at status 2, the step just before its own.
                    qry = @"Select No SPPONo,Amount TransactionAmount,VendorCode from BankTransactions bt
                                join BankTransactionsLog bl on bl.TransactionRefNo=bt.TransactionRefNo
                                join SPPODetails sp on sp.SPPONo=bl.No 
                                where TypeOfTransactionId=(Select PaymentTypeID from paymenttype where PaymentTypeName='Vendor Invoice')
                                and TransactionStatus not in ('Approved','Rejected') 
                                and TransactionStatus in (select LevelOfApproval-1 from WorkFlowLevels where UserRoleID=@Roleid and MasterOperationID=bt.WorkFlowLevelId)";
                }
                if (paytype == "Advance")
                {
                    qry = @"Select No SPPONo,Amount TransactionAmount,VendorCode from BankTransactions bt
                                join BankTransactionsLog bl on bl.TransactionRefNo=bt.TransactionRefNo
                                join SPPODetails sp on sp.SPPONo=bl.No 
                                where TypeOfTransactionId=(Select PaymentTypeID from paymenttype where PaymentTypeName='Vendor Advance')
                                and TransactionStatus not in ('Approved','Rejected') 
                                and TransactionStatus in (select LevelOfApproval-1 from WorkFlowLevels where UserRoleID=@Roleid and MasterOperationID=bt.WorkFlowLevelId)";
                }
                // Only @Roleid is bound; the payment type is fixed inside the chosen query text.
                lstPayList = dapperConnection.Query<SPPOInvoicePayment>(qry, new { Roleid = Roleid }).AsList<SPPOInvoicePayment>();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0",
                                      _dataLayer + "GetVerificationInvoiceAdvancePay");
                throw ex;
            }
            return lstPayList;
        }

        /// <summary>
        /// Reads the supplier payment types from a procedure that takes no parameters.
        /// </summary>
        public List<SPPOPaymentTypes> GetSupplierPaymentTypes()
        {
            List<SPPOPaymentTypes> lstPayList = new List<SPPOPaymentTypes>();
            try
            {
                string qry = "spGetSupplierPaymentTypes";
                lstPayList = dapperConnection.Query<SPPOPaymentTypes>(qry,
                                                                       commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0",
                                      _dataLayer + "GetSupplierPaymentTypes");
                throw ex;
            }
            return lstPayList;
        }

        /// <summary>
        /// Passes only the role id and lets spGetVerificationVendorPayments decide which pending
        /// payments that role sees.
        /// </summary>
        public List<SPPOInvoicePayment> GetVerificationVendorPayments(int Roleid)
        {
            List<SPPOInvoicePayment> lstPayList = new List<SPPOInvoicePayment>();
            try
            {
                string qry = "spGetVerificationVendorPayments";
                    lstPayList = dapperConnection.Query<SPPOInvoicePayment>(qry, new { Roleid = Roleid },
                                                commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0",
                                      _dataLayer + "GetVerificationVendorPayments");
                throw ex;
            }
            return lstPayList;
        }

        /// <summary>
        /// Loads one payment for verification by reference number, transaction type and vendor
        /// code, then attaches its invoice lines.
        /// </summary>
        public SPPOInvoicePayment GetVerificationVendorPaybyRefno(string Refno, string Transtype, string Vendorcode)
        {
             SPPOInvoicePayment poApprlist = new SPPOInvoicePayment();
            List<PaymentInvoiceData> lstInvoiceData = new List<PaymentInvoiceData>();
            try
            {
                    string qry = "spGetVerificationVendorByRefno";
                    // When no row matches, this is null, and that null is returned to the caller
                    // without the invoice query running, so callers must check for it.
                    poApprlist = dapperConnection.QuerySingleOrDefault<SPPOInvoicePayment>(qry, new { TransRefno = Refno, Transtype = Transtype, VendorCode = Vendorcode },
                                                    commandType: CommandType.StoredProcedure);
                if (poApprlist != null)
                {
                // The invoice details are looked up by reference number and transaction type only,
                // not by vendor code.
                string qry1 = "spGetVendorPayInvoiceDetails";
                 lstInvoiceData = dapperConnection.Query<PaymentInvoiceData>(qry1, new { Refno = Refno, Transtype = Transtype },
                                                commandType: CommandType.StoredProcedure).ToList();
                 // With no invoice rows, lstPayInvoiceData keeps whatever value SPPOInvoicePayment
                 // gives it instead of being set to an empty list.
                 if (lstInvoiceData.Count > 0)
                 {
                     poApprlist.lstPayInvoiceData = lstInvoiceData;
                 }
                }
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0",
                                      _dataLayer + "GetVerificationVendorPaybyRefno");
                throw ex;
            }
            return poApprlist;
        }

        /// <summary>
        /// Applies an approval action to one transaction through spApproveVendorPayments, passing
        /// the role, the note, and both the payment type and the transaction type.
        /// </summary>
        public string ApproveVendorPayment(SPPOInvoicePayment apprVendor)
        {
            string Status = "";
            try
            {
                Database db = _namedDb;
                DbCommand dbCmd = db.GetStoredProcCommand("spApproveVendorPayments");
                dbCmd.CommandTimeout = _commandTimeOut;
                db.AddInParameter(dbCmd, "@Roleid", DbType.Int32, apprVendor.Roleid);
                db.AddInParameter(dbCmd, "@TransRefno", DbType.String, apprVendor.TransactionRefNo);
                db.AddInParameter(dbCmd, "@Action", DbType.String, apprVendor.Action);
                db.AddInParameter(dbCmd, "@Note", DbType.String, apprVendor.ApprovalNote);
                db.AddInParameter(dbCmd, "@PayType", DbType.String, apprVendor.PaymentType);
                db.AddInParameter(dbCmd, "@Transtype", DbType.String, apprVendor.TransactionType);
                db.AddInParameter(dbCmd, "@Createdby", DbType.String, apprVendor.Createdby);
                // The outcome comes back as text of up to 100 characters in
                // @ApproveVendorPayStatus.
                db.AddOutParameter(dbCmd, "@ApproveVendorPayStatus", DbType.String,100);
                db.ExecuteNonQuery(dbCmd);
                // Unlike the save methods, the whole status is compared rather than its first '$'
                // token, and the status text is returned in both cases. Status starts empty but is
                // overwritten whenever the procedure completes.
                string value = "Submited";
                if (db.GetParameterValue(dbCmd, "@ApproveVendorPayStatus").ToString() == value)
                {
                    Status = db.GetParameterValue(dbCmd, "@ApproveVendorPayStatus").ToString();
                }
                else
                {
                    Status = db.GetParameterValue(dbCmd, "@ApproveVendorPayStatus").ToString();
                }
            }
            catch (Exception ex)
            {
                // Failures are rethrown without a log entry, as in the save methods.
                throw ex;
            }
            return Status;
        }

        #endregion
    }
}
