/*
 * Pairs an integer ITCodeID with its ITCode and ITCodename text.
 */
namespace EltaLin.DataLayer.Data_Entities
{
    public  class ITCodes
    {
        public int ITCodeID { get; set; }
        public string ITCode { get; set; }
        public string ITCodename { get; set; }
    }
}
