/*
 * Carries these eligibility rule values as three mutable auto-properties with no validation, so
 * callers may assign any value.
 */
namespace EltaLin.BusinessLayer.DomainEntities.HRDomainEntities
{
    public class LTAEligibilityRules
    {
        public string NotExceddMonthSal
        {
            get;
            set;
        }
        /// <summary>
        /// Plain int, so an unset instance reads zero, and nothing rejects negative values.
        /// </summary>
        public int LTAEligibleExperienceFrom
        {
            get;
            set;
        }
        public string NoticePeriodEmp
        {
            get;
            set;
        }
        public LTAEligibilityRules()
        {
        }
    }
}
