/*
 * Turns accounts data-layer results into ResponseResult objects for the API. The results cover
 * cost-center budgets, DCA budget amendments, client purchase orders and client lookups. Every
 * method starts with a ResponseResult whose ResponseCode is 200 and IsSuccessful is false, then
 * calls the shared accountsDbContext. Domain entities and the M-aliased data entities are
 * converted with AutoMapper's static Mapper. Read methods put the mapped list in Data and leave
 * IsSuccessful false, while write methods set it only when the data-layer result passes a
 * per-method test. Read methods log through _logHelper before rethrowing and write methods rethrow
 * without logging, so an exception always reaches the caller instead of becoming a failed result.
 */
using System;
using System.Collections.Generic;
using TalvaroTestApplication.Utilities;
using EltaLin.DataLayer;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.Interfaces;
using AutoMapper;
using M = EltaLin.DataLayer.Data_Entities;

namespace EltaLin.BusinessLayer
{
    public partial class AccountsBusiness : IAccountBusinessInterface
    {
        /// <summary>
        /// Returns the DCA budget rows for one cost center as domain objects. IsSuccessful stays
        /// false even when rows come back, so callers must look at Data rather than the flag.
        /// </summary>
        public ResponseResult<List<DCABudgetDetails>> GetDCABudgetDetails(string CCCode, string Subtype, string Year, int CCTypeId)
        {
            ResponseResult<List<DCABudgetDetails>> Costcenter = new ResponseResult<List<DCABudgetDetails>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                // The data-layer list is converted as a whole. This needs an AutoMapper map from
                // M.DCABudgetDetails to the domain DCABudgetDetails; without it Mapper.Map throws,
                // and the catch below logs and rethrows.
                List<DCABudgetDetails> costcenter = Mapper.Map<List<M.DCABudgetDetails>, List<DCABudgetDetails>>(accountsDbContext.GetDCABudgetDetails(CCCode, Subtype, Year, CCTypeId));
                Costcenter.Data = costcenter;
            }
            catch (Exception ex)
            {
                // The exception is logged with the tag built from _businessLayer, then rethrown
                // with a bare throw so the original stack trace is kept.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetBudgetCostCenters");
                throw;
            }
            return Costcenter;
        }
        /// <summary>
        /// Submits a cost-center budget amendment, and the data layer answers with a status string.
        /// Only the exact text "true" counts as success: a result of "true" gives IsSuccessful true
        /// and Data "true", while any other text lands in Data with IsSuccessful false, so callers
        /// can show it.
        /// </summary>
        public ResponseResult<string> SaveCCAmendBudget(AmendCCBudget amendCCBudget)
        {
            ResponseResult<string> EmptyResult = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            String result = "false";            
            try
            {
                // The request is converted to the data entity before the call. The mapping must
                // carry every field the data layer reads, or those values go through as defaults.
                M.AmendCCBudget amendCCBudgetRequest = Mapper.Map<AmendCCBudget, M.AmendCCBudget>(amendCCBudget);
                result = accountsDbContext.SaveCCAmendBudget(amendCCBudgetRequest);
                EmptyResult.Data = result;
                // The comparison is exact and case-sensitive, so "True" or "true " counts as
                // failure.
                if (result == "true")
                {
                    EmptyResult.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                // Write methods rethrow without logging, unlike the read methods in this class.
                throw;
            }

            return EmptyResult;
        }
        /// <summary>
        /// Lists cost centers that have a budget assigned; the call takes no filter.
        /// </summary>
        public ResponseResult<List<CCDetails>> GetBudgetAssignedCC()
        {
            ResponseResult<List<CCDetails>> Costcenter = new ResponseResult<List<CCDetails>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<CCDetails> costcenter = Mapper.Map<List<M.CCDetails>, List<CCDetails>>(accountsDbContext.GetBudgetAssignedCC());
                Costcenter.Data = costcenter;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetBudgetAssignedCC");
                throw;
            }
            return Costcenter;
        }
        /// <summary>
        /// Same as GetBudgetAssignedCC, but narrowed by cost-center code and year, which go through
        /// unchanged.
        /// </summary>
        public ResponseResult<List<CCDetails>> GetBudgetAssignedCCByID(string CCCode, string Year)
        {
            ResponseResult<List<CCDetails>> Costcenter = new ResponseResult<List<CCDetails>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<CCDetails> costcenter = Mapper.Map<List<M.CCDetails>, List<CCDetails>>(accountsDbContext.GetBudgetAssignedCCByID(CCCode, Year));
                Costcenter.Data = costcenter;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetBudgetAssignedCCByID");
                throw;
            }
            return Costcenter;
        }

        /// <summary>
        /// Records a temporary DCA amendment. Data mirrors the boolean from the data layer, and
        /// IsSuccessful is set only when it is true, so the two always agree.
        /// </summary>
        public ResponseResult<bool> AmendDCABudgetTemp(AmendDCABudget amendDcaBudget)
        {
            ResponseResult<bool> EmptyResult = new ResponseResult<bool>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = false
            };
            bool result = false;
            try
            {
                M.AmendDCABudget amendDcaBudgetRequest = Mapper.Map<AmendDCABudget, M.AmendDCABudget>(amendDcaBudget);
                result = accountsDbContext.AmendDCABudgetTemp(amendDcaBudgetRequest);
                EmptyResult.Data = result;
                if (result == true)
                {
                    EmptyResult.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return EmptyResult;
        }
        /// <summary>
        /// Saves one DCA amendment. Any non-null status string counts as success, whatever its
        /// text, so callers must read Data to know which status came back.
        /// </summary>
        public ResponseResult<string> SaveSingleDCAAmendBudget(AmendDCABudget amendDcaBudget)
        {
            ResponseResult<string> EmptyResult = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string result = null;
            try
            {
                M.AmendDCABudget amendDcaBudgetRequest = Mapper.Map<AmendDCABudget, M.AmendDCABudget>(amendDcaBudget);
                result = accountsDbContext.SaveSingleDCAAmendBudget(amendDcaBudgetRequest);
                EmptyResult.Data = result;
                // Null is the only value treated as failure; an empty string passes this test and
                // sets IsSuccessful.
                if (result != null)
                {
                    EmptyResult.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return EmptyResult;
        }

        /// <summary>
        /// Lists the amendment records for one cost-center code.
        /// </summary>
        public ResponseResult<List<AmendDCABudget>> GetAmendedDCA(string CCcode)
        {
            ResponseResult<List<AmendDCABudget>> AmendDCA = new ResponseResult<List<AmendDCABudget>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<AmendDCABudget> amendDCA = Mapper.Map<List<M.AmendDCABudget>, List<AmendDCABudget>>(accountsDbContext.GetAmendedDCA(CCcode));
                AmendDCA.Data = amendDCA;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetAmendedDCA");
                throw;
            }
            return AmendDCA;
        }

        /// <summary>
        /// Deletes a DCA amendment; IsSuccessful follows the boolean returned by the data layer.
        /// </summary>
        public ResponseResult<bool> DeleteDCAAmendBudget(AmendDCABudget amendDcaBudget)
        {
            ResponseResult<bool> EmptyResult = new ResponseResult<bool>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = false
            };
            bool result = false;
            try
            {
                M.AmendDCABudget amendDcaBudgetRequest = Mapper.Map<AmendDCABudget, M.AmendDCABudget>(amendDcaBudget);
                result = accountsDbContext.DeleteDCAAmendBudget(amendDcaBudgetRequest);
                EmptyResult.Data = result;
                // A false result is not an exception, so the caller gets Data false, IsSuccessful
                // false and ResponseCode still 200.
                if (result == true)
                {
                    EmptyResult.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return EmptyResult;
        }

        /// <summary>
        /// Applies several amendments in one data-layer call, using the amendment data carried on
        /// the mapped request. As with SaveSingleDCAAmendBudget, any non-null status sets
        /// IsSuccessful.
        /// </summary>
        public ResponseResult<string> MultipleDCAAmend(AmendDCABudget amendDcaBudget)
        {
            ResponseResult<string> EmptyResult = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string result = null;
            try
            {
                M.AmendDCABudget amendDcaBudgetRequest = Mapper.Map<AmendDCABudget, M.AmendDCABudget>(amendDcaBudget);
                result = accountsDbContext.MultipleDCAAmend(amendDcaBudgetRequest);
                EmptyResult.Data = result;
                // Success depends only on the status being non-null, not on its value.
                if (result != null)
                {
                    EmptyResult.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return EmptyResult;
        }
        /// <summary>
        /// Returns the DCAs of a cost center that have not been amended, filtered by cost-center
        /// type, subtype and financial year. All four strings go through unchanged.
        /// </summary>
        public ResponseResult<List<DCA>> GetUnAmendedDCAByCCID(string CCCode, string CCtype, string SubType, string FnYear)
        {
            ResponseResult<List<DCA>> unAmendDCA = new ResponseResult<List<DCA>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<DCA> unAmendedDCA = Mapper.Map<List<M.DCA>, List<DCA>>(accountsDbContext.GetUnAmendedDCAByCCID(CCCode, CCtype, SubType, FnYear));
                unAmendDCA.Data = unAmendedDCA;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetUnAmendedDCAByCCID");
                throw;
            }
            return unAmendDCA;
        }

        /// <summary>
        /// Assigns DCA budgets from an amendment; the request carries the list of DCA details. The
        /// status string returned by the data layer goes into Data.
        /// </summary>
        public ResponseResult<string> AssignDCABudgetFromAmendment(AssignDCABudget assingDCABudget)
        {
            ResponseResult<string> EmptyResult = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string result = null;
            try
            {
                M.AssignDCABudget assingDcaBudgetRequest = Mapper.Map<AssignDCABudget, M.AssignDCABudget>(assingDCABudget);
                result = accountsDbContext.AssignDCABudgetFromAmendment(assingDcaBudgetRequest);
                EmptyResult.Data = result;
                // A null status leaves IsSuccessful false; any other string sets it to true.
                if (result != null)
                {
                    EmptyResult.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return EmptyResult;
        }
        /// <summary>
        /// Cost centers with an assigned budget for one cost-center type id, subtype and financial
        /// year.
        /// </summary>
        public ResponseResult<List<CostCenter>> GetBudgetAssignedCCByCCType(int CCtypeId, string SubType, string FnYear)
        {
            ResponseResult<List<CostCenter>> Costcenter = new ResponseResult<List<CostCenter>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<CostCenter> costcenter = Mapper.Map<List<M.CostCenter>, List<CostCenter>>(accountsDbContext.GetBudgetAssignedCCByCCType(CCtypeId, SubType, FnYear));
                Costcenter.Data = costcenter;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetBudgetAssignedCCByCCType");
                throw;
            }
            return Costcenter;
        }
        /// <summary>
        /// Returns every cost center with no filter.
        /// </summary>
        public ResponseResult<List<CostCenter>> GetAllCostCenters()
        {
            ResponseResult<List<CostCenter>> Costcenter = new ResponseResult<List<CostCenter>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<CostCenter> costcenter = Mapper.Map<List<M.CostCenter>, List<CostCenter>>(accountsDbContext.GetAllCostCenters());
                Costcenter.Data = costcenter;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetAllCostCenters");
                throw;
            }
            return Costcenter;
        }

        /// <summary>
        /// Same wrapping and result shape as GetAllCostCenters; only the data-layer query differs.
        /// </summary>
        public ResponseResult<List<CostCenter>> GetAllCostCentersclient()
        {
            ResponseResult<List<CostCenter>> Costcenter = new ResponseResult<List<CostCenter>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<CostCenter> costcenter = Mapper.Map<List<M.CostCenter>, List<CostCenter>>(accountsDbContext.GetAllCostCentersclient());
                Costcenter.Data = costcenter;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetAllCostCentersclient");
                throw;
            }
            return Costcenter;
        }

        /// <summary>
        /// Another cost-center list with identical wrapping; which rows are chosen is decided
        /// entirely by the data-layer call.
        /// </summary>
        public ResponseResult<List<CostCenter>> GetAmendCostCenters()
        {
            ResponseResult<List<CostCenter>> Costcenter = new ResponseResult<List<CostCenter>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<CostCenter> costcenter = Mapper.Map<List<M.CostCenter>, List<CostCenter>>(accountsDbContext.GetAmendCostCenters());
                Costcenter.Data = costcenter;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetAmendCostCenters");
                throw;
            }
            return Costcenter;
        }

        /// <summary>
        /// Returns all clients converted to domain Client objects.
        /// </summary>
        public ResponseResult<List<Client>> GetAllClients()
        {
            ResponseResult<List<Client>> Client = new ResponseResult<List<Client>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<Client> client = Mapper.Map<List<M.Client>, List<Client>>(accountsDbContext.GetAllClients());
                Client.Data = client;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetAllClients");
                throw;
            }
            return Client;
        }
        /// <summary>
        /// Sub-clients for one client code; the code goes to the data layer as given.
        /// </summary>
        public ResponseResult<List<SubClient>> GetSubClientsbyClientID(string clientcode)
        {
            ResponseResult<List<SubClient>> SubClient = new ResponseResult<List<SubClient>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<SubClient> subclient = Mapper.Map<List<M.SubClient>, List<SubClient>>(accountsDbContext.GetSubClientsbyClientID(clientcode));
                SubClient.Data = subclient;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetSubClientsbyClientID");
                throw;
            }
            return SubClient;
        }

        /// <summary>
        /// Adds a new client PO. New and amended POs share the ClientNewAndAmendPO shape, and
        /// IsSuccessful follows the returned boolean.
        /// </summary>
        public ResponseResult<bool> AddNewPO(ClientNewAndAmendPO clientPo)
        {
            ResponseResult<bool> EmptyResult = new ResponseResult<bool>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = false
            };
            bool result = false;
            try
            {
                M.ClientNewAndAmendPO clientpoRequest = Mapper.Map<ClientNewAndAmendPO, M.ClientNewAndAmendPO>(clientPo);
                result = accountsDbContext.AddNewPO(clientpoRequest);
                EmptyResult.Data = result;
                if (result == true)
                {
                    EmptyResult.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return EmptyResult;
        }
        /// <summary>
        /// Lists the client POs recorded against one cost-center code.
        /// </summary>
        public ResponseResult<List<ClientPO>> GetPobyCC(string CCcode)
        {
            ResponseResult<List<ClientPO>> ClientPOList = new ResponseResult<List<ClientPO>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<ClientPO> clientpoList = Mapper.Map<List<M.ClientPO>, List<ClientPO>>(accountsDbContext.GetPobyCC(CCcode));
                ClientPOList.Data = clientpoList;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetPobyCC");
                throw;
            }
            return ClientPOList;
        }
        /// <summary>
        /// Saves a PO amendment with the same request shape and result handling as AddNewPO; only
        /// the data-layer call differs.
        /// </summary>
        public ResponseResult<bool> SaveAmendPO(ClientNewAndAmendPO clientPo)
        {
            ResponseResult<bool> EmptyResult = new ResponseResult<bool>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = false
            };
            bool result = false;
            try
            {
                M.ClientNewAndAmendPO clientpoRequest = Mapper.Map<ClientNewAndAmendPO, M.ClientNewAndAmendPO>(clientPo);
                result = accountsDbContext.SaveAmendPO(clientpoRequest);
                EmptyResult.Data = result;
                if (result == true)
                {
                    EmptyResult.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return EmptyResult;
        }
        /// <summary>
        /// Returns the details for one cost-center code as a list of viewcostcenter rows, not as a
        /// single object.
        /// </summary>
        public ResponseResult<List<viewcostcenter>> GetCCDetailsbyCcCode(string CcCode)
        {
            ResponseResult<List<viewcostcenter>> CostViewCenter = new ResponseResult<List<viewcostcenter>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<viewcostcenter> costviewcenter = Mapper.Map<List<M.viewcostcenter>, List<viewcostcenter>>(accountsDbContext.GetCCDetailsbyCcCode(CcCode));
                CostViewCenter.Data = costviewcenter;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetCCDetailsbyCcCode");
                throw;
            }
            return CostViewCenter;
        }
        /// <summary>
        /// Maps and wraps the check rows the data layer returns for a client code. What each Check
        /// row means is decided by the data layer, not here.
        /// </summary>
        public ResponseResult<List<Check>> CheckSubClientbyClientCode(string ClientCode)
        {
            ResponseResult<List<Check>> CheckRes = new ResponseResult<List<Check>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<Check> check = Mapper.Map<List<M.Check>, List<Check>>(accountsDbContext.CheckSubClientbyClientCode(ClientCode));
                CheckRes.Data = check;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "CheckSubClientbyClientCode");
                throw;
            }
            return CheckRes;
        }
        /// <summary>
        /// All client detail records in the AddClient shape.
        /// </summary>
        public ResponseResult<List<AddClient>> GetAllClientDetails()
        {
            ResponseResult<List<AddClient>> ClientRes = new ResponseResult<List<AddClient>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<AddClient> addclient = Mapper.Map<List<M.AddClient>, List<AddClient>>(accountsDbContext.GetAllClientDetails());
                ClientRes.Data = addclient;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetAllClientDetails");
                throw;
            }
            return ClientRes;
        }
        /// <summary>
        /// Client details for one code, in the same AddClient shape as GetAllClientDetails and
        /// still returned as a list.
        /// </summary>
        public ResponseResult<List<AddClient>> GetClientDetailsbyCode(string clientcode)
        {
            ResponseResult<List<AddClient>> AddClient = new ResponseResult<List<AddClient>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<AddClient> addclient = Mapper.Map<List<M.AddClient>, List<AddClient>>(accountsDbContext.GetClientDetailsbyCode(clientcode));
                AddClient.Data = addclient;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetClientDetailsbyCode");
                throw;
            }
            return AddClient;
        }        
    }

}
