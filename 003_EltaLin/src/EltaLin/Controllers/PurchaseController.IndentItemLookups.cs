/*
 * Exposes read-only HTTP GET lookups for purchase screens: item autocomplete, item codes and
 * details by cost center or indent, remarks and subtotals, purchase orders and tax or deduction
 * DCAs for SPPO invoices, and a central cost center menu. Each action passes its query-string
 * values unchanged to the matching `_purchaseBusiness` method and returns the result with `Ok`,
 * serialized in a 200 body. No action validates or converts its input here. On any exception,
 * every action builds a failure through `_customResult`, logs it through `_logHelper` with the
 * action name appended to `_controller`, and returns it as a `BadCustomActionResult`.
 */
using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer;
using EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities;
using EltaLin.DataLayer.Data_Entities;
using EltaLin.Helper;
using Newtonsoft.Json;
using System;
using System.Data.SqlClient;
using System.Net.Http;
using System.Web;
using System.Web.Http;

namespace EltaLin.Controllers
{
    public partial class PurchaseController : ApiController
    {
        #region Get AutoComplete

        /// <summary>
        /// Takes the three strings in the order `Pfx`, `Typ`, `Cat` and forwards them in that
        /// order. A null or empty value reaches the business layer as it is, because nothing checks
        /// it here.
        /// </summary>
        [Route("GetAutoComplete")]
        [HttpGet]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetAutoComplete(string Pfx, string Typ, string Cat)
        {
            // The try block covers both the business call and building the `Ok` result. Any
            // exception from either one is turned into the failure response below instead of
            // reaching the Web API pipeline.
            try
            {
                // `GetAutoComplete` is called synchronously and the method has no `await`. The
                // request thread does all the work, and the task it returns is already complete.
                var itemData = _purchaseBusiness.GetAutoComplete(Pfx, Typ, Cat);
                return Ok(itemData);
            }
            catch (Exception ex)
            {
                // The client receives a fixed message, code 400 and the exception's own message.
                // The text in `ex.Message` goes into the response unchanged.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // The module constant is passed twice, with an empty string and "0". The action
                // name is appended to `_controller`, so each log entry names the endpoint that
                // failed. If logging itself throws, that exception leaves the action uncaught.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetAutoComplete");
                // The failure is stored in the `_result` field rather than a local variable, and
                // that field value is what gets wrapped and returned.
                return new BadCustomActionResult(_result);
            }
        }

        #endregion Get AutoComplete

        #region Get Item Codes by Cost Center

        /// <summary>
        /// Takes a single cost center code as `CCode` and returns the business layer's item data
        /// for it.
        /// </summary>
        [Route("GetItemCodesbyCC")]
        [HttpGet]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetItemCodesbyCC(string CCode)
        {
            try
            {
                // A missing `CCode` is passed on as received. Whatever the business layer does
                // with it decides whether the client gets data or the 400 failure.
                var itemData = _purchaseBusiness.GetItemCodesbyCC(CCode);
                return Ok(itemData);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetItemCodesbyCC");
                return new BadCustomActionResult(_result);
            }
        }

        #endregion Get Item Codes by Cost Center

        #region Get Indent Define Type

        /// <summary>
        /// Uses the same `CCode` query key as `GetItemCodesbyCC`, so a client can send the same
        /// cost center value to both.
        /// </summary>
        [Route("GetIndentDefineType")]
        [HttpGet]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetIndentDefineType(string CCode)
        {
            try
            {
                // Any exception in `GetIndentDefineType` ends up as the 400 response built in the
                // catch block.
                var typeData = _purchaseBusiness.GetIndentDefineType(CCode);
                return Ok(typeData);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetIndentDefineType");
                return new BadCustomActionResult(_result);
            }
        }

        #endregion Get Indent Define Type

        #region Get Item Codes Details by Indent

        /// <summary>
        /// Despite the "CC" in its name, this action is keyed by an `Indent` value, not a cost
        /// center code.
        /// </summary>
        [Route("GetItemCodesbyCCDetails")]
        [HttpGet]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetItemCodesbyCCDetails(string Indent)
        {
            try
            {
                // The indent string is forwarded unparsed, so format checks on it happen only
                // downstream.
                var itemData = _purchaseBusiness.GetItemCodesbyCCDetails(Indent);
                return Ok(itemData);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetItemCodesbyCCDetails");
                return new BadCustomActionResult(_result);
            }
        }

        #endregion Get Item Codes Details by Indent

        #region Get Remarks by Indent

        /// <summary>
        /// Takes the same single `Indent` key as the item details lookup and returns the business
        /// layer's remarks data for it.
        /// </summary>
        [Route("GetRemarksbyCCDetails")]
        [HttpGet]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetRemarksbyCCDetails(string Indent)
        {
            try
            {
                // A failure in the remarks lookup is reported under the name
                // `GetRemarksbyCCDetails` in the log.
                var remarksData = _purchaseBusiness.GetRemarksbyCCDetails(Indent);
                return Ok(remarksData);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetRemarksbyCCDetails");
                return new BadCustomActionResult(_result);
            }
        }

        #endregion Get Remarks by Indent

        #region Get Item Codes Subtotal Details

        /// <summary>
        /// Also keyed only by `Indent`, and returns whatever subtotal data the business layer
        /// computes for it.
        /// </summary>
        [Route("GetItemCodesSubtotalDetails")]
        [HttpGet]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetItemCodesSubtotalDetails(string Indent)
        {
            try
            {
                var subtotalData = _purchaseBusiness.GetItemCodesSubtotalDetails(Indent);
                return Ok(subtotalData);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetItemCodesSubtotalDetails");
                return new BadCustomActionResult(_result);
            }
        }

        #endregion Get Item Codes Subtotal Details

        #region Get Item Codes by CSK Details

        /// <summary>
        /// Takes `Indent` and `Role`. This action and the PUM and Other variants below differ only
        /// in which business method they call.
        /// </summary>
        [Route("GetItemCodesbyCSKDetails")]
        [HttpGet]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetItemCodesbyCSKDetails(string Indent, string Role)
        {
            try
            {
                // `Role` is forwarded as a plain string. This action neither checks nor maps it.
                var itemData = _purchaseBusiness.GetItemCodesbyCSKDetails(Indent, Role);
                return Ok(itemData);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetItemCodesbyCSKDetails");
                return new BadCustomActionResult(_result);
            }
        }

        #endregion Get Item Codes by CSK Details

        #region Get Item Codes by PUM Details

        /// <summary>
        /// Same parameters and error handling as `GetItemCodesbyCSKDetails`, but it calls
        /// `GetItemCodesbyPUMDetails`.
        /// </summary>
        [Route("GetItemCodesbyPUMDetails")]
        [HttpGet]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetItemCodesbyPUMDetails(string Indent, string Role)
        {
            try
            {
                // Indent and role go through unchanged, in that order.
                var itemData = _purchaseBusiness.GetItemCodesbyPUMDetails(Indent, Role);
                return Ok(itemData);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetItemCodesbyPUMDetails");
                return new BadCustomActionResult(_result);
            }
        }

        #endregion Get Item Codes by PUM Details

        #region Get Item Codes by Other Details

        /// <summary>
        /// Third variant of the indent and role lookup, routed to `GetItemCodesbyOtherDetails`.
        /// </summary>
        [Route("GetItemCodesbyOtherDetails")]
        [HttpGet]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetItemCodesbyOtherDetails(string Indent, string Role)
        {
            try
            {
                // Exceptions here are logged under the name `GetItemCodesbyOtherDetails`, which
                // keeps them apart from the CSK and PUM variants.
                var itemData = _purchaseBusiness.GetItemCodesbyOtherDetails(Indent, Role);
                return Ok(itemData);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetItemCodesbyOtherDetails");
                return new BadCustomActionResult(_result);
            }
        }

        #endregion Get Item Codes by Other Details

        #region GET PO Number for SPPO-IN

        /// <summary>
        /// Takes a single `VendorCode` string and returns the business layer's purchase order data
        /// for that vendor.
        /// </summary>
        [Route("GetPOForSPPOInvoice")]
        [HttpGet]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetPOForSPPOInvoice(string VendorCode)
        {
            try
            {
                // The vendor code is not trimmed or checked before the call.
                var invoiceData = _purchaseBusiness.GetPOForSPPOInvoice(VendorCode);
                return Ok(invoiceData);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetPOForSPPOInvoice");
                return new BadCustomActionResult(_result);
            }
        }

        #endregion GET PO Number for SPPO-IN

        #region GET PO Details for SPPO-IN

        /// <summary>
        /// Takes a single `PONo` string and returns the business layer's details for that purchase
        /// order number.
        /// </summary>
        [Route("GetPODetailsForSPPOInvoice")]
        [HttpGet]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetPODetailsForSPPOInvoice(string PONo)
        {
            try
            {
                // A PO number the business layer cannot handle surfaces only through the catch
                // block, as a 400 response.
                var poData = _purchaseBusiness.GetPODetailsForSPPOInvoice(PONo);
                return Ok(poData);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetPODetailsForSPPOInvoice");
                return new BadCustomActionResult(_result);
            }
        }

        #endregion GET PO Details for SPPO-IN

        #region Get DCA for Tax in SPPO-INV

        /// <summary>
        /// `Invdate` arrives as a string and is not parsed here. Interpreting the date format is
        /// left to the business layer, and a value it rejects comes back as the 400 failure.
        /// </summary>
        [Route("GetSPPOInvTaxDCA")]
        [HttpGet]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetSPPOInvTaxDCA(string CCCode, string TaxType, string Invdate)
        {
            try
            {
                // The parameters are passed in the order `CCCode`, `TaxType`, `Invdate`.
                // Reordering them here would silently swap values downstream, since all three are
                // strings.
                var poData = _purchaseBusiness.GetSPPOInvTaxDCA(CCCode, TaxType, Invdate);
                return Ok(poData);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetSPPOInvTaxDCA");
                return new BadCustomActionResult(_result);
            }
        }

        #endregion Get DCA for Tax in SPPO-INV

        #region Get DCA for Other Deduction in SPPO-INV

        /// <summary>
        /// Same three string parameters as `GetSPPOInvTaxDCA`, routed instead to the
        /// other-deduction lookup.
        /// </summary>
        [Route("GetSPPOInvOtherDeductionDCA")]
        [HttpGet]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetSPPOInvOtherDeductionDCA(string CCCode, string TaxType, string Invdate)
        {
            try
            {
                // As with the tax lookup, the date string is forwarded as received.
                var poData = _purchaseBusiness.GetSPPOInvOtherDeductionDCA(CCCode, TaxType, Invdate);
                return Ok(poData);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetSPPOInvOtherDeductionDCA");
                return new BadCustomActionResult(_result);
            }
        }

        #endregion Get DCA for Other Deduction in SPPO-INV

        #region Get Central Cost Center Menu

        /// <summary>
        /// `UID` and `RID` come from the query string and are passed as-is. This code does not
        /// derive them from the request's identity.
        /// </summary>
        [Route("GetCentralCostCenterMenu")]
        [HttpGet]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetCentralCostCenterMenu(string UID, string RID)
        {
            try
            {
                // The menu data is returned exactly as the business layer builds it.
                var poData = _purchaseBusiness.GetCentralCostCenterMenu(UID, RID);
                return Ok(poData);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetCentralCostCenterMenu");
                return new BadCustomActionResult(_result);
            }
        }

        #endregion Get Central Cost Center Menu
    }
}
