/*
 * Holds one selectable option as a string id and a string name, with no behavior.
 */
namespace EltaLin.BusinessLayer.DomainEntities
{
	public class PaymentModes
	{
		public string paymenttypeid { get; set; }
		public string paymenttypeName { get; set; }
	}
}
