/*
 * Carries two salary advance settings as strings, with no parsing or validation.
 */
namespace EltaLin.DataLayer.Data_Entities.HRDataEntities
{
    public class SalaryAdvanceRules
    {
        public string NotExceddMonthSal { get; set; }
        public string NoticePeriodEmp { get; set; }
   }
}
