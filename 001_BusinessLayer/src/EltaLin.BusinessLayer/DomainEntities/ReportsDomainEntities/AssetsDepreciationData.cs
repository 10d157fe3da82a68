/*
 * Holds per-item depreciation figures: int day counts and decimal values for the current and
 * previous periods, plus item code, name and basic price. Nothing here derives the values from the
 * day counts.
 */
namespace EltaLin.BusinessLayer.DomainEntities.ReportsDomainEntities
{
    public class AssetsDepreciationData
    {
        public string ItemCode { get; set; }        
        public int DaysforCurrentFy { get; set; }
        public int DaysforPreviousFy { get; set; }
        public decimal DecpreciationValueForCurrentFy { get; set; }
        public decimal DecpreciationValueForPreviousFy { get; set; }
        public string subdcacode { get; set; }
        public string itemname { get; set; }
        public decimal basicprice { get; set; }
        public decimal cudepvalue { get; set; }
    }
}
