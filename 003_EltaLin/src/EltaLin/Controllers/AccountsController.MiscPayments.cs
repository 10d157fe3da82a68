/*
 * Serves HTTP PUT and GET endpoints for verifying and updating bank transfers and miscellaneous
 * payments, and for looking up general payables by cash, each as a thin wrapper over an accounts
 * business object. Each action follows the same path: an invalid ModelState is rejected with a
 * joined error list; otherwise the bound input goes straight to one business method and its return
 * value is sent as 200 OK. Any exception from that call becomes a failure result with a 400 status
 * and the exception message. Failures are written into the shared _result field before being
 * wrapped in BadCustomActionResult, and most actions also log the exception through _logHelper.
 */
#region Namespaces

using EltaLin.BusinessLayer;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.Interfaces;
using EltaLin.Helper;
using TalvaroTestApplication.Utilities;
using System;
using System.Threading.Tasks;
using System.Web.Http;
using System.Net;
using System.Linq;
using EltaLin.DataLayer;

#endregion

namespace EltaLin.Controllers
{
    public partial class AccountsController : ApiController       
    {
        #region Action Methods

        /// <summary>
        /// Verify Bank Deposit.
        /// </summary>
        [Route("Verifybankdeposit")]
        [HttpPut]
        public async Task<IHttpActionResult> Verifybankdeposit(BankTransferDetails Transfer)
        {
            // Binding and validation of the BankTransferDetails body happen before the action body
            // runs, so this check sees any errors recorded during binding and keeps invalid input
            // from reaching the business layer.
            if (!ModelState.IsValid)
            {
                // Flattens every error of every ModelState entry into "key: message" pairs joined
                // by ", ". When an error's text is blank, the exception's message is used instead.
                // For example, key Transfer.Amount with "Required" and key Transfer.Date with
                // empty text from an exception "Bad date" give "Transfer.Amount: Required,
                // Transfer.Date: Bad date".
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                // Input problems use the title "Input Invalid" with status 400 and carry the
                // joined list as detail. The catch below uses the same call shape with a different
                // title, so the title is what separates the two cases here.
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, errors);
                return new BadCustomActionResult(_result);
            }
            // Only the business call and the building of the Ok result sit inside the try, so
            // exceptions from the validation step above are not turned into this 400 response.
            try
            {
                // The business call runs synchronously, and whatever object it returns is sent
                // back unchanged as the 200 OK body.
                var response = _accountsBusiness.VerifyBankDeposit(Transfer);
                return Ok(response);
            }
            
            catch (Exception ex)
            {
                // A thrown exception is reported as status 400 rather than 500, and its raw
                // message becomes the detail returned to the client.
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                // The location argument is _controller followed by the action name, so each log
                // entry names the endpoint that failed.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "Verifybankdeposit");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Update Transfer.
        /// </summary>
        [Route("UpdateTransfer")]
        [HttpPut]
        public async Task<IHttpActionResult> UpdateTransfer(BankTransfer updatetransfer)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, errors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                // The bound BankTransfer reaches the business layer unchanged. The controller adds
                // no checks beyond ModelState.
                var response = _accountsBusiness.UpdateTransfer(updatetransfer);
                return Ok(response);
            }

            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "UpdateTransfer");
                return new BadCustomActionResult(_result);
            }
        }
        
        /// <summary>
        /// Get MiscDetails
        /// </summary>        
        [Route("GetMisc")]
        [HttpGet]
        public async Task<IHttpActionResult> GetMisc(string Roleid)
        {
            // This has the same validation and error flattening as the PUT actions, here applied
            // to the Roleid query value.
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, errors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                // Roleid is forwarded as received, with no parsing or empty check in the
                // controller, so a null or empty value reaches GetVerificationMiscDetails as is.
                var response = _accountsBusiness.GetVerificationMiscDetails(Roleid);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetMisc");
                return new BadCustomActionResult(_result);
            }
        }
        
        /// <summary>
        /// Looks up one misc verification record by RefNo. Unlike the actions using
        /// _accountsBusiness, it builds its own AccountsBusiness per request, and its catch block
        /// does not log, so failures are returned to the caller without a log entry.
        /// </summary>
        [Route("GetmiscverificationbyId")]
        [HttpGet]
        public async Task<IHttpActionResult> GetmiscverificationbyId(string RefNo)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, errors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                // A new AccountsBusiness is created with its parameterless constructor, so this
                // path does not use the _accountsBusiness instance the other actions call.
                AccountsBusiness AC = new AccountsBusiness();
                var response = AC.GetMiscbyId(RefNo);
                return Ok(response);
            }
            catch (Exception ex)
            {
                // This catch has no _logHelper call; the exception message goes back in the 400
                // result and is not logged here.
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Returns the misc entry for a bank reference number. It follows the same pattern as
        /// GetmiscverificationbyId: a locally constructed AccountsBusiness and a catch that does
        /// not log.
        /// </summary>
        [Route("GetReturnmiscbyId")]
        [HttpGet]
        public async Task<IHttpActionResult> GetReturnmiscbyId(string BankRefno)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, errors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                // BankRefno is passed through unparsed; an empty or unknown value is left to
                // GetReturnmiscbyId to handle.
                AccountsBusiness AC = new AccountsBusiness();
                var response = AC.GetReturnmiscbyId(BankRefno);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Submits a misc payment verification as a PUT body of MiscDetails. The business result is
        /// returned as is, and errors are logged under the VerifyMisc name.
        /// </summary>
        [Route("VerifyMisc")]
        [HttpPut]       
        public async Task<IHttpActionResult> VerifyMisc(MiscDetails Misc)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, errors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                // Only an exception from Verifymisc leads to the 400 path; any status the returned
                // object carries is passed to the client inside a 200 response.
                var response = _accountsBusiness.Verifymisc(Misc);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "VerifyMisc");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Update Misc Details.
        /// </summary>
        [Route("UpdateMisc")]
        [HttpPut]
        public async Task<IHttpActionResult> UpdateMisc(Miscellaneous updatemisc)
        {
            // UpdateMisc binds a Miscellaneous body, a different type from the MiscDetails used by
            // VerifyMisc, so its ModelState errors come from that type's binding and validation.
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, errors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                // UpdMisc receives the bound object unchanged. The value it returns becomes the
                // 200 body even if it describes a failed update, because only thrown exceptions
                // lead to the 400 result.
                var response = _accountsBusiness.UpdMisc(updatemisc);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "UpdateMisc");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Get Verification General Payable By Cash Details.
        /// </summary>        
        [Route("Getgeneralpayablebycash")]
        [HttpGet]
        public async Task<IHttpActionResult> Getgeneralpayablebycash(string Roleid, string cc, string dca, string month, string year)
        {
            // All five filters arrive as strings and none is parsed here. Month and year stay
            // strings, so a value like "13" or "abc" reaches the business layer unchecked.
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, errors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                // Arguments are forwarded in the order Roleid, cc, dca, month, year. Because all
                // of them are strings, a change to the business method's parameter order must be
                // matched here; the compiler will not catch a swap.
                var response = _accountsBusiness.GetVerificationgeneralpayablebycashDetails(Roleid, cc, dca, month, year);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "Getgeneralpayablebycash");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Get Verification General Payable By Cash Details.
        /// </summary>        
        [Route("GetgeneralpayablebycashFirst")]
        [HttpGet]
        public async Task<IHttpActionResult> GetgeneralpayablebycashFirst(string Roleid)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, errors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                // This takes only Roleid, whereas Getgeneralpayablebycash also passes cc, dca,
                // month and year to the business layer.
                var response = _accountsBusiness.GetgeneralpayablebycashFirst(Roleid);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetgeneralpayablebycashFirst");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Get generalpayablebycashverificationbyId.
        /// </summary>        
        [Route("GetgeneralpayablebycashverificationbyId")]
        [HttpGet]
        public async Task<IHttpActionResult> GetgeneralpayablebycashverificationbyId(string Tranno)
        {
            // The validation step mirrors the other GET actions; Tranno is the only bound value
            // checked.
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, errors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                // This uses the same locally constructed AccountsBusiness as the other by-id
                // lookups, and errors in this action are not logged.
                AccountsBusiness AC = new AccountsBusiness();
                var response = AC.GetgeneralpayablebycashbyId(Tranno);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Fetches a cash general-payable record for updating, keyed by VoucherID, while the
        /// verification lookup above is keyed by Tranno.
        /// </summary>
        [Route("GetgeneralpayablebycashupdationbyId")]
        [HttpGet]
        public async Task<IHttpActionResult> GetgeneralpayablebycashupdationbyId(string VoucherID)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, errors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness AC = new AccountsBusiness();
                // VoucherID goes through unparsed. An empty or unknown id is left to the business
                // method to handle, and any exception it throws becomes a 400 result.
                var response = AC.GetgeneralpayablebycashupdateionbyId(VoucherID);
                return Ok(response);
            }
            catch (Exception ex)
            {
                // As in the other locally constructed lookups, the failure reaches the client only
                // through the 400 result, with no log entry.
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        #endregion Action Methods       
    }
}
