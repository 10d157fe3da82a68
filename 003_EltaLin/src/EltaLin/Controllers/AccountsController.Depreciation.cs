/*
 * Exposes HTTP endpoints for cost-center depreciation and overhead values, company depreciation
 * settings, asset depreciation percentages and general payment invoices. Each endpoint passes its
 * bound request body directly to the AccountsBusiness method of the same name. Every action runs
 * the same sequence: reject an invalid model with a joined error list, or else create a new
 * AccountsBusiness, call it and return its result with 200 OK. Both failure paths store a failure
 * object in the shared _result field through _customResult and wrap it in BadCustomActionResult.
 * The actions are declared async but contain no await, so each one runs synchronously on the
 * request thread.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using EltaLin.BusinessLayer;
using System.Threading.Tasks;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.Helper;

namespace EltaLin.Controllers
{
    public partial class AccountsController : ApiController
    {
        #region  COMPANY COST CENTER POOL
        /// <summary>
        /// Saves cost-center depreciation values from a CCOverheadDepreciation body.
        /// SaveCCOverheadValues takes the same body type, so the two endpoints differ only in which
        /// business method receives it.
        /// </summary>
        [Route("SaveCCDepValues")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveCCDepValues(CCOverheadDepreciation CCOD)
        {            
            // Binding and validation-attribute errors are placed in ModelState before the action
            // runs, so this check stops a malformed body before any business call is made.
            if (!ModelState.IsValid)
            {
                // Flattens every error under every key into "key: text" pairs joined by ", ". When
                // an error has no message, its exception's message is used instead. For example,
                // errors on Amount and Date give "Amount: required, Date: invalid".
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                // HttpStatusCode.BadRequest converts to 400, and that number is stored as the code
                // inside the failure payload.
                _result = _customResult.GetFailureResult("Input Invalid", Convert.ToInt32(HttpStatusCode.BadRequest), message);
                return new BadCustomActionResult(_result);
            }

            try
            {
                // Creating a new business object on each request means no business-layer instance
                // state carries over from one call to the next.
                var bll = new AccountsBusiness();
                var result = bll.SaveCCDepValues(CCOD);                
                return Ok(result);
            }
            catch (Exception e)
            {
                // Any exception from the business call is reported with the same 400 code as
                // invalid input, and the exception's own message is passed back to the caller.
                _result = _customResult.GetFailureResult("API Execution Failed", Convert.ToInt32(HttpStatusCode.BadRequest), e.Message);
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// Follows the same flow and takes the same body type as SaveCCDepValues, but hands the
        /// body to the overhead save.
        /// </summary>
        [Route("SaveCCOverheadValues")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveCCOverheadValues(CCOverheadDepreciation CCOD)
        {
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", Convert.ToInt32(HttpStatusCode.BadRequest), message);
                return new BadCustomActionResult(_result);
            }

            try
            {
                var bll = new AccountsBusiness();
                var result = bll.SaveCCOverheadValues(CCOD);                
                return Ok(result);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", Convert.ToInt32(HttpStatusCode.BadRequest), e.Message);
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// Stores the company-level depreciation configuration from the body. The response content
        /// is whatever SaveCompanyDepreciationConfig returns, passed through unchanged.
        /// </summary>
        [Route("SaveCompanyDepreciationConfig")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveCompanyDepreciationConfig(CompanyDepreciationConfigure Dep)
        {
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", Convert.ToInt32(HttpStatusCode.BadRequest), message);
                return new BadCustomActionResult(_result);
            }

            try
            {
                var bll = new AccountsBusiness();
                var result = bll.SaveCompanyDepreciationConfig(Dep);                
                return Ok(result);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", Convert.ToInt32(HttpStatusCode.BadRequest), e.Message);
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// Saves asset depreciation percentage settings from an AssetDepPercentageConfigure body,
        /// using the same validation and error wrapping as the other actions.
        /// </summary>
        [Route("SaveCCAssetDepDetails")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveCCAssetDepDetails(AssetDepPercentageConfigure newcdbdetails)
        {
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", Convert.ToInt32(HttpStatusCode.BadRequest), message);
                return new BadCustomActionResult(_result);
            }

            try
            {
                var bll = new AccountsBusiness();
                var result = bll.SaveCCAssetDepDetails(newcdbdetails);                
                return Ok(result);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", Convert.ToInt32(HttpStatusCode.BadRequest), e.Message);
                return new BadCustomActionResult(_result);
            }
        }
        #endregion

        #region GENERAL PAYMENT INVOICE
        /// <summary>
        /// The controller does no branching here, so whether a given invoice is inserted or updated
        /// is decided entirely inside InsertUpdateGenPayInvoice.
        /// </summary>
        [Route("InsertUpdateGenPayInvoice")]
        [HttpPost]
        public async Task<IHttpActionResult> InsertUpdateGenPayInvoice(GeneralPaymentInvoice gpInv)
        {
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", Convert.ToInt32(HttpStatusCode.BadRequest), message);
                return new BadCustomActionResult(_result);
            }

            try
            {
                var bll = new AccountsBusiness();
                var result = bll.InsertUpdateGenPayInvoice(gpInv);
                return Ok(result);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", Convert.ToInt32(HttpStatusCode.BadRequest), e.Message);
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// Approval is exposed as PUT but takes the whole GeneralPaymentInvoice body, so it goes
        /// through the same model validation as insert and update.
        /// </summary>
        [Route("ApproveGenPayInvoice")]
        [HttpPut]
        public async Task<IHttpActionResult> ApproveGenPayInvoice(GeneralPaymentInvoice gpInv)
        {
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", Convert.ToInt32(HttpStatusCode.BadRequest), message);
                return new BadCustomActionResult(_result);
            }

            try
            {
                var bll = new AccountsBusiness();
                var result = bll.ApproveGenPayInvoice(gpInv);                
                return Ok(result);
            }
            catch (Exception e)
            {
                // A failed approval returns the same 400 failure shape as invalid input, so
                // callers can tell the two apart only by the "API Execution Failed" title.
                _result = _customResult.GetFailureResult("API Execution Failed", Convert.ToInt32(HttpStatusCode.BadRequest), e.Message);
                return new BadCustomActionResult(_result);
            }
        }
        #endregion


        #region GENERAL PAYMENT INVOICE
        #endregion
    }
}
