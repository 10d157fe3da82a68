/*
 * Serves a GET endpoint that returns the IT code approval details for the id taken from the route,
 * and the endpoint is hidden from API explorer listings. The id goes to the accounts business
 * layer, and its result is sent back as OK. Any exception becomes a failure result with code 400,
 * is logged, and is returned through a custom bad-result action.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;
using TalvaroTestApplication.Utilities;
using EltaLin.Helper;
using EltaLin.BusinessLayer.DomainEntities;
using Swashbuckle.Swagger.Annotations;
using System.Web.Http.Description;

namespace EltaLin.Controllers
{
    /// <summary>
    /// This class will be used for all the end points related to Accounts
    /// </summary>
    public partial class AccountsController : ApiController
    {
        #region GET Section

        #region IT CODE
        /// <summary>
        /// GetApprovalItCodeDetails
        /// </summary>
        /// <returns>IHttpActionResult<AccountsUsers></returns>
        [ResponseType(typeof(ITCode))]
        [ApiExplorerSettings(IgnoreApi = true)]
        [SwaggerOperation("GetApprovalItCodeDetailsbyId")]
        [HttpGet, Route("~/api/Accounts/GetApprovalItCodeDetailsbyId/{id}")]
        public async Task<IHttpActionResult> GetApprovalItCodeDetailsbyId(int id)
        {
            try
            {

                // Whatever the business layer reports inside this wrapper, including its own
                // failure state, still goes out with an OK status.
                ResponseResult<ITCode> accounts = _accountsBusiness.GetApprovalItCodeDetailsbyId(id);
                return Ok(accounts);
            }
            catch (Exception exn)
            {
                // The exception message travels to the caller inside the failure result, which is
                // kept in the controller's shared result field.
                this._result = this._customResult.GetFailureResult("API Execution Failed", 400, exn.Message);
                // The controller name plus this method's name marks where the logged exception
                // came from.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exn, "0", _controller + "GetApprovalItCodeDetailsbyId");
                return new BadCustomActionResult(this._result);
            }
        }

        #endregion

        #region CC BUDGET

        #region Verification of CC Budget

        #endregion

        #region Verification of CCAmend Budget

        #endregion
        #endregion


        #region DCA BUDGET

        #region Verification of DCABudget

        #endregion

        #region Verification of DCA Amend Budget
        #endregion
        #endregion

        #region Client

        #region Verification Of Client
        #endregion
        #endregion
        #endregion

    }
}
