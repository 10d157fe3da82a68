/*
 * Business-layer facade for HR operations: each public method wraps one call on a single
 * data-layer object and uses AutoMapper's static Mapper to convert between data-layer entities
 * (alias CT) and business entities (alias PO, or the plain DomainEntities types). Every method
 * starts from a ResponseResult with IsSuccessful false, Message null, ResponseCode 200 and Data
 * null, then fills Data from the data-layer reply. Read methods pass results outward and never set
 * IsSuccessful. Write methods map their input inward, store the returned status string in Data,
 * and set IsSuccessful from that string. Read failures are logged through the shared log helper
 * and rethrown; write failures are rethrown without logging. All calls on one instance share the
 * data-layer object and logger created in the constructor, and no call depends on another having
 * run first.
 */
using AutoMapper;
using TalvaroTestApplication.Utilities;
using System;
using System.Collections.Generic;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.Interfaces;
using CT = EltaLin.DataLayer;
using PO = EltaLin.BusinessLayer.DomainEntities.HRDomainEntities;
namespace EltaLin.BusinessLayer
{
    /// <summary>
    /// Implements IHRBusinessInterface with no state besides the two collaborators built in the
    /// constructor. Neither the data layer nor the logger can be supplied from outside, so swapping
    /// either one, for example in tests, means changing the constructor. Each Map call needs a map
    /// for its type pair registered in AutoMapper's static configuration before first use; without
    /// one the call throws, and in read methods that exception is logged and rethrown.
    /// </summary>
    public class HRBusiness : IHRBusinessInterface
    {
        #region SQLCONNECTION

        /// <summary>
        /// Data-layer object that every method delegates to. It has no access modifier, so it is
        /// private. It is assigned once in the constructor and only read after that, so all calls
        /// on this instance go through the same object.
        /// </summary>
        CT.HRDataLayer HrDbContext;
        /// <summary>
        /// Declared as the interface but always filled with an NLogHelper by the constructor. Only
        /// the catch blocks of read methods use it; write methods never log.
        /// </summary>
        private INLogHelper _logHelper;
        /// <summary>
        /// Prefix for the last LogException argument. With the trailing space, _businessLayer +
        /// "GetAllHolidays" gives "Accounts Business Layer GetAllHolidays". Because it is static
        /// readonly, every instance shares the same text and it cannot change after type
        /// initialization.
        /// </summary>
        private static readonly string _businessLayer = "Accounts Business Layer ";
        /// <summary>
        /// Builds both collaborators eagerly. If creating HRDataLayer or NLogHelper throws, no
        /// HRBusiness instance is produced, so methods never see a null HrDbContext or _logHelper.
        /// </summary>
        public HRBusiness()
        {
            // One data-layer object per business instance, reused by every later method call on
            // that instance.
            HrDbContext = new CT.HRDataLayer();
            // Created up front so the catch blocks can log without checking for null first.
            _logHelper = new NLogHelper();
        }
        #endregion
        #region Employee Category Methods
        /// <summary>
        /// Returns every department: the data-layer list is mapped element by element to
        /// PO.EmpDepartments. On success Data holds the list but IsSuccessful stays false, as in
        /// every read method in this class. Callers therefore detect success from Data or from the
        /// absence of an exception, not from the flag.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<List<PO.EmpDepartments>> GetAllDeparments()
        {
            // Default envelope repeated in every method. No method here assigns Message or
            // ResponseCode afterwards, so any returned result carries a null Message and code 200,
            // whether or not the operation did anything.
            var result = new ResponseResult<List<PO.EmpDepartments>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                // The data-layer call is evaluated as the Map argument, so an exception from the
                // query and one from the mapping both land in the same catch and are logged the
                // same way.
                List<PO.EmpDepartments> ListDepartments = AutoMapper.Mapper.Map<List<CT.Data_Entities.HRDataEntities.EmpDepartments>, List<PO.EmpDepartments>>(HrDbContext.GetAllDeparments());
                result.Data = ListDepartments;
            }
            catch (Exception ex)
            {

                // Arguments are TalvaroAPI twice, an empty string, the exception, "0", and the
                // prefixed method name. That last value is the only place the failing method is
                // identified in the log.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetAllDeparments");
                // A bare throw rethrows the same exception object with its original stack trace.
                // The caller sees the data-layer or AutoMapper failure itself, and the half-built
                // result is discarded.
                throw;
            }
            return result;
        }

        /// <summary>
        /// Lists all leave types by mapping CT LeaveTypes to PO.LeaveTypes. It takes no filter, so
        /// whatever set the data layer returns is passed on unchanged in content and order.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<List<PO.LeaveTypes>> GetEmpLeaveTypes()
        {
            var result = new ResponseResult<List<PO.LeaveTypes>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<PO.LeaveTypes> ListEmpLeaveTypes = AutoMapper.Mapper.Map<List<CT.Data_Entities.HRDataEntities.LeaveTypes>, List<PO.LeaveTypes>>(HrDbContext.GetEmpLeaveTypes());
                result.Data = ListEmpLeaveTypes;
            }
            catch (Exception ex)
            {

                // Logged under "Accounts Business Layer GetEmpLeaveTypes" before the exception
                // propagates.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetEmpLeaveTypes");
                throw;
            }
            return result;

        }

        /// <summary>
        /// Saves a holiday described by the general HRRules object, the same input type used by the
        /// category, leave, advance and notice-period save and delete methods. The data layer's
        /// string reply becomes Data and also decides IsSuccessful.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<string> SaveNewHoliday(PO.HRRules objHRRules)
        {
            var result = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            // Declared outside the try but only read inside it. Its starting null matters only in
            // the sense that a null reply leaves the flag false.
            string StrMsg = null;
            try
            {
                // The domain object is mapped to its data-layer twin before the database call. If
                // mapping throws, the data layer is never reached and nothing is saved.
                CT.Data_Entities.HRDataEntities.HRRules objHolidayData = AutoMapper.Mapper.Map<PO.HRRules, CT.Data_Entities.HRDataEntities.HRRules>(objHRRules);
                StrMsg = HrDbContext.SaveNewHoliday(objHolidayData);
                result.Data = StrMsg;
                // Null is the only failure signal checked. Any non-null reply, including an empty
                // string or any message text, sets IsSuccessful to true.
                if (StrMsg != null)
                {
                    result.IsSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                // Write failures skip _logHelper entirely, so nothing about them is logged in this
                // layer. The exception reaches the caller with its stack trace intact.
                throw;
            }
            return result;
        }

        /// <summary>
        /// Returns all holidays as PO.Holidays. It has the same shape as the other list readers:
        /// map the data-layer list, put it in Data, and log and rethrow on failure.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<List<PO.Holidays>> GetAllHolidays()
        {
            var result = new ResponseResult<List<PO.Holidays>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                // If the data layer returns an empty list, Data is an empty mapped list and the
                // envelope otherwise looks identical to a populated one.
                List<PO.Holidays> ListEmpHolidays = AutoMapper.Mapper.Map<List<CT.Data_Entities.HRDataEntities.Holidays>, List<PO.Holidays>>(HrDbContext.GetAllHolidays());
                result.Data = ListEmpHolidays;
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetAllHolidays");
                throw;
            }
            return result;
        }

        /// <summary>
        /// Returns every employee category as PO.EmpCategorys. Several later methods return the
        /// same type from different data-layer queries, so the element type alone does not tell
        /// which list a caller received.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<List<PO.EmpCategorys>> GetAllEmpCategories()
        {
            var result = new ResponseResult<List<PO.EmpCategorys>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<PO.EmpCategorys> ListEmpCategories = AutoMapper.Mapper.Map<List<CT.Data_Entities.HRDataEntities.EmpCategorys>, List<PO.EmpCategorys>>(HrDbContext.GetAllEmpCategories());
                result.Data = ListEmpCategories;
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetAllEmpCategories");
                throw;
            }
            return result;
        }

        /// <summary>
        /// Saves a new employee category from an HRRules object. The status string from the data
        /// layer is copied into Data whether or not it is null. IsSuccessful is true for any
        /// non-null reply.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<string> SaveNewEmpCategory(PO.HRRules objHRRules)
        {
            var result = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string StrMsg = null;
            try
            {
                // Same HRRules-to-HRRules map used by SaveNewHoliday; changing that AutoMapper
                // profile affects every rule save and delete method in this class at once.
                CT.Data_Entities.HRDataEntities.HRRules objCategoryData = AutoMapper.Mapper.Map<PO.HRRules, CT.Data_Entities.HRDataEntities.HRRules>(objHRRules);
                StrMsg = HrDbContext.SaveNewEmpCategory(objCategoryData);
                result.Data = StrMsg;
                if (StrMsg != null)
                {
                    result.IsSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return result;
        }

        /// <summary>
        /// Returns states as the unaliased DomainEntities.State, mapped from CT.Data_Entities.State
        /// rather than from the HRDataEntities namespace. It shares that map with
        /// GetCostCenterStatesForMinWage, GetStatesListForSalary and GetStatesListForTax.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<List<State>> GetCostCenterStatesList()
        {
            var result = new ResponseResult<List<State>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<State> ListStates = AutoMapper.Mapper.Map<List<CT.Data_Entities.State>, List<State>>(HrDbContext.GetCostCenterStatesList());
                result.Data = ListStates;
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetCostCenterStatesList");
                throw;
            }
            return result;
        }

        /// <summary>
        /// Deletes a holiday by passing the whole mapped HRRules object to the data layer. Whatever
        /// fields identify the record must therefore be set on the input. The flag follows the
        /// usual non-null rule.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<string> DeleteHoliday(PO.HRRules objHRRules)
        {
            var result = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string StrMsg = null;
            try
            {
                CT.Data_Entities.HRDataEntities.HRRules objHolidayDelete = AutoMapper.Mapper.Map<PO.HRRules, CT.Data_Entities.HRDataEntities.HRRules>(objHRRules);
                StrMsg = HrDbContext.DeleteHoliday(objHolidayDelete);
                result.Data = StrMsg;
                if (StrMsg != null)
                {
                    result.IsSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return result;
        }

        /// <summary>
        /// Both ints and the States string are forwarded unchanged, and the string reply needs no
        /// mapping. IsSuccessful is never set here, so a caller reads the answer only from Data.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<string> CheckCustomLeaveExist(int leavetypeid, int CategoryId, string States)
        {
            var result = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                // Any value the data layer returns, null included, becomes Data as is.
                string StrMsg = HrDbContext.CheckCustomLeaveExist(leavetypeid, CategoryId, States);
                result.Data = StrMsg;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "CheckCustomLeaveExist");
                throw;
            }
            return result;
        }

        /// <summary>
        /// Saves a rule from HRRules through SaveELorPaidLeaveRule. Success and failure follow the
        /// same non-null reply rule as the other HRRules writers.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<string> SaveELorPaidLeaveRule(PO.HRRules objHRRules)
        {
            var result = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string StrMsg = null;
            try
            {
                CT.Data_Entities.HRDataEntities.HRRules objCategoryData = AutoMapper.Mapper.Map<PO.HRRules, CT.Data_Entities.HRDataEntities.HRRules>(objHRRules);
                StrMsg = HrDbContext.SaveELorPaidLeaveRule(objCategoryData);
                result.Data = StrMsg;
                if (StrMsg != null)
                {
                    result.IsSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return result;
        }
        /// <summary>
        /// Returns a single ExistingElPaidLeave object rather than a list. It takes no arguments,
        /// so the caller gets whatever the data layer resolves without any filter from this layer.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<PO.ExistingElPaidLeave> CheckCustomLeaveExistForPageload()
        {
            var result = new ResponseResult<PO.ExistingElPaidLeave>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                // Single-object map: the data-layer ExistingElPaidLeave is converted field by
                // field to the PO type in one call.
                PO.ExistingElPaidLeave objELPaidLeaveRule = AutoMapper.Mapper.Map<CT.Data_Entities.HRDataEntities.ExistingElPaidLeave, PO.ExistingElPaidLeave>(HrDbContext.CheckCustomLeaveExistForPageload());
                result.Data = objELPaidLeaveRule;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "CheckCustomLeaveExistForPageload");
                throw;
            }
            return result;
        }

        /// <summary>
        /// Deletes through DeleteELPaidLeave with the full mapped HRRules object. As with the other
        /// deletes, a non-null reply is reported as success regardless of its text.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<string> DeleteELPaidLeave(PO.HRRules objHRRules)
        {
            var result = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string StrMsg = null;
            try
            {
                CT.Data_Entities.HRDataEntities.HRRules objCategoryData = AutoMapper.Mapper.Map<PO.HRRules, CT.Data_Entities.HRDataEntities.HRRules>(objHRRules);
                StrMsg = HrDbContext.DeleteELPaidLeave(objCategoryData);
                result.Data = StrMsg;
                if (StrMsg != null)
                {
                    result.IsSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return result;
        }

        /// <summary>
        /// Returns all ELorPaidLeaveRule rows mapped to the PO type, logging under the method's own
        /// name on failure.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<List<PO.ELorPaidLeaveRule>> GetAllLPaidLeavesData()
        {
            var result = new ResponseResult<List<PO.ELorPaidLeaveRule>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<PO.ELorPaidLeaveRule> ListELPaidLeave = AutoMapper.Mapper.Map<List<CT.Data_Entities.HRDataEntities.ELorPaidLeaveRule>, List<PO.ELorPaidLeaveRule>>(HrDbContext.GetAllLPaidLeavesData());
                result.Data = ListELPaidLeave;
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetAllLPaidLeavesData");
                throw;
            }
            return result;
        }

        /// <summary>
        /// Saves a rule through SaveHRAdvanceRule using the shared HRRules map. The data layer's
        /// reply string is returned unaltered in Data.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<string> SaveHRAdvanceRule(PO.HRRules objHRRules)
        {
            var result = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string StrMsg = null;
            try
            {
                CT.Data_Entities.HRDataEntities.HRRules objHRAdvanceRule = AutoMapper.Mapper.Map<PO.HRRules, CT.Data_Entities.HRDataEntities.HRRules>(objHRRules);
                StrMsg = HrDbContext.SaveHRAdvanceRule(objHRAdvanceRule);
                result.Data = StrMsg;
                if (StrMsg != null)
                {
                    result.IsSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return result;
        }

        /// <summary>
        /// Deletes through DeleteAdvanceRule with the mapped HRRules. IsSuccessful is true whenever
        /// the reply is non-null.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<string> DeleteAdvanceRule(PO.HRRules objHRRules)
        {
            var result = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string StrMsg = null;
            try
            {
                CT.Data_Entities.HRDataEntities.HRRules objHRulesData = AutoMapper.Mapper.Map<PO.HRRules, CT.Data_Entities.HRDataEntities.HRRules>(objHRRules);
                StrMsg = HrDbContext.DeleteAdvanceRule(objHRulesData);
                result.Data = StrMsg;
                if (StrMsg != null)
                {
                    result.IsSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return result;
        }

        /// <summary>
        /// Returns all AdvanceRules rows mapped to PO.AdvanceRules.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<List<PO.AdvanceRules>> GetAllAdvanceRuleData()
        {
            var result = new ResponseResult<List<PO.AdvanceRules>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<PO.AdvanceRules> ListEmpRules = AutoMapper.Mapper.Map<List<CT.Data_Entities.HRDataEntities.AdvanceRules>, List<PO.AdvanceRules>>(HrDbContext.GetAllAdvanceRuleData());
                result.Data = ListEmpRules;
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetAllAdvanceRuleData");
                throw;
            }
            return result;
        }

        /// <summary>
        /// Same output type as GetAllEmpCategories but sourced from GetEmpCategoriesForAdvanceRule.
        /// This layer applies no filter of its own; any difference in the returned set comes from
        /// the data-layer call.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<List<PO.EmpCategorys>> GetEmpCategoriesForAdvanceRule()
        {
            var result = new ResponseResult<List<PO.EmpCategorys>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<PO.EmpCategorys> ListEmpCategories = AutoMapper.Mapper.Map<List<CT.Data_Entities.HRDataEntities.EmpCategorys>, List<PO.EmpCategorys>>(HrDbContext.GetEmpCategoriesForAdvanceRule());
                result.Data = ListEmpCategories;
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetEmpCategoriesForAdvanceRule");
                throw;
            }
            return result;
        }

        /// <summary>
        /// Category list from GetEmpCategoriesForNoticePeriod, mapped with the same EmpCategorys
        /// map as the other category readers.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<List<PO.EmpCategorys>> GetEmpCategoriesForNoticePeriod()
        {
            var result = new ResponseResult<List<PO.EmpCategorys>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<PO.EmpCategorys> ListEmpCategories = AutoMapper.Mapper.Map<List<CT.Data_Entities.HRDataEntities.EmpCategorys>, List<PO.EmpCategorys>>(HrDbContext.GetEmpCategoriesForNoticePeriod());
                result.Data = ListEmpCategories;
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetEmpCategoriesForNoticePeriod");
                throw;
            }
            return result;
        }

        /// <summary>
        /// Saves a rule through SaveHRNoticePeriodRule. Like the other writers it does not log on
        /// failure.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<string> SaveHRNoticePeriodRule(PO.HRRules objHRRules)
        {
            var result = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string StrMsg = null;
            try
            {
                CT.Data_Entities.HRDataEntities.HRRules objHRRule = AutoMapper.Mapper.Map<PO.HRRules, CT.Data_Entities.HRDataEntities.HRRules>(objHRRules);
                StrMsg = HrDbContext.SaveHRNoticePeriodRule(objHRRule);
                result.Data = StrMsg;
                if (StrMsg != null)
                {
                    result.IsSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return result;
        }

        /// <summary>
        /// Deletes through DeleteNoticePeriod using the full mapped HRRules object. The usual
        /// non-null reply rule sets the flag.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<string> DeleteNoticePeriod(PO.HRRules objHRRules)
        {
            var result = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string StrMsg = null;
            try
            {
                CT.Data_Entities.HRDataEntities.HRRules objHRRulesData = AutoMapper.Mapper.Map<PO.HRRules, CT.Data_Entities.HRDataEntities.HRRules>(objHRRules);
                StrMsg = HrDbContext.DeleteNoticePeriod(objHRRulesData);
                result.Data = StrMsg;
                if (StrMsg != null)
                {
                    result.IsSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return result;
        }

        /// <summary>
        /// Returns EmployeeNoticePeriodRules rows mapped to the PO type.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<List<PO.EmployeeNoticePeriodRules>> GetNoticePeriodData()
        {
            var result = new ResponseResult<List<PO.EmployeeNoticePeriodRules>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<PO.EmployeeNoticePeriodRules> ListEmpNoticePeriods = AutoMapper.Mapper.Map<List<CT.Data_Entities.HRDataEntities.EmployeeNoticePeriodRules>, List<PO.EmployeeNoticePeriodRules>>(HrDbContext.GetNoticePeriodData());
                result.Data = ListEmpNoticePeriods;
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetNoticePeriodData");
                throw;
            }
            return result;
        }
        //Salary rule
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<List<State>> GetCostCenterStatesForMinWage(string Skilltype)
        {
            // Skilltype is forwarded unchanged to GetCostCenterStatesForMinWage, with no null or
            // format check here. The resulting states are mapped with the shared State map.
            var result = new ResponseResult<List<State>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<State> ListStates = AutoMapper.Mapper.Map<List<CT.Data_Entities.State>, List<State>>(HrDbContext.GetCostCenterStatesForMinWage(Skilltype));
                result.Data = ListStates;
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetCostCenterStatesForMinWage");
                throw;
            }
            return result;
        }

        /// <summary>
        /// Saves a rule built from PO.SalaryMinWages; the parameter name objHRRules does not mean
        /// it is an HRRules object. The same type is used by GetAllStaffSalryHeads and
        /// DeleteHRSalaryHeadMinWage.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<string> SaveHRSalaryRules(PO.SalaryMinWages objHRRules)
        {
            var result = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string StrMsg = null;
            try
            {
                CT.Data_Entities.HRDataEntities.SalaryMinWages objHRSalaryRule = AutoMapper.Mapper.Map<PO.SalaryMinWages, CT.Data_Entities.HRDataEntities.SalaryMinWages>(objHRRules);
                // The reply string goes straight into Data, and non-null sets IsSuccessful.
                StrMsg = HrDbContext.SaveHRSalaryRules(objHRSalaryRule);
                result.Data = StrMsg;
                if (StrMsg != null)
                {
                    result.IsSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return result;
        }

        /// <summary>
        /// Returns SalaryMinWages rows from GetAllStaffSalryHeads, mapped with the same type pair
        /// that SaveHRSalaryRules uses in the opposite direction.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<List<PO.SalaryMinWages>> GetAllStaffSalryHeads()
        {
            var result = new ResponseResult<List<PO.SalaryMinWages>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<PO.SalaryMinWages> ListMinWageSalaryHeads = AutoMapper.Mapper.Map<List<CT.Data_Entities.HRDataEntities.SalaryMinWages>, List<PO.SalaryMinWages>>(HrDbContext.GetAllStaffSalryHeads());
                result.Data = ListMinWageSalaryHeads;
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetAllStaffSalryHeads");
                throw;
            }
            return result;
        }

        /// <summary>
        /// Returns MinWageData rows mapped to PO.MinWageData.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<List<PO.MinWageData>> GetAllMinWageRule()
        {
            var result = new ResponseResult<List<PO.MinWageData>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<PO.MinWageData> ListMinWageRules = AutoMapper.Mapper.Map<List<CT.Data_Entities.HRDataEntities.MinWageData>, List<PO.MinWageData>>(HrDbContext.GetAllMinWageRule());
                result.Data = ListMinWageRules;
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetAllMinWageRule");
                throw;
            }
            return result;
        }

        /// <summary>
        /// Deletes through DeleteHRSalaryHeadMinWage with a mapped SalaryMinWages object. A
        /// non-null reply marks success.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<string> DeleteHRSalaryHeadMinWage(PO.SalaryMinWages objHRRules)
        {
            var result = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string StrMsg = null;
            try
            {
                CT.Data_Entities.HRDataEntities.SalaryMinWages objHRMinWageDelete = AutoMapper.Mapper.Map<PO.SalaryMinWages, CT.Data_Entities.HRDataEntities.SalaryMinWages>(objHRRules);
                StrMsg = HrDbContext.DeleteHRSalaryHeadMinWage(objHRMinWageDelete);
                result.Data = StrMsg;
                if (StrMsg != null)
                {
                    result.IsSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return result;
        }

        /// <summary>
        /// Category list from GetEmpCategoriesForSalaryHeadRule, with the same shape and map as the
        /// other category readers.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<List<PO.EmpCategorys>> GetEmpCategoriesForSalaryHeadRule()
        {
            var result = new ResponseResult<List<PO.EmpCategorys>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<PO.EmpCategorys> ListEmpCategories = AutoMapper.Mapper.Map<List<CT.Data_Entities.HRDataEntities.EmpCategorys>, List<PO.EmpCategorys>>(HrDbContext.GetEmpCategoriesForSalaryHeadRule());
                result.Data = ListEmpCategories;
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetEmpCategoriesForSalaryHeadRule");
                throw;
            }
            return result;
        }

        //Gratuity Rule  
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<string> SaveHRGratuityRule(PO.GratuityEligibility objHRRules)
        {
            // Saves a gratuity rule from PO.GratuityEligibility. GetGratuityeRuleData reads the
            // same type back, so both directions of that map must stay in step when fields are
            // added.
            var result = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string StrMsg = null;
            try
            {
                CT.Data_Entities.HRDataEntities.GratuityEligibility objHRGratuityRule = AutoMapper.Mapper.Map<PO.GratuityEligibility, CT.Data_Entities.HRDataEntities.GratuityEligibility>(objHRRules);
                StrMsg = HrDbContext.SaveHRGratuityRule(objHRGratuityRule);
                result.Data = StrMsg;
                if (StrMsg != null)
                {
                    result.IsSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return result;
        }
        /// <summary>
        /// Returns a single GratuityEligibility object rather than a list, with IsSuccessful left
        /// false.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<PO.GratuityEligibility> GetGratuityeRuleData()
        {
            var result = new ResponseResult<PO.GratuityEligibility>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                PO.GratuityEligibility objGrauityData = AutoMapper.Mapper.Map<CT.Data_Entities.HRDataEntities.GratuityEligibility, PO.GratuityEligibility>(HrDbContext.GetGratuityeRuleData());
                result.Data = objGrauityData;
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetGratuityeRuleData");
                throw;
            }
            return result;
        }

        //Tax Rules
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<List<PO.EmpCategorys>> GetEmpCategoriesForTaxRule()
        {
            // Category list from GetEmpCategoriesForTaxRule, with no filter applied in this layer.
            var result = new ResponseResult<List<PO.EmpCategorys>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<PO.EmpCategorys> ListEmpCategories = AutoMapper.Mapper.Map<List<CT.Data_Entities.HRDataEntities.EmpCategorys>, List<PO.EmpCategorys>>(HrDbContext.GetEmpCategoriesForTaxRule());
                result.Data = ListEmpCategories;
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetEmpCategoriesForTaxRule");
                throw;
            }
            return result;
        }

        /// <summary>
        /// Saves a rule from PO.ProfessionalTaxRules. The same type is used by
        /// DeleteProfessionalTax and GetProfessionalTaxData.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<string> SaveHRTaxRule(PO.ProfessionalTaxRules objHRRules)
        {
            var result = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string StrMsg = null;
            try
            {
                CT.Data_Entities.HRDataEntities.ProfessionalTaxRules objHRTaxRule = AutoMapper.Mapper.Map<PO.ProfessionalTaxRules, CT.Data_Entities.HRDataEntities.ProfessionalTaxRules>(objHRRules);
                StrMsg = HrDbContext.SaveHRTaxRule(objHRTaxRule);
                result.Data = StrMsg;
                if (StrMsg != null)
                {
                    result.IsSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return result;
        }

        /// <summary>
        /// Deletes through DeleteProfessionalTax with the full mapped ProfessionalTaxRules object.
        /// A non-null reply sets IsSuccessful.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<string> DeleteProfessionalTax(PO.ProfessionalTaxRules objHRRules)
        {
            var result = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string StrMsg = null;
            try
            {
                CT.Data_Entities.HRDataEntities.ProfessionalTaxRules objPTRule = AutoMapper.Mapper.Map<PO.ProfessionalTaxRules, CT.Data_Entities.HRDataEntities.ProfessionalTaxRules>(objHRRules);
                StrMsg = HrDbContext.DeleteProfessionalTax(objPTRule);
                result.Data = StrMsg;
                if (StrMsg != null)
                {
                    result.IsSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return result;
        }

        /// <summary>
        /// Returns ProfessionalTaxRules rows mapped to the PO type.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<List<PO.ProfessionalTaxRules>> GetProfessionalTaxData()
        {
            var result = new ResponseResult<List<PO.ProfessionalTaxRules>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<PO.ProfessionalTaxRules> ListProfessionalTax = AutoMapper.Mapper.Map<List<CT.Data_Entities.HRDataEntities.ProfessionalTaxRules>, List<PO.ProfessionalTaxRules>>(HrDbContext.GetProfessionalTaxData());
                result.Data = ListProfessionalTax;
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetProfessionalTaxData");
                throw;
            }
            return result;
        }

        /// <summary>
        /// Leavetypeid is forwarded unchanged to GetEmpCategoriesForOtherLeaves. Zero or negative
        /// values are not checked here.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<List<PO.EmpCategorys>> GetEmpCategoriesForOtherLeaves(int Leavetypeid)
        {
            var result = new ResponseResult<List<PO.EmpCategorys>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<PO.EmpCategorys> ListEmpCategories = AutoMapper.Mapper.Map<List<CT.Data_Entities.HRDataEntities.EmpCategorys>, List<PO.EmpCategorys>>(HrDbContext.GetEmpCategoriesForOtherLeaves(Leavetypeid));
                result.Data = ListEmpCategories;
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetEmpCategoriesForOtherLeaves");
                throw;
            }
            return result;
        }

        /// <summary>
        /// Saves a rule from PO.PFESIRules. GetPFESIRuleData returns one such object and
        /// GetPFESIHistory returns a list of them.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<string> SaveHRPFESIRule(PO.PFESIRules objHRRules)
        {
            var result = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string StrMsg = null;
            try
            {
                CT.Data_Entities.HRDataEntities.PFESIRules objHRPFESIRule = AutoMapper.Mapper.Map<PO.PFESIRules, CT.Data_Entities.HRDataEntities.PFESIRules>(objHRRules);
                StrMsg = HrDbContext.SaveHRPFESIRule(objHRPFESIRule);
                result.Data = StrMsg;
                if (StrMsg != null)
                {
                    result.IsSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return result;
        }

        /// <summary>
        /// Returns a single PFESIRules object, unlike GetPFESIHistory further down, which returns a
        /// list of the same type.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<PO.PFESIRules> GetPFESIRuleData()
        {
            var result = new ResponseResult<PO.PFESIRules>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                PO.PFESIRules objPFESIData = AutoMapper.Mapper.Map<CT.Data_Entities.HRDataEntities.PFESIRules, PO.PFESIRules>(HrDbContext.GetPFESIRuleData());
                result.Data = objPFESIData;
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetPFESIRuleData");
                throw;
            }
            return result;
        }

        //Staff Registration
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<List<PO.EmployeeRegistration>> GetOldEmpForRejoin(string Category, string Prefix)
        {
            // Category and Prefix are forwarded unchanged to GetOldEmpForRejoin. The resulting
            // EmployeeRegistration list is mapped to the PO type.
            var result = new ResponseResult<List<PO.EmployeeRegistration>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<PO.EmployeeRegistration> ListEmpOld = AutoMapper.Mapper.Map<List<CT.Data_Entities.HRDataEntities.EmployeeRegistration>, List<PO.EmployeeRegistration>>(HrDbContext.GetOldEmpForRejoin(Category, Prefix));
                result.Data = ListEmpOld;
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetOldEmpForRejoin");
                throw;
            }
            return result;

        }

        /// <summary>
        /// Returns EmpDegrees rows mapped to PO.EmpDegrees, taking no arguments.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<List<PO.EmpDegrees>> GetEmpDegrees()
        {
            var result = new ResponseResult<List<PO.EmpDegrees>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<PO.EmpDegrees> ListEmpDegrees = AutoMapper.Mapper.Map<List<CT.Data_Entities.HRDataEntities.EmpDegrees>, List<PO.EmpDegrees>>(HrDbContext.GetEmpDegrees());
                result.Data = ListEmpDegrees;
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetEmpDegrees");
                throw;
            }
            return result;
        }

        /// <summary>
        /// Returns EmpDocuments rows mapped to PO.EmpDocuments, taking no arguments.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<List<PO.EmpDocuments>> GetEmpDocuments()
        {
            var result = new ResponseResult<List<PO.EmpDocuments>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<PO.EmpDocuments> ListEmpDocuments = AutoMapper.Mapper.Map<List<CT.Data_Entities.HRDataEntities.EmpDocuments>, List<PO.EmpDocuments>>(HrDbContext.GetEmpDocuments());
                result.Data = ListEmpDocuments;
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetEmpDocuments");
                throw;
            }
            return result;
        }

        /// <summary>
        /// Categoryid is forwarded unchanged. The reply is mapped as EmpCategorys, so it shares the
        /// element type with the other category readers.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<List<PO.EmpCategorys>> GetEmpReportToCategories(int Categoryid)
        {
            var result = new ResponseResult<List<PO.EmpCategorys>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<PO.EmpCategorys> ListEmpReportToCategories = AutoMapper.Mapper.Map<List<CT.Data_Entities.HRDataEntities.EmpCategorys>, List<PO.EmpCategorys>>(HrDbContext.GetEmpReportToCategories(Categoryid));
                result.Data = ListEmpReportToCategories;
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetEmpReportToCategories");
                throw;
            }
            return result;
        }

        /// <summary>
        /// Saves a new staff record from PO.EmployeeRegistration. UpdateStaffRegistration and
        /// ApproveStaffRegistration map the same type the same way. IsSuccessful is true for any
        /// non-null reply.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<string> SaveStaffRegistration(PO.EmployeeRegistration empReg)
        {
            var result = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string StrMsg = null;
            try
            {
                // Mapping happens before the data-layer call, so a mapping failure means nothing
                // is written.
                CT.Data_Entities.HRDataEntities.EmployeeRegistration employee = AutoMapper.Mapper.Map<PO.EmployeeRegistration, CT.Data_Entities.HRDataEntities.EmployeeRegistration>(empReg);
                StrMsg = HrDbContext.SaveStaffRegistration(employee);
                result.Data = StrMsg;
                if (StrMsg != null)
                {
                    result.IsSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return result;
        }

        /// <summary>
        /// Unlike most readers, it fetches into a local first and maps on the next statement. The
        /// behaviour is the same: either step's exception is logged and rethrown.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<PO.EmployeeRegistration> GetStaffDetailsbyRefNo(string EmpRefNo)
        {
            var result = new ResponseResult<PO.EmployeeRegistration>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                // EmpRefNo is forwarded unchanged; no null or empty check is made here.
                CT.Data_Entities.HRDataEntities.EmployeeRegistration empReg = HrDbContext.GetStaffDetailsbyRefNo(EmpRefNo);
                result.Data = AutoMapper.Mapper.Map<CT.Data_Entities.HRDataEntities.EmployeeRegistration, PO.EmployeeRegistration>(empReg);
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetStaffDetailsbyRefNo");
                throw;
            }
            return result;
        }

        /// <summary>
        /// Update path for EmployeeRegistration. It differs from SaveStaffRegistration only in the
        /// data-layer method called.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<string> UpdateStaffRegistration(PO.EmployeeRegistration empReg)
        {
            var result = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string StrMsg = null;
            try
            {
                CT.Data_Entities.HRDataEntities.EmployeeRegistration employee = AutoMapper.Mapper.Map<PO.EmployeeRegistration, CT.Data_Entities.HRDataEntities.EmployeeRegistration>(empReg);
                StrMsg = HrDbContext.UpdateStaffRegistration(employee);
                result.Data = StrMsg;
                if (StrMsg != null)
                {
                    result.IsSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return result;
        }

        /// <summary>
        /// Roleid is forwarded unchanged. The returned EmployeeRegistration list is mapped to the
        /// PO type, with no filtering in this layer.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<List<PO.EmployeeRegistration>> GetVerificationStaff(int Roleid)
        {
            var result = new ResponseResult<List<PO.EmployeeRegistration>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<CT.Data_Entities.HRDataEntities.EmployeeRegistration> VerificationEmployee = HrDbContext.GetVerificationStaff(Roleid);
                result.Data = AutoMapper.Mapper.Map<List<CT.Data_Entities.HRDataEntities.EmployeeRegistration>, List<PO.EmployeeRegistration>>(VerificationEmployee);
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVerificationStaff");
                throw;
            }
            return result;
        }

        /// <summary>
        /// Returns a single EmpSalaryRuleData for the given CategoryId and CCCode, both forwarded
        /// as received.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<PO.EmpSalaryRuleData> GetSalaryHeadsForCategory(int CategoryId, string CCCode)
        {
            var result = new ResponseResult<PO.EmpSalaryRuleData>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                CT.Data_Entities.HRDataEntities.EmpSalaryRuleData employee = HrDbContext.GetSalaryHeadsForCategory(CategoryId, CCCode);
                result.Data = AutoMapper.Mapper.Map<CT.Data_Entities.HRDataEntities.EmpSalaryRuleData, PO.EmpSalaryRuleData>(employee);
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetSalaryHeadsForCategory");
                throw;
            }
            return result;
        }

        /// <summary>
        /// Approval path for EmployeeRegistration, with the same non-null reply rule as the other
        /// writers.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<string> ApproveStaffRegistration(PO.EmployeeRegistration EmpReg)
        {
            var result = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string StrMsg = null;
            try
            {
                CT.Data_Entities.HRDataEntities.EmployeeRegistration employee = AutoMapper.Mapper.Map<PO.EmployeeRegistration, CT.Data_Entities.HRDataEntities.EmployeeRegistration>(EmpReg);
                StrMsg = HrDbContext.ApproveStaffRegistration(employee);
                result.Data = StrMsg;
                if (StrMsg != null)
                {
                    result.IsSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return result;
        }

        /// <summary>
        /// RoleID is forwarded unchanged to GetAllStaff; the list is mapped after the call returns.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<List<PO.EmployeeRegistration>> GetAllStaff(int RoleID)
        {
            var result = new ResponseResult<List<PO.EmployeeRegistration>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<CT.Data_Entities.HRDataEntities.EmployeeRegistration> AllEmployees = HrDbContext.GetAllStaff(RoleID);
                result.Data = AutoMapper.Mapper.Map<List<CT.Data_Entities.HRDataEntities.EmployeeRegistration>, List<PO.EmployeeRegistration>>(AllEmployees);
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetAllStaff");
                throw;
            }
            return result;
        }

        /// <summary>
        /// Both arguments are forwarded unchanged. The single record is mapped to
        /// PO.EmployeeRegistration after the call.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<PO.EmployeeRegistration> GetVerificationStaffDatabyId(string EmpRefNo, int RoleId)
        {
            var result = new ResponseResult<PO.EmployeeRegistration>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                CT.Data_Entities.HRDataEntities.EmployeeRegistration empReg = HrDbContext.GetVerificationStaffDatabyId(EmpRefNo, RoleId);
                result.Data = AutoMapper.Mapper.Map<CT.Data_Entities.HRDataEntities.EmployeeRegistration, PO.EmployeeRegistration>(empReg);
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVerificationStaffDatabyId");
                throw;
            }
            return result;
        }

        /// <summary>
        /// Returns a single StaffSalaryAccessRoleData with no input arguments.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<PO.StaffSalaryAccessRoleData> GetStaffSalaryAccessRole()
        {
            var result = new ResponseResult<PO.StaffSalaryAccessRoleData>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                CT.Data_Entities.HRDataEntities.StaffSalaryAccessRoleData RoleData = HrDbContext.GetStaffSalaryAccessRole();
                result.Data = AutoMapper.Mapper.Map<CT.Data_Entities.HRDataEntities.StaffSalaryAccessRoleData, PO.StaffSalaryAccessRoleData>(RoleData);
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetStaffSalaryAccessRole");
                throw;
            }
            return result;
        }

        /// <summary>
        /// Returns cost centres as the unaliased DomainEntities.CostCenter, mapped from
        /// CT.Data_Entities.CostCenter. GetLTACostCenters uses the same map.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<List<CostCenter>> GetAllEmpCostCenters()
        {
            var result = new ResponseResult<List<CostCenter>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<CostCenter> ListCostCenter = AutoMapper.Mapper.Map<List<CT.Data_Entities.CostCenter>, List<CostCenter>>(HrDbContext.GetAllEmpCostCenters());
                result.Data = ListCostCenter;
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetAllEmpCostCenters");
                throw;
            }
            return result;
        }
        //CCEmployees
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<PO.CCHolidayRuleData> GetCCHolidays(string CCCode)
        {
            // CCCode is forwarded unchanged. The single CCHolidayRuleData reply is mapped after
            // the call.
            var result = new ResponseResult<PO.CCHolidayRuleData>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                CT.Data_Entities.HRDataEntities.CCHolidayRuleData ccHolidays = HrDbContext.GetCCHolidays(CCCode);
                result.Data = AutoMapper.Mapper.Map<CT.Data_Entities.HRDataEntities.CCHolidayRuleData, PO.CCHolidayRuleData>(ccHolidays);
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetCCHolidays");
                throw;
            }
            return result;
        }

        /// <summary>
        /// CCCode and Date are passed as strings with no parsing or format check here, so whatever
        /// date format the data layer expects must come from the caller.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<List<PO.CCEmployeeslist>> GetCCEmpDataForAttendance(string CCCode, string Date)
        {
            var result = new ResponseResult<List<PO.CCEmployeeslist>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<PO.CCEmployeeslist> employees = AutoMapper.Mapper.Map<List<CT.Data_Entities.HRDataEntities.CCEmployeeslist>, List<PO.CCEmployeeslist>>(HrDbContext.GetCCEmpDataForAttendance(CCCode, Date));
                result.Data = employees;
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetCCEmpDataForAttendance");
                throw;
            }
            return result;
        }

        /// <summary>
        /// Saves attendance from PO.Attendance. ApproveStaffAttendance maps the same type, so field
        /// changes to Attendance affect both.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<string> SaveStaffAttendance(PO.Attendance attendance)
        {
            var result = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string StrMsg = null;
            try
            {
                CT.Data_Entities.HRDataEntities.Attendance empAttendance = AutoMapper.Mapper.Map<PO.Attendance, CT.Data_Entities.HRDataEntities.Attendance>(attendance);
                StrMsg = HrDbContext.SaveStaffAttendance(empAttendance);
                result.Data = StrMsg;
                if (StrMsg != null)
                {
                    result.IsSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return result;
        }

        /// <summary>
        /// Roleid is forwarded unchanged. The Attendance list is mapped to the PO type.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<List<PO.Attendance>> GetVerificationAttendance(int Roleid)
        {
            var result = new ResponseResult<List<PO.Attendance>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<PO.Attendance> VerificationEmpAttendance = AutoMapper.Mapper.Map<List<CT.Data_Entities.HRDataEntities.Attendance>, List<PO.Attendance>>(HrDbContext.GetVerificationAttendance(Roleid));
                result.Data = VerificationEmpAttendance;
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVerificationAttendance");
                throw;
            }
            return result;
        }

        /// <summary>
        /// TransNo is forwarded unchanged. The single Attendance reply is fetched into a local and
        /// then mapped.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<PO.Attendance> GetAttendancebyTransactionNo(string TransNo)
        {
            var result = new ResponseResult<PO.Attendance>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                CT.Data_Entities.HRDataEntities.Attendance attendance = HrDbContext.GetAttendancebyTransactionNo(TransNo);
                result.Data = AutoMapper.Mapper.Map<CT.Data_Entities.HRDataEntities.Attendance, PO.Attendance>(attendance);
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetAttendancebyTransactionNo");
                throw;
            }
            return result;
        }

        /// <summary>
        /// Approval path for Attendance. A non-null reply marks success and failures are rethrown
        /// unlogged.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<string> ApproveStaffAttendance(PO.Attendance attendance)
        {
            var result = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string StrMsg = null;
            try
            {
                CT.Data_Entities.HRDataEntities.Attendance empAttendance = AutoMapper.Mapper.Map<PO.Attendance, CT.Data_Entities.HRDataEntities.Attendance>(attendance);
                StrMsg = HrDbContext.ApproveStaffAttendance(empAttendance);
                result.Data = StrMsg;
                if (StrMsg != null)
                {
                    result.IsSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return result;
        }
        #endregion

        //Report
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<List<PO.EmployeeRegistration>> GetEmployeesForAttendanceReport(string Prefix, string PrefixType)
        {
            // Prefix and PrefixType are forwarded unchanged. The EmployeeRegistration list is
            // mapped to the PO type.
            var result = new ResponseResult<List<PO.EmployeeRegistration>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<PO.EmployeeRegistration> ListEmpAttendance = AutoMapper.Mapper.Map<List<CT.Data_Entities.HRDataEntities.EmployeeRegistration>, List<PO.EmployeeRegistration>>(HrDbContext.GetEmployeesForAttendanceReport(Prefix, PrefixType));
                result.Data = ListEmpAttendance;
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetEmployeesForAttendanceReport");
                throw;
            }
            return result;
        }

        /// <summary>
        /// All four strings, including the two dates, are forwarded unparsed, so validation depends
        /// entirely on the caller and the data layer.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<List<PO.AttendanceReportList>> GetEmployeesReportData(string TypeValue, string FromDate, string ToDate, string ReportType)
        {
            var result = new ResponseResult<List<PO.AttendanceReportList>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<PO.AttendanceReportList> ListEmpAttendanceList = AutoMapper.Mapper.Map<List<CT.Data_Entities.HRDataEntities.AttendanceReportList>, List<PO.AttendanceReportList>>(HrDbContext.GetEmployeesReportData(TypeValue, FromDate, ToDate, ReportType));
                result.Data = ListEmpAttendanceList;
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetEmployeesReportData");
                throw;
            }
            return result;
        }

        /// <summary>
        /// Returns PO.EmpLeaveTypes, a different type from the PO.LeaveTypes that GetEmpLeaveTypes
        /// returns. UID is forwarded unchanged.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<List<PO.EmpLeaveTypes>> GetLeaveTypes(string UID)
        {
            var result = new ResponseResult<List<PO.EmpLeaveTypes>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<PO.EmpLeaveTypes> leavetypes = AutoMapper.Mapper.Map<List<CT.Data_Entities.HRDataEntities.EmpLeaveTypes>, List<PO.EmpLeaveTypes>>(HrDbContext.GetLeaveTypes(UID));
                result.Data = leavetypes;
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetLeaveTypes");
                throw;
            }
            return result;
        }

        //Staff Leaveapplication and Approval
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<List<PO.LeaveApplication>> GetLeaveCount(string LeaveType, string UID)
        {
            // Mapper without a prefix resolves to AutoMapper.Mapper through the using directive,
            // so it is the same static mapper as the fully qualified calls.
            var result = new ResponseResult<List<PO.LeaveApplication>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<PO.LeaveApplication> LoadFund = Mapper.Map<List<CT.Data_Entities.HRDataEntities.LeaveApplication>, List<PO.LeaveApplication>>(HrDbContext.GetLeaveCount(LeaveType, UID));
                result.Data = LoadFund;
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetLeaveCount");
                throw;
            }
            return result;
        }

        /// <summary>
        /// Saves a leave application. Unlike most writers, success is decided by an exact text
        /// match on the reply, not by a non-null check.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<string> SaveLeavedetails(PO.LeaveApplication newdetails)
        {
            var result = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            // Starts as an empty string rather than null; the value is replaced by the reply
            // before it is compared.
            string StrMsg = "";
            try
            {
                CT.Data_Entities.HRDataEntities.LeaveApplication newdetails_DB = AutoMapper.Mapper.Map<PO.LeaveApplication, CT.Data_Entities.HRDataEntities.LeaveApplication>(newdetails);
                StrMsg = HrDbContext.SaveLeavedetails(newdetails_DB);
                result.Data = StrMsg;
                // String == is ordinal and case-sensitive: "Successfull" sets the flag, while
                // "successfull", "Successful", null or any other text leave IsSuccessful false,
                // though Data still holds the reply.
                if (StrMsg == "Successfull")
                {
                    result.IsSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return result;
        }

        /// <summary>
        /// RoleId arrives as a string here, while several other verification readers take an int.
        /// It is forwarded unchanged.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<List<PO.LeaveApplication>> GetVerificationLeaveApplicationDetails(string RoleId)
        {
            var result = new ResponseResult<List<PO.LeaveApplication>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<PO.LeaveApplication> LvverificationData = Mapper.Map<List<CT.Data_Entities.HRDataEntities.LeaveApplication>, List<PO.LeaveApplication>>(HrDbContext.GetVerificationLeaveApplicationDetails(RoleId));
                result.Data = LvverificationData;
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVerificationbanktobankDepositDetails");
                throw;
            }
            return result;
        }

        /// <summary>
        /// Lvid is forwarded unchanged and the reply is mapped as a list, so a lookup by one id
        /// still yields a List.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<List<PO.LeaveApplication>> VerifyLeaveApplicationView(string Lvid)
        {
            var result = new ResponseResult<List<PO.LeaveApplication>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<PO.LeaveApplication> leaveapplicationview = Mapper.Map<List<CT.Data_Entities.HRDataEntities.LeaveApplication>, List<PO.LeaveApplication>>(HrDbContext.VerifyLeaveApplicationView(Lvid));

                result.Data = leaveapplicationview;
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "VerifyLeaveApplicationView");
                throw;
            }
            return result;
        }

        /// <summary>
        /// Verification writer for LeaveApplication. Unlike SaveLeavedetails, it uses the non-null
        /// rule, so any returned text counts as success.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<string> Verifyleaveapplication(PO.LeaveApplication cdb)
        {
            var result = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string StrMsg = null;
            try
            {
                CT.Data_Entities.HRDataEntities.LeaveApplication verify = AutoMapper.Mapper.Map<PO.LeaveApplication, CT.Data_Entities.HRDataEntities.LeaveApplication>(cdb);
                StrMsg = HrDbContext.Verifyleaveapplication(verify);
                result.Data = StrMsg;
                if (StrMsg != null)
                {
                    result.IsSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return result;
        }
        //LongTermAdvance
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<string> SaveEmployeeLTARequest(PO.LongTermAdvance advance)
        {
            // Saves a LongTermAdvance. The same type is used by the manager save, approve and
            // pre-close writers below, all with the non-null success rule.
            var result = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string StrMsg = null;
            try
            {
                CT.Data_Entities.HRDataEntities.LongTermAdvance DBData = AutoMapper.Mapper.Map<PO.LongTermAdvance, CT.Data_Entities.HRDataEntities.LongTermAdvance>(advance);
                StrMsg = HrDbContext.SaveEmployeeLTARequest(DBData);
                result.Data = StrMsg;
                if (StrMsg != null)
                {
                    result.IsSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return result;
        }
        /// <summary>
        /// ReportToUsername is forwarded unchanged. One LTARequestedEmployees object comes back and
        /// is mapped.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<PO.LTARequestedEmployees> LTARequestEmployees(string ReportToUsername)
        {
            var result = new ResponseResult<PO.LTARequestedEmployees>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                CT.Data_Entities.HRDataEntities.LTARequestedEmployees AllEmployees = HrDbContext.LTARequestEmployees(ReportToUsername);
                result.Data = AutoMapper.Mapper.Map<CT.Data_Entities.HRDataEntities.LTARequestedEmployees, PO.LTARequestedEmployees>(AllEmployees);
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "LTARequestEmployees");
                throw;
            }
            return result;
        }
        /// <summary>
        /// All three strings are forwarded unchanged. The single LongTermAdvance reply is mapped to
        /// the PO type.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<PO.LongTermAdvance> LTARequestData(string EmpId, string TransactionRefNo, string Advancetype)
        {
            var result = new ResponseResult<PO.LongTermAdvance>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                CT.Data_Entities.HRDataEntities.LongTermAdvance advance = HrDbContext.LTARequestData(EmpId, TransactionRefNo, Advancetype);
                result.Data = AutoMapper.Mapper.Map<CT.Data_Entities.HRDataEntities.LongTermAdvance, PO.LongTermAdvance>(advance);
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "LTARequestData");
                throw;
            }
            return result;

        }
        /// <summary>
        /// Second writer for LongTermAdvance, routed to SaveReportToMgrLTARequest. The flag logic
        /// is identical to SaveEmployeeLTARequest.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<string> SaveReportToMgrLTARequest(PO.LongTermAdvance advance)
        {
            var result = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string StrMsg = null;
            try
            {
                CT.Data_Entities.HRDataEntities.LongTermAdvance DBData = AutoMapper.Mapper.Map<PO.LongTermAdvance, CT.Data_Entities.HRDataEntities.LongTermAdvance>(advance);
                StrMsg = HrDbContext.SaveReportToMgrLTARequest(DBData);
                result.Data = StrMsg;
                if (StrMsg != null)
                {
                    result.IsSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return result;
        }



        /// <summary>
        /// Both arguments are forwarded unchanged. The LongTermAdvance list is mapped to the PO
        /// type.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<List<PO.LongTermAdvance>> LTARequestDataForVerification(string CurrentUsername, int Roleid)
        {
            var result = new ResponseResult<List<PO.LongTermAdvance>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<PO.LongTermAdvance> advance = AutoMapper.Mapper.Map<List<CT.Data_Entities.HRDataEntities.LongTermAdvance>, List<PO.LongTermAdvance>>(HrDbContext.LTARequestDataForVerification(CurrentUsername, Roleid));
                result.Data = advance;
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "LTARequestDataForVerification");
                throw;
            }
            return result;
        }
        /// <summary>
        /// Approval writer for LongTermAdvance. Failures propagate without logging in this layer.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<string> ApproveLTARequest(PO.LongTermAdvance advance)
        {
            var result = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string StrMsg = null;
            try
            {
                CT.Data_Entities.HRDataEntities.LongTermAdvance DBData = AutoMapper.Mapper.Map<PO.LongTermAdvance, CT.Data_Entities.HRDataEntities.LongTermAdvance>(advance);
                StrMsg = HrDbContext.ApproveLTARequest(DBData);
                result.Data = StrMsg;
                if (StrMsg != null)
                {
                    result.IsSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return result;
        }
        /// <summary>
        /// Like LTARequestDataForVerification but with only a username, sourced from
        /// LTARequestDataForManager.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<List<PO.LongTermAdvance>> LTARequestDataForManager(string CurrentUsername)
        {
            var result = new ResponseResult<List<PO.LongTermAdvance>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<PO.LongTermAdvance> advance = AutoMapper.Mapper.Map<List<CT.Data_Entities.HRDataEntities.LongTermAdvance>, List<PO.LongTermAdvance>>(HrDbContext.LTARequestDataForManager(CurrentUsername));
                result.Data = advance;
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "LTARequestDataForManager");
                throw;
            }
            return result;
        }

        //HR Rules
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<List<DCA>> GetDCAForHRRules()
        {
            // Returns DCA entries as the unaliased DomainEntities.DCA, mapped from
            // CT.Data_Entities.DCA.
            var result = new ResponseResult<List<DCA>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<DCA> ListDCA = AutoMapper.Mapper.Map<List<CT.Data_Entities.DCA>, List<DCA>>(HrDbContext.GetDCAForHRRules());
                result.Data = ListDCA;
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetDCAForHRRules");
                throw;
            }
            return result;
        }

        #region Salary And Tax
        /// <summary>
        /// CategoryId is forwarded unchanged. The reply uses the shared State map.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<List<State>> GetStatesListForSalary(int CategoryId)
        {
            var result = new ResponseResult<List<State>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<State> ListStates = AutoMapper.Mapper.Map<List<CT.Data_Entities.State>, List<State>>(HrDbContext.GetStatesListForSalary(CategoryId));
                result.Data = ListStates;
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetStatesListForSalary");
                throw;
            }
            return result;
        }

        /// <summary>
        /// Twin of GetStatesListForSalary that calls GetStatesListForTax instead. Input, output and
        /// error handling are the same.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<List<State>> GetStatesListForTax(int CategoryId)
        {
            var result = new ResponseResult<List<State>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<State> ListStates = AutoMapper.Mapper.Map<List<CT.Data_Entities.State>, List<State>>(HrDbContext.GetStatesListForTax(CategoryId));
                result.Data = ListStates;
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetStatesListForTax");
                throw;
            }
            return result;
        }
        #endregion

        /// <summary>
        /// All four strings are forwarded unchanged. The single AdvanceRuleForLTA reply is mapped
        /// to the PO type.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<PO.AdvanceRuleForLTA> GETLTARule(string EmpRefno, string TransactionNo, string Status, string AdvanceType)
        {
            var result = new ResponseResult<PO.AdvanceRuleForLTA>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                CT.Data_Entities.HRDataEntities.AdvanceRuleForLTA Rule = HrDbContext.GETLTARule(EmpRefno, TransactionNo, Status, AdvanceType);
                result.Data = AutoMapper.Mapper.Map<CT.Data_Entities.HRDataEntities.AdvanceRuleForLTA, PO.AdvanceRuleForLTA>(Rule);
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GETLTARule");
                throw;
            }
            return result;

        }
        //Report
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<List<PO.LongTermAdvance>> LTARequestRorReport()
        {
            // Returns every LongTermAdvance row from LTARequestRorReport, with no arguments to
            // filter on.
            var result = new ResponseResult<List<PO.LongTermAdvance>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<PO.LongTermAdvance> advance = AutoMapper.Mapper.Map<List<CT.Data_Entities.HRDataEntities.LongTermAdvance>, List<PO.LongTermAdvance>>(HrDbContext.LTARequestRorReport());
                result.Data = advance;
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "LTARequestRorReport");
                throw;
            }
            return result;
        }

        /// <summary>
        /// TransNo is forwarded unchanged. The single LongTermAdvance reply is mapped after the
        /// call.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<PO.LongTermAdvance> LTADetailsbyTransNo(string TransNo)
        {
            var result = new ResponseResult<PO.LongTermAdvance>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                CT.Data_Entities.HRDataEntities.LongTermAdvance advance = HrDbContext.LTADetailsbyTransNo(TransNo);
                result.Data = AutoMapper.Mapper.Map<CT.Data_Entities.HRDataEntities.LongTermAdvance, PO.LongTermAdvance>(advance);
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "LTADetailsbyTransNo");
                throw;
            }
            return result;
        }
        /// <summary>
        /// Pre-close writer for LongTermAdvance, with the non-null success rule and no logging on
        /// failure.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<string> SaveLTAPreClose(PO.LongTermAdvance advance)
        {
            var result = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string StrMsg = null;
            try
            {
                CT.Data_Entities.HRDataEntities.LongTermAdvance DBData = AutoMapper.Mapper.Map<PO.LongTermAdvance, CT.Data_Entities.HRDataEntities.LongTermAdvance>(advance);
                StrMsg = HrDbContext.SaveLTAPreClose(DBData);
                result.Data = StrMsg;
                if (StrMsg != null)
                {
                    result.IsSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return result;
        }

        /// <summary>
        /// EmpRefNo is forwarded unchanged. The reply is mapped with the same CostCenter map as
        /// GetAllEmpCostCenters.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<List<CostCenter>> GetLTACostCenters(string EmpRefNo)
        {
            var result = new ResponseResult<List<CostCenter>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<CostCenter> ListCostCenter = AutoMapper.Mapper.Map<List<CT.Data_Entities.CostCenter>, List<CostCenter>>(HrDbContext.GetLTACostCenters(EmpRefNo));
                result.Data = ListCostCenter;
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetLTACostCenters");
                throw;
            }
            return result;
        }

        /// <summary>
        /// Categoryid is forwarded unchanged. The ReporttoEmp list is fetched into a local first
        /// and then mapped.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<List<PO.ReporttoEmp>> GetReportToEmpid(int Categoryid)
        {
            var result = new ResponseResult<List<PO.ReporttoEmp>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<CT.Data_Entities.HRDataEntities.ReporttoEmp> ListReportToEmp = HrDbContext.GetReportToEmpid(Categoryid);
                result.Data = Mapper.Map<List<CT.Data_Entities.HRDataEntities.ReporttoEmp>, List<PO.ReporttoEmp>>(ListReportToEmp);
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetReportToEmpid");
                throw;
            }
            return result;
        }

        /// <summary>
        /// Saves an OtherConfigurations object. DeleteOtherRules maps the same type, and
        /// GetOtherConfigurations reads it back as a list.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<string> SaveHROtherRules(PO.OtherConfigurations otherData)
        {
            var result = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string StrMsg = null;
            try
            {
                CT.Data_Entities.HRDataEntities.OtherConfigurations objHRRules = AutoMapper.Mapper.Map<PO.OtherConfigurations, CT.Data_Entities.HRDataEntities.OtherConfigurations>(otherData);
                StrMsg = HrDbContext.SaveHROtherRules(objHRRules);
                result.Data = StrMsg;
                if (StrMsg != null)
                {
                    result.IsSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return result;
        }

        /// <summary>
        /// Returns all OtherConfigurations rows, fetched into a local and then mapped.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<List<PO.OtherConfigurations>> GetOtherConfigurations()
        {
            var result = new ResponseResult<List<PO.OtherConfigurations>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<CT.Data_Entities.HRDataEntities.OtherConfigurations> ListConfigurations = HrDbContext.GetOtherConfigurations();
                result.Data = AutoMapper.Mapper.Map<List<CT.Data_Entities.HRDataEntities.OtherConfigurations>, List<PO.OtherConfigurations>>(ListConfigurations);
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetOtherConfigurations");
                throw;
            }
            return result;
        }

        /// <summary>
        /// Deletes through DeleteOtherRules with the full mapped object. A non-null reply marks
        /// success.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<string> DeleteOtherRules(PO.OtherConfigurations otherData)
        {
            var result = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string StrMsg = null;
            try
            {
                CT.Data_Entities.HRDataEntities.OtherConfigurations objHRRules = AutoMapper.Mapper.Map<PO.OtherConfigurations, CT.Data_Entities.HRDataEntities.OtherConfigurations>(otherData);
                StrMsg = HrDbContext.DeleteOtherRules(objHRRules);
                result.Data = StrMsg;
                if (StrMsg != null)
                {
                    result.IsSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return result;
        }

        /// <summary>
        /// Returns a single PayRollGeneration object. SavePayRoll and ApprovePayRoll send the same
        /// type back in the other direction.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<PO.PayRollGeneration> GetPayRollgenerationRuleDate()
        {
            var result = new ResponseResult<PO.PayRollGeneration>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                PO.PayRollGeneration objPayRollRuleDate = AutoMapper.Mapper.Map<CT.Data_Entities.HRDataEntities.PayRollGeneration, PO.PayRollGeneration>(HrDbContext.GetPayRollgenerationRuleDate());
                result.Data = objPayRollRuleDate;
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetPayRollgenerationRuleDate");
                throw;
            }
            return result;
        }

        /// <summary>
        /// All three strings are forwarded unchanged. One GenaratedPayRollData object comes back
        /// and is mapped.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<PO.GenaratedPayRollData> GetGenaratedPayRollData(string Type, string Createdby, string PayRoleDate)
        {
            var result = new ResponseResult<PO.GenaratedPayRollData>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                PO.GenaratedPayRollData objPayRollgeneration = AutoMapper.Mapper.Map<CT.Data_Entities.HRDataEntities.GenaratedPayRollData, PO.GenaratedPayRollData>(HrDbContext.GetGenaratedPayRollData(Type, Createdby, PayRoleDate));
                result.Data = objPayRollgeneration;
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetGenaratedPayRollData");
                throw;
            }
            return result;
        }

        /// <summary>
        /// Employeeid and Type are forwarded unchanged. The StaffSalaryHeads list is mapped to the
        /// PO type.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<List<PO.StaffSalaryHeads>> GetBonusHeadsForEmployee(string Employeeid, string Type)
        {
            var result = new ResponseResult<List<PO.StaffSalaryHeads>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<CT.Data_Entities.HRDataEntities.StaffSalaryHeads> ListHeads = HrDbContext.GetBonusHeadsForEmployee(Employeeid, Type);
                result.Data = AutoMapper.Mapper.Map<List<CT.Data_Entities.HRDataEntities.StaffSalaryHeads>, List<PO.StaffSalaryHeads>>(ListHeads);
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetBonusHeadsForEmployee");
                throw;
            }
            return result;
        }
        /// <summary>
        /// Single-argument variant that calls GetBonusHeadTypesForEmployee. The result type and map
        /// are the same as GetBonusHeadsForEmployee.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<List<PO.StaffSalaryHeads>> GetBonusHeadTypesForEmployee(string Employeeid)
        {
            var result = new ResponseResult<List<PO.StaffSalaryHeads>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<CT.Data_Entities.HRDataEntities.StaffSalaryHeads> ListHeads = HrDbContext.GetBonusHeadTypesForEmployee(Employeeid);
                result.Data = AutoMapper.Mapper.Map<List<CT.Data_Entities.HRDataEntities.StaffSalaryHeads>, List<PO.StaffSalaryHeads>>(ListHeads);
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetBonusHeadTypesForEmployee");
                throw;
            }
            return result;
        }

        /// <summary>
        /// Saves a SingleEmpPayRoll. UpdatePayRollForSingleEmp uses the same mapping, and both use
        /// the non-null success rule.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<string> SavePayRollForSingleEmp(PO.SingleEmpPayRoll payRoll)
        {
            var result = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string StrMsg = null;
            try
            {
                CT.Data_Entities.HRDataEntities.SingleEmpPayRoll objPayRollgeneration = AutoMapper.Mapper.Map<PO.SingleEmpPayRoll, CT.Data_Entities.HRDataEntities.SingleEmpPayRoll>(payRoll);
                StrMsg = HrDbContext.SavePayRollForSingleEmp(objPayRollgeneration);
                result.Data = StrMsg;
                if (StrMsg != null)
                {
                    result.IsSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return result;
        }

        /// <summary>
        /// Saves a PayRollGeneration object. The reply string becomes Data, and non-null sets
        /// IsSuccessful.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<string> SavePayRoll(PO.PayRollGeneration payRoll)
        {
            var result = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string StrMsg = null;
            try
            {
                CT.Data_Entities.HRDataEntities.PayRollGeneration objPayRollgeneration = AutoMapper.Mapper.Map<PO.PayRollGeneration, CT.Data_Entities.HRDataEntities.PayRollGeneration>(payRoll);
                StrMsg = HrDbContext.SavePayRoll(objPayRollgeneration);
                result.Data = StrMsg;
                if (StrMsg != null)
                {
                    result.IsSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return result;
        }
        /// <summary>
        /// Type and Roleid are forwarded unchanged. The single GenaratedPayRollData reply is mapped
        /// after the call.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<PO.GenaratedPayRollData> GetVerificationPayRollData(string Type, int Roleid)
        {
            var result = new ResponseResult<PO.GenaratedPayRollData>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                CT.Data_Entities.HRDataEntities.GenaratedPayRollData VerificationData = HrDbContext.GetVerificationPayRollData(Type, Roleid);
                result.Data = AutoMapper.Mapper.Map<CT.Data_Entities.HRDataEntities.GenaratedPayRollData, PO.GenaratedPayRollData>(VerificationData);
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVerificationPayRollData");
                throw;
            }
            return result;
        }

        /// <summary>
        /// Update counterpart of SavePayRollForSingleEmp; it differs only in the data-layer method
        /// called.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<string> UpdatePayRollForSingleEmp(PO.SingleEmpPayRoll payRoll)
        {
            var result = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string StrMsg = null;
            try
            {
                CT.Data_Entities.HRDataEntities.SingleEmpPayRoll objPayRollgeneration = AutoMapper.Mapper.Map<PO.SingleEmpPayRoll, CT.Data_Entities.HRDataEntities.SingleEmpPayRoll>(payRoll);
                StrMsg = HrDbContext.UpdatePayRollForSingleEmp(objPayRollgeneration);
                result.Data = StrMsg;
                if (StrMsg != null)
                {
                    result.IsSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return result;
        }
        /// <summary>
        /// Approval writer for PayRollGeneration, rethrowing failures without logging.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<string> ApprovePayRoll(PO.PayRollGeneration payRoll)
        {
            var result = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string StrMsg = null;
            try
            {
                CT.Data_Entities.HRDataEntities.PayRollGeneration objPayRollgeneration = AutoMapper.Mapper.Map<PO.PayRollGeneration, CT.Data_Entities.HRDataEntities.PayRollGeneration>(payRoll);
                StrMsg = HrDbContext.ApprovePayRoll(objPayRollgeneration);
                result.Data = StrMsg;
                if (StrMsg != null)
                {
                    result.IsSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return result;
        }
        /// <summary>
        /// Prefix is forwarded unchanged. The EmployeeRegistration list is mapped to the PO type.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<List<PO.EmployeeRegistration>> GetEmployeeExtender(string Prefix)
        {
            var result = new ResponseResult<List<PO.EmployeeRegistration>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<PO.EmployeeRegistration> ListEmpOld = AutoMapper.Mapper.Map<List<CT.Data_Entities.HRDataEntities.EmployeeRegistration>, List<PO.EmployeeRegistration>>(HrDbContext.GetEmployeeExtender(Prefix));
                result.Data = ListEmpOld;
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetEmployeeExtender");
                throw;
            }
            return result;
        }

        /// <summary>
        /// Empid is forwarded unchanged. The reply is mapped as a List of EmployeeTransfer.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<List<PO.EmployeeTransfer>> GetEmployeeCCCode(string Empid)
        {
            var result = new ResponseResult<List<PO.EmployeeTransfer>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<PO.EmployeeTransfer> employee = AutoMapper.Mapper.Map<List<CT.Data_Entities.HRDataEntities.EmployeeTransfer>, List<PO.EmployeeTransfer>>(HrDbContext.GetEmployeeCCCode(Empid));
                result.Data = employee;
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetEmployeeCCCode");
                throw;
            }
            return result;
        }

        /// <summary>
        /// The cc string is forwarded unchanged. The ToCCCode list is mapped to the PO type.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<List<PO.ToCCCode>> GetAllEmpCC(string cc)
        {
            var result = new ResponseResult<List<PO.ToCCCode>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<PO.ToCCCode> lstToCCCode = AutoMapper.Mapper.Map<List<CT.Data_Entities.HRDataEntities.ToCCCode>, List<PO.ToCCCode>>(HrDbContext.GetAllEmpCC(cc));
                result.Data = lstToCCCode;
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetAllEmpCC");
                throw;
            }
            return result;
        }

        /// <summary>
        /// Saves an employee transfer. Like SaveLeavedetails, it counts success only when the reply
        /// is exactly "Successfull".
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<string> SaveEmployeeTransferDetails(PO.EmployeeTransfer newdetails)
        {
            var result = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            // Empty-string start mirrors SaveLeavedetails; the value is overwritten by the reply
            // before the comparison.
            string StrMsg = "";
            try
            {
                CT.Data_Entities.HRDataEntities.EmployeeTransfer newdetails_DB = AutoMapper.Mapper.Map<PO.EmployeeTransfer, CT.Data_Entities.HRDataEntities.EmployeeTransfer>(newdetails);
                StrMsg = HrDbContext.SaveEmployeeTransferDetails(newdetails_DB);
                result.Data = StrMsg;
                // Ordinal, case-sensitive comparison: only the exact text "Successfull" sets the
                // flag, and a null reply simply compares as unequal.
                if (StrMsg == "Successfull")
                {
                    result.IsSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return result;
        }

        /// <summary>
        /// RoleId is a string here and is forwarded unchanged. The EmployeeTransfer list is mapped
        /// to the PO type.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<List<PO.EmployeeTransfer>> VerifyEmployeeTransferGrid(string RoleId)
        {
            var result = new ResponseResult<List<PO.EmployeeTransfer>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<PO.EmployeeTransfer> etverificationData = AutoMapper.Mapper.Map<List<CT.Data_Entities.HRDataEntities.EmployeeTransfer>, List<PO.EmployeeTransfer>>(HrDbContext.VerifyEmployeeTransferGrid(RoleId));
                result.Data = etverificationData;
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "VerifyEmployeeTransferGrid");
                throw;
            }
            return result;
        }

        /// <summary>
        /// Lvid is forwarded unchanged. The reply is a list of EmployeeTransfer even for a single
        /// id.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<List<PO.EmployeeTransfer>> VerifyEmployeeTransferView(string Lvid)
        {
            var result = new ResponseResult<List<PO.EmployeeTransfer>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<PO.EmployeeTransfer> etransferview = AutoMapper.Mapper.Map<List<CT.Data_Entities.HRDataEntities.EmployeeTransfer>, List<PO.EmployeeTransfer>>(HrDbContext.VerifyEmployeeTransferView(Lvid));
                result.Data = etransferview;
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "VerifyLeaveApplicationView");
                throw;
            }
            return result;
        }

        /// <summary>
        /// Approval writer for EmployeeTransfer. It uses the non-null rule, not the exact-text rule
        /// of SaveEmployeeTransferDetails.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<string> ApproveEmployeeTransfer(PO.EmployeeTransfer cdb)
        {
            var result = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string StrMsg = null;
            try
            {
                CT.Data_Entities.HRDataEntities.EmployeeTransfer verify = AutoMapper.Mapper.Map<PO.EmployeeTransfer, CT.Data_Entities.HRDataEntities.EmployeeTransfer>(cdb);
                StrMsg = HrDbContext.ApproveEmployeeTransfer(verify);
                result.Data = StrMsg;
                if (StrMsg != null)
                {
                    result.IsSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return result;
        }

        /// <summary>
        /// Prefix is forwarded unchanged. It has the same shape as GetEmployeeExtender but calls
        /// GetEmployeeExtenderReport.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<List<PO.EmployeeRegistration>> GetEmployeeExtenderReport(string Prefix)
        {
            var result = new ResponseResult<List<PO.EmployeeRegistration>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<PO.EmployeeRegistration> ListEmpOld = AutoMapper.Mapper.Map<List<CT.Data_Entities.HRDataEntities.EmployeeRegistration>, List<PO.EmployeeRegistration>>(HrDbContext.GetEmployeeExtenderReport(Prefix));
                result.Data = ListEmpOld;
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetEmployeeExtenderReport");
                throw;
            }
            return result;
        }

        /// <summary>
        /// Lvid is forwarded unchanged. It has the same shape as VerifyEmployeeTransferView but
        /// calls VerifyEmployeeTransferReportView.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<List<PO.EmployeeTransfer>> VerifyEmployeeTransferReportView(string Lvid)
        {
            var result = new ResponseResult<List<PO.EmployeeTransfer>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<PO.EmployeeTransfer> etransferview = AutoMapper.Mapper.Map<List<CT.Data_Entities.HRDataEntities.EmployeeTransfer>, List<PO.EmployeeTransfer>>(HrDbContext.VerifyEmployeeTransferReportView(Lvid));
                result.Data = etransferview;
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "VerifyEmployeeTransferReportView");
                throw;
            }
            return result;
        }

        /// <summary>
        /// Both date strings are forwarded unparsed. The LeaveApplication list is mapped to the PO
        /// type.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<List<PO.LeaveApplication>> ViewLeaveReportGrid(string FromDate, string ToDate)
        {
            var result = new ResponseResult<List<PO.LeaveApplication>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<PO.LeaveApplication> Leavedata = Mapper.Map<List<CT.Data_Entities.HRDataEntities.LeaveApplication>, List<PO.LeaveApplication>>(HrDbContext.ViewLeaveReportGrid(FromDate, ToDate));
                result.Data = Leavedata;
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "ViewLeaveReportGrid");
                throw;
            }
            return result;
        }

        /// <summary>
        /// Month and Year are strings forwarded without range checks. The single CMSPaymentFormat
        /// reply is mapped.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<PO.CMSPaymentFormat> GetCMSReportData(string Month, string Year)
        {
            var result = new ResponseResult<PO.CMSPaymentFormat>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                PO.CMSPaymentFormat cmsData = AutoMapper.Mapper.Map<CT.Data_Entities.HRDataEntities.CMSPaymentFormat, PO.CMSPaymentFormat>(HrDbContext.GetCMSReportData(Month, Year));
                result.Data = cmsData;
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetCMSReportData");
                throw;
            }
            return result;
        }

        /// <summary>
        /// Returns the data layer's string unmapped in Data. IsSuccessful stays false, so callers
        /// must read the value itself.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<string> GetCreditedPortionForLeave(int Leavetypeid, int Categoryid)
        {
            var result = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                // Any returned string, null included, becomes Data as is.
                string EligibleDays = HrDbContext.GetCreditedPortionForLeave(Leavetypeid, Categoryid);
                result.Data = EligibleDays;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetLoanReturnAmount");
                throw;
            }
            return result;
        }

        /// <summary>
        /// Month, Year and EmpUID are forwarded unchanged. One PaySlipGeneration object comes back
        /// and is mapped.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<PO.PaySlipGeneration> GetPSReportData(string Month, string Year, string EmpUID)
        {
            var result = new ResponseResult<PO.PaySlipGeneration>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                PO.PaySlipGeneration objPayslipGen = AutoMapper.Mapper.Map<CT.Data_Entities.HRDataEntities.PaySlipGeneration, PO.PaySlipGeneration>(HrDbContext.GetPSReportData(Month, Year,EmpUID));
                result.Data = objPayslipGen;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetPSReportData");
                throw;
            }
            return result;
        }

        /// <summary>
        /// CategoryId and CCCode are forwarded unchanged. The single CategorySalaryRuleData reply
        /// is mapped to the PO type.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<PO.CategorySalaryRuleData> CheckSalaryRuleForStaffCategory(int CategoryId, string CCCode)
        {
            var result = new ResponseResult<PO.CategorySalaryRuleData>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                PO.CategorySalaryRuleData CatData = AutoMapper.Mapper.Map<CT.Data_Entities.HRDataEntities.CategorySalaryRuleData, PO.CategorySalaryRuleData>(HrDbContext.CheckSalaryRuleForStaffCategory(CategoryId, CCCode));
                result.Data = CatData;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "CheckSalaryRuleForStaffCategory");
                throw;
            }
            return result;
        }

        /// <summary>
        /// Returns attendance rows as plain objects. All four strings are forwarded unchanged, and
        /// no typed mapping is applied to the elements.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<List<object>> GetAttendanceData(string TypeValue, string Month, string year, string ReportType)
        {
            var result = new ResponseResult<List<object>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                // The explicit cast throws InvalidCastException if the returned value is not a
                // List of object; a null value casts without error. Either a cast or a mapping
                // failure lands in the catch below and is logged.
                List<object> listBankdata = AutoMapper.Mapper.Map<List<object>, List<object>>((List<object>)HrDbContext.GetAttendanceData(TypeValue, Month, year, ReportType));
                result.Data = listBankdata;
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetAttendanceData");
                throw;
            }
            return result;
        }

        /// <summary>
        /// Update writer that reuses the HRRules map. The reply string becomes Data, and non-null
        /// sets IsSuccessful.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<string> UpdateEmpCategory(PO.HRRules objHRRules)
        {
            var result = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string StrMsg = null;
            try
            {
                CT.Data_Entities.HRDataEntities.HRRules objDelete = AutoMapper.Mapper.Map<PO.HRRules, CT.Data_Entities.HRDataEntities.HRRules>(objHRRules);
                StrMsg = HrDbContext.UpdateEmpCategory(objDelete);
                result.Data = StrMsg;
                if (StrMsg != null)
                {
                    result.IsSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return result;
        }

        /// <summary>
        /// Returns every PFESIRules row as a list, the history counterpart of GetPFESIRuleData's
        /// single object.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<List<PO.PFESIRules>> GetPFESIHistory()
        {
            var result = new ResponseResult<List<PO.PFESIRules>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<PO.PFESIRules> ListEmpPFESI = AutoMapper.Mapper.Map<List<CT.Data_Entities.HRDataEntities.PFESIRules>, List<PO.PFESIRules>>(HrDbContext.GetPFESIHistory());
                result.Data = ListEmpPFESI;
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetPFESIHistory");
                throw;
            }
            return result;
        }

        /// <summary>
        /// Returns banks as the unaliased DomainEntities.BankDetails, mapped from
        /// CT.Data_Entities.BankDetails.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<List<BankDetails>> GetEmployeeBanks()
        {
            var result = new ResponseResult<List<BankDetails>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<BankDetails> listbank = AutoMapper.Mapper.Map<List<CT.Data_Entities.BankDetails>, List<BankDetails>>(HrDbContext.GetEmployeeBanks());
                result.Data = listbank;
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetEmployeeBanks");
                throw;
            }
            return result;
        }

        /// <summary>
        /// Saves a PO.EmployeeBanks object after mapping it to the data-layer type. A non-null
        /// reply marks success, and failures are rethrown unlogged.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<string> SaveEmployeeBank(PO.EmployeeBanks bank)
        {
            var result = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string StrMsg = null;
            try
            {
                CT.Data_Entities.HRDataEntities.EmployeeBanks banks = AutoMapper.Mapper.Map<PO.EmployeeBanks, CT.Data_Entities.HRDataEntities.EmployeeBanks>(bank);
                StrMsg = HrDbContext.SaveEmployeeBank(banks);
                result.Data = StrMsg;
                if (StrMsg != null)
                {
                    result.IsSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return result;
        }

        /// <summary>
        /// EmpRefno is forwarded unchanged and the reply string is returned unmapped. As with the
        /// other string readers, IsSuccessful stays false whatever the answer.
        /// </summary>
        public EltaLin.BusinessLayer.DomainEntities.ResponseResult<string> CheckifESIExistforCC(string EmpRefno)
        {
            var result = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                string EligibleDays = HrDbContext.CheckifESIExistforCC(EmpRefno);
                result.Data = EligibleDays;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "CheckifESIExistforCC");
                throw;
            }
            return result;
        }
    }
}
