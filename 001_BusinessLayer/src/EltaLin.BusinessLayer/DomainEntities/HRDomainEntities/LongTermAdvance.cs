/*
 * Carries an employee advance request through approval, payment and closing as plain data. Amounts
 * and balances are decimals and installment counts are ints, while every date and status is text
 * for callers to interpret. Nested objects bring along rule check results, the advance rule's
 * accounting codes, approval history and monthly credits and debits. All of them stay null until a
 * caller assigns them.
 */
using System;
using AutoMapper;
using System.Collections.Generic;

namespace EltaLin.BusinessLayer.DomainEntities.HRDomainEntities
{
    public class LongTermAdvance
    {
        public string EmployeeID { get; set; }

        public string EmployeName { get; set; }

        public decimal LTAAmount { get; set; }

        /// <summary>
        /// Sits beside LTAAmount; nothing here recomputes the balance or NoOfBalanceInstallments
        /// from repayments, so whoever records one must update both.
        /// </summary>
        public decimal LTABalance { get; set; }

        public string RequestedDate { get; set; }

        public int NoOfInstallments { get; set; }

        public int NoOfBalanceInstallments { get; set; }

        public string EmpRemarks { get; set; }

        public string ReportingMgrRemarks { get; set; }

        public string TransactionRefNo { get; set; }

        public string PaymentRequestDate { get; set; }

        public string DisbursementDate { get; set; }

        public List<InstallMents> NoofInstallMentslst { get; set; }

        public string Createdby { get; set; }

        public int RoleID { get; set; }

        public int MOID { get; set; }

        public string ApprovalNote { get; set; }

        public LTARequestedEmployees ltaempData { get; set; }

        public int LTAId { get; set; }

        public string ReportToMgrStatus { get; set; }

        public string RequestStatus { get; set; }

        public string Action { get; set; }

        /// <summary>
        /// Rule check outcomes as text, one member per check.
        /// </summary>
        public EmpLTARuleStatus EmpLTARuleData { get; set; }

        public List<ApprovedFlow> ApprovedFlowData { get; set; }

        /// <summary>
        /// Its CCCode, LTADCA and LTASubDCA repeat members of LongTermAdvance itself, and nothing
        /// ties the two copies together.
        /// </summary>
        public AdvanceRuleForLTA AdvanceRuleForLTAData { get; set; }

        public  string CCCode { get; set; }

        public string LTADCA { get; set; }

        public string LTASubDCA { get; set; }

        public string CCName { get; set; }

        public string DCAName { get; set; }

        public string SubDCAName { get; set; }

        public List<EmployeeLTAMonthlyData> EmployeeLTAMonthlylst { get; set; }

        public string ReportFinalStatus { get; set; }

        public string LoanStatus { get; set; }

        public string ClosingDate { get; set; }

        public string ClosingRemarks { get; set; }

        public List<CostCenter> CClist { get; set; }

        public string AdvanceType { get; set; }

        public string PaymentType { get; set; }

        public List<AdvanceLoanType> AdvanceTypelist { get; set; }
    }
    public class InstallMents
    {
        public int NoofMonths { get; set; }
    }

    public class LTARequestedEmployees
    {
        public string CurrentReportToCategory { get; set; }

        public List<EmployeeRegistration> Emplst { get; set; }
    }

    public class EmpLTARuleStatus
    {
        public string RuleExist { get; set; }

        public string ExperienceRule { get; set; }

        public string AmountLimitRule { get; set; }

        public string NoticePeriodRule { get; set; }
    }

    public class AdvanceRuleForLTA
    {
        public string RuleStatus { get; set; }

        public string CCCode { get; set; }

        public string LTADCA { get; set; }

        public string LTASubDCA { get; set; }

        public string LTADCAName { get; set; }

        public string LTASubDCAName { get; set; }

        public string CCName { get; set; }
    }

    /// <summary>
    /// One month's entry; Credit and Dabit are decimals that default to 0.
    /// </summary>
    public class EmployeeLTAMonthlyData
    {
        public string SalaryPayDate { get; set; }

        public decimal Credit { get; set; }

        public decimal Dabit { get; set; }
    }

    /// <summary>
    /// Two strings per advance type option.
    /// </summary>
    public class AdvanceLoanType
    {
        public string TypeValue { get; set; }

        public string Type { get; set; }
    }
}
