/*
 * Moves verification, return and update requests for withdrawals, deposits, bank-to-bank
 * transfers, miscellaneous entries, general payables by cash and CC cash transfers between callers
 * and the accountsDbContext data layer. Each public method makes exactly one accountsDbContext
 * call and wraps its outcome in a ResponseResult. Read methods map DataLayer.Data_Entities objects
 * or lists into the matching DomainEntities types with the static AutoMapper Mapper. Write methods
 * map the other way and return the data layer's string result. The methods share only the class's
 * accountsDbContext, _logHelper and _businessLayer fields, and no method depends on another having
 * been called first.
 */
namespace EltaLin.BusinessLayer
{
    #region Namespace



    using TalvaroTestApplication.Utilities;
    using EltaLin.BusinessLayer.DomainEntities;
    using EltaLin.BusinessLayer.Interfaces;
    using EltaLin.DataLayer;
    using System;
    using System.Collections.Generic;
    using AutoMapper;


    #endregion
    /// <summary>business and data intercation layer for
    /// Getting details of Voucher.
    /// </summary>
    public partial class AccountsBusiness : IAccountBusinessInterface
    {
        #region Withdrawal



        /// <summary>
        /// Updates the withdraw.
        /// </summary>
        /// <param name="withdraw">The withdraw.</param>
        /// <returns></returns>
        public ResponseResult<string> UpdateWithdraw(Withdrawal withdraw)
        {
            // Every method starts from this same default: failure, no message, no data and
            // ResponseCode 200. ResponseCode is never changed afterwards, so it stays 200 even
            // when IsSuccessful remains false.
            var response = new ResponseResult<string>()
            { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            // Declared outside the try block, although it is only read inside it.
            string result = null;
            try
            {
                // The static Mapper needs a Withdrawal-to-Data_Entities.Withdrawal map configured
                // before this call, or Map throws. That exception is then rethrown by the catch
                // below.
                var visitorr = Mapper.Map<Withdrawal, DataLayer.Data_Entities.Withdrawal>(withdraw);



                // WithdrawReturn's string is passed back to the caller unchanged in Data, whatever
                // its content.
                result = accountsDbContext.WithdrawReturn(visitorr);
                response.Data = result;
                // Success depends only on the string being non-null, not on its value. For
                // example, "" gives IsSuccessful true with Data "", while null gives IsSuccessful
                // false with Data null.
                if (result != null)
                {

                    response.IsSuccessful = true;




                }


            }
            catch (Exception)
            {
                // The exception is rethrown without logging, unlike the read methods, and the
                // stack trace is kept. The caller gets the exception and never receives a
                // ResponseResult for this call.
                throw;
            }

            return response;
        }



        /// <summary>
        /// Verifies the withdrawn.
        /// </summary>
        /// <param name="withdraw">The withdraw.</param>
        /// <returns></returns>
        public ResponseResult<string> VerifyWithdrawn(BankWithDrawnDetails withdraw)
        {
            var response = new ResponseResult<string>()
            { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            string result = null;
            try
            {
                // Maps the withdrawal-details domain object to its data-layer type before saving
                // it. Editwithdrawn works on this details type, while UpdateWithdraw above sends
                // the Withdrawal type to WithdrawReturn.
                var visitorr = Mapper.Map<BankWithDrawnDetails, DataLayer.Data_Entities.BankWithDrawnDetails>(withdraw);



                result = accountsDbContext.Editwithdrawn(visitorr);
                response.Data = result;
                // The same null test as UpdateWithdraw: any non-null string from Editwithdrawn,
                // including an empty one, counts as success.
                if (result != null)
                {

                    response.IsSuccessful = true;




                }


            }
            catch (Exception)
            {
                // Bare rethrow: nothing is logged here and no response is returned.
                throw;
            }

            return response;
        }



        /// <summary>
        /// Gets the verification deposit details.
        /// </summary>
        /// <param name="RoleId">The role identifier.</param>
        /// <returns></returns>

        public ResponseResult<List<DepositDetails>> GetVerificationDepositDetails(string RoleId)
        {
            // Read methods never set IsSuccessful to true, so a completed call still reports
            // false. Callers of these methods can only tell success from the absence of an
            // exception and from the contents of Data.
            var response = new ResponseResult<List<DepositDetails>>()
            { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };

            try
            {
                
                // RoleId is passed through unchanged and unchecked, so a null or empty value
                // reaches the data layer as is. The returned list is mapped element by element
                // into domain DepositDetails.
                var deposits = Mapper.Map<List<DataLayer.Data_Entities.DepositDetails>, List<DomainEntities.DepositDetails>>(accountsDbContext.GetVerificationDepositDetails(RoleId));
                response.Data = deposits;
            }
            catch (Exception ex)
            {

                // Records the exception under the _businessLayer prefix plus this method's name,
                // passing "" and "0" as fixed arguments. It then rethrows, so the caller still
                // sees the failure after the log entry is written.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVerificationDepositDetails");
                throw;
            }

            return response;
        }



        /// <summary>
        /// Gets the verification deposit by identifier.
        /// </summary>
        /// <param name="BankTranId">The bank tran identifier.</param>
        /// <returns></returns>
        public ResponseResult<List<DepositDetails>> GetVerificationdepositbyId(int BankTranId)
        {
            var response = new ResponseResult<List<DepositDetails>>()
            { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };

            try
            {
               
                // Deposit lookups take an integer BankTranId, while the transfer and misc lookups
                // below take string reference numbers. The result is still a list, so one id can
                // return several detail rows.
                var specificdeposit = Mapper.Map<List<DataLayer.Data_Entities.DepositDetails>, List<DomainEntities.DepositDetails>>(accountsDbContext.GetVerificationdepositbyId(BankTranId));
                response.Data = specificdeposit;
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVerificationdepositbyId");
                throw;
            }

            return response;
        }



        /// <summary>
        /// Gets the return deposit by identifier.
        /// </summary>
        /// <param name="BankTranId">The bank tran identifier.</param>
        /// <returns></returns>
        public ResponseResult<Deposit> GetReturndepositbyId(int BankTranId)
        {
            var response = new ResponseResult<Deposit>()
            { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };

            try
            {

               
                // Maps a single Deposit rather than a list. This is the record that UpdateDeposit
                // later sends back through Updatedeposit.
                var specificdeposit = Mapper.Map<DataLayer.Data_Entities.Deposit, Deposit>(accountsDbContext.GetReturndepositbyId(BankTranId));
                response.Data = specificdeposit;
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetReturndepositbyId");
                throw;
            }

            return response;
        }



        /// <summary>
        /// Verifies the deposit.
        /// </summary>
        /// <param name="deposit">The deposit.</param>
        /// <returns></returns>
        public ResponseResult<string> VerifyDeposit(DepositDetails deposit)
        {
            var response = new ResponseResult<string>()
            { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            string result = null;
            try
            {
                // VerifyDeposit works on the DepositDetails type and saves it through Editdeposit,
                // while UpdateDeposit below uses the Deposit type.
                var visitorr = Mapper.Map<DepositDetails, DataLayer.Data_Entities.DepositDetails>(deposit);



                result = accountsDbContext.Editdeposit(visitorr);
                response.Data = result;
                // Any non-null return from Editdeposit, including an empty string, marks the
                // response successful.
                if (result != null)
                {

                    response.IsSuccessful = true;




                }


            }
            catch (Exception)
            {
                // Rethrows without logging, like the other write methods in this file.
                throw;
            }

            return response;
        }



        /// <summary>
        /// Updates the deposit.
        /// </summary>
        /// <param name="deposit">The deposit.</param>
        /// <returns></returns>
        public ResponseResult<string> UpdateDeposit(Deposit deposit)
        {
            var response = new ResponseResult<string>()
            { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            string result = null;
            try
            {
                // The Deposit type here matches the type returned by GetReturndepositbyId, so a
                // record read there can be mapped straight back for Updatedeposit.
                var visitorr = Mapper.Map<Deposit, DataLayer.Data_Entities.Deposit>(deposit);



                result = accountsDbContext.Updatedeposit(visitorr);
                response.Data = result;
                // IsSuccessful reflects only whether Updatedeposit returned a non-null string.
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



        #endregion



        #region BankToBankTransfer



        /// <summary>
        /// Gets the verification bank to bank deposit details.
        /// </summary>
        /// <param name="RoleId">The role identifier.</param>
        /// <returns></returns>
        public ResponseResult<List<BankTransferDetails>> GetVerificationbanktobankDepositDetails(string RoleId)
        {
            var response = new ResponseResult<List<BankTransferDetails>>()
            { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };

            try
            {
               
                // Note the name difference: this method calls
                // GetVerificationbanktobanktransferDetails on the data layer. RoleId is forwarded
                // unchanged, and the list is mapped into domain BankTransferDetails.
                var bankTransfer = Mapper.Map<List<DataLayer.Data_Entities.BankTransferDetails>, List<DomainEntities.BankTransferDetails>>(accountsDbContext.GetVerificationbanktobanktransferDetails(RoleId));
                response.Data = bankTransfer;
            }
            catch (Exception ex)
            {

                // The log entry uses this method's own name, not the name of the data-layer method
                // it called.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVerificationbanktobankDepositDetails");
                throw;
            }

            return response;
        }



        /// <summary>
        /// Gets the bank verification deposit by identifier.
        /// </summary>
        /// <param name="RefNo">The reference no.</param>
        /// <returns></returns>
        public ResponseResult<List<BankTransferDetails>> GetBankVerificationdepositbyId(string RefNo)
        {
            var response = new ResponseResult<List<BankTransferDetails>>()
            { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };

            try
            {
               
                // RefNo is a string key and is passed to GetVerificationbanktobanktransferbyid as
                // is. The result is a list of transfer detail rows.
                var specificdeposit = Mapper.Map<List<DataLayer.Data_Entities.BankTransferDetails>, List<DomainEntities.BankTransferDetails>>(accountsDbContext.GetVerificationbanktobanktransferbyid(RefNo));
                response.Data = specificdeposit;
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetBankVerificationdepositbyId");
                throw;
            }

            return response;
        }



        /// <summary>
        /// Gets the returnbanktransfer by identifier.
        /// </summary>
        /// <param name="BankTranrefno">The bank transfer reference no.</param>
        /// <returns></returns>
        public ResponseResult<BankTransfer> GetReturnbanktransferbyId(string BankTranrefno)
        {
            var response = new ResponseResult<BankTransfer>()
            { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };

            try
            {

                
                // Returns one BankTransfer keyed by BankTranrefno. UpdateTransfer takes the same
                // BankTransfer type for BankTransferReturn.
                var specificdeposit = Mapper.Map<DataLayer.Data_Entities.BankTransfer, BankTransfer>(accountsDbContext.GetReturnbanktransferbyId(BankTranrefno));
                response.Data = specificdeposit;
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetReturnbanktransferbyId");
                throw;
            }

            return response;
        }



        /// <summary>
        /// Verifies the bank deposit.
        /// </summary>
        /// <param name="Transfer">The transfer.</param>
        /// <returns></returns>
        public ResponseResult<string> VerifyBankDeposit(BankTransferDetails Transfer)
        {
            var response = new ResponseResult<string>()
            { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            string result = null;
            try
            {
                // The transfer details are mapped to their data-layer type and saved through
                // Editbanktobanktransfer.
                var visitorr = Mapper.Map<BankTransferDetails, DataLayer.Data_Entities.BankTransferDetails>(Transfer);



                result = accountsDbContext.Editbanktobanktransfer(visitorr);
                response.Data = result;
                // The null check alone decides success: for example, an empty string from
                // Editbanktobanktransfer still yields IsSuccessful true.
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
        /// Updates the transfer.
        /// </summary>
        /// <param name="transfer">The transfer.</param>
        /// <returns></returns>
        public ResponseResult<string> UpdateTransfer(BankTransfer transfer)
        {
            var response = new ResponseResult<string>()
            { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            string result = null;
            try
            {
                // Maps the domain BankTransfer back to its data-layer type for BankTransferReturn.
                var visitorr = Mapper.Map<BankTransfer, DataLayer.Data_Entities.BankTransfer>(transfer);



                result = accountsDbContext.BankTransferReturn(visitorr);
                response.Data = result;
                // Success means only that BankTransferReturn returned a non-null string.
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


        #endregion

        #region Misc



        /// <summary>
        /// Gets the verification misc details.
        /// </summary>
        /// <param name="RoleId">The role identifier.</param>
        /// <returns></returns>
        public ResponseResult<List<MiscDetails>> GetVerificationMiscDetails(string RoleId)
        {
            var response = new ResponseResult<List<MiscDetails>>()
            { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };

            try
            {
                
                // Lists misc detail rows for the given RoleId, mapped from data-layer to domain
                // MiscDetails.
                var veriifymisc = Mapper.Map<List<DataLayer.Data_Entities.MiscDetails>, List<DomainEntities.MiscDetails>>(accountsDbContext.GetVerificationMiscDetails(RoleId));
                response.Data = veriifymisc;
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVerificationMiscDetails");
                throw;
            }

            return response;
        }



        /// <summary>
        /// Gets the misc by identifier.
        /// </summary>
        /// <param name="RefNo">The reference no.</param>
        /// <returns></returns>
        public ResponseResult<List<MiscDetails>> GetMiscbyId(string RefNo)
        {
            var response = new ResponseResult<List<MiscDetails>>()
            { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };

            try
            {
                
                // Here the method name and the data-layer name differ: GetMiscbyId calls
                // GetVerificationmiscbyid with the string RefNo unchanged.
                var specificmisc = Mapper.Map<List<DataLayer.Data_Entities.MiscDetails>, List<DomainEntities.MiscDetails>>(accountsDbContext.GetVerificationmiscbyid(RefNo));
                response.Data = specificmisc;
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetMiscbyId");
                throw;
            }

            return response;
        }



        /// <summary>
        /// Gets the returnmisc by identifier.
        /// </summary>
        /// <param name="BankRefno">The bank reference no.</param>
        /// <returns></returns>
        public ResponseResult<Miscellaneous> GetReturnmiscbyId(string BankRefno)
        {
            var response = new ResponseResult<Miscellaneous>()
            { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };

            try
            {

                
                // Returns a single Miscellaneous record for BankRefno, the type that UpdMisc later
                // sends to MiscReturn.
                var specificmisc = Mapper.Map<DataLayer.Data_Entities.Miscellaneous, Miscellaneous>(accountsDbContext.GetReturnmiscbyId(BankRefno));
                response.Data = specificmisc;
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetReturnmiscbyId");
                throw;
            }

            return response;
        }



        /// <summary>
        /// Verifies the misc.
        /// </summary>
        /// <param name="Misc">The misc.</param>
        /// <returns></returns>
        public ResponseResult<string> Verifymisc(MiscDetails Misc)
        {
            var response = new ResponseResult<string>()
            { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            string result = null;
            try
            {
                // Verifymisc saves the MiscDetails type through EditMisc, while UpdMisc below uses
                // the Miscellaneous type.
                var visitorr = Mapper.Map<MiscDetails, DataLayer.Data_Entities.MiscDetails>(Misc);



                result = accountsDbContext.EditMisc(visitorr);
                response.Data = result;
                // A non-null string from EditMisc, empty or not, sets IsSuccessful to true.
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
        /// Upds the misc.
        /// </summary>
        /// <param name="updatemis">The updatemis.</param>
        /// <returns></returns>
        public ResponseResult<string> UpdMisc(Miscellaneous updatemis)
        {
            var response = new ResponseResult<string>()
            { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            string result = null;
            try
            {
                // Maps the Miscellaneous record back to its data-layer type for MiscReturn.
                var visitorr = Mapper.Map<Miscellaneous, DataLayer.Data_Entities.Miscellaneous>(updatemis);



                result = accountsDbContext.MiscReturn(visitorr);
                response.Data = result;
                // Success depends only on MiscReturn returning a non-null string.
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
        #endregion



        #region GeneralPayableByCash



        /// <summary>
        /// This is the only lookup with several filters. Roleid, cc, dca, month and year are all
        /// strings and are passed to the data layer in this same order, unvalidated, so the order
        /// must stay in step with the data-layer method's parameters.
        /// </summary>
        public ResponseResult<List<GeneralPayablebyCashDetails>> GetVerificationgeneralpayablebycashDetails(string Roleid, string cc, string dca, string month, string year)
        {
            var response = new ResponseResult<List<GeneralPayablebyCashDetails>>()
            { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };

            try
            {
                // The filtered list of payable-by-cash detail rows is mapped into the domain type.
                var mappingObj = Mapper.Map<List<DataLayer.Data_Entities.GeneralPayablebyCashDetails>, List<DomainEntities.GeneralPayablebyCashDetails>>(accountsDbContext.GetVerificationgeneralpayablebycashDetails(Roleid, cc, dca, month, year));
                response.Data = mappingObj;
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVerificationgeneralpayablebycashDetails");
                throw;
            }

            return response;
        }



        /// <summary>
        /// Gets the transaction by identifier.
        /// </summary>
        /// <param name="Tranno">The tranno.</param>
        /// <returns></returns>
        public ResponseResult<List<GeneralPayablebyCashDetails>> GetgeneralpayablebycashbyId(string Tranno)
        {
            var response = new ResponseResult<List<GeneralPayablebyCashDetails>>()
            { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };

            try
            {

                // Tranno is a string and goes to GetVerificationgeneralpayablebycashbyid
                // unchanged. The result is a list of detail rows.
                var mappingObj = Mapper.Map<List<DataLayer.Data_Entities.GeneralPayablebyCashDetails>, List<DomainEntities.GeneralPayablebyCashDetails>>(accountsDbContext.GetVerificationgeneralpayablebycashbyid(Tranno));
                response.Data = mappingObj;
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetgeneralpayablebycashbyId");
                throw;
            }

            return response;
        }



        /// <summary>
        /// Gets the updation by identifier.
        /// </summary>
        /// <param name="Voucherno">The voucher no.</param>
        /// <returns></returns>
        public ResponseResult<GeneralPayablebyCash> GetgeneralpayablebycashupdateionbyId(string Voucherno)
        {
            var response = new ResponseResult<GeneralPayablebyCash>()
            { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };

            try
            {
                // Uses the fully qualified AutoMapper.Mapper, which is the same static Mapper used
                // elsewhere in this file. It maps one GeneralPayablebyCash record found by
                // Voucherno.
                var specificdetail = AutoMapper.Mapper.Map<DataLayer.Data_Entities.GeneralPayablebyCash, DomainEntities.GeneralPayablebyCash>(accountsDbContext.GetUpdationgeneralpayablebycashbyid(Voucherno));
                response.Data = specificdetail;
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetgeneralpayablebycashupdateionbyId");
                throw;
            }

            return response;
        }



        /// <summary>
        /// Verifies the general payment by cash.
        /// </summary>
        /// <param name="general">The general payable details.</param>
        /// <returns></returns>
        public ResponseResult<string> verifyGeneralpaymentcash(GeneralPayablebyCashDetails general)
        {
            var response = new ResponseResult<string>()
            { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            string result = null;
            try
            {
                // The domain details object is mapped to its data-layer type and saved through
                // Editgeneralpayablebycash.
                var mappingobj = Mapper.Map<GeneralPayablebyCashDetails, DataLayer.Data_Entities.GeneralPayablebyCashDetails>(general);



                result = accountsDbContext.Editgeneralpayablebycash(mappingobj);
                response.Data = result;
                // As with the other write methods, any non-null string result, including an empty
                // one, counts as success.
                if (result != null)
                {

                    response.IsSuccessful = true;




                }


            }
            catch (Exception)
            {
                // Rethrows without logging, so the exception reaches the caller with its stack
                // trace intact.
                throw;
            }

            return response;
        }

        #endregion



        #region  Cccashtransfer



        /// <summary>
        /// RoleId is the only filter here, unlike the five-filter general payable lookup above. The
        /// list is mapped into domain CCCashTransferDetails.
        /// </summary>
        public ResponseResult<List<CCCashTransferDetails>> GetVerificationcccashtransferDetails(string RoleId)
        {
            var response = new ResponseResult<List<CCCashTransferDetails>>()
            { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };

            try
            {
                var mappingObj = Mapper.Map<List<DataLayer.Data_Entities.CCCashTransferDetails>, List<DomainEntities.CCCashTransferDetails>>(accountsDbContext.GetVerificationcccashtransferDetails(RoleId));
                response.Data = mappingObj;
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVerificationcccashtransferDetails");
                throw;
            }

            return response;
        }



        /// <summary>
        /// Gets the updation by identifier.
        /// </summary>
        /// <param name="Voucherno">The voucher no.</param>
        /// <returns></returns>
        public ResponseResult<CCCashTransfer> GetccctransferupdateionbyId(string Voucherno)
        {
            var response = new ResponseResult<CCCashTransfer>()
            { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };

            try
            {
                // Returns a single CCCashTransfer keyed by the string Voucherno, through
                // GetUpdationcccashtransferbyid.
                var specificdetail = AutoMapper.Mapper.Map<DataLayer.Data_Entities.CCCashTransfer, DomainEntities.CCCashTransfer>(accountsDbContext.GetUpdationcccashtransferbyid(Voucherno));
                response.Data = specificdetail;
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetccctransferupdateionbyId");
                throw;
            }

            return response;
        }



        /// <summary>
        /// Gets the transaction by identifier.
        /// </summary>
        /// <param name="Tranno">The tranno.</param>
        /// <returns></returns>
        public ResponseResult<List<CCCashTransferDetails>> GetcccashtransferbyId(string Tranno)
        {
            var response = new ResponseResult<List<CCCashTransferDetails>>()
            { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };

            try
            {
                // Tranno is forwarded to GetVerificationcccashtransferbyid. This region has no
                // write method, so the results are only read.
                var specificdetail = AutoMapper.Mapper.Map<List<DataLayer.Data_Entities.CCCashTransferDetails>, List<DomainEntities.CCCashTransferDetails>>(accountsDbContext.GetVerificationcccashtransferbyid(Tranno));
                response.Data = specificdetail;
            }
            catch (Exception ex)
            {

                // Logs under this method's name with the _businessLayer prefix, then rethrows the
                // exception to the caller.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetcccashtransferbyId");
                throw;
            }

            return response;
        }

        #endregion
    }
}
