/*
 * End-to-end tests of the Accounts API covering users, roles, approval hierarchies, firm profile,
 * cost-centre and DCA closing, look-ups and page-code configuration. Every call goes through the
 * Api helper, and Data unwraps the "Data" field of each JSON answer. NewUser, UserId and Approve
 * chain together: NewUser registers a user and assigns it a role, UserId turns the name into the
 * numeric id, and Approve acts on that id. SignIn probes credentials through the status code of
 * GetUserRoles, so a user still pending, rejected or marked as left answers 401.
 */
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;
using Xunit;

namespace EltaLin.Tests
{
    // Users, roles, the approval workflow, the firm profile, look-ups and page configuration
    // (Database/07-acc-users-workflow.sql).
    public class UsersWorkflowTests
    {
        /// <summary>
        /// Master operation ids sent to the workflow endpoints. UserCreation goes to NewUser's
        /// pre-approval, the pending list and the hierarchy duplicate check. CloseRoleCreation is
        /// the operation whose hierarchy the role test rewrites.
        /// </summary>
        const int UserCreation = 1000, CloseRoleCreation = 1002;

        static JToken Data(JToken answer) { return answer["Data"]; }

        static HttpStatusCode SignIn(string user, string password)
        {
            // Only the status code matters. OK means the credentials were accepted, and
            // Unauthorized is what the tests expect for users who are not approved.
            return Api.Client(user, password).GetAsync("api/Accounts/GetUserRoles").Result.StatusCode;
        }

        // An employee registered and given a role: a user waiting for approval.
        static string NewUser(string password, int roleId = Api.AdminRoleId, string ccCodes = "")
        {
            var name = Api.Unique("usr");
            // Api.AdminApproves(UserCreation) runs before the two posts, and each post must answer
            // "Submitted". Otherwise the helper fails the calling test before it returns a name.
            Api.AdminApproves(UserCreation);
            Assert.Equal("Submitted", (string)Data(Api.Post("api/Accounts/SaveNewUser", new { Username = name, Password = password, Firstname = "Ann", Lastname = "Lee", Department = "Accounts", Createdby = Api.Admin, Action = "Insert" })));
            Assert.Equal("Submitted", (string)Data(Api.Post("api/Accounts/SaveEmpRoleAssign", new { Username = name, RoleId = roleId, Createdby = Api.Admin, Action = "Insert", CCCode = ccCodes })));
            return name;
        }

        static int UserId(string name)
        {
            // The lookup uses Logintype=User and reads "Userid" from the answer, which the
            // workflow endpoints below take instead of the name.
            return (int)Data(Api.Get("api/Accounts/GetUserbyUsername?Username=" + name + "&Logintype=User"))["Userid"];
        }

        // The verifying role (roleId) acts on the user, who keeps its role (userRole).
        static string Approve(int userId, int roleId, string action = "Approve", int userRole = Api.AdminRoleId)
        {
            // The endpoint's status word comes back unchecked, because callers assert different
            // outcomes: "Submitted" for a valid action and "Failed" for a wrong role or a repeated
            // action.
            return (string)Data(Api.Read(Api.Send("PUT", "api/Accounts/ApproveUser", new { RoleID = userRole, VerificationRoleID = roleId, Userid = userId, Action = action, RemarksNote = "checked", Createdby = Api.Admin })));
        }

        [Fact]
        public void UserIsCreatedVerifiedApprovedAndSignsIn()
        {
            var name = NewUser("pw-1");
            var id = UserId(name);
            // The user exists as soon as it is registered, yet it cannot sign in until the
            // approval below.
            Assert.Equal("Exist", (string)Data(Api.Get("api/Accounts/CheckUserbyUsername?Username=" + name + "&Logintype=User")));
            Assert.Equal(HttpStatusCode.Unauthorized, SignIn(name, "pw-1"));
            Assert.Contains(Data(Api.Get("api/Accounts/GetVerificationUsers/" + Api.AdminRoleId)), u => (int)u["Userid"] == id);
            // The pending entry is keyed by the user id as text and tagged with code "users".
            Assert.Contains(Data(Api.Get("api/Accounts/GetVerificationPendingForMasterid/" + UserCreation)), p => (string)p["PendingNo"] == id.ToString() && (string)p["Code"] == "users");
            Assert.Equal("Ann", (string)Data(Api.Get("api/Accounts/ViewApproveUserbyid/" + id + "/" + Api.AdminRoleId))["NewUserDetails"]["Firstname"]);

            Assert.Equal("Submitted", Approve(id, Api.AdminRoleId));
            Assert.Equal(HttpStatusCode.OK, SignIn(name, "pw-1"));
            Assert.Equal("Active", (string)Data(Api.Get("api/Accounts/GetAllUserDetails")).Single(u => (string)u["Username"] == name)["Status"]);

            // Here the user changes its own password, with Createdby set to the user's name, and
            // the new password signs in immediately.
            Assert.Equal("Updated", (string)Data(Api.Read(Api.Send("PUT", "api/Accounts/UpdatePassword", new { Username = name, Password = "pw-2", Createdby = name, LoginType = "User" }))));
            Assert.Equal(HttpStatusCode.OK, SignIn(name, "pw-2"));
            // UpdateUser answers "Submitted", yet the next read already shows the new first name.
            Assert.Equal("Submitted", (string)Data(Api.Read(Api.Send("PUT", "api/Accounts/UpdateUser", new { Username = name, Firstname = "Anna", Lastname = "Lee", Createdby = Api.Admin, Action = "Update" }))));
            Assert.Equal("Anna", (string)Data(Api.Get("api/Accounts/GetEmployeeDetailsbyUser?UserName=" + name))["Firstname"]);
        }

        [Fact]
        public void RoleWorkflowLevelsAndRoleOperations()
        {
            var code = Api.Unique("Role");
            Assert.Equal("Submited", (string)Data(Api.Post("api/Accounts/SaveNewUserRole", new { RoleName = code, ApplicableForCC = "No", Createdby = Api.Admin, Action = "Insert" })));
            var roleId = (int)Data(Api.Get("api/Accounts/GetAllUserRoles")).Single(r => (string)r["RoleCode"] == code)["RoleID"];
            // The rename switches cost-centre applicability to "Yes" with CC type "1", and both
            // reads below must see the new values.
            Assert.Equal("Updated", (string)Data(Api.Read(Api.Send("PUT", "api/Accounts/UpdateUserRole", new { UserRoleID = roleId, RoleName = code + "N", ApplicableForCC = "Yes", ApplicableCCTypes = "1", Createdby = Api.Admin, Action = "Update" }))));
            Assert.Equal("Yes", (string)Data(Api.Get("api/Accounts/GetRoleDesign")).Single(r => (int)r["RoleID"] == roleId)["ApplicableForCC"]);
            Assert.Equal(code + "N", (string)Data(Api.Get("api/Accounts/GetAllUserRoles")).Single(r => (int)r["RoleID"] == roleId)["RoleCode"]);

            // Role ids and level ids pair up by position: the new role takes level 1 and the admin
            // role takes level 2, and the levels read back in that order.
            Assert.Equal("Updated", (string)Data(Api.Read(Api.Send("PUT", "api/Accounts/UpdateApprovalHierarchy", new { MasterID = CloseRoleCreation, RoleIds = roleId + "," + Api.AdminRoleId, LevelIds = "1,2", Createdby = Api.Admin }))));
            var levels = Data(Api.Get("api/Accounts/GetRoleOperationRoles/" + CloseRoleCreation))["WorlkFlowData"];
            Assert.Equal(new[] { roleId, Api.AdminRoleId }, levels.Select(l => (int)l["RoleID"]));
            // For the level-1 role the first status value is "1", while for the top-level admin
            // role it is "Approved".
            Assert.Equal("1", (string)Data(Api.Get("api/Accounts/GetStatuslist?MOID=" + CloseRoleCreation + "&ROID=" + roleId))[0]["Value"]);
            Assert.Equal("Approved", (string)Data(Api.Get("api/Accounts/GetStatuslist?MOID=" + CloseRoleCreation + "&ROID=" + Api.AdminRoleId))[0]["Value"]);
            Assert.True((bool)Data(Api.Get("api/Accounts/GetMasterWorkFlowStatus/" + CloseRoleCreation + "/" + roleId))[0]["WorkflowExist"]);

            // With WorkFlowType 1, CloseRoleCreation shows in the role's menu as an "Operation".
            // The later grant with WorkFlowType 0 on operation 1003 must give exactly one
            // configuration item, "UserRoles"; Single fails on any other count.
            Assert.Equal("Submitted", (string)Data(Api.Post("api/Accounts/SaveRoleOperaions", new { MasterOperationId = CloseRoleCreation, Readstatus = 1, Readoperroleids = roleId.ToString(), Createdby = Api.Admin, WorkFlowType = 1 })));
            Assert.Equal("Operation", (string)Data(Api.Get("api/Accounts/GetMenu?roleId=" + roleId)).Single(m => (string)m["Page"] == "CloseRoleCreation")["Type"]);
            Assert.Equal("Submitted", (string)Data(Api.Post("api/Accounts/SaveRoleOperaions", new { MasterOperationId = 1003, Readstatus = 1, Readoperroleids = roleId.ToString(), Createdby = Api.Admin, WorkFlowType = 0 })));
            Assert.Equal("UserRoles", (string)Data(Api.Get("api/Accounts/GetMenuConfigurationItems?RoleId=" + roleId)).Single()["Page"]);
        }

        [Fact]
        public void FirmProfileIsSavedAndReadBack()
        {
            var firm = Api.Unique("Firm");
            Assert.Equal("Submited", (string)Data(Api.Post("api/Accounts/SaveBasicFirmInfo", new
            {
                firmName = firm, firmDescription = "Builders", IsRegionExist = true, IsFirmExist = true, CreatedBy = Api.Admin, Regionslist = "North,South",
                Promoternames = "P One", PromoterAddress = "Main Road", ShareHolderNames = "S One", ShareHolderPrecent = "100", ShareHolderNoofShares = "10",
                ShareHolderSharePrice = "5", ShareHolderTotal = "50", DirNames = "D One", Diraddresses = "Hill Road", DirDesignations = "MD", NatureofBusiness = "Works",
                AccountCapitalNoofShare = 1000, AccountCapitalEachSharePrice = 10, AccountCapitalAmount = 10000, IssuedCapitalNoofShare = 800,
                IssuedCapitalEachSharePrice = 10, IssuedCapitalAmount = 8000, PaidCapitalNoofShare = 500, PaidCapitalEachSharePrice = 10, PaidCapitalAmount = 5000
            })));
            // Capital rows come back in the order authorised, issued, paid, with amounts formatted
            // to two decimals, for example 1000 × 10 = 10000 read back as "10000.00".
            Assert.Equal(new[] { "10000.00", "8000.00", "5000.00" }, Data(Api.Get("api/Accounts/GetCapitaldetails")).Select(c => (string)c["shareAmount"]));
            Assert.Equal("Paid-up Capital", (string)Data(Api.Get("api/Accounts/GetCapitaldetails"))[2]["CapitalType"]);
            // Only the first firm row is read, so this check relies on the firm just saved being
            // listed first.
            Assert.Equal(firm, (string)Data(Api.Get("api/Accounts/GetFirmdetails"))[0]["firmName"]);
            Assert.Equal(new[] { "North", "South" }, Data(Api.Get("api/Accounts/GetGroupRegions"))["Groups"].Select(g => (string)g["GroupName"]));
            Assert.Equal("P One", (string)Data(Api.Get("api/Accounts/GetPromoterinfo"))[0]["Promoternames"]);
            Assert.Equal("50.00", (string)Data(Api.Get("api/Accounts/Getshareholderinfo"))[0]["ShareHolderTotal"]);
            Assert.Equal("MD", (string)Data(Api.Get("api/Accounts/ViewDirectorsinfo"))[0]["DirDesignations"]);
            // Saving the firm profile must not affect the admin login.
            Assert.Equal(HttpStatusCode.OK, SignIn(Api.Admin, "admin@123"));
            // Saving again with only "North" replaces the region list rather than adding to it, so
            // GetFirmRegions then returns just North.
            Assert.Equal("Submited", (string)Data(Api.Post("api/Accounts/SaveBasicFirmInfo", new { firmName = firm, IsRegionExist = true, IsFirmExist = true, CreatedBy = Api.Admin, Regionslist = "North" })));
            Assert.Equal(new[] { "North" }, Data(Api.Get("api/Accounts/GetFirmRegions")).Select(r => (string)r["firmRegionName"]));
        }

        [Fact]
        public void UserCostCentresAreTheRolesApprovedCostCentres()
        {
            var role = Api.Unique("Site");
            // The role applies to cost centres of type "1". The approved cost centre must then be
            // offered for it, while the "Non-Performing" one must not.
            Assert.Equal("Submited", (string)Data(Api.Post("api/Accounts/SaveNewUserRole", new { RoleName = role, ApplicableForCC = "Yes", ApplicableCCTypes = "1", Createdby = Api.Admin, Action = "Insert" })));
            var roleId = (int)Data(Api.Get("api/Accounts/GetAllUserRoles")).Single(r => (string)r["RoleCode"] == role)["RoleID"];
            var cc = CostCentreBudgetTests.ApprovedCostCentre().Code;
            Assert.Contains(Data(Api.Get("api/Accounts/GetUserCCByRoleid?Roleid=" + roleId))["UserCC"], c => (string)c["CC_Code"] == cc);
            Assert.DoesNotContain(Data(Api.Get("api/Accounts/GetUserCC/" + roleId)), c => (string)c["CC_Code"] == CostCentreBudgetTests.ApprovedCostCentre("Non-Performing").Code);

            // The user is created with the new role and the cost centre, and is approved by the
            // admin role while keeping roleId as its own role.
            var id = UserId(NewUser("pw-1", roleId, cc));
            Assert.Equal(cc, (string)Data(Api.Get("api/Accounts/ViewApproveUserbyid/" + id + "/" + roleId))["SelectedCCCode"].Single());
            Assert.Equal("Submitted", Approve(id, Api.AdminRoleId, "Approve", roleId));
            // After approval the user's cost-centre menu holds exactly that one centre, and
            // CheckCCForRole reports the role as having one.
            Assert.Equal(cc, (string)Data(Api.Get("api/Accounts/GetCostCenterMenu?UID=" + id + "&RID=" + roleId)).Single()["SessionCCVal"]);
            Assert.Equal("Exist", (string)Data(Api.Get("api/Accounts/CheckCCForRole?Roleid=" + roleId)));
        }

        [Fact]
        public void ClosingNoticesWaitForTheRoleAtTheirLevel()
        {
            // Operations 202 and 204 are approved for the admin first, before both close notices
            // are sent.
            Api.AdminApproves(202, 204);
            var cc = CostCentreBudgetTests.ApprovedCostCentre().Code;
            var dca = CostCentreBudgetTests.ApprovedDca().Code;
            Assert.Equal("Notified", (string)Data(Api.Read(Api.Send("PUT", "api/Accounts/SaveCCCloseNotifications", new { CCCode = cc, Action = "Notify", ClosingDate = "2027-03-31", Createdby = Api.Admin, RoleId = Api.AdminRoleId, CloseRemarks = "done", UID = 1 }))));
            Assert.Equal("Notified", (string)Data(Api.Read(Api.Send("PUT", "api/Accounts/CloseDcaNotifications", new { DCACode = dca, Action = "Notify", CloseDate = "2027-03-31", Createdby = Api.Admin, RoleId = Api.AdminRoleId }))));

            // These reads pass the literal role id 1 rather than Api.AdminRoleId. The notified
            // cost centre must report an existing notice and level access "Yes", and the DCA must
            // report close status "0".
            var pending = Data(Api.Get("api/Accounts/GetCCCloseVerificationPendings?CCCode=" + cc + "&Roleid=1&CCType=Performing"));
            Assert.Equal(1, (int)pending["CloseNotificationExist"]);
            Assert.Equal("Yes", (string)pending["CloseLevelAccess"]);
            // The expected names are "Site " or "Head " followed by the code.
            Assert.Equal("Site " + cc, (string)Data(Api.Get("api/Accounts/GetCloseCCDetailsbyRoleid?Roleid=1&Type=CC&UID=1")).Single(c => (string)c["CCCode"] == cc)["CCName"]);
            Assert.Equal("0", (string)Data(Api.Get("api/Accounts/GetDCACloseVerificationPendings?Dcaid=0&DCACode=" + dca + "&Roleid=1"))["CloseStatus"]);
            Assert.Equal("Head " + dca, (string)Data(Api.Get("api/Accounts/GetCloseDCADetailsbyRoleid?Roleid=1&Type=DCA")).Single(d => (string)d["BasicDCAInfo"]["DCACode"] == dca)["BasicDCAInfo"]["DCAName"]);
        }

        [Fact]
        public void LookupsDepartmentsDesignationsAndLeavers()
        {
            var dept = Api.Unique("Dept");
            var design = Api.Unique("Desig");
            Assert.Equal("Submited", (string)Data(Api.Post("api/Accounts/SaveDepartment", new { DepartmentName = dept, CreatedBy = Api.Admin })));
            Assert.Contains(Data(Api.Get("api/Accounts/GetAllDeparments")), d => (string)d["DepartmentName"] == dept);
            Assert.Equal("Submited", (string)Data(Api.Post("api/Accounts/SaveDesignation", new { DesignationName = design, Createdby = Api.Admin, Action = "Add" })));
            Assert.Contains(Data(Api.Get("api/Accounts/GetAllDesignations")), d => (string)d["DesignationName"] == design);
            // The state list must contain "Kerala", and at least one financial year must exist.
            Assert.Contains(Data(Api.Get("api/Accounts/GetStatesList")), s => (string)s["State_Name"] == "Kerala");
            Assert.NotEmpty(Data(Api.Get("api/Accounts/GetAllFinancialYears")));

            var name = NewUser("pw-1");
            Assert.Equal("Submitted", Approve(UserId(name), Api.AdminRoleId));
            // Marking the approved user as "Left" changes its status to "Left Employee" and blocks
            // sign-in again.
            Assert.Equal("Submitted", (string)Data(Api.Read(Api.Send("PUT", "api/Accounts/UpdateLeftEmployee", new { Username = name, Createdby = Api.Admin, Action = "Left" }))));
            Assert.Equal("Left Employee", (string)Data(Api.Get("api/Accounts/GetAllUserDetails")).Single(u => (string)u["Username"] == name)["Status"]);
            Assert.Equal(HttpStatusCode.Unauthorized, SignIn(name, "pw-1"));
        }

        [Fact]
        public void PageConfigurationCodes()
        {
            var code = Api.Unique("PFX");
            var plc = new { configfor = "Vendor", Code = code, CodeValue = "VEN", AllCode = code + "-0001", RoleID = Api.AdminRoleId, Createdby = Api.Admin };
            // The first save answers "Successfull". Saving the same code and value a second time
            // answers "Exist".
            Assert.Equal("Successfull", (string)Data(Api.Post("api/Accounts/Saveplcdetails", plc)));
            // Checkexistpending answers true for the code and full code value just saved, and
            // GetDynamicCodes lists that full value first.
            Assert.True((bool)Data(Api.Post("api/Accounts/Checkexistpending", new { Code = code, AllCodeval = code + "-0001" })));
            Assert.Equal(code + "-0001", (string)Data(Api.Get("api/Accounts/GetDynamicCodes?code=" + code + "&codetext=&codefor=Vendor"))[0]["acodevalue"]);
            Assert.Equal("Exist", (string)Data(Api.Post("api/Accounts/Saveplcdetails", plc)));
        }

        [Fact]
        public void DuplicatesWrongStatesAndEmptyFieldsAreRefused()
        {
            var name = NewUser("pw-1");
            var id = UserId(name);
            // Registering the same name again, assigning its role again, or creating the role name
            // "Admin" each answers "Exist". A hierarchy for UserCreation answers "Exists".
            Assert.Equal("Exist", (string)Data(Api.Post("api/Accounts/SaveNewUser", new { Username = name, Password = "x", Createdby = Api.Admin, Action = "Insert" })));
            Assert.Equal("Exist", (string)Data(Api.Post("api/Accounts/SaveEmpRoleAssign", new { Username = name, RoleId = Api.AdminRoleId, Createdby = Api.Admin, Action = "Insert", CCCode = "" })));
            Assert.Equal("Exist", (string)Data(Api.Post("api/Accounts/SaveNewUserRole", new { RoleName = "Admin", ApplicableForCC = "No", Createdby = Api.Admin, Action = "Insert" })));
            Assert.Equal("Exists", (string)Data(Api.Post("api/Accounts/SaveApprovalHierarchy", new { MasterIds = UserCreation.ToString(), RoleIds = "1", LevelIds = "1", Createdby = Api.Admin })));

            // Only the role at the user's level acts on it, and only once.
            Assert.Equal("Failed", Approve(id, 999));
            // A rejection counts as the level's single action, so a later Approve answers "Failed"
            // and the user still cannot sign in.
            Assert.Equal("Submitted", Approve(id, Api.AdminRoleId, "Reject"));
            Assert.Equal("Failed", Approve(id, Api.AdminRoleId));
            Assert.Equal(HttpStatusCode.Unauthorized, SignIn(name, "pw-1"));

            var refno = Api.Unique("TR");
            // For a new reference, starting verification answers true. The two status updates
            // answer bare booleans that are read without Data: the first update succeeds and the
            // reject update that follows answers false.
            Assert.True((bool)Data(Api.Post("api/Accounts/StartVerificationProcess", new { TransRefno = refno, Status = "Pending", Roleid = Api.AdminRoleId, Createdby = Api.Admin })));
            Assert.True((bool)Api.Post("api/Accounts/UpdateVerificationStatus?transRefno=" + refno, null));
            Assert.False((bool)Api.Post("api/Accounts/UpdateRejVerificationStatus?transRefno=" + refno, null));

            // An empty department name or user name answers "Invalid".
            Assert.Equal("Invalid", (string)Data(Api.Post("api/Accounts/SaveDepartment", new { DepartmentName = "", CreatedBy = Api.Admin })));
            Assert.Equal("Invalid", (string)Data(Api.Post("api/Accounts/SaveNewUser", new { Username = "", Password = "x", Createdby = Api.Admin, Action = "Insert" })));
        }
    }
}
