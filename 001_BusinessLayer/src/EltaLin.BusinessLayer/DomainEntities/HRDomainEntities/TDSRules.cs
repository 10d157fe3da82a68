/*
 * Holds one rule entry as settable properties, with the effective date kept as an unparsed string.
 */
namespace EltaLin.BusinessLayer.DomainEntities.HRDomainEntities
{
    public class TDSRules
    {
        public string TDSApplicaleToWhome
        {
            get;
            set;
        }
        /// <summary>
        /// Nothing fixes whether this is a fraction or out of 100, and no range check rejects
        /// values outside either.
        /// </summary>
        public decimal PercentageInSalary
        {
            get;
            set;
        }
        public string EffectiveDate
        {
            get;
            set;
        }
        public TDSRules()
        {
        }
    }
}
