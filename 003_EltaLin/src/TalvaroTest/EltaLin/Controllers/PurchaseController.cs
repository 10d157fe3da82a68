using System;
using System.Threading.Tasks;
using System.Web.Http;
using EltaLin.BusinessLayer;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.Interfaces;
using EltaLin.Helper;
using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer.DomainEntities.ProductionDomainEntities;
using EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities;
using System.Linq;
using System.Web.Http.ModelBinding;

namespace EltaLin.Controllers
{
    public partial class PurchaseController : ApiController
    {
        #region Purchase Module Wood
        [Route("GetSupplierIndent")]
        [HttpGet]
        public async Task<IHttpActionResult> GetSupplierIndent()
        {
            
            try
            {
                PurchaseBusiness purchase = new PurchaseBusiness();
                ResponseResult<SupplierPO> data =  purchase.GetSupplierIndent();
                return Ok(data);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("CheckIfPartIndentExistForIndentNo")]
        [HttpGet]
        public async Task<IHttpActionResult>CheckIfPartIndentExistForIndentNo(string IndentNo)
        {

            try
            {
                PurchaseBusiness purchase = new PurchaseBusiness();
                ResponseResult < SupplierPO > data = purchase.CheckIfPartIndentExistForIndentNo(IndentNo);
                return Ok(data);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetSupplerPOGridData")]
        [HttpGet]
        public async Task<IHttpActionResult> GetSupplerPOGridData(string IndentNo)
        {

            try
            {
                PurchaseBusiness purchase = new PurchaseBusiness();
                ResponseResult<SupplierPO> data =  purchase.GetSupplerPOGridData(IndentNo);
                return Ok(data);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetSupplierVendors")]
        [HttpGet]
        public async Task<IHttpActionResult>GetSupplierVendors()
        {
            try
            {
                PurchaseBusiness PurchaseBusiness = new PurchaseBusiness();
                ResponseResult<SupplierPO> Results = PurchaseBusiness.GetSupplierVendors();
                return Ok(Results);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetPreviousePODetails")]
        [HttpGet]
        public async Task<IHttpActionResult> GetPreviousePODetails(string Itemcode)
        {
            try
            {
                PurchaseBusiness PurchaseBusiness = new PurchaseBusiness();
                ResponseResult<SupplierPO> Results = PurchaseBusiness.GetPreviousePODetails(Itemcode);
                return Ok(Results);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }



        [Route("CheckBudgetForSupplierPO")]
        [HttpPost]
        public async Task<IHttpActionResult> CheckBudgetForSupplierPO(SupplierPO supplierPO)
        {
            if (!ModelState.IsValid)
            {
                var allErrors = string.Join(", ", ModelState
                    .SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, allErrors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                PurchaseBusiness purchase = new PurchaseBusiness();
                ResponseResult<string> results = purchase.CheckBudgetForSupplierPO(supplierPO);
                return Ok(results);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }


        [Route("SaveSupplierPO")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveSupplierPO(SupplierPO poData)
        {
            if (!ModelState.IsValid)
            {
                var allErrors = string.Join(", ", ModelState
                    .SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, allErrors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                PurchaseBusiness purchase = new PurchaseBusiness();
                ResponseResult<string> results = purchase.SaveSupplierPO(poData);
                return Ok(results);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }


        [Route("CancelIndent")]
        [HttpGet]
        public async Task<IHttpActionResult> CancelIndent(string IndentNo)
        {
            try
            {
                PurchaseBusiness purchase = new PurchaseBusiness();
                ResponseResult<SupplierPO> data =  purchase.CancelIndent(IndentNo);
                return Ok(data);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetVerificationSupplierPO")]
        [HttpGet]
        public async Task<IHttpActionResult> GetVerificationSupplierPO(int Roleid)
        {
            try
            {
                PurchaseBusiness purchase = new PurchaseBusiness();
                ResponseResult<Verification> data =  purchase.GetVerificationSupplierPO(Roleid);
                return Ok(data);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }
        [Route("GetVerificationSupplierPObyPO")]
        [HttpGet]
        public async Task<IHttpActionResult> GetVerificationSupplierPObyPO(string PONo,string IndentNo)
        {
            try
            {
                PurchaseBusiness purchase = new PurchaseBusiness();
                ResponseResult<SupplierPO> data = purchase.GetVerificationSupplierPObyPO(PONo,IndentNo);
                return Ok(data);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("ApproveSupplierPO")]
        [HttpPut]
        public async Task<IHttpActionResult> ApproveSupplierPO(SupplierPO poData)
        {
            if (!ModelState.IsValid)
            {
                var allErrors = string.Join(", ", ModelState
                    .SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, allErrors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                PurchaseBusiness purchase = new PurchaseBusiness();
                ResponseResult<string> results = purchase.ApproveSupplierPO(poData);
                return Ok(results);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }


        #endregion

        #region Purcahse Module Wood Central Cost Center Menu


        [Route("GETIndentCCCodes")]
        [HttpGet]
        public async Task<IHttpActionResult> GETIndentCCCodes(string Indent, string CCCode)
        {

            try
            {
                PurchaseBusiness purchase = new PurchaseBusiness();
                ResponseResult<IndentCentralCost> data = purchase.GETIndentCCCodes(Indent, CCCode);
                return Ok(data);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetIndentCCGridview")]
        [HttpGet]
        public async Task<IHttpActionResult> GetIndentCCGridview(string CCCodes, string Indentno, string CCCode)
        {

            try
            {
                PurchaseBusiness purchase = new PurchaseBusiness();
                ResponseResult<IndentCentralCost> data = purchase.GetFolligPRanges();
                return Ok(data);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }


        [Route("GetCostCenterType")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCostCenterType(string CCType)
        {

            try
            {
                PurchaseBusiness purchase = new PurchaseBusiness();
                ResponseResult<StockIssue> data = purchase.GetCostCenterType(CCType);
                return Ok(data);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }
        #endregion

        #region  Purchase Module I-Tex


        [Route("GetIndentLevelsIT")]
        [HttpGet]
        public async Task<IHttpActionResult> GetIndentLevelsIT(string MOID, string Roleid)
        {
            if (!ModelState.IsValid)
            {
                var allErrors = string.Join(", ", ModelState
                    .SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, allErrors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                ResponseResult<ItemsTransfer> results = _purchaseBusiness.GetIndentLevelsIT(MOID, Roleid);
                return Ok(results);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }

        }


        [Route("GetCentralCostCenterMenuIT")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCentralCostCenterMenuIT(string UID, string RID)
        {

            try
            {
                PurchaseBusiness purchase = new PurchaseBusiness();
                ResponseResult<ItemsTransfer> Ind = purchase.GetCentralCostCenterMenuIT(UID, RID);
                return Ok(Ind);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetIndentcategoriesDetailsIT")]
        [HttpGet]
        public async Task<IHttpActionResult> GetIndentcategoriesDetailsIT()
        {
            try
            {
                PurchaseBusiness PurchaseBusiness = new PurchaseBusiness();
                ResponseResult<ItemsTransfer> data = PurchaseBusiness.GetIndentcategoriesDetailsIT();
                return Ok(data);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetAutoCompleteItemTransfer")]
        [HttpGet]
        public async Task<IHttpActionResult> GetAutoCompleteItemTransfer(string Pfx, string Typ, string Cat, string CC)
        {
            try
            {
                PurchaseBusiness PurchaseBusiness = new PurchaseBusiness();
                ResponseResult<ItemsTransfer> data = PurchaseBusiness.GetAutoCompleteItemTransfer(Pfx, Typ, Cat, CC);
                return Ok(data);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetCostCenterTypeIT")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCostCenterTypeIT(string CCType)
        {
            try
            {
                PurchaseBusiness PurchaseBusiness = new PurchaseBusiness();
                ResponseResult<ItemsTransfer> data = PurchaseBusiness.GetCostCenterTypeIT(CCType);
                return Ok(data);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("SaveItemsTransferItems")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveItemsTransferItems(ItemsTransfer Item)
        {
            if (!ModelState.IsValid)
            {
                var allErrors = string.Join(", ", ModelState
                    .SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, allErrors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                PurchaseBusiness purchase = new PurchaseBusiness();
                ResponseResult<string> results = purchase.SaveItemsTransferItems(Item);
                return Ok(results);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetItemTransferDetails")]
        [HttpGet]
        public async Task<IHttpActionResult> GetItemTransferDetails(string CCode, string RID)
        {

            try
            {
                PurchaseBusiness purchase = new PurchaseBusiness();
                ResponseResult<ItemsTransfer> data = purchase.GetItemTransferDetails(CCode, RID);
                return Ok(data);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("DeleteItemsTransferItem")]
        [HttpPost]
        public async Task<IHttpActionResult> DeleteItemsTransferItem(ItemsTransfer Ind)
        {
            if (!ModelState.IsValid)
            {
                var allErrors = string.Join(", ", ModelState
                    .SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, allErrors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                PurchaseBusiness purchase = new PurchaseBusiness();
                ResponseResult<string> results = purchase.DeleteItemsTransferItem(Ind);
                return Ok(results);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        #endregion


    }
}
