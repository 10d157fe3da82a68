/*
 * Holds an int TaxNoID and TaxType with string state, number, SubDCA and name fields, and has no
 * behavior.
 */
namespace EltaLin.BusinessLayer.DomainEntities
{
	public class Taxes
	{
		public int TaxNoID { get; set; }
		public string TaxFor { get; set; }
		public int TaxType { get; set; }
		public string StateId { get; set; }
		public string TaxNo { get; set; }
		public string SubDCA { get; set; }
		public string TaxName { get; set; }

	}
}
