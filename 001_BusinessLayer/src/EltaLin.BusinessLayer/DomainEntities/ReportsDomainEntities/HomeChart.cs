/*
 * Carries chart data for a CCCode selection. CheckAccess starts false, and the two ChartCostCenter
 * lists pair a code and name with a double BudgetValue.
 */
using System.Collections.Generic;

namespace EltaLin.BusinessLayer.DomainEntities.ReportsDomainEntities
{
    public class HomeChartData
    {
        public bool CheckAccess = false;
        public string CCCode { get; set; }
        public List<CostCenter> lstCostCenter { get; set; }
        public List<ChartCostCenter> ChartCostCenter1 { get; set; }
        public List<ChartCostCenter> ChartCostCenter2 { get; set; }
        /// <summary>
        /// Both chart data lists are public fields created empty, so items can be added at once
        /// without a null check, unlike the property lists, which start null.
        /// </summary>
        public List<object> PerfomingchartData = new List<object>();
        public List<object> NonPerfomingchartData = new List<object>();
    }
    public class ChartCostCenter
    {
        public string CCCode { get; set; }
        public string CC_Name { get; set; }
        public double BudgetValue { get; set; }
    }
}
