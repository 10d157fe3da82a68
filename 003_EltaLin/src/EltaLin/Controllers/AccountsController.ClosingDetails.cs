/*
 * Exposes read-only HTTP GET endpoints under api/Accounts that pass each request straight to an
 * AccountsBusiness instance and return its result as a 200 response. Every action follows the same
 * path: route segments become arguments, the matching AccountsBusiness method is called
 * synchronously, and its value is wrapped in Ok. If that call throws, the action builds a failure
 * CustomResult from the exception message and logs the exception under the controller prefix plus
 * the action name. It then returns the failure through BadCustomActionResult. The constructor
 * creates the helpers once, and every action of that controller instance shares them.
 */
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.Business;
using EltaLin.Helper;
using System;
using System.Threading.Tasks;
using System.Web.Http;
using EltaLin.BusinessLayer.Implementation;
using Utilities = TalvaroTestApplication.Utilities;

namespace EltaLin.Controllers
{
    [RoutePrefix("api/Accounts")]
    public partial class AccountsController : ApiController
    {
        #region - [Class Instances Declaration & Constructors] -
        /// <summary>
        /// Every action forwards to this one business object; it is created in the constructor and
        /// lives as long as this controller instance.
        /// </summary>
        private AccountsBusiness _accountsBusiness;

        private readonly CustomResult<Guid> _guidResult;
        /// <summary>
        /// The actions use this only to call GetFailureResult; the failure result that call returns
        /// is stored in _result, not here.
        /// </summary>
        private CustomResult<string> _customResult = null;
        private CustomResult<bool> _boolResult = null;
        private LogHelper _logHelper = null;
        /// <summary>
        /// Holds the failure result of the latest failing call; each catch block overwrites it
        /// before returning it.
        /// </summary>
        CustomResult _result;
        /// <summary>
        /// Prefix for the source name passed to LogException; each catch appends its action name,
        /// giving for example "AccountsController - GetCashAmounts".
        /// </summary>
        private const string _controller = "AccountsController - ";
        /// <summary>
        /// Builds every helper with a parameterless constructor, so nothing is injected; with the
        /// default Web API activator a controller is created per request, so these fields,
        /// including _result, are not shared between requests.
        /// </summary>
        public AccountsController()
        {
            _accountsBusiness = new AccountsBusiness();
            _customResult = new CustomResult<string>();
            _boolResult = new CustomResult<bool>();
            _logHelper = new LogHelper();
            // Preset result with code 100 and a generic description; every catch block in this
            // class replaces it rather than returning it unchanged.
            _result = new CustomResult()
            { ResultCode = 100, ResultDescription = "The request could not be processed." };
        }

        #endregion


        #region - [Get CashAmounts] -

        /// <summary>
        /// Get CashAmounts
        /// </summary>
        /// <returns></returns>
        [HttpGet, Route("GetCashAmounts")]
        public async Task<IHttpActionResult> GetCashAmounts()
        {
            // The try covers only the business call and the creation of the Ok result; the
            // response object is serialized after this method returns, so errors raised during
            // serialization are not caught here.
            try
            {
                // Runs synchronously on the request thread; the method awaits nothing, so the Task
                // it returns is already complete when the caller gets it.
                var response = _accountsBusiness.GetCashAmounts();
                return Ok(response);
            }
            catch (Exception ex)
            {
                // GetFailureResult receives a fixed text, the BadRequest code and the exception's
                // message, so the message of whatever the business layer threw goes into the
                // failure result.
                _result = _customResult.GetFailureResult("API Execution Failed", CustomResultCode.BadRequest, ex.Message);
                // Only the last argument differs between actions: the prefix plus the action name,
                // which is how a log entry is traced back to its endpoint.
                _logHelper.LogException(Utilities.UserMessages.TalvaroAPI, string.Empty,
                  Utilities.UserMessages.TalvaroAPI, ex, "0", _controller + "GetCashAmounts");
                // The failure leaves through BadCustomActionResult instead of Ok and carries the
                // _result built two statements above.
                return new BadCustomActionResult(_result);

            }
        }

        #endregion

        #region - [Get Cost Center Limit Amount ] -
        /// <summary>
        /// The code segment is bound as a plain string and passed on unchanged; a request without
        /// that segment does not match this route at all.
        /// </summary>
        [HttpGet, Route("GetCClimitAmount/{code}")]
        public async Task<IHttpActionResult> GetCClimitAmount(string code)
        {
            try
            {
                // No validation happens here, so any value the route accepted reaches
                // GetCClimitAmount as is, and any exception it throws lands in the catch below.
                var response = _accountsBusiness.GetCClimitAmount(code);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", CustomResultCode.BadRequest, ex.Message);
                _logHelper.LogException(Utilities.UserMessages.TalvaroAPI, string.Empty,
                Utilities.UserMessages.TalvaroAPI, ex, "0", _controller + "GetCClimitAmount");
                return new BadCustomActionResult(_result);

            }
        }
        #endregion

        #region - [Get Sub Group for Ledger] -
        /// <summary>
        /// Takes no input; the same business call runs for every request to this route.
        /// </summary>
        [HttpGet, Route("GetSubGroupsForLedger")]
        public async Task<IHttpActionResult> GetSubGroupsForLedger()
        {
            try
            {
                // Whatever the business layer returns, null included, is wrapped by Ok without
                // inspection.
                var results = _accountsBusiness.GetSubGroupsForLedger();

                return Ok(results);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", CustomResultCode.BadRequest, ex.Message);
                _logHelper.LogException(Utilities.UserMessages.TalvaroAPI, string.Empty,
                Utilities.UserMessages.TalvaroAPI, ex, "0", _controller + "GetSubGroupsForLedger");
                return new BadCustomActionResult(_result);

            }
        }
        #endregion
        #region - [Get closing ITdetails by role id] -
        /// <summary>
        /// Roleid binds to Int32, so a non-numeric segment fails parameter binding before this body
        /// runs and never reaches the catch below; Type is passed through as a string.
        /// </summary>
        [HttpGet, Route("GetCloseITDetailsbyRoleid/{Roleid}/{Type}")]
        public async Task<IHttpActionResult> GetCloseITDetailsbyRoleid(Int32 Roleid, string Type)
        {
            try
            {
                // Arguments keep the route order, Roleid then Type, as the business method expects
                // them.
                var response = _accountsBusiness.GetCloseITDetailsbyRoleid(Roleid, Type);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", CustomResultCode.BadRequest, ex.Message);
                _logHelper.LogException(Utilities.UserMessages.TalvaroAPI, string.Empty,
                Utilities.UserMessages.TalvaroAPI, ex, "0", _controller + "GetCloseITDetailsbyRoleid");
                return new BadCustomActionResult(_result);

            }
        }
        #endregion

        #region - [Get closing CCdetails by role id] -
        /// <summary>
        /// Three segments are required; UID stays a string and is not parsed or checked here.
        /// </summary>
        [HttpGet, Route("GetCloseCCDetailsbyRoleid/{Roleid}/{Type}/{UID}")]
        public async Task<IHttpActionResult> GetCloseCCDetailsbyRoleid(Int32 Roleid, string Type, string UID)
        {
            try
            {
                // Roleid, Type and UID are forwarded in route order, so a new segment needs
                // matching changes in the route, the signature and this call.
                var response = _accountsBusiness.GetCloseCCDetailsbyRoleid(Roleid, Type, UID);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", CustomResultCode.BadRequest, ex.Message);
                _logHelper.LogException(Utilities.UserMessages.TalvaroAPI, string.Empty,
                Utilities.UserMessages.TalvaroAPI, ex, "0", _controller + "GetCloseCCDetailsbyRoleid");
                return new BadCustomActionResult(_result);

            }
        }
        #endregion

        #region - [Get closing Bankdetails by role id] -
        /// <summary>
        /// Same shape as the IT and DCA actions: an Int32 Roleid and a string Type, differing only
        /// in the business method called and the name logged.
        /// </summary>
        [HttpGet, Route("GetCloseBankDetailsbyRoleid/{Roleid}/{Type}")]
        public async Task<IHttpActionResult> GetCloseBankDetailsbyRoleid(Int32 Roleid, string Type)
        {
            try
            {
                var response = _accountsBusiness.GetCloseBankDetailsbyRoleid(Roleid, Type);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", CustomResultCode.BadRequest, ex.Message);
                _logHelper.LogException(Utilities.UserMessages.TalvaroAPI, string.Empty,
                Utilities.UserMessages.TalvaroAPI, ex, "0", _controller + "GetCloseBankDetailsbyRoleid");
                return new BadCustomActionResult(_result);

            }
        }
        #endregion

        #region -[Get closedcadetails by role id]-
        /// <summary>
        /// Like its siblings, a failure here is logged with the action name appended to the prefix,
        /// so log entries stay distinct per endpoint.
        /// </summary>
        [HttpGet, Route("GetCloseDCADetailsbyRoleid/{Roleid}/{Type}")]
        public async Task<IHttpActionResult> GetCloseDCADetailsbyRoleid(Int32 Roleid, string Type)
        {
            try
            {
                var response = _accountsBusiness.GetCloseDCADetailsbyRoleid(Roleid, Type);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", CustomResultCode.BadRequest, ex.Message);
                _logHelper.LogException(Utilities.UserMessages.TalvaroAPI, string.Empty,
                Utilities.UserMessages.TalvaroAPI, ex, "0", _controller + "GetCloseDCADetailsbyRoleid");
                return new BadCustomActionResult(_result);

            }
        }
        #endregion

        #region - [Get closesubdcadetails by role id] -
        /// <summary>
        /// Any exception from GetCloseSubDCADetailsbyRoleid turns into a BadCustomActionResult
        /// rather than propagating to Web API.
        /// </summary>
        [HttpGet, Route("GetCloseSubDCADetailsbyRoleid/{Roleid}/{Type}")]
        public async Task<IHttpActionResult> GetCloseSubDCADetailsbyRoleid(Int32 Roleid, string Type)
        {
            try
            {
                var response = _accountsBusiness.GetCloseSubDCADetailsbyRoleid(Roleid, Type);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", CustomResultCode.BadRequest, ex.Message);
                _logHelper.LogException(Utilities.UserMessages.TalvaroAPI, string.Empty,
                Utilities.UserMessages.TalvaroAPI, ex, "0", _controller + "GetCloseSubDCADetailsbyRoleid");
                return new BadCustomActionResult(_result);

            }
        }
        #endregion

        #region - [Get All financial yearns] -
        /// <summary>
        /// Takes no route parameters, so every request triggers the same full lookup in the
        /// business layer.
        /// </summary>
        [HttpGet, Route("GetAllFinancialYears")]
        public async Task<IHttpActionResult> GetAllFinancialYears()
        {
            try
            {
                var response = _accountsBusiness.GetAllFinancialYears();
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", CustomResultCode.BadRequest, ex.Message);
                _logHelper.LogException(Utilities.UserMessages.TalvaroAPI, string.Empty,
                Utilities.UserMessages.TalvaroAPI, ex, "0", _controller + "GetAllFinancialYears");
                return new BadCustomActionResult(_result);

            }
        }
        #endregion

        /// <summary>
        /// Both CCType and SubType are strings bound from the route and forwarded in the same order
        /// they appear in the template.
        /// </summary>
        [HttpGet, Route("GetCostCentersbyType/{CCType}/{SubType}")]
        public async Task<IHttpActionResult> GetCostCentersbyType(string CCType, string SubType)
        {
            try
            {
                var response = _accountsBusiness.GetCostCentersbyType(CCType, SubType);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", CustomResultCode.BadRequest, ex.Message);
                _logHelper.LogException(Utilities.UserMessages.TalvaroAPI, string.Empty,
                Utilities.UserMessages.TalvaroAPI, ex, "0", _controller + "GetCostCentersbyType");
                return new BadCustomActionResult(_result);

            }
        }
        /// <summary>
        /// RID is kept as a string here, unlike the role-id actions that bind Int32, so a
        /// non-numeric RID reaches the business layer instead of failing binding.
        /// </summary>
        [HttpGet, Route("GetCostCentersbyTypebyrole/{CCType}/{SubType}/{UID}/{RID}")]
        public async Task<IHttpActionResult> GetCostCentersbyTypebyrole(string CCType, string SubType, string UID, string RID)
        {
            try
            {
                var response = _accountsBusiness.GetCostCentersbyTypebyrole(CCType, SubType, UID, RID);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", CustomResultCode.BadRequest, ex.Message);
                _logHelper.LogException(Utilities.UserMessages.TalvaroAPI, string.Empty,
                Utilities.UserMessages.TalvaroAPI, ex, "0", _controller + "GetCostCentersbyTypebyrole");
                return new BadCustomActionResult(_result);

            }
        }

        #region Get closing  detail all at a time
        /// <summary>
        /// Takes no parameters and returns the business result as one response, unlike the per-type
        /// actions above that each take a role id and a type.
        /// </summary>
        [HttpGet, Route("GetClosingDetailsForAll")]
        public async Task<IHttpActionResult> GetClosingDetailsForAll()
        {
            try
            {
                var response = _accountsBusiness.GetClosingDetailsForAll();
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", CustomResultCode.BadRequest, ex.Message);
                _logHelper.LogException(Utilities.UserMessages.TalvaroAPI, string.Empty,
                Utilities.UserMessages.TalvaroAPI, ex, "0", _controller + "GetClosingDetailsForAll");
                return new BadCustomActionResult(_result);

            }
        }
        #endregion

        #region Get closing apprstatus
        /// <summary>
        /// The route lists CheckType before ROID, the reverse of the role-id actions where the id
        /// comes first; ROID binds to Int32.
        /// </summary>
        [HttpGet, Route("GetapprstatusIT/{CheckType}/{ROID}")]
        public async Task<IHttpActionResult> GetapprstatusIT(string CheckType, Int32 ROID)
        {
            try
            {
                var response = _accountsBusiness.GetapprstatusIT(CheckType, ROID);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", CustomResultCode.BadRequest, ex.Message);
                _logHelper.LogException(Utilities.UserMessages.TalvaroAPI, string.Empty,
                Utilities.UserMessages.TalvaroAPI, ex, "0", _controller + "GetapprstatusIT");
                return new BadCustomActionResult(_result);

            }
        }
        #endregion
        #region Get closing apprstatus
        /// <summary>
        /// Same signature and binding rules as GetapprstatusIT; only the business method and the
        /// logged action name change.
        /// </summary>
        [HttpGet, Route("GetapprstatusBANK/{CheckType}/{ROID}")]
        public async Task<IHttpActionResult> GetapprstatusBANK(string CheckType, Int32 ROID)
        {
            try
            {
                var response = _accountsBusiness.GetapprstatusBANK(CheckType, ROID);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", CustomResultCode.BadRequest, ex.Message);
                _logHelper.LogException(Utilities.UserMessages.TalvaroAPI, string.Empty,
                Utilities.UserMessages.TalvaroAPI, ex, "0", _controller + "GetapprstatusBANK");
                return new BadCustomActionResult(_result);

            }
        }
        #endregion
        #region Get closing apprstatus
        /// <summary>
        /// Same pattern again, so a change to the shared error handling has to be repeated in every
        /// action of this class.
        /// </summary>
        [HttpGet, Route("GetapprstatusSDCA/{CheckType}/{ROID}")]
        public async Task<IHttpActionResult> GetapprstatusSDCA(string CheckType, Int32 ROID)
        {
            try
            {
                var response = _accountsBusiness.GetapprstatusSDCA(CheckType, ROID);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", CustomResultCode.BadRequest, ex.Message);
                _logHelper.LogException(Utilities.UserMessages.TalvaroAPI, string.Empty,
                Utilities.UserMessages.TalvaroAPI, ex, "0", _controller + "GetapprstatusSDCA");
                return new BadCustomActionResult(_result);

            }
        }
        #endregion

    }
}
