/*
 * Exposes four HTTP GET endpoints on the HR controller, each forwarding its query values to
 * _hrBusiness and returning the business layer's ResponseResult in an Ok response. They share one
 * failure path: any exception becomes a failure result with code 400 and the exception message,
 * which is logged and returned as a BadCustomActionResult. The methods are async but await
 * nothing, so each business call runs synchronously.
 */
using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.DomainEntities.HRDomainEntities;
using EltaLin.Helper;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web.Http;

namespace EltaLin.Controllers
{
    public partial class HRController : ApiController
    {
        [Route("GetPFESIHistory")]
        [HttpGet]
        public async Task<IHttpActionResult> GetPFESIHistory()
        {
            try
            {
                // Takes no input, so every caller gets the same PFESIRules list.
                ResponseResult<List<PFESIRules>> result = _hrBusiness.GetPFESIHistory();
                return Ok(result);
            }
            catch (Exception exp)
            {
                // Writes the _result field, then hands it straight to the response below, so the
                // 400 code and exception message reach the caller.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, exp.Message);
                // The last argument joins the _controller prefix with the method name, so the log
                // shows which endpoint failed.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exp, "0", _controller + "GetPFESIHistory");
                return new BadCustomActionResult(_result);
            }

        }
        [Route("GetEmployeeBanks")]
        [HttpGet]
        public async Task<IHttpActionResult> GetEmployeeBanks()
        {
            try
            {
                // Takes no input, so every caller gets the same BankDetails list.
                ResponseResult<List<BankDetails>> result = _hrBusiness.GetEmployeeBanks();
                return Ok(result);
            }
            catch (Exception exp)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, exp.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exp, "0", _controller + "GetEmployeeBanks");
                return new BadCustomActionResult(_result);
            }
        }
        [Route("GetAttendanceData")]
        [HttpGet]
        public async Task<IHttpActionResult> GetAttendanceData([FromUri]string TypeValue, [FromUri]string Month, [FromUri]string year, [FromUri]string ReportType)
        {
            try
            {
                // The list holds plain objects, so the shape of each row is decided by the
                // business layer.
                ResponseResult<List<object>> result = _hrBusiness.GetAttendanceData(TypeValue, Month, year, ReportType);
                return Ok(result);
            }
            catch (Exception exp)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, exp.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exp, "0", _controller + "GetAttendanceData");
                return new BadCustomActionResult(_result);
            }

        }
        [Route("CheckifESIExistforCC")]
        [HttpGet]
        public async Task<IHttpActionResult> CheckifESIExistforCC(string EmpRefno)
        {
            try
            {
                ResponseResult<string> result = _hrBusiness.CheckifESIExistforCC(EmpRefno);
                return Ok(result);

            }
            catch (Exception exp)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, exp.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exp, "0", _controller + "CheckifESIExistforCC");
                return new BadCustomActionResult(_result);
            }

        }
    }
}
