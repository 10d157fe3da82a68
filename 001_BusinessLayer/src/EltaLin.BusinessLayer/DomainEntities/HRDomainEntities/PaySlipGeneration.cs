/*
 * Holds a payslip request and its result: the chosen month, year and employee id, the header
 * details, leave balances, and earning and deduction lines. Header and leave values are text,
 * while amounts are decimals. FinalData pairs one earning with one deduction per row, like
 * SalaryHeadList. Nothing here adds up Gross, Deduction or NetAmount, so callers must keep them in
 * step with the lines.
 */
using System.Collections.Generic;
using AutoMapper;

namespace EltaLin.BusinessLayer.DomainEntities.HRDomainEntities
{
    public class PaySlipGeneration
    {
        public string EffectiveMonth { get; set; }

        public string Year { get; set; }

        public List<PSMonth> monthlst { get; set; }

        public List<Years> yearlst { get; set; }

        public string EmpUID { get; set; }

        public PSReportDetails PSReportData { get; set; }

        public List<LeaveDetails> PSLeaveData { get; set; }

        public List<EarningDetails> PSEarningData { get; set; }

        public List<DeductionDetails> PSDeducationData { get; set; }

        public decimal NetAmount { get; set; }

        public decimal Gross { get; set; }

        public decimal Deduction { get; set; }

        public List<FinalDeatils> FinalData { get; set; }
    }

    public class PSMonth
    {
        public string name { get; set; }
    }

    public class PSReportDetails
    {
        public string EmployeeCode { get; set; }

        public string Name { get; set; }

        public string Designation { get; set; }

        public string Bankname { get; set; }

        public string Department { get; set; }

        public string ACNO { get; set; }

        public string CCCode { get; set; }

        public string PF { get; set; }

        public string Location { get; set; }

        public string UAN { get; set; }

        public string TotalDays { get; set; }

        public string ESI { get; set; }

        public string PayableDays { get; set; }

        public string LOP { get; set; }

        public string EmpDOB { get; set; }
    }

    /// <summary>
    /// All three balances are text; nothing checks that closing equals opening minus availed.
    /// </summary>
    public class LeaveDetails
    {
        public string LeaveType { get; set; }

        public string OpeningBalance { get; set; }

        public string AvailedLeave { get; set; }

        public string ClosingBalance { get; set; }
    }

    public class EarningDetails
    {
        public string Name { get; set; }

        public decimal Amount { get; set; }

        /// <summary>
        /// The total sits on each line rather than on the payslip; DeductionDetails does the same
        /// with TotalDed.
        /// </summary>
        public decimal TotalEarn { get; set; }
    }

    public class DeductionDetails
    {
        public string Name { get; set; }

        public decimal Amount { get; set; }

        public decimal TotalDed { get; set; }
    }

    public class FinalDeatils
    {
        public string EarningName { get; set; }

        public decimal EarningAmount { get; set; }

        public string DeductionName { get; set; }

        public decimal DeductionAmount { get; set; }
    }
}
