/*
 * Serves the purchase API under the "api/Purchase" route prefix, covering item codes in its other
 * half and HSN records and vendors here. Each action checks ModelState first, builds a failure
 * result with code 400 from the joined validation errors when it is invalid, and otherwise passes
 * its input straight to a purchase business object. The business response is always returned
 * through Ok, and any exception is caught and wrapped in an "API Execution Failed" result with the
 * exception message. The constructor builds the result helper, the logger and the shared business
 * instance that all actions rely on; some actions use that shared instance and log failures, while
 * others create their own PurchaseBusiness and do not log.
 */
using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities;
using EltaLin.BusinessLayer.Interfaces;
using EltaLin.Helper;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Http;

namespace EltaLin.Controllers
{
    [System.Web.Http.RoutePrefix("api/Purchase")]
    public partial class PurchaseController : ApiController
    {
        #region [ VARIABLES & CONSTRUCTOR ]

        /// <summary>
        /// Builds the ResultEntity failure payloads for both the validation and the exception
        /// paths.
        /// </summary>
        private readonly CustomResult _customResult;
        /// <summary>
        /// Holds the most recent failure result on this instance; each failure path overwrites it
        /// and returns it right away, so no value is meant to carry over between calls.
        /// </summary>
        private ResultEntity _result;
        /// <summary>
        /// Used only in the catch blocks of the actions that go through _purchaseBusiness.
        /// </summary>
        private INLogHelper _logHelper;
        /// <summary>
        /// Typed as the interface but always set to a concrete PurchaseBusiness by the constructor
        /// below.
        /// </summary>
        private IPurchaseBusinessInterface _purchaseBusiness;
        /// <summary>
        /// Parameterless, so the framework can create the controller without a dependency resolver;
        /// all three collaborators are created here.
        /// </summary>
        public PurchaseController()
        {
            _customResult = new CustomResult();
            _logHelper = new NLogHelper();
            _purchaseBusiness = new PurchaseBusiness();
        }
        #endregion
        /// <summary>
        /// Creates an HSN record from the posted body, reached at api/Purchase/SaveHSNDetails.
        /// </summary>
        [Route("SaveHSNDetails")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveHSNDetails(HSN newhsndetails)
        {
            // Failing validation stops the request before any business call.
            if (!ModelState.IsValid)
            {
                // Produces "key: message" pairs joined by ", "; an error without message text
                // falls back to its exception's message, e.g. a malformed number on one property
                // gives "hsn.Rate: <exception message>".
                var errors = string.Join(", ", ModelState
                      .SelectMany(model => model.Value.Errors,
                              (model, error) => model.Key + ": " +
                              (string.IsNullOrWhiteSpace(error.ErrorMessage) == true ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);

                return new BadCustomActionResult(_result);
            }
            try
            {
                // A fresh business object is used here, and the catch block below does not log.
                var _purchaseBus = new PurchaseBusiness();
                var response = _purchaseBus.SaveHSNDetails(newhsndetails);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message.ToString());
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Lists HSN records for verification by role id, delegating to GetVerificationhsnDetails.
        /// </summary>
        [Route("Gethsndetails")]
        [HttpGet]
        public async Task<IHttpActionResult> Gethsndetails(string Roleid)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState
                      .SelectMany(model => model.Value.Errors,
                              (model, error) => model.Key + ": " +
                              (string.IsNullOrWhiteSpace(error.ErrorMessage) == true ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);

                return new BadCustomActionResult(_result);
            }
            try
            {
                var hsndDetails = _purchaseBusiness.GetVerificationhsnDetails(Roleid);
                return Ok(hsndDetails);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message.ToString());
                // Logs the exception with the action name appended to _controller, then returns
                // the same failure payload built above.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "Gethsndetails");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Reads HSN verification data for one row id with a locally created business object.
        /// </summary>
        [Route("GethsnverificationbyId")]
        [HttpGet]
        public async Task<IHttpActionResult> GethsnverificationbyId(string Rowid)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState
                      .SelectMany(model => model.Value.Errors,
                              (model, error) => model.Key + ": " +
                              (string.IsNullOrWhiteSpace(error.ErrorMessage) == true ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);

                return new BadCustomActionResult(_result);
            }
            try
            {
                var _purchaseBus = new PurchaseBusiness();
                var hsndDetails = _purchaseBus.GethsnverificationbyId(Rowid);
                return Ok(hsndDetails);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message.ToString());
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// PUT that records the verification of an HSN entry; the body is typically one fetched
        /// through GethsnverificationbyId, though nothing here enforces that.
        /// </summary>
        [Route("Verifyhsn")]
        [HttpPut]
        public async Task<IHttpActionResult> Verifyhsn(HSN hsn)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState
                      .SelectMany(model => model.Value.Errors,
                              (model, error) => model.Key + ": " +
                              (string.IsNullOrWhiteSpace(error.ErrorMessage) == true ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);

                return new BadCustomActionResult(_result);
            }
            try
            {
                // Goes through the shared instance, so failures below are logged.
                var response = _purchaseBusiness.Verifyhsn(hsn);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message.ToString());
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "Verifyhsn");
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// Loads an HSN record for one row id through a new business object; errors are returned
        /// but not logged.
        /// </summary>
        [Route("GetReturnHSNbyId")]
        [HttpGet]
        public async Task<IHttpActionResult> GetReturnHSNbyId(string Rowid)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState
                      .SelectMany(model => model.Value.Errors,
                              (model, error) => model.Key + ": " +
                              (string.IsNullOrWhiteSpace(error.ErrorMessage) == true ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);

                return new BadCustomActionResult(_result);
            }
            try
            {
                var _purchaseBus = new PurchaseBusiness();
                var hsndDetails = _purchaseBus.GetReturnHSNbyId(Rowid);
                return Ok(hsndDetails);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message.ToString());
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// PUT that updates an existing HSN record from the body; the business response is passed
        /// back unchanged inside Ok.
        /// </summary>
        [Route("UpdateHSNData")]
        [HttpPut]
        public async Task<IHttpActionResult> UpdateHSNData(HSN hsn)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState
                      .SelectMany(model => model.Value.Errors,
                              (model, error) => model.Key + ": " +
                              (string.IsNullOrWhiteSpace(error.ErrorMessage) == true ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);

                return new BadCustomActionResult(_result);
            }
            try
            {
                var response = _purchaseBusiness.UpdateHSNData(hsn);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message.ToString());
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "UpdateHSNData");
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// Takes no parameters and returns whatever the business layer lists as HSN codes.
        /// </summary>
        [Route("GetHSNCodes")]
        [HttpGet]
        public async Task<IHttpActionResult> GetHSNCodes()
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState
                      .SelectMany(model => model.Value.Errors,
                              (model, error) => model.Key + ": " +
                              (string.IsNullOrWhiteSpace(error.ErrorMessage) == true ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);

                return new BadCustomActionResult(_result);
            }
            try
            {
                // An empty result from the business layer is still returned through Ok; only an
                // exception leads to the failure result.
                var hsndDetails = _purchaseBusiness.GetHSNCodes();
                return Ok(hsndDetails);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message.ToString());
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetHSNCodes");
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// Returns HSN details for the id given in the query string, through the shared business
        /// instance.
        /// </summary>
        [Route("GetHSNDetails")]
        [HttpGet]
        public async Task<IHttpActionResult> GetHSNDetails(string Id)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState
                      .SelectMany(model => model.Value.Errors,
                              (model, error) => model.Key + ": " +
                              (string.IsNullOrWhiteSpace(error.ErrorMessage) == true ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);

                return new BadCustomActionResult(_result);
            }
            try
            {
                var hsndDetails = _purchaseBusiness.GetHSNDetails(Id);
                return Ok(hsndDetails);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message.ToString());
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetHSNDetails");
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// Creates a vendor from the posted Vendor body with a new business object; the catch block
        /// does not log.
        /// </summary>
        [Route("SaveNewVendor")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveNewVendor(Vendor vendor)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState
                      .SelectMany(model => model.Value.Errors,
                              (model, error) => model.Key + ": " +
                              (string.IsNullOrWhiteSpace(error.ErrorMessage) == true ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);

                return new BadCustomActionResult(_result);
            }
            try
            {
                var _purchaseBus = new PurchaseBusiness();
                var response = _purchaseBus.SaveNewVendor(vendor);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message.ToString());
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// Lists all vendors; a parameterless action, so the validation check has no bound input to
        /// inspect.
        /// </summary>
        [Route("GetAllVendors")]
        [HttpGet]
        public async Task<IHttpActionResult> GetAllVendors()
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState
                      .SelectMany(model => model.Value.Errors,
                              (model, error) => model.Key + ": " +
                              (string.IsNullOrWhiteSpace(error.ErrorMessage) == true ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);

                return new BadCustomActionResult(_result);
            }
            try
            {
                var vendors = _purchaseBusiness.GetAllVendors();
                return Ok(vendors);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message.ToString());
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetAllVendors");
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// Lists vendors for verification by role id; the log entry in the catch block is tagged
        /// with "GetAllVendors" appended to _controller.
        /// </summary>
        [Route("GetVerificationVendor")]
        [HttpGet]
        public async Task<IHttpActionResult> GetVerificationVendor(string RoleId)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState
                      .SelectMany(model => model.Value.Errors,
                              (model, error) => model.Key + ": " +
                              (string.IsNullOrWhiteSpace(error.ErrorMessage) == true ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);

                return new BadCustomActionResult(_result);
            }
            try
            {
                var vendors = _purchaseBusiness.GetVerificationVendor(RoleId);
                return Ok(vendors);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message.ToString());
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetAllVendors");
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// Takes the vendor code as a string and the role id as an int from the query string; a
        /// role id that cannot be parsed as an integer adds a ModelState error, so the request ends
        /// in the "Input Invalid" result.
        /// </summary>
        [Route("GetVerificationVendorbyCode")]
        [HttpGet]
        public async Task<IHttpActionResult> GetVerificationVendorbyCode(string VendorCode,int RoleId)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState
                      .SelectMany(model => model.Value.Errors,
                              (model, error) => model.Key + ": " +
                              (string.IsNullOrWhiteSpace(error.ErrorMessage) == true ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);

                return new BadCustomActionResult(_result);
            }
            try
            {
                // Both values go to the business layer unchanged, and failures here are returned
                // without logging.
                var vendors = _purchaseBusiness.GetVerificationVendorbyCode(VendorCode, RoleId);
                return Ok(vendors);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message.ToString());
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// PUT that approves the vendor in the body, using a new business object; the business
        /// response is returned as is.
        /// </summary>
        [Route("ApproveVendor")]
        [HttpPut]
        public async Task<IHttpActionResult> ApproveVendor(Vendor apprVendor)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState
                      .SelectMany(model => model.Value.Errors,
                              (model, error) => model.Key + ": " +
                              (string.IsNullOrWhiteSpace(error.ErrorMessage) == true ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);

                return new BadCustomActionResult(_result);
            }
            try
            {
                var _purchaseBus = new PurchaseBusiness();
                var response = _purchaseBus.ApproveVendor(apprVendor);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message.ToString());
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// PUT that updates vendor details from the body; it follows the same validate, delegate
        /// and wrap flow as ApproveVendor, and exceptions are not logged.
        /// </summary>
        [Route("UpdateVendor")]
        [HttpPut]
        public async Task<IHttpActionResult> UpdateVendor(Vendor apprVendor)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState
                      .SelectMany(model => model.Value.Errors,
                              (model, error) => model.Key + ": " +
                              (string.IsNullOrWhiteSpace(error.ErrorMessage) == true ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);

                return new BadCustomActionResult(_result);
            }
            try
            {
                var _purchaseBus = new PurchaseBusiness();
                var response = _purchaseBus.UpdateVendor(apprVendor);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message.ToString());
                return new BadCustomActionResult(_result);
            }
        }
    }
}
