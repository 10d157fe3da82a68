/*
 * Reads report data from a MySQL database through Dapper, covering profit and loss, budget charts,
 * service-provider and supplier purchase orders and invoices, accrued interest, depreciation,
 * stock reconciliation and client invoices. Most methods call stored procedures, and the rest run
 * inline SQL. Every method uses the one connection created in the constructor. All but
 * GetEmployeeData log any exception with the data-layer label and then rethrow it. GetAllclients
 * puts a "Select All" entry at the top of the client list, and GetCCbyClient, GetPobyCCAndClient
 * and GetSubClientsbyClientID read that literal as "do not filter on this field". Methods that use
 * QueryMultiple must call Read in the same order the procedure returns its result sets.
 */
namespace EltaLin.DataLayer
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Dapper;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System.Data.Common;
    using System.IO;
    using System.Data;
    using MySqlConnector;
    using System.Configuration;
    using EltaLin.DataLayer.Data_Entities;
    using EltaLin.DataLayer.Data_Entities.HRDataEntities;
    using EltaLin.DataLayer.Data_Entities.PurchaseDataEntities;
    using TalvaroTestApplication.Utilities;
    using System.Data.SqlTypes;
    using EltaLin.DataLayer.Data_Entities.ReportsDataEntities;

    public partial class ReportsDataLayer
    {
        #region [Declarations]

        /// <summary>
        /// Enterprise Library database handle, built from the same named connection entry as the
        /// Dapper connection.
        /// </summary>
        private readonly Database _namedDb;
        /// <summary>
        /// One MySQL connection shared by every method of this instance. Dapper opens it for each
        /// command when it is closed.
        /// </summary>
        private readonly IDbConnection dapperConnection;
        /// <summary>
        /// Prefix added to the method label passed to the logger, so logged exceptions show which
        /// data layer raised them.
        /// </summary>
        private static readonly string _dataLayer = "Reports Data Layer ";
        private NLogHelper _logHelper;
        /// <summary>
        /// Timeout read from configuration in the constructor. The queries shown either use
        /// Dapper's default or pass a literal 3000-second timeout.
        /// </summary>
        private readonly int _commandTimeOut;
        #endregion [Declarations]

        /// <summary>
        /// Initializes a new instance of the class
        /// </summary>
        public ReportsDataLayer()
        {
            // The database factory and the MySqlConnection both read the same connection-string
            // name, so both handles point at the same database.
            var databaseFactory = new DatabaseProviderFactory();
            _namedDb = databaseFactory.Create("TalvaroLocalDb");
            dapperConnection = new MySqlConnection(ConfigurationManager.ConnectionStrings["TalvaroLocalDb"].ConnectionString);
            _logHelper = new NLogHelper();
            // Falls back to "60" when the app setting is absent. Convert.ToInt32 throws if the
            // setting exists but is not a whole number, so construction fails before any query
            // runs.
            _commandTimeOut = Convert.ToInt32(ConfigurationManager.AppSettings["CommandTimeoutSettingValue"] ?? "60");
        }
        /// <summary>
        /// Builds the profit and loss model from one stored-procedure call that returns four result
        /// sets. FromYear, ToYear and ReportType are passed through unchanged; the procedure
        /// interprets them.
        /// </summary>
        public ProfitAndLoss GetProfitAndLossData(string FromYear, string ToYear, string ReportType)
        {
            ProfitAndLoss model = new ProfitAndLoss();
            List<ProfitAndLossDetails> directexp = new List<ProfitAndLossDetails>();
            List<ProfitAndLossDetails> directincome = new List<ProfitAndLossDetails>();
            List<ProfitAndLossDetails> indirectexp = new List<ProfitAndLossDetails>();
            List<ProfitAndLossDetails> indirectincome = new List<ProfitAndLossDetails>();
            // The copy exists because Dapper names each parameter after the property of the
            // anonymous object, and the procedure expects a parameter called ReportTypeName, not
            // ReportType.
            string ReportTypeName = ReportType;
            try
            {
                // The positional nulls are the transaction and the command timeout. The timeout
                // therefore uses Dapper's default, not the configured value.
                var multi = dapperConnection.QueryMultiple("spGetProfitandLossReport", new { FromYear, ToYear, ReportTypeName }, null, null, CommandType.StoredProcedure);
                // The four Reads must keep this order: direct expense, direct income, indirect
                // expense, indirect income. Swapping two of them would put the wrong figures in
                // the wrong list without any error.
                directexp = multi.Read<ProfitAndLossDetails>().ToList();
                directincome = multi.Read<ProfitAndLossDetails>().ToList();
                indirectexp = multi.Read<ProfitAndLossDetails>().ToList();
                indirectincome = multi.Read<ProfitAndLossDetails>().ToList();
                model.DirectExpenseList = directexp;
                model.DirectIncomeList = directincome;
                model.InDirectExpenseList = indirectexp;
                model.InDirectIncomeList = indirectincome;
            }
            catch (Exception ex)
            {
                // The exception is logged with the API name, an empty user field, "0" and a method
                // label, then rethrown so the caller still sees the failure.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetSampleMultipleDatasets");
                throw ex;
            }
            return model;
        }
        /// <summary>
        /// Returns the home chart data: whether the role may view the budget report, the approved
        /// open cost centers that have approved budgets, and the two chart series from
        /// spGetChartData.
        /// </summary>
        public HomeChartData GetDataForChart(int Currentroleid)
        {
            HomeChartData model = new HomeChartData();
            List<CostCenter> costcent = new List<CostCenter>();
            try
            {
                // The subquery finds the master operation coded 'BudgetReport'. The outer query
                // returns the role id only if that role has an active (Status '1') workflow level
                // for that operation.
                string querycc = @"Select UserRoleID from WorkFlowLevels w where MasterOperationID=
                                        (Select MasterOperationID from MasterOperation where MasterOperationCode='BudgetReport')
                                        and UserRoleID='"+Currentroleid+"' and w.Status='1'";
                // QuerySingleOrDefault<int> returns 0 when no row matches and throws when more
                // than one row matches. So access is granted only when the returned id equals the
                // requested role.
                int roleid = dapperConnection.QuerySingleOrDefault<int>(querycc);
                if (roleid == Currentroleid)
                {
                    model.CheckAccess = true;
                }
                else
                {
                    model.CheckAccess = false;
                }
                // The join with CCBudget keeps only cost centers that have an approved budget, and
                // GROUP BY removes duplicates when there are several budget rows. The first ORDER
                // BY key is NULL for every code except 'CCC', and MySQL sorts NULLs first in
                // ascending order, so 'CCC' comes last. The second key sorts the rest by the
                // number after 'CC-'. Example: CCC, CC-10, CC-2 become CC-2, CC-10, CCC.
                string query = @"Select CC_Code ,CONCAT(CC_Code,' , ',CC_Name) CC_Name from Cost_Center cc
                                    join CCBudget cb on cc.CC_Code = Cb.CCCode
                                    where CC_Status = 'Open' and cc.Status = 'Approved' and cb.status = 'Approved' GROUP by CC_Code,CC_Name ORDER BY CASE
                                    WHEN CC_Code = 'CCC' THEN CC_Code end ASC, CASE WHEN CC_Code!= 'CCC' THEN CAST(REPLACE(CC_Code,'CC-','') AS SIGNED) END ASC";
                costcent = dapperConnection.Query<CostCenter>(query).ToList();
                model.lstCostCenter = costcent;

                List<ChartCostCenter> cc1 = new List<ChartCostCenter>();
                List<ChartCostCenter> cc2 = new List<ChartCostCenter>();
                // spGetChartData takes no parameters and returns two result sets, read in order
                // into the first and second chart series.
                var objMulti = dapperConnection.QueryMultiple("spGetChartData", new { }, commandType: CommandType.StoredProcedure);
                cc1 = objMulti.Read<ChartCostCenter>().ToList();
                cc2 = objMulti.Read<ChartCostCenter>().ToList();
                model.ChartCostCenter1 = cc1;
                model.ChartCostCenter2 = cc2;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetDataForChart");
                throw ex;
            }
            return model;
        }
        /// <summary>
        /// Returns up to 100 approved vendor invoices, newest first by InvoiceId, each joined to
        /// its cost center and vendor for display names.
        /// </summary>
        public List<SPPOInvoice> GetSPPOInvoiceReport(string CCCode, string ApplicableCC)
        {
            List<SPPOInvoice> invoices = new List<SPPOInvoice>();
            try
            {
                string query = "";
                // Only the exact string "Yes" turns on cost-center filtering. Any other value,
                // including null, returns the latest approved invoices for all cost centers.
                if(ApplicableCC!="Yes")
                {
                    // Inner joins drop invoices whose cost center or vendor code has no matching
                    // row. Names are shown as "code,name".
                    query = @"Select InvoiceId,InvoiceNo SPPOInvoiceNo,PONo SPPONo,CCCode,CONCAT(CCCode,',',CC_Name) CCName,V.VendorId,CONCAT(vd.VendorCode,',',VendorName)VendorName,
                                           CAST(Total AS DECIMAL(18,2)) InvoiceValue,V.Status Status from VendorInvoice V 
                                           join Cost_Center C on c.CC_Code=V.CCCode
                                           join VendorDetails vd on vd.VendorCode=V.VendorId
                                           where  V.status  in ('Approved')  order by InvoiceId desc LIMIT 100";
                }
                else
                {
                    query = @"Select InvoiceId,InvoiceNo SPPOInvoiceNo,PONo SPPONo,CCCode,CONCAT(CCCode,',',CC_Name) CCName,V.VendorId,CONCAT(vd.VendorCode,',',VendorName)VendorName,
                                           CAST(Total AS DECIMAL(18,2)) InvoiceValue,V.Status Status from VendorInvoice V 
                                           join Cost_Center C on c.CC_Code=V.CCCode
                                           join VendorDetails vd on vd.VendorCode=V.VendorId
                                           where  V.status  in ('Approved') and V.CCCode=@CCCode  order by InvoiceId desc LIMIT 100";
                }
                
                // CCCode is bound in both branches. The unfiltered query has no @CCCode
                // placeholder, so the value has no effect there.
                invoices = dapperConnection.Query<SPPOInvoice>(query, new { CCCode }).AsList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationSPPOInvoice");
                throw ex;
            }
            return invoices;
        }
        /// <summary>
        /// Returns every approved service-provider purchase order, with the vendor name taken from
        /// VendorDetails by vendor code. The query has no role condition, so the result does not
        /// depend on Roleid.
        /// </summary>
        public List<SPPO> GetSPPOReportData(int Roleid)
        {
            List<SPPO> invoices = new List<SPPO>();
            try
            {
                string query = @"Select SPPOId,SPPONo,CCCode,VendorName,TotalValue,S.Status Status,S.VendorCode VendorCode from SPPODetails S 
                                        inner join VendorDetails v on v.VendorCode=S.VendorCode where S.status='Approved'";
                invoices = dapperConnection.Query<SPPO>(query).AsList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationVendor");
                throw ex;
            }
            return invoices;
        }
        /// <summary>
        /// Lists each cost center that has at least one approved supplier PO, once, labelled
        /// "code,name" for a picker.
        /// </summary>
        public List<CostCenter> GetSupplierCC()
        {
            List<CostCenter> costcent = new List<CostCenter>();
            try
            {
                string query = @"Select distinct sp.CCCode CC_Code,CONCAT(CCCode,',',CC_Name) CC_Name from SupplierPO sp join Cost_Center c on sp.CCCode=c.CC_Code where sp.Status='Approved'";
                costcent = dapperConnection.Query<CostCenter>(query).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVendorsForSPPO");
                throw ex;
            }
            return costcent;
        }
        /// <summary>
        /// Searchby "CC" filters approved supplier POs by a comma-separated list of cost centers.
        /// Any other value filters by PODate between FromDate and ToDate, inclusive at both ends.
        /// </summary>
        public List<SupplierPO> GetSupplierPOForReport(string CCCode,string FromDate,string ToDate,string Searchby)
        {
            List<SupplierPO> Supplier = new List<SupplierPO>();
            try
            {
                // Runs before the mode check, so CCCode must be non-null even in date mode.
                // Example: "CC-1,,CC-2" gives two codes, because the empty entry is removed.
                string[] ccdetails = CCCode.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                if (Searchby == "CC")
                {
                    // RefDate comes back as text in day-month-year form with hyphens (two-digit
                    // day, abbreviated month, four-digit year), because the spaces from
                    // DATE_FORMAT are replaced.
                    string query1 = @"Select Id,PONO PONo,IndentNo,RefNo,REPLACE(DATE_FORMAT(RefDate,'%d %b %Y'), ' ', '-') RefDate,CCCode,VendorName from 
                SupplierPO SP where  status='Approved' and CCCode in @ccdetails";
                    // Dapper expands the array into one parameter per element for the IN clause.
                    // This is why ccdetails is passed as an array rather than as the raw string.
                    Supplier = dapperConnection.Query<SupplierPO>(query1, new { ccdetails }).AsList();
                }
                else
                {
                    string query2 = @"Select Id,PONO PONo,IndentNo,RefNo,REPLACE(DATE_FORMAT(RefDate,'%d %b %Y'), ' ', '-') RefDate,CCCode,VendorName from 
                SupplierPO SP where  status='Approved' and PODate between @FromDate and @ToDate ";
                    // The dates go to MySQL as strings, so they must be in a format MySQL can
                    // compare with PODate.
                    Supplier = dapperConnection.Query<SupplierPO>(query2, new { FromDate, ToDate }).AsList();
                }

                
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetSupplierPOForReport");
                throw ex;
            }
            return Supplier;
        }
        /// <summary>
        /// Returns the cost centers offered for the accrued or depreciation reports. Type is passed
        /// to the procedure, which decides the selection, and the 3000-second timeout allows for
        /// slow runs.
        /// </summary>
        public List<CostCenter> GetAccruedDepreciationCCForReport(string Type)
        {
            List<CostCenter> costcent = new List<CostCenter>();
            try
            {
                var cCCode = dapperConnection.Query<CostCenter>("spGetAccruedDepreciationCCForReport", new { Type = Type }, commandTimeout: 3000, commandType: CommandType.StoredProcedure).ToList();
                costcent = cCCode;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetAccruedDepreciationCCForReport");
                throw ex;
            }
            return costcent;
        }
        /// <summary>
        /// Calls spCCAccruedInterest in one of two modes, depending on whether a start date was
        /// supplied.
        /// </summary>
        public List<AccruedData> GetAccruedInterestReport(string CCCode, string FromDate, string ToDate)
        {
            List<AccruedData> setValue = new List<AccruedData>();
            List<AccruedData> querydata = new List<AccruedData>();
            try
            {
                // Today's date as year, abbreviated month (in the current culture) and day. It is
                // used wherever the caller left a date blank.
                string Currentdate = DateTime.Now.ToString("yyyy-MMM-dd");
                string toDate = "";
                string query = "spCCAccruedInterest";
                // A start date turns on range mode, Type "1". An end date left blank defaults to
                // today, so a start date alone reports from that date up to now.
                if (FromDate != "" && FromDate != null)
                {
                    if (ToDate != "" && ToDate != null)
                    {
                        toDate = ToDate;
                    }
                    else
                    {
                        toDate = Currentdate;
                    }
                    querydata = dapperConnection.Query<AccruedData>(query, new { Type = "1", CCCode = CCCode, FromDate = FromDate, ToDate = toDate }, commandTimeout: 3000, commandType: CommandType.StoredProcedure).ToList();
                }
                else
                {
                    // With no start date the procedure runs in mode "2", with today as both start
                    // and end date. Whitespace-only dates are not treated as blank.
                    querydata = dapperConnection.Query<AccruedData>(query, new { Type = "2", CCCode = CCCode, FromDate = Currentdate, ToDate = Currentdate }, commandTimeout: 3000, commandType: CommandType.StoredProcedure).ToList();
                }
                setValue = querydata;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetAccruedDepreciationCCForReport");
                throw ex;
            }
            return setValue;
        }
        /// <summary>
        /// Returns the day-wise accrued-interest transactions for one cost center and date,
        /// together with column totals computed here rather than in the procedure.
        /// </summary>
        public AccruedDateData GetAccruedInterestReportSummary(string CCCode,string Date,int Type)
        {
            AccruedDateData setValue = new AccruedDateData();
            try
            {
                setValue.CCCode = CCCode;
                setValue.Date = Date;
                string query = "spGetAccruedInterestReportSummary";
                // Type is sent as a string because the procedure parameter is passed in text form,
                // matching the "1"/"2" mode strings used in GetAccruedInterestReport.
                List<DateTransactions> datewisedata = dapperConnection.Query<DateTransactions>(query, new { CCCode = CCCode, Date = Date, Type = Type.ToString() }, commandTimeout: 3000, commandType: CommandType.StoredProcedure).ToList();
                setValue.DateTransactionsList = datewisedata;
                // LINQ Sum over an empty list returns 0, so a day with no transactions gives zero
                // totals rather than an error. Example: Cash 100 and 50 give CashTotal 150.
                setValue.CashTotal = datewisedata.Sum(d => d.Cash);
                setValue.BankTotal = datewisedata.Sum(d => d.Bank);
                setValue.CashBankTotal = datewisedata.Sum(d => d.TotalExpense);
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetAccruedDepreciationCCForReport");
                throw ex;
            }
            return setValue;
        }
        /// <summary>
        /// Looks up the interest rate stored for a cost center's accrued report.
        /// </summary>
        public AccruedInterest GetAccruedInterestbyCC(string CCCode)
        {
            AccruedInterest accrueddata = new AccruedInterest();
            try
            {
                string query = "Select IFNULL(InterestRate,0) from CCAccruedValues where cccode=@CCCode and ReportType='Accrued'";
                // IFNULL turns a NULL rate into 0, and QuerySingleOrDefault returns 0 when there
                // is no row, so the caller gets 0 in both cases. More than one matching row makes
                // it throw.
                accrueddata.InterestRate = dapperConnection.QuerySingleOrDefault<decimal>(query, new { CCCode });
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetAccruedInterestbyCC");
                throw ex;
            }
            return accrueddata;
        }
        /// <summary>
        /// Returns stock reconciliation rows as dynamic objects. The columns are whatever
        /// spStockReconcilation returns for the given cost center and Type, so callers read them by
        /// name.
        /// </summary>
        public List<dynamic> GetStockReconcilationData(string CCCode, string Type)
        {
            List<dynamic> setValue = new List<dynamic>();
            try
            {
                string query = "spStockReconcilation";
                setValue = dapperConnection.Query(query, new { CCCode = CCCode, Type = Type }, commandTimeout: 3000, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetsStockReconcilationData");
                throw ex;
            }
            return setValue;
        }
        /// <summary>
        /// Detail view for one item in the reconciliation. For and ItemCode narrow what
        /// spStockReconcilationDetailView returns, and rows stay dynamic as in the summary.
        /// </summary>
        public List<dynamic> GetStockReconcilationSummaryData(string CCCode, string Type, string For,string ItemCode)
        {
            List<dynamic> setValue = new List<dynamic>();
            try
            {
                string query = "spStockReconcilationDetailView";
                setValue = dapperConnection.Query(query, new { CCCode = CCCode, Type = Type, For = For,ItemCode=ItemCode }, commandTimeout: 3000, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetsStockReconcilationData");
                throw ex;
            }
            return setValue;
        }
        /// <summary>
        /// Returns asset depreciation rows for a cost center, type and financial year. Fyear is
        /// sent as the parameter FYear, so the property name in the anonymous object must stay
        /// FYear.
        /// </summary>
        public List<AssetsDepreciationData> GetAssetsDepreciation(string CCCode, string Type,string Fyear)
        {
            List<AssetsDepreciationData> setValue = new List<AssetsDepreciationData>();
            try
            {
                string query = "spGetAssetsDepreciation";
                setValue = dapperConnection.Query<AssetsDepreciationData>(query, new { CCCode = CCCode, Type = Type, FYear=Fyear }, commandTimeout: 3000, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetAssetsDepreciation");
                throw ex;
            }
            return setValue;
        }
        #region[CLIENT INVOICE]
        /// <summary>
        /// Builds the client picker list. The first entry is a sentinel whose code and name are
        /// both "Select All", followed by every open, approved client labelled "name,code".
        /// </summary>
        public List<ReportClients> GetAllclients()
        {
            List<ReportClients> Clients = new List<ReportClients>();
            try
            {
                string query = @"Select Clientcode,CONCAT(ClientName,',',clientcode)clientname from Client where ClientStatus='Open' and Status='Approved'";
                ReportClients client = new ReportClients();
                // The sentinel is inserted first, so it is always at index 0, even when no client
                // matches. The other client-report methods compare their arguments against this
                // literal.
                client.Clientcode = "Select All";
                client.clientname= "Select All";
                Clients.Add(client);
                foreach (var item in dapperConnection.Query<ReportClients>(query).AsList())
                {
                    Clients.Add(item);
                }
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetAllclients");
                throw ex;
            }
            return Clients;
        }
        /// <summary>
        /// Picks one of four queries by checking whether the client and sub-client are each the
        /// "Select All" sentinel. The four branches cover every combination, so query is always
        /// set.
        /// </summary>
        public List<CostCenter> GetCCbyClient(string Client,string SubClient)
        {
            List<CostCenter> Clients = new List<CostCenter>();
            try
            {
                string query = "";
                if(Client== "Select All" && SubClient== "Select All")
                {
                    // Codes are grouped so a cost center with several client POs appears once. The
                    // order matches GetDataForChart: numeric by the suffix after 'CC-', with 'CCC'
                    // last.
                    query = @"Select  CC_Code,CONCAT(CC_Code,',',CC_Name) CC_Name from clientpo cp  join Cost_Center cc on cc.CC_Code=cp.CCCode 
                                    where  cp.status='Approved' GROUP by cc_code,cc_name ORDER BY CASE WHEN cc_code='CCC' THEN cc_code end ASC ,CASE WHEN cc_code!='CCC' THEN CAST(REPLACE(CC_Code,'CC-','') AS SIGNED) END ASC";

                }
                else if (Client != "Select All" && SubClient == "Select All")
                {
                    query = @"Select CC_Code,CONCAT(CC_Code,',',CC_Name) CC_Name from clientpo cp  join Cost_Center cc on cc.CC_Code=cp.CCCode 
                                    where  ClientCode=@Client and CC_status='Open' and cp.status='Approved' GROUP by cc_code,cc_name ORDER BY CASE WHEN cc_code='CCC' THEN cc_code end ASC ,CASE WHEN cc_code!='CCC' THEN CAST(REPLACE(CC_Code,'CC-','') AS SIGNED) END ASC";

                }
                else if(Client != "Select All" && SubClient != "Select All")
                {
                    query = @"Select CC_Code,CONCAT(CC_Code,',',CC_Name) CC_Name from clientpo cp  join Cost_Center cc on cc.CC_Code=cp.CCCode 
                                    where SubClientCode=@SubClient and ClientCode=@Client and CC_status='Open' and cp.status='Approved' GROUP by cc_code,cc_name ORDER BY CASE WHEN cc_code='CCC' THEN cc_code end ASC ,CASE WHEN cc_code!='CCC' THEN CAST(REPLACE(CC_Code,'CC-','') AS SIGNED) END ASC";

                }
                else if (Client == "Select All" && SubClient != "Select All")
                {
                    query = @"Select CC_Code,CONCAT(CC_Code,',',CC_Name) CC_Name from clientpo cp  join Cost_Center cc on cc.CC_Code=cp.CCCode 
                                    where SubClientCode=@SubClient and CC_status='Open' and cp.status='Approved' GROUP by cc_code,cc_name ORDER BY CASE WHEN cc_code='CCC' THEN cc_code end ASC ,CASE WHEN cc_code!='CCC' THEN CAST(REPLACE(CC_Code,'CC-','') AS SIGNED) END ASC";

                }
                // Both values are always bound, whatever their value. Queries whose text does not
                // contain a placeholder ignore the extra parameter.
                Clients = dapperConnection.Query<CostCenter>(query, new { Client, SubClient }).AsList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetAllclients");
                throw ex;
            }
            return Clients;
        }
        /// <summary>
        /// Chooses among eight queries, one for each combination of client, sub-client and cost
        /// center being the "Select All" sentinel or a real value. Every combination is covered, so
        /// a query is always chosen.
        /// </summary>
        public List<ClientPO> GetPobyCCAndClient(string Client, string SubClient, string CCCode)
        {
            List<ClientPO> Clients = new List<ClientPO>();
            try
            {
                string query = "";
                if (Client == "Select All" && SubClient == "Select All" && CCCode == "Select All")
                {
                     // Only this all-sentinel branch filters on an approved status. The other
                     // branches filter only on the codes given.
                     query = @"Select   distinct   ClientPOId,PONumber from clientpo where status='Approved'";

                }
                else if(Client != "Select All" && SubClient == "Select All" && CCCode == "Select All")
                {
                    query = @"Select  distinct ClientPOId,PONumber from clientpo where  ClientCode=@Client";

                }
                else if (Client == "Select All" && SubClient != "Select All" && CCCode == "Select All")
                {
                    query = @"Select  distinct ClientPOId,PONumber from clientpo where SubClientCode=@SubClient";

                }
                else if (Client == "Select All" && SubClient == "Select All" && CCCode != "Select All")
                {
                    query = @"Select  distinct ClientPOId,PONumber from clientpo where CCCode=@CCCode";

                }
                else if (Client == "Select All" && SubClient != "Select All" && CCCode != "Select All")
                {
                    query = @"Select  distinct ClientPOId,PONumber from clientpo where SubClientCode=@SubClient and  CCCode=@CCCode";

                }
                else if (Client != "Select All" && SubClient != "Select All" && CCCode == "Select All")
                {
                    query = @"Select  distinct ClientPOId,PONumber from clientpo where SubClientCode=@SubClient and ClientCode=@Client ";

                }
                else if (Client != "Select All" && SubClient == "Select All" && CCCode != "Select All")
                {
                    query = @"Select  distinct ClientPOId,PONumber from clientpo where ClientCode=@Client and CCCode=@CCCode";

                }
                else if (Client != "Select All" && SubClient != "Select All" && CCCode != "Select All")
                {
                    query = @"Select  distinct ClientPOId,PONumber from clientpo where SubClientCode=@SubClient and ClientCode=@Client and CCCode=@CCCode";

                }

                // All three arguments are bound every time, and each query uses only the
                // placeholders it names.
                Clients = dapperConnection.Query<ClientPO>(query, new { Client, SubClient, CCCode }).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetPobyCCAndClient");
                throw ex;
            }
            return Clients;
        }
        /// <summary>
        /// Returns sub-clients for a client, or all open approved sub-clients when the client is
        /// the "Select All" sentinel.
        /// </summary>
        public List<SubClient> GetSubClientsbyClientID(string clientcode)
        {
            List<SubClient> subclients = new List<SubClient>();
            try
            {
                if (clientcode=="Select All")
                {
                    // The label is "code ,address". A NULL address shows as 'NOData' instead of
                    // making CONCAT return NULL for the whole label.
                    string query = @"Select SubClientId,SubClientCode,CONCAT(SubClientCode,' ,',coalesce(Address,'NOData'))as SubClientCodename  from SubClient 
                                     where Status = 'Approved' and SubClientStatus = 'Open'";
                    subclients = dapperConnection.Query<SubClient>(query).ToList();
                }
                else
                {
                    string query = "spGetSubClientsbyClientID";
                    // A specific client is handled by spGetSubClientsbyClientID, which receives
                    // the code as the parameter clientcode.
                    subclients = dapperConnection.Query<SubClient>(query, new { clientcode = clientcode }, commandType: CommandType.StoredProcedure).ToList();
                }
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetSubClientsbyClientID");
                throw ex;
            }
            return subclients;
        }
        /// <summary>
        /// Passes all seven filters unchanged to spGetClientInvoice. This includes "Select All"
        /// sentinels from the pickers, so the procedure must handle that literal itself. Allows up
        /// to 3000 seconds.
        /// </summary>
        public List<ClientInvoiceData> GetClientInvoiceData(string Client,string SubClient,string From,string To,string CCCode,string PO,string Type)
        {
            List<ClientInvoiceData> Clients = new List<ClientInvoiceData>();
            try
            {
                string query = "spGetClientInvoice";
                Clients = dapperConnection.Query<ClientInvoiceData>(query, new {Client=Client,SubClient=SubClient,From=From,To=To,CCCode=CCCode,PO=PO,Type=Type }, commandTimeout:3000, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetClientInvoiceData");
                throw ex;
            }
            return Clients;
        }
        /// <summary>
        /// Returns only FirstName for the given username. There is no try/catch, so errors reach
        /// the caller without being logged.
        /// </summary>
        public EmployeeRegistration GetEmployeeData(string username)
        {
            EmployeeRegistration VendorDetail = new EmployeeRegistration();
            string query = @"Select FirstName from  Empolyeeinfo where username=@username";
            // Replaces the object created above. The result is null when no row matches, and the
            // call throws when several rows share the username.
            VendorDetail = dapperConnection.QuerySingleOrDefault<EmployeeRegistration>(query, new { username });
            return VendorDetail;
        }
        #endregion

        #region[VENDOR INVOICE FOR REPORTS]
        /// <summary>
        /// Lists vendors of one type (for example "Service Provider" or a supplier type), labelled
        /// "name,code".
        /// </summary>
        public List<Vendor> GetVendorsbyType(string VendorType)
        {
            List<Vendor> vendors = new List<Vendor>();
            try
            {
                string query = "Select VendorCode,CONCAT(VendorName,',',VendorCode)VendorName from vendordetails where type=@VendorType";
                vendors = dapperConnection.Query<Vendor>(query, new { VendorType }).AsList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetSPPOPaymentTypes");
                throw ex;
            }
            return vendors;
        }
        /// <summary>
        /// Returns the cost centers where the vendor has invoices, as decided by
        /// spGetVendorInvoiceCC for the vendor code and type.
        /// </summary>
        public List<CostCenter> GetCCByVendor(string VendorCode, string VendorType)
        {
            List<CostCenter> costcent = new List<CostCenter>();
            try
            {
                string query = "spGetVendorInvoiceCC";
                costcent = dapperConnection.Query<CostCenter>(query, new { VendorCode = VendorCode, VendorType = VendorType }, commandTimeout: 3000, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetCCByVendor");
                throw ex;
            }
            return costcent;
        }
        /// <summary>
        /// CCCodes is passed as a single string. Splitting a multi-selection, if there is one,
        /// happens inside spGetPOForInvoiceReport.
        /// </summary>
        public List<PONumbers> GetPOForInvoiceReport(string VendorCode,string VendorType,string CCCodes)
        {
            List<PONumbers> Pos = new List<PONumbers>();
            try
            {
                string query = "spGetPOForInvoiceReport";
                Pos = dapperConnection.Query<PONumbers>(query, new { VendorCode = VendorCode,VendorType= VendorType, CCCodes=CCCodes }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetPOForInvoiceReport");
                throw ex;
            }
            return Pos;
        }
        /// <summary>
        /// Calls the same procedure for both vendor types but maps the rows to a different type.
        /// "Service Provider" fills the service-provider list, and any other type fills the
        /// supplier list.
        /// </summary>
        public VendorInvoiceReport GetVendorInvoices(string VendorCode, string VendorType, string CCCodes, string PONos, string Year,string From,string To)
        {
            VendorInvoiceReport model = new VendorInvoiceReport();
            List<SPPOInvoiceData> sppoinvoice = new List<SPPOInvoiceData>();
            List<SupplierInvoiceData> supplierinvoice = new List<SupplierInvoiceData>();
            try
            {
                string query = "spGetInvoiceDataForReport";
                // The comparison is exact and case-sensitive. Every value other than "Service
                // Provider" is treated as a supplier.
                if (VendorType == "Service Provider")
                {
                    sppoinvoice = dapperConnection.Query<SPPOInvoiceData>(query, new { VendorCode = VendorCode, VendorType = VendorType, CCCodes = CCCodes,PONos=PONos,Year=Year,From=From,To=To }, commandType: CommandType.StoredProcedure).ToList();
                    model.SPPOInvoiceList = sppoinvoice;
                }
                else
                {
                    supplierinvoice = dapperConnection.Query<SupplierInvoiceData>(query, new { VendorCode = VendorCode, VendorType = VendorType, CCCodes = CCCodes, PONos = PONos, Year = Year, From = From, To = To }, commandType: CommandType.StoredProcedure).ToList();
                    model.SupplierInvoiceList = supplierinvoice;
                }
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVendorInvoices");
                throw ex;
            }
            return model;
        }
        /// <summary>
        /// Builds the detail view of one service-provider invoice: GST state match, advance,
        /// retention and hold balances, tax, other-charge and deduction lists, and bank and cash
        /// payments. For any other vendor type the model is returned without these details.
        /// </summary>
        public VendorInvoiceReport GetVendorInvoiceDetailSummary(string VendorCode, string VendorType, string CCCode, string PONo, string Year, string InvoiceNo,string CompanyGST,string VendorGST)
        {
            VendorInvoiceReport model = new VendorInvoiceReport();
            SPPOInvoice sppoinvoiceitem = new SPPOInvoice();
            bool samestate = false;
            try
            {
                if (VendorType == "Service Provider")
                {
                    string query1 = "spCheckGSTStates";
                    // spCheckGSTStates compares the company and vendor GST numbers and returns
                    // whether both are registered in the same state. If the procedure returns
                    // nothing, the flag stays false.
                    samestate = dapperConnection.QuerySingleOrDefault<bool>(query1, new { CompanyGST = CompanyGST, VendorGST = VendorGST,VendorType= VendorType }, commandType: CommandType.StoredProcedure);
                    string query2 = @"Select CAST(Advance AS DECIMAL(18,2))Advance,CAST(AdvanceBalance AS DECIMAL(18,2))AdvanceBalance,
                                        CAST(Retention AS DECIMAL(18,2))Retention,CAST(RetentionBalance AS DECIMAL(18,2))RetentionBalance,
                                        CAST(Hold AS DECIMAL(18,2))Hold,CAST(HoldBalance AS DECIMAL(18,2))HoldBalance 
                                        from VendorInvoice where InvoiceNo= @InvoiceNo";
                    // QuerySingle throws unless exactly one invoice has this number. The tax and
                    // payment lists below are attached to this object.
                    sppoinvoiceitem = dapperConnection.QuerySingle<SPPOInvoice>(query2, new { InvoiceNo });
                    model.SameState = samestate;

                    // The five result sets must be read in this order: taxes, other charges,
                    // deductions, bank payments, cash payments.
                    var sppoinvoicestaxdata= dapperConnection.QueryMultiple("spGetSPPOInvoiceReportSummary", new {RegdNo = InvoiceNo, PONo = PONo, CCCode = CCCode,Type= VendorType,VendorCode=VendorCode,Year=Year}, commandType: CommandType.StoredProcedure);
                    sppoinvoiceitem.TaxList = sppoinvoicestaxdata.Read<InvoiceTaxDetails>().ToList();
                    sppoinvoiceitem.OtherChargeList = sppoinvoicestaxdata.Read<OtherDeductionDetails>().ToList();
                    sppoinvoiceitem.DeductionList = sppoinvoicestaxdata.Read<OtherDeductionDetails>().ToList();
                    model.BankPayList = sppoinvoicestaxdata.Read<SPPOInvoicePayment>().ToList();
                    model.CashPayList = sppoinvoicestaxdata.Read<SPPOInvoicePayment>().ToList();
                    // A single tax row is treated as one integrated tax. Its sub-account, account,
                    // amount and type go into the Igst fields, and TaxTotal equals that amount.
                    if (sppoinvoiceitem.TaxList.Count == 1)
                    {
                        sppoinvoiceitem.TaxApplicable =  "Yes";
                        sppoinvoiceitem.Statecheck =  false;
                        foreach (var item in sppoinvoiceitem.TaxList)
                        {
                            sppoinvoiceitem.Igstsdca =  item.SubDCACode;
                            sppoinvoiceitem.Taxdcas =  item.DCACode;
                            sppoinvoiceitem.Igstsdcaamt =  item.Amount;
                            sppoinvoiceitem.TaxTotal =  item.Amount;
                            sppoinvoiceitem.GSTType =  item.TaxType;
                        }
                    }
                    else if (sppoinvoiceitem.TaxList.Count == 2)
                    {
                        sppoinvoiceitem.Statecheck =  true;
                        // Flag that marks whether the first tax row has been handled, so the loop
                        // can tell the first row from the second.
                        int abc =  0;
                        foreach (var item in sppoinvoiceitem.TaxList)
                        {
                            if (abc == 0)
                            {
                                sppoinvoiceitem.Taxdcas =  item.DCACode;
                                sppoinvoiceitem.Cgstsdca =  item.SubDCACode;
                                sppoinvoiceitem.Cgstsdcaamt =  item.Amount;
                                sppoinvoiceitem.TaxTotal =  item.Amount;
                                sppoinvoiceitem.GSTType =  item.TaxType;
                                abc =  1;
                            }
                            else
                            {
                                sppoinvoiceitem.Sgstsdca =  item.SubDCACode;
                                sppoinvoiceitem.Sgstsdcaamt =  item.Amount;
                                sppoinvoiceitem.TaxTotal =  sppoinvoiceitem.TaxTotal + item.Amount;
                            }
                        }
                    }
                    model.SPPOData = sppoinvoiceitem;
                }
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVendorInvoices");
                throw ex;
            }
            return model;
        }
        /// <summary>
        /// Builds the supplier invoice summary in several steps: item GST totals for the receipt
        /// (MRR), transport charges and their GST, other charges and deductions, then bank and cash
        /// payments.
        /// </summary>
        public VendorInvoiceReport GetSupplierInvoiceSummary(string VendorCode, string VendorType, string CCCode, string PONo, string Year, string InvoiceNo, string MRRNo, string CompanyGST, string VendorGST)
        {
            VendorInvoiceReport model = new VendorInvoiceReport();
            SupplierPOInvoice supplierinvoice = new SupplierPOInvoice();
            SupplierPOInvoice supplierinvoiceitem = new SupplierPOInvoice();
            List<MRRItemData> getPoItem = new List<MRRItemData>();
            bool samestate = false;
            try
            {
                string query = "spCheckGSTStates";
                // Same-state check as for service providers. It decides whether central and state
                // GST apply or only integrated GST.
                samestate = dapperConnection.QuerySingleOrDefault<bool>(query, new { CompanyGST = CompanyGST, VendorGST = VendorGST, VendorType = VendorType }, commandType: CommandType.StoredProcedure);
                string query1 = "spGetItemsforSuplierPOGrid";
                // Loads the items on the goods receipt identified by MRRNo, along with their
                // per-item tax amounts.
                getPoItem = dapperConnection.Query<MRRItemData>(query1, new { CompanyGST = CompanyGST, VendorGST = VendorGST, Mrrno = MRRNo }, commandType: CommandType.StoredProcedure).ToList();
                decimal ItemTotal = 0;
                decimal CGSTTotal = 0;
                decimal SGSTTotal = 0;
                decimal IGSTTotal = 0;
                // Each item keeps only the taxes that apply. The other tax columns are zeroed on
                // the item itself, so the returned list matches the totals. Example: same state,
                // items 100 and 200 with CGST 9 and 18 give ItemTotal 300 and CGSTTotal 27.
                foreach (var item in getPoItem)
                {
                    ItemTotal = ItemTotal + item.Amount;
                    if (samestate)
                    {
                        CGSTTotal = CGSTTotal + item.CGSTAmt;
                        SGSTTotal = SGSTTotal + item.SGSTAmt;
                        item.IGSTpercent = 0;
                        item.IGSTAmt = 0;
                    }
                    else
                    {
                        item.CGSTpercent = 0;
                        item.SGSTpercent = 0;
                        item.CGSTAmt = 0;
                        item.SGSTAmt = 0;
                        IGSTTotal = IGSTTotal + item.IGSTAmt;
                    }
                }
                supplierinvoice.MRRItemData = getPoItem;
                supplierinvoice.igstapplicable = samestate;
                // Totals are rounded to two decimals with Math.Round's default banker's rounding
                // (midpoint to even) before they are added into InvGSTTotal.
                supplierinvoice.CGSTTotal = Math.Round(CGSTTotal, 2);
                supplierinvoice.SGSTTotal = Math.Round(SGSTTotal, 2);
                supplierinvoice.IGSTTotal = Math.Round(IGSTTotal, 2);
                supplierinvoice.ItemTotal = Math.Round(ItemTotal, 2);
                supplierinvoice.InvGSTTotal = (supplierinvoice.CGSTTotal + supplierinvoice.SGSTTotal + supplierinvoice.IGSTTotal);

                // The transport row for the invoice may be missing, so QuerySingleOrDefault
                // returns null and the else branch sets all transport taxes to zero.
                supplierinvoiceitem = dapperConnection.QuerySingleOrDefault<SupplierPOInvoice>("spGetSupplierPOTransportData", new { InvoiceNumber = InvoiceNo }, commandType: CommandType.StoredProcedure);
                if (supplierinvoiceitem != null)
                {
                    supplierinvoice.TransportDCA = supplierinvoiceitem.TransportDCA;
                    supplierinvoice.TransportSubDCA = supplierinvoiceitem.TransportSubDCA;
                    supplierinvoice.TransportAmount = supplierinvoiceitem.TransportAmount;
                    supplierinvoice.InvoiceValue = supplierinvoice.TransportAmount;
                    // Transport GST follows the same split as the items. Example: item CGST and
                    // SGST totals 27 each plus transport 5 and 5 give InvGSTTotal 54 + 10 = 64.
                    if (samestate)
                    {
                        supplierinvoice.TransportCGSTAmt = supplierinvoiceitem.TransportCGSTAmt;
                        supplierinvoice.TransportSGSTAmt = supplierinvoiceitem.TransportSGSTAmt;
                        supplierinvoice.TransportIGSTAmt = 0;
                        supplierinvoice.InvTotalCGSTAmt = supplierinvoice.CGSTTotal + supplierinvoice.TransportCGSTAmt;
                        supplierinvoice.InvTotalSGSTAmt = supplierinvoice.SGSTTotal + supplierinvoice.TransportSGSTAmt;
                        supplierinvoice.InvTotalIGSTAmt = supplierinvoice.IGSTTotal + supplierinvoice.TransportIGSTAmt;
                    }
                    else
                    {
                        supplierinvoice.TransportCGSTAmt = 0;
                        supplierinvoice.TransportSGSTAmt = 0;
                        supplierinvoice.TransportIGSTAmt = supplierinvoiceitem.TransportIGSTAmt;
                        supplierinvoice.InvTotalIGSTAmt = supplierinvoice.IGSTTotal + supplierinvoice.TransportIGSTAmt;
                    }
                    supplierinvoice.InvGSTTotal = (supplierinvoice.InvGSTTotal + supplierinvoice.TransportCGSTAmt + supplierinvoice.TransportSGSTAmt + supplierinvoice.TransportIGSTAmt);
                }
                else
                {
                    if (samestate)
                    {
                        supplierinvoice.TransportCGSTAmt = 0;
                        supplierinvoice.TransportSGSTAmt = 0;
                        supplierinvoice.TransportIGSTAmt = 0;
                        supplierinvoice.InvTotalCGSTAmt = supplierinvoice.CGSTTotal;
                        supplierinvoice.InvTotalSGSTAmt = supplierinvoice.SGSTTotal;
                        supplierinvoice.InvTotalIGSTAmt = supplierinvoice.IGSTTotal;
                    }
                    else
                    {
                        supplierinvoice.TransportCGSTAmt = 0;
                        supplierinvoice.TransportSGSTAmt = 0;
                        supplierinvoice.TransportIGSTAmt = 0;
                        supplierinvoice.InvTotalIGSTAmt = supplierinvoice.IGSTTotal;
                    }
                    supplierinvoice.InvGSTTotal = supplierinvoice.InvGSTTotal;
                }
                // InvoiceValue is recomputed here from the GST total and BasicValue, replacing the
                // transport amount assigned in the branch above.
                supplierinvoice.InvoiceValue = (supplierinvoice.InvGSTTotal + supplierinvoice.BasicValue);
                // The other charges and deductions come from the same table, separated by their
                // Type values 'Other' and 'Deduction'.
                string query2 = @"Select VendorTaxId,TaxType,DcaCode,SubdcaCode,CCCode,RegdNo TaxNo,CAST(Amount AS DECIMAL(18,2))Amount from VendorTaxes where InvoiceNo=@InvoiceNo  and Type in ('Other')";
                supplierinvoice.OtherChargeList = dapperConnection.Query<OtherDeductionDetails>(query2, new { InvoiceNo }).AsList();
                string query3 = @"Select VendorTaxId,TaxType,DcaCode,SubdcaCode,CCCode,RegdNo TaxNo,CAST(Amount AS DECIMAL(18,2))Amount from VendorTaxes where InvoiceNo=@InvoiceNo  and Type in ('Deduction')";
                supplierinvoice.DeductionList = dapperConnection.Query<OtherDeductionDetails>(query3, new { InvoiceNo }).AsList();
                model.SupplierData = supplierinvoice;

                // This procedure returns two result sets, bank payments first and then cash
                // payments, and they must be read in that order.
                var invoiceitemstaxdata = dapperConnection.QueryMultiple("spGetSupplierInvoiceReportSummary", new { RegdNo = InvoiceNo, PONo = PONo, CCCode = CCCode, Type = VendorType, VendorCode = VendorCode, Year = Year, MRRNo = MRRNo }, commandType: CommandType.StoredProcedure);
                model.BankPayList = invoiceitemstaxdata.Read<SPPOInvoicePayment>().ToList();
                model.CashPayList = invoiceitemstaxdata.Read<SPPOInvoicePayment>().ToList();

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetSupplierInvoiceSummary");
                throw ex;
            }
            return model;
        }
        /// <summary>
        /// Loads one supplier PO header, then its item lines and the vendor's GST number. Each
        /// later query depends on values from the header.
        /// </summary>
        public SupplierPO GetSupplierPObyPO(string PONo)
        {
            SupplierPO Suppliers = new SupplierPO();
            List<POQuantityData> PODataval = new List<POQuantityData>();
            try
            {
                // Dates come back as hyphenated day-month-year text. The nested REPLACE turns
                // IsSingleMRR 0 into 'No' and 1 into 'YES'. The vendor is joined by name and
                // restricted to Type 'Supplier'.
                string query = @"Select PoNo,REPLACE(DATE_FORMAT(PoDate,'%d %b %Y'), ' ', '-')PoDate,REPLACE(DATE_FORMAT(PoExpiryDate,'%d %b %Y'), ' ', '-')POExpireDate,sp.VendorName,RefNo,
                REPLACE(DATE_FORMAT(RefDate,'%d %b %Y'), ' ', '-')RefDate,IndentNo,sp.Remarks,CAST(Amount AS DECIMAL(18,2)) Amount,sp.Status,CCCode,SiteAddress SiteAddress1,
SiteAddress2,ContactPerson Contact,sp.MobileNo SiteMobileNo,InvAddress InvAddress1,InvAddress2,Invgstno GstNo,InvMobileno MobileNo,
						DcaCode,sp.WorkFlowLevelId MOID,ApprovedUser,REPLACE(REPLACE(IsSingleMRR, 0, 'No'), 1, 'YES') AS MRRType,
						Address VendorAddress,v.VendorCode
                from SupplierPO sp 
						join VendorDetails v on v.VendorName=sp.VendorName
                where PoNo=@PONo and v.Type='Supplier'";
                // QuerySingle throws unless exactly one row matches. So a missing PO, or two
                // supplier vendors with the same name, fails here before the item query runs.
                Suppliers = dapperConnection.QuerySingle<SupplierPO>(query, new { PONo });

                string query1 = @"Select p.ItemCode itemcode,ItemName itemname,Specification specification,Quantity quantity,
                                    CAST(p.BasicPrice AS DECIMAL(18,2))  basicprice,
                                    CAST(QuotedPrice AS DECIMAL(18,2))  quotedprice,CAST(NewBasicprice AS DECIMAL(18,2))NewBasicprice,CAST(Amount AS DECIMAL(18,2)) Amount,Units from PODetails p
                                    join ItemCodes ic on p.ItemCode=ic.ItemCode
                                    where indentno=@IndentNo and PoNo=@PONo";
                // The PO line query uses IndentNo from the header, so this call must come after
                // the header has been loaded.
                PODataval = dapperConnection.Query<POQuantityData>(query1, new { IndentNo = Suppliers.IndentNo, PONo }).AsList();
                Suppliers.PODataList = PODataval;

                string query3 = "Select TaxNo from taxes where TaxFor=@VendorCode and taxtype='Supplier'";
                // The GST number is looked up by the header's vendor code. It is null when the
                // vendor has no supplier tax row, and the call throws when there are several.
                Suppliers.VendorGST = dapperConnection.QuerySingleOrDefault<string>(query3, new { VendorCode = Suppliers.VendorCode });
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationVendorbyCode");
                throw ex;
            }
            return Suppliers;
        }
        #endregion
    }
}
