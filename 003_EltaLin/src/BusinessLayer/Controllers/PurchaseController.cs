using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer;
using EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities;
using EltaLin.BusinessLayer.Interfaces;
using EltaLin.Helper;
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;

namespace EltaLin.Controllers
{
    public partial class PurchaseController : ApiController
    {
        [Route("GetReturnICbyId")]
        [HttpGet]        
        public async Task<IHttpActionResult> GetReturnICbyId(string Rowid)
        {
            if (!ModelState.IsValid)
            {
                string intxt = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, intxt);

                return new BadCustomActionResult(_result);
            }


            try
            {


                var result = new PurchaseBusiness().GetReturnICbyId(Rowid);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }

        }


        [Route("UpdateICData")]
        [HttpPut]  // HttpPut
        public async Task<IHttpActionResult> UpdateICData(ItemCodeCreation ic)

        {

            if (!ModelState.IsValid)
            {
                string intxt = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, intxt);

                return new BadCustomActionResult(_result);
            }


            try
            {


                var result = _purchaseBusiness.UpdateICData(ic);
                return Ok(result);
            }
            catch (Exception ex)
            {
                // Log Error
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "UpdateICData");
                return new BadCustomActionResult(_result);
            }

        }






        [Route("GetDatebyVendorCode")]
        [HttpGet]
        public async Task<IHttpActionResult> GetDatebyVendorCode(string VendorCode)
        {
            if (!ModelState.IsValid)
            {
                string intxt = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, intxt);

                return new BadCustomActionResult(_result);
            }


            try
            {


                var result = new PurchaseBusiness().GetDatebyVendorCode(VendorCode);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }

        }



        [Route("GetItemcodedetails")]
        [HttpGet]
        public async Task<IHttpActionResult> GetItemcodedetails()
        {

            try
            {


                var result = new PurchaseBusiness().GetItemcodedetails();
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }

        }


        [Route("GetItemCategoryDetailsAll")]
        [HttpGet]
        public async Task<IHttpActionResult> GetItemCategoryDetailsAll()
        {

            try
            {
                var result = new PurchaseBusiness().GetItemCategoryLst();                
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }


        [Route("ViewItemCodesGridDetail")]
        [HttpGet]
        public async Task<IHttpActionResult> ViewItemCodesGridDetail(string ICC, string MGC)
        {

            try
            {
                var result = new PurchaseBusiness().GetViewItemCodesGridDetail(ICC,MGC);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }


        [Route("GetDCAByCCForSPPO")]
        [HttpGet]
        public async Task<IHttpActionResult> GetDCAByCCForSPPO(string CCCode)
        {
            if (!ModelState.IsValid)
            {
                string intxt = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, intxt);

                return new BadCustomActionResult(_result);
            }


            try
            {


                var result = new PurchaseBusiness().GetDCAByCCForSPPO(CCCode);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);                
            }

        }


        [Route("SaveNewServiceProvider")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveNewServiceProvider(SPPO sppoData)
        {
            if (!ModelState.IsValid)
            {
                string intxt = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, intxt);

                return new BadCustomActionResult(_result);
            }


            try
            {


                var result = new PurchaseBusiness().SaveNewServiceProvider(sppoData);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }

        }


        [Route("GetVerificationSPPO")]
        [HttpGet]
        public async Task<IHttpActionResult> GetVerificationSPPO(string RoleId, int Userid)
        {

            try
            {


                var result = new PurchaseBusiness().GetVerificationSPPO(RoleId,Userid);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
              
            }

        }

        
        [Route("GetSPPObyNo")]
        [HttpGet]
        public async Task<IHttpActionResult> GetSPPObyNo(string Sppono, string CCCode, string VendorCode)
        {

            try
            {

                var result = new PurchaseBusiness().GetSPPObyNo(Sppono, CCCode,VendorCode);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);

            }

        }

        [Route("ApproveSPPO")]
        [HttpPut]
        public async Task<IHttpActionResult> ApproveSPPO(SPPO apprSPPO)
        {
            if (!ModelState.IsValid)
            {
                string intxt = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, intxt);

                return new BadCustomActionResult(_result);
            }


            try
            {


                var result = new PurchaseBusiness().ApproveSPPO(apprSPPO);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }

        }


        [Route("UpdateServiceProvider")]
        [HttpPut]
        public async Task<IHttpActionResult> UpdateServiceProvider(SPPO sppoData)
        {
            if (!ModelState.IsValid)
            {
                string intxt = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, intxt);

                return new BadCustomActionResult(_result);
            }


            try
            {


                var result = new PurchaseBusiness().UpdateServiceProvider(sppoData);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }

        }

        
        [Route("GetCloseSPPO")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCloseSPPO(int Roleid, int UserId)
        {

            try
            {


                var result = new PurchaseBusiness().GetCloseSPPO(Roleid, UserId);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);

            }

        }

        [Route("CloseSPPO")]
        [HttpPut]
        public async Task<IHttpActionResult> CloseSPPO(SPPO apprSPPO)
        {
            if (!ModelState.IsValid)
            {
                string intxt = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, intxt);

                return new BadCustomActionResult(_result);
            }


            try
            {


                var result = new PurchaseBusiness().CloseSPPO(apprSPPO);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }

        }

        [Route("GetVendorsForSPPOAmend")]
        [HttpGet]
        public async Task<IHttpActionResult> GetVendorsForSPPOAmend()
        {

            try
            {


                var result = new PurchaseBusiness().GetVendorsForSPPOAmend();
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);

            }

        }


        [Route("GetCCForSPPOAmendbyVendor")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCCForSPPOAmendbyVendor(string VendorCode)
        {

            try
            {


                var result = new PurchaseBusiness().GetCCForSPPOAmendbyVendor(VendorCode);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);

            }

        }


        [Route("GetPOForSPPOAmend")]
        [HttpGet]
        public async Task<IHttpActionResult> GetPOForSPPOAmend(string VendorCode, string CCCode)
        {

            try
            {


                var result = new PurchaseBusiness().GetPOForSPPOAmend(VendorCode, CCCode);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);

            }

        }
    }
}
