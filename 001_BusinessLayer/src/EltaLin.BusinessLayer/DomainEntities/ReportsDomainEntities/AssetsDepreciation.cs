/*
 * Holds a selected Year and CostCenter as strings beside the FnyearsList and CCCodesList option
 * lists, both of which are null until assigned.
 */
using System.Collections.Generic;

namespace EltaLin.BusinessLayer.DomainEntities.ReportsDomainEntities
{
	public class AssetsDepreciation
	{
		public string Year { get; set; }
		public string CostCenter { get; set; }
		public List<Years> FnyearsList { get; set; }
		public List<CostCenter> CCCodesList { get; set; }
	}
}
