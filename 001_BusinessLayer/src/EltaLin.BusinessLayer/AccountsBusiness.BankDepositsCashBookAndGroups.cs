/*
 * Connects callers to the accounts data layer for bank deposits and transfers, cash book lookups
 * and cash voucher reports, and for master, sub and child account groups. Each method starts a
 * ResponseResult with IsSuccessful false, ResponseCode 200 and null Data. It then calls one
 * accountsDbContext method, uses AutoMapper's static Mapper to convert between DomainEntities and
 * DataLayer.Data_Entities types, and stores the result in Data. Read methods never set
 * IsSuccessful, so callers should judge them by Data. The class fields accountsDbContext,
 * _logHelper and _businessLayer are shared by every method, and AutoMapper must already hold a map
 * for each type pair used here, or Map throws.
 */
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.Interfaces;
using EltaLin.DataLayer;
using System;
using System.Collections.Generic;
using AutoMapper;
using TalvaroTestApplication.Utilities;


namespace EltaLin.BusinessLayer
{
    public partial class AccountsBusiness : IAccountBusinessInterface
    {
        /// <summary>
        /// Returns the deposit cost centers as domain objects. The read pattern here is the same in
        /// every lookup method below: one data-layer call, then one list-to-list map.
        /// </summary>
        public ResponseResult<List<BankDepositCostCenter>> GetBankdepositCostCenter()
        {
            // This starting state is what a read returns on success. Only the save and update
            // methods change IsSuccessful, and ResponseCode stays 200 on every path that returns.
            var result = new ResponseResult<List<BankDepositCostCenter>>()
            {
                IsSuccessful = false
                ,
                Message = null
                ,
                ResponseCode = 200
                ,
                Data = null
            };
            try
            {
                // The data-layer list goes straight into Map as an argument, so any exception from
                // the database call or from the mapping lands in the catch below.
                var _bankDepositCostCenter = Mapper.Map<List<DataLayer.Data_Entities.BankDepositCostCenter>, List<BusinessLayer.DomainEntities.BankDepositCostCenter>>(accountsDbContext.GetBankDepositCostCenter());
                result.Data = _bankDepositCostCenter;
            }
            catch (Exception ex)
            {
                // The log source is _businessLayer plus the method name, so each log entry can be
                // traced to its business-layer method. The other arguments are the same constants
                // in every read method of this file.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, Convert.ToString(0), _businessLayer + "GetBankdepositCostCenter");
                // A bare throw rethrows the same exception with its stack trace intact, so callers
                // never get a result object from a failed read.
                throw;
            }
            return result;
        }

        /// <summary>
        /// Passes CC to the data layer unchanged. There is no null or empty check at this level, so
        /// any filtering by cost center happens in GetCCAmounts on accountsDbContext.
        /// </summary>
        public ResponseResult<List<BankDepositCostCenterAmount>> GetCCAmounts(string CC) {
            var result = new ResponseResult<List<BankDepositCostCenterAmount>>()
            {
                IsSuccessful = false
                ,
                Message = null
                ,
                ResponseCode = 200
                ,
                Data = null
            };
            try
            {
                var _bankDepositCostCenterAmount = Mapper.Map<List<DataLayer.Data_Entities.BankDepositCostCenterAmount>, List<BusinessLayer.DomainEntities.BankDepositCostCenterAmount>>(accountsDbContext.GetCCAmounts(CC));
                result.Data = _bankDepositCostCenterAmount;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, Convert.ToString(0), _businessLayer + "GetCCAmounts");
                throw;
            }
            return result;
        }
        /// <summary>
        /// Works like GetCCAmounts but also passes BankTranId to the data layer's GetCCAmountsNew.
        /// Both strings are forwarded without checks.
        /// </summary>
        public ResponseResult<List<BankDepositCostCenterAmount>> GetCCAmountsNew(string CC, string BankTranId)
        {
            var result = new ResponseResult<List<BankDepositCostCenterAmount>>()
            {
                IsSuccessful = false
                ,
                Message = null
                ,
                ResponseCode = 200
                ,
                Data = null
            };
            try
            {
                var _bankDepositCostCenterAmount = Mapper.Map<List<DataLayer.Data_Entities.BankDepositCostCenterAmount>, List<BusinessLayer.DomainEntities.BankDepositCostCenterAmount>>(accountsDbContext.GetCCAmountsNew(CC, BankTranId));
                result.Data = _bankDepositCostCenterAmount;
            }
            catch (Exception ex)
            {
                // The log label is "GetCCAmounts", the same label the method above uses, so a
                // search for that name finds failures from either method.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, Convert.ToString(0), _businessLayer + "GetCCAmounts");
                throw;
            }
            return result;
        }

        /// <summary>
        /// Reads bank details through the data layer's GetBankDetails and returns them as domain
        /// BankDetails. The method name only adds the deposit context.
        /// </summary>
        public ResponseResult<List<BankDetails>> GetBankDetailsfordeposit() {
            var result = new ResponseResult<List<BankDetails>>()
            {
                IsSuccessful = false
                ,
                Message = null
                ,
                ResponseCode = 200
                ,
                Data = null
            };
            try
            {
                var _bankDetails = Mapper.Map<List<DataLayer.Data_Entities.BankDetails>, List<BusinessLayer.DomainEntities.BankDetails>>(accountsDbContext.GetBankDetails());
                result.Data = _bankDetails;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, Convert.ToString(0), _businessLayer + "GetBankDetailsfordeposit");
                throw;
            }
            return result;
        }

        /// <summary>
        /// Saves a cost-center cash or bank deposit. The domain Deposit is mapped to the data
        /// entity, and Savecccashbankdeposit returns a status string that becomes Data whether the
        /// save worked or not, so callers can show the message either way.
        /// </summary>
        public ResponseResult<string> Saveccbanktranferdetails(Deposit newccbanktransferdetails)
        {
            var result = new ResponseResult<string>()
            {
                IsSuccessful = false
                ,
                Message = null
                ,
                ResponseCode = 200
                ,
                Data = null
            };

            // Starts as an empty string, and the data layer's return value always replaces it
            // before the check.
            string msg = "";

            try
            {
                var _newccbanktransferdetails = Mapper.Map<Deposit, DataLayer.Data_Entities.Deposit>(newccbanktransferdetails);
                msg = accountsDbContext.Savecccashbankdeposit(_newccbanktransferdetails);
                result.Data = msg;

                // This is an exact, case-sensitive match on the spelling "Successfull". Any other
                // text, such as "Successful", "successfull" or an error message, leaves
                // IsSuccessful false while Data still carries that text.
                if (msg == "Successfull")
                {
                    result.IsSuccessful = true;

                }
            }
            catch (Exception)
            {
                // Unlike the read methods, this catch rethrows without logging, so failed saves
                // leave no log entry from this layer.
                throw;
            }

            return result;
        }

        /// <summary>
        /// Saves a bank transfer the same way Saveccbanktranferdetails saves a deposit: map it,
        /// call the data layer's Savebanktransfer, and copy the returned status string into Data.
        /// </summary>
        public ResponseResult<string> Savebanktransfer(BankTransfer newbanktransferdetails)
        {
            var result = new ResponseResult<string>()
            {
                IsSuccessful = false
                ,
                Message = null
                ,
                ResponseCode = 200
                ,
                Data = null
            };

            string msg = "";
            try
            {
                var _newbanktransferdetails = Mapper.Map<BankTransfer, DataLayer.Data_Entities.BankTransfer>(newbanktransferdetails);
                msg = accountsDbContext.Savebanktransfer(_newbanktransferdetails);
                result.Data = msg;

                // The same exact "Successfull" match as the deposit save. A changed spelling in
                // the data layer would turn every successful transfer into IsSuccessful false.
                if (msg == "Successfull")
                {
                    result.IsSuccessful = true;

                }
            }
            catch (Exception)
            {
                // Rethrows with no logging, the same as the deposit save.
                throw;
            }

            return result;
        }

        /// <summary>
        /// Lists the cost centers that cash book entries can be paid against. No input is needed,
        /// and the list comes back as domain CostCenter objects.
        /// </summary>
        public ResponseResult<List<CostCenter>> GetCashBookPaidAgainstCC() {
            var result = new ResponseResult<List<CostCenter>>()
            {
                IsSuccessful = false
                ,
                Message = null
                ,
                ResponseCode = 200
                ,
                Data = null
            };
            try
            {
                var _CostCenter = Mapper.Map<List<DataLayer.Data_Entities.CostCenter>, List<BusinessLayer.DomainEntities.CostCenter>>(accountsDbContext.GetCashBookPaidAgainstCC());
                result.Data = _CostCenter;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, Convert.ToString(0), _businessLayer + "GetCashBookPaidAgainstCC");
                throw;
            }
            return result;
        }
        /// <summary>
        /// Lists cost centers for the given CCCode through the data layer's GetCashBookPaidToCC.
        /// The code is forwarded unchecked.
        /// </summary>
        public ResponseResult<List<CostCenter>> GetCashBookPaidToCC(string CCCode) {
            var result = new ResponseResult<List<CostCenter>>()
            {
                IsSuccessful = false
                ,
                Message = null
                ,
                ResponseCode = 200
                ,
                Data = null
            };
            try
            {
                var _CostCenter = Mapper.Map<List<DataLayer.Data_Entities.CostCenter>, List<BusinessLayer.DomainEntities.CostCenter>>(accountsDbContext.GetCashBookPaidToCC(CCCode));
                result.Data = _CostCenter;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, Convert.ToString(0), _businessLayer + "GetCashBookPaidToCC");
                throw;
            }
            return result;
        }
        /// <summary>
        /// Returns DCA entries for a pair of cost-center codes. Both arguments are passed in the
        /// same order to the data layer's GetCashBookDCA.
        /// </summary>
        public ResponseResult<List<DCA>> GetCashBookDCA(string CCCode, string PaidAgainstCC) {
            var result = new ResponseResult<List<DCA>>()
            {
                IsSuccessful = false
                ,
                Message = null
                ,
                ResponseCode = 200
                ,
                Data = null
            };
            try
            {
                var _DCA = Mapper.Map<List<DataLayer.Data_Entities.DCA>, List<BusinessLayer.DomainEntities.DCA>>(accountsDbContext.GetCashBookDCA(CCCode, PaidAgainstCC));
                result.Data = _DCA;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, Convert.ToString(0), _businessLayer + "GetCashBookDCA");
                throw;
            }
            return result;
        }
        /// <summary>
        /// Takes the parameters in the order CCCode, DCACode, PaidAgainstCC, which differs from
        /// GetCashBookDCA. The data-layer call uses the same order, so the two must be kept in step
        /// when either changes.
        /// </summary>
        public ResponseResult<List<SubDCA>> GetCashBookSDCA(string CCCode, string DCACode, string PaidAgainstCC) {
            var result = new ResponseResult<List<SubDCA>>()
            {
                IsSuccessful = false
                ,
                Message = null
                ,
                ResponseCode = 200
                ,
                Data = null
            };
            try
            {
                var _SubDCA = Mapper.Map<List<DataLayer.Data_Entities.SubDCA>, List<BusinessLayer.DomainEntities.SubDCA>>(accountsDbContext.GetCashBookSDCA(CCCode, DCACode, PaidAgainstCC));
                result.Data = _SubDCA;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, Convert.ToString(0), _businessLayer + "GetCashBookSDCA");
                throw;
            }
            return result;
        }
        /// <summary>
        /// Returns IT codes for the same two cost-center codes that GetCashBookDCA uses, mapped to
        /// domain ITCodes.
        /// </summary>
        public ResponseResult<List<ITCodes>> GetCashBookITCodes(string CCCode, string PaidAgainstCC) {
            var result = new ResponseResult<List<ITCodes>>()
            {
                IsSuccessful = false
                ,
                Message = null
                ,
                ResponseCode = 200
                ,
                Data = null
            };
            try
            {
                var _ITCodes = Mapper.Map<List<DataLayer.Data_Entities.ITCodes>, List<BusinessLayer.DomainEntities.ITCodes>>(accountsDbContext.GetCashBookITCodes(CCCode, PaidAgainstCC));
                result.Data = _ITCodes;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, Convert.ToString(0), _businessLayer + "GetCashBookITCodes");
                throw;
            }
            return result;
        }
        /// <summary>
        /// Builds cash voucher report rows. Two maps run here: the request is converted to the
        /// data-layer GetCashVocher, and the returned CashBook rows are converted back to domain
        /// objects.
        /// </summary>
        public ResponseResult<List<CashBook>> GetCashVocherRepostDetails(GetCashVocher getCashvocher)
        {
            var result = new ResponseResult<List<CashBook>>()
            {
                IsSuccessful = false
                ,
                Message = null
                ,
                ResponseCode = 200
                ,
                Data = null
            };
            try
            {
                // The request must be mapped first, because the data layer only accepts its own
                // GetCashVocher type. A missing or incomplete map fails here, before any query
                // runs.
                var _newcashvocherreport = Mapper.Map<GetCashVocher, DataLayer.Data_Entities.GetCashVocher>(getCashvocher);
                var _CashBook = Mapper.Map<List<DataLayer.Data_Entities.CashBook>, List<BusinessLayer.DomainEntities.CashBook>>(accountsDbContext.GetCashVocherRepostDetails(_newcashvocherreport));
                
                result.Data = _CashBook;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, Convert.ToString(0), _businessLayer + "GetCashVocherRepostDetails");
                throw;
            }
            return result;
        }
        /// <summary>
        /// Takes the same GetCashVocher request as GetCashVocherRepostDetails, so one request
        /// object can be passed to both to get a report's rows and its totals. Totals come back as
        /// a list of CashBookTotal.
        /// </summary>
        public ResponseResult<List<CashBookTotal>> GetCashVocherRepostTotal(GetCashVocher getCashvocher) {
            var result = new ResponseResult<List<CashBookTotal>>()
            {
                IsSuccessful = false
                ,
                Message = null
                ,
                ResponseCode = 200
                ,
                Data = null
            };
            try
            {
                // The request is mapped again rather than shared with the details call, because
                // each method maps its own input.
                var _newcashvocherreport = Mapper.Map<GetCashVocher, DataLayer.Data_Entities.GetCashVocher>(getCashvocher);
                var _GetTotal = Mapper.Map<List<DataLayer.Data_Entities.CashBookTotal>, List<BusinessLayer.DomainEntities.CashBookTotal>>(accountsDbContext.GetCashVocherRepostTotal(_newcashvocherreport));

                result.Data = _GetTotal;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, Convert.ToString(0), _businessLayer + "GetCashVocherRepostTotal");
                throw;
            }
            return result;
        }

        /// <summary>
        /// Returns the nature-of-group values as domain NaturOfGroups objects. No input is needed.
        /// </summary>
        public ResponseResult<List<NaturOfGroups>> GetNatureofGroups() {
            var result = new ResponseResult<List<NaturOfGroups>>()
            {
                IsSuccessful = false
                ,
                Message = null
                ,
                ResponseCode = 200
                ,
                Data = null
            };
            try
            {
                var _NatureofGroups = Mapper.Map<List<DataLayer.Data_Entities.NaturOfGroups>, List<BusinessLayer.DomainEntities.NaturOfGroups>>(accountsDbContext.GetNatureofGroups());
                result.Data = _NatureofGroups;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, Convert.ToString(0), _businessLayer + "GetNatureofGroups");
                throw;
            }
            return result;
        }
        /// <summary>
        /// Saves or updates a master group through the data layer's SaveUpdateMasterGroup. Its
        /// status string becomes Data.
        /// </summary>
        public ResponseResult<string> SaveUpdateMasterGroup(MasterGroup masterGroup) {
            var result = new ResponseResult<string>()
            {
                IsSuccessful = false
                ,
                Message = null
                ,
                ResponseCode = 200
                ,
                Data = null
            };

            // Starts as null on purpose, because the success test below is only a null check.
            string msg = null;

            try
            {
                var _newMasterGroup = Mapper.Map<MasterGroup, DataLayer.Data_Entities.MasterGroup>(masterGroup);
                msg = accountsDbContext.SaveUpdateMasterGroup(_newMasterGroup);
                result.Data = msg;

                // Any non-null return counts as success, including an empty string or error text.
                // This is looser than the exact "Successfull" test used by the deposit and
                // transfer saves.
                if (msg != null)
                {
                    result.IsSuccessful = true;

                }
            }
            catch (Exception)
            {
                // Rethrows without logging, the same pattern used by every save and update method
                // in this file.
                throw;
            }

            return result;
        }
        /// <summary>
        /// Returns all master group records, mapped from the data layer's GetAllMasterGroupDetials.
        /// </summary>
        public ResponseResult<List<MasterGroup>> GetAllMasterGroupDetials() {
            var result = new ResponseResult<List<MasterGroup>>()
            {
                IsSuccessful = false
                ,
                Message = null
                ,
                ResponseCode = 200
                ,
                Data = null
            };
            try
            {
                var _MasterGroup = Mapper.Map<List<DataLayer.Data_Entities.MasterGroup>, List<BusinessLayer.DomainEntities.MasterGroup>>(accountsDbContext.GetAllMasterGroupDetials());
                result.Data = _MasterGroup;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, Convert.ToString(0), _businessLayer + "GetAllMasterGroupDetials");
                throw;
            }
            return result;
        }
        /// <summary>
        /// Sends the mapped group to the data layer's UpdateMasterGroup instead of
        /// SaveUpdateMasterGroup. Result handling is the same: Data holds the message, and any
        /// non-null message sets IsSuccessful.
        /// </summary>
        public ResponseResult<string> UpdateMasterGroup(MasterGroup masterGroup) {
            var result = new ResponseResult<string>()
            {
                IsSuccessful = false
                ,
                Message = null
                ,
                ResponseCode = 200
                ,
                Data = null
            };

            string msg = null;

            try
            {
                var _newMasterGroup = Mapper.Map<MasterGroup, DataLayer.Data_Entities.MasterGroup>(masterGroup);
                msg = accountsDbContext.UpdateMasterGroup(_newMasterGroup);
                result.Data = msg;

                if (msg != null)
                {
                    result.IsSuccessful = true;

                }
            }
            catch (Exception)
            {
                throw;
            }

            return result;
        }
        /// <summary>
        /// Also returns a list of MasterGroup, but from the data layer's GetGroups rather than
        /// GetAllMasterGroupDetials. Which rows each call includes is decided in the data layer.
        /// </summary>
        public ResponseResult<List<MasterGroup>> GetGroups()
        {
            var result = new ResponseResult<List<MasterGroup>>()
            {
                IsSuccessful = false
                ,
                Message = null
                ,
                ResponseCode = 200
                ,
                Data = null
            };
            try
            {
                var data = Mapper.Map<List<DataLayer.Data_Entities.MasterGroup>, List<BusinessLayer.DomainEntities.MasterGroup>>(accountsDbContext.GetGroups());
                result.Data = data;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, Convert.ToString(0), _businessLayer + "GetGroups");
                throw;
            }
            return result;
        }
        /// <summary>
        /// Saves a sub group. The returned message is copied to Data, and IsSuccessful becomes true
        /// when that message is not null.
        /// </summary>
        public ResponseResult<string> SaveSubGroup(SubGroup subGroup)
        {
            var result = new ResponseResult<string>()
            {
                IsSuccessful = false
                ,
                Message = null
                ,
                ResponseCode = 200
                ,
                Data = null
            };

            string msg = null;

            try
            {
                var _newSubGroup = Mapper.Map<SubGroup, DataLayer.Data_Entities.SubGroup>(subGroup);
                msg = accountsDbContext.SaveSubGroup(_newSubGroup);
                result.Data = msg;

                // Uses the same non-null test as the master group methods, so the data layer has
                // to return null to report failure through IsSuccessful.
                if (msg != null)
                {
                    result.IsSuccessful = true;

                }
            }
            catch (Exception)
            {
                throw;
            }

            return result;
        }

        /// <summary>
        /// Updates a sub group through the data layer's UpdateSubGroup. Mapping and the non-null
        /// success rule match SaveSubGroup.
        /// </summary>
        public ResponseResult<string> UpdateSubGroup(SubGroup subGroup)
        {
            var result = new ResponseResult<string>()
            {
                IsSuccessful = false
                ,
                Message = null
                ,
                ResponseCode = 200
                ,
                Data = null
            };

            string msg = null;

            try
            {
                var _newSubGroup = Mapper.Map<SubGroup, DataLayer.Data_Entities.SubGroup>(subGroup);
                msg = accountsDbContext.UpdateSubGroup(_newSubGroup);
                result.Data = msg;

                if (msg != null)
                {
                    result.IsSuccessful = true;

                }
            }
            catch (Exception)
            {
                throw;
            }

            return result;
        }
        /// <summary>
        /// Returns every sub group record as domain SubGroup objects.
        /// </summary>
        public ResponseResult<List<SubGroup>> GetAllSubGroupDetials()
        {
            var result = new ResponseResult<List<SubGroup>>()
            {
                IsSuccessful = false
                ,
                Message = null
                ,
                ResponseCode = 200
                ,
                Data = null
            };
            try
            {
                var data = Mapper.Map<List<DataLayer.Data_Entities.SubGroup>, List<BusinessLayer.DomainEntities.SubGroup>>(accountsDbContext.GetAllSubGroupDetials());
                result.Data = data;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, Convert.ToString(0), _businessLayer + "GetAllSubGroupDetials");
                throw;
            }
            return result;
        }
        /// <summary>
        /// Returns sub groups through the data layer's GetSubGroupsForChildGroup. They are mapped
        /// to the same SubGroup type as GetAllSubGroupDetials.
        /// </summary>
        public ResponseResult<List<SubGroup>> GetSubGroupsForChildGroup()
        {
            var result = new ResponseResult<List<SubGroup>>()
            {
                IsSuccessful = false
                ,
                Message = null
                ,
                ResponseCode = 200
                ,
                Data = null
            };
            try
            {
                var data = Mapper.Map<List<DataLayer.Data_Entities.SubGroup>, List<BusinessLayer.DomainEntities.SubGroup>>(accountsDbContext.GetSubGroupsForChildGroup());
                result.Data = data;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, Convert.ToString(0), _businessLayer + "GetSubGroupsForChildGroup");
                throw;
            }
            return result;
        }

        /// <summary>
        /// Saves a child group using the SubGroup type. Only the data-layer call differs from
        /// SaveSubGroup, and success again means any non-null message.
        /// </summary>
        public ResponseResult<string> SaveChildGroup(SubGroup subGroup)
        {
            var result = new ResponseResult<string>()
            {
                IsSuccessful = false
                ,
                Message = null
                ,
                ResponseCode = 200
                ,
                Data = null
            };

            string msg = null;

            try
            {
                var _newSubGroup = Mapper.Map<SubGroup, DataLayer.Data_Entities.SubGroup>(subGroup);
                msg = accountsDbContext.SaveChildGroup(_newSubGroup);
                result.Data = msg;

                if (msg != null)
                {
                    result.IsSuccessful = true;

                }
            }
            catch (Exception)
            {
                // Rethrows without logging. Save failures surface only to the caller.
                throw;
            }

            return result;
        }
    }
}
