/*
 * Declares the reporting contract: each member returns its data wrapped in ResponseResult, and
 * every filter except the integer role ids and the summary Type is passed as a string, so parsing
 * of dates, years and codes is left to implementations. The parameter lists narrow step by step:
 * client and sub-client, then cost center, then purchase order, and likewise vendor type and code,
 * then cost centers, then PO numbers, then invoices.
 */
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.DomainEntities.HRDomainEntities;
using EltaLin.BusinessLayer.DomainEntities.ReportsDomainEntities;
using EltaLin.DataLayer.Data_Entities.PurchaseDataEntities;
using System;
using System.Collections.Generic;

namespace EltaLin.BusinessLayer.Interfaces
{
    public interface IReportsBusinessInterface
    {
        ResponseResult<ProfitAndLoss> GetProfitAndLossData(string FromYear, string ToYear, string ReportType);
        /// <summary>
        /// Takes an integer role id where most other filters here are strings.
        /// </summary>
        ResponseResult<HomeChartData> GetDataForChart(int Currentroleid);
        ResponseResult<List<SPPOInvoice>> GetSPPOInvoiceReport(string CCCode, string ApplicableCC);
        ResponseResult<List<SPPO>> GetSPPOReportData(int Roleid);

        ResponseResult<List<CostCenter>> GetSupplierCC();

        ResponseResult<List<SupplierPO>> GetSupplierPOForReport(string CCCode, string FromDate, string ToDate, string Searchby);
        /// <summary>
        /// Type is a string here, while the accrued interest summary below takes an integer Type.
        /// </summary>
        ResponseResult<List<CostCenter>> GetAccruedDepreciationCCForReport(string Type);
        ResponseResult<List<AccruedData>> GetAccruedInterestReport(string CCCode, string FromDate, string ToDate);

        ResponseResult<AccruedDateData> GetAccruedInterestReportSummary(string CCCode, string Date, int Type);
        ResponseResult<AccruedInterest> GetAccruedInterestbyCC(string CCCode);
        /// <summary>
        /// Rows come back as List of object, so callers must cast or inspect them without a fixed
        /// shape.
        /// </summary>
        ResponseResult<List<object>> GetStockReconcilationData(string CCCode, string Type);
        ResponseResult<List<object>> GetStockReconcilationSummaryData(string CCCode, string Type, string For, string ItemCode);
        ResponseResult<List<AssetsDepreciationData>> GetAssetsDepreciation(string CCCode, string Type, string Fyear);
        ResponseResult<List<ReportClients>> GetAllclients();
        ResponseResult<List<CostCenter>> GetCCbyClient(string Client, string SubClient);
        ResponseResult<List<ClientPO>> GetPobyCCAndClient(string Client, string SubClient, string CCCode);
        ResponseResult<List<SubClient>> GetSubClientsbyClientID(string clientcode);
        ResponseResult<List<ClientInvoiceData>> GetClientInvoiceData(string Client, string SubClient, string From, string To, string CCCode, string PO, string Type);

        ResponseResult<EmployeeRegistration> GetEmployeeData(string username);

        ResponseResult<List<Vendor>> GetVendorsbyType(string VendorType);
        ResponseResult<List<CostCenter>> GetCCByVendor(string VendorCode, string VendorType);

        /// <summary>
        /// CCCodes is a single string that may carry several cost center codes; this contract does
        /// not define the separator.
        /// </summary>
        ResponseResult<List<PONumbers>> GetPOForInvoiceReport(string VendorCode, string VendorType, string CCCodes);

        /// <summary>
        /// CCCodes and PONos are plural lists packed into single strings, alongside Year and a From
        /// and To range.
        /// </summary>
        ResponseResult<VendorInvoiceReport> GetVendorInvoices(string VendorCode, string VendorType, string CCCodes, string PONos,
          string Year, string From, string To);

        ResponseResult<VendorInvoiceReport> GetVendorInvoiceDetailSummary(string VendorCode, string VendorType, string CCCode, string PONo,
            string Year, string InvoiceNo, string CompanyGST, string VendorGST);

        /// <summary>
        /// Takes the same keys as the detail summary above plus MRRNo.
        /// </summary>
        ResponseResult<VendorInvoiceReport> GetSupplierInvoiceSummary(string VendorCode, string VendorType, string CCCode, string PONo,
             string Year, string InvoiceNo, string MRRNo, string CompanyGST, string VendorGST);

        ResponseResult<SupplierPO> GetSupplierPObyPO(string PONo);
    }
}
