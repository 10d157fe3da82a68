/*
 * Exposes read-only lookup endpoints on the accounts controller. Each action forwards its
 * query-string arguments unchanged to one method of the shared _accountsBusiness object and
 * returns that method's ResponseResult through Ok. Every action has the same shape: the business
 * call sits in a try block. Any exception is turned by _customResult into a failure result
 * carrying status 400 and the exception message, logged through _logHelper under a tag built from
 * _controller plus the route name, and returned as a BadCustomActionResult. No action validates
 * its input here, so checks on ids, codes or dates, and what an empty list means, are left to the
 * business layer.
 */
using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.Helper;
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Description;

namespace EltaLin.Controllers
{
    public partial class AccountsController : ApiController
    {
        /// <summary>
        /// Answers the GetVerificationSubGroupbyId route. Id is bound as an int, and the SubGroup
        /// result is passed back with 200 exactly as the business layer shaped it, whether or not a
        /// group was found.
        /// </summary>
        [Route("GetVerificationSubGroupbyId")]
        [ResponseType(typeof(ResponseResult<SubGroup>))]

        public async Task<IHttpActionResult> GetVerificationSubGroupbyId(int Id)
        {
            try
            {
                // The business call is synchronous, so this action's task completes only after it
                // returns, and any exception it throws lands in the catch below.
                ResponseResult<SubGroup> Subgroup = _accountsBusiness.GetVerificationSubGroupbyId(Id);
                return Ok(Subgroup);
            }
            catch (Exception ex)
            {
                // Status 400 is used for every exception whatever its cause, and ex.Message is
                // copied into the failure result, so the caller sees the raw exception text. The
                // shared _result field is overwritten here before being returned.
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                // The last argument tags the log entry with _controller followed directly by the
                // route string, with no separator added here. The empty string and "0" arguments
                // are passed the same way in every action of this file.
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _controller + "GetVerificationSubGroupbyId");
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// Roleid stays a string and is passed straight through, so no numeric parsing, null check
        /// or empty check happens before the business layer sees it.
        /// </summary>
        [Route("GetVerificationChildGroups")]
        [ResponseType(typeof(ResponseResult<List<SubGroup>>))]

        public async Task<IHttpActionResult> GetVerificationChildGroups(string Roleid)
        {
            try
            {
                ResponseResult<List<SubGroup>> subgroups = _accountsBusiness.GetVerificationChildGroups(Roleid);
                return Ok(subgroups);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _controller + "GetVerificationChildGroups");
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// Same flow as the sub-group lookup, but it returns a single child group keyed by the int
        /// Id.
        /// </summary>
        [Route("GetVerificationChildGroupbyId")]
        [ResponseType(typeof(ResponseResult<SubGroup>))]

        public async Task<IHttpActionResult> GetVerificationChildGroupbyId(int Id)
        {
            try
            {
                ResponseResult<SubGroup> subgroup = _accountsBusiness.GetVerificationChildGroupbyId(Id);
                return Ok(subgroup);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _controller + "GetVerificationChildGroupbyId");
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// The route segment GetmsicTaxDCA differs from the method name GetMiscPrinTaxDCA. Clients
        /// call the route, and the log tag in the catch block uses the route string too.
        /// </summary>
        [Route("GetmsicTaxDCA")]
        [ResponseType(typeof(ResponseResult<List<DCA>>))]

        public async Task<IHttpActionResult> GetMiscPrinTaxDCA(string CcCode, string invdate)
        {
            try
            {
                // invdate reaches the business layer as raw text, so its format and parsing are
                // decided there. A malformed date surfaces only if that layer throws, in which
                // case the catch reports it as a 400 failure.
                ResponseResult<List<DCA>> DCA = _accountsBusiness.GetMiscPrinTaxDCA(CcCode, invdate);
                return Ok(DCA);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _controller + "GetmsicTaxDCA");
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// Route GetMiscTaxSDCA maps to GetSubDCAbyMiscDCA. DCACode selects which SubDCA entries
        /// come back, and an unknown code yields whatever the business layer returns rather than an
        /// error raised here.
        /// </summary>
        [Route("GetMiscTaxSDCA")]
        [ResponseType(typeof(ResponseResult<List<SubDCA>>))]
        public async Task<IHttpActionResult> GetSubDCAbyMiscDCA(string DCACode)
        {
            try
            {
                ResponseResult<List<SubDCA>> DCAs = _accountsBusiness.GetSubDCAbyMiscDCA(DCACode);
                return Ok(DCAs);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _controller + "GetMiscTaxSDCA");
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// Takes no arguments and returns the whole MiscClient list in one response, with no paging
        /// or filtering at this level.
        /// </summary>
        [Route("GetAllMiscClients")]
        [ResponseType(typeof(ResponseResult<List<MiscClient>>))]
        public async Task<IHttpActionResult> GetAllMiscClients()
        {
            try
            {
                ResponseResult<List<MiscClient>> Cltmisc = _accountsBusiness.GetAllMiscClients();
                return Ok(Cltmisc);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _controller + "GetAllMiscClients");
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// The route and log tag are spelled GetMiscSubclient while the method is GetMiscSubClient.
        /// clientid is forwarded as a string without checks.
        /// </summary>
        [Route("GetMiscSubclient")]
        [ResponseType(typeof(ResponseResult<List<MiscSubClient>>))]

        public async Task<IHttpActionResult> GetMiscSubClient(string clientid)
        {
            try
            {
                ResponseResult<List<MiscSubClient>> Subclient = _accountsBusiness.GetMiscSubClient(clientid);
                return Ok(Subclient);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _controller + "GetMiscSubclient");
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// Value is the only filter and is forwarded untouched. Its meaning, and the result for an
        /// empty or unmatched value, are defined by GetMiscDedCC in the business layer.
        /// </summary>
        [Route("GetMiscDedCC")]
        [ResponseType(typeof(ResponseResult<List<MiscDedCC>>))]
        public async Task<IHttpActionResult> GetMiscDedCC(string Value)
        {
            try
            {
                ResponseResult<List<MiscDedCC>> DedCC = _accountsBusiness.GetMiscDedCC(Value);
                return Ok(DedCC);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _controller + "GetMiscDedCC");
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// A parameterless lookup that returns the full ITCodes list. Only a thrown exception
        /// changes the response from 200.
        /// </summary>
        [Route("GetITCodes")]
        [ResponseType(typeof(ResponseResult<List<ITCodes>>))]

        public async Task<IHttpActionResult> GetITCodes()
        {
            try
            {
                ResponseResult<List<ITCodes>> itcodes = _accountsBusiness.GetITCodes();
                return Ok(itcodes);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _controller + "GetITCodes");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// A parameterless lookup for the TypeOfTaxes list, built the same way as GetITCodes.
        /// </summary>
        [Route("GetTypeOfTaxes")]
        [ResponseType(typeof(ResponseResult<List<TypeOfTaxes>>))]

        public async Task<IHttpActionResult> GetTypeOfTaxes()
        {
            try
            {
                ResponseResult<List<TypeOfTaxes>> typeoftax = _accountsBusiness.GetTypeOfTaxes();
                return Ok(typeoftax);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _controller + "GetTypeOfTaxes");
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// A parameterless lookup for the NatureOfTaxes list. An empty list still comes back as a
        /// 200 result.
        /// </summary>
        [Route("GetNatureOfTaxes")]
        [ResponseType(typeof(ResponseResult<List<NatureOfTaxes>>))]

        public async Task<IHttpActionResult> GetNatureOfTaxes()
        {
            try
            {
                ResponseResult<List<NatureOfTaxes>> natureoftaxes = _accountsBusiness.GetNatureOfTaxes();
                return Ok(natureoftaxes);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _controller + "GetNatureOfTaxes");
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// A parameterless lookup for the TaxNos list. The local variable shares the type's name,
        /// which is legal in C# because the variable is only read within its own scope.
        /// </summary>
        [Route("GetTaxNos")]
        [ResponseType(typeof(ResponseResult<List<TaxNos>>))]

        public async Task<IHttpActionResult> GetTaxNos()
        {
            try
            {
                ResponseResult<List<TaxNos>> TaxNos = _accountsBusiness.GetTaxNos();
                return Ok(TaxNos);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _controller + "GetTaxNos");
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// Both DcaId and Dcatypeid are required ints and are passed in that order to the business
        /// method, so swapping them changes which record is looked up.
        /// </summary>
        [Route("GetApprovedDcabyId")]
        [ResponseType(typeof(ResponseResult<DCAdetails>))]

        public async Task<IHttpActionResult> GetApprovedDcabyId(int DcaId, int Dcatypeid)
        {
            try
            {
                // Returns a single DCAdetails result rather than a list. A missing record is
                // reported however the business layer's ResponseResult chooses, not as an
                // exception here.
                ResponseResult<DCAdetails> DCAs = _accountsBusiness.GetApprovedDcabyId(DcaId, Dcatypeid);
                return Ok(DCAs);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _controller + "GetApprovedDcabyId");
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// Returns DCA entries like GetmsicTaxDCA does, but takes no filter arguments, so the
        /// business layer alone decides which entries qualify for sub-DCA use.
        /// </summary>
        [Route("GetAllDcaForSubDca")]
        [ResponseType(typeof(ResponseResult<List<DCA>>))]
        public async Task<IHttpActionResult> GetAllDcaForSubDca()
        {
            try
            {
                ResponseResult<List<DCA>> DCAs = _accountsBusiness.GetAllDcaForSubDca();
                return Ok(DCAs);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _controller + "GetAllDcaForSubDca");
                return new BadCustomActionResult(_result);
            }
        }

    }
}
