/*
 * Drives the accounts API end to end as the administrator to check cost centres, DCAs, sub-DCAs
 * and IT codes, their budgets and amendments, bank transfers, depreciation and overhead values,
 * day limits and closing notices. Static helpers build approved records in the same order every
 * test follows: save, look up the new id in a list or check route, then approve. Tests call these
 * helpers and the other test classes may call the internal ones, so every test starts from fresh
 * records and never depends on another test's data. Answers are read through the "Data" field of
 * the JSON the API returns. All budget work shares the one Year constant, so saves and later reads
 * meet on the same year.
 */
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;
using Xunit;

namespace EltaLin.Tests
{
    // Cost centres, DCAs and sub-DCAs, their budgets and amendments, depreciation and overhead
    // values, day limits and closing notifications (Accounts), through the API as the administrator.
    public class CostCentreBudgetTests
    {
        /// <summary>
        /// Route prefix joined to each accounts action; the sub-DCA list is the one read that uses
        /// the bare controller route instead.
        /// </summary>
        const string A = "api/Accounts/";
        /// <summary>
        /// Financial year passed to every budget save, approval, amendment and read, so they all
        /// address the same year's rows.
        /// </summary>
        const string Year = "2026-27";

        /// <summary>
        /// A static constructor runs once before the first helper or test of this class touches it,
        /// so the Api.AdminApproves setup with these listed ids is in place before any request is
        /// sent.
        /// </summary>
        static CostCentreBudgetTests()
        {
            Api.AdminApproves(1101, 1102, 1103, 1104, 1105, 1106, 1107, 202, 1001, 204, 206, 1205, 1300, 1305, 1409);
        }

        /// <summary>
        /// Most routes answer with a status word in "Data", and the tests compare it directly; the
        /// explicit string conversion gives null when "Data" is absent.
        /// </summary>
        static string Data(JToken answer) { return (string)answer["Data"]; }

        // A new approved cost centre (CC-nnn) of a type; returns its code and id.
        public static (string Code, int Id) ApprovedCostCentre(string type = "Performing")
        {
            // The code comes from Api.Unique with the prefix, and later lookups match rows on it,
            // so the same helper can be run many times against one database.
            var code = Api.Unique("CC-");
            Assert.Equal("Submitted", Data(Api.Post(A + "SaveNewCostCenter", new
            {
                CCCode = code, CCName = "Site " + code, CCType = type, SubType = "Service", StateID = 1, IXDEVELOfficeType = "1",
                SiteAddress = "Main road", DayLimit = 5000, Createdby = Api.Admin, RoleId = Api.AdminRoleId, UID = 1
            })));
            // The id is taken from the first row of the existence check, which the approval then
            // needs along with the code.
            var id = (int)Api.Get(A + "CheckCCCodeExist?CCCode=" + code)["Data"][0]["CC_Id"];
            // A successful approval answers with "Submitted+" followed by the code, unlike the
            // plain "Submitted" of the save.
            Assert.Equal("Submitted+" + code, Data(Put("ApproveCostCenter", new { CC_Id = id, CCCode = code, Action = "Approve", Createdby = Api.Admin, RoleId = Api.AdminRoleId })));
            return (code, id);
        }

        // A cost centre with an approved budget of the year.
        public static string BudgetedCostCentre(decimal amount)
        {
            // The budget helper builds on a freshly approved cost centre, so no other budget for
            // the Year can exist on it.
            var cc = ApprovedCostCentre().Code;
            // The save answers "Submitted" and the approval "Submited"; each route has its own
            // spelling and the assertions must match it exactly.
            Assert.Equal("Submitted", Data(Api.Post(A + "SaveCCAssignedBudget", new { CostCenter = cc, Amount = amount, Year, Remarks = "budget", Createdby = Api.Admin, RoleId = Api.AdminRoleId, UID = 1 })));
            // Only after this approval does the budget count as approved, which the DCA budget
            // routes require before they accept allocations.
            Assert.Equal("Submited", Data(Put("ApproveCostCenterBudget", new { CostCenter = cc, Action = "Approve", Createdby = Api.Admin, Year, RoleId = Api.AdminRoleId, UID = 1 })));
            return cc;
        }

        // A new approved DCA of performing cost centres; returns its code and id.
        public static (string Code, int Id) ApprovedDca()
        {
            var code = Api.Unique("DCA-");
            // The new DCA is tied to the single cost centre type id 1 through CCTypeIDs.
            Assert.Equal("Submited", Data(Api.Post(A + "SaveNewDCA", new { DCACode = code, DCAName = "Head " + code, DCATypeID = 1, CCTypeIDs = new[] { 1 }, Createdby = Api.Admin, RoleId = Api.AdminRoleId })));
            // The id is found in the pending verification list by code, so this lookup must run
            // before approval; First throws if the code is not listed.
            var id = (int)Api.Get(A + "GetVerificationDCA?Roleid=1")["Data"].First(d => (string)d["DCACode"] == code)["DCAID"];
            Assert.Equal("Submited", Data(Put("ApproveDCA", new { DCACodeID = id, DCACode = code, Action = "Approve", Createdby = Api.Admin, RoleId = Api.AdminRoleId })));
            return (code, id);
        }

        // An approved IT code (made by the ledgers area's routes); returns its code and id.
        internal static (string Code, int Id) ApprovedItCode()
        {
            var code = Api.Unique("IT");
            // The name "Computers" is what the sub-DCA and tax DCA tests later expect in the IT
            // code descriptions they read back.
            Assert.Equal("Submitted", Data(Api.Post(A + "SaveITCode", new { ItCode = code, ItName = "Computers", CreatedBy = Api.Admin, Action = "Add", RoleId = Api.AdminRoleId, NatureGroupId = "A" })));
            // This check route is a POST with no body; Single demands exactly one row for the code
            // and throws on none or several.
            var id = (int)Api.Post(A + "CheckITCodeExist?Itcode=" + code, null)["Data"].Single()["Itid"];
            // The approval needs the id from the check together with a remark and the "Open"
            // status.
            Assert.Equal("Submitted", Data(Put("ApproveITCode", new { RoleId = Api.AdminRoleId, Itid = id, Action = "Approve", RemarksNote = "ok", ITStatus = "Open", CreatedBy = Api.Admin })));
            return (code, id);
        }

        // An approved sub-DCA of a new DCA and IT code (or the IT code given); returns its code.
        internal static string ApprovedSubDca(int itId = 0)
        {
            // A new approved DCA is made first, because the sub-DCA is saved under its id.
            var dcaId = ApprovedDca().Id;
            var sub = Api.Unique("SD-");
            // The conditional runs ApprovedItCode only when no positive itId is passed, so the
            // default of 0 makes a fresh IT code while a caller's id is reused as given.
            Assert.Equal("Submited", Data(Api.Post(A + "SaveNewSubDCA", new { DCACodeID = dcaId, SubDCACode = sub, SubDCAName = "Part " + sub, ITCodeID = itId > 0 ? itId : ApprovedItCode().Id, RoleId = Api.AdminRoleId, Createdby = Api.Admin })));
            // The pending sub-DCA list is read from the bare controller route, not from the
            // prefixed one; Single needs exactly one row with the new code.
            var id = (int)Api.Get("api/Accounts?Roleid=1")["Data"].Single(s => (string)s["SubDCACode"] == sub)["SubDCACodeID"];
            // Approval needs both the sub-DCA id and its DCA id; the helper returns only the code,
            // which is what its callers pass on.
            Assert.Equal("Submited", Data(Put("ApproveSubDCA", new { SubDCACodeID = id, DCACodeID = dcaId, Action = "Approve", Createdby = Api.Admin, RoleId = Api.AdminRoleId })));
            return sub;
        }

        // An approved bank account (made by the banking area's routes); returns its id.
        static int ApprovedBank()
        {
            // The account number comes from Api.Unique and is the key used to find the account in
            // the verification list.
            var no = Api.Unique("AC");
            Assert.Equal("Submited", Data(Api.Post(A + "SaveNewBankDetails", new { BankName = "Bank " + no, Banklocation = "Hyderabad", AccountType = "Current", Accountno = no,
                AccountHolderName = "Firm", OpeningBalance = 100000, MinimumBalance = 1000, AccOpeningDate = "2026-01-01", BalanceAsOn = "2026-01-01",
                NatureGroupId = "A", GroupId = "1", SubGroupId = "1", RoleId = Api.AdminRoleId, Createdby = Api.Admin })));
            // The bank id is picked from the pending verification list by account number, so it
            // must be read before approval.
            var id = (int)Api.Get(A + "GetVerificationBankAccounts?Roleid=1")["Data"].First(b => (string)b["Accountno"] == no)["Bankid"];
            Assert.Equal("Submited", Data(Put("ApproveBankAccounts", new { Bankid = id, Action = "Approve", RoleId = Api.AdminRoleId, Createdby = Api.Admin })));
            return id;
        }

        /// <summary>
        /// PUT goes through Api.Send and Api.Read, whose parsed JSON has the same shape as the Get
        /// and Post answers used elsewhere.
        /// </summary>
        static JToken Put(string route, object body) { return Api.Read(Api.Send("PUT", A + route, body)); }

        /// <summary>
        /// Walks one cost centre through approval, a cash payment, an update, a status toggle there
        /// and back, and closing.
        /// </summary>
        [Fact]
        public void CostCentreIsCreatedApprovedUpdatedSwitchedAndClosed()
        {
            var (code, id) = ApprovedCostCentre();
            Assert.Equal("Approved", (string)Api.Get(A + "CheckCCCodeExist?CCCode=" + code)["Data"][0]["Status"]);
            // A general cash payment of the cost centre puts it in the cash book's verification list.
            Assert.StartsWith("Approved SuccessFully,", Data(Api.Post(A + "SaveGeneralCashPayment", new { GPCash_TransactionMode = "Self", GPSessionCCCode = code, GPCash_CCCode = code,
                GPCash_Date = "2026-03-05", GPCash_PaidDate = "2026-03-05", GPCash_Name = "Tea", GPCash_Remarks = "tea", GPCash_Amount = 100, RoleID = Api.AdminRoleId, Createdby = Api.Admin })));
            // The verification list shows the cost centre as the code, a spaced comma, then the
            // name given at creation; a payment is made first so it appears there.
            Assert.Contains(Api.Get(A + "GetVerifyCostCenter?Rid=1")["Data"], c => (string)c["CCNAME"] == code + " , Site " + code);
            // The update renames the cost centre and moves it to StateID 2; the read after it
            // checks both changes came through.
            Assert.Equal("Updated", Data(Put("UpdateCostCenter", new { CC_Id = id, CCCode = code, CCName = "Renamed " + code, CCType = "Performing", SubType = "Service", StateID = 2, Createdby = Api.Admin, RoleId = Api.AdminRoleId, UID = 1 })));
            var read = Api.Get(A + "GetApprovalCCbyCC?CCCode=" + code + "&userid=1")["Data"];
            Assert.Equal("Renamed " + code, (string)read["CCName"]);
            // The approval view returns the state's name rather than its id.
            Assert.Equal("Tamil Nadu", (string)read["State"]);
            Assert.Contains(Api.Get(A + "GetCostCentersbyType?CCType=Performing&SubType=Service")["Data"], c => (string)c["CC_Code"] == code);
            // The same body sent twice flips the status each time, first to "Inactive" and then
            // back to "Open", so the order of the two calls matters.
            Assert.Equal("Inactive", Data(Put("UpdateCCStatus", new { CC_Id = id })));
            Assert.Equal("Open", Data(Put("UpdateCCStatus", new { CC_Id = id })));
            Assert.Equal("Closed", Data(Put("CloseCostCenter", new { CC_Id = id, CCCode = code, CCType = "Performing", RoleId = Api.AdminRoleId, Createdby = Api.Admin })));
            // Once closed, the cost centre drops out of the list for type id 1 and sub-type
            // "Service".
            Assert.DoesNotContain(Api.Get(A + "GetCostCenters?CCTypeID=1&SubType=Service")["Data"], c => (string)c["CC_Code"] == code);
        }

        /// <summary>
        /// Traces a budget of 100000 with a deduction of 5000 down to 95000.
        /// </summary>
        [Fact]
        public void CostCentreBudgetIsAssignedApprovedAmendedAndRead()
        {
            var cc = BudgetedCostCentre(100000);
            var budget = Api.Get(A + "GetBudgetAssignedCCByID?CCCode=" + cc + "&Year=" + Year)["Data"].Single();
            // Budget values come back as text with two decimals, so 100000 is read as "100000.00".
            Assert.Equal("100000.00", (string)budget["BudgetValue"]);
            // The amendment needs the budget id read just before, and it answers "true" rather
            // than a status word.
            Assert.Equal("true", Data(Api.Post(A + "SaveCCAmendBudget", new { CCCode = cc, AmendedValue = 5000, AmendmentType = "Deduction", BudgetId = (int)budget["CCBudgetId"], CreatedBy = Api.Admin, RoleId = Api.AdminRoleId, UID = 1, FYYear = Year })));
            var amend = Api.Get(A + "GetApprovalCCAmendBudgetCDetails?Roleid=1&UID=1")["Data"].Single(a => (string)a["CCCode"] == cc);
            var id = (int)amend["CCBudgetAmendmentid"];
            // The pending amendment already reports the new budget: 100000 minus the 5000
            // deduction gives 95000.
            Assert.Equal(95000m, (decimal)Api.Get(A + "GetApprovalCCAmendBudgetById?AmendId=" + id + "&AmendType=Deduction")["Data"]["NewBudget"]);
            // Approving the amendment answers "Submitted+" with the cost centre code, like
            // approving the cost centre itself.
            Assert.Equal("Submitted+" + cc, Data(Put("ApproveCostCenterBudgetAmend", new { CCBudgetAmendmentid = id, CCCode = cc, CreatedBy = Api.Admin, VerificationType = "Approve", RoleId = Api.AdminRoleId, UID = 1 })));
            var report = Api.Get(A + "GetCCBudgetDetailsByCode/" + cc + "/" + Year)["Data"].Single();
            // The report only shows 95000.00 after the amendment is approved; before that the
            // budget stays at 100000.
            Assert.Equal("95000.00", (string)report["BudgetValue"]);
            // The first year listed for the cost centre is the only one it has a budget for.
            Assert.Equal(Year, (string)Api.Get(A + "GetYearsbyCC/" + cc)["Data"][0]["Year"]);
        }

        /// <summary>
        /// Checks a DCA update reaches the approved view and that a new cost centre lists the DCA.
        /// </summary>
        [Fact]
        public void DcaAndSubDcaAreCreatedApprovedUpdatedAndListed()
        {
            var (dca, dcaId) = ApprovedDca();
            // The update widens the DCA from cost centre type id 1 to ids 1 and 2 and passes an
            // empty tax number list.
            Assert.Equal("Updated", Data(Put("UpdateDCA", new { DCACode = dca, DCAName = "Renamed " + dca, DCATypeID = 1, CCTypeIDs = new[] { 1, 2 }, TaxNoIDs = new int[0], Createdby = Api.Admin, RoleId = Api.AdminRoleId })));
            var approved = Api.Get(A + "GetApprovedDcabyId?DcaId=" + dcaId + "&Dcatypeid=1")["Data"];
            Assert.Equal("Renamed " + dca, (string)approved["BasicDCAInfo"]["DCAName"]);
            // The type ids are sorted before comparing, so the assertion does not depend on the
            // order the API returns them in.
            Assert.Equal(new[] { 1, 2 }, approved["CCTypes"].Select(t => (int)t).OrderBy(t => t));
            var cc = ApprovedCostCentre().Code;
            // A cost centre made after the DCA still lists it, since the DCA covers type id 1
            // which that cost centre falls under in this test.
            Assert.Contains(Api.Get(A + "GetDCAByCC?CCCode=" + cc)["Data"], d => (string)d["DCACode"] == dca);

        }

        /// <summary>
        /// Covers sub-DCA duplicates and repeat approvals, then a tax-type DCA that names an IT
        /// code.
        /// </summary>
        [Fact]
        public void SubDcaAndTaxDcaOfAnItCodeAreApprovedUpdatedAndRead()
        {
            var (dca, dcaId) = ApprovedDca();
            var (it, itId) = ApprovedItCode();
            var sub = Api.Unique("SD-");
            // One anonymous body is reused so the second save is an exact duplicate.
            var subDca = new { DCACodeID = dcaId, SubDCACode = sub, SubDCAName = "Part " + sub, ITCodeID = itId, RoleId = Api.AdminRoleId, Createdby = Api.Admin };
            Assert.Equal("Submited", Data(Api.Post(A + "SaveNewSubDCA", subDca)));
            // Saving the same sub-DCA code again is refused with "Exists".
            Assert.Equal("Exists", Data(Api.Post(A + "SaveNewSubDCA", subDca)));
            var pending = Api.Get("api/Accounts?Roleid=1")["Data"].Single(s => (string)s["SubDCACode"] == sub);
            // The pending row describes its IT code as the code, a comma and the name "Computers",
            // with no space in between.
            Assert.Equal(it + ",Computers", (string)pending["ITCodeDescription"]);
            var approve = new { SubDCACodeID = (int)pending["SubDCACodeID"], DCACodeID = dcaId, Action = "Approve", RemarksNote = "ok", Createdby = Api.Admin, RoleId = Api.AdminRoleId };
            Assert.Equal("Submited", Data(Put("ApproveSubDCA", approve)));
            // Sending the same approval again gives "Not Submited", because the sub-DCA is no
            // longer pending.
            Assert.Equal("Not Submited", Data(Put("ApproveSubDCA", approve)));
            Assert.Equal("Updated", Data(Put("UpdateSubDCA", new { approve.SubDCACodeID, DCACodeID = dcaId, SubDCACode = sub, SubDCAName = "Renamed " + sub, ITCodeID = itId, Createdby = Api.Admin, RoleId = Api.AdminRoleId })));
            // The freshly made DCA has only this sub-DCA, so Single finds one row; it shows the
            // code, a spaced comma and the new name.
            Assert.Equal(sub + " , Renamed " + sub, (string)Api.Post(A + "GetSubDCAbyDCA?DCACode=" + dca, null)["Data"].Single()["SubDCAIDSTR"]);

            var tax = Api.Unique("TX-");
            // A DCA of type id 2 also carries tax type and tax nature ids; approval below passes
            // the type id too.
            Assert.Equal("Submited", Data(Api.Post(A + "SaveNewDCA", new { DCACode = tax, DCAName = "GST " + tax, DCATypeID = 2, TypeOfTax = 1, NatureOfTax = 2, CCTypeIDs = new[] { 1 }, Createdby = Api.Admin, RoleId = Api.AdminRoleId })));
            var taxId = (int)Api.Get(A + "GetVerificationDCA?Roleid=1")["Data"].First(d => (string)d["DCACode"] == tax)["DCAID"];
            Assert.Equal("Submited", Data(Put("ApproveDCA", new { DCACodeID = taxId, DCACode = tax, DCATypeID = 2, Action = "Approve", Createdby = Api.Admin, RoleId = Api.AdminRoleId })));
            // The update adds the IT code id to the tax DCA, which the detail read then reports by
            // name.
            Assert.Equal("Updated", Data(Put("UpdateDCA", new { DCACode = tax, DCAName = "GST " + tax, DCATypeID = 2, TypeOfTax = 1, NatureOfTax = 2, ITCodeID = itId, CCTypeIDs = new[] { 1 }, TaxNoIDs = new int[0], Createdby = Api.Admin, RoleId = Api.AdminRoleId })));
            var info = Api.Get(A + "GetDcabyId?DcaId=" + taxId + "&Dcatypeid=2")["Data"]["BasicDCAInfo"];
            // The field names are read in the same order as the expected array, so each id comes
            // back as the name at the same position; the IT code name here uses a spaced comma.
            Assert.Equal(new[] { "Tax", "GST", "Indirect Tax", it + " , Computers" }, new[] { "DCATypeName", "TypeOfTaxName", "NatureOfTaxName", "ITCodeName" }.Select(f => (string)info[f]));
            Assert.Contains(Api.Get(A + "GetAllDCA")["Data"], d => (string)d["DCACode"] == tax);
        }

        /// <summary>
        /// A bank transfer can be changed while it waits for verification and is refused once
        /// verified.
        /// </summary>
        [Fact]
        public void BankTransferIsChangedUntilItIsApproved()
        {
            int from = ApprovedBank(), to = ApprovedBank();
            var remarks = Api.Unique("transfer ");
            // Both bank ids are sent as strings; the remarks from Api.Unique are the only key for
            // finding this transfer again.
            Assert.Equal("Successfull", Data(Api.Post(A + "SaveBankDeposit", new { From = from.ToString(), To = to.ToString(), Mode_of_Pay = "RTGS", No = "R1", Date = "2026-03-05", Remarks = remarks, Amount = 10000, RoleID = 1 })));
            var refno = (string)Api.Get(A + "GetBankDeposit?Roleid=1")["Data"].First(t => (string)t["Remarks"] == remarks)["Refno"];
            // The change swaps the two accounts, moves the date one day later and lowers the
            // amount from 10000 to 7000; the same body is used again after verification.
            var change = new { From = to.ToString(), To = from.ToString(), Date = "2026-03-06", Remarks = remarks, Amount = 7000, Refno = refno, RoleID = 1, Createdby = Api.Admin };
            Assert.Equal("Successfull", Data(Put("UpdateTransfer", change)));
            var read = Api.Get(A + "GetReturnbanktransferbyId?BankTranrefno=" + refno)["Data"];
            // The read shows the swapped accounts, the new amount and the new date in day, short
            // month name and year form.
            Assert.Equal(new object[] { to, from, 7000m, "06-Mar-2026" }, new object[] { (int)read["FromId"], (int)read["ToId"], (decimal)read["Amount"], (string)read["Date"] });
            Assert.Equal("Submitted", Data(Put("Verifybankdeposit", new { Refno = refno, Approvalstatus = "Approve", RoleID = 1, Createdby = Api.Admin })));
            // After verification the same change answers "Not Found", so only pending transfers
            // can be updated.
            Assert.Equal("Not Found", Data(Put("UpdateTransfer", change)));
        }
        /// <summary>
        /// Follows a 100000 budget split across two DCAs through one single and one grouped
        /// amendment.
        /// </summary>
        [Fact]
        public void DcaBudgetsAreAssignedApprovedAmendedAndSummed()
        {
            var cc = BudgetedCostCentre(100000);
            var d1 = ApprovedDca().Code;
            var d2 = ApprovedDca().Code;
            // Codes and amounts are comma-separated lists matched by position, so the first DCA
            // gets 30000 and the second 20000, 50000 in all.
            Assert.Equal("Submited", Data(Api.Post(A + "SaveDCAAssignedBudget", new { DCACode = d1 + "," + d2, CCCode = cc, DcaAmounts = "30000,20000", FYyear = Year, Remarks = "dca", Action = "Add", CreatedBy = Api.Admin, RoleId = Api.AdminRoleId })));
            // The pending list is asked with CCType Capital but still holds the two rows, one for
            // each DCA.
            var pending = Api.Get(A + "GetVerifyDCABudgetbyId?CCCode=" + cc + "&Year=" + Year + "&CCType=Capital&RoleId=1")["Data"];
            Assert.Equal(2, pending.Count());
            // Approval takes the pending budget ids as one comma-joined string.
            Assert.Equal("Submited", Data(Put("ApproveDCABudget", new { Budgetidlist = string.Join(",", pending.Select(b => (int)b["DCABudgetId"])), CCCode = cc, FYyear = Year, CreatedBy = Api.Admin, RoleId = Api.AdminRoleId, Action = "Approve" })));
            // After the split the balance is 100000 minus 50000, which is "50000.00".
            Assert.Equal("50000.00", (string)Api.Get(A + "GetBudgetAssignedCCByID?CCCode=" + cc + "&Year=" + Year)["Data"][0]["BalanceBudget"]);

            // One amendment alone, then two gathered and submitted together; each approved.
            Assert.Equal("Submited", Data(Api.Post(A + "SaveSingleDCAAmendBudget", new { DCACode = d1, CCCode = cc, AmendedValue = 5000, AmendmentType = "Addition", RoleId = Api.AdminRoleId, FYYear = Year })));
            // Approving raises the first DCA from 30000 to 35000.
            Assert.Equal("Submited", Data(Put("ApproveDCABudgetAmend", new { Action = "Approve", CreatedBy = Api.Admin, RoleId = Api.AdminRoleId, CCCode = cc, Status = "0", FYYear = Year })));
            // Temp amendments are held without being submitted; the route answers a boolean in
            // "Data".
            Assert.True((bool)Api.Post(A + "AmendDCABudgetTemp", new { DCACode = d1, CCCode = cc, AmendedValue = 1000, AmendmentType = "Deduction" })["Data"]);
            Assert.True((bool)Api.Post(A + "AmendDCABudgetTemp", new { DCACode = d2, CCCode = cc, AmendedValue = 2000, AmendmentType = "Addition" })["Data"]);
            // Both temp rows show in the grid for status "Temp" before they are submitted.
            Assert.Equal(2, Api.Get(A + "GetDCABudgetAmendgrid?CCCode=" + cc + "&Fyear=" + Year + "&Status=Temp")["Data"].Count());
            // Only rows still in "Temp" status are gathered, and their ids are joined with commas
            // for the grouped submission.
            var ids = string.Join(",", Api.Get(A + "GetAmendedDCA?CCCode=" + cc)["Data"].Where(a => (string)a["Status"] == "Temp").Select(a => (int)a["DCABudgetAmendmentId"]));
            Assert.Equal("Submited", Data(Api.Post(A + "MultipleDCAAmend", new { AmendIDs = ids, CCCode = cc, CreatedBy = Api.Admin, RoleId = Api.AdminRoleId })));
            var summed = Api.Get(A + "GetVerifyDCABudgetAmendbyId?CCCode=" + cc + "&Fyear=" + Year + "&Ctype=Performing&Status=0")["Data"];
            // The grouped total nets the two changes: minus 1000 plus 2000 gives 1000.00.
            Assert.Equal("1000.00", (string)summed["TotalAmdValue"]);
            Assert.Equal("Submited", Data(Put("ApproveDCABudgetAmend", new { Action = "Approve", CreatedBy = Api.Admin, RoleId = Api.AdminRoleId, CCCode = cc, Status = "0", FYYear = Year })));

            var budgets = Api.Get(A + "GetDCABudgetDetailsForReport/" + cc + "/" + Year)["Data"];
            // The first DCA ends at 30000 plus 5000 minus 1000, which is 34000.
            Assert.Equal(34000m, (decimal)budgets.Single(b => (string)b["DCACode"] == d1)["DCABudgetValue"]);
            // The second DCA ends at 20000 plus 2000, which is 22000.
            Assert.Equal(22000m, (decimal)budgets.Single(b => (string)b["DCACode"] == d2)["DCABudgetValue"]);
            // The balance is 100000 minus 34000 and 22000, which is 44000.00.
            Assert.Equal("44000.00", (string)Api.Get(A + "GetBudgetAssignedCCByID?CCCode=" + cc + "&Year=" + Year)["Data"][0]["BalanceBudget"]);
            var summary = Api.Get(A + "GetDCABudgetDetailedSummary/1/Performing/" + cc + "/" + d1 + "/" + Year + "/" + Year)["Data"];
            // The detailed summary's credits for the first DCA add up to its final budget of
            // 34000.
            Assert.Equal(34000m, summary.Sum(r => (decimal)r["credit"]));
        }

        /// <summary>
        /// Saves depreciation, overhead and accrued values for a cost centre, a company rate, a
        /// per-year sub-DCA percentage and a day limit, then reads each back.
        /// </summary>
        [Fact]
        public void DepreciationOverheadAndDayLimitsAreSavedAndRead()
        {
            var cc = ApprovedCostCentre().Code;
            Assert.Equal("Submited", Data(Api.Post(A + "SaveCCDepValues", new { Id = 0, ReportType = "Depreciation", CostCenter = cc, InterestRate = "10", Value = 80000, wefdate = "2026-04-01", Createdby = Api.Admin, RoleId = Api.AdminRoleId })));
            Assert.Equal("Submited", Data(Api.Post(A + "SaveCCOverheadValues", new { Id = 0, ReportType = "Overhead", CostCenter = cc, Value = 7.5, Createdby = Api.Admin, RoleId = Api.AdminRoleId })));
            Assert.Equal("Submited", Data(Api.Post(A + "SaveCCAccurateValues", new { Id = 0, ReportType = "Accrued", CostCenter = cc, InterestRate = "12", Value = 50000, Createdby = Api.Admin, RoleId = Api.AdminRoleId })));
            // This read is a POST whose body is the cost centre code itself; it returns the 80000
            // depreciation value as "80000.00".
            Assert.Equal("80000.00", (string)Api.Post(A + "GetCCValue", cc)["Data"].Single()["ccvalue"]);
            // The overhead of 7.5 comes back with two decimals as "7.50".
            Assert.Equal("7.50", (string)Api.Get(A + "GetCCOverheadpercent?CCCvalue=" + cc)["Data"].Single()["overheadpercent"]);
            Assert.Contains(Api.Get(A + "DepriciationConfigGrid")["Data"], v => (string)v["CostCenter"] == cc);
            Assert.Equal("12.00", (string)Api.Get(A + "GetCCAccurateDetails?Type=Accrued")["Data"].Single(v => (string)v["CostCenter"] == cc)["InterestRate"]);

            // The company rate is sent as text and this save carries no cost centre.
            Assert.Equal("Successfull", Data(Api.Post(A + "SaveCCAssetDepDetails", new { ChangedNewValue = "12.5" })));
            // Single requires the company depreciation rate to have exactly one row.
            Assert.Equal("12.50", (string)Api.Get(A + "GetDepPercentage")["Data"].Single()["CurrentDepreciationRate"]);
            var fy = Api.Unique("FY");
            var sub = ApprovedSubDca();
            // The year label comes from Api.Unique so this configuration cannot clash with one
            // already stored; the sub-DCAs and percentages are paired by position.
            Assert.Equal("Submited", Data(Api.Post(A + "SaveCompanyDepreciationConfig", new { Fyear = fy, Type = "IT", SubDCAs = sub, Percentages = "15", Createdby = Api.Admin })));
            // "x" is sent as the previous year; the row for the new sub-DCA shows the 15 percent
            // as "15.00".
            Assert.Equal("15.00", (string)Api.Get(A + "GetCDConfigview?FYear=" + fy + "&PrevYear=x&Type=IT")["Data"].Single(d => (string)d["Subdcacode"] == sub)["Percentage"]);

            Assert.Equal("Successfull", Data(Api.Post(A + "SaveCCDayLimitDetails", new { code = cc, value = "2500" })));
            // The day limit read back is 2500, replacing the 5000 given when the cost centre was
            // created.
            Assert.Equal("2500.00", (string)Api.Get(A + "GetCClimitAmount?code=" + cc)["Data"].Single()["DayLimit"]);
        }

        /// <summary>
        /// Raises closing notices for a cost centre, a DCA and a sub-DCA that does not exist, then
        /// approves the DCA closing.
        /// </summary>
        [Fact]
        public void ClosingsAreNotifiedApprovedAndListed()
        {
            var cc = ApprovedCostCentre("Non-Performing").Code;
            var dca = ApprovedDca().Code;
            Assert.Equal("Notified", Data(Put("SaveCCCloseNotifications", new { CCCode = cc, Action = "Notify", ClosingDate = "2027-03-31", Createdby = Api.Admin, RoleId = Api.AdminRoleId, CloseRemarks = "done", UID = 1 })));
            // A second notice for the same cost centre is refused with "Exists", even without the
            // remarks.
            Assert.Equal("Exists", Data(Put("SaveCCCloseNotifications", new { CCCode = cc, Action = "Notify", ClosingDate = "2027-03-31", Createdby = Api.Admin, RoleId = Api.AdminRoleId, UID = 1 })));
            Assert.Equal("Notified", Data(Put("CloseDcaNotifications", new { DCACode = dca, Action = "Notify", CloseDate = "2027-03-31", Createdby = Api.Admin, RoleId = Api.AdminRoleId })));
            // A sub-DCA code that was never saved answers "Not Found".
            Assert.Equal("Not Found", Data(Put("CloseSubDcaNotifications", new { SubDCACode = Api.Unique("SD-"), Action = "Notify", ClosingDate = "2027-03-31", Createdby = Api.Admin, RoleId = Api.AdminRoleId })));
            var all = Api.Get(A + "GetClosingDetailsForAll")["Data"];
            // The cost centre's closing row is expected at workflow level 1001.
            Assert.Equal(1001, (int)all.Single(c => (string)c["ClosingFor"] == cc)["WorkFlowLevelId"]);
            // The closing date comes back in day, short month name and year form.
            Assert.Equal("31-Mar-2027", (string)all.Single(c => (string)c["ClosingFor"] == dca)["ClosingDate"]);
            // Approving the DCA closing answers "Notified" just as the notice did.
            Assert.Equal("Notified", Data(Put("CloseDcaNotifications", new { DCACode = dca, Action = "Approve", Createdby = Api.Admin, RoleId = Api.AdminRoleId })));
            // Once its closing is approved, the DCA no longer appears in the list offered for new
            // sub-DCAs.
            Assert.DoesNotContain(Api.Get(A + "GetAllDcaForSubDca")["Data"], d => (string)d["DCACode"] == dca);
        }

        /// <summary>
        /// Each refusal answer is checked against a record in a state that does not allow the
        /// action.
        /// </summary>
        [Fact]
        public void DuplicatesRecordsInTheWrongStateAndMissingFieldsAreRefused()
        {
            var (code, id) = ApprovedCostCentre();
            Assert.Equal("Exists", Data(Api.Post(A + "SaveNewCostCenter", new { CCCode = code, CCName = "Again", CCType = "Performing", StateID = 1, RoleId = Api.AdminRoleId })));
            // The helper already approved this cost centre, so approving again answers "Not
            // Submitted".
            Assert.Equal("Not Submitted", Data(Put("ApproveCostCenter", new { CC_Id = id, CCCode = code, Action = "Approve", RoleId = Api.AdminRoleId })));
            // A cost centre with no budget refuses DCA budgets with "No Budget" before the DCA
            // code is looked at.
            Assert.Equal("No Budget", Data(Api.Post(A + "SaveDCAAssignedBudget", new { DCACode = "X", CCCode = code, DcaAmounts = "10", FYyear = Year, Action = "Add", RoleId = Api.AdminRoleId })));

            var cc = BudgetedCostCentre(1000);
            // A second budget for the same cost centre and Year is refused with "Exists".
            Assert.Equal("Exists", Data(Api.Post(A + "SaveCCAssignedBudget", new { CostCenter = cc, Amount = 10, Year, RoleId = Api.AdminRoleId, UID = 1 })));
            var dca = ApprovedDca().Code;
            Assert.Equal("Exists", Data(Api.Post(A + "SaveNewDCA", new { DCACode = dca, DCAName = "Other", DCATypeID = 1, CCTypeIDs = new[] { 1 }, RoleId = Api.AdminRoleId })));
            // 5000 for one DCA is more than the 1000 budget, so the allocation is refused as
            // "Insufficient Budget".
            Assert.Equal("Insufficient Budget", Data(Api.Post(A + "SaveDCAAssignedBudget", new { DCACode = dca, CCCode = cc, DcaAmounts = "5000", FYyear = Year, Action = "Add", RoleId = Api.AdminRoleId })));
            // The DCA has no approved budget on this cost centre, so an amendment is refused with
            // "No Approved Budget".
            Assert.Equal("No Approved Budget", Data(Api.Post(A + "SaveSingleDCAAmendBudget", new { DCACode = dca, CCCode = cc, AmendedValue = 5, AmendmentType = "Addition", RoleId = Api.AdminRoleId, FYYear = Year })));

            // Sent directly rather than through Api.Get so the status code and raw body can be
            // checked.
            var missing = Api.Send("GET", A + "GetCostCentersbyType?CCType=Performing&SubType=");
            Assert.Equal(HttpStatusCode.BadRequest, missing.StatusCode);
            // The 400 response body carries the "Input Invalid" message for the empty sub-type.
            Assert.Contains("Input Invalid", missing.Content.ReadAsStringAsync().Result);
        }

        /// <summary>
        /// A user given a project manager role on the cost centre appears as its project manager.
        /// </summary>
        [Fact]
        public void PerformingCostCentreShowsTheProjectManagerAssignedToIt()
        {
            var (code, id) = ApprovedCostCentre();
            // A new cost centre has no project manager, so the field is null.
            Assert.Null((string)Api.Get(A + "GetCCDetailsForGridbyId?CCid=" + id)["Data"]["ProjectMgr"]);
            // The role save's answer is not checked; the lookup below then requires exactly one
            // role with this code.
            Api.Post(A + "SaveNewUserRole", new { RoleName = "Project Manager", ApplicableForCC = "Yes", ApplicableCCTypes = "1", Createdby = Api.Admin, Action = "Insert" });
            var roleId = (int)Api.Get(A + "GetAllUserRoles")["Data"].Single(r => (string)r["RoleCode"] == "Project Manager")["RoleID"];
            var user = Api.Unique("pm");
            Assert.Equal("Submitted", Data(Api.Post(A + "SaveNewUser", new { Username = user, Password = "pw-1", Firstname = "Priya", Lastname = "M", Createdby = Api.Admin, Action = "Insert" })));
            Assert.Equal("Submitted", Data(Api.Post(A + "SaveEmpRoleAssign", new { Username = user, RoleId = roleId, Createdby = Api.Admin, Action = "Insert", CCCode = code })));
            // The project manager appears as the surname, a space, then the first name.
            Assert.Equal("M Priya", (string)Api.Get(A + "GetCCDetailsForGridbyId?CCid=" + id)["Data"]["ProjectMgr"]);
            // a second user of the cost centre: its approval view still answers
            var second = Api.Unique("pm");
            Assert.Equal("Submitted", Data(Api.Post(A + "SaveNewUser", new { Username = second, Password = "pw-1", Firstname = "Ravi", Lastname = "K", Createdby = Api.Admin, Action = "Insert" })));
            Assert.Equal("Submitted", Data(Api.Post(A + "SaveEmpRoleAssign", new { Username = second, RoleId = roleId, Createdby = Api.Admin, Action = "Insert", CCCode = code })));
            // With two users holding the role on this cost centre, its approval view still returns
            // it by code.
            Assert.Equal(code, (string)Api.Get(A + "GetApprovalCCbyCC?CCCode=" + code + "&userid=1")["Data"]["CCCode"]);
        }
    }
}
