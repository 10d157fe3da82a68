/*
 * Exposes four read-only lookup routes for item transfers, each handing its query-string arguments
 * straight to the shared `_purchaseBusiness` object and returning that result with HTTP 200. Every
 * action follows the same pattern: any exception is turned into a failure result with code 400,
 * logged with the action's name, and returned through `BadCustomActionResult`. The business calls
 * are synchronous.
 */
using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities;
using EltaLin.Helper;
using System;
using System.Threading.Tasks;
using System.Web.Http;

namespace EltaLin.Controllers
{

    public partial class PurchaseController : ApiController
    {
        /// <summary>
        /// Passes both strings unchanged to the business layer with no checks, so null or empty
        /// values reach it as they are.
        /// </summary>
        [Route("GetItemTransferDetails")]
        public async Task<IHttpActionResult> GetItemTransferDetails(string CCode, string RID)
        {
            try
            {
                var Results = _purchaseBusiness.GetItemTransferDetails(CCode, RID);
                return Ok(Results);
            }
            catch (Exception ex)
            {
                // Puts the exception message into the response body and stores the result in the
                // controller-level `_result` field, which each failing call overwrites.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // Appending the action name to `_controller` lets a log entry show which route
                // failed.
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _controller + "GetItemTransferDetails");
                return (new BadCustomActionResult(_result));

            }
        }
        /// <summary>
        /// Takes no input, so every call asks the business layer for the same list.
        /// </summary>
        [Route("GetIndentcategoriesDetailsIT")]
        public async Task<IHttpActionResult> GetIndentcategoriesDetailsIT()
        {
            try
            {
                var Results = _purchaseBusiness.GetIndentcategoriesDetailsIT();
                return Ok(Results);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _controller + "GetIndentcategoriesDetailsIT");
                return (new BadCustomActionResult(_result));

            }
        }
        /// <summary>
        /// Whatever `CCType` the caller sends, including none, is forwarded as the only filter.
        /// </summary>
        [Route("GetCostCenterTypeIT")]
        public async Task<IHttpActionResult> GetCostCenterTypeIT(string CCType)
        {
            try
            {
                var Results = _purchaseBusiness.GetCostCenterTypeIT(CCType);
                return Ok(Results);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _controller + "GetCostCenterTypeIT");
                return (new BadCustomActionResult(_result));

            }
        }
        /// <summary>
        /// The four filter strings are passed in the same order they arrive, so their positions
        /// must match the business method's parameters.
        /// </summary>
        [Route("GetAutoCompleteItemTransfer")]
        public async Task<IHttpActionResult> GetAutoCompleteItemTransfer(string Pfx, string Typ, string Cat, string CC)
        {
            try
            {
                var Results = _purchaseBusiness.GetAutoCompleteItemTransfer(Pfx, Typ, Cat, CC);
                return Ok(Results);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _controller + "GetAutoCompleteItemTransfer");
                return (new BadCustomActionResult(_result));

            }
        }
    }
}
