/*
 * A flat holder pairing a CCCode and a string date with double amounts. It does no calculation, so
 * every cumulative and net figure comes from the code that fills it.
 */
namespace EltaLin.BusinessLayer.DomainEntities.ReportsDomainEntities
{
	public class AccruedData
	{
		public string CCCode { get; set; }
		public string date { get; set; }

		public double netrecieved { get; set; }
		public double cumrec { get; set; }
		public double netpaid { get; set; }
		public double Cupaidamount { get; set; }
		public double paidAmount { get; set; }
		public double cumpaid { get; set; }
		public double cashstatus { get; set; }
		public double incf { get; set; }
		public double NewAccumulatedInterst { get; set; }
	}
}
