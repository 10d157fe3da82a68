/*
 * Carries supplier purchase order data: header fields (vendor, dates, addresses, cost centre),
 * lists of choices, per-item rows in POQuantityData and approval fields. The class has no
 * behaviour, and its lists and strings start null. Item values travel in two ways: typed rows in
 * PODataList, and single strings such as Indentlistids, POQtys, Itemcodes and the price strings.
 * The format of those strings is set by whoever writes and reads them.
 */
using System;
using System.Collections.Generic;

namespace EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities
{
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
        /// This field and the plural-named strings after it are single strings, not lists. If they
        /// are read side by side, each must keep the same item order so that the nth value of one
        /// matches the nth value of another.
        /// </summary>
        public string Indentlistids { get; set; }
        /// <summary>
        /// ExtraPOAmt, the two price totals and IndentTotal are decimals that default to 0. This
        /// class does not compute them from the item rows.
        /// </summary>
        public decimal ExtraPOAmt { get; set; }
        public string Indent { get; set; }
        /// <summary>
        /// Issinglemrr is a byte rather than a bool, so it can hold any value from 0 to 255 and is
        /// read as a number, not as true or false.
        /// </summary>
        public byte Issinglemrr { get; set; }
        public string Remarks { get; set; }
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
        /// <summary>
        /// Id is an int that defaults to 0 when unset.
        /// </summary>
        public int Id { get; set; }
        public List<CostCenter> CCList { get; set; }
        /// <summary>
        /// FromDate and ToDate are strings, so any range check must parse them first.
        /// </summary>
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

    /// <summary>
    /// Both flags default to false, so a new instance reports that neither quantity nor PO exists
    /// until a caller sets them.
    /// </summary>
    public class CheckPOType
    {
        public bool QtyExist { get; set; }

        public bool POExist { get; set; }
    }

    /// <summary>
    /// Quantities and prices here are decimals, unlike the string fields on SupplierPO, so rows can
    /// be summed directly. Amount holds whatever the caller stores; nothing ties it to quantity
    /// times price.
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

    /// <summary>
    /// A plain option/description pair. The chosen value is kept separately as a string on
    /// SupplierPO.
    /// </summary>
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
}
