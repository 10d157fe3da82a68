/*
 * Plain holder for LTA eligibility settings; the code does no validation, and only
 * LTAEligibleExperienceFrom is numeric.
 */
namespace EltaLin.DataLayer.Data_Entities.HRDataEntities
{
    public class LTAEligibilityRules
    {
        public string NotExceddMonthSal { get; set; }
        public int LTAEligibleExperienceFrom { get; set; }
        public string NoticePeriodEmp { get; set; }
    }
}
