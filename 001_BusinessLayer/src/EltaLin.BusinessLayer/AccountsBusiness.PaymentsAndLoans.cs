/*
 * Business-layer operations for hold, advance and general payments, unsecured loans, cash
 * payments, cost-centre cash transfers and bank withdrawals, which all follow one shape: build a
 * ResponseResult that starts with IsSuccessful false, ResponseCode 200 and null Data, map the
 * domain object to its data entity with the static AutoMapper Mapper, call the matching
 * accountsDbContext method, then map any result back and place it in Data. Lookup methods never
 * set IsSuccessful, so callers must judge them by Data alone. Save methods set IsSuccessful from
 * the string the data layer returns, either by a null check or by comparing status texts. Lookups
 * log failures through _logHelper, tagged with _businessLayer plus the method name, before
 * rethrowing, while saves rethrow without logging. Every Mapper call needs a configured map for
 * its type pair.
 */
using System;
using System.Collections.Generic;
using AutoMapper;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.DataLayer;
using dataEntity = EltaLin.DataLayer.Data_Entities;
using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer.Interfaces;

namespace EltaLin.BusinessLayer
{
   public partial class AccountsBusiness: IAccountBusinessInterface
    {
        #region Save Advance Payment for Client
        /// <summary>
        /// Saves a hold payment and reports success whenever the data layer hands back any non-null
        /// string.
        /// </summary>
        public ResponseResult<string> SaveClientHoldPayment(HoldPayment holdPay)
        {
            // ResponseCode stays 200 on every path; failure shows only through IsSuccessful and
            // Data.
            ResponseResult<string> response = new ResponseResult<string> { IsSuccessful = false, Message=null, ResponseCode=200, Data=null };
            string holdPayment = null;
            try
            {
                // The caller's object is turned into the data-layer entity here, so fields missing
                // from the AutoMapper profile never reach storage.
                dataEntity.HoldPayment holdPayEntity = Mapper.Map<HoldPayment, dataEntity.HoldPayment>(holdPay);

                // The returned string is the data layer's result for the saved record; null is the
                // only value treated as failure.
                holdPayment = accountsDbContext.SaveClientHoldPayment(holdPayEntity);

                response.Data = holdPayment;
                // An empty string still counts as success, because only null is checked.
                if (holdPayment != null)
                {
                    response.IsSuccessful = true;
                }
            }
            catch (Exception)
            {

                // A bare throw keeps the original stack trace, but nothing is logged, unlike the
                // lookup methods below.
                throw;
            }
            return response;
        }
        #endregion

        //FOR AdvancePaybmentPO
        #region  AdvancePaybmentPO
        public ResponseResult<List<Client>> GetAdvPayPOClients()
        {
            // Lookups in this region leave IsSuccessful false even when data comes back, so
            // callers must test Data instead.
            ResponseResult<List<Client>> response = new ResponseResult<List<Client>> { IsSuccessful = false, Message=null, ResponseCode=200, Data=null };
            try
            {
                // The data layer returns the clients for the advance-payment purchase-order
                // screens; this method adds nothing beyond mapping.
                List<dataEntity.Client> Advpaydata = accountsDbContext.GetAdvPayPOClients();
                // Mapping the list maps each element with the entity-to-domain Client map.
                List<Client> APPOClients = Mapper.Map<List<dataEntity.Client>, List<Client>>(Advpaydata);

                response.Data = APPOClients;
            }
            catch (Exception exp)
            {
                // The last argument names the failing method by joining the _businessLayer prefix
                // with a literal, so the literal must be edited if the method is renamed.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exp, "0", _businessLayer + "GetAdvPayPOClients");
                throw;
            }
            return response;
        }

        /// <summary>
        /// Narrows the lookup to one client: ClientCode is passed to the data layer unchanged, with
        /// no null or empty check here.
        /// </summary>
        public ResponseResult<List<SubClient>> GetAdvPayPOSubClients(string ClientCode)
        {
            ResponseResult<List<SubClient>> response = new ResponseResult<List<SubClient>> { IsSuccessful = false, Message=null, ResponseCode=200, Data=null };
            try
            {
                // Any filtering by ClientCode happens in the data layer, not in this method.
                List<dataEntity.SubClient> Advpaydata = accountsDbContext.GetAdvPayPOSubClients(ClientCode);
                List<SubClient> APPOSubClients = Mapper.Map<List<dataEntity.SubClient>, List<SubClient>>(Advpaydata);

                response.Data = APPOSubClients;
            }
            catch (Exception exp)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exp, "0", _businessLayer + "GetAdvPayPOSubClients");
                throw;
            }
            return response;
        }

        /// <summary>
        /// Like the sub-client lookup, but filtered by a sub-client code and returning cost
        /// centres.
        /// </summary>
        public ResponseResult<List<CostCenter>> GetAdvPayPOCC(string SubClientCode)
        {
            ResponseResult<List<CostCenter>> response = new ResponseResult<List<CostCenter>> { IsSuccessful = false, Message=null, ResponseCode=200, Data=null };
            try
            {
                // SubClientCode is forwarded as given, so a null or empty code is left for the
                // data layer to handle.
                List<dataEntity.CostCenter> Advpaydata = accountsDbContext.GetAdvPayPOCC(SubClientCode);
                List<CostCenter> APPOCC = Mapper.Map<List<dataEntity.CostCenter>, List<CostCenter>>(Advpaydata);

                response.Data = APPOCC;
            }
            catch (Exception exp)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exp, "0", _businessLayer + "GetAdvPayPOCC");
                throw;
            }
            return response;
        }

        /// <summary>
        /// Takes all three codes together, so the result can depend on the client, sub-client and
        /// cost-centre choices at once.
        /// </summary>
        public ResponseResult<List<ClientPO>> GetAdvPayPO(string ClientCode, string SubClientCode, string CCcode)
        {
            ResponseResult<List<ClientPO>> response = new ResponseResult<List<ClientPO>> { IsSuccessful = false, Message=null, ResponseCode=200, Data=null };
            try
            {
                // The three codes are passed in the same order the data-layer method declares
                // them; swapping them would still compile because all are strings.
                List<dataEntity.ClientPO> Advpaydata = accountsDbContext.GetAdvPayPO(ClientCode, SubClientCode, CCcode);
                List<ClientPO> APPOPO = Mapper.Map<List<dataEntity.ClientPO>, List<ClientPO>>(Advpaydata);

                response.Data = APPOPO;
            }
            catch (Exception exp)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exp, "0", _businessLayer + "GetAdvPayPO");
                throw;
            }
            return response;
        }
        #endregion
        //END AdvancePaybmentPO

        #region  AdvancePaybmentPO
        public ResponseResult<string> SaveClientAdvancePayment(AdvancePayment advPay)
        {
            // Same save pattern as SaveClientHoldPayment, using the advance-payment entity and
            // data-layer call.
            ResponseResult<string> response = new ResponseResult<string> { IsSuccessful = false, Message=null, ResponseCode=200, Data=null };
            string advPayment = null;
            try
            {
                // The AdvancePayment map must exist in the mapper configuration, or this call
                // throws and the exception is rethrown below.
                dataEntity.AdvancePayment advPayEntity = Mapper.Map<AdvancePayment, dataEntity.AdvancePayment>(advPay);

                // The returned string is both the response data and the success signal.
                advPayment = accountsDbContext.SaveClientAdvancePayment(advPayEntity);

                response.Data = advPayment;
                // Only null means failure; any other string, empty included, marks the save as
                // successful.
                if (advPayment != null)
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
        //DCA
        #region for DCA
        public ResponseResult<List<DCA>> GetDCAByCC(string CCCode)
        {
            // Returns the DCA entries for one cost-centre code, mapped to domain DCA objects.
            ResponseResult<List<DCA>> response = new ResponseResult<List<DCA>> { IsSuccessful = false, Message=null, ResponseCode=200, Data=null  };
            try
            {
                // CCCode is passed through as given; any lookup by code happens in the data layer.
                List<dataEntity.DCA> DCAdata = accountsDbContext.GetDCAByCC(CCCode);
                List<DCA> ReponseDCA = Mapper.Map<List<dataEntity.DCA>, List<DCA>>(DCAdata);

                response.Data = ReponseDCA;
            }
            catch (Exception exp)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exp, "0", _businessLayer + "GetDCAByCC");
                throw;
            }
            return response;
        }
        #endregion
        //GeneralPay payment
        #region for GeneraPay
        public ResponseResult<string> SaveGeneralPayment(GeneralPayment generalPay)
        {
            // Saves a general payment, with success decided by a null check on the returned
            // string, as in the other payment saves.
            ResponseResult<string> response = new ResponseResult<string> { IsSuccessful = false, Message=null, ResponseCode=200, Data=null };

            string generalPayment = null;
            try
            {
                // The domain GeneralPayment is mapped to the data entity before anything is
                // written, so a mapping failure means no save is attempted.
                dataEntity.GeneralPayment generalPayEntity = Mapper.Map<GeneralPayment, dataEntity.GeneralPayment>(generalPay);

                // Whatever string the data layer returns goes to the caller unchanged in Data.
                generalPayment = accountsDbContext.SaveGeneralPayment(generalPayEntity);

                response.Data = generalPayment;
                if (generalPayment != null)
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
        #region UnsecuredLoan for

        //SaveNew Unsecured Loan
        public ResponseResult<string> SaveNewUnsecuredLoan(UnSecuredLoan newUnsLoan)
        {
            // Saves a new unsecured loan; the string from the data layer is the loan number shown
            // to the caller.
            ResponseResult<string> response = new ResponseResult<string> { IsSuccessful = false, Message=null, ResponseCode=200, Data=null };
            
            string UnsecueredLoanNumber = null;
            try
            {
                dataEntity.UnSecuredLoan unsLoanEntity = Mapper.Map<UnSecuredLoan, dataEntity.UnSecuredLoan>(newUnsLoan);

                // A null loan number means the data layer created no loan, and IsSuccessful stays
                // false.
                UnsecueredLoanNumber = accountsDbContext.SaveNewUnsecuredLoan(unsLoanEntity);

                response.Data = UnsecueredLoanNumber;
                // Success rests only on the loan number being non-null; its format is not checked.
                if (UnsecueredLoanNumber != null)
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
        //For GetUnsecuredLoanNumbers
        public ResponseResult<List<UnsecuredLoanNumbers>> GetUnsecuredLoanNumbers()
        {
            // Returns the list of unsecured loan numbers with no filter argument.
            ResponseResult<List<UnsecuredLoanNumbers>> response = new ResponseResult<List<UnsecuredLoanNumbers>> { IsSuccessful = false, Message=null, ResponseCode=200, Data=null };
            try
            {
                // The local variable shares the method's name; it only holds the raw entity list
                // before mapping.
                List<dataEntity.UnsecuredLoanNumbers> GetUnsecuredLoanNumbers = accountsDbContext.GetUnsecuredLoanNumbers();
                List<UnsecuredLoanNumbers> ReponseGetUnsecuredLoanNumbers = Mapper.Map<List<dataEntity.UnsecuredLoanNumbers>, List<UnsecuredLoanNumbers>>
                    (GetUnsecuredLoanNumbers);

                response.Data = ReponseGetUnsecuredLoanNumbers;
            }
            catch (Exception exp)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exp, "0", _businessLayer + "GetUnsecuredLoanNumbers");
                throw;
            }
            return response;
        }

        //For Unsecured Loan Details
        public ResponseResult<List<UnSecuredLoan>> GetUnsecuredLoanDetails(int Loanid)
        {
            // Loanid is an int here, while the later loan lookups take the loan number as a
            // string.
            ResponseResult<List<UnSecuredLoan>> response = new ResponseResult<List<UnSecuredLoan>> { IsSuccessful = false, Message=null, ResponseCode=200, Data=null };
            try
            {
                // The details come back as a list even for a single id, so callers read its
                // elements instead of a single object.
                List<dataEntity.UnSecuredLoan> GetUnsecuredLoanDetails = accountsDbContext.GetUnsecuredLoanDetails(Loanid);
                List<UnSecuredLoan> ReponseGetUnsecuredLoanDetails = Mapper.Map<List<dataEntity.UnSecuredLoan>, List<UnSecuredLoan>>
                    (GetUnsecuredLoanDetails);

                response.Data = ReponseGetUnsecuredLoanDetails;
            }
            catch (Exception exp)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exp, "0", _businessLayer + "GetUnsecuredLoanDetails");
                throw;
            }
            return response;
        }

        //For Unsecured Loan LoanReturnDate

        public ResponseResult<List<UnSecuredLoan>> GetLoanReturnDate(string LoanNumber)
        {
            // Looks up return-date information by loan number string and returns full
            // UnSecuredLoan objects mapped from the data entities.
            ResponseResult<List<UnSecuredLoan>> response = new ResponseResult<List<UnSecuredLoan>> { IsSuccessful = false, Message=null, ResponseCode=200, Data=null };
            try
            {
                // The whole entity list is mapped, so every field the map covers reaches the
                // caller, not only the date.
                List<dataEntity.UnSecuredLoan> GetLoanReturnDate = accountsDbContext.GetLoanReturnDate(LoanNumber);
                List<UnSecuredLoan> ReponseGetLoanReturnDate = Mapper.Map<List<dataEntity.UnSecuredLoan>, List<UnSecuredLoan>>
                    (GetLoanReturnDate);

                response.Data = ReponseGetLoanReturnDate;
            }
            catch (Exception exp)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exp, "0", _businessLayer + "GetLoanReturnDate");
                throw;
            }
            return response;
        }

        //For Unsecured Loan LoanReturnAmount
        public ResponseResult<decimal> GetLoanReturnAmount(string loanno)
        {
            // Data starts at 0 because decimal cannot be null; on an exception nothing is
            // returned, so a 0 in a returned response comes from the data layer itself.
            ResponseResult<decimal> response = new ResponseResult<decimal> { IsSuccessful = false, Message=null, ResponseCode=200, Data=0  };
            try
            {
                // The amount is used as is, with no rounding or sign check in this layer.
                decimal GetLoanReturnAmount = accountsDbContext.GetLoanReturnAmount(loanno);

                response.Data = GetLoanReturnAmount;
            }
            catch (Exception exp)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exp, "0", _businessLayer + "GetLoanReturnAmount");
                throw;
            }
            return response;
        }

        /// <summary>
        /// Returns deduction DCA entries keyed by loandate, which stays a string and is never
        /// parsed or validated here.
        /// </summary>
        public ResponseResult<List<DCA>> GetUnsLoanDedDCA(string loandate)
        {
            ResponseResult<List<DCA>> response = new ResponseResult<List<DCA>> { IsSuccessful = false, Message=null, ResponseCode=200, Data=null  };
            try
            {
                // The date text goes straight to the data layer, so its format must match what
                // that method expects.
                List<dataEntity.DCA> GetUnsLoanDedDCA = accountsDbContext.GetUnsLoanDedDCA(loandate);
                List<DCA> ReponseGetUnsLoanDedDCA = Mapper.Map<List<dataEntity.DCA>, List<DCA>>
                    (GetUnsLoanDedDCA);

                response.Data = ReponseGetUnsLoanDedDCA;
            }
            catch (Exception exp)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exp, "0", _businessLayer + "GetUnsLoanDedDCA");
                throw;
            }
            return response;
        }

        #endregion
        #region Cashpayment
        /// <summary>
        /// Returns the cost centres for cash payment with no filter argument.
        /// </summary>
        public ResponseResult<List<CashpaymentCostCenter>> GetCashCostCenter()
        {
            ResponseResult<List<CashpaymentCostCenter>> response = new ResponseResult<List<CashpaymentCostCenter>> { IsSuccessful = false, Message=null, ResponseCode=200, Data=null };
            try
            {
                // The mapped list replaces Data as a whole; entity fields without a mapping are
                // dropped.
                List<dataEntity.CashpaymentCostCenter> Castdata = accountsDbContext.GetCashCostCenter();
                List<CashpaymentCostCenter> ReponseCashDCA = Mapper.Map<List<dataEntity.CashpaymentCostCenter>, List<CashpaymentCostCenter>>(Castdata);
                response.Data = ReponseCashDCA;
            }
            catch (Exception exp)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exp, "0", _businessLayer + "GetCashCostCenter");
                throw;
            }
            return response;
        }
        /// <summary>
        /// Filtered form of GetCashCostCenter: id and Type are forwarded unchanged and both are
        /// strings.
        /// </summary>
        public ResponseResult<List<CashpaymentCostCenter>> GetCashCostCenternew(string id, string Type)
        {
            ResponseResult<List<CashpaymentCostCenter>> response = new ResponseResult<List<CashpaymentCostCenter>> { IsSuccessful = false, Message=null, ResponseCode=200, Data=null };
            try
            {
                // Passing id and Type in the wrong order would compile, since both parameters are
                // strings.
                List<dataEntity.CashpaymentCostCenter> Castdata = accountsDbContext.GetCashCostCenternew(id, Type);
                List<CashpaymentCostCenter> ReponseCashDCA = Mapper.Map<List<dataEntity.CashpaymentCostCenter>, List<CashpaymentCostCenter>>(Castdata);
                response.Data = ReponseCashDCA;
            }
            catch (Exception exp)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exp, "0", _businessLayer + "GetCashCostCenternew");
                throw;
            }
            return response;
        }

        /// <summary>
        /// Returns the account heads for the given id as CashpaymentAccountHead objects.
        /// </summary>
        public ResponseResult<List<CashpaymentAccountHead>> GetCashDetailhead(string id)
        {
            ResponseResult<List<CashpaymentAccountHead>> response = new ResponseResult<List<CashpaymentAccountHead>> { IsSuccessful = false, Message=null, ResponseCode=200, Data=null };
            try
            {
                // The id is passed as a string without conversion, so any numeric meaning is left
                // to the data layer.
                List<dataEntity.CashpaymentAccountHead> Castdata = accountsDbContext.GetCashDetailhead(id);
                List<CashpaymentAccountHead> ReponseCashDetailhead = Mapper.Map<List<dataEntity.CashpaymentAccountHead>, List<CashpaymentAccountHead>>(Castdata);

                response.Data = ReponseCashDetailhead;
            }
            catch (Exception exp)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exp, "0", _businessLayer + "GetCashDetailhead");
                throw;
            }
            return response;
        }

        /// <summary>
        /// Returns cash details for one cost centre using the same GeneralPayablebyCash type that
        /// the cash-payment saves take as input.
        /// </summary>
        public ResponseResult<List<GeneralPayablebyCash>> GetCCCash(string id)
        {
            ResponseResult<List<GeneralPayablebyCash>> response = new ResponseResult<List<GeneralPayablebyCash>> { IsSuccessful = false, Message=null, ResponseCode=200, Data=null  };
            try
            {
                // Data-layer rows are mapped to domain objects with the same type pair used in
                // reverse by the saves below.
                List<dataEntity.GeneralPayablebyCash> Castdata = accountsDbContext.GetCCCash(id);
                List<GeneralPayablebyCash> ReponseCashccbalance = Mapper.Map<List<dataEntity.GeneralPayablebyCash>, List<GeneralPayablebyCash>>(Castdata);

                response.Data = ReponseCashccbalance;
            }
            catch (Exception exp)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exp, "0", _businessLayer + "GetCCCash");
                throw;
            }
            return response;
        }

        /// <summary>
        /// Sub-account-head counterpart of GetCashDetailhead, with the same id handling and mapping
        /// pattern.
        /// </summary>
        public ResponseResult<List<CashpaymentSubAccountHead>> GetCashSubDetailhead(string id)
        {
            ResponseResult<List<CashpaymentSubAccountHead>> response = new ResponseResult<List<CashpaymentSubAccountHead>> { IsSuccessful = false, Message=null, ResponseCode=200, Data=null };
            try
            {
                // The mapped list reuses the local name ReponseCashDetailhead from
                // GetCashDetailhead, but holds sub-account heads.
                List<dataEntity.CashpaymentSubAccountHead> Castdata = accountsDbContext.GetCashSubDetailhead(id);
                List<CashpaymentSubAccountHead> ReponseCashDetailhead = Mapper.Map<List<dataEntity.CashpaymentSubAccountHead>, List<CashpaymentSubAccountHead>>(Castdata);

                response.Data = ReponseCashDetailhead;
            }
            catch (Exception exp)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exp, "0", _businessLayer + "GetCashSubDetailhead");
                throw;
            }
            return response;
        }

        /// <summary>
        /// Saves a cash payment; success is decided from the first comma-separated part of the
        /// returned text.
        /// </summary>
        public ResponseResult<string> Savegeneralcashpayments(GeneralPayablebyCash newcashpaymentdetails)
        {
            ResponseResult<string> response = new ResponseResult<string> { IsSuccessful = false, Message=null, ResponseCode=200, Data=null };
            // Starts as an empty string rather than null, and is then replaced by the data layer's
            // reply.
            string result = "";
            try
            {
                // Maps in the domain-to-entity direction, so the GeneralPayablebyCash map must
                // exist both ways.
                dataEntity.GeneralPayablebyCash newcashpaymentdetailsEntity = Mapper.Map<GeneralPayablebyCash, dataEntity.GeneralPayablebyCash>(newcashpaymentdetails);

                result = accountsDbContext.Savegeneralpayablebycash(newcashpaymentdetailsEntity);

                response.Data = result;
                // Only the text before the first comma is compared, exactly and case-sensitively;
                // for example "Approved SuccessFully,123" splits to "Approved SuccessFully" and
                // succeeds, while the full string, suffix included, stays in Data.
                if (result.ToString().Split(',')[0] == "Approved SuccessFully")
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
        /// Update counterpart of Savegeneralcashpayments, but success needs the whole returned
        /// string to match, with no comma split.
        /// </summary>
        public ResponseResult<string> SaveUpdategeneralcashpayments(GeneralPayablebyCash newcashpaymentdetails)
        {
            ResponseResult<string> response = new ResponseResult<string> { IsSuccessful = false, Message=null, ResponseCode=200, Data=null };
            string result = "";
            try
            {
                dataEntity.GeneralPayablebyCash newcashpaymentdetailsEntity = Mapper.Map<GeneralPayablebyCash, dataEntity.GeneralPayablebyCash>(newcashpaymentdetails);

                // Calls the update method of the data layer instead of the save method, with the
                // same mapped entity type.
                result = accountsDbContext.Saveupdategeneralpayablebycash(newcashpaymentdetailsEntity);

                response.Data = result;
                // An exact, case-sensitive match on the full string is required; any extra text
                // after the message makes the update count as failed.
                if (result == "Updated SuccessFully")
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
        #region Cashtransfer

        /// <summary>
        /// Returns the cost centres available for cash transfer, filtered by the given cost-centre
        /// code.
        /// </summary>
        public ResponseResult<List<CashTransferCostCenter>> GettransferCostCenter(string cccode)
        {
            ResponseResult<List<CashTransferCostCenter>> response = new ResponseResult<List<CashTransferCostCenter>> { IsSuccessful = false, Message=null, ResponseCode=200, Data=null };
            try
            {
                // The method name's casing differs from the data-layer method it calls,
                // GetTransferCostCenter.
                List<dataEntity.CashTransferCostCenter> Castdata = accountsDbContext.GetTransferCostCenter(cccode);
                List<CashTransferCostCenter> ReponseCashDCA = Mapper.Map<List<dataEntity.CashTransferCostCenter>, List<CashTransferCostCenter>>(Castdata);
                response.Data = ReponseCashDCA;
            }
            catch (Exception exp)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exp, "0", _businessLayer + "GettransferCostCenter");
                throw;
            }
            return response;
        }

        /// <summary>
        /// Saves a cash transfer between cost centres; success depends on one exact status string.
        /// </summary>
        public ResponseResult<string> Savecccashtransfer(CCCashTransfer newccccashtransferdetails)
        {
            ResponseResult<string> response = new ResponseResult<string> { IsSuccessful = false, Message=null, ResponseCode=200, Data=null };
            string result = "";
            try
            {
                dataEntity.CCCashTransfer newcashccdetailsEntity = Mapper.Map<CCCashTransfer, dataEntity.CCCashTransfer>(newccccashtransferdetails);

                // The data-layer method name, Savecccashtranfer, differs in spelling from this
                // method's name, which matters when searching for callers.
                result = accountsDbContext.Savecccashtranfer(newcashccdetailsEntity);

                response.Data = result;
                // The comparison is exact and case-sensitive, so it must match the data layer's
                // returned text character for character, spelling included.
                if (result == "Successfull")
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
        #region Bankwithdrawl
        /// <summary>
        /// Saves a bank withdrawal, deciding success by ruling out known failure messages instead
        /// of matching a success message.
        /// </summary>
        public ResponseResult<string> Savebankwithdrawl(Withdrawal newbankwithdrawldetails)
        {
            ResponseResult<string> response = new ResponseResult<string> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            string result = "";
            try
            {
                dataEntity.Withdrawal newbankwithdrawlEntity = Mapper.Map<Withdrawal, dataEntity.Withdrawal>(newbankwithdrawldetails);

                // The returned string is either a failure message or some other result, and it is
                // placed in Data either way.
                result = accountsDbContext.SaveWithdrawl(newbankwithdrawlEntity);

                response.Data = result;
                // Exactly three failure texts are recognised; any other value, including null or
                // empty, is treated as success, so a new failure text from the data layer must be
                // added here.
                if (result != "Next Level Verification User Does Not Exist" && result != "This cheque is already approved" && result != "Insufficent Balance")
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
    }
}
