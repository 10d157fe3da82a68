/*
 * Holds balance sheet and profit-and-loss data: flat BalanceSheetDetails rows,
 * BalanceSheetTreeData nodes that nest through children, and period filters kept as strings.
 * BLDataPrice carries two nullable doubles, so an amount can be absent rather than zero. None of
 * the types compute anything, so totals and trees are built by whoever fills them.
 */
using System.Collections.Generic;

namespace EltaLin.BusinessLayer.DomainEntities.ReportsDomainEntities
{
    public class BalanceSheet
    {       
        public List<BalanceSheetDetails> LiabilityList { get; set; }
        public List<BalanceSheetDetails> AssetsList { get; set; }
        public List<BalanceSheetTreeData> LiabilityTreeData { get; set; }
        public List<BalanceSheetTreeData> AssetsTreeData { get; set; }
        //-------------Profit and Loss--------------------
        public double TotalExpense { get; set; }
        public double TotalIncome { get; set; }
        /// <summary>
        /// Unlike the list properties, this is a field initialized to an empty list. Items can be
        /// added to it on a new BalanceSheet without a null check.
        /// </summary>
        public List<PLDirectExpenseTreeData> DirectExpTreeList = new List<PLDirectExpenseTreeData>();
        /// <summary>
        /// NetProfit and NetLoss are independent doubles, and nothing here keeps only one of them
        /// non-zero.
        /// </summary>
        public double NetProfit { get; set; }
        public double NetLoss { get; set; }
        public double FinalTotalLiabilityExpense { get; set; }
        public double FinalTotalAssetIncome { get; set; }
        public string PeriodEndDate { get; set; }
        //-------------Profit and Loss------------------- 
       
        public string FromDate { get; set; }
        public string ToDate { get; set; }
        public string FromYear { get; set; }
        public string ToYear { get; set; }

        public string Ledger { get; set; }
        public string Year { get; set; }
    }

    public class BalanceSheetDetails
    {
        public string ID { get; set; }
        public string GroupId { get; set; }
        public string GroupName { get; set; }
        public int SubGroupId { get; set; }
        public string SubGroupName { get; set; }
        public string ParentID { get; set; }
        public string NatureGroupId { get; set; }
        public int LedgerID { get; set; }
        public string LedgerName { get; set; }
        public double Value { get; set; }
        public string Grossprofitcalc { get; set; }
        public string Name { get; set; }
    }

    public class BalanceSheetTreeData
    {
        public dataPrice data { get; set; }
        /// <summary>
        /// Each node holds a list of its own type, so the tree can nest to any depth. A node whose
        /// children was never set has null there, not an empty list.
        /// </summary>
        public virtual List<BalanceSheetTreeData> children { get; set; }
        public string text { get; set; }
        public int ParentId { get; set; }
        public int Id { get; set; }
        public string ntype { get; set; }
        public int LedgerID { get; set; }
    }

    public class BLDataPrice
    {
        public double? Price { get; set; }
        public double? ChildPrice { get; set; }
    }
}
