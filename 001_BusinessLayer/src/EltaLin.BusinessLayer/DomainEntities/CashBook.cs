/*
 * Declares CashBook, a voucher row with coding fields, decimal Credit, Debit and Balance, and
 * audit names and dates, with no behaviour.
 */
using System;

namespace EltaLin.BusinessLayer.DomainEntities
{
    public class CashBook
    {
        public int Id { get; set; }
        public string VoucherId { get; set; }
        public DateTime VoucherDate { get; set; }
        public DateTime VoucherPaidDate { get; set; }
        public string Remarks { get; set; }
        public string PaidTo { get; set; }
        public string CCCode { get; set; }
        public string DCACode { get; set; }
        public string SubDca { get; set; }
        public string ITCode { get; set; }
        public decimal Credit { get; set; }
        public decimal Debit { get; set; }
        /// <summary>
        /// Balance is stored as set, because nothing here adds Credit or subtracts Debit: with
        /// Credit 100 and Debit 40, Balance stays 0 until assigned.
        /// </summary>
        public decimal Balance { get; set; }

        public string Paid_Against { get; set; }
        public string VoucherType { get; set; }
        public string Status { get; set; }
        public string CreatedBy { get; set; }
        public DateTime CreatedDate { get; set; }
        public string ModifiedBy { get; set; }
        public DateTime ModifiedDate { get; set; }
    }
}
