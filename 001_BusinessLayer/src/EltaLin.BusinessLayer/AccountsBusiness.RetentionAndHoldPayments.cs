/*
 * Wraps the accounts data layer for cost centers, DCAs and sub-DCAs, payment types, cheque
 * numbers, client invoice receivables, retention payments and hold payments. Each method makes one
 * call on the shared accountsDbContext, converts data-layer entities to business types (or the
 * reverse for saves and updates) with AutoMapper's static Mapper, and packs the result into a
 * ResponseResult. The lookups narrow step by step: client, then sub-client, then cost center, then
 * PO, then invoice details, with each later method taking the keys of the earlier ones. Lookups
 * log failures through _logHelper before rethrowing, while saves and updates rethrow without
 * logging.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using EltaLin.BusinessLayer.Interfaces;

using AutoMapper;
using EltaLin.DataLayer;
using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer.DomainEntities;

namespace EltaLin.BusinessLayer
{
    public partial class AccountsBusiness : IAccountBusinessInterface
    {
        #region TaxClientSalesInvoice
        /// <summary>
        /// Gets all the Cost Centers by Client and returns response result
        /// </summary>
        /// <param name="CCCode"></param>
        /// <returns></returns>
        public ResponseResult<List<CostCenter>> GetCCForCleintInvDeduction(string CCCode)
        {

            #region declaration and initialisation

            // The response starts with IsSuccessful false, ResponseCode 200 and Data null. The
            // getters in this class never change IsSuccessful or ResponseCode, so a successful
            // lookup still reports false, and callers have to read Data instead of the flag.
            ResponseResult<List<CostCenter>> response =
                new ResponseResult<List<CostCenter>> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };


            #endregion

            #region main part

            try
            {
                // The data layer's CostCenter list for the given code is converted item by item
                // into business CostCenter objects, which needs an AutoMapper map between the two
                // CostCenter types to be configured before the first call.
                List<CostCenter> CCLists = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.CostCenter>, List<CostCenter>>(accountsDbContext.GetCCForCleintInvDeduction(CCCode));
                response.Data = CCLists;

            }
            catch (Exception ex)
            {
                // The location string is _businessLayer with the method name appended, so log
                // entries can be traced to this method. The bare throw then rethrows with the
                // original stack trace, so the caller gets the exception and never a response
                // object.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetCCForCleintInvDeduction");
                throw;                
            }
          #endregion
            // This line is reached only when both the fetch and the mapping succeed, so a returned
            // response never describes an error.
            return response;
        }

        /// <summary>
        /// Gets all the DCAs by Cost Center and returns response result
        /// </summary>
        /// <param name="CcCode"></param>
        /// <returns></returns>
        public ResponseResult<List<DCA>> GetDCAForCleintInvDeduction(string CcCode)
        {

            #region declaration and initialisation

            // Same envelope as the cost center lookup: on success only Data is filled, and
            // IsSuccessful stays false.
            ResponseResult<List<DCA>> response =
                new ResponseResult<List<DCA>> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };


            #endregion

            #region main part

            try
            {
                // The cost center code passed in selects which DCA rows the data layer returns,
                // and AutoMapper converts them to business DCA objects.
                List<DCA> DCAList = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.DCA>, List<DCA>>(accountsDbContext.GetDCAForCleintInvDeduction(CcCode));
                response.Data = DCAList;

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetDCAForCleintInvDeduction");
                throw;
            }
            #endregion
            return response;
        }

        /// <summary>
        /// Gets all the SubDCAs by DCA and returns response result
        /// </summary>
        /// <param name="DCAid"></param>
        /// <returns></returns>
        public ResponseResult<List<SubDCA>> GetSubDCAForCleintInvDeduction(string DCAid)
        {

            #region declaration and initialisation

            // Same default envelope as the other lookups, with Data null until the mapping
            // succeeds.
            ResponseResult<List<SubDCA>> response =
                new ResponseResult<List<SubDCA>> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };


            #endregion

            #region main part

            try
            {
                // This method filters sub-DCAs by a DCA id. GetSubDCAForCleintInvDeductionbycode
                // returns the same SubDCA type but filters by DCA code, so callers should pick the
                // method that matches the key they hold.
                List<SubDCA> SubDCAList = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.SubDCA>, List<SubDCA>>(accountsDbContext.GetSubDCAForCleintInvDeduction(DCAid));
                response.Data = SubDCAList;

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetClientInvTaxDCA");
                // The exception is logged before it is rethrown, so the caller still has to handle
                // the failure.
                throw;
            }
            #endregion
            return response;
        }

        /// <summary>
        /// Gets all the SubDCAs by DCA code and returns response result
        /// </summary>
        /// <param name="DCACode"></param>
        /// <returns></returns>
        public ResponseResult<List<SubDCA>> GetSubDCAForCleintInvDeductionbycode(string DCACode)
        {

            #region declaration and initialisation

            ResponseResult<List<SubDCA>> response =
                new ResponseResult<List<SubDCA>> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };


            #endregion

            #region main part

            try
            {
                // This is the same sub-DCA mapping as the id-based method, but the data layer is
                // queried by DCA code.
                List<SubDCA> SubDCAList = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.SubDCA>, List<SubDCA>>(accountsDbContext.GetSubDCAForCleintInvDeductionbycode(DCACode));
                response.Data = SubDCAList;

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetSubDCAForCleintInvDeductionbycode");
                throw;
            }
            #endregion
            return response;
        }


        /// <summary>
        /// Saves client invoice recievables details and returns Response Result 
        /// </summary>
        /// <param name="clinetRec"></param>
        /// <returns></returns>
        public ResponseResult<string> SaveClientInvoiceRecievable(ClientRecievables clinetRec)
        {
            #region declaration and initialisation

            // A save response begins as unsuccessful and is marked successful only once the data
            // layer returns a value.
            ResponseResult<string> response =
                new ResponseResult<string> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            // Starting from null means a failed save before assignment is never mistaken for
            // success, because the exception skips the success check.
            string result = null;

            #endregion

            #region Main Part
            try
            {
                // The mapping runs in the opposite direction to the lookups: the business
                // ClientRecievables is converted into the data-layer entity before it is saved, so
                // that map must also be configured.
                var ClientRecievables = Mapper.Map<ClientRecievables, DataLayer.Data_Entities.ClientRecievables>(clinetRec);
                result = accountsDbContext.SaveClientInvoiceRecievable(ClientRecievables);
                response.Data = result;
                // Any non-null reply counts as success, an empty string included. For example, a
                // reply of "" sets IsSuccessful to true, while null leaves it false with Data
                // null.
                if (result != null)
                {
                    response.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                // The exception is rethrown unchanged, and unlike the lookups this method writes
                // no log entry for a failed save.
                throw;
            }
            #endregion
            return response;
        }
       #endregion

        /// <summary>
        /// Gets all the PAYMENTTYPES and returns response result
        /// </summary>
        /// <returns></returns>
        public ResponseResult<List<PaymentTypes>> GetPaymentTypes()
        {
            #region declaration and initialisation

            // The PaymentTypes lookup takes no filter and uses the same default envelope.
            ResponseResult<List<PaymentTypes>> response =
                new ResponseResult<List<PaymentTypes>> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            #endregion
            #region main part

            try
            {
                // Every payment type the data layer returns is mapped. There is no parameter, so
                // the result depends only on the stored data.
                List<PaymentTypes> PaymentTypesList = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.PaymentTypes>, List<PaymentTypes>>(accountsDbContext.GetPaymentTypes());
                response.Data = PaymentTypesList;
            }
            catch (Exception ex)
            {
                // This has the same log-then-rethrow handling as the other getters, tagged with
                // GetPaymentTypes.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetPaymentTypes");
                throw;                
            }
            #endregion
            return response;
        }



        /// <summary>
        /// Gets all the CC details by CCId and returns response result
        /// </summary>
        /// <produces>CC details from database and returns grid data JSON</produces>      
        /// <returns></returns>
        public ResponseResult<AddCostCenter> GetCCDetailsForGridbyId(int CCid)
        {

            #region declaration and initialisation

            // Unlike most getters, Data holds a single AddCostCenter rather than a list.
            ResponseResult<AddCostCenter> response =
                new ResponseResult<AddCostCenter> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };


            #endregion

            #region main part

            try
            {
                // Maps one data-layer AddCostCenter, looked up by its integer id, into the
                // business type.
                AddCostCenter CCLists = Mapper.Map<EltaLin.DataLayer.Data_Entities.AddCostCenter, AddCostCenter>(accountsDbContext.GetCCDetailsForGridbyId(CCid));
                response.Data = CCLists;

            }
            catch (Exception ex)
            {
                // Failures are logged under GetCCDetailsForGridbyId and then rethrown to the
                // caller.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetCCDetailsForGridbyId");
                throw;
            }
          #endregion
            return response;
        }

      


        /// <summary>
        /// Updates CC details(edit CC) and returns Response Result
        /// </summary>
        /// <produces>CC details saved to database and the result</produces>
        /// <param name="updateCostCenter"></param>
        /// <returns></returns>
        public ResponseResult<string> UpdateCostCenter(AddCostCenter updateCostCenter)
        {
            #region declaration and initialisation

            // This is the same success rule as the save methods: false until the data layer
            // returns a non-null string.
            ResponseResult<string> response =
                new ResponseResult<string> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            string result = null;

            #endregion

            #region Main Part
            try
            {
                // The business AddCostCenter is mapped to the data-layer entity, so every field
                // the update relies on has to be covered by the AutoMapper configuration.
                var addCostCenter = Mapper.Map<AddCostCenter, DataLayer.Data_Entities.AddCostCenter>(updateCostCenter);
                result = accountsDbContext.UpdateCostCenter(addCostCenter);
                response.Data = result;
                // Success means only that the reply is non-null. Whatever string the data layer
                // returns is passed back in Data for the caller to interpret.
                if (result != null)
                {
                    response.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                // The exception is rethrown without logging.
                throw;
            }
            #endregion
            return response;
        }

        /// <summary>
        /// Sends the mapped cost center to the data layer's status update. Unlike UpdateCostCenter,
        /// success depends on the exact text of the reply, not just on it being non-null.
        /// </summary>
        public ResponseResult<string> UpdateCCStatus(AddCostCenter updateCostCenter)
        {
            #region declaration and initialisation

            ResponseResult<string> response =
                new ResponseResult<string> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            // The result starts as an empty string rather than null, but it is always overwritten
            // by the data layer's reply before the comparison runs.
            string result = "";

            #endregion

            #region Main Part
            try
            {
                var addCostCenter = Mapper.Map<AddCostCenter, DataLayer.Data_Entities.AddCostCenter>(updateCostCenter);
                result = accountsDbContext.UpdateCCStatus(addCostCenter);
                response.Data = result;
                // The == comparison on strings is ordinal and case-sensitive, so only the exact
                // text "Cost Center Deleted" sets IsSuccessful. For example, "cost center deleted"
                // or the same text with a trailing space leaves it false, while Data still carries
                // the reply.
                if (result == "Cost Center Deleted")
                {
                    response.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                // Errors from the mapping or the data layer are rethrown without logging.
                throw;
            }
            #endregion
            return response;
        }

        /// <summary>
        /// Gets all the CC details by CCId,cctype and returns response result
        /// </summary>
        /// <produces>CC details from database and returns grid data JSON</produces>      
        /// <returns></returns>
        public ResponseResult<List<AddCostCenter>> GetCCExtraDetailsbyId(int CCid,String cctype)
        {

            #region declaration and initialisation

            // The list form of the AddCostCenter response. It is filtered by both id and type.
            ResponseResult<List<AddCostCenter>> response =
                new ResponseResult<List<AddCostCenter>> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };


            #endregion

            #region main part

            try
            {
                // Both the integer id and the cctype string are passed to the data layer, and each
                // returned row is mapped to a business AddCostCenter.
                List<AddCostCenter> CCLists = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.AddCostCenter>, List<AddCostCenter>>(accountsDbContext.GetCCExtraDetailsbyId(CCid,cctype));
                response.Data = CCLists;

            }
            catch (Exception ex)
            {
                // This has the same log-then-rethrow handling as the other lookups.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetCCExtraDetailsbyId");
                throw;
            }
          #endregion
            return response;
        }

        

        #region ClientRetentionPayment


        /// <summary>
        /// Gets all the Clients and returns response result
        /// </summary>        
        /// <returns></returns>
        public ResponseResult<List<Client>> GetRetentPayInvClients()
        {

            #region declaration and initialisation

            // This starts the retention-payment chain. The client list needs no input, and its
            // codes feed the later lookups.
            ResponseResult<List<Client>> response =
                new ResponseResult<List<Client>> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };


            #endregion

            #region main part

            try
            {
                // Data-layer Client rows are mapped to business Client objects, and the list is
                // stored under the name CCLists.
                List<Client> CCLists = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.Client>, List<Client>>(accountsDbContext.GetRetentPayInvClients());
                response.Data = CCLists;

            }
            catch (Exception ex)
            {
                // Failures are logged under GetRetentPayInvClients and then rethrown.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetRetentPayInvClients");
                throw;
            }
            #endregion
            return response;
        }

        /// <summary>
        /// Gets all the SubClients by Client code and returns response result
        /// </summary>
        /// <param name="clientcode"></param>       
        /// <returns></returns>
        public ResponseResult<List<SubClient>> GetRetentPayInvSubClients(string clientcode)
        {

            #region declaration and initialisation

            // This is the second level of the retention chain, keyed by a client code.
            ResponseResult<List<SubClient>> response =
                new ResponseResult<List<SubClient>> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };


            #endregion

            #region main part

            try
            {
                // Only sub-clients of the given client code are requested from the data layer,
                // then they are mapped to business SubClient objects.
                List<SubClient> SCLists = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.SubClient>, List<SubClient>>(accountsDbContext.GetRetentPayInvSubClients(clientcode));
                response.Data = SCLists;

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetRetentPayInvSubClients");
                throw;
            }
            #endregion
            return response;
        }

        /// <summary>
        /// Gets all the CCByclients and returns response result
        /// </summary>
        /// <param name="clientcode,SClientcode"></param>       
        /// <returns></returns>
        public ResponseResult<List<CostCenter>> GetRetentPayInvCCbyClients(string ClientCode, string SClientcode)
        {

            #region declaration and initialisation

            // This is the third level, and it needs both the client code and the sub-client code.
            ResponseResult<List<CostCenter>> response =
                new ResponseResult<List<CostCenter>> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };


            #endregion

            #region main part

            try
            {
                // Both codes are passed through in order (client first, then sub-client), and the
                // returned cost centers are mapped to business CostCenter objects.
                List<CostCenter> CCLists = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.CostCenter>, List<CostCenter>>(accountsDbContext.GetRetentPayInvCCbyClients(ClientCode,SClientcode));
                response.Data = CCLists;

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetRetentPayInvCCbyClients");
                throw;
            }
            #endregion
            return response;
        }

        /// <summary>
        /// Gets all the PO by client,subclient,CC and returns response result
        /// </summary>
        /// <param name="clientcode,SClientcode,CCCode"></param>       
        /// <returns></returns>
        public ResponseResult<List<ClientPO>> GetRetentPayInvPO(string ClientCode, string SClientcode,string CCCode)
        {
            #region declaration and initialisation

            // This is the fourth level, keyed by client, sub-client and cost center codes.
            ResponseResult<List<ClientPO>> response =
                new ResponseResult<List<ClientPO>> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };


            #endregion

            #region main part

            try
            {
                // The three codes go to the data layer in the same order as the parameters, and
                // the purchase orders that come back are mapped to business ClientPO objects.
                List<ClientPO> POLists = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.ClientPO>, List<ClientPO>>(accountsDbContext.GetRetentPayInvPO(ClientCode, SClientcode, CCCode));
                response.Data = POLists;

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetRetentPayInvPO");
                throw;
            }
            #endregion
            return response;
        }

        /// <summary>
        /// Gets all the paydetails by client,subclient,CC and PO and returns response result
        /// </summary>
        /// <param name="clientcode,SClientcode,CCCode,PO"></param>       
        /// <returns></returns>
         public ResponseResult<List<ClientInvoiceCreation>> GetRetentPayInvDetails(string ClientCode, string SClientcode, string CCCode,string PO)
        {
            #region declaration and initialisation

            // This is the last retention lookup, and it needs all four keys, with the PO added to
            // the three earlier codes.
            ResponseResult<List<ClientInvoiceCreation>> response =
                new ResponseResult<List<ClientInvoiceCreation>> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };


            #endregion

            #region main part

            try
            {
                // The invoice rows matching client, sub-client, cost center and PO are mapped to
                // business ClientInvoiceCreation objects, which are the details a retention
                // payment is built from.
                List<ClientInvoiceCreation> InvoiceLists = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.ClientInvoiceCreation>, List<ClientInvoiceCreation>>(accountsDbContext.GetRetentPayInvDetails(ClientCode, SClientcode,CCCode,PO));
                response.Data = InvoiceLists;

            }
            catch (Exception ex)
            {
                // Failures are logged under GetRetentPayInvDetails and then rethrown.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetRetentPayInvDetails");
                throw;
            }
            #endregion
            return response;
        }

        /// <summary>
        /// Saves Retention Payment Details
        /// </summary>
        /// <param name="retPay"></param>
        /// <returns></returns>
        public ResponseResult<string> SaveClientRetentionPayment(RetentionPayment retPay)
        {
            #region declaration and initialisation

            // This is the same envelope and success rule as the other saves.
            ResponseResult<string> response =
                new ResponseResult<string> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            string result = null;

            #endregion

            #region Main Part
            try
            {
                // The business RetentionPayment is mapped to the data-layer entity before it is
                // saved. Any field without a mapping is not passed through.
                var RetenPay = Mapper.Map<RetentionPayment, DataLayer.Data_Entities.RetentionPayment>(retPay);
                result = accountsDbContext.SaveClientRetentionPayment(RetenPay);
                response.Data = result;
                // A non-null reply, even an empty one, marks the save successful, and the reply
                // itself is returned in Data.
                if (result != null)
                {
                    response.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                // The exception is rethrown without logging.
                throw;
            }
            #endregion
            return response;
            
        }

        #endregion

        /// <summary>
        /// Gets all the Bankcheque Nos and returns response result
        /// </summary>
        /// <param name="bankname"></param>       
        /// <returns></returns>
        public ResponseResult<List<BankchequeNos>> GetChequeNos(string bankname)
        {

            #region declaration and initialisation

            // The cheque-number lookup is keyed by bank name and uses the default unsuccessful
            // envelope.
            ResponseResult<List<BankchequeNos>> response =
                new ResponseResult<List<BankchequeNos>> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };


            #endregion

            #region main part

            try
            {
                // Cheque numbers for the given bank name are fetched and mapped to business
                // BankchequeNos objects.
                List<BankchequeNos> ChequeLists = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.BankchequeNos>, List<BankchequeNos>>(accountsDbContext.GetChequeNos(bankname));
                response.Data = ChequeLists;

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetChequeNos");
                throw;
            }
            #endregion
            return response;
        }


        #region Client Hold Payment

        /// <summary>
        /// Gets all the Clients and returns response result
        /// </summary>        
        /// <returns></returns>
        public ResponseResult<List<Client>> GetHoldPayInvClients()
        {

            #region declaration and initialisation

            // This starts the hold-payment chain, which mirrors the retention chain step for step
            // but reads through the data layer's HoldPay methods.
            ResponseResult<List<Client>> response =
                new ResponseResult<List<Client>> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };


            #endregion

            #region main part

            try
            {
                // The clients come from GetHoldPayInvClients, so this list can differ from the one
                // used for retention payments.
                List<Client> CCLists = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.Client>, List<Client>>(accountsDbContext.GetHoldPayInvClients());
                response.Data = CCLists;

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetHoldPayInvClients");
                throw;
            }
            #endregion
            return response;
        }

        /// <summary>
        /// Gets all the SubClients by Client code and returns response result
        /// </summary>
        /// <param name="clientcode"></param>       
        /// <returns></returns>
        public ResponseResult<List<SubClient>> GetHoldPayInvSubClients(string clientcode)
        {

            #region declaration and initialisation

            // This is the second hold-payment level, keyed by a client code.
            ResponseResult<List<SubClient>> response =
                new ResponseResult<List<SubClient>> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };


            #endregion

            #region main part

            try
            {
                // Sub-clients of the client code are mapped to business SubClient objects.
                List<SubClient> SCLists = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.SubClient>, List<SubClient>>(accountsDbContext.GetHoldPayInvSubClients(clientcode));
                response.Data = SCLists;

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetHoldPayInvSubClients");
                throw;
            }
            #endregion
            return response;
        }

        /// <summary>
        /// Gets all the CCByclients and returns response result
        /// </summary>
        /// <param name="clientcode,SClientcode"></param>       
        /// <returns></returns>
        public ResponseResult<List<CostCenter>> GetHoldPayInvCCbyClients(string ClientCode, string SClientcode)
        {

            #region declaration and initialisation

            // This is the third hold-payment level, needing both client and sub-client codes.
            ResponseResult<List<CostCenter>> response =
                new ResponseResult<List<CostCenter>> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };


            #endregion

            #region main part

            try
            {
                // The codes are passed in parameter order, and the cost centers that come back are
                // mapped to business CostCenter objects.
                List<CostCenter> CCLists = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.CostCenter>, List<CostCenter>>(accountsDbContext.GetHoldPayInvCCbyClients(ClientCode,SClientcode));
                response.Data = CCLists;

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetHoldPayInvCCbyClients");
                throw;
            }
            #endregion
            return response;
        }

        /// <summary>
        /// Gets all the PO by client,subclient,CC and returns response result
        /// </summary>
        /// <param name="clientcode,SClientcode,CCCode"></param>       
        /// <returns></returns>
        public ResponseResult<List<ClientPO>> GetHoldPayInvPO(string ClientCode, string SClientcode, string CCCode)
        {
            #region declaration and initialisation

            // This is the fourth hold-payment level, keyed by client, sub-client and cost center
            // codes.
            ResponseResult<List<ClientPO>> response =
                new ResponseResult<List<ClientPO>> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };


            #endregion

            #region main part

            try
            {
                // The purchase orders for the three codes are mapped to business ClientPO objects.
                List<ClientPO> POLists = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.ClientPO>, List<ClientPO>>(accountsDbContext.GetHoldPayInvPO(ClientCode, SClientcode, CCCode));
                response.Data = POLists;

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetHoldPayInvPO");
                throw;
            }
            #endregion
            return response;
        }

        /// <summary>
        /// Gets all the paydetails by client,subclient,CC and PO and returns response result
        /// </summary>
        /// <param name="clientcode,SClientcode,CCCode,PO"></param>       
        /// <returns></returns>
        public ResponseResult<List<ClientInvoiceCreation>> GetHoldPayInvDetails(string ClientCode, string SClientcode, string CCCode, string PO)
        {
            #region declaration and initialisation

            // This is the last hold-payment lookup and takes all four keys, including the PO.
            ResponseResult<List<ClientInvoiceCreation>> response =
                new ResponseResult<List<ClientInvoiceCreation>> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };


            #endregion

            #region main part

            try
            {
                // Invoice details matching the four keys are fetched through the data layer's
                // hold-payment method and mapped to business ClientInvoiceCreation objects.
                List<ClientInvoiceCreation> InvoiceLists = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.ClientInvoiceCreation>, List<ClientInvoiceCreation>>(accountsDbContext.GetHoldPayInvDetails(ClientCode, SClientcode, CCCode, PO));
                response.Data = InvoiceLists;

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetHoldPayInvDetails");
                // The exception is rethrown after logging, so the caller receives it instead of a
                // response.
                throw;
            }
            #endregion
            return response;
        }
        #endregion

    }
}
