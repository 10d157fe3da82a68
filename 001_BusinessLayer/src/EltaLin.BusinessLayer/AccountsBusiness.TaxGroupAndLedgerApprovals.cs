/*
 * Exposes approval and verification operations for bank accounts, GST and general taxes, master
 * groups, subgroups, child groups and ledgers, plus lookup lists for Misc DCA, SubDCA, client,
 * sub-client and MiscDedCC data. Every method takes the same path: it builds a ResponseResult with
 * IsSuccessful false and ResponseCode 200, converts between domain and data entities with the
 * static AutoMapper Mapper, calls the matching accountsDbContext method, and puts the outcome in
 * Data. Approve methods count any non-null string from the data layer as success, and read methods
 * never set IsSuccessful. Failures are rethrown rather than returned as a response.
 */
using System;

using EltaLin.DataLayer;
using EltaLin.BusinessLayer.Interfaces;
using DomainEntities = EltaLin.BusinessLayer.DomainEntities;
using Data_Entities = EltaLin.DataLayer.Data_Entities;
using UserMessages = TalvaroTestApplication.Utilities.UserMessages;
using TalvaroTestApplication.Utilities;
using AutoMapper;
using System.Collections.Generic;

namespace EltaLin.BusinessLayer
{
    public partial class AccountsBusiness : IAccountBusinessInterface
    {
        /// <summary>
        /// Maps the domain bank details to the data-layer type and hands them to
        /// accountsDbContext.ApproveBankAccounts, whose string reply becomes Data. Success depends
        /// only on that reply being non-null. A reply of "Approved" gives IsSuccessful true with
        /// Data "Approved"; a null reply leaves IsSuccessful false and Data null. ResponseCode
        /// reads 200 in both cases.
        /// </summary>
        public DomainEntities.ResponseResult<string> ApproveBankAccounts(DomainEntities.AddBankDetails apprBankAcc)
        {
            // These defaults are the failure shape: if nothing below changes them, callers see
            // IsSuccessful false and Data null even though ResponseCode reports 200.
            DomainEntities.ResponseResult<string> _result = new DomainEntities.ResponseResult<string>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string reqdata = null;
            try
            {
                // The static Mapper needs a configured map for this domain-to-data pair before the
                // first call. Without one, Map throws and the exception travels out through the
                // catch below.
                Data_Entities.AddBankDetails apprbankAccdata = Mapper.Map<DomainEntities.AddBankDetails, Data_Entities.AddBankDetails>(apprBankAcc);
                reqdata = accountsDbContext.ApproveBankAccounts(apprbankAccdata);
                // Data is assigned before the null check, so a null reply leaves Data null rather
                // than a placeholder.
                _result.Data = reqdata;
                if (reqdata != null)
                {
                    _result.IsSuccessful = true;
                }
                // The method returns from inside try, and the catch always rethrows, so no path
                // continues past it.
                return _result;
            }
            catch (Exception)
            {
                // Unlike the read methods, this catch does not call _logHelper. The exception
                // reaches the caller unchanged and unrecorded by this layer.
                throw;
            }
        }

        /// <summary>
        /// Passes updated bank details to accountsDbContext.UpdateReturnedbankAcc with the same
        /// mapping as ApproveBankAccounts, but with a stricter success test. Only the exact reply
        /// "Submitted" sets IsSuccessful. Any other non-null text, such as "submitted", still lands
        /// in Data but reports failure, so the caller can show the data layer's message.
        /// </summary>
        public DomainEntities.ResponseResult<string> UpdateReturnedbankAcc(DomainEntities.AddBankDetails updateBank)
        {
            DomainEntities.ResponseResult<string> _result = new DomainEntities.ResponseResult<string>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                Data_Entities.AddBankDetails retbankdata = Mapper.Map<DomainEntities.AddBankDetails, Data_Entities.AddBankDetails>(updateBank);
                string retbankdatainfo = accountsDbContext.UpdateReturnedbankAcc(retbankdata);
                // String == is an ordinal, case-sensitive comparison, and a null reply simply
                // compares false instead of throwing.
                if (retbankdatainfo == "Submitted")
                {
                    _result.IsSuccessful = true;
                }
                // Data is set whatever the outcome, so a reply other than "Submitted" is still
                // visible to the caller.
                _result.Data = retbankdatainfo;
            }
            catch (Exception Ex)
            {
                // Logs before rethrowing. The last argument tags the entry with _businessLayer
                // plus this method's name written as a literal, so renaming the method means
                // changing this string too.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, Ex, "0", _businessLayer + "UpdateReturnedbankAcc");
                // A bare throw keeps the original stack trace, so the logged exception and the
                // propagated one point at the same failure site.
                throw;
            }
            return _result;
        }

        /// <summary>
        /// Fetches GST tax records for the given Roleid and maps the whole data-layer list to
        /// domain CreateTaxes in one Mapper call. IsSuccessful is never set here, so it stays false
        /// even after a good read, and callers must judge the outcome by Data. Roleid is passed
        /// through without any null or empty check.
        /// </summary>
        public DomainEntities.ResponseResult<List<DomainEntities.CreateTaxes>> GetVerificationGstTaxes(string Roleid)
        {
            DomainEntities.ResponseResult<List<DomainEntities.CreateTaxes>> _result = new DomainEntities.ResponseResult<List<DomainEntities.CreateTaxes>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                // Under AutoMapper's default settings, a null list from the data layer maps to an
                // empty list, so Data can be empty without any error being raised.
                List<DomainEntities.CreateTaxes> taxdata = Mapper.Map<List<Data_Entities.CreateTaxes>, List<DomainEntities.CreateTaxes>>(accountsDbContext.GetVerificationGstTaxes(Roleid));
                _result.Data = taxdata;
            }
            catch (Exception Ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, Ex, "0", _businessLayer + "GetVerificationGstTaxes");
                throw;
            }
            return _result;
        }

        /// <summary>
        /// Reads one CreateTaxes record by its integer Taxid. A null record maps to null, which
        /// leaves Data null and IsSuccessful false. That matches the initial defaults, so an
        /// unknown id looks the same as a result that was never filled.
        /// </summary>
        public DomainEntities.ResponseResult<DomainEntities.CreateTaxes> GetVerificationGstTaxebyid(int Taxid)
        {
            DomainEntities.ResponseResult<DomainEntities.CreateTaxes> _result = new DomainEntities.ResponseResult<DomainEntities.CreateTaxes>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                DomainEntities.CreateTaxes taxdata = Mapper.Map<Data_Entities.CreateTaxes, DomainEntities.CreateTaxes>(accountsDbContext.GetVerificationGstTaxebyid(Taxid));
                _result.Data = taxdata;
            }
            catch (Exception Ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, Ex, "0", _businessLayer + "GetVerificationGstTaxebyid");
                throw;
            }
            return _result;
        }

        /// <summary>
        /// Uses the same approval pattern as ApproveBankAccounts on a CreateTaxes record: it maps
        /// domain to data, calls accountsDbContext.ApproveTaxGST, and marks success for any
        /// non-null reply. ApproveTaxGeneral takes the same CreateTaxes type, so which approval
        /// runs depends only on the method called.
        /// </summary>
        public DomainEntities.ResponseResult<string> ApproveTaxGST(DomainEntities.CreateTaxes apprGst)
        {
            DomainEntities.ResponseResult<string> _result = new DomainEntities.ResponseResult<string>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string reqdata = null;
            try
            {
                Data_Entities.CreateTaxes apprGstdata = Mapper.Map<DomainEntities.CreateTaxes, Data_Entities.CreateTaxes>(apprGst);
                reqdata = accountsDbContext.ApproveTaxGST(apprGstdata);
                _result.Data = reqdata;
                // Null is the only failure signal, and the reply text itself is never inspected.
                if (reqdata != null)
                {
                    _result.IsSuccessful = true;
                }
                return _result;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Lists general taxes for Roleid through accountsDbContext.GetVerificationGeneralTaxes
        /// with the same CreateTaxes list mapping as the GST listing. Both tax kinds therefore
        /// arrive in one domain type and are told apart only by the method that produced them.
        /// </summary>
        public DomainEntities.ResponseResult<List<DomainEntities.CreateTaxes>> GetVerificationGeneralTaxes(string Roleid)
        {
            DomainEntities.ResponseResult<List<DomainEntities.CreateTaxes>> _result = new DomainEntities.ResponseResult<List<DomainEntities.CreateTaxes>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<DomainEntities.CreateTaxes> taxdata = Mapper.Map<List<Data_Entities.CreateTaxes>, List<DomainEntities.CreateTaxes>>(accountsDbContext.GetVerificationGeneralTaxes(Roleid));
                _result.Data = taxdata;
            }
            catch (Exception Ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, Ex, "0", _businessLayer + "GetVerificationGeneralTaxes");
                throw;
            }
            return _result;
        }

        /// <summary>
        /// Reads one general tax by Taxid. Its log tag names this method, which separates its
        /// failures in the log from the GST lookup that otherwise has the same shape.
        /// </summary>
        public DomainEntities.ResponseResult<DomainEntities.CreateTaxes> GetVerificationGeneralTaxesbyid(int Taxid)
        {
            DomainEntities.ResponseResult<DomainEntities.CreateTaxes> _result = new DomainEntities.ResponseResult<DomainEntities.CreateTaxes>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                DomainEntities.CreateTaxes taxdata = Mapper.Map<Data_Entities.CreateTaxes, DomainEntities.CreateTaxes>(accountsDbContext.GetVerificationGeneralTaxesbyid(Taxid));
                _result.Data = taxdata;
            }
            catch (Exception Ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, Ex, "0", _businessLayer + "GetVerificationGeneralTaxesbyid");
                throw;
            }
            return _result;
        }

        /// <summary>
        /// Approves a general tax through accountsDbContext.ApproveTaxGeneral. As with the other
        /// Approve methods, this layer logs nothing on failure, so a data-layer exception surfaces
        /// only through the caller's own handling.
        /// </summary>
        public DomainEntities.ResponseResult<string> ApproveTaxGeneral(DomainEntities.CreateTaxes apprGeneraltax)
        {
            DomainEntities.ResponseResult<string> _result = new DomainEntities.ResponseResult<string>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string reqdata = null;
            try
            {
                Data_Entities.CreateTaxes apprGeneraltaxdata = Mapper.Map<DomainEntities.CreateTaxes, Data_Entities.CreateTaxes>(apprGeneraltax);
                reqdata = accountsDbContext.ApproveTaxGeneral(apprGeneraltaxdata);
                _result.Data = reqdata;
                if (reqdata != null)
                {
                    _result.IsSuccessful = true;
                }
                return _result;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Lists MasterGroup records for Roleid from the data layer and maps them to the domain
        /// type. IsSuccessful stays false here as well, whatever comes back.
        /// </summary>
        public DomainEntities.ResponseResult<List<DomainEntities.MasterGroup>> GetVerificationMasterGroups(string Roleid)
        {
            DomainEntities.ResponseResult<List<DomainEntities.MasterGroup>> _result = new DomainEntities.ResponseResult<List<DomainEntities.MasterGroup>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<DomainEntities.MasterGroup> Groupdata = Mapper.Map<List<Data_Entities.MasterGroup>, List<DomainEntities.MasterGroup>>(accountsDbContext.GetVerificationMasterGroups(Roleid));
                _result.Data = Groupdata;
            }
            catch (Exception Ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, Ex, "0", _businessLayer + "GetVerificationMasterGroups");
                throw;
            }
            return _result;
        }

        /// <summary>
        /// Unlike the other single-record lookups, this group key is a string and reaches the data
        /// layer unparsed, so this layer does no format checking. A null mapped record leaves Data
        /// null.
        /// </summary>
        public DomainEntities.ResponseResult<DomainEntities.MasterGroup> GetVerificationMasterGroupsbyid(string GroupId)
        {
            DomainEntities.ResponseResult<DomainEntities.MasterGroup> _result = new DomainEntities.ResponseResult<DomainEntities.MasterGroup>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                DomainEntities.MasterGroup Groupdata = Mapper.Map<Data_Entities.MasterGroup, DomainEntities.MasterGroup>(accountsDbContext.GetVerificationMasterGroupsbyid(GroupId));
                _result.Data = Groupdata;
            }
            catch (Exception Ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, Ex, "0", _businessLayer + "GetVerificationMasterGroupsbyid");
                throw;
            }
            return _result;
        }


        /// <summary>
        /// Approves the mapped MasterGroup. If accountsDbContext.ApproveMasterGroup returns any
        /// message, Data carries it and IsSuccessful becomes true; a null reply leaves both at
        /// their defaults.
        /// </summary>
        public DomainEntities.ResponseResult<string> ApproveMasterGroup(DomainEntities.MasterGroup apprMastergroup)
        {
            DomainEntities.ResponseResult<string> _result = new DomainEntities.ResponseResult<string>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string reqdata = null;
            try
            {
                Data_Entities.MasterGroup apprMastergroupdata = Mapper.Map<DomainEntities.MasterGroup, Data_Entities.MasterGroup>(apprMastergroup);
                reqdata = accountsDbContext.ApproveMasterGroup(apprMastergroupdata);
                _result.Data = reqdata;
                if (reqdata != null)
                {
                    _result.IsSuccessful = true;
                }
                return _result;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Lists SubGroup records for Roleid. GetVerificationChildGroups also returns SubGroup, so
        /// changing the SubGroup map configuration affects both listings and both by-id reads.
        /// </summary>
        public DomainEntities.ResponseResult<List<DomainEntities.SubGroup>> GetVerificationSubGroupDetials(string Roleid)
        {
            DomainEntities.ResponseResult<List<DomainEntities.SubGroup>> _result = new DomainEntities.ResponseResult<List<DomainEntities.SubGroup>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<DomainEntities.SubGroup> Groupdata = Mapper.Map<List<Data_Entities.SubGroup>, List<DomainEntities.SubGroup>>(accountsDbContext.GetVerificationSubGroupDetials(Roleid));
                _result.Data = Groupdata;
            }
            catch (Exception Ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, Ex, "0", _businessLayer + "GetVerificationSubGroupDetials");
                throw;
            }
            return _result;
        }

        /// <summary>
        /// Reads one SubGroup by its integer Id with the same data-to-domain map that
        /// GetVerificationChildGroupbyId uses.
        /// </summary>
        public DomainEntities.ResponseResult<DomainEntities.SubGroup> GetVerificationSubGroupbyId(int Id)
        {
            DomainEntities.ResponseResult<DomainEntities.SubGroup> _result = new DomainEntities.ResponseResult<DomainEntities.SubGroup>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                DomainEntities.SubGroup Groupdata = Mapper.Map<Data_Entities.SubGroup, DomainEntities.SubGroup>(accountsDbContext.GetVerificationSubGroupbyId(Id));
                _result.Data = Groupdata;
            }
            catch (Exception Ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, Ex, "0", _businessLayer + "GetVerificationSubGroupbyId");
                throw;
            }
            return _result;
        }

        /// <summary>
        /// Maps a domain SubGroup to the data type and approves it through
        /// accountsDbContext.ApproveSubGroup. Success means only that the reply is non-null.
        /// </summary>
        public DomainEntities.ResponseResult<string> ApproveSubGroup(DomainEntities.SubGroup apprsubgroup)
        {
            DomainEntities.ResponseResult<string> _result = new DomainEntities.ResponseResult<string>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string reqdata = null;
            try
            {
                Data_Entities.SubGroup apprsubgroupdata = Mapper.Map<DomainEntities.SubGroup, Data_Entities.SubGroup>(apprsubgroup);
                reqdata = accountsDbContext.ApproveSubGroup(apprsubgroupdata);
                _result.Data = reqdata;
                if (reqdata != null)
                {
                    _result.IsSuccessful = true;
                }
                return _result;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Lists child groups for Roleid. The data layer returns them as Data_Entities.SubGroup, so
        /// they reach the caller as domain SubGroup records.
        /// </summary>
        public DomainEntities.ResponseResult<List<DomainEntities.SubGroup>> GetVerificationChildGroups(string Roleid)
        {
            DomainEntities.ResponseResult<List<DomainEntities.SubGroup>> _result = new DomainEntities.ResponseResult<List<DomainEntities.SubGroup>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<DomainEntities.SubGroup> Groupdata = Mapper.Map<List<Data_Entities.SubGroup>, List<DomainEntities.SubGroup>>(accountsDbContext.GetVerificationChildGroups(Roleid));
                _result.Data = Groupdata;
            }
            catch (Exception Ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, Ex, "0", _businessLayer + "GetVerificationChildGroups");
                throw;
            }
            return _result;
        }

        /// <summary>
        /// Reads one child group by integer Id and maps it into a SubGroup. A null record leaves
        /// Data null, which is the same result as the default.
        /// </summary>
        public DomainEntities.ResponseResult<DomainEntities.SubGroup> GetVerificationChildGroupbyId(int Id)
        {
            DomainEntities.ResponseResult<DomainEntities.SubGroup> _result = new DomainEntities.ResponseResult<DomainEntities.SubGroup>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                DomainEntities.SubGroup Groupdata = Mapper.Map<Data_Entities.SubGroup, DomainEntities.SubGroup>(accountsDbContext.GetVerificationChildGroupbyId(Id));
                _result.Data = Groupdata;
            }
            catch (Exception Ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, Ex, "0", _businessLayer + "GetVerificationChildGroupbyId");
                throw;
            }
            return _result;
        }

        /// <summary>
        /// Lists LedgerDetails for Roleid. ApproveLedger takes a LedgerCreation, not the
        /// LedgerDetails read here, so the caller must supply that type when approving.
        /// </summary>
        public DomainEntities.ResponseResult<List<DomainEntities.LedgerDetails>> GetVerificationLedgerDetails(string Roleid)
        {
            DomainEntities.ResponseResult<List<DomainEntities.LedgerDetails>> _result = new DomainEntities.ResponseResult<List<DomainEntities.LedgerDetails>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<DomainEntities.LedgerDetails> Groupdata = Mapper.Map<List<Data_Entities.LedgerDetails>, List<DomainEntities.LedgerDetails>>(accountsDbContext.GetVerificationLedgerDetails(Roleid));
                _result.Data = Groupdata;
            }
            catch (Exception Ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, Ex, "0", _businessLayer + "GetVerificationLedgerDetails");
                throw;
            }
            return _result;
        }

        /// <summary>
        /// Reads one ledger by its integer LedgerId into LedgerDetails and logs under this method's
        /// name if the read or the mapping throws.
        /// </summary>
        public DomainEntities.ResponseResult<DomainEntities.LedgerDetails> GetVerificationLedgerbyId(int LedgerId)
        {
            DomainEntities.ResponseResult<DomainEntities.LedgerDetails> _result = new DomainEntities.ResponseResult<DomainEntities.LedgerDetails>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                DomainEntities.LedgerDetails Groupdata = Mapper.Map<Data_Entities.LedgerDetails, DomainEntities.LedgerDetails>(accountsDbContext.GetVerificationLedgerbyId(LedgerId));
                _result.Data = Groupdata;
            }
            catch (Exception Ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, Ex, "0", _businessLayer + "GetVerificationLedgerbyId");
                throw;
            }
            return _result;
        }

        /// <summary>
        /// Maps a LedgerCreation domain object to its data type, so this method needs its own
        /// configured map pair apart from the LedgerDetails ones. As with the other approvals,
        /// success means only a non-null string from accountsDbContext.ApproveLedger.
        /// </summary>
        public DomainEntities.ResponseResult<string> ApproveLedger(DomainEntities.LedgerCreation apprLedger)
        {
            DomainEntities.ResponseResult<string> _result = new DomainEntities.ResponseResult<string>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string reqdata = null;
            try
            {
                Data_Entities.LedgerCreation apprLedgerdata = Mapper.Map<DomainEntities.LedgerCreation, Data_Entities.LedgerCreation>(apprLedger);
                reqdata = accountsDbContext.ApproveLedger(apprLedgerdata);
                _result.Data = reqdata;
                if (reqdata != null)
                {
                    _result.IsSuccessful = true;
                }
                return _result;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Returns DCA entries for CCCode and invdate through
        /// accountsDbContext.GetmiscprincipalTaxDCA, which has a different name from this method,
        /// so search for that name when tracing the call. invdate stays a string all the way down,
        /// and this layer never parses or checks its format.
        /// </summary>
        public DomainEntities.ResponseResult<List<DomainEntities.DCA>> GetMiscPrinTaxDCA(string CCCode, string invdate)
        {
            DomainEntities.ResponseResult<List<DomainEntities.DCA>> _result = new DomainEntities.ResponseResult<List<DomainEntities.DCA>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                // Both arguments go straight through, so a null CCCode or invdate is handled, or
                // rejected, by the data layer alone.
                List<DomainEntities.DCA> DCAdata = Mapper.Map<List<Data_Entities.DCA>, List<DomainEntities.DCA>>(accountsDbContext.GetmiscprincipalTaxDCA(CCCode, invdate));
                _result.Data = DCAdata;
            }
            catch (Exception Ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, Ex, "0", _businessLayer + "GetMiscPrinTaxDCA");
                throw;
            }
            return _result;
        }
        /// <summary>
        /// Lists SubDCA rows for one DCACode through accountsDbContext.GetmiscSubDCADetailsbyDCA
        /// and maps them to the domain SubDCA list. IsSuccessful stays false on a good read.
        /// </summary>
        public DomainEntities.ResponseResult<List<DomainEntities.SubDCA>> GetSubDCAbyMiscDCA(string DCACode)
        {
            DomainEntities.ResponseResult<List<DomainEntities.SubDCA>> _result = new DomainEntities.ResponseResult<List<DomainEntities.SubDCA>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<DomainEntities.SubDCA> subdcadata = Mapper.Map<List<Data_Entities.SubDCA>, List<DomainEntities.SubDCA>>(accountsDbContext.GetmiscSubDCADetailsbyDCA(DCACode));
                _result.Data = subdcadata;
            }
            catch (Exception Ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, Ex, "0", _businessLayer + "GetSubDCAbyMiscDCA");
                throw;
            }
            return _result;
        }
        /// <summary>
        /// Takes no filter and maps every MiscClient the data layer returns. Nothing in this method
        /// limits or pages the list before it is placed in Data.
        /// </summary>
        public DomainEntities.ResponseResult<List<DomainEntities.MiscClient>> GetAllMiscClients()
        {
            DomainEntities.ResponseResult<List<DomainEntities.MiscClient>> _result = new DomainEntities.ResponseResult<List<DomainEntities.MiscClient>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<DomainEntities.MiscClient> clientdata = Mapper.Map<List<Data_Entities.MiscClient>, List<DomainEntities.MiscClient>>(accountsDbContext.GetAllMiscClients());
                _result.Data = clientdata;
            }
            catch (Exception Ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, Ex, "0", _businessLayer + "GetAllMiscClients");
                throw;
            }
            return _result;
        }
        /// <summary>
        /// Lists MiscSubClient rows for one Clientid string through
        /// accountsDbContext.GetmiscSubCleintDetails, a name spelled differently from this method.
        /// The id is passed unchecked.
        /// </summary>
        public DomainEntities.ResponseResult<List<DomainEntities.MiscSubClient>> GetMiscSubClient(string Clientid)
        {
            DomainEntities.ResponseResult<List<DomainEntities.MiscSubClient>> _result = new DomainEntities.ResponseResult<List<DomainEntities.MiscSubClient>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<DomainEntities.MiscSubClient> Subclientdata = Mapper.Map<List<Data_Entities.MiscSubClient>, List<DomainEntities.MiscSubClient>>(accountsDbContext.GetmiscSubCleintDetails(Clientid));
                _result.Data = Subclientdata;
            }
            catch (Exception Ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, Ex, "0", _businessLayer + "GetMiscSubClient");
                throw;
            }
            return _result;
        }
        /// <summary>
        /// Passes Value unchanged to accountsDbContext.GetmiscdedCCCodes, which decides what Value
        /// selects. This layer only maps the resulting list and logs any failure under GetMiscDedCC
        /// before rethrowing.
        /// </summary>
        public DomainEntities.ResponseResult<List<DomainEntities.MiscDedCC>> GetMiscDedCC(string Value)
        {
            DomainEntities.ResponseResult<List<DomainEntities.MiscDedCC>> _result = new DomainEntities.ResponseResult<List<DomainEntities.MiscDedCC>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<DomainEntities.MiscDedCC> DedCCdata = Mapper.Map<List<Data_Entities.MiscDedCC>, List<DomainEntities.MiscDedCC>>(accountsDbContext.GetmiscdedCCCodes(Value));
                _result.Data = DedCCdata;
            }
            catch (Exception Ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, Ex, "0", _businessLayer + "GetMiscDedCC");
                throw;
            }
            return _result;
        }
    }
}
