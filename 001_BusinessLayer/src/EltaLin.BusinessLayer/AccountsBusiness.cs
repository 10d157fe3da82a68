/*
 * Wraps the accounts data layer for cost centers, bank details, clients, sub-clients, states,
 * financial years and cost-center and DCA budgets, and returns each result inside a ResponseResult
 * envelope. Read methods call a data-layer query, convert the returned data-layer entity list into
 * the same-named business entity list with AutoMapper, and put it in Data. Write methods map a
 * business entity to its data-layer twin, pass it to a save or update call, and set IsSuccessful
 * when the returned string is non-null. All methods share the one AccountsDataLayer and log helper
 * created per instance, and no call order is required between them. Read methods log an exception
 * before rethrowing it; write methods rethrow without logging.
 */
using System;
using System.Collections.Generic;
using AutoMapper;
using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.Interfaces;
using EltaLin.DataLayer;


namespace EltaLin.BusinessLayer
{
    public partial class AccountsBusiness : IAccountBusinessInterface
    {
        /// <summary>
        /// Created once in the constructor and reused by every method of the instance, so each
        /// data-layer call from one AccountsBusiness goes through the same object.
        /// </summary>
        private AccountsDataLayer accountsDbContext;
        /// <summary>
        /// Initialized when the instance is constructed, before the constructor body runs; only the
        /// read methods use it, to record an exception before rethrowing it.
        /// </summary>
        private INLogHelper _logHelper     = new NLogHelper();

        /// <summary>
        /// Builds its own data layer instead of receiving one, so each AccountsBusiness owns a
        /// separate AccountsDataLayer and can be created with a plain new.
        /// </summary>
        public AccountsBusiness()
        {
            accountsDbContext = new AccountsDataLayer();

        }

        /// <summary>
        /// Reads the cost-center list and maps it to business entities. ResponseCode starts at 200
        /// and IsSuccessful starts false, and this method, like every read here, changes neither,
        /// so a caller tells success by the absence of an exception and by the contents of Data.
        /// </summary>
        public ResponseResult<List<AddCostCenter>> GetCostCenterDetails()
        {
            ResponseResult<List<AddCostCenter>> _result = new ResponseResult<List<AddCostCenter>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };


            try
            {
                // Mapper.Map is the static AutoMapper entry point, so a mapping between the
                // data-layer and business AddCostCenter lists must be configured before this runs;
                // if the pair is not configured, Map throws and the catch below logs and rethrows.
                var returnresult = Mapper.Map<List<DataLayer.Data_Entities.AddCostCenter>, List<AddCostCenter>>(accountsDbContext.GetCostCenterDetails());

                _result.Data = returnresult;


            }
            catch (Exception ex)
            {
                // The method name is appended to _businessLayer so the log entry shows which call
                // failed; the remaining arguments are passed as they stand.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetCostCenterDetails");
                // A bare throw keeps the original stack trace; the caller receives the exception
                // rather than a ResponseResult, so the pre-built _result is never returned on
                // failure.
                throw;
            }

            return _result;
        }

        /// <summary>
        /// Looks up cost-center details for the given code and returns them as a list; whether the
        /// code exists has to be read from the list contents, since IsSuccessful stays false either
        /// way. The code goes to the data layer unchanged, with no trimming or null check here.
        /// </summary>
        public ResponseResult<List<CCDetails>> CheckCCCodeExist(string CCCode)
        {
            ResponseResult<List<CCDetails>> _result = new ResponseResult<List<CCDetails>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };


            try
            {
                var returnresult = Mapper.Map<List<DataLayer.Data_Entities.CCDetails>, List<CCDetails>>(accountsDbContext.CheckCCCodeExist(CCCode));

                _result.Data = returnresult;


            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "CheckCCCodeExist");
                throw;
            }

            return _result;
        }





        /// <summary>
        /// Maps the new cost center to its data-layer form and saves it. The string the data layer
        /// returns is copied into Data whether or not it is null. IsSuccessful becomes true only
        /// for a non-null string, while a null leaves the flag false and ResponseCode still at 200.
        /// </summary>
        public ResponseResult<string> SaveNewCostCenter(AddCostCenter newCostCenter)
        {
            ResponseResult<string> _result = new ResponseResult<string>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null               
            };
            string issaved = null;
            try
            {

                var costCenter = Mapper.Map<AddCostCenter, DataLayer.Data_Entities.AddCostCenter>(newCostCenter);
                issaved = accountsDbContext.SaveNewCostCenter(costCenter);

                _result.Data = issaved;

                // Null is the only result from the data layer that this method turns into a false
                // flag; exceptions are not converted into a result and propagate to the caller.
                if (issaved != null)
                {
                    _result.IsSuccessful = true;
                }

            }
            catch (Exception)
            {
                // Catching only to rethrow adds no logging, unlike the read methods, so a failed
                // save reaches the caller without an entry from this class.
                throw;
            }

            return _result;

        }
        

        /// <summary>
        /// Follows the same save pattern as SaveNewCostCenter, applied to bank details. It maps,
        /// saves, copies the returned string to Data, and marks success only when that string is
        /// non-null.
        /// </summary>
        public ResponseResult<string> SaveNewBankDetails(AddBankDetails newBankDetails)
        {
            ResponseResult<string> _result = new ResponseResult<string>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null               
            };
            string issaved = null;
            try
            {

                var bankdetails = Mapper.Map<AddBankDetails, DataLayer.Data_Entities.AddBankDetails>(newBankDetails);
                issaved = accountsDbContext.SaveNewBankDetails(bankdetails);

                _result.Data = issaved;

                if (issaved != null)
                {
                    _result.IsSuccessful = true;
                }

            }
            catch (Exception)
            {
                throw;
            }

            return _result;

        }


        
        /// <summary>
        /// Returns the bank-detail records the data layer provides, mapped to business entities;
        /// success is shown only by Data and by the lack of an exception.
        /// </summary>
        public ResponseResult<List<AddBankDetails>> GetAllBankDetails()
        {
            ResponseResult<List<AddBankDetails>> _result = new ResponseResult<List<AddBankDetails>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };


            try
            {
                var returnresult = Mapper.Map<List<DataLayer.Data_Entities.AddBankDetails>, List<AddBankDetails>>(accountsDbContext.GetAllBankDetails());

                _result.Data = returnresult;


            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetAllBankDetails");
                throw;
            }

            return _result;
        }

        /// <summary>
        /// Uses the same AddBankDetails type and mapping as the insert path but calls the data
        /// layer's update; a non-null returned string is again the only thing that sets
        /// IsSuccessful.
        /// </summary>
        public ResponseResult<string> UpdateBankDetails(AddBankDetails newBankDetails)
        {
            ResponseResult<string> _result = new ResponseResult<string>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string issaved = null;
            try
            {

                var bankdetails = Mapper.Map<AddBankDetails, DataLayer.Data_Entities.AddBankDetails>(newBankDetails);
                issaved = accountsDbContext.UpdateBankDetails(bankdetails);

                _result.Data = issaved;

                if (issaved != null)
                {
                    _result.IsSuccessful = true;
                }

            }
            catch (Exception)
            {
                throw;
            }

            return _result;

        }

        /// <summary>
        /// Saves a new client through the same map, save and flag sequence as the other write
        /// methods.
        /// </summary>
        public ResponseResult<string> SaveNewClient(AddClient addClient)
        {
            ResponseResult<string> _result = new ResponseResult<string>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null               
            };
            string issaved = null;
            try
            {

                // The mapped data-layer AddClient is held in bankdetails and handed straight to
                // SaveNewClient without further checks.
                var bankdetails = Mapper.Map<AddClient, DataLayer.Data_Entities.AddClient>(addClient);
                issaved = accountsDbContext.SaveNewClient(bankdetails);

                _result.Data = issaved;

                if (issaved != null)
                {
                    _result.IsSuccessful = true;
                }

            }
            catch (Exception)
            {
                throw;
            }

            return _result;

        }

        /// <summary>
        /// Saves a sub-client with the same sequence. A null from SaveNewSubClient leaves
        /// IsSuccessful false, and any other value marks success and is returned in Data.
        /// </summary>
        public ResponseResult<string> SaveNewSubClient(AddSubClient addSubClient)
        {
            ResponseResult<string> _result = new ResponseResult<string>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string issaved = null;
            try
            {

                var bankdetails = Mapper.Map<AddSubClient, DataLayer.Data_Entities.AddSubClient>(addSubClient);
                issaved = accountsDbContext.SaveNewSubClient(bankdetails);

                _result.Data = issaved;

                if (issaved != null)
                {
                    _result.IsSuccessful = true;
                }

            }
            catch (Exception)
            {
                throw;
            }

            return _result;

        }

        /// <summary>
        /// Returns the state list mapped to business State entities. No filtering or sorting
        /// happens at this layer, so the order is whatever the data layer returns.
        /// </summary>
        public ResponseResult<List<State>> GetStatesList()
        {
            ResponseResult<List<State>> _result = new ResponseResult<List<State>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };


            try
            {
                var returnresult = Mapper.Map<List<DataLayer.Data_Entities.State>, List<State>>(accountsDbContext.GetStatesList());

                _result.Data = returnresult;


            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetStatesList");
                throw;
            }

            return _result;
        }

        /// <summary>
        /// Returns cost-center types as CCTypes. GetCostCenterTypesnew maps the same entity type
        /// but calls a separate data-layer query, so any difference between the two results comes
        /// from those queries.
        /// </summary>
        public ResponseResult<List<CCTypes>> GetCostCenterTypes()
        {
            ResponseResult<List<CCTypes>> _result = new ResponseResult<List<CCTypes>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };


            try
            {
                var returnresult = Mapper.Map<List<DataLayer.Data_Entities.CCTypes>, List<CCTypes>>(accountsDbContext.GetCostCenterTypes());

                _result.Data = returnresult;


            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetCostCenterTypes");
                throw;
            }

            return _result;
        }


        /// <summary>
        /// This parameterless overload returns CCodes, while the two-argument GetCostCenters
        /// further down returns CostCenter entities, so the overload chosen decides the element
        /// type.
        /// </summary>
        public ResponseResult<List<CCodes>> GetCostCenters()
        {
            ResponseResult<List<CCodes>> _result = new ResponseResult<List<CCodes>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };


            try
            {
                var returnresult = Mapper.Map<List<DataLayer.Data_Entities.CCodes>, List<CCodes>>(accountsDbContext.GetCostCenters());

                _result.Data = returnresult;


            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetCostCenters");
                throw;
            }

            return _result;
        }

        /// <summary>
        /// Shares CCTypes and its configured mapping with GetCostCenterTypes; only the data-layer
        /// method it calls differs.
        /// </summary>
        public ResponseResult<List<CCTypes>> GetCostCenterTypesnew()
        {
            ResponseResult<List<CCTypes>> _result = new ResponseResult<List<CCTypes>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };


            try
            {
                var returnresult = Mapper.Map<List<DataLayer.Data_Entities.CCTypes>, List<CCTypes>>(accountsDbContext.GetCostCenterTypesnew());

                _result.Data = returnresult;


            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetCostCenterTypes");
                throw;
            }

            return _result;
        }


        /// <summary>
        /// Returns the general cost-center types as CCTypesGeneral, which is a separate type from
        /// CCTypes and needs its own list mapping configured.
        /// </summary>
        public ResponseResult<List<CCTypesGeneral>> GetCostCenterTypesgeneral()
        {
            ResponseResult<List<CCTypesGeneral>> _result = new ResponseResult<List<CCTypesGeneral>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };


            try
            {
                var returnresult = Mapper.Map<List<DataLayer.Data_Entities.CCTypesGeneral>, List<CCTypesGeneral>>(accountsDbContext.GetCostCenterTypesgeneral());

                _result.Data = returnresult;


            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetCostCenterTypesgeneral");
                throw;
            }

            return _result;
        }

        /// <summary>
        /// Returns the cost-center subtypes mapped to CC_SubTypes, with the same envelope and
        /// failure handling as the other reads.
        /// </summary>
        public ResponseResult<List<CC_SubTypes>> GetCostCenterSubTypes()
        {
            ResponseResult<List<CC_SubTypes>> _result = new ResponseResult<List<CC_SubTypes>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };


            try
            {
                var returnresult = Mapper.Map<List<DataLayer.Data_Entities.CC_SubTypes>, List<CC_SubTypes>>(accountsDbContext.GetCostCenterSubTypes());

                _result.Data = returnresult;


            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetCostCenterTypes");
                throw;
            }

            return _result;
        }


        /// <summary>
        /// Returns the financial years known to the data layer as CC_FinancialYear entities;
        /// nothing here selects a current year.
        /// </summary>
        public ResponseResult<List<CC_FinancialYear>> GetCCFinancialYear()
        {
            ResponseResult<List<CC_FinancialYear>> _result = new ResponseResult<List<CC_FinancialYear>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };


            try
            {
                var returnresult = Mapper.Map<List<DataLayer.Data_Entities.CC_FinancialYear>, List<CC_FinancialYear>>(accountsDbContext.GetCCFinancialYear());

                _result.Data = returnresult;


            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetCostCenterTypes");
                throw;
            }

            return _result;
        }

        /// <summary>
        /// Filters cost centers by type ID and subtype. Both are passed as strings to the data
        /// layer without parsing or validation, and the result maps to CostCenter.
        /// </summary>
        public ResponseResult<List<CostCenter>> GetCostCenters(string CCTypeID , string SubType)
        {
            ResponseResult<List<CostCenter>> _result = new ResponseResult<List<CostCenter>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };


            try
            {
                var returnresult = Mapper.Map<List<DataLayer.Data_Entities.CostCenter>, List<CostCenter>>(accountsDbContext.GetCostCenters(CCTypeID , SubType));

                _result.Data = returnresult;


            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetCostCenterTypes");
                throw;
            }

            return _result;
        }

        
        /// <summary>
        /// Saves a cost-center budget assignment. The AssignCCBudget is mapped and passed on, and a
        /// non-null return from the data layer marks success.
        /// </summary>
        public ResponseResult<string> SaveCCAssignedBudget(AssignCCBudget assingCCandDCABudget)
        {
            ResponseResult<string> _result = new ResponseResult<string>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null               
            };
            string issaved = null;
            try
            {

                var bankdetails = Mapper.Map<AssignCCBudget, DataLayer.Data_Entities.AssignCCBudget>(assingCCandDCABudget);
                issaved = accountsDbContext.SaveCCAssignedBudget(bankdetails);

                _result.Data = issaved;

                if (issaved != null)
                {
                    _result.IsSuccessful = true;
                }

            }
            catch (Exception)
            {
                throw;
            }

            return _result;

        }

        /// <summary>
        /// Passes role, financial year, subtype and type to the data layer in that order. Because
        /// all four are strings, swapping two arguments at a call site still compiles and is not
        /// detected here.
        /// </summary>
        public ResponseResult<List<CCDetails>> GetCCDetails(string Roleid , string FnYear , string CCSubType , string CCType)
        {
            ResponseResult<List<CCDetails>> _result = new ResponseResult<List<CCDetails>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };


            try
            {
                var returnresult = Mapper.Map<List<DataLayer.Data_Entities.CCDetails>, List<CCDetails>>(accountsDbContext.GetCCDetails(Roleid , FnYear , CCSubType , CCType));

                _result.Data = returnresult;


            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetCCDetails");
                throw;
            }

            return _result;
        }

        /// <summary>
        /// Takes one cost-center ID but returns a list of CostCenterType, so a caller must handle
        /// zero, one or several rows.
        /// </summary>
        public ResponseResult<List<CostCenterType>> GetCCDetailsbyId(string CCid)
        {
            ResponseResult<List<CostCenterType>> _result = new ResponseResult<List<CostCenterType>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };


            try
            {
                var returnresult = Mapper.Map<List<DataLayer.Data_Entities.CostCenterType>, List<CostCenterType>>(accountsDbContext.GetCCDetailsbyID(CCid));

                _result.Data = returnresult;


            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetCCDetailsbyID");
                throw;
            }

            return _result;
        }

        /// <summary>
        /// Takes the cost-center type as an int, unlike the string IDs used elsewhere in this
        /// class, and returns the basic DCA details the data layer yields for it.
        /// </summary>
        public ResponseResult<List<BasicDCADetails>> GetBudgetDCADetails(int CcTypeID)
        {
            ResponseResult<List<BasicDCADetails>> _result = new ResponseResult<List<BasicDCADetails>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };


            try
            {
                var returnresult = Mapper.Map<List<DataLayer.Data_Entities.BasicDCADetails>, List<BasicDCADetails>>(accountsDbContext.GetBudgetDCADetails(CcTypeID));

                _result.Data = returnresult;


            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetBudgetDCADetails");
                throw;
            }

            return _result;
        }

        /// <summary>
        /// Saves a DCA budget by mapping DCABudgetDetails to its data-layer twin. The returned
        /// string goes to Data, and IsSuccessful is set only when it is non-null.
        /// </summary>
        public ResponseResult<string> SaveDCAAssignedBudget(DCABudgetDetails assingDCABudget)
        {
            ResponseResult<string> _result = new ResponseResult<string>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null               
            };
            string issaved = null;
            try
            {

                var bankdetails = Mapper.Map<DCABudgetDetails, DataLayer.Data_Entities.DCABudgetDetails>(assingDCABudget);
                issaved = accountsDbContext.SaveDCAAssignedBudget(bankdetails);

                _result.Data = issaved;

                if (issaved != null)
                {
                    _result.IsSuccessful = true;
                }

            }
            catch (Exception)
            {
                throw;
            }

            return _result;

        }

        
        /// <summary>
        /// The update counterpart of SaveDCAAssignedBudget. It uses the separate UpdateDCABudget
        /// type, which needs its own mapping, and success follows the same non-null rule.
        /// </summary>
        public ResponseResult<string> UpdateDCAAssignedBudget(UpdateDCABudget updateDcaBudget)
        {
            ResponseResult<string> _result = new ResponseResult<string>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string issaved = null;
            try
            {

                var bankdetails = Mapper.Map<UpdateDCABudget, DataLayer.Data_Entities.UpdateDCABudget>(updateDcaBudget);
                issaved = accountsDbContext.UpdateDCAAssignedBudget(bankdetails);

                _result.Data = issaved;

                if (issaved != null)
                {
                    _result.IsSuccessful = true;
                }

            }
            catch (Exception)
            {
                throw;
            }

            return _result;

        }


        /// <summary>
        /// Returns the budget cost centers as CCDetails, the same element type as CheckCCCodeExist
        /// and GetCCDetails, so all three rely on one configured list mapping.
        /// </summary>
        public ResponseResult<List<CCDetails>> GetBudgetCostCenters()
        {
            ResponseResult<List<CCDetails>> _result = new ResponseResult<List<CCDetails>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };


            try
            {
                var returnresult = Mapper.Map<List<DataLayer.Data_Entities.CCDetails>, List<CCDetails>>(accountsDbContext.GetBudgetCostCenters());

                _result.Data = returnresult;


            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetBudgetCostCenters");
                throw;
            }

            return _result;
        }



    }
}
