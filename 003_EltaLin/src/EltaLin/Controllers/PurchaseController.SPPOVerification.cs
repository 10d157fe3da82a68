/*
 * Serves read-only HTTP GET endpoints for item codes, units, categories and SPPO verification,
 * closing and amendment data. Each action forwards its query-string arguments to the purchase
 * business layer and returns that layer's ResponseResult unchanged inside a 200 response. Every
 * action has the same shape: one business call inside try, and on any exception a failure result
 * with status 400 and the exception message is stored in the shared _result field. The exception
 * is then logged under the controller name plus the action name, and a BadCustomActionResult wraps
 * that result. No action awaits anything, so each runs synchronously and returns a task that is
 * already complete.
 */
using System;
using System.Net;
using System.Web.Http;
using System.Collections.Generic;
using System.Threading.Tasks;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities;
using EltaLin.Helper;
using TalvaroTestApplication.Utilities;
using EltaLin.DataLayer;
namespace EltaLin.Controllers
{
    public partial class PurchaseController : ApiController
    {
        #region GetSpecificationcode
        /// <summary>
        /// Simple-typed parameters such as Cat, MGrp and SGrp are bound from the query string, so
        /// the three values reach the business layer in the order Cat, MGrp, SGrp.
        /// </summary>
        [HttpGet]
        [Route("GetSpecificationcode")]
        public async Task<IHttpActionResult> GetSpecificationcode(string Cat, string MGrp, string SGrp)
        {
            try
            {
                // The business result is returned as it is, so a failure reported inside the
                // ResponseResult still goes out with HTTP 200; only a thrown exception reaches the
                // catch block.
                ResponseResult<List<ItemCodeCreation>> response = _purchaseBusiness.GetSpecificationcode(Cat, MGrp, SGrp);
                return Ok(response);
            }
            catch (Exception ex)
            {
                // The cast turns HttpStatusCode.BadRequest into 400, and ex.Message goes with it,
                // so the caller receives the raw exception text as well as the fixed message.
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                // The last argument tags the log entry with _controller plus the action name,
                // which is the only thing that tells this catch block's log lines apart from those
                // of the other actions.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetSpecificationcode");

                // The action result is built from the this._result field rather than from a local,
                // so the assignment two lines above must come before this return.
                return new BadCustomActionResult(this._result);
            }
        }
        #endregion

        #region GetAllUnits
        [HttpGet]
        [Route("GetAllUnits")]
        public async Task<IHttpActionResult> GetAllUnits()
        {
            try
            {
                // Takes no input, so it returns the full unit list that the business layer
                // produces, with the same exception handling as the other actions.
                ResponseResult<List<Units>> response = _purchaseBusiness.GetAllUnits();
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetAllUnits");

                return new BadCustomActionResult(this._result);
            }
        }
        #endregion

        #region GetItemcodedetails
        [HttpGet]
        [Route("GetItemcodedetails")]
        public async Task<IHttpActionResult> GetItemcodedetails()
        {
            try
            {
                // No filter is applied here, unlike GetSpecificationcode, which narrows item codes
                // by three group values; this returns the business layer's full item code detail
                // list.
                ResponseResult<List<ItemCodeCreation>> response = _purchaseBusiness.GetItemcodedetails();
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetItemcodedetails");

                return new BadCustomActionResult(this._result);
            }
        }
        #endregion

        #region GetItemCategoryDetailsAll
        [HttpGet]
        [Route("GetItemCategoryDetailsAll")]
        public async Task<IHttpActionResult> GetItemCategoryDetailsAll()
        {
            try
            {
                // Has no input and applies no filtering; GetIndentcategoriesDetails further down
                // returns a different element type, ItemCategoryTypeIndent, filtered by CType.
                ResponseResult<List<ItemCategoryType>> response = _purchaseBusiness.GetItemCategoryDetailsAll();
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetItemCategoryDetailsAll");

                return new BadCustomActionResult(this._result);
            }
        }
        #endregion

        #region ViewItemCodesGridDetail
        [HttpGet]
        [Route("ViewItemCodesGridDetail")]

        public async Task<IHttpActionResult> ViewItemCodesGridDetail(string ICC, string MGC)
        {
            try
            {
                // ICC and MGC are passed in the order they arrive, and both are strings, so
                // swapping them at this call would still compile but query with the wrong values.
                ResponseResult<List<ItemCodeCreation>> response = _purchaseBusiness.ViewItemCodesGridDetail(ICC, MGC);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "ViewItemCodesGridDetail");

                return new BadCustomActionResult(this._result);
            }
        }
        #endregion

        #region GetVerificationSPPO
        [HttpGet]
        [Route("GetVerificationSPPO")]

        public async Task<IHttpActionResult> GetVerificationSPPO(string RoleId, int Userid)
        {
            try
            {
                // RoleId is accepted as a string here, whereas GetCloseSPPO and the amendment
                // actions take it as an int, so binding does not reject a non-numeric role for
                // this action.
                ResponseResult<List<SPPO>> response = _purchaseBusiness.GetVerificationSPPO(RoleId);
                return Ok(response);

            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetVerificationSPPO");

                return new BadCustomActionResult(this._result);
            }
        }
        #endregion

        #region GetSPPObyNo
        [HttpGet]
        [Route("GetSPPObyNo")]
        public async Task<IHttpActionResult> GetSPPObyNo(string Sppono, string CCCode, string VendorCode)
        {
            try
            {
                // Returns a single SPPO rather than a list, looked up by Sppono, CCCode and
                // VendorCode together, in that order.
                ResponseResult<SPPO> response = _purchaseBusiness.GetSPPObyNo(Sppono, CCCode, VendorCode);
                return Ok(response);

            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetSPPObyNo");

                return new BadCustomActionResult(this._result);
            }
        }
        #endregion

        #region GetCloseSPPO
        [HttpGet]
        [Route("GetCloseSPPO")]

        public async Task<IHttpActionResult> GetCloseSPPO(int Roleid, int UserId)
        {
            try
            {
                // Roleid and UserId are both int, so Web API must convert them from query-string
                // text before this runs, and both are forwarded to the business layer.
                ResponseResult<List<SPPO>> response = _purchaseBusiness.GetCloseSPPO(Roleid, UserId);
                return Ok(response);

            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetCloseSPPO");

                return new BadCustomActionResult(this._result);
            }
        }
        #endregion

        #region GetVendorsForSPPOAmend
        [HttpGet]
        [Route("GetVendorsForSPPOAmend")]


        public async Task<IHttpActionResult> GetVendorsForSPPOAmend()
        {
            try
            {
                // Takes no input; GetCCForSPPOAmendbyVendor and GetPOForSPPOAmend below narrow the
                // amendment data by VendorCode and then by VendorCode plus CCCode.
                ResponseResult<List<Vendor>> response = _purchaseBusiness.GetVendorsForSPPOAmend();
                return Ok(response);

            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetVendorsForSPPOAmend");

                return new BadCustomActionResult(this._result);
            }
        }
        #endregion

        #region GetCCForSPPOAmendbyVendor
        [HttpGet]
        [Route("GetCCForSPPOAmendbyVendor")]

        public async Task<IHttpActionResult> GetCCForSPPOAmendbyVendor(string VendorCode)
        {
            try
            {
                // DataLayer resolves as EltaLin.DataLayer through the enclosing EltaLin namespace,
                // so the element type is EltaLin.DataLayer.Data_Entities.CostCenter.
                ResponseResult<List<DataLayer.Data_Entities.CostCenter>> response = _purchaseBusiness.GetCCForSPPOAmendbyVendor(VendorCode);
                return Ok(response);

            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetCCForSPPOAmendbyVendor");

                return new BadCustomActionResult(this._result);
            }
        }
        #endregion

        #region GetPOForSPPOAmend
        [HttpGet]
        [Route("GetPOForSPPOAmend")]
        public async Task<IHttpActionResult> GetPOForSPPOAmend(string VendorCode, string CCCode)
        {
            try
            {
                // VendorCode comes before CCCode here, which is the reverse of GetSPPObyNo, where
                // CCCode precedes VendorCode; both are strings, so each call's order must match
                // its business method.
                ResponseResult<List<PONumbers>> response = _purchaseBusiness.GetPOForSPPOAmend(VendorCode, CCCode);
                return Ok(response);

            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetPOForSPPOAmend");

                return new BadCustomActionResult(this._result);
            }
        }
        #endregion

        #region GetVerificationSPPOAmend
        [HttpGet]
        [Route("GetVerificationSPPOAmend")]

        public async Task<IHttpActionResult> GetVerificationSPPOAmend(int RoleId, int Userid)
        {
            try
            {
                // Returns SPPOAmend records rather than SPPO, and the role is taken as an int.
                ResponseResult<List<SPPOAmend>> response = _purchaseBusiness.GetVerificationSPPOAmend(RoleId);
                return Ok(response);

            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetVerificationSPPOAmend");

                return new BadCustomActionResult(this._result);
            }
        }
        #endregion

        #region GetSPPOAmendbyId
        [HttpGet]
        [Route("GetSPPOAmendbyId")]

        public async Task<IHttpActionResult> GetSPPOAmendbyId(int RoleId, int AmendId, int Userid)
        {
            try
            {
                // RoleId and AmendId are passed in that order to fetch one SPPOAmend; both are
                // int, so a swap would compile and look up the wrong record.
                ResponseResult<SPPOAmend> response = _purchaseBusiness.GetSPPOAmendbyId(RoleId, AmendId);
                return Ok(response);

            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetSPPOAmendbyId");

                return new BadCustomActionResult(this._result);
            }
        }
        #endregion

        #region GetIndentcategoriesDetails
        [HttpGet]
        [Route("GetIndentcategoriesDetails")]
        public async Task<IHttpActionResult> GetIndentcategoriesDetails(string CType)
        {
            try
            {
                // CType is the only filter, and nothing here checks it, so whatever value binding
                // produces reaches the business layer as it is.
                ResponseResult<List<ItemCategoryTypeIndent>> response = _purchaseBusiness.GetIndentcategoriesDetails(CType);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetIndentcategoriesDetails");

                return new BadCustomActionResult(this._result);
            }
        }
        #endregion
    }
}
