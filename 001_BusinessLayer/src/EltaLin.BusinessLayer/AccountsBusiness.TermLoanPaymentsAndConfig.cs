/*
 * Business operations for term loan payments and their verification, page and cost-center
 * configuration, codes, menus, agency close notifications, departments and designations, each a
 * thin wrapper over one accountsDbContext call. Every method builds a ResponseResult that starts
 * unsuccessful with ResponseCode 200, maps between the domain entity and the data-layer entity
 * with the static AutoMapper API, calls the data layer and stores the result in Data. Read methods
 * log any exception through _logHelper and rethrow it, while write methods rethrow without
 * logging. Writes decide success in one of three ways: an exact match on the returned text, a
 * non-null return, or the returned bool. The methods share only the class fields and need no
 * particular call order, but the AutoMapper maps must be configured before any of them runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EltaLin.BusinessLayer.DomainEntities;
using AutoMapper;
using EltaLin.DataLayer;
using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer.Interfaces;

namespace EltaLin.BusinessLayer
{
    public partial class AccountsBusiness : IAccountBusinessInterface
    {
        /// <summary>
        /// Used to populate data for Savetermloanpaymentdetails from the data base
        /// </summary>
        /// <returns></returns>
        public ResponseResult<string> Savetermloanpaymentdetails(Termloanpayment TLP)
        {
            // Starts as a failed result with ResponseCode 200 and no data. ResponseCode and
            // Message are never changed below, so callers must read IsSuccessful and Data to learn
            // the outcome.
            var SavetermloanpaymentResults = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            // Holds the status text from the data layer. It stays empty only if mapping or the
            // save throws, and in that case it is never returned.
            string data = "";
            try
            {
                ////map business entity to data base entity
                EltaLin.DataLayer.Data_Entities.Termloanpayment tlpEntity = AutoMapper.Mapper.Map<Termloanpayment, EltaLin.DataLayer.Data_Entities.Termloanpayment>(TLP);
                // The domain object has already been mapped to the data-layer Termloanpayment by
                // the static AutoMapper configuration. That configuration must define this pair of
                // types, or Map throws before anything is saved.
                data = accountsDbContext.Savetermloanpaymentdetails(tlpEntity);
                // Data receives the raw status text whether or not the save worked, so a caller
                // can show the data layer's message on failure too.
                SavetermloanpaymentResults.Data = data;
                // This is an exact, case-sensitive match on the literal "Successfull". For
                // example, a return of "Successfull" sets IsSuccessful to true, while
                // "successful", any other text or null leaves it false.
                if (data == "Successfull")
                {
                    SavetermloanpaymentResults.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                // Rethrows with the original stack trace. Unlike the read methods, nothing is
                // logged here, so a failed save surfaces only to the caller.
                throw;
            }
            return SavetermloanpaymentResults;
        }

        /// <summary>
        /// Used to populate data for Verification Termloan from the data base
        /// </summary>
        /// <returns></returns>
        public ResponseResult<List<Termloanpayment>> GetVerificationtlPDetails(string RoleId)
        {
            // Uses the same default envelope as the save methods. Read methods never set
            // IsSuccessful to true, so a caller must judge the result from Data alone.
            ResponseResult<List<Termloanpayment>> GetVerificationtlPResults = new ResponseResult<List<Termloanpayment>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            // The whole list from the data layer for the role is converted in one Map call over
            // List types, so element order follows what GetVerificationtlPDetails returns.
            try
            {
                //map data base entity to list of business entity    
                List<Termloanpayment> _GetVerificationtlPDetails = AutoMapper.Mapper.Map<List<EltaLin.DataLayer.Data_Entities.Termloanpayment>, List<EltaLin.BusinessLayer.DomainEntities.Termloanpayment>>(accountsDbContext.GetVerificationtlPDetails(RoleId));
                // Data is assigned only after mapping completes, so when an exception occurs the
                // caller never receives a partly built list.
                GetVerificationtlPResults.Data = _GetVerificationtlPDetails;
            }
            catch (Exception e)
            {
                // Logs before rethrowing. The method name appended to _businessLayer tags the
                // entry with where the failure occurred, and every read method here follows this
                // pattern with its own name.
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, e, "0", _businessLayer + "GetVerificationtlPDetails");
                // A bare throw keeps the original stack trace for the caller after logging.
                throw;
            }
            return GetVerificationtlPResults;
        }

        /// <summary>
        /// Used to populate data for Gettlverificationtlpbyid by Id from the data base
        /// </summary>
        /// <returns></returns>
        public ResponseResult<List<Termloanpayment>> GettlverificationtlpbyId(string Rowid)
        {
            // Follows the same shape as GetVerificationtlPDetails but is keyed by Rowid. The
            // lookup still returns a list type, so callers must pick the entry they need
            // themselves.
            ResponseResult<List<Termloanpayment>> GettlverificationtlpResults = new ResponseResult<List<Termloanpayment>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {
                //map data base entity to list of business entity    
                List<Termloanpayment> _Gettlverificationtlp = AutoMapper.Mapper.Map<List<EltaLin.DataLayer.Data_Entities.Termloanpayment>, List<EltaLin.BusinessLayer.DomainEntities.Termloanpayment>>(accountsDbContext.GettlverificationtlpbyId(Rowid));
                // Data is set only after the list is mapped, and IsSuccessful stays false on this
                // path.
                GettlverificationtlpResults.Data = _Gettlverificationtlp;
            }
            catch (Exception e)
            {
                // Tagged with this method's name so its log entries can be told apart from the
                // other lookups.
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, e, "0", _businessLayer + "GettlverificationtlpbyId");
                throw;
            }
            return GettlverificationtlpResults;
        }

        /// <summary>
        /// Used to populate data for Verify Termloanpayment from the data base
        /// </summary>
        /// <returns></returns>
        public ResponseResult<string> Verifytermloanpayment(Termloanpayment cdb)
        {
            // Success here is judged by null, not by the "Successfull" text that
            // Savetermloanpaymentdetails checks.
            var VerifyTermloanpaymentresults = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            // Stays null if mapping or the data-layer call throws. The exception then propagates,
            // and this value is never returned.
            string VerifyTermloanpaymentResults = null;
            try
            {
                //map business entity to data entity
                EltaLin.DataLayer.Data_Entities.Termloanpayment agencycustomvalues = AutoMapper.Mapper.Map<EltaLin.BusinessLayer.DomainEntities.Termloanpayment, EltaLin.DataLayer.Data_Entities.Termloanpayment>(cdb);
                // The data-layer Termloanpayment mapped from cdb is passed to
                // accountsDbContext.Verifytermloanpayment, and the text it returns becomes Data.
                VerifyTermloanpaymentResults = accountsDbContext.Verifytermloanpayment(agencycustomvalues);
                VerifyTermloanpaymentresults.Data = VerifyTermloanpaymentResults;
                // Any non-null return counts as success whatever its wording. Only null leaves
                // IsSuccessful false, and Data then stays null as well.
                if (VerifyTermloanpaymentResults != null)
                {
                    VerifyTermloanpaymentresults.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                // Rethrown unlogged, as in the other write methods.
                throw;
            }
            return VerifyTermloanpaymentresults;
        }

        /// <summary>
        /// Used to populate data for GetReturnupdateVerificationtlId by Id from the data base
        /// </summary>
        /// <returns></returns>
        public ResponseResult<Termloanpayment> GetReturnupdateVerificationtlId(string Rowid)
        {
            // Unlike GettlverificationtlpbyId, this maps a single data entity rather than a list,
            // for the same kind of Rowid key.
            ResponseResult<Termloanpayment> GetReturnupdateVerificationtlIdResults = new ResponseResult<Termloanpayment>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {
                //map data base entity to business entity    
                Termloanpayment _GetReturnupdateVerificationtlId = AutoMapper.Mapper.Map<EltaLin.DataLayer.Data_Entities.Termloanpayment, EltaLin.BusinessLayer.DomainEntities.Termloanpayment>(accountsDbContext.GetReturnupdateVerificationtlId(Rowid));
                // Data is whatever the mapper yields for the data layer's result. It is assigned
                // as is, and IsSuccessful stays false.
                GetReturnupdateVerificationtlIdResults.Data = _GetReturnupdateVerificationtlId;
            }
            catch (Exception e)
            {
                // Logged under GetReturnupdateVerificationtlId before the exception is rethrown.
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, e, "0", _businessLayer + "GetReturnupdateVerificationtlId");
                throw;
            }
            return GetReturnupdateVerificationtlIdResults;
        }

        /// <summary>
        /// Used to populate data for ReturnUpdateTermLoanpaymentData from the data base
        /// </summary>
        /// <returns></returns>
        public ResponseResult<string> ReturnUpdateTermLoanpaymentData(Termloanpayment tl)
        {
            // This write uses the same null-based success rule as Verifytermloanpayment.
            var ReturnUpdateTermLoanpaymentResults = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string _ReturnTermLoanpaymentUpdate = null;
            try
            {
                //map business entity to data entity
                EltaLin.DataLayer.Data_Entities.Termloanpayment ReturnTermLoanpaymentEntity = AutoMapper.Mapper.Map<EltaLin.BusinessLayer.DomainEntities.Termloanpayment, EltaLin.DataLayer.Data_Entities.Termloanpayment>(tl);
                // The domain object tl is mapped first, so accountsDbContext works only with its
                // own data-layer Termloanpayment.
                _ReturnTermLoanpaymentUpdate = accountsDbContext.ReturnUpdateTermLoanpaymentData(ReturnTermLoanpaymentEntity);
                ReturnUpdateTermLoanpaymentResults.Data = _ReturnTermLoanpaymentUpdate;
                // Any non-null text from the data layer marks success; null keeps the default
                // false.
                if (_ReturnTermLoanpaymentUpdate != null)
                {
                    ReturnUpdateTermLoanpaymentResults.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                // Rethrown without logging.
                throw;
            }
            return ReturnUpdateTermLoanpaymentResults;
        }

        /// <summary>
        /// Used to populate data for GetMenuReportItems from the data base
        /// </summary>
        /// <returns></returns>
        public ResponseResult<List<MenuItems>> GetMenuReportItems(int roleId)
        {
            // Returns report menu items for a role. Here roleId is an int and is passed through
            // unchanged, while the verification lookups above take their role id as a string.
            ResponseResult<List<MenuItems>> GetMenuReportItemsResults = new ResponseResult<List<MenuItems>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {
                //map data base entity to list of business entity    
                List<MenuItems> GetMenuReportItemsList = AutoMapper.Mapper.Map<List<EltaLin.DataLayer.Data_Entities.MenuItems>, List<EltaLin.BusinessLayer.DomainEntities.MenuItems>>(accountsDbContext.GetMenuReportItemslist(roleId));
                // An empty list from the data layer becomes an empty list in Data. IsSuccessful
                // stays false in every case.
                GetMenuReportItemsResults.Data = GetMenuReportItemsList;
            }
            catch (Exception e)
            {
                // Logged under GetMenuReportItems, then rethrown.
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, e, "0", _businessLayer + "GetMenuReportItems");
                throw;
            }
            return GetMenuReportItemsResults;
        }

        /// <summary>
        /// Used to populate data for GetAllConfigs from the data base
        /// </summary>
        /// <returns></returns>
        public ResponseResult<List<PGConfig>> GetAllConfigs()
        {
            // A parameterless read of every PGConfig row; this layer applies no filtering.
            ResponseResult<List<PGConfig>> GetAllConfigsResults = new ResponseResult<List<PGConfig>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {
                //map data base entity to list of business entity    
                List<PGConfig> GetAllConfigslist = AutoMapper.Mapper.Map<List<EltaLin.DataLayer.Data_Entities.PGConfig>, List<EltaLin.BusinessLayer.DomainEntities.PGConfig>>(accountsDbContext.GetAllConfigs());
                // The mapped list goes into Data unchanged, and any filtering or ordering comes
                // only from accountsDbContext.GetAllConfigs.
                GetAllConfigsResults.Data = GetAllConfigslist;
            }
            catch (Exception e)
            {
                // Logged under GetAllConfigs before rethrowing.
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, e, "0", _businessLayer + "GetAllConfigs");
                throw;
            }
            return GetAllConfigsResults;
        }

        /// <summary>
        /// Used to populate data for GetCodes from the data base
        /// </summary>
        /// <returns></returns>
        public ResponseResult<List<Codes>> GetCodes(string code)
        {
            // Codes are filtered here by one value only, while GetAllcodes below passes three
            // values to the data layer.
            ResponseResult<List<Codes>> GetcodesResults = new ResponseResult<List<Codes>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {
                //map data base entity to list of business entity    
                List<Codes> GetcodesList = AutoMapper.Mapper.Map<List<EltaLin.DataLayer.Data_Entities.Codes>, List<EltaLin.BusinessLayer.DomainEntities.Codes>>(accountsDbContext.GetCodes(code));
                // Data holds the mapped Codes list, and IsSuccessful is left false.
                GetcodesResults.Data = GetcodesList;
            }
            catch (Exception e)
            {
                // Logged under GetCodes, then rethrown.
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, e, "0", _businessLayer + "GetCodes");
                throw;
            }
            return GetcodesResults;
        }

        /// <summary>
        /// Used to populate data for GetAllcodes from the data base
        /// </summary>
        /// <returns></returns>
        public ResponseResult<List<AllCodes>> GetAllcodes(string code, String codetext, String codefor)
        {
            // Reuses the variable name from GetCodes, but this result holds AllCodes entries.
            ResponseResult<List<AllCodes>> GetcodesResults = new ResponseResult<List<AllCodes>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {
                //map data base entity to list of business entity    
                List<AllCodes> GetcodesList = AutoMapper.Mapper.Map<List<EltaLin.DataLayer.Data_Entities.AllCodes>, List<EltaLin.BusinessLayer.DomainEntities.AllCodes>>(accountsDbContext.GetAllcodes(code, codetext, codefor));
                // All three arguments went to accountsDbContext.GetAllcodes exactly as received,
                // and the mapped list becomes Data.
                GetcodesResults.Data = GetcodesList;
            }
            catch (Exception e)
            {
                // Logged under GetAllcodes before rethrowing.
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, e, "0", _businessLayer + "GetAllcodes");
                throw;
            }
            return GetcodesResults;
        }

        /// <summary>
        /// Used to populate data for GetConfigdetails from the data base
        /// </summary>
        /// <returns></returns>
        public ResponseResult<List<PageConfiguration1>> GetConfigdetails(string code)
        {
            // Returns page configuration rows for one code. Saveplcdetails writes this same
            // PageConfiguration1 type, and Checkexistpending queries with it.
            ResponseResult<List<PageConfiguration1>> GetConfigdetailsResults = new ResponseResult<List<PageConfiguration1>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {
                //map data base entity to list of business entity    
                List<PageConfiguration1> GetConfigdetailsList = AutoMapper.Mapper.Map<List<EltaLin.DataLayer.Data_Entities.PageConfiguration1>, List<EltaLin.BusinessLayer.DomainEntities.PageConfiguration1>>(accountsDbContext.GetConfigdetails(code));
                // Data holds the mapped configuration list, and IsSuccessful stays false.
                GetConfigdetailsResults.Data = GetConfigdetailsList;
            }
            catch (Exception e)
            {
                // Logged under GetConfigdetails, then rethrown.
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, e, "0", _businessLayer + "GetConfigdetails");
                throw;
            }
            return GetConfigdetailsResults;
        }

        /// <summary>
        /// Used to populate all config Cost Center details from the data base
        /// </summary>
        /// <returns></returns>
        public ResponseResult<List<CostCenterDayLimitConfig>> GetConfigCCdetails()
        {
            // A parameterless read of all cost-center day-limit settings, which is the type
            // SaveCCDayLimitDetails writes.
            ResponseResult<List<CostCenterDayLimitConfig>> GetConfigCCdetailsResults = new ResponseResult<List<CostCenterDayLimitConfig>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {
                //map data base entity to list of business entity    
                List<CostCenterDayLimitConfig> GetConfigCCdetailsList = AutoMapper.Mapper.Map<List<EltaLin.DataLayer.Data_Entities.CostCenterDayLimitConfig>, List<EltaLin.BusinessLayer.DomainEntities.CostCenterDayLimitConfig>>(accountsDbContext.GetConfigCCdetails());
                // The mapped list becomes Data without further checks.
                GetConfigCCdetailsResults.Data = GetConfigCCdetailsList;
            }
            catch (Exception e)
            {
                // Logged under GetConfigCCdetails before rethrowing.
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, e, "0", _businessLayer + "GetConfigCCdetails");
                throw;
            }
            return GetConfigCCdetailsResults;
        }

        /// <summary>
        /// Used to populate Save plc details from config details page
        /// </summary>
        /// <returns></returns>
        public ResponseResult<string> Saveplcdetails(PageConfiguration1 newplcdetails)
        {
            // Saves a page configuration using the same exact "Successfull" rule as
            // Savetermloanpaymentdetails.
            var SaveConfigplcdetailsresults = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            // Stays empty only when an exception is thrown, and then it is never returned.
            string data = "";
            try
            {
                ////map business entity to data base entity
                EltaLin.DataLayer.Data_Entities.PageConfiguration1 plcdetailsEntity = AutoMapper.Mapper.Map<PageConfiguration1, EltaLin.DataLayer.Data_Entities.PageConfiguration1>(newplcdetails);
                // newplcdetails has been mapped to the data-layer PageConfiguration1, and that
                // entity is saved through accountsDbContext.Saveplcdetails.
                data = accountsDbContext.Saveplcdetails(plcdetailsEntity);
                SaveConfigplcdetailsresults.Data = data;
                // For example, "Successfull" gives true. Any other text, including null, keeps
                // false but still lands in Data.
                if (data == "Successfull")
                {
                    SaveConfigplcdetailsresults.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                // Rethrown without logging.
                throw;
            }
            return SaveConfigplcdetailsresults;
        }


        /// <summary>
        /// Used to populate Save plc details from config details page for custom cost center
        /// </summary>
        /// <returns></returns>
        public ResponseResult<string> SaveCCDayLimitDetails(CostCenterDayLimitConfig newplcdetails)
        {
            // Although its variable and parameter names match Saveplcdetails, this method maps and
            // saves a CostCenterDayLimitConfig.
            var SaveConfigplcdetailsresults = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string data = "";
            try
            {
                ////map business entity to data base entity
                EltaLin.DataLayer.Data_Entities.CostCenterDayLimitConfig plcdetailsEntity = AutoMapper.Mapper.Map<CostCenterDayLimitConfig, EltaLin.DataLayer.Data_Entities.CostCenterDayLimitConfig>(newplcdetails);
                // The mapped cost-center entity is saved through
                // accountsDbContext.SaveCCDayLimitDetails, and the status text it returns is
                // stored next.
                data = accountsDbContext.SaveCCDayLimitDetails(plcdetailsEntity);
                SaveConfigplcdetailsresults.Data = data;
                // Uses the same exact, case-sensitive "Successfull" match as the other
                // text-checked saves.
                if (data == "Successfull")
                {
                    SaveConfigplcdetailsresults.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                // Rethrown without logging.
                throw;
            }
            return SaveConfigplcdetailsresults;
        }

        /// <summary>
        /// Used to check pending items in config page from the databse
        /// </summary>
        /// <returns></returns>
        public ResponseResult<bool> Checkexistpending(PageConfiguration1 code)
        {
            // Data starts as false rather than null because the payload is a bool.
            var Checkexistpendingresults = new ResponseResult<bool>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = false
            };
            bool checkbool = false;
            try
            {
                ////map business entity to data base entity
                EltaLin.DataLayer.Data_Entities.PageConfiguration1 plcdetailsEntity = AutoMapper.Mapper.Map<PageConfiguration1, EltaLin.DataLayer.Data_Entities.PageConfiguration1>(code);
                // The whole mapped page configuration is passed to
                // accountsDbContext.Checkexistpending, and its bool becomes both Data and
                // IsSuccessful.
                checkbool = accountsDbContext.Checkexistpending(plcdetailsEntity);
                Checkexistpendingresults.Data = checkbool;
                // IsSuccessful mirrors the answer itself: true when the data layer returns true,
                // false when it returns false. So false here does not mean the call failed, since
                // failures throw instead.
                if (checkbool)
                {
                    Checkexistpendingresults.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                // Rethrown without logging.
                throw;
            }
            return Checkexistpendingresults;
        }


        /// <summary>
        /// Used to populate data for GetMenuConfigurationItems from the data base
        /// </summary>
        /// <returns></returns>
        public ResponseResult<List<MenuItems>> GetMenuConfigurationItems(int roleId)
        {
            // Has the same shape as GetMenuReportItems but reads configuration menu items through
            // GetMenuConfigurationItems.
            ResponseResult<List<MenuItems>> GetMenuConfigurationItemsResults = new ResponseResult<List<MenuItems>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {
                //map data base entity to list of business entity    
                List<MenuItems> GetMenuConfigurationItemsList = AutoMapper.Mapper.Map<List<EltaLin.DataLayer.Data_Entities.MenuItems>, List<EltaLin.BusinessLayer.DomainEntities.MenuItems>>(accountsDbContext.GetMenuConfigurationItems(roleId));
                // Data holds the mapped MenuItems list, and IsSuccessful stays false.
                GetMenuConfigurationItemsResults.Data = GetMenuConfigurationItemsList;
            }
            catch (Exception e)
            {
                // Logged under GetMenuConfigurationItems, then rethrown.
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, e, "0", _businessLayer + "GetMenuConfigurationItems");
                throw;
            }
            return GetMenuConfigurationItemsResults;
        }

        /// <summary>
        /// Used to populate data for GetCheckconfigtype from the data base
        /// </summary>
        /// <returns></returns>
        public ResponseResult<List<PageConfiguration1>> GetCheckconfigtype(string code, String codetext, String codefor)
        {
            // Takes the same three-value argument list as GetAllcodes, but the result is
            // PageConfiguration1 rows.
            ResponseResult<List<PageConfiguration1>> GetCheckconfigtypeResults = new ResponseResult<List<PageConfiguration1>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {
                //map data base entity to list of business entity    
                List<PageConfiguration1> GetCheckconfigtypeList = AutoMapper.Mapper.Map<List<EltaLin.DataLayer.Data_Entities.PageConfiguration1>, List<EltaLin.BusinessLayer.DomainEntities.PageConfiguration1>>(accountsDbContext.GetCheckconfigtype(code, codetext, codefor));
                // The three arguments were passed through unchanged, and the mapped list becomes
                // Data.
                GetCheckconfigtypeResults.Data = GetCheckconfigtypeList;
            }
            catch (Exception e)
            {
                // Logged under GetCheckconfigtype before rethrowing.
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, e, "0", _businessLayer + "GetCheckconfigtype");
                throw;
            }
            return GetCheckconfigtypeResults;
        }

        /// <summary>
        /// Used to populate data for GetAgencyCloseVerificationPendings from the data base
        /// </summary>
        /// <returns></returns>
        public ResponseResult<AddTermLoan> GetAgencyCloseVerificationPendings(int AgencyId, int Roleid, String AgencyCode)
        {
            // Returns a single AddTermLoan built from three inputs, the agency id, role id and
            // agency code, all passed through as given.
            ResponseResult<AddTermLoan> GetAgencyCloseVerificationPendingsResults = new ResponseResult<AddTermLoan>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {
                //map data base entity to business entity    
                AddTermLoan _Agencycloseverificationpendings = AutoMapper.Mapper.Map<EltaLin.DataLayer.Data_Entities.AddTermLoan, EltaLin.BusinessLayer.DomainEntities.AddTermLoan>(accountsDbContext.GetAgencyCloseVerificationPendings(AgencyId, Roleid, AgencyCode));
                // Data is whatever the mapper yields for the single data-layer result, with no
                // further checks.
                GetAgencyCloseVerificationPendingsResults.Data = _Agencycloseverificationpendings;
            }
            catch (Exception e)
            {
                // Logged under GetAgencyCloseVerificationPendings, then rethrown.
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, e, "0", _businessLayer + "GetAgencyCloseVerificationPendings");
                throw;
            }
            return GetAgencyCloseVerificationPendingsResults;
        }

        /// <summary>
        /// Used to populate CloseAgencyNotifications data from add Term loan page
        /// </summary>
        /// <returns></returns>
        public ResponseResult<string> CloseAgencyNotifications(AddTermLoan saveNotification)
        {
            // A notification write that uses the same AddTermLoan type as
            // GetAgencyCloseVerificationPendings.
            var SaveCloseAgencyNotificationsResults = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            // Stays null unless the data layer returns a value.
            string SaveNotifications = null;
            try
            {
                //map business entity to data entity
                EltaLin.DataLayer.Data_Entities.AddTermLoan Notificationentity = AutoMapper.Mapper.Map<EltaLin.BusinessLayer.DomainEntities.AddTermLoan, EltaLin.DataLayer.Data_Entities.AddTermLoan>(saveNotification);
                // The mapped data-layer AddTermLoan goes to
                // accountsDbContext.CloseAgencyNotifications, and the text it returns becomes
                // Data.
                SaveNotifications = accountsDbContext.CloseAgencyNotifications(Notificationentity);
                SaveCloseAgencyNotificationsResults.Data = SaveNotifications;
                // Any non-null return marks success whatever its wording.
                if (SaveNotifications != null)
                {
                    SaveCloseAgencyNotificationsResults.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                // Rethrown without logging.
                throw;
            }
            return SaveCloseAgencyNotificationsResults;
        }

        /// <summary>
        /// Used to populate data for  GetCloseTLAgemcyDetailsbyRoleid from add term loan from the data base
        /// </summary>
        /// <returns></returns>
        public ResponseResult<List<AddTermLoan>> GetCloseTLAgemcyDetailsbyRoleid(int Roleid, String Type)
        {
            // Reuses the variable name from GetAgencyCloseVerificationPendings, but this one holds
            // a list filtered by Roleid and Type.
            ResponseResult<List<AddTermLoan>> GetAgencyCloseVerificationPendingsResults = new ResponseResult<List<AddTermLoan>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {
                //map data base entity to list of business entity    
                List<AddTermLoan> _Agencycloseverificationpendings = AutoMapper.Mapper.Map<List<EltaLin.DataLayer.Data_Entities.AddTermLoan>, List<EltaLin.BusinessLayer.DomainEntities.AddTermLoan>>(accountsDbContext.GetCloseTLAgemcyDetailsbyRoleid(Roleid, Type));
                // Data holds the mapped list, and IsSuccessful stays false.
                GetAgencyCloseVerificationPendingsResults.Data = _Agencycloseverificationpendings;
            }
            catch (Exception e)
            {
                // Logged under GetCloseTLAgemcyDetailsbyRoleid before rethrowing.
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, e, "0", _businessLayer + "GetCloseTLAgemcyDetailsbyRoleid");
                throw;
            }
            return GetAgencyCloseVerificationPendingsResults;
        }

        /// <summary>
        /// Used to populate  data for Update user left employee details from the data base
        /// </summary>
        /// <returns></returns>
        public ResponseResult<string> UpdateLeftEmployee(NewUsers usr)
        {
            // Updates a NewUsers record and uses the null-based success rule.
            var UpdateLeftEmployeeResults = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string _Leftemployee = null;
            try
            {
                //map business entity to data entity
                EltaLin.DataLayer.Data_Entities.NewUsers agencycustomvalues = AutoMapper.Mapper.Map<EltaLin.BusinessLayer.DomainEntities.NewUsers, EltaLin.DataLayer.Data_Entities.NewUsers>(usr);
                // The mapped data-layer NewUsers is passed to
                // accountsDbContext.UpdateLeftEmployee, and its returned text becomes Data.
                _Leftemployee = accountsDbContext.UpdateLeftEmployee(agencycustomvalues);
                UpdateLeftEmployeeResults.Data = _Leftemployee;
                // Only a null return leaves IsSuccessful false.
                if (_Leftemployee != null)
                {
                    UpdateLeftEmployeeResults.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                // Rethrown without logging.
                throw;
            }
            return UpdateLeftEmployeeResults;
        }

        /// <summary>
        /// Used to populate data for GetAllDeparments from the data base
        /// </summary>
        /// <returns></returns>
        public ResponseResult<List<Departments>> GetAllDeparments()
        {
            // Reads all departments without filtering. SaveDepartment below writes the same type.
            ResponseResult<List<Departments>> GetAllDeparmentsResults = new ResponseResult<List<Departments>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {
                //map data base entity to list of business entity    
                List<Departments> Departmentlist = AutoMapper.Mapper.Map<List<EltaLin.DataLayer.Data_Entities.Departments>, List<EltaLin.BusinessLayer.DomainEntities.Departments>>(accountsDbContext.GetAllDeparments());
                // The mapped Departments list becomes Data, and IsSuccessful stays false.
                GetAllDeparmentsResults.Data = Departmentlist;
            }
            catch (Exception e)
            {
                // Logged under GetAllDeparments, then rethrown.
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, e, "0", _businessLayer + "GetAllDeparments");
                throw;
            }
            return GetAllDeparmentsResults;
        }

        /// <summary>
        /// Used to populate  data for Save Department details from the data base
        /// </summary>
        /// <returns></returns>
        public ResponseResult<string> SaveDepartment(Departments Dept)
        {
            // Saves a department, and any non-null return counts as success.
            var SaveDepartmentResults = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string _SaveDept = null;
            try
            {
                //map business entity to data entity
                EltaLin.DataLayer.Data_Entities.Departments departmententity = AutoMapper.Mapper.Map<EltaLin.BusinessLayer.DomainEntities.Departments, EltaLin.DataLayer.Data_Entities.Departments>(Dept);
                // The mapped data-layer Departments entity is saved through
                // accountsDbContext.SaveDepartment.
                _SaveDept = accountsDbContext.SaveDepartment(departmententity);
                SaveDepartmentResults.Data = _SaveDept;
                // A null return keeps the default false, and Data stays null as well.
                if (_SaveDept != null)
                {
                    SaveDepartmentResults.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                // Rethrown without logging.
                throw;
            }
            return SaveDepartmentResults;
        }

        /// <summary>
        /// Used to populate data for GetAllDesignations from the data base
        /// </summary>
        /// <returns></returns>
        public ResponseResult<List<Designations>> GetAllDesignations()
        {
            // Reads designations and mirrors GetAllDeparments.
            ResponseResult<List<Designations>> GetAllDesignationsResults = new ResponseResult<List<Designations>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {
                //map data base entity to list of business entity    
                List<Designations> Designationlist = AutoMapper.Mapper.Map<List<EltaLin.DataLayer.Data_Entities.Designations>, List<EltaLin.BusinessLayer.DomainEntities.Designations>>(accountsDbContext.GetAllDesignations());
                // Data holds the mapped Designations list, and IsSuccessful is left false.
                GetAllDesignationsResults.Data = Designationlist;
            }
            catch (Exception e)
            {
                // Logged under GetAllDesignations before rethrowing.
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, e, "0", _businessLayer + "GetAllDesignations");
                throw;
            }
            return GetAllDesignationsResults;
        }

        /// <summary>
        /// Used to populate  data for Save Designation details from the data base
        /// </summary>
        /// <returns></returns>
        public ResponseResult<string> SaveDesignation(Designations Design)
        {
            // Follows the same pattern as SaveDepartment, for designations.
            var SaveDesignationResults = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string _SaveDestination = null;
            try
            {
                //map business entity to data entity
                EltaLin.DataLayer.Data_Entities.Designations designationentity = AutoMapper.Mapper.Map<EltaLin.BusinessLayer.DomainEntities.Designations, EltaLin.DataLayer.Data_Entities.Designations>(Design);
                // The mapped entity goes to accountsDbContext.SaveDesignation, and its returned
                // text becomes Data.
                _SaveDestination = accountsDbContext.SaveDesignation(designationentity);
                SaveDesignationResults.Data = _SaveDestination;
                // Any non-null text marks success, and null keeps IsSuccessful false.
                if (_SaveDestination != null)
                {
                    SaveDesignationResults.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                // Rethrown without logging, so a failed save surfaces only to the caller.
                throw;
            }
            return SaveDesignationResults;
        }
    }
}
