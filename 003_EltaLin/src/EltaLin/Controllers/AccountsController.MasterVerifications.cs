/*
 * Exposes read-only lookups as HTTP endpoints that pass a role id, code, number or id straight to
 * _accountsBusiness and return its result as a 200 response. Every action has the same shape: the
 * lookup runs inside a try block. Any exception becomes a failure result stored in the shared
 * _result field. It is logged through _logHelper with a tag built from _controller and the action
 * name, and returned as a BadCustomActionResult. List-style actions take a Roleid string, and
 * their single-record partners take a code, number or id.
 */
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.Helper;
using System;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.ModelBinding;
using TalvaroTestApplication.Utilities;
namespace EltaLin.Controllers
{
    public partial class AccountsController : ApiController
    {
        /// <summary>
        /// The name starts with Get, so Web API's naming convention maps this action to GET
        /// requests. The simple Roleid parameter is bound from the query string, so a request
        /// ending in ?Roleid=3 arrives here with Roleid set to "3".
        /// </summary>
        [Route("GetVerificationSubClient")]
        public async Task<IHttpActionResult> GetVerificationSubClient(string Roleid)
        {
            // The method is marked async but awaits nothing, so the business call runs
            // synchronously on the request thread and its outcome is wrapped in an already
            // completed task.
            try
            {

                var model = _accountsBusiness.GetVerificationSubClient(Roleid);

                // Ok serializes whatever the business layer returns, and a null model still gives
                // a 200 response rather than an error.
                return Ok(model);
            }
            catch (Exception ex)
            {
                // Any exception from the lookup, whatever its cause, is reported with status 400
                // and its own message as the detail. _result is a controller field, so this
                // assignment replaces whatever it held before.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // The final argument tags the log entry with _controller plus this action's name.
                // Each copy of this block passes its own name, so a copied action must change this
                // string or its failures will be logged under the wrong action.
                _logHelper.LogException(UserMessages.TalvaroAPI, "",UserMessages.TalvaroAPI, ex, "0", _controller + "GetVerificationSubClient");
                // The response is built from the field just set, so the field must be assigned
                // before this line.
                var failureActionResult = new BadCustomActionResult(_result);
                return failureActionResult;
            }
        }

        /// <summary>
        /// Single-record partner of GetVerificationSubClient that looks up by SubClientcode instead
        /// of role id. It passes the value on to the business layer unchanged.
        /// </summary>
        [Route("GetVerificationSubClientbycode")]
        public async Task<IHttpActionResult> GetVerificationSubClientbycode(string SubClientcode)
        {
            try
            {

                // No trimming or validation happens here, so any checking of the code's format is
                // left to the business call.
                var model = _accountsBusiness.GetVerificationSubClientbycode(SubClientcode);

                return Ok(model);
            }
            catch (Exception ex)
            {
                // The failure path matches the other actions: a 400 result carrying the exception
                // message, logged under this action's name.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetVerificationSubClientbycode");
                var failureActionResult = new BadCustomActionResult(_result);
                return failureActionResult;
            }
        }

        /// <summary>
        /// Role-scoped list for client POs, following the same pattern as the sub-client list
        /// above.
        /// </summary>
        [Route("GetVerificationClientPO")]
        public async Task<IHttpActionResult> GetVerificationClientPO(string Roleid)
        {
            try
            {

                // Roleid is forwarded as a string, not parsed, so its format is never checked in
                // this controller.
                var model = _accountsBusiness.GetVerificationClientPO(Roleid);

                return Ok(model);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetVerificationClientPO");
                var failureActionResult = new BadCustomActionResult(_result);
                return failureActionResult;
            }
        }

        /// <summary>
        /// Looks up one client PO by its number. PoNumber is a string, so numbers with letters or
        /// leading zeros reach the business layer as typed.
        /// </summary>
        [Route("GetVerificationClientPObyNo")]
        public async Task<IHttpActionResult> GetVerificationClientPObyNo(string PoNumber)
        {
            try
            {

                var model = _accountsBusiness.GetVerificationClientPObyNo(PoNumber);

                return Ok(model);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // Logged under GetVerificationClientPObyNo so failures here can be told apart from
                // the list action's failures.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetVerificationClientPObyNo");
                var failureActionResult = new BadCustomActionResult(_result);
                return failureActionResult;
            }
        }

        /// <summary>
        /// Role-scoped list of PO amendments, kept separate from the plain PO list at
        /// GetVerificationClientPO.
        /// </summary>
        [Route("GetVerificationClientPOAmend")]
        public async Task<IHttpActionResult> GetVerificationClientPOAmend(string Roleid)
        {
            try
            {

                var model = _accountsBusiness.GetVerificationClientPOAmend(Roleid);

                return Ok(model);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetVerificationClientPOAmend");
                var failureActionResult = new BadCustomActionResult(_result);
                return failureActionResult;
            }
        }

        /// <summary>
        /// Fetches one amendment by Amendpono. The lowercase "byno" in the route must match exactly
        /// what callers request.
        /// </summary>
        [Route("GetVerificationClientPOAmendbyno")]
        public async Task<IHttpActionResult> GetVerificationClientPOAmendbyno(string Amendpono)
        {
            try
            {

                var model = _accountsBusiness.GetVerificationClientPOAmendbyno(Amendpono);

                return Ok(model);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // The log tag repeats the route's exact casing, which keeps log searches aligned
                // with request paths.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetVerificationClientPOAmendbyno");
                var failureActionResult = new BadCustomActionResult(_result);
                return failureActionResult;
            }
        }

        /// <summary>
        /// Role-scoped list of bank accounts awaiting verification.
        /// </summary>
        [Route("GetVerificationBankAccounts")]
        public async Task<IHttpActionResult> GetVerificationBankAccounts(string Roleid)
        {
            try
            {

                var model = _accountsBusiness.GetVerificationBankAccounts(Roleid);

                return Ok(model);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetVerificationBankAccounts");
                var failureActionResult = new BadCustomActionResult(_result);
                return failureActionResult;
            }
        }

        /// <summary>
        /// Bankid is an int, so the query value must parse as a whole number. A value such as
        /// ?Bankid=12 binds to 12, while non-numeric text does not bind.
        /// </summary>
        [Route("GetVerificationBankbyid")]
        public async Task<IHttpActionResult> GetVerificationBankbyid(int Bankid)
        {
            try
            {

                // The id goes straight to the business layer. A record that does not exist yields
                // whatever that call returns, still with a 200 response.
                var model = _accountsBusiness.GetVerificationBankbyid(Bankid);

                return Ok(model);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetVerificationBankbyid");
                var failureActionResult = new BadCustomActionResult(_result);
                return failureActionResult;
            }
        }

        /// <summary>
        /// Role-scoped list of GST taxes. Its single-record partner is GetVerificationGstTaxebyid
        /// below.
        /// </summary>
        [Route("GetVerificationGstTaxes")]
        public async Task<IHttpActionResult> GetVerificationGstTaxes(string Roleid)
        {
            try
            {

                var model = _accountsBusiness.GetVerificationGstTaxes(Roleid);

                return Ok(model);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetVerificationGstTaxes");
                var failureActionResult = new BadCustomActionResult(_result);
                return failureActionResult;
            }
        }

        /// <summary>
        /// The route and method say "Taxebyid", not "Taxesbyid". Callers must use this exact
        /// spelling because the Route attribute is the address.
        /// </summary>
        [Route("GetVerificationGstTaxebyid")]
        public async Task<IHttpActionResult> GetVerificationGstTaxebyid(int Taxid)
        {
            try
            {

                // Taxid is an int, so the same integer binding rule as Bankid applies.
                var model = _accountsBusiness.GetVerificationGstTaxebyid(Taxid);

                return Ok(model);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetVerificationGstTaxebyid");
                var failureActionResult = new BadCustomActionResult(_result);
                return failureActionResult;
            }
        }

        /// <summary>
        /// Role-scoped list of general taxes. It is separate from the GST list even though both
        /// take a Roleid.
        /// </summary>
        [Route("GetVerificationGeneralTaxes")]
        public async Task<IHttpActionResult> GetVerificationGeneralTaxes(string Roleid)
        {
            try
            {

                var model = _accountsBusiness.GetVerificationGeneralTaxes(Roleid);

                return Ok(model);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetVerificationGeneralTaxes");
                var failureActionResult = new BadCustomActionResult(_result);
                return failureActionResult;
            }
        }


        /// <summary>
        /// Single general tax by integer Taxid. The parameter shares its name with the GST lookup,
        /// and only the route tells the two apart.
        /// </summary>
        [Route("GetVerificationGeneralTaxesbyid")]
        public async Task<IHttpActionResult> GetVerificationGeneralTaxesbyid(int Taxid)
        {
            try
            {

                // Calls GetVerificationGeneralTaxesbyid, not the GST method, so the record comes
                // from the general-tax lookup.
                var model = _accountsBusiness.GetVerificationGeneralTaxesbyid(Taxid);

                return Ok(model);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetVerificationGeneralTaxesbyid");
                var failureActionResult = new BadCustomActionResult(_result);
                return failureActionResult;
            }
        }



        /// <summary>
        /// Role-scoped list of master groups awaiting verification.
        /// </summary>
        [Route("GetVerificationMasterGroups")]
        public async Task<IHttpActionResult> GetVerificationMasterGroups(string Roleid)
        {
            try
            {

                var model = _accountsBusiness.GetVerificationMasterGroups(Roleid);

                return Ok(model);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetVerificationMasterGroups");
                var failureActionResult = new BadCustomActionResult(_result);
                return failureActionResult;
            }
        }

        /// <summary>
        /// Unlike the bank and tax lookups, GroupId is a string. Non-numeric ids are accepted here,
        /// and any conversion happens in the business layer.
        /// </summary>
        [Route("GetVerificationMasterGroupsbyid")]
        public async Task<IHttpActionResult> GetVerificationMasterGroupsbyid(string GroupId)
        {
            try
            {

                // The id is forwarded exactly as received from the query string.
                var model = _accountsBusiness.GetVerificationMasterGroupsbyid(GroupId);

                return Ok(model);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetVerificationMasterGroupsbyid");
                var failureActionResult = new BadCustomActionResult(_result);
                return failureActionResult;
            }
        }

        /// <summary>
        /// Role-scoped list of sub-group details. The route spells it "Detials", and requests must
        /// use that spelling to reach this action.
        /// </summary>
        [Route("GetVerificationSubGroupDetials")]
        public async Task<IHttpActionResult> GetVerificationSubGroupDetials(string Roleid)
        {
            try
            {

                // The business method carries the same spelling, so renaming one side means
                // renaming the other.
                var model = _accountsBusiness.GetVerificationSubGroupDetials(Roleid);

                return Ok(model);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // The last action in the file logs under its own name, like every other catch
                // block here.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetVerificationSubGroupDetials");
                var failureActionResult = new BadCustomActionResult(_result);
                return failureActionResult;
            }
        }


    }
}
