/*
 * Carries a supplier PO invoice built from MRRs. It holds vendor and company tax numbers, per-item
 * rows with CGST, SGST and IGST percents and amounts, transport charges, other charges,
 * deductions, exchange items and approval fields. Typed decimal totals sit beside plural-named
 * strings that each pack per-item values into one text. MRRVendorDetails, TransportData,
 * ExchangeData and the small option types below group parts of the same data. No member computes
 * anything: totals hold only what a caller stores, and lists stay null until set.
 */
using System;
using System.Collections.Generic;

namespace EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities
{
    public class SupplierPOInvoice
    {
        public string VendorType { get; set; }
        public string MRR { get; set; }
        public string VendorId { get; set; }
        public string VendorName { get; set; }
        public string AccountHead { get; set; }
        public string VendorGST { get; set; }
        public string GSTType { get; set; }
        public string CompanyGST { get; set; }
        public List<VendorType> VendorTypeList { get; set; }
        public List<MRRNos> MrrList { get; set; }
        public List<TaxNo> vendorTaxlist { get; set; }
        public List<TaxNo> CompanyGSTlist { get; set; }
        /// <summary>
        /// A bool that defaults to false when unset.
        /// </summary>
        public bool igstapplicable { get; set; }
        public List<MRRItemData> MRRItemData { get; set; }
        /// <summary>
        /// These totals are stored values, not recalculated from MRRItemData, so code that edits
        /// the rows must also set the totals again.
        /// </summary>
        public decimal CGSTTotal { get; set; }
        public decimal SGSTTotal { get; set; }
        public decimal IGSTTotal { get; set; }
        public decimal ItemTotal { get; set; }
        public List<DCA> lstTransportDCA { get; set; }
        public List<DCA> lstOtherDCA { get; set; }
        public List<DCA> lstDeductionDCA { get; set; }
        public List<SubDCAS> listTransportSubDCA { get; set; }
        public string TransportDCA { get; set; }
        public string TransportSubDCA { get; set; }
        /// <summary>
        /// Transport percents and amounts are separate decimals; no amount is derived from its
        /// percent in this class.
        /// </summary>
        public decimal TransportAmount { get; set; }
        public decimal TransportCGSTpercent { get; set; }
        public decimal TransportCGSTAmt { get; set; }
        public decimal TransportSGSTpercent { get; set; }
        public decimal TransportSGSTAmt { get; set; }
        public decimal TransportIGSTpercent { get; set; }
        public decimal TransportIGSTAmt { get; set; }
        public string PONo { get; set; }
        public string InvoiceNo { get; set; }
        public string InvoiceDate { get; set; }
        public string InvoiceMakingDate { get; set; }
        public decimal BasicValue { get; set; }
        public decimal InvoiceValue { get; set; }
        public decimal NetAmount { get; set; }
        public decimal InvTotalCGSTAmt { get; set; }
        public decimal InvTotalSGSTAmt { get; set; }
        public decimal InvTotalIGSTAmt { get; set; }
        public decimal InvGSTTotal { get; set; }
        public string CCCode { get; set; }
        /// <summary>
        /// Itemids, ItemAmts and the three percent strings are single strings. When they are read
        /// in parallel, they must list items in the same order.
        /// </summary>
        public string Itemids { get; set; }
        public string ItemAmts { get; set; }
        public string CGSTpercents { get; set; }
        public string SGSTpercents { get; set; }
        public string IGSTpercents { get; set; }
        /// <summary>
        /// Otherchargedcas and Otherchargesdcas differ by one letter and are separate properties,
        /// as are Deductiondcas and Deductionsdcas.
        /// </summary>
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
        public string Status { get; set; }
        /// <summary>
        /// InvoiceId is an int that defaults to 0.
        /// </summary>
        public int InvoiceId { get; set; }
        public List<OtherDeductionDetails> OtherChargeList { get; set; }
        public List<OtherDeductionDetails> DeductionList { get; set; }
        public string ApprovalNote { get; set; }
        public string Action { get; set; }
        public List<ApprovedUserDetails> ApprUserList { get; set; }
        public decimal ChargesTotal { get; set; }
        public decimal DeductionTotal { get; set; }
        public string Cgstsdca { get; set; }
        public string Sgstsdca { get; set; }
        public string Igstsdca { get; set; }
        public string Taxdca { get; set; }
        /// <summary>
        /// ExchangeItem and isExchangeExist are both strings. isExchangeExist is compared as text,
        /// not as a bool.
        /// </summary>
        public string ExchangeItem { get; set; }
        public List<ExchangeITems> ExchangeITemslist { get; set; }
        public decimal ExItemAmount { get; set; }
        public string isExchangeExist { get; set; }
        /// <summary>
        /// Advance defaults to 0 when unset.
        /// </summary>
        public decimal Advance { get; set; }

    }

    public class MRRNos
    {
        public string MRRNo { get; set; }
        public string MRRNoDesc { get; set; }
    }

    /// <summary>
    /// Repeats the vendor, PO, cost centre, exchange and advance fields found on SupplierPOInvoice.
    /// It is a separate object, so values must be copied across.
    /// </summary>
    public class MRRVendorDetails
    {
        public string VendorCode { get; set; }
        public string VendorName { get; set; }
        public string DcaCode { get; set; }
        public List<TaxNo> vendorTaxlist { get; set; }
        public string PONo { get; set; }
        public string CCCode { get; set; }
        public bool isAssetPO { get; set; }
        public string ExchangeItem { get; set; }
        public List<ExchangeITems> ExchangeITemslist { get; set; }
        public decimal Advance { get; set; }
    }

    /// <summary>
    /// Each GST rate and amount is stored separately as a decimal; this class does not derive
    /// amounts from rates.
    /// </summary>
    public class MRRItemData
    {
        public int Id { get; set; }
        public string itemcode { get; set; }
        public string itemname { get; set; }
        public string specification { get; set; }
        public string dcacode { get; set; }
        public string subdcacode { get; set; }
        public string units { get; set; }
        public decimal Requestedqty { get; set; }
        public decimal NewBasicprice { get; set; }
        public decimal Amount { get; set; }
        public decimal CGSTpercent { get; set; }
        public decimal CGSTAmt { get; set; }
        public decimal SGSTpercent { get; set; }
        public decimal SGSTAmt { get; set; }
        public decimal IGSTpercent { get; set; }
        public decimal IGSTAmt { get; set; }
    }

    public class TransportData
    {
        public List<DCA> lstDCA { get; set; }
        public List<SubDCAS> lstSubDCA { get; set; }
    }

    public class ExchangeITems
    {
        public string itemcode { get; set; }
        public string itemcodeDesc { get; set; }
    }

    /// <summary>
    /// Pairs an item code with a decimal amount, whereas ExchangeITems pairs a code with a
    /// description.
    /// </summary>
    public class ExchangeData
    {
        public string itemcode { get; set; }
        public decimal Amount { get; set; }
    }
}
