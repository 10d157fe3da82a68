/*
 * Exposes read-only Web API actions on the accounts controller that return role designs, a status
 * list and pending close-verification items for bank, CC, DCA and sub-DCA records. Each action
 * passes its query values straight to _accountsBusiness and wraps whatever comes back in Ok. Any
 * exception becomes a failure result with code 400 and the exception message. That result is
 * stored in the shared _result field, logged under the _controller prefix plus the action name,
 * and returned through BadCustomActionResult. No action awaits anything, so each runs
 * synchronously and hands back an already completed task.
 */
using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.Helper;
using System;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;
namespace EltaLin.Controllers
{
    public partial class AccountsController : ApiController
    {
        /// <summary>
        /// Unlike the other actions here, this one carries no Route attribute. Roleid is taken as a
        /// string and forwarded unparsed, while every other action binds it as an int.
        /// </summary>
        public async Task<IHttpActionResult> GetVerificationSubDCA(string Roleid)
        {
            try
            {
                return Ok(_accountsBusiness.GetVerificationSubDCA(Roleid));
            }
            catch (Exception ex)
            {
                // _result is overwritten on every failure and is the value handed to
                // BadCustomActionResult two lines below, so these three steps must stay in this
                // order.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // The last argument labels the log entry with the _controller prefix plus this
                // action's name; each catch block hardcodes its own name, so a copied block needs
                // this string changed.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetVerificationSubDCA");
                return new BadCustomActionResult(_result);
            }
        }
        [Route("GetRoleDesign")]
        public async Task<IHttpActionResult> GetRoleDesign()
        {
            try
            {
                return Ok(_accountsBusiness.GetRoleDesign());
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetRoleDesign");
                return new BadCustomActionResult(_result);
            }
        }
        [Route("GetVerificationPendingRoleDesign")]
        public async Task<IHttpActionResult> GetVerificationPendingRoleDesign(int Roleid)
        {
            try
            {
                return Ok(_accountsBusiness.GetVerificationPendingRoleDesign(Roleid));
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetVerificationPendingRoleDesign");
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetBankCloseVerificationPendings")]
        public async Task<IHttpActionResult> GetBankCloseVerificationPendings(int BankId, int Roleid)
        {
            try
            {
                // BankId and Roleid are forwarded positionally. Whatever the business method
                // returns, including null, is still sent with Ok.
                return Ok(_accountsBusiness.GetBankCloseVerificationPendings(BankId, Roleid));
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetBankCloseVerificationPendings");
                return new BadCustomActionResult(_result);
            }
        }
        [Route("GetCCCloseVerificationPendings")]
        public async Task<IHttpActionResult> GetCCCloseVerificationPendings(string CCCode, int Roleid, string CCType)
        {
            try
            {
                // CCCode, Roleid and CCType are forwarded positionally. Because both strings share
                // a type, swapping CCCode and CCType here would still compile.
                return Ok(_accountsBusiness.GetCCCloseVerificationPendings(CCCode,Roleid,CCType));
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetCCCloseVerificationPendings");
                return new BadCustomActionResult(_result);
            }
        }
        [Route("GetDCACloseVerificationPendings")]
        public async Task<IHttpActionResult> GetDCACloseVerificationPendings(int Dcaid, string DCACode, int Roleid)
        {
            try
            {
                // Dcaid and DCACode are both forwarded unchecked; this layer does not verify that
                // they refer to the same record.
                return Ok(_accountsBusiness.GetDCACloseVerificationPendings(Dcaid, DCACode, Roleid));
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetDCACloseVerificationPendings");
                return new BadCustomActionResult(_result);
            }
        }
        [Route("GetStatuslist")]
        public async Task<IHttpActionResult> GetStatuslist(int MOID, int ROID)
        {
            try
            {
                // The route and action are named GetStatuslist, but the business call is
                // GetStatuslst. MOID and ROID are forwarded in that order.
                return Ok(_accountsBusiness.GetStatuslst(MOID, ROID));
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetStatuslist");
                return new BadCustomActionResult(_result);
            }
        }
        [Route("GetSubDCACloseVerificationPendings")]
        public async Task<IHttpActionResult> GetSubDCACloseVerificationPendings(string SDCACode, int Roleid)
        {
            try
            {
                // Unlike the DCA lookup, this one is keyed only by the SDCACode string and Roleid,
                // with no numeric id.
                return Ok(_accountsBusiness.GetSubDCACloseVerificationPendings(SDCACode, Roleid));
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetSubDCACloseVerificationPendings");
                return new BadCustomActionResult(_result);
            }
        }
    }
}
