/*
 * Passes approval and verification requests for DCA budgets and their amendments, clients,
 * sub-clients, client purchase orders and PO amendments, and bank accounts down to
 * accountsDbContext, wrapping each result in a ResponseResult. Write methods map the incoming
 * domain entity to its Data counterpart with the static AutoMapper Mapper, call the same-named
 * accountsDbContext method, and set IsSuccessful from its non-null code or true flag. Read methods
 * map the data layer's result back to domain types and set only Data, so IsSuccessful stays false
 * even when rows are found. Read methods log through _logHelper before rethrowing, while write
 * methods rethrow without logging. Every call depends on AutoMapper already holding a map for each
 * type pair used here.
 */
using EltaLin.BusinessLayer.DomainEntities;
using TalvaroTestApplication.Utilities;
using EltaLin.DataLayer;
using EltaLin.BusinessLayer.Interfaces;
using System;
using Data = EltaLin.DataLayer.Data_Entities;
using System.Collections.Generic;

namespace EltaLin.BusinessLayer
{
    public partial class AccountsBusiness : IAccountBusinessInterface
    {
        /// <summary>
        /// Maps the domain budget to the data entity, lets the data layer approve it, and returns
        /// the code it hands back in Data; IsSuccessful becomes true only for a non-null code.
        /// </summary>
        public ResponseResult<string> ApproveDCABudget(DCABudgetDetails apprDcaBudget)
        {
            // ResponseCode starts at 200 and is never changed, so a failed approval still reports
            // 200 and callers must check IsSuccessful or Data instead.
            ResponseResult<string> response = new ResponseResult<string>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            string Appcode = null;
            try
            {
                Data.DCABudgetDetails DCABudget = AutoMapper.Mapper.Map<DomainEntities.DCABudgetDetails, Data.DCABudgetDetails>(apprDcaBudget);

                // A null code is the only failure signal: for example, a null return leaves
                // IsSuccessful false and Data null, while any string, including an empty one,
                // counts as success.
                Appcode = accountsDbContext.ApproveDCABudget(DCABudget);
                response.Data = Appcode;
                if (Appcode != null)
                {
                    response.IsSuccessful = true;
                }
            }
            catch (Exception)
            {

                // The bare throw keeps the original stack trace, but unlike the read methods
                // nothing is logged first, so a failure here leaves no log entry from this layer.
                throw;
            }
            return response;

        }

        /// <summary>
        /// Lists DCA budget amendments awaiting verification by mapping the data layer's CCDetails
        /// list to domain CCDetails; no filter is applied, and IsSuccessful is never set, so
        /// success is judged from Data alone.
        /// </summary>
        public ResponseResult<List<CCDetails>> GetVerificationDCAAmendBudgets()
        {
            ResponseResult<List<CCDetails>> response = new ResponseResult<List<CCDetails>>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                var DCABudgets = AutoMapper.Mapper.Map<List<Data.CCDetails>, List<CCDetails>>(accountsDbContext.GetVerificationDCAAmendBudgets());
                response.Data = DCABudgets;
            }
            catch (Exception ex)
            {

                // The log source is built as _businessLayer plus the method name so each entry can
                // be traced to this method; the other arguments are fixed values passed the same
                // way by every read method here.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVerificationDCAAmendBudgets");
                throw;
            }
            return response;

        }

        /// <summary>
        /// Roleid and Userid are passed unchanged to the data layer, which decides which amendments
        /// this role and user may verify; no validation happens at this level.
        /// </summary>
        public ResponseResult<List<AmendDCABudget>> GetVerificationDCAAmends(string Roleid, string Userid)
        {
            ResponseResult<List<AmendDCABudget>> response = new ResponseResult<List<AmendDCABudget>>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                var DCABudgets = AutoMapper.Mapper.Map<List<Data.AmendDCABudget>, List<AmendDCABudget>>(accountsDbContext.GetVerificationDCAAmends(Roleid, Userid));
                response.Data = DCABudgets;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVerificationDCAAmends");
                throw;
            }
            return response;
        }

        /// <summary>
        /// Fetches one amendment for verification; all four keys go straight to the data layer, and
        /// its single result is mapped to the domain AmendDCABudget.
        /// </summary>
        public ResponseResult<AmendDCABudget> GetVerifyDCABudgetAmendbyId(string CCCode, string Fyear,string Ctype, string Status)
        {
            ResponseResult<AmendDCABudget> response = new ResponseResult<AmendDCABudget>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                // Whatever the data layer returns for no match is what gets mapped into Data, so a
                // null or empty result does not raise an error here.
                var DCABudget = AutoMapper.Mapper.Map<Data.AmendDCABudget, AmendDCABudget>(accountsDbContext.GetVerifyDCABudgetAmendbyId(CCCode, Fyear, Ctype, Status));
                response.Data = DCABudget;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVerifyDCABudgetAmendbyId");
                throw;
            }
            return response;
        }

        /// <summary>
        /// Returns the grid rows of an amendment for the given CCCode, Fyear and Status, mapped
        /// item by item from the data grid type to the domain grid type.
        /// </summary>
        public ResponseResult<List<AmendDCABudgetGrid>> GetDCABudgetAmendgrid(string CCCode, string Fyear, string Status)
        {
            ResponseResult<List< AmendDCABudgetGrid>> response = new ResponseResult<List< AmendDCABudgetGrid>>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                var DCABudget = AutoMapper.Mapper.Map<List<Data.AmendDCABudgetGrid>, List<AmendDCABudgetGrid>>(accountsDbContext.GetDCABudgetAmendgrid(CCCode, Fyear,Status));
                response.Data = DCABudget;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetDCABudgetAmendgrid");
                throw;
            }
            return response;
        }

        /// <summary>
        /// Approves a DCA budget amendment using the same pattern as ApproveDCABudget: map to the
        /// data entity, approve, and treat a non-null returned code as success.
        /// </summary>
        public ResponseResult<string> ApproveDCABudgetAmend(AmendDCABudget apprDcaAmend)
        {
            ResponseResult<string> response = new ResponseResult<string>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            string Appcode = null;
            try
            {
                Data.AmendDCABudget DCAAmend = AutoMapper.Mapper.Map<DomainEntities.AmendDCABudget, Data.AmendDCABudget>(apprDcaAmend);

                Appcode = accountsDbContext.ApproveDCABudgetAmend(DCAAmend);
                response.Data = Appcode;
                if (Appcode != null)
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
        /// Has the same shape as ApproveDCABudgetAmend but calls UpdateApprovalDCABudgetAmend on
        /// the data layer, so the two differ only in which data-layer operation runs on the mapped
        /// amendment.
        /// </summary>
        public ResponseResult<string> UpdateApprovalDCABudgetAmend(AmendDCABudget apprDcaAmend)
        {
            ResponseResult<string> response = new ResponseResult<string>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            string Appcode = null;
            try
            {
                Data.AmendDCABudget DCAAmend = AutoMapper.Mapper.Map<DomainEntities.AmendDCABudget, Data.AmendDCABudget>(apprDcaAmend);

                Appcode = accountsDbContext.UpdateApprovalDCABudgetAmend(DCAAmend);
                response.Data = Appcode;
                if (Appcode != null)
                {
                    response.IsSuccessful = true;
                }
            }
            catch (Exception)
            {

                // Errors from mapping or the update propagate to the caller unlogged, and no
                // partial response is returned.
                throw;
            }
            return response;

        }

        /// <summary>
        /// Lists clients awaiting verification for a role; the role id alone selects the rows, and
        /// the mapped list is returned in Data.
        /// </summary>
        public ResponseResult<List<AddClient>> GetVerifyClientDetails(string Roleid)
        {
            ResponseResult<List<AddClient>> response = new ResponseResult<List<AddClient>>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                var Verifyclient = AutoMapper.Mapper.Map<List<Data.AddClient>, List<AddClient>>(accountsDbContext.GetVerifyClientDetails(Roleid));
                response.Data = Verifyclient;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVerifyClientDetails");
                throw;
            }
            return response;
        }

        /// <summary>
        /// Loads one client by code for the verification screen; pair it with GetVerifyClientTaxes,
        /// which returns that client's tax rows separately.
        /// </summary>
        public ResponseResult<AddClient> GetVerifyClientDetailsbyCode(string ClientCode)
        {
            ResponseResult<AddClient> response = new ResponseResult<AddClient>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                var client = AutoMapper.Mapper.Map<Data.AddClient, AddClient>(accountsDbContext.GetVerifyClientDetailsbyCode(ClientCode));
                response.Data = client;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVerifyClientDetailsbyCode");
                throw;
            }
            return response;
        }

        /// <summary>
        /// Returns the tax entries linked to a client code as domain CreateTaxes objects; the
        /// client record itself comes from GetVerifyClientDetailsbyCode.
        /// </summary>
        public ResponseResult<List<CreateTaxes>> GetVerifyClientTaxes(string ClientCode)
        {
            ResponseResult<List<CreateTaxes>> response = new ResponseResult<List<CreateTaxes>>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                var client = AutoMapper.Mapper.Map<List<Data.CreateTaxes>, List<CreateTaxes>>(accountsDbContext.GetVerifyClientTaxes(ClientCode));
                response.Data = client;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVerifyClientTaxes");
                throw;
            }
            return response;
        }

        /// <summary>
        /// Approves a client: the domain AddClient is mapped to the data AddClient, and the
        /// approval code from the data layer becomes Data, with IsSuccessful true only when it is
        /// non-null.
        /// </summary>
        public ResponseResult<string> ApproveClient(AddClient apprClient)
        {
            ResponseResult<string> response = new ResponseResult<string>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            string Appcode = null;
            try
            {
                Data.AddClient Client = AutoMapper.Mapper.Map<DomainEntities.AddClient, Data.AddClient>(apprClient);

                Appcode = accountsDbContext.ApproveClient(Client);
                response.Data = Appcode;
                if (Appcode != null)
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
        /// Lists sub-clients awaiting verification for the given role, mapping the data list to
        /// domain AddSubClient objects.
        /// </summary>
        public ResponseResult<List<AddSubClient>> GetVerificationSubClient(string Roleid)
        {
            ResponseResult<List<AddSubClient>> response = new ResponseResult<List<AddSubClient>>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                var client = AutoMapper.Mapper.Map<List<Data.AddSubClient>, List<AddSubClient>>(accountsDbContext.GetVerificationSubClient(Roleid));
                response.Data = client;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVerificationSubClient");
                throw;
            }
            return response;
        }

        /// <summary>
        /// Fetches one sub-client by code for verification; the result is mapped without null
        /// checks, so a missing record passes through as whatever the data layer returned.
        /// </summary>
        public ResponseResult<AddSubClient> GetVerificationSubClientbycode(string SubClientcode)
        {
            ResponseResult<AddSubClient> response = new ResponseResult<AddSubClient>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                var subclient = AutoMapper.Mapper.Map<Data.AddSubClient, AddSubClient>(accountsDbContext.GetVerificationSubClientbycode(SubClientcode));
                response.Data = subclient;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVerificationSubClientbycode");
                throw;
            }
            return response;
        }

        /// <summary>
        /// Approves a sub-client using the same map, call and non-null-code success rule as
        /// ApproveClient.
        /// </summary>
        public ResponseResult<string> ApproveSubClient(AddSubClient apprSubclient)
        {
            ResponseResult<string> response = new ResponseResult<string>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            string Appcode = null;
            try
            {
                Data.AddSubClient SubClient = AutoMapper.Mapper.Map<DomainEntities.AddSubClient, Data.AddSubClient>(apprSubclient);

                Appcode = accountsDbContext.ApproveSubClient(SubClient);
                response.Data = Appcode;
                if (Appcode != null)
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
        /// Approves a new client purchase order; the same ClientNewAndAmendPO type carries both new
        /// and amended POs, so which flow runs depends on the method called, not on the entity
        /// type.
        /// </summary>
        public ResponseResult<string> ApproveClientPO(ClientNewAndAmendPO apprClientPO)
        {
            ResponseResult<string> response = new ResponseResult<string>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            string Appcode = null;
            try
            {
                Data.ClientNewAndAmendPO ClientPo = AutoMapper.Mapper.Map<DomainEntities.ClientNewAndAmendPO, Data.ClientNewAndAmendPO>(apprClientPO);

                Appcode = accountsDbContext.ApproveClientPO(ClientPo);
                response.Data = Appcode;
                if (Appcode != null)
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
        /// Lists new client POs awaiting verification for a role; amended POs come from
        /// GetVerificationClientPOAmend instead.
        /// </summary>
        public ResponseResult<List<ClientNewAndAmendPO>> GetVerificationClientPO(string Roleid)
        {
            ResponseResult<List<ClientNewAndAmendPO>> response = new ResponseResult<List<ClientNewAndAmendPO>>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                var ClientPo = AutoMapper.Mapper.Map<List<Data.ClientNewAndAmendPO>, List<ClientNewAndAmendPO>>(accountsDbContext.GetVerificationClientPO(Roleid));
                response.Data = ClientPo;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVerificationClientPO");
                throw;
            }
            return response;
        }

        /// <summary>
        /// Loads a single client PO by its number for verification and maps it to the domain type.
        /// </summary>
        public ResponseResult<ClientNewAndAmendPO> GetVerificationClientPObyNo(string PoNumber)
        {
            ResponseResult<ClientNewAndAmendPO> response = new ResponseResult<ClientNewAndAmendPO>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                var clientPo = AutoMapper.Mapper.Map<Data.ClientNewAndAmendPO, ClientNewAndAmendPO>(accountsDbContext.GetVerificationClientPObyNo(PoNumber));
                response.Data = clientPo;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVerificationClientPObyNo");
                throw;
            }
            return response;
        }

        /// <summary>
        /// Updates a client PO and reports the data layer's boolean result; unlike the approve
        /// methods, nothing is returned but true or false.
        /// </summary>
        public ResponseResult<bool> UpdateClientPO(ClientNewAndAmendPO clientPo)
        {
            // Data starts as false rather than null, so a failed update returns Data false and
            // IsSuccessful false together, and both then always match.
            ResponseResult<bool> response = new ResponseResult<bool>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = false };
            bool upstatus = false;
            try
            {
                Data.ClientNewAndAmendPO ClientPo = AutoMapper.Mapper.Map<DomainEntities.ClientNewAndAmendPO, Data.ClientNewAndAmendPO>(clientPo);

                upstatus = accountsDbContext.UpdateClientPO(ClientPo);
                response.Data = upstatus;
                // IsSuccessful simply mirrors upstatus, so a true from the data layer is the only
                // path to success.
                if (upstatus)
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
        /// Lists amended client POs awaiting verification for a role, using the same list mapping
        /// as GetVerificationClientPO against a different data-layer query.
        /// </summary>
        public ResponseResult<List<ClientNewAndAmendPO>> GetVerificationClientPOAmend(string Roleid)
        {
            ResponseResult<List<ClientNewAndAmendPO>> response = new ResponseResult<List<ClientNewAndAmendPO>>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                var ClientPo = AutoMapper.Mapper.Map<List<Data.ClientNewAndAmendPO>, List<ClientNewAndAmendPO>>(accountsDbContext.GetVerificationClientPOAmend(Roleid));
                response.Data = ClientPo;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVerificationClientPOAmend");
                throw;
            }
            return response;
        }

        /// <summary>
        /// Loads one PO amendment by its amendment number, which is distinct from the PO number
        /// used by GetVerificationClientPObyNo.
        /// </summary>
        public ResponseResult<ClientNewAndAmendPO> GetVerificationClientPOAmendbyno(string Amendpono)
        {
            ResponseResult<ClientNewAndAmendPO> response = new ResponseResult<ClientNewAndAmendPO>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                var clientPoAmend = AutoMapper.Mapper.Map<Data.ClientNewAndAmendPO, ClientNewAndAmendPO>(accountsDbContext.GetVerificationClientPOAmendbyno(Amendpono));
                response.Data = clientPoAmend;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVerificationClientPOAmendbyno");
                throw;
            }
            return response;
        }

        /// <summary>
        /// Approves a PO amendment: it maps the amendment to the data entity and reports success
        /// only when the data layer returns a non-null code.
        /// </summary>
        public ResponseResult<string> ApproveClientPOAmend(ClientNewAndAmendPO apprAmendPO)
        {
            ResponseResult<string> response = new ResponseResult<string>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            string Appcode = null;
            try
            {
                Data.ClientNewAndAmendPO AmendPo = AutoMapper.Mapper.Map<DomainEntities.ClientNewAndAmendPO, Data.ClientNewAndAmendPO>(apprAmendPO);

                Appcode = accountsDbContext.ApproveClientPOAmend(AmendPo);
                response.Data = Appcode;
                if (Appcode != null)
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
        /// Updates an amended PO, mirroring UpdateClientPO but calling UpdateAmendPO, so Data and
        /// IsSuccessful both follow the boolean returned.
        /// </summary>
        public ResponseResult<bool> UpdateAmendPO(ClientNewAndAmendPO clientPo)
        {
            ResponseResult<bool> response = new ResponseResult<bool>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = false };
            bool upstatus = false;
            try
            {
                Data.ClientNewAndAmendPO ClientPo = AutoMapper.Mapper.Map<DomainEntities.ClientNewAndAmendPO, Data.ClientNewAndAmendPO>(clientPo);

                upstatus = accountsDbContext.UpdateAmendPO(ClientPo);
                response.Data = upstatus;
                if (upstatus)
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
        /// Lists bank accounts awaiting verification for a role id and maps them to domain
        /// AddBankDetails.
        /// </summary>
        public ResponseResult<List<AddBankDetails>> GetVerificationBankAccounts(string RoleId)
        {
            ResponseResult<List<AddBankDetails>> response = new ResponseResult<List<AddBankDetails>>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                var Bankaccts = AutoMapper.Mapper.Map<List<Data.AddBankDetails>, List<AddBankDetails>>(accountsDbContext.GetVerificationBankAccounts(RoleId));
                response.Data = Bankaccts;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVerificationBankAccounts");
                throw;
            }
            return response;
        }

        /// <summary>
        /// Fetches a single bank account by its integer id for verification; the id is passed
        /// unchanged, so a zero or negative value reaches the data layer as is.
        /// </summary>
        public ResponseResult<AddBankDetails> GetVerificationBankbyid(int Bankid)
        {
            ResponseResult<AddBankDetails> response = new ResponseResult<AddBankDetails>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                var Bankaccts = AutoMapper.Mapper.Map<Data.AddBankDetails, AddBankDetails>(accountsDbContext.GetVerificationBankbyid(Bankid));
                response.Data = Bankaccts;
            }
            catch (Exception ex)
            {
                // Failures are logged under this method's name and then rethrown, so callers still
                // receive the original exception.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVerificationBankbyid");
                throw;
            }
            return response;
        }

    }

}
