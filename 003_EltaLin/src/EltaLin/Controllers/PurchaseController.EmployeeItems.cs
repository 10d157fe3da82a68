/*
 * Exposes four routes that return employee lists and per-employee item codes for allocation and
 * de-allocation. Each one passes its input straight to _purchaseBusiness and returns the result
 * with Ok. Every action shares one failure path. Any exception becomes a failure result with code
 * 400 and the exception message. The exception is logged under the controller prefix plus the
 * action name. The result is returned as a BadCustomActionResult.
 */
using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities;
using EltaLin.DataLayer.Data_Entities;
using EltaLin.Helper;
using System;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;
using System.Web.Http;

namespace EltaLin.Controllers
{
    public partial class PurchaseController : ApiController
    {
        [Route("Getemployees")]
        public async Task<IHttpActionResult> Getemployees()
        {
            try
            {
                var items = _purchaseBusiness.Getemployees();

                return Ok(items);
            }
            catch (Exception ex)
            {
                // _result is a class field, not a local, so every failing action overwrites the
                // same value before returning it.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // The last argument tells the log which action failed by joining the _controller
                // prefix with this method's name, so each catch passes its own name.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "Getemployees");
                return new BadCustomActionResult(_result);
            }
        }
        [Route("GetItemCodesbyempid")]
        public async Task<IHttpActionResult> GetItemCodesbyempid(string EmpRefno)
        {
            try
            {
                // EmpRefno is bound from the URI and passed through with no check here, so a null
                // or empty value reaches the business call unchanged.
                var items = _purchaseBusiness.GetItemCodesbyempid(EmpRefno);
                return Ok(items);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetItemCodesbyempid");
                return new BadCustomActionResult(_result);
            }
        }
        [Route("GetDeAllocationemployees")]
        public async Task<IHttpActionResult> GetDeAllocationemployees()
        {
            try
            {
                var items = _purchaseBusiness.GetDeAllocationemployees();

                return Ok(items);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetDeAllocationemployees");
                return new BadCustomActionResult(_result);
            }
        }
        [Route("GetDeItemCodesbyempid")]
        public async Task<IHttpActionResult> GetDeItemCodesbyempid(string EmpRefno)
        {
            try
            {
                // This is the de-allocation counterpart of GetItemCodesbyempid and takes the same
                // EmpRefno input.
                var items = _purchaseBusiness.GetDeItemCodesbyempid(EmpRefno);
                return Ok(items);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetDeItemCodesbyempid");
                return new BadCustomActionResult(_result);
            }
        }

    }
}
