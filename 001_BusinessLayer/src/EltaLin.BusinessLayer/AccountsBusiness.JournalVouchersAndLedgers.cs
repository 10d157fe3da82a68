/*
 * Exposes journal voucher, ledger, cost-center, role and firm lookups as methods that each wrap
 * one accountsDbContext call. Every method builds a ResponseResult with IsSuccessful false,
 * ResponseCode set to the SUCCESS value and Data null. It then converts between the business-layer
 * DE types and the data-layer BDE types through the static AutoMapper Mapper and stores the result
 * in Data. Read methods pass their arguments straight through and map the returned entity or list
 * back to DE. Write methods map the incoming DE object to BDE first and decide IsSuccessful from
 * the returned string. Failures never become an error response: exceptions propagate to the
 * caller, after logging in the read methods.
 */
using System;
using System.Collections.Generic;
using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer.Interfaces;
using EltaLin.DataLayer;
using BDE = EltaLin.DataLayer.Data_Entities;
using DE = EltaLin.BusinessLayer.DomainEntities;
using AutoMapper;

namespace EltaLin.BusinessLayer
{
    public partial class AccountsBusiness:IAccountBusinessInterface
    {
        /// <summary>
        /// Returns the cost-center branch types as DE.IXDEVELOfficetype items. IsSuccessful stays
        /// false even when the list is filled, so callers of this and every other read method here
        /// must look at Data, not IsSuccessful, to see whether anything came back.
        /// </summary>
        public DE.ResponseResult<List<DE.IXDEVELOfficetype>> GetIXDEVELCostCenterBranchTypes()
        {
            // ResponseCode starts as the SUCCESS value and no path in this class changes it; a
            // failure reaches the caller only as a thrown exception, never as a returned response.
            DE.ResponseResult<List<DE.IXDEVELOfficetype>> response = new DE.ResponseResult<List<DE.IXDEVELOfficetype>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)DE.ResponesCode.SUCCESS,
                Data = null,
            };
            try
            {
                // The data-layer call runs first and the static Mapper converts its BDE list. A
                // map from BDE.IXDEVELOfficetype to DE.IXDEVELOfficetype must already be
                // registered, or Map throws and the catch below logs it.
                var premiumData = Mapper.Map<List<BDE.IXDEVELOfficetype>, List<DE.IXDEVELOfficetype>>(accountsDbContext.GetIXDEVELCostCenterBranchTypes());
                response.Data = premiumData;
            }
            catch (Exception ex)
            {
                // The log location label is _businessLayer followed by the method name; the empty
                // string and "0" arguments are passed as they stand. The bare throw rethrows the
                // same exception with its stack trace, so logging does not swallow the error.
                this._logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetIXDEVELCostCenterBranchTypes");
                throw;
            }
            return response;
        }
        /// <summary>
        /// Maps the DE.Users to a BDE.Users and hands it to the data layer's UpdatePassword,
        /// returning whatever string comes back in Data.
        /// </summary>
        public DE.ResponseResult<string> UpdatePassword(DE.Users usr)
        {
            DE.ResponseResult<string> response = new DE.ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)DE.ResponesCode.SUCCESS,
                Data = null,
            };
            string res = null;
            try
            {
                BDE.Users dbr = Mapper.Map<DE.Users, BDE.Users>(usr);
                res = accountsDbContext.UpdatePassword(dbr);
                response.Data = res;
                // Success means only that the data layer returned a non-null string: any text it
                // returns, whatever it says, sets IsSuccessful true, while null leaves it false
                // and Data null.
                if (res != null)
                {
                    response.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                // Catching and rethrowing leaves the exception unchanged; unlike the read methods,
                // this path and the other write methods write nothing to the log.
                throw;
            }
            return response;
        }
        /// <summary>
        /// Loads every ledger definition as DE.LedgerCreation items; the data-layer call takes no
        /// filter.
        /// </summary>
        public DE.ResponseResult<List<DE.LedgerCreation>> GetAllLedgers()
        {
            DE.ResponseResult<List<DE.LedgerCreation>> response = new DE.ResponseResult<List<DE.LedgerCreation>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)DE.ResponesCode.SUCCESS,
                Data = null,
            };
            try
            {
                var premiumData = Mapper.Map<List<BDE.LedgerCreation>, List<DE.LedgerCreation>>(accountsDbContext.GetAllLedgers());
                response.Data = premiumData;
            }
            catch (Exception ex)
            {
                this._logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetAllLedgers");
                throw;
            }
            return response;
        }
        /// <summary>
        /// Fetches cost-center cash transfer rows for the cost center given in cc; cc goes to the
        /// data layer unchanged, with no null or empty check here.
        /// </summary>
        public DE.ResponseResult<List<DE.CCCashTransfer>> GetCash(string cc)
        {

            DE.ResponseResult<List<DE.CCCashTransfer>> response = new DE.ResponseResult<List<DE.CCCashTransfer>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)DE.ResponesCode.SUCCESS,
                Data = null,
            };
            try
            {
                var premiumData = Mapper.Map<List<BDE.CCCashTransfer>, List<DE.CCCashTransfer>>(accountsDbContext.GetCash(cc));
                response.Data = premiumData;
            }
            catch (Exception ex)
            {
                this._logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetCash");
                throw;
            }
            return response;
        }
        /// <summary>
        /// Loads the print data for one bank payment reference. The source type
        /// BDE.PrintBankPayments and the target DE.PrintBankpayments differ in letter case, so the
        /// registered map must name these exact types.
        /// </summary>
        public DE.ResponseResult<DE.PrintBankpayments>  Getprint(string Refno)
        {
            DE.ResponseResult<DE.PrintBankpayments> response = new DE.ResponseResult<DE.PrintBankpayments>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)DE.ResponesCode.SUCCESS,
                Data = null,
            };
            try
            {
                var premiumData = Mapper.Map<BDE.PrintBankPayments, DE.PrintBankpayments>(accountsDbContext.Getprint(Refno));
                response.Data = premiumData;
            }
            catch (Exception ex)
            {
                this._logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "Getprint");
                throw;
            }
            return response;
        }
        /// <summary>
        /// Returns the accountant cost centers for the user id UID and role id RID, both taken as
        /// strings and passed on without parsing.
        /// </summary>
        public DE.ResponseResult<List<DE.AccountantCostCenter>> GetACCCCCode(string UID, string RID)
        {
            DE.ResponseResult<List<DE.AccountantCostCenter>> response = new DE.ResponseResult<List<DE.AccountantCostCenter>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)DE.ResponesCode.SUCCESS,
                Data = null,
            };
            try
            {
                var data = Mapper.Map<List<BDE.AccountantCostCenter>, List<DE.AccountantCostCenter>>(accountsDbContext.GetACCCCCode(UID, RID));
                response.Data = data;
            }
            catch (Exception ex)
            {
                this._logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetACCCCCode");
                throw;
            }
            return response;
        }

        /// <summary>
        /// Lists the master groups for a nature group id; the id is a string here and reaches the
        /// data layer unchanged.
        /// </summary>
        public DE.ResponseResult<List<DE.MasterGroup>> GetMasterGroupbsbyNature(string NatureGroupId)
        {
            DE.ResponseResult<List<DE.MasterGroup>> response = new DE.ResponseResult<List<DE.MasterGroup>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)DE.ResponesCode.SUCCESS,
                Data = null,
            };
            try
            {
                var data = Mapper.Map<List<BDE.MasterGroup>, List<DE.MasterGroup>>(accountsDbContext.GetMasterGroupbsbyNature(NatureGroupId));
                response.Data = data;
            }
            catch (Exception ex)
            {
                this._logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetMasterGroupbsbyNature");
                throw;
            }
            return response;
        }
        /// <summary>
        /// Lists the subgroups under the given group id, mapped element by element to DE.SubGroup.
        /// </summary>
        public DE.ResponseResult<List<DE.SubGroup>> GetAllSubGroupsbyGroupid(string GroupId)
        {
            DE.ResponseResult<List<DE.SubGroup>> response = new DE.ResponseResult<List<DE.SubGroup>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)DE.ResponesCode.SUCCESS,
                Data = null,
            };
            try
            {
                var data = Mapper.Map<List<BDE.SubGroup>, List<DE.SubGroup>>(accountsDbContext.GetAllSubGroupsbyGroupid(GroupId));
                response.Data = data;
            }
            catch (Exception ex)
            {
                this._logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetAllSubGroupsbyGroupid");
                throw;
            }
            return response;
        }
        
        /// <summary>
        /// Returns a single DE.UserApplicableforCC for an integer role id, unlike the string role
        /// id that GetVerificationJV takes.
        /// </summary>
        public DE.ResponseResult<DE.UserApplicableforCC> GetApplicableforCCbyRoleid(int Roleid)
        {
            DE.ResponseResult<DE.UserApplicableforCC> response = new DE.ResponseResult<DE.UserApplicableforCC>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)DE.ResponesCode.SUCCESS,
                Data = null,
            };
            try
            {
                var premiumData = Mapper.Map<BDE.UserApplicableforCC, DE.UserApplicableforCC>(accountsDbContext.GetApplicableforCCbyRoleid(Roleid));
                response.Data = premiumData;
            }
            catch (Exception ex)
            {
                this._logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetApplicableforCCbyRoleid");
                throw;
            }
            return response;
        }
        /// <summary>
        /// Takes the cost-center type ids as one string, handed to the data layer as is, and
        /// returns a single DE.UserRoles object.
        /// </summary>
        public DE.ResponseResult<DE.UserRoles> GetRoleCCTypes(string CCTypeIds)
        {
            DE.ResponseResult<DE.UserRoles> response = new DE.ResponseResult<DE.UserRoles>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)DE.ResponesCode.SUCCESS,
                Data = null,
            };
            try
            {
                var premiumData = Mapper.Map<BDE.UserRoles, DE.UserRoles>(accountsDbContext.GetRoleCCTypes(CCTypeIds));
                response.Data = premiumData;
            }
            catch (Exception ex)
            {
                // Failures here are logged under the GetApplicableforCCbyRoleid label, so that is
                // the name to search for in the log.
                this._logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetApplicableforCCbyRoleid");
                throw;
            }
            return response;
        }

        /// <summary>
        /// Same types and shape as GetApplicableforCCbyRoleid, but the data comes from the data
        /// layer's GetUserCCByRoleid.
        /// </summary>
        public DE.ResponseResult<DE.UserApplicableforCC> GetUserCCByRoleid(int Roleid)
        {
            DE.ResponseResult<DE.UserApplicableforCC> response = new DE.ResponseResult<DE.UserApplicableforCC>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)DE.ResponesCode.SUCCESS,
                Data = null,
            };
            try
            {
                var premiumData = Mapper.Map<BDE.UserApplicableforCC, DE.UserApplicableforCC>(accountsDbContext.GetUserCCByRoleid(Roleid));
                response.Data = premiumData;
            }
            catch (Exception ex)
            {
                this._logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetUserCCByRoleid");
                throw;
            }
            return response;
        }


        /// <summary>
        /// Builds the cost-center menu for a user and role, both given as strings, mapped item by
        /// item to DE.MenuItems.
        /// </summary>
        public DE.ResponseResult<List<DE.MenuItems>> GetCostCenterMenu(string UID, string RID)
        {
            DE.ResponseResult<List<DE.MenuItems>> response = new DE.ResponseResult<List<DE.MenuItems>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)DE.ResponesCode.SUCCESS,
                Data = null


            };
            try
            {
                var premiumData_ = Mapper.Map<List<BDE.MenuItems>, List<DE.MenuItems>>(accountsDbContext.GetCostCenterMenu(UID,RID));
                response.Data = premiumData_;
            }
            catch (Exception ex)
            {
                this._logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetCostCenterMenu");
                throw;
            }
            return response;
        }

        /// <summary>
        /// Returns one DE.FirmRegionDetails object for the group's regions; the call needs no
        /// input.
        /// </summary>
        public DE.ResponseResult<DE.FirmRegionDetails> GetGroupRegions()
        {
            DE.ResponseResult<DE.FirmRegionDetails> response = new DE.ResponseResult<DE.FirmRegionDetails>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)DE.ResponesCode.SUCCESS,
                Data = null,
            };
            try
            {
                var premiumData = Mapper.Map<BDE.FirmRegionDetails, DE.FirmRegionDetails>(accountsDbContext.GetGroupRegions());
                response.Data = premiumData;
            }
            catch (Exception ex)
            {
                this._logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetGroupRegions");
                throw;
            }
            return response;
        }

        /// <summary>
        /// Returns all ledgers as DE.Ledgers, a different type from the DE.LedgerCreation list that
        /// GetAllLedgers returns.
        /// </summary>
        public DE.ResponseResult<List<DE.Ledgers>> Getledgers()
        {
            DE.ResponseResult<List<DE.Ledgers>> response = new DE.ResponseResult<List<DE.Ledgers>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)DE.ResponesCode.SUCCESS,
                Data = null,
            };
            try
            {
                var premiumData = Mapper.Map<List<BDE.Ledgers>, List<DE.Ledgers>>(accountsDbContext.Getledgers());
                response.Data = premiumData;
            }
            catch (Exception ex)
            {
                this._logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "Getledgers");
                throw;
            }
            return response;
        }

        /// <summary>
        /// Returns a list, not a single ledger, for the integer ledger id Lid, so a caller wanting
        /// one ledger has to pick it from Data.
        /// </summary>
        public DE.ResponseResult<List<DE.Ledgers>> GetLedgerWithLID(int Lid)
        {
            DE.ResponseResult<List<DE.Ledgers>> response = new DE.ResponseResult<List<DE.Ledgers>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)DE.ResponesCode.SUCCESS,
                Data = null,
            };
            try
            {
                var premiumData = Mapper.Map<List<BDE.Ledgers>, List<DE.Ledgers>>(accountsDbContext.GetLedgerWithLID(Lid));
                response.Data = premiumData;
            }
            catch (Exception ex)
            {
                this._logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetLedgerWithLID");
                throw;
            }
            return response;
        }
        /// <summary>
        /// Saves a new journal voucher by mapping it to the BDE type and passing it to the data
        /// layer, which answers with a status message.
        /// </summary>
        public DE.ResponseResult<string> Savejournal(DE.JournalVoucherCreation journal)
        {
            DE.ResponseResult<string> response = new DE.ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)DE.ResponesCode.SUCCESS,
                Data = null,
            };
            // The empty start value is always overwritten by the data layer's answer before
            // anything reads it.
            string message = "";
            try
            {
                BDE.JournalVoucherCreation dbr = Mapper.Map<DE.JournalVoucherCreation, BDE.JournalVoucherCreation>(journal);
                message = accountsDbContext.Savejournal(dbr);
                response.Data = message;
                // Success needs the exact, case-sensitive text "Successfull": a reply of
                // "Successfull" sets IsSuccessful true, while "Successful" or "successfull" leaves
                // it false. Data holds the message either way, so the caller can show what the
                // data layer said.
                if (message == "Successfull")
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
        /// Lists journal vouchers for verification for a role id given as a string.
        /// </summary>
        public DE.ResponseResult<List<DE.JournalVoucherCreation>> GetVerificationJV(string Roleid)
        {
            DE.ResponseResult<List<DE.JournalVoucherCreation>> response = new DE.ResponseResult<List<DE.JournalVoucherCreation>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)DE.ResponesCode.SUCCESS,
                Data = null,
            };
            try
            {
                var premiumData = Mapper.Map<List<BDE.JournalVoucherCreation>, List<DE.JournalVoucherCreation>>(accountsDbContext.GetVerificationJV(Roleid));
                response.Data = premiumData;
            }
            catch (Exception ex)
            {
                this._logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVerificationJV");
                throw;
            }
            return response;
        }
        /// <summary>
        /// Fetches one journal voucher by transaction number, while GetJVledgerDetailsbyTranno
        /// returns a list of JournalVoucherCreation items for the same number.
        /// </summary>
        public DE.ResponseResult<DE.JournalVoucherCreation> GetVerificationJVbyNo(string TranNo)
        {
            DE.ResponseResult<DE.JournalVoucherCreation> response = new DE.ResponseResult<DE.JournalVoucherCreation>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)DE.ResponesCode.SUCCESS,
                Data = null,
            };
            try
            {
                var premiumData = Mapper.Map<BDE.JournalVoucherCreation, DE.JournalVoucherCreation>(accountsDbContext.GetVerificationJVbyNo(TranNo));
                response.Data = premiumData;
            }
            catch (Exception ex)
            {
                this._logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVerificationJVbyNo");
                throw;
            }
            return response;
        }
        public DE.ResponseResult<List<DE.JournalVoucherCreation>> GetJVledgerDetailsbyTranno(string TranNo)
        {
            DE.ResponseResult<List<DE.JournalVoucherCreation>> response = new DE.ResponseResult<List<DE.JournalVoucherCreation>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)DE.ResponesCode.SUCCESS,
                Data = null,
            };
            try
            {
                var premiumData = Mapper.Map<List<BDE.JournalVoucherCreation>, List<DE.JournalVoucherCreation>>(accountsDbContext.GetJVledgerDetailsbyTranno(TranNo));
                response.Data = premiumData;
            }
            catch (Exception ex)
            {
                // Failures here are logged under the GetClientInvTaxDetailsbyInvno label rather
                // than this method's name, so that is the name to look for in the log.
                this._logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetClientInvTaxDetailsbyInvno");
                throw;
            }
            return response;
        }
        /// <summary>
        /// Sends a journal voucher for approval by mapping it to the BDE type and calling the data
        /// layer's ApproveJV.
        /// </summary>
        public DE.ResponseResult<string> ApproveJV(DE.JournalVoucherCreation apprjv)
        {
            DE.ResponseResult<string> response = new DE.ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)DE.ResponesCode.SUCCESS,
                Data = null,
            };
            string res = null;
            try
            {
                BDE.JournalVoucherCreation dbr = Mapper.Map<DE.JournalVoucherCreation, BDE.JournalVoucherCreation>(apprjv);
                res = accountsDbContext.ApproveJV(dbr);
                response.Data = res;
                // As in UpdatePassword, any non-null reply sets IsSuccessful true whatever its
                // text; only null leaves it false.
                if (res != null)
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
        /// Saves changes to an existing journal voucher; it differs from Savejournal only in
        /// calling the data layer's Saveupdatejournal.
        /// </summary>
        public DE.ResponseResult<string> Saveupdatejournal(DE.JournalVoucherCreation journal)
        {
            DE.ResponseResult<string> response = new DE.ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)DE.ResponesCode.SUCCESS,
                Data = null,
            };
            string message = "";
            try
            {
                BDE.JournalVoucherCreation dbr = Mapper.Map<DE.JournalVoucherCreation, BDE.JournalVoucherCreation>(journal);
                message = accountsDbContext.Saveupdatejournal(dbr);
                response.Data = message;
                // Same exact "Successfull" match as Savejournal; any other reply, null included,
                // keeps IsSuccessful false but is still returned in Data.
                if (message == "Successfull")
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
        /// Builds the ledger report for LedgerId between FromDate and ToDate. The dates stay
        /// strings and CurrentYear and Nextyear stay integers; nothing here parses them, checks
        /// their order or relates the years to the dates, so the data layer sees exactly what the
        /// caller sent.
        /// </summary>
        public DE.ResponseResult<DE.LedgerReport> GetLedgerReportData(int LedgerId,string FromDate,string ToDate,int CurrentYear,int Nextyear)
        {
            DE.ResponseResult<DE.LedgerReport> response = new DE.ResponseResult<DE.LedgerReport>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)DE.ResponesCode.SUCCESS,
                Data = null,
            };
            try
            {
                var premiumData = Mapper.Map<BDE.LedgerReport, DE.LedgerReport>(accountsDbContext.GetLedgerReportData(LedgerId, FromDate, ToDate, CurrentYear, Nextyear));
                response.Data = premiumData;
            }
            catch (Exception ex)
            {
                this._logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetLedgerReportData");
                throw;
            }
            return response;
        }
        /// <summary>
        /// Returns the firm details as a list of DE.BasicFirmInfo, with no input to filter them.
        /// </summary>
        public DE.ResponseResult<List<DE.BasicFirmInfo>> GetFirmdetails()
        {
            DE.ResponseResult<List<DE.BasicFirmInfo>> response = new DE.ResponseResult<List<DE.BasicFirmInfo>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)DE.ResponesCode.SUCCESS,
                Data = null,
            };
            try
            {
                var premiumData = Mapper.Map<List<BDE.BasicFirmInfo>, List<DE.BasicFirmInfo>>(accountsDbContext.GetFirmdetails());
                response.Data = premiumData;
            }
            catch (Exception ex)
            {
                this._logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetFirmdetails");
                throw;
            }
            return response;
        }
    }
}
