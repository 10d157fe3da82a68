/*
 * Exposes HTTP endpoints that save bank and credit-card deposits and create or update master
 * groups, sub groups and child groups. Each write endpoint follows the same path: it checks model
 * binding, passes the bound object to an AccountsBusiness method, and returns that method's result
 * with Ok. Both failure paths write a failure result into the shared _result field from
 * _customResult with status 400 and wrap it in a BadCustomActionResult. The one read endpoint
 * calls the shared _accountsBusiness field directly, with no validation or exception handling.
 */
using EltaLin.BusinessLayer;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.Helper;
using TalvaroTestApplication.Utilities;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Http;

namespace EltaLin.Controllers
{
    public partial class AccountsController : ApiController
    {

        /// <summary>
        /// Accepts a Deposit body and saves it through Saveccbanktranferdetails; the other write
        /// actions in this file repeat this validate, call, respond pattern.
        /// </summary>
        [Route("Saveccbankdeposit")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveccbankdepositDetails(Deposit newccbankdepositdetails)
        {

            // Binding and validation errors are checked before any business call, so a body that
            // fails binding never reaches AccountsBusiness.
            if (!ModelState.IsValid)
            {
                // Flattens every error of every key into one string as "key: message". For
                // example, keys Amount (error "Required") and Date (no message, conversion
                // exception "Invalid date") give "Amount: Required, Date: Invalid date".
                var modelErrorList = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                // Invalid input and business exceptions both give status 400, so callers tell them
                // apart only by the "Input Invalid" or "API Execution Failed" text.
                _result = _customResult.GetFailureResult("Input Invalid", 400, modelErrorList);
                return new BadCustomActionResult(_result);
            }
            try
            {
                // A new AccountsBusiness is created on every call here rather than reusing the
                // _accountsBusiness field.
                AccountsBusiness accountsBusiness = new AccountsBusiness();
                var formresult = accountsBusiness.Saveccbanktranferdetails(newccbankdepositdetails);
                return Ok(formresult);
            }
            catch (Exception e)
            {
                // Any exception is reduced to its Message; the exception type and stack trace are
                // not put into the response.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, e.Message);
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// Accepts a BankTransfer body rather than a Deposit and saves it through Savebanktransfer,
        /// with the same validation and error responses.
        /// </summary>
        [Route("SaveBankDeposit")]
        [HttpPost]
        public async Task<IHttpActionResult> SavebankdepositDetails(BankTransfer newbankdepositdetails)
        {

            if (!ModelState.IsValid)
            {
                var modelErrorList = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, modelErrorList);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness accountsBusiness = new AccountsBusiness();
                var formresult = accountsBusiness.Savebanktransfer(newbankdepositdetails);
                return Ok(formresult);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, e.Message);
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// Accepts a MasterGroup over POST and passes it to SaveUpdateMasterGroup, whose result is
        /// returned unchanged with Ok.
        /// </summary>
        [Route("SaveUpdateMasterGroup")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveUpdateMasterGroup(MasterGroup masterGroup)
        {

            if (!ModelState.IsValid)
            {
                var modelErrorList = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, modelErrorList);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness accountsBusiness = new AccountsBusiness();
                var result = accountsBusiness.SaveUpdateMasterGroup(masterGroup);
                return Ok(result);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, e.Message);
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// Same as SaveUpdateMasterGroup but mapped to PUT and calling UpdateMasterGroup on the
        /// business layer.
        /// </summary>
        [Route("UpdateMasterGroup")]
        [HttpPut]
        public async Task<IHttpActionResult> UpdateMasterGroup(MasterGroup masterGroup)
        {

            if (!ModelState.IsValid)
            {
                var modelErrorList = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, modelErrorList);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness accountsBusiness = new AccountsBusiness();
                var result = accountsBusiness.UpdateMasterGroup(masterGroup);
                return Ok(result);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, e.Message);
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// Accepts a SubGroup over POST and saves it through SaveSubGroup.
        /// </summary>
        [Route("SaveSubGroup")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveSubGroup(SubGroup subGroup)
        {

            if (!ModelState.IsValid)
            {
                var modelErrorList = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, modelErrorList);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness accountsBusiness = new AccountsBusiness();
                var result = accountsBusiness.SaveSubGroup(subGroup);
                return Ok(result);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, e.Message);
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// PUT counterpart of SaveSubGroup; the SubGroup is passed to UpdateSubGroup.
        /// </summary>
        [Route("UpdateSubGroup")]
        [HttpPut]
        public async Task<IHttpActionResult> UpdateSubGroup(SubGroup subGroup)
        {

            if (!ModelState.IsValid)
            {
                var modelErrorList = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, modelErrorList);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness accountsBusiness = new AccountsBusiness();
                var result = accountsBusiness.UpdateSubGroup(subGroup);
                return Ok(result);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, e.Message);
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// Returns the sub groups offered when building a child group. It takes no input, so there
        /// is no model check, and it uses the shared _accountsBusiness field.
        /// </summary>
        [Route("BindSubGroupsForChildGroup")]
        [HttpGet]
        public async Task<IHttpActionResult> BindSubGroupsForChildGroup()
        {
            // No try/catch surrounds this call, so an exception here is not turned into a
            // BadCustomActionResult and goes to Web API's own error handling.
            var lstBindSubGroupsForChildGroup = _accountsBusiness.GetSubGroupsForChildGroup();
            return Ok(lstBindSubGroupsForChildGroup);
        }
       
        /// <summary>
        /// Child groups are posted as a SubGroup body and saved through SaveChildGroup, so they
        /// share the SubGroup type with the sub group endpoints.
        /// </summary>
        [Route("SaveChildGroup")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveChildGroup(SubGroup subGroup)
        {

            if (!ModelState.IsValid)
            {
                var modelErrorList = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, modelErrorList);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness accountsBusiness = new AccountsBusiness();
                // The business result is returned with Ok as is; this action does not inspect it
                // to signal a failure.
                var result = accountsBusiness.SaveChildGroup(subGroup);
                return Ok(result);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, e.Message);
                return new BadCustomActionResult(_result);
            }
        }
    }
}
