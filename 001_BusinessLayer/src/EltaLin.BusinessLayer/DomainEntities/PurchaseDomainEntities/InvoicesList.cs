/*
 * Holds purchase-order, tax, deduction and GST configuration records, plus UserData, which pairs
 * cost-center strings with lists of CostCenter and SPPOInvoice. All of them are plain property
 * bags with no behavior.
 */
using System;
using System.Collections.Generic;

namespace EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities
{
    public class PODetails
    {
        public string SPPONo { get; set; }
        /// <summary>
        /// Balance is double while Advance below is decimal, and C# does not combine the two
        /// implicitly, so mixing them needs an explicit cast.
        /// </summary>
        public double Balance { get; set; }
        public string CCCode { get; set; }
        public string DCACode { get; set; }
        public string SubDCACode { get; set; }
        public string VendorName { get; set; }
        public string POStartDate { get; set; }
        public string CCType { get; set; }
        public string CCSubType { get; set; }
        public decimal Advance { get; set; }
        
    }

    public class InvoiceTaxDetails
    {
        public string VendorTaxId { get; set; }
        public string TaxType { get; set; }
        public string CCCode { get; set; }
        public string DCACode { get; set; }
        public string SubDCACode { get; set; }
        public string TaxNo { get; set; }
        public double Amount { get; set; }
    }
    /// <summary>
    /// OtherDeductionDetails has the same members as InvoiceTaxDetails, but the two are distinct
    /// types, so a list of one cannot be passed where the other is expected.
    /// </summary>
    public class OtherDeductionDetails
    {
        public string VendorTaxId { get; set; }
        public string TaxType { get; set; }
        public string CCCode { get; set; }
        public string DCACode { get; set; }
        public string SubDCACode { get; set; }
        public string TaxNo { get; set; }
        public double Amount { get; set; }
    }
    public class UserData
    {
        public string CostCenter { get; set; }
        public string ApplicableForCC { get; set; }
        public List<CostCenter> CCList { get; set; }
        public List<SPPOInvoice> InvList { get; set; }
    }

    public class InvoiceTaxDeductionDetails
    {
        public string InvoiceNo { get; set; }
        public string CCCode { get; set; }
        public string DCACode { get; set; }
        public string SubDCACode { get; set; }
        public string TaxNo { get; set; }
        public string TaxType { get; set; }
        public string Type { get; set; }
        /// <summary>
        /// Balance and Amount here are decimal, whereas InvoiceTaxDetails stores Amount as double.
        /// </summary>
        public decimal Balance { get; set; }
        public decimal Amount { get; set; }
    }

    public class InvoiceGSTConfigData
    {
        /// <summary>
        /// Every field here, InvDate included, is a string, so dates and GST numbers are kept
        /// exactly as given with no format check.
        /// </summary>
        public string CompanyGST { get; set; }
        public string VendorClientGSTNo { get; set; }
        public string InvoiceType { get; set; }
        public string Cccode { get; set; }
        public string Taxtype { get; set; }
        public string PONO { get; set; }
        public string InvDate { get; set; }
        public string Configtype { get; set; }
    }
}
