/*
 * Exposes client, sub-client, invoice-creation and invoice-payment operations of the accounts
 * business layer as thin wrappers over accountsDbContext. Each method starts from a ResponseResult
 * with IsSuccessful false, ResponseCode 200 and empty Data, then passes its arguments unchanged to
 * the accountsDbContext method of the same name. AutoMapper's static Mapper converts between
 * entity types. Reads map the data-layer results into domain lists, and writes map the domain
 * argument into a data-layer entity before the call. Reads log any exception through _logHelper
 * and rethrow it, while writes rethrow without logging. No method here writes a shared field, so
 * the calls need no fixed order.
 */
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.Interfaces;
using EltaLin.DataLayer;
using AutoMapper;
using TalvaroTestApplication.Utilities;
using System;
using System.Collections.Generic;

namespace EltaLin.BusinessLayer
{
    public partial class AccountsBusiness : IAccountBusinessInterface
    {
        #region AddClients  CURD

        /// <summary>
        /// Returns the tax rows that accountsDbContext holds for one client code, passed through
        /// with no trimming or null check. The list is returned in Data. IsSuccessful stays at its
        /// starting false because only the write methods in this file set it.
        /// </summary>
        public ResponseResult<List<ClientTax>> GetTaxesForClient(string clientcode)
        {
            // Every method here starts from this state. ResponseCode is never changed afterwards,
            // so any call that returns normally reports 200, and a failure leaves by exception
            // instead of through this object.
            ResponseResult<List<ClientTax>> objResult = new ResponseResult<List<ClientTax>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {
                // Data-layer and domain ClientTax share a name, so the full namespaces in the type
                // arguments fix the direction: data entities in, domain entities out.
                var Interview = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.ClientTax>, List<EltaLin.BusinessLayer.DomainEntities.ClientTax>>(accountsDbContext.GetTaxesForClient(clientcode));
                objResult.Data = Interview;
            }
            catch (Exception ex)
            {
                // Appends the method name to _businessLayer so the log entry shows where the
                // failure happened. The bare throw then rethrows the same exception with its stack
                // trace, so the caller sees the database error unwrapped.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetTaxesForClient");
                throw;
            }
            return objResult;
        }

        /// <summary>
        /// Maps addClient to the data-layer AddClient and asks accountsDbContext to delete its GST
        /// data. The returned boolean goes into Data and, when true, also sets IsSuccessful. A
        /// false return yields Data false and IsSuccessful false, with ResponseCode still 200.
        /// </summary>
        public ResponseResult<bool> DeleteClientGST(EltaLin.BusinessLayer.DomainEntities.AddClient addClient)
        {
            ResponseResult<bool> objResult = new ResponseResult<bool>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = false
            };
            // Starts false to match the initial Data, so a false database result needs no extra
            // branch.
            bool result = false;

            try
            {
                // Maps domain to data here, the reverse of the read methods, because the database
                // method takes the data-layer entity.
                var AddClient = Mapper.Map<EltaLin.BusinessLayer.DomainEntities.AddClient, EltaLin.DataLayer.Data_Entities.AddClient>(addClient);
                result = accountsDbContext.DeleteClientGST(AddClient);
                objResult.Data = result;
                // Success depends on the returned boolean alone. Nothing else on the mapped client
                // is checked in this layer.
                if (result)
                {
                    objResult.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                // Rethrows without logging, unlike the read methods, so a failed delete reaches
                // the caller with nothing logged here.
                throw;
            }
            return objResult;

        }

        /// <summary>
        /// Lists the sub-clients of one client code. GetSubClientsbyClient below returns the same
        /// SubClient type but also filters by invoice type and cost center.
        /// </summary>
        public ResponseResult<List<SubClient>> GetSubClientbyClientCode(string ClientCode)
        {
            ResponseResult<List<SubClient>> objResult = new ResponseResult<List<SubClient>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {
                var Interview = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.SubClient>, List<EltaLin.BusinessLayer.DomainEntities.SubClient>>(accountsDbContext.GetSubClientbyClientCode(ClientCode));
                objResult.Data = Interview;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetSubClientbyClientCode");
                throw;
            }
            return objResult;
        }

        /// <summary>
        /// Fetches AddSubClient detail rows for one client and sub-client pair. The result is a
        /// list even for a single pair, so a caller needing one record must pick it out of Data.
        /// </summary>
        public ResponseResult<List<EltaLin.BusinessLayer.DomainEntities.AddSubClient>> GetSubClientDtails(string ClientCode, string Subclient)
        {

            ResponseResult<List<DomainEntities.AddSubClient>> objResult = new ResponseResult<List<DomainEntities.AddSubClient>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {
                var Interview = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.AddSubClient>, List<EltaLin.BusinessLayer.DomainEntities.AddSubClient>>(accountsDbContext.GetSubClientDtails(ClientCode, Subclient));
                objResult.Data = Interview;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetSubClientDtails");
                throw;
            }
            return objResult;
        }

        /// <summary>
        /// Sends the mapped sub-client to accountsDbContext and returns its string reply as Data.
        /// Any non-null reply counts as success whatever its text, and a null reply gives
        /// IsSuccessful false with Data null.
        /// </summary>
        public ResponseResult<string> UpdateSubClientDetails(EltaLin.BusinessLayer.DomainEntities.AddSubClient addSubClient)
        {
            ResponseResult<string> objResult = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string result = null;

            try
            {
                var AddSubClient = Mapper.Map<EltaLin.BusinessLayer.DomainEntities.AddSubClient, EltaLin.DataLayer.Data_Entities.AddSubClient>(addSubClient);
                // The reply is not inspected here, so its text is the only detail a caller
                // receives about the update.
                result = accountsDbContext.UpdateSubClientDetails(AddSubClient);
                objResult.Data = result;
                if (result != null)
                {
                    objResult.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                throw;
            }
            return objResult;
        }

        /// <summary>
        /// Same contract as UpdateSubClientDetails, applied to a whole client: the domain AddClient
        /// is mapped to the data-layer AddClient, and a non-null string reply from the database
        /// marks success.
        /// </summary>
        public ResponseResult<string> UpdateClient(EltaLin.BusinessLayer.DomainEntities.AddClient addClient)
        {
            ResponseResult<string> objResult = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string result = null;

            try
            {
                var addClients = Mapper.Map<EltaLin.BusinessLayer.DomainEntities.AddClient, EltaLin.DataLayer.Data_Entities.AddClient>(addClient);
                result = accountsDbContext.UpdateClient(addClients);
                objResult.Data = result;
                if (result != null)
                {
                    // Set only on a non-null reply. If the database call throws, this line is
                    // never reached and the exception propagates unlogged.
                    objResult.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                throw;
            }
            return objResult;
        }

        #endregion AddClients CURD
        #region InvoiceCreation
        /// <summary>
        /// Takes no input and returns the full CCSubType list. The later methods in this group take
        /// progressively more codes: a sub type, then invoice type with cost center, then a client
        /// code as well.
        /// </summary>
        public ResponseResult<List<CCSubType>> GetCCSubTypes()
        {
            ResponseResult<List<CCSubType>> objResult = new ResponseResult<List<CCSubType>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {
                // A failure in either the database call or the mapping lands in the same catch, so
                // the log entry does not distinguish the two.
                var suptypes = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.CCSubType>, List<EltaLin.BusinessLayer.DomainEntities.CCSubType>>(accountsDbContext.GetCCSubTypes());
                objResult.Data = suptypes;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetCCSubTypes");
                throw;
            }
            return objResult;
        }
        /// <summary>
        /// Returns the unfiltered CCTypes list. The element type is CCTypes, not an invoice type,
        /// so callers receive CCTypes values despite the method name.
        /// </summary>
        public ResponseResult<List<CCTypes>> GetInvoiceType()
        {
            ResponseResult<List<CCTypes>> objResult = new ResponseResult<List<CCTypes>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {
                var invtype = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.CCTypes>, List<EltaLin.BusinessLayer.DomainEntities.CCTypes>>(accountsDbContext.GetInvoiceType());
                objResult.Data = invtype;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetInvoiceType");
                throw;
            }
            return objResult;
        }

        /// <summary>
        /// Filters cost centers by one sub type string, forwarded unchanged to accountsDbContext.
        /// </summary>
        public ResponseResult<List<CostCenter>> GetCostCenterbySubType(string SubType)
        {
            ResponseResult<List<CostCenter>> objResult = new ResponseResult<List<CostCenter>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {
                var invtype = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.CostCenter>, List<EltaLin.BusinessLayer.DomainEntities.CostCenter>>(accountsDbContext.GetCostCenterbySubType(SubType));
                objResult.Data = invtype;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetCostCenterbySubType");
                throw;
            }
            return objResult;
        }

        /// <summary>
        /// Forwards the invoice type and cost center code in that order. Both are strings, so
        /// swapping them at a call site still compiles but queries with the wrong values.
        /// </summary>
        public ResponseResult<List<Client>> GetClientbyCostCenter(string InvType, string CcCode)
        {
            ResponseResult<List<Client>> objResult = new ResponseResult<List<Client>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {
                var invtype = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.Client>, List<EltaLin.BusinessLayer.DomainEntities.Client>>(accountsDbContext.GetClientbyCostCenter(InvType, CcCode));
                objResult.Data = invtype;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetClientbyCostCenter");
                throw;
            }
            return objResult;
        }

        /// <summary>
        /// Forwards invoice type, cost center code and client code in that order. All three are
        /// strings, so the order at the call site is the only thing keeping them apart.
        /// </summary>
        public ResponseResult<List<SubClient>> GetSubClientsbyClient(string InvType, string CcCode, string Clientcode)
        {
            ResponseResult<List<SubClient>> objResult = new ResponseResult<List<SubClient>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {
                var invtype = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.SubClient>, List<EltaLin.BusinessLayer.DomainEntities.SubClient>>(accountsDbContext.GetSubClientsbyClient(InvType, CcCode, Clientcode));
                objResult.Data = invtype;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetSubClientsbyClient");
                throw;
            }
            return objResult;
        }

        /// <summary>
        /// Parameter order differs from GetSubClientsbyClient: the sub-client comes first and the
        /// client code last. A call copied from that method would compile with the values in the
        /// wrong places.
        /// </summary>
        public ResponseResult<List<ClientPO>> GetSubClientPOForInvoice(string SubClient, string CcCode, string Clientcode)
        {
            ResponseResult<List<ClientPO>> objResult = new ResponseResult<List<ClientPO>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {
                var po = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.ClientPO>, List<EltaLin.BusinessLayer.DomainEntities.ClientPO>>(accountsDbContext.GetSubClientPOForInvoice(SubClient, CcCode, Clientcode));
                objResult.Data = po;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetSubClientPOForInvoice");
                throw;
            }
            return objResult;
        }

        /// <summary>
        /// invdate stays a string in this layer and is not parsed or checked. It reaches
        /// accountsDbContext exactly as the caller supplied it, alongside the cost center code and
        /// tax type.
        /// </summary>
        public ResponseResult<List<DCA>> GetClientInvTaxDCA(string CcCode, string TaxType, string invdate)
        {
            ResponseResult<List<DCA>> objResult = new ResponseResult<List<DCA>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {
                var dca = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.DCA>, List<EltaLin.BusinessLayer.DomainEntities.DCA>>(accountsDbContext.GetClientInvTaxDCA(CcCode, TaxType, invdate));
                objResult.Data = dca;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetClientInvTaxDCA");
                throw;
            }
            return objResult;
        }

        /// <summary>
        /// Lists the SubDCA rows under one DCA code. The DCA codes themselves come back from
        /// GetClientInvTaxDCA.
        /// </summary>
        public ResponseResult<List<SubDCA>> GetSubDCAbyDCA(string DCACode)
        {
            ResponseResult<List<SubDCA>> objResult = new ResponseResult<List<SubDCA>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {
                var dca = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.SubDCA>, List<EltaLin.BusinessLayer.DomainEntities.SubDCA>>(accountsDbContext.GetSubDCAbyDCA(DCACode));
                objResult.Data = dca;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetSubDCAbyDCA");
                throw;
            }
            return objResult;
        }

        /// <summary>
        /// Lists TaxNo rows for a DCA code and tax type, passed in that order and unchanged.
        /// </summary>
        public ResponseResult<List<TaxNo>> GetClientInvTaxNos(string DCACode, string Taxtype)
        {
            ResponseResult<List<TaxNo>> objResult = new ResponseResult<List<TaxNo>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {
                var Taxnos = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.TaxNo>, List<EltaLin.BusinessLayer.DomainEntities.TaxNo>>(accountsDbContext.GetClientInvTaxNos(DCACode, Taxtype));
                objResult.Data = Taxnos;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetClientInvTaxNos");
                throw;
            }
            return objResult;
        }

        /// <summary>
        /// Maps the domain ClientInvoiceCreation to its data-layer counterpart and saves it.
        /// GetClientInvDetailsbyId maps the same type the other way, so both directions of this
        /// mapping are in use.
        /// </summary>
        public ResponseResult<bool> SaveClientInvoiceCreation(ClientInvoiceCreation clinetInv)
        {
            ResponseResult<bool> objResult = new ResponseResult<bool>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = false
            };
            bool result = false;

            try
            {
                var clientinvo = Mapper.Map<EltaLin.BusinessLayer.DomainEntities.ClientInvoiceCreation, EltaLin.DataLayer.Data_Entities.ClientInvoiceCreation>(clinetInv);
                result = accountsDbContext.SaveClientInvoiceCreation(clientinvo);
                objResult.Data = result;
                // IsSuccessful mirrors the saved flag. A false return is not raised as an error,
                // so callers must check Data or IsSuccessful to detect a failed save.
                if (result)
                {
                    objResult.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                // Rethrows without logging, as the other write methods in this file do.
                throw;
            }
            return objResult;
        }

        /// <summary>
        /// Returns the unfiltered CCInvoiceType list for the payment screens, with no arguments.
        /// </summary>
        public ResponseResult<List<CCInvoiceType>> GetClientPaymentInvType()
        {
            ResponseResult<List<CCInvoiceType>> objResult = new ResponseResult<List<CCInvoiceType>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {
                var clientinvo = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.CCInvoiceType>, List<EltaLin.BusinessLayer.DomainEntities.CCInvoiceType>>(accountsDbContext.GetClientPaymentInvType());
                objResult.Data = clientinvo;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetClientPaymentInvType");
                throw;
            }
            return objResult;
        }

        /// <summary>
        /// Returns every BankDetails row that accountsDbContext supplies, with no argument to
        /// narrow the list.
        /// </summary>
        public ResponseResult<List<BankDetails>> GetBankDetails()
        {
            ResponseResult<List<BankDetails>> objResult = new ResponseResult<List<BankDetails>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {
                var rescnt = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.BankDetails>, List<EltaLin.BusinessLayer.DomainEntities.BankDetails>>(accountsDbContext.GetBankDetails());
                objResult.Data = rescnt;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetBankDetails");
                throw;
            }
            return objResult;
        }
        #endregion InvoiceCreation

        #region InvoicePayment

        /// <summary>
        /// Lists purchase orders for one cost center code. They come back as the same ClientPO type
        /// that GetSubClientPOForInvoice returns, so both calls share one mapping.
        /// </summary>
        public ResponseResult<List<ClientPO>> GetClientInvPObyCC(string CCCode)
        {
            ResponseResult<List<ClientPO>> objResult = new ResponseResult<List<ClientPO>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {
                var res = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.ClientPO>, List<EltaLin.BusinessLayer.DomainEntities.ClientPO>>(accountsDbContext.GetClientInvPObyCC(CCCode));
                objResult.Data = res;

            }

            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetClientInvPObyCC");
                throw;
            }
            return objResult;
        }

        /// <summary>
        /// Narrows client invoices to one cost center code and one PO number. Both strings are
        /// forwarded in that order.
        /// </summary>
        public ResponseResult<List<ClientInvoice>> GetClientInvNobyCCPO(string CCCode, string PONo)
        {
            ResponseResult<List<ClientInvoice>> objResult = new ResponseResult<List<ClientInvoice>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {
                var res = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.ClientInvoice>, List<EltaLin.BusinessLayer.DomainEntities.ClientInvoice>>(accountsDbContext.GetClientInvNobyCCPO(CCCode, PONo));
                objResult.Data = res;
            }

            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetClientInvNobyCCPO");
                throw;
            }
            return objResult;
        }

        /// <summary>
        /// InvId is an int passed straight through. Zero or negative values are not rejected here,
        /// and the result is a list of ClientInvoiceCreation.
        /// </summary>
        public ResponseResult<List<ClientInvoiceCreation>> GetClientInvDetailsbyId(int InvId)
        {
            ResponseResult<List<ClientInvoiceCreation>> objResult = new ResponseResult<List<ClientInvoiceCreation>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {
                var res = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.ClientInvoiceCreation>, List<EltaLin.BusinessLayer.DomainEntities.ClientInvoiceCreation>>(accountsDbContext.GetClientInvDetailsbyId(InvId));
                objResult.Data = res;
            }

            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetClientInvDetailsbyId");
                throw;
            }
            return objResult;
        }

        /// <summary>
        /// Returns ClientTaxes rows for an invoice id. This is a different type from the ClientTax
        /// list returned by GetTaxesForClient, and the names differ by one letter, so check which
        /// mapping a change affects.
        /// </summary>
        public ResponseResult<List<ClientTaxes>> GetClientInvTaxDetails(int InvId)
        {
            ResponseResult<List<ClientTaxes>> objResult = new ResponseResult<List<ClientTaxes>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {
                var res = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.ClientTaxes>, List<EltaLin.BusinessLayer.DomainEntities.ClientTaxes>>(accountsDbContext.GetClientInvTaxDetails(InvId));
                objResult.Data = res;

            }

            catch (Exception ex)
            {
                // The logged name matches the method, as in every read method here, so the log
                // entries identify the failing call.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetClientInvTaxDetails");
                throw;
            }
            return objResult;
        }
        #endregion InvoicePayment
    }
}
