namespace EltaLin.Controllers
{
    using TalvaroTestApplication.Utilities;
    using EltaLin.BusinessLayer.DomainEntities;
    using EltaLin.Helper;
    using System.Threading.Tasks;
    using System.Web.Http;
    using System.Web.Http.Description;

    /// <summary>
    /// accounts controller class
    /// </summary>
    public partial class AccountsController : ApiController
    {
        
        /// <summary>
        /// this method gets the cash cost center
        /// </summary>
        /// <returns>returns the cost center</returns>
        [Route("GetCashCostCenter")]
        [ResponseType(typeof(ResponseResult<System.Collections.Generic.List<EltaLin.BusinessLayer.DomainEntities.CashpaymentCostCenter>>))]
        public async Task<IHttpActionResult> GetCashCostCenter()
        {
            // Every action in this file follows the same pattern. The business result is returned
            // with status 200. Any exception becomes a 400 failure result carrying exp.Message and
            // is logged under _controller plus a label. There is no await, so the work runs
            // synchronously and the returned Task has already completed.
            try
            {
                // Whatever the business layer returns, including null or an empty list, is sent
                // back as a 200 response.
                return Ok(this._accountsBusiness.GetCashCostCenter());
            }
            catch (System.Exception exp)
            {
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, exp.Message);
                this._logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, exp, "0", _controller + "GetCashCostCenter");
                return new BadCustomActionResult(this._result);
            }
        }

        /// <summary>
        /// this method gets the cost center details based on id
        /// </summary>
        /// <param name="id">id of the cost center</param>
        /// <param name="Type">type of the center</param>
        /// <returns>returns the cost center details</returns>
        [Route("GetCashCCCode")]
        [ResponseType(typeof(ResponseResult<System.Collections.Generic.List<EltaLin.BusinessLayer.DomainEntities.CashpaymentCostCenter>>))]
        public async Task<IHttpActionResult> GetCashCostCenternew(string id, string Type)
        {
            try
            {
                // id and Type are bound from the query string and passed on unchecked. Either is
                // null when omitted.
                return Ok(this._accountsBusiness.GetCashCostCenternew(id, Type));
            }
            catch (System.Exception exp)
            {
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, exp.Message);
                // The log label is the route name "GetCashCCCode", not the method name.
                this._logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, exp, "0", _controller + "GetCashCCCode");
                return new BadCustomActionResult(this._result);
            }
        }

        /// <summary>
        /// this method gets the cash detail head
        /// </summary>
        /// <param name="id">id of the DCA</param>
        /// <returns>returns the account heads</returns>
        [Route("GetCashDCACode")]
        [ResponseType(typeof(ResponseResult<System.Collections.Generic.List<EltaLin.BusinessLayer.DomainEntities.CashpaymentAccountHead>>))]
        public async Task<IHttpActionResult> GetCashDetailhead(string id)
        {
            try
            {
                // The id string is passed through as received, with no trimming or format check.
                return Ok(this._accountsBusiness.GetCashDetailhead(id));
            }
            catch (System.Exception exp)
            {
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, exp.Message);
                // The log label is the route name "GetCashDCACode".
                this._logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, exp, "0", _controller + "GetCashDCACode");
                return new BadCustomActionResult(this._result);
            }
        }

        /// <summary>
        /// this method gets the cash control category
        /// </summary>
        /// <param name="id">id of the category</param>
        /// <returns>returns the control heads</returns>
        [Route("GetCCCash")]
        [ResponseType(typeof(ResponseResult<System.Collections.Generic.List<EltaLin.BusinessLayer.DomainEntities.GeneralPayablebyCash>>))]
        public async Task<IHttpActionResult> GetCCCash(string id)
        {
            try
            {
                // Unlike its neighbours this call omits "this.", but it reaches the same
                // _accountsBusiness field.
                return Ok(_accountsBusiness.GetCCCash(id));
            }
            catch (System.Exception exp)
            {
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, exp.Message);
                this._logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, exp, "0", _controller + "GetCCCash");
                return new BadCustomActionResult(this._result);
            }
        }

        /// <summary>
        /// this method gets the cash sub DCA code
        /// </summary>
        /// <param name="id">id of the DCA</param>
        /// <returns>returns the sub DCA</returns>
        [Route("GetCashSDCACode")]
        [ResponseType(typeof(ResponseResult<System.Collections.Generic.List<EltaLin.BusinessLayer.DomainEntities.CashpaymentSubAccountHead>>))]
        public async Task<IHttpActionResult> GetCashSubDetailhead(string id)
        {
            try
            {
                // The id string goes to the business layer unchanged.
                return Ok(this._accountsBusiness.GetCashSubDetailhead(id));
            }
            catch (System.Exception exp)
            {
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, exp.Message);
                // The log label is the route name "GetCashSDCACode".
                this._logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, exp, "0", _controller + "GetCashSDCACode");
                return new BadCustomActionResult(this._result);
            }
        }

        /// <summary>
        /// this method gets the cost center
        /// </summary>
        /// <param name="CCode">cost center code</param>
        /// <returns>returns the cost center detials</returns>
        [Route("GetTransferCostCenter")]
        [ResponseType(typeof(ResponseResult<System.Collections.Generic.List<EltaLin.BusinessLayer.DomainEntities.CashTransferCostCenter>>))]
        public async Task<IHttpActionResult> GettransferCostCenter(string CCode)
        {
            try
            {
                // CCode is bound from the query string and may be null.
                return Ok(_accountsBusiness.GettransferCostCenter(CCode));
            }
            catch (System.Exception exp)
            {
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, exp.Message);
                // Logged as "CashTransferCostCenter", which matches neither the route nor the
                // method name. Log searches need this exact label.
                this._logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, exp, "0", _controller + "CashTransferCostCenter");
                return new BadCustomActionResult(this._result);
            }
        }

        /// <summary>
        /// this method gets the bank deposit cost center
        /// </summary>
        /// <returns>returns the cost center</returns>
        [Route("GetBankDepositCostCenter")]
        [ResponseType(typeof(ResponseResult<System.Collections.Generic.List<EltaLin.BusinessLayer.DomainEntities.BankDepositCostCenter>>))]
        public async Task<IHttpActionResult> GetBankdepositCostCenter()
        {
            try
            {
                // Takes no input, so the result depends only on the business layer's own state.
                return Ok(_accountsBusiness.GetBankdepositCostCenter());
            }
            catch (System.Exception exp)
            {
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, exp.Message);
                // Logged as "BankDepositCostCenter", without the "Get" prefix used by the route.
                this._logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, exp, "0", _controller + "BankDepositCostCenter");
                return new BadCustomActionResult(this._result);
            }
        }

        /// <summary>
        /// this method gets the cc value based on code
        /// </summary>
        /// <param name="CC">cost center code</param>
        /// <returns>returns the cc amount</returns>
        [Route("GetCCAmounts")]
        [ResponseType(typeof(ResponseResult<System.Collections.Generic.List<EltaLin.BusinessLayer.DomainEntities.BankDepositCostCenterAmount>>))]
        public async Task<IHttpActionResult> GetCCAmounts(string CC)
        {
            try
            {
                // CC stays a string, so codes with leading zeros or letters pass through
                // unchanged.
                return Ok(_accountsBusiness.GetCCAmounts(CC));
            }
            catch (System.Exception exp)
            {
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, exp.Message);
                this._logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, exp, "0", _controller + "GetCCAmounts");
                return new BadCustomActionResult(this._result);
            }
        }

        /// <summary>
        /// this method gets the cc value based on code
        /// </summary>
        /// <param name="CC">cost center code</param>
        /// <param name="BankTranId">bank transaction id</param>
        /// <returns>returns the cc amount</returns>
        [Route("GetCCAmountsNew")]
        [ResponseType(typeof(ResponseResult<System.Collections.Generic.List<EltaLin.BusinessLayer.DomainEntities.BankDepositCostCenterAmount>>))]
        public async Task<IHttpActionResult> GetCCAmountsNew(string CC,string BankTranId)
        {
            try
            {
                // Arguments are positional and must stay in the business method's order: CC first,
                // then BankTranId. BankTranId is not parsed here.
                return Ok(_accountsBusiness.GetCCAmountsNew(CC,BankTranId));
            }
            catch (System.Exception exp)
            {
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, exp.Message);
                this._logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, exp, "0", _controller + "GetCCAmountsNew");
                return new BadCustomActionResult(this._result);
            }
        }

        /// <summary>
        /// this method gets the bank details for deposit
        /// </summary>
        /// <returns>returns the bank details</returns>
        [Route("GetBankDetailsfordeposit")]
        [ResponseType(typeof(ResponseResult<System.Collections.Generic.List<EltaLin.BusinessLayer.DomainEntities.BankDetails>>))]
        public async Task<IHttpActionResult> GetBankDetailsfordeposit()
        {
            try
            {
                // Takes no input, so the only failure path is an exception from the business
                // layer.
                return Ok(_accountsBusiness.GetBankDetailsfordeposit());
            }
            catch (System.Exception exp)
            {
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, exp.Message);
                this._logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, exp, "0", _controller + "GetBankDetailsfordeposit");
                return new BadCustomActionResult(this._result);
            }
        }

        /// <summary>
        /// this method gets the cash cost center details
        /// </summary>
        /// <returns>returns the cost center based on details</returns>
        [Route("GetCashBookPaidAgainstCC")]
        [ResponseType(typeof(ResponseResult<System.Collections.Generic.List<EltaLin.BusinessLayer.DomainEntities.CostCenter>>))]
        public async Task<IHttpActionResult> GetCashBookPaidAgainstCC()
        {
            try
            {
                // Takes no input, so the only failure path is an exception from the business
                // layer.
                return Ok(_accountsBusiness.GetCashBookPaidAgainstCC());
            }
            catch (System.Exception exp)
            {
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, exp.Message);
                this._logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, exp, "0", _controller + "GetCashBookPaidAgainstCC");
                return new BadCustomActionResult(this._result);
            }
        }

        /// <summary>
        /// this method gets the cash book paid based on cost center code
        /// </summary>
        /// <param name="CCCode">cost center code</param>
        /// <returns>returns the cost center details</returns>
        [Route("GetCashBookPaidToCC")]
        [ResponseType(typeof(ResponseResult<System.Collections.Generic.List<EltaLin.BusinessLayer.DomainEntities.CostCenter>>))]
        public async Task<IHttpActionResult> GetCashBookPaidToCC(string CCCode)
        {
            try
            {
                // CCCode is passed as received and may be null when omitted.
                return Ok(_accountsBusiness.GetCashBookPaidToCC(CCCode));
            }
            catch (System.Exception exp)
            {
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, exp.Message);
                this._logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, exp, "0", _controller + "GetCashBookPaidToCC");
                return new BadCustomActionResult(this._result);
            }
        }

        /// <summary>
        /// this method gets the cash book dca based on the cost center
        /// </summary>
        /// <param name="CCCode">cost center code</param>
        /// <param name="PaidAgainstCC">paid against cost centers</param>
        /// <returns>returns the dca details</returns>
        [Route("GetCashBookDCA")]
        [ResponseType(typeof(ResponseResult<System.Collections.Generic.List<EltaLin.BusinessLayer.DomainEntities.DCA>>))]
        public async Task<IHttpActionResult> GetCashBookDCA(string CCCode, string PaidAgainstCC)
        {
            try
            {
                // The two codes are positional, CCCode then PaidAgainstCC. Swapping them here
                // silently changes which cost center is which.
                return Ok(_accountsBusiness.GetCashBookDCA(CCCode, PaidAgainstCC));
            }
            catch (System.Exception exp)
            {
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, exp.Message);
                this._logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, exp, "0", _controller + "GetCashBookDCA");
                return new BadCustomActionResult(this._result);
            }
        }

        /// <summary>
        /// this method gets the loan return amount
        /// </summary>
        /// <param name="Loanno">loan no</param>
        /// <returns>returns the loan rerurn amount</returns>
        [Route("GetLoanReturnAmount")]
        [ResponseType(typeof(ResponseResult<decimal>))]
        public async Task<IHttpActionResult> GetLoanReturnAmount(string Loanno)
        {
            try
            {
                // The response body is a single decimal, not a list, as the ResponseType declares.
                return Ok(_accountsBusiness.GetLoanReturnAmount(Loanno));
            }
            catch (System.Exception exp)
            {
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, exp.Message);
                this._logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, exp, "0", _controller + "GetLoanReturnAmount");
                return new BadCustomActionResult(this._result);
            }
        }

        /// <summary>
        /// this method gets the loan details based on the loan date
        /// </summary>
        /// <param name="loandate">loan date</param>
        /// <returns>returns the DCA details</returns>
        [Route("GetUnsLoanDedDCA")]
        [ResponseType(typeof(ResponseResult<System.Collections.Generic.List<EltaLin.BusinessLayer.DomainEntities.DCA>>))]
        public async Task<IHttpActionResult> GetUnsLoanDedDCA(string loandate)
        {
            try
            {
                // loandate is forwarded as raw query-string text rather than a DateTime, so its
                // format is not checked here.
                return Ok(_accountsBusiness.GetUnsLoanDedDCA(loandate));
            }
            catch (System.Exception exp)
            {
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, exp.Message);
                this._logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, exp, "0", _controller + "GetUnsLoanDedDCA");
                return new BadCustomActionResult(this._result);
            }
        }
    }
}
