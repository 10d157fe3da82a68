/*
 * Serves GET endpoints and one POST endpoint for cost centers, general payment invoices, general
 * invoices awaiting verification, overhead and depreciation settings, cash voucher printing and
 * TDS lookups. Each action hands its single query or body value to _accountsBusiness and returns
 * that object's result with status 200. Every action has the same shape: one business call inside
 * a try block, then Ok with the result unchanged. If the business call throws, the catch builds a
 * failure result with code 400 and the exception message, stores it in the controller field
 * _result, logs the exception tagged with _controller plus the action name, and returns it through
 * BadCustomActionResult. The business object, logger, result builder and _controller are fields of
 * AccountsController that these actions only read.
 */
using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.DataLayer;
using EltaLin.Helper;
using Newtonsoft.Json;
using Swashbuckle.Swagger.Annotations;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using System.Web.Http;
using System.Web.Http.Description;

namespace EltaLin.Controllers
{
    public partial class AccountsController : ApiController
    {

        /// <summary>
        /// Returns the cost centers the business layer finds for SubType, which is read from the
        /// query string as text and passed on unchanged.
        /// </summary>
        [HttpGet]
        [Route("GetCostCenterbySubTypeForGPInvoice")]
        [SwaggerResponse(HttpStatusCode.OK, Type = typeof(ResponseResult<List<CostCenter>>))]
        [SwaggerResponse(HttpStatusCode.Unauthorized, "Unauthroized")]
        public async Task<IHttpActionResult> GetCostCenterbySubTypeForGPInvoice(string  SubType)
        {
            // The try covers only the business call and the creation of the Ok result. The result
            // is serialized later in the Web API pipeline, so an error while writing the response
            // is not caught by this block or by the matching blocks below.
            try
            {
                var Result = _accountsBusiness.GetCostCenterbySubTypeForGPInvoice(SubType);
                // Ok sends status 200 with the business result as the body, whether that result is
                // an object, a list, an empty list or null.
                return Ok(Result);
            }
            catch (Exception ex)
            {
                // Builds the failure payload with status 400 and the raw exception text, and
                // stores it in the controller field _result so the returned action result can
                // carry it.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // The log entry is keyed by _controller followed by the action name, which is how
                // entries from these near-identical handlers are told apart. The empty string and
                // "0" arguments are passed the same way in every handler here.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetCostCenterbySubTypeForGPInvoice");
                // The response body is the failure payload built above, not the exception object
                // itself.
                return new BadCustomActionResult(_result);
            }

        }



        /// <summary>
        /// Lists general payment invoices for verification, filtered by Roleid. The role id is
        /// bound as a string here, unlike GetVerificationGeneralInvoice, which takes an int, so any
        /// text reaches the business layer unchanged.
        /// </summary>
        [HttpGet]
        [Route("GetVerificationGenPayInvoice")]
        [SwaggerResponse(HttpStatusCode.OK, Type = typeof(ResponseResult<List<GeneralPaymentInvoice>>))]
        [SwaggerResponse(HttpStatusCode.Unauthorized, "Unauthroized")]
        public async Task<IHttpActionResult> GetVerificationGenPayInvoice(string Roleid)
        {
            try
            {
                var Result = _accountsBusiness.GetVerificationGenPayInvoice(Roleid);
                return Ok(Result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetVerificationGenPayInvoice");
                return new BadCustomActionResult(_result);
            }

        }

        /// <summary>
        /// Fetches one general payment invoice by Invoiceno, which is taken as text. The general
        /// invoice lookup GetGeneralInvoicebyNo further down takes a long instead, so the two
        /// invoice kinds are looked up with different key types.
        /// </summary>
        [HttpGet]
        [Route("GetGenPayInvoicebyNo")]
        [SwaggerResponse(HttpStatusCode.OK, Type = typeof(ResponseResult<GeneralPaymentInvoice>))]
        [SwaggerResponse(HttpStatusCode.Unauthorized, "Unauthroized")]
        public async Task<IHttpActionResult> GetGenPayInvoicebyNo(string Invoiceno)
        {
            try
            {
                var Result = _accountsBusiness.GetGenPayInvoicebyNo(Invoiceno);
                return Ok(Result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetGenPayInvoicebyNo");
                return new BadCustomActionResult(_result);
            }

        }

        /// <summary>
        /// Takes no input and returns whatever Getwefdate yields. The Swagger attribute declares a
        /// list of CCOverheadDepreciation, but Ok sends the business result as it is, so the
        /// attribute affects only the generated API description.
        /// </summary>
        [HttpGet]
        [Route("Getwefdate")]
        [SwaggerResponse(HttpStatusCode.OK, Type = typeof(ResponseResult<List<CCOverheadDepreciation>>))]
        [SwaggerResponse(HttpStatusCode.Unauthorized, "Unauthroized")]
        public async Task<IHttpActionResult> Getwefdate()
        {
            try
            {
                var Result = _accountsBusiness.Getwefdate();
                return Ok(Result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "Getwefdate");
                return new BadCustomActionResult(_result);
            }

        }

        /// <summary>
        /// This is the only POST here, because CCCvalue comes from the request body rather than the
        /// query. With [FromBody] on a plain string, the body must be a single JSON string such as
        /// "ABC" in quotes. A JSON object like {"CCCvalue":"ABC"} does not bind, and the parameter
        /// is left null.
        /// </summary>
        [HttpPost]
        [Route("GetCCValue")]
        [SwaggerResponse(HttpStatusCode.OK, Type = typeof(ResponseResult<List<CCOverheadDepreciation>>))]
        [SwaggerResponse(HttpStatusCode.Unauthorized, "Unauthroized")]
        public async Task<IHttpActionResult> GetCCValue([FromBody] string CCCvalue)
        {
            try
            {
                var Result = _accountsBusiness.GetCCValue(CCCvalue);
                return Ok(Result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetCCValue");
                return new BadCustomActionResult(_result);
            }

        }

        /// <summary>
        /// Takes the same CCCvalue input as GetCCValue, but reads it from the query string through
        /// [FromUri] and is served over GET.
        /// </summary>
        [HttpGet]
        [Route("GetCCOverheadpercent")]
        [SwaggerResponse(HttpStatusCode.OK, Type = typeof(ResponseResult<List<CCOverheadDepreciation>>))]
        [SwaggerResponse(HttpStatusCode.Unauthorized, "Unauthroized")]
        public async Task<IHttpActionResult> GetCCOverheadpercent([FromUri] string CCCvalue)
        {
            try
            {
                var Result = _accountsBusiness.GetCCOverheadpercent(CCCvalue);
                return Ok(Result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetCCOverheadpercent");
                return new BadCustomActionResult(_result);
            }

        }

        /// <summary>
        /// The two Route attributes make this action answer at both DepriciationConfigGrid and
        /// DepreciationConfigGrid. HttpGet applies to both routes, and the log entry uses the first
        /// spelling.
        /// </summary>
        [Route("DepriciationConfigGrid")]
        [HttpGet]
        [Route("DepreciationConfigGrid")]
        [SwaggerResponse(HttpStatusCode.OK, Type = typeof(ResponseResult<List<CCOverheadDepreciation>>))]
        [SwaggerResponse(HttpStatusCode.Unauthorized, "Unauthroized")]
        public async Task<IHttpActionResult> DepriciationConfigGrid()
        {
            try
            {
                var Result = _accountsBusiness.DepriciationConfigGrid();
                return Ok(Result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "DepriciationConfigGrid");
                return new BadCustomActionResult(_result);
            }

        }

        /// <summary>
        /// Returns the print data for one cash voucher identified by Vid, which is passed through
        /// as text.
        /// </summary>
        [HttpGet]
        [Route("Getprintcashvoucher")]
        [SwaggerResponse(HttpStatusCode.OK, Type = typeof(ResponseResult<PrintCashVoucher>))]
        [SwaggerResponse(HttpStatusCode.Unauthorized, "Unauthroized")]
        public async Task<IHttpActionResult> Getprintcashvoucher(string Vid)
        {
            try
            {
                var Result = _accountsBusiness.Getprintcashvoucher(Vid);
                return Ok(Result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "Getprintcashvoucher");
                return new BadCustomActionResult(_result);
            }

        }

        /// <summary>
        /// Takes no parameters, so the business check runs without any user or role id from the
        /// request. The declared response is a string.
        /// </summary>
        [HttpGet]
        [Route("CheckReportToForFirstUser")]
        [SwaggerResponse(HttpStatusCode.OK, Type = typeof(ResponseResult<string>))]
        [SwaggerResponse(HttpStatusCode.Unauthorized, "Unauthroized")]
        public async Task<IHttpActionResult> CheckReportToForFirstUser()
        {
            try
            {
                var Result = _accountsBusiness.CheckReportToForFirstUser();
                return Ok(Result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "CheckReportToForFirstUser");
                return new BadCustomActionResult(_result);
            }

        }

        /// <summary>
        /// GetTDSNames and GetTDSDCANames take no input and return full lists, while
        /// GetTDSSDCANames and GetTDSConfigdetails narrow their results by a code.
        /// </summary>
        [HttpGet]
        [Route("GetTDSNames")]
        [SwaggerResponse(HttpStatusCode.OK, Type = typeof(ResponseResult<List<TDSNames>>))]
        [SwaggerResponse(HttpStatusCode.Unauthorized, "Unauthroized")]
        public async Task<IHttpActionResult> GetTDSNames()
        {
            try
            {
                var Result = _accountsBusiness.GetTDSNames();
                return Ok(Result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetTDSNames");
                return new BadCustomActionResult(_result);
            }

        }

        [HttpGet]
        [Route("GetTDSDCANames")]
        [SwaggerResponse(HttpStatusCode.OK, Type = typeof(ResponseResult<List<TDSDCAs>>))]
        [SwaggerResponse(HttpStatusCode.Unauthorized, "Unauthroized")]
        public async Task<IHttpActionResult> GetTDSDCANames()
        {
            try
            {
                var Result = _accountsBusiness.GetTDSDCANames();
                return Ok(Result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetTDSDCANames");
                return new BadCustomActionResult(_result);
            }

        }

        /// <summary>
        /// Passes code as text to select the TDSSDCAs entries. GetTDSConfigdetails below takes a
        /// parameter with the same name, read from the query string in the same way.
        /// </summary>
        [HttpGet]
        [Route("GetTDSSDCANames")]
        [SwaggerResponse(HttpStatusCode.OK, Type = typeof(ResponseResult<List<TDSSDCAs>>))]
        [SwaggerResponse(HttpStatusCode.Unauthorized, "Unauthroized")]
        public async Task<IHttpActionResult> GetTDSSDCANames(string code)
        {
            try
            {
                var Result = _accountsBusiness.GetTDSSDCANames(code);
                return Ok(Result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetTDSSDCANames");
                return new BadCustomActionResult(_result);
            }

        }

        /// <summary>
        /// Returns the TDSConfigure entries for the given code. A failure here is logged under the
        /// GetTDSConfigdetails name.
        /// </summary>
        [HttpGet]
        [Route("GetTDSConfigdetails")]
        [SwaggerResponse(HttpStatusCode.OK, Type = typeof(ResponseResult<List<TDSConfigure>>))]
        [SwaggerResponse(HttpStatusCode.Unauthorized, "Unauthroized")]
        public async Task<IHttpActionResult> GetTDSConfigdetails(string code)
        {
            try
            {
                var Result = _accountsBusiness.GetTDSConfigdetails(code);
                return Ok(Result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetTDSConfigdetails");
                return new BadCustomActionResult(_result);
            }

        }

        /// <summary>
        /// Roleid is an int here, so Web API parses it from the query string before the call. For
        /// example, Roleid=5 reaches the business layer as the number 5, whereas
        /// GetVerificationGenPayInvoice receives its role id as text.
        /// </summary>
        [HttpGet]
        [Route("GetVerificationGeneralInvoice")]
        [SwaggerResponse(HttpStatusCode.OK, Type = typeof(ResponseResult<List<GeneralInvoiceCreation>>))]
        [SwaggerResponse(HttpStatusCode.Unauthorized, "Unauthroized")]
        public async Task<IHttpActionResult> GetVerificationGeneralInvoice(int Roleid)
        {
            try
            {
                var Result = _accountsBusiness.GetVerificationGeneralInvoice(Roleid);
                return Ok(Result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetVerificationGeneralInvoice");
                return new BadCustomActionResult(_result);
            }

        }

        /// <summary>
        /// InvNo is bound as a long, so invoice numbers beyond the int range, such as 3000000000,
        /// still fit. The declared response is a single GeneralInvoiceCreation rather than a list.
        /// </summary>
        [HttpGet]
        [Route("GetGeneralInvoicebyNo")]
        [SwaggerResponse(HttpStatusCode.OK, Type = typeof(ResponseResult<GeneralInvoiceCreation>))]
        [SwaggerResponse(HttpStatusCode.Unauthorized, "Unauthroized")]
        public async Task<IHttpActionResult> GetGeneralInvoicebyNo(long InvNo)
        {
            try
            {
                var Result = _accountsBusiness.GetGeneralInvoicebyNo(InvNo);
                return Ok(Result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetGeneralInvoicebyNo");
                return new BadCustomActionResult(_result);
            }

        }

    }
}
