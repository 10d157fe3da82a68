/*
 * Exposes HTTP endpoints for transfer receipts, vendor transfer receipts and lost or damaged
 * items. Each endpoint hands its query parameters or request body to the purchase business layer
 * and returns that layer's result unchanged through Ok. Reads, saves and verifications go through
 * the _purchaseBusiness field, while the two lost-or-damage inserts build their own
 * PurchaseBusiness. Several endpoints, including every one that takes a body, first reject invalid
 * ModelState with an "Input Invalid" result. Any exception from the business call becomes an "API
 * Execution Failed" result carrying the exception message. _result, _customResult, _logHelper and
 * _controller come from the rest of the class.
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
    public partial class PurchaseController : ApiController
    {
        #region "Goods Receipt"

        /// <summary>
        /// Passes the user id and role id straight through with no ModelState check. The result is
        /// held as object, so whatever shape the business layer returns is serialized as it is.
        /// </summary>
        [Route("GetTransferCostCenterCodes")]
        [HttpGet]
        public async Task<IHttpActionResult> GetTransferCostCenterCodes(string UID, string RID)
        {
            try
            {
                // Declared as object so this endpoint does not depend on the business method's
                // concrete return type.
                object data;
                data = _purchaseBusiness.GetTransferCostCenterCodes(UID, RID);
                return Ok(data);
            }
            catch (Exception ex)
            {
                // The exception message is sent back to the caller inside the failure result. The
                // value 400 goes to the result builder whatever kind of exception was thrown.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // The last argument joins the _controller prefix with a tag string; that tag is
                // what the log entry carries to show where the failure happened.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetTransferRecieptCCCodes");
                // The failure result written to _result on the line above is what
                // BadCustomActionResult carries back to the client.
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// The date bounds arrive as raw strings and are passed on unparsed, so any format or range
        /// handling happens in the business layer, not here.
        /// </summary>
        [Route("ViewTransferGrid")]
        [HttpGet]
        public async Task<IHttpActionResult> ViewTransferGrid(string CCode, string Fdate, string TDate)
        {
            try
            {
                // The body contains no await, so the business call finishes before the method
                // returns even though the signature is async.
                var data = _purchaseBusiness.ViewTransferGrid(CCode, Fdate, TDate);
                return Ok(data);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetTransferGoodsReceipterView");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Looks up the item lines for a single reference number taken from the query string.
        /// </summary>
        [Route("ViewTransferItemsDetails")]
        [HttpGet]
        public async Task<IHttpActionResult> ViewTransferItemsDetails(string Refno)
        {
            try
            {
                var data = _purchaseBusiness.ViewTransferItemsDetails(Refno);
                return Ok(data);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetGoodsReceiptPOItems");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Uses the same reference number as ViewTransferItemsDetails but asks the business layer
        /// for the remarks attached to it.
        /// </summary>
        [Route("ViewTransferItemsRemarks")]
        [HttpGet]
        public async Task<IHttpActionResult> ViewTransferItemsRemarks(string Refno)
        {
            try
            {
                var data = _purchaseBusiness.ViewTransferItemsRemarks(Refno);
                return Ok(data);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetTransferGoodsReceiptremarks");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Role id and user id are passed in that order, the reverse of the UID, RID order used by
        /// GetTransferCostCenterCodes.
        /// </summary>
        [Route("GetTransferRecieptDetails")]
        [HttpGet]
        public async Task<IHttpActionResult> GetTransferRecieptDetails(string Roleid, string UId)
        {
            // For plain string query parameters this check only fails on binding errors. Returning
            // here means the business layer is never reached.
            if (!ModelState.IsValid)
            {
                // Every key's errors are flattened into "key: message" pairs joined by ", ". For
                // example, errors on Roleid and UId give "Roleid: text, UId: text". When an error
                // has no message text, the message of the exception the binder recorded is used
                // instead.
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                                      (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, message);
                return new BadCustomActionResult(_result);
            }
            try
            {
                // The declared type fixes this endpoint to a ResponseResult wrapping a list of
                // TransferReciept, so a change to the business method's return type has to be
                // matched here.
                ResponseResult<System.Collections.Generic.List<TransferReciept>> data;
                data = _purchaseBusiness.GetTransferRecieptDetails(Roleid, UId);
                return Ok(data);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetTransferRecieptDetails");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Type is passed through untouched alongside Refno; what it selects is decided by the
        /// business layer.
        /// </summary>
        [Route("GetTransferRecieptDataGrid")]
        [HttpGet]
        public async Task<IHttpActionResult> GetTransferRecieptDataGrid(string Refno, string Type)
        {
            try
            {
                var data = _purchaseBusiness.GetTransferRecieptDataGrid(Refno, Type);
                return Ok(data);

            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetTransferRecieptDataGrid");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// PUT endpoint taking a TransferReciept from the request body; validation attributes on
        /// that type are what can make ModelState invalid here.
        /// </summary>
        [Route("SaveTransferReciept")]
        [HttpPut]
        public async Task<IHttpActionResult> SaveTransferReciept(TransferReciept IC)
        {
            if (!ModelState.IsValid)
            {
                // Builds the same "key: message" list as the other validation blocks, here with
                // keys naming properties of the bound TransferReciept.
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                                      (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, message);
                return new BadCustomActionResult(_result);
            }
            try
            {
                // The save returns a ResponseResult holding a string, which is passed back
                // unchanged inside Ok.
                ResponseResult<string> data;
                data = _purchaseBusiness.SaveTransferReciept(IC);
                return Ok(data);

            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "SaveTransferReciept");
                return new BadCustomActionResult(_result);
            }

        }

        /// <summary>
        /// Forwards the indent value and cost centre code in that order to the workflow check.
        /// Swapping the arguments would still compile because both are strings.
        /// </summary>
        [Route("CheckTransferWorkflow")]
        [HttpGet]
        public async Task<IHttpActionResult> CheckTransferWorkflow(string Indent,string CCCode)
        {
            try
            {
                var data = _purchaseBusiness.CheckTransferWorkflow(Indent, CCCode);
                return Ok(data);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "CheckTransferWorkflow");
                return new BadCustomActionResult(_result);
            }
        }

        #endregion

        #region "Items Transfer  Reciept"

        /// <summary>
        /// The "others" variant of GetTransferRecieptDetails: same role and user inputs, same
        /// validation block, different business method.
        /// </summary>
        [Route("GetTransferRecieptOthersDetails")]
        [HttpGet]
        public async Task<IHttpActionResult> GetTransferRecieptOthersDetails(string Roleid, string UID)
        {
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                                      (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, message);
                return new BadCustomActionResult(_result);
            }
            try
            {
                // Unlike GetTransferRecieptDetails, the result type is inferred here, so this
                // endpoint follows whatever the business method returns.
                var data = _purchaseBusiness.GetTransferRecieptOthersDetails(Roleid, UID);
                return Ok(data);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetTransferRecieptOthersDetails");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Keyed by Mrrno instead of Refno; Type is forwarded unchanged, as in
        /// GetTransferRecieptDataGrid.
        /// </summary>
        [Route("GetTransferRecieptDataGridOthers")]
        [HttpGet]
        public async Task<IHttpActionResult> GetTransferRecieptDataGridOthers(string Mrrno, string Type)
        {
            try
            {
                var data = _purchaseBusiness.GetTransferRecieptDataGridOthers(Mrrno, Type);
                return Ok(data);

            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetTransferRecieptDataGridOthers");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Verification takes the whole TransferReciept in a PUT body, the same type the save
        /// endpoints accept.
        /// </summary>
        [Route("VerifyTransferRecieptother")]
        [HttpPut]
        public async Task<IHttpActionResult> VerifyTransferRecieptother(TransferReciept tr)
        {
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                                      (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, message);
                return new BadCustomActionResult(_result);
            }
            try
            {
                // The verification outcome is returned as the business layer reports it; this
                // method adds no success or failure check of its own.
                var data = _purchaseBusiness.VerifyTransferRecieptother(tr);
                return Ok(data);

            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "VerifyTransferRecieptother");
                return new BadCustomActionResult(_result);
            }

        }

        /// <summary>
        /// Remarks lookup for the "others" flow, keyed by Mrrno.
        /// </summary>
        [Route("GetItemsTransferOtherRemarks")]
        [HttpGet]
        public async Task<IHttpActionResult> GetItemsTransferOtherRemarks(string Mrrno)
        {
            try
            {
                var data = _purchaseBusiness.GetItemsTransferOtherRemarks(Mrrno);
                return Ok(data);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetTransferGoodsReceiptremarks");
                return new BadCustomActionResult(_result);
            }
        }

        #endregion

        #region "Vendor Transfer Reciept"

        /// <summary>
        /// Vendor counterpart of SaveTransferReciept, with the same body type and validation but a
        /// separate business method.
        /// </summary>
        [Route("SaveVendorTransferReciept")]
        [HttpPut]
        public async Task<IHttpActionResult> SaveVendorTransferReciept(TransferReciept IC)
        {
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                                      (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, message);
                return new BadCustomActionResult(_result);
            }
            try
            {
                // Any result, including a failure reported by the business layer rather than
                // thrown, is returned through Ok.
                var data = _purchaseBusiness.SaveVendorTransferReciept(IC);

                return Ok(data);
                

            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "SaveVendorTransferReciept");
                return new BadCustomActionResult(_result);
            }

        }

        /// <summary>
        /// Vendor verification endpoint; it mirrors VerifyTransferRecieptother except for the
        /// business method it calls.
        /// </summary>
        [Route("verifyitemtransferVendorothers")]
        [HttpPut]
        public async Task<IHttpActionResult> verifyitemtransferVendorothers(TransferReciept tr)
        {
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                                      (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, message);
                return new BadCustomActionResult(_result);
            }
            try
            {
                // Only exceptions reach the catch below; a result that reports failure is still
                // returned through Ok.
                var data = _purchaseBusiness.verifyitemtransferVendorothers(tr);

                return Ok(data);

            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "VerifyTransferRecieptother");
                return new BadCustomActionResult(_result);
            }

        }
        #endregion


        #region Lost or Damage Item
        /// <summary>
        /// Reads lost or damaged items for one cost centre code, passed on without validation.
        /// </summary>
        [Route("GetLostOrDamageItem")]
        [HttpGet]
        public async Task<IHttpActionResult> GetLostOrDamageItem(string CCCode)
        {
            try
            {
                var data = _purchaseBusiness.GetLostOrDamageItem(CCCode);
                return Ok(data);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetLostOrDamageItem");
                return new BadCustomActionResult(_result);
            }

        }

        /// <summary>
        /// POST endpoint recording one lost or damaged item from a LostOrDamageItem body.
        /// </summary>
        [Route("InsertLostorDamageSingleItem")]
        [HttpPost]
        public async Task<IHttpActionResult> InsertLostorDamageSingleItem(LostOrDamageItem LDdata)
        {
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                                      (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, message);
                return new BadCustomActionResult(_result);
            }
            try
            {
                // A new PurchaseBusiness is created for this request instead of using
                // _purchaseBusiness, so whatever that field was set up with does not apply here.
                PurchaseBusiness Pb = new PurchaseBusiness();
                var data = Pb.InsertLostorDamageSingleItem(LDdata);

                return Ok(data);

            }
            catch (Exception ex)
            {
                // The exception message goes back in the failure result, and this catch makes no
                // LogException call.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }

        }

        /// <summary>
        /// Batch form of the insert, taking a LostDamagedData body in place of a single
        /// LostOrDamageItem.
        /// </summary>
        [Route("InsertLostorDamageMultipleItem")]
        [HttpPost]
        public async Task<IHttpActionResult> InsertLostorDamageMultipleItem(LostDamagedData LDdata)
        {
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                                      (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, message);
                return new BadCustomActionResult(_result);
            }
            try
            {
                // As with the single insert, the business object is built here rather than taken
                // from _purchaseBusiness.
                PurchaseBusiness Pb = new PurchaseBusiness();
                var data = Pb.InsertLostorDamageMultipleItem(LDdata);

                return Ok(data);

            }
            catch (Exception ex)
            {
                // As in the single-item insert, only the failure result is built here and no log
                // entry is written.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }

        }


        #endregion
    }
}
