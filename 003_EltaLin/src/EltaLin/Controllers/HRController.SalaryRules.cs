/*
 * Exposes HR rule maintenance through Web API routes: deleting notice periods, saving and deleting
 * salary-head minimum wages, saving gratuity eligibility, saving and deleting professional tax,
 * and saving PF/ESI rules. Every action takes the same path. It rejects an invalid bound model
 * with a 400 result that lists each field error. Otherwise it builds a fresh HRBusiness, passes it
 * the request object unchanged and returns the string response it gets back. Any exception thrown
 * by that call is turned into a 400 that carries the exception message. Each failure is first
 * written to the shared _result field and then returned, so _result holds the last failure built
 * on this controller instance.
 */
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
        /// <summary>
        /// Deletion uses PUT rather than DELETE, so clients send the HRRules object as a request
        /// body with that verb.
        /// </summary>
        [Route("DeleteNoticePeriod")]
        [HttpPut]
        public async Task<IHttpActionResult> DeleteNoticePeriod(HRRules objHRRules)
        {
            // Validation happens before any business object is created, so a bad body never
            // reaches HRBusiness.
            if (!ModelState.IsValid)
            {
                // Joins every error from every ModelState entry into one comma-separated string of
                // "key: text" pairs, such as "Id: required, Name: too long". When an error's
                // message is blank or whitespace, the text of its Exception is used instead.
                var message = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => $"{model.Key}: {(string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)}"));
                // Both this path and the catch path report status 400, so callers can tell them
                // apart only by the "Input Invalid" or "API Execution Failed" text.
                _result = _customResult.GetFailureResult("Input Invalid", 400, message);
                return new BadCustomActionResult(_result);
            }
            try
            {
                // A new HRBusiness instance is created for each call, and this controller does not
                // keep it after the action returns.
                HRBusiness objHRBusiness = new HRBusiness();
                Response response = objHRBusiness.DeleteNoticePeriod(objHRRules);
                // Ok wraps whatever the business layer returned, so any status held inside that
                // response is still sent with HTTP 200.
                return Ok(response);
            }
            catch (Exception ex)
            {
                // Only ex.Message is put into the result, so the stack trace and any inner
                // exceptions are left out of the response.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }
        #region Salary
        /// <summary>
        /// Saves minimum-wage rules for salary heads by passing the validated SalaryMinWages body
        /// straight to the business layer.
        /// </summary>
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

        /// <summary>
        /// Uses the same SalaryMinWages shape as the save action, so HRBusiness decides which of
        /// its fields pick the entry to remove.
        /// </summary>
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

        /// <summary>
        /// Stores a gratuity eligibility rule and returns the business layer's response unchanged.
        /// </summary>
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


        #endregion

        #region Tax

        /// <summary>
        /// Saves professional tax rules, following the same validate, call and wrap sequence as the
        /// other actions.
        /// </summary>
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

        /// <summary>
        /// Like DeleteNoticePeriod, this is a PUT that carries the whole ProfessionalTaxRules body,
        /// and HRBusiness works out what to delete from it.
        /// </summary>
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


        #endregion

        #region other Leaves
        #endregion

        #region PFESI

        /// <summary>
        /// Saves PF/ESI rules. This is the last action in the class, and the regions after it hold
        /// no code.
        /// </summary>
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
        #endregion

        #region Re-joining
        #endregion
        #region Employee Profile
        #endregion
    }
}
