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
        [Route("GetAdvPayPOCC")]
        [HttpGet]
        public async Task<IHttpActionResult> GetAdvPayPOCC(string SubClientCode)
        {
            try
            {
                AccountsBusiness account = new AccountsBusiness();
                var usernamelist = account.GetAdvPayPOCC(SubClientCode);
                return Ok(usernamelist);

            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult(e.Message, 400, e.Message);
                return Json(new NewtonSoftForAPI().SerializeJSObject(_result));
            }
        }

        [Route("GetAdvPayPO")]
        [HttpGet]
        public async Task<IHttpActionResult> GetAdvPayPO(string ClientCode,string SubClientCode,string CCcode)
        {
            try
            {
                AccountsBusiness account = new AccountsBusiness();
                var usernamelist = account.GetAdvPayPO(ClientCode, SubClientCode, CCcode);
                return Ok(usernamelist);

            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult(e.Message, 400, e.Message);
                return Json(new NewtonSoftForAPI().SerializeJSObject(_result));
            }
        }


        [Route("SaveClientAdvancePayment")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveClientAdvancePayment(AdvancePayment advPay)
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
                var saveClientPay = accountsBusiness.SaveClientAdvancePayment(advPay);
                return Ok(saveClientPay);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, e.Message);
                return new BadCustomActionResult(_result);

            }
        }


        [Route("GetDCAByCC")]
        [HttpGet]
        public async Task<IHttpActionResult> GetDCAByCC(string CCCode)
        {
            try
            {
                AccountsBusiness account = new AccountsBusiness();
                var usernamelist = account.GetDCAByCC(CCCode);
                return Ok(usernamelist);

            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult(e.Message, 400, e.Message);
                return Json(new NewtonSoftForAPI().SerializeJSObject(_result));
            }
        }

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


        [Route("GetUnsecuredLoanNumbers")]
        [HttpGet]
        public async Task<IHttpActionResult> GetUnsecuredLoanNumbers()
        {
            try
            {
                AccountsBusiness account = new AccountsBusiness();
                var usernamelist = account.GetUnsecuredLoanNumbers();
                return Ok(usernamelist);

            }
            catch (Exception e)
            {
                return BadRequest(e.Message);
            }
        }

        [Route("GetUnsecuredLoanDetails")]
        [HttpGet]
        public async Task<IHttpActionResult> GetUnsecuredLoanDetails(int Loanid)
        {
            try
            {
                AccountsBusiness account = new AccountsBusiness();
                var usernamelist = account.GetUnsecuredLoanDetails(Loanid);
                return Ok(usernamelist);

            }
            catch (Exception e)
            {
                return BadRequest(e.Message);
            }
        }


        [Route("GetLoanReturnDate")]
        [HttpGet]
        public async Task<IHttpActionResult> GetLoanReturnDate(string LoanNumber)
        {
            try
            {
                AccountsBusiness account = new AccountsBusiness();
                var usernamelist = account.GetLoanReturnDate(LoanNumber);
                return Ok(usernamelist);

            }
            catch (Exception e)
            {
                return BadRequest(e.Message);
            }
        }
        [Route("GetLoanReturnAmount")]
        [HttpGet]
        public async Task<IHttpActionResult> GetLoanReturnAmount(string Loanno)
        {
            try
            {
                AccountsBusiness account = new AccountsBusiness();
                var usernamelist = account.GetLoanReturnAmount(Loanno);
                return Ok(usernamelist);

            }
            catch (Exception e)
            {
                return BadRequest(e.Message);
            }
        }


        [Route("GetUnsLoanDedDCA")]
        [HttpGet]
        public async Task<IHttpActionResult> GetUnsLoanDedDCA(string loandate)
        {
            try
            {
                AccountsBusiness account = new AccountsBusiness();
                var usernamelist = account.GetUnsLoanDedDCA(loandate);
                return Ok(usernamelist);

            }
            catch (Exception e)
            {
                return BadRequest(e.Message);
            }
        }

        [Route("GetCashCostCenter")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCashCostCenter()
        {
            try
            {
                AccountsBusiness account = new AccountsBusiness();
                var usernamelist = account.GetCashCostCenter();
                return Ok(usernamelist);

            }
            catch (Exception e)
            {
                return BadRequest(e.Message);
            }
        }
        [Route("GetCashCCCode")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCashCCCode(string id, string Type)
        {
            try
            {
                AccountsBusiness account = new AccountsBusiness();
                var usernamelist = account.GetCashCCCode(id,Type);
                return Ok(usernamelist);

            }
            catch (Exception e)
            {
                return BadRequest(e.Message);
            }
        }
        [Route("GetCashDCACode")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCashDCACode(string id)
        {
            try
            {
                AccountsBusiness account = new AccountsBusiness();
                var usernamelist = account.GetCashDCACode(id);
                return Ok(usernamelist);

            }
            catch (Exception e)
            {
                return BadRequest(e.Message);
            }
        }
        [Route("GetCCCash")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCCCash(string id)
        {
            try
            {
                AccountsBusiness account = new AccountsBusiness();
                var usernamelist = account.GetCCCash(id);
                return Ok(usernamelist);

            }
            catch (Exception e)
            {
                return BadRequest(e.Message);
            }
        }
        [Route("GetCashSDCACode")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCashSDCACode(string id)
        {
            try
            {
                AccountsBusiness account = new AccountsBusiness();
                var usernamelist = account.GetCashSDCACode(id);
                return Ok(usernamelist);

            }
            catch (Exception e)
            {
                return BadRequest(e.Message);
            }
        }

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
                var savenewLoan = accountsBusiness.Savegeneralcashpayments(newgeneralcashdetails);
                return Ok(savenewLoan);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, e.Message);
                return new BadCustomActionResult(_result);

            }
        }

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

        [Route("GetTransferCostCenter")]
        [HttpGet]
        public async Task<IHttpActionResult> CashTransferCostCenter(string CCode)
        {
            try
            {
                AccountsBusiness account = new AccountsBusiness();
                var result = account.CashTransferCostCenter(CCode);
                return Ok(result);

            }
            catch (Exception e)
            {
                return BadRequest(e.Message);
            }
        }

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
                _result = _customResult.GetFailureResult("API Execution Failed", 400, e.Message);
                return new BadCustomActionResult(_result);

            }
        }

        [Route("GetBankDepositCostCenter")]
        [HttpGet]
        public async Task<IHttpActionResult> BankDepositCostCenter()
        {
            try
            {
                AccountsBusiness account = new AccountsBusiness();
                var usernamelist = account.BankDepositCostCenter();
                return Ok(usernamelist);

            }
            catch (Exception e)
            {
                return BadRequest(e.Message);
            }
        }
        [Route("GetCCAmounts")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCCAmounts(string CC)
        {
            try
            {
                AccountsBusiness account = new AccountsBusiness();
                var result = account.GetCCAmounts(CC);
                return Ok(result);

            }
            catch (Exception e)
            {
                return BadRequest(e.Message);
            }
        }
    }
}
