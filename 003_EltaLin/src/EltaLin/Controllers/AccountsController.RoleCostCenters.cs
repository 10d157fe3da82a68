/*
 * Serves read-only HTTP GET endpoints for cost center menus, role-based cost center types, group
 * regions and ledgers. Each action forwards its query parameters to one method on
 * _accountsBusiness and returns that result with a 200 response. On any exception it builds a
 * failure result with status 400 and the exception message, stores it in the _result field, logs
 * the exception under the action's name, and returns the failure as a BadCustomActionResult. The
 * actions share no state beyond these injected helpers and the _result field.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Description;
using EltaLin.BusinessLayer.DomainEntities;
using TalvaroTestApplication.Utilities;
using EltaLin.Helper;

namespace EltaLin.Controllers
{
    /// <summary>
    /// Account Controller
    /// </summary>
    public partial class AccountsController : ApiController
    {
        #region UserManagement

        #endregion

        #region CostCenter

        /// <summary>
        /// Gets the cost center menu.
        /// </summary>
        /// <param name="UID">The uid.</param>
        /// <param name="RID">The rid.</param>
        /// <returns>cost center menu list.</returns>
        [HttpGet]
        [Route("GetCostCenterMenu")]
        public async Task<IHttpActionResult> GetCostCenterMenu(string UID, string RID)
        {
            // UID and RID are passed to the business layer unchanged, with no checks in this
            // action.
            try
            {
                // The business call runs synchronously and nothing is awaited, so the task this
                // action returns has already finished.
                var costmenulist = this._accountsBusiness.GetCostCenterMenu(UID, RID);
                return Ok(costmenulist);
            }
            catch (Exception ex)
            {
                // Every exception becomes a 400 carrying the exception's own message, whatever its
                // cause.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);

                // The last argument joins _controller with the action name so the log entry names
                // the failing endpoint. The empty string and "0" are fixed values here.
                _logHelper.LogException(UserMessages.TalvaroAPI,
                       "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetCostCenterMenu");

                // The response wraps the _result just built, so the assignment above must come
                // first.
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Getting the CCTypes based on the User Role Id.
        /// </summary>
        /// <param name="Roleid">The Rid.</param>
        /// <returns>User CCtypes.</returns> 
        [HttpGet]
        [Route("GetUserCCByRoleid")]
        public async Task<IHttpActionResult> GetUserCCByRoleid(int Roleid)
        {
            try
            {
                // Roleid goes straight to the business layer. Any range rule, such as rejecting
                // zero or negative ids, is left to that call.
                var userccbyrole = _accountsBusiness.GetUserCCByRoleid(Roleid);
                return Ok(userccbyrole);
            }
            catch (Exception ex)
            {
                // This uses the same failure pattern as the other actions: status 400, the
                // exception message, then logging under this action's name.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);

                _logHelper.LogException(UserMessages.TalvaroAPI,
                       "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetUserCCByRoleid");

                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Getting the Allocated CCTypes based on the User Role Id.
        /// </summary>
        /// <param name="RoleId">The Rid.</param>
        /// <returns>User CCtypes.</returns> 
        [HttpGet]
        [Route("GetApplicableforCCbyRoleid")]
        public async Task<IHttpActionResult> GetApplicableforCCbyRoleid(int RoleId)
        {
            try
            {
                // This takes the same role id as GetUserCCByRoleid but calls a separate business
                // method, which returns the allocated rather than the user cost center types.
                var userccbyrole = _accountsBusiness.GetApplicableforCCbyRoleid(RoleId);
                return Ok(userccbyrole);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);

                _logHelper.LogException(UserMessages.TalvaroAPI,
                       "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetApplicableforCCbyRoleid");

                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Gets the role cc types.
        /// </summary>
        /// <param name="CCTypeIds">The cc type ids.</param>
        /// <returns>user cctype names</returns>
        [HttpGet]
        [Route("GetRoleCCTypes")]
        public async Task<IHttpActionResult> GetRoleCCTypes(string CCTypeIds)
        {
            try
            {
                // CCTypeIds is a single string handed over as is. How it is split into ids, and
                // what happens on empty or duplicate entries, is decided by the business call.
                var RoleCCTypes = _accountsBusiness.GetRoleCCTypes(CCTypeIds);
                return Ok(RoleCCTypes);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);

                // The log tag "GetRoleCCTypes" must match the action name so failures can be
                // traced to this route.
                _logHelper.LogException(UserMessages.TalvaroAPI,
                       "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetRoleCCTypes");

                return new BadCustomActionResult(_result);
            }
        }

        #endregion

        #region FirmDetails

        #endregion

        #region FirmRegionDetails

        /// <summary>
        /// Gets the firm regions by group.
        /// </summary>
        /// <returns>FirmRegions object</returns>
        [HttpGet]
        [Route("GetGroupRegions")]
        public async Task<IHttpActionResult> GetGroupRegions()
        {
            try
            {
                // This action takes no parameters, so its result depends only on what the business
                // layer returns.
                var Regions = this._accountsBusiness.GetGroupRegions();
                return Ok(Regions);
            }
            catch (Exception ex)
            {
                // This is the same 400 failure result as the other actions. An empty region list
                // is not an error and comes back through Ok.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);

                _logHelper.LogException(UserMessages.TalvaroAPI,
                       "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetGroupRegions");

                return new BadCustomActionResult(_result);
            }
        }
        #endregion

        #region Ledgers
        /// <summary>
        /// Gets the ledgers.
        /// </summary>
        /// <returns>list of ledgers</returns>
        [HttpGet]
        [Route("Getledgers")]
        public async Task<IHttpActionResult> Getledgers()
        {
            try
            {
                // The ledger list is returned whole, with no paging or filtering applied in this
                // action.
                var ledgers = this._accountsBusiness.Getledgers();
                return Ok(ledgers);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);

                _logHelper.LogException(UserMessages.TalvaroAPI,
                       "", UserMessages.TalvaroAPI, ex, "0", _controller + "Getledgers");

                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Gets the ledger with ledger identifier.
        /// </summary>
        /// <returns>Specific ledger object</returns>
        [HttpGet]
        [Route("GetLedgerWithLID")]
        public async Task<IHttpActionResult> GetLedgerWithLID(int Lid)
        {
            try
            {
                // Lid is forwarded unchanged. Whatever the business call returns for an unknown id
                // is sent back with a 200 response.
                var ledger = this._accountsBusiness.GetLedgerWithLID(Lid);
                return Ok(ledger);
            }
            catch (Exception ex)
            {
                // A 400 status is used here too, even when the failure comes from the data lookup
                // rather than from bad input.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);

                _logHelper.LogException(UserMessages.TalvaroAPI,
                       "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetLedgerWithLID");

                return new BadCustomActionResult(_result);
            }
        }

        #endregion

        #region AddTermLoan

        #endregion
    }
}
