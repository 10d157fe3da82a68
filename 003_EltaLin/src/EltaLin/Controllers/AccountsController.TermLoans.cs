/*
 * Exposes the term-loan and term-loan-payment HTTP actions of the accounts controller, and each
 * action is a thin wrapper around one business-layer call. Every action first rejects a model that
 * failed binding or validation, returning a 400 "Input Invalid" result that lists the errors.
 * Otherwise it makes the call and returns the result through Ok. Any exception becomes a 400 "API
 * Execution Failed" result carrying the exception message, which is stored in the shared _result
 * field before being wrapped. Seven actions call the shared _accountsBusiness field and log
 * failures through _logHelper. The other six build a new AccountsBusiness per call and return
 * failures without logging.
 */
using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer;
using EltaLin.BusinessLayer.DomainEntities;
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
        /// Takes a Termloancreation body and passes it unchanged to SaveTLDetails on a new
        /// AccountsBusiness, returning whatever comes back as a 200 response. Only a thrown
        /// exception turns this into a 400.
        /// </summary>
        [Route("SaveTLDetails")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveTLDetails(Termloancreation newtlDetails)
        {
            // ModelState holds the binding and data-annotation errors for the body, so this check
            // runs before any business call and nothing reaches the save when it fails.
            if (!ModelState.IsValid)
            {
                // Flattens every error under every model key into "key: message" entries joined by
                // ", ". When an error has blank text, the message of its exception is used
                // instead. For example, a key K with errors "A" and "B" gives "K: A, K: B".
                var errorMessages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => $"{model.Key}: {(string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)}"));
                // The 400 status is passed in explicitly, and BadCustomActionResult wraps the same
                // _result object that was just assigned.
                _result = _customResult.GetFailureResult("Input Invalid", 400, errorMessages);
                return new BadCustomActionResult(_result);
            }

            try
            {
                // A new business object is created here rather than using the shared
                // _accountsBusiness field, so any state it holds lasts only for this request.
                var resulttl = new AccountsBusiness();
                var tlResult = resulttl.SaveTLDetails(newtlDetails);
                return Ok(tlResult);
            }
            catch (Exception ex)
            {
                // Only the exception message reaches the client. This action writes nothing to the
                // log, so the stack trace is lost.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);

            }
        }
        /// <summary>
        /// Returns the term-loan verification details for the given Roleid through the shared
        /// _accountsBusiness field. The role id stays a string and is passed on with no check in
        /// this action.
        /// </summary>
        [Route("GetVerificationtlDetails")]
        [HttpGet]
        public async Task<IHttpActionResult> GetVerificationtlDetails(string Roleid)
        {
            if (!ModelState.IsValid)
            {
                var errorMessages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => $"{model.Key}: {(string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)}"));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errorMessages);
                return new BadCustomActionResult(_result);
            }

            try
            {

                var result = _accountsBusiness.GetVerificationtlDetails(Roleid);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // The last argument appends the action name to _controller, for example
                // _controller + "GetVerificationtlDetails", so each log entry names the endpoint
                // that failed.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetVerificationtlDetails");
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// Fetches one term-loan record by Rowid through a new AccountsBusiness. The row id stays a
        /// string all the way to the business call, so no number parsing or range check happens
        /// here.
        /// </summary>
        [Route("GettlverificationbyId")]
        [HttpGet]
        public async Task<IHttpActionResult> GettlverificationbyId(string Rowid)
        {
            if (!ModelState.IsValid)
            {
                var errorMessages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => $"{model.Key}: {(string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)}"));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errorMessages);
                return new BadCustomActionResult(_result);
            }

            try
            {
                var result = new AccountsBusiness();
                var result1 = result.GettlverificationbyId(Rowid);
                return Ok(result1);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// Sends a Termloancreation body to Verifytermloan on the shared field. SaveTLDetails and
        /// UpdateTermLoanData take the same type, so one change to its validation attributes
        /// affects all three actions.
        /// </summary>
        [Route("Verifytermloan")]
        [HttpPut]
        public async Task<IHttpActionResult> Verifytermloan(Termloancreation cdb)
        {
            if (!ModelState.IsValid)
            {
                var errorMessages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => $"{model.Key}: {(string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)}"));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errorMessages);
                return new BadCustomActionResult(_result);
            }
            try
            {
                var result = _accountsBusiness.Verifytermloan(cdb);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // The failure is logged before the 400 result is returned, unlike the actions that
                // create their own AccountsBusiness.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "Verifytermloan");
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// Looks up a term loan by Rowid through GetReturnVerificationtlId on a new
        /// AccountsBusiness. Like the other per-call instances, its failures reach the client but
        /// not the log.
        /// </summary>
        [Route("GetReturnVerificationtlId")]
        [HttpGet]
        public async Task<IHttpActionResult> GetReturnVerificationtlId(string Rowid)
        {
            if (!ModelState.IsValid)
            {
                var errorMessages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => $"{model.Key}: {(string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)}"));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errorMessages);
                return new BadCustomActionResult(_result);
            }
            try
            {
                var result = new AccountsBusiness();
                var result1 = result.GetReturnVerificationtlId(Rowid);
                return Ok(result1);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// Passes a Termloancreation body to UpdateTermLoanData on the shared field and returns its
        /// result. PUT is the only verb routed here.
        /// </summary>
        [Route("UpdateTermLoanData")]
        [HttpPut]
        public async Task<IHttpActionResult> UpdateTermLoanData(Termloancreation tl)
        {
            if (!ModelState.IsValid)
            {
                var errorMessages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => $"{model.Key}: {(string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)}"));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errorMessages);
                return new BadCustomActionResult(_result);
            }
            try
            {
                // Any validation beyond the model attributes, such as whether the record exists,
                // is left to the business call. Its outcome comes back in the 200 body unless it
                // throws.
                var result = _accountsBusiness.UpdateTermLoanData(tl);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "UpdateTermLoanData");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Lists loans for the given Type by passing the query value unchanged to GetAllloans on
        /// the shared field. Failures are logged under "GetAllloans".
        /// </summary>
        [Route("GetAllloans")]
        [HttpGet]
        public async Task<IHttpActionResult> GetAllloans(string Type)
        {
            if (!ModelState.IsValid)
            {
                var errorMessages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => $"{model.Key}: {(string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)}"));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errorMessages);
                return new BadCustomActionResult(_result);
            }

            try
            {

                var result = _accountsBusiness.GetAllloans(Type);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetAllloans");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Has the same shape as GetAllloans, with a Type string forwarded to GetAgencycode on the
        /// shared field and its failures logged under the action name.
        /// </summary>
        [Route("GetAgencycode")]
        [HttpGet]
        public async Task<IHttpActionResult> GetAgencycode(string Type)
        {
            if (!ModelState.IsValid)
            {
                var errorMessages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => $"{model.Key}: {(string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)}"));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errorMessages);
                return new BadCustomActionResult(_result);
            }

            try
            {

                var result = _accountsBusiness.GetAgencycode(Type);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetAgencycode");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Saves a Termloanpayment body through a new AccountsBusiness. It follows the same pattern
        /// as SaveTLDetails, so exceptions are returned as 400 without being logged.
        /// </summary>
        [Route("Savetermloanpaymentdetails")]
        [HttpPost]
        public async Task<IHttpActionResult> Savetermloanpaymentdetails(Termloanpayment TLP)
        {
            if (!ModelState.IsValid)
            {
                var errorMessages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => $"{model.Key}: {(string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)}"));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errorMessages);
                return new BadCustomActionResult(_result);
            }

            try
            {
                // The payment body is forwarded unchanged. Its validity rests entirely on the
                // attributes checked through ModelState above and on the business call.
                var resulttl = new AccountsBusiness();
                var tlResult = resulttl.Savetermloanpaymentdetails(TLP);
                return Ok(tlResult);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);

            }
        }
        /// <summary>
        /// Returns the term-loan payment verification details for a Roleid through the shared
        /// field. It mirrors GetVerificationtlDetails but calls the payment variant.
        /// </summary>
        [Route("GetVerificationtlPDetails")]
        [HttpGet]
        public async Task<IHttpActionResult> GetVerificationtlPDetails(string Roleid)
        {
            if (!ModelState.IsValid)
            {
                var errorMessages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => $"{model.Key}: {(string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)}"));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errorMessages);
                return new BadCustomActionResult(_result);
            }

            try
            {

                var result = _accountsBusiness.GetVerificationtlPDetails(Roleid);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetVerificationtlPDetails");
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// Fetches one term-loan payment record by Rowid through a new AccountsBusiness, passing
        /// the string id through unchanged.
        /// </summary>
        [Route("GettlverificationtlpbyId")]
        [HttpGet]
        public async Task<IHttpActionResult> GettlverificationtlpbyId(string Rowid)
        {
            if (!ModelState.IsValid)
            {
                var errorMessages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => $"{model.Key}: {(string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)}"));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errorMessages);
                return new BadCustomActionResult(_result);
            }

            try
            {
                var result = new AccountsBusiness();
                var result1 = result.GettlverificationtlpbyId(Rowid);
                return Ok(result1);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// Sends a Termloanpayment body to Verifytermloanpayment on the shared field. It mirrors
        /// Verifytermloan for payments and logs its failures under this action name.
        /// </summary>
        [Route("Verifytermloanpayment")]
        [HttpPut]
        public async Task<IHttpActionResult> Verifytermloanpayment(Termloanpayment cdb)
        {
            if (!ModelState.IsValid)
            {
                var errorMessages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => $"{model.Key}: {(string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)}"));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errorMessages);
                return new BadCustomActionResult(_result);
            }
            try
            {
                var result = _accountsBusiness.Verifytermloanpayment(cdb);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "Verifytermloanpayment");
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// Looks up a record by Rowid through GetReturnupdateVerificationtlId on a new
        /// AccountsBusiness. Like the other per-call actions, its exceptions become a 400 result
        /// with no log entry.
        /// </summary>
        [Route("GetReturnupdateVerificationtlId")]
        [HttpGet]
        public async Task<IHttpActionResult> GetReturnupdateVerificationtlId(string Rowid)
        {
            if (!ModelState.IsValid)
            {
                var errorMessages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => $"{model.Key}: {(string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)}"));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errorMessages);
                return new BadCustomActionResult(_result);
            }
            try
            {
                var result = new AccountsBusiness();
                var result1 = result.GetReturnupdateVerificationtlId(Rowid);
                return Ok(result1);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }
    }
}
