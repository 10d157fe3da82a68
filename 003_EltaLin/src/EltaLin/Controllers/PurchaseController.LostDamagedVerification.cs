/*
 * Web API actions that look up lost/damaged verification data, MRR numbers, vendor details and tax
 * rates. Each one passes its query parameters straight to _purchaseBusiness and returns the result
 * as a 200 OK. Every action in the region wraps that call in try/catch. On any exception it builds
 * a failure result with status 400 and the exception message, stores it in the shared _result
 * field, and logs the exception tagged with _controller plus the action name. It then returns that
 * result through BadCustomActionResult. GetTaxRate does the same pass-through but has no catch, so
 * its exceptions propagate out of the action.
 */
using TalvaroTestApplication.Utilities;
using EltaLin.Helper;
using System;
using System.Net;
using System.Net.Http;
using System.Security.Claims;
using System.Threading.Tasks;
using System.Web;
using System.Web.Http;
using System.Web.Http.Description;
using System.Web.Http.Results;
using EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities;

namespace EltaLin.Controllers
{
    public partial class PurchaseController : ApiController
    {


        #region Lost/Damaged


        /// <summary>
        /// To get Verification grid for lost and damaging process
        /// </summary>
        /// <param name="Roleid"></param>
        /// <returns></returns>

        [Route("GetVerificationLDItems")]
        public async Task<IHttpActionResult> GetVerificationLDItems(int Roleid)
        {
            // The business call runs synchronously inside the try, so any exception it throws
            // becomes the 400 result below instead of escaping the action.
            try
            {
                var responce = _purchaseBusiness.GetVerificationLDItems(Roleid);
                return Ok(responce);
            }
            catch (Exception ex)
            {
                // Every failure gets status 400, whatever its cause, and ex.Message is carried
                // into the failure result.
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                // The last argument joins _controller with the literal action name, so the log
                // entry shows which action failed.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetVerificationLDItems");
                return new BadCustomActionResult(_result);
            }
        }


        /// <summary>
        /// To get verification details
        /// </summary>
        /// <param name="Refno"></param>
        /// <returns></returns>

        [Route("GetVerificationLDItemsbyRefno")]
        public async Task<IHttpActionResult> GetVerificationLDItemsbyRefno(string Refno)
        {
            try
            {
                // Refno is forwarded unchanged, including null or empty values, because this
                // action does no validation of its own.
                var responce = _purchaseBusiness.GetVerificationLDItemsbyRefno(Refno);
                return Ok(responce);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetVerificationLDItemsbyRefno");
                return new BadCustomActionResult(_result);
            }
        }


        /// <summary>
        /// To get MRR No's for Return Lost and Damaged Process
        /// </summary>
        /// <param name="Roleid"></param>
        /// <param name="Userid"></param>
        /// <returns></returns>
        [Route("GetMRRForUser")]
        public async Task<IHttpActionResult> GetMRRForUser(int Roleid,int Userid)
        {
            try
            {
                // Both ids go to the business layer in parameter order, Roleid then Userid.
                var responce = _purchaseBusiness.GetMRRForUser(Roleid,Userid);
                return Ok(responce);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetMRRForUser");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// To get vendor file no and name for selected MRR no for lost and damaged process
        /// </summary>
        /// <param name="MRRNo"></param>
        /// <returns></returns>
       

        [Route("GetVendorDetailsbyMRR")]
        public async Task<IHttpActionResult> GetVendorDetailsbyMRR(string MRRNo)
        {
            try
            {
                // MRRNo is passed through unchanged, and whatever the business method returns,
                // including null, becomes the OK body.
                var responce = _purchaseBusiness.GetVendorDetailsbyMRR(MRRNo);
                return Ok(responce);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetVendorDetailsbyMRR");
                return new BadCustomActionResult(_result);
            }
        }
        #endregion


        //To Get Tax Rate
        public async Task<IHttpActionResult> GetTaxRate(string Taxtype)
        {
            // Taxtype is passed unchanged and the result is returned as OK, but without a
            // try/catch this action logs no exception.
            var responce = _purchaseBusiness.GetTaxRate(Taxtype);
            return Ok(responce);
        }


    }
}
