using EltaLin.BusinessLayer;
using EltaLin.BusinessLayer.BAL;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.Helper;
using TalvaroTestApplication.Utilities;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Http;

namespace EltaLin.Controllers
{
    public partial class AccountsController : ApiController
    {
        [Route("GetCCAmountsNew")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCCAmountsNew(string CC, string BankTranId)
        {
            var lstCCAmounts = await BLGetCashFlowFund.GetCCAmountsNew(BankTranId, CC);
            return Ok(lstCCAmounts);
        }

        [Route("GetBankDetailsfordeposit")]
        [HttpGet]
        public async Task<IHttpActionResult> GetBankDetailsfordeposit()
        {
            var lstbankdetails = await BLGetCashFlowFund.GetBankDetailsfordeposit();
            return Ok(lstbankdetails);
        }

        [Route("Saveccbankdeposit")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveccbankdepositDetails(Deposit newccbankdepositdetails)
        {

            if (!ModelState.IsValid)
            {
                var modelErrorList = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, modelErrorList);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness accountsBusiness = new AccountsBusiness();
                var formresult = accountsBusiness.Saveccbanktranferdetails(newccbankdepositdetails);
                return Ok(formresult);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, e.Message);
                return new BadCustomActionResult(_result);
            }
        }
        [Route("SaveBankDeposit")]
        [HttpPost]
        public async Task<IHttpActionResult> SavebankdepositDetails(BankTransfer newbankdepositdetails)
        {

            if (!ModelState.IsValid)
            {
                var modelErrorList = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, modelErrorList);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness accountsBusiness = new AccountsBusiness();
                var formresult = accountsBusiness.Savebanktransfer(newbankdepositdetails);
                return Ok(formresult);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, e.Message);
                return new BadCustomActionResult(_result);
            }
        }
        [Route("GetCashBookPaidAgainstCC")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCashBookPaidAgainstCC()
        {
            var lstpaidagainstCC = await BLAccounts.GetCashBookPaidAgainstCC();
            return Ok(lstpaidagainstCC);
        }
        [Route("GetCashBookPaidToCC")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCashBookPaidToCC(string CCCode)
        {
            var lstpaidtoCC = await BLAccounts.GetCashBookPaidToCC(CCCode);
            return Ok(lstpaidtoCC);
        }
        [Route("GetCashBookDCA")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCashBookDCA(string CCCode, string PaidAgainstCC)
        {
            var lstpaidagainstDCA = await BLAccounts.GetCashBookDCA(CCCode, PaidAgainstCC);
            return Ok(lstpaidagainstDCA);
        }
        [Route("GetCashBookSDCA")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCashBookSDCA(string CCCode, string DCACode, string PaidAgainstCC)
        {
            var lstpaidagainstSDCA = await BLAccounts.GetCashBookSDCA(CCCode, DCACode, PaidAgainstCC);
            return Ok(lstpaidagainstSDCA);
        }
        [Route("GetCashBookITCodes")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCashBookITCodes(string CCCode, string PaidAgainstCC)
        {
            var lstITCodes = await BLAccounts.GetCashBookITCodes (CCCode, PaidAgainstCC);
            return Ok(lstITCodes);
        }
        [Route("GetCashVocherRepostDetails")]
        [HttpPost]
        public async Task<IHttpActionResult> GetCashVocherRepostDetails(GetCashVocher getCashvocher)
        {
            var lstCashvocher= await BLCashVoucher.GetCashVocherRepostDetails(getCashvocher);
            return Ok(lstCashvocher);
        }
        [Route("GetCashVocherRepostTotal")]
        [HttpPost]
        public async Task<IHttpActionResult> GetCashVocherRepostTotal(GetCashVocher getCashvocher)
        {
            var lstCashvocher = await BLCashVoucher.GetCashVocherRepostTotal(getCashvocher);
            return Ok(lstCashvocher);
        }
        [Route("GetNatureofGroups")]
        [HttpGet]
        public async Task<IHttpActionResult> GetNatureofGroups()
        {
            var lstNatureofGroups = await BLAccounts.GetNatureofGroups();
            return Ok(lstNatureofGroups);
        }
        [Route("GetAllChildGroupDetails")]
        [HttpGet]
        public async Task<IHttpActionResult> GetAllChildGroupDetails()
        {
            var lstAllChildGroupDetails = await BLAccounts.GetAllChildGroupDetails();
            return Ok(lstAllChildGroupDetails);
        }
        [Route("SaveUpdateMasterGroup")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveUpdateMasterGroup(MasterGroup masterGroup)
        {

            if (!ModelState.IsValid)
            {
                var modelErrorList = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, modelErrorList);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness accountsBusiness = new AccountsBusiness();
                var result = accountsBusiness.SaveUpdateMasterGroup(masterGroup);
                return Ok(result);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, e.Message);
                return new BadCustomActionResult(_result);
            }
        }
        [Route("GetAllMasterGroupDetials")]
        [HttpGet]
        public async Task<IHttpActionResult> GetAllMasterGroupDetials()
        {
            var lstAllMasterGroupDetails = await BLAccounts.GetAllMasterGroupDetials();
            return Ok(lstAllMasterGroupDetails);
        }
        [Route("UpdateMasterGroup")]
        [HttpPut]
        public async Task<IHttpActionResult> UpdateMasterGroup(MasterGroup masterGroup)
        {

            if (!ModelState.IsValid)
            {
                var modelErrorList = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, modelErrorList);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness accountsBusiness = new AccountsBusiness();
                var result = accountsBusiness.UpdateMasterGroup(masterGroup);
                return Ok(result);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, e.Message);
                return new BadCustomActionResult(_result);
            }
        }
        [Route("GetGroups")]
        [HttpGet]
        public async Task<IHttpActionResult> GetGroups()
        {
            var lstGroups = await BLAccounts.GetGroups();
            return Ok(lstGroups);
        }
        [Route("SaveSubGroup")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveSubGroup(SubGroup subGroup)
        {

            if (!ModelState.IsValid)
            {
                var modelErrorList = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, modelErrorList);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness accountsBusiness = new AccountsBusiness();
                var result = accountsBusiness.SaveSubGroup(subGroup);
                return Ok(result);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, e.Message);
                return new BadCustomActionResult(_result);
            }
        }
        [Route("UpdateSubGroup")]
        [HttpPut]
        public async Task<IHttpActionResult> UpdateSubGroup(SubGroup subGroup)
        {

            if (!ModelState.IsValid)
            {
                var modelErrorList = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, modelErrorList);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness accountsBusiness = new AccountsBusiness();
                var result = accountsBusiness.UpdateSubGroup(subGroup);
                return Ok(result);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, e.Message);
                return new BadCustomActionResult(_result);
            }
        }
        [Route("GetAllSubGroupDetials")]
        [HttpGet]
        public async Task<IHttpActionResult> GetAllSubGroupDetials()
        {
            var lstAllSubGroupDetails = await BLAccounts.GetAllSubGroupDetials();
            return Ok(lstAllSubGroupDetails);
        }
        [Route("GetSubGroupsForChildGroup")]
        [HttpGet]
        public async Task<IHttpActionResult> GetSubGroupsForChildGroup()
        {
            var lstSubGroupsForChildGroup = await BLAccounts.GetSubGroupsForChildGroup();
            return Ok(lstSubGroupsForChildGroup);
        }
        [Route("BindSubGroupsForChildGroup")]
        [HttpGet]
        public async Task<IHttpActionResult> BindSubGroupsForChildGroup()
        {
            var lstBindSubGroupsForChildGroup = await BLAccounts.BindSubGroupsForChildGroup();
            return Ok(lstBindSubGroupsForChildGroup);
        }
       
        [Route("SaveChildGroup")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveChildGroup(SubGroup subGroup)
        {

            if (!ModelState.IsValid)
            {
                var modelErrorList = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, modelErrorList);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness accountsBusiness = new AccountsBusiness();
                var result = accountsBusiness.SaveChildGroup(subGroup);
                return Ok(result);
            }
            catch (Exception e)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, e.Message);
                return new BadCustomActionResult(_result);
            }
        }
    }
}
