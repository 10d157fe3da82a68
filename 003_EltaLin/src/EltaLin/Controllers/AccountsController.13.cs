using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using EltaLin.BusinessLayer;
using System.Threading.Tasks;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.Helper;

namespace EltaLin.Controllers
{
    public partial class AccountsController : ApiController
    {
        #region  COMPANY COST CENTER POOL
        [Route("SaveCCDepValues")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveCCDepValues(CCOverheadDepreciation CCOD)
        {            
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", Convert.ToInt32(HttpStatusCode.BadRequest), message);
                return new BadCustomActionResult(_result);
            }

            try
            {
                var bll = new AccountsBusiness();
                var result = bll.SaveCCDepValues(CCOD);                
                return Ok(result);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", Convert.ToInt32(HttpStatusCode.BadRequest), e.Message);
                return new BadCustomActionResult(_result);
            }
        }
        [Route("SaveCCOverheadValues")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveCCOverheadValues(CCOverheadDepreciation CCOD)
        {
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", Convert.ToInt32(HttpStatusCode.BadRequest), message);
                return new BadCustomActionResult(_result);
            }

            try
            {
                var bll = new AccountsBusiness();
                var result = bll.SaveCCOverheadValues(CCOD);                
                return Ok(result);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", Convert.ToInt32(HttpStatusCode.BadRequest), e.Message);
                return new BadCustomActionResult(_result);
            }
        }
        [Route("GetCCAccurateDetails")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCCAccurateDetails(string Type)
        {
            try
            {
                var bll = new AccountsBusiness();
                var result = bll.GetCCAccurateDetails(Type);                
                return Ok(result);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", Convert.ToInt32(HttpStatusCode.BadRequest), e.Message);
                return new BadCustomActionResult(_result);
            }
        }
        [Route("GetCDConfigview")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCDConfigview(string FYear, string PrevYear, string Type)
        {
            try
            {
                var bll = new AccountsBusiness();
                var result = bll.GetCDConfigview(FYear, PrevYear, Type);                
                return Ok(result);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", Convert.ToInt32(HttpStatusCode.BadRequest), e.Message);
                return new BadCustomActionResult(_result);
            }
        }
        [Route("SaveCompanyDepreciationConfig")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveCompanyDepreciationConfig(CompanyDepreciationConfigure Dep)
        {
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", Convert.ToInt32(HttpStatusCode.BadRequest), message);
                return new BadCustomActionResult(_result);
            }

            try
            {
                var bll = new AccountsBusiness();
                var result = bll.SaveCompanyDepreciationConfig(Dep);                
                return Ok(result);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", Convert.ToInt32(HttpStatusCode.BadRequest), e.Message);
                return new BadCustomActionResult(_result);
            }
        }
        [Route("GetITDepreciationReportGrid")]
        [HttpGet]
        public async Task<IHttpActionResult> GetITDepreciationReportGrid(string FYear)
        {
            try
            {
                var bll = new AccountsBusiness();
                var result = bll.GetITDepreciationReportGrid(FYear);                
                return Ok(result);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", Convert.ToInt32(HttpStatusCode.BadRequest), e.Message);
                return new BadCustomActionResult(_result);
            }
        }
        [Route("GetDepPercentage")]
        [HttpGet]
        public async Task<IHttpActionResult> GetDepPercentage()
        {
            try
            {
                var bll = new AccountsBusiness();
                var result = bll.GetDepPercentage();                
                return Ok(result);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", Convert.ToInt32(HttpStatusCode.BadRequest), e.Message);
                return new BadCustomActionResult(_result);
            }
        }       
        [Route("SaveCCAssetDepDetails")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveCCAssetDepDetails(AssetDepPercentageConfigure newcdbdetails)
        {
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", Convert.ToInt32(HttpStatusCode.BadRequest), message);
                return new BadCustomActionResult(_result);
            }

            try
            {
                var bll = new AccountsBusiness();
                var result = bll.SaveCCAssetDepDetails(newcdbdetails);                
                return Ok(result);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", Convert.ToInt32(HttpStatusCode.BadRequest), e.Message);
                return new BadCustomActionResult(_result);
            }
        }
        [Route("GetFDIntDeductionData")]
        [HttpGet]
        public async Task<IHttpActionResult> GetFDIntDeductionData()
        {
            try
            {
                var bll = new AccountsBusiness();
                var result = bll.GetFDIntDeductionData();                
                return Ok(result);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", Convert.ToInt32(HttpStatusCode.BadRequest), e.Message);
                return new BadCustomActionResult(_result);
            }
        }
        #endregion

        #region GENERAL PAYMENT INVOICE
        [Route("GetCostCenterbySubTypeForGPInvoice")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCostCenterbySubTypeForGPInvoice(string SubType)
        {
            try
            {
                var bll = new AccountsBusiness();
                var result = bll.GetCostCenterbySubTypeForGPInvoice(SubType);                
                return Ok(result);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", Convert.ToInt32(HttpStatusCode.BadRequest), e.Message);
                return new BadCustomActionResult(_result);
            }
        }
        [Route("InsertUpdateGenPayInvoice")]
        [HttpPost]
        public async Task<IHttpActionResult> InsertUpdateGenPayInvoice(GeneralPaymentInvoice gpInv)
        {
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", Convert.ToInt32(HttpStatusCode.BadRequest), message);
                return new BadCustomActionResult(_result);
            }

            try
            {
                var bll = new AccountsBusiness();
                var result = bll.InsertUpdateGenPayInvoice(gpInv);
                return Ok(result);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", Convert.ToInt32(HttpStatusCode.BadRequest), e.Message);
                return new BadCustomActionResult(_result);
            }
        }
        [Route("GetVerificationGenPayInvoice")]
        [HttpGet]
        public async Task<IHttpActionResult> GetVerificationGenPayInvoice(string Roleid)
        {
            try
            {
                var bll = new AccountsBusiness();
                var result = bll.GetVerificationGenPayInvoice(Roleid);                
                return Ok(result);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", Convert.ToInt32(HttpStatusCode.BadRequest), e.Message);
                return new BadCustomActionResult(_result);
            }
        }
        [Route("GetGenPayInvoicebyNo")]
        [HttpGet]
        public async Task<IHttpActionResult> GetGenPayInvoicebyNo(string Invoiceno)
        {
            try
            {
                var bll = new AccountsBusiness();
                var result = bll.GetGenPayInvoicebyNo(Invoiceno);
                return Ok(result);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", Convert.ToInt32(HttpStatusCode.BadRequest), e.Message);
                return new BadCustomActionResult(_result);
            }
        }
        [Route("ApproveGenPayInvoice")]
        [HttpPut]
        public async Task<IHttpActionResult> ApproveGenPayInvoice(GeneralPaymentInvoice gpInv)
        {
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", Convert.ToInt32(HttpStatusCode.BadRequest), message);
                return new BadCustomActionResult(_result);
            }

            try
            {
                var bll = new AccountsBusiness();
                var result = bll.ApproveGenPayInvoice(gpInv);                
                return Ok(result);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", Convert.ToInt32(HttpStatusCode.BadRequest), e.Message);
                return new BadCustomActionResult(_result);
            }
        }
        #endregion


        #region GENERAL PAYMENT INVOICE
        [Route("Getwefdate")]
        [HttpGet]
        public async Task<IHttpActionResult> Getwefdate()
        {
            try
            {
                var bll = new AccountsBusiness();
                var result = bll.Getwefdate();
                return Ok(result);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", Convert.ToInt32(HttpStatusCode.BadRequest), e.Message);
                return new BadCustomActionResult(_result);
            }
        }
        #endregion

        [Route("GetCCValue")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCCValue(string CCCvalue)
        {
            try
            {
                var bll = new AccountsBusiness();
                var result = bll.GetCCValue(CCCvalue);
                return Ok(result);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", Convert.ToInt32(HttpStatusCode.BadRequest), e.Message);
                return new BadCustomActionResult(_result);
            }
        }
        [Route("GetCCOverheadpercent")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCCOverheadpercent(string CCCvalue)
        {
            try
            {
                var bll = new AccountsBusiness();
                var result = bll.GetCCOverheadpercent(CCCvalue);
                return Ok(result);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", Convert.ToInt32(HttpStatusCode.BadRequest), e.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("DepriciationConfigGrid")]
        [HttpGet]
        public async Task<IHttpActionResult> DepriciationConfigGrid()
        {
            try
            {
                var bll = new AccountsBusiness();
                var result = bll.DepriciationConfigGrid();
                return Ok(result);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", Convert.ToInt32(HttpStatusCode.BadRequest), e.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("Getprintcashvoucher")]
        [HttpGet]
        public async Task<IHttpActionResult> Getprintcashvoucher(string Vid)
        {
            try
            {
                var bll = new AccountsBusiness();
                var result = bll.Getprintcashvoucher(Vid);
                return Ok(result);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", Convert.ToInt32(HttpStatusCode.BadRequest), e.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("CheckReportToForFirstUser")]
        [HttpGet]
        public async Task<IHttpActionResult> CheckReportToForFirstUser()
        {
             try
            {
                var bll = new AccountsBusiness();
                var result = bll.CheckReportToForFirstUser();
                return Ok(result);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", Convert.ToInt32(HttpStatusCode.BadRequest), e.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetTDSNames")]
        [HttpGet]
        public async Task<IHttpActionResult> GetTDSNames()
        {
            try
            {
                var bll = new AccountsBusiness();
                var result = bll.GetTDSNames();
                return Ok(result);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", Convert.ToInt32(HttpStatusCode.BadRequest), e.Message);
                return new BadCustomActionResult(_result);
            }
        }


        [Route("GetTDSDCANames")]
        [HttpGet]
        public async Task<IHttpActionResult> GetTDSDCANames()
        {
            try
            {
                var bll = new AccountsBusiness();
                var result = bll.GetTDSDCANames();
                return Ok(result);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", Convert.ToInt32(HttpStatusCode.BadRequest), e.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetTDSSDCANames")]
        [HttpGet]
        public async Task<IHttpActionResult> GetTDSSDCANames(string code)
        {
            try
            {
                var bll = new AccountsBusiness();
                var result = bll.GetTDSSDCANames(code);
                return Ok(result);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", Convert.ToInt32(HttpStatusCode.BadRequest), e.Message);
                return new BadCustomActionResult(_result);
            }
        }
    }
}
