/*
 * Three id and name pairs, all strings, whose types match the three option lists in TDSConfigure.
 * None of them has behavior.
 */
namespace EltaLin.BusinessLayer.DomainEntities
{
	public class TDSNames
	{
		public string TDSId { get; set; }
		public string TDSname { get; set; }
	}

	public class TDSDCAs
	{
		public string TDSdcaid { get; set; }
		public string TDSdcaname { get; set; }
	}

	public class TDSSDCAs
	{
		public string TDSsdcaid { get; set; }
		public string TDSsdcaname { get; set; }
	}
}
