/*
 * Exposes purchase lookups and actions (cost center menus, supplier indents and POs, vendors,
 * previous PO details, indent cancellation, cost center grids and vendor payment lists) as Web API
 * routes. Each route forwards its arguments unchanged to _purchaseBusiness and returns the result
 * through Ok. On any exception it builds a failure through _customResult, logs the exception
 * through _logHelper under PurchaseController._controller plus the action name, and answers with
 * BadCustomActionResult. No action checks its inputs before forwarding them.
 */
using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities;
using EltaLin.DataLayer.Data_Entities;
using EltaLin.Helper;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using System.Threading.Tasks;

namespace EltaLin.Controllers
{
    public partial class PurchaseController : ApiController
    {

        /// <summary>
        /// Despite HttpPost, UID and RID are simple string parameters with no FromBody, so Web API
        /// binds them from the query string of the POST rather than from its body.
        /// </summary>
        [Route("GetCentralCostCenterMenuIT")]
        [HttpPost]
        public async Task<IHttpActionResult> GetCentralCostCenterMenuIT(string UID, string RID)
        {
            // The method is marked async but awaits nothing, so the business call runs
            // synchronously on the request thread and the returned task is already complete; every
            // action in this file behaves this way.
            try
            {
                // Whatever the business layer returns is sent with status 200 through Ok, null
                // included; only a thrown exception produces an error response.
                var _result = _purchaseBusiness.GetCentralCostCenterMenuIT(UID, RID);
                return Ok(_result);
            }
            catch (Exception ex)
            {
                // The try block's local _result is out of scope in the catch, so this assignment
                // writes the class-level _result member used by every catch here; the failure
                // carries a fixed message, the code 400 and the exception's message.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // The last argument appends the action name to PurchaseController._controller,
                // which is what tells log entries from these otherwise identical catch blocks
                // apart; the other arguments are the same constants in each action.
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", PurchaseController._controller + "GetCentralCostCenterMenuIT");
                // The failure is returned instead of rethrown, so exceptions from the business
                // call never propagate out of the action.
                return new BadCustomActionResult(_result);
            }
        }



        #region  GetSupplierIndentFunction
        /// <summary>
        /// Takes no arguments, so the response depends only on what GetSupplierIndent in the
        /// business layer returns.
        /// </summary>
        [Route("GetSupplierIndent")]
        [HttpGet]
        public async Task<IHttpActionResult> GetSupplierIndent()
        {
            try
            {
                var _result = _purchaseBusiness.GetSupplierIndent();
                return Ok(_result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", PurchaseController._controller + "GetSupplierIndent");
                return new BadCustomActionResult(_result);
            }
        }
        #endregion

        #region  GetSupplerPOGridData
        /// <summary>
        /// The indent number is passed through as a string with no format check, so an unknown or
        /// malformed value surfaces only as whatever the business layer returns or throws.
        /// </summary>
        [Route("GetSupplerPOGridData")]
        [HttpGet]
        public async Task<IHttpActionResult> GetSupplerPOGridData(string IndentNo)
        {
            try
            {
                var _result = _purchaseBusiness.GetSupplerPOGridData(IndentNo);
                return Ok(_result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", PurchaseController._controller + "GetSupplerPOGridData");
                return new BadCustomActionResult(_result);
            }
        }
        #endregion

        #region  GetSupplierVendors
        /// <summary>
        /// Like GetSupplierIndent, this has no inputs and hands the business result straight back.
        /// </summary>
        [Route("GetSupplierVendors")]
        [HttpGet]
        public async Task<IHttpActionResult> GetSupplierVendors()
        {
            try
            {
                var _result = _purchaseBusiness.GetSupplierVendors();
                return Ok(_result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", PurchaseController._controller + "GetSupplierVendors");
                return new BadCustomActionResult(_result);
            }
        }
        #endregion

        #region  GetPreviousePODetails
        /// <summary>
        /// A POST used as a lookup: Itemcode is a simple parameter, so it is read from the query
        /// string, not the body.
        /// </summary>
        [Route("GetPreviousePODetails")]
        [HttpPost]
        public async Task<IHttpActionResult> GetPreviousePODetails(string Itemcode)
        {
            try
            {
                var _result = _purchaseBusiness.GetPreviousePODetails(Itemcode);
                return Ok(_result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", PurchaseController._controller + "GetPreviousePODetails");
                return new BadCustomActionResult(_result);
            }
        }
        #endregion

        #region  CancelIndent
        /// <summary>
        /// Cancellation changes state, yet this action signals failure only through exceptions; a
        /// business result that reports a refused cancellation is still sent with status 200, so
        /// clients must read the body.
        /// </summary>
        [Route("CancelIndent")]
        [HttpPost]
        public async Task<IHttpActionResult> CancelIndent(string IndentNo)
        {
            try
            {
                var _result = _purchaseBusiness.CancelIndent(IndentNo);
                return Ok(_result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", PurchaseController._controller + "CancelIndent");
                return new BadCustomActionResult(_result);
            }
        }
        #endregion  

        #region CheckIfPartIndentExistForIndentNo 
        /// <summary>
        /// A negative answer is not an error here: the check's result goes back with status 200
        /// either way, and only an exception changes the status.
        /// </summary>
        [Route("CheckIfPartIndentExistForIndentNo")]
        [HttpGet]
        public async Task<IHttpActionResult> CheckIfPartIndentExistForIndentNo(string IndentNo)
        {
            try
            {
                var _result = _purchaseBusiness.CheckIfPartIndentExistForIndentNo(IndentNo);
                return Ok(_result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", PurchaseController._controller + "CheckIfPartIndentExistForIndentNo");
                return new BadCustomActionResult(_result);
            }
        }
        #endregion CheckIfPartIndentExistForIndentNo

        #region  GetVerificationSupplierPObyPO
        /// <summary>
        /// PONo and IndentNo are both strings, so the order they are passed in must match the
        /// business method's parameters; a swap would not be caught by type checking.
        /// </summary>
        [Route("GetVerificationSupplierPObyPO")]
        [HttpGet]
        public async Task<IHttpActionResult> GetVerificationSupplierPObyPO(string PONo, string IndentNo)
        {
            try
            {
                var _result = _purchaseBusiness.GetVerificationSupplierPObyPO(PONo, IndentNo);
                return Ok(_result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", PurchaseController._controller + "GetVerificationSupplierPObyPO");
                return new BadCustomActionResult(_result);
            }
        }
        #endregion

        #region GetVerificationSupplierPO
        /// <summary>
        /// Roleid is the only non-string parameter in this file; ModelState is not checked, so
        /// whatever int the binder supplies is forwarded as is.
        /// </summary>
        [Route("GetVerificationSupplierPO")]
        [HttpGet]
        public async Task<IHttpActionResult> GetVerificationSupplierPO(int Roleid)
        {
            try
            {
                var _result = _purchaseBusiness.GetVerificationSupplierPO(Roleid);
                return Ok(_result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", PurchaseController._controller + "GetVerificationSupplierPO");
                return new BadCustomActionResult(_result);
            }
        }
        #endregion

        #region GETIndentCCCodes
        /// <summary>
        /// Indent and CCCode are forwarded in that order, both unchanged and unchecked.
        /// </summary>
        [Route("GETIndentCCCodes")]
        [HttpGet]
        public async Task<IHttpActionResult> GETIndentCCCodes(string Indent, string CCCode)
        {
            try
            {
                var _result = _purchaseBusiness.GETIndentCCCodes(Indent, CCCode);
                return Ok(_result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", PurchaseController._controller + "GETIndentCCCodes");
                return new BadCustomActionResult(_result);
            }
        }
        #endregion

        #region GetIndentCCGridview
        /// <summary>
        /// CCCodes and CCCode are distinct query parameters despite their near-identical names, and
        /// they are passed in the order CCCodes, Indentno, CCCode.
        /// </summary>
        [Route("GetIndentCCGridview")]
        [HttpGet]
        public async Task<IHttpActionResult> GetIndentCCGridview(string CCCodes,string Indentno,string CCCode)
        {
            try
            {
                var _result = _purchaseBusiness.GetIndentCCGridview(CCCodes, Indentno, CCCode);
                return Ok(_result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", PurchaseController._controller + "GetIndentCCGridview");
                return new BadCustomActionResult(_result);
            }
        }
        #endregion

        #region GetSPPOPaymentVendorbyCC
        /// <summary>
        /// The three string filters reach GetSPPOPaymentVendorbyCC in the order VendorType, CCCode,
        /// PaymentType, with no mapping or check of their values.
        /// </summary>
        [Route("GetSPPOPaymentVendorbyCC")]
        [HttpGet]
        public async Task<IHttpActionResult> GetSPPOPaymentVendorbyCC(string VendorType, string CCCode, string PaymentType)
        {
            try
            {
                var _result = _purchaseBusiness.GetSPPOPaymentVendorbyCC(VendorType, CCCode, PaymentType);
                return Ok(_result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", PurchaseController._controller + "GetSPPOPaymentVendorbyCC");
                return new BadCustomActionResult(_result);
            }
        }
        #endregion

        #region GetCostCenterType
        /// <summary>
        /// CCType is forwarded as the raw string; no mapping to a fixed set of types happens here.
        /// </summary>
        [Route("GetCostCenterType")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCostCenterType(string CCType)
        {
            try
            {
                var _result = _purchaseBusiness.GetCostCenterType(CCType);
                return Ok(_result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", PurchaseController._controller + "GetCostCenterType");
                return new BadCustomActionResult(_result);
            }
        }
        #endregion

        #region GetVendorPaymentOtherCC
        /// <summary>
        /// CurrentCC is forwarded unchanged, and as in every action here a failure is logged under
        /// this action's name and answered through BadCustomActionResult.
        /// </summary>
        [Route("GetVendorPaymentOtherCC")]
        [HttpGet]
        public async Task<IHttpActionResult> GetVendorPaymentOtherCC(string CurrentCC)
        {
            try
            {
                var _result = _purchaseBusiness.GetVendorPaymentOtherCC(CurrentCC);
                return Ok(_result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", PurchaseController._controller + "GetVendorPaymentOtherCC");
                return new BadCustomActionResult(_result);
            }
        }
        #endregion

    }

}
