/*
 * Exposes HTTP endpoints that read, verify and update withdrawals, deposits and bank-to-bank
 * transfers by handing each request to the accounts business layer. Every action takes the same
 * path: it rejects the call when model binding or validation recorded errors, otherwise calls one
 * business method and returns its ResponseResult through Ok, and turns any thrown exception into a
 * failure result. Failure results come from the shared _customResult helper and are stored in the
 * _result field before being wrapped in BadCustomActionResult. The get-by-id actions build a new
 * AccountsBusiness per call, while the list, verify and update actions use the _accountsBusiness
 * field and also log exceptions through _logHelper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Http;
using EltaLin.BusinessLayer;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.Interfaces;
using EltaLin.Helper;
using TalvaroTestApplication.Utilities;
namespace EltaLin.Controllers
{
    public partial class AccountsController : ApiController
    {
        /// <summary>
        /// GET endpoint that looks up a single Withdrawal by the integer BankTranid, which Web API
        /// binds from the query string because it is a simple type.
        /// </summary>
        [Route("GetReturnwithdrawbyId")]
        [HttpGet]
        public async Task<IHttpActionResult> GetReturnwithdrawbyId(int BankTranid)
        {
            // A BankTranid value that cannot be converted to int fails binding and is caught here,
            // before the business layer is called.
            if (!ModelState.IsValid)
            {
                // Flattens every error of every model-state entry into one string of "key:
                // message" pairs joined by ", ", so two bad fields A and B give "A: m1, B: m2";
                // when an error has a blank ErrorMessage, the message of its exception is used
                // instead.
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    // ReSharper disable once ImplicitlyCapturedClosure
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                // Status code 400 and the joined error text travel inside the custom failure
                // result, not as a bare HTTP error.
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                // A fresh business object is built for this lookup rather than using the
                // _accountsBusiness field shared by the verify and update actions.
                AccountsBusiness _business=new AccountsBusiness();
                ResponseResult<Withdrawal> res = _business.GetReturnwithdrawbyId(BankTranid); 
                // Ok returns the ResponseResult unchanged, so a failure the business layer reports
                // inside res still reaches the client in a success response, and callers have to
                // inspect res itself.
                return Ok(res);
            }
            catch (Exception ex)
            {
                // Only the exception message is kept, and this action writes no log entry, so such
                // failures are visible only to the caller.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// PUT endpoint that passes a BankWithDrawnDetails object, bound from the request body as a
        /// complex type, to VerifyWithdrawn and returns its string result.
        /// </summary>
        [Route("Verifywithdraw")]
        [HttpPut]
        public async Task<IHttpActionResult> Verifywithdraw(BankWithDrawnDetails verifywithdraw)
        {
            if (!ModelState.IsValid)
            {
                // Same flattening of model-state errors as the other actions; a body that fails to
                // deserialize or fails validation ends here.
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                   // ReSharper disable once ImplicitlyCapturedClosure
                   (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                // The call goes through the _accountsBusiness field, so it shares that instance
                // with the other field-based actions of this controller.
                ResponseResult<string> res = _accountsBusiness.VerifyWithdrawn(verifywithdraw);
               
                return Ok(res);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // The action name appended to _controller tags the log entry with its source, so
                // the literal has to change together with any rename of the action.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "Verifywithdraw");
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// PUT endpoint whose parameter is named updatedeposit but is typed Withdrawal; the object
        /// is handed to UpdateWithdraw, the counterpart of the Withdrawal read by
        /// GetReturnwithdrawbyId.
        /// </summary>
        [Route("Updatewithdraw")]
        [HttpPut]
        public async Task<IHttpActionResult> Updatewithdraw(Withdrawal updatedeposit)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                   // ReSharper disable once ImplicitlyCapturedClosure
                   (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                // Whatever UpdateWithdraw reports, success or failure, comes back inside this
                // ResponseResult<string>.
                ResponseResult<string> res = _accountsBusiness.UpdateWithdraw(updatedeposit);
                
                return Ok(res);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // The exception is logged before the failure result is returned, unlike the
                // get-by-id actions.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "Updatewithdraw");
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// GET endpoint that returns the list of DepositDetails produced by
        /// GetVerificationDepositDetails for the Roleid string from the query string.
        /// </summary>
        [Route("GetDeposit")]
        [HttpGet]
        public async Task<IHttpActionResult> GetDeposit(string Roleid)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    // ReSharper disable once ImplicitlyCapturedClosure
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                // An empty list and a business-level failure both come back through Ok; only an
                // exception leads to the failure branch.
                ResponseResult<List<DepositDetails>> res = _accountsBusiness.GetVerificationDepositDetails(Roleid);
               
                return Ok(res);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetDeposit");
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// GET endpoint keyed by one integer BankTranid that still returns a
        /// List&lt;DepositDetails&gt;, so callers read the entries from a list rather than a single
        /// object.
        /// </summary>
        [Route("GetVerificationdepositbyId")]
        [HttpGet]
        public async Task<IHttpActionResult> GetVerificationdepositbyId(int BankTranid)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    // ReSharper disable once ImplicitlyCapturedClosure
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                // Builds its own AccountsBusiness, like the other get-by-id actions.
                AccountsBusiness _business = new AccountsBusiness();
                ResponseResult<List<DepositDetails>> res = _business.GetVerificationdepositbyId(BankTranid);
                
                return Ok(res);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// GET endpoint returning a single Deposit for the integer BankTranid; Deposit is the type
        /// Updatedeposit accepts, so the object read here can be edited and sent back.
        /// </summary>
        [Route("GetReturndepositbyId")]
        [HttpGet]
        public async Task<IHttpActionResult> GetReturndepositbyId(int BankTranid)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    // ReSharper disable once ImplicitlyCapturedClosure
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                AccountsBusiness _business = new AccountsBusiness();
                ResponseResult<Deposit> res = _business.GetReturndepositbyId(BankTranid);
                return Ok(res);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// PUT endpoint taking DepositDetails, the same type as the items GetDeposit and
        /// GetVerificationdepositbyId return, and passing it to VerifyDeposit.
        /// </summary>
        [Route("Verifydeposit")]
        [HttpPut]
        public async Task<IHttpActionResult> Verifydeposit(DepositDetails verifydeposit)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                   // ReSharper disable once ImplicitlyCapturedClosure
                   (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                // The string payload of the result is whatever VerifyDeposit produces.
                ResponseResult<string> res = _accountsBusiness.VerifyDeposit(verifydeposit);
                
                return Ok(res);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "Verifydeposit");
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// PUT endpoint whose Deposit parameter, named verifydeposit, is passed to UpdateDeposit
        /// rather than VerifyDeposit.
        /// </summary>
        [Route("Updatedeposit")]
        [HttpPut]
        public async Task<IHttpActionResult> Updatedeposit(Deposit verifydeposit)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                   // ReSharper disable once ImplicitlyCapturedClosure
                   (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                ResponseResult<string> res = _accountsBusiness.UpdateDeposit(verifydeposit);
                
                return Ok(res);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "Updatedeposit");
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// GET endpoint returning the BankTransferDetails list from
        /// GetVerificationbanktobankDepositDetails for the given Roleid string.
        /// </summary>
        [Route("GetBankDeposit")]
        [HttpGet]
        public async Task<IHttpActionResult> GetBankDeposit(string Roleid)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    // ReSharper disable once ImplicitlyCapturedClosure
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                ResponseResult<List<BankTransferDetails>> res = _accountsBusiness.GetVerificationbanktobankDepositDetails(Roleid);
                
                return Ok(res);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // Logged under the action's own name, so the log can tell it apart from
                // GetDeposit, which takes the same Roleid input.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetBankDeposit");
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// GET endpoint keyed by the string RefNo rather than an integer id, returning a list of
        /// BankTransferDetails from a fresh AccountsBusiness.
        /// </summary>
        [Route("GetBankVerificationdepositbyId")]
        [HttpGet]
        public async Task<IHttpActionResult> GetBankVerificationdepositbyId(string RefNo)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    // ReSharper disable once ImplicitlyCapturedClosure
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                AccountsBusiness _business = new AccountsBusiness();
                ResponseResult<List<BankTransferDetails>> res = _business.GetBankVerificationdepositbyId(RefNo); 
                
                return Ok(res);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// GET endpoint returning a single BankTransfer for the string reference BankTranrefno,
        /// built the same way as the other get-by-id actions and without logging on failure.
        /// </summary>
        [Route("GetReturnbanktransferbyId")]
        [HttpGet]
        public async Task<IHttpActionResult> GetReturnbanktransferbyId(string BankTranrefno)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    // ReSharper disable once ImplicitlyCapturedClosure
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                AccountsBusiness _business = new AccountsBusiness();
                // The reference string is passed through unchanged; any checks on its format
                // happen only in the business layer.
                ResponseResult<BankTransfer> res = _business.GetReturnbanktransferbyId(BankTranrefno);
               
                return Ok(res);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }
    }
}
