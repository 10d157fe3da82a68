/*
 * Pairs an integer PaymentTypeID with its PaymentTypeDescription text.
 */
namespace EltaLin.DataLayer.Data_Entities
{
    public  class PaymentTypes
    {
        public int PaymentTypeID { get; set; }
        public string PaymentTypeDescription { get; set; }
    }
}
