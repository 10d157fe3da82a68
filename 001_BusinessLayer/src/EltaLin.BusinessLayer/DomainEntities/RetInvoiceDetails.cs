/*
 * Holds one invoice row with string identifiers and date, and a decimal RetBalance.
 */
namespace EltaLin.BusinessLayer.DomainEntities
{
	public class RetInvoiceDetails
	{
		public string ClientInvoiceNo { get; set; }
		public string PONumber { get; set; }
		public string InvoiceDate { get; set; }
		public decimal RetBalance { get; set; }
	}
}
