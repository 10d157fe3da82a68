/*
 * Pairs an int State_ID with a State_Name string, with no behavior.
 */
namespace EltaLin.BusinessLayer.DomainEntities
{
	public class State
	{
		public int State_ID { get; set; }
		public string State_Name { get; set; }
	}
}
