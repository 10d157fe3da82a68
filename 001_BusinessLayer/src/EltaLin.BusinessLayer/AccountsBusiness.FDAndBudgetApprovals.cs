/*
 * Business-layer half of the accounts service for fixed deposits and for approving cost centres,
 * IT codes, and cost-centre and DCA budgets; each method wraps one accountsDbContext call of the
 * same name. Every method starts from a ResponseResult with IsSuccessful false, ResponseCode
 * Success and null Data, and uses the static AutoMapper Mapper to convert between the
 * DomainEntities and Data_Entities types of the same names, so those mappings must be configured
 * before any call. Save and approve methods map the domain object down, pass it to the data layer
 * and mark success only when a non-null string comes back. Read methods map the data-layer result
 * back up and never set IsSuccessful. Read methods log exceptions through _logHelper under their
 * own name before rethrowing; save and approve methods rethrow without logging.
 */
using EltaLin.DataLayer;
using System;
using System.Collections.Generic;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.Interfaces;
using AutoMapper;
using DataLayer = EltaLin.DataLayer.Data_Entities;
using TalvaroTestApplication.Utilities.Helpers;
using TalvaroTestApplication.Utilities;

namespace EltaLin.BusinessLayer
{
    public partial class AccountsBusiness : IAccountBusinessInterface
    {
        /// <summary>
        /// Maps the domain FDPayments to the data-layer FDPayments and hands it to
        /// accountsDbContext.SaveOpenFD. The returned string goes back unchanged in Data and is the
        /// only success signal.
        /// </summary>
        public ResponseResult<string> SaveOpenFD(FDPayments fdPay) 
        {
            // ResponseCode starts as Success and is never changed here, so a caller must read
            // IsSuccessful, not ResponseCode, to tell whether the save returned a value.
            ResponseResult<string> objResp = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)ResponseCode.Success,
                Data = null
            };

            // Declared before the try so the data-layer result can be copied into the response; it
            // stays null when the data layer returns null.
            string fdno = null;
            try
            {
                // The fully qualified generic arguments fix the direction: the domain object goes
                // in and a data-layer entity comes out.
                var fdpaymentmap = Mapper.Map<EltaLin.BusinessLayer.DomainEntities.FDPayments, EltaLin.DataLayer.Data_Entities.FDPayments>(fdPay);
                fdno = accountsDbContext.SaveOpenFD(fdpaymentmap);
                objResp.Data = fdno;
                // A null return leaves IsSuccessful false and Data null, and no exception is
                // raised for it. Any non-null string, whatever its content, becomes Data and sets
                // IsSuccessful to true.
                if (fdno != null)
                {
                    objResp.IsSuccessful = true;
                }
            }
            catch 
            {
                // Failures in mapping or in the data layer propagate to the caller without a
                // _logHelper entry, unlike in the read methods.
                throw;
            }
            return objResp;
        }

        /// <summary>
        /// Fetches every row accountsDbContext.GetFDNumbers returns and maps each data-layer
        /// FDNumber to the domain type; no argument or filter is applied here.
        /// </summary>
        public ResponseResult<List<FDNumber>> GetFDNumbers()
        {
            // Nothing in this method sets IsSuccessful to true, so a caller sees false even when
            // the list arrives; Data is what to inspect.
            ResponseResult<List<FDNumber>> objResp = new ResponseResult<List<FDNumber>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)ResponseCode.Success,
                Data = null
            };
            try
            {
                // The data-layer query runs inside the Map argument, so a failure in either the
                // query or the mapping reaches the same catch.
                var getfdnos = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.FDNumber>, List<EltaLin.BusinessLayer.DomainEntities.FDNumber>>(accountsDbContext.GetFDNumbers());
                objResp.Data = getfdnos;
            }
            catch (Exception ex)
            {
                // Logs with the TalvaroAPI tags, an empty string, user id "0" and a location built
                // from _businessLayer plus the method name. The bare throw then rethrows the
                // original exception with its stack trace intact.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetFDNumbers");
                throw;
            }
            return objResp;
        }

        /// <summary>
        /// Returns the FD payment rows for one FD number as domain FDPayments. Fdno is forwarded
        /// without checks, so what a null or unknown number yields is decided by the data layer.
        /// </summary>
        public ResponseResult<List<FDPayments>> GetFDDetailsbyFdno(string Fdno) 
        {
            ResponseResult<List<FDPayments>> objResp = new ResponseResult<List<FDPayments>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)ResponseCode.Success,
                Data = null
            };
            try
            {
                // Mapping a list maps each element with the FDPayments mapping, so the domain list
                // keeps the data layer's row order.
                var getfddeydetails = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.FDPayments>, List<EltaLin.BusinessLayer.DomainEntities.FDPayments>>(accountsDbContext.GetFDDetailsbyFdno(Fdno));
                objResp.Data = getfddeydetails;
            }
            catch (Exception ex)
            {
                // Logged under the name GetFDDetailsbyFdno so entries can be told apart from the
                // other reads, which share every other argument.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetFDDetailsbyFdno");
                throw;
            }
            return objResp;
        }

        /// <summary>
        /// Uses the same pattern as GetFDDetailsbyFdno but calls
        /// accountsDbContext.GetFDLastTransaction. The result is still typed as a list, so a caller
        /// reads the rows it gets rather than a single object.
        /// </summary>
        public ResponseResult<List<FDPayments>> GetFDLastTransaction(string Fdno) 
        {
            ResponseResult<List<FDPayments>> objResp = new ResponseResult<List<FDPayments>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)ResponseCode.Success,
                Data = null
            };
            try
            {
                var getfdlasttransaction = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.FDPayments>, List<EltaLin.BusinessLayer.DomainEntities.FDPayments>>(accountsDbContext.GetFDLastTransaction(Fdno));
                objResp.Data = getfdlasttransaction;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetFDLastTransaction");
                throw;
            }
            return objResp;
        }

        /// <summary>
        /// Passes the full closingdate DateTime, time part included, straight to the data layer and
        /// maps the DCA rows it returns back to domain DCA objects.
        /// </summary>
        public ResponseResult<List<DCA>> GetPartialFdDca(DateTime closingdate) 
        {
            ResponseResult<List<DCA>> objResp = new ResponseResult<List<DCA>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)ResponseCode.Success,
                Data = null
            };
            try
            {
                var getpartialfddca = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.DCA>, List<EltaLin.BusinessLayer.DomainEntities.DCA>>(accountsDbContext.GetPartialFdDca(closingdate));
                objResp.Data = getpartialfddca;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetPartialFdDca");
                throw;
            }
            return objResp;
        }

        /// <summary>
        /// Partial-FD counterpart of SaveOpenFD with the same success rule: a non-null string from
        /// accountsDbContext.SaveParitalFD is copied into Data and sets IsSuccessful.
        /// </summary>
        public ResponseResult<string> SaveParitalFD(FDPayments fdPay) 
        {
            ResponseResult<string> objResp = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)ResponseCode.Success,
                Data = null
            };

            string fdno = null;
            try
            {
                var fdpaymentmap = Mapper.Map<EltaLin.BusinessLayer.DomainEntities.FDPayments, EltaLin.DataLayer.Data_Entities.FDPayments>(fdPay);
                fdno = accountsDbContext.SaveParitalFD(fdpaymentmap);
                objResp.Data = fdno;
                if (fdno != null)
                {
                    objResp.IsSuccessful = true;
                }
            }
            catch 
            {
                // The exception reaches the caller unlogged, so any record of a failed partial
                // save has to come from higher up.
                throw;
            }
            return objResp;
        }

        /// <summary>
        /// Interest posting follows the same map, call and non-null check sequence. Nothing here
        /// calls CheckBalanceofIntFdDca first, so any balance check before saving interest is the
        /// caller's job.
        /// </summary>
        public ResponseResult<string> SaveFDInterest(FDPayments fdPay) 
        {
            ResponseResult<string> objResp = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)ResponseCode.Success,
                Data = null
            };

            string fdno = null;
            try
            {
                // The whole domain FDPayments is mapped, so any interest fields it carries reach
                // the data layer only if the configured mapping copies them.
                var fdpaymentmap = Mapper.Map<EltaLin.BusinessLayer.DomainEntities.FDPayments, EltaLin.DataLayer.Data_Entities.FDPayments>(fdPay);
                fdno = accountsDbContext.SaveFDInterest(fdpaymentmap);
                objResp.Data = fdno;
                if (fdno != null)
                {
                    objResp.IsSuccessful = true;
                }
            }
            catch
            {
                throw;
            }
            return objResp;
        }
        
        /// <summary>
        /// Forwards the interest date, DCA code and cost centre in that order and maps the
        /// DCABalance rows back. The method compares no amounts, so it only supplies balances for a
        /// caller or the data layer to judge.
        /// </summary>
        public ResponseResult<List<DCABalance>> CheckBalanceofIntFdDca(DateTime Intdate,string IntDCACode, string IntCC) 
        {
            ResponseResult<List<DCABalance>> objResp = new ResponseResult<List<DCABalance>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)ResponseCode.Success,
                Data = null
            };
            try
            {
                var intfddcabalance = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.DCABalance>, List<EltaLin.BusinessLayer.DomainEntities.DCABalance>>(accountsDbContext.CheckBalanceofIntFdDca(Intdate,IntDCACode,IntCC));
                objResp.Data = intfddcabalance;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "CheckBalanceofIntFdDca");
                throw;
            }
            return objResp;
        }

        /// <summary>
        /// Returns the cost centres waiting on a given role id and user id. Both strings are
        /// forwarded untouched, so the data layer decides what a null or unknown value returns.
        /// </summary>
        public ResponseResult<List<AddCostCenter>> GetApprovalCostCenterDetails(string RoleId,string UID) 
        {
            ResponseResult<List<AddCostCenter>> objResp = new ResponseResult<List<AddCostCenter>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)ResponseCode.Success,
                Data = null
            };
            try
            {
                var approvalcc = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.AddCostCenter>, List<EltaLin.BusinessLayer.DomainEntities.AddCostCenter>>(accountsDbContext.GetApprovalCostCenterDetails(RoleId,UID));
                objResp.Data = approvalcc;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetApprovalCostCenterDetails");
                throw;
            }
            return objResp;
        }

        /// <summary>
        /// Single-object read: maps the one data-layer AddCostCenter that accountsDbContext returns
        /// for the given code.
        /// </summary>
        public ResponseResult<AddCostCenter> GetApprovalCCbyCC(string CCCode) 
        {
            ResponseResult<AddCostCenter> objResp = new ResponseResult<AddCostCenter>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)ResponseCode.Success,
                Data = null
            };
            try
            {
                var approvalcc = Mapper.Map<EltaLin.DataLayer.Data_Entities.AddCostCenter, EltaLin.BusinessLayer.DomainEntities.AddCostCenter>(accountsDbContext.GetApprovalCCbyCC(CCCode));
                objResp.Data = approvalcc;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetApprovalCCbyCC");
                throw;
            }
            return objResp;
        }

        /// <summary>
        /// Maps the domain cost centre down and applies the same non-null-string success rule as
        /// the FD saves. The local is still named fdno but holds whatever ApproveCostCenter
        /// returns.
        /// </summary>
        public ResponseResult<string> ApproveCostCenter(AddCostCenter approveCC) 
        {
            ResponseResult<string> objResp = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)ResponseCode.Success,
                Data = null
            };
            string fdno = null;
            try
            {
                // The approval decision travels inside the mapped AddCostCenter itself; the method
                // has no separate approve or reject flag.
                var cctcostcenter = Mapper.Map<EltaLin.BusinessLayer.DomainEntities.AddCostCenter, EltaLin.DataLayer.Data_Entities.AddCostCenter>(approveCC);
                fdno = accountsDbContext.ApproveCostCenter(cctcostcenter);
                objResp.Data = fdno;
                if (fdno != null)
                {
                    objResp.IsSuccessful = true;
                }
            }
            catch
            {
                // The exception is rethrown unlogged, so a failed approval leaves no entry from
                // this layer.
                throw;
            }
            return objResp;
        }

        /// <summary>
        /// Lists IT codes for a role id. Unlike the cost-centre list, no user id is passed, so the
        /// result depends only on the role.
        /// </summary>
        public ResponseResult<List<ITCode>> GetApprovalItCodes(string Roleid) 
        {
            ResponseResult<List<ITCode>> objResp = new ResponseResult<List<ITCode>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)ResponseCode.Success,
                Data = null
            };
            try
            {
                var itcodes = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.ITCode>, List<EltaLin.BusinessLayer.DomainEntities.ITCode>>(accountsDbContext.GetApprovalItCodes(Roleid));
                objResp.Data = itcodes;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetApprovalItCodes");
                throw;
            }
            return objResp;
        }

        /// <summary>
        /// Looks up one IT code by its integer id and maps the single data-layer ITCode back. An id
        /// with no match yields whatever the data layer returns for it.
        /// </summary>
        public ResponseResult<ITCode> GetApprovalItCodeDetailsbyId(int id) 
        {
            ResponseResult<ITCode> objResp = new ResponseResult<ITCode>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)ResponseCode.Success,
                Data = null
            };
            try
            {
                var apprItcode = Mapper.Map<EltaLin.DataLayer.Data_Entities.ITCode, EltaLin.BusinessLayer.DomainEntities.ITCode>(accountsDbContext.GetApprovalItCodeDetailsbyId(id));
                objResp.Data = apprItcode;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetApprovalItCodeDetailsbyId");
                throw;
            }
            return objResp;
        }

        /// <summary>
        /// Applies the same map, call and non-null check as ApproveCostCenter, but for IT codes.
        /// </summary>
        public ResponseResult<string> ApproveITCode(ITCode apprItcode) 
        {
            ResponseResult<string> objResp = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)ResponseCode.Success,
                Data = null
            };
            string fdno = null;
            try
            {
                // The mapped ITCode is held in a local named cctcostcenter; it is the data-layer
                // ITCode passed to accountsDbContext.ApproveITCode.
                var cctcostcenter = Mapper.Map<EltaLin.BusinessLayer.DomainEntities.ITCode, EltaLin.DataLayer.Data_Entities.ITCode>(apprItcode);
                fdno = accountsDbContext.ApproveITCode(cctcostcenter);
                objResp.Data = fdno;
                if (fdno != null)
                {
                    objResp.IsSuccessful = true;
                }
            }
            catch
            {
                throw;
            }
            return objResp;
        }

        /// <summary>
        /// First step of the cost-centre budget flow: lists the AssignCCBudget entries shown to a
        /// role and user for verification.
        /// </summary>
        public ResponseResult<List<AssignCCBudget>> GetVerificationCCBudget(string RoleId,string UID) 
        {
            ResponseResult<List<AssignCCBudget>> objResp = new ResponseResult<List<AssignCCBudget>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)ResponseCode.Success,
                Data = null
            };
            try
            {
                var approvalgetccBudget = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.AssignCCBudget>, List<EltaLin.BusinessLayer.DomainEntities.AssignCCBudget>>(accountsDbContext.GetVerificationCCBudget(RoleId,UID));
                objResp.Data = approvalgetccBudget;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVerificationCCBudget");
                throw;
            }
            return objResp;
        }

        /// <summary>
        /// Fetches one AssignCCBudget by its integer budget id, typically one picked from the
        /// GetVerificationCCBudget list.
        /// </summary>
        public ResponseResult<AssignCCBudget> GetCCBudgetbyId(int Budgetid) 
        {
            ResponseResult<AssignCCBudget> objResp = new ResponseResult<AssignCCBudget>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)ResponseCode.Success,
                Data = null
            };
            try
            {
                var approvalgetccBudgetbyid = Mapper.Map<EltaLin.DataLayer.Data_Entities.AssignCCBudget, EltaLin.BusinessLayer.DomainEntities.AssignCCBudget>(accountsDbContext.GetCCBudgetbyId(Budgetid));
                objResp.Data = approvalgetccBudgetbyid;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetCCBudgetbyId");
                throw;
            }
            return objResp;
        }

        /// <summary>
        /// Even though it takes a single budget id, this returns a list of CCDetails rows, so a
        /// caller should expect one or more rows per budget.
        /// </summary>
        public ResponseResult<List<CCDetails>> GetApprovalCBudgetbyid(int BudgetId) 
        {
            ResponseResult<List<CCDetails>> objResp = new ResponseResult<List<CCDetails>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)ResponseCode.Success,
                Data = null
            };
            try
            {
                var approvalccbudget = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.CCDetails>, List<EltaLin.BusinessLayer.DomainEntities.CCDetails>>(accountsDbContext.GetApprovalCBudgetbyid(BudgetId));
                objResp.Data = approvalccbudget;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetApprovalCBudgetbyid");
                throw;
            }
            return objResp;
        }

        /// <summary>
        /// Final step of the cost-centre budget flow. The mapped AssignCCBudget goes to
        /// accountsDbContext.ApproveCostCenterBudget, and a non-null string result sets
        /// IsSuccessful.
        /// </summary>
        public ResponseResult<string> ApproveCostCenterBudget(AssignCCBudget apprccBudget) 
        {
            ResponseResult<string> objResp = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)ResponseCode.Success,
                Data = null
            };
            string fdno = null;
            try
            {
                // Field values set by the caller, such as the budget id read earlier, reach the
                // data layer only through this mapping.
                var approveccbudget = Mapper.Map<EltaLin.BusinessLayer.DomainEntities.AssignCCBudget, EltaLin.DataLayer.Data_Entities.AssignCCBudget>(apprccBudget);
                fdno = accountsDbContext.ApproveCostCenterBudget(approveccbudget);
                objResp.Data = fdno;
                if (fdno != null)
                {
                    objResp.IsSuccessful = true;
                }
            }
            catch
            {
                throw;
            }
            return objResp;
        }

        /// <summary>
        /// Lists amendments to cost-centre budgets for a role and user, mirroring
        /// GetVerificationCCBudget for the amendment side.
        /// </summary>
        public ResponseResult<List<AmendCCBudget>> GetApprovalCCAmendBudgetCDetails(string RoleId, string UID) 
        {
            ResponseResult<List<AmendCCBudget>> objResp = new ResponseResult<List<AmendCCBudget>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)ResponseCode.Success,
                Data = null
            };
            try
            {
                var approvalccbudget = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.AmendCCBudget>, List<EltaLin.BusinessLayer.DomainEntities.AmendCCBudget>>(accountsDbContext.GetApprovalCCAmendBudgetCDetails(RoleId, UID));
                objResp.Data = approvalccbudget;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetApprovalCCAmendBudgetCDetails");
                throw;
            }
            return objResp;
        }

        /// <summary>
        /// AmendType is sent together with AmendId, so the same id with a different type can return
        /// a different AmendCCBudget or none.
        /// </summary>
        public ResponseResult<AmendCCBudget> GetApprovalCCAmendBudgetById(int AmendId, string AmendType) 
        {
            ResponseResult<AmendCCBudget> objResp = new ResponseResult<AmendCCBudget>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)ResponseCode.Success,
                Data = null
            };
            try
            {
                var approvalccbudget = Mapper.Map<EltaLin.DataLayer.Data_Entities.AmendCCBudget, EltaLin.BusinessLayer.DomainEntities.AmendCCBudget>(accountsDbContext.GetApprovalCCAmendBudgetById(AmendId,AmendType));
                objResp.Data = approvalccbudget;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetApprovalCCAmendBudgetById");
                throw;
            }
            return objResp;
        }

        /// <summary>
        /// Approves a budget amendment with the same non-null-string success rule as the other
        /// approve methods.
        /// </summary>
        public ResponseResult<string> ApproveCostCenterBudgetAmend(AmendCCBudget apprccAmend) 
        {
            ResponseResult<string> objResp = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)ResponseCode.Success,
                Data = null
            };
            string fdno = null;
            try
            {
                // The whole AmendCCBudget is mapped down, including the amendment type and id the
                // caller read through GetApprovalCCAmendBudgetById.
                var approveccbudget = Mapper.Map<EltaLin.BusinessLayer.DomainEntities.AmendCCBudget, EltaLin.DataLayer.Data_Entities.AmendCCBudget>(apprccAmend);
                fdno = accountsDbContext.ApproveCostCenterBudgetAmend(approveccbudget);
                objResp.Data = fdno;
                if (fdno != null)
                {
                    objResp.IsSuccessful = true;
                }
            }
            catch
            {
                throw;
            }
            return objResp;
        }

        /// <summary>
        /// Lists the cost centres whose DCA budgets a role and user may verify, returned as
        /// CCDetails rather than as budget objects.
        /// </summary>
        public ResponseResult<List<CCDetails>> GetVerificationDCABudgets(string Roleid,string Uid) 
        {
            ResponseResult<List<CCDetails>> objResp = new ResponseResult<List<CCDetails>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)ResponseCode.Success,
                Data = null
            };
            try
            {
                var approvalcctype = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.CCDetails>, List<EltaLin.BusinessLayer.DomainEntities.CCDetails>>(accountsDbContext.GetVerificationDCABudgets(Roleid,Uid));
                objResp.Data = approvalcctype;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVerificationDCABudgets");
                throw;
            }
            return objResp;
        }

        /// <summary>
        /// Takes a cost-centre code, a year as a string, a cost-centre type and an integer role id.
        /// All four go to the data layer in this order and come back as DCABudgetDetails rows.
        /// </summary>
        public ResponseResult<List<DCABudgetDetails>> GetVerifyDCABudgetbyId(string CCCode,string Year,string CCType, int RoleId) 
        {
            ResponseResult<List<DCABudgetDetails>> objResp = new ResponseResult<List<DCABudgetDetails>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)ResponseCode.Success,
                Data = null
            };
            try
            {
                // RoleId is an int here while the listing methods take role ids as strings, so a
                // caller converts between the two forms.
                var getverifytypebyid = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.DCABudgetDetails>, List<EltaLin.BusinessLayer.DomainEntities.DCABudgetDetails>>(accountsDbContext.GetVerifyDCABudgetbyId(CCCode,Year,CCType,RoleId));
                objResp.Data = getverifytypebyid;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVerifyDCABudgetbyId");
                throw;
            }
            return objResp;
        }

        /// <summary>
        /// Uses the same CCCode, Year and CCType key as GetVerifyDCABudgetbyId but with no role,
        /// and returns a single AssignDCABudget instead of a list.
        /// </summary>
        public ResponseResult<AssignDCABudget> GetDCABudgetUpdationbyId(string CCCode, string Year, string CCType) 
        {
            ResponseResult<AssignDCABudget> objResp = new ResponseResult<AssignDCABudget>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)ResponseCode.Success,
                Data = null
            };
            try
            {
                // The single data-layer AssignDCABudget is mapped straight into Data, so whatever
                // the data layer returns for an unknown key is what Data holds.
                var getverifytypebyid = Mapper.Map<EltaLin.DataLayer.Data_Entities.AssignDCABudget, EltaLin.BusinessLayer.DomainEntities.AssignDCABudget>(accountsDbContext.GetDCABudgetUpdationbyId(CCCode, Year, CCType));
                objResp.Data = getverifytypebyid;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetDCABudgetUpdationbyId");
                throw;
            }
            return objResp;
        }
    }
}
