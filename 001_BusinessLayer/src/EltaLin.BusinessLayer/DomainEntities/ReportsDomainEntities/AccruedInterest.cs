/*
 * Holds string FromDate and ToDate, a CostCenter string, a decimal InterestRate, and a CCCodesList
 * that starts null.
 */
using System.Collections.Generic;

namespace EltaLin.BusinessLayer.DomainEntities.ReportsDomainEntities
{
	public class AccruedInterest
	{
		public string FromDate { get; set; }
		public string ToDate { get; set; }
		public string CostCenter { get; set; }
		public decimal InterestRate { get; set; }
		public List<CostCenter> CCCodesList { get; set; }
	}
}
