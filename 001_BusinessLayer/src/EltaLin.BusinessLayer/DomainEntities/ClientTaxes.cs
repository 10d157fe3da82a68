/*
 * Holds one tax row whose nine values, including TaxValue and TCSValue, are all stored as strings
 * and not parsed or checked in this class.
 */
namespace EltaLin.BusinessLayer.DomainEntities
{
    public class ClientTaxes
    {
        public string TypesOfTaxName { get; set; }
        public string CCCode { get; set; }
        public string DCACode { get; set; }
        public string SubDCACode { get; set; }
        public string TaxNo { get; set; }
        public string TaxValue { get; set; }
        public string TCSDca { get; set; }
        public string TCSSDca { get; set; }
        public string TCSValue { get; set; }
    }
}
