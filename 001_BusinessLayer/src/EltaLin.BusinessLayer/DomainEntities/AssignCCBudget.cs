/*
 * Declares AssignCCBudget, a settable record that holds one budget's amount, year and cost-centre
 * selection together with the lists used to choose them. The lists are not created here and stay
 * null until assigned, and Amount is a decimal with no range check.
 */
using System;
using System.Collections.Generic;

namespace EltaLin.BusinessLayer.DomainEntities
{
    public class AssignCCBudget
    {
        public Int32 Budgetid { get; set; }
        public Int32 CCTypeID { get; set; }
        public String CCType { get; set; }
        public String SubType { get; set; }
        public String CostCenter { get; set; }
        public String Year { get; set; }
        public String Remarks { get; set; }
        public Decimal Amount { get; set; }
        public String Createdby { get; set; }
        public String Action { get; set; }
        public String Status { get; set; }
        public String ApprovalNote { get; set; }
        public Int32 RoleId { get; set; }
        public Int32 CC_Id { get; set; }
        public String CC_Name { get; set; }
        /// <summary>
        /// BudgetCreationDate is a DateTime and ReturnCreatedate is a string, and each is set on
        /// its own.
        /// </summary>
        public DateTime BudgetCreationDate { get; set; }
        public List<CCTypes> CCTypeNameList { get; set; }
        public List<CC_SubTypes> SubTypeNameList { get; set; }
        public List<CostCenter> CostCenterNameList { get; set; }
        public List<CC_FinancialYear> YearNameList { get; set; }
        public Int32 MOID { get; set; }
        public int UID { get; set; }
        public String ReturnCreatedate { get; set; }

    }
}
