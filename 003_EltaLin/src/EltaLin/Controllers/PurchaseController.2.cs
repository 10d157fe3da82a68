using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Description;
using EltaLin.BusinessLayer;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.Interfaces;
using TalvaroTestApplication.Utilities;
using EltaLin.Helper;
using EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities;

namespace EltaLin.Controllers
{
    public partial class PurchaseController : ApiController
    {
        #region SPPOAmend

        [Route("CheckSPPOAmendDescriptions")]
        [HttpPost]
        public async Task<IHttpActionResult> CheckSPPOAmendDescriptions(SPPOAmend sppoData)
        {
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)
                ));

                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, message);
                return new BadCustomActionResult(_result);
            }

            try
            {
                PurchaseBusiness pb = new PurchaseBusiness();
                ResponseResult<string> result = pb.CheckSPPOAmendDescriptions(sppoData);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("SaveNewSPPOAmend")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveNewSPPOAmend(SPPOAmend sppoData)
        {
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)
                ));

                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, message);
                return new BadCustomActionResult(_result);
            }

            try
            {
                PurchaseBusiness pb = new PurchaseBusiness();
                ResponseResult<string> result = pb.SaveNewSPPOAmend(sppoData);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetVerificationSPPOAmend")]
        [HttpGet]
        public async Task<IHttpActionResult> GetVerificationSPPOAmend(int RoleId, int Userid)
        {
            try
            {
                PurchaseBusiness pb = new PurchaseBusiness();
                ResponseResult<List<SPPOAmend>> result = pb.GetVerificationSPPOAmend(RoleId, Userid);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetSPPOAmendbyId")]
        [HttpGet]
        public async Task<IHttpActionResult> GetSPPOAmendbyId(int RoleId, int AmendId, int Userid)
        {
            try
            {
                PurchaseBusiness pb = new PurchaseBusiness();
                ResponseResult<SPPOAmend> result = pb.GetSPPOAmendbyId(RoleId, AmendId, Userid);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("ApproveSPPOAmemd")]
        [HttpPut]
        public async Task<IHttpActionResult> ApproveSPPOAmemd(SPPOAmend apprSPPOAmend)
        {
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)
                ));

                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, message);
                return new BadCustomActionResult(_result);
            }

            try
            {
                PurchaseBusiness pb = new PurchaseBusiness();
                ResponseResult<string> result = pb.ApproveSPPOAmemd(apprSPPOAmend);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("UpdateSPPOAmemd")]
        [HttpPut]
        public async Task<IHttpActionResult> UpdateSPPOAmemd(SPPOAmend upSPPOAmend)
        {
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)
                ));

                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, message);
                return new BadCustomActionResult(_result);
            }

            try
            {
                PurchaseBusiness pb = new PurchaseBusiness();
                ResponseResult<string> result = pb.UpdateSPPOAmemd(upSPPOAmend);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        #endregion
        
        /// <summary>
        /// GetIndentcategoriesDetails
        /// </summary> 
        /// <response code="200">OK</response>
        /// <capability>Gets All the Indent Categories</capability>
        [Route("GetIndentcategoriesDetails")]
        [HttpGet]
        public async Task<IHttpActionResult> GetIndentcategoriesDetails(string CType)
        {
            try
            {
                PurchaseBusiness pb = new PurchaseBusiness();
                ResponseResult<List<string>> result = pb.GetIndentcategoriesDetails(CType);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>API to Get Data for Autocomplete for different inputs 
        /// </summary> 
        /// <response code="200">OK</response>
        /// <capability>Gets Auto complete information.</capability>
        [Route("GetAutoComplete")]
        [HttpGet]
        public async Task<IHttpActionResult> GetAutoComplete(string Pfx, string Typ, string Cat)
        {
            try
            {
                PurchaseBusiness pb = new PurchaseBusiness();
                ResponseResult<List<string>> result = pb.GetAutoComplete(Pfx, Typ, Cat);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>API to save the article information of an indent.
        /// </summary> 
        /// <response code="200">OK</response>
        /// <capability>Call this API for Enter the every article information for each code.</capability>
        [Route("SaveIndentItems")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveIndentItems(Indent Item)
        {
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)
                ));

                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, message);
                return new BadCustomActionResult(_result);
            }

            try
            {
                PurchaseBusiness pb = new PurchaseBusiness();
                ResponseResult<string> result = pb.SaveIndentItems(Item);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>API to Get Article codes by passing only cost code.i.e in DropDown 
        /// </summary> 
        /// <response code="200">OK</response>
        /// <capability>To get Item codes based on Cost Code</capability>
        [Route("GetItemCodesbyCC")]
        [HttpGet]
        public async Task<IHttpActionResult> GetItemCodesbyCC(string CCode) 
        {
            try
            {
                PurchaseBusiness pb = new PurchaseBusiness();
                ResponseResult<List<string>> result = pb.GetItemCodesbyCC(CCode);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>API to delete article information with indent id. 
        /// </summary> 
        /// <response code="200">OK</response>
        /// <capability>To Delete the Indent infomation</capability>
        [Route("DeleteIndentItem")]
        [HttpPost]
        public async Task<IHttpActionResult> DeleteIndentItem(Indent Ind)
        {
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)
                ));

                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, message);
                return new BadCustomActionResult(_result);
            }

            try
            {
                PurchaseBusiness pb = new PurchaseBusiness();
                ResponseResult<string> result = pb.DeleteIndentItem(Ind);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>API to SaveIndent. 
        /// </summary> 
        /// <response code="200">OK</response>
        /// <capability>To save and update the Indent information</capability>
        [Route("SaveIndent")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveIndent(Indent Ind)
        {
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)
                ));

                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, message);
                return new BadCustomActionResult(_result);
            }

            try
            {
                PurchaseBusiness pb = new PurchaseBusiness();
                ResponseResult<string> result = pb.SaveIndent(Ind);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>API to SaveIndentCSK. 
        /// </summary> 
        /// <response code="200">OK</response>
        /// <capability>To save and update the Indent information</capability>
        [Route("SaveIndentCSK")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveIndentCSK(Indent Ind)
        {
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)
                ));

                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, message);
                return new BadCustomActionResult(_result);
            }

            try
            {
                PurchaseBusiness pb = new PurchaseBusiness();
                ResponseResult<string> result = pb.SaveIndentCSK(Ind);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>API to Get all data whatever the indent is created. 
        /// </summary> 
        /// <response code="200">OK</response>
        /// <capability>To get all the infomation of the Indents which were added.</capability>
        [Route("VerifyIndentCreationGrid")]
        [HttpGet]
        public async Task<IHttpActionResult> VerifyIndentCreationGrid(string Roleid, string Created, string Userid)
        {
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)
                ));

                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, message);
                return new BadCustomActionResult(_result);
            }

            try
            {
                ResponseResult<List<Indent>> result = _purchaseBusiness.VerifyIndentCreationGrid(Roleid, Created, Userid);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "VerifyIndentCreationGrid");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>API to get indent define type as Simple or Enhanced 
        /// </summary> 
        /// <response code="200">OK</response>
        /// <capability>To get indenttype information</capability>
        [Route("GetIndentDefineType")]
        [HttpGet]
        public async Task<IHttpActionResult> GetIndentDefineType(string CCode)
        {
            try
            {
                PurchaseBusiness pb = new PurchaseBusiness();
                ResponseResult<string> result = pb.GetIndentDefineType(CCode);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>API to Get Article codes with details by passing only cost code.i.e in DropDown 
        /// </summary> 
        /// <response code="200">OK</response>
        /// <capability>To Get Article code with details based on the cost code</capability>
        [Route("GetItemCodesbyCCDetails")]
        [HttpGet]
        public async Task<IHttpActionResult> GetItemCodesbyCCDetails(string Indent)
        {
            try
            {
                PurchaseBusiness pb = new PurchaseBusiness();
                ResponseResult<List<Indent>> result = pb.GetItemCodesbyCCDetails(Indent);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>API to Get Remarks by passing only cost code.i.e in DropDown 
        /// </summary> 
        /// <response code="200">OK</response>
        /// <capability>Gets remarks based on cost code</capability>
        [Route("GetRemarksbyCCDetails")]
        [HttpGet]
        public async Task<IHttpActionResult> GetRemarksbyCCDetails(string Indent)
        {
            try
            {
                PurchaseBusiness pb = new PurchaseBusiness();
                ResponseResult<List<Indent>> result = pb.GetRemarksbyCCDetails(Indent);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }
    }
}
