/*
 * Carries loan payment fields almost entirely as strings, including amounts such as Amount,
 * BalAmount and TotalAmount, alongside lists of PaymentModes and Termloannos. It has no behavior,
 * and both lists start null.
 */
using System;
using System.Collections.Generic;

namespace EltaLin.BusinessLayer.DomainEntities
{
	public class Termloanpayment
	{
		public string PaymentType { get; set; }
		public string LoanNos { get; set; }
		public List<PaymentModes> paymenttypes { get; set; }
		public List<Termloannos> TermLoanlist { get; set; }
		public string Termloancodeandname { get; set; }
		/// <summary>
		/// Amounts here are strings, so this class does no arithmetic or range check. Callers parse
		/// them and decide what an empty or malformed value means.
		/// </summary>
		public string Pricipleamt { get; set; }
		public string Instalno { get; set; }
		public string Agencycodeandname { get; set; }
		/// <summary>
		/// Several fields overlap in name, such as Pricipleamt, principle and Principleamt, or
		/// installmentno, Instalno and instno. They are independent, and nothing here keeps them in
		/// step.
		/// </summary>
		public string principle { get; set; }
		public string interst { get; set; }
		public string installmentno { get; set; }
		public string TLRemarks { get; set; }
		public string Bank { get; set; }
		public string Mode_of_Pay { get; set; }
		public string No { get; set; }
		public string Chequeid { get; set; }
		public string Date { get; set; }
		public string Remarks { get; set; }
		public string Amount { get; set; }
		public string LoanNo { get; set; }
		public string BalAmount { get; set; }
		public string Principleamt { get; set; }
		public string IntrestAmt { get; set; }
		public int instno { get; set; }
		public string TLPRemarks { get; set; }
		public string BankName { get; set; }
		/// <summary>
		/// Bankdate is the only DateTime and reads DateTime.MinValue when unset. BDate and
		/// paymentBankdate are separate strings.
		/// </summary>
		public DateTime Bankdate { get; set; }
		public string Modeofpay { get; set; }
		public string Instrumentno { get; set; }
		public string Cheque { get; set; }
		public string TotalAmount { get; set; }
		public int RoleId { get; set; }
		public string Createdby { get; set; }
		public string BankRemarks { get; set; }
		public string PaymentTransactionNo { get; set; }
		public string paymentBankdate { get; set; }
		public string paymentstatus { get; set; }
		public string BDate { get; set; }
		public string Acodeandname { get; set; }
		public string MOID { get; set; }
		public string TNO { get; set; }
		public string Apprstatus { get; set; }
		public string ApprovalRemarks{get; set; }
		public string BalPricipleamt { get; set; }
		public string sumPricipleamt { get; set; }
	}
}
