/*
 * Declares BankTransfer, an input record with a decimal Amount and both names and integer ids for
 * the source and destination. It also declares BankTransferDetails, a row in which every amount
 * and date is held as a string. Neither class converts or checks its values.
 */
using System;

namespace EltaLin.BusinessLayer.DomainEntities
{
    public class BankTransfer
    {
        public String Name { get; set; }
        public string From { get; set; }
        public string To { get; set; }
        public string Mode_of_Pay { get; set; }
        public string Date { get; set; }
        public string No { get; set; }
        public string Remarks { get; set; }
        public decimal Amount { get; set; }

        public string Chequeid { get; set; }
        public string ApprovalStatus { get; set; }
        /// <summary>
        /// FromId and ToId sit beside the From and To strings, and nothing here keeps an id matched
        /// to its name.
        /// </summary>
        public int FromId { get; set; }
        public int ToId { get; set; }
        public string Refno { get; set; }
        public int RoleID { get; set; }
        public string Createdby { get; set; }

    }

    public class BankTransferDetails
    {
        public String Refno { get; set; }
        public string Name { get; set; }
        public string FromBank { get; set; }
        public string ModeofPay { get; set; }
        public string No { get; set; }
        public string ToBank { get; set; }
        public string Date { get; set; }
        public string Remarks { get; set; }
        public string Amount { get; set; }
        public String Approvalstatus { get; set; }
        public String ApprovalRemarks { get; set; }
        public int RoleID { get; set; }
        public string Createdby { get; set; }
        public int MOID { get; set; }
    }
}
