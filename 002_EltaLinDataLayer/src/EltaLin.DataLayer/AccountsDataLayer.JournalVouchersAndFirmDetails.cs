/*
 * Reads and writes accounting data: cost-center menus and role applicability, firm regions,
 * ledgers, journal vouchers and their approval, ledger reports, firm profile lists and term loan
 * agencies. Reads go through the shared Dapper connection, either to stored procedures or to
 * inline SQL whose column aliases map rows onto entity properties by name. The three voucher
 * writes instead build Enterprise Library stored-procedure commands on the shared named database
 * and return the text of a string output parameter. Every method except those three writes logs a
 * failure through the shared log helper before rethrowing it. The methods keep no state between
 * calls, so they need no call order.
 */
using Dapper;
using TalvaroTestApplication.Utilities;
using EltaLin.DataLayer.Data_Entities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace EltaLin.DataLayer
{
    public partial class AccountsDataLayer
    {
        /// <summary>
        /// To Get cost centers list.
        /// </summary>
        public List<MenuItems> GetCostCenterMenu(string UID, string RID)
        {
            List<MenuItems> _subgrouplist = new List<MenuItems>();
            try
            {
                string storedProc = "spGetACCCCode";


                // The positional arguments are transaction, buffered, timeout and command type: no
                // transaction, rows buffered before ToList copies them, and a null timeout so the
                // connection default applies.
                _subgrouplist = dapperConnection.Query<MenuItems>(storedProc, new { UID = UID, RID = RID }, null, true, null, CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {

                // The method name is appended to the layer prefix so the log shows where the
                // failure happened, and the exception is rethrown so callers still see it.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetCostCenterMenu");
                throw ex;

            }
            return _subgrouplist;
        }
        #region Q Methods

        //FNo-02 PhaseII For Cost Center
        public UserApplicableforCC GetApplicableforCCbyRoleid(int RoleId)
        {
            string result = "";
            List<CostCenter> _costcenterlist = new List<CostCenter>();
            UserApplicableforCC _userinfo = new UserApplicableforCC();
            try
            {
                // RoleId is an int, so the quoted concatenation always gives a numeric literal
                // such as UserRoleId='5'.
                string costCenterDetailsStatement = "Select ApplicableForCC from UserRole where UserRoleId='" + RoleId + "' ";
                // QuerySingle throws when the role id matches no row or more than one, so an
                // unknown role ends in the catch below.
                result = dapperConnection.QuerySingle<string>(costCenterDetailsStatement);
                // Only the exact, case-sensitive text Yes loads cost centers. Any other value
                // leaves UserCC as the new object set it, while ApplicableforCC still carries the
                // raw column value.
                if (result == "Yes")
                {
                    string storedProc = "spGetUserCC";



                    // Only the role id is passed here. GetUserCCByRoleid calls the same procedure
                    // and also sends the role's stored cost-center type list.
                    _costcenterlist = dapperConnection.Query<CostCenter>(storedProc, new { RoleID = RoleId }, null, true, null, CommandType.StoredProcedure).ToList();

                    _userinfo.UserCC = _costcenterlist;
                }
                _userinfo.ApplicableforCC = result;
            }
            catch (Exception ex)
            {
                
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetApplicableforCCbyRoleid");
                throw ex;

            }
            return _userinfo;
        }

        //FNo-02 PhaseII For CostCenter
        public UserRoles GetRoleCCTypes(string CCTypeIds)
        {
            UserRoles _userinfo = new UserRoles();
            List<CCTypes> _CCTypeslist = new List<CCTypes>();
            try
            {
                List<int> _CCTypeIdList = new List<int>();
                // Splits a comma list, trims each piece and drops blanks and non-numbers. For
                // example " 3, x,7," gives [3, 7], and a null input gives an empty list.
                foreach (string id in (CCTypeIds ?? "").Split(','))
                {
                    int parsedId;
                    if (int.TryParse(id.Trim(), out parsedId))
                        _CCTypeIdList.Add(parsedId);
                }
                // Dapper expands the list parameter after IN into one parameter per element, so
                // the ids are never pasted into the SQL text.
                string CCTypeStatement = "Select CostCenterTypeID CCTypeID,CostCenterTypeName from CostCenterType where CostCenterTypeID in @CCTypeIdList";
                _CCTypeslist = dapperConnection.Query<CCTypes>(CCTypeStatement, new { CCTypeIdList = _CCTypeIdList }).AsList();
                _userinfo.ApplicableCCTypeslist = _CCTypeslist;
                List<int> _CCTypeIds = new List<int>();
                List<string> _CCTypeNames = new List<string>();
                // Fills the id and name lists from the same rows in the same order, so index i in
                // CCTypeIDs always matches index i in CCTypeNames.
                foreach (var items in _userinfo.ApplicableCCTypeslist)
                {
                    _CCTypeNames.Add(items.CostCenterTypeName);
                    _CCTypeIds.Add(items.CCTypeID);
                }
                _userinfo.CCTypeNames = _CCTypeNames;
                _userinfo.CCTypeIDs = _CCTypeIds;
            }
            catch (Exception ex)
            {
                
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetRoleDesign");
                throw ex;
            }
            return _userinfo;
        }
        //FNo-02 Ph. For Cost Centre PhaseII
        public UserApplicableforCC GetUserCCByRoleid(int Roleid)
        {
            UserApplicableforCC _userinfo = new UserApplicableforCC();
            List<CostCenter> _costcenterlist = new List<CostCenter>();
            UserRoles _userrole = new UserRoles();
            try
            {
                // Role_CCTypes is aliased to ApplicableForCCType so Dapper maps it onto the
                // UserRoles property of that name.
                string costCenterDetailsStatement = "Select ApplicableForCC,Role_CCTypes ApplicableForCCType from UserRole where UserRoleId='" + Roleid + "' ";
                // QuerySingleOrDefault throws if more than one role row matches the id.
                _userrole = dapperConnection.QuerySingleOrDefault<UserRoles>(costCenterDetailsStatement);
                if (_userrole.ApplicableForCC == "Yes")
                {
                    var types = _userrole.ApplicableForCCType;
                    string storedProc = "spGetUserCC";

                    // The role's type column is passed unchanged as CCTypeIDs, next to the role
                    // id.
                    _costcenterlist = dapperConnection.Query<CostCenter>(storedProc, new { RoleID = Roleid, CCTypeIDs = types }, null, true, null, CommandType.StoredProcedure).ToList();
                }
                _userinfo.ApplicableforCC = _userrole.ApplicableForCC;
                // UserCC is assigned even when cost centers do not apply, so in that case callers
                // get the empty list created above.
                _userinfo.UserCC = _costcenterlist;
            }
            catch (Exception ex)
            {
                
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetUserCCByRoleid");
                throw ex;

            }
            return _userinfo;
        }
        public FirmRegionDetails GetGroupRegions()
        {
            FirmRegionDetails _firmRegion = new FirmRegionDetails();
            List<Groups> _groups = new List<Groups>();
            bool _isRegionexist = false;
            try
            {
                string costCenterDetailsStatement = "Select IsRegionExist from Firm";
                // Yields false when Firm has no rows and throws if it has more than one, so the
                // region flag comes from a single firm record.
                _isRegionexist = dapperConnection.QuerySingleOrDefault<bool>(costCenterDetailsStatement);
                _firmRegion.isRegionExist = _isRegionexist;

                // Regions are fetched only when the flag is set. Otherwise Groups keeps whatever
                // FirmRegionDetails gives it by default.
                if (_isRegionexist)
                {

                    string profileInfoQry = "spGetFirmRegions";

                    // The empty anonymous object sends the procedure no parameters.
                    _groups = dapperConnection.Query<Groups>(profileInfoQry, new { }, null, true, null, CommandType.StoredProcedure).ToList();
                    _firmRegion.Groups = _groups;
                }
            }
            catch (Exception ex)
            {
                
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetGroupRegions");
                throw ex;
            }
            return _firmRegion;
        }
        #endregion

        #region JournalVoucher
        public List<Ledgers> Getledgers()
        {

            List<Ledgers> _salesprofitlist = new List<Ledgers>();
            try
            {

                string storedProc = "spGetLedgernew";
                // LID 0 goes to the same procedure that GetLedgerWithLID calls; the two methods
                // differ only in this value.
                _salesprofitlist = dapperConnection.Query<Ledgers>(storedProc, new { LID = 0 }, null, true, null, CommandType.StoredProcedure).ToList();
                

            }
            catch (Exception ex)
            {
                
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "Getledgers");
                throw ex;

            }
            return _salesprofitlist;
        }
        public List<Ledgers> GetLedgerWithLID(int Lid)
        {

            List<Ledgers> JV = new List<Ledgers>();
            try
            {

                string storedProc = "spGetLedgernew";
                JV = dapperConnection.Query<Ledgers>(storedProc, new {  LID = Lid }, null, true, null, CommandType.StoredProcedure).ToList();


            }
            catch (Exception ex)
            {
                
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "Getledgers");
                throw ex;

            }
            return JV;
        }
        public string Savejournal(JournalVoucherCreation journal)
        {


            string result = "";

            try
            {
                Database namedDb = _namedDb;


                // The command is built from the shared named database and receives the shared
                // timeout, unlike the Dapper reads, which use the connection default.
                DbCommand cmd = namedDb.GetStoredProcCommand("spJVCreation");
                cmd.CommandTimeout = _commandTimeOut;
                namedDb.AddInParameter(cmd, "@JVDate", DbType.DateTime, journal.JVCreationDate);
                namedDb.AddInParameter(cmd, "@Description", DbType.String, journal.JVRemarks);
                namedDb.AddInParameter(cmd, "@Amount", DbType.Decimal, journal.Amount);
                namedDb.AddInParameter(cmd, "@Createdby", DbType.String, journal.CreatedBy);
                // Ledgers, transaction types and amounts each travel as one string parameter, so
                // the caller must have put all voucher lines into these three values.
                namedDb.AddInParameter(cmd, "@Ledgers", DbType.String, journal.Ledgers);
                namedDb.AddInParameter(cmd, "@Trantypes", DbType.String, journal.Trantypes);
                namedDb.AddInParameter(cmd, "@Ledamounts", DbType.String, journal.Ledgeramounts);
                namedDb.AddInParameter(cmd, "@RoleId", DbType.Int32, journal.Roleid);
                // The size of 500 bounds how much status text the procedure can return.
                namedDb.AddOutParameter(cmd, "@JournalCreationSucess", DbType.String, 500);
                // The procedure reports its outcome through the output parameter rather than a
                // result set, so ExecuteNonQuery is enough.
                namedDb.ExecuteNonQuery(cmd);
                // Only the exact text Successfull counts as success. Any other output, such as a
                // message from the procedure, is returned to the caller unchanged.
                if (namedDb.GetParameterValue(cmd, "@JournalCreationSucess").ToString() == "Successfull")
                {
                    result = "Successfull";
                }
                else { result = namedDb.GetParameterValue(cmd, "@JournalCreationSucess").ToString(); ; }

            }
            catch (Exception ex)
            {
                // Rethrows without logging, unlike the read methods above and below.
                throw ex;

            }
            return result;
        }

        public List<JournalVoucherCreation> GetVerificationJV(string Roleid)
        {
            List<JournalVoucherCreation> _jvlist = new List<JournalVoucherCreation>();
           
            try
            {

                // Dapper binds this property to the @Roleid placeholder by name.
                var parms = new
                {
                    Roleid = Roleid
                };
                // The date is formatted as two-digit day, abbreviated month and four-digit year,
                // with the spaces replaced by hyphens. A voucher is listed only while it is
                // neither Approved nor Rejected and its Status equals one less than the role's
                // LevelOfApproval for its WorkFlowLevelId. For example, a role at level 2 sees
                // vouchers whose Status is 1. WorkFlowLevelId is returned as MOID.
                string storedProc = @"	Select REPLACE(DATE_FORMAT(JVCreationDate,'%d %b %Y'), ' ', '-')as Date ,TransactionRefno as TranNo,Description as JVRemarks,cast(Amount as decimal(16,2)) as Amount,jv.Status as Status,jv.WorkFlowLevelId as MOID
                                           from JVDetails jv where jv.Status not in ('Approved','Rejected') and 
                                           jv.Status in (select LevelOfApproval-1 from WorkFlowLevels where UserRoleID=@Roleid and MasterOperationID=jv.WorkFlowLevelId)";
                _jvlist = dapperConnection.Query<JournalVoucherCreation>(storedProc, parms).AsList();

            }

            catch (Exception ex)
            {
                
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationJV");
                throw ex;

            }



            return _jvlist;
        }
        public JournalVoucherCreation GetVerificationJVbyNo(string TranNo)
        {
           
            
            JournalVoucherCreation _jv=new JournalVoucherCreation();

            try
            {

                var parms = new
                {
                    TranNo=TranNo
                };
                // Same column mapping as GetVerificationJV, but it selects one voucher by
                // reference number with no status or role filter.
                string storedProc = @"Select REPLACE(DATE_FORMAT(JVCreationDate,'%d %b %Y'), ' ', '-')as Date ,TransactionRefno as TranNo,Description as JVRemarks,cast(Amount as decimal(16,2)) as Amount,jv.Status as Status,jv.WorkFlowLevelId as MOID
                                           from JVDetails jv where transactionrefno=@TranNo";
                // QuerySingle throws when no voucher or more than one matches, so an unknown
                // number ends as a logged exception rather than an empty object.
                _jv= dapperConnection.QuerySingle<JournalVoucherCreation>(storedProc, parms);

            }

            catch (Exception ex)
            {
                
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationJVbyNo");
                throw ex;

            }



            return _jv;
        }
        public List<JournalVoucherCreation> GetJVledgerDetailsbyTranno(string TranNo)
        {
           
            List<JournalVoucherCreation> _jvlist = new List<JournalVoucherCreation>();

            try
            {

                var parms = new
                {
                    TranNo = TranNo
                };
                // Returns one row per ledger line of the voucher, with Ledgers, Trantypes and
                // Ledgeramounts each holding a single line's value. The inner join leaves out
                // lines whose ledger id has no Ledger row.
                string storedProc = @"Select l.LedgerId as Ledgerids ,l.LedgerName as Ledgers,jv.TransactionType as Trantypes,cast(jv.Amount as decimal(16,2)) as Ledgeramounts from JVTransactionDetails jv join Ledger l on jv.ledgerid=l.LedgerId where jv.TransactionRefno=@TranNo";
                _jvlist = dapperConnection.Query<JournalVoucherCreation>(storedProc, parms).AsList();

            }

            catch (Exception ex)
            {
                
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetJVledgerDetailsbyTranno");
                throw ex;

            }



            return _jvlist;
        }
        public string ApproveJV(JournalVoucherCreation apprjv)
        {


            string result = "";

            try
            {
                Database namedDb = _namedDb;


                // Sends the action, status and note for one voucher to the approval procedure and
                // relays its string outcome, in the same way as Savejournal.
                DbCommand cmd = namedDb.GetStoredProcCommand("spApproveJV");
                cmd.CommandTimeout = _commandTimeOut;
                namedDb.AddInParameter(cmd, "@Action", DbType.String, apprjv.Action);
                namedDb.AddInParameter(cmd, "@Roleid", DbType.String, apprjv.Roleid);
                namedDb.AddInParameter(cmd, "@TranNo", DbType.String, apprjv.TranNo);
                namedDb.AddInParameter(cmd, "@Status", DbType.String, apprjv.Status);
                namedDb.AddInParameter(cmd, "@Note", DbType.String, apprjv.ApprovalNote);
                namedDb.AddInParameter(cmd, "@Createdby", DbType.String, apprjv.CreatedBy);
                // The status output is capped at 100 characters, while the two save methods allow
                // 500.
                namedDb.AddOutParameter(cmd, "@ApproveJVStatus", DbType.String, 100);

                namedDb.ExecuteNonQuery(cmd);
                // Same success rule as Savejournal: exactly Successfull, otherwise the procedure's
                // own text is returned.
                if (namedDb.GetParameterValue(cmd, "@ApproveJVStatus").ToString() == "Successfull")
                {
                    result = "Successfull";
                }
                else { result = namedDb.GetParameterValue(cmd, "@ApproveJVStatus").ToString(); ; }

            }
            catch (Exception ex)
            {
                // No logging here either; the caller receives the original exception object.
                throw ex;

            }
            return result;
        }
        public string Saveupdatejournal(JournalVoucherCreation journal)
        {


            string result = "";

            try
            {
                Database namedDb = _namedDb;


                // Takes the same inputs as Savejournal but calls the update procedure.
                DbCommand cmd = namedDb.GetStoredProcCommand("spJVUpdation");
                cmd.CommandTimeout = _commandTimeOut;
                namedDb.AddInParameter(cmd, "@JVDate", DbType.DateTime, journal.JVCreationDate);
                namedDb.AddInParameter(cmd, "@Description", DbType.String, journal.JVRemarks);
                namedDb.AddInParameter(cmd, "@Amount", DbType.Decimal, journal.Amount);
                namedDb.AddInParameter(cmd, "@Createdby", DbType.String, journal.CreatedBy);
                namedDb.AddInParameter(cmd, "@Ledgers", DbType.String, journal.Ledgers);
                namedDb.AddInParameter(cmd, "@Trantypes", DbType.String, journal.Trantypes);
                namedDb.AddInParameter(cmd, "@Ledamounts", DbType.String, journal.Ledgeramounts);
                // The extra @Tranno parameter tells the update procedure which voucher it works
                // on.
                namedDb.AddInParameter(cmd, "@Tranno", DbType.String, journal.TranNo);
                namedDb.AddInParameter(cmd, "@RoleId", DbType.Int32, journal.Roleid);
                namedDb.AddOutParameter(cmd, "@JournalUpdationSucess", DbType.String, 500);
                namedDb.ExecuteNonQuery(cmd);
                // Success is again the exact text Successfull; anything else is passed back to the
                // caller.
                if (namedDb.GetParameterValue(cmd, "@JournalUpdationSucess").ToString() == "Successfull")
                {
                    result = "Successfull";
                }
                else { result = namedDb.GetParameterValue(cmd, "@JournalUpdationSucess").ToString(); ; }
            }
            catch (Exception ex)
            {
                throw ex;

            }
            return result;
        }
        #endregion
        #region Ledger Report Data
        public LedgerReport GetLedgerReportData(int LedgerId, string FromDate, string ToDate, int CurrentYear, int Nextyear)
        {
            LedgerReport ledgerreport = new LedgerReport();
            
            List<LedgerReportDetails> ledger = new List<LedgerReportDetails>();
            
            LedgerCreation Gettypeinfo = new LedgerCreation();

            try
            {                                           
                
                string query = "spGetLedger";
                // Runs with a fixed 3000-second timeout instead of the shared one. The date range
                // is passed as strings, so their format must suit the procedure, and the two year
                // values go in as ledger-id parameters.
                ledger = dapperConnection.Query<LedgerReportDetails>(query, new { LedgerId = LedgerId, CurrentYear_LedgerId = CurrentYear, Nextyear_LedgerId = Nextyear, i_Fromdate = FromDate, i_Todate = ToDate }, null, true, 3000, CommandType.StoredProcedure).ToList();
                
                // LedgerId is an int, so the concatenated literal is always numeric. The inner
                // join finds a type only when the ledger's LedgerTypeId exists in LedgerTypes.
                string Typeinfo = "Select lt.LedgerTypeId LedgerTypeId,LedgerTypeName from ledger lg inner join LedgerTypes lt on lt.LedgerTypeId=lg.LedgerTypeId where LedgerId='" + LedgerId + "' ";
                // Gives null when the ledger or its type row is missing, and throws if more than
                // one row matches.
                Gettypeinfo = dapperConnection.QuerySingleOrDefault<LedgerCreation>(Typeinfo);
                
                // Report rows are returned either way; only the type id and name depend on this
                // lookup succeeding.
                if (Gettypeinfo != null)
                {
                    ledgerreport.LedgerReportData = ledger;
                    ledgerreport.LedgerTypeId = Gettypeinfo.LedgerTypeId;
                    
                    ledgerreport.LedgerTypeName = Gettypeinfo.LedgerTypeName;
                    
                }
                else
                {

                    ledgerreport.LedgerReportData = ledger;
                }
            }
            catch (Exception ex)
            {
                
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetLedgerReportData");
                throw ex;

            }

            return ledgerreport;
        }
        #endregion

        #region Basic Firm Info
        public List<BasicFirmInfo> GetFirmdetails()
        {

            List<BasicFirmInfo> _firmlist = new List<BasicFirmInfo>();
            try
            {

                // The subquery joins distinct region names, each prefixed with a comma and space
                // and with no separator, so regions A and B give ", A, B" with a leading comma.
                // The same list is repeated on every Firm row, and it is null when FirmRegionInfo
                // is empty.
                string storedProc = "select firmname as firmName,firmdescription as firmDescription,(SELECT GROUP_CONCAT(DISTINCT CONCAT(', ',Regionname) SEPARATOR '') From FirmRegionInfo) as Regionslist  from firm ";
                _firmlist = dapperConnection.Query<BasicFirmInfo>(storedProc).AsList();

            }

            catch (Exception ex)
            {
                
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetFirmdetails");
                throw ex;

            }



            return _firmlist;
        }
        public List<BasicFirmInfo> GetCapitaldetails()
        {

            List<BasicFirmInfo> _firmlist = new List<BasicFirmInfo>();
            try
            {

                // The inner join keeps only capital accounts whose type exists. Share price and
                // amount are cast to two decimals before they are mapped onto BasicFirmInfo.
                string storedProc = "select CapitalType as CapitalType,NoofShares as shares,cast(PriceofEachShare as decimal(10,2)) as Eachshare,cast(Amount as decimal(10,2)) as shareAmount from CapitalAccounts ca join CapitalType ct on ca.CapitalTypeId=ct.CapitalTypeId";
                _firmlist = dapperConnection.Query<BasicFirmInfo>(storedProc).AsList();

            }

            catch (Exception ex)
            {
                
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetCapitaldetails");
                throw ex;

            }



            return _firmlist;
        }
        public List<BasicFirmInfo> GetPromoterinfo()
        {

            List<BasicFirmInfo> _firmlist = new List<BasicFirmInfo>();
            try
            {

                // Promoter rows reuse BasicFirmInfo; only the two aliased properties are filled,
                // and the rest keep their defaults.
                string storedProc = "select promotername as Promoternames,promoteraddress as PromoterAddress from PromoterInfo";
                _firmlist = dapperConnection.Query<BasicFirmInfo>(storedProc).AsList();

            }

            catch (Exception ex)
            {
                
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetPromoterinfo");
                throw ex;

            }



            return _firmlist;
        }
        public List<BasicFirmInfo> Getshareholderinfo()
        {

            List<BasicFirmInfo> _firmlist = new List<BasicFirmInfo>();
            try
            {

                // Percent and share count are returned as stored, while price and total are cast
                // to two decimals.
                string storedProc = "select ShareHolderName as ShareHolderNames,SharePercent as ShareHolderPrecent,NoofShares as ShareHolderNoofShares,cast(EachSharePrice as decimal(10,2)) as ShareHolderSharePrice,cast(TotalValue as decimal(10,2)) as ShareHolderTotal from ShareHolderInfo";
                _firmlist = dapperConnection.Query<BasicFirmInfo>(storedProc).AsList();

            }

            catch (Exception ex)
            {
                
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "Getshareholderinfo");
                throw ex;

            }



            return _firmlist;
        }
        public List<BasicFirmInfo> ViewDirectorsinfo()
        {

            List<BasicFirmInfo> _firmlist = new List<BasicFirmInfo>();
            try
            {

                // Director rows fill only the three aliased properties of BasicFirmInfo.
                string storedProc = "select DirectorName as DirNames,DirectorAddress as Diraddresses,DirectorDesignation as DirDesignations from DirectorsInfo";
                _firmlist = dapperConnection.Query<BasicFirmInfo>(storedProc).AsList();

            }

            catch (Exception ex)
            {
                
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "ViewDirectorsinfo");
                throw ex;

            }



            return _firmlist;
        }
        #endregion

        #region Add Term Loan
        public List<AddTermLoan> GetAllATLDetails()
        {
            List<AddTermLoan> _atlExisting = new List<AddTermLoan>();
            try
            {

                // Lists every term loan agency that is not Rejected, with nature group and master
                // group names from inner joins, so an agency that lacks either match is left out.
                // SubGroupName and CloseStatus come from scalar subqueries and are null when
                // nothing matches. The closing status is looked up by agency code under a fixed
                // workflow level id.
                string storedProc = "Select termloanagencyid as ID, Agencycode as AgencyId,Agencyname AgencyName,Address as AgencyAddress, NatureGroupName, i.Status as AgencyStatus,			 " +
                    "				 i.GroupId GroupId, SubGroupId, GroupName,(Select Name from SubGroup where Id = i.SubGroupId) SubGroupName, " +
                    "				 (Select Status from ClosingDetails where ClosingFor = i.Agencycode and WorkFlowLevelId = 242) as CloseStatus from TermLoanAgency i " +
                                     "join NatureOfGroup ng on i.NatureGroupId = ng.NatureGroupId join MasterGroups m on m.GroupId = i.GroupId where " +
                                     "i.status != 'Rejected' ";
                   _atlExisting = dapperConnection.Query<AddTermLoan>(storedProc).AsList();

            }

            catch (Exception ex)
            {
                
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetAllATLDetails");
                throw ex;

            }



            return _atlExisting;
        }

        #endregion
    }
}
