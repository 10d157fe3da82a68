/*
 * Describes an item stock report row with cost center, item code, name, specification, DCA and sub
 * DCA. Basic, Qty and TotalValue are held as strings, and two lists of id/value pairs are
 * attached.
 */
using System.Collections.Generic;

namespace EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities
{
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
        /// <summary>
        /// TotalValue is its own string, so nothing here computes it from Basic and Qty.
        /// </summary>
        public string TotalValue { get; set; }
        /// <summary>
        /// Both lists are null until assigned.
        /// </summary>
        public List<ItemCodeCategoryTypeStock> ItemCategoryListCCStock { get; set; }
        public List<ItemStockCostCenters> CCStockList { get; set; }
    }

    public class ItemStockCostCenters
    {
        public string CCID { get; set; }
        public string CCVAL { get; set; }
    }

    //Categoryitemstock

    public class ItemCodeCategoryTypeStock
    {
        public string Categoryid { get; set; }
        public string CategoryValue { get; set; }
    }
}
