/*
 * Declares AssignDCABudget, a budget header that carries a list of DCABudgetDetails lines, a list
 * of CCDetails and a list of years. The file also declares UpdateDCABudget, a flat set of
 * U-prefixed values. None of these classes computes or validates anything: balances, consumed
 * amounts and old amounts are stored as set, and every list is null until assigned. Booleans
 * default to false and numeric fields to 0 when not set.
 */
using System;
using System.Collections.Generic;

namespace EltaLin.BusinessLayer.DomainEntities
{

    public class AssignDCABudget
    {
        public Int32 CCBudgetId { get; set; }
        public String CCCode { get; set; }
        public String FYyear { get; set; }
        public decimal CCBudgetBalance { get; set; }
        public decimal CCBudget { get; set; }
        public String CCType { get; set; }
        public int CCTypeId { get; set; }
        public String Remarks { get; set; }
        /// <summary>
        /// The property has the same name as its element type; inside the type argument that name
        /// refers to the DCABudgetDetails class, so the declaration compiles.
        /// </summary>
        public List<DCABudgetDetails> DCABudgetDetails { get; set; }
        public List<CCDetails> budgerCClist { get; set; }
        public List<CC_FinancialYear> budgetYear { get; set; }
        public int RoleId { get; set; }
    }

    public class DCABudgetDetails
    {
        public Int32 DCABudgetId { get; set; }
        public String DCACode { get; set; }
        public String CCCode { get; set; }
        public decimal DCABudgetValue { get; set; }
        public decimal DCABudgetBalance { get; set; }
        public decimal MinimumBalance { get; set; }
        public String DCABudgetCreationdate { get; set; }
        /// <summary>
        /// Status is an Int32 here, while every other record in these files that has a Status
        /// stores it as a string.
        /// </summary>
        public Int32 Status { get; set; }
        public String Remarks { get; set; }
        public String CreatedBy { get; set; }
        public DateTime CreatedDate { get; set; }
        public String ModifiedBy { get; set; }
        public DateTime ModifiedDate { get; set; }
        public string DCAName { get; set; }
        public string FYyear { get; set; }
        public String cc_Type { get; set; }
        public int cc_ID { get; set; }
        public String ApprovalNote { get; set; }
        public String Action { get; set; }
        public decimal OldBudgetAmount { get; set; }
        /// <summary>
        /// DcaAmounts and Budgetidlist are single strings, not collections, and sit beside the
        /// decimal amount fields.
        /// </summary>
        public string DcaAmounts { get; set; }
        public string CCName { get; set; }
        public int RoleId { get; set; }
        public string Budgetidlist { get; set; }
        public int MOID { get; set; }
        public String AmendStatus { get; set; }
        public decimal ConsumedBudget { get; set; }
        public decimal Depvalue { get; set; }
        public decimal NewAccumulatedInterst { get; set; }
        public string Subtype { get; set; }
        public int CCtypeId { get; set; }
        public bool isCCExist { get; set; }
        public bool isDCaExist { get; set; }
    }

    public class UpdateDCABudget
    {
        public string UDCACode { get; set; }
        public string UCCCode { get; set; }
        public string UDcaAmounts { get; set; }
        public string UFYyear { get; set; }
        public string UAction { get; set; }
        public decimal UOldBudgetAmount { get; set; }
        public string UCreatedBy { get; set; }
        public string URemarks { get; set; }
        public int RoleId { get; set; }
    }
}
