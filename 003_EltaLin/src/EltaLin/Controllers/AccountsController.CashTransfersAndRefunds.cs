/*
 * Exposes Web API endpoints that list, fetch, save and verify general payables paid by cash, CC
 * cash transfers and refunds. Every action follows the same path: it rejects an invalid ModelState
 * with a 400 failure result, otherwise passes its input to one AccountsBusiness method and returns
 * that method's result unchanged through Ok. Any exception becomes a 400 "API Execution Failed"
 * result carrying the exception message. The verify and role-based list actions use the shared
 * _accountsBusiness field and log through _logHelper. The by-id, save and refund actions create a
 * fresh AccountsBusiness per call and do not log. The actions are marked async but await nothing,
 * so each runs to completion synchronously.
 */
using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.Interfaces;
using EltaLin.Helper;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Http;

namespace EltaLin.Controllers
{
    public partial class AccountsController : ApiController
    {

        /// <summary>
        /// PUT that passes a general-payable-by-cash record to verifyGeneralpaymentcash and returns
        /// whatever that business call produces.
        /// </summary>
        [Route("VerifyGeneralpayablebycash")]
        [HttpPut]
        public async Task<IHttpActionResult> VerifyGeneralpayablebycash(GeneralPayablebyCashDetails general)
        {
            if (!ModelState.IsValid)
            {
                // Flattens every model-binding error into one "key: message" string joined by ",
                // ". When an error has no message text, the message of the exception captured
                // during binding is used instead. For example, two errors under keys a and b give
                // "a: msg1, b: msg2".
                string errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                // The combined error text becomes the detail of a failure result with status 400.
                // That result is stored in the controller's _result field before it is wrapped for
                // return.
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                return new BadCustomActionResult(_result);
            }

            try
            {

                // Uses the injected _accountsBusiness rather than a new instance, so any state
                // that instance holds is shared with the other actions that use the field.
                var responsedata = _accountsBusiness.verifyGeneralpaymentcash(general);
                return Ok(responsedata);
            }
            catch (Exception ex)
            {
                // The client only receives ex.Message. The full exception goes to the log on the
                // next line.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // Appending the action name to _controller tags the log entry with the endpoint
                // that failed. The other logging actions do the same with their own names.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "VerifyGeneralpayablebycash");
                return new BadCustomActionResult(_result);
            }

        }

        /// <summary>
        /// GET that lists CC cash transfer verification details for the role id given in the query
        /// string.
        /// </summary>
        [Route("Getcccashtransfer")]
        [HttpGet]
        public async Task<IHttpActionResult> Getcccashtransfer(string Roleid)
        {
            if (!ModelState.IsValid)
            {
                string errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                return new BadCustomActionResult(_result);
            }

            try
            {

                // The role id is forwarded as a string without any check here, so filtering by
                // role happens entirely in GetVerificationcccashtransferDetails.
                var responsedata = _accountsBusiness.GetVerificationcccashtransferDetails(Roleid);
                return Ok(responsedata);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "Getcccashtransfer");
                return new BadCustomActionResult(_result);
            }

        }

        /// <summary>
        /// GET that fetches one CC cash transfer for verification by its transaction number.
        /// </summary>
        [Route("GetcccashtransferverificationbyId")]
        [HttpGet]
        public async Task<IHttpActionResult> GetcccashtransferverificationbyId(string Tranno)
        {
            if (!ModelState.IsValid)
            {
                string errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                // A new AccountsBusiness is built for this call instead of using
                // _accountsBusiness. Unlike the field-based actions, the catch below returns the
                // failure without logging it.
                AccountsBusiness accountsBusiness = new AccountsBusiness();
                var responsedata = accountsBusiness.GetcccashtransferbyId(Tranno);
                return Ok(responsedata);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }

        }
        /// <summary>
        /// GET that fetches one CC cash transfer for updating, keyed by voucher id rather than by
        /// transaction number.
        /// </summary>
        [Route("GetcccashtransferupdationbyId")]
        [HttpGet]
        public async Task<IHttpActionResult> GetcccashtransferupdationbyId(string VoucherID)
        {
            if (!ModelState.IsValid)
            {
                string errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness accountsBusiness = new AccountsBusiness();
                // The business method's name is spelled differently from the route, so keep it as
                // it is when searching or renaming.
                var responsedata = accountsBusiness.GetccctransferupdateionbyId(VoucherID);
                return Ok(responsedata);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }

        }
        /// <summary>
        /// PUT that verifies a CC cash transfer through the shared business instance, with
        /// exceptions logged under "VerifyCCCashTransfer".
        /// </summary>
        [Route("VerifyCCCashTransfer")]
        [HttpPut]
        public async Task<IHttpActionResult> VerifyCCCashTransfer(CCCashTransferDetails general)
        {
            if (!ModelState.IsValid)
            {
                string errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                return new BadCustomActionResult(_result);
            }

            try
            {

                var responsedata = _accountsBusiness.verifyCCCashTran(general);
                return Ok(responsedata);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "VerifyCCCashTransfer");
                return new BadCustomActionResult(_result);
            }

        }

        /// <summary>
        /// POST used both to create and to update a CC cash transfer. The business method decides
        /// which one happens from the body it receives.
        /// </summary>
        [Route("SaveUpdatecccashtransfer")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveUpdatecccashtransfer(CCCashTransfer newcashtransferdetails)
        {
            if (!ModelState.IsValid)
            {
                string errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);

                return new BadCustomActionResult(_result);
            }

            try
            {
                AccountsBusiness accountsBusiness = new AccountsBusiness();
                // The save result is returned as the response body as is. Any failure inside the
                // save surfaces only through the catch below.
                var responsetransfers = accountsBusiness.SaveUpdatecccashtransfer(newcashtransferdetails);
                return Ok(responsetransfers);
            }
            catch (Exception ex)
            {
                // No log entry is written here, so a failed save leaves a trace only in the
                // client's response.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }

        }

        /// <summary>
        /// POST that saves a new refund record. It follows the same validation and error shape as
        /// the save action above.
        /// </summary>
        [Route("Saverefund")]
        [HttpPost]
        public async Task<IHttpActionResult> Saverefund(Refund newrefunddetails)
        {
            if (!ModelState.IsValid)
            {
                string errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);

                return new BadCustomActionResult(_result);
            }

            try
            {
                AccountsBusiness accountsBusiness = new AccountsBusiness();
                // SaveRefund receives the bound body directly. The ModelState check above is the
                // only validation this controller applies to it.
                var responserefunds = accountsBusiness.SaveRefund(newrefunddetails);
                return Ok(responserefunds);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }

        }

        /// <summary>
        /// GET that lists refund verification details for the given role id, using the shared
        /// business instance and logging failures.
        /// </summary>
        [Route("Getrefund")]
        [HttpGet]
        public async Task<IHttpActionResult> Getrefund(string Roleid)
        {
            if (!ModelState.IsValid)
            {
                string errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                return new BadCustomActionResult(_result);
            }

            try
            {

                var responsedata = _accountsBusiness.GetVerificationRefDetails(Roleid);
                return Ok(responsedata);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "Getrefund");
                return new BadCustomActionResult(_result);
            }

        }

        /// <summary>
        /// GET that fetches one refund for verification by transaction number. Failures are not
        /// logged.
        /// </summary>
        [Route("GetrefverificationbyId")]
        [HttpGet]
        public async Task<IHttpActionResult> GetrefverificationbyId(string Tranno)
        {
            if (!ModelState.IsValid)
            {
                string errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness accountsBusiness = new AccountsBusiness();
                var responsedata = accountsBusiness.GetRefundbyId(Tranno);
                return Ok(responsedata);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }

        }

        /// <summary>
        /// GET that looks up a returned refund by bank reference number instead of by transaction
        /// number.
        /// </summary>
        [Route("GetReturnrefundbyId")]
        [HttpGet]
        public async Task<IHttpActionResult> GetReturnrefundbyId(string BankRefno)
        {
            if (!ModelState.IsValid)
            {
                string errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness accountsBusiness = new AccountsBusiness();
                // Returns whatever GetReturnrefundbyId yields for the bank reference, with no
                // shaping in the controller.
                var responsedata = accountsBusiness.GetReturnrefundbyId(BankRefno);
                return Ok(responsedata);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }

        }

        /// <summary>
        /// PUT that verifies a refund. It is the refund counterpart of the two verify actions above
        /// and logs failures under "VerifyRefund".
        /// </summary>
        [Route("VerifyRefund")]
        [HttpPut]
        public async Task<IHttpActionResult> VerifyRefund(RefundDetails Ref)

        {
            if (!ModelState.IsValid)
            {
                string errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                return new BadCustomActionResult(_result);
            }

            try
            {

                // The verification outcome comes entirely from verifyRefund. The controller only
                // decides between Ok and the 400 failure result.
                var responsedata = _accountsBusiness.verifyRefund(Ref);
                return Ok(responsedata);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "VerifyRefund");
                return new BadCustomActionResult(_result);
            }

        }

    }
}
