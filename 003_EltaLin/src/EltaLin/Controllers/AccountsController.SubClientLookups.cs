/*
 * Exposes HTTP POST lookup endpoints on the accounts controller. Each one passes its string
 * arguments straight to the matching method of _accountsBusiness and returns that method's
 * ResponseResult list with a 200 status. Every action has the same shape: call the business layer
 * inside try, and on any exception build a failure result through _customResult, log the exception
 * through _logHelper tagged with _controller plus the action name, and return it wrapped in
 * BadCustomActionResult. The catch blocks share the controller field _result, which each failure
 * overwrites before it is used. No action awaits anything, so each runs synchronously and hands
 * back an already completed task.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;
using EltaLin.Helper;
using EltaLin.BusinessLayer;
using EltaLin.BusinessLayer.DomainEntities;
using TalvaroTestApplication.Utilities;
using System.Threading.Tasks;

namespace EltaLin.Controllers
{
    public partial class AccountsController : ApiController
    {
        /// <summary>
        /// Web API binds simple string parameters such as clientcode from the URI query string
        /// rather than the POST body, so callers must send them in the URI. A missing value arrives
        /// as null and is passed on unchecked.
        /// </summary>
        [System.Web.Http.Route("GetTaxesForClient")]
        [System.Web.Http.HttpPost]
        public async Task<IHttpActionResult> GetTaxesForClient(string clientcode)
        {
            try
            {

                // The business call is synchronous. Whatever success or failure it records inside
                // ResponseResult reaches the client unchanged under a 200 status, since only a
                // thrown exception leads to the catch block.
                ResponseResult<List<ClientTax>> rs = _accountsBusiness.GetTaxesForClient(clientcode);

                return Ok(rs);
            }
            catch (Exception ex)
            {

                // Only ex.Message is copied into the failure result, so the client sees the
                // message text but not the stack trace, which goes to the log on the next line.
                _result = _customResult.GetFailureResult("API Execution Failed", APICustomResultStatus.BadRequest, ex.Message);
                // The last argument names the source as _controller followed by the action name.
                // Keep this string in step with the method name when renaming, since it is the
                // only part of the log entry that identifies which endpoint failed.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetTaxesForClient");
                // BadCustomActionResult carries _result back to the caller. Reading _result
                // straight after it was set keeps the response and the logged entry describing the
                // same exception.
                var response = new BadCustomActionResult(_result);
                return (response);
            }
        }

        /// <summary>
        /// Same pattern as GetTaxesForClient, keyed on a single client code.
        /// </summary>
        [System.Web.Http.Route("GetSubClientbyClientCode")]
        [System.Web.Http.HttpPost]
        public async Task<IHttpActionResult> GetSubClientbyClientCode(string ClientCode)
        {
            try
            {
                ResponseResult<List<SubClient>> rs = _accountsBusiness.GetSubClientbyClientCode(ClientCode);

                return Ok(rs);
            }
            catch (Exception ex)
            {

                _result = _customResult.GetFailureResult("API Execution Failed", APICustomResultStatus.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetSubClientbyClientCode");
                var response = new BadCustomActionResult(_result);
                return (response);
            }
        }

        /// <summary>
        /// Because both route attributes are present, this action answers on both the
        /// GetSubClientDtails and GetSubClientDetails paths, and removing either one breaks clients
        /// that call that spelling. Both attributes resolve to System.Web.Http.RouteAttribute
        /// through the using directives.
        /// </summary>
        [Route("GetSubClientDtails")]
        [System.Web.Http.Route("GetSubClientDetails")]
        [System.Web.Http.HttpPost]
        public async Task<IHttpActionResult> GetSubClientDtails(string ClientCode, string Subclient)
        {
            try
            {
                // ClientCode and Subclient are forwarded in that order. Unlike the other
                // sub-client lookups, the result is a list of AddSubClient rather than SubClient.
                ResponseResult<List<AddSubClient>> rs = _accountsBusiness.GetSubClientDtails(ClientCode, Subclient);

                return Ok(rs);
            }
            catch (Exception ex)
            {

                _result = _customResult.GetFailureResult("API Execution Failed", APICustomResultStatus.BadRequest, ex.Message);
                // The log tag uses the method's spelling, not the second route's spelling.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetSubClientDtails");
                var response = new BadCustomActionResult(_result);
                return (response);
            }
        }

        /// <summary>
        /// Takes no parameters, so the request needs no query string, and the whole list from the
        /// business layer is returned.
        /// </summary>
        [System.Web.Http.Route("GetCCSubTypes")]
        [System.Web.Http.HttpPost]
        public async Task<IHttpActionResult> GetCCSubTypes()
        {
            try
            {
                ResponseResult<List<CCSubType>> rs = _accountsBusiness.GetCCSubTypes();

                return Ok(rs);
            }
            catch (Exception ex)
            {

                _result = _customResult.GetFailureResult("API Execution Failed", APICustomResultStatus.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetCCSubTypes");
                var response = new BadCustomActionResult(_result);
                return (response);
            }
        }

        /// <summary>
        /// Also parameterless. Despite its route name, it returns a list of CCTypes.
        /// </summary>
        [System.Web.Http.Route("GetInvoiceType")]
        [System.Web.Http.HttpPost]
        public async Task<IHttpActionResult> GetInvoiceType()
        {
            try
            {
                ResponseResult<List<CCTypes>> rs = _accountsBusiness.GetInvoiceType();

                return Ok(rs);
            }
            catch (Exception ex)
            {

                _result = _customResult.GetFailureResult("API Execution Failed", APICustomResultStatus.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetInvoiceType");
                var response = new BadCustomActionResult(_result);
                return (response);
            }
        }

        /// <summary>
        /// SubType is forwarded as received. An empty or null value is not rejected here.
        /// </summary>
        [System.Web.Http.Route("GetCostCenterbySubType")]
        [System.Web.Http.HttpPost]
        public async Task<IHttpActionResult> GetCostCenterbySubType(string SubType)
        {
            try
            {
                ResponseResult<List<CostCenter>> rs = _accountsBusiness.GetCostCenterbySubType(SubType);

                return Ok(rs);
            }
            catch (Exception ex)
            {

                _result = _customResult.GetFailureResult("API Execution Failed", APICustomResultStatus.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetCostCenterbySubType");
                var response = new BadCustomActionResult(_result);
                return (response);
            }
        }

        /// <summary>
        /// The argument order, InvType then CcCode, must match the business method's signature.
        /// Both are strings, so a swap would compile without error.
        /// </summary>
        [System.Web.Http.Route("GetClientbyCostCenter")]
        [System.Web.Http.HttpPost]
        public async Task<IHttpActionResult> GetClientbyCostCenter(string InvType, string CcCode)
        {
            try
            {
                ResponseResult<List<Client>> rs = _accountsBusiness.GetClientbyCostCenter(InvType, CcCode);

                return Ok(rs);
            }
            catch (Exception ex)
            {

                _result = _customResult.GetFailureResult("API Execution Failed", APICustomResultStatus.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetClientbyCostCenter");

                var response = new BadCustomActionResult(_result);
                return (response);
            }
        }

        /// <summary>
        /// Takes the same InvType and CcCode pair as GetClientbyCostCenter plus a client code, and
        /// forwards all three in the order received.
        /// </summary>
        [System.Web.Http.Route("GetSubClientsbyClient")]
        [System.Web.Http.HttpPost]
        public async Task<IHttpActionResult> GetSubClientsbyClient(string InvType,string CcCode,string Clientcode)
        {
            try
            {
                ResponseResult<List<SubClient>> rs = _accountsBusiness.GetSubClientsbyClient(InvType,CcCode, Clientcode);

                return Ok(rs);
            }
            catch (Exception ex)
            {

                _result = _customResult.GetFailureResult("API Execution Failed", APICustomResultStatus.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetSubClientsbyClient");

                var response = new BadCustomActionResult(_result);
                return (response);
            }
        }

        /// <summary>
        /// The first parameter here is SubClient, not InvType, though the other two match
        /// GetSubClientsbyClient. Keep the order when editing, since all three are strings.
        /// </summary>
        [System.Web.Http.Route("GetSubClientPOForInvoice")]
        [System.Web.Http.HttpPost]
        public async Task<IHttpActionResult> GetSubClientPOForInvoice(string SubClient,string CcCode,string Clientcode)
        {
            try
            {
                ResponseResult<List<ClientPO>> rs = _accountsBusiness.GetSubClientPOForInvoice(SubClient,CcCode, Clientcode);

                return Ok(rs);
            }
            catch (Exception ex)
            {

                _result = _customResult.GetFailureResult("API Execution Failed", APICustomResultStatus.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetSubClientPOForInvoice");

                var response = new BadCustomActionResult(_result);
                return (response);
            }
        }

        /// <summary>
        /// invdate is passed through as a raw string. No date parsing or format check happens in
        /// this action.
        /// </summary>
        [System.Web.Http.Route("GetClientInvTaxDCA")]
        [System.Web.Http.HttpPost]
        public async Task<IHttpActionResult> GetClientInvTaxDCA(string CCCode, string TaxType ,string invdate)
        {
            try
            {
                ResponseResult<List<DCA>> rs = _accountsBusiness.GetClientInvTaxDCA(CCCode, TaxType, invdate);

                return Ok(rs);
            }
            catch (Exception ex)
            {

                _result = _customResult.GetFailureResult("API Execution Failed", APICustomResultStatus.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetClientInvTaxDCA");

                var response = new BadCustomActionResult(_result);
                return (response);
            }
        }

        /// <summary>
        /// Forwards a single DCACode and returns the SubDCA list the business layer produces for
        /// it.
        /// </summary>
        [System.Web.Http.Route("GetSubDCAbyDCA")]
        [System.Web.Http.HttpPost]
        public async Task<IHttpActionResult> GetSubDCAbyDCA(string DCACode)
        {
            try
            {
                ResponseResult<List<SubDCA>> rs = _accountsBusiness.GetSubDCAbyDCA(DCACode);
                return Ok(rs);
            }
            catch (Exception ex)
            {

                _result = _customResult.GetFailureResult("API Execution Failed", APICustomResultStatus.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetSubDCAbyDCA");

                var response = new BadCustomActionResult(_result);
                return (response);
            }
        }

        /// <summary>
        /// The argument order is DCACode then Taxtype. Both are strings, so swapping them would
        /// compile silently and send the wrong values.
        /// </summary>
        [System.Web.Http.Route("GetClientInvTaxNos")]
        [System.Web.Http.HttpPost]
        public async Task<IHttpActionResult> GetClientInvTaxNos(string DCACode,string Taxtype)
        {
            try
            {
                ResponseResult<List<TaxNo>> rs = _accountsBusiness.GetClientInvTaxNos(DCACode, Taxtype);
                return Ok(rs);
            }
            catch (Exception ex)
            {

                _result = _customResult.GetFailureResult("API Execution Failed", APICustomResultStatus.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetClientInvTaxNos");

                var response = new BadCustomActionResult(_result);
                return (response);
            }
        }

        /// <summary>
        /// Parameterless. It returns a list of CCInvoiceType, which is a different type from the
        /// CCTypes list that GetInvoiceType returns.
        /// </summary>
        [System.Web.Http.Route("GetClientPaymentInvType")]
        [System.Web.Http.HttpPost]
        public async Task<IHttpActionResult> GetClientPaymentInvType()
        {
            try
            {
                ResponseResult<List<CCInvoiceType>> rs = _accountsBusiness.GetClientPaymentInvType();
                return Ok(rs);
            }
            catch (Exception ex)
            {

                _result = _customResult.GetFailureResult("API Execution Failed", APICustomResultStatus.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetClientPaymentInvType");

                var response = new BadCustomActionResult(_result);
                return (response);
            }
        }

        /// <summary>
        /// Parameterless lookup. As in every action here, any exception becomes a failure result
        /// with BadRequest status instead of reaching Web API's default error handling.
        /// </summary>
        [System.Web.Http.Route("GetBankDetails")]
        [System.Web.Http.HttpPost]
        public async Task<IHttpActionResult> GetBankDetails()
        {
            try
            {
                ResponseResult<List<BankDetails>> rs = _accountsBusiness.GetBankDetails();
                return Ok(rs);
            }
            catch (Exception ex)
            {

                _result = _customResult.GetFailureResult("API Execution Failed", APICustomResultStatus.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetBankDetails");

                var response = new BadCustomActionResult(_result);
                return (response);
            }
        }

    }
}
