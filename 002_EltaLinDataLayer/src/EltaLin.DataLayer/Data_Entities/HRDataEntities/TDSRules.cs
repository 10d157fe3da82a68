/*
 * Plain holder for one TDS rule; PercentageInSalary is a decimal with no range check.
 */
namespace EltaLin.DataLayer.Data_Entities.HRDataEntities
{
    public class TDSRules
    {
        public string TDSApplicaleToWhome { get; set; }
        public decimal PercentageInSalary { get; set; }
        public string EffectiveDate { get; set; }
 
   }
}
