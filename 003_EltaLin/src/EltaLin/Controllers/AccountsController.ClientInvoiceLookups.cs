/*
 * Serves read-only lookups for client invoices, invoice deductions, cost centres and retention
 * payments. Each action forwards its query parameters unchanged to one method of _accountsBusiness
 * and returns that method's ResponseResult through Ok. Every action shares one try/catch shape. On
 * success the business result goes out as an OK response, whatever status it carries inside. On
 * any exception the action stores a failure result in the shared _result field, logs the exception
 * tagged with _controller plus the action name, and returns a BadCustomActionResult.
 */
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.DataLayer;
using EltaLin.Helper;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using System.Web.Http;
using TalvaroTestApplication.Utilities;

namespace EltaLin.Controllers
{
    public partial class AccountsController : ApiController
    {
        /// <summary>
        /// Get Client Invoice PO by CCcode
        /// </summary>
        [Route("GetClientInvPObyCC")]
        public async Task<IHttpActionResult> GetClientInvPObyCC(string CCCode)
        {
            // No validation happens here: null, empty or unknown codes pass straight through, so
            // the business layer decides how they are handled.
            try
            {
                // The CC code is forwarded as given, and the ClientPO list comes back wrapped in a
                // ResponseResult that is returned whole rather than unwrapped.
                ResponseResult<List<ClientPO>> responseResult = _accountsBusiness.GetClientInvPObyCC(CCCode);
                // Ok wraps the whole ResponseResult, so callers read success or failure from its
                // fields and not only from the HTTP status; an empty list is still an OK response.
                return Ok(responseResult);

            }
            catch (Exception ex)
            {

                // Any exception lands here. The text "API Execution Failed" and
                // Constants.StatusCode400 are fixed, while ex.Message carries the specific cause
                // back to the caller. Each action in this class overwrites the controller field
                // _result the same way.
                _result = _customResult.GetFailureResult("API Execution Failed", Constants.StatusCode400, ex.Message);
                // The operation name is _controller joined to the action name, and the same fixed
                // "" and "0" arguments are passed for every action. If logging itself throws, that
                // exception leaves the catch block and no BadCustomActionResult is returned.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetClientInvPObyCC");
                // Failures from exceptions go out through BadCustomActionResult rather than Ok, so
                // they take a different response path from failures reported inside a
                // ResponseResult.
                return new BadCustomActionResult(_result);

            }
        }
        /// <summary>
        /// Get GetClientInvNobyCCPO
        /// </summary>
        [Route("GetClientInvNobyCCPO")]
        public async Task<IHttpActionResult> GetClientInvNobyCCPO(string CCCode,string PONo)
        {
            try
            {
                // The cost-centre code and PO number are passed in the order the business method
                // takes them. Both are strings, so swapping them would still compile but would
                // query the wrong values.
                ResponseResult<List<ClientInvoice>> responseResult = _accountsBusiness.GetClientInvNobyCCPO(CCCode,PONo);
                return Ok(responseResult);

            }
            catch (Exception ex)
            {

                _result = _customResult.GetFailureResult("API Execution Failed", Constants.StatusCode400, ex.Message);
                // The action name in this string is a literal, so renaming the method leaves the
                // old name in the logs until it is edited here too.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetClientInvNobyCCPO");
                return new BadCustomActionResult(_result);

            }
        }
        /// <summary>
        /// Get GetClientInvDetailsbyId
        /// </summary>
        [Route("GetClientInvDetailsbyId")]
        public async Task<IHttpActionResult> GetClientInvDetailsbyId(int InvId)
        {
            try
            {
                // Although it is fetched by one int id, the result is a list of
                // ClientInvoiceCreation, so callers should expect zero or more rows.
                ResponseResult<List<ClientInvoiceCreation>> responseResult = _accountsBusiness.GetClientInvDetailsbyId(InvId);
                return Ok(responseResult);

            }
            catch (Exception ex)
            {

                _result = _customResult.GetFailureResult("API Execution Failed", Constants.StatusCode400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetClientInvDetailsbyId");
                return new BadCustomActionResult(_result);

            }
        }
        /// <summary>
        /// Get GetClientInvTaxDetails
        /// </summary>
        [Route("GetClientInvTaxDetails")]
        public async Task<IHttpActionResult> GetClientInvTaxDetails(int InvId)
        {
            try
            {
                // This uses the same InvId key as GetClientInvDetailsbyId, so both can be called
                // for one invoice; the taxes come back as their own list of ClientTaxes.
                ResponseResult<List<ClientTaxes>> responseResult = _accountsBusiness.GetClientInvTaxDetails(InvId);
                return Ok(responseResult);

            }
            catch (Exception ex)
            {

                _result = _customResult.GetFailureResult("API Execution Failed", Constants.StatusCode400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetClientInvTaxDetails");
                return new BadCustomActionResult(_result);

            }
        }
        /// <summary>
        /// Get GetCCForCleintInvDeduction by CC code
        /// </summary>
        [Route("GetCCForCleintInvDeduction")]
        public async Task<IHttpActionResult> GetCCForCleintInvDeduction(string CCCode)
        {
            try
            {
                // The route text matches the method name letter for letter. Renaming the method
                // without the attribute keeps the URL, while changing the attribute changes the
                // URL callers use.
                ResponseResult<List<CostCenter>> responseResult = _accountsBusiness.GetCCForCleintInvDeduction(CCCode);
                return Ok(responseResult);

            }
            catch (Exception ex)
            {

                _result = _customResult.GetFailureResult("API Execution Failed", Constants.StatusCode400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetCCForCleintInvDeduction");
                return new BadCustomActionResult(_result);

            }
        }
        /// <summary>
        /// Get GetDCAForCleintInvDeduction by CC code
        /// </summary>
        [Route("GetDCAForCleintInvDeduction")]
        public async Task<IHttpActionResult> GetDCAForCleintInvDeduction(string CcCode)
        {
            try
            {
                // The parameter name is the query key callers send. CcCode here differs in case
                // from CCCode in the other actions, and renaming it changes the request contract
                // for this route only.
                ResponseResult<List<DCA>> responseResult = _accountsBusiness.GetDCAForCleintInvDeduction(CcCode);
                return Ok(responseResult);

            }
            catch (Exception ex)
            {

                _result = _customResult.GetFailureResult("API Execution Failed", Constants.StatusCode400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetDCAForCleintInvDeduction");
                return new BadCustomActionResult(_result);

            }
        }
        /// <summary>
        /// GetSubDCAForCleintInvDeduction by DCAID 
        /// </summary>
        [Route("GetSubDCAForCleintInvDeduction")]
        public async Task<IHttpActionResult> GetSubDCAForCleintInvDeduction(string DCAid)
        {
            try
            {
                // DCAid is a string even though it names an id, so no numeric check runs before
                // the business call.
                ResponseResult<List<SubDCA>> responseResult = _accountsBusiness.GetSubDCAForCleintInvDeduction(DCAid);
                return Ok(responseResult);

            }
            catch (Exception ex)
            {

                _result = _customResult.GetFailureResult("API Execution Failed", Constants.StatusCode400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetSubDCAForCleintInvDeduction");
                return new BadCustomActionResult(_result);

            }
        }
        /// <summary>
        /// GetSubDCAForCleintInvDeductionBycode
        /// </summary>
        [Route("GetSubDCAForCleintInvDeductionbycode")]
        public async Task<IHttpActionResult> GetSubDCAForCleintInvDeductionbycode(string DCACode)
        {
            try
            {
                // This returns the same SubDCA list as the DCAid lookup above; the two routes
                // differ only in which key the business layer filters on.
                ResponseResult<List<SubDCA>> responseResult = _accountsBusiness.GetSubDCAForCleintInvDeductionbycode(DCACode);
                return Ok(responseResult);

            }
            catch (Exception ex)
            {

                _result = _customResult.GetFailureResult("API Execution Failed", Constants.StatusCode400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetSubDCAForCleintInvDeductionbycode");
                return new BadCustomActionResult(_result);

            }
        }
        /// <summary>
        /// GetPaymentTypes
        /// </summary>
        [Route("GetPaymentTypes")]
        public async Task<IHttpActionResult> GetPaymentTypes()
        {
            try
            {
                // With no parameters, the response depends only on what the business layer returns
                // for payment types.
                ResponseResult<List<PaymentTypes>> responseResult = _accountsBusiness.GetPaymentTypes();
                return Ok(responseResult);

            }
            catch (Exception ex)
            {

                _result = _customResult.GetFailureResult("API Execution Failed", Constants.StatusCode400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetPaymentTypes");
                return new BadCustomActionResult(_result);

            }
        }
        /// <summary>
        /// GetCCDetailsForGridbyId
        /// </summary>
        [Route("GetCCDetailsForGridbyId")]
        public async Task<IHttpActionResult> GetCCDetailsForGridbyId(int CCid)
        {
            try
            {
                // Unlike the other lookups, this returns a single AddCostCenter rather than a
                // list, so callers must not treat the payload as an array.
                ResponseResult<AddCostCenter> responseResult = _accountsBusiness.GetCCDetailsForGridbyId(CCid);
                return Ok(responseResult);

            }
            catch (Exception ex)
            {

                _result = _customResult.GetFailureResult("API Execution Failed", Constants.StatusCode400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetCCDetailsForGridbyId");
                return new BadCustomActionResult(_result);

            }
        }
        /// <summary>
        /// GetCCExtraDetailsbyId
        /// </summary>
        [Route("GetCCExtraDetailsbyId")]
        public async Task<IHttpActionResult> GetCCExtraDetailsbyId(int CCid,string cctype)
        {
            try
            {
                // This adds cctype as a second filter on the same CCid and returns a list of
                // AddCostCenter, the multi-row counterpart of GetCCDetailsForGridbyId.
                ResponseResult<List<AddCostCenter>> responseResult = _accountsBusiness.GetCCExtraDetailsbyId(CCid,cctype);
                return Ok(responseResult);

            }
            catch (Exception ex)
            {

                _result = _customResult.GetFailureResult("API Execution Failed", Constants.StatusCode400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetCCExtraDetailsbyId");
                return new BadCustomActionResult(_result);

            }
        }
        /// <summary>
        /// GetRetentPayInvClients
        /// </summary>
        [Route("GetRetentPayInvClients")]
        public async Task<IHttpActionResult> GetRetentPayInvClients()
        {
            try
            {
                // This takes no filter and returns Client records; the three GetRetentPayInv
                // actions below each take a client code as their first parameter.
                ResponseResult<List<Client>> responseResult = _accountsBusiness.GetRetentPayInvClients();
                return Ok(responseResult);

            }
            catch (Exception ex)
            {

                _result = _customResult.GetFailureResult("API Execution Failed", Constants.StatusCode400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetRetentPayInvClients");
                return new BadCustomActionResult(_result);

            }
        }
        /// <summary>
        /// GetRetentPayInvSubClients
        /// </summary>
        [Route("GetRetentPayInvSubClients")]
        public async Task<IHttpActionResult> GetRetentPayInvSubClients(string clientcode)
        {
            try
            {
                // The parameter is lowercase clientcode here, while the following actions use
                // ClientCode; each name is the query key for its own route.
                ResponseResult<List<SubClient>> responseResult = _accountsBusiness.GetRetentPayInvSubClients(clientcode);
                return Ok(responseResult);

            }
            catch (Exception ex)
            {

                _result = _customResult.GetFailureResult("API Execution Failed", Constants.StatusCode400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetRetentPayInvSubClients");
                return new BadCustomActionResult(_result);

            }
        }
        /// <summary>
        /// GetRetentPayInvCCbyClients
        /// </summary>
        [Route("GetRetentPayInvCCbyClients")]
        public async Task<IHttpActionResult> GetRetentPayInvCCbyClients(string ClientCode,string SClientcode)
        {
            try
            {
                // ClientCode and SClientcode are passed in this order, and both are strings, so
                // transposing them would compile but query the wrong pair.
                ResponseResult<List<CostCenter>> responseResult = _accountsBusiness.GetRetentPayInvCCbyClients(ClientCode, SClientcode);
                return Ok(responseResult);

            }
            catch (Exception ex)
            {

                _result = _customResult.GetFailureResult("API Execution Failed", Constants.StatusCode400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetRetentPayInvCCbyClients");
                return new BadCustomActionResult(_result);

            }
        }
        /// <summary>
        /// GetRetentPayInvPO
        /// </summary>
        [Route("GetRetentPayInvPO")]
        public async Task<IHttpActionResult> GetRetentPayInvPO(string ClientCode, string SClientcode,string CCCode)
        {
            try
            {
                // All three codes (client, subclient, cost centre) are forwarded in that order.
                // Like GetClientInvPObyCC, this lookup ends in a list of ClientPO.
                ResponseResult<List<ClientPO>> responseResult = _accountsBusiness.GetRetentPayInvPO(ClientCode, SClientcode, CCCode);
                return Ok(responseResult);

            }
            catch (Exception ex)
            {

                _result = _customResult.GetFailureResult("API Execution Failed", Constants.StatusCode400, ex.Message);
                // As in each action above, the failure result is built before logging, so a
                // changed message or status code here does not affect what is logged, which comes
                // from ex.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetRetentPayInvPO");
                return new BadCustomActionResult(_result);

            }
        }
    }
}
