/*
 * Fetches transfer-note search results, a bank statement report and a tax rate from
 * purchaseDbContext. Each result is wrapped in a ResponseResult with code 200 and IsSuccessful
 * false. List results are converted by AutoMapper from the purchase data entities. Failures are
 * logged under the method's name and rethrown with a bare throw, which keeps the stack trace.
 */
using TalvaroTestApplication.Utilities;
using System;
using System.Collections.Generic;
using Data_Entities = EltaLin.DataLayer.Data_Entities;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities;

namespace EltaLin.BusinessLayer
{
    public partial class PurchaseBusiness
    {
        /// <summary>
        /// Searches by transaction number and cost-center code, both passed to the data layer
        /// unchanged. The rows are mapped to domain TransferNote objects.
        /// </summary>
        public ResponseResult<List<TransferNote>> GetSearchListTransactions(string TranNo, string CCCode)
        {
            ResponseResult<List<TransferNote>> Response = new ResponseResult<List<TransferNote>> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };

            try
            {
                List<TransferNote> Data = AutoMapper.Mapper.Map<List<Data_Entities.PurchaseDataEntities.TransferNote>, List<TransferNote>>(purchaseDbContext.GetSearchListTransactions(TranNo, CCCode));
                Response.Data = Data;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0",
                                                       _businessLayer + "GetSearchListTransactions");

                throw;
            }
            return Response;
        }

        /// <summary>
        /// Takes no filter; the whole report the data layer returns is mapped into Data.
        /// </summary>
        public ResponseResult<List<BankStatement>> ViewBankReport()
        {
            ResponseResult<List<BankStatement>> Response = new ResponseResult<List<BankStatement>> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };

            try
            {
                List<BankStatement> Data = AutoMapper.Mapper.Map<List<Data_Entities.PurchaseDataEntities.BankStatement>, List<BankStatement>>(purchaseDbContext.ViewBankReport());
                Response.Data = Data;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0",
                                                       _businessLayer + "ViewBankReport");

                throw;
            }
            return Response;
        }

        /// <summary>
        /// The rate comes back as a string and is not parsed here, so any numeric conversion is
        /// left to the caller.
        /// </summary>
        public ResponseResult<string> GetTaxRate(string Taxtype)
        {
            ResponseResult<string> Response = new ResponseResult<string> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };

            try
            {
                Response.Data = purchaseDbContext.GetTaxRate(Taxtype);
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0",
                                                       _businessLayer + "GetTaxRate");

                throw;
            }
            return Response;
        }
    }
}
