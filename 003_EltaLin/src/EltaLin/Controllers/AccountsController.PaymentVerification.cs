/*
 * Serves HTTP GET lookups of general payments, held payments, retention payments, invoices and
 * unsecured loans by transaction reference number or by role. Every action follows one pattern: it
 * passes its query-string arguments unchanged to _accountsBusiness and returns that layer's
 * ResponseResult wrapped in Ok. When the call throws, the action builds a failure result with code
 * 400 and the exception message, stores it in the shared _result field, logs the exception under
 * the controller prefix plus the action name, and returns the failure through
 * BadCustomActionResult. The actions are marked async but await nothing, so each business call
 * runs synchronously within the request.
 */
using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.Helper;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web.Http;

namespace EltaLin.Controllers
{
    public partial class AccountsController : ApiController
    {
        /// <summary>
        /// Fetches one general payment for TransRefno; the value is not checked here, so a null or
        /// empty reference reaches the business layer unchanged.
        /// </summary>
        [HttpGet]
        [Route("GetGeneralPaymentsbyRefno")]
        public async Task<IHttpActionResult> GetGeneralPaymentsbyRefno(string TransRefno)
        {
            try
            {
                ResponseResult<GeneralPayment> result = null;
                result = _accountsBusiness.GetGeneralPaymentsbyRefno(TransRefno);
                return Ok(result);
            }
            catch (Exception ex)
            {
                // Any exception from the business call ends up here. The failure result pairs code
                // 400 with ex.Message, and _controller plus the action name in the log call
                // records which endpoint failed.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetGeneralPaymentsbyRefno");
                // The stored failure goes back through BadCustomActionResult rather than Ok, so
                // callers get the failure result instead of a success wrapper.
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Returns the hold details for one reference number, typed as a single HoldPayment rather
        /// than a list.
        /// </summary>
        [HttpGet]
        [Route("GetVerificationHoldDetailsbyRefno")]
        public async Task<IHttpActionResult> GetVerificationHoldDetailsbyRefno(string TransRefno)
        {
            try
            {
                ResponseResult<HoldPayment> result = null;
                result = _accountsBusiness.GetVerificationHoldDetailsbyRefno(TransRefno);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetVerificationHoldDetailsbyRefno");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Returns retention details for one reference number; the error handling matches the other
        /// actions, including the 400 code and the log tag made from the method name.
        /// </summary>
        [HttpGet]
        [Route("GetVerificationRetentionDetailsbyRefno")]
        public async Task<IHttpActionResult> GetVerificationRetentionDetailsbyRefno(string TransRefno)
        {
            try
            {
                ResponseResult<RetentionPayment> result = null;
                result = _accountsBusiness.GetVerificationRetentionDetailsbyRefno(TransRefno);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetVerificationRetentionDetailsbyRefno");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Lists general payments for verification filtered by Roleid, which is forwarded as a
        /// string without parsing.
        /// </summary>
        [HttpGet]
        [Route("GetVerificationGeneralPayments")]
        public async Task<IHttpActionResult> GetVerificationGeneralPayments(string Roleid)
        {
            try
            {
                ResponseResult<List<GeneralPayment>> result = null;
                result = _accountsBusiness.GetVerificationGeneralPayments(Roleid);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetVerificationGeneralPayments");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// The route uses this exact spelling, so callers must request GetVerificationholdPeyments
        /// as written, and the log tag repeats the same name.
        /// </summary>
        [HttpGet]
        [Route("GetVerificationholdPeyments")]
        public async Task<IHttpActionResult> GetVerificationholdPeyments(string Roleid)
        {
            try
            {
                ResponseResult<List<HoldPayment>> result = null;
                result = _accountsBusiness.GetVerificationholdPeyments(Roleid);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetVerificationholdPeyments");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// A single reference number can yield several invoices, so the result is a list of
        /// ClientInvoiceCreation.
        /// </summary>
        [HttpGet]
        [Route("GetTransactionInvoicebyRefno")]
        public async Task<IHttpActionResult> GetTransactionInvoicebyRefno(string TransRefno)
        {
            try
            {
                ResponseResult<List<ClientInvoiceCreation>> result = null;
                result = _accountsBusiness.GetTransactionInvoicebyRefno(TransRefno);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetTransactionInvoicebyRefno");
                return new BadCustomActionResult(_result);
            }
        }


        #region "Loan"

        /// <summary>
        /// Both TransRefno and Type are passed to the business layer unchecked, and that layer
        /// decides how Type selects the loan record.
        /// </summary>
        [HttpGet]
        [Route("GetLoanbyRefno")]
        public async Task<IHttpActionResult> GetLoanbyRefno(string TransRefno, string Type)
        {
            try
            {
                ResponseResult<UnSecuredLoan> result = null;
                result = _accountsBusiness.GetLoanbyRefno(TransRefno, Type);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetLoanbyRefno");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Lists unsecured loans for verification by role and type. The lowercase type parameter
        /// binds from a query key of the same name.
        /// </summary>
        [HttpGet]
        [Route("GetVerificationUnsecuredLoans")]
        public async Task<IHttpActionResult> GetVerificationUnsecuredLoans(string Roleid, string type)
        {
            try
            {
                ResponseResult<List<UnSecuredLoan>> result = null;
                result = _accountsBusiness.GetVerificationUnsecuredLoans(Roleid, type);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetVerificationUnsecuredLoans");
                return new BadCustomActionResult(_result);
            }
        }

        #endregion

        #region "Open FD"

        #endregion

        #region "Partial FD"

        #endregion

        #region "Close FD"
        #endregion

    }
}
