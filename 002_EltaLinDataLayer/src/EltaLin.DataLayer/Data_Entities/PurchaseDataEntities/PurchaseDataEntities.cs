/*
 * Data classes for the purchase side, holding payments, supplier POs and invoices, vendor and item
 * masters, indents, transfers, and TDS and GST reports, with no behaviour of their own. Most
 * classes put one record's values beside List properties of small two-string classes, such as
 * CCID/CCVAL or Type/TypeDesc pairs. A new instance has every list and nested object null, numbers
 * at 0 and bools false, so whatever fills an object must assign each list before anything iterates
 * it. Amounts are string in some classes, decimal in others and double in others, and MOID and
 * RoleId are int in some and string in others. Moving a value between classes therefore needs an
 * explicit parse, cast or ToString.
 */
using System;
using System.Collections.Generic;

namespace EltaLin.DataLayer.Data_Entities.PurchaseDataEntities
{
    /// <summary>
    /// Holds one payment's values (PaymentType, BankId, ModeofPay, TransactionAmount and more)
    /// beside List properties such as PaymentTypeList, VendorList and BankNamesList, and invoice
    /// rows in InvoiceData, lstInvnos and lstPayInvoiceData. Nothing ties a chosen value to its
    /// list, so VendorCode need not match any VendorList entry.
    /// </summary>
    public class SPPOInvoicePayment
    {
        public string PaymentType { get; set; }
        public string VendorType { get; set; }
        public string VendorCode { get; set; }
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
        public string TransactionDate { get; set; }
        public string TransactionAmount { get; set; }
        public string Remarks { get; set; }
        public string Createdby { get; set; }
        public List<SPPOInvoice> InvoiceData { get; set; }
        /// <summary>
        /// The four advance figures are decimal, while TransactionAmount, NetAmount and Balance
        /// here are strings, so combining them needs a parse first. decimal.Parse uses the current
        /// culture unless given one, so "12.5" reads as 12.5 where a point is the decimal separator
        /// but not where a comma is.
        /// </summary>
        public decimal OldAdvance { get; set; }
        public decimal NewAdvance { get; set; }
        public decimal OldAdvanceBalance { get; set; }
        public decimal NewAdvanceBalance { get; set; }
        public List<AdvanceTransaction> AdvPaymentlist { get; set; }
        public string MaxInvoiceDate { get; set; }
        public int Roleid { get; set; }
        public string Status { get; set; }
        public string ApprovalNote { get; set; }
        public int MOID { get; set; }
        public string InvoiceNos { get; set; }
        public string PONumber { get; set; }
        public string BankName { get; set; }
        /// <summary>
        /// Paytype is separate storage from PaymentType, PaymentTypeName and TransactionType.
        /// Writing one leaves the others unchanged, so each must be set wherever it is read.
        /// </summary>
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
        /// payIntialData is null on a new instance, so reading payIntialData.BankAccess before
        /// assigning it throws NullReferenceException rather than returning false.
        /// </summary>
        public PaymentAccess payIntialData { get; set; }
        public string OtherCCCode { get; set; }
        public string InvoiceNo { get; set; }
        public List<SPPOInvoice> lstInvnos { get; set; }
        public string DCACode { get; set; }
        public string SDCACode { get; set; }
        public string NetAmount { get; set; }
        public string Balance { get; set; }
        /// <summary>
        /// PoNo, PONumber and SPPONo are three distinct properties, and nothing copies between
        /// them. Code that reads one after another was set gets null.
        /// </summary>
        public string PoNo { get; set; }
        /// <summary>
        /// CashTransactionMode here is a string, CashTransMode is an int, and
        /// lstCashTransactionmode holds the CashTransactionMode class below. Inside this class the
        /// bare name binds to the string property in an expression and to the class in a type
        /// position such as List&lt;CashTransactionMode&gt;.
        /// </summary>
        public string CashTransactionMode { get; set; }
        public List<CashTransactionMode> lstCashTransactionmode { get; set; }
        public List<PaymentInvoiceData> lstPayInvoiceData { get; set; }
        public int CashTransMode { get; set; }
        public string VocherId { get; set; }
        /// <summary>
        /// Vendorname differs from VendorName only in case. C# keeps them as two properties that
        /// can hold different values.
        /// </summary>
        public string Vendorname { get; set; }
        /// <summary>
        /// SelectedPOCount starts at 0 and is not derived from POList, so it keeps its last
        /// assigned value even when the list changes.
        /// </summary>
        public int SelectedPOCount { get; set; }
        /// <summary>
        /// ThirdParyAccess defaults to false, so an instance that never sets it reads as no access.
        /// </summary>
        public bool ThirdParyAccess { get; set; }
        public List<TLAgency> TLAgencylist { get; set; }
        public List<TLLoans> TLLoanlist { get; set; }
        public string LoanNo { get; set; }
        public string Agency { get; set; }
    }

    /// <summary>
    /// This is the element type of PaymentTypeList. POPayType below has the same two-string shape
    /// but is a separate type, so a List&lt;SPPOPaymentTypes&gt; can't be assigned to a
    /// List&lt;POPayType&gt; property, or the reverse.
    /// </summary>
    public class SPPOPaymentTypes
    {
        public string Type { get; set; }
        public string TypeDesc { get; set; }
    }

    /// <summary>
    /// Amount is decimal, but TransactionDate stays a string. Ordering rows by it compares text,
    /// where "10-01" comes before "9-01", unless the date is parsed first.
    /// </summary>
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
    /// Both flags start false and UserCClist starts null. An unfilled PaymentAccess reads as
    /// neither bank nor cash access and has no list to loop over.
    /// </summary>
    public class PaymentAccess
    {
        public bool BankAccess { get; set; }
        public bool CashAccess { get; set; }
        public List<CostCenter> UserCClist { get; set; }
    }

    /// <summary>
    /// Amount is a string here, unlike the decimal amounts on SPPOInvoice, so summing rows needs
    /// each value parsed. decimal.Parse throws on a null or empty Amount.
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

    /// <summary>
    /// TLLoans and TLAgency are the code/description elements of TLLoanlist and TLAgencylist on
    /// SPPOInvoicePayment. Its LoanNo and Agency strings are not checked against those lists.
    /// </summary>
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

    /// <summary>
    /// Every figure here, including Basic, Qty and TotalValue, is a string, so any arithmetic must
    /// parse them first. ItemStockReport has the same scalar fields but different list element
    /// types, so one can't stand in for the other without copying each field.
    /// </summary>
    public class StockReport
    {
        public string Costcenter { get; set; }
        public string ItemCategoryCode { get; set; }
        public string Itemcode { get; set; }
        public string ItemName { get; set; }
        public string Specification { get; set; }
        public string DCA { get; set; }
        public string SubDca { get; set; }
        public string Basic { get; set; }
        public string Units { get; set; }
        public string Qty { get; set; }
        public string TotalValue { get; set; }
        public List<StockCostCenters> CCList { get; set; }
        public List<ItemCategoryTypeStock> ItemCategoryListstock { get; set; }
    }

    /// <summary>
    /// StockCostCenters has the same CCID/CCVAL shape as CostCenters, TDSCostCenters,
    /// TransferCostCenters, ItemStockCostCenters, FromCC, ToCC, CentralCC and DailyIssueCC, yet
    /// each is its own type. A list of one can't be assigned to a property typed as another, so
    /// moving data across means building new objects.
    /// </summary>
    public class StockCostCenters
    {
        public string CCID { get; set; }
        public string CCVAL { get; set; }
    }

    public class ItemCategoryTypeStock
    {
        public string Categoryid { get; set; }
        public string CategoryValue { get; set; }
    }

    /// <summary>
    /// Holds the PO lines in two forms: as PODataList objects and as the single strings POQtys,
    /// Itemcodes, Purchaseprices, Standardprices and Quotedprices. No member keeps the two forms in
    /// step, so the code that fills the object must set whichever form its reader uses.
    /// </summary>
    public class SupplierPO
    {
        public string IndentNo { get; set; }
        public string PartIndentNo { get; set; }
        public string VendorCode { get; set; }
        public string PONo { get; set; }
        public string PODate { get; set; }
        public string RefNo { get; set; }
        public string RefDate { get; set; }
        public string InvAddress1 { get; set; }
        public string InvAddress2 { get; set; }
        public string GstNo { get; set; }
        public string MobileNo { get; set; }
        public string SiteAddress1 { get; set; }
        public string SiteAddress2 { get; set; }
        public string Contact { get; set; }
        public string SiteMobileNo { get; set; }
        public string VendorName { get; set; }
        public string CCCode { get; set; }
        public string BasicPrice { get; set; }
        public string POExpireDate { get; set; }
        public string MRRType { get; set; }
        public List<Vendor> Vendorlist { get; set; }
        public List<SupplierIndent> Indentlist { get; set; }
        public List<SupplierIndent> PartIndentlist { get; set; }
        /// <summary>
        /// Indentlistids, Indentliststandardamount and Indentlistidnewamount are each one string
        /// rather than a list. Any per-indent values are packed and unpacked by the code on either
        /// side, which must agree on the layout.
        /// </summary>
        public string Indentlistids { get; set; }
        public decimal ExtraPOAmt { get; set; }
        /// <summary>
        /// Indent is also the name of a class in this namespace. Inside SupplierPO the bare name in
        /// an expression means this string property.
        /// </summary>
        public string Indent { get; set; }
        /// <summary>
        /// Issinglemrr is a byte, not a bool, so it holds 0 to 255. Assigning an int needs a cast,
        /// and in an unchecked context (byte)256 becomes 0 and (byte)257 becomes 1.
        /// </summary>
        public byte Issinglemrr { get; set; }
        public string Remarks { get; set; }
        /// <summary>
        /// StandardpricePOtotal, NewpricePOTotal, ExtraPOAmt and IndentTotal start at 0 and are not
        /// computed from PODataList here, so they hold whatever was last assigned.
        /// </summary>
        public decimal StandardpricePOtotal { get; set; }
        public decimal NewpricePOTotal { get; set; }
        public string DCACode { get; set; }
        public string POQtys { get; set; }
        public string Itemcodes { get; set; }
        public string Purchaseprices { get; set; }
        public string Standardprices { get; set; }
        public string Indentliststandardamount { get; set; }
        public string Indentlistidnewamount { get; set; }
        public string Quotedprices { get; set; }
        public string CreatedBy { get; set; }
        public int RoleId { get; set; }
        public int MOID { get; set; }
        public string ApprovedUser { get; set; }
        public List<POQuantityData> PODataList { get; set; }
        public List<ItemTerms> TermsList { get; set; }
        public List<ApprovedUserDetails> ApprUserList { get; set; }
        public string ApprovalNote { get; set; }
        public string Status { get; set; }
        public string Action { get; set; }
        public decimal IndentTotal { get; set; }
        public int Id { get; set; }
        public List<CostCenter> CCList { get; set; }
        public string FromDate { get; set; }
        public string ToDate { get; set; }
        public string VendorAddress { get; set; }
        public string VendorGST { get; set; }
        public string ReportSearchby { get; set; }
        public List<ReportSearchOption> SearchOptionlist { get; set; }
        public string PaymentType { get; set; }
        public List<POPayType> PaymentTypelist { get; set; }
    }

    public class SupplierIndent
    {
        public int IndentId { get; set; }
        public string IndentNo { get; set; }
    }

    public class CheckPOType
    {
        public bool QtyExist { get; set; }
        public bool POExist { get; set; }
    }

    /// <summary>
    /// Every numeric field is decimal, so arithmetic among them needs no casts and stays exact:
    /// quantity 2.5 times NewBasicprice 40.10 gives 100.250. Amount is a stored value and is not
    /// computed from the other fields by this class.
    /// </summary>
    public class POQuantityData
    {
        public int IndentListId { get; set; }
        public string itemcode { get; set; }
        public string itemname { get; set; }
        public string specification { get; set; }
        public string dcacode { get; set; }
        public string subdcacode { get; set; }
        public decimal basicprice { get; set; }
        public string units { get; set; }
        public decimal quantity { get; set; }
        public decimal Requestedqty { get; set; }
        public decimal QuotedPrice { get; set; }
        public decimal NewBasicprice { get; set; }
        public decimal Amount { get; set; }
    }

    public class ReportSearchOption
    {
        public string Option { get; set; }
        public string OptionDesc { get; set; }
    }

    public class POPayType
    {
        public string Type { get; set; }
        public string TypeDesc { get; set; }
    }

    /// <summary>
    /// Carries an invoice's vendor and GST details, item rows in MRRItemData, transport charge
    /// fields and totals. Other charges and deductions appear both as OtherDeductionDetails lists
    /// and as the strings Otherchargedcas, Otherchargeamounts, Deductiondcas and Deductionamounts.
    /// The totals are plain decimals that nothing here keeps equal to the row sums.
    /// </summary>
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
        /// igstapplicable is a bool defaulting to false, while GSTType is a string. This class does
        /// not keep the two consistent.
        /// </summary>
        public bool igstapplicable { get; set; }
        /// <summary>
        /// In the type position the name MRRItemData resolves to the class. Anywhere else inside
        /// SupplierPOInvoice, the bare name means this list property.
        /// </summary>
        public List<MRRItemData> MRRItemData { get; set; }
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
        public decimal TransportAmount { get; set; }
        /// <summary>
        /// Each transport tax has its percent and amount as separate decimals. Neither is derived
        /// from the other here, so code that changes TransportAmount or a percent must set the
        /// matching amount itself.
        /// </summary>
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
        /// Itemids, ItemAmts and the three percent strings are single strings, not lists. Any
        /// pairing of items with their values depends on how the code that builds them packs them.
        /// </summary>
        public string Itemids { get; set; }
        public string ItemAmts { get; set; }
        public string CGSTpercents { get; set; }
        public string SGSTpercents { get; set; }
        public string IGSTpercents { get; set; }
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
        public string ExchangeItem { get; set; }
        public List<ExchangeITems> ExchangeITemslist { get; set; }
        public decimal ExItemAmount { get; set; }
        /// <summary>
        /// isExchangeExist is a string, not a bool, so testing it is a string comparison,
        /// case-sensitive with ==. Null, empty and any other text all fall on the same side of that
        /// test.
        /// </summary>
        public string isExchangeExist { get; set; }
        public decimal Advance { get; set; }
    }

    public class MRRNos
    {
        public string MRRNo { get; set; }
        public string MRRNoDesc { get; set; }
    }

    /// <summary>
    /// vendorTaxlist, ExchangeItem, ExchangeITemslist and Advance match SupplierPOInvoice in name
    /// and type, so they can be copied one by one. The classes are unrelated, though, and neither
    /// can be cast to the other.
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
    /// Each row's tax is split into CGST, SGST and IGST percent/amount pairs, all decimal. Amount
    /// and each tax amount are stored, not calculated, so keeping them consistent is up to whoever
    /// sets them.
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

    /// <summary>
    /// Bundles a DCA list with a list of the SubDCAS class declared below, which carries its id
    /// both as an int and as a string.
    /// </summary>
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
    /// Holds search values (CostCenter, ItemCategoryCode, Subdca, ITCode, FromDate, ToDate) and one
    /// payment's values together. Ids, Amounts, Inovicenos, InoviceDates and InoviceMakingDates are
    /// single strings into which several invoices are packed by whatever fills the object.
    /// DeductionAmount, DeductionBalance and InvBasicValue are decimal.
    /// </summary>
    public class VendorTDSPayment
    {
        public string CostCenter { get; set; }
        public string ItemCategoryCode { get; set; }
        public string Subdca { get; set; }
        public string ITCode { get; set; }
        public string FromDate { get; set; }
        public string ToDate { get; set; }
        public List<TDSCostCenters> CCTDSList { get; set; }
        public List<SearchCategory> SearchCategoryList { get; set; }
        public List<Searchsubdca> SearchSubdcaList { get; set; }
        public List<Searchitcode> SearchitcodeList { get; set; }
        public List<BankDetails> BankNamesList { get; set; }
        public List<PayMode> PayModeList { get; set; }
        public string Name { get; set; }
        public string BankId { get; set; }
        public string ModeofPay { get; set; }
        public string Number { get; set; }
        public string TransactionDate { get; set; }
        public string TransactionAmount { get; set; }
        public string Remarks { get; set; }
        public string Createdby { get; set; }
        public string Ids { get; set; }
        public string Amounts { get; set; }
        public string Inovicenos { get; set; }
        public string InoviceDates { get; set; }
        public int RoleId { get; set; }
        public string TransactionRefNo { get; set; }
        public string CCName { get; set; }
        public string DCACode { get; set; }
        public decimal DeductionAmount { get; set; }
        public decimal DeductionBalance { get; set; }
        public decimal InvBasicValue { get; set; }
        public string InoviceMakingDates { get; set; }
        public string Action { get; set; }
        /// <summary>
        /// tDSPay holds a TDSPayData whose TransactionData is again a VendorTDSPayment. If an
        /// instance is stored as its own tDSPay.TransactionData, the graph cycles, and code that
        /// walks it by following references, such as a serializer, recurses without end unless it
        /// tracks references.
        /// </summary>
        public TDSPayData tDSPay { get; set; }
        public List<ApprovedData> ApprovalDatalst { get; set; }
        public string TransactionStatus { get; set; }
        public int MOID { get; set; }
    }

    /// <summary>
    /// Reuses VendorTDSPayment both for a single record and for each row of TaxDeductionData. Each
    /// row object therefore also carries list and search properties that stay null unless filled.
    /// </summary>
    public class TDSPayData
    {
        public VendorTDSPayment TransactionData { get; set; }
        public List<VendorTDSPayment> TaxDeductionData { get; set; }
    }

    /// <summary>
    /// Every field, quantities and values included, is a string, so comparing RaisedQty with
    /// PurchasedQty compares text unless parsed: "9" orders after "10". CCList holds CostCenters,
    /// the CCID/CCVAL class just below, not the CostCenter type used by other classes here.
    /// </summary>
    public class ViewIndents
    {
        public string Costcenter { get; set; }
        public string CCVal { get; set; }
        public string Indentno { get; set; }
        public string Date { get; set; }
        public string Amount { get; set; }
        public string Itemcode { get; set; }
        public string Basic { get; set; }
        public string RaisedQty { get; set; }
        public string TransferredQty { get; set; }
        public string Indid { get; set; }
        public string FromCC { get; set; }
        public string ItemStatus { get; set; }
        public string Refno { get; set; }
        public string Remarks { get; set; }
        public string Itemname { get; set; }
        public string Specification { get; set; }
        public string PurchasedQty { get; set; }
        public string IndentValue { get; set; }
        public string TransferredValue { get; set; }
        public string ActuallQty { get; set; }
        public List<CostCenters> CCList { get; set; }
    }

    public class CostCenters
    {
        public string CCID { get; set; }
        public string CCVAL { get; set; }
    }

    /// <summary>
    /// Used both for query values (Costcenter, FromDate, ToDate, View and the search lists) and for
    /// result rows. The M-prefixed fields are separate values beside their unprefixed counterparts.
    /// VendorTaxId is the only int; every amount is a string.
    /// </summary>
    public class TDSReport
    {
        public string Costcenter { get; set; }
        public string ItemCategoryCode { get; set; }
        public string Subdca { get; set; }
        public string Itcode { get; set; }
        public string FromDate { get; set; }
        public string ToDate { get; set; }
        public string View { get; set; }
        public string PaymentDate { get; set; }
        public string date { get; set; }
        public string InvoiceNo { get; set; }
        public string VendorName { get; set; }
        public string CCCode { get; set; }
        public string ITCode { get; set; }
        public string Basicvalue { get; set; }
        public string TdsAmount { get; set; }
        public string TdsAmountBal { get; set; }
        public string panno { get; set; }
        public string MITCode { get; set; }
        public string MITName { get; set; }
        public string MTdsAmountBal { get; set; }
        public string MBasicvalue { get; set; }
        public List<TDSCostCenters> CCTDSList { get; set; }
        public List<SearchCategory> SearchCategoryList { get; set; }
        public List<Searchsubdca> SearchSubdcaList { get; set; }
        public List<Searchitcode> SearchitcodeList { get; set; }
        public string TDSITCode { get; set; }
        public int VendorTaxId { get; set; }
    }

    public class TDSCostCenters
    {
        public string CCID { get; set; }
        public string CCVAL { get; set; }
    }

    public class SearchCategory
    {
        public string CATID { get; set; }
        public string CATVAL { get; set; }
    }

    public class Searchsubdca
    {
        public string SUBID { get; set; }
        public string SUBVAL { get; set; }
    }

    public class Searchitcode
    {
        public string ITID { get; set; }
        public string ITVAL { get; set; }
    }

    /// <summary>
    /// TDSData and ITData are both List&lt;TDSReport&gt;, so the type alone doesn't tell a reader
    /// which fields each row fills.
    /// </summary>
    public class TDSReportData
    {
        public List<TDSReport> TDSData { get; set; }
        public List<TDSReport> ITData { get; set; }
    }

    /// <summary>
    /// Mixes query values (Costcenter, FromDate, ToDate) with row values. DepriciationPercentage
    /// and DepriciationAmount are strings, and nothing here derives either one from Basic or Value.
    /// </summary>
    public class Transfer
    {
        public string Costcenter { get; set; }
        public string FromDate { get; set; }
        public string ToDate { get; set; }
        public string Rid { get; set; }
        public string RefNo { get; set; }
        public string FromCC { get; set; }
        public string ToCC { get; set; }
        public string Date { get; set; }
        public string ItemCode { get; set; }
        public string ItemName { get; set; }
        public string Specification { get; set; }
        public string Basic { get; set; }
        public string TransferredQty { get; set; }
        public string DepriciationPercentage { get; set; }
        public string DepriciationAmount { get; set; }
        public string Status { get; set; }
        public string Value { get; set; }
        public string Remarks { get; set; }
        public List<TransferCostCenters> CCList { get; set; }
    }

    public class TransferNote
    {
        public string TranNo { get; set; }
        public string CCCode { get; set; }
        public string Date { get; set; }
        public string FromCC { get; set; }
        public string ToCC { get; set; }
        public string ItemCode { get; set; }
        public string ItemName { get; set; }
        public string TransferredQty { get; set; }
        public string Status { get; set; }
    }

    public class TransferCostCenters
    {
        public string CCID { get; set; }
        public string CCVAL { get; set; }
    }

    /// <summary>
    /// Every member, including Roleid, Moid, Id and all quantities, is a string. Values from int
    /// properties elsewhere, such as SupplierPO.RoleId, need ToString when copied in and int.Parse
    /// when copied out, and int.Parse throws on null or empty text. ItemCodes, Amts, IssuedQtys,
    /// LostQtys, DamagedQtys and ICCCodes are packed strings beside their single-row counterparts.
    /// </summary>
    public class TransferReciept
    {
        public string RefNo { get; set; }
        public string Type { get; set; }
        public string IndentNo { get; set; }
        public string CCCode { get; set; }
        public string ItemCode { get; set; }
        public string ItemName { get; set; }
        public string Specification { get; set; }
        public string DcaCode { get; set; }
        public string SubDCAcode { get; set; }
        public string Units { get; set; }
        public string Amount { get; set; }
        public string IssuedQty { get; set; }
        public string Lost { get; set; }
        public string Damaged { get; set; }
        public string ItemCodes { get; set; }
        public string Amts { get; set; }
        public string IssuedQtys { get; set; }
        public string LostQtys { get; set; }
        public string DamagedQtys { get; set; }
        public string Remarks { get; set; }
        public string SumLostQty { get; set; }
        public string SumDamagedQty { get; set; }
        public string CreatedBy { get; set; }
        public string Roleid { get; set; }
        public string Rid { get; set; }
        public string Date { get; set; }
        public string ICCCodes { get; set; }
        public string PresentLevel { get; set; }
        public string Mrrno { get; set; }
        public string Moid { get; set; }
        public string LostQty { get; set; }
        public string DamagedQty { get; set; }
        public string Appstatus { get; set; }
        public string Id { get; set; }
        public string Basic { get; set; }
        public string SumIssuedQty { get; set; }
        public string RaisedQty { get; set; }
        public string RecievedQty { get; set; }
        public string SumRaisedQty { get; set; }
        public string SumRecievedQty { get; set; }
        public string PoNo { get; set; }
        public string MrrType { get; set; }
        public string CCType { get; set; }
        public string MrrStatus { get; set; }
        public string BalanceQty { get; set; }
        public string OldMrrno { get; set; }
        public string PreviousRecievedQty { get; set; }
        public string VendorName { get; set; }
    }

    /// <summary>
    /// NoofExtendDays and RoleId start at 0, so an unfilled instance reads as zero extension days,
    /// not missing. POData reuses POQuantityData for the PO lines.
    /// </summary>
    public class TransitDays
    {
        public string PONO { get; set; }
        public string Transtype { get; set; }
        public string Action { get; set; }
        public int NoofExtendDays { get; set; }
        public int RoleId { get; set; }
        public string CreatedBy { get; set; }
        public List<POQuantityData> POData { get; set; }
    }

    /// <summary>
    /// GST data appears three ways here: GSTStatesList and GSTNoList as single strings,
    /// VendorGSTData as VendorGSTDetails rows, and GST_No as a decimal. The class keeps none of
    /// them in step with the others.
    /// </summary>
    public class Vendor
    {
        public int VendorId { get; set; }
        public string VendorCode { get; set; }
        public string Type { get; set; }
        public string VendorName { get; set; }
        public string Address { get; set; }
        public string Phoneno { get; set; }
        public string MobileNo { get; set; }
        public string Date { get; set; }
        public string PanNo { get; set; }
        public string CstNo { get; set; }
        public string PFRegNo { get; set; }
        public string GstApplicable { get; set; }
        public string BankName { get; set; }
        public string AccountNo { get; set; }
        public string IFSCode { get; set; }
        public int WorkFlowLevelId { get; set; }
        public string NatureGroupId { get; set; }
        public string GroupId { get; set; }
        public int SubGroupId { get; set; }
        public string VendorStatus { get; set; }
        public string Remarks { get; set; }
        public string ApprovalNote { get; set; }
        public string Status { get; set; }
        public string NatureGroupName { get; set; }
        public string MasterGroup { get; set; }
        public string SubGroup { get; set; }
        /// <summary>
        /// State, MasterGroup and SubGroup share their names with the element types of StatesList,
        /// VendorMasterGroups and VendorSubGroups. Inside Vendor, a bare State in an expression
        /// means this string, while List&lt;State&gt; names the type.
        /// </summary>
        public string State { get; set; }
        public decimal GST_No { get; set; }
        public string CreatedBy { get; set; }
        public string CreatedDate { get; set; }
        public List<VendorType> VendorTypeList { get; set; }
        public List<State> StatesList { get; set; }
        public List<NaturOfGroups> VendorNatureOfGroups { get; set; }
        public List<MasterGroup> VendorMasterGroups { get; set; }
        public List<SubGroup> VendorSubGroups { get; set; }
        public string GSTStatesList { get; set; }
        public string GSTNoList { get; set; }
        public int RoleId { get; set; }
        public string Action { get; set; }
        public string CloseStatus { get; set; }
        public int MOID { get; set; }
        public string CheckUpdationType { get; set; }
        public List<VendorGSTDetails> VendorGSTData { get; set; }
        public string TDSApplicable { get; set; }
        public string TDSCode { get; set; }
        public List<TdsApplicable> TDSApplicablelist { get; set; }
        public List<TdsCodes> TDSCodelist { get; set; }
    }

    public class VendorType
    {
        public string Type { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// Pairs a state, by name and by int StateId, with its TaxNo string. StateId reads 0 when never
    /// set.
    /// </summary>
    public class VendorGSTDetails
    {
        public string StateName { get; set; }
        public int StateId { get; set; }
        public string TaxNo { get; set; }
    }

    public class TdsApplicable
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }

    public class TdsCodes
    {
        public string TdsCode { get; set; }
        public string TdsName { get; set; }
    }

    /// <summary>
    /// Holds one item line (ItemCode through Amount), the packed multi-row strings (IndentListIds,
    /// Quantitys, Amounts, Qtys, Basics, Amts, TItemCodes, TCCCodes, TQtys), the int level fields
    /// and several List properties. RoleID is a string here while MOID is an int, so copying from
    /// SupplierPO, where both are int, needs ToString for one and not the other.
    /// </summary>
    public class Indent
    {
        public string ItemCategoryCode { get; set; }
        public string SelectionType { get; set; }
        public string SearchItem { get; set; }
        public string Costcenter { get; set; }
        public string ItemCode { get; set; }
        public string IndentListId { get; set; }
        public string ItemName { get; set; }
        public string Specification { get; set; }
        public string DcaCode { get; set; }
        public string SubDcaCode { get; set; }
        public string BasicPrice { get; set; }
        public string Units { get; set; }
        public string Quantity { get; set; }
        public string Amount { get; set; }
        public string IndentListIds { get; set; }
        public string Quantitys { get; set; }
        public string Amounts { get; set; }
        public string TotalAmount { get; set; }
        public string Date { get; set; }
        public string Remarks { get; set; }
        public string RoleID { get; set; }
        public int MOID { get; set; }
        public string Indentno { get; set; }
        public string Rowid { get; set; }
        public string CCApplicable { get; set; }
        public string IndentTypeDefine { get; set; }
        public string Status { get; set; }
        public string IndentType { get; set; }
        public string Createdby { get; set; }
        public string Appstatus { get; set; }
        public string Stock { get; set; }
        public string NewStock { get; set; }
        public string Qtys { get; set; }
        public string Basics { get; set; }
        public string Amts { get; set; }
        public string TotalQtys { get; set; }
        public int IndentPresentLevel { get; set; }
        public int IndentDefineLevel { get; set; }
        public int NewItemDefineLevel { get; set; }
        public string IndentTypeTxt { get; set; }
        public string IssuedQty { get; set; }
        public string AvailableQty { get; set; }
        public string IndentFlow { get; set; }
        /// <summary>
        /// Jsondata is plain text that this class neither parses nor checks. Any reader has to
        /// deserialize it itself.
        /// </summary>
        public string Jsondata { get; set; }
        public string TItemCodes { get; set; }
        public string TCCCodes { get; set; }
        public string TQtys { get; set; }
        public string TransferFrom { get; set; }
        public string CCType { get; set; }
        public string PurchasedQty { get; set; }
        public string TotalQty { get; set; }
        public string SumIssuedQty { get; set; }
        public List<ItemCategoryTypeIndent> IndentItemCategoryList { get; set; }
        public List<ItemSelectionType> ItemSelectionTypeList { get; set; }
        public List<IndentDefineType> IndentDefineTypeList { get; set; }
        public List<CentralCC> CentralCCTypeList { get; set; }
        public List<IndentCostCenter> lstIndentCostCenterCSK { get; set; }
    }

    public class ItemCategoryTypeIndent
    {
        public string Categoryid { get; set; }
        public string CategoryValue { get; set; }
    }

    public class ItemSelectionType
    {
        public string Selectionid { get; set; }
        public string SelectionValue { get; set; }
    }

    public class IndentDefineType
    {
        public string Defineid { get; set; }
        public string DefineValue { get; set; }
    }

    public class CentralCC
    {
        public string CCID { get; set; }
        public string CCVAL { get; set; }
    }

    /// <summary>
    /// Balance is double while Advance is decimal, so Balance - Advance does not compile. With
    /// Balance 500.0 and Advance 120.50, (decimal)Balance - Advance gives 379.50 and Balance -
    /// (double)Advance gives 379.5.
    /// </summary>
    public class PODetails
    {
        public string SPPONo { get; set; }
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
        public decimal Amount { get; set; }
    }

    /// <summary>
    /// Same members as InvoiceTaxDetails except Amount, which is double here and decimal there.
    /// Copying a row across needs an explicit cast on Amount, since C# has no implicit conversion
    /// between double and decimal.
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

    /// <summary>
    /// InvList holds full SPPOInvoice objects, each with its own nested lists that stay null unless
    /// filled.
    /// </summary>
    public class UserData
    {
        public string CostCenter { get; set; }
        public string ApplicableForCC { get; set; }
        public List<CostCenter> CCList { get; set; }
        public List<SPPOInvoice> InvList { get; set; }
    }

    /// <summary>
    /// Balance and Amount are stored decimals. This class does not derive either one from the other
    /// or from Type and TaxType.
    /// </summary>
    public class InvoiceTaxDeductionDetails
    {
        public string InvoiceNo { get; set; }
        public string CCCode { get; set; }
        public string DCACode { get; set; }
        public string SubDCACode { get; set; }
        public string TaxNo { get; set; }
        public string TaxType { get; set; }
        public string Type { get; set; }
        public decimal Balance { get; set; }
        public decimal Amount { get; set; }
    }

    /// <summary>
    /// Collects the parts of an item code (category, major group, subgroup, specification, units,
    /// DCA and SDCA) as strings, with a List property for each. Units is both the string property
    /// below and the element class of UnitsList; inside this class the bare name in an expression
    /// means the string. MOID is an int, while RoleID, Rowid and Basicprice are strings.
    /// </summary>
    public class ItemCodeCreation
    {
        public string TransactionType { get; set; }
        public string ItemCategoryCode { get; set; }
        public string ItemCategoryName { get; set; }
        public string ItemCategoryRowid { get; set; }
        public string ItemcodeDca { get; set; }
        public string ItemcodeSDca { get; set; }
        public string HSNCode { get; set; }
        public string HSNRemarks { get; set; }
        public string Majorgroupcode { get; set; }
        public string Majorgroupname { get; set; }
        public string Subgroupcode { get; set; }
        public string Subgroupname { get; set; }
        public string Subgrouptxtcode { get; set; }
        public string Specificationcode { get; set; }
        public string Specification { get; set; }
        public string Units { get; set; }
        public string Basicprice { get; set; }
        public string ItemCodeType { get; set; }
        public string ItemCode { get; set; }
        public string ItemCodestartswith { get; set; }
        public string ItemCodecatname { get; set; }
        public string Itemdca { get; set; }
        public string Itemsdca { get; set; }
        public string Itemname { get; set; }
        public string RoleID { get; set; }
        public int MOID { get; set; }
        public string Createdby { get; set; }
        public string Rowid { get; set; }
        public string Status { get; set; }
        public string Remarks { get; set; }
        public string Appstatus { get; set; }
        public List<ItemCategoryType> ItemCategoryList { get; set; }
        public List<ItemCategorycode> ItemCategoryCodeList { get; set; }
        public List<DCAS> ItemDcaList { get; set; }
        public List<SubDCAS> ItemSdcaList { get; set; }
        public List<HSNCodes> HsnCodesList { get; set; }
        public List<Majorgroupcode> MajorgroupcodeList { get; set; }
        public List<Subgroupcode> SubgroupcodeList { get; set; }
        public List<Units> UnitsList { get; set; }
    }

    public class ItemCategoryType
    {
        public string Categoryid { get; set; }
        public string CategoryValue { get; set; }
    }

    public class ItemCategorycode
    {
        public string Categorycodeid { get; set; }
        public string CategorycodeValue { get; set; }
    }

    /// <summary>
    /// SubDCAS holds its id twice, as int SubDCAID and string SubDCAIDSTR, and nothing syncs them,
    /// so changing one leaves the other as it was. DCAS below follows the same pattern.
    /// </summary>
    public class SubDCAS
    {
        public int SubDCAID { get; set; }
        public string SubDCACode { get; set; }
        public string SubDCAIDSTR { get; set; }
    }

    public class DCAS
    {
        public int DCAID { get; set; }
        public string DCACode { get; set; }
        public string DCAIDSTR { get; set; }
    }

    public class HSNCodes
    {
        public int HSNID { get; set; }
        public string HSNCode { get; set; }
    }

    public class Majorgroupcode
    {
        public string Majorgroupval { get; set; }
        public string Majorgrouptext { get; set; }
    }

    public class Subgroupcode
    {
        public string Subgroupval { get; set; }
        public string Subgrouptext { get; set; }
    }

    public class Units
    {
        public string Unitsval { get; set; }
        public string Unitstext { get; set; }
    }

    public class ItemStockReport
    {
        public string Costcenter { get; set; }
        public string ItemCategoryCode { get; set; }
        public string Itemcode { get; set; }
        public string ItemName { get; set; }
        public string Specification { get; set; }
        public string DCA { get; set; }
        public string SubDca { get; set; }
        public string Basic { get; set; }
        public string Units { get; set; }
        public string Qty { get; set; }
        public string TotalValue { get; set; }
        public List<ItemCodeCategoryTypeStock> ItemCategoryListCCStock { get; set; }
        public List<ItemStockCostCenters> CCStockList { get; set; }
    }

    public class ItemStockCostCenters
    {
        public string CCID { get; set; }
        public string CCVAL { get; set; }
    }

    public class ItemCodeCategoryTypeStock
    {
        public string Categoryid { get; set; }
        public string CategoryValue { get; set; }
    }

    /// <summary>
    /// FromCC and ToCC are strings and also the classes held by FromCCList and ToCCList. Inside
    /// ItemsTransfer the bare names mean the strings in an expression and the classes in
    /// List&lt;FromCC&gt;. MOID and RoleID are strings, while the three level fields and Days are
    /// ints.
    /// </summary>
    public class ItemsTransfer
    {
        public string FromCC { get; set; }
        public string ToCC { get; set; }
        public int IndentPresentLevel { get; set; }
        public int IndentDefineLevel { get; set; }
        public int NewItemDefineLevel { get; set; }
        public string ItemCategoryCode { get; set; }
        public string SelectionType { get; set; }
        public string CCType { get; set; }
        public string ItemCode { get; set; }
        public string ItemName { get; set; }
        public string Specification { get; set; }
        public string DcaCode { get; set; }
        public string SubDcaCode { get; set; }
        public string Units { get; set; }
        public string IssQuantity { get; set; }
        public string AvlQuantity { get; set; }
        public string ItId { get; set; }
        public string Date { get; set; }
        public string Remarks { get; set; }
        /// <summary>
        /// Days is an int, but NoofDays entries carry Daysid as a string. Setting Days from a
        /// chosen entry needs int.Parse, which throws on null or non-numeric text.
        /// </summary>
        public int Days { get; set; }
        public string StockType { get; set; }
        public string Createdby { get; set; }
        public string Refno { get; set; }
        public string Status { get; set; }
        public string MOID { get; set; }
        public List<FromCC> FromCCList { get; set; }
        public List<ToCC> ToCCList { get; set; }
        public string SearchItem { get; set; }
        public List<ItemCategoryTypeIndent> ItemCategoryList { get; set; }
        public List<ItemSelectionType> ItemSelectionTypeList { get; set; }
        public string RoleID { get; set; }
        public List<NoofDays> NoofDaysList { get; set; }
        public string IndentTypeDefine { get; set; }
        public string Basic { get; set; }
        public string ItemStatus { get; set; }
        public string Amount { get; set; }
        public string CskPercent { get; set; }
        public string CskDep { get; set; }
        public string Rowid { get; set; }
        public string Appstatus { get; set; }
        public string AfterDep { get; set; }
        public string DepAmounts { get; set; }
        public string EffAmount { get; set; }
        public string Depcsk { get; set; }
        /// <summary>
        /// BasicAmount is decimal while Basic, Amount and the depreciation fields are strings. The
        /// class holds both forms and converts between neither.
        /// </summary>
        public decimal BasicAmount { get; set; }
        public string IndentNo { get; set; }
        public string SumbeforeDep { get; set; }
        public string SumAfterDep { get; set; }
    }

    public class FromCC
    {
        public string CCID { get; set; }
        public string CCVAL { get; set; }
    }

    public class ToCC
    {
        public string CCID { get; set; }
        public string CCVAL { get; set; }
    }

    public class NoofDays
    {
        public string Daysid { get; set; }
        public string DaysVal { get; set; }
    }

    /// <summary>
    /// quantity and Amount are decimal, while avlqty, Lost and Damaged are strings. Any sum of Lost
    /// and Damaged against quantity needs both strings parsed first.
    /// </summary>
    public class LostOrDamageItem
    {
        public int id { get; set; }
        public string itemcode { get; set; }
        public string itemname { get; set; }
        public string specification { get; set; }
        public string dcacode { get; set; }
        public string subdcacode { get; set; }
        public string units { get; set; }
        public decimal quantity { get; set; }
        public string ReportType { get; set; }
        public string avlqty { get; set; }
        public string CCCode { get; set; }
        public string Lost { get; set; }
        public string Damaged { get; set; }
        public decimal Amount { get; set; }
        public string itemstatus { get; set; }
        public string Remarks { get; set; }
    }

    /// <summary>
    /// Rows appear both as itemlist objects and as the packed strings itemids, itemcodes, Lostqtys,
    /// Damangedqtys and AvlQtys, and nothing keeps the two in step. Id, Roleid, CategoryNo and MOID
    /// are ints defaulting to 0.
    /// </summary>
    public class LostDamagedData
    {
        public int Id { get; set; }
        public string Date { get; set; }
        public string CCCode { get; set; }
        public string Category { get; set; }
        public string Createdby { get; set; }
        public int Roleid { get; set; }
        public string itemids { get; set; }
        public string itemcodes { get; set; }
        public string Reporttype { get; set; }
        public string Lostqtys { get; set; }
        public string Damangedqtys { get; set; }
        public string Stocktype { get; set; }
        public string Remarks { get; set; }
        public string AvlQtys { get; set; }
        public int CategoryNo { get; set; }
        public string Refno { get; set; }
        public int MOID { get; set; }
        public string Action { get; set; }
        public string ApprovalNote { get; set; }
        public string Status { get; set; }
        public List<LostOrDamageItem> itemlist { get; set; }
        public string ApprovedUser { get; set; }
        public List<ApprovedUserDetails> ApprUserList { get; set; }
    }

    /// <summary>
    /// Quantity is decimal while Rate, TotalValue and Balance are double, so Quantity * Rate does
    /// not compile. With Quantity 2.5 and Rate 10.0, (double)Quantity * Rate gives 25.0 as a double
    /// and Quantity * (decimal)Rate gives 25.0 as a decimal. Unit is an int here but a string on
    /// SPPOItems.
    /// </summary>
    public class SPPO
    {
        public int SPPOId { get; set; }
        public string SPPONo { get; set; }
        public string VendorCode { get; set; }
        public string SPPOStartDate { get; set; }
        public string SPPOEndDate { get; set; }
        public double TotalValue { get; set; }
        public double Balance { get; set; }
        public string CCCode { get; set; }
        public string DCACode { get; set; }
        public string SubDcaCode { get; set; }
        public string ITCode { get; set; }
        public int Unit { get; set; }
        public double Rate { get; set; }
        public decimal Quantity { get; set; }
        public string Remarks { get; set; }
        public string Status { get; set; }
        public string ApprovalNote { get; set; }
        public int WorkFlowLevelId { get; set; }
        public string CreatedBy { get; set; }
        public List<Vendor> VendorsList { get; set; }
        public List<CostCenter> CCList { get; set; }
        public List<DCA> DCAList { get; set; }
        public List<SubDCA> SubDCAList { get; set; }
        public int RoleId { get; set; }
        public string Action { get; set; }
        public string ItemDescs { get; set; }
        public string ItemUnits { get; set; }
        public string ItemQtys { get; set; }
        public string ItemRates { get; set; }
        public string ItemClientRates { get; set; }
        public string ItemPWRRate { get; set; }
        public string ItemAmounts { get; set; }
        public string VendorName { get; set; }
        public string CCName { get; set; }
        public string DCAName { get; set; }
        public string SubDCAName { get; set; }
        public int MOID { get; set; }
        public List<SPPOItems> ItemDescList { get; set; }
        public List<ItemTerms> TermsList { get; set; }
        public string OldDCACode { get; set; }
        public double OldPOValue { get; set; }
        public string ApprovedUser { get; set; }
        public List<ApprovedUserDetails> ApprUserList { get; set; }
        public string POStatus { get; set; }
    }

    /// <summary>
    /// Same numeric mix as SPPO: Quantity is decimal, while Rate, ClientRate, PRWRate and Amount
    /// are double. Amount is stored, not computed from Rate and Quantity by this class.
    /// </summary>
    public class SPPOItems
    {
        public int SPPOItemId { get; set; }
        public string SPPONo { get; set; }
        public string Description { get; set; }
        public string Unit { get; set; }
        public double Rate { get; set; }
        public decimal Quantity { get; set; }
        public double ClientRate { get; set; }
        public double PRWRate { get; set; }
        public double Amount { get; set; }
        public string Type { get; set; }
        public int POId { get; set; }
        public string POType { get; set; }
        public string Status { get; set; }
        public string ItemStatus { get; set; }
        public string ApprovalNote { get; set; }
        public int WorkFlowLevelId { get; set; }
        public string CreatedBy { get; set; }
    }

    public class ItemTerms
    {
        public string Term { get; set; }
    }

    /// <summary>
    /// Old and new item lines travel as packed strings (the OldItem… and NewItem… members), with
    /// ItemDescList as the object form. Most money fields are double, but OldReturnAmount and
    /// OldAmendAmount are decimal, so mixing them needs casts. AmendMinusValue, AmendPlusValue and
    /// AmendTotalValue are separate stored values, and no relation between them is enforced here.
    /// </summary>
    public class SPPOAmend
    {
        public int AmendId { get; set; }
        public string VendorCode { get; set; }
        public string CCCode { get; set; }
        public string DCACode { get; set; }
        public string SPPONo { get; set; }
        public string AmendDate { get; set; }
        public double POValue { get; set; }
        public double POBalance { get; set; }
        public string PODate { get; set; }
        public double AmendMinusValue { get; set; }
        public double AmendPlusValue { get; set; }
        public double AmendTotalValue { get; set; }
        public double SubstractAmount { get; set; }
        public double AmendAmount { get; set; }
        public string Terms { get; set; }
        public int RoleId { get; set; }
        public string Action { get; set; }
        public string CreatedBy { get; set; }
        public string OldItemIds { get; set; }
        public string OldItemDescs { get; set; }
        public string OldItemUnits { get; set; }
        public string OldItemQtys { get; set; }
        public string OldItemRates { get; set; }
        public string OldItemClientRates { get; set; }
        public string OldItemPWRRate { get; set; }
        public string OldItemAmounts { get; set; }
        public string OldItemAmendTypes { get; set; }
        public string NewItemDescriptions { get; set; }
        public string NewItemUnits { get; set; }
        public string NewItemQtys { get; set; }
        public string NewItemRates { get; set; }
        public string NewItemClientRates { get; set; }
        public string NewItemPWRRate { get; set; }
        public string NewItemAmounts { get; set; }
        public string ApprovedUser { get; set; }
        public string Status { get; set; }
        public int MOID { get; set; }
        public string VendorName { get; set; }
        public List<SPPOAmendItems> ItemDescList { get; set; }
        public List<Vendor> VendorsList { get; set; }
        public List<CostCenter> CCList { get; set; }
        public List<PONumbers> POList { get; set; }
        public List<ItemTerms> TermsList { get; set; }
        public List<ApprovedUserDetails> ApprUserList { get; set; }
        public List<AmendItemTerms> AmendTermsList { get; set; }
        public double TotalPOValue { get; set; }
        public double OldPOValue { get; set; }
        public double ItemSubTotal { get; set; }
        public string ApprovalNote { get; set; }
        public double OldBalance { get; set; }
        public string OldTerms { get; set; }
        public string NewItemIds { get; set; }
        public decimal OldReturnAmount { get; set; }
        public decimal OldAmendAmount { get; set; }
    }

    public class PONumbers
    {
        public string SPPONo { get; set; }
        public string SPPONoDesc { get; set; }
    }

    public class ApprovedUserDetails
    {
        public string Rolename { get; set; }
        public string Empname { get; set; }
    }

    /// <summary>
    /// CurrentQuantity is a string and AmendQuantity a decimal, so comparing or adding them needs a
    /// parse. Rate and Amount are double, so using them with AmendQuantity needs a cast.
    /// </summary>
    public class SPPOAmendItems
    {
        public int SPPOItemId { get; set; }
        public string SPPONo { get; set; }
        public string Description { get; set; }
        public string Unit { get; set; }
        public string CurrentQuantity { get; set; }
        public decimal AmendQuantity { get; set; }
        public double ClientRate { get; set; }
        public double PRWRate { get; set; }
        public double Rate { get; set; }
        public string Type { get; set; }
        public double Amount { get; set; }
        public int POId { get; set; }
        public string POType { get; set; }
        public string ItemStatus { get; set; }
    }

    public class AmendItemTerms
    {
        public string Term { get; set; }
        public string Type { get; set; }
    }

    /// <summary>
    /// Taxes, other charges and deductions each appear twice. They come once as packed strings
    /// (Taxtypes through Deductionamounts) and once as TaxList, OtherChargeList and DeductionList
    /// rows, whose Amount is decimal for taxes and double for the other two. TaxTotal, ChargesTotal
    /// and DeductionTotal are stored decimals, not sums computed here.
    /// </summary>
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
        public decimal SPPOBasicValue { get; set; }
        public decimal InvoiceValue { get; set; }
        public decimal NetAmount { get; set; }
        public decimal Retention { get; set; }
        public decimal Hold { get; set; }
        public string Description { get; set; }
        public decimal Advance { get; set; }
        public List<Vendor> VendorsList { get; set; }
        public List<PONumbers> POList { get; set; }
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
        /// Each GST head is a string code paired with a decimal amount. Statecheck is a bool
        /// defaulting to false and TaxApplicable is a string, with no link between them kept here.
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

    /// <summary>
    /// MOID is a string here, unlike the int MOID on most classes above, so copying needs int.Parse
    /// or ToString. Validfrom and Validupto are strings, so comparing them compares text unless
    /// parsed.
    /// </summary>
    public class EmployeeAssetAllocation
    {
        public string SearchItem { get; set; }
        public string Employeeid { get; set; }
        public string Validfrom { get; set; }
        public string Validupto { get; set; }
        public string AllocationRemarks { get; set; }
        public string DeAllocationRemarks { get; set; }
        public List<Employees> EmployeeList { get; set; }
        public string EmpRefno { get; set; }
        public string EmpCCCode { get; set; }
        public string ItemCode { get; set; }
        public string ItemName { get; set; }
        public string Specification { get; set; }
        public string Units { get; set; }
        public string Rid { get; set; }
        public string Createdby { get; set; }
        public string RoleID { get; set; }
        public string Empname { get; set; }
        public string AllocationRefno { get; set; }
        public string DeAllocationRefno { get; set; }
        public string AllocationStatus { get; set; }
        public string DeAllocationStatus { get; set; }
        public string MOID { get; set; }
        public string Appstatus { get; set; }
        public string Remarks { get; set; }
        public string Allocationtype { get; set; }
        public List<AllocationType> AllocationList { get; set; }
    }

    public class Employees
    {
        public string Employeeid { get; set; }
        public string EmployeeName { get; set; }
    }

    public class AllocationType
    {
        public string Selectionid { get; set; }
        public string SelectionValue { get; set; }
    }

    /// <summary>
    /// The three rates are strings, so rate arithmetic must parse them first. HSNCategory is also
    /// the element class of HsnCategoryList; inside HSN the bare name in an expression means this
    /// string.
    /// </summary>
    public class HSN
    {
        public string TransactionType { get; set; }
        public string Category { get; set; }
        public string HSNCategory { get; set; }
        public string HSNCode { get; set; }
        public string Cgstrate { get; set; }
        public string Sgstrate { get; set; }
        public string Igstrate { get; set; }
        public string Remarks { get; set; }
        public string Type { get; set; }
        public string RoleID { get; set; }
        public int MOID { get; set; }
        public string Createdby { get; set; }
        public string Rowid { get; set; }
        public string Status { get; set; }
        public string CodeType { get; set; }
        public string Appstatus { get; set; }
        public string ReturnRemarks { get; set; }
        public List<HSNUpdType> UPTypeList { get; set; }
        public List<HSNCategory> HsnCategoryList { get; set; }
        public List<HSNTypeCategory> HsnTypeCategoryList { get; set; }
        public List<HSNcodes> HSNCodeList { get; set; }
    }

    public class HSNUpdType
    {
        public string Typeid { get; set; }
        public string TypeValue { get; set; }
    }

    public class HSNCategory
    {
        public string CategoryId { get; set; }
        public string CategoryValue { get; set; }
    }

    public class HSNTypeCategory
    {
        public string Typecategoryid { get; set; }
        public string Typecategoryvalue { get; set; }
    }

    public class HSNcodes
    {
        public string hsnid { get; set; }
        public string hsnvalue { get; set; }
    }

    /// <summary>
    /// Deposit, WithDraw and Balance are strings, so a running balance needs each value parsed
    /// first, and decimal.Parse throws on null or empty text.
    /// </summary>
    public class BankStatement
    {
        public string Bankname { get; set; }
        public List<Banks> BankList { get; set; }
        public string ReportSearchby { get; set; }
        public List<ReportSearchOption> SearchOptionlist { get; set; }
        public string FromDate { get; set; }
        public string ToDate { get; set; }
        public string Date { get; set; }
        public string TranNo { get; set; }
        public string CCCode { get; set; }
        public string DCACode { get; set; }
        public string No { get; set; }
        public string Deposit { get; set; }
        public string WithDraw { get; set; }
        public string Balance { get; set; }
        public string Name { get; set; }
    }

    public class Banks
    {
        public string Bankid { get; set; }
        public string BankVal { get; set; }
    }

    /// <summary>
    /// Amount and all three dates are strings. CashVoucherCCList holds CVCCCodes, whose CCid/CCVal
    /// spelling differs in case from the CCID/CCVAL classes above, so code matching members by
    /// exact name treats them as different.
    /// </summary>
    public class CashVoucher
    {
        public string CCCode { get; set; }
        public string FromDate { get; set; }
        public string ToDate { get; set; }
        public string VoucherCode { get; set; }
        public string VoucherDate { get; set; }
        public string VoucherPaidDate { get; set; }
        public string Remarks { get; set; }
        public string FromCC { get; set; }
        public string ToCC { get; set; }
        public string Amount { get; set; }
        public string Status { get; set; }
        public List<CVCCCodes> CashVoucherCCList { get; set; }
        public string Rid { get; set; }
    }

    public class CVCCCodes
    {
        public string CCid { get; set; }
        public string CCVal { get; set; }
    }

    /// <summary>
    /// Qty and AvailableQty are strings, so comparing an issued quantity with what is available
    /// compares text unless both are parsed: "9" orders after "10". MOID, RoleID and Rid are
    /// strings as well.
    /// </summary>
    public class DailyIssue
    {
        public string FromCC { get; set; }
        public string ItemCategoryCode { get; set; }
        public string SelectionType { get; set; }
        public string SearchItem { get; set; }
        public string Date { get; set; }
        public string Remarks { get; set; }
        public string CCCode { get; set; }
        public string ItemCode { get; set; }
        public string ItemName { get; set; }
        public string Specification { get; set; }
        public string DcaCode { get; set; }
        public string SubDCAcode { get; set; }
        public string Basic { get; set; }
        public string Units { get; set; }
        public string Qty { get; set; }
        public string AvailableQty { get; set; }
        public List<DailyIssueCC> DailyFromCCList { get; set; }
        public List<ItemCategoryTypeIndent> DailyItemCategoryList { get; set; }
        public List<ItemSelectionType> DailyItemSelectionTypeList { get; set; }
        public string Rid { get; set; }
        public string RoleID { get; set; }
        public string Createdby { get; set; }
        public string Tranno { get; set; }
        public string MOID { get; set; }
        public string Status { get; set; }
    }

    public class DailyIssueCC
    {
        public string CCID { get; set; }
        public string CCVAL { get; set; }
    }

    /// <summary>
    /// Every amount, including the client, vendor and government GST figures, Total and
    /// PenalInterest, is a string. GSTno is a string property while GSTList holds GSTNo objects,
    /// names that differ only in case.
    /// </summary>
    public class GSTReport
    {
        public string FromDate { get; set; }
        public string ToDate { get; set; }
        public string GSTno { get; set; }
        public string Searchby { get; set; }
        public string Invoice_date { get; set; }
        public string Modifieddate { get; set; }
        public string ClientInvoiceNo { get; set; }
        public string ClientName { get; set; }
        public string ClientGST { get; set; }
        public string ClientBasic { get; set; }
        public string ClientIGST { get; set; }
        public string ClientCGST { get; set; }
        public string ClientSGST { get; set; }
        public string VendorInvoiceNo { get; set; }
        public string VendorName { get; set; }
        public string VendorGSTNo { get; set; }
        public string VendorBasicValue { get; set; }
        public string VendorIGST { get; set; }
        public string VendorCGST { get; set; }
        public string VendorSGST { get; set; }
        public string GovtIGST { get; set; }
        public string GovtCGST { get; set; }
        public string GovtSGST { get; set; }
        public string Total { get; set; }
        public string PenalInterest { get; set; }
        public List<GSTNo> GSTList { get; set; }
        public List<GSTType> GSTtypeList { get; set; }
    }

    public class GSTNo
    {
        public string GSTID { get; set; }
        public string GSTText { get; set; }
    }

    public class GSTType
    {
        public string GSTTypeID { get; set; }
        public string GSTTypeText { get; set; }
    }

    /// <summary>
    /// ExchangeData pairs itemcode with a decimal Amount, while ExchangeITems pairs itemcode with a
    /// description string. They are separate types, so a list of one can't stand in for the other.
    /// </summary>
    public class ExchangeData
    {
        public string itemcode { get; set; }
        public decimal Amount { get; set; }
    }
}
