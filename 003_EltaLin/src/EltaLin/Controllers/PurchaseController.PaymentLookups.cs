/*
 * Three GET lookups for the payment screens, each handing its route values straight to
 * `_purchaseBusiness` and returning the result with `Ok`. The business calls are made without
 * `await`, so any exception they throw is caught in the same method. On failure, each method
 * builds a 400 failure result, logs the exception tagged with its own name, and returns
 * `BadCustomActionResult`.
 */
using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities;
using EltaLin.Helper;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Description;

namespace EltaLin.Controllers
{
    public partial class PurchaseController : ApiController
    {

        #region Get Methods

        /// <summary>
        /// Get TermLoan For Payment
        /// </summary>
        /// <returns></returns>
        [ResponseType(typeof(ResponseResult<List<TLLoans>>))]
        [Route("GetTermloanForPayment")]
        [HttpGet]

        public async Task<IHttpActionResult> GetTermloanForPayment()
        {
            // This endpoint takes no parameters, so its business call has no input to check.
            try
            {
                ////------- Calls Interface Method Under Business Layer
                var response = _purchaseBusiness.GetTermloanForPayment();
                // The business response is returned unchanged as a success, whatever it holds.
                return Ok(response);

            }
            catch (Exception ex)
            {
                // `_result` is an instance field that is overwritten on each failure, and the
                // exception message is sent back to the caller.
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // The method name is appended to `_controller` so each log entry names the failing
                // endpoint.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetTermloanForPayment");
                return new BadCustomActionResult(this._result);
            }
        }


        /// <summary>
        /// Get Agency By Termloan No
        /// </summary>
        /// <returns></returns>
        [Route("GetAgencybyTermloan")]
        [ResponseType(typeof(ResponseResult<List<TLAgency>>))]
        [Route("GetAgencybyTermloan/{Loanno}")]
        [HttpGet]

        public async Task<IHttpActionResult> GetAgencybyTermloan(string Loanno)
        {
            // With the bare `GetAgencybyTermloan` route, `Loanno` is taken from the query string
            // or left null, and either value is passed on as it is.
            try
            {
                ////------- Calls Interface Method Under Business Layer
                var response = _purchaseBusiness.GetAgencybyTermloan(Loanno);
                return Ok(response);

            }
            catch (Exception ex)
            {
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetAgencybyTermloan");
                return new BadCustomActionResult(this._result);
            }
        }

        /// <summary>
        /// Get PO For Cash Payment
        /// </summary>
        /// <returns></returns>
        [Route("GetPOForCashPayment")]
        [ResponseType(typeof(ResponseResult<List<PONumbers>>))]
        [Route("GetPOForCashPayment/{VendorCode}/{VendorType}/{CCCode}/{Paymenttype}")]
        [HttpGet]

        public async Task<IHttpActionResult> GetPOForCashPayment(string VendorCode, string VendorType, string CCCode, string Paymenttype)
        {
            // The long route needs all four segments in order; with the bare route, the values
            // come from the query string instead.
            try
            {
                ////------- Calls Interface Method Under Business Layer
                var response = _purchaseBusiness.GetPOForCashPayment(VendorCode, VendorType, CCCode, Paymenttype);
                return Ok(response);

            }
            catch (Exception ex)
            {
                // Same failure path as the other lookups, logged under `GetPOForCashPayment`.
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetPOForCashPayment");
                return new BadCustomActionResult(this._result);
            }
        }

        #endregion

    }
}
