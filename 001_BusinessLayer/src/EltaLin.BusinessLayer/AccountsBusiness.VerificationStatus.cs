/*
 * Covers verification-status, client-dispute, client-approval and client receivable and deduction
 * updates, plus a few cost-center, cash-voucher and payable lookups, all through the shared
 * accountsDbContext. The three Start methods share one private helper, which maps the request,
 * calls a data-layer method passed in as a delegate, and copies the boolean result into Data and
 * IsSuccessful. The status, receivable and deduction updates return plain booleans rather than a
 * ResponseResult. Each method logs failures under its own name before rethrowing.
 */
using AutoMapper;
using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.DataLayer;
using System;
using System.Collections.Generic;

namespace EltaLin.BusinessLayer
{
    public partial class AccountsBusiness : Interfaces.IAccountBusinessInterface
    {
        #region Verification status and client recievables

        /// <summary>
        /// Passes the transaction reference to the rejection update and returns the data layer's
        /// boolean unchanged.
        /// </summary>
        public bool UpdateRejVerificationStatus(string TransRefno)
        {
            try
            {
                return accountsDbContext.UpdateRejVerificationStatus(TransRefno);
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "UpdateRejVerificationStatus");
                throw;
            }
        }

        /// <summary>
        /// Same shape as UpdateRejVerificationStatus, for the non-rejection status update.
        /// </summary>
        public bool UpdateVerificationStatus(string TransRefno)
        {
            try
            {
                return accountsDbContext.UpdateVerificationStatus(TransRefno);
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "UpdateVerificationStatus");
                throw;
            }
        }

        public ResponseResult<bool> StartVerificationProcess(VerificationStatus verificationStatus)
        {
            return StartVerification(verificationStatus, accountsDbContext.StartVerificationProcess, "StartVerificationProcess");
        }

        public ResponseResult<bool> StartClientDispute(VerificationStatus verificationStatus)
        {
            return StartVerification(verificationStatus, accountsDbContext.StartClientDispute, "StartClientDispute");
        }

        public ResponseResult<bool> StartClientApprovalProcess(VerificationStatus verificationStatus)
        {
            return StartVerification(verificationStatus, accountsDbContext.StartClientApprovalProcess, "StartClientApprovalProcess");
        }

        /// <summary>
        /// Shared body of the three Start methods. start is a data-layer method group bound at the
        /// call site, and method is the name logged on failure. For example, StartClientDispute
        /// passes accountsDbContext.StartClientDispute: a true result gives Data true and
        /// IsSuccessful true, while false leaves both false.
        /// </summary>
        private ResponseResult<bool> StartVerification(VerificationStatus verificationStatus, Func<DataLayer.Data_Entities.VerificationStatus, bool> start, string method)
        {
            ResponseResult<bool> response = new ResponseResult<bool>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = false };
            try
            {
                // The domain status is converted to the data-layer VerificationStatus before start
                // is called, so an AutoMapper map between the two must exist.
                var status = Mapper.Map<VerificationStatus, DataLayer.Data_Entities.VerificationStatus>(verificationStatus);
                response.Data = start(status);
                if (response.Data)
                {
                    response.IsSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                // method is appended to _businessLayer, so each public caller is logged under its
                // own name even though they share this body.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + method);
                throw;
            }
            return response;
        }

        /// <summary>
        /// Maps one receivable record to its data entity and returns the update's boolean directly.
        /// </summary>
        public bool UpdateClientRecievables(ClientRecievables clientReceivables)
        {
            try
            {
                var clientRec = Mapper.Map<ClientRecievables, DataLayer.Data_Entities.ClientRecievables>(clientReceivables);
                return accountsDbContext.UpdateClientRecievables(clientRec);
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "UpdateClientRecievables");
                throw;
            }
        }

        /// <summary>
        /// The whole deduction list is mapped in one call and handed over together, rather than
        /// item by item.
        /// </summary>
        public bool UpdateClientDeductions(List<ClientDeductions> clientDeductions)
        {
            try
            {
                var deductions = Mapper.Map<List<ClientDeductions>, List<DataLayer.Data_Entities.ClientDeductions>>(clientDeductions);
                return accountsDbContext.UpdateClientDeductions(deductions);
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "UpdateClientDeductions");
                throw;
            }
        }

        #endregion

        /// <summary>
        /// Cost centers filtered by type, subtype, user id and role id, all passed as strings.
        /// </summary>
        public ResponseResult<List<CostCenter>> GetCostCentersbyTypebyrole(string CCType, string SubType, string UID, string RID)
        {
            ResponseResult<List<CostCenter>> resData = new ResponseResult<List<CostCenter>>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                resData.Data = Mapper.Map<List<DataLayer.Data_Entities.CostCenter>, List<CostCenter>>(accountsDbContext.GetCostCentersbyTypebyrole(CCType, SubType, UID, RID));
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetCostCentersbyTypebyrole");
                throw;
            }
            return resData;
        }

        /// <summary>
        /// Two maps are needed: the voucher query object is mapped before the call and the returned
        /// CashBook rows after it.
        /// </summary>
        public ResponseResult<List<CashBook>> GetCashVocherRepostDetailsGroup(GetCashVocher getCashvocher)
        {
            var result = new ResponseResult<List<CashBook>>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                var cashvocher = Mapper.Map<GetCashVocher, DataLayer.Data_Entities.GetCashVocher>(getCashvocher);
                result.Data = Mapper.Map<List<DataLayer.Data_Entities.CashBook>, List<CashBook>>(accountsDbContext.GetCashVocherRepostDetailsGroup(cashvocher));
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetCashVocherRepostDetailsGroup");
                throw;
            }
            return result;
        }

        /// <summary>
        /// Puts the role check's string result in Data; IsSuccessful stays false whatever the
        /// string contains.
        /// </summary>
        public ResponseResult<string> CheckCCForRole(int Roleid)
        {
            ResponseResult<string> returnData = new ResponseResult<string>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                returnData.Data = accountsDbContext.CheckCCForRole(Roleid);
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "CheckCCForRole");
                throw;
            }
            return returnData;
        }

        /// <summary>
        /// The role id arrives here as a string, unlike the int taken by CheckCCForRole.
        /// </summary>
        public ResponseResult<List<GeneralPayablebyCashDetails>> GetgeneralpayablebycashFirst(string Roleid)
        {
            var response = new ResponseResult<List<GeneralPayablebyCashDetails>>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                response.Data = Mapper.Map<List<DataLayer.Data_Entities.GeneralPayablebyCashDetails>, List<GeneralPayablebyCashDetails>>(accountsDbContext.GetgeneralpayablebycashFirst(Roleid));
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetgeneralpayablebycashFirst");
                throw;
            }
            return response;
        }
    }
}
