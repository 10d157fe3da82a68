/*
 * Exposes read-only GET endpoints for cost-center budgets, DCA amendments, purchase orders and
 * client records. Each action passes its query values straight to _accountsBusiness and returns
 * the result in a 200 response. Every action has the same shape: one business call inside try and
 * Ok on success. On any exception it builds a failure result with code 400 and the exception
 * message, logs it and returns it through BadCustomActionResult. The failure result is written to
 * the class field _result before it is returned, so that field holds whatever failure an action
 * built last. No action here checks its parameters; they reach the business layer as received.
 */
using TalvaroTestApplication.Utilities;
using EltaLin.Helper;
using System;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Results;
using System.Net.Mail;
using Microsoft.Win32.SafeHandles;
using System.Xml.Serialization;
using System.Net.Http.Headers;
using EltaLin.BusinessLayer.DomainEntities;
namespace EltaLin.Controllers
{
    public partial class AccountsController : ApiController
    {
        /// <summary>
        /// Takes no input. The business result is sent as the 200 body without inspection, so an
        /// empty collection or a null still counts as success rather than an error.
        /// </summary>
        [Route("GetBudgetAssignedCC")]
        [HttpGet]
        public async Task<IHttpActionResult> GetBudgetAssignedCC()
        {
            try
            {

                var custCodeEntity = _accountsBusiness.GetBudgetAssignedCC();

                return Ok(custCodeEntity);
            }
            catch (Exception ex)
            {
                // Every exception type, whether from data access or bad input, maps to this one
                // 400 result, and ex.Message is carried into the response body, so callers see the
                // underlying error text.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);

                // The last argument joins _controller with a literal action name so the log entry
                // shows which endpoint failed. The literal is not derived from the method, so
                // renaming an action means editing this string too.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetBudgetAssignedCC");

                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// CCCode and Year are both strings and go to the business layer in that order. Empty or
        /// malformed values are not rejected here and are left for the business layer to handle.
        /// </summary>
        [Route("GetBudgetAssignedCCByID")]
        [HttpGet]
        public async Task<IHttpActionResult> GetBudgetAssignedCCByID(string CCCode, string Year)

        {
            try
            {
                var custCodeEntity = _accountsBusiness.GetBudgetAssignedCCByID(CCCode, Year);

                return Ok(custCodeEntity);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetBudgetAssignedCCByID");

                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// Only the cost-center code narrows this lookup. GetUnAmendedDCAByCCID also takes CCtype,
        /// SubType and FnYear.
        /// </summary>
        [Route("GetAmendedDCA")]
        [HttpGet]
        public async Task<IHttpActionResult> GetAmendedDCA(string CCCode)
        {
            try
            {
                var custCodeEntity = _accountsBusiness.GetAmendedDCA(CCCode);

                return Ok(custCodeEntity);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetAmendedDCA");

                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// The four strings are passed by position, so the order CCCode, CCtype, SubType, FnYear
        /// must match the business method's parameter order. Swapping two of them would still
        /// compile but would query with the wrong values.
        /// </summary>
        [Route("GetUnAmendedDCAByCCID")]
        [HttpGet]
        public async Task<IHttpActionResult> GetUnAmendedDCAByCCID(string CCCode, string CCtype, string SubType, string FnYear)
        {
            try
            {
                var custCodeEntity = _accountsBusiness.GetUnAmendedDCAByCCID(CCCode, CCtype, SubType, FnYear);

                return Ok(custCodeEntity);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetUnAmendedDCAByCCID");

                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// CCtypeId is bound as an int, unlike the string CCtype in GetUnAmendedDCAByCCID, so the
        /// type id reaches the business layer already numeric while SubType and FnYear stay text.
        /// </summary>
        [Route("GetBudgetAssignedCCByCCType")]
        [HttpGet]
        public async Task<IHttpActionResult> GetBudgetAssignedCCByCCType(int CCtypeId, string SubType, string FnYear)
        {
            try
            {
                var custCodeEntity = _accountsBusiness.GetBudgetAssignedCCByCCType(CCtypeId, SubType, FnYear);

                return Ok(custCodeEntity);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetBudgetAssignedCCByCCType");

                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// Returns the business layer's list unfiltered. GetAllCostCentersclient and
        /// GetAmendCostCenters are separate parameterless lookups that call different business
        /// methods.
        /// </summary>
        [Route("GetAllCostCenters")]
        [HttpGet]
        public async Task<IHttpActionResult> GetAllCostCenters()
        {
            try
            {
                var costcenters = _accountsBusiness.GetAllCostCenters();
                return Ok(costcenters);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetAllCostCenters");
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// Same pattern as GetAllCostCenters but backed by its own business method, so changing one
        /// list leaves the other unaffected.
        /// </summary>
        [Route("GetAllCostCentersclient")]
        [HttpGet]
        public async Task<IHttpActionResult> GetAllCostCentersclient()
        {
            try
            {
                var costcenters = _accountsBusiness.GetAllCostCentersclient();
                return Ok(costcenters);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetAllCostCentersclient");
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// No parameters. Whatever set the business layer treats as amend cost centers is returned
        /// as is.
        /// </summary>
        [Route("GetAmendCostCenters")]
        [HttpGet]
        public async Task<IHttpActionResult> GetAmendCostCenters()
        {
            try
            {
                var amendcstcenter = _accountsBusiness.GetAmendCostCenters();
                return Ok(amendcstcenter);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetAmendCostCenters");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// GetAllClients and GetAllClientDetails both take no input but call different business
        /// methods, so their results can differ in shape.
        /// </summary>
        [Route("GetAllClients")]
        [HttpGet]
        public async Task<IHttpActionResult> GetAllClients()
        {
            try
            {
                var clients = _accountsBusiness.GetAllClients();
                return Ok(clients);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetAllClients");
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// clientcode is forwarded unchanged. CheckSubClientbyClientCode takes a code of the same
        /// kind but calls a separate business check rather than this listing.
        /// </summary>
        [Route("GetSubClientsbyClientID")]
        [HttpGet]
        public async Task<IHttpActionResult> GetSubClientsbyClientID(string clientcode)
        {
            try
            {
                var subclients = _accountsBusiness.GetSubClientsbyClientID(clientcode);
                return Ok(subclients);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetSubClientsbyClientID");
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// The query key is matched to CCcode by name. Web API binding ignores case here, so a
        /// caller sending cccode reaches the same parameter.
        /// </summary>
        [Route("GetPobyCC")]
        [HttpGet]
        public async Task<IHttpActionResult> GetPobyCC(string CCcode)
        {
            try
            {
                var pobycc = _accountsBusiness.GetPobyCC(CCcode);
                return Ok(pobycc);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetPobyCC");
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// The parameter is named CcCode while the local holding the returned details is cccode.
        /// The local holds the business result, not the incoming code.
        /// </summary>
        [Route("GetCCDetailsbyCcCode")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCCDetailsbyCcCode(string CcCode)
        {
            try
            {
                var cccode = _accountsBusiness.GetCCDetailsbyCcCode(CcCode);
                return Ok(cccode);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetCCDetailsbyCcCode");
                return new BadCustomActionResult(_result);
            }
        }
        [Route("CheckSubClientbyClientCode")]
        [HttpGet]
        public async Task<IHttpActionResult> CheckSubClientbyClientCode(string ClientCode)
        {
            try
            {
                // Whatever the check returns becomes the 200 body. A negative outcome is not
                // turned into an error status, so callers must read the body to learn the answer.
                var subs = _accountsBusiness.CheckSubClientbyClientCode(ClientCode);
                return Ok(subs);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "CheckSubClientbyClientCode");
                return new BadCustomActionResult(_result);
            }
        }
        [Route("GetAllClientDetails")]
        [HttpGet]
        public async Task<IHttpActionResult> GetAllClientDetails()
        {
            // Failures here follow the same path as every other action: a 400 with ex.Message,
            // logged under GetAllClientDetails.
            try
            {
                var client = _accountsBusiness.GetAllClientDetails();
                return Ok(client);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetAllClientDetails");
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// Narrows GetAllClientDetails to a single clientcode. A code with no match is still
        /// answered with Ok and whatever the business layer returns.
        /// </summary>
        [Route("GetClientDetailsbyCode")]
        [HttpGet]
        public async Task<IHttpActionResult> GetClientDetailsbyCode(string clientcode)
        {
            try
            {
                var client = _accountsBusiness.GetClientDetailsbyCode(clientcode);
                return Ok(client);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetClientDetailsbyCode");
                return new BadCustomActionResult(_result);
            }
        }
    }
}
