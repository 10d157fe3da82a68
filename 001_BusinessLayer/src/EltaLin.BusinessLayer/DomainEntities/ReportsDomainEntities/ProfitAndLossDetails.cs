/*
 * Defines the rows and tree nodes of the profit and loss report. ProfitAndLossDetails is one
 * group, sub-group or ledger line with a double Value. PLDirectExpenseTreeData and TreeData nest
 * through Children/children and point to a parent through ParentId. dataPrice holds the nullable
 * Price and ChildPrice of a TreeData node.
 */
using System;
using System.Collections.Generic;

namespace EltaLin.BusinessLayer.DomainEntities.ReportsDomainEntities
{
    public class ProfitAndLossDetails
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

    public class PLDirectExpenseTreeData
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int ParentId { get; set; }
        public double Amount { get; set; }
        public int level { get; set; }
        public virtual List<PLDirectExpenseTreeData> Children { get; set; }
    }
    public class TreeData
    {
        public dataPrice data { get; set; }
        public virtual List<TreeData> children { get; set; }
        public String text { get; set; }
        public int ParentId { get; set; }
        public int Id { get; set; }
        public string ntype { get; set; }
        public int LedgerID { get; set; }
    }
    public class dataPrice
    {
        /// <summary>
        /// Price and ChildPrice are nullable, so a node can carry no amount at all, which reads
        /// differently from an amount of 0.
        /// </summary>
        public double? Price { get; set; }
        public double? ChildPrice { get; set; }
    }
}
