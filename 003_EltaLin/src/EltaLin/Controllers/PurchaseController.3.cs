using EltaLin.BusinessLayer;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities;
using EltaLin.DataLayer;
using EltaLin.Helper;
using EltaLin.Helper.Controller;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Runtime.Serialization.Json;
using System.Threading.Tasks;
using System.Web;
using System.Web.Http;

namespace EltaLin.Controllers
{
    public partial class PurchaseController : ApiController
    {
        #region LostorDamagedAPI
        #region Gate
        #region SecurityDesk
        [Route("DeleteLostDamagedItem"), HttpPut]
        public async Task<IHttpActionResult> DeleteLostDamagedItem(PurchaseDomainEntities.LostOrDamageItem LDdata)
        {
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, message);
                return new BadCustomActionResult(_result);
            }
            try
            {
                PurchaseBusiness TI = new PurchaseBusiness();
                PurchaseDomainEntities.ResponseResult<string> result = TI.DeleteLostDamagedItem(LDdata);
                return Ok(result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }
        #endregion
        #region Logistics
        [Route("GetVerificationLDItems"), HttpGet]
        public async Task<IHttpActionResult> GetVerificationLDItems(int Roleid)
        {
            try
            {
                PurchaseBusiness TI = new PurchaseBusiness();
                PurchaseDomainEntities.ResponseResult<List<PurchaseDomainEntities.LostOrDamageItem>> result = TI.GetVerificationLDItems(Roleid);
                return Ok(result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }
        [Route("GetVerificationLDItemsbyRefno"), HttpGet]
        public async Task<IHttpActionResult> GetVerificationLDItemsbyRefno(string Refno)
        {
            try
            {
                PurchaseBusiness TI = new PurchaseBusiness();
                PurchaseDomainEntities.ResponseResult<List<PurchaseDomainEntities.LostOrDamageItem>> result = TI.GetVerificationLDItemsbyRefno(Refno);
                return Ok(result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }
        [Route("ApproveLostDamagedItems"), HttpPut]
        public async Task<IHttpActionResult> ApproveLostDamagedItems(PurchaseDomainEntities.LostDamagedData LDdata)
        {
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, message);
                return new BadCustomActionResult(_result);
            }
            try
            {
                PurchaseBusiness TI = new PurchaseBusiness();
                PurchaseDomainEntities.ResponseResult<string> result = TI.ApproveLostDamagedItems(LDdata);
                return Ok(result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }
        #endregion
        #endregion
        #endregion

        #region SupplierPO API
        #region SupplierInvoiceInwardDock
        [Route("GetMRRForUser"), HttpGet]
        public async Task<IHttpActionResult> GetMRRForUser(int Roleid, int Userid)
        {
            try
            {
                PurchaseBusiness TI = new PurchaseBusiness();
                PurchaseDomainEntities.ResponseResult<List<string>> result = TI.GetMRRForUser(Roleid, Userid);
                return Ok(result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }
        [Route("GetVendorDetailsbyMRR"), HttpGet]
        public async Task<IHttpActionResult> GetVendorDetailsbyMRR(string MRRNo)
        {
            try
            {
                PurchaseBusiness TI = new PurchaseBusiness();
                PurchaseDomainEntities.ResponseResult<object> result = TI.GetVendorDetailsbyMRR(MRRNo);
                return Ok(result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }
        [Route("GetCompanyGSTNos"), HttpGet]
        public async Task<IHttpActionResult> GetCompanyGSTNos(string Taxtype)
        {
            try
            {
                PurchaseBusiness TI = new PurchaseBusiness();
                PurchaseDomainEntities.ResponseResult<List<string>> result = TI.GetCompanyGSTNos(Taxtype);
                return Ok(result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }
        [Route("GetItemsbyMRRNo"), HttpGet]
        public async Task<IHttpActionResult> GetItemsbyMRRNo(string Gstno, string Vendorgstno, string Mrrno, string VendorType)
        {
            try
            {
                PurchaseBusiness TI = new PurchaseBusiness();
                PurchaseDomainEntities.ResponseResult<InvoiceItemResult> result = TI.GetItemsbyMRRNo(Gstno, Vendorgstno, Mrrno, VendorType);
                return Ok(result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }
        [Route("GetSupplierPOTransportDCA"), HttpGet]
        public async Task<IHttpActionResult> GetSupplierPOTransportDCA()
        {
            try
            {
                PurchaseBusiness TI = new PurchaseBusiness();
                PurchaseDomainEntities.ResponseResult<List<PurchaseDomainEntities.TransporterDishonestCh>> result = TI.GetSupplierPOTransportDCA();
                return Ok(result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }
        [Route("GetSupplierOtherDeductionDCA"), HttpGet]
        public async Task<IHttpActionResult> GetSupplierOtherDeductionDCA(string MRRNo, string TaxType)
        {
            try
            {
                PurchaseBusiness TI = new PurchaseBusiness();
                PurchaseDomainEntities.ResponseResult<List<PurchaseDomainEntities.TransporterDishonestCh>> result = TI.GetSupplierOtherDeductionDCA(MRRNo, TaxType);
                return Ok(result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }
        [Route("CheckSuppleirInvoiceBudget"), HttpPost]
        public async Task<IHttpActionResult> CheckSuppleirInvoiceBudget(PurchaseDomainEntities.SupplierPOInvoice InvData)
        {
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, message);
                return new BadCustomActionResult(_result);
            }
            try
            {
                PurchaseBusiness TI = new PurchaseBusiness();
                PurchaseDomainEntities.ResponseResult<string> result = TI.CheckSuppleirInvoiceBudget(InvData);
                return Ok(result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }
        [Route("SaveSupplierPOInvoice"), HttpPost]
        public async Task<IHttpActionResult> SaveSupplierPOInvoice(PurchaseDomainEntities.SupplierPOInvoice InvData)
        {
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, message);
                return new BadCustomActionResult(_result);
            }
            try
            {
                PurchaseBusiness TI = new PurchaseBusiness();
                PurchaseDomainEntities.ResponseResult<string> result = TI.SaveSupplierPOInvoice(InvData);
                return Ok(result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }
        #endregion
        #region SupplierInvoiceVerification
        [Route("GetVerificationSupplierInvoice"), HttpGet]
        public async Task<IHttpActionResult> GetVerificationSupplierInvoice(int Roleid, int Userid)
        {
            try
            {
                PurchaseBusiness TI = new PurchaseBusiness();
                PurchaseDomainEntities.ResponseResult<List<PurchaseDomainEntities.SupplierPOInvoice>> result = TI.GetVerificationSupplierInvoice(Roleid, Userid);
                return Ok(result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }
        [Route("GetSupplierInvoiceByNo"), HttpGet]
        public async Task<IHttpActionResult> GetSupplierInvoiceByNo(string InvoiceNo)
        {
            try
            {
                PurchaseBusiness TI = new PurchaseBusiness();
                PurchaseDomainEntities.ResponseResult<List<PurchaseDomainEntities.SupplierPOInvoice>> result = TI.GetSupplierInvoiceByNo(InvoiceNo);
                return Ok(result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }
        [Route("ApproveSupplierInvoice"), HttpPut]
        public async Task<IHttpActionResult> ApproveSupplierInvoice(PurchaseDomainEntities.SupplierPOInvoice InvData)
        {
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, message);
                return new BadCustomActionResult(_result);
            }
            try
            {
                PurchaseBusiness TI = new PurchaseBusiness();
                PurchaseDomainEntities.ResponseResult<string> result = TI.ApproveSupplierInvoice(InvData);
                return Ok(result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }
        #endregion
        #endregion

        #region DailyIssueSK API
        #region SKStock
        [Route("GetStockCostCenterCodes"), HttpGet]
        public async Task<IHttpActionResult> GetStockCostCenterCodes(string UID, string RID)
        {
            try
            {
                PurchaseBusiness TI = new PurchaseBusiness();
                PurchaseDomainEntities.ResponseResult<List<string>> result = TI.GetStockCostCenterCodes(UID, RID);
                return Ok(result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }
        [Route("Getcategoriesstock"), HttpGet]
        public async Task<IHttpActionResult> Getcategoriesstock()
        {
            try
            {
                PurchaseBusiness TI = new PurchaseBusiness();
                PurchaseDomainEntities.ResponseResult<List<string>> result = TI.Getcategoriesstock();
                return Ok(result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }
        [Route("ViewStockGrid"), HttpGet]
        public async Task<IHttpActionResult> ViewStockGrid(string CCode, string Cattype)
        {
            try
            {
                PurchaseBusiness TI = new PurchaseBusiness();
                PurchaseDomainEntities.ResponseResult<List<PurchaseDomainEntities.DIItems>> result = TI.ViewStockGrid(CCode, Cattype);
                return Ok(result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("ViewStockGridNew"), HttpGet]
        public async Task<IHttpActionResult> ViewStockGridNew(string CCode, string Cattype)
        {
            try
            {
                PurchaseBusiness TI = new PurchaseBusiness();
                PurchaseDomainEntities.ResponseResult<List<PurchaseDomainEntities.DIItems>> result = TI.ViewStockGridNew(CCode, Cattype);
                return Ok(result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }
        [Route("ViewItemsGrid"), HttpGet]
        public async Task<IHttpActionResult> ViewItemsGrid(string CCode, string Cat)
        {
            try
            {
                PurchaseBusiness TI = new PurchaseBusiness();
                PurchaseDomainEntities.ResponseResult<List<PurchaseDomainEntities.DIItems>> result = TI.ViewItemsGrid(CCode, Cat);
                return Ok(result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }
        #endregion
        #region SKDI
        [Route("GetCostCenterCodesDI"), HttpGet]
        public async Task<IHttpActionResult> GetCostCenterCodesDI(string UID, string RID)
        {
            try
            {
                PurchaseBusiness TI = new PurchaseBusiness();
                PurchaseDomainEntities.ResponseResult<List<string>> result = TI.GetCostCenterCodesDI(UID, RID);
                return Ok(result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }
        [Route("GetcategoriesDI"), HttpGet]
        public async Task<IHttpActionResult> GetcategoriesDI()
        {
            try
            {
                PurchaseBusiness TI = new PurchaseBusiness();
                PurchaseDomainEntities.ResponseResult<List<string>> result = TI.GetcategoriesDI();
                return Ok(result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }
        [Route("SaveIssueItems"), HttpPost]
        public async Task<IHttpActionResult> SaveIssueItems(PurchaseDomainEntities.DailyIssue Item)
        {
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, message);
                return new BadCustomActionResult(_result);
            }
            try
            {
                PurchaseBusiness TI = new PurchaseBusiness();
                PurchaseDomainEntities.ResponseResult<string> result = TI.SaveIssueItems(Item);
                return Ok(result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }
        #endregion
        #region SKDWLGrid
        [Route("GetItemsDailyIssueSK"), HttpGet]
        public async Task<IHttpActionResult> GetItemsDailyIssueSK(string CCode, string RID)
        {
            try
            {
                PurchaseBusiness TI = new PurchaseBusiness();
                PurchaseDomainEntities.ResponseResult<List<PurchaseDomainEntities.DIItems>> result = TI.GetItemsDailyIssueSK(CCode,RID);
                return Ok(result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }
        #endregion
        #endregion
    }
}
