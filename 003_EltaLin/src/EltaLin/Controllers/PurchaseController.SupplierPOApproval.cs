/*
 * Exposes HTTP endpoints for supplier purchase orders (budget check, save, approve) and for
 * items-transfer records (indent levels, save, delete). Each one passes the bound request body or
 * query values to PurchaseBusiness and returns its ResponseResult. Every action takes the same
 * path: model-binding errors are folded into one "Input Invalid" result before any business call
 * is made. The business call then runs inside a try, and any exception becomes an "API Execution
 * Failed" result. Failure results are written to the shared _result field before being wrapped in
 * BadCustomActionResult.
 */
using System;
using System.Threading.Tasks;
using System.Web.Http;
using EltaLin.BusinessLayer;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.Interfaces;
using EltaLin.Helper;
using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities;
using System.Linq;
using System.Web.Http.ModelBinding;

namespace EltaLin.Controllers
{
    public partial class PurchaseController : ApiController
    {
        #region Purchase Module Wood



        /// <summary>
        /// Checks a supplier PO against budget without saving it; the returned string payload comes
        /// straight from PurchaseBusiness.CheckBudgetForSupplierPO.
        /// </summary>
        [Route("CheckBudgetForSupplierPO")]
        [HttpPost]
        public async Task<IHttpActionResult> CheckBudgetForSupplierPO(SupplierPO supplierPO)
        {
            // This check runs before the try, so binding failures never reach the business layer
            // and never produce the "API Execution Failed" result.
            if (!ModelState.IsValid)
            {
                // Flattens every error of every ModelState key into "key: message" pairs joined by
                // ", ". The exception text is used only when ErrorMessage is blank. For example,
                // key "supplierPO.Qty" with a blank message and an exception "Could not convert"
                // yields "supplierPO.Qty: Could not convert".
                var allErrors = string.Join(", ", ModelState
                    .SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)));
                // 400 is passed as the status code along with the joined error text.
                _result = _customResult.GetFailureResult("Input Invalid", 400, allErrors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                // A new PurchaseBusiness is built per request here, unlike GetIndentLevelsIT,
                // which uses the shared _purchaseBusiness field.
                PurchaseBusiness purchase = new PurchaseBusiness();
                ResponseResult<string> results = purchase.CheckBudgetForSupplierPO(supplierPO);
                // Ok wraps the ResponseResult exactly as returned, so a business-level failure
                // inside it still travels through the success path.
                return Ok(results);
            }
            catch (Exception ex)
            {
                // Only ex.Message is passed on; the exception type and inner exceptions are not
                // included in the result.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }


        /// <summary>
        /// Persists a supplier PO through PurchaseBusiness.SaveSupplierPO. It uses the same
        /// validation and error handling as the budget check.
        /// </summary>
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
                // Whatever string the business layer reports is returned unchanged inside the
                // ResponseResult.
                ResponseResult<string> results = purchase.SaveSupplierPO(poData);
                return Ok(results);
            }
            catch (Exception ex)
            {
                // Any exception thrown while saving ends up here with status 400, the same as a
                // validation failure.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Approval is bound to HTTP PUT, while the save and budget-check routes use POST, so
        /// clients must send the matching verb.
        /// </summary>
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
                // The whole SupplierPO body is forwarded; approval rules live in
                // PurchaseBusiness.ApproveSupplierPO.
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
        #endregion

        #region  Purchase Module I-Tex


        /// <summary>
        /// A GET action whose two string arguments are bound from the request URI rather than a
        /// body. It returns an ItemsTransfer payload instead of a string.
        /// </summary>
        [Route("GetIndentLevelsIT")]
        [HttpGet]
        public async Task<IHttpActionResult> GetIndentLevelsIT(string MOID, string Roleid)
        {
            // With only simple string parameters, this check reports errors only for the values
            // bound from the URI.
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
                // Uses the controller's _purchaseBusiness field instead of creating a new
                // instance, so it shares whatever state that instance holds.
                ResponseResult<ItemsTransfer> results = _purchaseBusiness.GetIndentLevelsIT(MOID, Roleid);
                return Ok(results);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }

        }

        /// <summary>
        /// Saves items-transfer lines by forwarding the bound ItemsTransfer to
        /// PurchaseBusiness.SaveItemsTransferItems.
        /// </summary>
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

        /// <summary>
        /// Deletion is sent as a POST with a full ItemsTransfer body rather than an id in the
        /// route, so the business layer picks the record from the posted object.
        /// </summary>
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
                // The delete outcome is reported only through the returned ResponseResult; this
                // action adds no check of its own.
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
