/*
 * Exposes Web API endpoints for transit-day and GST configuration setup and for employee asset
 * allocation and de-allocation. Each endpoint forwards its query-string or body values to a
 * PurchaseBusiness method and returns that method's result in a 200 Ok response. Most actions
 * first check ModelState and, if binding or validation failed, return a BadCustomActionResult
 * built from _customResult with code 400 and all errors joined into one string. An exception
 * thrown by the business call is turned into the same kind of 400 result carrying only the
 * exception message, and the verify, view and approve actions also log it through _logHelper. Some
 * actions create a fresh PurchaseBusiness per call while others use the _purchaseBusiness field,
 * and every action is async but awaits nothing, so the business work runs synchronously before the
 * returned task completes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;
using System.Threading.Tasks;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities;
using EltaLin.Helper;
using EltaLin.BusinessLayer;
using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer.Interfaces;

namespace EltaLin.Controllers
{
    public partial class PurchaseController : ApiController
    {
        #region PropertySetup
        /// <summary>
        /// PUT endpoint. Web API binds the TransitDays body before the action runs, so a malformed
        /// body appears as ModelState errors rather than as an exception inside the try block.
        /// </summary>
        [Route("SaveTransitDays")]
        [HttpPut]
        public async Task<IHttpActionResult> SaveTransitDays(TransitDays TD)
        {
            if (!ModelState.IsValid)
            {
                // Flattens every error of every ModelState entry into "key: message" pairs
                // separated by ", ". When an error was recorded with an exception but no text, the
                // exception's message is used instead. For example, entries A and B with messages
                // x and y give "A: x, B: y".
                var verror = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, verror);
                return new BadCustomActionResult(_result);
            }
            // A new PurchaseBusiness is created for this request instead of using
            // _purchaseBusiness. Whatever ResponseResult it returns, including one that reports a
            // business-level failure, is sent back with HTTP 200.
            try
            {
                PurchaseBusiness _Business = new PurchaseBusiness();
                ResponseResult<string> FirstResult = _Business.SaveTransitDays(TD);
                return Ok(FirstResult);
            }
            catch (Exception ee)
            {
                // A thrown exception becomes a failure result with code 400 that carries only
                // ee.Message and no stack trace. This action does not log it.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ee.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// GET endpoint whose nine values all come from the query string as plain strings. None of
        /// them, including InvDate, is parsed or checked here, so format rules are left to
        /// PurchaseBusiness.
        /// </summary>
        [Route("GetInvoiceGSTConfigDCASDCA")]
        [HttpGet]
        public async Task<IHttpActionResult> GetInvoiceGSTConfigDCASDCA(string CompanyGST,string VendorClientGSTNo, string InvoiceType,string Cccode,string Taxtype,string PONO,string InvDate,string Configtyp,string VendorOrClient)
        {

            if (!ModelState.IsValid)
            {
                var verror = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, verror);
                return new BadCustomActionResult(_result);
            }
            try
            {
                PurchaseBusiness _Business = new PurchaseBusiness();
                // Arguments are passed in the same order as the action's parameters, and the
                // result is returned exactly as the business method produced it.
                var FirstResult = _Business.GetInvoiceGSTConfigDCASDCA( CompanyGST,VendorClientGSTNo, InvoiceType,Cccode,Taxtype,PONO,InvDate,Configtyp, VendorOrClient);
                return Ok(FirstResult);
            }
            catch (Exception ee)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ee.Message);
                return new BadCustomActionResult(_result);
            }

        }

        /// <summary>
        /// Passes Taxtype and Taxfor unchanged to GetVendorClientGSTNos and wraps the result in Ok,
        /// with the same validation and 400 handling as the actions above.
        /// </summary>
        [Route("GetVendorClientGSTNos")]
        [HttpGet]
        public async Task<IHttpActionResult> GetVendorClientGSTNos(string Taxtype, string Taxfor)
        {

            if (!ModelState.IsValid)
            {
                var verror = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, verror);
                return new BadCustomActionResult(_result);
            }
            try
            {
                PurchaseBusiness _Business = new PurchaseBusiness();
                var FirstResult = _Business.GetVendorClientGSTNos( Taxtype, Taxfor);
                return Ok(FirstResult);
            }
            catch (Exception ee)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ee.Message);
                return new BadCustomActionResult(_result);
            }

        }

        #endregion

        #region AssetAllocation

        [Route("AutoCompleteEmpAsset")]
        [HttpGet]
        public async Task<IHttpActionResult> AutoCompleteEmpAsset(string prefix, string CCCode)
        {

            // There is no ModelState check here. The prefix and CCCode values go straight to the
            // shared _purchaseBusiness instance, and only an exception from that call produces a
            // 400 result.
            try
            {

                var FirstResult = _purchaseBusiness.AutoCompleteEmpAsset(prefix, CCCode);
                return Ok(FirstResult);
            }
            catch (Exception ee)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ee.Message);
                return new BadCustomActionResult(_result);
            }

        }

        /// <summary>
        /// POST endpoint for saving asset items. The same EmployeeAssetAllocation body type is
        /// accepted by the delete, save, approve and de-allocation actions below, and each passes
        /// the whole object to its business method.
        /// </summary>
        [Route("SaveAssetItems")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveAssetItems(EmployeeAssetAllocation Item)
        {
            if (!ModelState.IsValid)
            {
                var verror = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, verror);
                return new BadCustomActionResult(_result);
            }
            try
            {
                // As in SaveTransitDays, a per-request PurchaseBusiness is used, and the catch
                // block returns 400 without logging.
                PurchaseBusiness _Business = new PurchaseBusiness();
                ResponseResult<string> FirstResult = _Business.SaveAssetItems(Item);
                return Ok(FirstResult);
            }
            catch (Exception ee)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ee.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Removal is done with a POST that carries a full EmployeeAssetAllocation body rather than
        /// with an HTTP DELETE. The whole bound object is handed to DeleteEmpAssetItem.
        /// </summary>
        [Route("DeleteEmpAssetItem")]
        [HttpPost]
        public async Task<IHttpActionResult> DeleteEmpAssetItem(EmployeeAssetAllocation Ind)
        {
            if (!ModelState.IsValid)
            {
                var verror = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, verror);
                return new BadCustomActionResult(_result);
            }
            try
            {
                PurchaseBusiness _Business = new PurchaseBusiness();
                ResponseResult<string> FirstResult = _Business.DeleteEmpAssetItem(Ind);
                return Ok(FirstResult);
            }
            catch (Exception ee)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ee.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Follows the same validate, call, Ok sequence with a fresh PurchaseBusiness. A
        /// business-level failure still returns 200, and only an exception yields the 400 result.
        /// </summary>
        [Route("SaveEmployeeAssets")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveEmployeeAssets(EmployeeAssetAllocation Ind)
        {
            if (!ModelState.IsValid)
            {
                var verror = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, verror);
                return new BadCustomActionResult(_result);
            }
            try
            {
                PurchaseBusiness _Business = new PurchaseBusiness();
                ResponseResult<string> FirstResult = _Business.SaveEmployeeAssets(Ind);
                return Ok(FirstResult);
            }
            catch (Exception ee)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ee.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// GET endpoint with three query-string values passed unchanged to the shared
        /// _purchaseBusiness. The response is typed as a ResponseResult holding a list of
        /// EmployeeAssetAllocation rows.
        /// </summary>
        [Route("VerifyEmployeeAssetAllocationGrid")]
        [HttpGet]
        public async Task<IHttpActionResult> VerifyEmployeeAssetAllocationGrid(string Roleid, string Created, string Userid)
        {
            if (!ModelState.IsValid)
            {
                var verror = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, verror);
                return new BadCustomActionResult(_result);
            }
            try
            {
                // The list is returned as the business layer built it, with no filtering or paging
                // in the controller.
                ResponseResult<List<EmployeeAssetAllocation>> verify = _purchaseBusiness.VerifyEmployeeAssetAllocationGrid(Roleid, Created, Userid);
                return Ok(verify);
            }
            catch (Exception ee)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ee.Message);
                // Logs the exception under a source name made of _controller plus this action's
                // name, so entries can be traced back to this endpoint. The empty string and "0"
                // are fixed literals passed on every such call.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ee, "0", _controller + "VerifyEmployeeAssetAllocationGrid");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// There is no ModelState check. AllRefno and Roleid go straight to the business call, and
        /// a failure there is both logged and returned as a 400 result.
        /// </summary>
        [Route("ViewemployeeAssetitemsDetailsVerify")]
        [HttpGet]
        public async Task<IHttpActionResult> ViewemployeeAssetitemsDetailsVerify(string AllRefno, string Roleid)
        {
            try
            {

                // The result type is whatever ViewemployeeAssetitemsDetailsVerify returns, and it
                // is serialised unchanged.
                var FirstResult = _purchaseBusiness.ViewemployeeAssetitemsDetailsVerify(AllRefno, Roleid);
                return Ok(FirstResult);
            }
            catch (Exception ee)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ee.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ee, "0", _controller + "ViewemployeeAssetitemsDetailsVerify");
                return new BadCustomActionResult(_result);
            }

        }

        /// <summary>
        /// PUT endpoint that runs the approval step through the shared _purchaseBusiness after the
        /// usual ModelState check.
        /// </summary>
        [Route("ApproveAssetAllocation")]
        [HttpPut]
        public async Task<IHttpActionResult> ApproveAssetAllocation(EmployeeAssetAllocation IC)
        {
            if (!ModelState.IsValid)
            {
                var verror = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, verror);
                return new BadCustomActionResult(_result);
            }
            try
            {
                // The approval outcome is returned with 200 even if the ResponseResult reports
                // failure. Only a thrown exception becomes a 400, and that exception is also
                // logged below.
                ResponseResult<string> _Result = _purchaseBusiness.ApproveAssetAllocation(IC);
                return Ok(_Result);
            }
            catch (Exception ee)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ee.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ee, "0", _controller + "ApproveAssetAllocation");
                return new BadCustomActionResult(_result);
            }
        }

        #endregion

        #region AssetAllocationDe

        /// <summary>
        /// De-allocation save mirrors SaveEmployeeAssets. It uses a fresh PurchaseBusiness, returns
        /// the result in Ok, and returns a 400 without logging when an exception occurs.
        /// </summary>
        [Route("SaveEmployeeAssetsDeAllocation")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveEmployeeAssetsDeAllocation(EmployeeAssetAllocation Ind)
        {
            if (!ModelState.IsValid)
            {
                var verror = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, verror);
                return new BadCustomActionResult(_result);
            }
            try
            {
                PurchaseBusiness _Business = new PurchaseBusiness();
                ResponseResult<string> FirstResult = _Business.SaveEmployeeAssetsDeAllocation(Ind);
                return Ok(FirstResult);
            }
            catch (Exception ee)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ee.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Mirrors VerifyEmployeeAssetAllocationGrid for de-allocations, with the same three
        /// query-string values, list result type and logged 400 on exception.
        /// </summary>
        [Route("VerifyEmployeeAssetDeAllocationGrid")]
        [HttpGet]
        public async Task<IHttpActionResult> VerifyEmployeeAssetDeAllocationGrid(string Roleid, string Created, string Userid)
        {
            if (!ModelState.IsValid)
            {
                var verror = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, verror);
                return new BadCustomActionResult(_result);
            }
            try
            {
                ResponseResult<List<EmployeeAssetAllocation>> verify = _purchaseBusiness.VerifyEmployeeAssetDeAllocationGrid(Roleid, Created, Userid);
                return Ok(verify);
            }
            catch (Exception ee)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ee.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ee, "0", _controller + "VerifyEmployeeAssetDeAllocationGrid");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// There is no ModelState check. DeAllRefno and Roleid go straight to the shared business
        /// instance.
        /// </summary>
        [Route("ViewempAssetDeAllocationitemsDetailsverify")]
        [HttpGet]
        public async Task<IHttpActionResult> ViewempAssetDeAllocationitemsDetailsverify(string DeAllRefno, string Roleid)
        {
            try
            {

                // The result is returned unchanged in Ok. Any exception is logged under
                // _controller plus this action's name and returned as a 400 failure result.
                var FirstResult = _purchaseBusiness.ViewempAssetDeAllocationitemsDetailsverify(DeAllRefno, Roleid);
                return Ok(FirstResult);
            }
            catch (Exception ee)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ee.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ee, "0", _controller + "ViewempAssetDeAllocationitemsDetailsverify");
                return new BadCustomActionResult(_result);
            }

        }

        #endregion


    }
}
