/*
 * Carries indent data: one Indent object holds the fields of a single indent line alongside lookup
 * lists, whose element types are the small id/value classes below. Every member is an
 * auto-property with no logic, so nothing is validated, converted or defaulted here. Strings and
 * lists start null, and int properties start at 0 until a caller sets them.
 */
using System.Collections.Generic;

namespace EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities
{
    /// <summary>
    /// Prices, quantities, amounts and stock figures are all strings, so any arithmetic needs
    /// parsing by the caller, and an empty or null value is not turned into zero here.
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
        /// <summary>
        /// IndentListIds, Quantitys and Amounts are single strings beside the singular
        /// IndentListId, Quantity and Amount, and nothing in this class keeps the two forms in
        /// step.
        /// </summary>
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
        /// <summary>
        /// The three level properties are int, unlike the string fields around them, so they read
        /// as 0 when never set.
        /// </summary>
        public int IndentPresentLevel { get; set; }
        public int IndentDefineLevel { get; set; }
        public int NewItemDefineLevel { get; set; }
        public string IndentTypeTxt { get; set; }
        public string IssuedQty { get; set; }
        public string AvailableQty { get; set; }
        public string IndentFlow { get; set; }
        public string Jsondata { get; set; }
        public string TItemCodes { get; set; }
        public string TCCCodes { get; set; }
        public string TQtys { get; set; }
        public string TransferFrom { get; set; }
        public string CCType { get; set; }
        public string PurchasedQty { get; set; }
        public string TotalQty { get; set; }
        public string SumIssuedQty { get; set; }
        /// <summary>
        /// These lists are null until assigned, so iterating one that was never set throws a
        /// NullReferenceException.
        /// </summary>
        public List<ItemCategoryTypeIndent> IndentItemCategoryList { get; set; }
        public List<ItemSelectionType> ItemSelectionTypeList { get; set; }
        public List<IndentDefineType> IndentDefineTypeList { get; set; }
        public List<CentralCC> CentralCCTypeList { get; set; }
        public List<IndentCostCenter> lstIndentCostCenterCSK { get; set; }
    }

    /// <summary>
    /// ItemCategoryTypeIndent, ItemSelectionType, IndentDefineType and CentralCC each pair a string
    /// id with a string value, yet they are distinct types and cannot be assigned to one another.
    /// </summary>
    public class ItemCategoryTypeIndent
    {
        public string Categoryid { get; set; }
        public string CategoryValue { get; set; }        
    }

    //item Selection
    public class ItemSelectionType
    {
        public string Selectionid { get; set; }
        public string SelectionValue { get; set; }
    }

    //IndentDefine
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
}
