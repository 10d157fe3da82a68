/*
 * Serves read-only HTTP GET lookups for retention, hold, advance-against-PO and unsecured-loan
 * payments by passing query values straight to _accountsBusiness and returning its result. Several
 * actions form chains: each one takes the codes of the level above it (client, sub-client, cost
 * center, PO) as extra parameters, narrowing the lookup step by step. Every action follows one
 * pattern: on success it returns 200 with the business result, and on any exception it builds a
 * failure result, logs it under _controller plus the action name, and returns a
 * BadCustomActionResult. No action awaits anything, so each body runs synchronously and the Task
 * only wraps the finished result.
 */
using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.Helper;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Filters;

namespace EltaLin.Controllers
{
    public partial class AccountsController : ApiController
    {
        #region RetentionPayment
        /// <summary>
        /// To Get ChequeNos
        /// </summary>
        /// <param name="bankname"></param>

        [HttpGet]
        [Route("GetChequeNos")]
        public async Task<IHttpActionResult> GetChequeNos(string bankname)
        {
            // The try wraps only the business call and the Ok call. Any exception from either is
            // handled below, so it never reaches the framework's default error handling.
            try
            {
                // bankname is handed to the business layer as received, with no null or empty
                // check here. Whatever comes back, including null or an empty list, is returned
                // with a success status, because only an exception leads to the failure path.
                var List = _accountsBusiness.GetChequeNos(bankname);
                return Ok(List);
            }
            catch (Exception ex)
            {
                // The failure result carries a fixed summary text, the BadRequest code cast to
                // int, and the exception's own message as detail. It is stored in the shared
                // _result field and then returned from that field.
                _result = _customResult.GetFailureResult("API Execution Failed", (int)ResponseResult.BadRequest, ex.Message);
                // The last argument joins _controller with a literal action name. Renaming the
                // method therefore means editing this string by hand, or log entries will name the
                // wrong endpoint. Every catch block below repeats this pattern with its own
                // literal.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetChequeNos");
                // The caller receives the custom failure result as the response instead of an
                // exception, so an error still produces a response object from this action.
                return new BadCustomActionResult(_result);
            }
        }

        #endregion


        #region HoldPayment
        /// <summary>
        /// Starting point of the hold-payment chain. It takes no parameters, and each following
        /// action in this region adds one more code to the lookup: client, then sub-client, then
        /// cost center, then PO.
        /// </summary>
        [HttpGet]
        [Route("GetHoldPayInvClients")]
        public async Task<IHttpActionResult> GetHoldPayInvClients()
        {
            try
            {
                var List = _accountsBusiness.GetHoldPayInvClients();
                return Ok(List);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)ResponseResult.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetHoldPayInvClients");
                return new BadCustomActionResult(_result);
            }
        }
        [HttpGet]
        [Route("GetHoldPayInvSubClients")]
        public async Task<IHttpActionResult> GetHoldPayInvSubClients(string clientcode)
        {
            try
            {
                // Sub-clients are looked up from the client code alone.
                var List = _accountsBusiness.GetHoldPayInvSubClients(clientcode);
                return Ok(List);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)ResponseResult.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetHoldPayInvSubClients");
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// To Get Cost Center
        /// </summary>
        /// <param name="ClientCode"></param>
        /// <param name="SClientcode"></param>


        [HttpGet]
        [Route("GetHoldPayInvCCbyClients")]
        public async Task<IHttpActionResult> GetHoldPayInvCCbyClients(string ClientCode, string SClientcode)
        {
            try
            {
                // Cost centers here need both the client and the sub-client code. The
                // advance-payment counterpart, GetAdvPayPOCC, uses the sub-client code only.
                var List = _accountsBusiness.GetHoldPayInvCCbyClients(ClientCode, SClientcode);
                return Ok(List);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)ResponseResult.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetHoldPayInvCCbyClients");
                return new BadCustomActionResult(_result);
            }
        }
        [HttpGet]
        [Route("GetHoldPayInvPO")]
        public async Task<IHttpActionResult> GetHoldPayInvPO(string ClientCode, string SClientcode, string CCCode)
        {
            try
            {
                // Adds the cost-center code, so the PO lookup is filtered by all three levels
                // chosen so far.
                var List = _accountsBusiness.GetHoldPayInvPO(ClientCode, SClientcode, CCCode);
                return Ok(List);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)ResponseResult.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetHoldPayInvPO");
                return new BadCustomActionResult(_result);
            }
        }

        [HttpGet]
        [Route("GetHoldPayInvDetails")]
        public async Task<IHttpActionResult> GetHoldPayInvDetails(string ClientCode, string SClientcode, string CCCode, string PO)
        {
            try
            {
                // Last step of the hold-payment chain. All four codes together select the invoice
                // details returned.
                var List = _accountsBusiness.GetHoldPayInvDetails(ClientCode, SClientcode, CCCode, PO);
                return Ok(List);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)ResponseResult.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetHoldPayInvDetails");
                return new BadCustomActionResult(_result);
            }
        }
        #endregion

        #region GetAdvPayPO
        /// <summary>
        /// Starting point of the advance-payment chain. It parallels the hold-payment chain but
        /// calls its own business methods, so the two chains can be changed independently.
        /// </summary>
        [HttpGet]
        [Route("GetAdvPayPOClients")]
        public async Task<IHttpActionResult> GetAdvPayPOClients()
        {
            try
            {
                var List = _accountsBusiness.GetAdvPayPOClients();
                return Ok(List);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)ResponseResult.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetAdvPayPOClients");
                return new BadCustomActionResult(_result);
            }
        }
        [HttpGet]
        [Route("GetAdvPayPOSubClients")]
        public async Task<IHttpActionResult> GetAdvPayPOSubClients(string ClientCode)
        {
            try
            {
                // Takes the client code under the parameter name ClientCode. The hold-payment
                // equivalent, GetHoldPayInvSubClients, names it clientcode.
                var List = _accountsBusiness.GetAdvPayPOSubClients(ClientCode);
                return Ok(List);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)ResponseResult.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetAdvPayPOSubClients");
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// To Get Cost Center
        /// </summary>
        /// <param name="SubClientCode"></param>

        [HttpGet]
        [Route("GetAdvPayPOCC")]
        public async Task<IHttpActionResult> GetAdvPayPOCC(string SubClientCode)
        {
            try
            {
                // Unlike GetHoldPayInvCCbyClients, cost centers are found here from the sub-client
                // code alone, with no client code passed.
                var List = _accountsBusiness.GetAdvPayPOCC(SubClientCode);
                return Ok(List);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)ResponseResult.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetAdvPayPOCC");
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// To Get Client PO
        /// </summary>
        /// <param name="ClientCode"></param>
        /// <param name="SubClientCode"></param>
        /// <param name="CCcode"></param>

        [HttpGet]
        [Route("GetAdvPayPO")]
        public async Task<IHttpActionResult> GetAdvPayPO(string ClientCode, string SubClientCode, string CCcode)
        {
            try
            {
                // Takes the same three levels as GetHoldPayInvPO (client, sub-client, cost center)
                // but routes them to a separate business method.
                var List = _accountsBusiness.GetAdvPayPO(ClientCode, SubClientCode, CCcode);
                return Ok(List);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)ResponseResult.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetAdvPayPO");
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// To Get DCA by CC
        /// </summary>
        /// <param name="CCCode"></param>
        [HttpGet]
        [Route("GetDCAByCC")]
        public async Task<IHttpActionResult> GetDCAByCC(string CCCode)
        {
            try
            {
                // Depends only on the cost-center code. It can therefore be called once a cost
                // center is known, without any client or sub-client code.
                var List = _accountsBusiness.GetDCAByCC(CCCode);
                return Ok(List);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)ResponseResult.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetDCAByCC");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// To Get Retention Payment Invoice Details
        /// </summary>
        /// <param name="ClientCode"></param>
        /// <param name="SClientcode"></param>
        /// <param name="CCCode"></param>
        /// <param name="PO"></param>

        [HttpGet]
        [Route("GetRetentPayInvDetails")]
        public async Task<IHttpActionResult> GetRetentPayInvDetails(string ClientCode,string SClientcode, string CCCode, string PO)
        {
            try
            {
                // Has the same four-code signature as GetHoldPayInvDetails but calls a different
                // business method. Changes to one detail lookup do not carry over to the other.
                var List = _accountsBusiness.GetRetentPayInvDetails(ClientCode, SClientcode, CCCode, PO);
                return Ok(List);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)ResponseResult.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetRetentPayInvDetails");
                return new BadCustomActionResult(_result);
            }
        }
        #endregion



        #region UnsecuredLoan
        /// <summary>
        /// To Get Unsecured Loan Numbers
        /// </summary>

        [HttpGet]
        [Route("GetUnsecuredLoanNumbers")]
        public async Task<IHttpActionResult> GetUnsecuredLoanNumbers()
        {
            try
            {
                // Starting point of the unsecured-loan lookups. It needs no input and returns the
                // loan list that the two actions below work from.
                var List = _accountsBusiness.GetUnsecuredLoanNumbers();
                return Ok(List);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)ResponseResult.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetUnsecuredLoanNumbers");
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// To Get Unsecured Loan Details
        /// </summary>
        /// <param name="Loanid"></param>

        [HttpGet]
        [Route("GetUnsecuredLoanDetails")]
        public async Task<IHttpActionResult> GetUnsecuredLoanDetails(int Loanid)
        {
            try
            {
                // Loanid is an int, unlike the string parameters elsewhere in this file. Its value
                // therefore has to bind as a number before this body runs.
                var List = _accountsBusiness.GetUnsecuredLoanDetails(Loanid);
                return Ok(List);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)ResponseResult.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetUnsecuredLoanDetails");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// To Get Loan Return Date
        /// </summary>
        /// <param name="LoanNumber"></param>

        [HttpGet]
        [Route("GetLoanReturnDate")]
        public async Task<IHttpActionResult> GetLoanReturnDate(string LoanNumber)
        {
            try
            {
                // Looks the loan up by its string loan number, whereas GetUnsecuredLoanDetails
                // uses the int Loanid. The two actions are keyed by different values.
                var List = _accountsBusiness.GetLoanReturnDate(LoanNumber);
                return Ok(List);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)ResponseResult.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetLoanReturnDate");
                return new BadCustomActionResult(_result);
            }
        }
        #endregion
    }
}
