/*
 * Holds one minimum wage entry as settable properties; the effective date stays a string, so
 * nothing here parses or checks its format.
 */
namespace EltaLin.BusinessLayer.DomainEntities.HRDomainEntities
{
    public class MinimumWagesRules
    {
        public string EffectiveDate
        {
            get;
            set;
        }
        public string State
        {
            get;
            set;
        }
        /// <summary>
        /// No lower bound is enforced, and an unset instance reads zero.
        /// </summary>
        public decimal Amount
        {
            get;
            set;
        }
        public string SkillType
        {
            get;
            set;
        }
        public MinimumWagesRules()
        {
        }
    }
}
