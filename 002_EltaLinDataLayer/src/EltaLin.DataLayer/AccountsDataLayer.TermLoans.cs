/*
 * Wraps the term-loan and agency stored procedures and queries behind one method per screen
 * action. Writes go through the Enterprise Library database in _namedDb: each builds a
 * stored-procedure command, binds the entity's fields, runs it and returns the status text from an
 * output parameter. Reads go through Dapper on dapperConnection, either as inline SQL or as stored
 * procedures, and map result columns to entity properties by name. The agency flow runs from save
 * or edit (SaveAgency, EditTermLoanAgency), to the pending list by role (GetApprovalTLAgency), to
 * one record (GetApproveTLAgencyCodebyid), to approval (ApproveTLAgency). The loan flow runs from
 * SaveTLDetails, to the grid readers on spGettermloangrid, to Verifytermloan and
 * UpdateTermLoanData, and then to payments.
 */
using Dapper;
using Microsoft.Practices.EnterpriseLibrary.Data;
using EltaLin.DataLayer.Data_Entities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using TalvaroTestApplication.Utilities;

namespace EltaLin.DataLayer
{
    public partial class AccountsDataLayer
    {
        /// <summary>
        /// Creates or updates a term-loan agency through spInsertUpdateAgency and returns the
        /// procedure's status text. The caller's CheckUpdationType and Action values are passed
        /// straight through to the procedure. A result of "Submitted" is what callers test for.
        /// </summary>
        public string SaveAgency(AddTermLoan agency)
        {
            var result = "";
            try
            {
                // _namedDb is shared by the class. Each call builds its own DbCommand, so no
                // parameters carry over from one call to the next.
                var db = _namedDb;
                DbCommand cmd = db.GetStoredProcCommand("spInsertUpdateAgency");
                cmd.CommandTimeout = _commandTimeOut;
                db.AddInParameter(cmd, "@Agencyid", DbType.String, agency.AgencyId);
                db.AddInParameter(cmd, "@CheckUpdationType", DbType.String, agency.CheckUpdationType);
                db.AddInParameter(cmd, "@Agencyname", DbType.String, agency.AgencyName);
                db.AddInParameter(cmd, "@AgencyAddress", DbType.String, agency.AgencyAddress);
                db.AddInParameter(cmd, "@Createdby", DbType.String, agency.Createdby);
                db.AddInParameter(cmd, "@Action", DbType.String, agency.Action);
                db.AddInParameter(cmd, "@RoleId", DbType.Int32, agency.RoleId);
                db.AddInParameter(cmd, "@Naturegrouppid", DbType.String, agency.NatureGroupId);
                db.AddInParameter(cmd, "@Groupid", DbType.String, agency.GroupId);
                db.AddInParameter(cmd, "@SubgroupId", DbType.Int32, agency.SubGroupId);
                // The output parameter is sized to 500 characters. The procedure writes its status
                // message here, and it is read back only after ExecuteNonQuery returns.
                db.AddOutParameter(cmd, "@Addupdateagencystatus", DbType.String, 500);
                db.ExecuteNonQuery(cmd);
                // Both branches return the same text as the procedure wrote it. If the value is
                // "Submitted", the literal is returned; any other value is returned unchanged, for
                // example an error message.
                if (db.GetParameterValue(cmd, "@Addupdateagencystatus").ToString() == "Submitted")
                {
                    result = "Submitted";
                }
                else
                {
                    result = db.GetParameterValue(cmd, "@Addupdateagencystatus").ToString();
                }
            }
            catch (Exception ex)
            {
                // Database errors from this write path are rethrown without the _logHelper call
                // that the Dapper read methods make.
                throw ex;
            }
            return result;
        }
        /// <summary>
        /// Lists agencies waiting for action by the given role. An empty list is returned when
        /// nothing matches.
        /// </summary>
        public List<AddTermLoan> GetApprovalTLAgency(string Roleid)
        {
            List<AddTermLoan> agencylist = new List<AddTermLoan>();
            try
            {
                // An agency qualifies when its Status is neither Approved nor Rejected and equals
                // one less than the LevelOfApproval held by this role in the agency's workflow
                // (WorkFlowLevelId matched to MasterOperationID). Example: a role at level 3 sees
                // agencies whose Status is 2. The inner join drops agencies with no matching
                // NatureOfGroup row.
                string query = @"Select termloanagencyid as ID, Agencycode as AgencyId,Agencyname AgencyName,NatureGroupName,i.Status Status,AgencyStatus from TermLoanAgency i join NatureOfGroup ng 
                                      on i.NatureGroupId=ng.NatureGroupId where i.Status not in('Approved','Rejected') and i.status in (select LevelOfApproval-1 from WorkFlowLevels where UserRoleID=@Roleid and MasterOperationID=I.WorkFlowLevelId)";
                // The anonymous object's Roleid property binds to @Roleid in the SQL. AsList
                // materialises the buffered result.
                agencylist = dapperConnection.Query<AddTermLoan>(query, new
                {
                    Roleid = Roleid
                }).AsList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetApprovalTLAgency");
                throw ex;
            }
            return agencylist;
        }
        /// <summary>
        /// Loads one agency by its agency code for the approval or edit screen. Group, subgroup and
        /// nature-group names are joined in.
        /// </summary>
        public AddTermLoan GetApproveTLAgencyCodebyid(string id)
        {
            AddTermLoan AAprtlagency = new AddTermLoan();
            try
            {
                // The lookup matches on Agencycode, not on the termloanagencyid key, and leaves
                // out rejected rows. Because MasterGroups and NatureOfGroup are inner joins, an
                // agency missing either link is not found. SubGroupName comes from a scalar
                // subquery and is null when no SubGroup row matches. WorkFlowLevelId is returned
                // as MOID.
                string query = @"Select termloanagencyid as ID, Agencycode as AgencyId,Agencyname AgencyName,Address as AgencyAddress,NatureGroupName,i.NatureGroupId NatureGroupId,i.Status Status,i.WorkFlowLevelId as MOID,
                                    i.GroupId GroupId,SubGroupId,GroupName,(Select Name from SubGroup where Id=i.SubGroupId) SubGroupName,AgencyStatus from TermLoanAgency i   
                                    join  NatureOfGroup ng on i.NatureGroupId=ng.NatureGroupId 
                                    join  MasterGroups m on m.GroupId=i.GroupId
                                    where Agencycode=@id and i.status !='Rejected'";
                // QuerySingle throws when the code matches no rows or more than one row. The
                // exception is logged and rethrown, so the empty AddTermLoan created above is
                // never returned on failure.
                AAprtlagency = dapperConnection.QuerySingle<AddTermLoan>(query, new
                {
                    id = id
                });
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetApproveTLAgencyCodebyid");
                throw ex;
            }
            return AAprtlagency;
        }
        /// <summary>
        /// Records an approve or reject decision on an agency through spApproveTLAgency. The
        /// procedure receives the acting role, the action, a remark and the agency status, and the
        /// method returns the procedure's status text.
        /// </summary>
        public string ApproveTLAgency(AddTermLoan apprtlagency)
        {
            var result = "";
            try
            {
                var db = _namedDb;
                DbCommand cmd = db.GetStoredProcCommand("spApproveTLAgency");
                cmd.CommandTimeout = _commandTimeOut;
                db.AddInParameter(cmd, "@RoleId", DbType.Int32, apprtlagency.RoleId);
                db.AddInParameter(cmd, "@Agencyid", DbType.String, apprtlagency.AgencyId);
                db.AddInParameter(cmd, "@Action", DbType.String, apprtlagency.Action);
                db.AddInParameter(cmd, "@Note", DbType.String, apprtlagency.RemarksNote);
                db.AddInParameter(cmd, "@AgencyStatus", DbType.String, apprtlagency.AgencyStatus);
                db.AddInParameter(cmd, "@Createdby", DbType.String, apprtlagency.Createdby);
                // This output parameter is sized to 100 characters, which is smaller than the 500
                // used by the other writes in this class.
                db.AddOutParameter(cmd, "@ApproveTLAgencyStatus", DbType.String, 100);
                db.ExecuteNonQuery(cmd);
                var compare = "Submitted";
                // Whether or not the status equals "Submitted", the method returns the text the
                // procedure wrote.
                if (db.GetParameterValue(cmd, "@ApproveTLAgencyStatus").ToString() == compare)
                {
                    result = db.GetParameterValue(cmd, "@ApproveTLAgencyStatus").ToString();
                }
                else
                {
                    result = db.GetParameterValue(cmd, "@ApproveTLAgencyStatus").ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
        /// <summary>
        /// Calls the same spInsertUpdateAgency procedure as SaveAgency with the same set of
        /// parameters. What separates an edit from a create is the values the caller puts in
        /// CheckUpdationType and Action.
        /// </summary>
        public string EditTermLoanAgency(AddTermLoan agency)
        {
            var result = "";
            try
            {
                var db = _namedDb;
                DbCommand cmd = db.GetStoredProcCommand("spInsertUpdateAgency");
                cmd.CommandTimeout = _commandTimeOut;
                db.AddInParameter(cmd, "@Agencyid", DbType.String, agency.AgencyId);
                db.AddInParameter(cmd, "@Agencyname", DbType.String, agency.AgencyName);
                db.AddInParameter(cmd, "@Agencyaddress", DbType.String, agency.AgencyAddress);
                db.AddInParameter(cmd, "@Createdby", DbType.String, agency.Createdby);
                db.AddInParameter(cmd, "@Action", DbType.String, agency.Action);
                db.AddInParameter(cmd, "@Roleid", DbType.Int32, agency.RoleId);
                db.AddInParameter(cmd, "@CheckUpdationType", DbType.String, agency.CheckUpdationType);
                db.AddInParameter(cmd, "@Naturegrouppid", DbType.String, agency.NatureGroupId);
                db.AddInParameter(cmd, "@Groupid", DbType.String, agency.GroupId);
                db.AddInParameter(cmd, "@SubgroupId", DbType.Int32, agency.SubGroupId);
                db.AddOutParameter(cmd, "@Addupdateagencystatus", DbType.String, 500);
                db.ExecuteNonQuery(cmd);
                if (db.GetParameterValue(cmd, "@Addupdateagencystatus").ToString() == "Submitted")
                {
                    result = "Submitted";
                }
                else
                {
                    result = db.GetParameterValue(cmd, "@Addupdateagencystatus").ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
        /// <summary>
        /// Returns the client invoice types from spGetClientInvoiceTypes. No parameters are sent.
        /// </summary>
        public List<CCInvoiceType> GetClientInvType()
        {
            List<CCInvoiceType> cb = new List<CCInvoiceType>();
            try
            {
                var storename = "spGetClientInvoiceTypes";
                // Dapper arguments in order: no parameters, no transaction, buffered, default
                // timeout, and the name treated as a stored procedure.
                cb = dapperConnection.Query<CCInvoiceType>(storename, null, null, true, null, CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetClientInvType");
                throw ex;
            }
            return cb;
        }
        /// <summary>
        /// Returns the rows of spGetTCSDCASDCAS mapped onto ClientInvoiceCreation. No parameters
        /// are sent.
        /// </summary>
        public List<ClientInvoiceCreation> GetTCSDCASDCAS()
        {
            List<ClientInvoiceCreation> cb = new List<ClientInvoiceCreation>();
            try
            {
                var storename = "spGetTCSDCASDCAS";
                cb = dapperConnection.Query<ClientInvoiceCreation>(storename, null, null, true, null, CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetTCSDCASDCAS");
                throw ex;
            }
            return cb;
        }
        public List<CostCenter> GetCostCenterbyInvType(string InvType)
        {
            List<CostCenter> cb = new List<CostCenter>();
            try
            {
                var storename = "spGetCostCenterbyInvType";
                cb = dapperConnection.Query<CostCenter>(storename, new
                {
                    InvType = InvType
                }, null, true, null, CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetCostCenterbyInvType");
                throw ex;
            }
            return cb;
        }
        public List<object> GetDynmaicData(int Type)
        {
            List<object> cb = new List<object>();
            try
            {
                var storename = "ZZZ";
                // Query<object> yields Dapper's dynamic row objects typed as object. Callers must
                // read them dynamically or serialise them rather than cast them to an entity.
                cb = dapperConnection.Query<object>(storename, new
                {
                    Type = Type
                }, null, true, null, CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetPaymentTypes");
                throw ex;
            }
            return cb;
        }

        /// <summary>
        /// Returns detailed ledger rows from spGetDetailLedger for one ledger, passing id and year
        /// as given. The rows are untyped, as in GetDynmaicData.
        /// </summary>
        public List<object> GetLedgerDetailedSummary(Int32 ledgerid, string id, string year)
        {
            List<object> cb = new List<object>();
            try
            {
                var storename = "spGetDetailLedger";
                // The timeout here is set explicitly to 3000 seconds instead of the default used
                // by the other Dapper calls. A long ledger query is therefore allowed to run for
                // up to 50 minutes before it fails.
                cb = dapperConnection.Query<object>(storename, new
                {
                    LedgerId = ledgerid,
                    id=id,
                    year=year
                }, null, true, 3000, CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetLedgerDetailedSummary");
                throw ex;
            }
            return cb;
        }
        /// <summary>
        /// Returns every agency code from spGetAllAgencies. The result presumably feeds the agency
        /// choice when a loan is created in SaveTLDetails.
        /// </summary>
        public List<AgencyCode> GetAllAgencyCodes()
        {
            List<AgencyCode> cb = new List<AgencyCode>();
            try
            {
                var storename = "spGetAllAgencies";
                cb = dapperConnection.Query<AgencyCode>(storename, null, null, true, null, CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetAllAgencyCodes");
                throw ex;
            }
            return cb;
        }
        /// <summary>
        /// Saves a new term loan through spSaveTLDetails and returns the procedure's status.
        /// Success is reported as "Successfull", spelled as the procedure writes it and not as
        /// "Submitted".
        /// </summary>
        public string SaveTLDetails(Termloancreation TL)
        {
            var result = "";
            try
            {
                var db = _namedDb;
                DbCommand cmd = db.GetStoredProcCommand("spSaveTLDetails");
                cmd.CommandTimeout = _commandTimeOut;
                db.AddInParameter(cmd, "@loantype", DbType.String, TL.LoanType);
                db.AddInParameter(cmd, "@Loanno", DbType.String, TL.LoanNo);
                db.AddInParameter(cmd, "@Agencycode", DbType.String, TL.AgencyNo);
                // Dates are bound as DateTime. Amounts, the installment count, the frequency and
                // the interest rate are all sent as strings, so any numeric conversion takes place
                // inside the procedure.
                db.AddInParameter(cmd, "@LoanApplydate", DbType.DateTime, TL.LoanAppliedDate);
                db.AddInParameter(cmd, "@DispAmount", DbType.String, TL.DisbursalAmt);
                db.AddInParameter(cmd, "@PrcAmount", DbType.String, TL.ProcessingAmt);
                db.AddInParameter(cmd, "@Amount", DbType.String, TL.TotalAmt);
                db.AddInParameter(cmd, "@Inststartdate", DbType.DateTime, TL.Installmentstartdate);
                db.AddInParameter(cmd, "@Instenddate", DbType.DateTime, TL.InstallmentEndDate);
                db.AddInParameter(cmd, "@NoofInstallments", DbType.String, TL.InstallmentNos);
                db.AddInParameter(cmd, "@InstallmentFreq", DbType.String, TL.Emifrequency);
                db.AddInParameter(cmd, "@Interestrate", DbType.String, TL.IntrestRate);
                db.AddInParameter(cmd, "@Bankname", DbType.String, TL.BankName);
                db.AddInParameter(cmd, "@Bankdate", DbType.DateTime, TL.Bankdate);
                db.AddInParameter(cmd, "@Modeofpay", DbType.String, TL.Modeofpay);
                db.AddInParameter(cmd, "@chequeno", DbType.String, TL.Instrumentno);
                db.AddInParameter(cmd, "@LoanPurpose", DbType.String, TL.Loanpurpose);
                db.AddInParameter(cmd, "@Roleid", DbType.Int32, TL.RoleId);
                db.AddInParameter(cmd, "@CreatedBy", DbType.String, TL.Createdby);
                db.AddOutParameter(cmd, "@AddTLStatus", DbType.String, 500);
                db.ExecuteNonQuery(cmd);
                // Callers compare against the exact text "Successfull". Any other value is the
                // procedure's message, passed through unchanged.
                if (db.GetParameterValue(cmd, "@AddTLStatus").ToString() == "Successfull")
                {
                    result = "Successfull";
                }
                else
                {
                    result = db.GetParameterValue(cmd, "@AddTLStatus").ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
        /// <summary>
        /// Fills the verification grid for a role. It shares spGettermloangrid with
        /// GettlverificationbyId and GetReturnVerificationtlId: here RoleId carries the value and
        /// Rowid is always an empty string.
        /// </summary>
        public List<Termloancreation> GetVerificationtlDetails(string RoleId)
        {
            List<Termloancreation> cdb = new List<Termloancreation>();
            try
            {
                var storename = "spGettermloangrid";
                cdb = dapperConnection.Query<Termloancreation>(storename, new
                {
                    RoleId = RoleId, Rowid = ""
                }, null, true, null, CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationtlDetails");
                throw ex;
            }
            return cdb;
        }
        /// <summary>
        /// Fetches grid rows for one loan by row id through spGettermloangrid, with RoleId sent as
        /// an empty string. The rows come back as a list, so zero or several rows do not raise an
        /// error here.
        /// </summary>
        public List<Termloancreation> GettlverificationbyId(string Rowid)
        {
            List<Termloancreation> cdb = new List<Termloancreation>();
            try
            {
                var storename = "spGettermloangrid";
                cdb = dapperConnection.Query<Termloancreation>(storename, new
                {
                    Rowid = Rowid, RoleId = ""
                },null, true, null, CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationcdbbyid");
                throw ex;
            }
            return cdb;
        }
        public string Verifytermloan(Termloancreation cdb)
        {
            var result = "";
            try
            {
                var db = _namedDb;
                DbCommand cmd = db.GetStoredProcCommand("spVerifyTermloan");
                cmd.CommandTimeout = _commandTimeOut;
                db.AddInParameter(cmd, "@Rid", DbType.String, cdb.Termloanid);
                db.AddInParameter(cmd, "@AprovalRemarks", DbType.String, cdb.AppRemarks);
                db.AddInParameter(cmd, "@Action", DbType.String, cdb.Appstatus);
                db.AddInParameter(cmd, "@RoleId", DbType.Int32, cdb.RoleId);
                db.AddInParameter(cmd, "@Createdby", DbType.String, cdb.Createdby);
                db.AddOutParameter(cmd, "@TLresult", DbType.String, 500);
                db.ExecuteNonQuery(cmd);
                if (db.GetParameterValue(cmd, "@TLresult").ToString() == "Submitted")
                {
                    result = "Submitted";
                }
                else
                {
                    result = db.GetParameterValue(cmd, "@TLresult").ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
        /// <summary>
        /// Loads a single loan for the returned-for-correction screen using the same procedure and
        /// arguments as GettlverificationbyId. The difference is that QuerySingle throws unless
        /// exactly one row comes back.
        /// </summary>
        public Termloancreation GetReturnVerificationtlId(string Rowid)
        {
            Termloancreation cdb = new Termloancreation();
            try
            {
                var storename = "spGettermloangrid";
                // This overload of QuerySingle takes no buffered flag, so its arguments are
                // parameters, transaction, timeout and command type.
                cdb = dapperConnection.QuerySingle<Termloancreation>(storename, new
                {
                    Rowid = Rowid, RoleId = ""
                }, null, null, CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetReturnCentraldaybookbyId");
                throw ex;
            }
            return cdb;
        }
        /// <summary>
        /// Resubmits a returned loan through spTermloanReturnupdation. The loan type, agency, bank
        /// name, mode of payment and instrument number are not sent, so this call cannot change
        /// them.
        /// </summary>
        public string UpdateTermLoanData(Termloancreation TL)
        {
            var result = "";
            try
            {
                var db = _namedDb;
                DbCommand cmd = db.GetStoredProcCommand("spTermloanReturnupdation");
                cmd.CommandTimeout = _commandTimeOut;
                db.AddInParameter(cmd, "@Termloanid", DbType.String, TL.Termloanid); 
                db.AddInParameter(cmd, "@LoanApplydate", DbType.DateTime, TL.LoanAppliedDate);
                db.AddInParameter(cmd, "@DispAmount", DbType.String, TL.DisbursalAmt);
                db.AddInParameter(cmd, "@PrcAmount", DbType.String, TL.ProcessingAmt);
                db.AddInParameter(cmd, "@Amount", DbType.String, TL.TotalAmt);
                db.AddInParameter(cmd, "@Inststartdate", DbType.DateTime, TL.Installmentstartdate);
                db.AddInParameter(cmd, "@Instenddate", DbType.DateTime, TL.InstallmentEndDate);
                db.AddInParameter(cmd, "@NoofInstallments", DbType.String, TL.InstallmentNos);
                db.AddInParameter(cmd, "@InstallmentFreq", DbType.String, TL.Emifrequency);
                db.AddInParameter(cmd, "@Interestrate", DbType.String, TL.IntrestRate);
                // @Bankdate is added only when LoanType is exactly "Capital", and the comparison
                // is case-sensitive. For any other type the parameter is left off the command
                // entirely, so the procedure's own handling of a missing @Bankdate applies.
                if (TL.LoanType == "Capital")
                {
                    db.AddInParameter(cmd, "@Bankdate", DbType.DateTime, TL.Bankdate);
                }
                db.AddInParameter(cmd, "@LoanPurpose", DbType.String, TL.Loanpurpose);
                db.AddInParameter(cmd, "@Roleid", DbType.Int32, TL.RoleId);
                db.AddInParameter(cmd, "@CreatedBy", DbType.String, TL.Createdby);
                db.AddOutParameter(cmd, "@TLresult", DbType.String, 500);
                db.ExecuteNonQuery(cmd);
                // Success is again signalled by "Successfull"; any other status text is returned
                // as written.
                if (db.GetParameterValue(cmd, "@TLresult").ToString() == "Successfull")
                {
                    result = "Successfull";
                }
                else
                {
                    result = db.GetParameterValue(cmd, "@TLresult").ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
        /// <summary>
        /// Returns loan numbers of the given Type from spGettermloannos for the payment screens.
        /// </summary>
        public List<Termloannos> GetAllloans(string Type)
        {
            List<Termloannos> cdb = new List<Termloannos>();
            try
            {
                var storename = "spGettermloannos";
                cdb = dapperConnection.Query<Termloannos>(storename, new
                {
                    Type = Type
                }, null, true, null, CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetAllloans");

                throw ex;
            }
            return cdb;
        }
        /// <summary>
        /// Despite the method name, this reads spGetloandetails by Type and maps the rows onto
        /// Termloanpayment. It is a candidate source of the balance and installment figures that
        /// Savetermloanpaymentdetails later sends back.
        /// </summary>
        public List<Termloanpayment> GetAgencycode(string Type)
        {
            List<Termloanpayment> cdb = new List<Termloanpayment>();
            try
            {
                var storename = "spGetloandetails";
                cdb = dapperConnection.Query<Termloanpayment>(storename, new
                {
                    Type = Type
                }, null, true, null, CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "Termloanpayment");
                throw ex;
            }
            return cdb;
        }
        /// <summary>
        /// Records a repayment against a loan through spSaveTLPayment and returns its status.
        /// "Successfull" means the payment was saved.
        /// </summary>
        public string Savetermloanpaymentdetails(Termloanpayment TLP)
        {
            var result = "";
            try
            {
                var db = _namedDb;
                DbCommand cmd = db.GetStoredProcCommand("spSaveTLPayment");
                cmd.CommandTimeout = _commandTimeOut;
                db.AddInParameter(cmd, "@Paymenttype", DbType.String, TLP.PaymentType);
                db.AddInParameter(cmd, "@Loanno", DbType.String, TLP.LoanNo);
                db.AddInParameter(cmd, "@BalPrAmount", DbType.String, TLP.BalAmount);
                db.AddInParameter(cmd, "@PriAmount", DbType.String, TLP.Principleamt);
                db.AddInParameter(cmd, "@IntAmount", DbType.String, TLP.IntrestAmt);
                // Unlike SaveTLDetails, the installment count here is bound as Int32, so instno
                // must be convertible to an integer when the command executes.
                db.AddInParameter(cmd, "@NoofInstallments", DbType.Int32, TLP.instno);
                db.AddInParameter(cmd, "@LoanPurpose", DbType.String, TLP.TLPRemarks);
                db.AddInParameter(cmd, "@Bankname", DbType.String, TLP.BankName);
                db.AddInParameter(cmd, "@Bankdate", DbType.DateTime, TLP.Bankdate);
                db.AddInParameter(cmd, "@Modeofpay", DbType.String, TLP.Modeofpay);
                // Exactly one of the two payment references carries a real value, and the other is
                // sent as the string "0". Example: Modeofpay "Cheque" sends TLP.Cheque as
                // @chequeid and "0" as @instrumentno. Any other mode, such as "cheque" in lower
                // case or "NEFT", sends "0" as @chequeid and TLP.Instrumentno as @instrumentno.
                if(TLP.Modeofpay=="Cheque")
                {
                    db.AddInParameter(cmd, "@chequeid", DbType.String, TLP.Cheque);
                    db.AddInParameter(cmd, "@instrumentno", DbType.String, "0");
                }
                else
                {
                    db.AddInParameter(cmd, "@chequeid", DbType.String, "0");
                    db.AddInParameter(cmd, "@instrumentno", DbType.String, TLP.Instrumentno);
                }
                db.AddInParameter(cmd, "@BankRemarks", DbType.String, TLP.BankRemarks);
                db.AddInParameter(cmd, "@TotalAmount", DbType.String, TLP.TotalAmount);
                db.AddInParameter(cmd, "@Roleid", DbType.Int32, TLP.RoleId);
                db.AddInParameter(cmd, "@CreatedBy", DbType.String, TLP.Createdby);
                db.AddOutParameter(cmd, "@TermloanpaymentStatus", DbType.String, 500);
                db.ExecuteNonQuery(cmd);
                if (db.GetParameterValue(cmd, "@TermloanpaymentStatus").ToString() == "Successfull")
                {
                    result = "Successfull";
                }
                else
                {
                    result = db.GetParameterValue(cmd, "@TermloanpaymentStatus").ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
        /// <summary>
        /// Fills the payment verification grid for a role from spGettermloanpaymentgrid. RoleId
        /// carries the value and id is sent as an empty string, in the same pattern as
        /// GetVerificationtlDetails.
        /// </summary>
        public List<Termloanpayment> GetVerificationtlPDetails(string RoleId)
        {
            List<Termloanpayment> cdb = new List<Termloanpayment>();
            try
            {
                var storename = "spGettermloanpaymentgrid";
                cdb = dapperConnection.Query<Termloanpayment>(storename, new
                {
                    RoleId = RoleId, id = ""
                }, null, true, null, CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationtlPDetails");
                throw ex;
            }
            return cdb;
        }

    }
}
