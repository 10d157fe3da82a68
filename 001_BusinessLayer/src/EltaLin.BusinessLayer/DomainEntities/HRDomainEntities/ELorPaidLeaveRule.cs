/*
 * Plain data holders for HR rule settings: leave crediting and carry-forward, gratuity
 * eligibility, notice periods, advance limits, minimum wages and salary heads, professional tax,
 * and payroll dates. No type here holds logic, so valid ranges, date formats and id-to-name
 * matching are all up to the code that fills them. List properties start as null. The few public
 * list fields are created empty with each instance, so callers can add to those at once but must
 * create the property lists first. Dates travel as text and are never parsed here.
 */
using System;
using System.Collections.Generic;
using AutoMapper;

namespace EltaLin.BusinessLayer.DomainEntities.HRDomainEntities
{
   /// <summary>
   /// One leave rule row. Its scalar members describe the rule itself, while the lists and
   /// CurrentActiveRuleData carry lookup choices and stored data alongside it.
   /// </summary>
   public class ELorPaidLeaveRule
    {
        public string LeaveType { get; set; }

        /// <summary>
        /// Text rather than bool; nothing here limits which strings are used.
        /// </summary>
        public string CarryforwardToNextYear { get; set; }

        /// <summary>
        /// Defaults to 0 when unset, so a zero count looks the same as a missing one.
        /// </summary>
        public int NoofLeaves { get; set; }

        public string ELPaidState { get; set; }

        public string ELPaidCategory { get; set; }

        public string ElPaidLeaveAction { get; set; }

        public List<LeaveTypes> LeaveTypeslist { get; set; }

        public int LeaveTypeId { get; set; }

        /// <summary>
        /// Text, not DateTime, so sorting these dates as strings only works if callers all use one
        /// sortable format.
        /// </summary>
        public string EffectiveDate { get; set; }

        public int ELPaidCategoryId { get; set; }

        public int ELPaidId { get; set; }

        /// <summary>
        /// Nests instances of this same type, so one rule can carry sibling rules;
        /// ExistingElPaidLeave holds the same kind of list.
        /// </summary>
        public List<ELorPaidLeaveRule> OtherLeavesData { get; set; }

        /// <summary>
        /// Bare state ids. SelectedstateDetails holds State objects, and nothing here keeps the two
        /// lists in step, so a caller that reads one must have filled it.
        /// </summary>
        public List<int> SelectedState { get; set; }

        public List<State> SelectedstateDetails { get; set; }

        /// <summary>
        /// Holds a stored rule whose member names differ from these (CarryFWd against
        /// CarryforwardToNextYear), so a copy between them cannot rely on matching names.
        /// </summary>
        public ExistingElPaidLeave CurrentActiveRuleData { get; set; }

        public string Action { get; set; }

        public int CurrentLeaveTypeId { get; set; }

        public string Creditedby { get; set; }

        public int NofleavesForCredited { get; set; }

        public List<LeavesCreditedPortions> LeavesCreditedPortionslst { get; set; }

        /// <summary>
        /// Public fields rather than properties, created empty per instance so Add works without a
        /// null check, unless a caller assigns null.
        /// </summary>
        public List<State> elofpaidleaveStatesList = new List<State>();
        public List<EmpCategorys> elofpaidleaveCategorysList = new List<EmpCategorys>();

        public int StateId { get; set; }

        public int ELPaidLeaveId { get; set; }
    }

    /// <summary>
    /// Gratuity rule for one category. ElgibilityInYear and InDays are independent ints with no
    /// conversion between them, and both default to 0.
    /// </summary>
    public class GratuityEligibility
    {
        public string GratuityCategory { get; set; }

        public string EffectiveDate { get; set; }

        public int ElgibilityInYear { get; set; }

        public int InDays { get; set; }

        public int CategoryId { get; set; }

        public string CreatedBy { get; set; }

        /// <summary>
        /// Each code and its Name partner are separate strings, with nothing here keeping them
        /// consistent.
        /// </summary>
        public string DCA { get; set; }

        public string SubDCA { get; set; }

        public string DCAName { get; set; }

        public string SubDCAName { get; set; }
 
        public List<DCA> DCACodes { get; set; }

        public List<SubDCA> SubDCACodes { get; set; }

        public List<EmpCategorys> GratuityEmpCategorysList = new List<EmpCategorys>();

        /// <summary>
        /// Spelled GratutityRuleId; any mapping by member name must match this exact spelling.
        /// </summary>
        public int GratutityRuleId { get; set; }
    }
     
    /// <summary>
    /// Notice-period rule per category. The in-probation period, the after-probation period and
    /// ProbationAge are three separate ints, none checked for sign or unit here.
    /// </summary>
    public class EmployeeNoticePeriodRules
    {
        public int NoticePeriodId { get; set; }

        public string NoticePeriodCategory { get; set; }

        public int InProbServingNoticePeriod { get; set; }

        public int AfterProbServingNoticePeriod { get; set; }

        public string NPEffectiveDate { get; set; }

        public int NoticePeriodCategoryId { get; set; }

        public int ProbationAge { get; set; }
 
        public List<EmpCategorys> NPCategorysList = new List<EmpCategorys>();
    }

    public class EmpExperience
    {
        public int NoOfYears { get; set; }
    }

    public class LeaveTypes
    {
        public int LeaveTypeid { get; set; }

        public string LeaveTypeName { get; set; }
    }

    public class HeadTypes
    {
        public string HeadTypeName { get; set; }
    }

    public class SkillCategory
    {
        public string SkillName { get; set; }
    }

    public class HolidayTypes
    {
        public string HolidayTypeName { get; set; }
    }
         
    public class ExistingElPaidLeave
    {
        public int leavetypeid { get; set; }

        public string EffectiveDate { get; set; }

        public string CarryFWd { get; set; }

        public int ELPaidCategoryId { get; set; }

        public int ELPaidId { get; set; }

        public List<ELorPaidLeaveRule> OtherLeavesData { get; set; }
    }

    /// <summary>
    /// Advance rule for one category with two parallel sets of settings. The LTA-prefixed and
    /// SA-prefixed members each have their own limit flag, notice-period flag, DCA and SubDCA.
    /// DCACodes is one shared option list, while the SubDCA option lists are kept per set.
    /// </summary>
    public class AdvanceRules
    {
        public int AdvanceId { get; set; }

        public int CategoryId { get; set; }

        public int EmpServiceYears { get; set; }

        public string LTAAmountLimitExceed { get; set; }

        public string LTAApplicableForNP { get; set; }

        public string SAAmountLimitExceed { get; set; }

        public string SAApplicableForNP { get; set; }

        public string EffectiveDate { get; set; }

        public string Createdby { get; set; }

        public string CategoryName { get; set; }

        public string LTADCA { get; set; }

        public string LTASubDCA { get; set; }

        public string LTADCAName { get; set; }

        public string LTASubDCAName { get; set; }

        public string SADCA { get; set; }

        public string SASubDCA { get; set; }

        public string SADCAName { get; set; }

        public string SASubDCAName { get; set; }

        public List<DCA> DCACodes { get; set; }

        public List<SubDCA> LTASubDCACodes { get; set; }

        public List<SubDCA> SASubDCACodes { get; set; }

        public List<EmpCategorys> AdvanceRuleCategorysList = new List<EmpCategorys>();
    }

    /// <summary>
    /// Minimum-wage and salary-head setup that mixes single-row values with option lists.
    /// SWSelectedState and SelectedState, each with its own details list, are separate members, so
    /// a caller must read the same pair it filled.
    /// </summary>
    public class SalaryMinWages
    {
        public int CategoryId { get; set; }

        public string CategoryName { get; set; }

        public string State { get; set; }

        public string EffectiveDate { get; set; }

        /// <summary>
        /// Amount and SalaryBasic are decimals, so a value such as 512.75 keeps its fraction
        /// exactly; 0 doubles as the unset default.
        /// </summary>
        public decimal Amount { get; set; }

        public string SkillType { get; set; }

        public decimal SalaryBasic { get; set; }
 
        public List<int> SWSelectedState { get; set; }

        public List<State> SWSelectedstateDetails { get; set; }

        public List<SkillCategory> SkillCategorylist { get; set; }

        public List<SalaryStatfftype> Stafftypelist { get; set; }

        public string StaffType { get; set; }

        public string HeadNames { get; set; }

        public string HeadTypes { get; set; }

        /// <summary>
        /// Text saying percentage or amount; nothing converts it to a number here.
        /// </summary>
        public string PercentageorAmounts { get; set; }

        public string PercentageorAmountstypes { get; set; }

        public string CreatedBy { get; set; }

        public List<State> SWLabourStatesList { get; set; }

        public List<StaffSalaryHeads> StaffSalaryHeadsList { get; set; }

        public List<int> SelectedState { get; set; }

        public List<State> SelectedstateDetails { get; set; }

        public MinWageData MinimumWageData { get; set; }

        public string DCA { get; set; }

        public string SubDCA { get; set; }

        public List<DCA> DCACodes { get; set; }

        public List<SubDCA> SubDCACodes { get; set; }

        /// <summary>
        /// Two field lists created empty with each instance; StateId beside them is a property
        /// defaulting to 0.
        /// </summary>
        public List<EmpCategorys> SWCategorysList = new List<EmpCategorys>();
        public List<State> SWStatesList = new List<State>();
        public int StateId { get; set; }

        public decimal DA { get; set; }
    }

    /// <summary>
    /// Professional tax rule. PercentageInSalary is a decimal, so 2.5 stays 2.5, and nothing here
    /// bounds it to the 0 to 100 range.
    /// </summary>
    public class ProfessionalTaxRules
    {
        public int ProfessionalTaxId { get; set; }

        public string ApplicaleToWhome { get; set; }

        public decimal PercentageInSalary { get; set; }

        public string EffectiveDate { get; set; }

        public string CategoryName { get; set; }

        public int CategoryId { get; set; }

        public string Createdby { get; set; }

        /// <summary>
        /// PTaxStates, PTSelectedState and PTSelectedstateDetails are three independent lists;
        /// State and StateId are separate single values beside them.
        /// </summary>
        public List<State> PTaxStates { get; set; }

        public List<int> PTSelectedState { get; set; }

        public List<State> PTSelectedstateDetails { get; set; }

        public string State { get; set; }

        public string DCA { get; set; }

        public string SubDCA { get; set; }

        public List<DCA> DCACodes { get; set; }

        public List<SubDCA> SubDCACodes { get; set; }

        public List<EmpCategorys> PTEmpCategorysList = new List<EmpCategorys>();

        public string DCAName { get; set; }

        public string SubDCAName { get; set; }

        public int StateId { get; set; }
    }

    public class SalaryStatfftype
    {
        public string StafftypeName { get; set; }
    }

    /// <summary>
    /// One salary head row. Amount is text while StaffAmount and Basic are decimals, so arithmetic
    /// with Amount needs a conversion first.
    /// </summary>
    public class StaffSalaryHeads
    {
        public string HeadName { get; set; }

        public string HeadType { get; set; }

        public string Type { get; set; }

        public string Amount { get; set; }

        public decimal StaffAmount { get; set; }

        public decimal Basic { get; set; }
    }

    public class MinWageData
    {
        public int LabourWageId { get; set; }

        public int Stateid { get; set; }

        public string StateName { get; set; }

        public decimal Amount { get; set; }

        public string SkillType { get; set; }

        public string EffectiveDate { get; set; }

        public string SubDCA { get; set; }

        public string DCA { get; set; }
    }

    /// <summary>
    /// Setting key and value plus payroll and payment date choices, all held as text.
    /// payroleDatelst and paymentDatelst share the payroleDate element type.
    /// </summary>
    public class OtherConfigurations
    {
        public string Key { get; set; }

        public string value { get; set; }

        public string Year { get; set; }

        public List<payroleDate> payroleDatelst { get; set; }

        public List<Years> yearlst { get; set; }

        public List<payrolemonth> monthlst { get; set; }

        public string PayroleDate { get; set; }

        public string CreatedBy { get; set; }

        public string PaymentDateForMonth { get; set; }

        public string PaymentDay { get; set; }

        public string EffectiveDate { get; set; }

        public List<payroleDate> paymentDatelst { get; set; }
    }

    public class payroleDate
    {
        public string CalculationDate { get; set; }
    }

    public class payrolemonth
    {
        public string name { get; set; }
    }

    public class OtherConfigurationsData
    {
        public List<OtherConfigurations> OtherConfigurationslst { get; set; }
    }

    public class LeavesCreditedPortions
    {
        public string Type { get; set; }
    }
}
