/*
 * Exposes authorized HTTP endpoints for a verification workflow over client receivables,
 * deductions, advance and retention payments, and the roles, master operations and workflow levels
 * that drive it. Every action reads its input from the route, the query string or the body, passes
 * it to the matching `_accountsBusiness` method, and returns that method's result inside `Ok`,
 * which sends HTTP 200. A thrown exception follows one shared path in every action:
 * `_customResult` builds a failure result, `_logHelper` logs it, and the client gets a
 * `BadCustomActionResult`. The actions are marked async but contain no await, so each one runs
 * synchronously and returns a task that has already finished.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;
using System.Web.Http;
using System.Web.Http.Description;
using EltaLin.BusinessLayer.DomainEntities;
using TalvaroTestApplication.Utilities;
using EltaLin.Helper;

namespace EltaLin.Controllers
{
    public partial class AccountsController : ApiController
    {
        /// <summary>
        /// To get All SubDCA List
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Route("GetAllSubDCA")]
        [Authorize]
        public async Task<IHttpActionResult> GetAllSubDCA()
        {
            // The try covers only the business call. Anything it throws, such as a data access
            // error, is turned into the failure response below instead of reaching the framework's
            // default error handling.
            try
            {
                
                // The business layer wraps the list in `ResponseResult`. Because `Ok` always sends
                // 200, any failure flag inside the wrapper reaches the client only in the body,
                // never as the HTTP status.
                ResponseResult<List<SubDCAdetails>> dcaResult = _accountsBusiness.GetAllSubDCA();
                return Ok(dcaResult);
            }
            catch (Exception ex)
            {
                // `Convert.ToInt32(HttpStatusCode.BadRequest)` gives 400, so every caught
                // exception becomes a failure result with code 400. It carries the fixed text "API
                // Execution Failed" and the raw exception message, and the result is stored in the
                // shared `_result` field.
                _result = _customResult.GetFailureResult("API Execution Failed", Convert.ToInt32(System.Net.HttpStatusCode.BadRequest), ex.Message);
                // The last argument joins `_controller` and the action name with no separator, so
                // log entries can be grouped per action. Each catch block passes its own name
                // here, so a copied block must have its name updated.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", $"{_controller }" + "GetAllSubDCA");
                return new BadCustomActionResult(_result);
            }
        }


        /// <summary>
        /// Two routes lead to one action. On the bare route, `Roleid` is read from the query
        /// string, for example `GetVerificationClientRecievable?Roleid=3`. On the templated route
        /// it is the last path segment, for example `GetVerificationClientRecievable/3`. The role
        /// id is taken as a string here, unlike the int ids used by
        /// `GetVerificationPendingForRole`.
        /// </summary>
        [Route("GetVerificationClientRecievable")]
        [HttpGet]
        [Route("GetVerificationClientRecievable/{Roleid}")]
        [Authorize]
        public async Task<IHttpActionResult> GetVerificationClientRecievable(string Roleid)
        {
            try
            {

                // The role id is passed to the business layer as it arrives, with no parsing or
                // check for an empty value.
                ResponseResult<List<ClientRecievables>> clientdetails = _accountsBusiness.GetVerificationClientRecievable(Roleid);
                return Ok(clientdetails);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", Convert.ToInt32(System.Net.HttpStatusCode.BadRequest), ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", $"{_controller }" + "GetVerificationClientRecievable");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// `TransactionId` is an int with no default. On the bare route it must come from the query
        /// string, as in `?TransactionId=42`. On the templated route, a segment that is not a
        /// number does not bind to the int, so Web API cannot select this action for that request.
        /// </summary>
        [Route("GetVerificationClientRecievablebyTransId")]
        [HttpGet]
        [Route("GetVerificationClientRecievablebyTransId/{TransactionId}")]
        [Authorize]
        public async Task<IHttpActionResult> GetVerificationClientRecievablebyTransId(int TransactionId)
        {
            try
            {

                // This returns a list of receivables for one transaction id, while
                // `GetClientRecievablebyId` below returns a single receivable for the same kind of
                // id.
                ResponseResult<List<ClientRecievables>> clientdetails = _accountsBusiness.GetVerificationClientRecievablebyTransId(TransactionId);
                return Ok(clientdetails);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", Convert.ToInt32(System.Net.HttpStatusCode.BadRequest), ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", $"{_controller }" + "GetVerificationClientRecievablebyTransId");
                return new BadCustomActionResult(_result);
            }
        }


        /// <summary>
        /// Same two-route pattern as above, but the result is a single `ClientRecievables` wrapped
        /// in `ResponseResult` rather than a list.
        /// </summary>
        [Route("GetClientRecievablebyId")]
        [HttpGet]
        [Route("GetClientRecievablebyId/{TransactionId}")]
        [Authorize]
        public async Task<IHttpActionResult> GetClientRecievablebyId(int TransactionId)
        {
            try
            {

                // Whatever the business layer returns when no row matches is sent back unchanged
                // with status 200.
                ResponseResult<ClientRecievables> clientdetails = _accountsBusiness.GetClientRecievablebyId(TransactionId);
                return Ok(clientdetails);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", Convert.ToInt32(System.Net.HttpStatusCode.BadRequest), ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", $"{_controller }" + "GetClientRecievablebyId");
                return new BadCustomActionResult(_result);
            }
        }


        /// <summary>
        /// `InvoiceNo` is a string and can come from the path or from `?InvoiceNo=`. Deductions are
        /// looked up by invoice number, not by transaction id.
        /// </summary>
        [Route("GetClientDeductions")]
        [HttpGet]
        [Route("GetClientDeductions/{InvoiceNo}")]
        [Authorize]
        public async Task<IHttpActionResult> GetClientDeductions(string InvoiceNo)
        {
            try
            {

                // Each deduction returned here has the same shape as the items
                // `UpdateClientDeductions` accepts, so a client can read a list, edit it and post
                // it back.
                ResponseResult<List<ClientDeductions>> deductiondetails = _accountsBusiness.GetClientDeductions(InvoiceNo);
                return Ok(deductiondetails);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", Convert.ToInt32(System.Net.HttpStatusCode.BadRequest), ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", $"{_controller }" + "GetClientDeductions");
                return new BadCustomActionResult(_result);
            }
        }





        /// <summary>
        /// This action takes a POST, but `transRefno` is a simple type, so Web API binds it from
        /// the query string and not the body. An example call is `POST
        /// UpdateRejVerificationStatus?transRefno=ABC1`.
        /// </summary>
        [HttpPost]
        [Route("UpdateRejVerificationStatus")]
        [Authorize]
        public async Task<IHttpActionResult> UpdateRejVerificationStatus(string transRefno)
        {
            // This copy only gives the reference its own local name and does not change the value.
            string TransRefno = transRefno;
            try
            {

                // The bare bool from the business layer is sent as the body, not a
                // `ResponseResult`. A client therefore gets plain `true` or `false`, and an
                // exception becomes the 400 failure object instead.
                bool Status = _accountsBusiness.UpdateRejVerificationStatus(TransRefno);
                return Ok(Status);

            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", Convert.ToInt32(System.Net.HttpStatusCode.BadRequest), ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", $"{_controller }" + "UpdateRejVerificationStatus");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// This mirrors `UpdateRejVerificationStatus` with the same query-string binding and the
        /// same bare bool response, but calls the business method for the other outcome.
        /// </summary>
        [HttpPost]
        [Route("UpdateVerificationStatus")]
        [Authorize]
        public async Task<IHttpActionResult> UpdateVerificationStatus(string transRefno)
        {
            string TransRefno = transRefno;
            try
            {

                // The client cannot tell "the business call returned false" from "no rows were
                // updated" except by what the business layer itself returns.
                bool Status = _accountsBusiness.UpdateVerificationStatus(TransRefno);
                return Ok(Status);

            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", Convert.ToInt32(System.Net.HttpStatusCode.BadRequest), ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", $"{_controller }" + "UpdateVerificationStatus");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Lists user roles. The ids it returns are the kind passed as `Roleid` to the
        /// role-filtered queries in this controller.
        /// </summary>
        [HttpGet]
        [Route("GetAllUserRoles")]
        [Authorize]
        public async Task<IHttpActionResult> GetAllUserRoles()
        {
            try
            {

                ResponseResult<List<UserRoles>> userroles = _accountsBusiness.GetAllUserRoles();
                return Ok(userroles);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", Convert.ToInt32(System.Net.HttpStatusCode.BadRequest), ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", $"{_controller }" + "GetAllUserRoles");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Lists master operations, including the ids that `GetVerificationPendingForRole` and
        /// `GetRoleOperationRoles` take as `Masterid` or `MasterOperationid`.
        /// </summary>
        [HttpGet]
        [Route("GetAllMasterOperations")]
        [Authorize]
        public async Task<IHttpActionResult> GetAllMasterOperations()
        {
            try
            {

                ResponseResult<List<MasterOperations>> masteropers = _accountsBusiness.GetAllMasterOperations();
                return Ok(masteropers);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", Convert.ToInt32(System.Net.HttpStatusCode.BadRequest), ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", $"{_controller }" + "GetAllMasterOperations");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Lists workflow levels. A level number from this list is what
        /// `GetVerificationPendingForRole` expects as `Levelno`.
        /// </summary>
        [HttpGet]
        [Route("GetAllWorkFlowLevels")]
        [Authorize]
        public async Task<IHttpActionResult> GetAllWorkFlowLevels()
        {
            try
            {
                
                ResponseResult<List<WorkFlowLevels>> worklevels = _accountsBusiness.GetAllWorkFlowLevels();
                return Ok(worklevels);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", Convert.ToInt32(System.Net.HttpStatusCode.BadRequest), ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", $"{_controller }" + "GetAllWorkFlowLevels");
                return new BadCustomActionResult(_result);
            }
        }


        /// <summary>
        /// On the templated route all three ids are path segments, for example
        /// `GetVerificationPendingForRole/2/5/1` for role 2, master operation 5 and level 1. On the
        /// bare route all three must be in the query string, because each one is a required int.
        /// </summary>
        [Route("GetVerificationPendingForRole")]
        [HttpGet]
        [Route("GetVerificationPendingForRole/{Roleid}/{Masterid}/{Levelno}")]
        [Authorize]
        public async Task<IHttpActionResult> GetVerificationPendingForRole(int Roleid, int Masterid, int Levelno)
        {
            
            try
            {

                // The three ids go to the business layer in the order role, master operation,
                // level. Swapping them still binds, because all three are ints, but it queries a
                // different combination.
                ResponseResult<List<VerificationPending>> verificationinvoices = _accountsBusiness.GetVerificationPendingForRole(Roleid, Masterid, Levelno);
                return Ok(verificationinvoices);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", Convert.ToInt32(System.Net.HttpStatusCode.BadRequest), ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", $"{_controller }" + "GetVerificationPendingForRole");
                return new BadCustomActionResult(_result);
            }
        }

        

        /// <summary>
        /// `VerificationStatus` is a complex type, so it is read from the JSON or XML request body.
        /// If the body is empty or cannot be parsed, the parameter can be null and is passed on as
        /// null.
        /// </summary>
        [HttpPost]
        [Route("StartVerificationProcess")]
        [Authorize]
        public async Task<IHttpActionResult> StartVerificationProcess(VerificationStatus verificationStatus)
        {
            
            try
            {
                VerificationStatus verstatus = verificationStatus;
                // Unlike the status-update actions above, this returns `ResponseResult<bool>`, so
                // the body is a wrapper object rather than a bare bool.
                ResponseResult<bool> status = _accountsBusiness.StartVerificationProcess(verstatus);
                return Ok(status);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", Convert.ToInt32(System.Net.HttpStatusCode.BadRequest), ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", $"{_controller }" + "StartVerificationProcess");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// The whole `ClientRecievables` object comes from the request body. The local copy below
        /// refers to the same instance.
        /// </summary>
        [HttpPost]
        [Route("UpdateClientRecievables")]
        [Authorize]
        public async Task<IHttpActionResult> UpdateClientRecievables(ClientRecievables client)
        {
            
            try
            {
                ClientRecievables clientReceivables = client;
                // The response is a bare bool. An object that cannot be bound reaches the business
                // layer as null, and anything that layer throws becomes the 400 failure result.
                bool status = _accountsBusiness.UpdateClientRecievables(clientReceivables);
                return Ok(status);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", Convert.ToInt32(System.Net.HttpStatusCode.BadRequest), ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", $"{_controller }" + "UpdateClientRecievables");
                return new BadCustomActionResult(_result);
            }
        }
        
        /// <summary>
        /// The body must be a JSON or XML array of deductions. An empty array binds to an empty
        /// list and is still passed on, with the business layer deciding what that means.
        /// </summary>
        [HttpPost]
        [Route("UpdateClientDeductions")]
        [Authorize]
        public async Task<IHttpActionResult> UpdateClientDeductions(List<ClientDeductions> deductions)
        {
           
            try
            {
                List<ClientDeductions> clientDeductions = deductions;
                // All deductions are sent to the business layer in one call, and only one bool
                // comes back for the whole list.
                bool status = _accountsBusiness.UpdateClientDeductions(clientDeductions);
                return Ok(status);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", Convert.ToInt32(System.Net.HttpStatusCode.BadRequest), ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", $"{_controller }" + "UpdateClientDeductions");
                return new BadCustomActionResult(_result);
            }
        }
        
        /// <summary>
        /// This takes the same `VerificationStatus` body as `StartVerificationProcess` and
        /// `StartClientApprovalProcess`. Which workflow starts depends only on which of the three
        /// routes is called.
        /// </summary>
        [HttpPost]
        [Route("StartClientDispute")]
        [Authorize]
        public async Task<IHttpActionResult> StartClientDispute(VerificationStatus verificationStatus)
        {
           


            try
            {
                VerificationStatus status = verificationStatus;
                // The result uses the same `ResponseResult<bool>` wrapper as the other
                // workflow-start actions.
                ResponseResult<bool> Status = _accountsBusiness.StartClientDispute(status);
                return Ok(Status);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", Convert.ToInt32(System.Net.HttpStatusCode.BadRequest), ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", $"{_controller }" + "StartClientDispute");
                return new BadCustomActionResult(_result);
            }
        }
        
        /// <summary>
        /// This is the approval counterpart of `StartClientDispute`, with the same body binding and
        /// the same response shape.
        /// </summary>
        [HttpPost]
        [Route("StartClientApprovalProcess")]
        [Authorize]
        public async Task<IHttpActionResult> StartClientApprovalProcess(VerificationStatus verificationStatus)
        {
            try
            {
                
                VerificationStatus status = verificationStatus;
                // The business call both decides and reports the result. The controller adds no
                // validation of its own on top of it.
                ResponseResult<bool> Status = _accountsBusiness.StartClientApprovalProcess(status);
                return Ok(Status);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", Convert.ToInt32(System.Net.HttpStatusCode.BadRequest), ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", $"{_controller }" + "StartClientApprovalProcess");
                return new BadCustomActionResult(_result);
            }
        }



        /// <summary>
        /// `MasterOperationid` is a required int taken from the path or from `?MasterOperationid=`.
        /// The result is a single `WorkflowDetails` object for that operation, not a list.
        /// </summary>
        [Route("GetRoleOperationRoles")]
        [HttpGet]
        [Route("GetRoleOperationRoles/{MasterOperationid}")]
        [Authorize]
        public async Task<IHttpActionResult> GetRoleOperationRoles(int MasterOperationid)
        {
            try
            {

                // The operation id goes to the business layer as it arrives. Any range or
                // existence check happens there, if at all.
                ResponseResult<WorkflowDetails> workflowDetails = _accountsBusiness.GetRoleOperationRoles(MasterOperationid);
                return Ok(workflowDetails);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", Convert.ToInt32(System.Net.HttpStatusCode.BadRequest), ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", $"{_controller }" + "GetRoleOperationRoles");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// This returns `MasterOperations` like `GetAllMasterOperations`, but through a separate
        /// business method, so the two lists can differ.
        /// </summary>
        [HttpGet]
        [Route("GetWorkFlowMasterOperations")]
        [Authorize]
        public async Task<IHttpActionResult> GetWorkFlowMasterOperations()
        {
            try
            {

                // Both master-operation endpoints share the element type, so a client can handle
                // either list the same way.
                ResponseResult<List<MasterOperations>> masteropers = _accountsBusiness.GetWorkFlowMasterOperations();
                return Ok(masteropers);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", Convert.ToInt32(System.Net.HttpStatusCode.BadRequest), ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", $"{_controller }" + "GetWorkFlowMasterOperations");
                return new BadCustomActionResult(_result);
            }
        }


        #region
        /// <summary>
        /// Same two-route string `Roleid` pattern as `GetVerificationClientRecievable`, but for
        /// advance payments. The route text is spelled exactly as shown, and clients must use that
        /// spelling.
        /// </summary>
        [Route("GetVerificationAdvancePeyments")]
        [HttpGet]
        [Route("GetVerificationAdvancePeyments/{Roleid}")]
        [Authorize]
        public async Task<IHttpActionResult> GetVerificationAdvancePeyments(string Roleid)
        {
            try
            {

                // The local name `ticketstatus` does not describe the content: the value is the
                // list of `AdvancePayment` records for the role.
                ResponseResult<List<AdvancePayment>> ticketstatus = _accountsBusiness.GetVerificationAdvancePeyments(Roleid);
                return Ok(ticketstatus);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", Convert.ToInt32(System.Net.HttpStatusCode.BadRequest), ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", $"{_controller }" + "GetVerificationAdvancePeyments");
                return new BadCustomActionResult(_result);
            }
        }

       

        /// <summary>
        /// Returns a list of advance payments for a transaction id, while `GetAdvancePaybyId` below
        /// returns a single record for the same kind of id.
        /// </summary>
        [Route("GetVerificationAdvancePaybyId")]
        [HttpGet]
        [Route("GetVerificationAdvancePaybyId/{TransactionId}")]
        [Authorize]
        public async Task<IHttpActionResult> GetVerificationAdvancePaybyId(int TransactionId)
        {
            try
            {

                // The transaction id is bound as an int, so a value that is not a number does not
                // reach this call.
                ResponseResult<List<AdvancePayment>> ticketstatus = _accountsBusiness.GetVerificationAdvancePaybyId(TransactionId);
                return Ok(ticketstatus);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", Convert.ToInt32(System.Net.HttpStatusCode.BadRequest), ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", $"{_controller }" + "GetVerificationAdvancePaybyId");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Same required int `TransactionId` binding as the other by-id actions, but the result
        /// wraps one `AdvancePayment` rather than a list.
        /// </summary>
        [Route("GetAdvancePaybyId")]
        [HttpGet]
        [Route("GetAdvancePaybyId/{TransactionId}")]
        [Authorize]
        public async Task<IHttpActionResult> GetAdvancePaybyId(int TransactionId)
        {
            try
            {

                // The single payment, or whatever the business layer returns when none matches, is
                // sent back with status 200.
                ResponseResult<AdvancePayment> ticketstatus = _accountsBusiness.GetAdvancePaybyId(TransactionId);
                return Ok(ticketstatus);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", Convert.ToInt32(System.Net.HttpStatusCode.BadRequest), ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", $"{_controller }" + "GetAdvancePaybyId");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Same two-route string `Roleid` pattern as the advance-payment query, but it returns
        /// retention payments. The route keeps the same spelling.
        /// </summary>
        [Route("GetVerificationRetentionPeyments")]
        [HttpGet]
        [Route("GetVerificationRetentionPeyments/{Roleid}")]
        [Authorize]
        public async Task<IHttpActionResult> GetVerificationRetentionPeyments(string Roleid)
        {
            try
            {

                // As in the other actions, the result goes back unchanged with status 200, and
                // only an exception produces the 400 failure result.
                ResponseResult<List<RetentionPayment>> ticketstatus = _accountsBusiness.GetVerificationRetentionPeyments(Roleid);
                return Ok(ticketstatus);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", Convert.ToInt32(System.Net.HttpStatusCode.BadRequest), ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", $"{_controller }" + "GetVerificationRetentionPeyments");
                return new BadCustomActionResult(_result);
            }
        }
        #endregion


    }
}
