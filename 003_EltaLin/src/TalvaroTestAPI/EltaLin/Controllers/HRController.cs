using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.DomainEntities.HRDomainEntities;
using EltaLin.Helper;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Http;
using Swashbuckle.Swagger.Annotations;
using Response = EltaLin.BusinessLayer.DomainEntities.ResponseResult<string>;

namespace EltaLin.Controllers
{
     public partial class HRController : ApiController
    {
        [Route("DeleteNoticePeriod")]
        [HttpPut]
        public async Task<IHttpActionResult> DeleteNoticePeriod(HRRules objHRRules)
        {
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => $"{model.Key}: {(string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)}"));
                _result = _customResult.GetFailureResult("Input Invalid", 400, message);
                return new BadCustomActionResult(_result);
            }
            try
            {
                HRBusiness objHRBusiness = new HRBusiness();
                Response response = objHRBusiness.DeleteNoticePeriod(objHRRules);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }
        [Route("GetNoticePeriodData")]
        [HttpGet]
        public async Task<IHttpActionResult> GetNoticePeriodData()
        {
            HRBusiness objbusiness = new HRBusiness();
            HRRules objHRRules = await Task.Run(() => objbusiness.GetNoticePeriodData());
            return Ok(objHRRules);
        }

        [Route("GetCostCenterStatesForMinWage")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCostCenterStatesForMinWage(string Skilltype)
        {
            HRBusiness objbusiness = new HRBusiness();
            SalaryMinWages objSalaryMinWages = await Task.Run(() => objbusiness.GetCostCenterStatesForMinWage(Skilltype));
            return Ok(objSalaryMinWages);
        }
        #region Salary
        [Route("SaveHRSalaryRules")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveHRSalaryRules(SalaryMinWages objHRRules)
        {
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => $"{model.Key}: {(string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)}"));
                _result = _customResult.GetFailureResult("Input Invalid", 400, message);
                return new BadCustomActionResult(_result);
            }
            try
            {
                HRBusiness objHRBusiness = new HRBusiness();
                Response response = objHRBusiness.SaveHRSalaryRules(objHRRules);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetAllStaffSalryHeads")]
        [HttpGet]
        public async Task<IHttpActionResult> GetAllStaffSalryHeads()
        {
            HRBusiness objbusiness = new HRBusiness();
            HRRules objHRRules = await Task.Run(() => objbusiness.GetNoticePeriodData());
            return Ok(objHRRules);
        }

        [Route("GetAllMinWageRule")]
        [HttpGet]
        public async Task<IHttpActionResult> GetAllMinWageRule()
        {

            HRBusiness objbusiness = new HRBusiness();
            SalaryMinWages objSalaryMinWages = await Task.Run(() => objbusiness.GetAllMinWageRule());
            return Ok(objSalaryMinWages);
        }

        [Route("DeleteHRSalaryHeadMinWage")]
        [HttpPut]
        public async Task<IHttpActionResult> DeleteHRSalaryHeadMinWage(SalaryMinWages objHRRules)
        {
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => $"{model.Key}: {(string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)}"));
                _result = _customResult.GetFailureResult("Input Invalid", 400, message);
                return new BadCustomActionResult(_result);
            }
            try
            {
                HRBusiness objHRBusiness = new HRBusiness();
                Response response = objHRBusiness.DeleteHRSalaryHeadMinWage(objHRRules);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        #endregion
        #region Graduity
        [Route("GetEmpCategoriesForSalaryHeadRule")]
        [HttpGet]
        public async Task<IHttpActionResult> GetEmpCategoriesForSalaryHeadRule()
        {
            HRBusiness objbusiness = new HRBusiness();
            SalaryMinWages objSalaryMinWages = await Task.Run(() => objbusiness.GetEmployeeCatgDropdownvalues());
            return Ok(objSalaryMinWages);
        }

        [Route("SaveHRGratuityRule")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveHRGratuityRule(GratuityEligibility objHRRules)
        {
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => $"{model.Key}: {(string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)}"));
                _result = _customResult.GetFailureResult("Input Invalid", 400, message);
                return new BadCustomActionResult(_result);
            }
            try
            {
                HRBusiness objHRBusiness = new HRBusiness();
                Response response = objHRBusiness.SaveHRGratuityRule(objHRRules);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetGratuityeRuleData")]
        [HttpGet]
        public async Task<IHttpActionResult> GetGratuityeRuleData()
        {
            HRBusiness objbusiness = new HRBusiness();
            GratuityEligibility objGratuityEligibility = await Task.Run(() => objbusiness.GetGratuityeRuleData());
            return Ok(objGratuityEligibility);
        }


        #endregion

        #region Tax


        [Route("GetEmpCategoriesForTaxRule")]
        [HttpGet]
        public async Task<IHttpActionResult> GetEmpCategoriesForTaxRule()
        {

            HRBusiness objbusiness = new HRBusiness();
            ProfessionalTaxRules objProfessionalTaxRules = await Task.Run(() => objbusiness.GetEmpCategoriesForTaxRule());
            return Ok(objProfessionalTaxRules);
        }

        [Route("SaveHRTaxRule")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveHRTaxRule(ProfessionalTaxRules objHRRules)
        {
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => $"{model.Key}: {(string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)}"));
                _result = _customResult.GetFailureResult("Input Invalid", 400, message);
                return new BadCustomActionResult(_result);
            }
            try
            {
                HRBusiness objHRBusiness = new HRBusiness();
                Response response = objHRBusiness.SaveHRTaxRule(objHRRules);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("DeleteProfessionalTax")]
        [HttpPut]
        public async Task<IHttpActionResult> DeleteProfessionalTax(ProfessionalTaxRules objHRRules)
        {
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => $"{model.Key}: {(string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)}"));
                _result = _customResult.GetFailureResult("Input Invalid", 400, message);
                return new BadCustomActionResult(_result);
            }
            try
            {
                HRBusiness objHRBusiness = new HRBusiness();
                Response response = objHRBusiness.DeleteProfessionalTax(objHRRules);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetProfessionalTaxData")]
        [HttpGet]
        public async Task<IHttpActionResult> GetProfessionalTaxData()
        {

            HRBusiness objbusiness = new HRBusiness();
            ProfessionalTaxRules objProfessionalTaxRules = await Task.Run(() => objbusiness.GetProfessionalTaxData());
            return Ok(objProfessionalTaxRules);
        }


        #endregion

        #region other Leaves
        [Route("GetEmpCategoriesForOtherLeaves")]
        [HttpGet]
        public async Task<IHttpActionResult> GetEmpCategoriesForOtherLeaves(int Leavetypeid)
        {
            HRBusiness objbusiness = new HRBusiness();
            OtherLeaves objOtherLeaves = await Task.Run(() => objbusiness.GetEmpCategoriesForOtherLeaves(Leavetypeid));
            return Ok(objOtherLeaves);
        }
        #endregion

        #region PFESI

        [Route("SaveHRPFESIRule")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveHRPFESIRule(PFESIRules objHRRules)
        {
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => $"{model.Key}: {(string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)}"));
                _result = _customResult.GetFailureResult("Input Invalid", 400, message);
                return new BadCustomActionResult(_result);
            }
            try
            {
                HRBusiness objHRBusiness = new HRBusiness();
                Response response = objHRBusiness.SaveHRPFESIRule(objHRRules);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetPFESIRuleData")]
        [HttpGet]
        public async Task<IHttpActionResult> GetPFESIRuleData()
        {

            HRBusiness objbusiness = new HRBusiness();
            PFESIRules objPFESIRules = await Task.Run(() => objbusiness.GetPFESIRuleData());
            return Ok(objPFESIRules);
        }
        #endregion

        #region Re-joining
        [Route("GetOldEmpForRejoin")]
        [HttpGet]
        public async Task<IHttpActionResult> GetOldEmpForRejoin(string Category, string Prefix)
        {
            HRBusiness objbusiness = new HRBusiness();
            ReJoinEmployees objReJoinEmployees = await Task.Run(() => objbusiness.GetOldEmpForRejoin(Category, Prefix));
            return Ok(objReJoinEmployees);
        }
        #endregion
        #region Employee Profile
        [Route("GetEmpDegrees")]
        [HttpGet]
        public async Task<IHttpActionResult> GetEmpDegrees()
        {
            HRBusiness objbusiness = new HRBusiness();
            EmpDegrees objEmpDegrees = await Task.Run(() => objbusiness.GetEmpDegrees());
            return Ok(objEmpDegrees);
        }
     
        [Route("GetEmpDocuments")]
        [HttpGet]
        public async Task<IHttpActionResult> GetEmpDocuments()
        {
            HRBusiness objbusiness = new HRBusiness();
            EmpDocuments objEmpDocuments = await Task.Run(() => objbusiness.GetEmpDocuments());
            return Ok(objEmpDocuments);
        }


        [Route("GetEmpReportToCategories")]
        [HttpGet]
        public async Task<IHttpActionResult> GetEmpReportToCategories(int Categoryid)
        {
            HRBusiness objbusiness = new HRBusiness();
            EmpReportToCategories objEmpReportToCategories = await Task.Run(() => objbusiness.GetEmpReportToCategories(Categoryid));
            return Ok(objEmpReportToCategories);
        }
        #endregion
    }
}
