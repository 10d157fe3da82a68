/*
 * Plain data holders for purchase screens: paying tax deducted from vendor invoices, with its
 * search filters, choice lists, payment details and approval trail, and viewing indents raised by
 * cost centers. There is no behavior. Amounts mix strings and decimals, and several per-invoice
 * values travel as single strings whose layout is set by the code that fills them.
 */
using EltaLin.BusinessLayer.DomainEntities.HRDomainEntities;
using System;
using System.Collections.Generic;

namespace EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities
{
    /// <summary>
    /// One type serves three uses: the search filters, the payment entry, and each per-invoice
    /// deduction row.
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


        /// <summary>
        /// Ids, Amounts, Inovicenos and InoviceDates are separate strings. Keeping their entries
        /// aligned across all four is left to the code that builds and reads them.
        /// </summary>
        public string Ids { get; set; }
        public string Amounts { get; set; }
        public string Inovicenos { get; set; }
        public string InoviceDates { get; set; }
        public int RoleId { get; set; }
        public string TransactionRefNo { get; set; }
        public string CCName { get; set; }
        public string DCACode { get; set; }
        /// <summary>
        /// The deduction figures are decimals, while TransactionAmount is a string, so comparing or
        /// summing them needs a conversion.
        /// </summary>
        public decimal DeductionAmount { get; set; }
        public decimal DeductionBalance { get; set; }
        public decimal InvBasicValue { get; set; }
        public string InoviceMakingDates { get; set; }
        public string Action { get; set; }
        /// <summary>
        /// TDSPayData holds VendorTDSPayment objects, so these types can nest inside each other.
        /// The classes set no depth limit.
        /// </summary>
        public TDSPayData tDSPay { get; set; }
        public List<ApprovedData> ApprovalDatalst { get; set; }
        public string TransactionStatus { get; set; }
        public int MOID { get; set; }

    }
    public class TDSPayData
    {
        /// <summary>
        /// TransactionData holds the payment header, and TaxDeductionData holds the invoice rows,
        /// both of the same type.
        /// </summary>
        public VendorTDSPayment TransactionData { get; set; }
        public List<VendorTDSPayment> TaxDeductionData { get; set; }

    }
    public class ApprovedData
    {
        public string Rolename { get; set; }
        public string Empname { get; set; }
        public string Remarks { get; set; }
    }

    /// <summary>
    /// Every quantity and value on an indent row is a string, so totals or comparisons require
    /// parsing first.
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
    /// <summary>
    /// Holds a cost center id and value pair. It is a separate type from the CostCenter class used
    /// by the HR classes.
    /// </summary>
    public class CostCenters
    {
        public string CCID { get; set; }
        public string CCVAL { get; set; }
    }

}
