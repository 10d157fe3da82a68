/*
 * Exercises the HR staff routes end to end over HTTP, using the shared Api helper for requests and
 * the accounts and cost-centre tests for prerequisites. Static setup creates one cost centre,
 * department and designation for the class. It then passes the three numeric constants to
 * Api.AdminApproves. Helpers build a registration JObject, register it, then approve it, and
 * callers mutate that same object between steps. Each test creates its own categories, employees,
 * leaves or holidays under names from Api.Unique, so it reads back only its own records from
 * shared listings.
 */
using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace EltaLin.Tests
{
    // Staff, employee categories, transfers, leave and holidays (api/HR/...), as HR staff use them.
    public class HRStaffTests
    {
        /// <summary>
        /// Public constants whose only use in this class is being passed to Api.AdminApproves by
        /// the static constructor.
        /// </summary>
        public const int StaffMo = 1700, TransferMo = 1701, LeaveMo = 1702;
        /// <summary>
        /// One shared generator for the holiday tests, which draw a day offset from it.
        /// </summary>
        static readonly Random Rnd = new Random();
        // An approved cost centre (in Karnataka), a department and a designation, made through the accounts routes.
        public static readonly string Site = CostCentreBudgetTests.ApprovedCostCentre().Code;
        /// <summary>
        /// These names must be declared above Dept and Design: static initializers run in textual
        /// order, and NewDepartment and NewDesignation read them, so declaring them later would
        /// leave them null during that lookup.
        /// </summary>
        public static readonly string DeptName = Api.Unique("Dept"), DesignName = Api.Unique("Desig");
        /// <summary>
        /// Each helper runs once per test run, so every employee registered by this class shares
        /// one department and one designation.
        /// </summary>
        static readonly int Dept = NewDepartment(), Design = NewDesignation();

        /// <summary>
        /// Runs after all the static field initializers above, so the department and designation
        /// already exist before Api.AdminApproves is called.
        /// </summary>
        static HRStaffTests() { Api.AdminApproves(StaffMo, TransferMo, LeaveMo); }

        /// <summary>
        /// Most routes here answer with a status word such as "Submited" or "Exist" in the Data
        /// member, and this casts it to a string.
        /// </summary>
        static string Data(JToken answer) { return (string)answer["Data"]; }
        /// <summary>
        /// Sends a PUT through Api.Send and parses the reply with Api.Read, giving a PUT
        /// counterpart to the Api.Post and Api.Get calls.
        /// </summary>
        static JToken Put(string path, object body) { return Api.Read(Api.Send("PUT", path, body)); }

        /// <summary>
        /// Creates a category, optionally reporting to another category id (0 means none), and
        /// returns its id looked up by name afterwards because the save route returns only a status
        /// word.
        /// </summary>
        public static int NewCategory(int reportTo = 0)
        {
            var name = Api.Unique("Cat");
            Assert.Equal("Submited", Data(Api.Post("api/HR/SaveNewEmpCategory", new { CreatedBy = Api.Admin,
                EmpCategorysData = new { CategoryName = name, CategoryCode = name, ReportToId = reportTo, Action = "Add" } })));
            // First finds the match by name, and throws if the new category does not appear in the
            // listing.
            return (int)Api.Get("api/HR/GetAllEmpCategories")["Data"].First(c => (string)c["CategoryName"] == name)["CategoryId"];
        }

        static int NewDepartment()
        {
            Assert.Equal("Submited", Data(Api.Post("api/Accounts/SaveDepartment", new { DepartmentName = DeptName, CreatedBy = Api.Admin })));
            // Single throws if the department name is missing or appears more than once, so the
            // lookup fails loudly rather than picking a wrong id.
            return (int)Api.Get("api/HR/GetAllDeparments")["Data"].Single(d => (string)d["DepartmentName"] == DeptName)["DepartmentId"];
        }

        static int NewDesignation()
        {
            Assert.Equal("Submited", Data(Api.Post("api/Accounts/SaveDesignation", new { DesignationName = DesignName, Createdby = Api.Admin, Action = "Add" })));
            return (int)Api.Get("api/Accounts/GetAllDesignations")["Data"].Single(d => (string)d["DesignationName"] == DesignName)["DesignationId"];
        }

        /// <summary>
        /// Returns a mutable JObject rather than an anonymous object so that tests can set or
        /// overwrite fields (ReportTo, UserName, Status, DocumentData) before later calls. The
        /// comma-separated fields carry parallel lists: two academic rows, and two salary heads
        /// where the 20000 earning minus the 1800 deduction gives the 18200.00 net checked in the
        /// first test. AdharNo and PanNo come from Api.Unique on every call, so only re-posting the
        /// same object triggers the duplicate refusal.
        /// </summary>
        public static JObject Registration(int category, string firstName, string cc = null)
        {
            return JObject.FromObject(new
            {
                JoiningType = "New", Category = category.ToString(), Appointmenttype = "Permanent", FirstName = firstName,
                LastName = "Test", DateofBirth = "1990-05-04", EmpAge = "35", Gender = "Male", MartialStatus = "Single",
                ContactMobile = "9000000000", WorkEmail = "staff@example.com", Experience = "Experienced", DesignationId = Design,
                JoiningDate = "01-Jan-2026", JobType = "Full Time", JoiningCostCenter = cc ?? Site, TransitDay = "2", DepartmentId = Dept,
                BankName = "SBI", BankAccountNo = "1234", IFSCcode = "SBIN0001", FMName = "Raju", FMDateofBirth = "1960-01-01",
                FMAge = "65", FMGender = "Male", FMRelation = "Father", FMWork = "", FMMobileNo = "9000000001",
                AcademicClass = "B.Tech,MBA", NameofUniversity = "JNTU,OU", FromYear = "2008,2012", ToYear = "2012,2014",
                Percentage = "70,75", TechnicalSkill = "C#", ExperienceYears = "3", OrganisationName = "Acme",
                ExpFromYear = "2014", ExpToYear = "2020", Role = "Developer", SalaryHeads = "Basic,PF",
                SalHeadAmounts = "20000,1800", SalaryHeadTypes = "Earning,Deduction", UANExist = true, UANNumber = "UAN1",
                Createdby = Api.Admin, RoleId = Api.AdminRoleId, AdharNo = Api.Unique("AD"), PanNo = Api.Unique("PN"),
                DocumentData = new[] { new { DocName = "Photo", DocBinaryData = "aGVsbG8=", FileType = "image/png" } }
            });
        }

        // Registers an employee and finds its number among those waiting for the administrator.
        public static string Register(JObject registration)
        {
            // The save route returns only a status, so the new EmpRefNo is looked up afterwards in
            // the verification list.
            Assert.Equal("Submited", Data(Api.Post("api/HR/SaveStaffRegistration", registration)));
            var name = (string)registration["FirstName"];
            // Matches the first waiting entry whose first name starts with the given name, and
            // throws if none matches.
            return (string)Api.Get("api/HR/GetVerificationStaff?Roleid=1")["Data"]
                .First(e => ((string)e["FirstName"]).StartsWith(name))["EmpRefNo"];
        }

        /// <summary>
        /// Mutates the caller's registration in place: it stamps the reference number, action and
        /// note, and empties DocumentData so the photo is not sent again. Callers that reuse the
        /// object afterwards therefore carry these values forward.
        /// </summary>
        public static string Approve(JObject registration, string empRefNo, string action = "Approve")
        {
            registration["EmpRefNo"] = empRefNo;
            registration["Action"] = action;
            registration["ApprovalNote"] = "checked";
            registration["DocumentData"] = new JArray();
            return Data(Put("api/HR/ApproveStaffRegistration", registration));
        }

        // A registered and approved employee of a category (a new one when none is given).
        public static string ApprovedEmployee(int category = 0, string cc = null)
        {
            // A category of 0 means a fresh category is made; cc null falls through to Site inside
            // Registration.
            var reg = Registration(category == 0 ? NewCategory() : category, Api.Unique("Emp"), cc);
            var id = Register(reg);
            Assert.Equal("Submited", Approve(reg, id));
            return id;
        }

        [Fact]
        public void StaffRegistrationIsVerifiedApprovedUpdatedAndRead()
        {
            // The second category reports to the first, and boss is an approved employee of the
            // first, so boss must be offered as a report-to choice for the second category.
            var manager = NewCategory();
            var category = NewCategory(manager);
            var boss = ApprovedEmployee(manager);
            var reg = Registration(category, Api.Unique("Emp"));
            reg["ReportTo"] = boss;
            var id = Register(reg);

            var toVerify = Api.Get("api/HR/GetVerificationStaffDatabyId?EmpRefNo=" + id + "&RoleId=1")["Data"];
            // Before approval the record's status reads "0".
            Assert.Equal("0", (string)toVerify["Status"]);
            Assert.Equal(2, toVerify["AcademicQualificationData"].Count());
            Assert.Equal("Photo", (string)toVerify["DocumentData"][0]["DocName"]);
            Assert.Equal("18200.00", (string)toVerify["SalaryRuleData"]["NetAmount"]);

            // The user name and password are supplied at approval; the user name is what
            // UpdateLeftEmployee identifies the employee by later.
            var user = Api.Unique("user");
            reg["UserName"] = user;
            reg["Pwd"] = "secret@1";
            Assert.Equal("Submited", Approve(reg, id));
            Assert.Contains(Api.Get("api/HR/GetAllStaff?RoleID=1")["Data"], e => (string)e["EmpRefNo"] == id);

            // Reg still holds EmpRefNo and the emptied DocumentData from Approve; the update
            // renames the employee and sets Status explicitly.
            reg["FirstName"] = "Renamed" + id;
            reg["Status"] = "Approved";
            reg["DocumentData"] = new JArray();
            Assert.Equal("Submited", Data(Put("api/HR/UpdateStaffRegistration", reg)));
            var staff = Api.Get("api/HR/GetStaffDetailsbyRefNo?EmpRefNo=" + id)["Data"];
            Assert.Equal("Renamed" + id, (string)staff["FirstName"]);
            Assert.Equal("Approved", (string)staff["Status"]);
            Assert.Equal(boss, (string)staff["ReportTo"]);
            Assert.Equal(DeptName, (string)staff["Department"]);
            Assert.Equal(DesignName, (string)staff["DesignatedAs"]);

            Assert.Contains(Api.Get("api/HR/GetReportToEmpid?Categoryid=" + category)["Data"], e => (string)e["EmpRefNo"] == boss);
            Assert.Contains(Api.Get("api/HR/GetEmployeeExtender?Prefix=" + id)["Data"], e => (string)e["EmpRefNo"] == id);
            Assert.Contains(Api.Get("api/HR/GetEmployeeExtenderReport?Prefix=" + id)["Data"], e => (string)e["EmpRefNo"] == id);
            // The rejoin search with prefix "Renamed" is empty while the employee is still active,
            // and the same query is expected to return exactly this user once they have left.
            Assert.Empty(Api.Get("api/HR/GetOldEmpForRejoin?Category=" + category + "&Prefix=Renamed")["Data"]);
            Assert.NotEmpty(Api.Get("api/HR/GetEmpDegrees")["Data"]);
            Assert.NotEmpty(Api.Get("api/HR/GetEmpDocuments")["Data"]);

            // The employee leaves (users' UpdateLeftEmployee): out of the staff, offered for rejoining.
            Assert.Equal("Submitted", Data(Put("api/Accounts/UpdateLeftEmployee", new { Username = user, Createdby = Api.Admin, Action = "Left" })));
            Assert.DoesNotContain(Api.Get("api/HR/GetAllStaff?RoleID=1")["Data"], e => (string)e["EmpRefNo"] == id);
            // Single asserts exactly one match, so another left employee in this fresh category
            // with a matching name would fail the test.
            Assert.Equal(user, (string)Api.Get("api/HR/GetOldEmpForRejoin?Category=" + category + "&Prefix=Renamed")["Data"].Single()["OldEmpUsername"]);
        }

        [Fact]
        public void StaffRegistrationRules()
        {
            // Covers duplicate refusal, role authorization and one-shot approval on one
            // registration.
            var reg = Registration(NewCategory(), Api.Unique("Emp"));
            var id = Register(reg);
            // The same Aadhar / PAN number again is refused.
            Assert.Equal("Exist", Data(Api.Post("api/HR/SaveStaffRegistration", reg)));
            // A role without a level in StaffRegistration can't approve; a record approved once can't be again.
            reg["RoleId"] = 999;
            // Approve mutates reg, so RoleId must be restored on the next line before the reject
            // succeeds.
            Assert.Equal("Not Authorized", Approve(reg, id));
            reg["RoleId"] = Api.AdminRoleId;
            Assert.Equal("Submited", Approve(reg, id, "Reject"));
            // After the reject, a normal approval of the same record is refused, and the stored
            // status stays "Rejected".
            Assert.Equal("Not Authorized", Approve(reg, id));
            Assert.Equal("Rejected", (string)Api.Get("api/HR/GetStaffDetailsbyRefNo?EmpRefNo=" + id)["Data"]["Status"]);
        }

        [Fact]
        public void EmployeeBanksAndCategoriesAreCreatedAndUpdated()
        {
            var bank = Api.Unique("Bank");
            // The second identical save must answer "Exist", so bank names are treated as unique.
            Assert.Equal("Submited", Data(Api.Post("api/HR/SaveEmployeeBank", new { Action = "Add", BankName = bank, CreatedBy = Api.Admin })));
            Assert.Equal("Exist", Data(Api.Post("api/HR/SaveEmployeeBank", new { Action = "Add", BankName = bank, CreatedBy = Api.Admin })));
            Assert.Contains(Api.Get("api/HR/GetEmployeeBanks")["Data"], b => (string)b["Bank_Name"] == bank);

            var manager = NewCategory();
            var category = NewCategory();
            var name = Api.Unique("Cat");
            // Renames category and points it at manager, then checks both the new name and the
            // report-to link.
            var update = new { CreatedBy = Api.Admin, EmpCategorysData = new { CategoryId = category, CategoryName = name, CategoryCode = name, ReportToId = manager } };
            Assert.Equal("Submited", Data(Put("api/HR/UpdateEmpCategory", update)));
            var read = Api.Get("api/HR/GetAllEmpCategories")["Data"].First(c => (int)c["CategoryId"] == category);
            Assert.Equal(name, (string)read["CategoryName"]);
            // Reads only the first report-to entry, which must be manager.
            Assert.Equal(manager, (int)Api.Get("api/HR/GetEmpReportToCategories?Categoryid=" + category)["Data"][0]["CategoryId"]);
            Assert.Contains(Api.Get("api/HR/GetEmpCategoriesForOtherLeaves?Leavetypeid=1")["Data"], c => (int)c["CategoryId"] == category);
            // A name taken by another category is refused, on create and on update.
            Assert.Equal("Exist", Data(Api.Post("api/HR/SaveNewEmpCategory", new { CreatedBy = Api.Admin, EmpCategorysData = new { CategoryName = name, Action = "Add" } })));
            // Tries to rename manager to the name category now holds, which must be refused.
            var clash = new { CreatedBy = Api.Admin, EmpCategorysData = new { CategoryId = manager, CategoryName = name, ReportToId = 0 } };
            Assert.Equal("Exist", Data(Put("api/HR/UpdateEmpCategory", clash)));
        }

        [Fact]
        public void EmployeeTransferIsSavedVerifiedAndApproved()
        {
            // Two separate approved cost centres, so the transfer moves between different codes.
            var from = CostCentreBudgetTests.ApprovedCostCentre().Code;
            var to = CostCentreBudgetTests.ApprovedCostCentre().Code;
            var id = ApprovedEmployee(cc: from);
            Assert.Equal(from, (string)Api.Get("api/HR/GetEmployeeCCCode?Empid=" + id)["Data"][0]["FromCC"]);
            Assert.Contains(Api.Get("api/HR/GetAllEmpCostCenters")["Data"], c => (string)c["CC_Code"] == from);
            var others = Api.Get("api/HR/GetAllEmpCC?cc=" + from)["Data"];
            // The cost-centre list for a given code must include the destination and never the
            // source itself.
            Assert.True(others.Any(c => (string)c["CC_Code"] == to) && others.All(c => (string)c["CC_Code"] != from));
            Assert.Contains(Api.Get("api/HR/GetCostCenterStatesList")["Data"], st => (string)st["State_Name"] == "Karnataka");
            var transfer = new { EmployeeId = id, FromCC = from, ToCC = to, RelievingDate = "2026-02-01", JoiningDate = "2026-02-03", Remarks = "moved", Createdby = Api.Admin, RoleID = "1" };
            // Saving answers "Successfull", and re-sending the identical transfer while the first
            // is pending answers "Transfer Pending".
            Assert.Equal("Successfull", Data(Api.Post("api/HR/SaveEmployeeTransferDetails", transfer)));
            // One pending transfer per employee.
            Assert.Equal("Transfer Pending", Data(Api.Post("api/HR/SaveEmployeeTransferDetails", transfer)));

            // The pending transfer's lid comes from the verification grid; the view, approval and
            // report routes are all keyed by it.
            var lid = (string)Api.Get("api/HR/VerifyEmployeeTransferGrid?Roleid=1")["Data"].First(t => (string)t["EmployeeId"] == id)["lid"];
            Assert.Equal(to, (string)Api.Get("api/HR/VerifyEmployeeTransferView?Lvid=" + lid)["Data"][0]["ToCC"]);
            var approve = new { lid, Status = "Approve", ReturnNotes = "ok", Createdby = Api.Admin, RoleID = "1" };
            Assert.Equal("Submitted", Data(Put("api/HR/ApproveEmployeeTransfer", approve)));
            // A second approval of the same lid is refused.
            Assert.Equal("Not Authorized", Data(Put("api/HR/ApproveEmployeeTransfer", approve)));
            Assert.Equal("Approved", (string)Api.Get("api/HR/VerifyEmployeeTransferReportView?Lvid=" + lid)["Data"][0]["Status"]);
            // After approval the employee's current cost centre, read from the FromCC field, is
            // the destination.
            Assert.Equal(to, (string)Api.Get("api/HR/GetEmployeeCCCode?Empid=" + id)["Data"][0]["FromCC"]);
        }

        [Fact]
        public void LeaveRuleApplicationVerificationAndReport()
        {
            var category = NewCategory();
            // Grants 5 sick leaves (type 2) a year to a fresh category, so the balance arithmetic
            // below starts from 5.
            var rule = new { CreatedBy = Api.Admin, ELorPaidLeaveRuleData = new { LeaveTypeId = 2, LeaveType = "Sick Leave", EffectiveDate = "01-Jan-2026", ELPaidCategoryId = category, ELPaidState = "", CarryforwardToNextYear = "No", NoofLeaves = 5, Action = "Add", Creditedby = "Yearly", NofleavesForCredited = 5 } };
            Assert.Equal("Submited", Data(Api.Post("api/HR/SaveELorPaidLeaveRule", rule)));
            Assert.Equal("Leave Already Exist", Data(Api.Get("api/HR/CheckCustomLeaveExist/2/" + category + "/1")));
            Assert.Contains(Api.Get("api/HR/GetAllLPaidLeavesData")["Data"], r => (int)r["ELPaidCategoryId"] == category && (int)r["NoofLeaves"] == 5);
            Assert.Equal("Yearly", Data(Api.Get("api/HR/GetCreditedPortionForLeave?Leavetypeid=2&Categoryid=" + category)));
            Assert.Equal(1, (int)Api.Get("api/HR/CheckCustomLeaveExistForPageload")["Data"]["leavetypeid"]);
            Assert.NotEmpty(Api.Get("api/HR/GetEmpLeaveTypes")["Data"]);
            // A second rule of type 5 is added and deleted again to cover the delete route; only
            // the type 2 rule is left for the employee.
            var other = new { CreatedBy = Api.Admin, ELorPaidLeaveRuleData = new { LeaveTypeId = 5, EffectiveDate = "01-Jan-2026", ELPaidCategoryId = category, NoofLeaves = 3, Action = "Add" } };
            Assert.Equal("Submited", Data(Api.Post("api/HR/SaveELorPaidLeaveRule", other)));
            Assert.Equal("Deleted", Data(Put("api/HR/DeleteELPaidLeave", other)));

            // The employee is approved into the category that holds the rule, so leave type 2 is
            // offered to them.
            var id = ApprovedEmployee(category);
            Assert.Contains(Api.Get("api/HR/GetLeaveTypes?UID=" + id)["Data"], t => (int)t["LeaveId"] == 2);
            // Dates use the current year, so the February application and report window always
            // fall in the same year.
            var year = DateTime.Today.Year;
            var leave = new { Employeeid = id, LeaveTypeid = "2", FromDate = year + "-02-10", ToDate = year + "-02-11", NoofDays = "2", Remarks = "fever", Createdby = Api.Admin };
            Assert.Equal("Successfull", Data(Api.Post("api/HR/SaveLeavedetails", leave)));
            // Two days are taken from five, so the balance reads 5 − 2 = 3, shown as "3.0".
            Assert.Equal("3.0", (string)Api.Get("api/HR/GetLeaveCount?LeaveType=2&UID=" + id)["Data"][0]["Balanceleaves"]);
            // Overlapping days and more days than the balance are refused.
            Assert.Equal("Leave Already Applied", Data(Api.Post("api/HR/SaveLeavedetails", leave)));
            Assert.Equal("Insufficient Leave Balance", Data(Api.Post("api/HR/SaveLeavedetails", new { Employeeid = id, LeaveTypeid = "2", FromDate = year + "-03-01", ToDate = year + "-03-04", NoofDays = "4", Createdby = Api.Admin })));

            var lid = (string)Api.Get("api/HR/GetVerificationLeaveApplicationDetails?Roleid=1")["Data"].First(l => (string)l["Employeeid"] == id)["lid"];
            Assert.Equal("fever", (string)Api.Get("api/HR/VerifyLeaveApplicationView?Lvid=" + lid)["Data"][0]["Remarks"]);
            var verify = new { lid, Status = "Approve", Createdby = Api.Admin };
            Assert.Equal("Submitted", Data(Put("api/HR/Verifyleaveapplication", verify)));
            Assert.Equal("Not Authorized", Data(Put("api/HR/Verifyleaveapplication", verify)));
            // The window 1–28 February always contains the 10–11 February leave, in leap years
            // too.
            var report = Api.Get("api/HR/ViewLeaveReportGrid?FromDate=" + year + "-02-01&ToDate=" + year + "-02-28")["Data"];
            Assert.Equal("Approved", (string)report.First(l => (string)l["lid"] == lid)["Status"]);
        }

        [Fact]
        public void HolidaysAreCreatedListedAndDeleted()
        {
            var name = Api.Unique("Holiday");
            // The date is 1 Jan 2031 plus 0–2999 days, formatted like "11-Jan-2031" for an offset
            // of 10, so separate runs usually get different days.
            var date = new DateTime(2031, 1, 1).AddDays(Rnd.Next(0, 3000)).ToString("dd-MMM-yyyy");
            var holiday = new { CreatedBy = Api.Admin, HolidaysData = new { HolidayName = name, HolidayDate = date, HolidayType = "Regional", HolidayState = "1,5", Action = "Add" } };
            Assert.Equal("Submited", Data(Api.Post("api/HR/SaveNewHoliday", holiday)));
            Assert.Equal("Exist", Data(Api.Post("api/HR/SaveNewHoliday", holiday)));
            var listed = Api.Get("api/HR/GetAllHolidays")["Data"].First(h => (string)h["HolidayName"] == name);
            Assert.Equal(date, (string)listed["HolidayDate"]);
            // The states go in as "1,5" and come back as a SelectedState array; sorting first
            // makes the comparison independent of the order returned.
            Assert.Equal(new[] { 1, 5 }, listed["SelectedState"].Select(s => (int)s).OrderBy(s => s));
            // Only the response code is checked for the cost-centre holiday query, not its
            // contents.
            Assert.Equal(200, (int)Api.Get("api/HR/GetCCHolidays?CCCode=" + Site)["ResponseCode"]);

            // Deletion is keyed by HolidayName alone; no date is sent.
            var delete = new { CreatedBy = Api.Admin, HolidaysData = new { HolidayName = name, Action = "Delete" } };
            Assert.Equal("Deleted", Data(Put("api/HR/DeleteHoliday", delete)));
            Assert.DoesNotContain(Api.Get("api/HR/GetAllHolidays")["Data"], h => (string)h["HolidayName"] == name);
        }

        [Fact]
        public void DeletingOneHolidayLeavesTheOther()
        {
            var names = new[] { Api.Unique("Hol"), Api.Unique("Hol") };
            // The two holidays fall on consecutive days, day and day + 1, with different names in
            // the same state.
            var day = new DateTime(2031, 1, 1).AddDays(Rnd.Next(0, 3000));
            for (int i = 0; i < 2; i++)
                Assert.Equal("Submited", Data(Api.Post("api/HR/SaveNewHoliday", new { CreatedBy = Api.Admin, HolidaysData = new { HolidayName = names[i], HolidayDate = day.AddDays(i).ToString("dd-MMM-yyyy"), HolidayType = "Regional", HolidayState = "2", Action = "Add" } })));
            Assert.Equal("Deleted", Data(Put("api/HR/DeleteHoliday", new { CreatedBy = Api.Admin, HolidaysData = new { HolidayName = names[0], Action = "Delete" } })));
            var left = Api.Get("api/HR/GetAllHolidays")["Data"];
            Assert.DoesNotContain(left, h => (string)h["HolidayName"] == names[0]);
            Assert.Contains(left, h => (string)h["HolidayName"] == names[1]);
        }

        [Fact]
        public void AnApproversEditsReadBack()
        {
            // The approver changes fields while approving, and each change must be stored rather
            // than the values first registered.
            var reg = Registration(NewCategory(), Api.Unique("Emp"));
            var id = Register(reg);
            var category = NewCategory();
            // Category moves to a second category created after registration.
            reg["Category"] = category.ToString();
            reg["DateofBirth"] = "1991-06-07";
            reg["Gender"] = "Female";
            reg["JoiningDate"] = "02-Feb-2026";
            reg["PresentAddress"] = "12 New Street";
            Assert.Equal("Submited", Approve(reg, id));
            var staff = Api.Get("api/HR/GetStaffDetailsbyRefNo?EmpRefNo=" + id)["Data"];
            Assert.Equal(category, (int)staff["CategoryId"]);
            // The date of birth is sent as "1991-06-07" and read back in the dd-MMM-yyyy form,
            // "07-Jun-1991".
            Assert.Equal("07-Jun-1991", (string)staff["DateofBirth"]);
            Assert.Equal("Female", (string)staff["Gender"]);
            Assert.Equal("02-Feb-2026", (string)staff["JoiningDate"]);
            Assert.Equal("12 New Street", (string)staff["PresentAddress"]);
        }
    }
}
