/*
 * Moves general invoice and payment records between data-layer and business-layer entities with
 * AutoMapper, and wraps each result in a ResponseResult. Each method starts from a response with
 * IsSuccessful false and ResponseCode 200. Read methods query accountsDbContext, map the returned
 * list or single entity into domain types, and put it in Data. Save and approve methods map the
 * domain payment to a data entity and pass it to the matching cash or bank routine. They mark
 * success only when that routine returns a non-null string. Read methods log an exception through
 * _logHelper before rethrowing it; write methods rethrow without logging.
 */
using AutoMapper;
using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.Interfaces;
using EltaLin.DataLayer;
using System;
using System.Collections.Generic;

namespace EltaLin.BusinessLayer
{
    public partial class AccountsBusiness : IAccountBusinessInterface
    {
        /// <summary>
        /// Prefix joined to the method name in logged exceptions, giving a location such as
        /// "Accounts Business Layer GetGeneralInvoice".
        /// </summary>
        private static readonly string _businessLayer = "Accounts Business Layer ";

     /// <summary>
     /// Maps the rows returned for CCCode into domain entities. IsSuccessful is never set to true
     /// here, so a caller has to look at Data rather than the flag to know whether rows came back.
     /// </summary>
     public ResponseResult<List<BusinessLayer.DomainEntities.GeneralInvoiceCreation>> GetGeneralInvoice(string CCCode)
        {
            // ResponseCode stays 200 and Message stays null on every path that returns, because a
            // failure leaves by exception instead of through this object.
            ResponseResult<List<BusinessLayer.DomainEntities.GeneralInvoiceCreation>> causeOfSupplyResult = new ResponseResult<List<DomainEntities.GeneralInvoiceCreation>>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                List<BusinessLayer.DomainEntities.GeneralInvoiceCreation> Details = Mapper.Map<List<DataLayer.Data_Entities.GeneralInvoiceCreation>, List<BusinessLayer.DomainEntities.GeneralInvoiceCreation>>(accountsDbContext.GetGeneralInvoice(CCCode));
                causeOfSupplyResult.Data = Details;
            }
            catch (Exception Ex)
            {
                // Records the exception with the prefixed method name and a fixed "0". The bare
                // throw then passes the original exception and its stack trace to the caller, so
                // no failed ResponseResult is ever returned.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, Ex, "0", _businessLayer + "GetGeneralInvoice");
                throw;
            }
            return causeOfSupplyResult;            
        }
        /// <summary>
        /// Sends a bank-side payment to the data layer and returns whatever string it reports back.
        /// </summary>
        public ResponseResult<string> SaveGenInvBankPayment(BusinessLayer.DomainEntities.GeneralInvoicePayment InvData)
        {
            ResponseResult<string> InvResult = new ResponseResult<string>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            string Results = null;
            try
            {
                var objEntity = Mapper.Map<BusinessLayer.DomainEntities.GeneralInvoicePayment, DataLayer.Data_Entities.GeneralInvoicePayment>(InvData);
                // The returned string becomes Data unchanged, so a caller receives exactly what
                // the data layer produced.
                Results = accountsDbContext.SaveGenInvBankPayment(objEntity);                
                InvResult.Data = Results;
                // Only null counts as failure; an empty string still sets IsSuccessful to true.
                if (Results != null)
                {
                    InvResult.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                // Rethrows without logging, so a failed save reaches the caller with no entry from
                // this layer.
                throw;
            }
            return InvResult;
        }
        /// <summary>
        /// Same flow as the bank save, routed to the cash-payment routine instead.
        /// </summary>
        public ResponseResult<string> SaveGenInvCashPayment(BusinessLayer.DomainEntities.GeneralInvoicePayment InvData)
        {
            ResponseResult<string> InvResult = new ResponseResult<string>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            string Results = null;
            try
            {
                var objEntity = Mapper.Map<BusinessLayer.DomainEntities.GeneralInvoicePayment, DataLayer.Data_Entities.GeneralInvoicePayment>(InvData);
                Results = accountsDbContext.SaveGenInvCashPayment(objEntity);
                InvResult.Data = Results;
                if (Results != null)
                {
                    InvResult.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                throw;
            }
            return InvResult;
        }

        /// <summary>
        /// Approval of a cash payment uses the same map, call and null check as the saves, so a
        /// non-null reply is the only success signal.
        /// </summary>
        public ResponseResult<string> ApproveGenInvCashPayment(BusinessLayer.DomainEntities.GeneralInvoicePayment InvData)
        {
            ResponseResult<string> InvResult = new ResponseResult<string>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            string Results = null;
            try
            {
                var objEntity = Mapper.Map<BusinessLayer.DomainEntities.GeneralInvoicePayment, DataLayer.Data_Entities.GeneralInvoicePayment>(InvData);
                Results = accountsDbContext.ApproveGenInvCashPayment(objEntity);
                InvResult.Data = Results;
                if (Results != null)
                {
                    InvResult.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                throw;
            }
            return InvResult;
        }
        /// <summary>
        /// Bank counterpart of the cash approval, with identical handling of the returned string.
        /// </summary>
        public ResponseResult<string> ApproveGenInvBankPayment(BusinessLayer.DomainEntities.GeneralInvoicePayment InvData)
        {
            ResponseResult<string> InvResult = new ResponseResult<string>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            string Results = null;
            try
            {
                var objEntity = Mapper.Map<BusinessLayer.DomainEntities.GeneralInvoicePayment, DataLayer.Data_Entities.GeneralInvoicePayment>(InvData);
                Results = accountsDbContext.ApproveGenInvBankPayment(objEntity);
                InvResult.Data = Results;
                if (Results != null)
                {
                    InvResult.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                throw;
            }
            return InvResult;
        }

        /// <summary>
        /// Lists payments for RoleId as domain entities. As with the other reads, the success flag
        /// stays false even when Data is filled.
        /// </summary>
        public ResponseResult<List<BusinessLayer.DomainEntities.GeneralInvoicePayment>> GetVerificationGenInvPay(int RoleId)
        {
            ResponseResult<List<BusinessLayer.DomainEntities.GeneralInvoicePayment>> InvResult = new ResponseResult<List<DomainEntities.GeneralInvoicePayment>>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                List<BusinessLayer.DomainEntities.GeneralInvoicePayment> Details = Mapper.Map<List<DataLayer.Data_Entities.GeneralInvoicePayment>, List<BusinessLayer.DomainEntities.GeneralInvoicePayment>>(accountsDbContext.GetVerificationGenInvPay(RoleId));
                InvResult.Data = Details;
            }
            catch (Exception Ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, Ex, "0", _businessLayer + "GetVerificationGenInvPay");
                throw;
            }
            return InvResult;
        }

        /// <summary>
        /// Looks up one payment by Refno and Type and maps that single entity rather than a list.
        /// Both arguments are passed to the data layer unchanged, in that order.
        /// </summary>
        public ResponseResult<BusinessLayer.DomainEntities.GeneralInvoicePayment> GetGenInvPayByRefno(string Refno, string Type)
        {
            ResponseResult<BusinessLayer.DomainEntities.GeneralInvoicePayment> InvResult = new ResponseResult<DomainEntities.GeneralInvoicePayment>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                BusinessLayer.DomainEntities.GeneralInvoicePayment Details = Mapper.Map<DataLayer.Data_Entities.GeneralInvoicePayment,BusinessLayer.DomainEntities.GeneralInvoicePayment>(accountsDbContext.GetGenInvPayByRefno(Refno,Type));
                InvResult.Data = Details;
            }
            catch (Exception Ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, Ex, "0", _businessLayer + "GetGenInvPayByRefno");
                throw;
            }
            return InvResult;
        }

        /// <summary>
        /// Returns VerifyCostCenter rows for Rid, mapped from their data-layer type and logged
        /// under this method's name if the query throws.
        /// </summary>
        public ResponseResult<List<BusinessLayer.DomainEntities.VerifyCostCenter>> GetVerifyCostCenter(string Rid)
        {
            ResponseResult<List<BusinessLayer.DomainEntities.VerifyCostCenter>> InvResult = new ResponseResult<List<DomainEntities.VerifyCostCenter>>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                List<BusinessLayer.DomainEntities.VerifyCostCenter> Details = Mapper.Map<List<DataLayer.Data_Entities.VerifyCostCenter>, List<BusinessLayer.DomainEntities.VerifyCostCenter>>(accountsDbContext.GetVerifyCostCenter(Rid));
                InvResult.Data = Details;
            }
            catch (Exception Ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, Ex, "0", _businessLayer + "GetVerifyCostCenter");
                throw;
            }
            return InvResult;
        }

        /// <summary>
        /// Passes cc and Roleid, in that order, to the data layer and maps the VerifyAccountHead
        /// rows it returns. Failures are logged and rethrown the same way as in the other reads.
        /// </summary>
        public ResponseResult<List<BusinessLayer.DomainEntities.VerifyAccountHead>> GetAllCashDCAs(string cc, string Roleid)
        {
            ResponseResult<List<BusinessLayer.DomainEntities.VerifyAccountHead>> InvResult = new ResponseResult<List<DomainEntities.VerifyAccountHead>>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                List<BusinessLayer.DomainEntities.VerifyAccountHead> Details = Mapper.Map<List<DataLayer.Data_Entities.VerifyAccountHead>, List<BusinessLayer.DomainEntities.VerifyAccountHead>>(accountsDbContext.GetAllCashDCAs(cc, Roleid));
                InvResult.Data = Details;
            }
            catch (Exception Ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, Ex, "0", _businessLayer + "GetAllCashDCAs");
                throw;
            }
            return InvResult;
        }        
    }
}
