/*
 * Exposes HTTP endpoints of the accounts API for updating child groups, saving and editing IT
 * codes, listing DCA records and master groups, and creating, listing and updating general and GST
 * taxes. Every action follows the same path: it checks model binding through ModelState, creates a
 * new AccountsBusiness, passes the bound entity straight to the matching business method, and
 * returns that method's result through Ok. Failures go one of two ways, both ending in a
 * BadCustomActionResult built from the _result field by _customResult.GetFailureResult with code
 * 400. Invalid input lists every binding error, while an exception from the business layer is
 * reduced to its message. No action awaits anything, so each business call finishes before the
 * action returns.
 */
using EltaLin.BusinessLayer;
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.Helper;
using System.Web;

namespace EltaLin.Controllers
{
    public partial class AccountsController : ApiController
    {
        /// <summary>
        ///  This method used to Update a Child Group
        /// </summary>
        /// <param name="subGroup"></param>
        /// <returns></returns>
        [Route("UpdateChildGroup")]
        [HttpPost]
        public async Task<IHttpActionResult> UpdateChildGroup(SubGroup subGroup)
        {
            // Binding errors are checked before any business work, so a body that failed
            // validation never reaches AccountsBusiness.
            if (!ModelState.IsValid)
            {
                // Flattens every error of every ModelState entry into one comma-separated string
                // of key and message pairs. An error whose ErrorMessage is blank falls back to the
                // message of the exception recorded with it. For example, errors on subGroup.Name
                // and subGroup.Id produce "subGroup.Name: msg1, subGroup.Id: msg2".
                var inputInvalid = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                                                                       (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                // The label "Input Invalid" is all that tells this case apart from the exception
                // case below, because both use code 400.
                _result = _customResult.GetFailureResult("Input Invalid", 400, inputInvalid);
                return new BadCustomActionResult(_result);
            }
            try
            {
                // A new AccountsBusiness is created for each call. This action keeps no business
                // object between requests.
                var objAccountsBusiness = new AccountsBusiness();
                // Whatever UpdateChildGroup returns goes to Ok unchanged, so the shape of a
                // successful response is decided by the business layer.
                var Result = objAccountsBusiness.UpdateChildGroup(subGroup);
                return Ok(Result);
            }
            catch (Exception ex)
            {
                // Any exception thrown while creating the business object or running the update
                // lands here. Only its Message reaches the client, under the label "API Execution
                // Failed".
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }


        #region My Created Functions
        /// <summary>
        /// This method used to Create IT Code
        /// </summary>
        /// <param name="itcode"></param>
        /// <returns></returns>
        [Route("SaveITCode")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveITCode(ITCode itcode)
        {
            // Same validation path as UpdateChildGroup. Here the keys in the joined message come
            // from binding the ITCode body.
            if (!ModelState.IsValid)
            {
                var inputInvalid = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                                                                       (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, inputInvalid);
                return new BadCustomActionResult(_result);
            }
            try
            {
                var objAccountsBusiness = new AccountsBusiness();
                // The bound ITCode is handed over as is. This action adds no field checks beyond
                // the model validation above.
                var Result = objAccountsBusiness.SaveITCode(itcode);
                return Ok(Result);
            }
            catch (Exception ex)
            {
                // Errors from SaveITCode are reported with the same label and code as every other
                // action here.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// This method used to Edit IT Code
        /// </summary>
        /// <param name="itcode"></param>
        /// <returns></returns>
        [Route("EditITCode")]
        [HttpPut]
        public async Task<IHttpActionResult> EditITCode(ITCode itcode)
        {
            // Reached through PUT instead of POST, but validation and error mapping are the same
            // as in SaveITCode.
            if (!ModelState.IsValid)
            {
                var inputInvalid = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                                                                       (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, inputInvalid);
                return new BadCustomActionResult(_result);
            }
            try
            {
                var objAccountsBusiness = new AccountsBusiness();
                // EditITCode gets the whole bound ITCode. Which stored record it changes is left
                // to the business layer.
                var Result = objAccountsBusiness.EditITCode(itcode);
                return Ok(Result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// This method used to get all DCA
        /// </summary>
        /// <returns></returns>
        [Route("GetAllDCA")]
        [HttpGet]
        public async Task<IHttpActionResult> GetAllDCA()
        {
            // The action binds no parameters, so this check has no body of its own to validate. It
            // keeps the same failure path as the other actions.
            if (!ModelState.IsValid)
            {
                var inputInvalid = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                                                                       (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, inputInvalid);
                return new BadCustomActionResult(_result);
            }
            try
            {
                var objAccountsBusiness = new AccountsBusiness();
                // This local _result hides the class field of the same name only inside the try
                // block. The catch block below writes to the field, not to this local.
                var _result = objAccountsBusiness.GetAllDCA();
                return Ok(_result);

            }
            catch (Exception ex)
            {
                // Here _result is the class field again, because the local declared in the try
                // block is out of scope.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        #region General Tax Code
        /// <summary>
        /// This method used to create the General Tax on Order
        /// </summary>
        /// <param name="createTax"></param>
        /// <returns></returns>
        [Route("SaveGeneralTax")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveGeneralTax(CreateTaxes createTax)
        {
            // SaveGeneralTax and SaveGstTax bind the same CreateTaxes type. Only the business
            // method called tells them apart.
            if (!ModelState.IsValid)
            {
                var inputInvalid = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                                                                       (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, inputInvalid);
                return new BadCustomActionResult(_result);
            }
            try
            {
                var objAccountsBusiness = new AccountsBusiness();
                // As in GetAllDCA, this local hides the _result field until the try block ends.
                var _result = objAccountsBusiness.SaveGeneralTax(createTax);
                return Ok(_result);

            }
            catch (Exception ex)
            {
                // Only the exception message is kept. Its type and any inner exception are not
                // returned to the caller.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// This method used to get the General Tax Details
        /// </summary>
        /// <returns></returns>
        [Route("GetAllGeneralTaxDetials")]
        [HttpGet]
        public async Task<IHttpActionResult> GetAllGeneralTaxDetials()
        {
            // Like GetAllDCA, this action binds no parameters, so the check keeps the shared
            // failure path.
            if (!ModelState.IsValid)
            {
                var inputInvalid = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                                                                       (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, inputInvalid);
                return new BadCustomActionResult(_result);
            }
            try
            {
                var objAccountsBusiness = new AccountsBusiness();
                // The route and method name are spelled "Detials", so clients must call
                // GetAllGeneralTaxDetials exactly as written.
                var _result = objAccountsBusiness.GetAllGeneralTaxDetials();
                return Ok(_result);

            }
            catch (Exception ex)
            {
                // This assigns the field, not the local from the try block.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        #endregion
        #region GST Tax Code

        /// <summary>
        /// This method used to create the GST Tax on Order
        /// </summary>
        /// <param name="createTax"></param>
        /// <returns></returns>
        [Route("SaveGstTax")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveGstTax(CreateTaxes createTax)
        {
            // Validates the CreateTaxes body the same way as SaveGeneralTax.
            if (!ModelState.IsValid)
            {
                var inputInvalid = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                                                                       (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, inputInvalid);
                return new BadCustomActionResult(_result);
            }
            try
            {
                var objAccountsBusiness = new AccountsBusiness();
                // The same CreateTaxes object used for general taxes is sent to the GST path. Any
                // difference between the two is handled inside AccountsBusiness.
                var _result = objAccountsBusiness.SaveGstTax(createTax);
                return Ok(_result);

            }
            catch (Exception ex)
            {
                // A GST save failure is reported the same way as a general tax failure.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// This method used to get the General GS Tax Details
        /// </summary>
        /// <returns></returns>
        [Route("GetAllGstTaxDetials")]
        [HttpGet]
        public async Task<IHttpActionResult> GetAllGstTaxDetials()
        {
            // No parameters are bound, so only the shared failure path is kept.
            if (!ModelState.IsValid)
            {
                var inputInvalid = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                                                                       (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, inputInvalid);
                return new BadCustomActionResult(_result);
            }
            try
            {
                var objAccountsBusiness = new AccountsBusiness();
                // Like the general tax listing, the route keeps the "Detials" spelling, and the
                // local _result hides the field inside the try block.
                var _result = objAccountsBusiness.GetAllGstTaxDetials();
                return Ok(_result);

            }
            catch (Exception ex)
            {
                // This assigns the class field, because the try block's local is out of scope
                // here.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        } 
        #endregion
        #endregion 
    #region My Created Functions
        /// <summary>
        /// This method used to Get Master Group
        /// </summary>
        /// <returns></returns>
        [Route("GetMasterGroup")]
        [HttpGet]
        public async Task<IHttpActionResult> GetMasterGroup()
        {
            // Parameterless GET action with the same validation path as the other listings.
            if (!ModelState.IsValid)
            {
                var inputInvalid = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                                                                       (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, inputInvalid);
                return new BadCustomActionResult(_result);
            }
            try
            {
                var objAccountsBusiness = new AccountsBusiness();
                // This action names its local result in lower case, so it does not hide the
                // _result field.
                var result = objAccountsBusiness.GetMasterGroup();
                return Ok(result);

            }
            catch (Exception ex)
            {
                // Here _result is the field, which is also what the success branch above leaves
                // untouched.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        #region General Tax Code
        /// <summary>
        /// This method used to update General Tax 
        /// </summary>
        /// <param name="createTax"></param>
        /// <returns></returns>
        [Route("UpdateGeneralTax")]
        [HttpPut]
        public async Task<IHttpActionResult> UpdateGeneralTax(CreateTaxes createTax)
        {
            // Update reuses the CreateTaxes type from SaveGeneralTax. Whatever identifies the
            // record to change must be carried inside that body.
            if (!ModelState.IsValid)
            {
                var inputInvalid = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                                                                       (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, inputInvalid);
                return new BadCustomActionResult(_result);
            }
            try
            {
                var objAccountsBusiness = new AccountsBusiness();
                // The local _result hides the field only for this try block. The business layer
                // decides whether an update with an unknown record is an error.
                var _result = objAccountsBusiness.UpdateGeneralTax(createTax);
                return Ok(_result);

            }
            catch (Exception ex)
            {
                // An exception during the update is returned with code 400, the same code used for
                // a body that fails validation.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        #endregion
        #region GST Tax Code

        /// <summary>
        /// This method used to update GST Tax 
        /// </summary>
        /// <param name="createTax"></param>
        /// <returns></returns>
        [Route("UpdateGstTax")]
        [HttpPut]
        public async Task<IHttpActionResult> UpdateGstTax(CreateTaxes createTax)
        {
            // Mirrors UpdateGeneralTax for the GST path, bound through PUT.
            if (!ModelState.IsValid)
            {
                var inputInvalid = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                                                                       (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, inputInvalid);
                return new BadCustomActionResult(_result);
            }
            try
            {
                var objAccountsBusiness = new AccountsBusiness();
                // CreateTaxes is passed unchanged to UpdateGstTax. How GST differs from general
                // tax is decided there, not in this controller.
                var _result = objAccountsBusiness.UpdateGstTax(createTax);
                return Ok(_result);

            }
            catch (Exception ex)
            {
                // Like every other action, the failure is wrapped in a BadCustomActionResult built
                // from the _result field.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        #endregion 
    #endregion 
    }
}
