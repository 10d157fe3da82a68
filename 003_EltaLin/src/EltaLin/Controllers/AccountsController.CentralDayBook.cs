/*
 * Serves central day book, closing-detail, cost-centre, budget-report and user-approval requests
 * over HTTP, and each action follows the same three-way path. Model-binding errors are joined into
 * one text and returned as a 400 failure result. Otherwise one AccountsBusiness method is called
 * and its ResponseResult is sent back through Ok, and any exception becomes a 400 "API Execution
 * Failed" result carrying the exception message. Verifycdb and UpdateCentralDaybookData use the
 * class's shared _accountsBusiness field and log exceptions through _logHelper; every other action
 * builds a fresh AccountsBusiness and does not log. All failure paths write their result into the
 * shared _result field before returning it.
 */
using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.Interfaces;
using EltaLin.Helper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Http;

namespace EltaLin.Controllers
{
    public partial class AccountsController : ApiController
    {
        /// <summary>
        /// Bound to PUT Verifycdb: the CentralDayBook is read from the request body and passed
        /// unchanged to the business Verifycdb method. The action contains no await, so it runs
        /// synchronously and hands back an already completed task; the same holds for every action
        /// in this file.
        /// </summary>
        [Route("Verifycdb")]
        [HttpPut]
        public async Task<IHttpActionResult> Verifycdb(CentralDayBook cdb)
        {
            // ModelState carries the binding outcome for the body or URI parameters, so a value
            // that cannot be converted to its declared type is caught here before any business
            // call is made.
            if (!ModelState.IsValid)
            {
                // Flattens every error of every ModelState entry into "key: message" pairs joined
                // by ", ", using the exception's message when the error text is blank; for example
                // two entries A and B with one error each give "A: m1, B: m2".
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                // Status 400 and the joined error text go into the shared _result, which
                // BadCustomActionResult then wraps as the response.
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);

                return new BadCustomActionResult(_result);
            }

            try
            {
                // Uses the class-level _accountsBusiness instance rather than a per-request one,
                // so this call and UpdateCentralDaybookData go through the same object.
                ResponseResult<string> testResult = _accountsBusiness.Verifycdb(cdb);
                // Ok sends the ResponseResult as it is, so a failure reported inside that object
                // still reaches the client with HTTP 200; only validation errors and thrown
                // exceptions take the 400 path.
                return Ok(testResult);
            }
            catch (Exception ex)
            {
                // Only the exception message, not the stack trace, is placed in the response; the
                // full exception goes to the log on the next line.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // The last argument tags the log entry with the _controller prefix plus the action
                // name, which is how logged failures of this action are told apart from those of
                // UpdateCentralDaybookData.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "Verifycdb");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// GET lookup of one central day book record; Rowid comes from the query string as a string
        /// and is forwarded without checks, so its format is left to the business layer.
        /// </summary>
        [Route("GetReturnCentraldaybookbyId")]
        [HttpGet]
        public async Task<IHttpActionResult> GetReturnCentraldaybookbyId(string Rowid)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);

                return new BadCustomActionResult(_result);
            }

            try
            {
                // A new AccountsBusiness is created for this request instead of using the shared
                // _accountsBusiness field, so nothing set on that field takes part in this lookup.
                AccountsBusiness _organizationBusiness = new AccountsBusiness();
                ResponseResult<CentralDayBook> OrganizationResults = _organizationBusiness.GetReturnCentraldaybookbyId(Rowid);

                return Ok(OrganizationResults);
            }
            catch (Exception ex)
            {
                // Unlike Verifycdb, the exception is not passed to _logHelper; the message in the
                // 400 result is the only trace of the failure.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            };
        }

        /// <summary>
        /// PUT counterpart of Verifycdb with the same CentralDayBook body, validation and error
        /// handling, but the business call is UpdateCentralDaybookData.
        /// </summary>
        [Route("UpdateCentralDaybookData")]
        [HttpPut]
        public async Task<IHttpActionResult> UpdateCentralDaybookData(CentralDayBook cdb)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);

                return new BadCustomActionResult(_result);
            }

            try
            {
                // Goes through the same shared _accountsBusiness field as Verifycdb.
                ResponseResult<string> testResult = _accountsBusiness.UpdateCentralDaybookData(cdb);
                return Ok(testResult);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                // Tagged with "UpdateCentralDaybookData" so log entries from this action can be
                // separated from the Verifycdb ones.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "UpdateCentralDaybookData");
                return new BadCustomActionResult(_result);
            }
        }
        /// <summary>
        /// Resolves a name from a code; Code and Type are query-string strings passed to the
        /// business layer in that order, and a single NamebyCode result is returned rather than a
        /// list.
        /// </summary>
        [Route("GetNamebyCode")]
        [HttpGet]
        public async Task<IHttpActionResult> GetNamebyCode(string Code, string Type)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);

                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness _organizationBusiness = new AccountsBusiness();
                ResponseResult<NamebyCode> OrganizationResults = _organizationBusiness.GetNamebyCode(Code, Type);

                return Ok(OrganizationResults);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            };
        }
        /// <summary>
        /// Returns the IT code list for a role; Roleid binds as int, so a non-numeric query value
        /// becomes a ModelState error and is answered by the 400 "Input Invalid" branch instead of
        /// reaching the business layer.
        /// </summary>
        [Route("GetCloseITDetailsbyRoleid")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCloseITDetailsbyRoleid(int Roleid, string Type)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);

                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness _organizationBusiness = new AccountsBusiness();
                ResponseResult<List<ITCode>> CloseDetailsbyRoleidResults = _organizationBusiness.GetCloseITDetailsbyRoleid(Roleid, Type);

                return Ok(CloseDetailsbyRoleidResults);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            };
        }
        /// <summary>
        /// Takes no parameters, so nothing is bound and the ModelState check has no errors to find;
        /// only an exception from the business call leads to a 400 here.
        /// </summary>
        [Route("GetClosingDetailsForAll")]
        [HttpGet]
        public async Task<IHttpActionResult> GetClosingDetailsForAll()
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);

                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness _organizationBusiness = new AccountsBusiness();
                ResponseResult<List<ClosingDetailsForAll>> CloseDetailsbyRoleidResults = _organizationBusiness.GetClosingDetailsForAll();

                return Ok(CloseDetailsbyRoleidResults);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            };
        }
        /// <summary>
        /// Same shape as the other close-details actions with one more value: UID is forwarded as a
        /// string after Roleid and Type, and the result is a list of AddCostCenter items.
        /// </summary>
        [Route("GetCloseCCDetailsbyRoleid")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCloseCCDetailsbyRoleid(int Roleid, string Type,string UID)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);

                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness _organizationBusiness = new AccountsBusiness();
                ResponseResult<List<AddCostCenter>> CloseDetailsbyRoleidResults = _organizationBusiness.GetCloseCCDetailsbyRoleid(Roleid, Type, UID);
                return Ok(CloseDetailsbyRoleidResults);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            };
        }

        /// <summary>
        /// Returns bank details for a role as a list of AddBankDetails; Roleid and Type are
        /// forwarded in that order with no checks of their own.
        /// </summary>
        [Route("GetCloseBankDetailsbyRoleid")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCloseBankDetailsbyRoleid(int Roleid, string Type)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);

                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness _organizationBusiness = new AccountsBusiness();
                ResponseResult<List<AddBankDetails>> CloseDetailsbyRoleidResults = _organizationBusiness.GetCloseBankDetailsbyRoleid(Roleid, Type);

                return Ok(CloseDetailsbyRoleidResults);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            };
        }
        /// <summary>
        /// Same pattern for DCA details; the business call returns a list of DCAdetails for the
        /// given Roleid and Type.
        /// </summary>
        [Route("GetCloseDCADetailsbyRoleid")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCloseDCADetailsbyRoleid(int Roleid, string Type)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);

                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness _organizationBusiness = new AccountsBusiness();
                ResponseResult<List<DCAdetails>> CloseDetailsbyRoleidResults = _organizationBusiness.GetCloseDCADetailsbyRoleid(Roleid, Type);

                return Ok(CloseDetailsbyRoleidResults);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            };
        }
        /// <summary>
        /// Sub-level counterpart of GetCloseDCADetailsbyRoleid, returning SubDCAdetails for the
        /// same Roleid and Type pair.
        /// </summary>
        [Route("GetCloseSubDCADetailsbyRoleid")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCloseSubDCADetailsbyRoleid(int Roleid, string Type)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);

                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness _organizationBusiness = new AccountsBusiness();
                ResponseResult<List<SubDCAdetails>> CloseDetailsbyRoleidResults = _organizationBusiness.GetCloseSubDCADetailsbyRoleid(Roleid, Type);

                return Ok(CloseDetailsbyRoleidResults);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            };
        }
        /// <summary>
        /// Parameterless list of financial years; as with GetClosingDetailsForAll, the validation
        /// branch has nothing bound to reject.
        /// </summary>
        [Route("GetAllFinancialYears")]
        [HttpGet]
        public async Task<IHttpActionResult> GetAllFinancialYears()
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);

                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness _organizationBusiness = new AccountsBusiness();
                ResponseResult<List<Years>> FinanceYear = _organizationBusiness.GetAllFinancialYears();

                return Ok(FinanceYear);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            };
        }
        /// <summary>
        /// Filters cost centres by CCType and SubType, both strings from the query, forwarded in
        /// that order.
        /// </summary>
        [Route("GetCostCentersbyType")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCostCentersbyType(string CCType,string SubType)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);

                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness _organizationBusiness = new AccountsBusiness();
                ResponseResult<List<CostCenter>> CostCenters = _organizationBusiness.GetCostCentersbyType(CCType, SubType);

                return Ok(CostCenters);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            };
        }
        /// <summary>
        /// Extends GetCostCentersbyType with UID and RID; RID is a string here, not an int like
        /// Roleid in the other actions, so it is passed on without any numeric conversion.
        /// </summary>
        [Route("GetCostCentersbyTypebyrole")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCostCentersbyTypebyrole(string CCType , string SubType,string UID, string RID)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);

                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness _organizationBusiness = new AccountsBusiness();
                ResponseResult<List<CostCenter>> CostCenters = _organizationBusiness.GetCostCentersbyTypebyrole(CCType, SubType,UID,RID);

                return Ok(CostCenters);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            };
        }
        /// <summary>
        /// Returns the years recorded for one cost centre code, using the same Years list type that
        /// GetAllFinancialYears returns.
        /// </summary>
        [Route("GetYearsbyCCCode")]
        [HttpGet]
        public async Task<IHttpActionResult> GetYearsbyCCCode(string CCCode)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);

                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness _organizationBusiness = new AccountsBusiness();
                ResponseResult<List<Years>> CostCenters = _organizationBusiness.GetYearsbyCCCode(CCCode);

                return Ok(CostCenters);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            };
        }
        /// <summary>
        /// Two routes reach this action: GetCloseClientDetailsbyRoleid/{Roleid}/{Type} takes both
        /// values as path segments, while the bare route expects them in the query string; both end
        /// in the same business call.
        /// </summary>
        [Route("GetCloseClientDetailsbyRoleid/{Roleid}/{Type}")]
        [Route("GetCloseClientDetailsbyRoleid")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCloseClientDetailsbyRoleid(int Roleid, string Type)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);

                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness _organizationBusiness = new AccountsBusiness();
                ResponseResult<List<AddClient>> CloseDetailsbyRoleidResults = _organizationBusiness.GetCloseClientDetailsbyRoleid(Roleid, Type);

                return Ok(CloseDetailsbyRoleidResults);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            };
        }
        /// <summary>
        /// Sub-client counterpart of GetCloseClientDetailsbyRoleid, with the same two route forms
        /// and a list of AddSubClient as the result.
        /// </summary>
        [Route("GetCloseSubClientDetailsbyRoleid/{Roleid}/{Type}")]
        [Route("GetCloseSubClientDetailsbyRoleid")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCloseSubClientDetailsbyRoleid(int Roleid, string Type)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);

                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness _organizationBusiness = new AccountsBusiness();
                ResponseResult<List<AddSubClient>> CloseDetailsbyRoleidResults = _organizationBusiness.GetCloseSubClientDetailsbyRoleid(Roleid, Type);

                return Ok(CloseDetailsbyRoleidResults);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            };
        }


        /// <summary>
        /// The path-segment route is named GetCCBudgetDetailsByCode while the query-string route is
        /// GetCCBudgetDetailsByCodeForReport; both map to this action, so renaming either one
        /// changes a public URL.
        /// </summary>
        [Route("GetCCBudgetDetailsByCode/{CCCode}/{Year}")]
        [Route("GetCCBudgetDetailsByCodeForReport")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCCBudgetDetailsByCodeForReport(string CCCode, string Year)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);

                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness _organizationBusiness = new AccountsBusiness();
                // Year is forwarded as a string, so its format is left to
                // GetCCBudgetDetailsByCodeForReport in the business layer.
                ResponseResult<List<CCDetails>> CCBudgetFinanceYear = _organizationBusiness.GetCCBudgetDetailsByCodeForReport(CCCode, Year);

                return Ok(CCBudgetFinanceYear);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            };
        }
        /// <summary>
        /// DCA-level budget rows for one cost centre and year, reachable by path segments or by
        /// query string like the cost-centre report above.
        /// </summary>
        [Route("GetDCABudgetDetailsForReport/{CCCode}/{Year}")]
        [Route("GetDCABudgetDetailsForReport")]
        [HttpGet]
        public async Task<IHttpActionResult> GetDCABudgetDetailsForReport(string CCCode, string Year)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);

                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness _organizationBusiness = new AccountsBusiness();
                ResponseResult<List<DCABudgetDetails>> DCABudget = _organizationBusiness.GetDCABudgetDetailsForReport(CCCode, Year);

                return Ok(DCABudget);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            };
        }
        /// <summary>
        /// The segment route needs all six values in the order Role, CCType, CCCode, DCACode, Year,
        /// Year1; the bare route takes them from the query string instead.
        /// </summary>
        [Route("GetDCABudgetDetailedSummary/{Role}/{CCType}/{CCCode}/{DCACode}/{Year}/{Year1}")]
        [Route("GetDCABudgetDetailedSummary")]
        [HttpGet]
        public async Task<IHttpActionResult> GetDCABudgetDetailedSummary(string Role, string CCType, string CCCode, string DCACode, string Year, string Year1)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);

                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness _organizationBusiness = new AccountsBusiness();
                // Year and Year1 are separate strings forwarded unchanged and in declared order,
                // so the business method receives them in the same positions as the URL.
                ResponseResult<List<BudgetReportDCASummary>> DCABudget = _organizationBusiness.GetDCABudgetDetailedSummary(Role, CCType,  CCCode,  DCACode,  Year,Year1);

                return Ok(DCABudget);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            };
        }

        /// <summary>
        /// The two totals bind as decimal, so a value that does not parse as a decimal lands in
        /// ModelState and is answered with 400 before GetCCInvoiceSummary runs; a query such as
        /// TotalDCABudget=1500.50&amp;TotalCosumedDCABudget=900 is forwarded as given.
        /// </summary>
        [Route("GetCCInvoiceSummary/{CCCode}/{TotalDCABudget}/{TotalCosumedDCABudget}")]
        [Route("GetCCInvoiceSummary")]
        [HttpGet]
        public async Task<IHttpActionResult> GetCCInvoiceSummary(string CCCode, decimal TotalDCABudget, decimal TotalCosumedDCABudget)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);

                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness _organizationBusiness = new AccountsBusiness();
                // The result is a single BudgetReportInvoiceData object built from the code and
                // the two totals, not a list.
                ResponseResult<BudgetReportInvoiceData> Summary = _organizationBusiness.GetCCInvoiceSummary(CCCode, TotalDCABudget, TotalCosumedDCABudget);

                return Ok(Summary);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            };

        }
        /// <summary>
        /// Lists client invoices for one cost centre code; the code may arrive as a path segment or
        /// as a query value.
        /// </summary>
        [Route("GetAllInvoicebyCCCode/{CCCode}")]
        [Route("GetAllInvoicebyCCCode")]
        [HttpGet]
        public async Task<IHttpActionResult> GetAllInvoicebyCCCode(string CCCode)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);

                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness _organizationBusiness = new AccountsBusiness();
                ResponseResult<List<ClientInvoiceCreation>> Invoice = _organizationBusiness.GetAllInvoicebyCCCode(CCCode);

                return Ok(Invoice);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            };

        }

        /// <summary>
        /// Cost centres linked to a role; Roleid is an int path segment or query value, and a
        /// non-numeric one is rejected by the validation branch.
        /// </summary>
        [Route("GetUserCC/{Roleid}")]
        [Route("GetUserCC")]
        [HttpGet]
        public async Task<IHttpActionResult> GetUserCC(int Roleid)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);

                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness _organizationBusiness = new AccountsBusiness();
                ResponseResult<List<CostCenter>> Module = _organizationBusiness.GetUserCC(Roleid);

                return Ok(Module);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            };
        }
        /// <summary>
        /// Users awaiting verification for a role, returned as a list of Users, with the same
        /// single-int route pattern as GetUserCC.
        /// </summary>
        [Route("GetVerificationUsers/{Roleid}")]
        [Route("GetVerificationUsers")]
        [HttpGet]
        public async Task<IHttpActionResult> GetVerificationUsers(int Roleid)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                 
                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);

                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness _organizationBusiness = new AccountsBusiness();
                ResponseResult<List<Users>> Module = _organizationBusiness.GetVerificationUsers(Roleid);

                return Ok(Module);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            };
        }
        /// <summary>
        /// One user record for approval, selected by both userid and Roleid; with the segment route
        /// both must be given, userid first.
        /// </summary>
        [Route("ViewApproveUserbyid/{userid}/{Roleid}")]
        [Route("ViewApproveUserbyid")]
        [HttpGet]
        public async Task<IHttpActionResult> ViewApproveUserbyid(int userid, int Roleid)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);

                return new BadCustomActionResult(_result);
            }
            try
            {
                AccountsBusiness _organizationBusiness = new AccountsBusiness();
                ResponseResult<Users> Module = _organizationBusiness.ViewApproveUserbyid(userid, Roleid);

                return Ok(Module);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            };
        }
        /// <summary>
        /// PUT that approves a user sent in the request body; the parameter type is the Users
        /// entity from BusinessLayer.DomainEntities, written out with its full name.
        /// </summary>
        [Route("ApproveUser")]
        [HttpPut]
        public async Task<IHttpActionResult> ApproveUser(EltaLin.BusinessLayer.DomainEntities.Users apprUsers)
        {
            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors, (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, errors);

                return new BadCustomActionResult(_result);
            }
            try
            {
                // Unlike the two central day book PUT actions, this one builds its own
                // AccountsBusiness, and its exceptions are not sent to _logHelper.
                AccountsBusiness _organizationBusiness = new AccountsBusiness();
                ResponseResult<string> testResult = _organizationBusiness.ApproveUser(apprUsers);

                return Ok(testResult);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            };
        }
    }
}
