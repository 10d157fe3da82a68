/*
 * Exposes HTTP endpoints for indent verification, indent item maintenance and SPPO invoices, each
 * passing its bound input to one purchase business method. Every action runs the same sequence: if
 * model binding or validation failed, it joins the errors into one message and returns a 400
 * failure result; otherwise it calls the business layer and wraps the returned ResponseResult in a
 * 200 Ok. Exceptions thrown by the business call are caught and turned into a 400 failure result
 * that carries only the exception message. The actions share the _result and _customResult fields
 * of the partial class. The first three actions call the _purchaseBusiness field, and the rest
 * construct their own PurchaseBusiness.
 */
using System;
using System.Linq;
using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.Interfaces;
using EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities;
using System.Threading.Tasks;
using System.Web.Http;
using EltaLin.Helper;

namespace EltaLin.Controllers
{
    public partial class PurchaseController : ApiController
    {
        //Indent Related -Start
        #region "Indent Related"
        [Route("GetVerificationIndentbyCode")]
        [HttpGet]
        public async Task<IHttpActionResult> GetVerificationIndentbyCode(string Indentno, int RoleId)
        {

            // ModelState holds the binding errors for Indentno and RoleId; when it has any, the
            // business layer is never reached.
            if (!ModelState.IsValid)
            {
                // Each error becomes "key: text", using the exception message when the error text
                // is blank, and the entries are joined with ", "; for example, two errors on Qty
                // and Rate give "Qty: ..., Rate: ...".
                var errorMessage = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)));

                // The failure result is written to the shared _result field and then handed
                // straight to BadCustomActionResult, which sends it in place of an Ok body.
                _result = _customResult.GetFailureResult("Input Invalid", 400, errorMessage);
                return new BadCustomActionResult(_result);
            }

            try
            {
                // The business result is returned unchanged, so a failure reported inside
                // ResponseResult still reaches the client with a 200 status.
                ResponseResult<Indent> outResult = _purchaseBusiness.GetVerificationIndentbyCode(Indentno, RoleId);
                return Ok(outResult);
            }
            catch (Exception ex)
            {
                // Only ex.Message is kept; the stack trace is neither returned nor logged in this
                // action.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// PUT endpoint that hands the whole bound Indent to the business verification step and
        /// returns its string outcome.
        /// </summary>
        [Route("VerifyIndent")]
        [HttpPut]
        public async Task<IHttpActionResult> VerifyIndent(Indent IC)
        {

            // The same ModelState check as in every other action; invalid input skips the business
            // call.
            if (!ModelState.IsValid)
            {
                var errorMessage = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, errorMessage);
                return new BadCustomActionResult(_result);
            }

            try
            {
                // This uses the shared _purchaseBusiness field, as GetVerificationIndentbyCode and
                // GetIndentLevels do.
                ResponseResult<string> outResult = _purchaseBusiness.VerifyIndent(IC);
                return Ok(outResult);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // Of the actions here, only VerifyIndent logs. It records the full exception, with
                // _controller plus "VerifyIndent" as the source, before returning the 400 result.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0",
                    _controller + "VerifyIndent");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// GET endpoint whose MOID and Roleid arrive as strings and are forwarded unchanged, with
        /// no parsing here.
        /// </summary>
        [Route("GetIndentLevels")]
        [HttpGet]
        public async Task<IHttpActionResult> GetIndentLevels(string MOID, string Roleid)
        {

            if (!ModelState.IsValid)
            {
                var errorMessage = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, errorMessage);
                return new BadCustomActionResult(_result);
            }

            try
            {
                // The ResponseResult<Indent> from the business layer goes back inside Ok whatever
                // its own status says.
                ResponseResult<Indent> outResult = _purchaseBusiness.GetIndentLevels(MOID, Roleid);
                return Ok(outResult);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// POST endpoint that saves or updates the items carried in the bound Indent.
        /// </summary>
        [Route("SaveUpdateIndentItems")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveUpdateIndentItems(Indent Item)
        {
            if (!ModelState.IsValid)
            {
                var errorMessage = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, errorMessage);
                return new BadCustomActionResult(_result);
            }

            try
            {
                // From here to the end of the file, each action builds a new PurchaseBusiness for
                // the request instead of using the _purchaseBusiness field.
                PurchaseBusiness _PurchaseBusiness = new PurchaseBusiness();
                ResponseResult<String> outResult = _PurchaseBusiness.SaveUpdateIndentItems(Item);
                return Ok(outResult);
            }
            catch (Exception ex)
            {
                // Exceptions from the save reach the client as a 400 result holding only the
                // message, and nothing is logged.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// POST endpoint that passes the bound Indent to DeleteReturnIndentItem and returns its
        /// string result.
        /// </summary>
        [Route("DeleteReturnIndentItem")]
        [HttpPost]
        public async Task<IHttpActionResult> DeleteReturnIndentItem(Indent Ind)
        {
            if (!ModelState.IsValid)
            {
                var errorMessage = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, errorMessage);
                return new BadCustomActionResult(_result);
            }

            try
            {
                PurchaseBusiness _PurchaseBusiness = new PurchaseBusiness();
                // The business call receives the Indent exactly as bound; this action does no
                // field checks beyond ModelState.
                ResponseResult<String> outResult = _PurchaseBusiness.DeleteReturnIndentItem(Ind);
                return Ok(outResult);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// POST endpoint that passes the bound Indent to ReturnUpdateIndent.
        /// </summary>
        [Route("ReturnUpdateIndent")]
        [HttpPost]
        public async Task<IHttpActionResult> ReturnUpdateIndent(Indent Ind)
        {
            if (!ModelState.IsValid)
            {
                var errorMessage = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, errorMessage);
                return new BadCustomActionResult(_result);
            }

            try
            {
                // A separate PurchaseBusiness instance is created for this request, the same as in
                // the other POST actions.
                PurchaseBusiness _PurchaseBusiness = new PurchaseBusiness();
                ResponseResult<String> outResult = _PurchaseBusiness.ReturnUpdateIndent(Ind);
                return Ok(outResult);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }
        #endregion
        //Indent Related - End

        //SPPO Invoice - Start
        #region "SPPO Invoice"

        [Route("CheckSPPOInvoiceBudget")]
        [HttpPost]
        public async Task<IHttpActionResult> CheckSPPOInvoiceBudget(SPPOInvoice sppoInvData)
        {
            // Budget check for an SPPO invoice; it runs the same ModelState gate before calling
            // the business layer.
            if (!ModelState.IsValid)
            {
                var errorMessage = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, errorMessage);
                return new BadCustomActionResult(_result);
            }

            try
            {
                PurchaseBusiness _PurchaseBusiness = new PurchaseBusiness();
                // The string result of the budget check is returned in Ok, so the client must read
                // the ResponseResult to learn whether the check passed.
                ResponseResult<string> outResult = _PurchaseBusiness.CheckSPPOInvoiceBudget(sppoInvData);
                return Ok(outResult);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// POST endpoint that saves a new SPPO invoice from the bound SPPOInvoice.
        /// </summary>
        [Route("SaveNewSPPOInvoice")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveNewSPPOInvoice(SPPOInvoice InvData)
        {
            if (!ModelState.IsValid)
            {
                var errorMessage = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, errorMessage);
                return new BadCustomActionResult(_result);
            }

            try
            {
                PurchaseBusiness _PurchaseBusiness = new PurchaseBusiness();
                // Nothing here calls CheckSPPOInvoiceBudget first, so any order between the check
                // and the save is left to the caller or the business layer.
                ResponseResult<String> outResult = _PurchaseBusiness.SaveNewSPPOInvoice(InvData);
                return Ok(outResult);
            }
            catch (Exception ex)
            {
                // As in the other actions, a thrown exception becomes a 400 failure result
                // carrying ex.Message.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        #endregion
        //SPPO Invoice - End
    }
}
