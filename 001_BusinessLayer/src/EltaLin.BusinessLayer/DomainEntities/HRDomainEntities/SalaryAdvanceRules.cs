/*
 * Holds two string rule values, both unvalidated and null until assigned, since the empty
 * constructor sets nothing.
 */
namespace EltaLin.BusinessLayer.DomainEntities.HRDomainEntities
{
    public class SalaryAdvanceRules
    {
        public string NotExceddMonthSal
        {
            get;
            set;
        }
        public string NoticePeriodEmp
        {
            get;
            set;
        }
        public SalaryAdvanceRules()
        {
        }
    }
}
