/*
 * Plain data holders for reports: accrued interest by cost center, asset and IT depreciation,
 * client and vendor invoices, home-page charts, and profit and loss. None of these classes has
 * behaviour; callers fill the properties and pass the objects on. Only HomeChartData and
 * ProfitAndLoss create any list up front, so every other list property is null until someone
 * assigns it.
 */
using System;
using System.Collections.Generic;
using EltaLin.DataLayer.Data_Entities.PurchaseDataEntities;

namespace EltaLin.DataLayer.Data_Entities.ReportsDataEntities
{
    /// <summary>
    /// One row of an accrued-interest calculation for a cost center. The date is kept as text and
    /// every amount as a double, so any arithmetic on these values carries floating-point rounding.
    /// </summary>
    public class AccruedData
    {
        public string CCCode { get; set; }
        public string date { get; set; }
        public double netrecieved { get; set; }
        public double cumrec { get; set; }
        public double netpaid { get; set; }
        public double Cupaidamount { get; set; }
        public double paidAmount { get; set; }
        public double cumpaid { get; set; }
        public double cashstatus { get; set; }
        public double incf { get; set; }
        public double NewAccumulatedInterst { get; set; }
    }

    /// <summary>
    /// Per-date cash and bank totals for a cost center, with the individual rows behind them in
    /// DateTransactionsList. The three totals are stored values and are not computed from the list
    /// here, so whoever fills the object must keep them consistent.
    /// </summary>
    public class AccruedDateData
    {
        public string CCCode { get; set; }
        public string Date { get; set; }
        public double CashTotal { get; set; }
        public double BankTotal { get; set; }
        public double CashBankTotal { get; set; }
        public List<DateTransactions> DateTransactionsList { get; set; }
    }

    /// <summary>
    /// One expense line under an AccruedDateData date. Cash, Bank and TotalExpense are stored
    /// separately, and nothing in this class ties TotalExpense to the other two.
    /// </summary>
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

    /// <summary>
    /// Input for an accrued-interest report: a date range held as text, one cost center, a rate,
    /// and the list of cost centers offered for selection. InterestRate is decimal, unlike the
    /// double amounts in AccruedData, so mixing the two needs an explicit conversion.
    /// </summary>
    public class AccruedInterest
    {
        public string FromDate { get; set; }
        public string ToDate { get; set; }
        public string CostCenter { get; set; }
        public decimal InterestRate { get; set; }
        public List<CostCenter> CCCodesList { get; set; }
    }

    /// <summary>
    /// Depreciation figures for one asset item, split between the current and previous financial
    /// year. Day counts are ints and money values are decimals.
    /// </summary>
    public class AssetsDepreciationData
    {
        public string ItemCode { get; set; }
        public int DaysforCurrentFy { get; set; }
        public int DaysforPreviousFy { get; set; }
        public decimal DecpreciationValueForCurrentFy { get; set; }
        public decimal DecpreciationValueForPreviousFy { get; set; }
        public string subdcacode { get; set; }
        public string itemname { get; set; }
        public decimal basicprice { get; set; }
        public decimal cudepvalue { get; set; }
    }

    public class ReportClients
    {
        public string Clientcode { get; set; }
        public string clientname { get; set; }
    }

    /// <summary>
    /// One client invoice row. Dates are strings and all money fields are decimals; status,
    /// paymenttype and TransactionStatus are free text with no set of allowed values enforced here.
    /// </summary>
    public class ClientInvoiceData
    {
        public string ClientCode { get; set; }
        public string SubClientCode { get; set; }
        public string ClientInvoiceNo { get; set; }
        public string PoNumber { get; set; }
        public string RANO { get; set; }
        public string InvoiceDate { get; set; }
        public string date { get; set; }
        public string CCCode { get; set; }
        public decimal BasicValue { get; set; }
        public decimal txtamt { get; set; }
        public decimal Total { get; set; }
        public decimal Retention { get; set; }
        public decimal Advance { get; set; }
        public decimal Hold { get; set; }
        public decimal ClientDed { get; set; }
        public decimal AnyOther { get; set; }
        public decimal credit { get; set; }
        public string paymenttype { get; set; }
        public string status { get; set; }
        public string TransactionStatus { get; set; }
    }

    /// <summary>
    /// Model for home-page charts. CheckAccess starts as false and the two chart-data lists start
    /// empty, so callers can add to them without a null check. The cost-center lists start null.
    /// The chart-data lists hold object, so their element shape is decided by whoever fills them.
    /// </summary>
    public class HomeChartData
    {
        public bool CheckAccess = false;
        public string CCCode { get; set; }
        public List<CostCenter> lstCostCenter { get; set; }
        public List<ChartCostCenter> ChartCostCenter1 { get; set; }
        public List<ChartCostCenter> ChartCostCenter2 { get; set; }
        public List<object> PerfomingchartData = new List<object>();
        public List<object> NonPerfomingchartData = new List<object>();
    }

    /// <summary>
    /// A cost center with its budget value, used as a chart data point.
    /// </summary>
    public class ChartCostCenter
    {
        public string CCCode { get; set; }
        public string CC_Name { get; set; }
        public double BudgetValue { get; set; }
    }

    /// <summary>
    /// One IT depreciation row in which every field is a string, including prices, day counts,
    /// percentages and dates. Any calculation must parse these values first, and an empty or
    /// malformed string will fail at that parse.
    /// </summary>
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

    /// <summary>
    /// Profit and loss result. Each of the four sections (direct and indirect expense and income)
    /// appears both as a flat detail list and as a tree. DirectExpTreeList is the only list created
    /// up front; all the others are null until assigned. Gross and net profit and loss are stored
    /// values, not computed here.
    /// </summary>
    public class ProfitAndLoss
    {
        public List<ProfitAndLossDetails> DirectExpenseList { get; set; }
        public List<ProfitAndLossDetails> DirectIncomeList { get; set; }
        public List<ProfitAndLossDetails> InDirectExpenseList { get; set; }
        public List<ProfitAndLossDetails> InDirectIncomeList { get; set; }
        public List<TreeData> DirectExpenseTreeData { get; set; }
        public List<TreeData> DirectIncomeTreeData { get; set; }
        public List<TreeData> InDirectExpenseTreeData { get; set; }
        public List<TreeData> InDirectIncomeTreeData { get; set; }
        public double TotalExpense { get; set; }
        public double TotalIncome { get; set; }
        public double TotalNetExpnse { get; set; }
        public double TotalNetIncome { get; set; }
        public double GrossProfit { get; set; }
        public double GrossLoss { get; set; }
        public double NetProfit { get; set; }
        public double NetLoss { get; set; }
        public double FinalTotalDirectExpense { get; set; }
        public double FinalTotalDirectIncome { get; set; }
        public double FinalTotalInDirectExpense { get; set; }
        public double FinalTotalInDirectIncome { get; set; }
        public String PeriodEndDate { get; set; }
        public List<PLDirectExpenseTreeData> DirectExpTreeList = new List<PLDirectExpenseTreeData>();
    }

    /// <summary>
    /// One ledger line in a profit and loss section. The identifier types are mixed: SubGroupId and
    /// LedgerID are ints, while ID, GroupId, ParentID and NatureGroupId are strings. Comparisons
    /// across these fields therefore need a conversion.
    /// </summary>
    public class ProfitAndLossDetails
    {
        public string ID { get; set; }
        public string GroupId { get; set; }
        public string GroupName { get; set; }
        public int SubGroupId { get; set; }
        public string SubGroupName { get; set; }
        public string ParentID { get; set; }
        public string NatureGroupId { get; set; }
        public int LedgerID { get; set; }
        public string LedgerName { get; set; }
        public double Value { get; set; }
        public string Grossprofitcalc { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// Self-referencing tree node in which Children holds child nodes of the same type. Children is
    /// null on a new node, so code that walks the tree must allow for a missing list. ParentId
    /// links to the parent's Id.
    /// </summary>
    public class PLDirectExpenseTreeData
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int ParentId { get; set; }
        public double Amount { get; set; }
        public int level { get; set; }
        public List<PLDirectExpenseTreeData> Children { get; set; }
    }

    /// <summary>
    /// Generic tree node with nested children, display text and a dataPrice payload. Children
    /// starts null.
    /// </summary>
    public class TreeData
    {
        public dataPrice data { get; set; }
        public List<TreeData> children { get; set; }
        public String text { get; set; }
        public int ParentId { get; set; }
        public int Id { get; set; }
        public string ntype { get; set; }
        public int LedgerID { get; set; }
    }

    /// <summary>
    /// Price values are nullable, so "no value" (null) stays distinct from zero.
    /// </summary>
    public class dataPrice
    {
        public double? Price { get; set; }
        public double? ChildPrice { get; set; }
    }

    /// <summary>
    /// One object carries three things for a vendor invoice report: the filter values (vendor type,
    /// vendor code, cost center, PO, year and date range), the dropdown lists used to choose them,
    /// and the results. Bank and cash payments share the SPPOInvoicePayment type but are kept in
    /// separate lists.
    /// </summary>
    public class VendorInvoiceReport
    {
        public string VendorType { get; set; }
        public string VendorCode { get; set; }
        public string CCCode { get; set; }
        public string PONumber { get; set; }
        public string Year { get; set; }
        public string FromDate { get; set; }
        public string ToDate { get; set; }
        public List<CostCenter> CCList { get; set; }
        public List<VendorType> VendorTypeList { get; set; }
        public List<Vendor> VendorList { get; set; }
        public List<PONumbers> POList { get; set; }
        public List<SPPOInvoiceData> SPPOInvoiceList { get; set; }
        public List<SupplierInvoiceData> SupplierInvoiceList { get; set; }
        public List<SPPOInvoicePayment> BankPayList { get; set; }
        public List<SPPOInvoicePayment> CashPayList { get; set; }
        public SPPOInvoice SPPOData { get; set; }
        public SupplierPOInvoice SupplierData { get; set; }
        public bool SameState { get; set; }
    }

    /// <summary>
    /// Invoice row for an SPPO. It has TaxApplicable, which SupplierInvoiceData does not have.
    /// </summary>
    public class SPPOInvoiceData
    {
        public int InvoiceId { get; set; }
        public string InvoiceNo { get; set; }
        public string InvoiceDate { get; set; }
        public string InvMakingDate { get; set; }
        public string PONo { get; set; }
        public string CCCode { get; set; }
        public string DCACode { get; set; }
        public string SubDCACode { get; set; }
        public string ITCode { get; set; }
        public string CCName { get; set; }
        public decimal BasicValue { get; set; }
        public decimal Balance { get; set; }
        public string TaxApplicable { get; set; }
        public string VendorGST { get; set; }
        public string GSTType { get; set; }
        public string CompanyGST { get; set; }
    }

    /// <summary>
    /// Supplier invoice row. Compared with SPPOInvoiceData it adds MRRNo and NetAmount and has no
    /// TaxApplicable.
    /// </summary>
    public class SupplierInvoiceData
    {
        public string MRRNo { get; set; }
        public int InvoiceId { get; set; }
        public string InvoiceNo { get; set; }
        public string InvoiceDate { get; set; }
        public string InvMakingDate { get; set; }
        public string PONo { get; set; }
        public string CCCode { get; set; }
        public string DCACode { get; set; }
        public string SubDCACode { get; set; }
        public string ITCode { get; set; }
        public string CCName { get; set; }
        public decimal BasicValue { get; set; }
        public decimal Balance { get; set; }
        public string VendorGST { get; set; }
        public string GSTType { get; set; }
        public string CompanyGST { get; set; }
        public decimal NetAmount { get; set; }
    }
}
