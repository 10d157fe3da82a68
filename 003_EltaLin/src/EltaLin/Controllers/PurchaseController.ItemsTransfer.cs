/*
 * Serves item-transfer, cost-centre and indent requests as Web API actions, each a thin
 * pass-through to one PurchaseBusiness method. Every action follows the same path. First it
 * rejects the request if model binding recorded errors. Otherwise it calls one business method
 * with the bound arguments unchanged and returns that method's value through Ok. An exception from
 * the business call is caught and turned into a failure result carrying code 400, so bad input and
 * failed execution share the same code and differ only in their label text. All actions write the
 * controller's _result field on failure, and most call the shared _purchaseBusiness field, while
 * the three save actions build their own instance.
 */
using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.Interfaces;
using EltaLin.Helper;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Http;
using System.Web.Http.Results;
using EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities;


namespace EltaLin.Controllers
{
    public partial class PurchaseController : ApiController
    {
        /// <summary>
        /// Takes a transfer from the POST body; this action checks it only through ModelState and
        /// inspects none of its fields itself.
        /// </summary>
        [Route("SaveItemsTransfer")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveItemsTransfer(ItemsTransfer Ind)
        {
            // ModelState holds errors recorded while binding and validating the bound arguments,
            // such as a body property that cannot be converted to its declared type; if any exist,
            // the business call is never made.
            if (!ModelState.IsValid)
            {
                // Flattens every key's error list into "key: message" entries joined by ", ",
                // falling back to the exception's message when an error has no message text; for
                // example, one error on key A and one on key B give "A: first, B: second".
                var validateMessages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message : error.ErrorMessage)));
                // The label "Input Invalid" is what separates this path from the "API Execution
                // Failed" path below, because both pass the same code 400 together with the detail
                // text.
                _result = _customResult.GetFailureResult("Input Invalid", 400, validateMessages);
                return new BadCustomActionResult(_result);
            }

            // Wrapping the business call means any exception it throws reaches the catch below and
            // becomes a failure result instead of escaping the action.
            try
            {
                // This local variable has the same name as the controller field and hides it, so
                // this action calls a freshly created PurchaseBusiness rather than the shared one.
                PurchaseBusiness _purchaseBusiness = new PurchaseBusiness();

                // Whatever SaveItemsTransfer returns is handed to Ok unchanged, so its shape is
                // exactly the response body the caller receives.
                var Result = _purchaseBusiness.SaveItemsTransfer(Ind);

                return Ok(Result);
            }
            catch (Exception ex)
            {
                // Only the exception's own message is passed on, without the stack trace or inner
                // exceptions, and this action writes no log entry for the failure.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Query-string action with three string inputs, which are passed on as text with no
        /// conversion, so binding cannot fail on their format.
        /// </summary>
        [Route("VerifyItemsTransferGrid")]
        [HttpGet]
        public async Task<IHttpActionResult> VerifyItemsTransferGrid(string Roleid, string Created, string Userid)
        {
            // Nothing inside the action is awaited, so this check, the business call and the
            // result all complete before the returned task does.
            if (!ModelState.IsValid)
            {
                var validateMessages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, validateMessages);
                return new BadCustomActionResult(_result);
            }


            try
            {
                // Calls through the shared _purchaseBusiness field, so the field must already hold
                // an instance when a request reaches this action.
                var Result = _purchaseBusiness.VerifyItemsTransferGrid(Roleid, Created, Userid);

                return Ok(Result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);

                // Besides building the failure result, this action records the exception through
                // _logHelper, tagged with _controller followed by the action name so the entry
                // points back to this endpoint; the response sent is the same as for the actions
                // that do not log.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "VerifyItemsTransferGrid");
                return new BadCustomActionResult(_result);
            }
        }


        /// <summary>
        /// Both inputs are strings and reach GetItemtransferLevels unchanged, in the order MOID
        /// then Roleid.
        /// </summary>
        [Route("GetItemtransferLevels")]
        [HttpGet]
        public async Task<IHttpActionResult> GetItemtransferLevels(string MOID, string Roleid)
        {
            if (!ModelState.IsValid)
            {
                var validateMessages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, validateMessages);
                return new BadCustomActionResult(_result);
            }

            try
            {
                // Uses the shared business field, unlike the save actions.
                var Result = _purchaseBusiness.GetItemtransferLevels(MOID, Roleid);

                return Ok(Result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }


        /// <summary>
        /// RoleId is an int, so a query value such as "abc" cannot be converted; the error lands in
        /// ModelState and the validation branch answers before any business call.
        /// </summary>
        [Route("GetVerificationItemsTransferbyCode")]
        [HttpGet]
        public async Task<IHttpActionResult> GetVerificationItemsTransferbyCode(string Refno, int RoleId)
        {
            if (!ModelState.IsValid)
            {
                // For a conversion failure on RoleId, the text after "RoleId: " comes from the
                // error message or, if that is blank, from the exception message.
                var validateMessages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, validateMessages);
                return new BadCustomActionResult(_result);
            }

            try
            {
                // Refno is forwarded as text and RoleId as the already converted integer.
                var Result = _purchaseBusiness.GetVerificationItemsTransferbyCode(Refno, RoleId);

                return Ok(Result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }


        /// <summary>
        /// PLevel and DLevel are ints, so a non-numeric value for either stops the request in the
        /// validation branch below.
        /// </summary>
        [Route("GetItemstransferDetails")]
        [HttpGet]
        public async Task<IHttpActionResult> GetItemstransferDetails(string Refno, int PLevel, int DLevel)
        {
            if (!ModelState.IsValid)
            {
                var validateMessages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, validateMessages);
                return new BadCustomActionResult(_result);
            }

            try
            {
                // Arguments are passed by position in the order Refno, PLevel, DLevel; both levels
                // are ints, so swapping them would still compile.
                var Result = _purchaseBusiness.GetItemstransferDetails(Refno, PLevel, DLevel);

                return Ok(Result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }


        /// <summary>
        /// Takes the same inputs as GetItemstransferDetails plus a CCCode string, and forwards all
        /// four to a separate business method.
        /// </summary>
        [Route("GetItemstransferDetailsUpd")]
        [HttpGet]
        public async Task<IHttpActionResult> GetItemstransferDetailsUpd(string Refno, int PLevel, int DLevel, string CCCode)
        {
            if (!ModelState.IsValid)
            {
                var validateMessages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, validateMessages);
                return new BadCustomActionResult(_result);
            }

            try
            {
                // CCCode is passed as received, with no trimming or case change.
                var Result = _purchaseBusiness.GetItemstransferDetailsUpd(Refno, PLevel, DLevel, CCCode);

                return Ok(Result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }


        /// <summary>
        /// Single-key lookup that passes Refno to the business layer as received.
        /// </summary>
        [Route("GetItemsTransferRemarks")]
        [HttpGet]
        public async Task<IHttpActionResult> GetItemsTransferRemarks(string Refno)
        {
            if (!ModelState.IsValid)
            {
                var validateMessages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, validateMessages);
                return new BadCustomActionResult(_result);
            }

            try
            {
                // The result goes back through Ok unchanged.
                var Result = _purchaseBusiness.GetItemsTransferRemarks(Refno);

                return Ok(Result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }


        /// <summary>
        /// PUT action whose body binds to the same ItemsTransfer type the save actions accept.
        /// </summary>
        [Route("VerifyitemstrasnferBelowDefinelevel")]
        [HttpPut]
        public async Task<IHttpActionResult> VerifyitemstrasnferBelowDefinelevel(ItemsTransfer IC)
        {
            if (!ModelState.IsValid)
            {
                var validateMessages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, validateMessages);
                return new BadCustomActionResult(_result);
            }

            try
            {
                // Calls through the shared field, not a fresh instance.
                var Result = _purchaseBusiness.VerifyitemstrasnferBelowDefinelevel(IC);

                return Ok(Result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // This is one of the three actions that log their exception, and the tag ends with
                // this action's own name.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "VerifyitemstrasnferBelowDefinelevel");
                return new BadCustomActionResult(_result);
            }
        }



        /// <summary>
        /// POST action whose body binds to Item, also an ItemsTransfer.
        /// </summary>
        [Route("SaveItemsTransferItemsupdate")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveItemsTransferItemsupdate(ItemsTransfer Item)
        {
            if (!ModelState.IsValid)
            {
                var validateMessages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, validateMessages);
                return new BadCustomActionResult(_result);
            }

            try
            {
                // As in SaveItemsTransfer, the local variable hides the controller field, so this
                // update runs on a newly created PurchaseBusiness.
                PurchaseBusiness _purchaseBusiness = new PurchaseBusiness();

                var Result = _purchaseBusiness.SaveItemsTransferItemsupdate(Item);

                return Ok(Result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }


        /// <summary>
        /// PUT action taking an ItemsTransfer body named IC.
        /// </summary>
        [Route("ReturnUpdateItemsTransfer")]
        [HttpPut]
        public async Task<IHttpActionResult> ReturnUpdateItemsTransfer(ItemsTransfer IC)
        {
            if (!ModelState.IsValid)
            {
                var validateMessages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, validateMessages);
                return new BadCustomActionResult(_result);
            }

            try
            {
                // The business result is returned through Ok exactly as produced.
                var Result = _purchaseBusiness.ReturnUpdateItemsTransfer(IC);

                return Ok(Result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // Logs the exception with this action's name appended to _controller, then returns
                // the same 400 failure result.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "ReturnUpdateItemsTransfer");
                return new BadCustomActionResult(_result);
            }
        }




        /// <summary>
        /// Three string inputs forwarded by position in the order UID, RID, CC.
        /// </summary>
        [Route("GetCentralCostCenterCodesITTO")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCentralCostCenterCodesITTO(string UID, string RID, string CC)
        {
            if (!ModelState.IsValid)
            {
                var validateMessages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, validateMessages);
                return new BadCustomActionResult(_result);
            }

            try
            {
                // Called through the shared business field.
                var Result = _purchaseBusiness.GetCentralCostCenterCodesITTO(UID, RID, CC);

                return Ok(Result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }





        /// <summary>
        /// Both inputs are strings and pass to GetItemTransferDetailscsk in the order CCode, RID.
        /// </summary>
        [Route("GetItemTransferDetailscsk")]
        [HttpGet]
        public async Task<IHttpActionResult> GetItemTransferDetailscsk(string CCode, string RID)
        {
            if (!ModelState.IsValid)
            {
                var validateMessages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, validateMessages);
                return new BadCustomActionResult(_result);
            }

            try
            {
                // The returned value is serialised as the response body by Ok.
                var Result = _purchaseBusiness.GetItemTransferDetailscsk(CCode, RID);

                return Ok(Result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }


        /// <summary>
        /// POST action taking an ItemsTransfer body named Ind, like SaveItemsTransfer, but routed
        /// to a different business method.
        /// </summary>
        [Route("SaveCSKItemsTransfer")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveCSKItemsTransfer(ItemsTransfer Ind)
        {
            if (!ModelState.IsValid)
            {
                var validateMessages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, validateMessages);
                return new BadCustomActionResult(_result);
            }

            try
            {
                // The third action that creates its own PurchaseBusiness, again hiding the
                // controller field of the same name.
                PurchaseBusiness _purchaseBusiness = new PurchaseBusiness();

                var Result = _purchaseBusiness.SaveCSKItemsTransfer(Ind);

                return Ok(Result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Two string inputs passed through in the order UID, RID.
        /// </summary>
        [Route("GetCostCenterCodes")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCostCenterCodes(string UID, string RID)
        {
            if (!ModelState.IsValid)
            {
                var validateMessages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, validateMessages);
                return new BadCustomActionResult(_result);
            }

            try
            {
                // Nothing is filtered here, so an empty result from GetCostCenterCodes is returned
                // through Ok like any other.
                var Result = _purchaseBusiness.GetCostCenterCodes(UID, RID);

                return Ok(Result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Fdate and TDate are strings, so this action does no date parsing or range check, and an
        /// empty or reversed range reaches ViewIndentGrid as given.
        /// </summary>
        [Route("ViewIndentGrid")]
        [HttpGet]
        public async Task<IHttpActionResult> ViewIndentGrid(string CCode, string Fdate, string TDate)
        {
            if (!ModelState.IsValid)
            {
                var validateMessages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, validateMessages);
                return new BadCustomActionResult(_result);
            }

            try
            {
                // Arguments are passed by position in the order CCode, Fdate, TDate.
                var Result = _purchaseBusiness.ViewIndentGrid(CCode, Fdate, TDate);

                return Ok(Result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Takes no parameters, so the request carries nothing that this action binds or forwards.
        /// </summary>
        [Route("ViewBankReport")]
        [HttpGet]
        public async Task<IHttpActionResult> ViewBankReport()
        {
            // With no parameters there is nothing to bind, so this check has no parameter errors
            // to find.
            if (!ModelState.IsValid)
            {
                var validateMessages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, validateMessages);
                return new BadCustomActionResult(_result);
            }

            try
            {
                // Calls through the shared field with no arguments.
                var Result = _purchaseBusiness.ViewBankReport();

                return Ok(Result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Indno is the only input and is passed on as received.
        /// </summary>
        [Route("ViewIndentItemsDetails")]
        [HttpGet]
        public async Task<IHttpActionResult> ViewIndentItemsDetails(string Indno)
        {
            if (!ModelState.IsValid)
            {
                var validateMessages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, validateMessages);
                return new BadCustomActionResult(_result);
            }

            try
            {
                // The result goes back through Ok unchanged.
                var Result = _purchaseBusiness.ViewIndentItemsDetails(Indno);

                return Ok(Result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Takes the same Indno input as ViewIndentItemsDetails, but calls a separate business
        /// method.
        /// </summary>
        [Route("ViewIndentItemstransferDetails")]
        [HttpGet]
        public async Task<IHttpActionResult> ViewIndentItemstransferDetails(string Indno)
        {
            if (!ModelState.IsValid)
            {
                var validateMessages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, validateMessages);
                return new BadCustomActionResult(_result);
            }

            try
            {
                // The returned value becomes the response body unchanged.
                var Result = _purchaseBusiness.ViewIndentItemstransferDetails(Indno);

                return Ok(Result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Indno is forwarded as text to ViewIndentRemarks.
        /// </summary>
        [Route("ViewIndentRemarks")]
        [HttpGet]
        public async Task<IHttpActionResult> ViewIndentRemarks(string Indno)
        {
            if (!ModelState.IsValid)
            {
                var validateMessages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, validateMessages);
                return new BadCustomActionResult(_result);
            }

            try
            {
                var Result = _purchaseBusiness.ViewIndentRemarks(Indno);

                return Ok(Result);
            }
            catch (Exception ex)
            {
                // This action writes no log entry; the exception text reaches the caller only
                // inside the failure result.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }
    }
}
