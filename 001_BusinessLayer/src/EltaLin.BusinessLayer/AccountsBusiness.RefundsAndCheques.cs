/*
 * Business-layer wrappers around accountsDbContext for cost-centre cash transfers, refunds,
 * cheques, DCA and sub-DCA approvals, budgets, menus and workflow levels. Each public method maps
 * its domain argument to the matching EltaLin.DataLayer.Data_Entities type with AutoMapper's
 * static Mapper, makes one accountsDbContext call, and maps or wraps the result in a
 * ResponseResult. Write methods turn the returned string into IsSuccessful, either by an exact
 * string match or by a non-null test. Read methods map a data-layer object or list back to domain
 * types and set only Data. No method calls another, and the only shared state is the class's
 * accountsDbContext, _logHelper and _businessLayer.
 */
using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.Interfaces;
using EltaLin.DataLayer;
using System;
using System.Collections.Generic;
using AutoMapper;

namespace EltaLin.BusinessLayer
{
    public partial class AccountsBusiness : EltaLin.BusinessLayer.Interfaces.IAccountBusinessInterface
    {
        /// <summary>
        /// Maps the transfer details to the data-layer type and hands them to EditCCCashTransfer.
        /// Any non-null string counts as success, so even "" gives IsSuccessful true with Data "".
        /// A null return leaves IsSuccessful false and Data null.
        /// </summary>
        public ResponseResult<string> verifyCCCashTran(CCCashTransferDetails Tran)
        {
            // The response starts as a failure with ResponseCode 200. None of these methods
            // changes ResponseCode or Message, so a failed write still reports 200 with a null
            // Message, and callers must read IsSuccessful and Data.
            ResponseResult<string> response = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            // The initial value never reaches the response. Either the call below assigns entity,
            // or an exception skips straight to the rethrow and the response is discarded.
            string entity = null;

            try
            {
                // The conversion uses whatever AutoMapper map is configured for this type pair. A
                // missing map surfaces as an AutoMapper exception, which the catch below rethrows.
                EltaLin.DataLayer.Data_Entities.CCCashTransferDetails Trans = Mapper.Map<CCCashTransferDetails, EltaLin.DataLayer.Data_Entities.CCCashTransferDetails>(Tran);
                entity = accountsDbContext.EditCCCashTransfer(Trans);
                response.Data = entity;
                // The null test is the whole success rule here. The content of the returned text
                // is never inspected.
                if (entity != null)
                {
                    response.IsSuccessful = true;
                }
            }
            catch(Exception ex)
            {
              // A bare throw rethrows with the original stack trace intact. Nothing is logged on
              // this path, unlike the read methods further down.
              throw;
            }
            return response;
        }

        /// <summary>
        /// Saves or updates a cash transfer through Saveupdatecccashtranfer. Success is decided by
        /// one exact message rather than by null, so this method and the two "Successfull" saves
        /// below follow a different rule from the verify and approve methods.
        /// </summary>
        public ResponseResult<string> SaveUpdatecccashtransfer(CCCashTransfer newcccashtransferdetails)
        {
            ResponseResult<string> response = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string entity = "";
            try
            {
                EltaLin.DataLayer.Data_Entities.CCCashTransfer newcccashtransferdetail = Mapper.Map<CCCashTransfer, EltaLin.DataLayer.Data_Entities.CCCashTransfer>(newcccashtransferdetails);
                // Whatever string comes back is passed to the caller in Data, whether or not it
                // counts as success.
                entity = accountsDbContext.Saveupdatecccashtranfer(newcccashtransferdetail);
                response.Data = entity;
                // String == is ordinal and case-sensitive. "Updated Successfully" with a lowercase
                // s, or a trailing space, leaves IsSuccessful false, though Data still holds the
                // text.
                if (entity == "Updated SuccessFully")
                {
                    response.IsSuccessful = true;
                }

            }
            catch (Exception ex)
            {

                throw;
            }

            return response;
        }

        /// <summary>
        /// Maps the refund and saves it through SaveRefund. Only the exact string "Successfull"
        /// sets IsSuccessful. Any other result, including "", stays a failure but is still returned
        /// in Data.
        /// </summary>
        public ResponseResult<string> SaveRefund(Refund newrefdetails)
        {

            ResponseResult<string> response = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string entity = "";
            try
            {
                EltaLin.DataLayer.Data_Entities.Refund refdetail = Mapper.Map<Refund, EltaLin.DataLayer.Data_Entities.Refund>(newrefdetails);
                entity = accountsDbContext.SaveRefund(refdetail);
                response.Data = entity;
                if (entity == "Successfull")
                {
                    response.IsSuccessful = true;
                }

            }
            catch (Exception ex)
            {

                throw;
            }

            return response;
        }

        /// <summary>
        /// Returns the refund rows for the given role id, which is passed on unchanged as a string.
        /// No read method ever sets IsSuccessful true, so a successful read is recognised by the
        /// absence of an exception and by Data, not by the flag.
        /// </summary>
        public ResponseResult<List<RefundDetails>> GetVerificationRefDetails(string Roleid)
        {
            ResponseResult<List<RefundDetails>> response = new ResponseResult<List<RefundDetails>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {
                // The data-layer call runs first, and its List of data-layer RefundDetails is then
                // mapped element by element into a List of domain RefundDetails.
                List<RefundDetails> r = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.RefundDetails>, List<RefundDetails>>(accountsDbContext.GetVerificationRefundDetails(Roleid));

                response.Data = r;
            }
            catch (Exception ex)
            {
                // Logs the exception through _logHelper, tagging the entry with the method name
                // appended to _businessLayer. It then rethrows, so the caller still receives the
                // original exception.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVerificationRefDetails");
                throw;
            }

            return response;

         }

        /// <summary>
        /// Looks up refunds by transaction number, passed as a string. The result is a list rather
        /// than a single refund, so no match and several matches both arrive through Data without
        /// any flag change.
        /// </summary>
        public ResponseResult<List<RefundDetails>> GetRefundbyId(string Tranno)
        {
            ResponseResult<List<RefundDetails>> response = new ResponseResult<List<RefundDetails>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {
                List<RefundDetails> r = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.RefundDetails>, List<RefundDetails>>(accountsDbContext.GetVerificationrefundbyid(Tranno));

                response.Data = r;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetRefundbyId");
                throw;
            }

            return response;

           
        }

        /// <summary>
        /// Fetches a single Refund by bank reference number through GetReturnrefundbyId, mapping
        /// the data-layer Refund to the domain Refund.
        /// </summary>
        public ResponseResult<Refund> GetReturnrefundbyId(string BankRefno)
        {
            ResponseResult<Refund> response = new ResponseResult<Refund>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {
                Refund r = Mapper.Map<EltaLin.DataLayer.Data_Entities.Refund, Refund>(accountsDbContext.GetReturnrefundbyId(BankRefno));
                response.Data = r;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetReturnrefundbyId");
                throw;
            }

            return response;

          
        }

        /// <summary>
        /// Maps the RefundDetails and submits them to EditRefund. As with verifyCCCashTran, any
        /// non-null string counts as success and no logging happens before the rethrow.
        /// </summary>
        public ResponseResult<string> verifyRefund(RefundDetails Ref)
        {

            ResponseResult<string> response = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            string entity = null;

            try
            {
                EltaLin.DataLayer.Data_Entities.RefundDetails Refs = Mapper.Map<RefundDetails, EltaLin.DataLayer.Data_Entities.RefundDetails>(Ref);
                entity = accountsDbContext.EditRefund(Refs);
                response.Data = entity;
                if (entity != null)
                {
                    response.IsSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return response;
        }

        /// <summary>
        /// Maps a Refund and passes it to RefundReturn. It takes the same domain type as SaveRefund
        /// but judges success only by a non-null result, not by a specific message.
        /// </summary>
        public ResponseResult<string> Updrefund(Refund updaterefund)
        {
            ResponseResult<string> response = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            string entity = null;

            try
            {
                EltaLin.DataLayer.Data_Entities.Refund Refunds = Mapper.Map<Refund, EltaLin.DataLayer.Data_Entities.Refund>(updaterefund);

                entity = accountsDbContext.RefundReturn(Refunds);
                response.Data = entity;
                if (entity != null)
                {
                    response.IsSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return response;
        }

        /// <summary>
        /// Maps the cheque book entry and saves it through Savecheque. As in SaveRefund, only the
        /// exact, case-sensitive string "Successfull" marks success.
        /// </summary>
        public ResponseResult<string> Savecheque(ChequeBook newchequedetails)
        {

            ResponseResult<string> response = new ResponseResult<string>
            {
                IsSuccessful=false,
                Message=null,
                ResponseCode = 200,
                Data = null
            };
            string entity = "";
            try
            {
                EltaLin.DataLayer.Data_Entities.ChequeBook cheqdetail = Mapper.Map<ChequeBook, EltaLin.DataLayer.Data_Entities.ChequeBook>(newchequedetails);
                entity = accountsDbContext.Savecheque(cheqdetail);
                response.Data = entity;
                if (entity == "Successfull")
                {
                    response.IsSuccessful = true;
                }

            }
            catch (Exception ex)
            {

                throw;
            }

            return response;

        }

        /// <summary>
        /// Returns cheque book rows for a role id passed as a string, mapped into domain ChequeBook
        /// objects.
        /// </summary>
        public ResponseResult<List<ChequeBook>> GetVerificationchequeDetails(string RoleId)
        {
            ResponseResult<List<ChequeBook>> response = new ResponseResult<List<ChequeBook>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {
                List<ChequeBook> r = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.ChequeBook>, List<ChequeBook>>(accountsDbContext.GetVerificationchequeDetails(RoleId));

                response.Data = r;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVerificationcccashtransferDetails");
                throw;
            }

            return response;

        }


        /// <summary>
        /// Looks up cheque book rows by an integer id. The data call returns a list, so callers get
        /// a List even when they expect one cheque.
        /// </summary>
        public ResponseResult<List<ChequeBook>> GetChequebyId(int chqid)
        {
            ResponseResult<List<ChequeBook>> response = new ResponseResult<List<ChequeBook>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {
                List<ChequeBook> r = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.ChequeBook>, List<ChequeBook>>(accountsDbContext.GetVerificationchequebyid(chqid));

                response.Data = r;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetChequebyId");
                throw;
            }

            return response;

        }

        /// <summary>
        /// The parameter named cheqid is a whole ChequeBook object, not an id. It is mapped and
        /// passed to EditCheque, and any non-null reply counts as success.
        /// </summary>
        public ResponseResult<string> verifyCheque(ChequeBook cheqid)
        {

            ResponseResult<string> response = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            string entity = null;

            try
            {
                EltaLin.DataLayer.Data_Entities.ChequeBook cheqids = Mapper.Map<ChequeBook, EltaLin.DataLayer.Data_Entities.ChequeBook>(cheqid);
                entity = accountsDbContext.EditCheque(cheqids);
                response.Data = entity;
                if (entity != null)
                {
                    response.IsSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return response;
        }

        /// <summary>
        /// Fetches one ChequeBook by integer id through GetReturnchequebyId and maps it to the
        /// domain type.
        /// </summary>
        public ResponseResult<ChequeBook>GetReturnchequebyId(int chequeid)
        {
            ResponseResult<ChequeBook> response = new ResponseResult<ChequeBook>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {
                ChequeBook r = Mapper.Map<EltaLin.DataLayer.Data_Entities.ChequeBook, ChequeBook>(accountsDbContext.GetReturnchequebyId(chequeid));
                response.Data = r;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetReturnchequebyId");
                throw;
            }

            return response;
        }

        /// <summary>
        /// Maps a ChequeBook and passes it to chequeReturn. Success means a non-null reply, unlike
        /// Savecheque, which needs the exact "Successfull" text.
        /// </summary>
        public ResponseResult<string> Updcheque(ChequeBook updatecheque)
        {
            ResponseResult<string> response = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            string entity = null;

            try
            {
                EltaLin.DataLayer.Data_Entities.ChequeBook Cheques = Mapper.Map<ChequeBook, EltaLin.DataLayer.Data_Entities.ChequeBook>(updatecheque);

                entity = accountsDbContext.chequeReturn(Cheques);
                response.Data = entity;
                if (entity != null)
                {
                    response.IsSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return response;
        }


        /// <summary>
        /// MOID and ROID are passed to GetStatuslist in that order. Both are int, so swapping them
        /// at a call site still compiles and silently queries the wrong pair.
        /// </summary>
        public ResponseResult<List<EltaLin.BusinessLayer.DomainEntities.Approvalstatus>> GetStatuslst(int MOID, int ROID)
        {
            ResponseResult<List<EltaLin.BusinessLayer.DomainEntities.Approvalstatus>> response = new ResponseResult<List<EltaLin.BusinessLayer.DomainEntities.Approvalstatus>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {
                List<EltaLin.BusinessLayer.DomainEntities.Approvalstatus> r = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.Approvalstatus>, List<EltaLin.BusinessLayer.DomainEntities.Approvalstatus>>(accountsDbContext.GetStatuslist(MOID, ROID));

                response.Data = r;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetStatuslst");
                throw;
            }

            return response;
           
        }

        /// <summary>
        /// Returns the menu items for an integer role id, mapped from the data-layer MenuItems
        /// list.
        /// </summary>
        public ResponseResult<List<EltaLin.BusinessLayer.DomainEntities.MenuItems>> GetMenu(int roleId)
        {
            ResponseResult<List<EltaLin.BusinessLayer.DomainEntities.MenuItems>> response = new ResponseResult<List<EltaLin.BusinessLayer.DomainEntities.MenuItems>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {

                List<EltaLin.BusinessLayer.DomainEntities.MenuItems> r = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.MenuItems>, List<EltaLin.BusinessLayer.DomainEntities.MenuItems>>(accountsDbContext.GetMenuItemslist(roleId));

                response.Data = r;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetMenu");
                throw;
            }

            return response;
    


        }

        /// <summary>
        /// Returns the basic DCA rows for a role id passed as a string.
        /// </summary>
        public ResponseResult<List<BasicDCADetails>> GetVerificationDCA(string Roleid)
        {
            ResponseResult<List<BasicDCADetails>> response = new ResponseResult<List<BasicDCADetails>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {
                List<BasicDCADetails> r = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.BasicDCADetails>, List<BasicDCADetails>>(accountsDbContext.GetVerificationDCA(Roleid));

                response.Data = r;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVerificationDCA");
                throw;
            }

            return response;


        }

        /// <summary>
        /// DcaId and Dcatypeid are forwarded in this order to GetDcabyId. Both are int, so a
        /// transposed call compiles. The single DCAdetails result is mapped to the domain type.
        /// </summary>
        public ResponseResult<DCAdetails> GetDcabyId(int DcaId, int Dcatypeid)
        {
            ResponseResult<DCAdetails> response = new ResponseResult<DCAdetails>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {
                
                    DCAdetails r = Mapper.Map<EltaLin.DataLayer.Data_Entities.DCAdetails, DCAdetails>(accountsDbContext.GetDcabyId(DcaId, Dcatypeid));
                    response.Data = r;
               
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetDcabyId");
                throw;
            }

            return response;

       }

        /// <summary>
        /// Maps the AddEditDCA request and passes it to ApproveDCA. Any non-null reply sets
        /// IsSuccessful, and an exception is rethrown without logging.
        /// </summary>
        public ResponseResult<string> ApproveDCA(AddEditDCA apprDca)
        {
            ResponseResult<string> response = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            string entity = null;

            try
            {
                EltaLin.DataLayer.Data_Entities.AddEditDCA Dcas = Mapper.Map<AddEditDCA, EltaLin.DataLayer.Data_Entities.AddEditDCA>(apprDca);
                entity = accountsDbContext.ApproveDCA(Dcas);
                response.Data = entity;
                if (entity != null)
                {
                    response.IsSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return response;
        }

        /// <summary>
        /// Returns sub-DCA rows for a role id passed as a string.
        /// </summary>
        public ResponseResult<List<SubDCAdetails>> GetVerificationSubDCA(string Roleid)
        {
            ResponseResult<List<SubDCAdetails>> response = new ResponseResult<List<SubDCAdetails>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {
                List<SubDCAdetails> r = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.SubDCAdetails>, List<SubDCAdetails>>(accountsDbContext.GetVerificationSubDCA(Roleid));

                response.Data = r;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVerificationSubDCA");
                throw;
            }

            return response;
        }

        /// <summary>
        /// Takes the same domain SubDCAdetails type that GetVerificationSubDCA returns, so a row
        /// read there can be sent back here. It is mapped, passed to ApproveSubDCA, and any
        /// non-null reply counts as success.
        /// </summary>
        public ResponseResult<string> ApproveSubDCA(SubDCAdetails apprSubDca)
        {
            ResponseResult<string> response = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            string entity = null;

            try
            {
                EltaLin.DataLayer.Data_Entities.SubDCAdetails SubDcas = Mapper.Map<SubDCAdetails, EltaLin.DataLayer.Data_Entities.SubDCAdetails>(apprSubDca);
                entity = accountsDbContext.ApproveSubDCA(SubDcas);
                response.Data = entity;
                if (entity != null)
                {
                    response.IsSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return response;
        }




        /// <summary>
        /// Assigns a cost-centre budget through UpdateCCBudget. Among the write methods, only this
        /// one logs through _logHelper before rethrowing.
        /// </summary>
        public ResponseResult<string> UpdateCCBudget(AssignCCBudget updateBudget)
        {
            ResponseResult<string> response = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {
                EltaLin.DataLayer.Data_Entities.AssignCCBudget assignBudgetInput = Mapper.Map<AssignCCBudget, EltaLin.DataLayer.Data_Entities.AssignCCBudget>(updateBudget);

                // The returned string is kept locally so it can be tested first and then copied
                // into Data. Nothing between those two steps can throw, so their order does not
                // change the result.
                string isSuccess = accountsDbContext.UpdateCCBudget(assignBudgetInput);
                if (isSuccess != null)
                {
                    response.IsSuccessful = true;
                }

                response.Data = isSuccess;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "UpdateCCBudget");
                throw;
            }
            return response;

        }

        /// <summary>
        /// Maps the amendment and passes it to UpdateCCAmendBudget. Any non-null reply is success
        /// and is returned in Data.
        /// </summary>
        public ResponseResult<string> UpdateCCAmendBudget(AmendCCBudget amendCCBudget)
        {
            ResponseResult<string> response = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            string entity = null;

            try
            {
                EltaLin.DataLayer.Data_Entities.AmendCCBudget amendCCBudgetInput = Mapper.Map<AmendCCBudget, EltaLin.DataLayer.Data_Entities.AmendCCBudget>(amendCCBudget);

                entity = accountsDbContext.UpdateCCAmendBudget(amendCCBudgetInput);
                response.Data = entity;
                if (entity != null)
                {
                    response.IsSuccessful = true;
                }
            }
            catch(Exception ex)
            {
                throw;
            }
            return response;

        }

        /// <summary>
        /// Lists every workflow level with no filter, mapped from the data-layer WorkFlowLevels
        /// list.
        /// </summary>
        public ResponseResult<List<WorkFlowLevels>> GetAllWorkFlowLevels()
        {
            ResponseResult<List<WorkFlowLevels>> response = new ResponseResult<List<WorkFlowLevels>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {
                List<WorkFlowLevels> mastoprslt = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.WorkFlowLevels>, List<WorkFlowLevels>>(accountsDbContext.GetAllWorkFlowLevels());

               response.Data = mastoprslt;
            }

            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetAllMasterOperations");
                throw;
            }

            return response;
            
        }
        /// <summary>
        /// Roleid, Masterid and Levelno go to GetVerificationPendingForRole in that order. All
        /// three are int, so a transposed argument compiles and returns the wrong rows without
        /// error.
        /// </summary>
        public ResponseResult<List<VerificationPending>> GetVerificationPendingForRole(int Roleid, int Masterid, int Levelno)
        {
            ResponseResult<List<VerificationPending>> response = new ResponseResult<List<VerificationPending>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {
                List<VerificationPending> mastoprslt = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.VerificationPending>, List<VerificationPending>>(accountsDbContext.GetVerificationPendingForRole(Roleid, Masterid, Levelno));

                response.Data = mastoprslt;
            }

            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetAllMasterOperations");
                throw;
            }

            return response;

        }
    }
}
