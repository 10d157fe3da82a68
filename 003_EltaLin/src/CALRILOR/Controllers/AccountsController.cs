using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;
using TalvaroTestApplication.Utilities;
using EltaLin.Helper;
using EltaLin.Models;
using ActionFilters = EltaLin.Helper.ActionFilters;
using EltaLin.BusinessLayer.BusinessServices;
using EltaLin.BusinessLayer.DomainEntities;
using Swashbuckle.Swagger.Annotations;
using System.Web.Http.Description;

namespace EltaLin.Controllers
{
    /// <summary>
    /// This class will be used for all the end points related to Accounts
    /// </summary>
    public partial class AccountsController : ApiController
    {
        #region GET Section

        #region IT CODE
        /// <summary>
        /// GetApprovalItCodeDetails
        /// </summary>
        /// <returns>IHttpActionResult<AccountsUsers></returns>
        [ResponseType(typeof(ITCode))]
        [ApiExplorerSettings(IgnoreApi = true)]
        [SwaggerOperation("GetApprovalItCodeDetailsbyId")]
        [HttpGet, Route("api/Accounts/GetApprovalItCodeDetailsbyId/{id}")]
        public async Task<IHttpActionResult> GetApprovalItCodeDetailsbyId(int id)
        {
            try
            {

                ResponseResult<ITCode> accounts = _accountsBusiness.GetApprovalItCodeDetailsbyId(id);
                return Ok(accounts);
            }
            catch (Exception exn)
            {
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, exn.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exn, "0", _controller + "GetApprovalItCodeDetailsbyId");
                return new BadCustomActionResult(this._result);
            }
        }

        #endregion

        #region CC BUDGET

        #region Verification of CC Budget

        /// <summary>
        /// GetVerificationCCBudget
        /// </summary>
        /// <returns>IHttpActionResult<AccountsUsers></returns>
        [ResponseType(typeof(AssignCCBudget))]
        [ApiExplorerSettings(IgnoreApi = true)]
        [SwaggerOperation("GetVerificationCCBudget")]
        [HttpGet, Route("api/Accounts/GetVerificationCCBudget")]
        public async Task<IHttpActionResult> GetVerificationCCBudget(string Roleid, string UID)
        {
            try
            {

                ResponseResult<List<AssignCCBudget>> accounts = _accountsBusiness.GetVerificationCCBudget(Roleid, UID);
                return Ok(accounts);
            }
            catch (Exception exn)
            {
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, exn.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exn, "0", _controller + "GetVerificationCCBudget");
                return new BadCustomActionResult(this._result);
            }
        }

        /// <summary>
        /// GetCCBudgetbyId
        /// </summary>
        /// <returns>IHttpActionResult<AccountsUsers></returns>
        [ResponseType(typeof(AssignCCBudget))]
        [ApiExplorerSettings(IgnoreApi = true)]
        [SwaggerOperation("GetCCBudgetbyId")]
        [HttpGet, Route("api/Accounts/GetCCBudgetbyId/{BudgetId}")]

        public async Task<IHttpActionResult> GetCCBudgetbyId(int BudgetId)
        {
            try
            {

                ResponseResult<AssignCCBudget> accounts = _accountsBusiness.GetCCBudgetbyId(BudgetId);
                return Ok(accounts);
            }
            catch (Exception exn)
            {
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, exn.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exn, "0", _controller + "GetCCBudgetbyId");
                return new BadCustomActionResult(this._result);
            }
        }

        /// <summary>
        /// GetApprovalCBudgetbyid
        /// </summary>
        /// <returns>IHttpActionResult<AccountsUsers></returns>
        [ResponseType(typeof (CCDetails))]
        [ApiExplorerSettings(IgnoreApi = true)]
        [SwaggerOperation("GetApprovalCBudgetbyid")]
        [HttpGet, Route("api/Accounts/GetApprovalCBudgetbyid/{BudgetId}")]

        public async Task<IHttpActionResult> GetApprovalCBudgetbyid(int BudgetId)
        {
            try
            {

                ResponseResult<List<CCDetails>> accounts = _accountsBusiness.GetApprovalCBudgetbyid(BudgetId);
                return Ok(accounts);
            }
            catch (Exception exn)
            {
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, exn.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exn, "0", _controller + "GetApprovalCBudgetbyid");
                return new BadCustomActionResult(this._result);
            }
        }

        #endregion

        #region Verification of CCAmend Budget
        /// <summary>
        /// GetApprovalCCAmendBudgetCDetails
        /// </summary>
        /// <returns>IHttpActionResult<AccountsUsers></returns>
        [ResponseType(typeof(AmendCCBudget))]
        [ApiExplorerSettings(IgnoreApi = true)]
        [SwaggerOperation("GetApprovalCCAmendBudgetCDetails")]
        [HttpGet, Route("api/Accounts/GetApprovalCCAmendBudgetCDetails")]
  
        public async Task<IHttpActionResult> GetApprovalCCAmendBudgetCDetails(string Roleid,string UID)
        {
            try
            {

                ResponseResult<List<AmendCCBudget>> accounts = _accountsBusiness.GetApprovalCCAmendBudgetCDetails(Roleid, UID);
                return Ok(accounts);
            }
            catch (Exception exn)
            {
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, exn.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exn, "0", _controller + "GetApprovalCCAmendBudgetCDetails");
                return new BadCustomActionResult(this._result);
            }
        }

        /// <summary>
        /// GetApprovalCCAmendBudgetById
        /// </summary>
        /// <returns>IHttpActionResult<AccountsUsers></returns>
        [ResponseType(typeof(AmendCCBudget))]
        [ApiExplorerSettings(IgnoreApi = true)]
        [SwaggerOperation("GetApprovalCCAmendBudgetById")]
        [HttpGet, Route("api/Accounts/GetApprovalCCAmendBudgetById/{AmendId}/{AmendType}")]
 
        public async Task<IHttpActionResult> GetApprovalCCAmendBudgetById(int AmendId,string AmendType)
        {
            try
            {

                ResponseResult<AmendCCBudget> accounts = _accountsBusiness.GetApprovalCCAmendBudgetById(AmendId, AmendType);
                return Ok(accounts);
            }
            catch (Exception exn)
            {
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, exn.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exn, "0", _controller + "GetApprovalCCAmendBudgetById");
                return new BadCustomActionResult(this._result);
            }
        }

        #endregion
        #endregion


        #region DCA BUDGET

        #region Verification of DCABudget
        /// <summary>
        /// GetVerificationDCABudgets
        /// </summary>
        /// <returns>IHttpActionResult<AccountsUsers></returns>
        [ResponseType(typeof(CCDetails))]
        [ApiExplorerSettings(IgnoreApi = true)]
        [SwaggerOperation("GetVerificationDCABudgets")]
        [HttpGet, Route("api/Accounts/GetVerificationDCABudgets")]

        public async Task<IHttpActionResult> GetVerificationDCABudgets(string Roleid,string Uid)
        {
            try
            {

                ResponseResult<List<CCDetails>> accounts = _accountsBusiness.GetVerificationDCABudgets(Roleid,Uid);
                return Ok(accounts);
            }
            catch (Exception exn)
            {
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, exn.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exn, "0", _controller + "GetVerificationDCABudgets");
                return new BadCustomActionResult(this._result);
            }
        }

        /// <summary>
        /// GetVerifyDCABudgetbyId
        /// </summary>
        /// <returns>IHttpActionResult<AccountsUsers></returns>
        [ResponseType(typeof(DCABudgetDetails))]
        [ApiExplorerSettings(IgnoreApi = true)]
        [SwaggerOperation("GetVerifyDCABudgetbyId")]
        [HttpGet, Route("api/Accounts/GetVerifyDCABudgetbyId/{CCCode}/{Year}/{CCType}/{RoleId}")]

        public async Task<IHttpActionResult> GetVerifyDCABudgetbyId(string CCCode, string Year, string CCType, int RoleId)
        {
            try
            {

                ResponseResult<List<DCABudgetDetails>> accounts = _accountsBusiness.GetVerifyDCABudgetbyId(CCCode, Year, CCType, RoleId);
                return Ok(accounts);
            }
            catch (Exception exn)
            {
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, exn.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exn, "0", _controller + "GetVerifyDCABudgetbyId");
                return new BadCustomActionResult(this._result);
            }
        }

        /// <summary>
        /// GetDCABudgetUpdationbyId
        /// </summary>
        /// <returns>IHttpActionResult<AccountsUsers></returns>
        [ResponseType(typeof(AssignDCABudget))]
        [ApiExplorerSettings(IgnoreApi = true)]
        [SwaggerOperation("GetDCABudgetUpdationbyId")]
        [HttpGet, Route("api/Accounts/GetDCABudgetUpdationbyId/{CCCode}/{Year}/{CCType}")]
        public async Task<IHttpActionResult> GetDCABudgetUpdationbyId(string CCCode, string Year, string CCType)
        {
            try
            {

                ResponseResult<AssignDCABudget> accounts = _accountsBusiness.GetDCABudgetUpdationbyId(CCCode, Year, CCType);
                return Ok(accounts);
            }
            catch (Exception exn)
            {
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, exn.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exn, "0", _controller + "GetDCABudgetUpdationbyId");
                return new BadCustomActionResult(this._result);
            }
        }

        #endregion

        #region Verification of DCA Amend Budget
        /// <summary>
        /// GetVerificationDCAAmends
        /// </summary>
        /// <returns>IHttpActionResult<AccountsUsers></returns>
        [ResponseType(typeof(AmendDCABudget))]
        [ApiExplorerSettings(IgnoreApi = true)]
        [SwaggerOperation("GetVerificationDCAAmends")]
        [HttpGet, Route("api/Accounts/GetVerificationDCAAmends")]

        public async Task<IHttpActionResult> GetVerificationDCAAmends(string Roleid,string Userid)
        {
            try
            {

                ResponseResult<List<AmendDCABudget>> accounts = _accountsBusiness.GetVerificationDCAAmends(Roleid,Userid);
                return Ok(accounts);
            }
            catch (Exception exn)
            {
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, exn.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exn, "0", _controller + "GetVerificationDCAAmends");
                return new BadCustomActionResult(this._result);
            }
        }

        /// <summary>
        /// GetVerifyDCABudgetAmendbyId
        /// </summary>
        /// <returns>IHttpActionResult<AccountsUsers></returns>
        [ResponseType(typeof(AmendDCABudget))]
        [ApiExplorerSettings(IgnoreApi = true)]
        [SwaggerOperation("GetVerifyDCABudgetAmendbyId")]
        [HttpGet, Route("api/Accounts/GetVerifyDCABudgetAmendbyId/{CCCode}/{Fyear}/{Ctype}/{Status}")]

        public async Task<IHttpActionResult> GetVerifyDCABudgetAmendbyId(string CCCode, string Fyear, string Ctype, string Status)
        {
            try
            {

                ResponseResult<AmendDCABudget> accounts = _accountsBusiness.GetVerifyDCABudgetAmendbyId(CCCode, Fyear, Ctype, Status);
                return Ok(accounts);
            }
            catch (Exception exn)
            {
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, exn.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exn, "0", _controller + "GetVerifyDCABudgetAmendbyId");
                return new BadCustomActionResult(this._result);
            }
        }
        /// <summary>
        /// GetDCABudgetAmendgrid
        /// </summary>
        /// <returns>IHttpActionResult<AccountsUsers></returns>
        [ResponseType(typeof(AmendDCABudgetGrid))]
        [ApiExplorerSettings(IgnoreApi = true)]
        [SwaggerOperation("GetDCABudgetAmendgrid")]
        [HttpGet, Route("api/Accounts/GetDCABudgetAmendgrid/{CCCode}/{Fyear}/{Status}")]
        public async Task<IHttpActionResult> GetDCABudgetAmendgrid(string CCCode, string Fyear, string Status)
        {
            try
            {

                ResponseResult<List<AmendDCABudgetGrid>> accounts = _accountsBusiness.GetDCABudgetAmendgrid(CCCode, Fyear, Status);
                return Ok(accounts);
            }
            catch (Exception exn)
            {
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, exn.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exn, "0", _controller + "GetDCABudgetAmendgrid");
                return new BadCustomActionResult(this._result);
            }
        }
        #endregion
        #endregion

        #region Client

        #region Verification Of Client
        /// <summary>
        /// GetVerifyClientDetails
        /// </summary>
        /// <returns></returns>
        [ResponseType(typeof(AddClient))]
        [ApiExplorerSettings(IgnoreApi = true)]
        [SwaggerOperation("GetVerifyClientDetails")]
        [HttpGet, Route("api/Accounts/GetVerifyClientDetails/{Roleid}")]
        public async Task<IHttpActionResult> GetVerifyClientDetails(string Roleid)
        {
            try
            {
                ResponseResult<List<AddClient>> accounts = _accountsBusiness.GetVerifyClientDetails(Roleid);
                return Ok(accounts);
            }
            catch (Exception exn)
            {
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, exn.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exn, "0", _controller + "GetVerifyClientDetails");
                return new BadCustomActionResult(this._result);
            }
        }

        /// <summary>
        /// GetVerifyClientDetailsbyCode
        /// </summary>
        /// <returns></returns>
        [ResponseType(typeof(AddClient))]
        [ApiExplorerSettings(IgnoreApi = true)]
        [SwaggerOperation("GetVerifyClientDetailsbyCode")]
        [HttpGet, Route("api/Accounts/GetVerifyClientDetailsbyCode/{ClientCode}")]

        public async Task<IHttpActionResult> GetVerifyClientDetailsbyCode(string ClientCode)
        {
            try
            {
                ResponseResult<AddClient> accounts = _accountsBusiness.GetVerifyClientDetailsbyCode(ClientCode);
                return Ok(accounts);
            }
            catch (Exception exn)
            {
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, exn.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exn, "0", _controller + "GetVerifyClientDetailsbyCode");
                return new BadCustomActionResult(this._result);
            }
        }

        /// <summary>
        /// GetVerifyClientTaxes
        /// </summary>
        /// <returns></returns>
        [ResponseType(typeof(CreateTaxes))]
        [ApiExplorerSettings(IgnoreApi = true)]
        [SwaggerOperation("GetVerifyClientTaxes")]
        [HttpGet, Route("api/Accounts/GetVerifyClientTaxes/{ClientCode}")]
        public async Task<IHttpActionResult> GetVerifyClientTaxes(string ClientCode)
        {
            try
            {
                ResponseResult<List<CreateTaxes>> accounts = _accountsBusiness.GetVerifyClientTaxes(ClientCode);
                return Ok(accounts);
            }
            catch (Exception exn)
            {
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, exn.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exn, "0", _controller + "GetVerifyClientTaxes");
                return new BadCustomActionResult(this._result);
            }
        } 
        #endregion
        #endregion
        #endregion

    }
}
