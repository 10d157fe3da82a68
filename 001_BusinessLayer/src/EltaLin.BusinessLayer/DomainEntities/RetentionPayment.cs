/*
 * Carries one payment entry's fields together with lists of clients, sub-clients, cost centers,
 * banks, pay modes, cheques and invoice details. It has no behavior, and every list starts null.
 */
using System;
using System.Collections.Generic;

namespace EltaLin.BusinessLayer.DomainEntities
{
	public class RetentionPayment
	{
		public string ClientCode { get; set; }
		public string SubClientCode { get; set; }
		public string CCCode { get; set; }
		public string PO { get; set; }
		public string BankName { get; set; }
		public int PaymenttypeId { get; set; }
		/// <summary>
		/// PaymentDate is a DateTime that defaults to DateTime.MinValue. ReturnPayDate at the end
		/// is a separate string that nothing here keeps in step with it.
		/// </summary>
		public DateTime PaymentDate { get; set; }
		public decimal PaymentAmount { get; set; }
		public string Remarks { get; set; }
		public string Createdby { get; set; }
		public string InvoiceNos { get; set; }
		public string ModeOfPay { get; set; }
		public int BankID { get; set; }
		public string No { get; set; }
		public string InvoiceDates { get; set; }
		public string Bank { get; set; }
		public int BankTransactionId { get; set; }
		public string BankTransactionRefNo { get; set; }
		public string Action { get; set; }
		public string Status { get; set; }
		public string ApprovalNote { get; set; }
		public int Roleid { get; set; }
		/// <summary>
		/// PaidRetAmounts, OldInvoicenos and OldRetamounts are single strings like InvoiceNos and
		/// InvoiceDates. Any multiple values must be packed and split by the code that uses them.
		/// </summary>
		public string PaidRetAmounts { get; set; }
		public string OldInvoicenos { get; set; }
		public string OldRetamounts { get; set; }
		public List<Client> RetClientList { get; set; }
		public List<SubClient> RetsubClientList { get; set; }
		public List<CostCenter> RetCCList { get; set; }
		public List<ClientPO> RetPOList { get; set; }
		public List<BankDetails> BankNamesList { get; set; }
		public List<PayMode> PayModeList { get; set; }
		public List<BankchequeNos> ChequeList { get; set; }
		public List<RetInvoiceDetails> RetInvDetailsList { get; set; }
		public int MOID { get; set; }
		public int chequeid { get; set; }
		public string ReturnPayDate { get; set; }

	}
}
