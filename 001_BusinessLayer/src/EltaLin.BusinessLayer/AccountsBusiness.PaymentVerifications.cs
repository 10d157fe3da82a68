/*
 * Passes account payment-verification requests from the business layer to the accounts data
 * context and wraps each answer in a ResponseResult. Every method follows one path. It builds a
 * response with IsSuccessful false, ResponseCode OK and Data null. It then uses AutoMapper's
 * static Mapper to convert between the business entity and its EltaLin.DataLayer.Data_Entities
 * counterpart, calls the matching accountsDbContext method and stores the mapped result in Data.
 * Read methods log an exception through _logHelper before rethrowing it. Write methods rethrow
 * without logging, and they raise IsSuccessful only when the data layer returns a non-null string.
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
    /// <summary>
    ///  Accounts Business class
    /// </summary>
    public partial class AccountsBusiness : IAccountBusinessInterface
    {

        /// <summary>
        /// Get Clientrecievable by Transactionid
        /// </summary>
        /// <param name="TransactionId"></param>
        /// <returns></returns>
        public ResponseResult<ClientRecievables> GetClientRecievablebyId(int TransactionId)
        {
            // The response starts as a failure with an OK status code. This method never sets
            // IsSuccessful to true, so a caller must judge the outcome from Data, not from the
            // flag.
            ResponseResult<ClientRecievables> response = new ResponseResult<ClientRecievables>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)HttpStatusCodesEnum.OK,
                Data = null
            };
            try
            {
                // The lookup and the conversion happen in one expression. What Data holds when no
                // record matches TransactionId is decided by the data context and the mapping
                // configuration, not by this method.
                ClientRecievables _clientRec = Mapper.Map<EltaLin.DataLayer.Data_Entities.ClientRecievables, ClientRecievables>(accountsDbContext.GetClientRecievablebyId(TransactionId));
                response.Data = _clientRec;
            }
            catch (Exception ex)
            {
                // The last argument joins _businessLayer with the method name, so the log entry
                // names this method. The other arguments are fixed values passed through
                // unchanged.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetClientRecievablebyId");
                // A bare throw rethrows the original exception with its stack trace intact. The
                // caller therefore receives the failure and never sees the prepared response.
                throw;

            }
            // This line is reached only when nothing threw, so every response this method returns
            // has ResponseCode OK.
            return response;
        }

        /// <summary>
        /// ApproveClientRecievable 
        /// </summary>
        /// <param name="apprclientRec"></param>
        /// <returns></returns>
        public ResponseResult<string> ApproveClientRecievable(ClientRecievables apprclientRec)
        {
            // Write methods start from the same failed state as the read methods. The only thing
            // that changes the flag is a non-null return from the data layer.
            ResponseResult<string> response = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)HttpStatusCodesEnum.OK,
                Data = null
            };
            // If the mapping or the data-layer call throws, result1 stays null, but the exception
            // then leaves the method before any response is returned.
            string result1 = null;
            try
            {
                // The caller's business entity is converted into the data-layer ClientRecievables,
                // because accountsDbContext works only with its own entity types.
                EltaLin.DataLayer.Data_Entities.ClientRecievables _clientrec = Mapper.Map<ClientRecievables, EltaLin.DataLayer.Data_Entities.ClientRecievables>(apprclientRec);
                result1 = accountsDbContext.ApproveClientRecievable(_clientrec);
                // Data receives whatever string the data layer returned, including null, so the
                // caller gets both the raw result and the flag.
                response.Data = result1;
                // Any non-null string counts as success, whatever its content. For example, a
                // return of "1" gives IsSuccessful true and Data "1". A null return leaves
                // IsSuccessful false and Data null with ResponseCode still OK, so a refused
                // approval shows up in the flag rather than as an exception.
                if (result1 != null)
                {
                    response.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                // Unlike the read methods, this catch writes no log entry and only rethrows.
                // Recording failures here is left to the caller.
                throw;

            }


            // ResponseCode is never changed, so success and failure are told apart only by
            // IsSuccessful and Data.
            return response;
        }

        /// <summary>
        /// Get all userRoles
        /// </summary>
        /// <returns></returns>
        public ResponseResult<List<UserRoles>> GetAllUserRoles()
        {
            // The read pattern is the same here: the flag stays false and only Data changes.
            ResponseResult<List<UserRoles>> response = new ResponseResult<List<UserRoles>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)HttpStatusCodesEnum.OK,
                Data = null
            };
            try
            {
                // The whole role list is mapped item by item into business-layer UserRoles. No
                // filtering or sorting happens here, so the order is whatever the data context
                // returns.
                List<UserRoles> _UserRole = Mapper.Map<List<DataLayer.Data_Entities.UserRoles>, List<UserRoles>>(accountsDbContext.GetAllUserRoles());
                response.Data = _UserRole;
            }
            catch (Exception ex)
            {
                // The method name in the last argument separates these entries from those of the
                // other list methods that use the same logging call.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetAllUserRoles");
                throw;

            }
            return response;
        }

        /// <summary>
        /// GetAllMasterOperations
        /// </summary>
        /// <returns></returns>
        public ResponseResult<List<MasterOperations>> GetAllMasterOperations()
        {
            // The response is initialized exactly as in the other read methods, so a thrown
            // exception is the only signal of failure.
            ResponseResult<List<MasterOperations>> response = new ResponseResult<List<MasterOperations>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)HttpStatusCodesEnum.OK,
                Data = null
            };
            try
            {
                // This is the unfiltered master operation list. GetWorkFlowMasterOperations uses
                // the same element mapping but a different data-layer query, so the two lists can
                // differ.
                List<MasterOperations> _MasterOps = Mapper.Map<List<DataLayer.Data_Entities.MasterOperations>, List<MasterOperations>>(accountsDbContext.GetAllMasterOperations());
                response.Data = _MasterOps;
            }
            catch (Exception ex)
            {
                // The exception is recorded before rethrowing so the failure is logged even if the
                // caller swallows it.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetAllMasterOperations");
                throw;

            }
            return response;
        }

        /// <summary>
        /// Save Approval Hierarchy
        /// </summary>
        /// <returns></returns>
        public ResponseResult<string> SaveApprovalHierarchy(BusinessApprovalHierarchy businessApprHier)
        {
            // Save methods return a string result, not the saved entity, so the response carries
            // only what the data layer reports.
            ResponseResult<string> response = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)HttpStatusCodesEnum.OK,
                Data = null
            };
            // The result is held in a local before it is copied into Data so the null check below
            // tests the same value that is returned.
            string result1 = null;
            try
            {
                // The business hierarchy is converted into the data-layer
                // BusinessApprovalHierarchy before saving. No validation happens between the
                // caller and accountsDbContext.
                EltaLin.DataLayer.Data_Entities.BusinessApprovalHierarchy _businessApprHier = Mapper.Map<BusinessApprovalHierarchy, EltaLin.DataLayer.Data_Entities.BusinessApprovalHierarchy>(businessApprHier);
                result1 = accountsDbContext.SaveApprovalHierarchy(_businessApprHier);
                response.Data = result1;
                // As with approvals, any non-null string marks the save as successful. A null
                // return is reported through IsSuccessful staying false, not through an exception.
                if (result1 != null)
                {
                    response.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                // This rethrows without logging, unlike the read methods in this class.
                throw;

            }


            return response;
        }


        /// <summary>
        /// Get workflow master operations
        /// </summary>
        /// <returns></returns>
        public ResponseResult<List<MasterOperations>> GetWorkFlowMasterOperations()
        {
            // The response starts in the failed state, and only Data is filled in on success.
            ResponseResult<List<MasterOperations>> response = new ResponseResult<List<MasterOperations>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)HttpStatusCodesEnum.OK,
                Data = null
            };
            try
            {
                // Master operations for the workflow come from their own data-layer query but map
                // into the same MasterOperations type as GetAllMasterOperations. Callers therefore
                // cannot tell the two lists apart by type.
                List<MasterOperations> _MasterOps = Mapper.Map<List<DataLayer.Data_Entities.MasterOperations>, List<MasterOperations>>(accountsDbContext.GetWorkFlowMasterOperations());
                response.Data = _MasterOps;
            }
            catch (Exception ex)
            {
                // Logging names this method so its failures are not confused with those of
                // GetAllMasterOperations.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetWorkFlowMasterOperations");
                throw;

            }
            return response;
        }

        /// <summary>
        /// Get role operation roles
        /// </summary>
        /// <returns></returns>
        public ResponseResult<WorkflowDetails> GetRoleOperationRoles(int MasterOperationid)
        {
            // A single WorkflowDetails object is returned, not a list, even though the lookup is
            // keyed by a master operation.
            ResponseResult<WorkflowDetails> response = new ResponseResult<WorkflowDetails>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)HttpStatusCodesEnum.OK,
                Data = null
            };
            try
            {
                // MasterOperationid is passed straight to the data context without any range or
                // existence check.
                WorkflowDetails _WrkFlowDetails = Mapper.Map<DataLayer.Data_Entities.WorkflowDetails, WorkflowDetails >(accountsDbContext.GetRoleOperationRoles(MasterOperationid));
                response.Data = _WrkFlowDetails;
            }
            catch (Exception ex)
            {
                // The exception is logged with this method's name and then rethrown unchanged.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetRoleOperationRoles");
                throw;

            }
            return response;
        }

        /// <summary>
        /// Save role operations
        /// </summary>
        /// <param name="roleOperation"></param>
        /// <returns></returns>
        public ResponseResult<string> SaveRoleOperaions(RoleOperationDetails roleOperation)
        {
            // The save response starts as a failure and is raised only by a non-null data-layer
            // result.
            ResponseResult<string> response = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)HttpStatusCodesEnum.OK,
                Data = null
            };
            string result1 = null;
            try
            {
                // Role operation details are converted to the data-layer RoleOperationDetails
                // type. The data context is then called through the method name SaveRoleOperaions
                // exactly as it is spelled there.
                EltaLin.DataLayer.Data_Entities.RoleOperationDetails _RolOpDetail = Mapper.Map<RoleOperationDetails, EltaLin.DataLayer.Data_Entities.RoleOperationDetails>(roleOperation);
                result1 = accountsDbContext.SaveRoleOperaions(_RolOpDetail);
                response.Data = result1;
                // A non-null result, whatever its content, sets IsSuccessful. A null result
                // returns normally with the flag still false.
                if (result1 != null)
                {
                    response.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                // Failures propagate without a log entry from this layer.
                throw;

            }

           // The caller receives the data layer's string in Data next to the success flag.
           return response;
        }

        /// <summary>
        /// Lists advance payments awaiting verification for a role. RoleId is a string passed
        /// through unchanged, so null or empty values reach the data context as given.
        /// </summary>
        public ResponseResult<List<AdvancePayment>> GetVerificationAdvancePeyments(string RoleId)
        {
            ResponseResult<List<AdvancePayment>> response = new ResponseResult<List<AdvancePayment>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)HttpStatusCodesEnum.OK,
                Data = null
            };
            try
            {
                // The data-layer AdvancePayment list is mapped item by item into business-layer
                // AdvancePayment objects.
                List<AdvancePayment> verAdvPay = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.AdvancePayment>, List<AdvancePayment>>(accountsDbContext.GetVerificationAdvancePeyments(RoleId));
                response.Data = verAdvPay;
            }
            catch (Exception ex)
            {
                // The logged method name keeps the spelling GetVerificationAdvancePeyments,
                // matching the method itself.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVerificationAdvancePeyments");
                throw;

            }
            return response;
        }

        /// <summary>
        /// Looks up advance payments by TransactionId but returns a list, unlike GetAdvancePaybyId,
        /// which returns one object for the same kind of key.
        /// </summary>
        public ResponseResult<List<AdvancePayment>> GetVerificationAdvancePaybyId(int TransactionId)
        {
            ResponseResult<List<AdvancePayment>> response = new ResponseResult<List<AdvancePayment>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)HttpStatusCodesEnum.OK,
                Data = null
            };
            try
            {
                // The data-layer query for verification returns a list, and the list mapping keeps
                // every item it contains.
                List<AdvancePayment> advPay = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.AdvancePayment>, List<AdvancePayment>>(accountsDbContext.GetVerificationAdvancePaybyId(TransactionId));
                response.Data = advPay;
            }
            catch (Exception ex)
            {
                // The exception is logged under this method's name and rethrown unchanged.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVerificationAdvancePaybyId");
                throw;

            }
            return response;
        }

        #region ApproveAdvPay
        /// <summary>
        /// Approves an advance payment by passing the mapped entity to the data context. Success is
        /// judged only by whether a string comes back.
        /// </summary>
        public ResponseResult<string> ApproveAdvancePayment(AdvancePayment apprAdvancepay)
        {
            ResponseResult<string> response = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)HttpStatusCodesEnum.OK,
                Data = null
            };
           
            string result1 = null;
            try
            {
                // The business AdvancePayment is converted to the data-layer type before approval,
                // the same conversion UpdateClientAdvancePayment uses.
                EltaLin.DataLayer.Data_Entities.AdvancePayment _advancePayment = Mapper.Map<AdvancePayment, EltaLin.DataLayer.Data_Entities.AdvancePayment>(apprAdvancepay);
                result1 = accountsDbContext.ApproveAdvancePayment(_advancePayment);
                response.Data = result1;
                // A non-null string marks the approval as successful. A null return leaves the
                // response in its initial failed state.
                if (result1 != null)
                {
                    response.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                // The exception is rethrown without logging.
                throw;

            }

            return response;
        }


        #endregion

        /// <summary>
        /// Returns a single advance payment for TransactionId, as opposed to the list returned by
        /// GetVerificationAdvancePaybyId.
        /// </summary>
        public ResponseResult<AdvancePayment> GetAdvancePaybyId(int TransactionId)
        {
            ResponseResult<AdvancePayment> response = new ResponseResult<AdvancePayment>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)HttpStatusCodesEnum.OK,
                Data = null
            };
            try
            {
                // One data-layer AdvancePayment is mapped to one business object. What a missing
                // record produces depends on the data context and the mapper.
                AdvancePayment advPay = Mapper.Map<EltaLin.DataLayer.Data_Entities.AdvancePayment, AdvancePayment>(accountsDbContext.GetAdvancePaybyId(TransactionId));
                response.Data = advPay;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetAdvancePaybyId");
                throw;

            }
            return response;
        }

        /// <summary>
        /// Updates a client advance payment. It shares its mapping and result handling with
        /// ApproveAdvancePayment but calls a different data-layer method.
        /// </summary>
        public ResponseResult<string> UpdateClientAdvancePayment(AdvancePayment advPay)
        {
            ResponseResult<string> response = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)HttpStatusCodesEnum.OK,
                Data = null
            };

            string result1 = null;
            try
            {
                EltaLin.DataLayer.Data_Entities.AdvancePayment aPy = Mapper.Map<AdvancePayment, EltaLin.DataLayer.Data_Entities.AdvancePayment>(advPay);
                // The data context decides what the returned string contains. This method only
                // tests it for null.
                result1 = accountsDbContext.UpdateClientAdvancePayment(aPy);
                response.Data = result1;
                // IsSuccessful becomes true for any non-null return. For example, a data layer
                // result of "0" would still count as success here.
                if (result1 != null)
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
        /// Lists retention payments awaiting verification for the given role id, which is passed
        /// through unchanged.
        /// </summary>
        public ResponseResult<List<RetentionPayment>> GetVerificationRetentionPeyments(string Roleid)
        {
            ResponseResult<List<RetentionPayment>> response = new ResponseResult<List<RetentionPayment>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)HttpStatusCodesEnum.OK,
                Data = null
            };
            try
            {
                // Data-layer RetentionPayment items are mapped into business RetentionPayment
                // objects.
                List<RetentionPayment> retPay = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.RetentionPayment>, List<RetentionPayment>>(accountsDbContext.GetVerificationRetentionPeyments(Roleid));
                response.Data = retPay;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVerificationRetentionPeyments");
                throw;

            }
            return response;
        }


        /// <summary>
        /// Fetches invoices by a transaction reference number. Unlike the payment lookups, it
        /// returns a list of ClientInvoiceCreation objects.
        /// </summary>
        public ResponseResult<List<ClientInvoiceCreation>> GetTransactionInvoicebyRefno(string TransRefno)
        {
            ResponseResult<List<ClientInvoiceCreation>> response = new ResponseResult<List<ClientInvoiceCreation>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)HttpStatusCodesEnum.OK,
                Data = null
            };
            try
            {
                // TransRefno is forwarded as given. Matching and any trimming or case handling
                // happen, if at all, in the data context.
                List<ClientInvoiceCreation> clienInvoice = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.ClientInvoiceCreation>, List<ClientInvoiceCreation>>(accountsDbContext.GetTransactionInvoicebyRefno(TransRefno));
                response.Data = clienInvoice;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetTransactionInvoicebyRefno");
                throw;

            }
            return response;
        }

        /// <summary>
        /// Retention details are looked up by reference number and come back as a single object,
        /// not a list.
        /// </summary>
        public ResponseResult<RetentionPayment> GetVerificationRetentionDetailsbyRefno(string TransRefno)
        {
            ResponseResult<RetentionPayment> response = new ResponseResult<RetentionPayment>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)HttpStatusCodesEnum.OK,
                Data = null
            };
            try
            {
                // One data-layer RetentionPayment is mapped to the business type.
                RetentionPayment retPay = Mapper.Map<EltaLin.DataLayer.Data_Entities.RetentionPayment, RetentionPayment>(accountsDbContext.GetVerificationRetentionDetailsbyRefno(TransRefno));
                response.Data = retPay;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVerificationRetentionDetailsbyRefno");
                throw;

            }
            return response;
        }
        #region ApproveRetention
        /// <summary>
        /// Approves a retention payment with the same map, call and null-check sequence as the
        /// other approval methods.
        /// </summary>
        public ResponseResult<string> ApproveRetentionPayment(RetentionPayment apprRetpay)
        {
            ResponseResult<string> response = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)HttpStatusCodesEnum.OK,
                Data = null
            };
            string result1 = null;
            try
            {
                EltaLin.DataLayer.Data_Entities.RetentionPayment _retentionPay = Mapper.Map<RetentionPayment, EltaLin.DataLayer.Data_Entities.RetentionPayment>(apprRetpay);
              // The mapped data-layer entity is what the data context approves. Changes made to it
              // afterwards do not affect the caller's object.
              result1 = accountsDbContext.ApproveRetentionPayment(_retentionPay);
                response.Data = result1;
                // A non-null result sets IsSuccessful, and a null result leaves it false.
                if (result1 != null)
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
        #endregion

        /// <summary>
        /// Updates a client retention payment. The data-layer result is passed back in Data
        /// unchanged.
        /// </summary>
        public ResponseResult<string> UpdateClientRetentionPayment(RetentionPayment retPay)
        {
            ResponseResult<string> response = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)HttpStatusCodesEnum.OK,
                Data = null
            };
            string result1 = null;
            try
            {
                EltaLin.DataLayer.Data_Entities.RetentionPayment rPy = Mapper.Map<RetentionPayment, EltaLin.DataLayer.Data_Entities.RetentionPayment>(retPay);
                // The data context receives the mapped entity, and its returned string decides the
                // success flag.
                result1 = accountsDbContext.UpdateClientRetentionPayment(rPy);
                response.Data = result1;
                if (result1 != null)
                {
                    response.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                // The exception is rethrown without logging.
                throw;

            }

            return response;
        }


        /// <summary>
        /// Lists hold payments awaiting verification for the role id, which is forwarded unchanged.
        /// </summary>
        public ResponseResult<List<HoldPayment>> GetVerificationholdPeyments(string Roleid)
        {
            ResponseResult<List<HoldPayment>> response = new ResponseResult<List<HoldPayment>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)HttpStatusCodesEnum.OK,
                Data = null
            };
            try
            {
                // Data-layer HoldPayment items are mapped into business HoldPayment objects.
                List<HoldPayment> holdPay = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.HoldPayment>, List<HoldPayment>>(accountsDbContext.GetVerificationholdPeyments(Roleid));
                response.Data = holdPay;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVerificationholdPeyments");
                throw;

            }
            return response;
        }

        /// <summary>
        /// Hold details are looked up by reference number and returned as a single object.
        /// </summary>
        public ResponseResult<HoldPayment> GetVerificationHoldDetailsbyRefno(string TransRefno)
        {
            ResponseResult<HoldPayment> response = new ResponseResult<HoldPayment>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)HttpStatusCodesEnum.OK,
                Data = null
            };
            try
            {
                // The single data-layer record is mapped. A missing record's result depends on the
                // data context and the mapper.
                HoldPayment hldPay = Mapper.Map<EltaLin.DataLayer.Data_Entities.HoldPayment, HoldPayment>(accountsDbContext.GetVerificationHoldDetailsbyRefno(TransRefno));
                response.Data = hldPay;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVerificationHoldDetailsbyRefno");
                throw;

            }
            return response;
        }

        #region ApproveHold
        /// <summary>
        /// Approves a hold payment using the shared map, call and null-check sequence.
        /// </summary>
        public ResponseResult<string> ApproveHoldPayment(HoldPayment apprHoldpay)
        {
            ResponseResult<string> response = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)HttpStatusCodesEnum.OK,
                Data = null
            };
            string result1 = null;
            try
            {
                EltaLin.DataLayer.Data_Entities.HoldPayment _holdPayment = Mapper.Map<HoldPayment, EltaLin.DataLayer.Data_Entities.HoldPayment>(apprHoldpay);
                result1 = accountsDbContext.ApproveHoldPayment(_holdPayment);
                response.Data = result1;
                // Any non-null string from the data layer marks the approval as successful.
                if (result1 != null)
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
        #endregion

        /// <summary>
        /// Updates a client hold payment. Only the data-layer method differs from
        /// ApproveHoldPayment.
        /// </summary>
        public ResponseResult<string> UpdateClientHoldPayment(HoldPayment holdPay)
        {
            ResponseResult<string> response = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)HttpStatusCodesEnum.OK,
                Data = null
            };
            string result1 = null;
            try
            {
                EltaLin.DataLayer.Data_Entities.HoldPayment hPy = Mapper.Map<HoldPayment, EltaLin.DataLayer.Data_Entities.HoldPayment>(holdPay);
                result1 = accountsDbContext.UpdateClientHoldPayment(hPy);
                response.Data = result1;
                // A non-null result sets IsSuccessful. A null result returns with the flag false
                // and ResponseCode OK.
                if (result1 != null)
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
        /// Updates a client invoice receivable using the same ClientRecievables mapping as
        /// ApproveClientRecievable.
        /// </summary>
        public ResponseResult<string> UpdateClientInvoiceRecievable(ClientRecievables clinetRec)
        {
            ResponseResult<string> response = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)HttpStatusCodesEnum.OK,
                Data = null
            };
            string result1 = null;
            try
            {
                EltaLin.DataLayer.Data_Entities.ClientRecievables irec = Mapper.Map<ClientRecievables, EltaLin.DataLayer.Data_Entities.ClientRecievables>(clinetRec);
                // The data context receives the mapped receivable and returns the string that
                // decides success.
                result1 = accountsDbContext.UpdateClientInvoiceRecievable(irec);
                response.Data = result1;
                if (result1 != null)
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
        /// Lists general payments awaiting verification for the role id, which is passed through
        /// unchanged.
        /// </summary>
        public ResponseResult<List<GeneralPayment>> GetVerificationGeneralPayments(string Roleid)
        {
            ResponseResult<List<GeneralPayment>> response = new ResponseResult<List<GeneralPayment>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)HttpStatusCodesEnum.OK,
                Data = null
            };
            try
            {
                // Data-layer GeneralPayment items are mapped into business GeneralPayment objects.
                List<GeneralPayment> genVerPay = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.GeneralPayment>, List<GeneralPayment>>(accountsDbContext.GetVerificationGeneralPayments(Roleid));
                response.Data = genVerPay;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVerificationGeneralPayments");
                throw;

            }
            return response;
        }


        /// <summary>
        /// Fetches one general payment by reference number and returns it as a single object, not a
        /// list.
        /// </summary>
        public ResponseResult<GeneralPayment> GetGeneralPaymentsbyRefno(string TransRefno)
        {
            ResponseResult<GeneralPayment> response = new ResponseResult<GeneralPayment>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)HttpStatusCodesEnum.OK,
                Data = null
            };
            try
            {
                // The single data-layer record is mapped into the business GeneralPayment type.
                GeneralPayment genVerPay = Mapper.Map<EltaLin.DataLayer.Data_Entities.GeneralPayment, GeneralPayment>(accountsDbContext.GetGeneralPaymentsbyRefno(TransRefno));
                response.Data = genVerPay;
            }
            catch (Exception ex)
            {
                // The exception is logged under this method's name and rethrown, so callers still
                // receive it.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetGeneralPaymentsbyRefno");
                throw;

            }
            return response;
        }

    }
}
