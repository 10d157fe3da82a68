using System;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using EltaLin.BusinessLayer;
using EltaLin.Helper;
using EltaLin.BusinessLayer.DomainEntities;
using Newtonsoft.Json.Linq;

namespace EltaLin.Controllers
{
    public partial class AccountsController : ApiController
    {
        #region Verification Processing

        #region Taxes
        [Route("ApproveTaxGST"), HttpPut]
        public async System.Threading.Tasks.Task<IHttpActionResult> ApproveTaxGST(CreateTaxes apprGst)
        {
            if (!ModelState.IsValid)
            {
                var validationErrors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, validationErrors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness objaccount = new AccountsBusiness();
                var result = objaccount.ApproveTaxGST(apprGst);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetVerificationGeneralTaxes"), HttpGet]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetVerificationGeneralTaxes(string Roleid)
        {

            try
            {
                AccountsBusiness objaccount = new AccountsBusiness();
                var result = objaccount.GetVerificationGeneralTaxes(Roleid);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetVerificationGeneralTaxesbyid"), HttpGet]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetVerificationGeneralTaxesbyid(int Taxid)
        {

            try
            {
                AccountsBusiness objaccount = new AccountsBusiness();
                var result = objaccount.GetVerificationGeneralTaxesbyid(Taxid);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("ApproveTaxGeneral"), HttpPut]
        public async System.Threading.Tasks.Task<IHttpActionResult> ApproveTaxGeneral(CreateTaxes apprGeneraltax)
        {
            if (!ModelState.IsValid)
            {
                var validationErrors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, validationErrors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness objaccount = new AccountsBusiness();
                var result = objaccount.ApproveTaxGeneral(apprGeneraltax);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }
        #endregion

        #region GROUP VERIFICATION

        [Route("GetVerificationMasterGroups"), HttpGet]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetVerificationMasterGroups(string Roleid)
        {

            try
            {
                AccountsBusiness objaccount = new AccountsBusiness();
                var result = objaccount.GetVerificationMasterGroups(Roleid);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetVerificationMasterGroupsbyid"), HttpGet]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetVerificationMasterGroupsbyid(string GroupId)
        {

            try
            {
                AccountsBusiness objaccount = new AccountsBusiness();
                var result = objaccount.GetVerificationMasterGroupsbyid(GroupId);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("ApproveMasterGroup"), HttpPut]
        public async System.Threading.Tasks.Task<IHttpActionResult> ApproveMasterGroup(MasterGroup apprMastergroup)
        {
            if (!ModelState.IsValid)
            {
                var validationErrors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, validationErrors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness objaccount = new AccountsBusiness();
                var result = objaccount.ApproveMasterGroup(apprMastergroup);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }
        #endregion

        #region SUB GROUP VERIFICATION
        [Route("GetVerificationSubGroupDetials"), HttpGet]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetVerificationSubGroupDetials(string Roleid)
        {

            try
            {
                AccountsBusiness objaccount = new AccountsBusiness();
                var result = objaccount.GetVerificationSubGroupDetials(Roleid);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetVerificationSubGroupbyId"), HttpGet]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetVerificationSubGroupbyId(int Id)
        {
            try
            {
                AccountsBusiness objaccount = new AccountsBusiness();
                var result = objaccount.GetVerificationSubGroupbyId(Id);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("ApproveSubGroup"), HttpPut]
        public async System.Threading.Tasks.Task<IHttpActionResult> ApproveSubGroup(SubGroup apprsubgroup)
        {
            if (!ModelState.IsValid)
            {
                var validationErrors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, validationErrors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness objaccount = new AccountsBusiness();
                var result = objaccount.ApproveSubGroup(apprsubgroup);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }
        #endregion

        #region CHILD GROUP
        [Route("GetVerificationChildGroups"), HttpGet]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetVerificationChildGroups(string Roleid)
        {

            try
            {
                AccountsBusiness objaccount = new AccountsBusiness();
                var result = objaccount.GetVerificationChildGroups(Roleid);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetVerificationChildGroupbyId"), HttpGet]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetVerificationChildGroupbyId(int Id)
        {
            try
            {
                AccountsBusiness objaccount = new AccountsBusiness();
                var result = objaccount.GetVerificationChildGroupbyId(Id);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }
        #endregion

        #region LEDGER
        [Route("GetVerificationLedgerDetails"), HttpGet]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetVerificationLedgerDetails(string Roleid)
        {
            if (!ModelState.IsValid)
            {
                var validationErrors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, validationErrors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness objaccount = new AccountsBusiness();

                var result = objaccount.GetVerificationLedgerDetails(Roleid);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetVerificationLedgerbyId"), HttpGet]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetVerificationLedgerbyId(int LedgerId)
        {
            if (!ModelState.IsValid)
            {
                var validationErrors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, validationErrors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness objaccount = new AccountsBusiness();

                var result = objaccount.GetVerificationLedgerbyId(LedgerId);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("ApproveLedger"), HttpPut]
        public async System.Threading.Tasks.Task<IHttpActionResult> ApproveLedger(LedgerCreation apprLedger)
        {
            if (!ModelState.IsValid)
            {
                var validationErrors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, validationErrors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness objaccount = new AccountsBusiness();
                var result = objaccount.ApproveLedger(apprLedger);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }



        #endregion
        #endregion
        [Route("GetmsicTaxDCA"), HttpGet]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetmsicTaxDCA(string CcCode,string invdate)
        {

            try
            {
                AccountsBusiness objaccount = new AccountsBusiness();
                var result = objaccount.GetmsicTaxDCA(CcCode, invdate);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetMiscTaxSDCA"), HttpGet]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetMiscTaxSDCA(string DCACode)
        {

            try
            {
                AccountsBusiness objaccount = new AccountsBusiness();
                var result = objaccount.GetMiscTaxSDCA(DCACode);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetAllMiscClients"), HttpGet]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetAllMiscClients()
        {

            try
            {
                AccountsBusiness objaccount = new AccountsBusiness();
                var result = objaccount.GetAllMiscClients();
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetMiscSubclient"), HttpGet]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetMiscSubclient(string clientid)
        {

            try
            {
                AccountsBusiness objaccount = new AccountsBusiness();
                var result = objaccount.GetMiscSubclient(clientid);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetMiscDedCC"), HttpGet]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetMiscDedCC(string Value)
        {

            try
            {
                AccountsBusiness objaccount = new AccountsBusiness();
                var result = objaccount.GetMiscDedCC(Value);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("Savemiscellaneous"), HttpPost]
        public async System.Threading.Tasks.Task<IHttpActionResult> Savemiscellaneous(Miscellaneous newmiscellaneousdetails)
        {
            if (!ModelState.IsValid)
            {
                var validationErrors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, validationErrors);
                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness objaccount = new AccountsBusiness();
                var result = objaccount.Savemisc(newmiscellaneousdetails);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }
     
    }
}
