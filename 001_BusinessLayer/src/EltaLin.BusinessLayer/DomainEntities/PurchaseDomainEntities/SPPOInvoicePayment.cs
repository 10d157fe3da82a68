/*
 * Carries the data for a payment entry as plain settable properties with no logic of its own.
 * Selected single values sit beside lists of options: payment types, vendors, POs, banks, pay
 * modes, cost centres, agencies and loans. The small option types declared below fill those lists.
 * Every list and string starts null until a caller assigns it, so readers must check before
 * iterating or dereferencing. Money appears in two forms: the advance figures are decimal, while
 * TransactionAmount, NetAmount and Balance are strings that must be parsed before any arithmetic.
 */
using System;
using System.Collections.Generic;
using TalvaroTestApplication.Utilities;

namespace EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities
{
    public class SPPOInvoicePayment
    {
        public string PaymentType { get; set; }
        public string VendorType { get; set; }
        public string VendorCode { get; set; }
        /// <summary>
        /// SPPONo, PONumber and PoNo are three separate properties, and nothing links them, so
        /// setting one leaves the others unchanged.
        /// </summary>
        public string SPPONo { get; set; }
        public List<SPPOPaymentTypes> PaymentTypeList { get; set; }
        public List<Vendor> VendorList { get; set; }
        public List<PONumbers> POList { get; set; }
        public List<BankDetails> BankNamesList { get; set; }
        public List<PayMode> GenPayModeList { get; set; }
        public string Name { get; set; }
        public string BankId { get; set; }
        public string ModeofPay { get; set; }
        public string Number { get; set; }
        /// <summary>
        /// Dates are kept as strings. Comparing them as text orders them correctly only if every
        /// writer uses one fixed, zero-padded, year-first format.
        /// </summary>
        public string TransactionDate { get; set; }
        public string TransactionAmount { get; set; }
        public string Remarks { get; set; }
        public string Createdby { get; set; }
        public List<SPPOInvoice> InvoiceData { get; set; }
        /// <summary>
        /// The decimal advance fields default to 0, so an unset value cannot be told apart from a
        /// real zero advance.
        /// </summary>
        public decimal OldAdvance { get; set; }
        public decimal NewAdvance { get; set; }
        public decimal OldAdvanceBalance { get; set; }
        public decimal NewAdvanceBalance { get; set; }
        public List<AdvanceTransaction> AdvPaymentlist { get; set; }
        public string MaxInvoiceDate { get; set; }
        /// <summary>
        /// Roleid and MOID are ints and read as 0 when never assigned.
        /// </summary>
        public int Roleid { get; set; }
        public string Status { get; set; }
        public string ApprovalNote { get; set; }
        public int MOID { get; set; }
        public string InvoiceNos { get; set; }
        public string PONumber { get; set; }
        public string BankName { get; set; }
        public string Paytype { get; set; }
        public string Action { get; set; }
        public List<VendorType> vendortypelist { get; set; }
        public List<PayMode> CashPayModeList { get; set; }
        public string BankorCash { get; set; }
        public string TransactionRefNo { get; set; }
        public string PaymentTypeName { get; set; }
        public string TransactionType { get; set; }
        public string VendorName { get; set; }
        public List<Remarkslist> RemarksList { get; set; }
        public string ReturnRemarks { get; set; }
        public string CCCode { get; set; }
        public List<CostCenter> CCList { get; set; }
        /// <summary>
        /// Groups the bank and cash access flags with the user's cost centres in one PaymentAccess
        /// object. It is null until assigned, so check it before reading BankAccess or CashAccess.
        /// </summary>
        public PaymentAccess payIntialData { get; set; }
        public string OtherCCCode { get; set; }
        public string InvoiceNo { get; set; }
        public List<SPPOInvoice> lstInvnos { get; set; }
        public string DCACode { get; set; }
        public string SDCACode { get; set; }
        public string NetAmount { get; set; }
        public string Balance { get; set; }
        public string PoNo { get; set; }
        /// <summary>
        /// The string CashTransactionMode and the int CashTransMode are separate, unlinked values.
        /// The list below uses the class of the same name, whose ids are strings, so matching
        /// against CashTransMode needs a conversion.
        /// </summary>
        public string CashTransactionMode { get; set; }
        public List<CashTransactionMode> lstCashTransactionmode { get; set; }
        public List<PaymentInvoiceData> lstPayInvoiceData { get; set; }
        public int CashTransMode { get; set; }
        public string VocherId { get; set; }
        /// <summary>
        /// Vendorname is a different property from VendorName above because C# names are
        /// case-sensitive, so setting one leaves the other null.
        /// </summary>
        public string Vendorname { get; set; }
        /// <summary>
        /// Holds whatever count the caller stores; nothing in this class keeps it in step with
        /// POList or lstInvnos.
        /// </summary>
        public int SelectedPOCount { get; set; }
        public bool ThirdParyAccess { get; set; }
        public List<TLAgency> TLAgencylist { get; set; }
        public List<TLLoans> TLLoanlist { get; set; }
        public string LoanNo { get; set; }
        public string Agency { get; set; }
    }

    public class SPPOPaymentTypes
    {
        public string Type { get; set; }
        public string TypeDesc { get; set; }
    }

    public class TaxDeductionData
    {
        public List<InvoiceTaxDeductionDetails> TaxDedList { get; set; }
        public decimal BalanceTotal { get; set; }
        public decimal FinalTotal { get; set; }
    }

    public class AdvanceTransaction
    {
        public string TransactionDate { get; set; }
        public decimal Amount { get; set; }
    }

    public class Remarkslist
    {
        public string Remarks { get; set; }
    }

    /// <summary>
    /// Both flags default to false, so an instance built without setting them reads as having
    /// neither bank nor cash access.
    /// </summary>
    public class PaymentAccess
    {
        public bool BankAccess { get; set; }
        public bool CashAccess { get; set; }
        public List<CostCenter> UserCClist { get; set; }
    }

    /// <summary>
    /// Amount is a string, so totalling lstPayInvoiceData means parsing each row, and a null or
    /// empty Amount will not parse.
    /// </summary>
    public class PaymentInvoiceData
    {
        public string InvoiceNo { get; set; }
        public string CCCode { get; set; }
        public string DCACode { get; set; }
        public string SubDcaCode { get; set; }
        public string ITCode { get; set; }
        public string Amount { get; set; }
        public string Type { get; set; }
    }

    public class CashTransactionMode
    {
        public string GICashPaymentModeid { get; set; }
        public string GICashPaymentModeName { get; set; }
    }
    public class TLLoans
    {
        public string Loanno { get; set; }
        public string LoannoDesc { get; set; }
    }
    public class TLAgency
    {
        public string Agencycode { get; set; }
        public string AgencyDesc { get; set; }
    }
}
