/*
 * Reads and writes the account masters (sub-groups, income and expenditure heads, IT codes, DCA
 * entries, general and GST taxes, master groups, ledgers, the group tree, user roles and users)
 * and wraps every result in a ResponseResult envelope. Each method has one of two shapes. A write
 * maps a domain entity with the static AutoMapper Mapper to its DataLayer.Data_Entities twin,
 * passes it to accountsDbContext and reports the returned status string. A read asks
 * accountsDbContext for a list and maps it back to domain entities. Reads log exceptions through
 * _logHelper before rethrowing, while writes rethrow without logging.
 */
using System;
using System.Collections.Generic;
using EltaLin.BusinessLayer.DomainEntities;
using AutoMapper;
using EltaLin.DataLayer;
using EltaLin.BusinessLayer.Interfaces;
using TalvaroTestApplication.Utilities;


namespace EltaLin.BusinessLayer
{
    public partial class AccountsBusiness : IAccountBusinessInterface
    {
        /// <summary>
        /// Write path for a sub-group: maps the domain SubGroup to the data-layer SubGroup and lets
        /// accountsDbContext.UpdateChildGroup decide what the returned status string means.
        /// </summary>
        public ResponseResult<string> UpdateChildGroup(SubGroup subGroup)
        {
            // The envelope starts pessimistic: IsSuccessful false and Data null, but ResponseCode
            // already OK, so ResponseCode alone never reveals a failed update.
            ResponseResult<string> ResponseResult = new ResponseResult<string>() { IsSuccessful = false, Message = null, ResponseCode = (int)ResponseCodeConstant.OK, Data = null };
            string status = null;
            try
            {               
                // Mapper.Map needs a SubGroup-to-data-layer SubGroup map in the static AutoMapper
                // configuration; if no such map is configured, AutoMapper throws and the catch
                // below passes the exception on.
                var SubGrp = Mapper.Map<SubGroup, DataLayer.Data_Entities.SubGroup>(subGroup);
                // The status string is the only feedback from the data layer, and nothing here
                // checks its content.
                status = accountsDbContext.UpdateChildGroup(SubGrp);
                ResponseResult.Data = status;
                // Success means only that status is non-null. For example, a status of "1" gives
                // Data "1" and IsSuccessful true, while a null status gives Data null and
                // IsSuccessful false with ResponseCode still OK.
                if (status != null)
                {
                    ResponseResult.IsSuccessful = true;
                }
                // This method returns from inside the try, unlike the other writes, which return
                // after the try/catch; the result is the same.
                return ResponseResult;

            }
            catch (Exception ex)
            {
                // The bare throw keeps the original stack trace; no log entry is written on this
                // path, unlike the read methods.
                throw;

            }
        }

        /// <summary>
        /// Read path: fetches every sub-group from accountsDbContext and maps the list to domain
        /// SubGroup objects.
        /// </summary>
        public ResponseResult<List<SubGroup>> GetAllChildGroupDetails()
        {
            // IsSuccessful is not touched on any read path in this class, so a read that returns
            // normally still reports false; callers must look at Data instead.
            ResponseResult<List<SubGroup>> ResponseResult = new ResponseResult<List<SubGroup>>() { IsSuccessful = false, Message = null, ResponseCode = (int)ResponseCodeConstant.OK, Data = null };
            try
            {
                // The data-layer call runs first, and its list is the Mapper's source, so a
                // failure in either step lands in the same catch.
                var results = Mapper.Map<List<DataLayer.Data_Entities.SubGroup>, List<SubGroup>>
                    (accountsDbContext.GetAllChildGroupDetails());
                ResponseResult.Data = results;
            }
            catch (Exception ex)
            {
                // The log call receives the exception plus a location string built from
                // _businessLayer and the literal method name. That literal must be updated by hand
                // if the method is renamed, or log entries will point at the old name.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI,
                    ex, "0", (_businessLayer + "GetAllChildGroupDetails"));
                throw;
            }
            // Reached only when no exception occurred; exceptions never produce an envelope.
            return ResponseResult;
        }

        /// <summary>
        /// Reads the income and expenditure account heads with the same fetch, map, log-and-rethrow
        /// sequence as the other list reads.
        /// </summary>
        public ResponseResult<List<IncomeExpAccountHead>> GetIncomeExpenditureAccountHeads()
        {
            ResponseResult<List<IncomeExpAccountHead>> ResponseResult = new ResponseResult<List<IncomeExpAccountHead>>() { IsSuccessful = false, Message = null, ResponseCode = (int)ResponseCodeConstant.OK, Data = null };
            try
            {
                var results = Mapper.Map<List<DataLayer.Data_Entities.IncomeExpAccountHead>, List<IncomeExpAccountHead>>
                    (accountsDbContext.GetIncomeExpenditureAccountHeads());
                ResponseResult.Data = results;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI,
                    ex, "0", (_businessLayer + "GetIncomeExpenditureAccountHeads"));
                throw;
            }
            return ResponseResult;
        }

        /// <summary>
        /// Despite returning a list, this is the existence check for an IT code: it forwards Itcode
        /// unchanged to accountsDbContext.CheckITCodeExist and returns whatever matching ITCode
        /// rows come back.
        /// </summary>
        public ResponseResult<List<ITCode>> CheckITCodeExist(string Itcode)
        {
            ResponseResult<List<ITCode>> ResponseResult = new ResponseResult<List<ITCode>>() { IsSuccessful = false, Message = null, ResponseCode = (int)ResponseCodeConstant.OK, Data = null };
            try
            {
                // The method does not itself test whether the list is empty; callers decide
                // existence from Data, for instance by its count.
                var results = Mapper.Map<List<DataLayer.Data_Entities.ITCode>, List<ITCode>>
                    (accountsDbContext.CheckITCodeExist(Itcode));
                ResponseResult.Data = results;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI,
                    ex, "0", (_businessLayer + "CheckITCodeExist"));
                throw;
            }
            return ResponseResult;
        }

        /// <summary>
        /// Creates an IT code; the same null-status rule as the other writes decides IsSuccessful.
        /// </summary>
        public ResponseResult<string> SaveITCode(ITCode itcode)
        {
            ResponseResult<string> ResponseResult = new ResponseResult<string>() { IsSuccessful = false, Message = null, ResponseCode = (int)ResponseCodeConstant.OK, Data = null };
            string status = null;
            try
            {
                DataLayer.Data_Entities.ITCode itCde = Mapper.Map<ITCode,
                    DataLayer.Data_Entities.ITCode>(itcode);
                // The string returned by SaveITCode is copied unchanged into Data, so callers see
                // the data layer's own status text.
                status = accountsDbContext.SaveITCode(itCde);
                ResponseResult.Data = status;
                if (status != null)
                {
                    ResponseResult.IsSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                // Rethrown without logging, like every write in this class.
                throw;

            }
            return ResponseResult;
        }

        /// <summary>
        /// Lists all IT codes; pairs with SaveITCode and EditITCode as the read side of the IT code
        /// screens.
        /// </summary>
        public ResponseResult<List<ITCode>> GetAllItCodeDetails()
        {
            ResponseResult<List<ITCode>> ResponseResult = new ResponseResult<List<ITCode>>() { IsSuccessful = false, Message = null, ResponseCode = (int)ResponseCodeConstant.OK, Data = null };
            try
            {
                var results = Mapper.Map<List<DataLayer.Data_Entities.ITCode>, List<ITCode>>
                    (accountsDbContext.GetAllItCodeDetails());
                ResponseResult.Data = results;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI,
                    ex, "0", (_businessLayer + "GetAllItCodeDetails"));
                throw;
            }
            return ResponseResult;
        }
        /// <summary>
        /// Updates an existing IT code by mapping it to the data-layer ITCode and calling
        /// accountsDbContext.EditITCode; which record is changed is decided by the data layer from
        /// the mapped fields.
        /// </summary>
        public ResponseResult<string> EditITCode(ITCode itcode)
        {
            ResponseResult<string> ResponseResult = new ResponseResult<string>() { IsSuccessful = false, Message = null, ResponseCode = (int)ResponseCodeConstant.OK, Data = null };
            string status = null;
            try
            {
                var itCde = Mapper.Map<ITCode,
                    DataLayer.Data_Entities.ITCode>(itcode);
                status = accountsDbContext.EditITCode(itCde);
                ResponseResult.Data = status;
                if (status != null)
                {
                    ResponseResult.IsSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                throw;

            }
            return ResponseResult;

        }
        /// <summary>
        /// Returns every DCA entry mapped to domain DCA objects, logging and rethrowing on any
        /// failure.
        /// </summary>
        public ResponseResult<List<DCA>> GetAllDCA()
        {
            ResponseResult<List<DCA>> ResponseResult = new ResponseResult<List<DCA>>() { IsSuccessful = false, Message = null, ResponseCode = (int)ResponseCodeConstant.OK, Data = null };
            try
            {
                var results = Mapper.Map<List<DataLayer.Data_Entities.DCA>, List<DCA>>
                    (accountsDbContext.GetAllDCA());
                ResponseResult.Data = results;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI,
                    ex, "0", (_businessLayer + "GetAllDCA"));
                throw;
            }
            return ResponseResult;
        }

        /// <summary>
        /// Saves a general tax. General and GST taxes share the CreateTaxes entity and the same
        /// mapping; they differ only in the accountsDbContext method that is called.
        /// </summary>
        public ResponseResult<string> SaveGeneralTax(CreateTaxes createTax)
        {
            ResponseResult<string> ResponseResult = new ResponseResult<string>() { IsSuccessful = false, Message = null, ResponseCode = (int)ResponseCodeConstant.OK, Data = null };
            string status = null;
            try
            {
                var createTax1 = Mapper.Map<CreateTaxes,
                     DataLayer.Data_Entities.CreateTaxes>(createTax);
                status = accountsDbContext.SaveGeneralTax(createTax1);
                ResponseResult.Data = status;
                if (status != null)
                {
                    ResponseResult.IsSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                throw;

            }
            return ResponseResult;
        }

        /// <summary>
        /// Reads the general tax list through GetAllGeneralTaxDetials, the read side of
        /// SaveGeneralTax and UpdateGeneralTax.
        /// </summary>
        public ResponseResult<List<CreateTaxes>> GetAllGeneralTaxDetials()
        {
            ResponseResult<List<CreateTaxes>> ResponseResult = new ResponseResult<List<CreateTaxes>>() { IsSuccessful = false, Message = null, ResponseCode = (int)ResponseCodeConstant.OK, Data = null };
            try
            {
                var results = Mapper.Map<List<DataLayer.Data_Entities.CreateTaxes>, List<CreateTaxes>>
                    (accountsDbContext.GetAllGeneralTaxDetials());
                ResponseResult.Data = results;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI,
                    ex, "0", (_businessLayer + "GetAllGeneralTaxDetials"));
                throw;
            }
            return ResponseResult;
        }

        /// <summary>
        /// Updates a general tax through accountsDbContext.UpdateGeneralTax; the envelope is built
        /// the same way as in SaveGeneralTax, so Data holds the status and IsSuccessful reflects
        /// only whether it is non-null.
        /// </summary>
        public ResponseResult<string> UpdateGeneralTax(CreateTaxes createTax)
        {
            ResponseResult<string> ResponseResult = new ResponseResult<string>() { IsSuccessful = false, Message = null, ResponseCode = (int)ResponseCodeConstant.OK, Data = null };
            string status = null;
            try
            {
                var createTax1 = Mapper.Map<CreateTaxes,
                     DataLayer.Data_Entities.CreateTaxes>(createTax);
                status = accountsDbContext.UpdateGeneralTax(createTax1);
                ResponseResult.Data = status;
                if (status != null)
                {
                    ResponseResult.IsSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                throw;

            }
            return ResponseResult;
        }

        /// <summary>
        /// GST counterpart of SaveGeneralTax: the same CreateTaxes mapping, sent to SaveGstTax
        /// instead.
        /// </summary>
        public ResponseResult<string> SaveGstTax(CreateTaxes createTax)
        {
            ResponseResult<string> ResponseResult = new ResponseResult<string>() { IsSuccessful = false, Message = null, ResponseCode = (int)ResponseCodeConstant.OK, Data = null };
            string status = null;
            try
            {
                var createTax1 = Mapper.Map<CreateTaxes,
                     DataLayer.Data_Entities.CreateTaxes>(createTax);
                status = accountsDbContext.SaveGstTax(createTax1);
                ResponseResult.Data = status;
                if (status != null)
                {
                    ResponseResult.IsSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                throw;

            }
            return ResponseResult;
        }
        /// <summary>
        /// Reads the GST tax list; it maps the same data-layer CreateTaxes type as
        /// GetAllGeneralTaxDetials, so both lists have the same shape.
        /// </summary>
        public ResponseResult<List<CreateTaxes>> GetAllGstTaxDetials()
        {
            ResponseResult<List<CreateTaxes>> ResponseResult = new ResponseResult<List<CreateTaxes>>() { IsSuccessful = false, Message = null, ResponseCode = (int)ResponseCodeConstant.OK, Data = null };
            try
            {
                var results = Mapper.Map<List<DataLayer.Data_Entities.CreateTaxes>, List<CreateTaxes>>
                    (accountsDbContext.GetAllGstTaxDetials());
                ResponseResult.Data = results;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI,
                    ex, "0", (_businessLayer + "GetAllGstTaxDetials"));
                throw;
            }
            return ResponseResult;
        }

        /// <summary>
        /// GST counterpart of UpdateGeneralTax, routed to accountsDbContext.UpdateGstTax.
        /// </summary>
        public ResponseResult<string> UpdateGstTax(CreateTaxes createTax)
        {
            ResponseResult<string> ResponseResult = new ResponseResult<string>() { IsSuccessful = false, Message = null, ResponseCode = (int)ResponseCodeConstant.OK, Data = null };
            string status = null;
            try
            {
                var createTax1 = Mapper.Map<CreateTaxes,
                     DataLayer.Data_Entities.CreateTaxes>(createTax);
                status = accountsDbContext.UpdateGstTax(createTax1);
                ResponseResult.Data = status;
                if (status != null)
                {
                    ResponseResult.IsSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                throw;

            }
            return ResponseResult;
        }

        /// <summary>
        /// Returns the master groups, whose identifiers are the string GropupId and Groupid values
        /// taken by GetSubGroup and GetLedgerAccHeads.
        /// </summary>
        public ResponseResult<List<Group>> GetMasterGroup()
        {
            ResponseResult<List<Group>> ResponseResult = new ResponseResult<List<Group>>() { IsSuccessful = false, Message = null, ResponseCode = (int)ResponseCodeConstant.OK, Data = null };
            try
            {
                var results = Mapper.Map<List<DataLayer.Data_Entities.Group>, List<Group>>
                    (accountsDbContext.GetMasterGroup());
                ResponseResult.Data = results;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI,
                    ex, "0", (_businessLayer + "GetMasterGroup"));
                throw;
            }
            return ResponseResult;
        }

        /// <summary>
        /// Fetches the sub-groups under one master group; GropupId is passed through as a string
        /// without checks, so null or unknown ids are handled by the data layer.
        /// </summary>
        public ResponseResult<List<SubGroup>> GetSubGroup(string GropupId)
        {
            ResponseResult<List<SubGroup>> ResponseResult = new ResponseResult<List<SubGroup>>() { IsSuccessful = false, Message = null, ResponseCode = (int)ResponseCodeConstant.OK, Data = null };
            try
            {
                var results = Mapper.Map<List<DataLayer.Data_Entities.SubGroup>, List<SubGroup>>
                    (accountsDbContext.GetSubGroup(GropupId));
                ResponseResult.Data = results;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI,
                    ex, "0", (_businessLayer + "GetSubGroup"));
                throw;
            }
            return ResponseResult;
        }
        /// <summary>
        /// Reads ledger account heads filtered by three values passed positionally to the data
        /// layer in the order Groupid, Subgroupid, Ledgertype. Swapping arguments of the same type
        /// in a change here would not be caught by the compiler.
        /// </summary>
        public ResponseResult<List<LedgerAccHead>> GetLedgerAccHeads(string Groupid, int Subgroupid, string Ledgertype)
        {
            ResponseResult<List<LedgerAccHead>> ResponseResult = new ResponseResult<List<LedgerAccHead>>() { IsSuccessful = false, Message = null, ResponseCode = (int)ResponseCodeConstant.OK, Data = null };
            try
            {
                // No filter is validated here; a Subgroupid of 0 or a null Ledgertype is sent as
                // given and interpreted by accountsDbContext.
                var results = Mapper.Map<List<DataLayer.Data_Entities.LedgerAccHead>, List<LedgerAccHead>>
                    (accountsDbContext.GetLedgerAccHeads(Groupid,Subgroupid,Ledgertype));
                ResponseResult.Data = results;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI,
                    ex, "0", (_businessLayer + "GetLedgerAccHeads"));
                throw;
            }
            return ResponseResult;
        }
        /// <summary>
        /// Creates a ledger from a LedgerCreation entity; EditLedger takes the same type, so one
        /// mapping covers both save and edit.
        /// </summary>
        public ResponseResult<string> SaveLedger(LedgerCreation ledg)
        {
            ResponseResult<string> ResponseResult = new ResponseResult<string>() { IsSuccessful = false, Message = null, ResponseCode = (int)ResponseCodeConstant.OK, Data = null };
            string status = null;
            try
            {
                var ledg1 = Mapper.Map<LedgerCreation,
                     DataLayer.Data_Entities.LedgerCreation>(ledg);
                status = accountsDbContext.SaveLedger(ledg1);
                ResponseResult.Data = status;
                if (status != null)
                {
                    ResponseResult.IsSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                throw;

            }
            return ResponseResult;
        }

        /// <summary>
        /// Returns all ledgers as LedgerDetails, a different entity from the LedgerCreation used
        /// for writes.
        /// </summary>
        public ResponseResult<List<LedgerDetails>> GetAllLedgerDetails()
        {
            ResponseResult<List<LedgerDetails>> ResponseResult = new ResponseResult<List<LedgerDetails>>() { IsSuccessful = false, Message = null, ResponseCode = (int)ResponseCodeConstant.OK, Data = null };
            try
            {
                var results = Mapper.Map<List<DataLayer.Data_Entities.LedgerDetails>, List<LedgerDetails>>
                    (accountsDbContext.GetAllLedgerDetails());
                ResponseResult.Data = results;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI,
                    ex, "0", (_businessLayer + "GetAllLedgerDetails"));
                throw;
            }
            return ResponseResult;
        }

        /// <summary>
        /// Edits a ledger through accountsDbContext.EditLedger; the status string in Data and the
        /// null check work exactly as in SaveLedger.
        /// </summary>
        public ResponseResult<string> EditLedger(LedgerCreation ledg)
        {
            ResponseResult<string> ResponseResult = new ResponseResult<string>() { IsSuccessful = false, Message = null, ResponseCode = (int)ResponseCodeConstant.OK, Data = null };
            string status = null;
            try
            {
                var ledg1 = Mapper.Map<LedgerCreation,
                     DataLayer.Data_Entities.LedgerCreation>(ledg);
                status = accountsDbContext.EditLedger(ledg1);
                ResponseResult.Data = status;
                if (status != null)
                {
                    ResponseResult.IsSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                throw;

            }
            return ResponseResult;
        }

        /// <summary>
        /// Returns the group tree as a flat List of GroupsTree items as built by the data layer;
        /// any nesting must come from fields inside each item.
        /// </summary>
        public ResponseResult<List<GroupsTree>> GetGroupsTreeDetials()
        {
            ResponseResult<List<GroupsTree>> ResponseResult = new ResponseResult<List<GroupsTree>>() { IsSuccessful = false, Message = null, ResponseCode = (int)ResponseCodeConstant.OK, Data = null };
            try
            {
                var results = Mapper.Map<List<DataLayer.Data_Entities.GroupsTree>, List<GroupsTree>>
                    (accountsDbContext.GetGroupsTreeDetials());
                ResponseResult.Data = results;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI,
                    ex, "0", (_businessLayer + "GetGroupsTreeDetials"));
                throw;
            }
            return ResponseResult;
        }

        /// <summary>
        /// Lists user roles, supplying the role choices for SaveNewUser and UpdateUser.
        /// </summary>
        public ResponseResult<List<UserRole>> GetUserRoles()
        {
            ResponseResult<List<UserRole>> ResponseResult = new ResponseResult<List<UserRole>>() { IsSuccessful = false, Message = null, ResponseCode = (int)ResponseCodeConstant.OK, Data = null };
            try
            {
                var results = Mapper.Map<List<DataLayer.Data_Entities.UserRole>, List<UserRole>>
                    (accountsDbContext.GetUserRoles());
                ResponseResult.Data = results;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI,
                    ex, "0", (_businessLayer + "GetUserRoles"));
                throw;
            }
            return ResponseResult;
        }

        /// <summary>
        /// Creates a user from a NewUsers entity mapped to its data-layer twin; UpdateUser uses the
        /// same type.
        /// </summary>
        public ResponseResult<string> SaveNewUser(NewUsers usr)
        {
            ResponseResult<string> ResponseResult = new ResponseResult<string>() { IsSuccessful = false, Message = null, ResponseCode = (int)ResponseCodeConstant.OK, Data = null };
            string status = null;
            try
            {
                var usr1 = Mapper.Map<NewUsers,
                     DataLayer.Data_Entities.NewUsers>(usr);
                status = accountsDbContext.SaveNewUser(usr1);
                ResponseResult.Data = status;
                if (status != null)
                {
                    ResponseResult.IsSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                throw;

            }
            return ResponseResult;
        }

        /// <summary>
        /// Reads all users as Users objects, a different type from the NewUsers entity used by the
        /// two user writes.
        /// </summary>
        public ResponseResult<List<Users>> GetAllUserDetails()
        {
            ResponseResult<List<Users>> ResponseResult = new ResponseResult<List<Users>>() { IsSuccessful = false, Message = null, ResponseCode = (int)ResponseCodeConstant.OK, Data = null };
            try
            {
                // Only the generic arguments are split across lines here; the mapping is the same
                // list-to-list call as in the other reads.
                var results = Mapper.Map<
                    List<DataLayer.Data_Entities.Users>, List<Users>>
                    (accountsDbContext.GetAllUserDetails());
                ResponseResult.Data = results;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI,
                    ex, "0", (_businessLayer + "GetAllUserDetails"));
                throw;
            }
            return ResponseResult;
        }

        /// <summary>
        /// Updates a user; like every write here it reports only the data layer's status string and
        /// rethrows any exception unlogged.
        /// </summary>
        public ResponseResult<string> UpdateUser(NewUsers usr)
        {
            ResponseResult<string> ResponseResult = new ResponseResult<string>() { IsSuccessful = false, Message = null, ResponseCode = (int)ResponseCodeConstant.OK, Data = null };
            string status = null;
            try
            {
                var usr1 = Mapper.Map<NewUsers,
                     DataLayer.Data_Entities.NewUsers>(usr);
                status = accountsDbContext.UpdateUser(usr1);
                ResponseResult.Data = status;
                if (status != null)
                {
                    ResponseResult.IsSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                throw;

            }
            return ResponseResult;
        }

    }
}
