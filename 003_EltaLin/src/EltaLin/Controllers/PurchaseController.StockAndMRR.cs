/*
 * Exposes read-only HTTP GET endpoints of the purchase API. They look up GST numbers, MRR items,
 * supplier invoices, daily-issue and stock data, and transfer notes. Every action has the same
 * shape: it passes the bound route or query values straight to _purchaseBusiness and wraps the
 * result in a 200 OK. On any exception it builds a failure result, logs it and returns it through
 * BadCustomActionResult. The actions share the instance fields _purchaseBusiness, _customResult,
 * _logHelper, _controller and _result with the rest of the partial class. None of them awaits
 * anything, so each business call runs synchronously and the returned task is already complete.
 */
using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer;
using EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities;
using EltaLin.DataLayer.Data_Entities;
using EltaLin.Helper;
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using System.Web.Http;

namespace EltaLin.Controllers
{
    public partial class PurchaseController : ApiController
    {
        #region PO To SP Creation
        /// <summary>
        /// Two routes map here. The bare one needs Taxtype as a query-string value, since Web API
        /// binds simple parameters from route data or the query string. The second takes it as a
        /// path segment. The same two-route pattern recurs on the other actions below that declare
        /// both forms.
        /// </summary>
        [Route("GetCompanyGSTNos")]
        [HttpGet]
        [Route("GetCompanyGSTNos/{Taxtype}")]
        // GET: api/Purchase/GetCompanyGSTNos/CST\GST
        public async Task<IHttpActionResult> GetCompanyGSTNos(string Taxtype)
        {
            // Only exceptions thrown by the business call are caught. Whatever the business layer
            // returns, including any failure it reports without throwing, goes out through Ok with
            // status 200.
            try
            {
                var purchase = _purchaseBusiness.GetCompanyGSTNos(Taxtype);
                return Ok(purchase);
            }
            catch (Exception Ex)
            {
                // Every exception is reported with the BadRequest code and the raw exception
                // message, whatever its cause. _result is an instance field, so this assignment
                // replaces any earlier value.
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, Ex.Message);
                // The last argument tags the log entry with the _controller prefix followed by
                // this action's name. Each catch block below passes its own action name, so a
                // copied block must have that string updated.
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, Ex, "0", _controller + "GetCompanyGSTNos");
                // Returns the built failure result through BadCustomActionResult instead of Ok.
                // The response sent is whatever that result type produces from _result.
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Four path segments are bound by name to the four string parameters. With the bare route,
        /// all four must come from the query string instead.
        /// </summary>
        [Route("GetItemsbyMRRNo")]
        [HttpGet]
        [Route("GetItemsbyMRRNo/{Gstno}/{Vendorgstno}/{Mrrno}/{VendorType}")]
        // GET: api/Purchase/GetItemsbyMRRNo/Gstno/Vendorgstno/Mrrno/VendorType
        public async Task<IHttpActionResult> GetItemsbyMRRNo(string Gstno, string Vendorgstno, string Mrrno, string VendorType)
        {
            try
            {
                // Gstno, Vendorgstno, Mrrno and VendorType are forwarded unchanged in that order.
                // The controller does no trimming or validation, so empty or malformed values
                // reach the business layer as given.
                ResponseResult<SupplierPOInvoice> purchase = _purchaseBusiness.GetItemsbyMRRNo(Gstno, Vendorgstno, Mrrno, VendorType);
                return Ok(purchase);
            }
            catch (Exception Ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, Ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, Ex, "0", _controller + "GetItemsbyMRRNo");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// This action takes no input, so it has a single parameterless route and no query values
        /// are read.
        /// </summary>
        [HttpGet]
        [Route("GetSupplierPOTransportDCA")]
        // GET: api/Purchase/GetSupplierPOTransportDCA
        public async Task<IHttpActionResult> GetSupplierPOTransportDCA()
        {
            try
            {
                ResponseResult<TransportData> purchase = _purchaseBusiness.GetSupplierPOTransportDCA();
                return Ok(purchase);
            }
            catch (Exception Ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, Ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, Ex, "0", _controller + "GetSupplierPOTransportDCA");
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// The template segment {MRRno} still binds to the parameter MRRNo, because Web API route
        /// values are matched to parameter names without regard to case.
        /// </summary>
        [Route("GetSupplierOtherDeductionDCA")]
        [HttpGet]
        [Route("GetSupplierOtherDeductionDCA/{MRRno}/{TaxType}")]
        // GET: api/Purchase/GetSupplierOtherDeductionDCA/MRRno/TaxType
        public async Task<IHttpActionResult> GetSupplierOtherDeductionDCA(string MRRNo, string TaxType)
        {
            try
            {
                // The result is a list of DCA entries from the data-layer namespace. That
                // namespace is spelled out in full here rather than relying on the using
                // directives.
                ResponseResult<List<DataLayer.Data_Entities.DCA>> purchase = _purchaseBusiness.GetSupplierOtherDeductionDCA(MRRNo, TaxType);
                return Ok(purchase);
            }
            catch (Exception Ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, Ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, Ex, "0", _controller + "GetSupplierOtherDeductionDCA");
                return new BadCustomActionResult(_result);
            }
        }
        #endregion

        #region Pending List

        /// <summary>
        /// Roleid and Userid are declared as int, so each segment or query value must parse as an
        /// integer to bind.
        /// </summary>
        [Route("GetVerificationSupplierInvoice")]
        [HttpGet]
        [Route("GetVerificationSupplierInvoice/{Roleid}/{Userid}")]
        // GET: api/Purchase/GetVerificationSupplierInvoice/Roleid/Userid
        public async Task<IHttpActionResult> GetVerificationSupplierInvoice(int Roleid, int Userid)
        {
            try
            {
                // Returns the list of supplier invoices for the given role and user exactly as the
                // business layer builds it. An empty list still goes out as a 200 OK.
                ResponseResult<List<SupplierPOInvoice>> purchase = _purchaseBusiness.GetVerificationSupplierInvoice(Roleid, Userid);
                return Ok(purchase);
            }
            catch (Exception Ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, Ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, Ex, "0", _controller + "GetVerificationSupplierInvoice");
                return new BadCustomActionResult(_result);
            }
        }

        #endregion

        #region Supplier Invoice
        /// <summary>
        /// InvoiceNo travels as one path segment. A value containing a slash would split into extra
        /// segments and not match this template, so such numbers can only arrive through the bare
        /// route's query string.
        /// </summary>
        [Route("GetSupplierInvoiceByNo")]
        [HttpGet]
        [Route("GetSupplierInvoiceByNo/{InvoiceNo}")]
        // GET: api/Purchase/GetSupplierInvoiceByNo/InvoiceNo
        public async Task<IHttpActionResult> GetSupplierInvoiceByNo(string InvoiceNo)
        {
            try
            {
                ResponseResult<SupplierPOInvoice> purchase = _purchaseBusiness.GetSupplierInvoiceByNo(InvoiceNo);
                return Ok(purchase);
            }
            catch (Exception Ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, Ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, Ex, "0", _controller + "GetSupplierInvoiceByNo");
                return new BadCustomActionResult(_result);
            }
        }

        #endregion

        #region Daily Issue
        /// <summary>
        /// Unlike the int ids of GetVerificationSupplierInvoice, UID and RID are strings here, so
        /// any text is accepted and passed on unparsed.
        /// </summary>
        [Route("GetCostCenterCodesDI")]
        [HttpGet]
        [Route("GetCostCenterCodesDI/{UID}/{RID}")]
        // GET: api/Purchase/GetCostCenterCodesDI
        public async Task<IHttpActionResult> GetCostCenterCodesDI(string UID, string RID)
        {
            try
            {
                ResponseResult<List<DailyIssueCC>> purchase = _purchaseBusiness.GetCostCenterCodesDI(UID, RID);
                return Ok(purchase);
            }
            catch (Exception Ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, Ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, Ex, "0", _controller + "GetCostCenterCodesDI");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// This action takes no parameters, so only the single fixed route is declared. The
        /// category list comes back wrapped as returned.
        /// </summary>
        [HttpGet]
        [Route("GetcategoriesDI")]
        // GET: api/Purchase/GetcategoriesDI
        public async Task<IHttpActionResult> GetcategoriesDI()
        {
            try
            {
                ResponseResult<List<ItemCategoryTypeIndent>> purchase = _purchaseBusiness.GetcategoriesDI();
                return Ok(purchase);
            }
            catch (Exception Ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, Ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, Ex, "0", _controller + "GetcategoriesDI");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// CCode and RID are forwarded as given, and the business layer returns the daily-issue
        /// item rows for them.
        /// </summary>
        [Route("GetItemsDailyIssueSK")]
        [HttpGet]
        [Route("GetItemsDailyIssueSK/{CCode}/{RID}")]
        // GET: api/Purchase/GetItemsDailyIssueSK
        public async Task<IHttpActionResult> GetItemsDailyIssueSK(string CCode, string RID)
        {
            try
            {
                ResponseResult<List<DailyIssue>> purchase = _purchaseBusiness.GetItemsDailyIssueSK(CCode, RID);
                return Ok(purchase);
            }
            catch (Exception Ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, Ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, Ex, "0", _controller + "GetItemsDailyIssueSK");
                return new BadCustomActionResult(_result);
            }
        }

        #endregion

        #region Stock Report

        /// <summary>
        /// Takes the same UID and RID string pair as GetCostCenterCodesDI but calls a separate
        /// business method. That method returns ItemStockCostCenters rather than DailyIssueCC, so
        /// the two cost-centre lists are built independently.
        /// </summary>
        [Route("GetStockCostCenterCodes")]
        [HttpGet]
        [Route("GetStockCostCenterCodes/{UID}/{RID}")]
        // GET: api/Purchase/GetStockCostCenterCodes
        public async Task<IHttpActionResult> GetStockCostCenterCodes(string UID, string RID)
        {
            try
            {
                ResponseResult<List<ItemStockCostCenters>> purchase = _purchaseBusiness.GetStockCostCenterCodes(UID, RID);
                return Ok(purchase);
            }
            catch (Exception Ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, Ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, Ex, "0", _controller + "GetStockCostCenterCodes");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Takes no parameters. The returned category type, ItemCodeCategoryTypeStock, differs from
        /// the one GetcategoriesDI returns.
        /// </summary>
        [HttpGet]
        [Route("Getcategoriesstock")]
        // GET: api/Purchase/Getcategoriesstock
        public async Task<IHttpActionResult> Getcategoriesstock()
        {
            try
            {
                ResponseResult<List<ItemCodeCategoryTypeStock>> purchase = _purchaseBusiness.Getcategoriesstock();
                return Ok(purchase);
            }
            catch (Exception Ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, Ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, Ex, "0", _controller + "Getcategoriesstock");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// ViewStockGrid and ViewStockGridNew take the same CCode and Cattype and return the same
        /// List&lt;StockReport&gt; type. They call separate business methods, so their rows can
        /// differ.
        /// </summary>
        [Route("ViewStockGrid")]
        [HttpGet]
        [Route("ViewStockGrid/{CCode}/{Cattype}")]
        // GET: api/Purchase/ViewStockGrid
        public async Task<IHttpActionResult> ViewStockGrid(string CCode, string Cattype)
        {
            try
            {
                ResponseResult<List<StockReport>> purchase = _purchaseBusiness.ViewStockGrid(CCode, Cattype);
                return Ok(purchase);
            }
            catch (Exception Ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, Ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, Ex, "0", _controller + "ViewStockGrid");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Identical in shape to ViewStockGrid except for the business method called. A change to
        /// one endpoint's routes or error handling is not reflected in the other.
        /// </summary>
        [Route("ViewStockGridNew")]
        [HttpGet]
        [Route("ViewStockGridNew/{CCode}/{Cattype}")]
        public async Task<IHttpActionResult> ViewStockGridNew(string CCode, string Cattype)
        {
            try
            {
                ResponseResult<List<StockReport>> purchase = _purchaseBusiness.ViewStockGridNew(CCode, Cattype);
                return Ok(purchase);
            }
            catch (Exception Ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, Ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, Ex, "0", _controller + "ViewStockGridNew");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Takes a second string named Cat where the stock grids take Cattype. Rows come back as
        /// ItemStockReport rather than StockReport.
        /// </summary>
        [Route("ViewItemsGrid")]
        [HttpGet]
        [Route("ViewItemsGrid/{CCode}/{Cat}")]
        // GET: api/Purchase/ViewItemsGrid
        public async Task<IHttpActionResult> ViewItemsGrid(string CCode, string Cat)
        {
            try
            {
                ResponseResult<List<ItemStockReport>> purchase = _purchaseBusiness.ViewItemsGrid(CCode, Cat);
                return Ok(purchase);
            }
            catch (Exception Ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, Ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, Ex, "0", _controller + "ViewItemsGrid");
                return new BadCustomActionResult(_result);
            }
        }
        #endregion

        #region Transfer Note

        /// <summary>
        /// This action has only the parameterized route, so both values are required in the path.
        /// The template puts CCCode first while the method lists TranNo first. This works because
        /// binding is by name, not position.
        /// </summary>
        [HttpGet]
        [Route("GetSearchListTransactions/{CCCode}/{TranNo}")]
        // GET: api/Purchase/GetSearchListTransactions
        public async Task<IHttpActionResult> GetSearchListTransactions(string TranNo, string CCCode)
        {
            try
            {
                // Arguments go to the business layer in signature order rather than URL order. For
                // example, GetSearchListTransactions/C01/T5 calls it with TranNo T5 and CCCode
                // C01.
                ResponseResult<List<TransferNote>> purchase = _purchaseBusiness.GetSearchListTransactions(TranNo, CCCode);
                return Ok(purchase);
            }
            catch (Exception Ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, Ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, Ex, "0", _controller + "GetSearchListTransactions");
                return new BadCustomActionResult(_result);
            }
        }
        #endregion
    }
}
