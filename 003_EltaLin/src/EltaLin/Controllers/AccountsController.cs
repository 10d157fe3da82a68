using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.Interfaces;
using EltaLin.Helper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using System.Web.Http;


namespace EltaLin.Controllers
{
    [RoutePrefix("api/Accounts")]
    public partial class AccountsController : ApiController
    {
        private readonly CustomResult _customResult;
        private ResultEntity _result;
        private INLogHelper _logHelper;
        IAccountBusinessInterface _accountsBusiness;

        public AccountsController()
        {
            _customResult = new CustomResult();
            _logHelper = new NLogHelper();
            _accountsBusiness = new AccountsBusiness();
        }

        [Route("GetCostCenterDetails")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCostCenterDetails()
        {
            AccountsBusiness accountsBusiness = new AccountsBusiness();
            CostCenterResponseResult result = new CostCenterResponseResult();

            try
            {
                result = accountsBusiness.GetCostCenterDetails();
                return Ok(result);
            }
            catch (Exception exp)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exp.Message);
                return new BadCustomActionResult(_result);
            }
        }


        [Route("CheckCCCodeExist")]
        [HttpGet]
        public async Task<IHttpActionResult> CheckCCCodeExist(string CCCode)
        {
            AccountsBusiness accountsBusiness = new AccountsBusiness();
            ResponseResult<CCCodeList> result = new ResponseResult<CCCodeList>();

            try
            {
                result = accountsBusiness.CheckCCCodeExist(CCCode);
                return Ok(result);
            }
            catch (Exception exp)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exp.Message);
                return new BadCustomActionResult(_result);
            }
        }


        [Route("SaveNewCostCenter")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveNewCostCenter(AddCostCenter newCostCenter)
        {
            if (!ModelState.IsValid)
            {
                var allErrors = (string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                        (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? (error.Exception.Message) : error.ErrorMessage))));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, allErrors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                AccountsBusiness accountsBusiness = new AccountsBusiness();
                ResponseResult<string> result = accountsBusiness.SaveNewCostCenter(newCostCenter);
                return Ok(result);
            }
            catch (Exception exp)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exp.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("SaveNewBankDetails")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveNewBankDetails(AddBankDetails newBankDetails)
        {
            if (!ModelState.IsValid)
            {
                var allErrors = (string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                        (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? (error.Exception.Message) : error.ErrorMessage))));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, allErrors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                AccountsBusiness accountsBusiness = new AccountsBusiness();
                ResponseResult<string> result = accountsBusiness.SaveNewBankDetails(newBankDetails);
                return Ok(result);
            }
            catch (Exception exp)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exp.Message);
                return new BadCustomActionResult(_result);
            }
        }

      

        [Route("GetAllBankDetails")]
        [HttpGet]
        public async Task<IHttpActionResult> GetAllBankDetails()
        {
            AccountsBusiness accountsBusiness = new AccountsBusiness();
            BankDetailsResponseResult result = new BankDetailsResponseResult();

            try
            {
                result = accountsBusiness.GetAllBankDetails();
                return Ok(result);
            }
            catch (Exception exp)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exp.Message);
                return new BadCustomActionResult(_result);
            }
        }


        [Route("UpdateBankDetails")]
        [HttpPut]
        public async Task<IHttpActionResult> UpdateBankDetails(AddBankDetails newBankDetails)
        {
            if (!ModelState.IsValid)
            {
                var allErrors = (string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                        (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? (error.Exception.Message) : error.ErrorMessage))));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, allErrors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                AccountsBusiness accountsBusiness = new AccountsBusiness();
                ResponseResult<string> result = accountsBusiness.UpdateBankDetails(newBankDetails);
                return Ok(result);
            }
            catch (Exception exp)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exp.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("SaveNewClient")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveNewClient(AddClient addClient)
        {
            if (!ModelState.IsValid)
            {
                var allErrors = (string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                        (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? (error.Exception.Message) : error.ErrorMessage))));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, allErrors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                AccountsBusiness accountsBusiness = new AccountsBusiness();
                ResponseResult<string> result = accountsBusiness.SaveNewClient(addClient);
                return Ok(result);
            }
            catch (Exception exp)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exp.Message);
                return new BadCustomActionResult(_result);
            }
        }

      

        [Route("UpdateClient")]
        [HttpPut]
        public async Task<IHttpActionResult> UpdateClient(AddClient addClient)
        {

            if (!ModelState.IsValid)
            {
                var allErrors = (string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                        (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? (error.Exception.Message) : error.ErrorMessage))));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, allErrors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                AccountsBusiness accountsBusiness = new AccountsBusiness();
                ResponseResult<string> result = accountsBusiness.UpdateClient(addClient);
                return Ok(result);
            }
            catch (Exception exp)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exp.Message);
                return new BadCustomActionResult(_result);
            }

        }

        [Route("SaveNewSubClient")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveNewSubClient(AddSubClient addSubClient)
        {
            if (!ModelState.IsValid)
            {
                var allErrors = (string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                        (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? (error.Exception.Message) : error.ErrorMessage))));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, allErrors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                AccountsBusiness accountsBusiness = new AccountsBusiness();
                ResponseResult<string> result = accountsBusiness.SaveNewSubClient(addSubClient);
                return Ok(result);
            }
            catch (Exception exp)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exp.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetStatesList")]
        [HttpGet]
        public async Task<IHttpActionResult> GetStatesList()
        {
            AccountsBusiness accountsBusiness = new AccountsBusiness();
            GetStatesResponseResult result = new GetStatesResponseResult();

            try
            {
                result = accountsBusiness.GetStatesList();
                return Ok(result);
            }
            catch (Exception exp)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exp.Message);
                return new BadCustomActionResult(_result);
            }
        }


        [Route("GetCostCenterTypes")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCostCenterTypes()
        {
            AccountsBusiness accountsBusiness = new AccountsBusiness();
            ResponseResult<GetCostCenterTypes> result = new ResponseResult<GetCostCenterTypes>();

            try
            {
                result = accountsBusiness.GetCostCenterTypes();
                return Ok(result);
            }
            catch (Exception exp)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exp.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetCostCenters")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCostCenters()
        {
            AccountsBusiness accountsBusiness = new AccountsBusiness();
            ResponseResult<List<GetCostCenters>> result = new ResponseResult<List<GetCostCenters>>();

            try
            {
                result = accountsBusiness.GetCostCenters();
                return Ok(result);
            }
            catch (Exception exp)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exp.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetCostCenterTypesnew")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCostCenterTypesnew()
        {
            AccountsBusiness accountsBusiness = new AccountsBusiness();
            ResponseResult<GetNewCCTypeResult> result = new ResponseResult<GetNewCCTypeResult>();

            try
            {
                result = accountsBusiness.GetCostCenterTypesnew();
                return Ok(result);
            }
            catch (Exception exp)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exp.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetCostCenterTypesgeneral")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCostCenterTypesgeneral()
        {
            AccountsBusiness accountsBusiness = new AccountsBusiness();
            ResponseResult<GetNewCCTypeResult> result = new ResponseResult<GetNewCCTypeResult>();

            try
            {
                result = accountsBusiness.GetCostCenterTypesgeneral();
                return Ok(result);
            }
            catch (Exception exp)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exp.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetCostCenterSubTypes")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCostCenterSubTypes()
        {
            AccountsBusiness accountsBusiness = new AccountsBusiness();
            ResponseResult<string> result = new ResponseResult<string>();

            try
            {
                result = accountsBusiness.GetCostCenterSubTypes();
                return Ok(result);
            }
            catch (Exception exp)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exp.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetCCFinancialYear")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCCFinancialYear()
        {
            AccountsBusiness accountsBusiness = new AccountsBusiness();
            CCFYResponseResult result = new CCFYResponseResult();

            try
            {
                result = accountsBusiness.GetCCFinancialYear();
                return Ok(result);
            }
            catch (Exception exp)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exp.Message);
                return new BadCustomActionResult(_result);
            }
        }

        

        [Route("GetCostCenters")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCostCenters(string CCTypeID, string SubType)
        {
            AccountsBusiness accountsBusiness = new AccountsBusiness();
            ResponseResult<List<GetCostCenters>> result = new ResponseResult<List<GetCostCenters>>();

            try
            {
                result = accountsBusiness.GetCostCenters(CCTypeID, SubType);
                return Ok(result);
            }
            catch (Exception exp)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exp.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("SaveCCAssignedBudget")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveCCAssignedBudget(AssignCCBudget assingCCandDCABudget)
        {
            if (!ModelState.IsValid)
            {
                var allErrors = (string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                        (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? (error.Exception.Message) : error.ErrorMessage))));
                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest, allErrors);
                return new BadCustomActionResult(_result);
            }

            try
            {
                AccountsBusiness accountsBusiness = new AccountsBusiness();
                ResponseResult<string> result = accountsBusiness.SaveCCAssignedBudget(assingCCandDCABudget);
                return Ok(result);
            }
            catch (Exception exp)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exp.Message);
                return new BadCustomActionResult(_result);
            }
        }


        [Route("GetCCDetails")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCCDetails(string Roleid, string FnYear, string CCSubType, string CCType)
        {
            AccountsBusiness accountsBusiness = new AccountsBusiness();
            CCResponseResult result = new CCResponseResult();

            try
            {
                result = accountsBusiness.GetCCDetails(Roleid, FnYear, CCSubType, CCType);
                return Ok(result);
            }
            catch (Exception exp)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exp.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetCCDetailsbyID")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCCDetailsbyID(string CCid)
        {
            AccountsBusiness accountsBusiness = new AccountsBusiness();
            CCResponseResult result = new CCResponseResult();

            try
            {
                result = accountsBusiness.GetCCDetailsbyID(CCid);
                return Ok(result);
            }
            catch (Exception exp)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exp.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetBudgetDCADetails")]
        [HttpGet]
        public async Task<IHttpActionResult> GetBudgetDCADetails(int CcTypeID)
        {
            AccountsBusiness accountsBusiness = new AccountsBusiness();
            CCResponseResult result = new CCResponseResult();

            try
            {
                result = accountsBusiness.GetBudgetDCADetails(CcTypeID);
                return Ok(result);
            }
            catch (Exception exp)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest, exp.Message);
                return new BadCustomActionResult(_result);
            }
        }

    }
}
