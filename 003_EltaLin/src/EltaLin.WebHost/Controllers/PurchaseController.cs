using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities;
using EltaLin.BusinessLayer.Purchase;
using EltaLin.DataLayer.Data_Entities;
using EltaLin.Helper;
using System;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;
using System.Web.Http;

namespace EltaLin.Controllers
{
    [RoutePrefix("api/Purchase")]
    public partial class PurchaseController : ApiController
    {
        private IPurchaseBusiness _purchaseBusiness;
        private ResponseResult<Object> _result;
        private CustomResult _customResult;
        private LogHelper _logHelper;
        static string _controller = System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name;
        public PurchaseController(IPurchaseBusiness purchaseBusiness)
        {
            _purchaseBusiness = purchaseBusiness;
            _result = new ResponseResult<Object>();
            _customResult = new CustomResult();
            _logHelper = new LogHelper();
        }
        [Route("Getemployees")]
        public async Task<IHttpActionResult> Getemployees()
        {
            try
            {
                var items = _purchaseBusiness.Getemployees();

                return Ok(items);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "Getemployees");
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetAutoComplete")]
        public async Task<IHttpActionResult> GetAutoComplete(string prefix, string CCCode)
        {
            try
            {               
                var items = _purchaseBusiness.AutoCompleteEmpAsset(prefix, CCCode);
                return Ok(items);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetAutoComplete");
                return new BadCustomActionResult(_result);
            }
        }
        [Route("GetItemCodesbyempid")]
        public async Task<IHttpActionResult> GetItemCodesbyempid(string EmpRefno)
        {
            try
            {
                var items = _purchaseBusiness.GetItemCodesbyempid(EmpRefno);
                return Ok(items);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetItemCodesbyempid");
                return new BadCustomActionResult(_result);
            }
        }
        [Route("ViewemployeeitemsDetails")]
        public async Task<IHttpActionResult> ViewemployeeitemsDetails(string EmpRefno, string Type)
        {
            try
            {
                var items = _purchaseBusiness.ViewemployeeitemsDetails(EmpRefno, Type);
                return Ok(items);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "ViewemployeeitemsDetails");
                return new BadCustomActionResult(_result);
            }
        }
        [Route("ViewemployeeAssetitemsDetailsVerify")]
        public async Task<IHttpActionResult> ViewemployeeAssetitemsDetailsVerify(string AllRefno, string Roleid)
        {
            try
            {
                var items = _purchaseBusiness.ViewemployeeAssetitemsDetailsVerify(AllRefno, Roleid);
                return Ok(items);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "ViewemployeeAssetitemsDetailsVerify");
                return new BadCustomActionResult(_result);
            }
        }
        [Route("GetDeAllocationemployees")]
        public async Task<IHttpActionResult> GetDeAllocationemployees()
        {
            try
            {
                var items = _purchaseBusiness.GetDeAllocationemployees();

                return Ok(items);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetDeAllocationemployees");
                return new BadCustomActionResult(_result);
            }
        }
        [Route("GetDeItemCodesbyempid")]
        public async Task<IHttpActionResult> GetDeItemCodesbyempid(string EmpRefno)
        {
            try
            {
                var items = _purchaseBusiness.GetDeItemCodesbyempid(EmpRefno);
                return Ok(items);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetDeItemCodesbyempid");
                return new BadCustomActionResult(_result);
            }
        }
        [Route("ViewempAssetDeAllocationitemsDetailsverify")]
        public async Task<IHttpActionResult> ViewempAssetDeAllocationitemsDetailsverify(string DeAllRefno, string Roleid)
        {
            try
            {
                var items = _purchaseBusiness.ViewempAssetDeAllocationitemsDetailsverify(DeAllRefno, Roleid);
                return Ok(items);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "ViewempAssetDeAllocationitemsDetailsverify");
                return new BadCustomActionResult(_result);
            }
        }
        [Route("GetEmployeeRepDetails")]
        public async Task<IHttpActionResult> GetEmployeeRepDetails(string Id)
        {
            try
            {
                var items = _purchaseBusiness.GetEmployeeRepDetails(Id);

                return Ok(items);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetEmployeeRepDetails");
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetVendorClientGSTNos")]
        public async Task<IHttpActionResult> GetVendorClientGSTNos(string Taxtype, string Taxfor)
        {
            try
            {
                var items = _purchaseBusiness.GetVendorClientGSTNos(Taxtype, Taxfor);

                return Ok(items);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetVendorClientGSTNos");
                return new BadCustomActionResult(_result);
            }
        }
        [Route("GetInvoiceGSTConfigDCASDCA")]
        public async Task<IHttpActionResult> GetInvoiceGSTConfigDCASDCA(string CompanyGST, string VendorClientGSTNo, string InvoiceType, string Cccode, string Taxtype, string PONO, string InvDate, string Configtyp, string VendorOrClient)
        {
            try
            {
                var items = _purchaseBusiness.GetInvoiceGSTConfigDCASDCA(CompanyGST, VendorClientGSTNo, InvoiceType, Cccode, Taxtype, PONO, InvDate, Configtyp, VendorOrClient);

                return Ok(items);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetInvoiceGSTConfigDCASDCA");
                return new BadCustomActionResult(_result);
            }
        }
        [Route("GetTransitGridData")]
        public async Task<IHttpActionResult> GetTransitGridData(DateTime TomarrowDate)
        {
            try
            {
                var items = _purchaseBusiness.GetTransitGridData(TomarrowDate);

                return Ok(items);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetTransitGridData");
                return new BadCustomActionResult(_result);
            }
        }
        [Route("GetPODetailsforExpiry")]
        public async Task<IHttpActionResult> GetPODetailsforExpiry(string Pono, string TransitType)
        {
            try
            {
                var items = _purchaseBusiness.GetPODetailsforExpiry(Pono, TransitType);

                return Ok(items);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetPODetailsforExpiry");
                return new BadCustomActionResult(_result);
            }
        }


        [Route("GetPendingVendorsForPayment")]
        public async Task<IHttpActionResult> GetPendingVendorsForPayment(string VendorType, string CCCode, string Transtype)
        {
            try
            {
                var items = _purchaseBusiness.GetPendingVendorsForPayment(VendorType, CCCode, Transtype);

                return Ok(items);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetPendingVendorsForPayment");
                return new BadCustomActionResult(_result);
            }
        }

    }
}
