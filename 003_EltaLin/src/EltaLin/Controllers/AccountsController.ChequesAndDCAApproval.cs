/*
 * Exposes HTTP endpoints for cheque refunds, cheque entry and verification, DCA and sub-DCA
 * approval, cost-centre budget assignment and approval-hierarchy updates, one action per
 * operation. Every action takes the same path: if model binding failed, it returns a list of the
 * errors joined together; otherwise it passes the bound value to an accounts business object and
 * wraps that object's ResponseResult in a 200 reply. Any exception thrown by the business call
 * becomes a BadRequest failure that carries the exception message. The actions share the
 * controller's _result, _customResult, _logHelper, _controller and _accountsBusiness members.
 * Three actions instead build their own AccountsBusiness and make no log call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using EltaLin.BusinessLayer;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.Helper;
using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer.Interfaces;
using System.Threading.Tasks;
using System.Web.Http.ModelBinding;


namespace EltaLin.Controllers
{
    public partial class AccountsController : ApiController
    {
        /// <summary>
        /// This method is used to Update Refund deatils
        /// </summary>
        /// <param name="updaterefund">
        /// chqdate - DateTime,
        /// chqno - string,
        /// refund - decimal
        /// </param>

        [Route("UpdateRefund")]
        [HttpPut]
        public async Task<IHttpActionResult> UpdateRefund(Refund updaterefund)
        {
            // Binding errors for the Refund body, and any validation attributes it carries, are
            // recorded in ModelState before the action body runs, so an invalid request returns
            // here and never reaches the business layer.
            if (!ModelState.IsValid)
            {
                // Flattens every error of every ModelState entry into "key: message" pairs joined
                // by ", ". When an error has no message text, its exception's message is used
                // instead. For example, an entry chqno with "Required" and an entry refund with a
                // conversion exception give "chqno: Required, refund: " followed by that
                // exception's message.
                string errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                (model, error) => $"{model.Key}: {(string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)}"));

                // The failure result holds a fixed title, status code 400 and the joined error
                // text. It is kept in the shared _result field and then handed to
                // BadCustomActionResult.
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, errors);
                return new BadCustomActionResult(_result);
            }

            // Only the business call sits inside the try, so the validation branch above cannot
            // reach this catch.
            try
            {
                // Uses the controller-wide _accountsBusiness instance. The method is declared
                // async but awaits nothing, so this call runs synchronously on the request.
                ResponseResult<string> response = _accountsBusiness.Updrefund(updaterefund);
                // Ok always sends status 200 with the ResponseResult as the body. A failure that
                // the business layer reports inside that result therefore still arrives as 200,
                // and only a thrown exception produces the 400 path below.
                return Ok(response);
            }
            catch (Exception ex)
            {
                // The exception surfaces as a 400 response rather than a 500, with the raw
                // exception message as the detail text.
                _result = _customResult.GetFailureResult("API Execution Failed",
                    (int)HttpStatusCode.BadRequest, ex.Message);
                // The log entry names the endpoint by appending the action name to _controller,
                // giving for example _controller followed by "UpdateRefund".
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "UpdateRefund");
                return new BadCustomActionResult(_result);
            }
        }


        /// <summary>
        /// This method is used to Save New Cheque Details
        /// </summary>
        /// <param name="newchequedetails">
        /// chqno - string,
        /// chqdate - DateTime,
        /// amount - decimal,
        /// chqfrom - string,
        ///createdby-uniqueid
        /// </param>

        [Route("Savecheque")]
        [HttpPost]
        public async Task<IHttpActionResult> Savecheque(ChequeBook newchequedetails)
        {
            // Uses the same ModelState check and error formatting as UpdateRefund, applied here to
            // the posted ChequeBook.
            if (!ModelState.IsValid)
            {
                string errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                (model, error) => $"{model.Key}: {(string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)}"));

                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, errors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                // A new AccountsBusiness is created for this request; the shared _accountsBusiness
                // field is not used.
                AccountsBusiness business = new AccountsBusiness();
                // The new cheque fields go to Savecheque unchanged. The string result it returns
                // is passed through untouched.
                ResponseResult<string> response = business.Savecheque(newchequedetails);
                return Ok(response);
            }
            catch (Exception ex)
            {
                // This catch returns the failure without any _logHelper call, so the exception
                // shows up only in the response message.
                _result = _customResult.GetFailureResult("API Execution Failed",
                    (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }


        /// <summary>
        /// This method is used to Get Cheque for verification
        /// </summary>

        [Route("GetCheque")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCheque(string Roleid)
        {
            // On a GET action the parameters bind from the query string, so ModelState here
            // reflects only problems binding Roleid.
            if (!ModelState.IsValid)
            {
                string errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                (model, error) => $"{model.Key}: {(string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)}"));

                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, errors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                // Roleid is forwarded as given with no null or empty check in this method. How a
                // missing role is treated is up to GetVerificationchequeDetails.
                ResponseResult<List<ChequeBook>> response = _accountsBusiness.GetVerificationchequeDetails(Roleid);
                // A list of any length, including an empty one, is returned with status 200.
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed",
                    (int)HttpStatusCode.BadRequest, ex.Message);

                // Logged under the action name GetCheque, unlike GetchqverificationbyId below,
                // which skips logging.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetCheque");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// This method is used to Get Cheque by Id
        /// </summary>
        /// <param name="chqid">
        ///chqid in int
        /// </param>

        [Route("GetchqverificationbyId")]
        [HttpGet]
        public async Task<IHttpActionResult> GetchqverificationbyId(int chqid)
        {
            // The chqid value from the query string is checked through ModelState in the same way
            // as a body model.
            if (!ModelState.IsValid)
            {
                string errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                (model, error) => $"{model.Key}: {(string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)}"));

                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, errors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                // Builds its own AccountsBusiness rather than using _accountsBusiness.
                AccountsBusiness business = new AccountsBusiness();
                // A single id is looked up, yet the result type is a list of ChequeBook, so
                // callers receive a collection even for one cheque.
                ResponseResult<List<ChequeBook>> response = business.GetChequebyId(chqid);
                return Ok(response);
            }
            catch (Exception ex)
            {

                // No exception logging happens on this path; only the failure result is returned.
                _result = _customResult.GetFailureResult("API Execution Failed",
                    (int)HttpStatusCode.BadRequest, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }



        /// <summary>
        /// This method is used to Get DCA for verification
        /// </summary>

        [Route("GetVerificationDCA")]
        [HttpGet]
        public async Task<IHttpActionResult> GetVerificationDCA(string Roleid)
        {
            // Uses the same validation and error formatting as GetCheque, here for the Roleid
            // query value.
            if (!ModelState.IsValid)
            {
                string errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                (model, error) => $"{model.Key}: {(string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)}"));

                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, errors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                // Returns BasicDCADetails entries for the given role, which is forwarded without a
                // check in this method.
                ResponseResult<List<BasicDCADetails>> response = _accountsBusiness.GetVerificationDCA(Roleid);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed",
                    (int)HttpStatusCode.BadRequest, ex.Message);

                // The log entry carries GetVerificationDCA as its action name.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetVerificationDCA");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// This method is used to Get Dca by Id
        /// </summary>
        /// <param name="DcaId">
        ///DcaId in int
        /// </param>
        /// <param name="Dcatypeid">
        ///Dcatypeid in int
        /// </param>

        [Route("GetDcabyId")]
        [HttpGet]
        public async Task<IHttpActionResult> GetDcabyId(int DcaId, int Dcatypeid)
        {
            // Both ids come from the query string, and a binding problem with either one stops the
            // request here.
            if (!ModelState.IsValid)
            {
                string errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                (model, error) => $"{model.Key}: {(string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)}"));

                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, errors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                // DcaId and Dcatypeid are passed together, and a single DCAdetails comes back
                // rather than a list.
                ResponseResult<DCAdetails> response = _accountsBusiness.GetDcabyId(DcaId, Dcatypeid);
                return Ok(response);
            }
            catch (Exception ex)
            {

                _result = _customResult.GetFailureResult("API Execution Failed",
                    (int)HttpStatusCode.BadRequest, ex.Message);

                // Logged under GetDcabyId before the 400 failure is returned.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetDcabyId");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        ///This method is used to Approve DCA details 
        /// </summary>
        /// <param name="apprDca">
        /// DCAid-int,
        /// Amount-decimal,
        /// Approverotes- string,
        /// Status-int
        /// </param>

        [Route("ApproveDCA")]
        [HttpPut]
        public async Task<IHttpActionResult> ApproveDCA(AddEditDCA apprDca)
        {
            // The AddEditDCA body is validated before approval, so a malformed approval is never
            // passed on.
            if (!ModelState.IsValid)
            {
                string errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                (model, error) => $"{model.Key}: {(string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)}"));

                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, errors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                // The approval update, using the id, amount, notes and status fields listed above,
                // is carried out entirely by ApproveDCA. This action only relays the string result
                // it returns.
                ResponseResult<string> response = _accountsBusiness.ApproveDCA(apprDca);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed",
                    (int)HttpStatusCode.BadRequest, ex.Message);
                // Failures of the approval call are logged under ApproveDCA.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "ApproveDCA");
                return new BadCustomActionResult(_result);
            }

        }

        /// <summary>
        ///This method is used to Approve Sub DCA details. 
        /// </summary>
        /// <param name="apprSubDca">
        /// DCAid-int,
        /// Amount-decimal,
        /// Approverotes- string,
        /// Status-int
        /// </param>

        [Route("ApproveSubDCA")]
        [HttpPut]
        public async Task<IHttpActionResult> ApproveSubDCA(SubDCAdetails apprSubDca)
        {
            // Uses the same ModelState check as ApproveDCA, here applied to a SubDCAdetails body.
            if (!ModelState.IsValid)
            {
                string errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                (model, error) => $"{model.Key}: {(string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)}"));

                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, errors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                // Sub-DCA approval goes to a separate business method, ApproveSubDCA, even though
                // the documented fields match ApproveDCA.
                ResponseResult<string> response = _accountsBusiness.ApproveSubDCA(apprSubDca);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed",
                    (int)HttpStatusCode.BadRequest, ex.Message);

                // Logged under the action name ApproveSubDCA.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "ApproveSubDCA");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>        
        ///This method is used to verify the cheque details by changing cheque status
        /// </summary>
        /// <param name="cheqid">
        ///  cheqid-int
        /// </param>

        [Route("VerifyCheque")]
        [HttpPut]
        public async Task<IHttpActionResult> VerifyCheque(ChequeBook cheqid)
        {
            // The parameter named cheqid is bound as a whole ChequeBook from the request body, not
            // as a single integer.
            if (!ModelState.IsValid)
            {
                string errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                (model, error) => $"{model.Key}: {(string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)}"));

                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, errors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                // The status change that marks the cheque as verified is performed by
                // verifyCheque, and its string result is relayed as is.
                ResponseResult<string> response = _accountsBusiness.verifyCheque(cheqid);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed",
                    (int)HttpStatusCode.BadRequest, ex.Message);
                // Exceptions from verifyCheque are logged under VerifyCheque.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "VerifyCheque");
                return new BadCustomActionResult(_result);
            }

        }

        /// <summary>
        ///This method is used to Assign Cost Centre Budget 
        /// </summary>
        /// <param name="updateBudget">
        ///  BranchId- int,
        ///  CostCentre- string,
        ///  CostCentreHead- string,
        ///  Budget-decimal,
        ///  Status-int,
        ///  currentuserid - string) 
        /// </param>

        [Route("UpdateCCBudget")]
        [HttpPut]
        public async Task<IHttpActionResult> UpdateCCBudget(AssignCCBudget updateBudget)
        {
            // The AssignCCBudget body is validated before the budget is assigned.
            if (!ModelState.IsValid)
            {
                string errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                (model, error) => $"{model.Key}: {(string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)}"));

                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, errors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                // The cost-centre budget assignment, including the user id sent in the body, is
                // handled by UpdateCCBudget.
                ResponseResult<string> response = _accountsBusiness.UpdateCCBudget(updateBudget);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed",
                    (int)HttpStatusCode.BadRequest, ex.Message);
                // Failures are logged under UpdateCCBudget.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "UpdateCCBudget");
                return new BadCustomActionResult(_result);
            }

        }

        /// <summary>
        ///This method is used to Business Approval Hierarchy 
        /// </summary>
        /// <param name="businessApprHier">
        /// BusinessName - string,
        /// Paymentunder - int,
        /// TDSapplicabletype - string,
        /// PaymentType - int,
        /// IsCardPayment - int,
        /// IsFtrAck - int,
        /// Approvalid - int,
        /// IsFArequire - int,
        /// WFMId - string,
        /// IsFATeam - int,
        /// lvl1approverID - string,
        /// lvl2approverID - string,
        /// lvl3approverID -string,
        /// status - int
        /// </param>

        [Route("UpdateApprovalHierarchy")]
        [HttpPut]
        public async Task<IHttpActionResult> UpdateApprovalHierarchy(BusinessApprovalHierarchy businessApprHier)
        {
            // The hierarchy body, which holds the three approver levels and the payment flags, is
            // validated here first.
            if (!ModelState.IsValid)
            {
                string errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                (model, error) => $"{model.Key}: {(string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)}"));

                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, errors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                // A new AccountsBusiness is built per request, as in Savecheque and
                // GetchqverificationbyId.
                AccountsBusiness business = new AccountsBusiness();
                // The whole hierarchy object is passed in a single call, so any per-level handling
                // happens inside UpdateApprovalHierarchy.
                ResponseResult<string> response = business.UpdateApprovalHierarchy(businessApprHier);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed",
                    (int)HttpStatusCode.BadRequest, ex.Message);
                // This path makes no _logHelper call, so a failed hierarchy update is reported
                // only in the 400 response.
                return new BadCustomActionResult(_result);
            }

        }
    }

}
