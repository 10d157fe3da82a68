/*
 * Groups the fields of an item transfer between the FromCC and ToCC cost center codes: the item,
 * its issue and available quantities, the Csk and Dep-named amounts, and lookup lists. FromCC,
 * ToCC and NoofDays are id/value string pairs used as element types of those lists.
 */
using System.Collections.Generic;

namespace EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities
{
    public class ItemsTransfer
    {
        /// <summary>
        /// The string property FromCC and List&lt;FromCC&gt; below share one name; C# looks up only
        /// types inside a type argument, so the list still refers to the FromCC class.
        /// </summary>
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
        /// Days is an int and reads 0 when unset, while the NoofDaysList entries carry their ids
        /// and values as strings.
        /// </summary>
        public int Days { get; set; }
        public string StockType { get; set; }
        public string Createdby { get; set; }
        public string Refno { get; set; }
        public string Status { get; set; }
        /// <summary>
        /// MOID is a string here, while Indent and ItemCodeCreation declare it as int, so copying
        /// it between them needs a conversion.
        /// </summary>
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
        /// BasicAmount is the only decimal here; Basic, Amount, EffAmount, SumbeforeDep and
        /// SumAfterDep are strings and are not derived from it.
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
}
