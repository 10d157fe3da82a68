using System;
using System.Threading.Tasks;
using System.Web.Http;
using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.Interfaces;
using EltaLin.Helper;
using EltaLin.DataLayer;
using System.Linq;

namespace EltaLin.Controllers
{   
    [RoutePrefix("api/Accounts")]
    public class AccountsController : ApiController
    {
        private readonly CustomResult _customResult;
        private ResultEntity _result;
        private INLogHelper _logHelper;
        private IAccountBusinessInterface _accountsBusiness;
        private static readonly string _controller;

        [Route("GetMasterWorkFlowStatus")]
        [HttpGet]
        public async Task<IHttpActionResult> GetMasterWorkFlowStatus(string Masterids, int Roleid)
        {
            return null;
        }



        [Route("CheckSubClientbyClientCodebyRoleid")]
        [HttpGet]
        public async Task<IHttpActionResult> CheckSubClientbyClientCodebyRoleid(string ClientCode, int Roelid)
        {
            return null;
        }

        [Route("GetVerificationPendingForMasterid")]
        [HttpGet]
        public async Task<IHttpActionResult> GetVerificationPendingForMasterid(int Masterid)
        {
            return null;
        }

        [Route("GetFDPaymentTypes")]
        [HttpGet]
        public async Task<IHttpActionResult> GetFDPaymentTypes()
        {
            return null;
        }

        [Route("GetAllProjectMgrs")]
        [HttpGet]
        public async Task<IHttpActionResult> GetAllProjectMgrs()
        {
            return null;
        }

        [Route("GetCCTypesbyWorkFlow")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCCTypesbyWorkFlow()
        {
            return null;
        }

        [Route("GetUnsLoanPaymentTypes")]
        [HttpGet]
        public async Task<IHttpActionResult> GetUnsLoanPaymentTypes()
        {
            return null;
        }

        [Route("GetLedgerTypes")]
        [HttpGet]
        public async Task<IHttpActionResult> GetLedgerTypes()
        {
            return null;
        }

        [Route("GetRefundPaymentTypes")]
        [HttpGet]
        public async Task<IHttpActionResult> GetRefundPaymentTypes()
        {
            return null;
        }

        [Route("GetMiscPaymentTypes")]
        [HttpGet]
        public async Task<IHttpActionResult> GetMiscPaymentTypes()
        {
            return null;
        }

        [Route("GetGstTaxNosForTaxDCA")]
        [HttpGet]
        public async Task<IHttpActionResult> GetGstTaxNosForTaxDCA()
        { 
            return null;
        }

        [Route("SaveNewUserRole")]
        [HttpPost()]
        public async Task<IHttpActionResult> SaveNewUserRole(BusinessRoles businessRole)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                AccountsBusiness busCalls = new AccountsBusiness();
                var response = busCalls.SaveNewUserRole(businessRole);
                return Ok(response);

            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("CheckUserbyUsername")]
        [HttpGet]
        public async Task<IHttpActionResult> CheckUserbyUsername(string Username, string Logintype)
        {
            return null;
        }

        [Route("GetIXDEVELCostCenterBranchTypes")]
        [HttpGet]
        public async Task<IHttpActionResult> GetIXDEVELCostCenterBranchTypes()
        {
            return null;
        }

        [Route("UpdatePassword")]
        [HttpPut()]
        public async Task<IHttpActionResult> UpdatePassword(Users usr)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                AccountsBusiness busCalls = new AccountsBusiness();
                var response = busCalls.UpdatePassword(usr);
                return Ok(response);

            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }
        [Route("GetAllLedgers")]
        [HttpGet]
        public async Task<IHttpActionResult> GetAllLedgers()
        {
            return null;
        }


        [Route("GetCash")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCash(string cc)
        {
            return null;
        }


        [Route("Getprint")]
        [HttpGet]
        public async Task<IHttpActionResult> Getprint(string Refno)
        {
            return null;
        }


        [Route("GetACCCCCode")]
        [HttpGet]
        public async Task<IHttpActionResult> GetACCCCCode(string UID, string RID)
        {
            return null;
        }

        [Route("GetMasterGroupbsbyNature")]
        [HttpGet]
        public async Task<IHttpActionResult> GetMasterGroupbsbyNature(string NatureGroupId)
        {
            return null;
        }

        [Route("GetAllSubGroupsbyGroupid")]
        [HttpGet]
        public async Task<IHttpActionResult> GetAllSubGroupsbyGroupid(string GroupId)
        {
            return null;
        }

        [Route("GetApplicableforCCbyRoleid")]
        [HttpGet]
        public async Task<IHttpActionResult> GetApplicableforCCbyRoleid(int RoleId)
        {
            return null;
        }

        [Route("GetRoleCCTypes")]
        [HttpGet]
        public async Task<IHttpActionResult> GetRoleCCTypes(string CCTypeIds)
        {
            return null;
        }

        [Route("GetCostCenterMenu")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCostCenterMenu(string UID, string RID)
        {
            return null;
        }

        [Route("GetUserCCByRoleid")]
        [HttpGet]
        public async Task<IHttpActionResult> GetUserCCByRoleid(int Roleid)
        {
            return null;
        }

        [Route("GetGroupRegions")]
        [HttpGet]
        public async Task<IHttpActionResult> GetGroupRegions()
        {
            return null;
        }
        [Route("Getledgers")]
        [HttpGet]
        public async Task<IHttpActionResult> Getledgers()
        {
            return null;
        }
        [Route("GetLedgerWithLID")]
        [HttpGet]
        public async Task<IHttpActionResult> GetLedgerWithLID(int Lid)
        {
            return null;
        }
        [Route("Savejournal")]
        [HttpPost()]
        public async Task<IHttpActionResult> Savejournal(JournalVoucherCreation journal)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness busCalls = new AccountsBusiness();
                var response = busCalls.Savejournal(journal);
                return Ok(response);

            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }
        [Route("GetVerificationJV")]
        [HttpGet]
        public async Task<IHttpActionResult> GetVerificationJV(string Roleid)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                var response = _accountsBusiness.GetVerificationJV(Roleid);
                return Ok(response);

            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetVerificationJV");
                return new BadCustomActionResult(_result);
            }
        }
    }
}
