/*
 * Serves read-only report queries over HTTP GET under api/Reports by handing query-string values
 * straight to one reports business object and returning whatever it produces. Every action has the
 * same shape: call the business method of the same name with the arguments in the order received,
 * and wrap its result in a 200 OK. If anything throws, the action builds a failure payload with
 * code 400 and the exception message, logs the exception under the action's name, and returns the
 * payload through BadCustomActionResult. The business object, logger and payload builder are
 * created in the constructor and used by every action.
 */
using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.Interfaces;
using EltaLin.DataLayer.Data_Entities.PurchaseDataEntities;
using EltaLin.Filters;
using EltaLin.Helper;
using System;
using System.Threading.Tasks;
using System.Web;
using System.Web.Http;

namespace EltaLin.Controllers
{
    /// <summary>
    /// The prefix combines with each Route attribute, so GetSupplierCC is reached at
    /// api/Reports/GetSupplierCC; changing a Route value changes the URL that clients must call.
    /// </summary>
    [RoutePrefix("api/Reports")]
    public class ReportsController : ApiController
    {
        /// <summary>
        /// Builds the failure payload in every catch block; it is assigned once in the constructor
        /// and never replaced.
        /// </summary>
        private readonly CustomResult _customResult;
        /// <summary>
        /// Written only inside catch blocks and read on the line after, so a payload left over from
        /// an earlier failure does not reach a later response.
        /// </summary>
        private ResultEntity _result;
        /// <summary>
        /// Receives every exception caught by the actions below, with a source name that identifies
        /// the action.
        /// </summary>
        private INLogHelper _logHelper;
        /// <summary>
        /// Supplies all report data; the controller adds no filtering, validation or reshaping, so
        /// any change to what a route returns is made in the business layer.
        /// </summary>
        private IReportsBusinessInterface _reportsBusiness;
        /// <summary>
        /// Prefix for the log source name. Its trailing space separates it from the action name
        /// appended in each catch block, giving e.g. "Reports Controller GetDataForChart".
        /// </summary>
        private static readonly string _controller = "Reports Controller ";

        /// <summary>
        /// Creates concrete implementations directly instead of receiving them as arguments, so
        /// this parameterless constructor is the only way the controller gets built, and swapping
        /// the business or logging implementation means editing these lines.
        /// </summary>
        public ReportsController()
        {
            _customResult = new CustomResult();
            _logHelper = new NLogHelper();
            _reportsBusiness = new ReportsBusiness();
        }



        /// <summary>
        /// The year range and report type reach the business layer as raw strings; nothing here
        /// parses them or checks that FromYear is not after ToYear, so a bad value shows up only if
        /// the business call throws.
        /// </summary>
        [Route("GetProfitAndLossData")]
        [HttpGet]
       
        public async Task<IHttpActionResult> GetProfitAndLossData(string FromYear, string ToYear, string ReportType)
        {
            // Assigned on exactly one of the two branches below, so the single return at the end
            // serves both success and failure.
            IHttpActionResult response;
            // Catches any exception from the business call, and the failure is turned into a
            // response instead of propagating out of the action.
            try
            {
                // Runs synchronously; the returned object goes to the client as-is, whatever type
                // the business method gives back.
                var result = _reportsBusiness.GetProfitAndLossData(FromYear, ToYear, ReportType);
                // Ok with content creates a negotiated result whose body is serialized only after
                // this method returns. A failure while serializing therefore happens outside this
                // try block and is not handled by the catch below.
                response = Ok(result);
            }
            catch (Exception ex)
            {
                // The payload carries the thrown exception's own message text, so the caller sees
                // exactly what the business or data layer reported, e.g. a conversion or query
                // error.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // The last argument names the source as the controller label plus this action's
                // name; the other literal arguments are identical in every action.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetProfitAndLossData");
                // Failures go through this custom result type rather than Ok, so how the payload
                // and status are written for an error is decided by that type.
                response = new BadCustomActionResult(_result);
            }
            return response;
        }

        /// <summary>
        /// The role id is an int, so the query value is converted by model binding before this
        /// method runs; that conversion sits outside the try block and its failures never reach the
        /// catch below.
        /// </summary>
        [Route("GetDataForChart")]
        [HttpGet]
        public async Task<IHttpActionResult> GetDataForChart(int Currentroleid)
        {
            IHttpActionResult response;
            try
            {
                var result = _reportsBusiness.GetDataForChart(Currentroleid);
                response = Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetDataForChart");
                response = new BadCustomActionResult(_result);
            }
            return response;
        }


        /// <summary>
        /// Both codes are strings passed by position. Swapping them in the call would still compile
        /// and would silently change which value the business layer treats as which.
        /// </summary>
        [Route("GetSPPOInvoiceReport")]
        [HttpGet]
        public async Task<IHttpActionResult> GetSPPOInvoiceReport(string CCCode, string ApplicableCC)
        {
            IHttpActionResult response;
            try
            {
                var result = _reportsBusiness.GetSPPOInvoiceReport(CCCode, ApplicableCC);
                response = Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetSPPOInvoiceReport");
                response = new BadCustomActionResult(_result);
            }
            return response;
        }

        /// <summary>
        /// Binding matches query keys to parameter names, so clients must send Roleid here, whereas
        /// GetDataForChart expects Currentroleid for a similar value.
        /// </summary>
        [Route("GetSPPOReportData")]
        [HttpGet]
        public async Task<IHttpActionResult> GetSPPOReportData(int Roleid)
        {
            IHttpActionResult response;
            try
            {
                var result = _reportsBusiness.GetSPPOReportData(Roleid);
                response = Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetSPPOReportData");
                response = new BadCustomActionResult(_result);
            }
            return response;
        }

        /// <summary>
        /// Takes no input, so every call asks the business layer for the same list; the controller
        /// keeps no cached copy between requests.
        /// </summary>
        [Route("GetSupplierCC")]
        [HttpGet]
        public async Task<IHttpActionResult> GetSupplierCC()
        {
            IHttpActionResult response;
            try
            {
                var result = _reportsBusiness.GetSupplierCC();
                response = Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetSupplierCC");
                response = new BadCustomActionResult(_result);
            }
            return response;
        }

        /// <summary>
        /// The dates stay strings and their format is whatever the business layer accepts. Searchby
        /// is forwarded untouched, so its allowed values are defined only by the business method.
        /// </summary>
        [Route("GetSupplierPOForReport")]
        [HttpGet]
        public async Task<IHttpActionResult> GetSupplierPOForReport(string CCCode, string FromDate, string ToDate, string Searchby)
        {
            IHttpActionResult response;
            try
            {
                var result = _reportsBusiness.GetSupplierPOForReport(CCCode, FromDate, ToDate, Searchby);
                response = Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetSupplierPOForReport");
                response = new BadCustomActionResult(_result);
            }
            return response;
        }


        /// <summary>
        /// Type arrives as a string here; the controller does not restrict it to any set of values
        /// before the business call.
        /// </summary>
        [Route("GetAccruedDepreciationCCForReport")]
        [HttpGet]
        public async Task<IHttpActionResult> GetAccruedDepreciationCCForReport(string Type)
        {
            IHttpActionResult response;
            try
            {
                var result = _reportsBusiness.GetAccruedDepreciationCCForReport(Type);
                response = Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetAccruedDepreciationCCForReport");
                response = new BadCustomActionResult(_result);
            }
            return response;
        }

        /// <summary>
        /// Uses the same CCCode, FromDate, ToDate order as GetSupplierPOForReport without Searchby;
        /// since all three are strings, the order in the call must match the business signature
        /// exactly.
        /// </summary>
        [Route("GetAccruedInterestReport")]
        [HttpGet]
        public async Task<IHttpActionResult> GetAccruedInterestReport(string CCCode, string FromDate, string ToDate)
        {
            IHttpActionResult response;
            try
            {
                var result = _reportsBusiness.GetAccruedInterestReport(CCCode, FromDate, ToDate);
                response = Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetAccruedInterestReport");
                response = new BadCustomActionResult(_result);
            }
            return response;
        }

        /// <summary>
        /// Type is an int on this route while other actions take Type as a string, so clients must
        /// send a number here, and that conversion happens during binding before the try block.
        /// </summary>
        [Route("GetAccruedInterestReportSummary")]
        [HttpGet]
        public async Task<IHttpActionResult> GetAccruedInterestReportSummary(string CCCode, string Date, int Type)
        {
            IHttpActionResult response;
            try
            {
                var result = _reportsBusiness.GetAccruedInterestReportSummary(CCCode, Date, Type);
                response = Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetAccruedInterestReportSummary");
                response = new BadCustomActionResult(_result);
            }
            return response;
        }

        /// <summary>
        /// A single cost-centre code is the only filter, and the controller forwards it unchanged.
        /// </summary>
        [Route("GetAccruedInterestbyCC")]
        [HttpGet]
        public async Task<IHttpActionResult> GetAccruedInterestbyCC(string CCCode)
        {
            IHttpActionResult response;
            try
            {
                var result = _reportsBusiness.GetAccruedInterestbyCC(CCCode);
                response = Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetAccruedInterestbyCC");
                response = new BadCustomActionResult(_result);
            }
            return response;
        }

        /// <summary>
        /// Takes the code and type pair that GetStockReconcilationSummaryData also receives, in the
        /// same order.
        /// </summary>
        [Route("GetStockReconcilationData")]
        [HttpGet]
        public async Task<IHttpActionResult> GetStockReconcilationData(string CCCode, string Type)
        {
            IHttpActionResult response;
            try
            {
                var result = _reportsBusiness.GetStockReconcilationData(CCCode, Type);
                response = Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetStockReconcilationData");
                response = new BadCustomActionResult(_result);
            }
            return response;
        }

        /// <summary>
        /// For is a legal parameter name only because C# keywords are case-sensitive; the query key
        /// must use that name for binding to fill it. The four strings are forwarded by position.
        /// </summary>
        [Route("GetStockReconcilationSummaryData")]
        [HttpGet]
        public async Task<IHttpActionResult> GetStockReconcilationSummaryData(string CCCode, string Type, string For, string ItemCode)
        {
            IHttpActionResult response;
            try
            {
                var result = _reportsBusiness.GetStockReconcilationSummaryData(CCCode, Type, For, ItemCode);
                response = Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetStockReconcilationSummaryData");
                response = new BadCustomActionResult(_result);
            }
            return response;
        }

        /// <summary>
        /// The financial year arrives as a string and is forwarded without any parsing or format
        /// check.
        /// </summary>
        [Route("GetAssetsDepreciation")]
        [HttpGet]
        public async Task<IHttpActionResult> GetAssetsDepreciation(string CCCode, string Type, string Fyear)
        {
            IHttpActionResult response;
            try
            {
                var result = _reportsBusiness.GetAssetsDepreciation(CCCode, Type, Fyear);
                response = Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetAssetsDepreciation");
                response = new BadCustomActionResult(_result);
            }
            return response;
        }

        /// <summary>
        /// Takes no parameters, so the response depends only on what the business layer currently
        /// returns.
        /// </summary>
        [Route("GetAllclients")]
        [HttpGet]
        public async Task<IHttpActionResult> GetAllclients()
        {
            IHttpActionResult response;
            try
            {
                var result = _reportsBusiness.GetAllclients();
                response = Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetAllclients");
                response = new BadCustomActionResult(_result);
            }
            return response;
        }

        /// <summary>
        /// Takes the same Client and SubClient pair that GetPobyCCAndClient and
        /// GetClientInvoiceData also receive first.
        /// </summary>
        [Route("GetCCbyClient")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCCbyClient(string Client, string SubClient)
        {
            IHttpActionResult response;
            try
            {
                var result = _reportsBusiness.GetCCbyClient(Client, SubClient);
                response = Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetCCbyClient");
                response = new BadCustomActionResult(_result);
            }
            return response;
        }

        /// <summary>
        /// Three strings forwarded by position; CCCode comes last here, whereas other actions put
        /// it first.
        /// </summary>
        [Route("GetPobyCCAndClient")]
        [HttpGet]
        public async Task<IHttpActionResult> GetPobyCCAndClient(string Client, string SubClient, string CCCode)
        {
            IHttpActionResult response;
            try
            {
                var result = _reportsBusiness.GetPobyCCAndClient(Client, SubClient, CCCode);
                response = Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetPobyCCAndClient");
                response = new BadCustomActionResult(_result);
            }
            return response;
        }

        /// <summary>
        /// The parameter is lower-case clientcode, unlike the Client parameter of neighbouring
        /// actions, so the query key for this route differs.
        /// </summary>
        [Route("GetSubClientsbyClientID")]
        [HttpGet]
        public async Task<IHttpActionResult> GetSubClientsbyClientID(string clientcode)
        {
            IHttpActionResult response;
            try
            {
                var result = _reportsBusiness.GetSubClientsbyClientID(clientcode);
                response = Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetSubClientsbyClientID");
                response = new BadCustomActionResult(_result);
            }
            return response;
        }

        /// <summary>
        /// Seven strings passed by position into a call with the same types throughout. Reordering
        /// them in the call would compile without warning and feed the business layer the wrong
        /// values.
        /// </summary>
        [Route("GetClientInvoiceData")]
        [HttpGet]
        public async Task<IHttpActionResult> GetClientInvoiceData(string Client, string SubClient, string From, string To, string CCCode, string PO, string Type)
        {
            IHttpActionResult response;
            try
            {
                var result = _reportsBusiness.GetClientInvoiceData(Client, SubClient,From, To, CCCode, PO,Type);
                response = Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetClientInvoiceData");
                response = new BadCustomActionResult(_result);
            }
            return response;
        }

        /// <summary>
        /// The user name comes from the query string and is forwarded unchanged to the business
        /// layer.
        /// </summary>
        [Route("GetEmployeeData")]
        [HttpGet]
        public async Task<IHttpActionResult> GetEmployeeData(string username)
        {
            IHttpActionResult response;
            try
            {
                var result = _reportsBusiness.GetEmployeeData(username);
                response = Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetEmployeeData");
                response = new BadCustomActionResult(_result);
            }
            return response;
        }


        /// <summary>
        /// The vendor type is the only filter and is passed through as given.
        /// </summary>
        [Route("GetVendorsbyType")]
        [HttpGet]
        public async Task<IHttpActionResult> GetVendorsbyType(string VendorType)
        {
            IHttpActionResult response;
            try
            {
                var result = _reportsBusiness.GetVendorsbyType(VendorType);
                response = Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetVendorsbyType");
                response = new BadCustomActionResult(_result);
            }
            return response;
        }


        /// <summary>
        /// Vendor code comes before vendor type here, the same order GetPOForInvoiceReport and
        /// GetVendorInvoices use.
        /// </summary>
        [Route("GetCCByVendor")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCCByVendor(string VendorCode,string VendorType)
        {
            IHttpActionResult response;
            try
            {
                var result = _reportsBusiness.GetCCByVendor(VendorCode, VendorType);
                response = Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetCCByVendor");
                response = new BadCustomActionResult(_result);
            }
            return response;
        }

        /// <summary>
        /// CCCodes arrives as one string and is forwarded without splitting or validation.
        /// </summary>
        [Route("GetPOForInvoiceReport")]
        [HttpGet]
        public async Task<IHttpActionResult> GetPOForInvoiceReport(string VendorCode, string VendorType, string CCCodes)
        {
            IHttpActionResult response;
            try
            {
                var result = _reportsBusiness.GetPOForInvoiceReport(VendorCode,VendorType, CCCodes);
                response = Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetPOForInvoiceReport");
                response = new BadCustomActionResult(_result);
            }
            return response;
        }

        /// <summary>
        /// Seven strings go through by position; CCCodes and PONos are each single strings, and
        /// Year, From and To are not parsed here.
        /// </summary>
        [Route("GetVendorInvoices")]
        [HttpGet]
        public async Task<IHttpActionResult> GetVendorInvoices(string VendorCode, string VendorType, string CCCodes, string PONos, string Year, string From, string To)
        {
            IHttpActionResult response;
            try
            {
                var result = _reportsBusiness.GetVendorInvoices(VendorCode, VendorType, CCCodes, PONos, Year, From, To);
                response = Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetVendorInvoices");
                response = new BadCustomActionResult(_result);
            }
            return response;
        }

        /// <summary>
        /// Takes one cost centre, PO and invoice along with two GST values, all forwarded unchanged
        /// and in the same order.
        /// </summary>
        [Route("GetVendorInvoiceDetailSummary")]
        [HttpGet]
        public async Task<IHttpActionResult> GetVendorInvoiceDetailSummary(string VendorCode, string VendorType, string CCCode, string PONo, string Year, string InvoiceNo, string CompanyGST, string VendorGST)
        {
            IHttpActionResult response;
            try
            {
                var result = _reportsBusiness.GetVendorInvoiceDetailSummary(VendorCode, VendorType, CCCode, PONo, Year, InvoiceNo, CompanyGST,VendorGST);
                response = Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetVendorInvoices");
                response = new BadCustomActionResult(_result);
            }
            return response;
        }

        /// <summary>
        /// Adds MRRNo to the inputs of GetVendorInvoiceDetailSummary, placing it between InvoiceNo
        /// and CompanyGST; the business call must keep that position.
        /// </summary>
        [Route("GetSupplierInvoiceSummary")]
        [HttpGet]
        public async Task<IHttpActionResult> GetSupplierInvoiceSummary(string VendorCode, string VendorType, string CCCode, string PONo, string Year, string InvoiceNo, string MRRNo, string CompanyGST, string VendorGST)
        {
            IHttpActionResult response;
            try
            {
                var result = _reportsBusiness.GetSupplierInvoiceSummary(VendorCode, VendorType, CCCode, PONo, Year, InvoiceNo, MRRNo, CompanyGST, VendorGST);
                response = Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetVendorInvoices");
                response = new BadCustomActionResult(_result);
            }
            return response;
        }
        /// <summary>
        /// Looks up a single PO by its number, forwarded as a string without trimming or checks.
        /// </summary>
        [Route("GetSupplierPObyPO")]
        [HttpGet]
        public async Task<IHttpActionResult> GetSupplierPObyPO(string PONo)
        {
            IHttpActionResult response;
            try
            {
                var result = _reportsBusiness.GetSupplierPObyPO(PONo);
                response = Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetSupplierPObyPO");
                response = new BadCustomActionResult(_result);
            }
            return response;
        }
    }
}
