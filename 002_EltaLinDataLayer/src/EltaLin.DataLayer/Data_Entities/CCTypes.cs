/*
 * Declares two classes with identical members; neither converts to the other, so copying between
 * them is done field by field.
 */
namespace EltaLin.DataLayer.Data_Entities
{
    public class CCTypes
    {
        public int CCTypeID { get; set; }
        public string CCTypeDescription  { get; set; }
        public string CostCenterTypeName { get; set; }


    }

    public class CCTypesGeneral
    {
        public int CCTypeID { get; set; }
        public string CCTypeDescription { get; set; }
        public string CostCenterTypeName { get; set; }


    }
}
