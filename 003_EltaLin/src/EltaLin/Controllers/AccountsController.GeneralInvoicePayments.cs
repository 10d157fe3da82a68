/*
 * Exposes read-only HTTP GET endpoints for general invoice payments, cost centers and role checks,
 * each handing its route or query values unchanged to _accountsBusiness and returning that call's
 * result through Ok. Every action follows the same shape: one synchronous business call inside a
 * try block, with no validation of its inputs first. On any exception, each action writes a
 * failure payload with status 400 and the exception message into the shared _result field. It then
 * logs the exception under a label made of _controller plus an action name, and returns _result
 * wrapped in BadCustomActionResult. The actions share no other state, so they can be called in any
 * order.
 */
using Swashbuckle.Swagger.Annotations;
using System.Threading.Tasks;
using System.Web.Http;
using EltaLin.Helper;
using System;
using TalvaroTestApplication.Utilities;
using Newtonsoft.Json;
using System.Collections.Generic;
using EltaLin.BusinessLayer.DomainEntities;
using System.Web;

namespace EltaLin.Controllers
{
    public partial class AccountsController : ApiController
    {
        // Get gEneral Invoice verification
        [Route("GetGeneralInvPayAccess")]
        [Route("GetGeneralInvPayAccess/{Roleid:int}/{Userid:int}")]
        [HttpGet]
        [SwaggerResponse(System.Net.HttpStatusCode.OK, "", typeof(ResponseResult<InvPaymentAccess>))]
        [SwaggerResponse(System.Net.HttpStatusCode.BadRequest, "Unable to Process request", typeof(ResponseResult<Object>))]
        public async Task<IHttpActionResult> GetGeneralInvPayAccess(int Roleid, int Userid)
        {
            // Both routes reach this action: the second takes Roleid and Userid as integer path
            // segments, while the first leaves them to be bound from the query string.
            try
            {
                // The business result is not inspected or wrapped here; whatever it returns
                // becomes the body of the 200 response.
                var result = _accountsBusiness.GetGeneralInvPayAccess(Roleid, Userid);
                return Ok(result);
            }
            catch (Exception ex)
            {
                // Every exception type maps to the same 400 status, and the raw exception message
                // is copied into the response payload sent to the caller.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // The final argument tags the log entry by joining the controller prefix in
                // _controller with this action's name.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetGeneralInvPayAccess");
                // Returning the custom result instead of rethrowing keeps the error body in the
                // same ResponseResult shape that the Swagger attributes declare.
                return new BadCustomActionResult(_result);
            }
        }


        //getGeneralInvoice
        [Route("GetGeneralInvoice")]
        [HttpGet]
        [SwaggerResponse(System.Net.HttpStatusCode.OK, "", typeof(ResponseResult<List<GeneralInvoiceCreation>>))]
        [SwaggerResponse(System.Net.HttpStatusCode.BadRequest, "Unable to Process request", typeof(ResponseResult<Object>))]
        public async Task<IHttpActionResult> GetGeneralInvoice([FromUri]string CCCode)
        {
            try
            {
                // CCCode comes from the query string because of FromUri and is passed on even when
                // absent or empty.
                var result = _accountsBusiness.GetGeneralInvoice(CCCode);
                return Ok(result);
            }
            catch (Exception ex)
            {
                // This catch block mirrors the one above: a fixed message, status 400 and the
                // exception text.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetGeneralInvoice");
                return new BadCustomActionResult(_result);
            }
        }


        //GetVerificationGenInvPay
        [Route("GetVerificationGenInvPay")]
        [HttpGet]
        [SwaggerResponse(System.Net.HttpStatusCode.OK, "", typeof(ResponseResult<List<GeneralInvoicePayment>>))]
        [SwaggerResponse(System.Net.HttpStatusCode.BadRequest, "Unable to Process request", typeof(ResponseResult<Object>))]
        public async Task<IHttpActionResult> GetVerificationGenInvPay([FromUri]int RoleId)
        {
            try
            {
                // RoleId is bound from the query string, unlike the integer route segments used by
                // GetGeneralInvPayAccess.
                var result = _accountsBusiness.GetVerificationGenInvPay(RoleId);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetVerificationGenInvPay");
                return new BadCustomActionResult(_result);
            }
        }

        //GetGenInvPayByRefno
        [Route("GetGenInvPayByRefno")]
        [HttpGet]
        [SwaggerResponse(System.Net.HttpStatusCode.OK, "", typeof(ResponseResult<GeneralInvoicePayment>))]
        [SwaggerResponse(System.Net.HttpStatusCode.BadRequest, "Unable to Process request", typeof(ResponseResult<Object>))]
        public async Task<IHttpActionResult> GetGenInvPayByRefno([FromUri]string Refno, [FromUri]string Type)
        {
            try
            {
                // Refno and Type are both passed through unchecked, so any filtering or lookup by
                // them happens entirely in the business layer.
                var result = _accountsBusiness.GetGenInvPayByRefno(Refno, Type);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetGenInvPayByRefno");
                return new BadCustomActionResult(_result);
            }
        }

        //GetVerificationCostCenter
        [Route("GetVerifyCostCenter")]
        [HttpGet]
        [SwaggerResponse(System.Net.HttpStatusCode.OK, "", typeof(ResponseResult<List<VerifyCostCenter>>))]
        [SwaggerResponse(System.Net.HttpStatusCode.BadRequest, "Unable to Process request", typeof(ResponseResult<Object>))]
        public async Task<IHttpActionResult> GetVerifyCostCenter([FromUri]string Rid)
        {
            try
            {
                // Rid is taken as a string from the query, so no numeric parsing or range check
                // happens at this layer.
                var result = _accountsBusiness.GetVerifyCostCenter(Rid);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetVerifyCostCenter");
                return new BadCustomActionResult(_result);
            }
        }

        //GetAllCashDCAs
        [Route("GetAllCashDCAs")]
        [HttpGet]
        [SwaggerResponse(System.Net.HttpStatusCode.OK, "", typeof(ResponseResult<List<VerifyAccountHead>>))]
        [SwaggerResponse(System.Net.HttpStatusCode.BadRequest, "Unable to Process request", typeof(ResponseResult<Object>))]
        public async Task<IHttpActionResult> GetAllCashDCAs([FromUri]string cc, [FromUri]string Roleid)
        {
            try
            {
                // cc and Roleid are both query strings here, although CheckCCForRole receives its
                // role id as an int.
                var result = _accountsBusiness.GetAllCashDCAs(cc, Roleid);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetAllCashDCAs");
                return new BadCustomActionResult(_result);
            }
        }

        //CheckCCForRole
        [Route("CheckCCForRole")]
        [Route("CheckCCForRole/{Roleid:int}")]
        [HttpGet]
        [SwaggerResponse(System.Net.HttpStatusCode.OK, "", typeof(ResponseResult<string>))]
        [SwaggerResponse(System.Net.HttpStatusCode.BadRequest, "Unable to Process request", typeof(ResponseResult<Object>))]
        public async Task<IHttpActionResult> CheckCCForRole(int Roleid)
        {
            // The int route constraint means a non-numeric segment after CheckCCForRole/ does not
            // match the second route.
            try
            {
                var result = _accountsBusiness.CheckCCForRole(Roleid);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetLoanReturnAmount");
                return new BadCustomActionResult(_result);
            }
        }

    }
}
