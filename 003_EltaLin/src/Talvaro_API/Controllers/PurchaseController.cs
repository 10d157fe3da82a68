using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer.Business;
using EltaLin.BusinessLayer.IBusiness;
using EltaLin.DataLayer.Models;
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
        /// <summary>
        /// to view indent remarks 
        /// </summary>
        /// <param name="Indno"></param>
        /// <returns></returns>

      

        public async Task<IHttpActionResult> ViewIndentRemarks(string Indno)
        {
            try
            {
                var responce = _purchaseBusiness.ViewIndentRemarks(Indno);
                return Ok(responce);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "ViewIndentRemarks");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// To get cost center code for transfer
        /// </summary>
        /// <param name="UID"></param>
        /// <param name="RID"></param>
        /// <returns></returns>

        public async Task<IHttpActionResult> GetTransferCostCenterCodes(string UID, string RID)
        {
            try
            {
                var responce = _purchaseBusiness.GetTransferCostCenterCodes(UID, RID);
                return Ok(responce);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetTransferCostCenterCodes");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// To view Transfer Grid
        /// </summary>
        /// <param name="CCode"></param>
        /// <returns></returns>
        public async Task<IHttpActionResult> ViewTransferGrid(string CCode, string Fdate, string TDate)
        {
            try
            {
                var responce = _purchaseBusiness.ViewTransferGrid(CCode,Fdate,TDate);
                return Ok(responce);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "ViewTransferGrid");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// to view Item Details 
        /// </summary>
        /// <param name="Refno"></param>
        /// <returns></returns>

        public async Task<IHttpActionResult> ViewTransferItemsDetails(string Refno)
        {
            try
            {
                var responce = _purchaseBusiness.ViewTransferItemsDetails(Refno);
                return Ok(responce);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "ViewTransferItemsDetails");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// to view Item Remarks 
        /// </summary>
        /// <param name="Refno"></param>
        /// <returns></returns>
        public async Task<IHttpActionResult> ViewTransferItemsRemarks(string Refno)
        {
            try
            {
                var responce = _purchaseBusiness.ViewTransferItemsRemarks(Refno);
                return Ok(responce);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "ViewTransferItemsRemarks");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// to get transfer receipt grid
        /// </summary>
        /// <param name="Refno"></param>
        /// <param name="Type"></param>
        /// <returns></returns>

        public async Task<IHttpActionResult> GetTransferRecieptDataGrid(string Refno, string Type)
        {
            try
            {
                var responce = _purchaseBusiness.GetTransferRecieptDataGrid(Refno, Type);
                return Ok(responce);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetTransferRecieptDataGrid");
                return new BadCustomActionResult(_result);
            }
        }


        /// <summary>
        /// To check wheter transfer will go through workflow or not depending upon transfer to is a commitee or other cost center.
        /// </summary>
        /// <param name="Indent"></param>
        /// <returns></returns>
        public async Task<IHttpActionResult> CheckTransferWorkflow(string Indent, string CCCode)
        {
            try
            {
                var responce = _purchaseBusiness.CheckTransferWorkflow(Indent, CCCode);
                return Ok(responce);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "CheckTransferWorkflow");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// to get transfer receipt grid for others 
        /// </summary>
        /// <param name="Mrrno"></param>
        /// <param name="Type"></param>
        /// <returns></returns>

        public async Task<IHttpActionResult> GetTransferRecieptDataGridOthers(string Mrrno, string Type)
        {
            try
            {
                var responce = _purchaseBusiness.GetTransferRecieptDataGridOthers(Mrrno, Type);
                return Ok(responce);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetTransferRecieptDataGridOthers");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        ///  To get transfer receipt item remarks others
        /// </summary>
        /// <param name="Mrrno"></param>
        /// <returns></returns>

        public async Task<IHttpActionResult> GetItemsTransferOtherRemarks(string Mrrno)
        {
            try
            {
                var responce = _purchaseBusiness.GetItemsTransferOtherRemarks(Mrrno);
                return Ok(responce);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetItemsTransferOtherRemarks");
                return new BadCustomActionResult(_result);
            }
        }


        #region Lost/Damaged

        /// <param name="CCCode"></param>
        /// <returns></returns>

        public async Task<IHttpActionResult> GetLostOrDamageItem(string CCCode)
        {
            try
            {
                var responce = _purchaseBusiness.GetLostOrDamageItem(CCCode);
                return Ok(responce);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetLostOrDamageItem");
                return new BadCustomActionResult(_result);
            }
        }


        /// <summary>
        /// To get Verification grid for lost and damaging process
        /// </summary>
        /// <param name="Roleid"></param>
        /// <returns></returns>

        public async Task<IHttpActionResult> GetVerificationLDItems(int Roleid)
        {
            try
            {
                var responce = _purchaseBusiness.GetVerificationLDItems(Roleid);
                return Ok(responce);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetVerificationLDItems");
                return new BadCustomActionResult(_result);
            }
        }


        /// <summary>
        /// To get verification details
        /// </summary>
        /// <param name="Refno"></param>
        /// <returns></returns>

        public async Task<IHttpActionResult> GetVerificationLDItemsbyRefno(string Refno)
        {
            try
            {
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
        public async Task<IHttpActionResult> GetMRRForUser(int Roleid,int Userid)
        {
            try
            {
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
       

        public async Task<IHttpActionResult> GetVendorDetailsbyMRR(string MRRNo)
        {
            try
            {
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
            var responce = _purchaseBusiness.GetTaxRate(Taxtype);
            return Ok(responce);
        }


    }
}
