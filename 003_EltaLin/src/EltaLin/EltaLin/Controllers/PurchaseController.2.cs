using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer.BusinessLogic;
using EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities;
using EltaLin.Helper;
using System;
using System.Threading.Tasks;
using System.Web.Http;

namespace EltaLin.Controllers
{
    [RoutePrefix("api/Purchase")]

    public partial class PurchaseController : ApiController
    {
        public async Task<IHttpActionResult> ViewIndentGrid(string CCode, string Fdate,string TDate)
        {
            try
            {
                var Results = _purchaseBusiness.ViewIndentGrid(CCode, Fdate,TDate);
                return Ok(Results);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _controller + "ViewIndentGrid");
                return (new BadCustomActionResult(_result));

            }
        }
        public async Task<IHttpActionResult> ViewBankReport()
        {
            try
            {
                var Results = _purchaseBusiness.ViewBankReport();
                return Ok(Results);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _controller + "ViewBankReport");
                return (new BadCustomActionResult(_result));

            }
        }
        public async Task<IHttpActionResult> ViewIndentItemsDetails(string Indno)
        {
            try
            {
                var Results = _purchaseBusiness.ViewIndentItemsDetails(Indno);
                return Ok(Results);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _controller + "ViewIndentItemsDetails");
                return (new BadCustomActionResult(_result));

            }
        }
        public async Task<IHttpActionResult> ViewIndentItemstransferDetails(string Indno)
        {
            try
            {
                var Results = _purchaseBusiness.ViewIndentItemstransferDetails(Indno);
                return Ok(Results);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _controller + "ViewIndentItemstransferDetails");
                return (new BadCustomActionResult(_result));

            }
        }
        public async Task<IHttpActionResult> GetCostCenterCodes(string UID,string RID)
        {
            try
            {
                var Results = _purchaseBusiness.GetCostCenterCodes(UID,RID);
                return Ok(Results);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _controller + "GetCostCenterCodes");
                return (new BadCustomActionResult(_result));

            }
        }

        public async Task<IHttpActionResult> GetItemstransferDetails(string Refno,int PLevel, int DLevel)
        {
            try
            {
                var Results = _purchaseBusiness.GetItemstransferDetails(Refno,PLevel,DLevel);
                return Ok(Results);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _controller + "GetItemstransferDetails");
                return (new BadCustomActionResult(_result));

            }
        }

        public async Task<IHttpActionResult> GetItemstransferDetailsUpd(string Refno, int PLevel, int DLevel,string CCCode)
        {
            try
            {
                var Results = _purchaseBusiness.GetItemstransferDetailsUpd(Refno, PLevel, DLevel,CCCode);
                return Ok(Results);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _controller + "GetItemstransferDetailsUpd");
                return (new BadCustomActionResult(_result));

            }
        }

        public async Task<IHttpActionResult> GetItemsTransferRemarks(string Refno)
        {
            try
            {
                var Results = _purchaseBusiness.GetItemsTransferRemarks(Refno);
                return Ok(Results);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _controller + "GetItemsTransferRemarks");
                return (new BadCustomActionResult(_result));

            }
        }
        public async Task<IHttpActionResult> GetCentralCostCenterCodesITTO(string UID,string RID,string CC)
        {
            try
            {
                var Results = _purchaseBusiness.GetCentralCostCenterCodesITTO(UID,RID,CC);
                return Ok(Results);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _controller + "GetCentralCostCenterCodesITTO");
                return (new BadCustomActionResult(_result));

            }
        }
        public async Task<IHttpActionResult> GetItemTransferDetails(string CCode, string RID)
        {
            try
            {
                var Results = _purchaseBusiness.GetItemTransferDetails(CCode, RID);
                return Ok(Results);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _controller + "GetItemTransferDetails");
                return (new BadCustomActionResult(_result));

            }
        }
        public async Task<IHttpActionResult> GetItemTransferDetailscsk(string CCode, string RID)
        {
            try
            {
                var Results = _purchaseBusiness.GetItemTransferDetailscsk(CCode, RID);
                return Ok(Results);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _controller + "GetItemTransferDetailscsk");
                return (new BadCustomActionResult(_result));

            }
        }
        public async Task<IHttpActionResult> GetIndentcategoriesDetailsIT()
        {
            try
            {
                var Results = _purchaseBusiness.GetIndentcategoriesDetailsIT();
                return Ok(Results);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _controller + "GetIndentcategoriesDetailsIT");
                return (new BadCustomActionResult(_result));

            }
        }
        public async Task<IHttpActionResult> GetCostCenterTypeIT(string CCType)
        {
            try
            {
                var Results = _purchaseBusiness.GetCostCenterTypeIT(CCType);
                return Ok(Results);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _controller + "GetCostCenterTypeIT");
                return (new BadCustomActionResult(_result));

            }
        }
        public async Task<IHttpActionResult> GetAutoCompleteItemTransfer(string Pfx, string Typ, string Cat, string CC)
        {
            try
            {
                var Results = _purchaseBusiness.GetAutoCompleteItemTransfer(Pfx, Typ, Cat, CC);
                return Ok(Results);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _controller + "GetAutoCompleteItemTransfer");
                return (new BadCustomActionResult(_result));

            }
        }
    }
}
