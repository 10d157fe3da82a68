/*
 * Exposes configuration and code lookups, plus one term-loan agency approval, as Web API actions.
 * Each action passes its inputs straight to _accountsBusiness and returns the result with a 200
 * response. All actions share one error path: the exception's message becomes a failure result
 * with status 400, stored in the class-level _result field. The exception is then logged under the
 * controller name plus the action name, and a BadCustomActionResult wraps the result. None of the
 * actions await anything, so each runs synchronously and returns an already completed task.
 */
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.Helper;
using Newtonsoft.Json;
using Swashbuckle.Swagger.Annotations;
using System;
using System.Dynamic;
using TalvaroTestApplication.Utilities;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Controllers;

namespace EltaLin.Controllers
{

    public partial class AccountsController : ApiController
    {
        /// <summary>
        /// Takes no input, and whatever the business layer returns is serialized as the response
        /// body.
        /// </summary>
        [Route("GetAllConfigs")]
        [HttpGet]
        public async Task<IHttpActionResult> GetAllConfigs()
        {
            try
            {
                var Data = _accountsBusiness.GetAllConfigs();
                return Ok(Data);
            }
            catch (Exception e)
            {
                // Only the exception's message goes into the failure result, and status 400 is
                // used whatever the cause of the failure.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, e.Message);
                // The last argument tags the log entry with the action, here _controller followed
                // by "GetAllConfigs", so entries from these identical handlers can be told apart.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _controller + "GetAllConfigs");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// code is bound from the query string, since Web API takes simple-typed parameters from
        /// the URI by default.
        /// </summary>
        [Route("GetCodes")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCodes(string code)
        {
            try
            {
                var Data = _accountsBusiness.GetCodes(code);
                return Ok(Data);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, e.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _controller + "GetCodes");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// The route name differs from the method name, so clients call GetDynamicCodes while logs
        /// record GetAllcodes.
        /// </summary>
        [Route("GetDynamicCodes")]
        [HttpGet]
        public async Task<IHttpActionResult> GetAllcodes(string code,string codetext,string codefor)
        {
            try
            {
                // The three filter strings are passed on in the order they arrive, with no check
                // here for null or empty values.
                var Data = _accountsBusiness.GetAllcodes(code, codetext,codefor);
                return Ok(Data);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, e.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _controller + "GetAllcodes");
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetConfigdetails")]
        [HttpGet]
        public async Task<IHttpActionResult> GetConfigdetails(string code)
        {
            try
            {
                var Data = _accountsBusiness.GetConfigdetails(code);
                return Ok(Data);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, e.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _controller + "GetConfigdetails");
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetConfigCCdetails")]
        [HttpGet]
        public async Task<IHttpActionResult> GetConfigCCdetails()
        {
            try
            {
                var Data = _accountsBusiness.GetConfigCCdetails();
                return Ok(Data);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, e.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _controller + "GetConfigCCdetails");
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// Takes the same three filters as GetDynamicCodes but sends them to a different business
        /// method.
        /// </summary>
        [Route("GetCheckconfigtype")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCheckconfigtype(string code, string codetext, string codefor)
        {
            try
            {
                var Data = _accountsBusiness.GetCheckconfigtype(code,codetext,codefor);
                return Ok(Data);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, e.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _controller + "GetCheckconfigtype");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// The AddTermLoan parameter is a complex type, so Web API reads it from the request body
        /// by default. The route name ends in Codes, while the business call is ApproveTLAgency.
        /// </summary>
        [Route("ApproveTLAgencyCodes")]
        [HttpPost]
        public async Task<IHttpActionResult> ApproveTLAgencyCodes(AddTermLoan addTermLoan)
        {
            try
            {
                // This is the only POST action here, and the business layer's return value is sent
                // back unchanged.
                var data = _accountsBusiness.ApproveTLAgency(addTermLoan);
                return Ok(data);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, e.Message);
                // Returning here ends the request with the failure result instead of rethrowing
                // the caught exception.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _controller + "ApproveTLAgencyCodes");
                return new BadCustomActionResult(_result);
            }            
        }
    }
}
