/*
 * Holds one stock row as strings, including the numeric-looking Basic, Qty and TotalValue, which
 * must be parsed before arithmetic. It also holds option lists for cost centres and item
 * categories, both null until set. StockCostCenters and ItemCategoryTypeStock are plain id/value
 * pairs. They are distinct types even where other reports declare the same shape, so values are
 * copied across rather than cast.
 */
using System.Collections.Generic;

namespace EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities
{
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
}
