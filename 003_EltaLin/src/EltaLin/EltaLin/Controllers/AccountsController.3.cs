using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.Interfaces;
using EltaLin.Helper;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Description;

namespace EltaLin.Controllers
{
    public partial class AccountsController : ApiController
    {
        /// On Click
        /// Update Master Operation Status
        [Route("UpdateMasterOperaionStatus")]
        [HttpPut]
        public async Task<IHttpActionResult> UpdateMasterOperaionStatus(BusinessApprovalHierarchy businessApproval)
        {
            if (!ModelState.IsValid)
            {
                string errorList = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errorList);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness _accountsBusiness = new AccountsBusiness();
                var bytResult = _accountsBusiness.UpdateMasterOperaionStatus(businessApproval);
                return Ok(bytResult);
            }
            catch (System.Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }
        //GetRoleDesign
        [Route("GetRoleDesign")]
        [HttpGet]
        public async Task<IHttpActionResult> GetRoleDesign()
        {
            try
            {
                AccountsBusiness _accountsBusiness = new AccountsBusiness();
                var bytResult = _accountsBusiness.GetRoleDesign();
                return Ok(bytResult);
            }
            catch (System.Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }
        /// On Click
        ///Update User Role
        [Route("UpdateUserRole")]
        [HttpPut]
        public async Task<IHttpActionResult> UpdateUserRole(BusinessRoles businessRole)
        {
            if (!ModelState.IsValid)
            {
                string errorList = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errorList);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness _accountsBusiness = new AccountsBusiness();
                var bytResult = _accountsBusiness.UpdateUserRole(businessRole);
                return Ok(bytResult);
            }
            catch (System.Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        //GetVerificationPendingRoleDesign
        [Route("GetVerificationPendingRoleDesign")]
        [HttpGet]
        public async Task<IHttpActionResult> GetVerificationPendingRoleDesign(int Roleid)
        {
            try
            {
                AccountsBusiness _accountsBusiness = new AccountsBusiness();
                var bytResult = _accountsBusiness.GetVerificationPendingRoleDesign(Roleid);
                return Ok(bytResult);
            }
            catch (System.Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        //GetReturnchequebyId
        [Route("GetReturnchequebyId")]
        [HttpGet]
        public async Task<IHttpActionResult> GetReturnchequebyId(int chequeid)
        {
            if (!ModelState.IsValid)
            {
                string errorList = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errorList);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness _accountsBusiness = new AccountsBusiness();
                var bytResult = _accountsBusiness.GetReturnchequebyId(chequeid);
                return Ok(bytResult);
            }
            catch (System.Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// On Click
        /// Update cheque Status
        [Route("Updatecheque")]
        [HttpPut]
        public async Task<IHttpActionResult> Updatecheque(ChequeBook updatechk)
        {
            if (!ModelState.IsValid)
            {
                string errorList = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) =>  model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errorList);
                return new BadCustomActionResult(_result);
            }
            try
            {
                var bytResult = _accountsBusiness.Updcheque(updatechk);
                return Ok(bytResult);
            }
            catch (System.Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0",_controller+ "Updatecheque");
                return new BadCustomActionResult(_result);
            }
        }


        /// On Click
        /// Close CostCenter Process
        [Route("CloseCostCenter")]
        [HttpPut]
        public async Task<IHttpActionResult> CloseCostCenter(AddCostCenter addCostCenter)
        {
            if (!ModelState.IsValid)
            {
                string errorList = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errorList);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness _accountsBusiness = new AccountsBusiness();
                var bytResult = _accountsBusiness.CloseCostCenter(addCostCenter);
                return Ok(bytResult);
            }
            catch (System.Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// On Click
        /// Close Bank Accounts Process
        [Route("CloseBankAccounts")]
        [HttpPut]
        public async Task<IHttpActionResult> CloseBankAccounts(AddBankDetails closeBankAcc)
        {
            if (!ModelState.IsValid)
            {
                string errorList = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errorList);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness _accountsBusiness = new AccountsBusiness();
                var bytResult = _accountsBusiness.CloseBankAccounts(closeBankAcc);
                return Ok(bytResult);
            }
            catch (System.Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }


        /// close Bank Verification Pending Notifications
        ///GetBankCloseVerificationPendings
        [Route("GetBankCloseVerificationPendings")]
        [HttpGet]
        public async Task<IHttpActionResult> GetBankCloseVerificationPendings(int BankId, int Roleid)
        {
            try
            {
                AccountsBusiness _accountsBusiness = new AccountsBusiness();
                var bytResult = _accountsBusiness.GetBankCloseVerificationPendings(BankId, Roleid);
                return Ok(bytResult);
            }
            catch (System.Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }


        /// close bank notifications
        /// On Click
        [Route("SaveBankCloseNotifications")]
        [HttpPut]
        public async Task<IHttpActionResult> SaveBankCloseNotifications(AddBankDetails saveNotification)
        {
            if (!ModelState.IsValid)
            {
                string errorList = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errorList);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness _accountsBusiness = new AccountsBusiness();
                var bytResult = _accountsBusiness.SaveBankCloseNotifications(saveNotification);
                return Ok(bytResult);
            }
            catch (System.Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }


        /// CC Close Verification Pending Notifications

        ///Getting Notifications for Approval
        [Route("GetCCCloseVerificationPendings")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCCCloseVerificationPendings(string CCCode, int Roleid,string CCType)
        {
            try
            {
                AccountsBusiness _accountsBusiness = new AccountsBusiness();
                var bytResult = _accountsBusiness.GetCCCloseVerificationPendings(CCCode,  Roleid, CCType);
                return Ok(bytResult);
            }
            catch (System.Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// Updating Notifications
        /// On Click
        [Route("SaveCCCloseNotifications")]
        [HttpPut]
        public async Task<IHttpActionResult> SaveCCCloseNotifications(AddCostCenter saveNotification)
        {
            if (!ModelState.IsValid)
            {
                string errorList = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errorList);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness _accountsBusiness = new AccountsBusiness();
                var bytResult = _accountsBusiness.SaveCCCloseNotifications(saveNotification);
                return Ok(bytResult);
            }
            catch (System.Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }


        //GetDCACloseVerificationPendings
        [Route("GetDCACloseVerificationPendings")]
        [HttpGet]
        public async Task<IHttpActionResult> GetDCACloseVerificationPendings(int Dcaid ,string DCACode, int Roleid)
        {
            try
            {
                AccountsBusiness _accountsBusiness = new AccountsBusiness();
                var bytResult = _accountsBusiness.GetDCACloseVerificationPendings(Dcaid,DCACode, Roleid);
                return Ok(bytResult);
            }
            catch (System.Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// close DcaNotifications
        /// On Click
        [Route("CloseDcaNotifications")]
        [HttpPut]
        public async Task<IHttpActionResult> CloseDcaNotifications(BasicDCADetails saveNotification)
        {
            if (!ModelState.IsValid)
            {
                string errorList = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errorList);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness _accountsBusiness = new AccountsBusiness();
                var bytResult = _accountsBusiness.CloseDcaNotifications(saveNotification);
                return Ok(bytResult);
            }
            catch (System.Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// GetStatuslist
        [Route("GetStatuslist")]
        [HttpGet]
        public async Task<IHttpActionResult> GetStatuslist(int MOID, int ROID)
        {
            try
            {
                AccountsBusiness _accountsBusiness = new AccountsBusiness();
                var bytResult = _accountsBusiness.GetStatuslist(MOID,ROID);
                return Ok(bytResult);
            }
            catch (System.Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        //GetSubDCACloseVerificationPendings
        [Route("GetSubDCACloseVerificationPendings")]
        [HttpGet]
        public async Task<IHttpActionResult> GetSubDCACloseVerificationPendings(string SDCACode, int Roleid)
        {
            try
            {
                AccountsBusiness _accountsBusiness = new AccountsBusiness();
                var bytResult = _accountsBusiness.GetSubDCACloseVerificationPendings(SDCACode, Roleid);
                return Ok(bytResult);
            }
            catch (System.Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }
    }
}
