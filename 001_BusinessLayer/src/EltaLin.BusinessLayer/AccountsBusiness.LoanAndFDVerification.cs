/*
 * Exposes the verification and approval steps for general payments, unsecured loans, FD records,
 * client invoices and bank withdrawals as part of the accounts business class. Every method
 * follows the same path: it maps between business-layer types and DataLayer.Data_Entities types
 * with AutoMapper's static Mapper, calls the matching accountsDbContext method, and wraps the
 * outcome in a ResponseResult. Read methods map data entities back into business types and log any
 * exception through _logHelper before rethrowing it. Approve and update methods map the business
 * type into a data entity and rethrow exceptions without logging. The static Mapper must have its
 * mappings configured before any of these methods runs.
 */
using System;
using System.Collections.Generic;
using EltaLin.BusinessLayer.Interfaces;
using EltaLin.DataLayer;
using EltaLin.BusinessLayer.DomainEntities;
using TalvaroTestApplication.Utilities;


namespace EltaLin.BusinessLayer
{
    public partial class AccountsBusiness : IAccountBusinessInterface
    {

        /// <summary>
        /// Approves a general payment by mapping it to the data-layer entity and handing it to
        /// accountsDbContext.ApproveGeneralPayment; the string that call returns becomes both Data
        /// and the success signal.
        /// </summary>
        public ResponseResult<string> ApproveGeneralPayment(GeneralPayment apprGeneralpay)
        {
            // ResponseCode starts at 200 and no method in this file changes it, so a caller can
            // only tell failure from IsSuccessful and Data, never from the code.
            ResponseResult<string> response = new ResponseResult<string>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            string result = null;

            try
            {
                // accountsDbContext works only on Data_Entities types, so the business object has
                // to be mapped before the call; a pair with no configured map makes AutoMapper
                // throw here.
                DataLayer.Data_Entities.GeneralPayment apprGerneralpay = AutoMapper.Mapper.Map<GeneralPayment, DataLayer.Data_Entities.GeneralPayment>(apprGeneralpay);
                result = accountsDbContext.ApproveGeneralPayment(apprGerneralpay);
                response.Data = result;
                // Success means only that the data layer returned a non-null string: a result of
                // "OK" gives IsSuccessful true with Data "OK", while null leaves IsSuccessful
                // false and Data null.
                if (result != null)
                {
                    response.IsSuccessful = true;
                   
                }

            }
            catch (Exception)
            {
                // A bare throw keeps the original stack trace; unlike the read methods, nothing is
                // logged at this layer before the exception leaves.
                throw;
            }
            return response;

        }

        /// <summary>
        /// Sends an edited general payment to accountsDbContext.UpdateGeneralPayment after mapping
        /// it; it reports success the same way as ApproveGeneralPayment, through a non-null
        /// returned string.
        /// </summary>
        public ResponseResult<string> UpdateGeneralPayment(GeneralPayment generalPay)
        {
            ResponseResult<string> response = new ResponseResult<string>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            string result = null;

            try
            {
                DataLayer.Data_Entities.GeneralPayment genPay = AutoMapper.Mapper.Map<GeneralPayment, DataLayer.Data_Entities.GeneralPayment>(generalPay);
                result = accountsDbContext.UpdateGeneralPayment(genPay);
                response.Data = result;
                if (result != null)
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
        /// Loads the unsecured loans awaiting verification for a role, passing Roleid and type
        /// through unchanged to the data layer, and maps the entity list into business objects.
        /// </summary>
        public ResponseResult<List<UnSecuredLoan>> GetVerificationUnsecuredLoans(string Roleid, string type)
        {
            ResponseResult<List<UnSecuredLoan>> response = new ResponseResult<List<UnSecuredLoan>>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                List<UnSecuredLoan> Securedata = AutoMapper.Mapper.Map<List<DataLayer.Data_Entities.UnSecuredLoan>, List<UnSecuredLoan>>(accountsDbContext.GetVerificationUnsecuredLoans(Roleid,type));
                // On this read path IsSuccessful is never set, so it stays false even when loans
                // come back; only Data carries the result.
                response.Data = Securedata;
            }

            catch (Exception ex)
            {
                // Logs with an empty second argument and "0" in the fifth position, and tags the
                // entry with _businessLayer plus this method's name so the failing operation can
                // be found in the log.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVerificationUnsecuredLoans");
                // Rethrows after logging, so the caller still sees the exception and never
                // receives the partly built response.
                throw;
            }
            return response;
          
        }

        /// <summary>
        /// Fetches a single unsecured loan by its transaction reference number and type, mapping
        /// the one data entity into the business UnSecuredLoan.
        /// </summary>
        public ResponseResult<UnSecuredLoan> GetLoanbyRefno(string TransRefno, string Type)
        {
            ResponseResult<UnSecuredLoan> response = new ResponseResult<UnSecuredLoan>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                // Whatever the data layer returns for an unknown reference goes straight through
                // the mapper; no separate not-found check is made here.
                UnSecuredLoan Securedata = AutoMapper.Mapper.Map<DataLayer.Data_Entities.UnSecuredLoan, UnSecuredLoan>(accountsDbContext.GetLoanbyRefno(TransRefno, Type));
                response.Data = Securedata;
            }

            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetLoanbyRefno");
                throw;
            }
                return response;

        }



        /// <summary>
        /// Approves an unsecured loan through accountsDbContext.ApproveLoan after mapping the
        /// business loan into the data entity; a non-null returned string marks success.
        /// </summary>
        public ResponseResult<string> ApproveLoan(UnSecuredLoan apprLoan)
        {
            ResponseResult<string> response = new ResponseResult<string>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            string result = null;

            try
            {
                DataLayer.Data_Entities.UnSecuredLoan apprBankTransfer = AutoMapper.Mapper.Map<UnSecuredLoan, DataLayer.Data_Entities.UnSecuredLoan>(apprLoan);
                result = accountsDbContext.ApproveLoan(apprBankTransfer);
                response.Data = result;
                if (result != null)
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
        /// Saves changes to an unsecured loan through accountsDbContext.UpdateUnsecuredLoan; the
        /// mapping and the non-null success rule match ApproveLoan.
        /// </summary>
        public ResponseResult<string> UpdateUnsecuredLoan(UnSecuredLoan updateUnsLoan)
        {
            ResponseResult<string> response = new ResponseResult<string>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            string result = null;

            try
            {
                DataLayer.Data_Entities.UnSecuredLoan ubsLoan = AutoMapper.Mapper.Map<UnSecuredLoan, DataLayer.Data_Entities.UnSecuredLoan>(updateUnsLoan);
                result = accountsDbContext.UpdateUnsecuredLoan(ubsLoan);
                response.Data = result;
                if (result != null)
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
        /// Lists FD records awaiting open verification for a role, mapping the data-entity list
        /// into business FDPayments objects.
        /// </summary>
        public ResponseResult<List<FDPayments>> GetVerificationOpenFD(string Roleid)
        {
            ResponseResult<List<FDPayments>> response = new ResponseResult<List<FDPayments>>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                List<FDPayments> Securedata = AutoMapper.Mapper.Map<List<DataLayer.Data_Entities.FDPayments>, List<FDPayments>>(accountsDbContext.GetVerificationOpenFD(Roleid));
                // As in the other list reads, only Data is filled and IsSuccessful remains false.
                response.Data = Securedata;
            }

            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVerificationOpenFD");
                throw;
            }
            return response;

        }

        /// <summary>
        /// Loads one FD record for open verification by transaction number and maps it into the
        /// business FDPayments type.
        /// </summary>
        public ResponseResult<FDPayments> GetOpenFDbyTransno(string Transactionno)
        {
            ResponseResult<FDPayments> response = new ResponseResult<FDPayments>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                FDPayments Securedata = AutoMapper.Mapper.Map<DataLayer.Data_Entities.FDPayments, FDPayments>(accountsDbContext.GetOpenFDbyTransno(Transactionno));
                response.Data = Securedata;
            }

            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetOpenFDbyTransno");
                throw;
            }
            return response;

        }


        /// <summary>
        /// Approves an FD opening through accountsDbContext.ApproveOpenFD, reporting success only
        /// when the returned string is non-null.
        /// </summary>
        public ResponseResult<string> ApproveOpenFD(FDPayments apprOpenfd)
        {
            ResponseResult<string> response = new ResponseResult<string>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            string result = null;

            try
            {
                DataLayer.Data_Entities.FDPayments approvOpenfd = AutoMapper.Mapper.Map<FDPayments, DataLayer.Data_Entities.FDPayments>(apprOpenfd);
                result = accountsDbContext.ApproveOpenFD(approvOpenfd);
                response.Data = result;
                if (result != null)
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
        /// Updates an FD opening through accountsDbContext.UpdateOpenFD; the same non-null success
        /// rule applies.
        /// </summary>
        public ResponseResult<string> UpdateOpenFD(FDPayments updateopenfd)
        {
            ResponseResult<string> response = new ResponseResult<string>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            string result = null;

            try
            {
                DataLayer.Data_Entities.FDPayments approvOpenfd = AutoMapper.Mapper.Map<FDPayments, DataLayer.Data_Entities.FDPayments>(updateopenfd);
                result = accountsDbContext.UpdateOpenFD(approvOpenfd);
                response.Data = result;
                if (result != null)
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
        /// Lists FD records awaiting partial verification for a role, using the same mapping and
        /// logging pattern as the open-FD list.
        /// </summary>
        public ResponseResult<List<FDPayments>> GetVerificationPartialFD(string Roleid)
        {
            ResponseResult<List<FDPayments>> response = new ResponseResult<List<FDPayments>>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                List<FDPayments> Securedata = AutoMapper.Mapper.Map<List<DataLayer.Data_Entities.FDPayments>, List<FDPayments>>(accountsDbContext.GetVerificationPartialFD(Roleid));
                response.Data = Securedata;
            }

            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVerificationPartialFD");
                throw;
            }
            return response;

        }

        /// <summary>
        /// Returns the deduction lines stored for one FD transaction number, mapped one-to-one into
        /// business FDDeductionDetails objects.
        /// </summary>
        public ResponseResult<List<FDDeductionDetails>> FDDeductionDetails(string Transactionno)
        {
            ResponseResult<List<FDDeductionDetails>> response = new ResponseResult<List<FDDeductionDetails>>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                // The method name is reused as the element type name; the generic arguments here
                // refer to the FDDeductionDetails types, not to this method.
                List<FDDeductionDetails> Securedata = AutoMapper.Mapper.Map<List<DataLayer.Data_Entities.FDDeductionDetails>, List<FDDeductionDetails>>(accountsDbContext.FDDeductionDetails(Transactionno));
                response.Data = Securedata;
            }

            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "FDDeductionDetails");
                throw;
            }
            return response;

        }

        /// <summary>
        /// Loads one FD record for partial verification by transaction number through
        /// accountsDbContext.GetPartialFDbyTransno.
        /// </summary>
        public ResponseResult<FDPayments> GetPartialFDbyTransno(string Transactionno)
        {
            ResponseResult<FDPayments> response = new ResponseResult<FDPayments>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                FDPayments Securedata = AutoMapper.Mapper.Map<DataLayer.Data_Entities.FDPayments, FDPayments>(accountsDbContext.GetPartialFDbyTransno(Transactionno));
                response.Data = Securedata;
            }

            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetPartialFDbyTransno");
                throw;
            }
            return response;

        }

        /// <summary>
        /// Loads one FD record for close verification by transaction number through
        /// accountsDbContext.GetCloseFDbyTransno.
        /// </summary>
        public ResponseResult<FDPayments> GetCloseFDbyTransno(string Transactionno)
        {
            ResponseResult<FDPayments> response = new ResponseResult<FDPayments>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                FDPayments Securedata = AutoMapper.Mapper.Map<DataLayer.Data_Entities.FDPayments, FDPayments>(accountsDbContext.GetCloseFDbyTransno(Transactionno));
                response.Data = Securedata;
            }

            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetCloseFDbyTransno");
                throw;
            }
            return response;

        }

        /// <summary>
        /// Approves a partial FD entry through accountsDbContext.ApprovePartialFD, with success
        /// meaning a non-null returned string.
        /// </summary>
        public ResponseResult<string> ApprovePartialFD(FDPayments apprPfd)
        {
            ResponseResult<string> response = new ResponseResult<string>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            string result = null;

            try
            {
                DataLayer.Data_Entities.FDPayments approvePfd = AutoMapper.Mapper.Map<FDPayments, DataLayer.Data_Entities.FDPayments>(apprPfd);
                result = accountsDbContext.ApprovePartialFD(approvePfd);
                response.Data = result;
                if (result != null)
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
        /// Updates a partial FD entry through accountsDbContext.UpdateParitalFD; the method keeps
        /// that spelling, so callers and the data layer must use it exactly.
        /// </summary>
        public ResponseResult<string> UpdateParitalFD(FDPayments fdPay)
        {
            ResponseResult<string> response = new ResponseResult<string>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            string result = null;

            try
            {
                // The local fdpay differs from the parameter fdPay only in case; it holds the
                // mapped data entity, not the business object.
                DataLayer.Data_Entities.FDPayments fdpay = AutoMapper.Mapper.Map<FDPayments, DataLayer.Data_Entities.FDPayments>(fdPay);
                result = accountsDbContext.UpdateParitalFD(fdpay);
                response.Data = result;
                if (result != null)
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
        /// Lists FD records awaiting close verification for a role, with only Data set on success.
        /// </summary>
        public ResponseResult<List<FDPayments>> GetVerificationCloseFD(string Roleid)
        {
            ResponseResult<List<FDPayments>> response = new ResponseResult<List<FDPayments>>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                List<FDPayments> Securedata = AutoMapper.Mapper.Map<List<DataLayer.Data_Entities.FDPayments>, List<FDPayments>>(accountsDbContext.GetVerificationCloseFD(Roleid));
                response.Data = Securedata;
            }

            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVerificationCloseFD");
                throw;
            }
            return response;

        }

        /// <summary>
        /// Lists FD interest entries awaiting verification for a role, mapped from data entities
        /// into FDPayments.
        /// </summary>
        public ResponseResult<List<FDPayments>> GetVerificationFDInterest(string Roleid)
        {
            ResponseResult<List<FDPayments>> response = new ResponseResult<List<FDPayments>>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                List<FDPayments> Securedata = AutoMapper.Mapper.Map<List<DataLayer.Data_Entities.FDPayments>, List<FDPayments>>(accountsDbContext.GetVerificationFDInterest(Roleid));
                response.Data = Securedata;
            }

            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVerificationFDInterest");
                throw;
            }
            return response;

        }

        /// <summary>
        /// Loads one FD interest entry by transaction number and maps it into a business FDPayments
        /// object.
        /// </summary>
        public ResponseResult<FDPayments> GetFDInterestbyTransno(string Transactionno)
        {
            ResponseResult<FDPayments> response = new ResponseResult<FDPayments>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                FDPayments Securedata = AutoMapper.Mapper.Map<DataLayer.Data_Entities.FDPayments, FDPayments>(accountsDbContext.GetFDInterestbyTransno(Transactionno));
                response.Data = Securedata;
            }

            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetFDInterestbyTransno");
                throw;
            }
            return response;

        }

        /// <summary>
        /// Approves an FD interest entry through accountsDbContext.ApproveFDInterest; a non-null
        /// returned string sets IsSuccessful true.
        /// </summary>
        public ResponseResult<string> ApproveFDInterest(FDPayments apprfdInt)
        {
            ResponseResult<string> response = new ResponseResult<string>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            string result = null;

            try
            {
                DataLayer.Data_Entities.FDPayments approfdInt = AutoMapper.Mapper.Map<FDPayments, DataLayer.Data_Entities.FDPayments>(apprfdInt);
                result = accountsDbContext.ApproveFDInterest(approfdInt);
                response.Data = result;
                if (result != null)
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
        /// Updates an FD interest entry through accountsDbContext.UpdateFDInterest, with the same
        /// mapping and non-null success rule.
        /// </summary>
        public ResponseResult<string> UpdateFDInterest(FDPayments fdPay)
        {
            ResponseResult<string> response = new ResponseResult<string>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            string result = null;

            try
            {
                DataLayer.Data_Entities.FDPayments fdPM = AutoMapper.Mapper.Map<FDPayments, DataLayer.Data_Entities.FDPayments>(fdPay);
                result = accountsDbContext.UpdateFDInterest(fdPM);
                response.Data = result;
                if (result != null)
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
        /// Updates a client invoice record. Unlike the other write methods, the data layer returns
        /// a bool, which becomes both Data and IsSuccessful.
        /// </summary>
        public ResponseResult<bool> UpdateClientInvoiceCreation(ClientInvoiceCreation clinetInv)
        {
            // Data starts as false rather than null because the payload is a bool, so a response
            // built here never carries a null Data.
            ResponseResult<bool> response = new ResponseResult<bool>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = false };
            bool result = false;

            try
            {
                DataLayer.Data_Entities.ClientInvoiceCreation clInv = AutoMapper.Mapper.Map<ClientInvoiceCreation, DataLayer.Data_Entities.ClientInvoiceCreation>(clinetInv);
                result = accountsDbContext.UpdateClientInvoiceCreation(clInv);
                response.Data = result;
                // A true result sets IsSuccessful true; false leaves both Data and IsSuccessful
                // false, so the two fields always agree on this path.
                if (result)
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


        #region Phase -III

        /// <summary>
        /// Lists bank withdrawal details awaiting verification for a role, mapped into business
        /// BankWithDrawnDetails objects.
        /// </summary>
        public ResponseResult<List<BankWithDrawnDetails>> GetVerificationWithdrawnDetails(string RoleId)
        {
            ResponseResult<List<BankWithDrawnDetails>> response = new ResponseResult<List<BankWithDrawnDetails>>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                List<BankWithDrawnDetails> Securedata = AutoMapper.Mapper.Map<List<DataLayer.Data_Entities.BankWithDrawnDetails>, List<BankWithDrawnDetails>>(accountsDbContext.GetVerificationWithdrawnDetails(RoleId));
                response.Data = Securedata;
            }

            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVerificationWithdrawnDetails");
                throw;
            }
            return response;
        }

        /// <summary>
        /// Looks up withdrawal details by a numeric bank transaction id but returns a list, so one
        /// id may yield several rows or none.
        /// </summary>
        public ResponseResult<List<BankWithDrawnDetails>> GetVerificationwithdrawnbyId(int BankTranId)
        {
            ResponseResult<List<BankWithDrawnDetails>> response = new ResponseResult<List<BankWithDrawnDetails>>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                List<BankWithDrawnDetails> Securedata = AutoMapper.Mapper.Map<List<DataLayer.Data_Entities.BankWithDrawnDetails>, List<BankWithDrawnDetails>>(accountsDbContext.GetVerificationwithdrawnbyId(BankTranId));
                response.Data = Securedata;
            }

            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVerificationwithdrawnbyId");
                throw;
            }
            return response;
        }

        /// <summary>
        /// Loads one withdrawal by bank transaction id into a single Withdrawal object, where
        /// GetVerificationwithdrawnbyId returns a list of details for the same kind of id.
        /// </summary>
        public ResponseResult<Withdrawal> GetReturnwithdrawbyId(int BankTranId)
        {
            ResponseResult<Withdrawal> response = new ResponseResult<Withdrawal>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                // The data entity is mapped into the business Withdrawal type before it is
                // returned; nothing here checks whether the id matched a record.
                Withdrawal Securedata = AutoMapper.Mapper.Map<DataLayer.Data_Entities.Withdrawal, Withdrawal>(accountsDbContext.GetReturnwithdrawbyId(BankTranId));
                response.Data = Securedata;
            }

            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetReturnwithdrawbyId");
                throw;
            }
            return response;
        }
        #endregion

    }
}
