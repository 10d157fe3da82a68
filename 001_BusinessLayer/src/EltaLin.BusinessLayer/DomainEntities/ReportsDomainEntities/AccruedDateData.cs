/*
 * Pairs a per-date summary with its itemized rows. AccruedDateData holds a CCCode, a string Date
 * and three double totals, and its DateTransactionsList holds DateTransactions entries whose Cash,
 * Bank and TotalExpense are also doubles.
 */
using System.Collections.Generic;

namespace EltaLin.BusinessLayer.DomainEntities.ReportsDomainEntities
{
    public class AccruedDateData
    {
        public string CCCode { get; set; }
        public string Date { get; set; }
        public double CashTotal { get; set; }
        public double BankTotal { get; set; }
        /// <summary>
        /// Nothing here computes CashBankTotal from CashTotal and BankTotal, so whoever fills the
        /// object sets all three.
        /// </summary>
        public double CashBankTotal { get; set; }
        public List<DateTransactions> DateTransactionsList { get; set; }
    }

    public class DateTransactions
    {
        public string InvoiceDate { get; set; }
        public string PaidDate { get; set; }
        public string TransactionFrom { get; set; }
        public string DCA { get; set; }
        public string SubDCA { get; set; }
        public string ITHead { get; set; }
        public string Description { get; set; }
        public double Cash { get; set; }
        public double Bank { get; set; }
        public double TotalExpense { get; set; }
    }
}
