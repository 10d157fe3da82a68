namespace EltaLin.BusinessLayer.DomainEntities
{
    #region Using Directives

    using System;
    using System.Data.Common;
    using System.Collections.Generic;

    #endregion

    /// <summary>
    /// Entity for JournalVoucherCreation
    /// </summary>
    #region DomainEntities

    public class JournalVoucherCreation
    {
        /// <summary>
        /// JVCreationDate
        /// </summary>

        public DateTime JVCreationDate { get; set; }
        /// <summary>
        /// JVRemarks
        /// </summary>

        public string JVRemarks { get; set; }
        /// <summary>
        /// SumCreditamount
        /// </summary>

        public decimal SumCreditamount { get; set; }

        /// <summary>
        /// SUmDebitamount
        /// </summary>

        public decimal SumDebitamount { get; set; }


        /// <summary>
        /// Ledgers 
        /// </summary>

        public List<Ledgers> LedgerList { get; set; }

        /// <summary>
        /// SelectedLedgers
        /// </summary>

        public string Ledgers { get; set; }

        /// <summary>
        /// Tran Types
        /// </summary>

        public string Trantypes { get; set; }

        ///<summary>
        /// Ledger amounts
        /// </summary>

        public string Ledgeramounts { get; set; }

        /// <summary>
        /// CreatedBy
        /// </summary>

        public string CreatedBy { get; set; }
        /// <summary>
        /// Amount
        /// </summary>

        public string Amount { get; set; }

        /// <summary>
        /// Role Id
        /// </summary>

        public int Roleid { get; set; }


        /// <summary>
        /// Transaction No
        /// </summary>

        public string TranNo { get; set; }


        /// <summary>
        /// Status
        /// </summary>

        public string Status { get; set; }


        /// <summary>
        /// ApprovalNote
        /// </summary>

        public string ApprovalNote { get; set; }

        /// <summary>
        /// Date
        /// </summary>

        public string Date { get; set; }

        
        /// <summary>
        /// An int, so it reads as 0 until assigned. This class holds no logic: SumCreditamount and
        /// SumDebitamount are set independently and are not checked against each other.
        /// </summary>
        public int MOID { get; set; }

        /// <summary>
        /// Action
        /// </summary>

        public string Action { get; set; }

        /// <summary>
        /// Ledger Id List
        /// </summary>

        public string Ledgerids { get; set; }
    }

    #endregion
}
