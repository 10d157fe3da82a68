/*
 * Wraps budget-report, invoice, user-approval and lookup queries from accountsDbContext in
 * ResponseResult envelopes for callers of the accounts business layer. Each method builds a
 * default envelope, forwards its arguments unchanged to the data-layer method of the same name,
 * and stores the result in Data. Most methods first convert the data entity or list to the domain
 * type of the same name with AutoMapper's static Mapper. When a read fails, the method logs
 * through _logHelper, tagging the entry with _businessLayer plus a method name, and rethrows. Only
 * ApproveUser and SaveNewUserRole map domain to data entity and set IsSuccessful, which they do
 * when the data layer returns a non-null string.
 */
using System;
using System.Collections.Generic;
using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.Interfaces;
using EltaLin.DataLayer;
using AutoMapper;

namespace EltaLin.BusinessLayer
{
    public partial class AccountsBusiness : IAccountBusinessInterface
    {
        /// <summary>
        /// Returns the budget rows that accountsDbContext yields for CCCode and Year, mapped to
        /// domain CCDetails. Both strings pass through untouched, so any format, null or
        /// empty-value handling happens below this layer.
        /// </summary>
        public ResponseResult<List<CCDetails>> GetCCBudgetDetailsByCodeForReport(string CCCode, string Year)
        {
            // The envelope starts with IsSuccessful false, ResponseCode 200 and no Data. The read
            // path only fills Data, so a caller gets IsSuccessful false and code 200 even after a
            // query that worked.
            ResponseResult<List<CCDetails>> ccdetails = new ResponseResult<List<CCDetails>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                // Mapping runs inside the try. A missing or failing AutoMapper configuration for
                // CCDetails is therefore logged and rethrown in the same way as a database error.
                List<CCDetails> ccdetailsResult = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.CCDetails>, List<CCDetails>>(accountsDbContext.GetCCBudgetDetailsByCodeForReport(CCCode, Year));
                ccdetails.Data = ccdetailsResult;
            }
            catch (Exception e)
            {
                // The method name is appended to _businessLayer to tag the log entry. The other
                // arguments are the same fixed values in every logging call in this file.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _businessLayer + "GetCCBudgetDetailsByCodeForReport");
                // A bare throw keeps the original stack trace. No envelope is returned on failure,
                // so callers must catch the exception themselves.
                throw;
            }
            return ccdetails;
        }
        /// <summary>
        /// Same read-map-wrap pattern as the CCDetails report, here for the DCA budget rows of one
        /// CCCode and Year.
        /// </summary>
        public ResponseResult<List<DCABudgetDetails>> GetDCABudgetDetailsForReport(string CCCode, string Year)
        {
            ResponseResult<List<DCABudgetDetails>> dcabudgetdetails = new ResponseResult<List<DCABudgetDetails>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<DCABudgetDetails> dcabudgetdetailsResult = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.DCABudgetDetails>, List<DCABudgetDetails>>(accountsDbContext.GetDCABudgetDetailsForReport(CCCode,Year));
                dcabudgetdetails.Data = dcabudgetdetailsResult;
            }
            catch (Exception e)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _businessLayer + "GetDCABudgetDetailsForReport");
                throw;
            }
            return dcabudgetdetails;
        }
        /// <summary>
        /// The six strings go to the data layer positionally in this order: Role, CCType, CCCode,
        /// DCACode, Year, Year1. Swapping two of them would still compile but would query with the
        /// wrong filters, so keep this call aligned with
        /// accountsDbContext.GetDCABudgetDetailedSummary.
        /// </summary>
        public ResponseResult<List<BudgetReportDCASummary>> GetDCABudgetDetailedSummary(string Role,string CCType, string CCCode, string DCACode, string Year, string Year1)
        {
            ResponseResult<List<BudgetReportDCASummary>> dcasummary = new ResponseResult<List<BudgetReportDCASummary>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<BudgetReportDCASummary> dcasummaryResult = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.BudgetReportDCASummary>, List<BudgetReportDCASummary>>(accountsDbContext.GetDCABudgetDetailedSummary(Role,CCType,CCCode,DCACode, Year, Year1));
                dcasummary.Data = dcasummaryResult;
            }
            catch (Exception e)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _businessLayer + "GetDCABudgetDetailedSummary");
                throw;
            }
            return dcasummary;
        }
      
        /// <summary>
        /// TotalDCABudget and TotalCosumedDCABudget are handed to the data layer as given. This
        /// method does no arithmetic or range check on them, so any figure derived from them in the
        /// result is computed by accountsDbContext.
        /// </summary>
        public ResponseResult<BudgetReportInvoiceData> GetCCInvoiceSummary(string CCCode, decimal TotalDCABudget, decimal TotalCosumedDCABudget)
        {
            ResponseResult<BudgetReportInvoiceData> invoicedata = new ResponseResult<BudgetReportInvoiceData>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                // A single object is mapped here rather than a list, so Data holds one
                // BudgetReportInvoiceData.
                BudgetReportInvoiceData invoicedataResult = Mapper.Map<EltaLin.DataLayer.Data_Entities.BudgetReportInvoiceData, BudgetReportInvoiceData>(accountsDbContext.GetCCInvoiceSummary(CCCode, TotalDCABudget, TotalCosumedDCABudget));
                invoicedata.Data = invoicedataResult;
            }
            catch (Exception e)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _businessLayer + "GetCCInvoiceSummary");
                throw;
            }
            return invoicedata;
        }
       
        /// <summary>
        /// Lists the client invoices that accountsDbContext returns for one CCCode, mapped to
        /// domain ClientInvoiceCreation entities.
        /// </summary>
        public ResponseResult<List<ClientInvoiceCreation>> GetAllInvoicebyCCCode(string CCCode)
        {
            ResponseResult<List<ClientInvoiceCreation>> cliendata = new ResponseResult<List<ClientInvoiceCreation>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<ClientInvoiceCreation> clientdataResult = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.ClientInvoiceCreation>, List<ClientInvoiceCreation>>(accountsDbContext.GetAllInvoicebyCCCode(CCCode));
                cliendata.Data = clientdataResult;
            }
            catch (Exception e)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _businessLayer + "GetAllInvoicebyCCCode");
                throw;
            }
            return cliendata;
        }
        /// <summary>
        /// Roleid is the only filter, so which cost centres come back depends entirely on how the
        /// data layer reads that value.
        /// </summary>
        public ResponseResult<List<CostCenter>> GetUserCC(int Roleid)
        {
            ResponseResult<List<CostCenter>> costcenter = new ResponseResult<List<CostCenter>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<CostCenter> ccResult = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.CostCenter>, List<CostCenter>>(accountsDbContext.GetUserCC(Roleid));
                costcenter.Data = ccResult;
            }
            catch (Exception e)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _businessLayer + "GetUserCC");
                throw;
            }
            return costcenter;
        }
        /// <summary>
        /// Returns the Users that the data layer selects for verification under Roleid. The domain
        /// Users type is also used by ViewApproveUserbyid, ApproveUser and GetAllProjectMgrs, so a
        /// change to the Users maps affects four methods in this file.
        /// </summary>
        public ResponseResult<List<Users>> GetVerificationUsers(int Roleid)
        {
            ResponseResult<List<Users>> pendingusers = new ResponseResult<List<Users>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<Users> pendUsers = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.Users>, List<Users>>(accountsDbContext.GetVerificationUsers(Roleid));
                pendingusers.Data = pendUsers;
            }
            catch (Exception e)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _businessLayer + "GetVerificationUsers");
                throw;
            }
            return pendingusers;
        }
        /// <summary>
        /// Fetches one user by userid, scoped by Roleid, and maps that single data entity to a
        /// domain Users.
        /// </summary>
        public ResponseResult<Users> ViewApproveUserbyid(int userid, int Roleid)
        {
            ResponseResult<Users> users = new ResponseResult<Users>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                Users users_ = Mapper.Map<EltaLin.DataLayer.Data_Entities.Users, Users>(accountsDbContext.ViewApproveUserbyid(userid, Roleid));
                users.Data = users_;
            }
            catch (Exception e)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _businessLayer + "ViewApproveUserbyid");
                throw;
            }
            return users;
        }
        /// <summary>
        /// Maps in the opposite direction from the readers, from domain Users to data-layer Users,
        /// so a domain-to-data map must exist for this type. The data layer's string result decides
        /// the success flag.
        /// </summary>
        public ResponseResult<string> ApproveUser(Users apprUsers)
        {
            ResponseResult<string> dataResult = new ResponseResult<string>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string resultRequestId = null;
            try
            {
                EltaLin.DataLayer.Data_Entities.Users users= Mapper.Map<BusinessLayer.DomainEntities.Users, EltaLin.DataLayer.Data_Entities.Users>(apprUsers);
                // Data is assigned before the test, so it mirrors whatever string ApproveUser
                // returned, including null.
                resultRequestId = accountsDbContext.ApproveUser(users);                  
                dataResult.Data = resultRequestId;
                // Any non-null return marks success. Only a null return leaves IsSuccessful false,
                // and a thrown exception never reaches this test.
                if (resultRequestId != null)
                {
                    dataResult.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                // Unlike the read methods, this catch only rethrows, so a failed approval writes
                // no entry through _logHelper here.
                throw;
            }
            return dataResult;
        }

        /// <summary>
        /// Masterids is passed as one string, not a collection. How several ids are encoded in it
        /// is decided by the data layer.
        /// </summary>
        public ResponseResult<List<MasterWorkFlowStatus>> GetMasterWorkFlowStatus(string Masterids, int Roleid)
        {
            ResponseResult<List<MasterWorkFlowStatus>> wfstatus = new ResponseResult<List<MasterWorkFlowStatus>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<MasterWorkFlowStatus> wfstatusResult = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.MasterWorkFlowStatus>, List<MasterWorkFlowStatus>>(accountsDbContext.GetMasterWorkFlowStatus(Masterids, Roleid));
                wfstatus.Data = wfstatusResult;
            }
            catch (Exception e)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _businessLayer + "GetMasterWorkFlowStatus");
                throw;
            }
            return wfstatus;
        }

        /// <summary>
        /// Returns the CheckSubClient rows for ClientCode under the role id Roelid. The method
        /// draws no conclusion from those rows, so callers read the outcome of the check from Data.
        /// </summary>
        public ResponseResult<List<CheckSubClient>> CheckSubClientbyClientCodebyRoleid(string ClientCode, int Roelid)
        {
            ResponseResult<List<CheckSubClient>> checkclient = new ResponseResult<List<CheckSubClient>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<CheckSubClient> checkclientresult = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.CheckSubClient>, List<CheckSubClient>>(accountsDbContext.CheckSubClientbyClientCodebyRoleid(ClientCode, Roelid));
                checkclient.Data = checkclientresult;
            }
            catch (Exception e)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _businessLayer + "CheckSubClientbyClientCodebyRoleid");
                throw;
            }
            return checkclient;
        }
       
        /// <summary>
        /// Returns the pending verification rows for one integer Masterid. Masterid is not checked
        /// before the query.
        /// </summary>
        public ResponseResult<List<VerificationPending>> GetVerificationPendingForMasterid(int Masterid)
        {
            ResponseResult<List<VerificationPending>> pending = new ResponseResult<List<VerificationPending>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<VerificationPending> pendingResult = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.VerificationPending>, List<VerificationPending>>(accountsDbContext.GetVerificationPendingForMasterid(Masterid));
                pending.Data = pendingResult;
            }
            catch (Exception e)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _businessLayer + "GetVerificationPendingForMasterid");
                throw;
            }
            return pending;
        }
        /// <summary>
        /// This parameterless lookup maps whatever list accountsDbContext returns. The lookups that
        /// follow differ from it only in entity type and log tag.
        /// </summary>
        public ResponseResult<List<FdpaymentType>> GetFDPaymentTypes()
        {
            ResponseResult<List<FdpaymentType>> fdpaymentTypes = new ResponseResult<List<FdpaymentType>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
               List<FdpaymentType> fdpaymentTypesResult = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.FdpaymentType>,List<FdpaymentType>>(accountsDbContext.GetFDPaymentTypes());
                fdpaymentTypes.Data = fdpaymentTypesResult;
            }
            catch (Exception e)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _businessLayer + "GetFDPaymentTypes");
                throw;
            }
            return fdpaymentTypes;
        }
       
        /// <summary>
        /// Takes no filter and returns every user that the data layer selects as a project manager.
        /// </summary>
        public ResponseResult<List<Users>> GetAllProjectMgrs()
        {
            ResponseResult<List<Users>> allusers = new ResponseResult<List<Users>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<Users> allusers_ = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.Users>, List<Users>>(accountsDbContext.GetAllProjectMgrs());
                allusers.Data = allusers_;
            }
            catch (Exception e)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _businessLayer + "GetAllProjectMgrs");
                throw;
            }
            return allusers;
        }
        /// <summary>
        /// Returns the CCTypes list that the data layer associates with workflow. The selection
        /// rule lives entirely in accountsDbContext.
        /// </summary>
        public ResponseResult<List<CCTypes>> GetCCTypesbyWorkFlow()
        {
            ResponseResult<List<CCTypes>> cctableTypes = new ResponseResult<List<CCTypes>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<CCTypes> cctableTypesResult = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.CCTypes>, List<CCTypes>>(accountsDbContext.GetCCTypesbyWorkFlow());
                cctableTypes.Data = cctableTypesResult;
            }
            catch (Exception e)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _businessLayer + "GetCCTypesbyWorkFlow");
                throw;
            }
            return cctableTypes;
        }
        /// <summary>
        /// Parameterless lookup of unsecured loan payment types, mapped to domain
        /// UnsecuredLoanTypes.
        /// </summary>
        public ResponseResult<List<UnsecuredLoanTypes>> GetUnsLoanPaymentTypes()
        {
            ResponseResult<List<UnsecuredLoanTypes>> unsLoantypes = new ResponseResult<List<UnsecuredLoanTypes>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<UnsecuredLoanTypes> unsLoandypesResult = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.UnsecuredLoanTypes>, List<UnsecuredLoanTypes>>(accountsDbContext.GetUnsLoanPaymentTypes());
                unsLoantypes.Data = unsLoandypesResult;
            }
            catch (Exception e)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _businessLayer + "GetUnsLoanPaymentTypes");
                throw;
            }
            return unsLoantypes;
        }
        /// <summary>
        /// Parameterless lookup of ledger types, mapped to domain LedgerTypes.
        /// </summary>
        public ResponseResult<List<LedgerTypes>> GetLedgerTypes()
        {
            ResponseResult<List<LedgerTypes>> ledgertypes = new ResponseResult<List<LedgerTypes>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<LedgerTypes> ledgerTypesResult = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.LedgerTypes>, List<LedgerTypes>>(accountsDbContext.GetLedgerTypes());
                ledgertypes.Data = ledgerTypesResult;
            }
            catch (Exception e)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _businessLayer + "GetLedgerTypes");
                throw;
            }
            return ledgertypes;
        }
        /// <summary>
        /// Parameterless lookup of refund payment types, mapped to domain RefundpaymentType.
        /// </summary>
        public ResponseResult<List<RefundpaymentType>> GetRefundPaymentTypes()
        {
            ResponseResult<List<RefundpaymentType>> refundpaymentTypes = new ResponseResult<List<RefundpaymentType>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<RefundpaymentType> refundpaymentTypesResult = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.RefundpaymentType>, List<RefundpaymentType>>(accountsDbContext.GetRefundPaymentTypes());
                refundpaymentTypes.Data = refundpaymentTypesResult;
            }
            catch (Exception e)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _businessLayer + "GetRefundPaymentTypes");
                throw;
            }
            return refundpaymentTypes;
        }
        /// <summary>
        /// The domain type here is Misc_IntrestTypes, not a class named for payment types. Its
        /// AutoMapper map is the one to change if the shape of this result changes.
        /// </summary>
        public ResponseResult<List<Misc_IntrestTypes>> GetMiscPaymentTypes()
        {
            ResponseResult<List<Misc_IntrestTypes>> miscpaymentTypes = new ResponseResult<List<Misc_IntrestTypes>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<Misc_IntrestTypes> miscpaymentTypesResult = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.Misc_IntrestTypes>, List<Misc_IntrestTypes>>(accountsDbContext.GetMiscPaymentTypes());
                miscpaymentTypes.Data = miscpaymentTypesResult;
            }
            catch (Exception e)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _businessLayer + "GetMiscPaymentTypes");
                throw;
            }
            return miscpaymentTypes;
        }
       
        /// <summary>
        /// Returns the TaxNos list from the data layer with no arguments, so any GST or DCA
        /// selection happens below this layer.
        /// </summary>
        public ResponseResult<List<TaxNos>> GetGstTaxNosForTaxDCA()
        {
            ResponseResult<List<TaxNos>> taxNos = new ResponseResult<List<TaxNos>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<TaxNos> taxNosResult = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.TaxNos>, List<TaxNos>>(accountsDbContext.GetGstTaxNosForTaxDCA());
                taxNos.Data = taxNosResult;
            }
            catch (Exception e)
            {
                // Log entries from this method carry the tag GetTaxNos rather than the method's
                // own name, so search the log for that tag when tracing failures here.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _businessLayer + "GetTaxNos");
                throw;
            }
            return taxNos;
        }
        /// <summary>
        /// Follows the same write pattern as ApproveUser. The domain BusinessRoles is mapped to the
        /// data entity and saved, and a non-null returned string marks success.
        /// </summary>
        public ResponseResult<string> SaveNewUserRole(BusinessRoles businessRole)
        {
            ResponseResult<string> dataResult = new ResponseResult<string>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string resultRequestId = null;
            try
            {
                EltaLin.DataLayer.Data_Entities.BusinessRoles businessroles = Mapper.Map<BusinessLayer.DomainEntities.BusinessRoles, EltaLin.DataLayer.Data_Entities.BusinessRoles>(businessRole);
                resultRequestId = accountsDbContext.SaveNewUserRole(businessroles);
                dataResult.Data = resultRequestId;
                if (resultRequestId != null)
                {
                    dataResult.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                // Exceptions from the save or the mapping propagate without logging, as in
                // ApproveUser.
                throw;
            }
            return dataResult;
        }
        /// <summary>
        /// Puts the data layer's string for Username and Logintype straight into Data, with no
        /// mapping. IsSuccessful stays false whatever the lookup finds, so callers must read Data
        /// itself.
        /// </summary>
        public ResponseResult<string> CheckUserbyUsername(string Username, string Logintype)
        {
            ResponseResult<string> dataResult = new ResponseResult<string>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                // The string result needs no AutoMapper step. A null from the data layer leaves
                // Data null.
                string resultRequestId = accountsDbContext.CheckUserbyUsername(Username,Logintype);
                dataResult.Data = resultRequestId;
            }
            catch (Exception e)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _businessLayer + "CheckUserbyUsername");
                throw;
            }
            return dataResult;
        }
    }
}
