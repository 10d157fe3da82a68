using System;
using System.Web.Http;
using EltaLin.Authentication;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer;
using EltaLin.BusinessLayer.BusinessContracts;
using Swashbuckle.Swagger.Annotations;
using System.Threading.Tasks;
using EltaLin.Helper;
using EltaLin.DataLayer.DataContracts;
using EltaLin.BusinessLayer.Util;
using TalvaroTestApplication.Utilities;
namespace EltaLin.Controllers
{
    public partial class AccountsController : ApiController
    {
        #region GetYearsbyCostCenter

        /// <summary>
        /// GetYearsbyCostCenter
        /// </summary>
        [Route("GetYearsbyCC/{CCCode}")]
        [HttpGet]
        public async Task<IHttpActionResult> GetYearsbyCostCenter(string CCCode)
        {
            try
            {
                var retVal = _accountsBusiness.GetYearsbyCCCode(CCCode);
                return Ok(retVal);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, e.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _controller + "GetYearsbyCCCode");
                return new BadCustomActionResult(_result);
            }
        }
        #endregion

        #region GetCloseClientDetailsbyRoleid
        /// <summary>
        /// GetCloseClientDetailsbyRoleid
        /// </summary>
        [Route("GetCloseClientDetailsbyRoleid/{Roleid}/{Type}")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCloseClientDetailsbyRoleid(int Roleid, string Type)
        {
            try
            {
                var retVal = _accountsBusiness.GetCloseClientDetailsbyRoleid(Roleid, Type);
                return Ok(retVal);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, e.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _controller + "GetCloseClientDetailsbyRoleid");
                return new BadCustomActionResult(_result);
            }
        }
        #endregion

        #region GetCloseSubClientDetailsbyRoleid
        /// <summary>
        /// GetCloseSubClientDetailsbyRoleid
        /// </summary>
        [Route("GetCloseSubClientDetailsbyRoleid/{Roleid}/{Type}")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCloseSubClientDetailsbyRoleid(int Roleid, string Type)
        {
            try
            {
                var retVal = _accountsBusiness.GetCloseSubClientDetailsbyRoleid(Roleid, Type);
                return Ok(retVal);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, e.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _controller + "GetCloseSubClientDetailsbyRoleid");
                return new BadCustomActionResult(_result);
            }
        }
        #endregion

        #region GetCCBudgetDetailsByCode

        /// <summary>
        /// GetCCBudgetDetailsByCode
        /// </summary>
        [Route("GetCCBudgetDetailsByCode/{CCCode}/{Year}")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCCBudgetDetailsByCodeForReport(string CCCode, string Year)
        {
            try
            {
                var retVal = _accountsBusiness.GetCCBudgetDetailsByCodeForReport(CCCode, Year);
                return Ok(retVal);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, e.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _controller + "GetCCBudgetDetailsByCodeForReport");
                return new BadCustomActionResult(_result);
            }
        }
        #endregion

        #region GetDCABudgetDetailsForReport

        /// <summary>
        /// GetDCABudgetDetailsForReport
        /// </summary>
        [Route("GetDCABudgetDetailsForReport/{CCCode}/{Year}")]
        [HttpGet]
        public async Task<IHttpActionResult> GetDCABudgetDetailsForReport(string CCCode, string Year)
        {
            try
            {
                var retVal = _accountsBusiness.GetDCABudgetDetailsForReport(CCCode, Year);
                return Ok(retVal);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, e.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _controller + "GetDCABudgetDetailsForReport");
                return new BadCustomActionResult(_result);
            }
        }
        #endregion

        #region GetDCABudgetDetailedSummary    
        /// <summary>
        /// GetDCABudgetDetailedSummary
        /// </summary>
        [Route("GetDCABudgetDetailedSummary/{Role}/{CCType}/{CCCode}/{DCACode}/{Year}/{Year1}")]
        [HttpGet]
        public async Task<IHttpActionResult> GetDCABudgetDetailedSummary(string Role, string CCType, string CCCode, string DCACode, string Year, string Year1)
        {
            try
            {
                var retVal = _accountsBusiness.GetDCABudgetDetailedSummary(Role, CCType, CCCode, DCACode, Year, Year1);
                return Ok(retVal);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, e.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _controller + "GetDCABudgetDetailedSummary");
                return new BadCustomActionResult(_result);
            }
        }
        #endregion


        #region GetCCInvoiceSummary
        [Route("GetCCInvoiceSummary/{CCCode}/{TotalDCABudget}/{TotalCosumedDCABudget}")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCCInvoiceSummary(string CCCode, decimal TotalDCABudget, decimal TotalCosumedDCABudget)
        {
            try
            {
                var retVal = _accountsBusiness.GetCCInvoiceSummary(CCCode, TotalDCABudget, TotalCosumedDCABudget);
                return Ok(retVal);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, e.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _controller + "GetCCInvoiceSummary");
                return new BadCustomActionResult(_result);
            }
        }
        #endregion

        #region GetAllInvoicebyCCCode

        /// <summary>
        /// GetAllInvoicebyCCCode
        /// </summary>
        [Route("GetAllInvoicebyCCCode/{CCCode}")]
        [HttpGet]
        public async Task<IHttpActionResult> GetAllInvoicebyCCCode(string CCCode)
        {
            try
            {
                var retVal = _accountsBusiness.GetAllInvoicebyCCCode(CCCode);
                return Ok(retVal);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, e.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _controller + "GetAllInvoicebyCCCode");
                return new BadCustomActionResult(_result);
            }
        }
        #endregion

        #region GetUserCC
        /// <summary>
        /// GetUserCC
        /// </summary>
        [Route("GetUserCC/{Roleid}")]
        [HttpGet]
        public async Task<IHttpActionResult> GetUserCC(int Roleid)
        {
            try
            {
                var retVal = _accountsBusiness.GetUserCC(Roleid);
                return Ok(retVal);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, e.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _controller + "GetUserCC");
                return new BadCustomActionResult(_result);
            }
        }
        #endregion

        #region GetVerificationUsers
        [Route("GetVerificationUsers/{Roleid}")]
        [HttpGet]
        public async Task<IHttpActionResult> GetVerificationUsers(int Roleid)
        {
            try
            {
                var retVal = _accountsBusiness.GetVerificationUsers(Roleid);
                return Ok(retVal);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, e.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _controller + "GetVerificationUsers");
                return new BadCustomActionResult(_result);
            }
        }
        #endregion

        #region ViewApproveUserbyid
        [Route("ViewApproveUserbyid/{userid}/{Roleid}")]
        [HttpGet]
        public async Task<IHttpActionResult> ViewApproveUserbyid(int userid, int Roleid)
        {
            try
            {
                var retVal = _accountsBusiness.ViewApproveUserbyid(userid, Roleid);
                return Ok(retVal);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, e.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _controller + "ViewApproveUserbyid");
                return new BadCustomActionResult(_result);
            }
        }
        #endregion

        #region GetMasterWorkFlowStatus
        [Route("GetMasterWorkFlowStatus/{Masterids}/{Roleid}")]
        [HttpGet]
        public async Task<IHttpActionResult> GetMasterWorkFlowStatus(string Masterids, int Roleid)
        {
            try
            {
                var retVal = _accountsBusiness.GetMasterWorkFlowStatus(Masterids, Roleid);
                return Ok(retVal);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, e.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _controller + "GetMasterWorkFlowStatus");
                return new BadCustomActionResult(_result);
            }
        }
        #endregion

        #region CheckSubClientbyClientCodebyRoleid
        [Route("CheckSubClientbyClientCodebyRoleid/{ClientCode}/{Roelid}")]
        [HttpGet]
        public async Task<IHttpActionResult> CheckSubClientbyClientCodebyRoleid(string ClientCode, int Roelid)
        {
            try
            {
                var retVal = _accountsBusiness.CheckSubClientbyClientCodebyRoleid(ClientCode, Roelid);
                return Ok(retVal);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, e.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _controller + "CheckSubClientbyClientCodebyRoleid");
                return new BadCustomActionResult(_result);
            }
        }
        #endregion

        #region GetVerificationPendingForMasterid
        [Route("GetVerificationPendingForMasterid/{Masterid}")]
        [HttpGet]
        public async Task<IHttpActionResult> GetVerificationPendingForMasterid(int Masterid)
        {
            try
            {
                var retVal = _accountsBusiness.GetVerificationPendingForMasterid(Masterid);
                return Ok(retVal);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, e.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _controller + "GetVerificationPendingForMasterid");
                return new BadCustomActionResult(_result);
            }
        }
        #endregion

        #region GetFDPaymentTypes
        [Route("GetFDPaymentTypes")]
        [HttpGet]
        public async Task<IHttpActionResult> GetFDPaymentTypes()
        {
            try
            {
                var retVal = _accountsBusiness.GetFDPaymentTypes();
                return Ok(retVal);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, e.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _controller + "GetFDPaymentTypes");
                return new BadCustomActionResult(_result);
            }
        }
        #endregion
    }
}
