/*
 * Holds ClientRecievables, a flat bag of auto-properties for one receivable entry. It has option
 * lists for payment types, banks, invoice types, taxes and deductions, and a two-string
 * ClientRec_InvoiceCategory class sits alongside it. It has no behaviour, so totals are not
 * computed and strings are not validated.
 */
using System;
using System.Collections.Generic;

namespace EltaLin.BusinessLayer.DomainEntities
{
    public class ClientRecievables
    {
        public string InvoiceCategory { get; set; }
        public string PaymentType { get; set; }
        public string CCCode { get; set; }
        public string Client { get; set; }
        public string SubClient { get; set; }
        public string PONo { get; set; }
        public string InvoiceNo { get; set; }
        public string RANo { get; set; }
        /// <summary>
        /// InvoiceDate and InvoiceMakingDate are strings, whereas TransactionDate below is a
        /// DateTime. Only the latter is typed as a date.
        /// </summary>
        public string InvoiceDate { get; set; }
        public string InvoiceMakingDate { get; set; }
        public decimal Basic_Value { get; set; }
        public decimal Sub_Total { get; set; }
        public decimal Invoice_Value { get; set; }
        public string Remarks { get; set; }
        public decimal Advance { get; set; }
        public decimal Rentention { get; set; }
        public decimal Hold { get; set; }
        public string Bank { get; set; }
        public DateTime TransactionDate { get; set; }
        public string Number { get; set; }
        public decimal Amount { get; set; }
        public string Createdby { get; set; }
        public int BankId { get; set; }
        public int PaytypeId { get; set; }
        /// <summary>
        /// DedCcs, DedDcas, DedSubdcas and DedAmounts are single strings, and any list packed into
        /// them is not split or checked here. InvoiceClientDeductionlist below is a typed list set
        /// independently of them.
        /// </summary>
        public string DedCcs { get; set; }
        public string DedDcas { get; set; }
        public string DedSubdcas { get; set; }
        public string DedAmounts { get; set; }
        public int BankTransactionId { get; set; }
        public string BankTransactionRefNo { get; set; }
        public string Action { get; set; }
        public string Status { get; set; }
        public string ApprovalNote { get; set; }
        public int Roleid { get; set; }
        public string OldDeductionids { get; set; }


        #region Lists
        public List<PaymentTypes> PaymentTypesList { get; set; }
        public List<CCTypes> SubTypesList { get; set; }
        public List<BankDetails> BankNamesList { get; set; }
        /// <summary>
        /// InvoiceCategoryList and InvoiceTypesList both hold CCInvoiceType items but are separate
        /// lists, each assigned on its own.
        /// </summary>
        public List<CCInvoiceType> InvoiceCategoryList { get; set; }
        public List<ClientTaxes> InvoiceClienttaxeslist { get; set; }
        public List<ClientDeductions> InvoiceClientDeductionlist { get; set; }
        public List<CCInvoiceType> InvoiceTypesList { get; set; }
        #endregion
        public int MOID { get; set; }

        public string CCName { get; set; }
        public string ReturnPayDate { get; set; }
    }

    public class ClientRec_InvoiceCategory
    {
        public string InsCategory { get; set; }
        public string InsCategoryName { get; set; }
    }
}
