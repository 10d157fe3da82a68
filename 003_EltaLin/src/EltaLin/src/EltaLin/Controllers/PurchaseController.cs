using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer.BusinessContract.PurchaseContract;
using EltaLin.BusinessLayer.BusinessImplementation.PurchaseBusiness;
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
        /// Get All Tds Codes
        /// </summary>
        /// <returns></returns>
        [ResponseType(typeof(ResponseResult<List<TdsCodes>>))]
        [Route("GetAllTdsCodes")]
        [HttpGet]

        public async Task<IHttpActionResult> GetAllTdsCodes()
        {
            try
            {
                ////------- Calls Interface Method Under Business Layer
                var response = _purchaseBusiness.GetAllTdsCodes();
                return Ok(response);

            }
            catch (Exception ex)
            {
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetAllTdsCodes");
                return new BadCustomActionResult(this._result);
            }
        }

        /// <summary>
        /// Get Cashvoucher CCs
        /// </summary>
        /// <returns></returns>
        [ResponseType(typeof(ResponseResult<List<CVCCCodes>>))]
        [Route("GetCashvoucherCCs")]
        [HttpGet]

        public async Task<IHttpActionResult> GetCashvoucherCCs()
        {
            try
            {
                ////------- Calls Interface Method Under Business Layer
                var response = _purchaseBusiness.GetCashvoucherCCs();
                return Ok(response);

            }
            catch (Exception ex)
            {
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetCashvoucherCCs");
                return new BadCustomActionResult(this._result);
            }
        }

        /// <summary>
        /// Cash Voucher Report Grid
        /// </summary>
        /// <returns></returns>
        [ResponseType(typeof(ResponseResult<List<CashVoucher>>))]
        [Route("CashVoucherReportGrid/{CCVal}/{FromDate}/{ToDate}")]
        [HttpGet]

        public async Task<IHttpActionResult> CashVoucherReportGrid(string CCVal, string FromDate, string ToDate)
        {
            try
            {
                ////------- Calls Interface Method Under Business Layer
                var response = _purchaseBusiness.CashVoucherReportGrid(CCVal, FromDate, ToDate);
                return Ok(response);

            }
            catch (Exception ex)
            {
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "CashVoucherReportGrid");
                return new BadCustomActionResult(this._result);
            }
        }

        /// <summary>
        /// Pending Verification Grid by RoleID
        /// </summary>
        /// <returns></returns>
        [ResponseType(typeof(ResponseResult<List<VendorTDSPayment>>))]
        [Route("GetVerificationTDSPayment/{Roleid}")]
        [HttpGet]

        public async Task<IHttpActionResult> GetVerificationTDSPayment(int Roleid)
        {
            try
            {
                ////------- Calls Interface Method Under Business Layer
                var response = _purchaseBusiness.GetVerificationTDSPayment(Roleid);
                return Ok(response);

            }
            catch (Exception ex)
            {
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetVerificationTDSPayment");
                return new BadCustomActionResult(this._result);
            }
        }

        /// <summary>
        /// Get Creditor TDS Payment By Transaction No
        /// </summary>
        /// <returns></returns>
        [ResponseType(typeof(ResponseResult<TDSPayData>))]
        [Route("GetTDSPaymentbyNo/{Transactionno}")]
        [HttpGet]

        public async Task<IHttpActionResult> GetTDSPaymentbyNo(string Transactionno)
        {
            try
            {
                ////------- Calls Interface Method Under Business Layer
                var response = _purchaseBusiness.GetTDSPaymentbyNo(Transactionno);
                return Ok(response);

            }
            catch (Exception ex)
            {
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetTDSPaymentbyNo");
                return new BadCustomActionResult(this._result);
            }
        }

        /// <summary>
        /// Get Extra/Exchange ITEMS by PONo and its Amount
        /// </summary>
        /// <returns></returns>
        [ResponseType(typeof(ResponseResult<List<ExchangeITems>>))]
        [Route("GetPOExchangeITems/{PONo}")]
        [HttpGet]

        public async Task<IHttpActionResult> GetPOExchangeITems(string PONo)
        {
            try
            {
                ////------- Calls Interface Method Under Business Layer
                var response = _purchaseBusiness.GetPOExchangeITems(PONo);
                return Ok(response);

            }
            catch (Exception ex)
            {
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetPOExchangeITems");
                return new BadCustomActionResult(this._result);
            }
        }

        /// <summary>
        /// Checking the PO is Extra/Exchange Type
        /// </summary>
        /// <returns></returns>
        [ResponseType(typeof(ResponseResult<string>))]
        [Route("CheckSupplierPOType/{PONo}")]
        [HttpGet]

        public async Task<IHttpActionResult> CheckSupplierPOType(string PONo)
        {
            try
            {
                ////------- Calls Interface Method Under Business Layer
                var response = _purchaseBusiness.CheckSupplierPOType(PONo);
                return Ok(response);

            }
            catch (Exception ex)
            {
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "CheckSupplierPOType");
                return new BadCustomActionResult(this._result);
            }
        }

        /// <summary>
        /// Get TermLoan For Payment
        /// </summary>
        /// <returns></returns>
        [ResponseType(typeof(ResponseResult<List<TLLoans>>))]
        [Route("GetTermloanForPayment")]
        [HttpGet]

        public async Task<IHttpActionResult> GetTermloanForPayment()
        {
            try
            {
                ////------- Calls Interface Method Under Business Layer
                var response = _purchaseBusiness.GetTermloanForPayment();
                return Ok(response);

            }
            catch (Exception ex)
            {
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetTermloanForPayment");
                return new BadCustomActionResult(this._result);
            }
        }


        /// <summary>
        /// Get Agency By Termloan No
        /// </summary>
        /// <returns></returns>
        [ResponseType(typeof(ResponseResult<List<TLAgency>>))]
        [Route("GetAgencybyTermloan/{Loanno}")]
        [HttpGet]

        public async Task<IHttpActionResult> GetAgencybyTermloan(string Loanno)
        {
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
        [ResponseType(typeof(ResponseResult<List<PONumbers>>))]
        [Route("GetPOForCashPayment/{VendorCode}/{VendorType}/{CCCode}/{Paymenttype}")]
        [HttpGet]

        public async Task<IHttpActionResult> GetPOForCashPayment(string VendorCode, string VendorType, string CCCode, string Paymenttype)
        {
            try
            {
                ////------- Calls Interface Method Under Business Layer
                var response = _purchaseBusiness.GetPOForCashPayment(VendorCode, VendorType, CCCode, Paymenttype);
                return Ok(response);

            }
            catch (Exception ex)
            {
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetPOForCashPayment");
                return new BadCustomActionResult(this._result);
            }
        }

        #endregion

    }
}
