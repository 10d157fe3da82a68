/*
 * Wraps report queries from the reports data layer in ResponseResult envelopes for callers of
 * IReportsBusinessInterface. Each public method follows the same path: it builds a response with
 * ResponseCode 200, IsSuccessful false and no Data, calls one matching ReportsDataLayer method
 * with its arguments unchanged, and passes that result through the static AutoMapper Mapper into
 * the declared return type before storing it in Data. On any exception the method logs through the
 * NLog helper, tagged with the layer prefix and its own name, then rethrows, so a caller gets
 * either a filled response or the original exception. The data layer and logger are created per
 * ReportsBusiness object and shared by all its methods.
 */
using AutoMapper;
using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.DomainEntities.ReportsDomainEntities;
using EltaLin.BusinessLayer.Interfaces;
using EltaLin.DataLayer;
using System;
using System.Collections.Generic;

namespace EltaLin.BusinessLayer
{
    /// <summary>
    /// Thin pass-through between the reports data layer and its callers. No method here filters,
    /// sorts, totals or checks input; every argument goes to the data layer as received, and every
    /// result is only mapped and wrapped.
    /// </summary>
    public class ReportsBusiness : IReportsBusinessInterface
    {
        /// <summary>
        /// Created in the constructor and used by every method, so all queries made through one
        /// ReportsBusiness instance go through the same ReportsDataLayer object.
        /// </summary>
        private ReportsDataLayer accountsDbContext;

        /// <summary>
        /// Receives one LogException call per failed method, always before the exception is
        /// rethrown.
        /// </summary>
        private INLogHelper _logHelper;

        /// <summary>
        /// Prefix for the log location text; each catch block appends its method name, so a failure
        /// in GetSupplierCC is logged as "Reports Business Layer GetSupplierCC". The trailing space
        /// in the prefix is what separates the two parts.
        /// </summary>
        private static readonly string _businessLayer = "Reports Business Layer ";

        /// <summary>
        /// Takes no dependencies; it constructs its own data layer and logger, so each new
        /// ReportsBusiness opens its own ReportsDataLayer instance.
        /// </summary>
        public ReportsBusiness()
        {
            accountsDbContext = new ReportsDataLayer();
            _logHelper = new NLogHelper();
        }

        /// <summary>
        /// Year range and report type are strings handed unchanged to the data layer; this method
        /// neither parses them nor checks that FromYear comes before ToYear.
        /// </summary>
        public ResponseResult<ProfitAndLoss> GetProfitAndLossData(string FromYear, string ToYear, string ReportType)
        {
            // Every method starts from this same envelope. Only Data is ever assigned later, so a
            // returned response always carries IsSuccessful false and ResponseCode 200, and
            // callers must read Data to get the report.
            var response = new ResponseResult<ProfitAndLoss>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null,
            };
            // The try covers both the database call and the mapping, so a failure in either one
            // reaches the same catch.
            try
            {
                // The static Mapper needs a configured map from the data-layer ProfitAndLoss to
                // the domain ProfitAndLoss before this runs; without one, Map throws and the catch
                // logs and rethrows it.
                var result = Mapper.Map<EltaLin.DataLayer.Data_Entities.ReportsDataEntities.ProfitAndLoss, EltaLin.BusinessLayer.DomainEntities.ReportsDomainEntities.ProfitAndLoss>(accountsDbContext.GetProfitAndLossData(FromYear, ToYear, ReportType));
                response.Data = result;
            }
            catch (Exception ex)
            {
                // The fixed arguments here (the empty string and "0") are the same in every catch
                // block of this class; only the last argument, prefix plus method name, tells the
                // log entries apart.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetProfitAndLossData");
                // A bare throw keeps the original stack trace, and because it leaves the method,
                // the half-built response is never returned on failure.
                throw;
            }

            // Reached only when both the data call and the mapping succeeded; Data then holds the
            // mapped report.
            return response;
        }

        /// <summary>
        /// The role id is passed unchanged to the data layer, which decides what the home chart
        /// holds for that role.
        /// </summary>
        public ResponseResult<HomeChartData> GetDataForChart(int Currentroleid)
        {
            var response = new ResponseResult<HomeChartData>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null,
            };
            try
            {
                // Maps the data-layer HomeChartData to the domain type of the same name; the map
                // for that pair must be registered before this is called.
                var result = Mapper.Map<EltaLin.DataLayer.Data_Entities.ReportsDataEntities.HomeChartData, EltaLin.BusinessLayer.DomainEntities.ReportsDomainEntities.HomeChartData>(accountsDbContext.GetDataForChart(Currentroleid));
                response.Data = result;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetDataForChart");
                throw;
            }

            return response;
        }

        /// <summary>
        /// The return type uses the data-layer SPPOInvoice directly, so callers see data-layer
        /// entities rather than domain ones for this report.
        /// </summary>
        public ResponseResult<List<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.SPPOInvoice>> GetSPPOInvoiceReport(string CCCode, string ApplicableCC)
        {
            var response = new ResponseResult<List<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.SPPOInvoice>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null,
            };
            try
            {
                // Source and target type are the same data-layer list here, so the mapped result
                // keeps the data-layer SPPOInvoice type; the call still goes through Mapper, so
                // any map configuration for that type applies.
                var result = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.SPPOInvoice>, List<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.SPPOInvoice>>(accountsDbContext.GetSPPOInvoiceReport(CCCode, ApplicableCC));
                response.Data = result;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetSPPOInvoiceReport");
                throw;
            }

            return response;
        }

        /// <summary>
        /// Like GetSPPOInvoiceReport, this returns data-layer SPPO entities inside the envelope
        /// rather than domain entities.
        /// </summary>
        public ResponseResult<List<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.SPPO>> GetSPPOReportData(int Roleid)
        {
            var response = new ResponseResult<List<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.SPPO>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null,
            };
            try
            {
                // Same-type list mapping of SPPO rows fetched for the given role id; the role id
                // is not checked here.
                var result = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.SPPO>, List<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.SPPO>>(accountsDbContext.GetSPPOReportData(Roleid));
                response.Data = result;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetSPPOReportData");
                throw;
            }

            return response;
        }

        /// <summary>
        /// Takes no arguments; the data layer alone chooses which cost centres count as supplier
        /// cost centres.
        /// </summary>
        public ResponseResult<List<EltaLin.BusinessLayer.DomainEntities.CostCenter>> GetSupplierCC()
        {
            var response = new ResponseResult<List<EltaLin.BusinessLayer.DomainEntities.CostCenter>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null,
            };
            try
            {
                // Converts data-layer CostCenter items into the domain CostCenter type; the same
                // pair of types is mapped again in GetAccruedDepreciationCCForReport,
                // GetCCbyClient and GetCCByVendor, so one map definition serves all four.
                var result = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.CostCenter>, List<EltaLin.BusinessLayer.DomainEntities.CostCenter>>(accountsDbContext.GetSupplierCC());
                response.Data = result;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetSupplierCC");
                throw;
            }

            return response;
        }

        /// <summary>
        /// All four filters, including the date range, arrive as strings and are passed on without
        /// parsing, so the date format callers must use is whatever the data layer expects.
        /// </summary>
        public ResponseResult<List<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.SupplierPO>> GetSupplierPOForReport(string CCCode, string FromDate, string ToDate, string Searchby)
        {
            var response = new ResponseResult<List<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.SupplierPO>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null,
            };
            try
            {
                // The result stays as the data-layer SupplierPO list type; only the envelope is
                // added here.
                var result = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.SupplierPO>, List<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.SupplierPO>>(accountsDbContext.GetSupplierPOForReport(CCCode,FromDate,ToDate,  Searchby));
                response.Data = result;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetSupplierPOForReport");
                throw;
            }

            return response;
        }

        /// <summary>
        /// Type is a free string sent unchanged to the data layer's accrued depreciation lookup; no
        /// set of allowed values is enforced here.
        /// </summary>
        public ResponseResult<List<EltaLin.BusinessLayer.DomainEntities.CostCenter>> GetAccruedDepreciationCCForReport(string Type)
        {
            var response = new ResponseResult<List<EltaLin.BusinessLayer.DomainEntities.CostCenter>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null,
            };
            try
            {
                // Data-layer cost centres are mapped to the domain CostCenter list using the same
                // map as GetSupplierCC.
                var result = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.CostCenter>, List<EltaLin.BusinessLayer.DomainEntities.CostCenter>>(accountsDbContext.GetAccruedDepreciationCCForReport(Type));
                response.Data = result;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetAccruedDepreciationCCForReport");
                throw;
            }

            return response;
        }

        /// <summary>
        /// Returns one mapped row per accrued interest record the data layer yields for the cost
        /// centre and date range.
        /// </summary>
        public ResponseResult<List<EltaLin.BusinessLayer.DomainEntities.ReportsDomainEntities.AccruedData>> GetAccruedInterestReport(string CCCode,string FromDate, string ToDate)
        {
            var response = new ResponseResult<List<EltaLin.BusinessLayer.DomainEntities.ReportsDomainEntities.AccruedData>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null,
            };
            try
            {
                // Requires a registered map from the data-layer AccruedData to the domain
                // AccruedData; the list is mapped element by element by AutoMapper.
                var result = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.ReportsDataEntities.AccruedData>, List<EltaLin.BusinessLayer.DomainEntities.ReportsDomainEntities.AccruedData>>(accountsDbContext.GetAccruedInterestReport(CCCode,FromDate,ToDate));
                response.Data = result;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetAccruedInterestReport");
                throw;
            }

            return response;
        }

        /// <summary>
        /// Summary variant of the accrued interest report, taking a single date and an integer Type
        /// instead of a date range; both go to the data layer unchanged.
        /// </summary>
        public ResponseResult<AccruedDateData> GetAccruedInterestReportSummary(string CCCode, string Date,int Type)
        {
            var response = new ResponseResult<AccruedDateData>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null,
            };
            try
            {
                // Maps a single AccruedDateData object rather than a list, so Data holds one
                // summary.
                var result = Mapper.Map<EltaLin.DataLayer.Data_Entities.ReportsDataEntities.AccruedDateData, EltaLin.BusinessLayer.DomainEntities.ReportsDomainEntities.AccruedDateData>(accountsDbContext.GetAccruedInterestReportSummary(CCCode, Date,Type));
                response.Data = result;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetAccruedInterestReportSummary");
                throw;
            }

            return response;
        }

        /// <summary>
        /// Fetches the accrued interest settings or totals for one cost centre and returns them as
        /// a single domain object.
        /// </summary>
        public ResponseResult<AccruedInterest> GetAccruedInterestbyCC(string CCCode)
        {
            var response = new ResponseResult<AccruedInterest>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null,
            };
            try
            {
                // Needs a configured map between the data-layer and domain AccruedInterest types;
                // a missing map fails here and is logged under GetAccruedInterestbyCC.
                var result = Mapper.Map<EltaLin.DataLayer.Data_Entities.ReportsDataEntities.AccruedInterest, EltaLin.BusinessLayer.DomainEntities.ReportsDomainEntities.AccruedInterest>(accountsDbContext.GetAccruedInterestbyCC(CCCode));
                response.Data = result;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetAccruedInterestbyCC");
                throw;
            }

            return response;
        }

        /// <summary>
        /// Returns untyped rows as List of object, so callers must know the shape of each item for
        /// the given Type.
        /// </summary>
        public ResponseResult<List<object>> GetStockReconcilationData(string CCCode, string Type)
        {
            var response = new ResponseResult<List<object>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null,
            };
            try
            {
                // The explicit cast requires the data layer's result to be a List of object at
                // runtime; any other list type throws InvalidCastException, which the catch logs
                // and rethrows. A null result casts to null without error.
                var result = Mapper.Map<List<object>,List<object>>((List<object>)(accountsDbContext.GetStockReconcilationData(CCCode,Type)));

                response.Data = result;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetStockReconcilationData");
                throw;
            }

            return response;
        }

        /// <summary>
        /// Detail or summary stock figures for one cost centre, narrowed by the For and ItemCode
        /// strings, again returned as untyped objects.
        /// </summary>
        public ResponseResult<List<object>> GetStockReconcilationSummaryData(string CCCode, string Type,string For, string ItemCode)
        {
            var response = new ResponseResult<List<object>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null,
            };
            try
            {
                // Same cast as in GetStockReconcilationData: the data layer's value must already
                // be a List of object, or the cast throws before mapping starts.
                var result = Mapper.Map<List<object>, List<object>>((List<object>)accountsDbContext.GetStockReconcilationSummaryData(CCCode, Type,For,ItemCode));

                response.Data = result;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetStockReconcilationSummaryData");
                throw;
            }

            return response;
        }

        /// <summary>
        /// Fyear is passed as a string together with the cost centre and Type; the depreciation
        /// values themselves come from the data layer.
        /// </summary>
        public ResponseResult<List<AssetsDepreciationData>> GetAssetsDepreciation(string CCCode, string Type,string Fyear)
        {
            var response = new ResponseResult<List<AssetsDepreciationData>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null,
            };
            try
            {
                // Maps each data-layer AssetsDepreciationData to the domain type; the return type
                // names the domain type through the ReportsDomainEntities using directive.
                var result = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.ReportsDataEntities.AssetsDepreciationData>, List<EltaLin.BusinessLayer.DomainEntities.ReportsDomainEntities.AssetsDepreciationData>>(accountsDbContext.GetAssetsDepreciation(CCCode,Type,Fyear));
                response.Data = result;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetAssetsDepreciation");
                throw;
            }

            return response;
        }

        /// <summary>
        /// Client list used to fill report filters; takes no arguments.
        /// </summary>
        public ResponseResult<List<ReportClients>> GetAllclients()
        {
            var response = new ResponseResult<List<ReportClients>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null,
            };
            try
            {
                // Needs the ReportClients map from data to domain types to be configured.
                var result = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.ReportsDataEntities.ReportClients>, List<EltaLin.BusinessLayer.DomainEntities.ReportsDomainEntities.ReportClients>>(accountsDbContext.GetAllclients());
                response.Data = result;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetAllclients");
                throw;
            }

            return response;
        }

        /// <summary>
        /// Cost centres for a client and sub-client pair; both codes are sent to the data layer as
        /// given, with no check for empty values.
        /// </summary>
        public ResponseResult<List<EltaLin.BusinessLayer.DomainEntities.CostCenter>> GetCCbyClient(string Client, string SubClient)
        {
            var response = new ResponseResult<List<EltaLin.BusinessLayer.DomainEntities.CostCenter>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null,
            };
            try
            {
                // Maps to the domain CostCenter list with the same shared map as the other cost
                // centre lookups.
                var result = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.CostCenter>, List<EltaLin.BusinessLayer.DomainEntities.CostCenter>>(accountsDbContext.GetCCbyClient(Client,SubClient));
                response.Data = result;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetCCbyClient");
                throw;
            }

            return response;
        }

        /// <summary>
        /// Purchase orders for one client, sub-client and cost centre; intended to be called after
        /// the client and cost centre have been chosen through GetAllclients and GetCCbyClient.
        /// </summary>
        public ResponseResult<List<EltaLin.BusinessLayer.DomainEntities.ClientPO>> GetPobyCCAndClient(string Client, string SubClient, string CCCode)
        {
            var response = new ResponseResult<List<EltaLin.BusinessLayer.DomainEntities.ClientPO>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null,
            };
            try
            {
                // Maps data-layer ClientPO items to the domain ClientPO type, which lives directly
                // in DomainEntities rather than ReportsDomainEntities.
                var result = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.ClientPO>, List<EltaLin.BusinessLayer.DomainEntities.ClientPO>>(accountsDbContext.GetPobyCCAndClient(Client,SubClient,CCCode));
                response.Data = result;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetPobyCCAndClient");
                throw;
            }

            return response;
        }

        /// <summary>
        /// Sub-clients for one client code, used with GetCCbyClient and GetPobyCCAndClient to
        /// narrow client reports.
        /// </summary>
        public ResponseResult<List<EltaLin.BusinessLayer.DomainEntities.SubClient>> GetSubClientsbyClientID(string clientcode)
        {
            var response = new ResponseResult<List<EltaLin.BusinessLayer.DomainEntities.SubClient>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null,
            };
            try
            {
                // Requires a map from the data-layer SubClient to the domain SubClient.
                var result = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.SubClient>, List<EltaLin.BusinessLayer.DomainEntities.SubClient>>(accountsDbContext.GetSubClientsbyClientID(clientcode));
                response.Data = result;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetSubClientsbyClientID");
                throw;
            }

            return response;
        }

        /// <summary>
        /// Takes seven string filters, from client down to PO number and Type, and forwards them in
        /// the same order; passing them in a different order to the data layer would swap filters
        /// silently, since all are strings.
        /// </summary>
        public ResponseResult<List<ClientInvoiceData>> GetClientInvoiceData(string Client, string SubClient,string From,string To, string CCCode,string PO, string Type)
        {
            var response = new ResponseResult<List<ClientInvoiceData>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null,
            };
            try
            {
                // Maps each ClientInvoiceData row from the data layer to its domain counterpart.
                var result = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.ReportsDataEntities.ClientInvoiceData>, List<EltaLin.BusinessLayer.DomainEntities.ReportsDomainEntities.ClientInvoiceData>>(accountsDbContext.GetClientInvoiceData(Client, SubClient,From,To,CCCode,PO,Type));
                response.Data = result;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetClientInvoiceData");
                throw;
            }

            return response;
        }

        /// <summary>
        /// Looks up one employee record by user name through the reports data layer and returns it
        /// as the HR domain EmployeeRegistration.
        /// </summary>
        public ResponseResult<EltaLin.BusinessLayer.DomainEntities.HRDomainEntities.EmployeeRegistration> GetEmployeeData(string username)
        {
            var response = new ResponseResult<EltaLin.BusinessLayer.DomainEntities.HRDomainEntities.EmployeeRegistration>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null,
            };
            try
            {
                // Maps across entity groups, from the HR data entity to the HR domain entity, so
                // this map must be registered alongside the report maps.
                var result = Mapper.Map<EltaLin.DataLayer.Data_Entities.HRDataEntities.EmployeeRegistration, EltaLin.BusinessLayer.DomainEntities.HRDomainEntities.EmployeeRegistration>(accountsDbContext.GetEmployeeData(username));
                response.Data = result;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetEmployeeData");
                throw;
            }

            return response;
        }

        /// <summary>
        /// Vendors filtered by a type string; the result keeps the data-layer Vendor type.
        /// </summary>
        public ResponseResult<List<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.Vendor>> GetVendorsbyType(string VendorType)
        {
            var response = new ResponseResult<List<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.Vendor>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null,
            };
            try
            {
                // Source and target are both the data-layer Vendor list, so no domain conversion
                // takes place here.
                var result = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.Vendor>, List<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.Vendor>>(accountsDbContext.GetVendorsbyType(VendorType));
                response.Data = result;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVendorsbyType");
                throw;
            }

            return response;
        }

        /// <summary>
        /// Cost centres linked to one vendor of the given type, the next step after
        /// GetVendorsbyType in the vendor report filters.
        /// </summary>
        public ResponseResult<List<EltaLin.BusinessLayer.DomainEntities.CostCenter>> GetCCByVendor(string VendorCode, string VendorType)
        {
            var response = new ResponseResult<List<EltaLin.BusinessLayer.DomainEntities.CostCenter>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null,
            };
            try
            {
                // Reuses the CostCenter data-to-domain map shared with the other cost centre
                // lookups.
                var result = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.CostCenter>, List<EltaLin.BusinessLayer.DomainEntities.CostCenter>>(accountsDbContext.GetCCByVendor(VendorCode, VendorType));
                response.Data = result;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetCCByVendor");
                throw;
            }

            return response;
        }

        /// <summary>
        /// CCCodes is a single string, so several cost centres must already be combined into it by
        /// the caller in the form the data layer reads.
        /// </summary>
        public ResponseResult<List<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.PONumbers>> GetPOForInvoiceReport(string VendorCode, string VendorType, string CCCodes)
        {
            var response = new ResponseResult<List<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.PONumbers>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null,
            };
            try
            {
                // PO numbers stay as the data-layer PONumbers type after mapping.
                var result = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.PONumbers>, List<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.PONumbers>>(accountsDbContext.GetPOForInvoiceReport(VendorCode, VendorType, CCCodes));
                response.Data = result;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetPOForInvoiceReport");
                throw;
            }

            return response;
        }

        /// <summary>
        /// Builds the vendor invoice report from vendor, cost centres, PO numbers, year and a
        /// From/To range, all as strings forwarded in order.
        /// </summary>
        public ResponseResult<VendorInvoiceReport> GetVendorInvoices(string VendorCode, string VendorType, string CCCodes, string PONos,string Year,string From,string To)
        {
            var response = new ResponseResult<VendorInvoiceReport>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null,
            };
            try
            {
                // One VendorInvoiceReport object comes back, not a list; it is mapped from the
                // data-layer report type to the domain type.
                var result = Mapper.Map<EltaLin.DataLayer.Data_Entities.ReportsDataEntities.VendorInvoiceReport, EltaLin.BusinessLayer.DomainEntities.ReportsDomainEntities.VendorInvoiceReport>(accountsDbContext.GetVendorInvoices(VendorCode, VendorType, CCCodes, PONos,Year,From,To));
                response.Data = result;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVendorInvoices");
                throw;
            }

            return response;
        }

        /// <summary>
        /// Detail view of a single invoice, identified by vendor, cost centre, PO, year, invoice
        /// number and the two GST numbers.
        /// </summary>
        public ResponseResult<VendorInvoiceReport> GetVendorInvoiceDetailSummary(string VendorCode, string VendorType, string CCCode, string PONo, string Year, string InvoiceNo, string CompanyGST, string VendorGST)
        {
            var response = new ResponseResult<VendorInvoiceReport>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null,
            };
            try
            {
                // Uses the same VendorInvoiceReport map as GetVendorInvoices, so a change to that
                // map affects both reports and GetSupplierInvoiceSummary.
                var result = Mapper.Map<EltaLin.DataLayer.Data_Entities.ReportsDataEntities.VendorInvoiceReport, EltaLin.BusinessLayer.DomainEntities.ReportsDomainEntities.VendorInvoiceReport>(accountsDbContext.GetVendorInvoiceDetailSummary(VendorCode, VendorType,CCCode,PONo,Year,InvoiceNo,CompanyGST,VendorGST));
                response.Data = result;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVendorInvoiceDetailSummary");
                throw;
            }

            return response;
        }

        /// <summary>
        /// Differs from GetVendorInvoiceDetailSummary by the extra MRRNo filter, passed between
        /// InvoiceNo and CompanyGST.
        /// </summary>
        public ResponseResult<VendorInvoiceReport> GetSupplierInvoiceSummary(string VendorCode, string VendorType, string CCCode, string PONo, string Year, string InvoiceNo,string MRRNo, string CompanyGST, string VendorGST)
        {
            var response = new ResponseResult<VendorInvoiceReport>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null,
            };
            try
            {
                // Argument order here must match the data layer's parameter order exactly, because
                // all nine are strings and a swap would not fail to compile.
                var result = Mapper.Map<EltaLin.DataLayer.Data_Entities.ReportsDataEntities.VendorInvoiceReport, EltaLin.BusinessLayer.DomainEntities.ReportsDomainEntities.VendorInvoiceReport>(accountsDbContext.GetSupplierInvoiceSummary(VendorCode, VendorType, CCCode, PONo, Year, InvoiceNo,MRRNo, CompanyGST, VendorGST));
                response.Data = result;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetSupplierInvoiceSummary");
                throw;
            }

            return response;
        }

        /// <summary>
        /// Fetches a single supplier PO by its number and returns it with its data-layer type.
        /// </summary>
        public ResponseResult<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.SupplierPO> GetSupplierPObyPO(string PONo)
        {
            var response = new ResponseResult<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.SupplierPO>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null,
            };
            try
            {
                // Maps one SupplierPO to the same type, so the envelope holds a data-layer entity.
                var result = Mapper.Map<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.SupplierPO, EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.SupplierPO>(accountsDbContext.GetSupplierPObyPO(PONo));
                response.Data = result;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetSupplierPObyPO");
                // As in every method of this class, the failure is logged first and then rethrown,
                // so callers handle the exception and never see a response for a failed lookup.
                throw;
            }

            return response;
        }
    }
}
