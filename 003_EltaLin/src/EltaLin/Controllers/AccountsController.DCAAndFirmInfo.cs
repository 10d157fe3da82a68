/*
 * Exposes HTTP endpoints that create and update DCA and sub-DCA records, save basic firm details,
 * list DCAs, firm functional areas and regions, and read client invoices for verification. Each
 * action follows one path: where present, a model-state check turns binding errors into a 400
 * failure result, then one call to _accountsBusiness does the work and its ResponseResult is
 * passed back unchanged inside Ok. An exception from that call becomes an "API Execution Failed"
 * result carrying the exception text. It is logged under _controller plus the action name and
 * returned through BadCustomActionResult. Failing paths all write to the shared _result field just
 * before returning it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.Interfaces;
using EltaLin.Helper;
using TalvaroTestApplication.Utilities;

namespace EltaLin.Controllers
{
    public partial class AccountsController : ApiController
    {

        
        /// <summary>
        /// Clients reach this POST action by the route string, so renaming the method does not
        /// change the URL, but renaming the route does.
        /// </summary>
        [Route("SaveNewDCA")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveNewDCA(AddEditDCA newDCA)
        {
            // The check runs before the business call, so a body that failed binding or validation
            // never reaches _accountsBusiness.
            if (!ModelState.IsValid)
            {
                // Joins every error of every key as "key: message" with ", " between them, using
                // the exception text when ErrorMessage is blank; for example errors "Required" on
                // newDCA.Name and an exception "Bad format" on newDCA.Id give "newDCA.Name:
                // Required, newDCA.Id: Bad format".
                string errorString = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                (model, error) => model.Key + ": " + (String.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                // The joined string becomes the detail of a failure result with code 400, which
                // the custom action result then sends back.
                _result = _customResult.GetFailureResult("Input Invalid", 400, errorString);
                return new BadCustomActionResult(_result);

            }
            try
            {
                // The business call is synchronous, and its ResponseResult goes out through Ok
                // whatever it holds; only a thrown exception reaches the catch path.
                ResponseResult<string> result = _accountsBusiness.SaveNewDCA(newDCA);
                return Ok(result);
            }
            catch (Exception e)
            {
                // The client sees only the exception message, not its type or stack trace.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, e.Message);
                // The last argument tags the log entry with the action name as a literal string,
                // so it has to be edited by hand if the method is renamed.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _controller + "SaveNewDCA");
                return new BadCustomActionResult(_result);
            }
        }


        
        /// <summary>
        /// Update uses the same AddEditDCA input type as SaveNewDCA; only the endpoint chosen
        /// decides whether the business layer updates or creates.
        /// </summary>
        [Route("UpdateDCA")]
        [HttpPut]
        public async Task<IHttpActionResult> UpdateDCA(AddEditDCA DCAdetails)
        {
            if (!ModelState.IsValid)
            {
                string errorString = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                (model, error) => model.Key + ": " + (String.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errorString);
                return new BadCustomActionResult(_result);

            }
            try
            {
                // As with saving, a failure reported inside the returned ResponseResult still goes
                // out with Ok, not through the catch block.
                ResponseResult<string> result = _accountsBusiness.UpdateDCA(DCAdetails);
                return Ok(result);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, e.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _controller + "UpdateDCA");
                return new BadCustomActionResult(_result);
            }
        }

        
        /// <summary>
        /// The route string differs from the method name, so clients call GetAllDCAForDCASubDCA
        /// while log entries record GetAllDCAs.
        /// </summary>
        [Route("GetAllDCAForDCASubDCA")]
        [HttpGet]
        public async Task<IHttpActionResult> GetAllDCAs()
        {
            // This action takes no parameters and has no model-state check, so its only failure
            // path is an exception from the business call.
            try
            {
                ResponseResult<List<DCAdetails>> result = _accountsBusiness.GetAllDCAs();
                return Ok(result);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, e.Message);
                // The logged name is the method name, not the route, which matters when matching
                // logs to client requests.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _controller + "GetAllDCAs");
                return new BadCustomActionResult(_result);
            }
        }

        
        /// <summary>
        /// Sub-DCA creation uses SubDCAdetails directly as its input type, unlike the DCA actions,
        /// which use AddEditDCA.
        /// </summary>
        [Route("SaveNewSubDCA")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveNewSubDCA(SubDCAdetails newSubDCA)
        {
            if (!ModelState.IsValid)
            {
                string errorString = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                (model, error) => model.Key + ": " + (String.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errorString);
                return new BadCustomActionResult(_result);

            }
            try
            {
                // The business layer's ResponseResult<string> is returned unchanged, so any
                // identifier or message it carries reaches the client as is.
                ResponseResult<string> result = _accountsBusiness.SaveNewSubDCA(newSubDCA);
                return Ok(result);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, e.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _controller + "SaveNewSubDCA");
                return new BadCustomActionResult(_result);
            }
        }

        
        /// <summary>
        /// Takes the same SubDCAdetails type as SaveNewSubDCA; the PUT verb and route are all that
        /// separate update from create here.
        /// </summary>
        [Route("UpdateSubDCA")]
        [HttpPut]
        public async Task<IHttpActionResult> UpdateSubDCA(SubDCAdetails subDCAdetails)
        {
            if (!ModelState.IsValid)
            {
                string errorString = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                (model, error) => model.Key + ": " + (String.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errorString);
                return new BadCustomActionResult(_result);

            }
            try
            {
                // Failures the business layer reports without throwing still return through Ok.
                ResponseResult<string> result = _accountsBusiness.UpdateSubDCA(subDCAdetails);
                return Ok(result);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, e.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _controller + "UpdateSubDCA");
                return new BadCustomActionResult(_result);
            }
        }

        
        /// <summary>
        /// Saves the basic firm details posted in the body after the same validation step as the
        /// other write actions.
        /// </summary>
        [Route("SaveBasicFirmInfo")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveBasicFirmInfo(BasicFirmInfo newFirmInfo)
        {
            if (!ModelState.IsValid)
            {
                string errorString = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                (model, error) => model.Key + ": " + (String.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errorString);
                return new BadCustomActionResult(_result);

            }
            try
            {
                // A thrown exception from this call is the only thing that produces the 400
                // failure result below.
                ResponseResult<string> result = _accountsBusiness.SaveBasicFirmInfo(newFirmInfo);
                return Ok(result);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, e.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _controller + "SaveBasicFirmInfo");
                return new BadCustomActionResult(_result);
            }
        }


        
        /// <summary>
        /// Takes no parameters, yet still runs the model-state check before loading functional
        /// areas.
        /// </summary>
        [Route("GetFirmFunctionalAreas")]
        [HttpGet]
        public async Task<IHttpActionResult> GetFirmFunctionalAreas()
        {
            if (!ModelState.IsValid)
            {
                string errorString = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                (model, error) => model.Key + ": " + (String.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errorString);
                return new BadCustomActionResult(_result);

            }
            try
            {
                // The list comes straight from the business layer; any empty result is still
                // wrapped in Ok rather than treated as an error.
                ResponseResult<List<firmFunctionalAreas>> result = _accountsBusiness.GetFirmFunctionalAreas();
                return Ok(result);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, e.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _controller + "GetFirmFunctionalAreas");
                return new BadCustomActionResult(_result);
            }
        }


       
        /// <summary>
        /// Follows the same shape as GetFirmFunctionalAreas, including the model-state check with
        /// nothing bound.
        /// </summary>
        [Route("GetFirmRegions")]
        [HttpGet]
        public async Task<IHttpActionResult> GetFirmRegions()
        {
            if (!ModelState.IsValid)
            {
                string errorString = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                (model, error) => model.Key + ": " + (String.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errorString);
                return new BadCustomActionResult(_result);

            }
            try
            {
                // Regions are returned as the business layer's list without filtering or sorting
                // here.
                ResponseResult<List<firmRegions>> result = _accountsBusiness.GetFirmRegions();
                return Ok(result);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, e.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _controller + "GetFirmRegions");
                return new BadCustomActionResult(_result);
            }
        }

        
        /// <summary>
        /// Roleid is a simple string on a GET action, so Web API binds it from the query string by
        /// default.
        /// </summary>
        [Route("GetVerificationClientInvoice")]
        [HttpGet]
        public async Task<IHttpActionResult> GetVerificationClientInvoice(string Roleid)
        {
            if (!ModelState.IsValid)
            {
                string errorString = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                (model, error) => model.Key + ": " + (String.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errorString);
                return new BadCustomActionResult(_result);

            }
            try
            {
                // Roleid is passed through unchanged; this action does no check on its contents
                // before the business call.
                ResponseResult<List<ClientInvoiceCreation>> result = _accountsBusiness.GetVerificationClientInvoice(Roleid);
                return Ok(result);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, e.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _controller + "GetVerificationClientInvoice");
                return new BadCustomActionResult(_result);
            }
        }


        
        /// <summary>
        /// Looks up a single invoice by number, unlike GetVerificationClientInvoice, which returns
        /// a list filtered by role id.
        /// </summary>
        [Route("GetVerificationClientInvoicebyNo")]
        [HttpGet]
        public async Task<IHttpActionResult> GetVerificationClientInvoicebyNo(string  InvoiceNo)
        {
            if (!ModelState.IsValid)
            {
                string errorString = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                (model, error) => model.Key + ": " + (String.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errorString);
                return new BadCustomActionResult(_result);

            }
            try
            {
                // The result type holds one ClientInvoiceCreation rather than a list, so callers
                // should expect an object, not an array.
                ResponseResult<ClientInvoiceCreation> result = _accountsBusiness.GetVerificationClientInvoicebyNo(InvoiceNo);
                return Ok(result);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, e.Message);
                // The action name in the log tag matches the method and route here, so logs and
                // requests line up directly.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _controller + "GetVerificationClientInvoicebyNo");
                return new BadCustomActionResult(_result);
            }
        }
    }
}
