/*
 * Declares CCCashTransfer, an input record for moving cash between two cost-centre codes with a
 * decimal amount and balance. It also declares CCCashTransferDetails, a row view in which the
 * amount and dates are strings. Neither class compares the transfer amount with the balance or
 * checks that the two codes differ.
 */
using System;

namespace EltaLin.BusinessLayer.DomainEntities
{
    public class CCCashTransfer
    {
        public decimal SessionCCBalance { get; set; }
        public string CashTransferCCCode { get; set; }
        public string OtherCash_CCCode { get; set; }
        public DateTime CCTransferDate { get; set; }
        public string CCTransferRemarks { get; set; }
        /// <summary>
        /// CCTransferAmount is a decimal while CCAmount below is a string; they are independent
        /// properties, and neither is derived from the other.
        /// </summary>
        public decimal CCTransferAmount { get; set; }
        public string GPSessionCCCode { get; set; }
        public string ApprovalStatus { get; set; }
        public int Id { get; set; }
        public string CCAmount { get; set; }
        public int RoleID { get; set; }
        public string Createdby { get; set; }
        public string Voucherno { get; set; }
        public string PaidAgainstCCCode { get; set; }
        public string CCCodename { get; set; }
        public string SelfCCCodename { get; set; }
        public string OtherCCCodename { get; set; }
        public int UID { get; set; }


    }

    public class CCCashTransferDetails
    {
        public String Voucherno { get; set; }
        public string SelfCCCode { get; set; }
        public string PaidAgainstCCCode { get; set; }
        /// <summary>
        /// Both dates are strings here, unlike the DateTime CCTransferDate on the input record.
        /// </summary>
        public string InvoiceDate { get; set; }
        public string PaymentDate { get; set; }
        public string Remarks { get; set; }
        public string Amount { get; set; }
        public String Approvalstatus { get; set; }
        public String ApprovalRemarks { get; set; }
        public int RoleID { get; set; }
        public string Createdby { get; set; }
        public int MOID { get; set; }
        public string CCCodename { get; set; }
        public string SelfCCCodename { get; set; }
        public string OtherCCCodename { get; set; }
        public int UID { get; set; }


    }
}
