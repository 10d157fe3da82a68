/*
 * Exposes the accounts business layer's employee, role-assignment, cost-center and depreciation
 * operations as thin pass-throughs to the accountsDbContext data layer. Each read method calls the
 * data layer and converts the returned data entity or list into its domain counterpart with
 * AutoMapper's static Mapper. It then wraps that in a ResponseResult. Each save method maps the
 * incoming domain object the other way before passing it down, and returns the data layer's
 * string. Every method starts from the same response: IsSuccessful false, ResponseCode 200,
 * Message and Data null. Failures are never turned into a response: exceptions are rethrown, and
 * only the read methods log them first through _logHelper.
 */
using AutoMapper;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.Interfaces;
using EltaLin.DataLayer;
using TalvaroTestApplication.Utilities;
using System;
using System.Collections.Generic;

namespace EltaLin.BusinessLayer
{
    public partial class AccountsBusiness :IAccountBusinessInterface
    {
        /// <summary>
        /// Passes through whatever list accountsDbContext.GetAllEmployeeDetails returns, mapped to
        /// domain Users, with no filter applied here; GetAllEmployeeDetailsByCurrentRole is the
        /// filtered variant.
        /// </summary>
        public ResponseResult<List<DomainEntities.Users>> GetAllEmployeeDetails()
        {
            // Default envelope used by every method in this file. Read methods never change
            // IsSuccessful or ResponseCode, so on a read only Data carries the result.
            var response = new ResponseResult<List<DomainEntities.Users>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {
                
                // The data-layer call runs inside the Map argument, so a failure in either the
                // query or the conversion lands in the same catch. The generic list overload
                // converts element by element and needs a Users map configured for AutoMapper's
                // static Mapper.
                var result = (Mapper.Map<List<EltaLin.DataLayer.Data_Entities.Users>, List<DomainEntities.Users>>(accountsDbContext.GetAllEmployeeDetails()));
                response.Data = result;
                

            }
            catch (Exception ex)
            {
                // Logs with an empty second argument, user id "0" and a tag of _businessLayer plus
                // the method name, so entries can be matched to this method by that suffix.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetAllEmployeeDetails");
                // A bare throw rethrows the original exception with its stack trace intact; the
                // response built above is discarded, and the caller sees the exception instead of
                // a failed ResponseResult.
                throw;
            }
            // Reached only when the call and mapping succeeded; Data holds the mapped list while
            // IsSuccessful is still false.
            return response;

        }
        
        /// <summary>
        /// Looks up a single employee by user name; the argument is forwarded with no null or blank
        /// check here, so such input reaches the data layer as is.
        /// </summary>
        public ResponseResult<DomainEntities.NewUsers> GetEmployeeDetailsbyUser(string UserName)
        {
            var response = new ResponseResult<DomainEntities.NewUsers>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {

                // Single-object map from the data-layer NewUsers to the domain NewUsers, the
                // reverse of the mapping the save methods below use.
                var result = (Mapper.Map<EltaLin.DataLayer.Data_Entities.NewUsers, DomainEntities.NewUsers>(accountsDbContext.GetEmployeeDetailsbyUser(UserName)));
                response.Data = result;


            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetEmployeeDetailsbyUser");
                throw;
            }
            return response;

        }

        /// <summary>
        /// Persists an employee's role assignment. The domain object is mapped to its data entity
        /// and handed to accountsDbContext.SaveEmpRoleAssign, and the returned string becomes Data.
        /// </summary>
        public ResponseResult<string> SaveEmpRoleAssign(DomainEntities.NewUsers usr)
        {
            var response = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            // Declared outside the try so it stays in scope; it only ever holds what the data
            // layer returns.
            string result = null;
            try
            {
                // Mapping runs opposite to the read methods, domain to data entity, so the data
                // layer receives only its own entity type.
                EltaLin.DataLayer.Data_Entities.NewUsers results = (Mapper.Map<DomainEntities.NewUsers, EltaLin.DataLayer.Data_Entities.NewUsers>(usr));
                result = accountsDbContext.SaveEmpRoleAssign(results);

                response.Data = result;
                // Success here means only that the data layer returned a non-null string. Its text
                // is not inspected, so any returned message, whatever it says, sets IsSuccessful
                // true and is passed back in Data.
                if (result != null)
                {
                    response.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                // Save methods rethrow without logging, unlike the read methods, so nothing is
                // logged in this layer when a save fails.
                throw;
            }
            return response;
        }

        /// <summary>
        /// Same map, call and non-null success check as SaveEmpRoleAssign, but routed to
        /// accountsDbContext.UpdateEmpRoleAssign.
        /// </summary>
        public ResponseResult<string> UpdateEmpRoleAssign(DomainEntities.NewUsers usr)
        {
            var response = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string result = null;
            try
            {
                EltaLin.DataLayer.Data_Entities.NewUsers results = (Mapper.Map<DomainEntities.NewUsers, EltaLin.DataLayer.Data_Entities.NewUsers>(usr));
                result = accountsDbContext.UpdateEmpRoleAssign(results);

                response.Data = result;
                // A non-null result is the sole success signal; a null reply leaves IsSuccessful
                // false but still returns the response without an exception.
                if (result != null)
                {
                    response.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                
                throw;
            }
            return response;
        }

        /// <summary>
        /// Fetches one user from a user name and a login type.
        /// </summary>
        public ResponseResult<DomainEntities.NewUsers> GetUserbyUsername(string Username, string Logintype)
        {
            var response = new ResponseResult<DomainEntities.NewUsers>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {

                // Both strings are forwarded in this order before the single result is mapped to
                // domain NewUsers.
                var result = (Mapper.Map<EltaLin.DataLayer.Data_Entities.NewUsers, DomainEntities.NewUsers>(accountsDbContext.GetUserbyUsername(Username, Logintype)));
                response.Data = result;


            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetUserbyUsername");
                throw;
            }
            return response;

        }

        /// <summary>
        /// Returns the roles offered for assignment given a current role id. CurrentRoleId is
        /// forwarded as is, with no check on zero or negative values.
        /// </summary>
        public ResponseResult<List<DomainEntities.UserRole>> GetUserRolesForRoleAssgin(int CurrentRoleId)
        {
            var response = new ResponseResult<List<DomainEntities.UserRole>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {

                // The list overload maps each UserRole element in turn; an empty list from the
                // data layer maps to an empty list.
                var result = (Mapper.Map<List<EltaLin.DataLayer.Data_Entities.UserRole>, List<DomainEntities.UserRole>>(accountsDbContext.GetUserRolesForRoleAssgin(CurrentRoleId)));
                response.Data = result;


            }
            catch (Exception ex)
            {
                // The log tag is "GetUserRoles", not this method's name, so log searches for this
                // method must use that tag.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetUserRoles");
                throw;
            }
            return response;
        }

        /// <summary>
        /// Employee list filtered in the data layer by CurrentRoleId; mapping, logging and rethrow
        /// match GetAllEmployeeDetails.
        /// </summary>
        public ResponseResult<List<DomainEntities.Users>> GetAllEmployeeDetailsByCurrentRole(int CurrentRoleId)
        {
            var response = new ResponseResult<List<DomainEntities.Users>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {

                // Same Users-to-Users list mapping as GetAllEmployeeDetails, so both methods
                // return the same domain shape.
                var result = (Mapper.Map<List<EltaLin.DataLayer.Data_Entities.Users>, List<DomainEntities.Users>>(accountsDbContext.GetAllEmployeeDetailsByCurrentRole(CurrentRoleId)));
                response.Data = result;


            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetAllEmployeeDetailsByCurrentRole");
                throw;
            }
            return response;

        }
        #region Cost Center Budget Configuration

        /// <summary>
        /// Get Cost Center Store Types
        /// </summary>
        /// <returns></returns>
        public ResponseResult<List<DomainEntities.StoreTypes>> GetCCStoreTypes()
        {
            var response = new ResponseResult<List<DomainEntities.StoreTypes>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {

                // Parameterless lookup; the list returned by accountsDbContext.GetCCStoreTypes is
                // mapped whole to domain StoreTypes.
                var result = (Mapper.Map<List<EltaLin.DataLayer.Data_Entities.StoreTypes>, List<DomainEntities.StoreTypes>>(accountsDbContext.GetCCStoreTypes()));
                response.Data = result;


            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetCCStoreTypes");
                throw;
            }
            return response;
        }


        /// <summary>
        /// Get Ledger Acc Heads by ledgertype(Profit/loss or Revenue)
        /// </summary>
        /// <param name="Ledgertype"></param>
        /// <returns></returns>
        public ResponseResult<List<DomainEntities.LedgerAccHead>> GetLedgerAccHeadsbyLedgerType(string Ledgertype)
        {
            var response = new ResponseResult<List<DomainEntities.LedgerAccHead>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {

                // Ledgertype is passed through without validation; which values produce rows is
                // decided entirely by the data layer.
                var result = (Mapper.Map<List<EltaLin.DataLayer.Data_Entities.LedgerAccHead>, List<DomainEntities.LedgerAccHead>>(accountsDbContext.GetLedgerAccHeadsbyLedgerType(Ledgertype)));
                response.Data = result;


            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetLedgerAccHeadsbyLedgerType");
                throw;
            }
            return response;

        }

        /// <summary>
        /// Get GroupsForLedger
        /// </summary>
        /// <param name="Ledgertype"></param>
        /// <param name="AccHead"></param>
        /// <param name="AccHeadRef"></param>
        /// <returns></returns>
        public ResponseResult<List<DomainEntities.MasterGroup>> GetGroupsForLedger(string Ledgertype, string AccHead, string AccHeadRef)
        {
            var response = new ResponseResult<List<DomainEntities.MasterGroup>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {

                // All three filters are forwarded positionally. Because AccHead and AccHeadRef are
                // both strings, swapping them at a call site would still compile but send the
                // wrong filters.
                var result = (Mapper.Map<List<EltaLin.DataLayer.Data_Entities.MasterGroup>, List<DomainEntities.MasterGroup>>(accountsDbContext.GetGroupsForLedger(Ledgertype, AccHead, AccHeadRef)));
                response.Data = result;


            }
            catch (Exception ex)
            {
                // Logs under "GetGroups" rather than this method's name.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetGroups");
                throw;
            }
            return response;
        }

        /// <summary>
        /// Get SubGroups ForLedger
        /// </summary>
        /// <param name="Ledgertype"></param>
        /// <param name="AccHead"></param>
        /// <param name="AccHeadRef"></param>
        /// <param name="Groupid"></param>
        /// <returns></returns>
        public ResponseResult<List<DomainEntities.SubGroup>> GetSubGroupsForLedger(string Ledgertype, string AccHead, string AccHeadRef, string Groupid)
        {
            var response = new ResponseResult<List<DomainEntities.SubGroup>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {

                // Takes the same three filters as GetGroupsForLedger plus Groupid, which is a
                // string here, and forwards all four unchanged in this order.
                var result = (Mapper.Map<List<EltaLin.DataLayer.Data_Entities.SubGroup>, List<DomainEntities.SubGroup>>(accountsDbContext.GetSubGroupsForLedger(Ledgertype, AccHead, AccHeadRef, Groupid)));
                response.Data = result;


            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetSubGroupsForLedger");
                throw;
            }
            return response;
        }




        /// <summary>
        /// Get CC Types for Budget Report
        /// </summary>
        /// <param name="Roleid"></param>
        /// <returns></returns>
        public ResponseResult<List<DomainEntities.CCTypes>> GetCostCenterBudgetReportTypes(string Roleid)
        {
            var response = new ResponseResult<List<DomainEntities.CCTypes>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {

                // Roleid arrives as a string, unlike the int role ids of the role-assignment
                // methods above, and is forwarded without parsing.
                var result = (Mapper.Map<List<EltaLin.DataLayer.Data_Entities.CCTypes>, List<DomainEntities.CCTypes>>(accountsDbContext.GetCostCenterBudgetReportTypes(Roleid)));
                response.Data = result;


            }
            catch (Exception ex)
            {
                // Logs under "GetCostCenterTypes" rather than this method's name.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetCostCenterTypes");
                throw;
            }
            return response;
        }

        /// <summary>
        /// Get CC details for Overheads and depreciation grid
        /// </summary>
        /// <param name="Type"></param>
        /// <returns></returns>
        public ResponseResult<List<DomainEntities.CostCenter>> GetCCForOD(string Type)
        {
            var response = new ResponseResult<List<DomainEntities.CostCenter>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {

                // Type is forwarded unchanged to accountsDbContext.GetCCForOD, and the rows are
                // mapped to the CostCenter domain type.
                var result = (Mapper.Map<List<EltaLin.DataLayer.Data_Entities.CostCenter>, List<DomainEntities.CostCenter>>(accountsDbContext.GetCCForOD(Type)));
                response.Data = result;


            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetCCForOD");
                throw;
            }
            return response;
        }
        /// <summary>
        /// Get Cost Center Accrued Report For OD
        /// </summary>
        /// <param name="Otype"></param>
        /// <returns></returns>
        public ResponseResult<List<DomainEntities.CostCenter>> GetCCForODAccrued(string Otype)
        {
            var response = new ResponseResult<List<DomainEntities.CostCenter>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {

                // Same shape as GetCCForOD, including the CostCenter element type, but served by
                // accountsDbContext.GetCCForODAccrued with the Otype filter.
                var result = (Mapper.Map<List<EltaLin.DataLayer.Data_Entities.CostCenter>, List<DomainEntities.CostCenter>>(accountsDbContext.GetCCForODAccrued(Otype)));
                response.Data = result;


            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetCCForODAccrued");
                throw;
            }
            return response;
        }


        /// <summary>
        /// To Save Cost Center Accurate Values
        /// </summary>
        /// <param name="CCOD"></param>
        /// <returns></returns>
        public ResponseResult<string> SaveCCAccurateValues(DomainEntities.CCOverheadDepreciation CCOD)
        {
            // The three saves that follow all accept the same CCOverheadDepreciation entity and
            // follow the same map, call and check steps. Only the accountsDbContext method called
            // differs between them.
            var response = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string result = null;
            try
            {
                EltaLin.DataLayer.Data_Entities.CCOverheadDepreciation results = (Mapper.Map<DomainEntities.CCOverheadDepreciation, EltaLin.DataLayer.Data_Entities.CCOverheadDepreciation>(CCOD));

                // Receives the mapped data entity; the string it returns is passed back untouched
                // in Data.
                result = accountsDbContext.SaveCCAccurateValues(results);

                response.Data = result;
                // Non-null means success regardless of the string's content.
                if (result != null)
                {
                    response.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                throw;
            }
            return response;
        }

        /// <summary>
        /// To Save Cost Center Depreciation Values
        /// </summary>
        /// <param name="CCOD"></param>
        /// <returns></returns>
        public ResponseResult<string> SaveCCDepValues(DomainEntities.CCOverheadDepreciation CCOD)
        {
            var response = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string result = null;
            try
            {
                EltaLin.DataLayer.Data_Entities.CCOverheadDepreciation results = (Mapper.Map<DomainEntities.CCOverheadDepreciation, EltaLin.DataLayer.Data_Entities.CCOverheadDepreciation>(CCOD));

                // Routed to accountsDbContext.SaveCCDepValues; mapping, success check and rethrow
                // match SaveCCAccurateValues.
                result = accountsDbContext.SaveCCDepValues(results);

                response.Data = result;
                if (result != null)
                {
                    response.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                 throw;
            }
            return response;
        }


        /// <summary>
        /// To Save Cost Center Overheads Values
        /// </summary>
        /// <param name="CCOD"></param>
        /// <returns></returns>
        public ResponseResult<string> SaveCCOverheadValues(DomainEntities.CCOverheadDepreciation CCOD)
        {
            var response = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string result = null;
            try
            {
                EltaLin.DataLayer.Data_Entities.CCOverheadDepreciation results = (Mapper.Map<DomainEntities.CCOverheadDepreciation, EltaLin.DataLayer.Data_Entities.CCOverheadDepreciation>(CCOD));

                // Routed to accountsDbContext.SaveCCOverheadValues with the same mapping and
                // non-null success check.
                result = accountsDbContext.SaveCCOverheadValues(results);

                response.Data = result;
                if (result != null)
                {
                    response.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
               
                throw;
            }
            return response;
        }

        /// <summary>
        /// To get cost center accrued details for a cost center type
        /// </summary>
        /// <param name="Type">CC type</param>
        /// <returns>List of entities containing cost center details</returns>
        public ResponseResult<List<DomainEntities.CCOverheadDepreciation>> GetCCAccurateDetails(string Type)
        {
            var response = new ResponseResult<List<DomainEntities.CCOverheadDepreciation>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {
                // Reads back rows of the same CCOverheadDepreciation entity type the three saves
                // above accept, mapped list to list.
                var result = (Mapper.Map<List<EltaLin.DataLayer.Data_Entities.CCOverheadDepreciation>, List<DomainEntities.CCOverheadDepreciation>>(accountsDbContext.GetCCAccurateDetails(Type)));
                response.Data = result;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetCCAccurateDetails");
                throw;
            }
            return response;
        }

        /// <summary>
        /// Get Finanical Year and Previous year columns in depreciation configuration grid
        /// and Month wise Grid
        /// </summary>
        /// <param name="FYear">Financial Year</param>
        /// <param name="PrevYear">Previous year</param>
        /// <param name="Type">Type(Asset type,SubType)</param>
        /// <returns>List of Records</returns>
        public ResponseResult<List<DomainEntities.CompanyDepreciationConfigure>> GetCDConfigview(string FYear, string PrevYear, string Type)
        {
            var response = new ResponseResult<List<DomainEntities.CompanyDepreciationConfigure>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {
                // FYear, PrevYear and Type are all strings forwarded in that order. Nothing here
                // parses either year or checks how the two relate.
                var result = (Mapper.Map<List<EltaLin.DataLayer.Data_Entities.CompanyDepreciationConfigure>, List<DomainEntities.CompanyDepreciationConfigure>>(accountsDbContext.GetCDConfigview(FYear, PrevYear, Type)));
                response.Data = result;
            }
            catch (Exception ex)
            {
                 _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetCDConfigview");
                throw;
            }
            return response;
        }

        /// <summary>
        /// To Save Depreciation Values
        /// </summary>
        /// <param name="Dep"></param>
        /// <returns></returns>
        public ResponseResult<string> SaveCompanyDepreciationConfig(DomainEntities.CompanyDepreciationConfigure Dep)
        {
            var response = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            // Starts as an empty string rather than null, but the data-layer call overwrites it
            // before it is read. If that call throws, the exception leaves the method and this
            // initial value is never returned.
            string result = "";
            try
            {
                EltaLin.DataLayer.Data_Entities.CompanyDepreciationConfigure results = (Mapper.Map<DomainEntities.CompanyDepreciationConfigure, EltaLin.DataLayer.Data_Entities.CompanyDepreciationConfigure>(Dep));

                result = accountsDbContext.SaveCompanyDepreciationConfig(results);

                response.Data = result;
                // Any non-null reply from SaveCompanyDepreciationConfig counts as success.
                if (result != null)
                {
                    response.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
              
                throw;
            }
            return response;
        }

        /// <summary>
        /// To Get Depreciation report data for IT
        /// </summary>
        /// <param name="FYear"></param>
        /// <returns></returns>
        public ResponseResult<List<DomainEntities.ReportsDomainEntities.ITDepreciationReport>> GetITDepreciationReportGrid(string FYear)
        {
            var response = new ResponseResult<List<DomainEntities.ReportsDomainEntities.ITDepreciationReport>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {

                // Maps report rows from the data layer's ReportsDataEntities types to the domain
                // ReportsDomainEntities types; FYear is passed through unchanged.
                var result = (Mapper.Map<List<EltaLin.DataLayer.Data_Entities.ReportsDataEntities.ITDepreciationReport>, List<DomainEntities.ReportsDomainEntities.ITDepreciationReport>>(accountsDbContext.GetITDepreciationReportGrid(FYear)));
                response.Data = result;


            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetITDepreciationReportGrid");
                throw;
            }
            return response;
        }

        #region AssetDepPercentageConfiguration

        /// <summary>
        /// Get Dep Percentage
        /// </summary>
        /// <returns>List of entities</returns>
        public ResponseResult<List<DomainEntities.AssetDepPercentageConfigure>> GetDepPercentage()
        {
            var response = new ResponseResult<List<DomainEntities.AssetDepPercentageConfigure>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {
                // Parameterless read of the depreciation percentage rows, mapped to domain
                // AssetDepPercentageConfigure.
                var result = (Mapper.Map<List<EltaLin.DataLayer.Data_Entities.AssetDepPercentageConfigure>, List<DomainEntities.AssetDepPercentageConfigure>>(accountsDbContext.GetDepPercentage()));
                response.Data = result;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetDepPercentage");
                throw;
            }
            return response;
        }


        /// <summary>
        /// To Save Percentages value
        /// </summary>
        /// <param name="newcdbdetails"></param>
        /// <returns></returns>
        public ResponseResult<string> SaveCCAssetDepDetails(DomainEntities.AssetDepPercentageConfigure newcdbdetails)
        {
            var response = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            // Overwritten by the data-layer call before the comparison below reads it.
            string result = "";
            try
            {
                EltaLin.DataLayer.Data_Entities.AssetDepPercentageConfigure results = (Mapper.Map<DomainEntities.AssetDepPercentageConfigure, EltaLin.DataLayer.Data_Entities.AssetDepPercentageConfigure>(newcdbdetails));

                result = accountsDbContext.SaveCCAssetDepDetails(results);

                response.Data = result;
                // Unlike the other saves, success needs an exact, case-sensitive match with the
                // literal "Successfull". A reply of "Successfull" sets IsSuccessful true, while
                // "Successful", "successfull" or null leave it false. Data carries the reply
                // either way, so a caller can still read whatever message came back.
                if (result == "Successfull")
                {
                    response.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
               
                // Rethrown without logging, as in the other save methods.
                throw;
            }
            return response;
        }

      
        #endregion
        #endregion

    }
}
