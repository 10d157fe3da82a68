/*
 * Declares six small record types with no logic. Three are id/description pairs. The other three
 * are keyed by DCAID, and each pairs that key with one other integer id: a cost-center type, a
 * payment type or a tax number.
 */
namespace EltaLin.DataLayer.Data_Entities
{
    public class TypeOfTaxes
    {
        public int TypeOfTaxID { get; set; }
        public string TypeOfTaxDescription { get; set; }
    }
    

    public class NatureOfTaxes
    {
        public int NatureOfTaxID { get; set; }
        public string NatureOfTaxDescription { get; set; }
    }
    public class TaxNos
    {
        public int TaxNoID { get; set; }
        public string TaxNoDescription { get; set; }
    }

    public class DCACostCenter
    {
        public int DCAID { get; set; }
        public int CCTypeID { get; set; }
        public string CostCenterTypeName { get; set; }
    }
    public class DCAPayment
    {
        public int DCAID { get; set; }
        public int PaymentTypeID { get; set; }
        public string PaymentTypeName { get; set; }
    }
    /// <summary>
    /// Unlike the two link records above it, DCATax carries ids only, with no name text.
    /// </summary>
    public class DCATax
    {
        public int DCAID { get; set; }
        public int TaxNoID { get; set; }
    }
}
