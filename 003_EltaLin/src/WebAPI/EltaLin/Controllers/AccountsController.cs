using EltaLin.Helper;
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using EltaLin.BusinessLayer;
using EltaLin.DataLayer;
using EltaLin.BusinessLayer.DomainEntities;
using TalvaroTestApplication.Utilities;

namespace EltaLin.Controllers
{
    public partial class AccountsController : ApiController
    {
        //API for Client and New Amend PO
        [Route("AddNewPO")]
        [HttpPost]
        public async System.Threading.Tasks.Task<IHttpActionResult> AddNewPO(ClientNewAndAmendPO clientPo)
        {

            if (!ModelState.IsValid)
            {
                string errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, errors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                var accountsBusiness = new AccountsBusiness();
                var outputResult = accountsBusiness.AddNewPO(clientPo);

                return Ok(outputResult);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetPobyCC")]
        [HttpGet]               
        public async System.Threading.Tasks.Task<IHttpActionResult> GetPobyCC(string CCcode)
        {

            try
            {
                var accountsBusiness = new AccountsBusiness();
                var result = accountsBusiness.GetPobyCC(CCcode);

                return Ok(result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }

        //To Save the entered data from client
        [Route("SaveAmendPO")]
        [HttpPost]
        public async System.Threading.Tasks.Task<IHttpActionResult> SaveAmendPO(ClientNewAndAmendPO clientPo)
        {

            if (!ModelState.IsValid)
            {
                string errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                     (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, errors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                var accountsBusiness = new AccountsBusiness();
                var output = accountsBusiness.SaveAmendPO(clientPo);

                return Ok(output);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }
        // API for Add Clients

        [Route("GetCCDetailsbyCcCode")]
        [HttpGet]               
        public async System.Threading.Tasks.Task<IHttpActionResult> GetCCDetailsbyCcCode(string CcCode)
        {

            try
            {
                var accountsBusiness = new AccountsBusiness();
                var result = accountsBusiness.GetCCDetailsbyCcCode(CcCode);
                return Ok(result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }

        //Check/Not Check - Sub Client for client
        [Route("CheckSubClientbyClientCode")]
        [HttpGet]              
        public async System.Threading.Tasks.Task<IHttpActionResult> CheckSubClientbyClientCode(string ClientCode)
        {

            try
            {
                var accountsBusiness = new AccountsBusiness();
                var result = accountsBusiness.CheckSubClientbyClientCode(ClientCode);

                return Ok(result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }

        //Get All Client for leftside grid
        [Route("GetAllClientDetails")]
        [HttpGet]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetAllClientDetails()
        {

            try
            {
                var accountsBusiness = new AccountsBusiness();
                var result = accountsBusiness.GetAllClientDetails();
                return Ok(result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }

        //Get Client Details data based on Client Code - 29-07-2016
        [Route("GetClientDetailsbyCode")]
        [HttpGet]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetClientDetailsbyCode(string clientcode)
        {

            try
            {
                var accountbuss = new AccountsBusiness();
                var result = accountbuss.GetClientDetailsbyCode(clientcode);

                return Ok(result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exception.Message);
                return new BadCustomActionResult(_result);
            }

        }

        [Route("GetTaxesForClient")]
        [HttpGet]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetTaxesForClient(string clientcode)
        {

            try
            {
                var acconuCredBuss = new AccountsBusiness();
                var result = acconuCredBuss.GetTaxesForClient(clientcode);
                return Ok(result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }

        //To Delete the Added GST - 29-07-2016 - Client Message
        [Route("DeleteClientGST")]
        [HttpPost]
        public async System.Threading.Tasks.Task<IHttpActionResult> DeleteClientGST(AddClient addClient)
        {

            if (!ModelState.IsValid)
            {
                string errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, errors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                var accountsBusiness = new AccountsBusiness();
                var outputResult = accountsBusiness.DeleteClientGST(addClient);

                return Ok(outputResult);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }

        //To Fetch the data from Add Sub Client 29-08-2016
        [Route("GetSubClientbyClientCode")]
        [HttpGet]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetSubClientbyClientCode(string ClientCode)
        {

            try
            {
                var accountsBusiness = new AccountsBusiness();
                var result = accountsBusiness.GetSubClientbyClientCode(ClientCode);

                return Ok(result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }

        //To Fetch the form with Subclient data
        [Route("GetSubClientDtails")]
        [HttpGet]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetSubClientDtails(string ClientCode, string Subclient)
        {

            try
            {
                var accountsBusiness = new AccountsBusiness();
                var result = accountsBusiness.GetSubClientDtails(ClientCode, Subclient);

                return Ok(result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }

        //To Update the Data in Add Sub Cleint
        [Route("UpdateSubClientDetails")]
        [HttpPut]
        public async System.Threading.Tasks.Task<IHttpActionResult> UpdateSubClientDetails(AddSubClient addSubClient)
        {

            if (!ModelState.IsValid)
            {
                string errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, errors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                var bussClient = new AccountsBusiness();
                var output = bussClient.UpdateSubClientDetails(addSubClient);

                return Ok(output);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }

        // API for Client Invoice Creation

        //To Populate the dropdown with data
        [Route("GetCCSubTypes")]
        [HttpGet]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetCCSubTypes()
        {

            try
            {
                var bussClient = new AccountsBusiness();
                var result = bussClient.GetCCSubTypes();

                return Ok(result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }

        //To Populate dropdown with data
        [Route("GetInvoiceType")]
        [HttpGet]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetInvoiceType()
        {

            try
            {
                var accountsBusiness = new AccountsBusiness();
                var result = accountsBusiness.GetInvoiceType();

                return Ok(result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }

        //Bind CC for Invoice No
        [Route("GetCostCenterbySubType")]
        [HttpGet]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetCostCenterbySubType(string SubType)
        {

            try
            {
                var accountsBusiness = new AccountsBusiness();
                var result = accountsBusiness.GetCostCenterbySubType(SubType);

                return Ok(result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }

        //To Populate Client dropdown 
        [Route("GetClientbyCostCenter")]
        [HttpGet]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetClientbyCostCenter(string InvType, string  CcCode)
        {

            try
            {
                var accountsBusiness = new AccountsBusiness();
                var result = accountsBusiness.GetClientbyCostCenter(InvType, CcCode);

                return Ok(result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }

        //To Populate Sub Client drop down
        [Route("GetSubClientsbyClient")]
        [HttpGet]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetSubClientsbyClient(string InvType, string CcCode, string Clientcode)
        {

            try
            {
                var accountsBusiness = new AccountsBusiness();
                var result = accountsBusiness.GetSubClientsbyClient(InvType, CcCode, Clientcode);

                return Ok(result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }

        //To Bind the PO dropdown based on Subclient selection
        [Route("GetSubClientPOForInvoice")]
        [HttpGet]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetSubClientPOForInvoice(string SubClient, string CcCode, string Clientcode)
        {

            try
            {
                var accountsBusiness = new AccountsBusiness();
                var result = accountsBusiness.GetSubClientPOForInvoice(SubClient, CcCode, Clientcode);

                return Ok(result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetClientInvTaxDCA")]
        [HttpGet]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetClientInvTaxDCA(string CcCode, string TaxType, string invdate)
        {

            try
            {
                var accountsBusiness = new AccountsBusiness();
                var result = accountsBusiness.GetClientInvTaxDCA(CcCode, TaxType, invdate);

                return Ok(result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetInvoiceTaxDCACodes")]
        [HttpGet]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetInvoiceTaxDCACodes(string CCCode, string TaxType, string invdate)
        {

            try
            {
                var accountsBusiness = new AccountsBusiness();
                var result = accountsBusiness.GetInvoiceTaxDCACodes(CCCode, TaxType, invdate);

                return Ok(result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }

        // To Populate the DCA code based on DCA Code in the form of Client Sub DCA Code
        [Route("GetSubDCAbyDCA")]
        [HttpGet]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetSubDCAbyDCA(string DCACode)
        {

            try
            {
                var accountsBusiness = new AccountsBusiness();
                var result = accountsBusiness.GetSubDCAbyDCA(DCACode);

                return Ok(result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetClientInvTaxNos")]
        [HttpGet]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetClientInvTaxNos(string DCACode, string Taxtype)
        {

            try
            {
                var accountsBusiness = new AccountsBusiness();
                var result = accountsBusiness.GetClientInvTaxNos(DCACode, Taxtype);

                return Ok(result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }

        // To Save the entered details in the page
        [Route("SaveClientInvoiceCreation")]
        [HttpPost]
        public async System.Threading.Tasks.Task<IHttpActionResult> SaveClientInvoiceCreation(ClientInvoiceCreation clinetInv)
        {

            if (!ModelState.IsValid)
            {
                string errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, errors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                var accountsBusiness = new AccountsBusiness();
                var outputResult = accountsBusiness.SaveClientInvoiceCreation(clinetInv);

                return Ok(outputResult);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }

        //To Populate the Dropdown
        [Route("GetClientPaymentInvType")]
        [HttpGet]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetClientPaymentInvType()
        {

            try
            {
                var accountsBusiness = new AccountsBusiness();
                var result = accountsBusiness.GetClientPaymentInvType();

                return Ok(result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }

        // To Get the Bank Name - Client Invoice Creation
        [Route("GetBankDetails")]
        [HttpGet]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetBankDetails()
        {

            try
            {
                var accountsBusiness = new AccountsBusiness();
                var result = accountsBusiness.GetBankDetails();

                return Ok(result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }


        //To Get the PO and invoice Details
        [Route("GetClientInvPObyCC")]
        [HttpGet]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetClientInvPObyCC(string CCCode)
        {

            try
            {
                var accountsBusiness = new AccountsBusiness();
                var result = accountsBusiness.GetClientInvPObyCC(CCCode);

                return Ok(result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetClientInvNobyCCPO")]
        [HttpGet]
        public async System.Threading.Tasks.Task<IHttpActionResult> GetClientInvNobyCCPO(string CCCode, string PONo)
        {

            try
            {
                var accountsBusiness = new AccountsBusiness();
                var result = accountsBusiness.GetClientInvNobyCCPO(CCCode, PONo);

                return Ok(result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }
    }
}
