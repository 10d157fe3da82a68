/*
 * Drives the HR routes through the shared Api helper, mostly as the administrator. It covers
 * attendance, salary, tax, notice-period, PF/ESI, gratuity and other rules, advance and LTA
 * requests, and payroll. The static constructor runs once for the class and sets the state every
 * test reads: operation ids passed to Api.AdminApproves, plus a DCA and a new sub DCA that the
 * rules post to. Employees, categories and cost centres come from HRStaffTests and
 * CostCentreBudgetTests. Most flows save a record, check that a repeat save answers Exist, read it
 * back, then approve, update or delete it.
 */
using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace EltaLin.Tests
{
    // Attendance, salary rules, advances, LTA and payroll (api/HR/...), as HR and payroll staff use them.
    public class HRPayrollTests
    {
        /// <summary>
        /// Operation ids handed to Api.AdminApproves in the static constructor.
        /// </summary>
        const int PayRollMo = 1800, AttendanceMo = 1801, AdvanceMo = 1802;
        /// <summary>
        /// Today's date in yyyy-MM-dd form, set when the class is first used. The attendance and
        /// payroll routes take dates in this form.
        /// </summary>
        static readonly string Today = DateTime.Today.ToString("yyyy-MM-dd");
        /// <summary>
        /// Shared by Generate to pick a fallback payroll date.
        /// </summary>
        static readonly Random Rnd = new Random();
        // The account head (DCA) and sub head that the rules post to, made through the cost-centre routes.
        static string Dca, Sub;

        /// <summary>
        /// Runs once, before the first test of the class. It gets the DCA from
        /// CostCentreBudgetTests, finds its numeric id in the HR rule lookup by code, and saves a
        /// new sub DCA under it, so Dca and Sub are set before any rule is saved.
        /// </summary>
        static HRPayrollTests()
        {
            Api.AdminApproves(PayRollMo, AttendanceMo, AdvanceMo);
            Dca = CostCentreBudgetTests.ApprovedDca().Code;
            Sub = Api.Unique("SD-");
            // Single throws unless exactly one DCA in the HR lookup has this code.
            var dcaId = (int)Api.Get("api/HR/GetDCAForHRRules")["Data"].Single(d => (string)d["DCAIDSTR"] == Dca)["DCAID"];
            // The rule listings later show this sub DCA as code,Pay code.
            Assert.Equal("Submited", Data(Api.Post("api/Accounts/SaveNewSubDCA", new { DCACodeID = dcaId, SubDCACode = Sub, SubDCAName = "Pay " + Sub, RoleId = Api.AdminRoleId, Createdby = Api.Admin })));
        }

        /// <summary>
        /// Returns true when the route's state list holds the given State_ID. The tests use it to
        /// see a state drop out of the pick list once a rule exists for it.
        /// </summary>
        static bool HasState(string route, int state) { return Api.Get(route)["Data"].Any(st => (int)st["State_ID"] == state); }

        static string Data(JToken answer) { return (string)answer["Data"]; }
        /// <summary>
        /// Unlike the Put in the accounts tests, this returns the whole parsed answer, so callers
        /// wrap it in Data to get the status word.
        /// </summary>
        static JToken Put(string path, object body) { return Api.Read(Api.Send("PUT", path, body)); }

        [Fact]
        public void AttendanceIsSavedVerifiedApprovedAndReported()
        {
            var cc = CostCentreBudgetTests.ApprovedCostCentre().Code;
            var emp = HRStaffTests.ApprovedEmployee(cc: cc);
            // The new employee is the only one the cost centre offers for attendance today.
            Assert.Equal(emp, (string)Api.Get("api/HR/GetCCEmpDataForAttendance?CCCode=" + cc + "&Date=" + Today)["Data"].Single()["EmpId"]);
            var attendance = new { CostCenter = cc, AttendanceDate = Today, EmployeeIds = emp, Attendancetypes = "Present", RoleId = 1, Createdby = Api.Admin };
            Assert.Equal("Submited", Data(Api.Post("api/HR/SaveStaffAttendance", attendance)));
            // One attendance per cost centre and day.
            Assert.Equal("Exist", Data(Api.Post("api/HR/SaveStaffAttendance", attendance)));

            // The pending attendance is found by cost centre. Its TransactionNo is the key for
            // reading it back and for approving it.
            var waiting = Api.Post("api/HR/GetVerificationAttendance?Roleid=1", null)["Data"].First(a => (string)a["CostCenter"] == cc);
            var saved = Api.Post("api/HR/GetAttendancebyTransactionNo?TransNo=" + waiting["TransactionNo"], null)["Data"];
            // CCName joins the cost-centre code and the site name with a comma.
            Assert.Equal(cc + ",Site " + cc, (string)saved["CCName"]);
            Assert.Equal("Present", (string)saved["CCEmplistforDate"].Single(e => (string)e["EmpId"] == emp)["AttendanceType"]);
            // The approval body sets the type to Absent, and the report below shows Absent, so the
            // types sent at approval replace the saved ones.
            var approve = new { CostCenter = cc, AttendanceDate = Today, EmployeeIds = emp, Attendancetypes = "Absent", RoleId = 1, Createdby = Api.Admin, Action = "Approve", ApprovalNote = "ok", TransactionNo = (string)waiting["TransactionNo"] };
            Assert.Equal("Submited", Data(Put("api/HR/ApproveStaffAttendance", approve)));
            // Once the attendance is approved, repeating the approval answers Not Authorized.
            Assert.Equal("Not Authorized", Data(Put("api/HR/ApproveStaffAttendance", approve)));

            var month = DateTime.Today.ToString("MMMM");
            // The report takes the full month name and the year. With ReportType ID, TypeValue is
            // an employee id, and a single day row is expected.
            var day = Api.Get("api/HR/GetAttendanceData?TypeValue=" + emp + "&Month=" + month + "&year=" + DateTime.Today.Year + "&ReportType=ID")["Data"].Single();
            Assert.Equal("Absent", (string)day["Attendance"]);
            var report = Api.Get("api/HR/GetEmployeesReportData?TypeValue=" + cc + "&FromDate=" + Today + "&ToDate=" + Today + "&ReportType=CCCode")["Data"].Single();
            Assert.Equal(emp, (string)report["EmpID"]);
            Assert.Equal(cc, (string)Api.Get("api/HR/GetEmployeesForAttendanceReport?Prefix=" + cc + "&PrefixType=CCCode")["Data"].Single()["EmpRefNo"]);
        }

        [Fact]
        public void SalaryRulesAreSavedReadAndDeleted()
        {
            var category = HRStaffTests.NewCategory();
            var cc = HRStaffTests.Site;
            // The new category is offered state 1 before any rule exists, and is not offered it
            // after the save.
            Assert.True(HasState("api/HR/GetStatesListForSalary?CategoryId=" + category, 1));
            // Heads, head types, values and value kinds are parallel comma lists. HRA is 40 % of
            // the basic and PF is a fixed deduction of Rs 1800.
            var salary = new { StaffType = "Staff", CategoryId = category, State = "1", EffectiveDate = "01-Jan-2026", HeadNames = "HRA,PF", HeadTypes = "Earning,Deduction", PercentageorAmounts = "40,1800", PercentageorAmountstypes = "%,Rs", SalaryBasic = 20000, DA = 0, DCA = Dca, SubDCA = Sub, CreatedBy = Api.Admin };
            Assert.Equal("Submited", Data(Api.Post("api/HR/SaveHRSalaryRules", salary)));
            // Saving the identical rule again answers Exist.
            Assert.Equal("Exist", Data(Api.Post("api/HR/SaveHRSalaryRules", salary)));
            Assert.False(HasState("api/HR/GetStatesListForSalary?CategoryId=" + category, 1));
            var listed = Api.Get("api/HR/GetAllStaffSalryHeads")["Data"].Single(r => (int)r["CategoryId"] == category);
            // The listing's DCA field joins the code and name with a comma, and the rule lists
            // both of its heads.
            Assert.Equal(Dca + ",Head " + Dca, (string)listed["DCA"]);
            Assert.Equal(2, listed["StaffSalaryHeadsList"].Count());
            var heads = Api.Get("api/HR/GetSalaryHeadsForCategory?CategoryId=" + category + "&CCCode=" + cc)["Data"];
            Assert.Equal("RuleExist", (string)heads["RuleStatus"]);
            // Net pay from the rule: the basic of 20000 plus HRA at 40 % (8000) gives 28000, and
            // subtracting PF of 1800 leaves 26200.00.
            Assert.Equal("26200.00", (string)heads["NetAmount"]);
            Assert.Equal("Exist", (string)Api.Get("api/HR/CheckSalaryRuleForStaffCategory?CategoryId=" + category + "&CCCode=" + cc)["Data"]["RuleStatus"]);
            Assert.Equal("Deleted", Data(Put("api/HR/DeleteHRSalaryHeadMinWage", new { StaffType = "Staff", CategoryId = category, StateId = 1, CreatedBy = Api.Admin })));
            // After the delete, the heads lookup for the category and site answers RuleNotExist.
            Assert.Equal("RuleNotExist", (string)Api.Get("api/HR/GetSalaryHeadsForCategory?CategoryId=" + category + "&CCCode=" + cc)["Data"]["RuleStatus"]);

            var skill = Api.Unique("Skill");
            // Minimum-wage states are keyed by skill type. This call puts the skill in the path,
            // while the check after saving passes it as the Skilltype query parameter.
            Assert.True(HasState("api/HR/GetCostCenterStatesForMinWage/" + skill, 1));
            // A Labour rule carries a skill type in place of a category and heads.
            var wage = new { StaffType = "Labour", State = "1", EffectiveDate = "01-Jan-2026", SkillType = skill, SalaryBasic = 500, DCA = Dca, SubDCA = Sub, CreatedBy = Api.Admin };
            Assert.Equal("Submited", Data(Api.Post("api/HR/SaveHRSalaryRules", wage)));
            Assert.Equal("Exist", Data(Api.Post("api/HR/SaveHRSalaryRules", wage)));
            Assert.False(HasState("api/HR/GetCostCenterStatesForMinWage?Skilltype=" + skill, 1));
            var minWage = Api.Get("api/HR/GetAllMinWageRule")["Data"].Single(w => (string)w["SkillType"] == skill);
            // State 1 is listed by name as Karnataka, and the sub DCA as code,Pay code.
            Assert.Equal("Karnataka", (string)minWage["StateName"]);
            Assert.Equal(Sub + ",Pay " + Sub, (string)minWage["SubDCA"]);
            // A minimum-wage rule is deleted by the state id and skill type nested in
            // MinimumWageData.
            Assert.Equal("Deleted", Data(Put("api/HR/DeleteHRSalaryHeadMinWage", new { StaffType = "Labour", MinimumWageData = new { Stateid = 1, SkillType = skill }, CreatedBy = Api.Admin })));

            var tax = new { EffectiveDate = "01-Apr-2026", CategoryId = category, ApplicaleToWhome = 15000, PercentageInSalary = 2, Createdby = Api.Admin, State = "1", DCA = Dca, SubDCA = Sub };
            // The professional tax rule follows the same pattern: a save, Exist on repeat, state 1
            // dropping out, two listings read back, then deletion by state and category.
            Assert.Equal("Submited", Data(Api.Post("api/HR/SaveHRTaxRule", tax)));
            Assert.Equal("Exist", Data(Api.Post("api/HR/SaveHRTaxRule", tax)));
            Assert.False(HasState("api/HR/GetStatesListForTax?CategoryId=" + category, 1));
            Assert.Equal(Dca + ",Head " + Dca, (string)Api.Get("api/HR/GetProfessionalTaxData")["Data"].Single(t => (int)t["CategoryId"] == category)["DCAName"]);
            Assert.Equal("Karnataka", (string)Api.Get("api/HR/GetProfessionalTaxDataById")["Data"].Single(t => (int)t["CategoryId"] == category)["State"]);
            Assert.Equal("Deleted", Data(Put("api/HR/DeleteProfessionalTax", new { StateId = 1, CategoryId = category, Createdby = Api.Admin })));

            // The notice-period fields are nested in EmployeeNoticePeriodRulesData. Deleting the
            // rule needs the NoticePeriodId read back from the listing.
            var notice = new { CreatedBy = Api.Admin, EmployeeNoticePeriodRulesData = new { NoticePeriodCategoryId = category, InProbServingNoticePeriod = 15, AfterProbServingNoticePeriod = 60, NPEffectiveDate = "01-Jan-2026", ProbationAge = 6 } };
            Assert.Equal("Submited", Data(Api.Post("api/HR/SaveHRNoticePeriodRule", notice)));
            Assert.Equal("Exist", Data(Api.Post("api/HR/SaveHRNoticePeriodRule", notice)));
            var rule = Api.Get("api/HR/GetNoticePeriodData")["Data"].First(n => (int)n["NoticePeriodCategoryId"] == category);
            Assert.Equal(60, (int)rule["AfterProbServingNoticePeriod"]);
            // Once the category has a rule, it is no longer offered for a new notice-period rule.
            Assert.DoesNotContain(Api.Get("api/HR/GetEmpCategoriesForNoticePeriod")["Data"], c => (int)c["CategoryId"] == category);
            Assert.Equal("Deleted", Data(Put("api/HR/DeleteNoticePeriod", new { CreatedBy = Api.Admin, EmployeeNoticePeriodRulesData = new { NoticePeriodId = (int)rule["NoticePeriodId"] } })));
        }

        [Fact]
        public void PFESIGratuityAndOtherRulesReplaceTheRuleInForce()
        {
            // One body saves the PF and ESI rules together.
            var pf = new { EmployeeContribution = 12, EmployerContribution = 13, PFAdminCharge = 0.5, PFEffectDate = "01-Apr-2026", ESISalaryLimit = 21000, ESIPercentage = 1, ESIEffectDate = "01-Apr-2026", PFDCA = Dca, PFSubDCA = Sub, ESIDCA = Dca, ESISubDCA = Sub, ESIEmployerPercentage = 3.25, CreatedBy = Api.Admin };
            Assert.Equal("Submited", Data(Api.Post("api/HR/SaveHRPFESIRule", pf)));
            var inForce = Api.Get("api/HR/GetPFESIRuleData")["Data"];
            Assert.Equal(21000m, (decimal)inForce["ESISalaryLimit"]);
            // The rule in force is the first entry of the PF/ESI history, matched by RuleId.
            Assert.Equal((int)inForce["RuleId"], (int)Api.Get("api/HR/GetPFESIHistory")["Data"][0]["RuleId"]);

            Assert.Equal("Submited", Data(Api.Post("api/HR/SaveHRGratuityRule", new { EffectiveDate = "01-Jan-2026", ElgibilityInYear = 5, InDays = 15, DCA = Dca, SubDCA = Sub, CreatedBy = Api.Admin })));
            Assert.Equal(Sub + ",Pay " + Sub, (string)Api.Get("api/HR/GetGratuityeRuleData")["Data"]["SubDCAName"]);

            var key = Api.Unique("Key");
            // PayroleDate 28 is read back as the value stored under the new key.
            Assert.Equal("Submited", Data(Api.Post("api/HR/SaveHROtherRules", new { PayroleDate = "28", PaymentDay = "5", EffectiveDate = "01-Jan-2026", Key = key, CreatedBy = Api.Admin })));
            Assert.Equal("28", (string)Api.Get("api/HR/GetOtherConfigurations")["Data"].Single(c => (string)c["Key"] == key)["value"]);
            // With this rule saved, the payroll-generation date lookup answers Exist.
            Assert.Equal("Exist", (string)Api.Get("api/HR/GetPayRollgenerationRuleDate")["Data"]["RuleDateStatus"]);
            Assert.Equal("Deleted", Data(Put("api/HR/DeleteOtherRules", new { Key = key, CreatedBy = Api.Admin })));
            // Deleting the same key a second time answers Not Found.
            Assert.Equal("Not Found", Data(Put("api/HR/DeleteOtherRules", new { Key = key, CreatedBy = Api.Admin })));
        }

        [Fact]
        public void AdvanceRuleAndLTARequestGoThroughManagerApprovalAndPreClose()
        {
            var category = HRStaffTests.NewCategory();
            // The LTA and salary-advance settings are nested in AdvanceRuleData and post to Dca
            // and Sub.
            var advance = new { CreatedBy = Api.Admin, AdvanceRuleData = new { CategoryId = category, EmpServiceYears = 0, EffectiveDate = "01-Jan-2026", LTAAmountLimitExceed = "No", LTAApplicableForNP = "No", SAAmountLimitExceed = "Yes", SAApplicableForNP = "No", LTADCA = Dca, LTASubDCA = Sub, SADCA = Dca, SASubDCA = Sub } };
            Assert.Equal("Submited", Data(Api.Post("api/HR/SaveHRAdvanceRule", advance)));
            Assert.Equal("Exist", Data(Api.Post("api/HR/SaveHRAdvanceRule", advance)));
            Assert.Contains(Api.Get("api/HR/GetAllAdvanceRuleData")["Data"], r => (int)r["CategoryId"] == category);

            // The reporting manager signs in with the user name given at approval.
            var mgrReg = HRStaffTests.Registration(HRStaffTests.NewCategory(), Api.Unique("Mgr"));
            // Register returns the new employee's reference. The user name and password are added
            // to the registration before approval, because the manager later acts through that
            // user name.
            var manager = HRStaffTests.Register(mgrReg);
            var mgrUser = Api.Unique("mgr");
            mgrReg["UserName"] = mgrUser;
            mgrReg["Pwd"] = "secret@1";
            Assert.Equal("Submited", HRStaffTests.Approve(mgrReg, manager));
            var reg = HRStaffTests.Registration(category, Api.Unique("Emp"));
            // ReportTo links the employee to the manager, and the request then appears in that
            // manager's queue.
            reg["ReportTo"] = manager;
            var emp = HRStaffTests.Register(reg);
            Assert.Equal("Submited", HRStaffTests.Approve(reg, emp));

            // This is the employee's own request, so Createdby is the employee reference, not the
            // administrator.
            var request = new { LTAAmount = 10000, AdvanceType = "LTA", NoOfInstallments = 5, EmpRemarks = "house", Createdby = emp };
            Assert.Equal("Submited", Data(Api.Post("api/HR/SaveEmployeeLTARequest", request)));
            // A second identical request while the first is pending answers Exist.
            Assert.Equal("Exist", Data(Api.Post("api/HR/SaveEmployeeLTARequest", request)));
            // The manager's queue, looked up by user name, holds exactly this request. Its
            // TransactionRefNo keys every later step.
            var trans = (string)Api.Get("api/HR/LTARequestDataForManager?CurrentUsername=" + mgrUser)["Data"].Single()["TransactionRefNo"];
            Assert.Equal(emp, (string)Api.Get("api/HR/LTARequestEmployees?ReportToUsername=" + mgrUser)["Data"]["Emplst"].Single()["EmpRefNo"]);
            var data = Api.Get("api/HR/LTARequestData?EmpId=" + emp + "&TransactionRefNo=" + trans + "&Advancetype=LTA")["Data"];
            Assert.Equal("Eligible", (string)data["EmpLTARuleData"]["AmountLimitRule"]);

            // The manager cuts the request from 10000 over 5 instalments to 9000 over 3. The
            // balance of 9000 read later shows that the manager's figures stand.
            var byManager = new { EmployeeID = emp, LTAAmount = 9000, PaymentRequestDate = Today, NoOfInstallments = 3, ReportingMgrRemarks = "ok", Createdby = mgrUser, TransactionRefNo = trans, ReportToMgrStatus = "Approve", AdvanceType = "LTA" };
            Assert.Equal("Submited", Data(Put("api/HR/SaveReportToMgrLTARequest", byManager)));
            // A second decision on the same request answers Not Pending.
            Assert.Equal("Not Pending", Data(Put("api/HR/SaveReportToMgrLTARequest", byManager)));
            // After the manager's decision, the request waits in the administrator's verification
            // list.
            Assert.Contains(Api.Get("api/HR/LTARequestDataForVerification?CurrentUsername=admin&Roleid=1")["Data"], l => (string)l["TransactionRefNo"] == trans);
            var ruleForLta = Api.Get("api/HR/GETLTARule?EmpRefno=" + emp + "&TransactionNo=" + trans + "&Status=0&AdvanceType=LTA")["Data"];
            Assert.Equal("Exist", (string)ruleForLta["RuleStatus"]);
            Assert.Equal(Dca + ",Head " + Dca, (string)ruleForLta["LTADCAName"]);
            Assert.Equal(HRStaffTests.Site, (string)Api.Get("api/HR/GetLTACostCenters?EmpRefNo=" + emp)["Data"].Single()["CC_Code"]);

            // The final approval gives the disbursement date and the cost centre and heads to post
            // to. A repeat of it answers Not Authorized.
            var approve = new { EmployeeID = emp, TransactionRefNo = trans, RoleID = 1, Action = "Approve", ApprovalNote = "paid", DisbursementDate = Today, Createdby = Api.Admin, AdvanceType = "LTA", AdvanceRuleForLTAData = new { CCCode = HRStaffTests.Site, LTADCA = Dca, LTASubDCA = Sub } };
            Assert.Equal("Submited", Data(Put("api/HR/ApproveLTARequest", approve)));
            Assert.Equal("Not Authorized", Data(Put("api/HR/ApproveLTARequest", approve)));
            var paid = Api.Get("api/HR/LTADetailsbyTransNo?TransNo=" + trans)["Data"];
            Assert.Equal("Open", (string)paid["LoanStatus"]);
            // The disbursed advance is Open, and its balance is the 9000 the manager approved.
            Assert.Equal(9000m, (decimal)paid["LTABalance"]);

            var close = new { ClosingDate = Today, ClosingRemarks = "repaid", Createdby = Api.Admin, TransactionRefNo = trans };
            // Only an Open advance can be pre-closed. The repeat answers Not Open, and the report
            // then shows PreClosed.
            Assert.Equal("Submited", Data(Put("api/HR/SaveLTAPreClose", close)));
            Assert.Equal("Not Open", Data(Put("api/HR/SaveLTAPreClose", close)));
            Assert.Equal("PreClosed", (string)Api.Get("api/HR/LTARequestRorReport")["Data"].First(l => (string)l["TransactionRefNo"] == trans)["LoanStatus"]);
            Assert.Equal("Deleted", Data(Put("api/HR/DeleteAdvanceRule", new { CreatedBy = Api.Admin, AdvanceRuleData = new { CategoryId = category } })));
        }

        // Generates the payroll of a date. A date whose payroll is saved already (by an earlier run on
        // this database) is answered 'Exist': then a later day that has none is taken instead.
        static JToken Generate(string type, ref string date)
        {
            // PayRollExistStatus tells a fresh generation apart from a date whose payroll is
            // already saved.
            var answer = Api.Get("api/HR/GetGenaratedPayRollData?Type=" + type + "&Createdby=admin&PayRoleDate=" + date)["Data"];
            if ((string)answer["PayRollExistStatus"] != "Exist")
                return answer;
            // The fallback date is a random 400 to 1,999,999 days ahead. Because date is passed by
            // ref, the caller ends up holding the date that was actually generated, and the
            // recursion goes on until it reaches a free date.
            date = DateTime.Today.AddDays(Rnd.Next(400, 2000000)).ToString("yyyy-MM-dd");
            return Generate(type, ref date);
        }

        [Fact]
        public void PayrollIsGeneratedSavedVerifiedApprovedAndReported()
        {
            var cc = CostCentreBudgetTests.ApprovedCostCentre().Code;
            var emp = HRStaffTests.ApprovedEmployee(cc: cc);

            // For one employee: staged for last month, the heads of one employee edited.
            var lastMonth = DateTime.Today.AddMonths(-1).ToString("yyyy-MM-dd");
            // Generate may move lastMonth, and the edit below uses the moved value.
            var single = Generate(emp, ref lastMonth);
            var staged = single["MonthlySalaryData"].Single();
            Assert.Equal(emp, (string)staged["EmpRefno"]);
            // Gross 20500 is Basic 20000 plus Bonus 500. Deduction is PF 1800, so net pay is 20500
            // − 1800 = 18700.
            var edit = new { PayRollForDate = lastMonth, EmpReno = emp, SalaryHeads = "Basic,PF,Bonus", HeadTypes = "Earning,Deduction,Bonus", HeadAmounts = "20000,1800,500", TransactionRefNo = (string)staged["TransactionRefNo"], Gross = 20500, Deduction = 1800, NetAmount = 18700, Roleid = 1 };
            Assert.Equal("Submitted", Data(Api.Post("api/HR/SavePayRollForSingleEmp", edit)));

            // For a cost centre this month: no attendance marked, so the whole month is paid.
            var date = Today;
            // Generated rows stay unsaved until SavePayRoll is called, and the only row expected
            // is the new employee's.
            var generated = Generate(cc, ref date);
            Assert.Equal("Generated", (string)generated["PayRollExistStatus"]);
            var row = generated["MonthlySalaryData"].Single();
            Assert.Equal("18200.00", (string)row["NetAmount"]);
            // TransactionRefNo arrives as text and is parsed to long for the save and approval
            // bodies.
            var tran = long.Parse((string)row["TransactionRefNo"]);
            Assert.Equal("Submitted", Data(Api.Post("api/HR/SavePayRoll", new { TransactionRefno = tran, Roleid = 1 })));
            // Saving the same transaction again answers Not Found. Generating for that date now
            // answers Exist.
            Assert.Equal("Not Found", Data(Api.Post("api/HR/SavePayRoll", new { TransactionRefno = tran, Roleid = 1 })));
            Assert.Equal("Exist", (string)Api.Get("api/HR/GetGenaratedPayRollData?Type=" + cc + "&Createdby=admin&PayRoleDate=" + date)["Data"]["PayRollExistStatus"]);

            var toVerify = Api.Get("api/HR/GetVerificationPayRollData?Type=" + cc + "&Roleid=1")["Data"];
            // Role 1 has payment access to the cost centre's payroll that awaits verification.
            Assert.Equal("Exist", (string)toVerify["PaymentAccess"]);
            Assert.Equal(emp, (string)toVerify["MonthlySalaryData"].Single()["EmpRefno"]);
            // The row is edited during verification: Basic 21000 minus PF 1800 gives a net of
            // 19200, the amount the CMS report shows after approval.
            var update = new { PayRollForDate = date, EmpReno = emp, SalaryHeads = "Basic,PF", HeadTypes = "Earning,Deduction", HeadAmounts = "21000,1800", TransactionRefNo = tran.ToString(), Gross = 21000, Deduction = 1800, NetAmount = 19200, Roleid = 1 };
            Assert.Equal("Submitted", Data(Put("api/HR/UpdatePayRollForSingleEmp", update)));

            var approve = new { TransactionRefno = tran, Roleid = 1, PayRoleDate = date, CreatedBy = Api.Admin, Action = "Approve", Note = "ok", BankId = 1, ModeofPay = "NEFT", TransactionDate = Today, Number = "ACC-1" };
            // The approval records the bank and payment mode. After it, a repeat approval answers
            // Not Authorized and a further edit answers Not Editable.
            Assert.Equal("Submited", Data(Put("api/HR/ApprovePayRoll", approve)));
            Assert.Equal("Not Authorized", Data(Put("api/HR/ApprovePayRoll", approve)));
            Assert.Equal("Not Editable", Data(Put("api/HR/UpdatePayRollForSingleEmp", update)));

            // Generate may have moved date, so the month and year of the slip come from it and not
            // from today.
            var paid = DateTime.Parse(date);
            var month = paid.ToString("MMMM");
            var slip = Api.Get("api/HR/GetPSReportData?Month=" + month + "&Year=" + paid.Year + "&EmpUID=" + emp)["Data"];
            Assert.Equal(emp, (string)slip["PSReportData"]["EmployeeCode"]);
            Assert.Equal(HRStaffTests.DesignName, (string)slip["PSReportData"]["Designation"]);
            // The pay slip shows the verified earning of 21000 and the deduction of 1800.
            Assert.Equal(21000m, (decimal)slip["PSEarningData"].Single()["TotalEarn"]);
            Assert.Equal(1800m, (decimal)slip["PSDeducationData"].Single()["Amount"]);
            var cms = Api.Get("api/HR/GetCMSReportData?Month=" + month + "&Year=" + paid.Year)["Data"]["CMSReportData"];
            // The CMS report row for this employee is found by Additionaldetails1 and carries the
            // verified net of 19200.00.
            Assert.Equal("19200.00", (string)cms.Single(c => (string)c["Additionaldetails1"] == emp)["Amount"]);
        }

        [Fact]
        public void SalaryAccessRoleIsTheSeededAdministratorsRole()
        {
            // The salary access role must have the administrator's role id and the name Admin.
            var role = Api.Get("api/HR/GetStaffSalaryAccessRole")["Data"];
            Assert.Equal(Api.AdminRoleId, (int)role["RoleId"]);
            Assert.Equal("Admin", (string)role["RoleName"]);
        }
    }
}
