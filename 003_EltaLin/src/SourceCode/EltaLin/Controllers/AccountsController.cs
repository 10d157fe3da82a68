using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.Helper;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Http;

namespace EltaLin.Controllers
{
    public partial class AccountsController : ApiController
    {
        [Route("SaveDCAAssignedBudget")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveDCAAssignedBudget(DCABudgetDetails assingDCABudget)
        {
            if (!ModelState.IsValid)
            {
                string errorMessages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, errorMessages);

                return new BadCustomActionResult(_result);
            }

            try
            {
                var Controller = new BusinessLayer.AccountsBusiness();

                var result = Controller.SaveDCAAssignedBudget(assingDCABudget);

                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);

                return new BadCustomActionResult(_result);
            }
        }

        [Route("UpdateDCAAssignedBudget")]
        [HttpPut]
        public async Task<IHttpActionResult> UpdateDCAAssignedBudget(UpdateDCABudget updateDcaBudget)
        {
            if (!ModelState.IsValid)
            {
                string errorMessages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, errorMessages);

                return new BadCustomActionResult(_result);
            }

            try
            {
                var Controller = new BusinessLayer.AccountsBusiness();

                var result = Controller.UpdateDCAAssignedBudget(updateDcaBudget);

                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);

                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetBudgetCostCenters")]
        [HttpGet]
        public async Task<IHttpActionResult> GetBudgetCostCenters()
        {
            var Controller = new BusinessLayer.AccountsBusiness();

            var result = Controller.GetBudgetCostCenters();

            return Ok(result);
        }

        [Route("GetDCABudgetDetails")]
        [HttpGet]
        public async Task<IHttpActionResult> GetDCABudgetDetails(string CCCode, string Subtype, string Year, int CCTypeId)
        {
            var Controller = new BusinessLayer.AccountsBusiness();

            var result = Controller.GetDCABudgetDetails(CCCode, Subtype, Year, CCTypeId);

            return Ok(result);
        }

        [Route("SaveCCAmendBudget")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveCCAmendBudget(AmendCCBudget amendCCBudget)
        {
            if (!ModelState.IsValid)
            {
                string errorMessages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, errorMessages);

                return new BadCustomActionResult(_result);
            }

            try
            {
                var Controller = new BusinessLayer.AccountsBusiness();

                var result = Controller.SaveCCAmendBudget(amendCCBudget);

                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);

                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetBudgetAssignedCC")]
        [HttpGet]
        public async Task<IHttpActionResult> GetBudgetAssignedCC()
        {
            var Controller = new BusinessLayer.AccountsBusiness();

            var result = Controller.GetBudgetAssignedCC();

            return Ok(result);
        }

        [Route("GetBudgetAssignedCCByID")]
        [HttpGet]
        public async Task<IHttpActionResult> GetBudgetAssignedCCByID(string CCCode, string Year)
        {
            var Controller = new BusinessLayer.AccountsBusiness();

            var result = Controller.GetBudgetAssignedCC(CCCode, Year);

            return Ok(result);
        }

        [Route("AmendDCABudgetTemp")]
        [HttpPost]
        public async Task<IHttpActionResult> AmendDCABudgetTemp(AmendDCABudget amendDcaBudget)
        {
            if (!ModelState.IsValid)
            {
                string errorMessages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, errorMessages);

                return new BadCustomActionResult(_result);
            }

            try
            {
                var Controller = new BusinessLayer.AccountsBusiness();

                var result = Controller.AmendDCABudgetTemp(amendDcaBudget);

                return Ok(result);

            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);

                return new BadCustomActionResult(_result);
            }
        }

        [Route("SaveSingleDCAAmendBudget")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveSingleDCAAmendBudget(AmendDCABudget amendDcaBudget)
        {
            if (!ModelState.IsValid)
            {
                string errorMessages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, errorMessages);

                return new BadCustomActionResult(_result);
            }

            try
            {
                var Controller = new BusinessLayer.AccountsBusiness();

                var result = Controller.SaveSingleDCAAmendBudget(amendDcaBudget);

                return Ok(result);

            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);

                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetAmendedDCA")]
        [HttpGet]
        public async Task<IHttpActionResult> GetAmendedDCA(string CCCode)
        {
            var Controller = new BusinessLayer.AccountsBusiness();

            var result = Controller.GetAmendedDCA(CCCode);

            return Ok(result);
        }

        [Route("DeleteDCAAmendBudget")]
        [HttpPost]
        public async Task<IHttpActionResult> DeleteDCAAmendBudget(AmendDCABudget amendDcaBudget)
        {
            if (!ModelState.IsValid)
            {
                string errorMessages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, errorMessages);

                return new BadCustomActionResult(_result);
            }

            try
            {
                var Controller = new BusinessLayer.AccountsBusiness();

                var result = Controller.DeleteDCAAmendBudget(amendDcaBudget);

                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);

                return new BadCustomActionResult(_result);
            }
        }

        [Route("MultipleDCAAmend")]
        [HttpPost]
        public async Task<IHttpActionResult> MultipleDCAAmend(AmendDCABudget amendDcaBudget)
        {
            if (!ModelState.IsValid)
            {
                string errorMessages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, errorMessages);

                return new BadCustomActionResult(_result);
            }

            try
            {
                var Controller = new BusinessLayer.AccountsBusiness();

                var result = Controller.MultipleDCAAmend(amendDcaBudget);

                return Ok(result);

            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);

                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetUnAmendedDCAByCCID")]
        [HttpGet]
        public async Task<IHttpActionResult> GetUnAmendedDCAByCCID(string CCCode, string CCtype, string SubType, string FnYear)
        {
            var Controller = new BusinessLayer.AccountsBusiness();

            var result = Controller.GetUnAmendedDCAByCCID(CCCode, CCtype, SubType, FnYear);

            return Ok(result);
        }

        [Route("AssignDCABudgetFromAmendment")]
        [HttpPost]
        public async Task<IHttpActionResult> AssignDCABudgetFromAmendment(AssignDCABudget assingDCABudget)
        {
            if (!ModelState.IsValid)
            {
                string errorMessages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, errorMessages);

                return new BadCustomActionResult(_result);
            }

            try
            {
                var Controller = new BusinessLayer.AccountsBusiness();

                var result = Controller.AssignDCABudgetFromAmendment(assingDCABudget);

                return Ok(result);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);

                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetBudgetAssignedCCByCCType")]
        [HttpGet]
        public async Task<IHttpActionResult> GetBudgetAssignedCCByCCType(int CCtypeId, string SubType, string FnYear)
        {
            var Controller = new BusinessLayer.AccountsBusiness();

            var result = Controller.GetBudgetAssignedCCByCCType(CCtypeId, SubType, FnYear);

            return Ok(result);
        }

        [Route("GetAllCostCenters")]
        [HttpGet]
        public async Task<IHttpActionResult> GetAllCostCenters()
        {
            var Controller = new BusinessLayer.AccountsBusiness();

            var result = Controller.GetAllCostCenters();

            return Ok(result);
        }

        [Route("GetAllCostCentersclient")]
        [HttpGet]
        public async Task<IHttpActionResult> GetAllCostCentersclient()
        {
            var Controller = new BusinessLayer.AccountsBusiness();

            var result = Controller.GetAllCostCentersclient();

            return Ok(result);
        }

        [Route("GetAmendCostCenters")]
        [HttpGet]
        public async Task<IHttpActionResult> GetAmendCostCenters()
        {
            var Controller = new BusinessLayer.AccountsBusiness();

            var result = Controller.GetAmendCostCenters();

            return Ok(result);
        }

        [Route("GetAllClients")]
        [HttpGet]
        public async Task<IHttpActionResult> GetAllClients()
        {
            var Controller = new BusinessLayer.AccountsBusiness();

            var result = Controller.GetAllClients();

            return Ok(result);
        }

        [Route("GetSubClientsbyClientID")]
        [HttpGet]
        public async Task<IHttpActionResult> GetSubClientsbyClientID(string clientcode)
        {
            var Controller = new BusinessLayer.AccountsBusiness();

            var result = Controller.GetSubClientsbyClientID(clientcode);

            return Ok(result);
        }
    }
}
