/*
 * Holds one deduction row as strings, including DeducationValue, so the amount is not held as a
 * number and is not checked here.
 */
namespace EltaLin.BusinessLayer.DomainEntities
{
    public class ClientDeductions
    {
        public int ClientDeducationsId { get; set; }
        public string ClientInvoiceNo { get; set; }
        public string CCCode { get; set; }
        public string DCACode { get; set; }
        public string SubDcaCode { get; set; }
        public string DeducationValue { get; set; }
    }
}
