using EltaLin.BusinessLayer;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.Helper;
using System;
using System.Linq;
using System.Web.Http;
using System.Threading.Tasks;

namespace EltaLin.Controllers
{
    public partial class AccountsController : ApiController
    {
        [Route("GetClientInvDetailsbyId")]
        [HttpGet]
        public async Task<IHttpActionResult> GetClientInvDetailsbyId(int InvId)
        {
            try
            {
                var reports = new AccountsBusiness();
                var InvoiceReceiveablesDetails = reports.GetClientInvDetailsbyId(InvId);
                return Ok(InvoiceReceiveablesDetails);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

       
        [Route("GetClientInvTaxDetails")]
        [HttpGet]
        public async Task<IHttpActionResult> GetClientInvTaxDetails(int InvId)
        {
            try
            {
                var reports = new AccountsBusiness();
                var InvoiceReceiveablesDetails = reports.GetClientInvTaxDetails(InvId);
                return Ok(InvoiceReceiveablesDetails);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetCCForCleintInvDeduction")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCCForCleintInvDeduction(string CCCode)
        {
            try
            {
                var reports = new AccountsBusiness();
                var CCDetails = reports.GetCCForCleintInvDeduction(CCCode);
                return Ok(CCDetails);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetDCAForCleintInvDeduction")]
        [HttpGet]
        public async Task<IHttpActionResult> GetDCAForCleintInvDeduction(string CcCode)
        {
            try
            {
                var reports = new AccountsBusiness();
                var DCADetails = reports.GetDCAForCleintInvDeduction(CcCode);
                return Ok(DCADetails);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetSubDCAForCleintInvDeduction")]
        [HttpGet]
        public async Task<IHttpActionResult> GetSubDCAForCleintInvDeduction(string DCAid)
        {
            try
            {
                var reports = new AccountsBusiness();
                var subdcaDetails = reports.GetSubDCAForCleintInvDeduction(DCAid);
                return Ok(subdcaDetails);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetSubDCAForCleintInvDeductionbycode")]
        [HttpGet]
        public async Task<IHttpActionResult> GetSubDCAForCleintInvDeductionbycode(string DCACode)
        {
            try
            {
                var reports = new AccountsBusiness();
                var subdcaDetails = reports.GetSubDCAForCleintInvDeductionbycode(DCACode);
                return Ok(subdcaDetails);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("SaveClientInvoiceRecievable")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveClientInvoiceRecievable([FromBody]ClientRecievables clinetRec)
        {
            if (!ModelState.IsValid)
            {
                var messages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, messages);
                return new BadCustomActionResult(_result);
            }
            try
            {
                var reports = new AccountsBusiness();
                var result = reports.SaveClientInvoiceRecievable(clinetRec);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }

        }

        [Route("GetPaymentTypes")]
        [HttpGet]
        public async Task<IHttpActionResult> GetPaymentTypes()
        {
            try
            {
                var reports = new AccountsBusiness();
                var PaymentTypes = reports.GetPaymentTypes();
                return Ok(PaymentTypes);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetCCDetailsForGridbyId")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCCDetailsForGridbyId(int CCid)
        {
            try
            {
                var reports = new AccountsBusiness();
                var CCDetails = reports.GetCCDetailsForGridbyId(CCid);
                return Ok(CCDetails);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("UpdateCostCenter")]
        [HttpPut]
        public async Task<IHttpActionResult> UpdateCostCenter([FromBody] AddCostCenter updateCostCenter)
        {
            if (!ModelState.IsValid)
            {
                var messages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, messages);
                return new BadCustomActionResult(_result);
            }
            try
            {
                var reports = new AccountsBusiness();
                var result = reports.UpdateCostCenter(updateCostCenter);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }

        }

        [Route("UpdateCCStatus")]
        [HttpPut]
        public async Task<IHttpActionResult> UpdateCCStatus([FromBody] AddCostCenter updateCostCenter)
        {
            if (!ModelState.IsValid)
            {
                var messages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, messages);
                return new BadCustomActionResult(_result);
            }
            try
            {
                var reports = new AccountsBusiness();
                var result = reports.UpdateCCStatus(updateCostCenter);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }

        }


        [Route("GetCCExtraDetailsbyId")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCCExtraDetailsbyId(int CCid,string cctype)
        {
            try
            {
                var reports = new AccountsBusiness();
                var CCDetails = reports.GetCCExtraDetailsbyId(CCid, cctype);
                return Ok(CCDetails);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetRetentPayInvClients")]
        [HttpGet]
        public async Task<IHttpActionResult> GetRetentPayInvClients()
        {
            try
            {
                var reports = new AccountsBusiness();
                var RetClients = reports.GetRetentPayInvClients();
                return Ok(RetClients);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetRetentPayInvSubClients")]
        [HttpGet]
        public async Task<IHttpActionResult> GetRetentPayInvSubClients(string clientcode)
        {
            try
            {
                var reports = new AccountsBusiness();
                var RetClients = reports.GetRetentPayInvSubClients(clientcode);
                return Ok(RetClients);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetRetentPayInvCCbyClients")]
        [HttpGet]
        public async Task<IHttpActionResult> GetRetentPayInvCCbyClients(string ClientCode, string SClientcode)
        {
            try
            {
                var reports = new AccountsBusiness();
                var RetClients = reports.GetRetentPayInvCCbyClients(ClientCode, SClientcode);
                return Ok(RetClients);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetRetentPayInvPO")]
        [HttpGet]
        public async Task<IHttpActionResult> GetRetentPayInvPO(string ClientCode, string SClientcode,string CCCode)
        {
            try
            {
                var reports = new AccountsBusiness();
                var RetClients = reports.GetRetentPayInvPO(ClientCode, SClientcode, CCCode);
                return Ok(RetClients);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetRetentPayInvDetails")]
        [HttpGet]
        public async Task<IHttpActionResult> GetRetentPayInvDetails(string ClientCode, string SClientcode, string CCCode,string PO)
        {
            try
            {
                var reports = new AccountsBusiness();
                var RetClients = reports.GetRetentPayInvDetails(ClientCode, SClientcode, CCCode,PO);
                return Ok(RetClients);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetChequeNos")]
        [HttpGet]
        public async Task<IHttpActionResult> GetChequeNos(string bankname)
        {
            try
            {
                var reports = new AccountsBusiness();
                var ChequeNos = reports.GetChequeNos(bankname);
                return Ok(ChequeNos);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }


        [Route("SaveClientRetentionPayment")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveClientRetentionPayment([FromBody] RetentionPayment retPay)
        {
            if (!ModelState.IsValid)
            {
                var messages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, messages);
                return new BadCustomActionResult(_result);
            }
            try
            {
                var reports = new AccountsBusiness();
                var result = reports.SaveClientRetentionPayment(retPay);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }

        }

        [Route("GetHoldPayInvClients")]
        [HttpGet]
        public async Task<IHttpActionResult> GetHoldPayInvClients()
        {
            try
            {
                var reports = new AccountsBusiness();
                var RetClients = reports.GetHoldPayInvClients();
                return Ok(RetClients);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetHoldPayInvSubClients")]
        [HttpGet]
        public async Task<IHttpActionResult> GetHoldPayInvSubClients(string clientcode)
        {
            try
            {
                var reports = new AccountsBusiness();
                var RetClients = reports.GetHoldPayInvSubClients(clientcode);
                return Ok(RetClients);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetHoldPayInvCCbyClients")]
        [HttpGet]
        public async Task<IHttpActionResult> GetHoldPayInvCCbyClients(string ClientCode, string SClientcode)
        {
            try
            {
                var reports = new AccountsBusiness();
                var RetClients = reports.GetHoldPayInvCCbyClients(ClientCode, SClientcode);
                return Ok(RetClients);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetHoldPayInvPO")]
        [HttpGet]
        public async Task<IHttpActionResult> GetHoldPayInvPO(string ClientCode, string SClientcode, string CCCode)
        {
            try
            {
                var reports = new AccountsBusiness();
                var RetClients = reports.GetHoldPayInvPO(ClientCode, SClientcode, CCCode);
                return Ok(RetClients);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetHoldPayInvDetails")]
        [HttpGet]
        public async Task<IHttpActionResult> GetHoldPayInvDetails(string ClientCode, string SClientcode, string CCCode, string PO)
        {
            try
            {
                var reports = new AccountsBusiness();
                var RetClients = reports.GetHoldPayInvDetails(ClientCode, SClientcode, CCCode, PO);
                return Ok(RetClients);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }


        [Route("SaveClientHoldPayment")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveClientHoldPayment([FromBody] HoldPayment holdPay)
        {
            if (!ModelState.IsValid)
            {
                var messages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, messages);
                return new BadCustomActionResult(_result);
            }
            try
            {
                var reports = new AccountsBusiness();
                var result = reports.SaveClientHoldPayment(holdPay);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }

        }

        [Route("GetAdvPayPOClients")]
        [HttpGet]
        public async Task<IHttpActionResult> GetAdvPayPOClients()
        {
            try
            {
                var reports = new AccountsBusiness();
                var ClientDetails = reports.GetAdvPayPOClients();
                return Ok(ClientDetails);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }


        [Route("GetAdvPayPOSubClients")]
        [HttpGet]
        public async Task<IHttpActionResult> GetAdvPayPOSubClients(string ClientCode)
        {
            try
            {
                var reports = new AccountsBusiness();
                var SubClientDetails = reports.GetAdvPayPOSubClients(ClientCode);
                return Ok(SubClientDetails);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

    }
}
