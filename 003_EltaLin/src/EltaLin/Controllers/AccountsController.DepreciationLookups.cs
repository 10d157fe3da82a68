/*
 * Exposes read-only HTTP GET endpoints on the accounts controller that pass lookup and report data
 * from the business layer back to the caller. Each action forwards its query-string arguments
 * unchanged to the same-named method on _accountsBusiness and returns the ResponseResult it gets
 * through Ok. All actions share one failure path: a thrown exception becomes a failure result
 * stored in the controller's _result field. That result is logged through _logHelper under
 * _controller plus the action's name, then returned as a BadCustomActionResult. No action calls
 * another or depends on call order.
 */
using System;
using System.Collections.Generic;
using System.Transactions;
using System.Threading.Tasks;
using System.Web.Http;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web;
using EltaLin.BusinessLayer.BusinessEntities;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.Helper;
using TalvaroTestApplication.Utilities;



using EltaLin.BusinessLayer.DomainEntities.ReportsDomainEntities;

namespace EltaLin.Controllers
{
    public partial class AccountsController : ApiController
    {
        /// <summary>
        /// Returns a single AddTermLoan wrapped in a ResponseResult, not a list, for the given
        /// agency id, role id and agency code; all three values are passed on without any check
        /// here.
        /// </summary>
        [Route("GetAgencyCloseVerificationPendings")]
        [HttpGet]
        public async Task<IHttpActionResult> GetAgencyCloseVerificationPendings(int AgencyId, int Roleid, string AgencyCode)
        {
            try
            {
                // The business call runs synchronously inside the try, so any exception it throws
                // is caught below. A failure that the business layer reports inside the
                // ResponseResult, instead of throwing, still goes out through Ok.
                ResponseResult<AddTermLoan> _AddTermLoan = _accountsBusiness.GetAgencyCloseVerificationPendings(AgencyId, Roleid, AgencyCode);
                return Ok(_AddTermLoan);
            }
            catch (Exception ex)
            {
                // The fixed text, the 400 code and ex.Message go into the failure result, so the
                // exception's own message travels with what is returned.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // The log entry names the action by appending this literal to _controller; keep
                // the literal in step with the action name when renaming, or logs will point at
                // the wrong endpoint.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetAgencyCloseVerificationPendings");
                // Returning this result means the catch never rethrows, so the framework's own
                // exception handling is not reached for failures raised in the try.
                return new BadCustomActionResult(_result);

            }
        }

        /// <summary>
        /// Returns a list of AddTermLoan for a role id and a Type string. The Route text is matched
        /// literally, so renaming the method alone does not change its URL; only changing the Route
        /// string does.
        /// </summary>
        [Route("GetCloseTLAgemcyDetailsbyRoleid")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCloseTLAgemcyDetailsbyRoleid(int Roleid, string Type)
        {
            try
            {
                ResponseResult<List<AddTermLoan>> _AddTermLoan = _accountsBusiness.GetCloseTLAgemcyDetailsbyRoleid(Roleid, Type);
                return Ok(_AddTermLoan);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetCloseTLAgemcyDetailsbyRoleid");
                return new BadCustomActionResult(_result);

            }
        }


        /// <summary>
        /// Takes no arguments and returns whatever Departments list the business layer supplies,
        /// with no filtering or paging at this layer.
        /// </summary>
        [Route("GetAllDeparments")]
        [HttpGet]
        public async Task<IHttpActionResult> GetAllDeparments()
        {
            try
            {
                ResponseResult<List<Departments>> depts = _accountsBusiness.GetAllDeparments();
                return Ok(depts);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetAllDeparments");
                return new BadCustomActionResult(_result);
            }

        }


        /// <summary>
        /// Parameterless lookup for Designations. Its failure handling is the same as every other
        /// action here, including the log tag built from the action name.
        /// </summary>
        [Route("GetAllDesignations")]
        [HttpGet]
        public async Task<IHttpActionResult> GetAllDesignations()
        {
            try
            {
                ResponseResult<List<Designations>> desi = _accountsBusiness.GetAllDesignations();
                return Ok(desi);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetAllDesignations");
                return new BadCustomActionResult(_result);

            }

        }

        /// <summary>
        /// Looks up a single NewUsers record by UserName. A null or empty name is handed on
        /// unchanged, so the business layer alone decides what comes back.
        /// </summary>
        [Route("GetEmployeeDetailsbyUser")]
        [HttpGet]
        public async Task<IHttpActionResult> GetEmployeeDetailsbyUser(string UserName)
        {
            try
            {
                ResponseResult<NewUsers> _NewUsers = _accountsBusiness.GetEmployeeDetailsbyUser(UserName);
                return Ok(_NewUsers);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetEmployeeDetailsbyUser");
                return new BadCustomActionResult(_result);

            }
        }

        /// <summary>
        /// Also returns one NewUsers record, but both Username and Logintype go to the business
        /// layer together, and neither is checked here.
        /// </summary>
        [Route("GetUserbyUsername")]
        [HttpGet]
        public async Task<IHttpActionResult> GetUserbyUsername(string Username, string Logintype)
        {
            try
            {
                ResponseResult<NewUsers> _NewUsers = _accountsBusiness.GetUserbyUsername(Username, Logintype);
                return Ok(_NewUsers);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetUserbyUsername");
                return new BadCustomActionResult(_result);

            }
        }

        /// <summary>
        /// Returns the StoreTypes list; no query parameters are read.
        /// </summary>
        [Route("GetCCStoreTypes")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCCStoreTypes()
        {
            try
            {
                ResponseResult<List<StoreTypes>> _StoreTypes = _accountsBusiness.GetCCStoreTypes();
                return Ok(_StoreTypes);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetCCStoreTypes");
                return new BadCustomActionResult(_result);

            }
        }

        /// <summary>
        /// Roleid arrives here as a string, unlike the int Roleid of the agency actions, and is
        /// passed on without conversion, so a non-numeric value is not rejected at this layer.
        /// </summary>
        [Route("GetCostCenterBudgetReportTypes")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCostCenterBudgetReportTypes(string Roleid)
        {
            try
            {
                ResponseResult<List<CCTypes>> _CCTypes = _accountsBusiness.GetCostCenterBudgetReportTypes(Roleid);
                return Ok(_CCTypes);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetCostCenterBudgetReportTypes");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Returns CostCenter entries for the given Type. It shares its result type with
        /// GetCCForODAccrued below, which differs in the business method it calls and in naming its
        /// parameter Otype.
        /// </summary>
        [Route("GetCCForOD")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCCForOD(string Type)
        {
            try
            {
                ResponseResult<List<CostCenter>> _CostCenter = _accountsBusiness.GetCCForOD(Type);
                return Ok(_CostCenter);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetCCForOD");
                return new BadCustomActionResult(_result);
            }

        }

        /// <summary>
        /// Web API binds simple parameters from the query string by name, so callers of this action
        /// must send the key Otype, not Type.
        /// </summary>
        [Route("GetCCForODAccrued")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCCForODAccrued(string Otype)
        {
            try
            {
                ResponseResult<List<CostCenter>> _CostCenter = _accountsBusiness.GetCCForODAccrued(Otype);
                return Ok(_CostCenter);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetCCForODAccrued");
                return new BadCustomActionResult(_result);
            }

        }

        /// <summary>
        /// Returns CCOverheadDepreciation rows for the given Type string, passed through as
        /// received.
        /// </summary>
        [Route("GetCCAccurateDetails")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCCAccurateDetails(string Type)
        {
            try
            {
                ResponseResult<List<CCOverheadDepreciation>> _CCOverheadDepreciation = _accountsBusiness.GetCCAccurateDetails(Type);
                return Ok(_CCOverheadDepreciation);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetCCAccurateDetails");
                return new BadCustomActionResult(_result);
            }
        }


        /// <summary>
        /// FYear, PrevYear and Type are all strings and are forwarded in that order. No parsing,
        /// and no check that PrevYear comes before FYear, happens here.
        /// </summary>
        [Route("GetCDConfigview")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCDConfigview(string FYear, string PrevYear, string Type)
        {
            try
            {
                ResponseResult<List<CompanyDepreciationConfigure>> _CompanyDepreciationConfigure = _accountsBusiness.GetCDConfigview(FYear, PrevYear, Type);
                return Ok(_CompanyDepreciationConfigure);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetCDConfigview");
                return new BadCustomActionResult(_result);
            }

        }

        /// <summary>
        /// Takes only FYear and returns the ITDepreciationReport rows the business layer builds for
        /// it.
        /// </summary>
        [Route("GetITDepreciationReportGrid")]
        [HttpGet]
        public async Task<IHttpActionResult> GetITDepreciationReportGrid(string FYear)
        {
            try
            {
                ResponseResult<List<ITDepreciationReport>> _ITDepreciationReport = _accountsBusiness.GetITDepreciationReportGrid(FYear);
                return Ok(_ITDepreciationReport);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetITDepreciationReportGrid");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Parameterless; returns the list of AssetDepPercentageConfigure entries as the business
        /// layer supplies them.
        /// </summary>
        [Route("GetDepPercentage")]
        [HttpGet]
        public async Task<IHttpActionResult> GetDepPercentage()
        {
            try
            {
                ResponseResult<List<AssetDepPercentageConfigure>> _AssetDepPercentageConfigure = _accountsBusiness.GetDepPercentage();
                return Ok(_AssetDepPercentageConfigure);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetDepPercentage");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Returns one FDIntDeductionData object rather than a list, still wrapped in
        /// ResponseResult like every other action in this file.
        /// </summary>
        [Route("GetFDIntDeductionData")]
        [HttpGet]
        public async Task<IHttpActionResult> GetFDIntDeductionData()
        {
            try
            {
                ResponseResult<FDIntDeductionData> _FDIntDeductionData = _accountsBusiness.GetFDIntDeductionData();
                return Ok(_FDIntDeductionData);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetFDIntDeductionData");
                return new BadCustomActionResult(_result);
            }
        }
    }
}
