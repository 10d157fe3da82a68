/*
 * Exposes item-code endpoints of the purchase API: four POST actions that save an item category,
 * major group, units or item code details, and three actions that list, fetch and verify item
 * codes. Every action first rejects an invalid ModelState with an "Input Invalid" failure result,
 * then hands the bound object or id string to the purchase business layer and wraps its
 * ResponseResult in Ok. Exceptions thrown below are caught and turned into an "API Execution
 * Failed" result carrying the exception message. The shared _customResult, _result, _logHelper and
 * _purchaseBusiness members come from the other half of this partial class.
 */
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
        /// <summary>
        /// Resolves under the class route prefix, so the full path is
        /// api/Purchase/SaveItemCategory; the ItemCodeCreation body is bound before the action
        /// runs.
        /// </summary>
        [Route("SaveItemCategory"), HttpPost]
        public async Task<IHttpActionResult> SaveItemCategory(ItemCodeCreation Cat)
        {
            // Binding or validation errors on the body show up here; the business layer is not
            // called at all when any are present.
            if (!ModelState.IsValid)
            {
                // Flattens every error into one string of "key: message" pairs joined by ", ",
                // e.g. "Cat.Name: Required, Cat.Id: Invalid"; when an error has no message text,
                // the message of its captured exception is used instead.
                string messages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
               (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, messages);
                return new BadCustomActionResult(_result);
            }
            try
            {
                // A new PurchaseBusiness is built for this call rather than using the shared
                // _purchaseBusiness field.
                var purchasebusines = new PurchaseBusiness();
                ResponseResult<string> resultc = purchasebusines.SaveItemCategory(Cat);

                // The ResponseResult is returned inside Ok whatever it reports, so an outcome the
                // business layer marks as failed still reaches the caller in a successful HTTP
                // response; only a thrown exception takes the failure path.
                return Ok(resultc);
            }
            catch (Exception ex)
            {
                // The exception message becomes the detail text sent back to the caller; this
                // action does not log the exception.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Same contract as SaveItemCategory, with the same ItemCodeCreation body passed to the
        /// business layer's SaveMajorGroup.
        /// </summary>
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
        /// <summary>
        /// Same contract again; only the business method differs.
        /// </summary>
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
        /// <summary>
        /// Saves the full item code record; validation and error handling match the three save
        /// actions above.
        /// </summary>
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
        /// <summary>
        /// Lists item codes awaiting verification for the role id given in the query string, using
        /// the shared business instance.
        /// </summary>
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
                // The list comes back inside a ResponseResult, so an empty list is still a normal
                // Ok response.
                ResponseResult<List<ItemCodeCreation>> responseResult = _purchaseBusiness.VerifyItemCodeCreationGrid(Roleid);
                return Ok<ResponseResult<List<ItemCodeCreation>>>(responseResult);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // Unlike the save actions, this failure path logs the exception, tagged with
                // _controller plus the action name.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "VerifyItemCodeCreationGrid");
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// Fetches item code records for one row id; the result is a list type even though a single
        /// id is passed.
        /// </summary>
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
        /// <summary>
        /// PUT that records the verification of an item code; the body is typically the record read
        /// through GetVerificationitemcodebyId, but this controller does not check that order.
        /// </summary>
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
                // Goes through the shared _purchaseBusiness field, and the catch block below logs
                // failures.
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
