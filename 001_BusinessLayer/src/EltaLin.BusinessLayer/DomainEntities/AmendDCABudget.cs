/*
 * Declares AmendCCBudget, a property bag for a budget amendment that keeps the old and new budget
 * and balance figures side by side as decimals. No member computes NewBudget from OldBudget and
 * AmendedValue: for example, OldBudget 500 with AmendedValue 100 leaves NewBudget at 0 until a
 * caller sets it.
 */
using System;
using System.Collections.Generic;

namespace EltaLin.BusinessLayer.DomainEntities
{
    public class AmendCCBudget
    {
        public Int32 CCBudgetAmendmentid { get; set; }
        public String CCCode { get; set; }
        public String CCName { get; set; }
        public decimal AmendedValue { get; set; }
        public String AmendmentType { get; set; }
        public DateTime AmendmentDate { get; set; }
        public String FYYear { get; set; }
        public String Status { get; set; }
        public String CreatedBy { get; set; }
        public DateTime CreatedDate { get; set; }
        public String ModifiedBy { get; set; }
        public DateTime ModifiedDate { get; set; }
        public String ApprovalNote { get; set; }
        public Int32 BudgetId { get; set; }
        public decimal NewBudget { get; set; }
        public decimal NewBudgetBalance { get; set; }
        public decimal OldBudget { get; set; }
        public decimal OldBudgetBalance { get; set; }
        public String VerificationType { get; set; }
        public Int32 RoleId { get; set; }
        public String CCType { get; set; }
        /// <summary>
        /// OldmendedValue is stored next to AmendedValue rather than derived from it.
        /// </summary>
        public decimal OldmendedValue { get; set; }
        public Int32 MOID { get; set; }
        public int UID { get; set; }
        public String SubType { get; set; }
        public List<Years> FnyearsList { get; set; }
        public List<CCTypes> CCTypesList { get; set; }
        public List<CC_SubTypes> SubTypesList { get; set; }


    }
}
