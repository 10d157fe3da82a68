/*
 * Serves read-only account lookups over HTTP: groups, natures of groups, sub-groups, income and
 * expenditure heads, IT codes, cash book codes and cash voucher report data. Each action passes
 * its query or body values straight to the shared _accountsBusiness object and returns whatever
 * comes back with status 200. If anything throws, the action builds a failure result, logs it and
 * answers with status 400. On that path the shared _result field is written before logging, and
 * each log entry is labelled with _controller joined to a per-action name. No action awaits
 * anything, so each one finishes synchronously within the request.
 */
using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.DataLayer;
using EltaLin.Helper;
using Swashbuckle.Swagger.Annotations;
using System;
using System.Collections.Generic;
using System.Net;
using System.Web;
using System.Web.Http;
using Swashbuckle.Swagger;

namespace EltaLin.Controllers
{
    public partial class AccountsController : ApiController
    {
        #region "Global Decleration"

        #endregion


        /// <summary>
        /// This action has no verb attribute and its name begins with "Get", so Web API's naming
        /// convention serves it as GET. The SwaggerResponse attributes only describe the response
        /// in the generated documentation; they neither convert nor check what Ok sends.
        /// </summary>
        [Route("GetGroups")]
        [SwaggerResponse(HttpStatusCode.OK, Type = typeof(List<MasterGroup>))]
        [SwaggerResponse(HttpStatusCode.BadRequest, Type = typeof(void))]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetGroups()
        {
            // The try covers only the business call and the Ok wrapping, so any failure inside the
            // business or data layers lands in the same catch.
            try
            {
                // The business result is passed on unchanged. A null or empty list still produces
                // status 200 with that body, so callers must treat an empty body as "nothing
                // found" rather than as an error.
                var accountDetailOutput =
                    _accountsBusiness.GetGroups();



                return Ok(accountDetailOutput);
            }
            catch (Exception ex)
            {
                // Every exception type becomes status 400 with ex.Message inside the failure
                // result, whether or not the request caused it. _result is a controller field, so
                // after a failure it holds the last result built by whichever action ran.
                _result = _customResult.GetFailureResult("API Execution Failed",
                       (int)HttpStatusCode.BadRequest, ex.Message);
                // The arguments in the first four positions are the same in every action, and "0"
                // is fixed as well. Only the exception and the label change, so the label is what
                // tells the actions apart in the log.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0",
                 _controller + "GetGroups");

                // The failure result built above becomes the response body. This path always
                // returns this action result instead of rethrowing, so the exception never reaches
                // Web API's own error handling.
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Same shape as GetGroups, but it calls GetNatureofGroups on the business object and logs
        /// under its own name.
        /// </summary>
        [Route("GetNatureofGroups")]
        [SwaggerResponse(HttpStatusCode.OK, Type = typeof(List<NaturOfGroups>))]
        [SwaggerResponse(HttpStatusCode.BadRequest, Type = typeof(void))]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetNatureofGroups()
        {
            // No input is taken, so the only way this can fail is through the business call or its
            // data source.
            try
            {
                var accountDetailOutput =
                    _accountsBusiness.GetNatureofGroups();



                return Ok(accountDetailOutput);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed",
                       (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0",
                 _controller + "GetNatureofGroups");

                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Returns every child group the business layer reports, with no filtering; the list is not
        /// narrowed to a parent.
        /// </summary>
        [Route("GetAllChildGroupDetails")]
        [SwaggerResponse(HttpStatusCode.OK, Type = typeof(List<SubGroup>))]
        [SwaggerResponse(HttpStatusCode.BadRequest, Type = typeof(void))]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetAllChildGroupDetails()
        {
            try
            {
                var accountDetailOutput =
                    _accountsBusiness.GetAllChildGroupDetails();



                return Ok(accountDetailOutput);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed",
                       (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0",
                 _controller + "GetAllChildGroupDetails");

                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// The route, method and log label all keep the spelling "Detials", so the route must be
        /// called with that spelling to match.
        /// </summary>
        [Route("GetAllMasterGroupDetials")]
        [SwaggerResponse(HttpStatusCode.OK, Type=typeof( List<MasterGroup>))]
        [SwaggerResponse(HttpStatusCode.BadRequest, Type = typeof(void))]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetAllMasterGroupDetials()
        {
            try
            {
                var accountDetailOutput =
                    _accountsBusiness.GetAllMasterGroupDetials();


              
                return Ok(accountDetailOutput);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed",
                       (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0",
                 _controller + "GetAllMasterGroupDetials");

                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// The route keeps the spelling "Detials". The business method called here is also called
        /// by GetSubGroupDetailsForChildGroup below.
        /// </summary>
        [Route("GetAllSubGroupDetials")]
        [SwaggerResponse(HttpStatusCode.OK, Type = typeof(List<SubGroup>))]
        [SwaggerResponse(HttpStatusCode.BadRequest, Type = typeof(void))]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetAllSubGroupDetials()
        {
            try
            {
                var accountDetailOutput =
                    _accountsBusiness.GetAllSubGroupDetials();



                return Ok(accountDetailOutput);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed",
                       (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0",
                 _controller + "GetAllSubGroupDetials");

                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// This action calls the same business method as GetAllSubGroupDetials above, so the two
        /// routes return the same data. Its failures are logged under the label
        /// "GetSubGroupsForChildGroup", not under its own name.
        /// </summary>
        [Route("GetSubGroupDetailsForChildGroup")]
        [SwaggerResponse(HttpStatusCode.OK, Type = typeof(List<SubGroup>))]
        [SwaggerResponse(HttpStatusCode.BadRequest, Type = typeof(void))]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetSubGroupDetailsForChildGroup()
        {
            try
            {
                var accountDetailOutput =
                    _accountsBusiness.GetAllSubGroupDetials();



                return Ok(accountDetailOutput);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed",
                       (int)HttpStatusCode.BadRequest, ex.Message);
                // Log entries labelled "GetSubGroupsForChildGroup" come from this action. The
                // action of that name logs under a different label.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0",
                 _controller + "GetSubGroupsForChildGroup");

                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// This action calls the business method GetSubGroupsForChildGroup, which differs from the
        /// method used by the route above. Its failures are logged under
        /// "BindSubGroupsForChildGroup".
        /// </summary>
        [Route("GetSubGroupsForChildGroup")]
        [SwaggerResponse(HttpStatusCode.OK, Type=typeof( List<SubGroup>))]
        [SwaggerResponse(HttpStatusCode.BadRequest, Type = typeof(void))]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetSubGroupsForChildGroup()
        {
            try
            {
                var accountDetailOutput =
                    _accountsBusiness.GetSubGroupsForChildGroup();



                return Ok(accountDetailOutput);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed",
                       (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0",
                 _controller + "BindSubGroupsForChildGroup");

                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Returns the income and expenditure account heads exactly as the business layer supplies
        /// them.
        /// </summary>
        [Route("GetIncomeExpenditureAccountHeads")]
        [SwaggerResponse(HttpStatusCode.OK, Type = typeof(List<IncomeExpAccountHead>))]
        [SwaggerResponse(HttpStatusCode.BadRequest, Type = typeof(void))]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetIncomeExpenditureAccountHeads()
        {
            try
            {
                var accountDetailOutput =
                    _accountsBusiness.GetIncomeExpenditureAccountHeads();



                return Ok(accountDetailOutput);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed",
                       (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0",
                 _controller + "GetIncomeExpenditureAccountHeads");

                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Returns all IT codes with no parameters. Any filtering by role or cost centre is done by
        /// the actions below.
        /// </summary>
        [Route("GetAllItCodeDetails")]
        [SwaggerResponse(HttpStatusCode.OK, Type = typeof(List<ITCode>))]
        [SwaggerResponse(HttpStatusCode.BadRequest, Type = typeof(void))]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetAllItCodeDetails()
        {
            try
            {
                var accountDetailOutput =
                    _accountsBusiness.GetAllItCodeDetails();



                return Ok(accountDetailOutput);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed",
                       (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0",
                 _controller + "GetAllItCodeDetails");

                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Neither a verb attribute nor a verb prefix appears on this name, so Web API's default
        /// makes it POST-only. The string is a simple type, so it binds from the query string
        /// rather than the body, and it is passed on unchanged with no trimming or validation.
        /// </summary>
        [Route("CheckITCodeExist")]
        [SwaggerResponse(HttpStatusCode.OK, Type = typeof(List<ITCode>))]
        [SwaggerResponse(HttpStatusCode.BadRequest, Type = typeof(void))]
        public async System.Threading.Tasks.Task<IHttpActionResult> CheckITCodeExist(String Itcode)
        {
            try
            {
                // Whatever the business layer returns for the code, whether a list, a flag or
                // null, goes back with status 200. Only an exception gives 400.
                var accountDetailOutput =
                    _accountsBusiness.CheckITCodeExist(Itcode);



                return Ok(accountDetailOutput);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed",
                       (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0",
                 _controller + "CheckITCodeExist");

                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// The role id arrives as text from the query string and is forwarded without being parsed.
        /// A non-numeric value therefore reaches the business layer as is.
        /// </summary>
        [Route("GetApprovalItCodes")]
        [SwaggerResponse(HttpStatusCode.OK, Type = typeof(List<ITCode>))]
        [SwaggerResponse(HttpStatusCode.BadRequest, Type = typeof(void))]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetApprovalItCodes(String Roleid)
        {
            try
            {
                var accountDetailOutput =
                    _accountsBusiness.GetApprovalItCodes(Roleid);



                return Ok(accountDetailOutput);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed",
                       (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0",
                 _controller + "GetApprovalItCodes");

                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// Both parameters are strings bound from the query string and are passed in the order
        /// CCCode, then PaidAgainstCC. Swapping them in the call would still compile, so the order
        /// must match the business method's signature.
        /// </summary>
        [Route("GetCashBookITCodes")]
        [SwaggerResponse(HttpStatusCode.OK, Type = typeof(List<ITCodes>))]
        [SwaggerResponse(HttpStatusCode.BadRequest, Type = typeof(void))]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetCashBookITCodes(String CCCode, String PaidAgainstCC)
        {
            try
            {
                var accountDetailOutput =
                    _accountsBusiness.GetCashBookITCodes(CCCode, PaidAgainstCC);



                return Ok(accountDetailOutput);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed",
                       (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0",
                 _controller + "GetCashBookITCodes");

                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Three string query values are passed in the order CCCode, DCACode, PaidAgainstCC. Each
        /// is forwarded as received, so a missing value reaches the business layer as whatever the
        /// binder produced.
        /// </summary>
        [Route("GetCashBookSDCA")]
        [SwaggerResponse(HttpStatusCode.OK, Type = typeof(List<SubDCA>))]
        [SwaggerResponse(HttpStatusCode.BadRequest, Type = typeof(void))]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetCashBookSDCA(String CCCode, String DCACode, String PaidAgainstCC)
        {
            try
            {
                var accountDetailOutput =
                    _accountsBusiness.GetCashBookSDCA(CCCode, DCACode, PaidAgainstCC);



                return Ok(accountDetailOutput);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed",
                       (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0",
                 _controller + "GetCashBookSDCA");

                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// HttpPost overrides the Get-prefix convention, so only POST matches this route.
        /// GetCashVocher is a complex type, so Web API reads it from the request body. An empty
        /// body binds it as null, and no null check happens before it is passed on.
        /// </summary>
        [Route("GetCashVocherRepostDetails")]
        [HttpPost]
        [SwaggerResponse(HttpStatusCode.OK, Type = typeof(List<CashBook>))]
        [SwaggerResponse(HttpStatusCode.BadRequest, Type = typeof(void))]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetCashVocherRepostDetails(GetCashVocher getCashvocher)
        {
            try
            {
                // The whole filter object is handed over, so which of its fields apply is decided
                // entirely by the business method.
                var accountDetailOutput =
                    _accountsBusiness.GetCashVocherRepostDetails(getCashvocher);

                return Ok(accountDetailOutput);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed",
                       (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0",
                 _controller + "GetCashVocherRepostDetails");

                return new BadCustomActionResult(_result);
            }
        }



        /// <summary>
        /// This action takes the same GetCashVocher body as the details route, so one filter object
        /// can be posted to both to get the rows and their totals.
        /// </summary>
        [Route("GetCashVocherRepostTotal")]
        [HttpPost]
        [SwaggerResponse(HttpStatusCode.OK, Type = typeof(List<CashBookTotal>))]
        [SwaggerResponse(HttpStatusCode.BadRequest, Type = typeof(void))]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetCashVocherRepostTotal(GetCashVocher getCashvocher)
        {
            try
            {
                // The totals come from a separate business call rather than from the details
                // response, so the two results agree only if the business layer applies the filter
                // the same way in both.
                var accountDetailOutput =
                    _accountsBusiness.GetCashVocherRepostTotal(getCashvocher);

                return Ok(accountDetailOutput);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed",
                       (int)HttpStatusCode.BadRequest, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0",
                 _controller + "GetCashVocherRepostTotal");

                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// This is a third POST action on the same GetCashVocher body, calling the grouped variant
        /// of the report. It follows the same null-body behaviour and failure handling as the two
        /// routes above.
        /// </summary>
        [Route("GetCashVocherRepostDetailsGroup")]
        [HttpPost]
        [SwaggerResponse(HttpStatusCode.OK, Type = typeof(List<CashBook>))]
        [SwaggerResponse(HttpStatusCode.BadRequest, Type = typeof(void))]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetCashVocherRepostDetailsGroup(GetCashVocher getCashvocher)
        {
            try
            {
                var accountDetailOutput =
                    _accountsBusiness.GetCashVocherRepostDetailsGroup(getCashvocher);

                return Ok(accountDetailOutput);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed",
                       (int)HttpStatusCode.BadRequest, ex.Message);
                // The label matches the action name, so failures here can be told apart from the
                // ungrouped details route in the log.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0",
                 _controller + "GetCashVocherRepostDetailsGroup");

                return new BadCustomActionResult(_result);
            }
        }
    }
}
