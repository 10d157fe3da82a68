/*
 * Holds a profit and loss statement split into direct and indirect expense and income. Each group
 * appears both as a flat ProfitAndLossDetails list and as a TreeData hierarchy. Double totals
 * cover expense, income, gross and net profit and loss, and the final group totals. ReportYears
 * pairs a Year with its FnyearsList options.
 */
using System;
using System.Collections.Generic;

namespace EltaLin.BusinessLayer.DomainEntities.ReportsDomainEntities
{
    public class ProfitAndLoss
    {
        public List<ProfitAndLossDetails> DirectExpenseList { get; set; }
        public List<ProfitAndLossDetails> DirectIncomeList { get; set; }
        public List<ProfitAndLossDetails> InDirectExpenseList { get; set; }
        public List<ProfitAndLossDetails> InDirectIncomeList { get; set; }
        public List<TreeData> DirectExpenseTreeData { get; set; }
        public List<TreeData> DirectIncomeTreeData { get; set; }
        public List<TreeData> InDirectExpenseTreeData { get; set; }
        public List<TreeData> InDirectIncomeTreeData { get; set; }


        public double TotalExpense { get; set; }
        public double TotalIncome { get; set; }
        public double TotalNetExpnse { get; set; }
        public double TotalNetIncome { get; set; }
        public double GrossProfit { get; set; }
        public double GrossLoss { get; set; }
        public double NetProfit { get; set; }
        public double NetLoss { get; set; }

        public double FinalTotalDirectExpense { get; set; }
        public double FinalTotalDirectIncome { get; set; }

        public double FinalTotalInDirectExpense { get; set; }
        public double FinalTotalInDirectIncome { get; set; }
        public String PeriodEndDate { get; set; }

        /// <summary>
        /// DirectExpTreeList is a public field created empty, so nodes can be added without
        /// creating it first. Every other list on this class starts null until assigned.
        /// </summary>
        public List<PLDirectExpenseTreeData> DirectExpTreeList = new List<PLDirectExpenseTreeData>();
            
    }
    public class ReportYears
    {
        public string Year { get; set; }
        public List<Years> FnyearsList { get; set; }
    }
    
}
