using EltaLin.BusinessLayer;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities;
using EltaLin.BusinessLayer.Interfaces;
using EltaLin.Helper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Results;
using TalvaroTestApplication.Utilities;
namespace EltaLin.Controllers
{
    public partial class PurchaseController : ApiController
    {
        #region Create SPPO
        [Route("GetVendorsForSPPO"), HttpGet]
        public async Task<IHttpActionResult> GetVendorsForSPPO()
        {
            PurchaseBusiness purchasebusines = new PurchaseBusiness();
            List<SPPOVendors> data = new List<SPPOVendors>();
            data = await Task.Run(() => purchasebusines.GetVendorsForSPPO());
            return Ok(data);
        }
        [Route("GetBudgetCCForSPPO"), HttpGet]
        public async Task<IHttpActionResult> GetBudgetCCForSPPO()
        {
            PurchaseBusiness purchasebusines = new PurchaseBusiness();
            List<SPPOVendors> data = new List<SPPOVendors>();
            data = await Task.Run(() => purchasebusines.GetBudgetCCForSPPO());
            return Ok(data);
        }
        [Route("GetHSNCategory"), HttpGet]
        public async Task<IHttpActionResult> GetHSNCategory()
        {
            PurchaseBusiness purchasebusines = new PurchaseBusiness();
            List<SPPOVendors> data = new List<SPPOVendors>();
            data = await Task.Run(() => purchasebusines.GetHSNCategory());
            return Ok(data);
        }
        [Route("GetitemcategoryDetails"), HttpGet]
        public async Task<IHttpActionResult> GetitemcategoryDetails()
        {
            PurchaseBusiness purchasebusines = new PurchaseBusiness();
            List<SPPOVendors> data = new List<SPPOVendors>();
            data = await Task.Run(() => purchasebusines.GetitemcategoryDetails());
            return Ok(data);
        }
        [Route("SaveItemCategory"), HttpPost]
        public async Task<IHttpActionResult> SaveItemCategory(ItemCodeCreation Cat)
        {
            if (!ModelState.IsValid)
            {
                string messages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
               (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, messages);
                return new BadCustomActionResult(_result);
            }
            try
            {
                var purchasebusines = new PurchaseBusiness();
                ResponseResult<string> resultc = purchasebusines.SaveItemCategory(Cat);

                return Ok(resultc);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetitemcategoryDetailsfill"), HttpGet]
        public async Task<IHttpActionResult> GetitemcategoryDetailsfill()
        {
            PurchaseBusiness purchasebusines = new PurchaseBusiness();
            List<ItemCodeCreation> data = new List<ItemCodeCreation>();
            data = await Task.Run(() => purchasebusines.GetitemcategoryDetailsfill());
            return Ok(data);
        }
        [Route("GetDcas"), HttpGet]
        public async Task<IHttpActionResult> GetDcas(string Id)
        {
            PurchaseBusiness purchasebusines = new PurchaseBusiness();
            List<SPPOVendors> data = new List<SPPOVendors>();
            purchasebusines = new PurchaseBusiness();
            data = await Task.Run(() => purchasebusines.GetDcas(Id));
            return Ok(data);
        }
        [Route("GetSDcas"), HttpGet]
        public async Task<IHttpActionResult> GetSDcas(string Id)
        {
            PurchaseBusiness purchasebusines = new PurchaseBusiness();
            List<sub_class_des_to_cas> data = new List<sub_class_des_to_cas>();
            data = await Task.Run(() => purchasebusines.GetSDcas(Id));
            return Ok(data);
        }
        [Route("GetHsn"), HttpGet]
        public async Task<IHttpActionResult> GetHsn(string Id)
        {
            PurchaseBusiness purchasebusines = new PurchaseBusiness();
            List<hsn_code> data = new List<hsn_code>();
            data = await Task.Run(() => purchasebusines.GetHsn(Id));
            return Ok(data);
        }


        [Route("HsnDesc"), HttpGet]
        public async Task<IHttpActionResult> HsnDesc(string Id)
        {
            PurchaseBusiness purchasebusines = new PurchaseBusiness();
            List<hsn_desc> data = new List<hsn_desc>();
            data = await Task.Run(() => purchasebusines.HsnDesc(Id));
            return Ok(data);
        }
        [Route("GetMajougroupcode"), HttpGet]
        public async Task<IHttpActionResult> GetMajougroupcode(string Val, string Txt)
        {
            PurchaseBusiness purchasebusines = new PurchaseBusiness();
            List<mst_catdesstomajorgroup> data = new List<mst_catdesstomajorgroup>();
            purchasebusines = new PurchaseBusiness();
            data = await Task.Run(() => purchasebusines.GetMajougroupcode(Val, Txt));
            return Ok(data);
        }

        [Route("SaveMajorGroup"), HttpPost]
        public async Task<IHttpActionResult> SaveMajorGroup(ItemCodeCreation Cat)
        {
            if (!ModelState.IsValid)
            {
                string messages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
               (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, messages);
                return new BadCustomActionResult(_result);
            }
            try
            {
                var purchasebusines = new PurchaseBusiness();
                ResponseResult<string> resultc = purchasebusines.SaveMajorGroup(Cat);

                return Ok(resultc);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("Getmajorgroupdetailsfill"), HttpGet]
        public async Task<IHttpActionResult> Getmajorgroupdetailsfill()
        {
            PurchaseBusiness purchasebusines = new PurchaseBusiness();
            List<mst_catdesstomajorgroup> data = new List<mst_catdesstomajorgroup>();
            data = await Task.Run(() => purchasebusines.Getmajorgroupdetailsfill());
            return Ok(data);
        }

        [Route("GetMajorsubgroups"), HttpGet]
        public async Task<IHttpActionResult> GetMajorsubgroups(string Cat, string Grp)
        {
            PurchaseBusiness purchasebusines = new PurchaseBusiness();
            List<mst_majorgrouptosub_major_group> data = new List<mst_majorgrouptosub_major_group>();
            data = await Task.Run(() => purchasebusines.GetMajorsubgroups(Cat, Grp));
            return Ok(data);
        }

        [Route("GetSpecificationcode"), HttpGet]

        public async Task<IHttpActionResult> GetSpecificationcode(string Cat, string MGrp, string SGrp)
        {
            PurchaseBusiness purchasebusines = new PurchaseBusiness();
            List<mst_submajortomajorcode> data = new List<mst_submajortomajorcode>();
            data = await Task.Run(() => purchasebusines.GetSpecificationcode(Cat, MGrp, SGrp));
            return Ok(data);
        }
        [Route("SaveUnits"), HttpPost]
        public async Task<IHttpActionResult> SaveUnits(ItemCodeCreation Cat)
        {
            if (!ModelState.IsValid)
            {
                string messages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
               (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, messages);
                return new BadCustomActionResult(_result);
            }
            try
            {
                var purchasebusines = new PurchaseBusiness();
                ResponseResult<string> resultc = purchasebusines.SaveUnits(Cat);

                return Ok(resultc);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }
        [Route("GetAllUnits"), HttpGet]
        public async Task<IHttpActionResult> GetAllUnits()
        {
            var purchasebusines = new PurchaseBusiness();
            List<Matunit> data = new List<Matunit>();
            data = await Task.Run(() => purchasebusines.GetAllUnits());
            return Ok(data);
        }
        [Route("SaveItemCodeDetails"), HttpPost]
        public async Task<IHttpActionResult> SaveItemCodeDetails(ItemCodeCreation newitemdetails)
        {
            if (!ModelState.IsValid)
            {
                string messages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, messages);
                return new BadCustomActionResult(_result);
            }

            try
            {
                var purchasebusines = new PurchaseBusiness();
                ResponseResult<string> resultc = purchasebusines.SaveItemCodeDetails(newitemdetails);

                return Ok(resultc);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }
        #endregion
        [Route("VerifyItemCodeCreationGrid"), HttpGet]
        public async Task<IHttpActionResult> VerifyItemCodeCreationGrid(string Roleid)
        {
            if (!ModelState.IsValid)
            {
                string messages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, messages);
                return new BadCustomActionResult(_result);
            }
            try
            {
                ResponseResult<List<ItemCodeCreation>> responseResult = _purchaseBusiness.VerifyItemCodeCreationGrid(Roleid);
                return Ok<ResponseResult<List<ItemCodeCreation>>>(responseResult);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "VerifyItemCodeCreationGrid");
                return new BadCustomActionResult(_result);
            }
        }
        [Route("GetVerificationitemcodebyId"), HttpGet]
        public async Task<IHttpActionResult> GetVerificationitemcodebyId(string Rowid)
        {
            if (!ModelState.IsValid)
            {
                string messages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, messages);
                return new BadCustomActionResult(_result);
            }
            try
            {
                var purchasebusines = new PurchaseBusiness();
                ResponseResult<List<ItemCodeCreation>> resultc = purchasebusines.GetVerificationitemcodebyId(Rowid);

                return Ok(resultc);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }
        [Route("VerifyItemcode"), HttpPut]
        public async Task<IHttpActionResult> VerifyItemcode(ItemCodeCreation IC)
        {
            if (!ModelState.IsValid)
            {
                string messages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, messages);
                return new BadCustomActionResult(_result);
            }
            try
            {
                ResponseResult<string> responseResult = _purchaseBusiness.VerifyItemcode(IC);
                return Ok<ResponseResult<string>>(responseResult);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "VerifyItemcode");
                return new BadCustomActionResult(_result);
            }
        }

    }
}
