/*
 * Exposes seven POST endpoints on the accounts controller that record payments, loans, cash
 * transfers and withdrawals. Every action follows the same order. It checks the model-binding
 * state, creates a fresh AccountsBusiness, passes the bound object to one save method, and returns
 * that method's result with 200 OK. Validation failures and any exception are both written into
 * the controller's _result field through _customResult and returned as a BadCustomActionResult
 * with status 400.
 */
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
        /// Accepts an AdvancePayment body and saves it through
        /// AccountsBusiness.SaveClientAdvancePayment, returning whatever that call produces.
        /// </summary>
        [Route("SaveClientAdvancePayment")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveClientAdvancePayment(AdvancePayment advPay)
        {
            // Validation runs before any business object is created, so a model with binding or
            // attribute errors never reaches AccountsBusiness.
            if (!ModelState.IsValid)
            {
                // Flattens every error of every model-state entry into "key: message" pairs joined
                // by ", ". A blank ErrorMessage falls back to the exception's message. For
                // example, key "x" with message "m" and key "y" with message "n" gives "x: m, y:
                // n".
                string errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                // The joined text becomes the detail of a failure result titled "Input Invalid"
                // with code 400.
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                // A new AccountsBusiness is created on each call, so no business instance is
                // shared between requests or actions.
                var accountsBusiness = new AccountsBusiness();
                var saveClientPay = accountsBusiness.SaveClientAdvancePayment(advPay);
                // Ok serializes the business result as-is; this action does not inspect or reshape
                // it.
                return Ok(saveClientPay);
            }
            catch (Exception e)
            {
                // Any exception, whatever its type, is reported as code 400 with only its Message,
                // under the title "API Execution Failed".
                _result = _customResult.GetFailureResult("API Execution Failed", 400, e.Message);
                return new BadCustomActionResult(_result);

            }
        }

        /// <summary>
        /// Takes a GeneralPayment and saves it through AccountsBusiness.SaveGeneralPayment, using
        /// the same validate-then-delegate steps as the advance payment action.
        /// </summary>
        [Route("SaveGeneralPayment")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveGeneralPayment(GeneralPayment generalPay)
        {
            if (!ModelState.IsValid)
            {
                string errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                var accountsBusiness = new AccountsBusiness();
                var saveGeneralPay = accountsBusiness.SaveGeneralPayment(generalPay);
                return Ok(saveGeneralPay);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, e.Message);
                return new BadCustomActionResult(_result);

            }
        }



        /// <summary>
        /// Takes an UnSecuredLoan and hands it to AccountsBusiness.SaveNewUnsecuredLoan. Its result
        /// is returned unchanged on success.
        /// </summary>
        [Route("SaveNewUnsecuredLoan")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveNewUnsecuredLoan(UnSecuredLoan newUnsLoan)
        {
            if (!ModelState.IsValid)
            {
                string errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                var accountsBusiness = new AccountsBusiness();
                var savenewLoan = accountsBusiness.SaveNewUnsecuredLoan(newUnsLoan);
                return Ok(savenewLoan);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, e.Message);
                return new BadCustomActionResult(_result);

            }
        }

        /// <summary>
        /// The route segment "SaveGeneralCashPayment" differs from the method name
        /// SaveGeneralCashPaymentDetails. Clients call the route, so renaming the method does not
        /// change the URL, but editing the Route attribute does.
        /// </summary>
        [Route("SaveGeneralCashPayment")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveGeneralCashPaymentDetails(GeneralPayablebyCash newgeneralcashdetails)
        {
            if (!ModelState.IsValid)
            {
                string errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                var accountsBusiness = new AccountsBusiness();
                // Passes the GeneralPayablebyCash body to Savegeneralcashpayments. The result is
                // held in savenewLoan and returned with Ok.
                var savenewLoan = accountsBusiness.Savegeneralcashpayments(newgeneralcashdetails);
                return Ok(savenewLoan);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, e.Message);
                return new BadCustomActionResult(_result);

            }
        }

        /// <summary>
        /// Binds the same GeneralPayablebyCash type as SaveGeneralCashPayment but calls
        /// SaveUpdategeneralcashpayments instead. The route a client posts to is the only thing
        /// that selects between the two business methods.
        /// </summary>
        [Route("SaveUpdateGeneralCashPayment")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveUpdateGeneralCashPayment(GeneralPayablebyCash newgeneralcashdetails)
        {
            if (!ModelState.IsValid)
            {
                string errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                var accountsBusiness = new AccountsBusiness();
                var savenewLoan = accountsBusiness.SaveUpdategeneralcashpayments(newgeneralcashdetails);
                return Ok(savenewLoan);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, e.Message);
                return new BadCustomActionResult(_result);

            }
        }

        /// <summary>
        /// Route "Savecccashtransfer" maps to SavecccashtransferDetails. It binds a CCCashTransfer
        /// and delegates to AccountsBusiness.Savecccashtransfer.
        /// </summary>
        [Route("Savecccashtransfer")]
        [HttpPost]
        public async Task<IHttpActionResult> SavecccashtransferDetails(CCCashTransfer newcccashtransferdetails)
        {
            if (!ModelState.IsValid)
            {
                string errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                var accountsBusiness = new AccountsBusiness();
                var savenewLoan = accountsBusiness.Savecccashtransfer(newcccashtransferdetails);
                return Ok(savenewLoan);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, e.Message);
                return new BadCustomActionResult(_result);

            }
        }

        /// <summary>
        /// Route "SaveWithdrawl" maps to SavebankwithdrawDetails. It binds a Withdrawal and saves
        /// it through Savebankwithdrawl; the spelling in the route must match what clients send.
        /// </summary>
        [Route("SaveWithdrawl")]
        [HttpPost]
        public async Task<IHttpActionResult> SavebankwithdrawDetails(Withdrawal newbankwithdrawldetails)
        {
            if (!ModelState.IsValid)
            {
                string errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                var accountsBusiness = new AccountsBusiness();
                var saveBankwithdrawal = accountsBusiness.Savebankwithdrawl(newbankwithdrawldetails);
                return Ok(saveBankwithdrawal);
            }
            catch (Exception e)
            {
                // As in every action here, a failure inside the business call becomes a 400
                // response rather than an unhandled error.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, e.Message);
                return new BadCustomActionResult(_result);

            }
        }
    }
}
