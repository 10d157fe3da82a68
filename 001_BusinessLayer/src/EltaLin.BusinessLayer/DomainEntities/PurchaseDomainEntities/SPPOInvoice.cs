/*
 * Carries one SPPO invoice: PO, cost center and DCA codes, amounts, tax, other-charge and
 * deduction entries, GST fields and approval data. SPPOTaxes is an id/text pair used for
 * TaxConfirmationList. Each kind of entry appears twice: as parallel strings such as Taxtypes and
 * Taxamounts, and as lists of InvoiceTaxDetails or OtherDeductionDetails.
 */
using System;
using System.Collections.Generic;

namespace EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities
{
    public class SPPOInvoice
    {
        public int InvoiceId { get; set; }
        public string VendorCode { get; set; }
        public string SPPONo { get; set; }
        public string CCCode { get; set; }
        public string DCACode { get; set; }
        public string SubDCACode { get; set; }
        public string SPPOInvoiceNo { get; set; }
        public string SPPOInvoiceDate { get; set; }
        public string SPPOInvoiceMakingDate { get; set; }
        /// <summary>
        /// Money fields here are decimal, unlike the double Amount in InvoiceTaxDetails and
        /// OtherDeductionDetails, so copying list amounts into TaxTotal, ChargesTotal or
        /// DeductionTotal needs an explicit cast.
        /// </summary>
        public decimal SPPOBasicValue { get; set; }
        public decimal InvoiceValue { get; set; }
        public decimal NetAmount { get; set; }
        public decimal Retention { get; set; }
        public decimal Hold { get; set; }
        public string Description { get; set; }
        public decimal Advance { get; set; }
        public List<Vendor> VendorsList { get; set; }
        public List<PONumbers> POList { get; set; }
        /// <summary>
        /// The Tax..., Othercharge... and Deduction... strings are one string each, and nothing
        /// here splits them or relates them to TaxList, OtherChargeList or DeductionList.
        /// </summary>
        public string Taxtypes { get; set; }
        public string Taxdcas { get; set; }
        public string Taxsdcas { get; set; }
        public string Taxnos { get; set; }
        public string Taxamounts { get; set; }

        public string Otherchargedcas { get; set; }
        public string Otherchargesdcas { get; set; }
        public string Otherchargeamounts { get; set; }
        public string Deductiondcas { get; set; }
        public string Deductionsdcas { get; set; }
        public string Deductionamounts { get; set; }
        public int MOID { get; set; }
        public int RoleId { get; set; }
        public string CreatedBy { get; set; }
        public string ApprovedUser { get; set; }
        public List<ApprovedUserDetails> ApprUserList { get; set; }
        public string Status { get; set; }
        public string CCName { get; set; }
        public string VendorName { get; set; }
        public List<InvoiceTaxDetails> TaxList { get; set; }
        public List<OtherDeductionDetails> OtherChargeList { get; set; }
        /// <summary>
        /// OtherChargeList and DeductionList share the element type OtherDeductionDetails, so only
        /// the property a record sits in tells the two kinds apart.
        /// </summary>
        public List<OtherDeductionDetails> DeductionList { get; set; }
        public decimal TaxTotal { get; set; }
        public decimal ChargesTotal { get; set; }
        public decimal DeductionTotal { get; set; }
        public string ApprovalNote { get; set; }
        public string Action { get; set; }
        public decimal Balance { get; set; }
        public decimal RetentionBalance { get; set; }
        public decimal HoldBalance { get; set; }
        public string InvoiceNo { get; set; }
        public string InvoiceNoDesc { get; set; }
        public string VendorGST { get; set; }
        public string GSTType { get; set; }
        public string CompanyGST { get; set; }
        public List<TaxNo> vendorTaxlist { get; set; }
        public List<TaxNo> CompanyGSTlist { get; set; }
        /// <summary>
        /// Cgstsdca/Cgstsdcaamt, Sgstsdca/Sgstsdcaamt and Igstsdca/Igstsdcaamt each pair a string
        /// with a decimal amount, and Statecheck below is a bool that defaults to false.
        /// </summary>
        public string Cgstsdca { get; set; }
        public decimal Cgstsdcaamt { get; set; }
        public string Sgstsdca { get; set; }
        public decimal Sgstsdcaamt { get; set; }
        public string Igstsdca { get; set; }
        public decimal Igstsdcaamt { get; set; }
        public bool Statecheck { get; set; }
        public string TaxApplicable { get; set; }
        public List<SPPOTaxes> TaxConfirmationList { get; set; }
        
    }

    public class SPPOTaxes
    {
        public string ID { get; set; }
        public string Text { get; set; }
    }
}
