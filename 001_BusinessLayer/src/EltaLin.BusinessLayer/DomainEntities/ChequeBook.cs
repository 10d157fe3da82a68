/*
 * Carries the fields of one ChequeBook record, including a list of BankDetails, with no validation
 * or logic.
 */
using System;
using System.Collections.Generic;

namespace EltaLin.BusinessLayer.DomainEntities
{
    public class ChequeBook
    {
        public string BankName { get; set; }
        /// <summary>
        /// ChequeOpeningDate is a DateTime while ChqOpeningDate below is a string. They are
        /// separate properties, so setting one does not change the other, and the same holds for
        /// Approvalstatus and Apprstatus.
        /// </summary>
        public DateTime ChequeOpeningDate { get; set; }
        public string FirstChequeno { get; set; }
        public string LastChequeno { get; set; }
        public string Remarks { get; set; }
        public List<BankDetails> RefundBanksList { get; set; }
        public string CreatedBy { get; set; }
        public int chequeid { get; set; }
        public string Approvalstatus { get; set; }
        public string Date { get; set; }
        public string CreationDate { get; set; }
        public string BankId { get; set; }
        public string Apprstatus { get; set; }
        public string ApprovalRemarks { get; set; }
        public int RoleID { get; set; }
        public string ChqOpeningDate { get; set; }
        public int MOID { get; set; }
    }
}
