/*
 * Holds an unsecured loan entry with its payment, deduction and approval fields, plus option lists
 * for loan types, pay modes, DCA codes and banks. It has no behavior, and every list starts null.
 */
using System;
using System.Collections.Generic;

namespace EltaLin.BusinessLayer.DomainEntities
{
	public class UnSecuredLoan
	{
		public int UnsecuredLoadId { get; set; }
		public string LoanType { get; set; }
		public string LoanNo { get; set; }
		/// <summary>
		/// LoanDate and PaymentDate are DateTime values that default to DateTime.MinValue.
		/// ReturnLoanDate and ReturnPayDate at the end are separate strings that nothing here keeps
		/// in step with them.
		/// </summary>
		public DateTime LoanDate { get; set; }
		public string Name { get; set; }
		public decimal RateOfIntrest { get; set; }
		public decimal LoanAmount { get; set; }
		public int BankID { get; set; }
		public string ModeofPay { get; set; }
		public DateTime PaymentDate { get; set; }
		public string UnsLoanPaymentNo { get; set; }
		public string Remarks { get; set; }
		/// <summary>
		/// The amounts are decimal except LoanfinalAmount, which is a string, so no total of
		/// LoanAmount and DeductionAmount is computed here.
		/// </summary>
		public string LoanfinalAmount { get; set; }
		public string DeductionDCA { get; set; }
		public string DeductionSDCA { get; set; }
		public decimal DeductionAmount { get; set; }
		public string Createdby { get; set; }
		public int BankTransactionId { get; set; }
		public string BankTransactionRefNo { get; set; }
		public string Action { get; set; }
		public string Status { get; set; }
		public string ApprovalNote { get; set; }
		public int Roleid { get; set; }
		public string Bank { get; set; }
		public string Type { get; set; }
		public decimal paymentAmount { get; set; }
		public List<UnsecuredLoanTypes> UnsLoanTypeList { get; set; }
		public List<PayMode> UnsLoanPayModesList { get; set; }
		public List<DCA> UnsLoanDcaCodesList { get; set; }
		public List<BankDetails> BankNamesList { get; set; }
		public int MOID { get; set; }
		public int chequeid { get; set; }
		public string ReturnPayDate { get; set; }
		public string ReturnLoanDate { get; set; }

	}
}
