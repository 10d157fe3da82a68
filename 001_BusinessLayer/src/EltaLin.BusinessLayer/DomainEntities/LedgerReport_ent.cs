/*
 * Data for a ledger report: LedgerReport holds the filters (year, date range, ledger name, type
 * and id) with lists of years, ledgers and result rows, and LedgerReportDetails is one row of that
 * result.
 */
namespace EltaLin.BusinessLayer.DomainEntities
{
    #region Using Directives

    using System.Data.Common;
    using System.Collections.Generic;

    #endregion

    /// <summary>
    /// Entity for Ledger Report
    /// </summary>
    #region DomainEntities

    public class LedgerReport
    {
        public string Year { get; set; }
        public string FromDate { get; set; }
        public string ToDate { get; set; }
        public string LedgerName { get; set; }
        public List<Years> FnyearsList { get; set; }
        public List<LedgerCreation> LedgerList { get; set; }
        public List<LedgerReportDetails> LedgerReportData { get; set; }
        public string LedgerTypeName { get; set; }
        public int LedgerTypeId { get; set; }
        public int LedgerId { get; set; }
    }
    public class LedgerReportDetails
    {
        public string Id { get; set; }
        public string Date { get; set; }
        public string Particular { get; set; }
        public string VoucherNo { get; set; }
        /// <summary>
        /// Debit and Credit are decimals but Balance is a string, so a running balance must be
        /// parsed before any arithmetic.
        /// </summary>
        public decimal Debit { get; set; }
        public decimal Credit { get; set; }
        public string Balance { get; set; }
        public string Description { get; set; }
        
    }

    public class Bank_LedgerTypeData
    {
    }

    #endregion
}
