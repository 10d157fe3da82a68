/*
 * Pairs a string Loanid with a string Loanvalue, with no behavior.
 */
namespace EltaLin.BusinessLayer.DomainEntities
{
	public class Termloannos
	{
		public string Loanid { get; set; }
		public string Loanvalue { get; set; }
	}
}
