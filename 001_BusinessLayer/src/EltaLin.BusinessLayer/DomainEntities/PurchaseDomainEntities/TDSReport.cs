/*
 * TDSReport serves as both a search form and a result row. It holds filters (cost centre,
 * category, sub-DCA, IT code, date range, view) and option lists, plus row values such as invoice,
 * vendor, PAN and TDS amounts. TDSReportData groups two lists of this same type. Amounts are
 * strings, so sums need parsing, and the lists are null until set.
 */
using System.Collections.Generic;

namespace EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities
{
    public class TDSReport
    {
        public string Costcenter { get; set; }
        public string ItemCategoryCode { get; set; }
        /// <summary>
        /// Subdca, Itcode and the ITCode, MITCode and TDSITCode properties below are all separate.
        /// Itcode and ITCode differ only by case.
        /// </summary>
        public string Subdca { get; set; }
        public string Itcode { get; set; }
        public string FromDate { get; set; }
        public string ToDate { get; set; }
        public string View { get; set; }
        public string PaymentDate { get; set; }
        public string date { get; set; }
        public string InvoiceNo { get; set; }
        public string VendorName { get; set; }
        public string CCCode { get; set; }
        public string ITCode { get; set; }
        public string Basicvalue { get; set; }
        public string TdsAmount { get; set; }
        public string TdsAmountBal { get; set; }
        public string panno { get; set; }
        public string MITCode { get; set; }
        public string MITName { get; set; }
        public string MTdsAmountBal { get; set; }
        public string MBasicvalue { get; set; }
        public List<TDSCostCenters> CCTDSList { get; set; }
        public List<SearchCategory> SearchCategoryList { get; set; }
        public List<Searchsubdca> SearchSubdcaList { get; set; }
        public List<Searchitcode> SearchitcodeList { get; set; }
        public string TDSITCode { get; set; }
        /// <summary>
        /// VendorTaxId is an int that defaults to 0.
        /// </summary>
        public int VendorTaxId { get; set; }
    }


    /// <summary>
    /// Has the same CCID/CCVAL shape as the other cost-centre classes but is its own type, so
    /// values are copied rather than cast.
    /// </summary>
    public class TDSCostCenters
    {
        public string CCID { get; set; }
        public string CCVAL { get; set; }
    }

    public class SearchCategory
    {
        public string CATID { get; set; }
        public string CATVAL { get; set; }
    }
    public class Searchsubdca
    {
        public string SUBID { get; set; }
        public string SUBVAL { get; set; }
    }

    public class Searchitcode
    {
        public string ITID { get; set; }
        public string ITVAL { get; set; }
    }

    public class TDSReportData
    {
        public List<TDSReport> TDSData { get; set; }
        public List<TDSReport> ITData { get; set; }

    }


}
