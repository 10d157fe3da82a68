/*
 * Serves HTTP GET endpoints that look up years for a CC code, master workflow status, sub-client
 * checks, pending verification for a master id and FD payment types. Each action passes its bound
 * parameters straight to the matching _accountsBusiness method and returns that value with 200 OK.
 * If the call throws, the action stores a failure result with code 400 and the exception message
 * in the shared _result field. It then logs the exception under _controller plus a method tag and
 * returns the failure through BadCustomActionResult.
 */
using System;
using System.Web.Http;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer;
using Swashbuckle.Swagger.Annotations;
using System.Threading.Tasks;
using EltaLin.Helper;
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
                // CCCode comes from the route segment and reaches the business layer unchecked, so
                // an empty or unknown code is handled there.
                var retVal = _accountsBusiness.GetYearsbyCCCode(CCCode);
                // Ok serialises whatever the business layer returns, including null, as a success
                // response.
                return Ok(retVal);
            }
            catch (Exception e)
            {
                // Every exception type maps to the same 400 result, so a server-side fault is
                // reported to the caller as a bad request.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, e.Message);
                // The log tag uses the business method name GetYearsbyCCCode, not the action name.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _controller + "GetYearsbyCCCode");
                return new BadCustomActionResult(_result);
            }
        }
        #endregion

        #region GetCloseClientDetailsbyRoleid
        #endregion

        #region GetCloseSubClientDetailsbyRoleid
        #endregion

        #region GetCCBudgetDetailsByCode
        #endregion

        #region GetDCABudgetDetailsForReport
        #endregion

        #region GetDCABudgetDetailedSummary    
        #endregion


        #region GetCCInvoiceSummary
        #endregion

        #region GetAllInvoicebyCCCode
        #endregion

        #region GetUserCC
        #endregion

        #region GetVerificationUsers
        #endregion

        #region ViewApproveUserbyid
        #endregion

        #region GetMasterWorkFlowStatus
        /// <summary>
        /// The bare route carries no segments, so Masterids and Roleid must arrive in the query
        /// string for the action to bind.
        /// </summary>
        [Route("GetMasterWorkFlowStatus")]
        [Route("GetMasterWorkFlowStatus/{Masterids}/{Roleid}")]
        [HttpGet]
        public async Task<IHttpActionResult> GetMasterWorkFlowStatus(string Masterids, int Roleid)
        {
            try
            {
                // Masterids is passed on as one string, so any splitting into several ids happens
                // in the business layer.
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
        /// <summary>
        /// The route segment is spelled {Roelid} to match the parameter name, which Web API needs
        /// to bind the value from the path.
        /// </summary>
        [Route("CheckSubClientbyClientCodebyRoleid")]
        [Route("CheckSubClientbyClientCodebyRoleid/{ClientCode}/{Roelid}")]
        [HttpGet]
        public async Task<IHttpActionResult> CheckSubClientbyClientCodebyRoleid(string ClientCode, int Roelid)
        {
            try
            {
                // The role id arrives as Roelid and is passed on unchanged.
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
        /// <summary>
        /// Masterid is an int, so a non-numeric path segment fails binding before this method runs.
        /// </summary>
        [Route("GetVerificationPendingForMasterid")]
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
        /// <summary>
        /// Takes no input and always calls the same business lookup.
        /// </summary>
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
                // The failure follows the same 400-and-log path as the other actions, tagged
                // GetFDPaymentTypes.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _controller + "GetFDPaymentTypes");
                return new BadCustomActionResult(_result);
            }
        }
        #endregion
    }
}
