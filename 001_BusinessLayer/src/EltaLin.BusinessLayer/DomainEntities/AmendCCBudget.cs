/*
 * Declares AmendDCABudget, an amendment record that keeps decimal amounts next to string copies of
 * them. The file also declares AmendID, a one-field wrapper used as its list element, and
 * AmendDCABudgetGrid, an all-string row. None of these classes computes anything: balances, old
 * and new amounts and totals are stored exactly as set.
 */
using System;
using System.Collections.Generic;

namespace EltaLin.BusinessLayer.DomainEntities
{
    public class AmendDCABudget
    {
        public Int32 DCABudgetAmendmentId { get; set; }
        public String CCCode { get; set; }
        public String DCACode { get; set; }
        public decimal AmendedValue { get; set; }
        public String AmendmentType { get; set; }
        /// <summary>
        /// AmendmentDate is a DateTime while AmdDate below is a string, and nothing keeps the two
        /// in step.
        /// </summary>
        public DateTime AmendmentDate { get; set; }
        public String FYYear { get; set; }
        public String Status { get; set; }
        public String CreatedBy { get; set; }
        public DateTime CreatedDate { get; set; }
        public String ModifiedBy { get; set; }
        public DateTime ModifiedDate { get; set; }
        public Int32 DCABudgetId { get; set; }
        public Int32 CCBudgetId { get; set; }
        public decimal CCBalance { get; set; }
        public decimal DCABudget { get; set; }
        public decimal DCABudgetBalance { get; set; }
        public String AType { get; set; }
        /// <summary>
        /// AmendIDs holds the ids as one string and AmendIDList holds them as AmendID objects; the
        /// two are independent, so either can be set without the other.
        /// </summary>
        public String AmendIDs { get; set; }
        public String cc_Type { get; set; }
        public String ApprovalNote { get; set; }
        public String DCAName { get; set; }
        public String Action { get; set; }
        public Int32 RoleId { get; set; }
        public decimal CCBudget { get; set; }
        public List<AmendID> AmendIDList { get; set; }
        public decimal OldAmount { get; set; }
        public Int32 MOID { get; set; }
        public Int32 PendingTransactionId { get; set; }
        public string SubType { get; set; }
        public List<Years> FnyearsList { get; set; }
        public List<CCTypes> CCTypesList { get; set; }
        public List<CC_SubTypes> SubTypesList { get; set; }
        public String CCName { get; set; }
        public String AmdDate { get; set; }
        /// <summary>
        /// Addition, subtraction and total are all strings, so nothing here checks that
        /// TotalAmdValue agrees with the other two.
        /// </summary>
        public String DcaAddition { get; set; }
        public String DcaSubstraction { get; set; }
        public string TotalAmdValue { get; set; }
    }

    public class AmendID
    {
        public Int32 Amendid { get; set; }
    }

    public class AmendDCABudgetGrid
    {
        public String ADCA { get; set; }
        public String ADCAName { get; set; }
        public String AAddition { get; set; }
        public String ASubstraction { get; set; }

    }
}
