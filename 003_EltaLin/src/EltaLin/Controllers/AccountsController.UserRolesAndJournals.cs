/*
 * Web API actions for saving a user role, updating a password, saving a journal voucher and
 * reading journal vouchers for verification by role. Each action first turns any model-binding
 * errors into a 400 failure result. It then hands the input to the accounts business layer and
 * returns that call's result through Ok. Any exception becomes a 400 failure with the exception's
 * message, stored in the shared _result field before it is wrapped in a BadCustomActionResult. The
 * first three actions build a fresh AccountsBusiness per request, while GetVerificationJV uses the
 * _accountsBusiness field and is the only action that logs the exception.
 */
using System;
using System.Threading.Tasks;
using System.Web.Http;
using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.Interfaces;
using EltaLin.Helper;
using EltaLin.DataLayer;
using System.Linq;

namespace EltaLin.Controllers
{   
    public partial class AccountsController : ApiController
    {

        [Route("SaveNewUserRole")]
        [HttpPost()]
        public async Task<IHttpActionResult> SaveNewUserRole(BusinessRoles businessRole)
        {
            if (!ModelState.IsValid)
            {
                // Flattens every ModelState error into one comma-separated string of "key:
                // message" pairs. When an error has a blank message, the message of its exception
                // is used instead; for example, two missing fields give "A: required, B:
                // required".
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)));
                // Bad input and business-layer failures both use status 400 and differ only in the
                // title text, "Input Invalid" versus "API Execution Failed".
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                // A new AccountsBusiness instance is created on every request, so nothing held by
                // that object carries over between calls.
                AccountsBusiness busCalls = new AccountsBusiness();
                var response = busCalls.SaveNewUserRole(businessRole);
                return Ok(response);

            }
            catch (Exception ex)
            {
                // The exception's message goes back to the caller as the detail, and nothing is
                // logged here, unlike in GetVerificationJV.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("UpdatePassword")]
        [HttpPut()]
        public async Task<IHttpActionResult> UpdatePassword(Users usr)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                AccountsBusiness busCalls = new AccountsBusiness();
                // Whatever UpdatePassword returns is sent back unchanged with 200; this action
                // does not inspect whether the update succeeded.
                var response = busCalls.UpdatePassword(usr);
                return Ok(response);

            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }
        [Route("Savejournal")]
        [HttpPost()]
        public async Task<IHttpActionResult> Savejournal(JournalVoucherCreation journal)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness busCalls = new AccountsBusiness();
                // The journal voucher is saved through the same per-request business object
                // pattern as the two actions above.
                var response = busCalls.Savejournal(journal);
                return Ok(response);

            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }
        [Route("GetVerificationJV")]
        [HttpGet]
        public async Task<IHttpActionResult> GetVerificationJV(string Roleid)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                // Roleid is passed through as a string without any check here, so an empty or
                // missing value reaches the business layer as it is.
                var response = _accountsBusiness.GetVerificationJV(Roleid);
                return Ok(response);

            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // Records the exception under the controller name plus "GetVerificationJV", then
                // returns the same 400 failure the other actions build.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetVerificationJV");
                return new BadCustomActionResult(_result);
            }
        }
    }
}
