/*
 * Represents one row of an IT depreciation report per item and transaction. It carries purchase
 * price, opening balance, current-year addition, deletion, depreciation amount, percentage and
 * balance value, along with the Year selection and ITDepYearList of Years options.
 */
using System.Collections.Generic;

namespace EltaLin.BusinessLayer.DomainEntities.ReportsDomainEntities
{
    public class ITDepreciationReport
    {
        public string Year { get; set; }
        public string TRANSACTION_id { get; set; }
        public string Actual_Invoice { get; set; }
        public string ItemCode { get; set; }
        public string Purcahse_Price { get; set; }
        public string Subdca_code { get; set; }
        public string Totalvalue { get; set; }
        public string FY_Opening_bal { get; set; }
        public string Current_FY_Addition { get; set; }
        public string Purchased_date { get; set; }
        /// <summary>
        /// valid_days and remaining_days, like every amount in this class, are strings, so any
        /// arithmetic on them must parse them first and handle empty text.
        /// </summary>
        public string valid_days { get; set; }
        public string remaining_days { get; set; }
        public string Deletion_value { get; set; }
        public string Deletion_date { get; set; }
        public string Dep_Amount { get; set; }
        public string Sold_price { get; set; }
        public string Opening_date { get; set; }
        public string Closing_date { get; set; }
        public string percentage { get; set; }
        public string Asset_category { get; set; }
        public string Assetname { get; set; }
        public string Bal_value { get; set; }

        public List<Years> ITDepYearList { get; set; }
    }
}
