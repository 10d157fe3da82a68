/*
 * Exposes approval-hierarchy, role-design and closing operations of the account business layer as
 * thin wrappers over accountsDbContext. Each method either converts a business object into its
 * DataLayer.Data_Entities counterpart with the static AutoMapper Mapper before calling the data
 * context, or maps the data context's result back into the business type, and then wraps the
 * outcome in a ResponseResult whose ResponseCode stays 200 and whose Message stays null.
 * String-returning writes count any non-null result as success, while UpdateMasterOperaionStatus
 * needs exactly 1. The reads and UpdateMasterOperaionStatus log failures through _logHelper before
 * rethrowing, whereas the string-returning writes rethrow without logging. For bank, cost center,
 * sub DCA, IT, client and sub client, the pending-verification read returns the same business type
 * its closing write accepts, while DCA reads DCAdetails but closes with BasicDCADetails.
 */
using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer;
using EltaLin.BusinessLayer.Interfaces;
using EltaLin.DataLayer;
using System;
using System.Collections.Generic;
using AutoMapper;

namespace EltaLin.BusinessLayer
{
    public partial class AccountsBusiness : IAccountBusinessInterface
    {
        /// <summary>
        /// Converts the business hierarchy to the data-layer entity and hands it to the context,
        /// passing the returned string straight through as Data; the string's content is never
        /// inspected, so any non-null value counts as success.
        /// </summary>
        public ResponseResult<string> UpdateApprovalHierarchy(BusinessApprovalHierarchy businessApprHier)
        {
            // The response starts as a failure, so a null result from the context needs no extra
            // branch to stay unsuccessful; ResponseCode is not changed afterwards, so it reads 200
            // for both outcomes.
            ResponseResult<string> response = new ResponseResult<string>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            string outputapprHier = null;

            try
            {
                // Mapping runs inside the try block, so an exception thrown while mapping takes
                // the same rethrow path as one thrown by the context.
                DataLayer.Data_Entities.BusinessApprovalHierarchy approvalHierarchy = Mapper.Map<BusinessApprovalHierarchy, DataLayer.Data_Entities.BusinessApprovalHierarchy>(businessApprHier);
                outputapprHier = accountsDbContext.UpdateApprovalHierarchy(approvalHierarchy);
                // Data is assigned before the success check, so on failure the caller receives the
                // null itself rather than a leftover value.
                response.Data = outputapprHier;
                if (outputapprHier != null)
                {
                    response.IsSuccessful = true;
                }
            }
            catch (Exception)
            {

                // The bare throw rethrows the original exception with its stack trace intact; no
                // log entry is written at this layer for this method.
                throw;
            }
            return response;
        }
        /// <summary>
        /// Unlike the string-returning writes, this passes through an integer result, and only the
        /// exact value 1 is treated as success.
        /// </summary>
        public ResponseResult<int> UpdateMasterOperaionStatus(BusinessApprovalHierarchy businessApproval)
        {
            ResponseResult<int> response = new ResponseResult<int>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = 0 };

            try
            {
                DataLayer.Data_Entities.BusinessApprovalHierarchy businessApprovalHierarchy = Mapper.Map<BusinessApprovalHierarchy, DataLayer.Data_Entities.BusinessApprovalHierarchy>(businessApproval);
                int outputapprHier = accountsDbContext.UpdateMasterOperaionStatus(businessApprovalHierarchy);
                // For example, a result of 0 or 2 leaves IsSuccessful false, but Data still
                // carries 0 or 2 so the caller can tell the cases apart.
                if (outputapprHier == 1)
                {
                    response.IsSuccessful = true;
                }
                response.Data = outputapprHier;
            }
            catch (Exception ex)
            {
                // The log call passes fixed UserMessages.TalvaroAPI values, an empty string and
                // "0", and appends the method name to the _businessLayer prefix so the entry shows
                // where the failure arose.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "UpdateMasterOperaionStatus");
                throw;
            }
            return response;
        }

        /// <summary>
        /// Takes no input and returns the context's role list mapped element by element into
        /// business UserRoles; IsSuccessful is not touched here, so the outcome is carried by Data
        /// alone.
        /// </summary>
        public ResponseResult<List<UserRoles>> GetRoleDesign()
        {
            ResponseResult<List<UserRoles>> response = new ResponseResult<List<UserRoles>>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };

            try
            {
                // The context call is nested inside the mapping, so a failure in either one
                // reaches the catch block below.
                List<UserRoles> roledesign = Mapper.Map<List<DataLayer.Data_Entities.UserRoles>, List<UserRoles>>(accountsDbContext.GetRoleDesign());
                response.Data = roledesign;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetRoleDesign");
                throw;
            }
            return response;
        }
        /// <summary>
        /// Maps the role to its data-layer form and stores it through the context; the returned
        /// string becomes Data, and any non-null value marks success.
        /// </summary>
        public ResponseResult<string> UpdateUserRole(BusinessRoles businessRole)
        {
            ResponseResult<string> response = new ResponseResult<string>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            string outputrole = null;

            try
            {
                DataLayer.Data_Entities.BusinessRoles roles = Mapper.Map<BusinessRoles, DataLayer.Data_Entities.BusinessRoles>(businessRole);
                outputrole = accountsDbContext.UpdateUserRole(roles);
                response.Data = outputrole;
                if (outputrole != null)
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
        /// Roleid is forwarded unchanged, with no range check, and the returned list of pending
        /// items is mapped into business VerificationPending objects.
        /// </summary>
        public ResponseResult<List<VerificationPending>> GetVerificationPendingRoleDesign(int Roleid)
        {
            ResponseResult<List<VerificationPending>> response = new ResponseResult<List<VerificationPending>>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };

            try
            {
                List<VerificationPending> verifypendingdisplay = Mapper.Map<List<DataLayer.Data_Entities.VerificationPending>, List<VerificationPending>>(accountsDbContext.GetVerificationPendingRoleDesign(Roleid));
                response.Data = verifypendingdisplay;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVerificationPendingRoleDesign");
                throw;
            }
            return response;
        }
        /// <summary>
        /// Sends the whole mapped cost center to the context's close operation;
        /// SaveCCCloseNotifications takes the same AddCostCenter type and differs only in which
        /// context method it calls.
        /// </summary>
        public ResponseResult<string> CloseCostCenter(AddCostCenter addCostCenter)
        {
            ResponseResult<string> response = new ResponseResult<string>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            string outputCC = null;

            try
            {
                DataLayer.Data_Entities.AddCostCenter CCdetails = Mapper.Map<AddCostCenter, DataLayer.Data_Entities.AddCostCenter>(addCostCenter);
                outputCC = accountsDbContext.CloseCostCenter(CCdetails);
                response.Data = outputCC;
                if (outputCC != null)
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
        /// Closes a bank account by sending the mapped AddBankDetails to the context; the same type
        /// is returned by GetBankCloseVerificationPendings and accepted by
        /// SaveBankCloseNotifications.
        /// </summary>
        public ResponseResult<string> CloseBankAccounts(AddBankDetails closeBankAcc)
        {
            ResponseResult<string> response = new ResponseResult<string>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            string bankdetails = null;

            try
            {
                DataLayer.Data_Entities.AddBankDetails BankList = Mapper.Map<AddBankDetails, DataLayer.Data_Entities.AddBankDetails>(closeBankAcc);
                bankdetails = accountsDbContext.CloseBankAccounts(BankList);
                response.Data = bankdetails;
                if (bankdetails != null)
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
        /// Returns a single AddBankDetails object rather than a list, forwarding BankId and Roleid
        /// in that order; only Data is filled, so the success flag stays as first set.
        /// </summary>
        public ResponseResult<AddBankDetails> GetBankCloseVerificationPendings(int BankId, int Roleid)
        {
            ResponseResult<AddBankDetails> response = new ResponseResult<AddBankDetails>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };

            try
            {
                AddBankDetails bankdetails = Mapper.Map<DataLayer.Data_Entities.AddBankDetails, AddBankDetails>(accountsDbContext.GetBankCloseVerificationPendings(BankId, Roleid));
                response.Data = bankdetails;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetBankCloseVerificationPendings");
                throw;
            }
            return response;
        }

        /// <summary>
        /// Because the parameter type matches what GetBankCloseVerificationPendings returns, a
        /// record read there can be passed back here without conversion; a non-null string from the
        /// context marks success.
        /// </summary>
        public ResponseResult<string> SaveBankCloseNotifications(AddBankDetails saveNotification)
        {
            ResponseResult<string> response = new ResponseResult<string>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            string bankdetails = null;

            try
            {
                // The data-layer copy is held in a separately named local because bankdetails
                // already holds the string result of this method.
                DataLayer.Data_Entities.AddBankDetails bankdetails1 = Mapper.Map<AddBankDetails, DataLayer.Data_Entities.AddBankDetails>(saveNotification);
                bankdetails = accountsDbContext.SaveBankCloseNotifications(bankdetails1);
                response.Data = bankdetails;
                if (bankdetails != null)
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
        /// Forwards the cost center code, Roleid and CCType to the context in that order and maps
        /// the single returned entity back to AddCostCenter.
        /// </summary>
        public ResponseResult<AddCostCenter> GetCCCloseVerificationPendings(string CCCode, int Roleid, string CCType)
        {
            ResponseResult<AddCostCenter> response = new ResponseResult<AddCostCenter>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };

            try
            {
                AddCostCenter CCdetails = Mapper.Map<DataLayer.Data_Entities.AddCostCenter, AddCostCenter>(accountsDbContext.GetCCCloseVerificationPendings(CCCode, Roleid, CCType));
                response.Data = CCdetails;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetCCCloseVerificationPendings");
                throw;
            }
            return response;
        }

        /// <summary>
        /// Maps the cost center notification to the data layer and stores it through the context;
        /// the string result becomes Data, and any non-null value marks success.
        /// </summary>
        public ResponseResult<string> SaveCCCloseNotifications(AddCostCenter saveNotification)
        {
            ResponseResult<string> response = new ResponseResult<string>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            string CCdetails = null;

            try
            {
                DataLayer.Data_Entities.AddCostCenter CCdetails1 = Mapper.Map<AddCostCenter, DataLayer.Data_Entities.AddCostCenter>(saveNotification);
                CCdetails = accountsDbContext.SaveCCCloseNotifications(CCdetails1);
                response.Data = CCdetails;
                if (CCdetails != null)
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
        /// Both the numeric Dcaid and the string DCACode are forwarded, with Roleid placed between
        /// them, and the single result is mapped to business DCAdetails.
        /// </summary>
        public ResponseResult<DCAdetails> GetDCACloseVerificationPendings(int Dcaid, string DCACode, int Roleid)
        {
            ResponseResult<DCAdetails> response = new ResponseResult<DCAdetails>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };

            try
            {
                DCAdetails CCdetails = Mapper.Map<DataLayer.Data_Entities.DCAdetails, DCAdetails>(accountsDbContext.GetDCACloseVerificationPendings(Dcaid, DCACode, Roleid));
                response.Data = CCdetails;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetDCACloseVerificationPendings");
                throw;
            }
            return response;
        }
        /// <summary>
        /// Takes BasicDCADetails, not the DCAdetails returned by GetDCACloseVerificationPendings,
        /// so a caller cannot pass that read result back directly and must build a BasicDCADetails
        /// instead.
        /// </summary>
        public ResponseResult<string> CloseDcaNotifications(BasicDCADetails saveNotification)
        {
            ResponseResult<string> response = new ResponseResult<string>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            string CCdetails = null;

            try
            {
                // The local is named CCdetails1, as in the cost center methods, but it holds a
                // data-layer BasicDCADetails.
                DataLayer.Data_Entities.BasicDCADetails CCdetails1 = Mapper.Map<BasicDCADetails, DataLayer.Data_Entities.BasicDCADetails>(saveNotification);
                CCdetails = accountsDbContext.CloseDcaNotifications(CCdetails1);
                response.Data = CCdetails;
                if (CCdetails != null)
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
        /// Looks up pending closure details by the sub DCA code and Roleid alone; unlike the DCA
        /// read, no numeric id is passed.
        /// </summary>
        public ResponseResult<SubDCAdetails> GetSubDCACloseVerificationPendings(string SDCACode, int Roleid)
        {
            ResponseResult<SubDCAdetails> response = new ResponseResult<SubDCAdetails>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };

            try
            {
                SubDCAdetails CCdetails = Mapper.Map<DataLayer.Data_Entities.SubDCAdetails, SubDCAdetails>(accountsDbContext.GetSubDCACloseVerificationPendings(SDCACode, Roleid));
                response.Data = CCdetails;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetSubDCACloseVerificationPendings");
                throw;
            }
            return response;
        }
        /// <summary>
        /// Accepts the same SubDCAdetails type that GetSubDCACloseVerificationPendings returns,
        /// maps it to the data layer and treats any non-null string from the context as success.
        /// </summary>
        public ResponseResult<string> CloseSubDcaNotifications(SubDCAdetails saveNotification)
        {
            ResponseResult<string> response = new ResponseResult<string>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            string CCdetails = null;

            try
            {
                DataLayer.Data_Entities.SubDCAdetails CCdetails1 = Mapper.Map<SubDCAdetails, DataLayer.Data_Entities.SubDCAdetails>(saveNotification);
                CCdetails = accountsDbContext.CloseSubDcaNotifications(CCdetails1);
                response.Data = CCdetails;
                if (CCdetails != null)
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
        /// Forwards itId, Roleid and itCode in that order, which differs from the parameter order
        /// used by GetDCACloseVerificationPendings, and maps the single result back to ITCode.
        /// </summary>
        public ResponseResult<ITCode> GetITCloseVerificationPendings(int itId, int Roleid, string itCode)
        {
            ResponseResult<ITCode> response = new ResponseResult<ITCode>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };

            try
            {
                ITCode CCdetails = Mapper.Map<DataLayer.Data_Entities.ITCode, ITCode>(accountsDbContext.GetITCloseVerificationPendings(itId, Roleid, itCode));
                response.Data = CCdetails;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetITCloseVerificationPendings");
                throw;
            }
            return response;
        }
        /// <summary>
        /// Sends the mapped ITCode to the context's IT closing operation; the returned string is
        /// exposed as Data and sets IsSuccessful when non-null.
        /// </summary>
        public ResponseResult<string> CloseITNotifications(ITCode saveNotification)
        {
            ResponseResult<string> response = new ResponseResult<string>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            string CCdetails = null;

            try
            {
                DataLayer.Data_Entities.ITCode CCdetails1 = Mapper.Map<ITCode, DataLayer.Data_Entities.ITCode>(saveNotification);
                CCdetails = accountsDbContext.CloseITNotifications(CCdetails1);
                response.Data = CCdetails;
                if (CCdetails != null)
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
        /// Looks up one client's pending closure details by ClientCode and Roleid and maps the
        /// data-layer AddClient back into the business type.
        /// </summary>
        public ResponseResult<AddClient> GetClientCloseVerificationPendings(string ClientCode, int Roleid)
        {
            ResponseResult<AddClient> response = new ResponseResult<AddClient>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };

            try
            {
                AddClient CCdetails = Mapper.Map<DataLayer.Data_Entities.AddClient, AddClient>(accountsDbContext.GetClientCloseVerificationPendings(ClientCode, Roleid));
                response.Data = CCdetails;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetClientCloseVerificationPendings");
                throw;
            }
            return response;
        }

        /// <summary>
        /// The input is mapped to the data-layer AddClient before the context call, so the business
        /// type returned by GetClientCloseVerificationPendings can be passed in as it stands.
        /// </summary>
        public ResponseResult<string> CloseClientNotifications(AddClient saveNotification)
        {
            ResponseResult<string> response = new ResponseResult<string>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            string CCdetails = null;

            try
            {
                DataLayer.Data_Entities.AddClient CCdetails1 = Mapper.Map<AddClient, DataLayer.Data_Entities.AddClient>(saveNotification);
                CCdetails = accountsDbContext.CloseClientNotifications(CCdetails1);
                response.Data = CCdetails;
                if (CCdetails != null)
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
        /// Same lookup shape as the client read, keyed by SubClientCode and Roleid, with the result
        /// mapped to AddSubClient.
        /// </summary>
        public ResponseResult<AddSubClient> GetSubClientCloseVerificationPendings(string SubClientCode, int Roleid)
        {
            ResponseResult<AddSubClient> response = new ResponseResult<AddSubClient>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };

            try
            {
                AddSubClient CCdetails = Mapper.Map<DataLayer.Data_Entities.AddSubClient, AddSubClient>(accountsDbContext.GetSubClientCloseVerificationPendings(SubClientCode, Roleid));
                response.Data = CCdetails;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetSubClientCloseVerificationPendings");
                throw;
            }
            return response;
        }

        /// <summary>
        /// Maps the sub client to the data layer and closes it through the context; a null result
        /// leaves the response unsuccessful with Data null.
        /// </summary>
        public ResponseResult<string> CloseSubClientNotifications(AddSubClient saveNotification)
        {
            ResponseResult<string> response = new ResponseResult<string>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            string CCdetails = null;

            try
            {
                DataLayer.Data_Entities.AddSubClient CCdetails1 = Mapper.Map<AddSubClient, DataLayer.Data_Entities.AddSubClient>(saveNotification);
                CCdetails = accountsDbContext.CloseSubClientNotifications(CCdetails1);
                response.Data = CCdetails;
                if (CCdetails != null)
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
        /// Delegates to the context's GetStatuslistother with Checktype, ROID and CCCode in that
        /// order and maps the returned list into business Approvalstatus objects.
        /// </summary>
        public ResponseResult<List<Approvalstatus>> GetStatuslstother(string Checktype, int ROID, string CCCode)
        {
            ResponseResult<List<Approvalstatus>> response = new ResponseResult<List<Approvalstatus>>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };

            try
            {
                List<Approvalstatus> distypelist = Mapper.Map<List<DataLayer.Data_Entities.Approvalstatus>, List<Approvalstatus>>(accountsDbContext.GetStatuslistother(Checktype, ROID, CCCode));
                response.Data = distypelist;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetStatuslstother");
                throw;
            }
            return response;
        }

        /// <summary>
        /// Like GetStatuslstother but without a code argument; only Checktype and ROID are
        /// forwarded, to the context's DCA status query.
        /// </summary>
        public ResponseResult<List<Approvalstatus>> GetapprstatusDCA(string Checktype, int ROID)
        {
            ResponseResult<List<Approvalstatus>> response = new ResponseResult<List<Approvalstatus>>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };

            try
            {
                List<Approvalstatus> status = Mapper.Map<List<DataLayer.Data_Entities.Approvalstatus>, List<Approvalstatus>>(accountsDbContext.GetapprstatusDCA(Checktype, ROID));
                response.Data = status;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetapprstatusDCA");
                throw;
            }
            return response;
        }

        /// <summary>
        /// Identical in shape to GetapprstatusDCA; the only difference is that it calls the
        /// context's sub DCA status method.
        /// </summary>
        public ResponseResult<List<Approvalstatus>> GetapprstatusSDCA(string Checktype, int ROID)
        {
            ResponseResult<List<Approvalstatus>> response = new ResponseResult<List<Approvalstatus>>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };

            try
            {
                List<Approvalstatus> status = Mapper.Map<List<DataLayer.Data_Entities.Approvalstatus>, List<Approvalstatus>>(accountsDbContext.GetapprstatusSDCA(Checktype, ROID));
                response.Data = status;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetapprstatusSDCA");
                throw;
            }
            return response;
        }

        /// <summary>
        /// Same pattern again for IT status; the method name is appended to _businessLayer in the
        /// log so a failure here can be told apart from the DCA and sub DCA variants.
        /// </summary>
        public ResponseResult<List<Approvalstatus>> GetapprstatusIT(string Checktype, int ROID)
        {
            ResponseResult<List<Approvalstatus>> response = new ResponseResult<List<Approvalstatus>>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };

            try
            {
                List<Approvalstatus> status = Mapper.Map<List<DataLayer.Data_Entities.Approvalstatus>, List<Approvalstatus>>(accountsDbContext.GetapprstatusIT(Checktype, ROID));
                response.Data = status;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetapprstatusIT");
                throw;
            }
            return response;
        }
    }
}
