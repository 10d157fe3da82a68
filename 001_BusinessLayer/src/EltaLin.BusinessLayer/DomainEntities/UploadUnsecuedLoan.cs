/*
 * Holds one loan row: a string date and name, and a decimal rate and amount.
 */
namespace EltaLin.BusinessLayer.DomainEntities
{
	public class LoanDetails
	{
		public string Additional_Loan_Date { get; set; }
		public string Loan_Name { get; set; }
		public decimal Loan_RateOfIntrest { get; set; }
		public decimal Loan_Amount { get; set; }
	}
}
