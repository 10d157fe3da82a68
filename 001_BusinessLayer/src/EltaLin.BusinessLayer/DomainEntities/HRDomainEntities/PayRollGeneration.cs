/*
 * Carries payroll runs as plain data. PayRollGeneration holds the request and payment details for
 * one run, and GenaratedPayRollData holds what a run returns: grid rows, per-head details and
 * lookup lists. Per-employee rows come in two near-identical shapes, MonthlySalary and
 * EmpMonthlyDATA, which differ only in whether the present and paid-leave day counts are int or
 * string. Edits to one employee travel as SingleEmpPayRoll with its NewlyAddelist rows. Nothing
 * here computes totals; gross, deduction and net are only carried.
 */
using System;
using System.Collections.Generic;
using AutoMapper;

namespace EltaLin.BusinessLayer.DomainEntities.HRDomainEntities
{
    public class PayRollGeneration
    {
        public string RuleMonthStatus { get; set; }

        public string RuleDateStatus { get; set; }

        public string GenerateByType { get; set; }

        public List<GenerateType> GenerateTypelst { get; set; }

        /// <summary>
        /// A long here, but the matching reference on GenaratedPayRollData, MonthlySalary and
        /// MonthlySalaryDetails is text, so moving it between them needs a conversion.
        /// </summary>
        public long TransactionRefno { get; set; }

        public int Roleid { get; set; }

        public string PayRoleDate { get; set; }

       
        public string CreatedBy { get; set; }

        public string Action { get; set; }

        public string Note { get; set; }

        public string Remarks { get; set; }

        /// <summary>
        /// Defaults to 0 when unset; BankNamesList and GenPayModeList hold the choices.
        /// </summary>
        public int BankId { get; set; }

        public string ModeofPay { get; set; }

        public string TransactionDate { get; set; }

        public string Number { get; set; }
        
        public List<BankDetails> BankNamesList { get; set; }

        public List<PayMode> GenPayModeList { get; set; }

        public int MOID { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Carried with the request; nothing here sums it from the rows.
        /// </summary>
        public decimal TotalNetAmount { get; set; }

        public string PaymentAccess { get; set; }

        /// <summary>
        /// Status flags held as text, with their values set by callers.
        /// </summary>
        public string PayRoleExistStatus { get; set; }
        public string PFStatus { get; set; }
        public string ESIStatus { get; set; }
    }
    public class GenerateType
    {
       public string Type { get; set; }
    }

    public class GenaratedPayRollData
    {
        /// <summary>
        /// Untyped rows, so a reader must cast each item to whatever shape the producer used.
        /// </summary>
        public List<object> MainGridData { get; set; }

        public List<EmpMonthlyDATA> MonthlySalaryData { get; set; }

        public List<MonthlySalaryDetails> MonthlySalaryDetailsData { get; set; }

        public List<CostCenter> ccdata { get; set; }

        public List<EmpCategorys> cactegorydata { get; set; }

        public List<EmployeeRegistration> empdata { get; set; }

        public string Type { get; set; }

        public List<EmpMonthlyDATA> TypeEmpDeatilsData { get; set; }

        public EmployeePayRollData SingleEmpSalaryData { get; set; }

        public string CurrentTransactionNo { get; set; }

        public string PayRollExistStatus { get; set; }

        public string CurrentDate { get; set; }
        
        /// <summary>
        /// Text here but an int on PayRollGeneration, so a copy between the two needs a conversion.
        /// </summary>
        public string MOID { get; set; }

        public decimal TotalNetAmount { get; set; }

        public string PaymentAccess { get; set; }
    }
     
    /// <summary>
    /// Per-employee salary row with money held as strings. The original members keep a second copy
    /// of gross, deduction and net beside the current ones, and the two copies can differ once one
    /// is changed.
    /// </summary>
    public class MonthlySalary
    {
        public int Rowno { get; set; }

        public string EmployeeId { get; set; }

        public string EmpRefno { get; set; }

        public string JoiningCostCenter { get; set; }

        public string Category { get; set; }

        public string CategoryId { get; set; }

        public string RuleStatus { get; set; }

        public string Gross { get; set; }

        public string TotalDeduction { get; set; }

        public string NetAmount { get; set; }

        public string AmountStatus { get; set; }

        public string DCA { get; set; }

        public string SubDCA { get; set; }

        public string DCAName { get; set; }

        public string SubDCAName { get; set; }

        public string originalGross { get; set; }

        public string originalTotalDeduction { get; set; }

        public string originalNetAmount { get; set; }

        public string TransactionRefNo { get; set; }

        /// <summary>
        /// Ints here but strings in EmpMonthlyDATA; TotalSalaryDays and NoofSundays are strings in
        /// both.
        /// </summary>
        public int NoofPresentDays { get; set; }

        public int NoofPLDays { get; set; }

        public string TotalSalaryDays { get; set; }

        public string NoofSundays { get; set; }

        public string CCName { get; set; }

        public string PayRollFortheDate { get; set; }

        public string FirstName { get; set; }

        public string EmpName { get; set; }
    }

    public class MonthlySalaryDetails
    {
        public string EmployeeId { get; set; }

        public string SalaryHead { get; set; }

        public string HeadType { get; set; }

        public decimal HeadAmount { get; set; }

        public string TransactionRefno { get; set; }

        /// <summary>
        /// Text flag per head; nothing here limits its values.
        /// </summary>
        public string IsEditable { get; set; }
    }

    public class PayRollMainEmpCategory
    {
        public string CategoryName { get; set; }

        public int CategoryId { get; set; }
    }

    /// <summary>
    /// Same member names as MonthlySalary, but NoofPresentDays and NoofPLDays are strings, so a
    /// copy by name must convert those two.
    /// </summary>
    public class EmpMonthlyDATA
    {
        public int Rowno { get; set; }

        public string EmployeeId { get; set; }

        public string EmpRefno { get; set; }

        public string JoiningCostCenter { get; set; }

        public string Category { get; set; }

        public string CategoryId { get; set; }

        public string RuleStatus { get; set; }

        public string Gross { get; set; }

        public string TotalDeduction { get; set; }

        public string NetAmount { get; set; }

        public string AmountStatus { get; set; }

        public string DCA { get; set; }

        public string SubDCA { get; set; }

        public string DCAName { get; set; }

        public string SubDCAName { get; set; }

        public string originalGross { get; set; }

        public string originalTotalDeduction { get; set; }

        public string originalNetAmount { get; set; }

        public string TransactionRefNo { get; set; }

        public string NoofPresentDays { get; set; }

        public string NoofPLDays { get; set; }

        public string TotalSalaryDays { get; set; }

        public string NoofSundays { get; set; }

        public string CCName { get; set; }

        public string PayRollFortheDate { get; set; }

        public string FirstName { get; set; }

        public string EmpName { get; set; }
    }

    /// <summary>
    /// One employee's salary view. Totals are strings and day counts are ints. Heads come in
    /// several lists: paired rows in AllSalaryHeadList, definitions in lstHeadTypes, and separate
    /// earning and deduction lists.
    /// </summary>
    public class EmployeePayRollData
    {
        public List<SalaryHeadList> AllSalaryHeadList { get; set; }

        public string Gross { get; set; }

        public string TotalDeduction { get; set; }

        public string NetAmount { get; set; }

        public string EmpRefNo { get; set; }

        public string EmpName { get; set; }

        public int NoofPresentDays { get; set; }

        public int NoofPaidLeaves { get; set; }

        public List<StaffSalaryHeads> lstHeadTypes { get; set; }

        public List<MonthlySalaryDetails> lstEarnings { get; set; }

        public List<MonthlySalaryDetails> lstDeductions { get; set; }

        public string BonusHead { get; set; }

        public string BonusHeadValue { get; set; }
    }

    /// <summary>
    /// Each row pairs an earning with a deduction so both columns line up; an unset half keeps a
    /// null name and a 0 amount.
    /// </summary>
    public class SalaryHeadList
    {
        public string EarningHeadName { get; set; }

        public decimal EarningHeadAmount { get; set; }

        public string EarningAmountType { get; set; }

        public string DeductionHeadName { get; set; }

        public decimal DeductionHeadAmount { get; set; }

        public string DeductionAmountType { get; set; }
    }

    /// <summary>
    /// Save request for one employee. Its totals are decimals, unlike the string totals on
    /// EmpMonthlyDATA, and nothing checks that NetAmount equals Gross minus Deduction.
    /// </summary>
    public class SingleEmpPayRoll
    {
        public string PayRollForDate { get; set; }

        public string EmpReno { get; set; }

        public string SalaryHeads { get; set; }

        public string HeadTypes { get; set; }

        public string HeadAmounts { get; set; }

        public string TransactionRefNo { get; set; }

        public decimal Gross { get; set; }

        public decimal Deduction { get; set; }

        public decimal NetAmount { get; set; }

        public int Roleid { get; set; }

        public string CreatedBy { get; set; }

        public string IsEditable { get; set; }

        public List<NewlyAddelist> NewlyAddelistData { get; set; }
    }

    /// <summary>
    /// Extra head row for the same save, with HeadAmount as text.
    /// </summary>
    public class NewlyAddelist
    {
        public string EmpReno { get; set; }

        public string SalaryHead { get; set; }

        public string HeadType { get; set; }

        public string HeadAmount { get; set; }

        public string TransactionRefNo { get; set; }

        public string IsEditable { get; set; }
    }
}
