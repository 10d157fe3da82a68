/*
 * Exposes HTTP endpoints for item-code lookups and edits and for service-provider purchase orders
 * (SPPO): lookups by row id, vendor code and cost-centre code, plus creating, updating, approving
 * and closing an SPPO. Every action follows the same sequence. It first rejects an invalid model
 * state with a 400 failure result. Otherwise it passes the single argument to a PurchaseBusiness
 * method and wraps the return value in Ok. It turns any exception into a 400 failure result
 * carrying the exception message. The shared _result field is overwritten on each failure path
 * just before being returned.
 */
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
        /// <summary>
        /// Returns whatever PurchaseBusiness.GetReturnICbyId yields for the given row id. No null
        /// or empty check is made here, so a blank Rowid reaches the business layer as-is.
        /// </summary>
        [Route("GetReturnICbyId")]
        [HttpGet]        
        public async Task<IHttpActionResult> GetReturnICbyId(string Rowid)
        {
            if (!ModelState.IsValid)
            {
                // Flattens every ModelState error into one string. Each entry uses the error's
                // message, falling back to its exception's message when the text is blank. Two
                // errors on keys "a" and "b" would give "a: msg1, b: msg2".
                string intxt = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, intxt);

                return new BadCustomActionResult(_result);
            }


            try
            {


                // A fresh PurchaseBusiness is created per request here, unlike UpdateICData, which
                // uses the shared _purchaseBusiness field.
                var result = new PurchaseBusiness().GetReturnICbyId(Rowid);
                return Ok(result);
            }
            catch (Exception ex)
            {
                // Business-layer exceptions are reported as 400 rather than a server error, and
                // this action does not log them.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }

        }


        /// <summary>
        /// Sends the item-code payload to the business layer for update and returns its result.
        /// </summary>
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


                // Uses the controller's _purchaseBusiness instance rather than a new one. Any
                // state that instance holds is therefore shared with other actions that use the
                // field.
                var result = _purchaseBusiness.UpdateICData(ic);
                return Ok(result);
            }
            catch (Exception ex)
            {
                // Log Error
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // In this file, only this action logs its exception. The tag passed as the last
                // argument is _controller plus the action name, which identifies where the failure
                // came from.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "UpdateICData");
                return new BadCustomActionResult(_result);
            }

        }






        /// <summary>
        /// Looks up data for a vendor code through PurchaseBusiness.GetDatebyVendorCode. The result
        /// is returned unchanged inside Ok.
        /// </summary>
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


        /// <summary>
        /// Fetches the entries tied to a cost-centre code for use when building an SPPO. An unknown
        /// code's outcome depends entirely on what the business method returns or throws.
        /// </summary>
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


        /// <summary>
        /// Creates a new SPPO from the posted body. Model-binding failures, such as a malformed
        /// body, are caught by the ModelState check before any save is attempted.
        /// </summary>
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


                // The business layer's return value is passed straight back to the caller. Any
                // status or message it carries reaches the client inside a 200 response.
                var result = new PurchaseBusiness().SaveNewServiceProvider(sppoData);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }

        }

        /// <summary>
        /// Approves an SPPO using the posted object. Approval is a PUT, so a repeated request calls
        /// ApproveSPPO again with no guard at this level.
        /// </summary>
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


        /// <summary>
        /// Updates an existing SPPO with the posted data. Which record is changed is decided by the
        /// business layer from fields inside sppoData.
        /// </summary>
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

        /// <summary>
        /// Closes an SPPO using the posted object. Like the other write actions, it relies on the
        /// business layer for any check of the order's current state.
        /// </summary>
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
                // The exception message is sent to the client in the failure result, so whatever
                // text the business layer throws becomes visible in the response.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }

        }
    }
}
