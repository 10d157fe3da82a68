/*
 * Serves lookup lists for purchase screens through HTTP GET routes: vendors and budget CC entries
 * for SPPO, HSN categories and codes, item categories, DCAS and sub-DCAS entries, and major groups
 * and subgroups. Every action has the same shape: it calls the same-named method on
 * _purchaseBusiness, passes any query-string arguments through unchanged, and returns the result
 * through Ok, so all filtering and shaping happen in the business layer. Any exception is caught
 * and turned into a failure result with code 400 and the exception message. That failure is logged
 * under the controller prefix plus the action name and sent back as a BadCustomActionResult. The
 * actions share the class-level _result, _customResult and _logHelper members, and no action needs
 * another to be called first.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;
using TalvaroTestApplication.Utilities;
using EltaLin.Helper;
using EltaLin.DataLayer.Data_Entities;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities;

namespace EltaLin.Controllers
{
    /// <summary>
    ///Purchase Contract Using to get the  Entry items.
    /// </summary>
    public partial class PurchaseController : ApiController
    {
        #region Route GetAllVendor
        #endregion
        #region Route GetAllVendorcode
        #endregion

        /// <summary>
        /// To Get the All  vendor master items.
        /// </summary>
        [Route("GetVendorsForSPPO")]
        [HttpGet]
        public async Task<IHttpActionResult> GetVendorsForSPPO()
        {
            // The method is marked async but contains no await, so the business call runs
            // synchronously on the request thread and the returned Task has already completed.
            try
            {
                // Whatever the business layer returns, including null or an empty collection, goes
                // straight to Ok, so the client gets a 200 response with that body rather than a
                // not-found.
                var _ref = _purchaseBusiness.GetVendorsForSPPO();
                return Ok(_ref);
            }
            catch (Exception ex)
            {
                // Code 400 is fixed here whatever the exception type, so a database failure and a
                // bad argument look the same to the caller; only the message in the body tells
                // them apart.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // The last argument joins _controller with the action name, so the logged entry
                // can be traced back to this route.
                _logHelper.LogException(UserMessages.TalvaroAPI, "",
                        UserMessages.TalvaroAPI, ex, "0", _controller + "GetVendorsForSPPO");

                // _result is a class-level member that every failing action overwrites before
                // returning it, so it must be set immediately before this line.
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Takes no parameters, so each call returns the full list the business layer produces; any
        /// narrowing to SPPO-specific rows happens inside GetBudgetCCForSPPO.
        /// </summary>
        [Route("GetBudgetCCForSPPO")]
        [HttpGet]
        public async Task<IHttpActionResult> GetBudgetCCForSPPO()
        {
            try
            {
                var _ref = _purchaseBusiness.GetBudgetCCForSPPO();
                return Ok(_ref);
            }
            catch (Exception ex)
            {
                // This uses the same failure path as the other actions; only the action name
                // passed to the logger differs, which is what separates these errors in the log.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "",
                        UserMessages.TalvaroAPI, ex, "0", _controller + "GetBudgetCCForSPPO");

                return new BadCustomActionResult(_result);
            }
        }

        #region Get HSNCATEGORY
        /// <summary>
        /// To Get the HSN CATEGORY Details.
        /// </summary>
        [Route("GetHSNCategory")]
        [HttpGet]
        public async Task<IHttpActionResult> GetHSNCategory()
        {
            try
            {
                // No argument is passed, so the whole HSN category set is returned in one response
                // with no paging.
                var _ref = _purchaseBusiness.GetHSNCategory();
                return Ok(_ref);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "",
                        UserMessages.TalvaroAPI, ex, "0", _controller + "GetHSNCategory");

                return new BadCustomActionResult(_result);
            }
        }
        #endregion

        #region Get All Item Category
        /// <summary>
        /// To Get  All Item categery Details.
        /// </summary>
        [Route("GetitemcategoryDetails")]
        [HttpGet]
        public async Task<IHttpActionResult> GetitemcategoryDetails()
        {
            try
            {
                // Returns the complete item category details; the separate
                // GetitemcategoryDetailsfill route below calls a different business method, so the
                // two lists need not match.
                var _ref = _purchaseBusiness.GetitemcategoryDetails();
                return Ok(_ref);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "",
                        UserMessages.TalvaroAPI, ex, "0", _controller + "GetitemcategoryDetails");

                return new BadCustomActionResult(_result);
            }
        }
        #endregion

        #region Get itemcategoryDetailsfill
        /// <summary>
        /// To Get itemcategoryDetailsfill.
        /// </summary>
        [Route("GetitemcategoryDetailsfill")]
        [HttpGet]
        public async Task<IHttpActionResult> GetitemcategoryDetailsfill()
        {
            try
            {
                // This is a distinct business call from GetitemcategoryDetails, even though both
                // routes take no input.
                var _ref = _purchaseBusiness.GetitemcategoryDetailsfill();
                return Ok(_ref);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "",
                        UserMessages.TalvaroAPI, ex, "0", _controller + "GetitemcategoryDetailsfill");

                return new BadCustomActionResult(_result);
            }
        }
        #endregion

        #region Get DCAS
        /// <summary>
        /// To Get the DCAS Details.
        /// </summary>
        [Route("GetDcas")]
        [HttpGet]
        public async Task<IHttpActionResult> GetDcas(string Id)
        {
            try
            {
                // Id binds from the query string, because simple types bind from the URI by
                // default, and is forwarded unchecked; handling of a null or unknown Id is left to
                // GetDcas in the business layer.
                var _ref = _purchaseBusiness.GetDcas(Id);
                return Ok(_ref);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "",
                        UserMessages.TalvaroAPI, ex, "0", _controller + "GetDcas");

                return new BadCustomActionResult(_result);
            }
        }
        #endregion

        #region Get SubDcas
        /// <summary>
        /// To Get the Sub DCAS Details.
        /// </summary>
        [Route("GetSDcas")]
        [HttpGet]
        public async Task<IHttpActionResult> GetSDcas(string Id)
        {
            try
            {
                // Id is passed as a string without parsing, so any format rules for it are
                // enforced only inside GetSDcas.
                var _ref = _purchaseBusiness.GetSDcas(Id);
                return Ok(_ref);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "",
                        UserMessages.TalvaroAPI, ex, "0", _controller + "GetSDcas");

                return new BadCustomActionResult(_result);
            }
        }
        #endregion

        #region Get GetHsn
        /// <summary>
        /// To Get the HSN Details.
        /// </summary>
        [Route("GetHsn")]
        [HttpGet]
        public async Task<IHttpActionResult> GetHsn(string Id)
        {
            try
            {
                // The HSN lookup is keyed by the caller's Id exactly as sent; no trimming or case
                // change is applied here.
                var _ref = _purchaseBusiness.GetHsn(Id);
                return Ok(_ref);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "",
                        UserMessages.TalvaroAPI, ex, "0", _controller + "GetHsn");

                return new BadCustomActionResult(_result);
            }
        }
        #endregion

        #region Get HSN Desc
        /// <summary>
        /// To Get the HSN Desc Details.
        /// </summary>
        [Route("HsnDesc")]
        [HttpGet]
        public async Task<IHttpActionResult> HsnDesc(string Id)
        {
            try
            {
                // HsnDesc reuses the Id-forwarding pattern of GetHsn but calls its own business
                // method, so the two routes can return different shapes for the same Id.
                var _ref = _purchaseBusiness.HsnDesc(Id);
                return Ok(_ref);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "",
                        UserMessages.TalvaroAPI, ex, "0", _controller + "HsnDesc");

                return new BadCustomActionResult(_result);
            }
        }
        #endregion

        #region Getmajorgroupdetails
        /// <summary>
        /// To Get the Major Group Details.
        /// </summary>
        [Route("GetMajougroupcode")]
        [HttpGet]
        public async Task<IHttpActionResult> GetMajougroupcode(string Val, string Txt)
        {
            try
            {
                // Val and Txt are forwarded positionally in that order; swapping the query-string
                // names on the client changes which value the business method treats as which.
                var _ref = _purchaseBusiness.GetMajougroupcode(Val, Txt);
                return Ok(_ref);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "",
                        UserMessages.TalvaroAPI, ex, "0", _controller + "GetMajougroupcode");

                // The failure result carries the exception message, so any internal detail in that
                // message reaches the HTTP client.
                return new BadCustomActionResult(_result);
            }
        }
        #endregion

        #region Getmajorgroupdetails
        /// <summary>
        /// To Get the Major Group Details.
        /// </summary>
        [Route("Getmajorgroupdetailsfill")]
        [HttpGet]
        public async Task<IHttpActionResult> Getmajorgroupdetailsfill()
        {
            try
            {
                // Takes no filter and returns the full major group list, while GetMajougroupcode
                // above narrows by Val and Txt.
                var _ref = _purchaseBusiness.Getmajorgroupdetailsfill();
                return Ok(_ref);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "",
                        UserMessages.TalvaroAPI, ex, "0", _controller + "Getmajorgroupdetailsfill");

                return new BadCustomActionResult(_result);
            }
        }
        #endregion

        #region Getsubgroupcode
        /// <summary>
        /// To Get the Sub Group Details.
        /// </summary>
        [Route("GetMajorsubgroups")]
        [HttpGet]
        public async Task<IHttpActionResult> GetMajorsubgroups(string Cat, string Grp)
        {
            try
            {
                // Cat and Grp are passed in this order to GetMajorsubgroups; both are optional
                // only if the business method tolerates null, since nothing here substitutes
                // defaults.
                var _ref = _purchaseBusiness.GetMajorsubgroups(Cat, Grp);
                return Ok(_ref);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "",
                        UserMessages.TalvaroAPI, ex, "0", _controller + "GetMajorsubgroups");

                // This catch works like every other catch in the class, so a change to failure
                // handling must be repeated in each action to keep the responses consistent.
                return new BadCustomActionResult(_result);
            }
        }
        #endregion
    }
}
