/*
 * Reads and writes user, role, cost-center and lookup data for the accounts data layer, using two
 * access paths held as class-level fields. Most methods run an inline SQL query or a stored
 * procedure through the Dapper connection in dapperConnection and map the columns by name onto
 * entity types. The write methods (ApproveUser, SaveNewUserRole, UpdatePassword) go through the
 * Enterprise Library Database in _namedDb instead, because they need an output parameter that
 * carries a status string back to the caller. On failure, the Dapper methods log through
 * _logHelper with a tag built from _dataLayer and a name, then rethrow. The three write methods
 * rethrow without logging.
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
        /// Builds one Users object from up to three reads. It loads the user's profile, checks
        /// whether the role passed in takes cost centers, and if it does, loads that user's cost
        /// centers for that role. The cost-center check uses the Roleid argument, not the role id
        /// read back in the profile, so the two can differ.
        /// </summary>
        public Users ViewApproveUserbyid(int userid, int Roleid)
        {
            Users ObjUser = new Users();
            NewUsers users = new NewUsers();
            List<string> lstcc = new List<string>();
            List<CostCenter> lstccdetails = new List<CostCenter>();
            try
            {

                // Joins Users, UserRole and the employee table on user name, so the user must have
                // a matching row in all three for a row to come back. Dates are formatted in SQL,
                // so UpDob and UpDateofMarriage arrive as text rather than dates.
                string QueryNewuser = @"Select UserID Userid,u.UserName Username,u.Status Status,u.Password,u.Password CongfirmPassword,u.UserRoleId RoleId,u.WorkFlowLevelId MOID,UserRoleCode Appointed,
                                        EmployeeId,FirstName Firstname,MiddleName Middlename,LastName Lastname,Gender,DATE_FORMAT(DOB,'%d-%b-%Y') UpDob,Age,Martialstatus MartialStatus,
                                        DATE_FORMAT(DOMarriage,'%d-%b-%Y') UpDateofMarriage,
                                        [Spouse/HusbandName] SpouseName,NomineeName,NomineeGender,Relation,
                                        Mobileno Mobile,MailId workemail,PermanentAddress,JobType Jobtype,Department,JoiningCategory,JoiningType,Category,Appointmenttype Appointmenttype,u.Status Status
                                        from Users u
                                        inner join UserRole r on u.UserRoleId=r.UserRoleID
                                        inner join EmpolyeeInfo E on E.UserName=u.UserName
                                        where Userid=@Userid";
                // Dapper's QuerySingle throws if the query finds no row or more than one, so an
                // unknown id, or a user name duplicated in the employee table, ends in the catch
                // block.
                users = dapperConnection.QuerySingle<NewUsers>(QueryNewuser, new { Userid = userid });
                ObjUser.NewUserDetails = users;
                string F_CCapplicableQuery = @"Select ApplicableForCC from UserRole where UserRoleId=@Roleid ";
                // Also uses QuerySingle, so a role id with no UserRole row throws here after the
                // profile has already been read.
                string CcapplicableforRole = dapperConnection.QuerySingle<string>(F_CCapplicableQuery, new { Roleid = Roleid });

                ObjUser.ApplicableForCC = CcapplicableforRole;
                // The comparison is ordinal and case-sensitive. Only the exact text "Yes" loads
                // cost centers. For any other value, SelectedCCCode and SelectedCCDetails keep
                // whatever the Users constructor gave them.
                if (CcapplicableforRole == "Yes")
                {
                    // Returns only open, approved cost centers assigned to this user and role. The
                    // second sort key strips the 'CC-' prefix and casts the rest to a number, so
                    // 'CC-2' sorts before 'CC-10', unlike a plain text sort. The 'CCC' code is
                    // ordered by a separate first key.
                    string F_usersCCDetails = @"Select CC_Code,CONCAT(CC_Code,' , ',CC_Name) CC_Name from Cost_Center where CC_Status='Open' and 
	                                        Status='Approved' and CC_Code in (Select CCCode from UserCostCenters where UserId=@UserId and Roleid=@Roleid) GROUP by CC_Code,CC_Name ORDER BY CASE WHEN CC_Code='CCC' THEN CC_Code end ASC ,CASE WHEN CC_Code!='CCC' THEN CAST(REPLACE(CC_Code,'CC-','') AS SIGNED) END ASC";
                    lstccdetails = dapperConnection.Query<CostCenter>(F_usersCCDetails, new { UserId = userid, Roleid = Roleid }).AsList();
                    // Copies the codes in the same order as the details list, so SelectedCCCode[i]
                    // always belongs to SelectedCCDetails[i].
                    foreach (CostCenter ct in lstccdetails)
                    {
                        lstcc.Add(ct.CC_Code);
                    }

                    ObjUser.SelectedCCCode = lstcc;
                    ObjUser.SelectedCCDetails = lstccdetails;
                }
            }
            catch (Exception E)
            {
                // The log tag is _dataLayer followed by the method name. The exception is then
                // rethrown to the caller.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, E, "0", _dataLayer + "ViewApproveUserbyid");
                throw E;
            }
            return ObjUser;
        }

        public string ApproveUser(Users apprUsers)
        {
            string approvestatus = "";
            try
            {
                Database db = _namedDb;
                DbCommand cmd = db.GetStoredProcCommand("spApproveUser");
                cmd.CommandTimeout = _commandTimeOut;
                db.AddInParameter(cmd, "@UserRoleId", DbType.Int32, apprUsers.RoleID);
                db.AddInParameter(cmd, "@VerificationRoleId", DbType.Int32, apprUsers.VerificationRoleID);
                db.AddInParameter(cmd, "@UserId", DbType.Int32, apprUsers.Userid);
                db.AddInParameter(cmd, "@Action", DbType.String, apprUsers.Action);
                db.AddInParameter(cmd, "@Note", DbType.String, apprUsers.RemarksNote);
                db.AddInParameter(cmd, "@Createdby", DbType.String, apprUsers.Createdby);
                // The output parameter holds at most 100 characters of status text.
                db.AddOutParameter(cmd, "@ApproveUserStatus", DbType.String, 100);
                db.ExecuteNonQuery(cmd);
                string Status = "Submitted";

                // Both branches assign the output value, so the method returns the procedure's
                // text whether or not it equals "Submitted". A DBNull output becomes an empty
                // string through ToString.
                if (db.GetParameterValue(cmd, "@ApproveUserStatus").ToString() == Status)
                {
                    approvestatus = db.GetParameterValue(cmd, "@ApproveUserStatus").ToString(); ;
                }
                else
                {
                    approvestatus = db.GetParameterValue(cmd, "@ApproveUserStatus").ToString(); ;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return approvestatus;
        }

        /// <summary>
        /// Masterids is passed as a single string to spGetMasterWorkFlowStatus. How it is split or
        /// matched is decided inside the procedure. The log tag uses the procedure name rather than
        /// the method name.
        /// </summary>
        public List<MasterWorkFlowStatus> GetMasterWorkFlowStatus(string Masterids, int Roleid)
        {
            List<MasterWorkFlowStatus> ObjMasterWorkFlowStatus = new List<MasterWorkFlowStatus>();
            try
            {
                string storedProcedureName = "spGetMasterWorkFlowStatus";
                ObjMasterWorkFlowStatus = dapperConnection.Query<MasterWorkFlowStatus>(storedProcedureName,
                    new { Masterids = Masterids, Roleid = Roleid }, commandType: CommandType.StoredProcedure).AsList();
            }
            catch (Exception E)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, E, "0", _dataLayer + "spGetMasterWorkFlowStatus");
                throw E;
            }
            return ObjMasterWorkFlowStatus;
        }

        /// <summary>
        /// Returns a one-element list whose flags tell whether the caller's role is the first-level
        /// approver for workflow operation 114 (WFExist), and whether that role also applies to a
        /// client that has approved sub-clients (SubClientCExist).
        /// </summary>
        public List<CheckSubClient> CheckSubClientbyClientCodebyRoleid(string ClientCode, int Roelid)
        {
            List<CheckSubClient> ObjSubClientChk = new List<CheckSubClient>();
            CheckSubClient cscnoit = new CheckSubClient();
            int RoleOfSubClient = 0;
            try
            {
                // DISTINCT 1 yields at most one row, so the result is 1 when any approved
                // sub-client exists and 0 (QuerySingleOrDefault's default for int) when none does.
                string SubClientCChkQry = @"Select distinct 1 as Exist from SubClient where ClientCode=@ClientCode and  Status='Approved';";

                int subclntdata = dapperConnection.QuerySingleOrDefault<int>(SubClientCChkQry, new { ClientCode = ClientCode });

                string RoleDetailsqry = @"Select UserRoleID from WorkFlowLevels where MasterOperationID=114 and LevelOfApproval=1 and Status='1'";
                // QuerySingleOrDefault returns 0 when no active level-1 row exists and throws if
                // more than one row matches. With no row, a Roelid of 0 would count as a match.
                RoleOfSubClient = dapperConnection.QuerySingleOrDefault<int>(RoleDetailsqry);


                // Example: if the level-1 role is 7 and Roelid is 7, WFExist is 1. If Roelid is 5,
                // WFExist is 0, whatever the sub-client result.
                if (RoleOfSubClient == Roelid)
                {
                    cscnoit.WFExist = 1;
                }
                else
                {
                    cscnoit.WFExist = 0;
                }
                // Needs both conditions. With role 7, Roelid 7 and sub-clients present,
                // SubClientCExist is 1. With no sub-clients, or with Roelid 5, it is 0.
                if (subclntdata == 1 && RoleOfSubClient == Roelid)
                {
                    cscnoit.SubClientCExist = 1;
                }
                else
                {
                    cscnoit.SubClientCExist = 0;
                }

                ObjSubClientChk.Add(cscnoit);
            }
            catch (Exception E)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, E, "0", _dataLayer + "CheckSubClientbyClientCode");
                throw E;
            }
            return ObjSubClientChk;
        }

        /// <summary>
        /// The procedure's parameter is named MID, so the anonymous object's property must keep
        /// that name for Dapper to bind it.
        /// </summary>
        public List<VerificationPending> GetVerificationPendingForMasterid(int Masterid)
        {
            List<VerificationPending> ObjVerPendng = new List<VerificationPending>();
            try
            {
                string storedProcedureName = "spCheckVerificationPendingbyMid";
                ObjVerPendng = dapperConnection.Query<VerificationPending>(storedProcedureName,
                    new { MID = Masterid }, commandType: CommandType.StoredProcedure).ToList();

            }
            catch (Exception E)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, E, "0", _dataLayer + "GetVerificationPendingForMasterid");
                throw E;
            }
            return ObjVerPendng;
        }
        /// <summary>
        /// Lookup with no parameters. An empty result set gives an empty list, not null. The log
        /// tag here is "GetPaymentTypes", not the method name.
        /// </summary>
        public List<FdpaymentType> GetFDPaymentTypes()
        {
            List<FdpaymentType> ObjFDpaymentTypes = new List<FdpaymentType>();
            try
            {
                string storedProcedureName = "spGetFDPaymentTypes";
                ObjFDpaymentTypes = dapperConnection.Query<FdpaymentType>(storedProcedureName,
                     commandType: CommandType.StoredProcedure).ToList();


            }
            catch (Exception E)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, E, "0", _dataLayer + "GetPaymentTypes");
                throw E;
            }
            return ObjFDpaymentTypes;
        }

        /// <summary>
        /// Maps each row of spGetAllProjectMgrs onto Users by column name. Properties with no
        /// matching column keep their defaults.
        /// </summary>
        public List<Users> GetAllProjectMgrs()
        {
            List<Users> ObjUsers = new List<Users>();
            try
            {
                string storedProcedureName = "spGetAllProjectMgrs";
                ObjUsers = dapperConnection.Query<Users>(storedProcedureName,
                     commandType: CommandType.StoredProcedure).ToList();


            }
            catch (Exception E)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, E, "0", _dataLayer + "GetAllProjectMgrs");
                throw E;
            }
            return ObjUsers;
        }
        /// <summary>
        /// Returns cost-center types from spGetCCTypesbyWorkFlow. Which workflow is used is decided
        /// inside the procedure, since no argument is passed.
        /// </summary>
        public List<CCTypes> GetCCTypesbyWorkFlow()
        {
            List<CCTypes> lstcctypebywf = new List<CCTypes>();
            try
            {
                string storedProcedureName = "spGetCCTypesbyWorkFlow";
                lstcctypebywf = dapperConnection.Query<CCTypes>(storedProcedureName,
                     commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception E)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, E, "0", _dataLayer + "GetCCTypesbyWorkFlow");
                throw E;
            }
            return lstcctypebywf;
        }

        /// <summary>
        /// Lookup with no parameters. An empty result set gives an empty list.
        /// </summary>
        public List<UnsecuredLoanTypes> GetUnsLoanPaymentTypes()
        {
            List<UnsecuredLoanTypes> ObjUnsLoanTypes = new List<UnsecuredLoanTypes>();
            try
            {
                string storedProcedureName = "spGetUnsecuredloanPaymentTypes";
                ObjUnsLoanTypes = dapperConnection.Query<UnsecuredLoanTypes>(storedProcedureName,
                     commandType: CommandType.StoredProcedure).ToList();

            }
            catch (Exception E)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, E, "0", _dataLayer + "GetUnsLoanPaymentTypes");
                throw E;
            }
            return ObjUnsLoanTypes;
        }

        /// <summary>
        /// Lookup with no parameters. An empty result set gives an empty list.
        /// </summary>
        public List<LedgerTypes> GetLedgerTypes()
        {
            List<LedgerTypes> ObjLedgerTypes = new List<LedgerTypes>();
            try
            {
                string storedProcedureName = "spGetLedgerTypes";
                ObjLedgerTypes = dapperConnection.Query<LedgerTypes>(storedProcedureName,
                     commandType: CommandType.StoredProcedure).ToList();

            }
            catch (Exception E)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, E, "0", _dataLayer + "GetLedgerTypes");
                throw E;
            }
            return ObjLedgerTypes;
        }

        /// <summary>
        /// Lookup with no parameters. An empty result set gives an empty list.
        /// </summary>
        public List<RefundpaymentType> GetRefundPaymentTypes()
        {
            List<RefundpaymentType> ObjRefundPaymentTypes = new List<RefundpaymentType>();
            try
            {
                string storedProcedureName = "spGetRefundPaymentTypes";
                ObjRefundPaymentTypes = dapperConnection.Query<RefundpaymentType>(storedProcedureName,
                     commandType: CommandType.StoredProcedure).ToList();

            }
            catch (Exception E)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, E, "0", _dataLayer + "GetRefundPaymentTypes");
                throw E;
            }
            return ObjRefundPaymentTypes;
        }

        /// <summary>
        /// Lookup with no parameters, mapped onto Misc_IntrestTypes. An empty result set gives an
        /// empty list.
        /// </summary>
        public List<Misc_IntrestTypes> GetMiscPaymentTypes()
        {
            List<Misc_IntrestTypes> ObjMiscPmTypes = new List<Misc_IntrestTypes>();
            try
            {
                string storedProcedureName = "spGetMiscPaymentTypes";
                ObjMiscPmTypes = dapperConnection.Query<Misc_IntrestTypes>(storedProcedureName,
                     commandType: CommandType.StoredProcedure).ToList();

            }
            catch (Exception E)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, E, "0", _dataLayer + "GetMiscPaymentTypes");
                throw E;
            }
            return ObjMiscPmTypes;
        }

        public List<TaxNos> GetGstTaxNosForTaxDCA()
        {
            List<TaxNos> ObjTaxno = new List<TaxNos>();
            try
            {
                // The aliases TaxNoID and TaxNoDescription let Dapper fill the TaxNos properties
                // of those names. Only approved GST entries are returned.
                string FillQuery = " Select TaxId  AS TaxNoID, TaxNo AS TaxNoDescription from Taxes where TaxType = 'GST' and Status = 'Approved'";
                ObjTaxno = dapperConnection.Query<TaxNos>(FillQuery).AsList();
            }
            catch (Exception E)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, E, "0", _dataLayer + "GetGstTaxNosForTaxDCA");
                throw E;
            }
            return ObjTaxno;
        }

        public string SaveNewUserRole(BusinessRoles businessRole)
        {
            string RoleSTatus = "";

            try
            {
                Database db = _namedDb;
                DbCommand cmd = db.GetStoredProcCommand("spInsertUpdateRole");
                cmd.CommandTimeout = _commandTimeOut;
                db.AddInParameter(cmd, "@Action", DbType.String, businessRole.Action);
                db.AddInParameter(cmd, "@Roleid", DbType.Int32, businessRole.UserRoleID);
                db.AddInParameter(cmd, "@Createdby", DbType.String, businessRole.Createdby);
                db.AddInParameter(cmd, "@Rolecode", DbType.String, businessRole.RoleName);
                db.AddInParameter(cmd, "@Applicableforcc", DbType.String, businessRole.ApplicableForCC);
                db.AddInParameter(cmd, "@ApplicableCCTypes", DbType.String, businessRole.ApplicableCCTypes);
                db.AddOutParameter(cmd, "@RoleSucessStatus", DbType.String, 100);
                db.ExecuteNonQuery(cmd);
                // Whether or not the output matches this literal, both branches return the
                // output's text, so callers get the procedure's text unchanged.
                string Status = "Submited";

                if (db.GetParameterValue(cmd, "@RoleSucessStatus").ToString() == Status)
                {
                    RoleSTatus = db.GetParameterValue(cmd, "@RoleSucessStatus").ToString(); ;
                }
                else
                {
                    RoleSTatus = db.GetParameterValue(cmd, "@RoleSucessStatus").ToString(); ;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return RoleSTatus;
        }

        /// <summary>
        /// QuerySingleOrDefault&lt;string&gt; returns null when the procedure yields no row and
        /// throws if it yields more than one. Callers must therefore treat null as a distinct
        /// outcome.
        /// </summary>
        public string CheckUserbyUsername(string Username, string Logintype)
        {
            string NewResult = null;
            try
            {
                string storedprocedure = "spCheckUserName";
                NewResult = dapperConnection.QuerySingleOrDefault<string>(storedprocedure, new { Username = Username, Logintype = Logintype }, commandType: CommandType.StoredProcedure);
            }
            catch (Exception E)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, E, "0", _dataLayer + "CheckUserbyUsername");
                throw E;
            }

            return NewResult;
        }

        /// <summary>
        /// Reads office types from spGetNPCostCenterOfficeType into IXDEVELOfficetype. An empty
        /// result gives an empty list.
        /// </summary>
        public List<IXDEVELOfficetype> GetIXDEVELCostCenterBranchTypes()
        {

            List<IXDEVELOfficetype> ObjNbCcListType = new List<IXDEVELOfficetype>();
            try
            {
                string storedprocedure = "spGetNPCostCenterOfficeType";
                ObjNbCcListType = dapperConnection.Query<IXDEVELOfficetype>(storedprocedure,commandType: CommandType.StoredProcedure).ToList();
                
            }
            catch (Exception E)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, E, "0", _dataLayer + "GetIXDEVELCostCenterBranchTypes");
                throw E;

            }

            return ObjNbCcListType;

        }
        /// <summary>
        /// Changes the password for usr.Username under usr.LoginType through spUpdatePassword. It
        /// returns "Updated" on success, otherwise the procedure's own message. The password is
        /// passed on as given in usr.Password.
        /// </summary>
        public string UpdatePassword(Users usr)
        {
            string UpdatedPassword = "";

            try
            {
                Database db = _namedDb;
                DbCommand cmd = db.GetStoredProcCommand("spUpdatePassword");
                cmd.CommandTimeout = _commandTimeOut;
                db.AddInParameter(cmd, "@UserName", DbType.String, usr.Username);
                db.AddInParameter(cmd, "@Createdby", DbType.String, usr.Createdby);
                db.AddInParameter(cmd, "@NewPwd", DbType.String, usr.Password);
                db.AddInParameter(cmd, "@Logintype", DbType.String, usr.LoginType);
                // Holds up to 500 characters, room for a descriptive failure message.
                db.AddOutParameter(cmd, "@ChangepwdStatus", DbType.String, 500);
                db.ExecuteNonQuery(cmd);

                // Only the exact text "Updated" counts as success. Any other output, including an
                // empty string from DBNull, is returned as the message.
                if (db.GetParameterValue(cmd, "@ChangepwdStatus").ToString() == "Updated")
                {
                    UpdatedPassword = "Updated";
                }
                else
                {
                    UpdatedPassword = db.GetParameterValue(cmd, "@ChangepwdStatus").ToString(); ;
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }
            return UpdatedPassword;
        }

        /// <summary>
        /// Returns every ledger from spGetAllLedgers. An empty result gives an empty list.
        /// </summary>
        public List<LedgerCreation> GetAllLedgers()
        {
            List<LedgerCreation> OBjLedger = new List<LedgerCreation>();

            try
            {
                string storedProcedureName = "spGetAllLedgers";
                OBjLedger = dapperConnection.Query<LedgerCreation>(storedProcedureName,
                     commandType: CommandType.StoredProcedure).ToList();

            }
            catch (Exception E)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, E, "0", _dataLayer + "GetAllLedgers");
                throw E;
            }
            return OBjLedger;
        }
        public List<CCCashTransfer> GetCash(string cc)
        {
            List<CCCashTransfer> cct = new List<CCCashTransfer>();
            try
            {
                // IFNULL turns a missing opening balance into 0. The alias SessionCCBalance is the
                // CCCashTransfer property being filled. A cost center with no balance row gives an
                // empty list, not a zero entry.
                string CashLimit = "Select IFNULL(OpenningBalance,0)as SessionCCBalance from CostCenterBalance where CC_Code=@CC_Code";
                cct = dapperConnection.Query<CCCashTransfer>(CashLimit, new { CC_Code = cc }).AsList();
            }
            catch (Exception E)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, E, "0", _dataLayer + "GetCash");
                throw E;
            }
            return cct;
            
        }

        /// <summary>
        /// QuerySingleOrDefault replaces the preset instance, so an unknown Refno returns null
        /// rather than an empty PrintBankPayments. It throws if the procedure returns more than one
        /// row.
        /// </summary>
        public PrintBankPayments Getprint(string Refno)
        {
            PrintBankPayments pr = new PrintBankPayments();
            try
            {
                string storedProcedureName = "spGetWithdrawprint";
                pr = dapperConnection.QuerySingleOrDefault<PrintBankPayments>(storedProcedureName,
                    new { Refno = Refno }, commandType: CommandType.StoredProcedure);
            }
            catch (Exception E)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, E, "0", _dataLayer + "Getprint");
                throw E;
            }
            return pr;
        }
        /// <summary>
        /// UID and RID are passed as strings, so the procedure receives text even when it holds
        /// numeric ids.
        /// </summary>
        public List<AccountantCostCenter> GetACCCCCode(string UID, string RID)
        {
            List<AccountantCostCenter> cct = new List<AccountantCostCenter>();
            try
            {
                string storedProcedureName = "spGetAccntCCCode";
                cct = dapperConnection.Query<AccountantCostCenter>(storedProcedureName,
                    new { UID = UID, RID = RID }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception E)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, E, "0", _dataLayer + "GetACCCCCode");
                throw E;
            }
            return cct;
        }

        /// <summary>
        /// Filters master groups by NatureGroupId inside spGetMastergroupsbyNature. An empty result
        /// gives an empty list.
        /// </summary>
        public List<MasterGroup> GetMasterGroupbsbyNature(string NatureGroupId)
        {
            List<MasterGroup> lstmaster = new List<MasterGroup>();
            try
            {
                string storedProcedureName = "spGetMastergroupsbyNature";
                lstmaster = dapperConnection.Query<MasterGroup>(storedProcedureName,
                    new { NatureGroupId = NatureGroupId }, commandType: CommandType.StoredProcedure).ToList();

            }
            catch (Exception E)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, E, "0", _dataLayer + "GetMasterGroupbsbyNature");
                throw E;
            }
            return lstmaster;
        }
        /// <summary>
        /// Returns the sub-groups under GroupId. An unknown id gives an empty list, and errors are
        /// logged with this method's name before being rethrown.
        /// </summary>
        public List<SubGroup> GetAllSubGroupsbyGroupid(string GroupId)
        {
            List<SubGroup> lst = new List<SubGroup>();
            try
            {
                string storedProcedureName = "spGetgroupsbygrpid";
                lst = dapperConnection.Query<SubGroup>(storedProcedureName,
                    new { GroupId = GroupId }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception E)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, E, "0", _dataLayer + "GetAllSubGroupsbyGroupid");
                throw E;
            }
            return lst;
        }

    }
}
