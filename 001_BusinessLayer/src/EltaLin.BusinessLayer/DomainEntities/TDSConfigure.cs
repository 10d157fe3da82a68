/*
 * Holds TDS settings as strings together with three option lists of TDSNames, TDSDCAs and
 * TDSSDCAs, all of which start null.
 */
using System;
using System.Collections.Generic;

namespace EltaLin.BusinessLayer.DomainEntities
{
	public class TDSConfigure
	{
		public string TdsNames { get; set; }
		public string DCACode { get; set; }
		public string SDCACode { get; set; }
		public string AddTdsName { get; set; }
		public string AddTdscode { get; set; }
		public string Date { get; set; }
		public string HUFRate { get; set; }
		public string OtherRate { get; set; }
		public string Createdby { get; set; }
		/// <summary>
		/// TDSDate is a DateTime that defaults to DateTime.MinValue. It is separate from the string
		/// Date above, and nothing here keeps them in step.
		/// </summary>
		public DateTime TDSDate { get; set; }
		public List<TDSNames> TDSNamelist { get; set; }
		public List<TDSDCAs> TDSDCalist { get; set; }
		public List<TDSSDCAs> TDSSDCalist { get; set; }
		public string TDSCode { get; set; }
	}
}
