/*
 * Exposes HTTP endpoints for reviewing and changing fixed-deposit records (open, partial, closed,
 * interest, withdrawn) and unsecured loans, each handing the work to an AccountsBusiness method,
 * in most cases one with the same name. Every action takes the same path: if model binding or
 * validation recorded errors, it returns a 400 failure result; otherwise it calls the business
 * layer and returns that call's value inside a 200 response. An exception thrown by the business
 * call becomes a 400 failure result that carries the exception message. GET actions take a role
 * id, transaction number or bank transaction id from the URI, and PUT actions take an
 * UnSecuredLoan or FDPayments body. All failure paths overwrite the shared _result field before
 * wrapping it, and only GetWithdrawns also logs the exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;
using EltaLin.BusinessLayer;
using EltaLin.BusinessLayer.DomainEntities;
using System.Web.Http.ModelBinding;
using EltaLin.Helper;
using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer.Interfaces;

namespace EltaLin.Controllers
{
    public partial class AccountsController : ApiController
    {

        /// <summary>
        /// To update an Unsecured Loan
        /// </summary>
        [Route("UpdateUnsecuredLoan")]
        [HttpPut]
        public async Task<IHttpActionResult> UpdateUnsecuredLoan(UnSecuredLoan updateUnsLoan)
        {
            // Model binding and any validation on UnSecuredLoan run before this body, and an
            // invalid state returns here. A loan that failed binding or validation therefore never
            // reaches AccountsBusiness.UpdateUnsecuredLoan.
            if (!ModelState.IsValid)
            {
                // Flattens every error of every model-state entry into one string, using the entry
                // key as a prefix and falling back to the exception text when ErrorMessage is
                // blank. For example, errors on keys "updateUnsLoan.Amount" and
                // "updateUnsLoan.Tenure" become "updateUnsLoan.Amount: <msg1>,
                // updateUnsLoan.Tenure: <msg2>". The string is empty only when the state is
                // invalid but holds no error entries.
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                // Validation failures and business exceptions both use status 400. The only thing
                // that tells them apart is the title: "Input Invalid" here, "API Execution Failed"
                // in the catch block.
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, message);
                // The failure object built by GetFailureResult goes out through
                // BadCustomActionResult, not through the built-in BadRequest helpers.
                return new BadCustomActionResult(_result);
            }
            // Only the business call and the Ok wrapping sit inside the try. The validation branch
            // above returns before the try is reached.
            try
            {
                // A new AccountsBusiness is created for each request and held in a local. This
                // action keeps no business-layer object between calls.
                AccountsBusiness _accountsBusiness1 = new AccountsBusiness();

                // The method contains no await, so this call runs synchronously. The Task returned
                // by the action is already complete when it is handed back.
                var _resResult = _accountsBusiness1.UpdateUnsecuredLoan(updateUnsLoan);
                // The returned value is not inspected. Status 200 is sent for whatever comes back,
                // including null.
                return Ok(_resResult);

            }
            catch (Exception ex)
            {
                // Any exception type maps to 400 with only ex.Message. The exception type, inner
                // exceptions and stack trace are not passed on, and unlike GetWithdrawns nothing
                // is logged.
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// To Get the list of Open FD details
        /// </summary>
        [Route("GetVerificationOpenFD")]
        [HttpGet]
        public async Task<IHttpActionResult> GetVerificationOpenFD(string Roleid)
        {
            // Roleid is a plain string bound from the URI. This guard produces the same "Input
            // Invalid" 400 response shape as in UpdateUnsecuredLoan.
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, message);
                return new BadCustomActionResult(_result);
            }
            try
            {
                // This local named _accountsBusiness hides the class field of the same name, so
                // the field is not touched here. GetWithdrawns is the action that uses the field.
                AccountsBusiness _accountsBusiness = new AccountsBusiness();

                // Roleid is passed through as received, with no null or empty check. How a missing
                // role id is handled depends entirely on AccountsBusiness.GetVerificationOpenFD.
                var _resResult = _accountsBusiness.GetVerificationOpenFD(Roleid);
                return Ok(_resResult);

            }
            catch (Exception ex)
            {
                // Converts any exception from the open-FD verification list into the common 400
                // failure result.
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// To Get the list of Open FD details
        /// </summary>
        [Route("GetOpenFDbyTransno")]
        [HttpGet]
        public async Task<IHttpActionResult> GetOpenFDbyTransno(string Transactionno)
        {
            // Same guard as the list actions. A string Transactionno bound from the URI arrives as
            // given.
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, message);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness _accountsBusiness = new AccountsBusiness();

                // No trimming or format check is done on Transactionno, so " 12" and "12" reach
                // the business layer as different values.
                var _resResult = _accountsBusiness.GetOpenFDbyTransno(Transactionno);
                // This action adds no not-found handling. If no open FD matches, the client
                // receives whatever GetOpenFDbyTransno returns, with status 200.
                return Ok(_resResult);

            }
            catch (Exception ex)
            {
                // A lookup failure and an invalid request both yield status 400 and differ only in
                // the failure title.
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// To Approve an Open Fd
        /// </summary>
        [Route("ApproveOpenFD")]
        [HttpPut]
        public async Task<IHttpActionResult> ApproveOpenFD(FDPayments apprOpenfd)
        {
            // FDPayments is a complex type, so Web API reads it from the request body. A malformed
            // body adds model-state errors and is rejected here.
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, message);
                return new BadCustomActionResult(_result);
            }
            try
            {
                // The same FDPayments type serves approval and update of open, partial and
                // interest FDs. Which operation runs depends only on the route and on the business
                // method called.
                AccountsBusiness _accountsBusiness1 = new AccountsBusiness();

                // Approval is exposed as PUT and is handed the whole FDPayments object. Which
                // fields the approval reads is decided by AccountsBusiness.ApproveOpenFD.
                var _resResult = _accountsBusiness1.ApproveOpenFD(apprOpenfd);
                return Ok(_resResult);

            }
            catch (Exception ex)
            {
                // If approval throws partway, this action does not roll anything back. It only
                // reports ex.Message with status 400.
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// To Update an Open Fd
        /// </summary>
        [Route("UpdateOpenFD")]
        [HttpPut]
        public async Task<IHttpActionResult> UpdateOpenFD(FDPayments updateopenfd)
        {
            // The request shape is identical to ApproveOpenFD, so an FDPayments body valid for one
            // route also passes this guard.
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, message);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness _accountsBusiness1 = new AccountsBusiness();

                // This differs from ApproveOpenFD only in the business method called, so a client
                // selects update versus approval purely by route.
                var _resResult = _accountsBusiness1.UpdateOpenFD(updateopenfd);
                return Ok(_resResult);

            }
            catch (Exception ex)
            {
                // Update failures are reported with the same title and status as every other
                // action in this class.
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }


        /// <summary>
        /// To Get the list of Partial FD details
        /// </summary>
        [Route("GetVerificationPartialFD")]
        [HttpGet]
        public async Task<IHttpActionResult> GetVerificationPartialFD(string Roleid)
        {
            // This is the partial-FD counterpart of GetVerificationOpenFD, with the same string
            // role id binding and guard.
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, message);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness _accountsBusiness = new AccountsBusiness();

                // Roleid goes straight to GetVerificationPartialFD. Any role-based selection of
                // partial FDs happens there.
                var _resResult = _accountsBusiness.GetVerificationPartialFD(Roleid);
                return Ok(_resResult);

            }
            catch (Exception ex)
            {
                // Any exception from the partial-FD list becomes the shared 400 failure result.
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// To Get the list of Partial FD details
        /// </summary>
        [Route("GetPartialFDbyTransno")]
        [HttpGet]
        public async Task<IHttpActionResult> GetPartialFDbyTransno(string Transactionno)
        {
            // Lookup by transaction number for partial FDs, guarded exactly like
            // GetOpenFDbyTransno.
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, message);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness _accountsBusiness = new AccountsBusiness();

                // As in the open-FD lookup, a transaction number with no match is not turned into
                // 404 here.
                var _resResult = _accountsBusiness.GetPartialFDbyTransno(Transactionno);
                return Ok(_resResult);
            }
            catch (Exception ex)
            {
                // The message comes only from ex.Message, so exceptions from deeper layers appear
                // as just their top-level text.
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// To Get the list of Close FD details
        /// </summary>
        [Route("GetCloseFDbyTransno")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCloseFDbyTransno(string Transactionno)
        {
            // Closed FDs are looked up by the same string transaction number used for open and
            // partial FDs.
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, message);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness _accountsBusiness = new AccountsBusiness();

                // The business layer's value is returned under 200 as it is, the same way the open
                // and partial lookups do.
                var _resResult = _accountsBusiness.GetCloseFDbyTransno(Transactionno);
                return Ok(_resResult);
            }
            catch (Exception ex)
            {
                // Shares the "API Execution Failed" title, so clients cannot tell which FD lookup
                // failed from the title alone.
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }


        /// <summary>
        /// To Approve an Partial Fd
        /// </summary>
        [Route("ApprovePartialFD")]
        [HttpPut]
        public async Task<IHttpActionResult> ApprovePartialFD(FDPayments apprPfd)
        {
            // Partial-FD approval takes the same FDPayments body used for open FDs and interest.
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, message);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness _accountsBusiness1 = new AccountsBusiness();

                // Delegates to ApprovePartialFD. The body is not checked here for whether it
                // actually refers to a partial FD.
                var _resResult = _accountsBusiness1.ApprovePartialFD(apprPfd);
                return Ok(_resResult);

            }
            catch (Exception ex)
            {
                // Approval exceptions are caught and turned into a 400 response.
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// To update an Partial Fd
        /// </summary>
        [Route("UpdateParitalFD")]
        [HttpPut]
        public async Task<IHttpActionResult> UpdateParitalFD(FDPayments fdPay)
        {
            // The route string, the action and the business method all use the name
            // UpdateParitalFD. Clients must call that exact path, and renaming one side alone
            // breaks the link.
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, message);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness _accountsBusiness1 = new AccountsBusiness();

                // Passes fdPay unchanged to the business update for partial FDs.
                var _resResult = _accountsBusiness1.UpdateParitalFD(fdPay);
                return Ok(_resResult);

            }
            catch (Exception ex)
            {
                // Any exception from the partial-FD update returns status 400 with its message.
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// To get Fd Deduction Details 
        /// </summary>
        [Route("FDDeductionDetails")]
        [HttpGet]
        public async Task<IHttpActionResult> FDDeductionDetails(string Transactionno)
        {
            // Unlike the other GET routes, this one has no Get prefix. It takes the same string
            // transaction number as the FD lookups.
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, message);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness _accountsBusiness1 = new AccountsBusiness();

                // The deduction details come back from FDDeductionDetails and are returned
                // unchanged with status 200.
                var _resResult = _accountsBusiness1.FDDeductionDetails(Transactionno);
                return Ok(_resResult);

            }
            catch (Exception ex)
            {
                // Any error while reading deductions is reported like every other failure, with no
                // logging.
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// To Get the list of Closed FD details
        /// </summary>
        [Route("GetVerificationCloseFD")]
        [HttpGet]
        public async Task<IHttpActionResult> GetVerificationCloseFD(string Roleid)
        {
            // This is the closed-FD counterpart of the open and partial verification lists, keyed
            // by role id.
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, message);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness _accountsBusiness = new AccountsBusiness();

                // Roleid is not validated here, so an empty value is handed to
                // GetVerificationCloseFD as is.
                var _resResult = _accountsBusiness.GetVerificationCloseFD(Roleid);
                return Ok(_resResult);

            }
            catch (Exception ex)
            {
                // The failure result replaces whatever value _result held before.
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        #region FD INTEREST

        /// <summary>
        /// To get FD Interest List
        /// </summary>
        [Route("GetVerificationFDInterest")]
        [HttpGet]
        public async Task<IHttpActionResult> GetVerificationFDInterest(string Roleid)
        {
            // The interest actions below follow the same guard, delegate and catch pattern as the
            // FD actions above.
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, message);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness _accountsBusiness = new AccountsBusiness();

                // Loads the FD interest list for Roleid through GetVerificationFDInterest and
                // returns it with status 200.
                var _resResult = _accountsBusiness.GetVerificationFDInterest(Roleid);
                return Ok(_resResult);

            }
            catch (Exception ex)
            {
                // Interest-list failures are not logged, only reported back to the caller.
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// To Get FD Interest By Transaction No
        /// </summary>
        [Route("GetFDInterestbyTransno")]
        [HttpGet]
        public async Task<IHttpActionResult> GetFDInterestbyTransno(string Transactionno)
        {
            // Interest is looked up by the same string transaction number as the FD records.
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, message);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness _accountsBusiness = new AccountsBusiness();

                // A missing interest record is not mapped to 404. The business return value
                // decides what the client sees.
                var _resResult = _accountsBusiness.GetFDInterestbyTransno(Transactionno);
                return Ok(_resResult);
            }
            catch (Exception ex)
            {
                // Exception text from the interest lookup is exposed in the failure message.
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// To Approve an FD Interest
        /// </summary>
        [Route("ApproveFDInterest")]
        [HttpPut]
        public async Task<IHttpActionResult> ApproveFDInterest(FDPayments apprfdInt)
        {
            // Interest approval takes an FDPayments body, so it shares its binding rules with the
            // FD approvals.
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, message);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness _accountsBusiness = new AccountsBusiness();

                // Delegates to ApproveFDInterest with the bound body as received.
                var _resResult = _accountsBusiness.ApproveFDInterest(apprfdInt);
                return Ok(_resResult);

            }
            catch (Exception ex)
            {
                // An approval failure gives status 400, the same as a malformed body.
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// To Update an FD Interest
        /// </summary>
        [Route("UpdateFDInterest")]
        [HttpPut]
        public async Task<IHttpActionResult> UpdateFDInterest(FDPayments fdPay)
        {
            // Shares the FDPayments body with ApproveFDInterest, so only the route separates
            // update from approval.
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, message);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness _accountsBusiness = new AccountsBusiness();

                // Delegates to UpdateFDInterest and returns its value as it is.
                var _resResult = _accountsBusiness.UpdateFDInterest(fdPay);
                return Ok(_resResult);

            }
            catch (Exception ex)
            {
                // Catch-all for the interest update, matching the other actions.
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }



        }

        #endregion FD Interest

        #region WithDrawn

        /// <summary>
        /// To Get WithDrawn List 
        /// </summary>
        [Route("GetWithdrawns")]
        [HttpGet]
        public async Task<IHttpActionResult> GetWithdrawns(string Roleid)
        {
            // The route is GetWithdrawns, but the business method called below is
            // GetVerificationWithdrawnDetails.
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, message);
                return new BadCustomActionResult(_result);
            }
            try
            {
                // Uses the class field _accountsBusiness instead of creating a new
                // AccountsBusiness as the other actions do. The action therefore depends on that
                // field being set before it runs.
                var _verWithDrawnList = _accountsBusiness.GetVerificationWithdrawnDetails(Roleid);
                return Ok(_verWithDrawnList);

            }
            catch (Exception ex)
            {
                // The failure result is built first, and then the exception is logged.
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                // This is the only action that logs. It passes the exception and the source
                // _controller + "GetWithdrawns", so the log entry names this action.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetWithdrawns");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// To Get WithDrawn By Id
        /// </summary>
        [Route("GetVerificationwithdrawnbyId")]
        [HttpGet]
        public async Task<IHttpActionResult> GetVerificationwithdrawnbyId(Int32 BankTranid)
        {
            // BankTranid is an Int32 bound from the URI, so a value that cannot be converted to an
            // integer adds a model-state error and is rejected here.
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, message);
                return new BadCustomActionResult(_result);
            }
            try
            {
                // Creates a local AccountsBusiness, which hides the field used by GetWithdrawns
                // just above.
                AccountsBusiness _accountsBusiness = new AccountsBusiness();

                // This is the only lookup keyed by an integer id rather than a string transaction
                // number.
                var _resResult = _accountsBusiness.GetVerificationwithdrawnbyId(BankTranid);
                return Ok(_resResult);

            }
            catch (Exception ex)
            {
                // Any exception from the withdrawn lookup returns status 400. Unlike
                // GetWithdrawns, it is not logged.
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        #endregion WithDrawn

    }
}
