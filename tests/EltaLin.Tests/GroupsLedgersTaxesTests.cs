/*
 * Exercises the Accounts API end to end through the shared Api helper. Each test saves a record,
 * finds the pending record in a verification list to learn its id, approves it with a PUT as the
 * administrator, then reads it back from listing, lookup and report routes. ApprovedGroup,
 * ApprovedSubGroup and ApprovedLedger wrap that save, find and approve sequence, and other test
 * classes call them as well. Find and Put reduce an answer to its Data field, which holds either a
 * status word or the records.
 */
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;
using Xunit;

namespace EltaLin.Tests
{
    // Account groups, ledgers, IT codes and taxes: created, verified and approved by the administrator
    // (the one level of their workflows), then read back.
    public class GroupsLedgersTaxesTests
    {
        /// <summary>
        /// Route prefix joined to every path given to Find, Put and the direct Api calls below.
        /// </summary>
        const string A = "api/Accounts/";
        /// <summary>
        /// Operation ids passed to Api.AdminApproves. The tests also compare ChildGroupOp, LedgerOp
        /// and GeneralTaxOp with the MOID of verification records, so each must equal what the
        /// server stores for that record type.
        /// </summary>
        const int MasterGroupOp = 1201, SubGroupOp = 1202, ChildGroupOp = 1203, LedgerOp = 1204, ITCodeOp = 1205,
            GstTaxOp = 1206, GeneralTaxOp = 1207, CloseITOp = 208;

        public GroupsLedgersTaxesTests()
        {
            // xUnit builds a new instance for every fact, so this call runs before each test
            // rather than once per class.
            Api.AdminApproves(MasterGroupOp, SubGroupOp, ChildGroupOp, LedgerOp, ITCodeOp, GstTaxOp, GeneralTaxOp, CloseITOp);
        }

        /// <summary>
        /// Casts the Data field to a string, for answers whose Data is a status word such as
        /// Submitted or Exists.
        /// </summary>
        static string Data(JToken answer) { return (string)answer["Data"]; }

        /// <summary>
        /// PUT counterpart of Data(Api.Post(...)): it sends the body with Api.Send, parses the
        /// reply with Api.Read and returns the Data status word.
        /// </summary>
        static string Put(string route, object body) { return Data(Api.Read(Api.Send("PUT", A + route, body))); }

        /// <summary>
        /// Returns the first element of the GET answer's Data array whose field equals value when
        /// both are compared as text, so int ids and string ids share this helper. It returns null
        /// when nothing matches, which the Assert.Null checks rely on. Callers that index the
        /// result fail with an exception instead.
        /// </summary>
        static JToken Find(string path, string field, object value)
        {
            return Api.Get(A + path)["Data"].FirstOrDefault(x => x[field].ToString() == value.ToString());
        }

        // An approved master group (of assets unless another nature is named); its GroupId.
        internal static string ApprovedGroup(string name, string nature = "A")
        {
            // Saving answers Submitted but returns no id, so the next step learns the id from the
            // verification list by the group's name.
            Assert.Equal("Submitted", Data(Api.Post(A + "SaveUpdateMasterGroup", new { GroupNameList = name, NatureGroupId = nature, GrossProfitCalcList = "N", Createdby = Api.Admin, Action = "Add", RoleId = Api.AdminRoleId })));
            // Find takes the first match by name, so no earlier pending group may carry the same
            // name.
            var groupId = (string)Find("GetVerificationMasterGroups?Roleid=1", "GroupName", name)["GroupId"];
            // The administrator's approval completes the workflow. After it a second approval
            // answers Failed, as the duplicates test checks.
            Assert.Equal("Submitted", Put("ApproveMasterGroup", new { GroupId = groupId, GroupName = name, Action = "Approve", ApprovalNote = "ok", Createdby = Api.Admin, RoleId = Api.AdminRoleId }));
            return groupId;
        }

        /// <summary>
        /// Runs the same save, find and approve sequence for a sub group under an approved master
        /// group, and returns its numeric Id. The approval route is shared with child groups and is
        /// told apart by Grouptype.
        /// </summary>
        internal static int ApprovedSubGroup(string groupId, string name)
        {
            Assert.Equal("Submitted", Data(Api.Post(A + "SaveSubGroup", new { SubGroupNameList = name, MasterGroupId = groupId, Createdby = Api.Admin, Action = "Add", RoleId = Api.AdminRoleId })));
            var id = (int)Find("GetVerificationSubGroupDetials?Roleid=1", "Name", name)["Id"];
            Assert.Equal("Submitted", Put("ApproveSubGroup", new { Id = id, RoleId = Api.AdminRoleId, Name = name, Action = "Approve", ApprovalNote = "ok", Createdby = Api.Admin, Grouptype = "SubGroup" }));
            return id;
        }

        // An approved general ledger of the group with an opening balance on 1 April 2026; its id.
        internal static int ApprovedLedger(string groupId, string name, string valueType, decimal opening)
        {
            // AccountHead Direct Income and LedgerTypeId 1 are fixed here. The lookup test shows
            // that an assets group is offered no heads for ledger type 1, so callers should pass a
            // group that offers this head.
            Assert.Equal("Submitted", Data(Api.Post(A + "SaveLedger", new { GroupId = groupId, AccountHead = "Direct Income", LedgerValueType = valueType, LedgerName = name, OpeningBalance = opening, BalanceAsOnDate = "2026-04-01", Createdby = Api.Admin, Action = "Add", RoleId = Api.AdminRoleId, LedgerTypeId = 1 })));
            var id = (int)Find("GetVerificationLedgerDetails?Roleid=1", "Name", name)["Id"];
            Assert.Equal("Submitted", Put("ApproveLedger", new { LedgerId = id, LedgerName = name, Action = "Approve", ApprovalNote = "ok", RoleId = Api.AdminRoleId, Createdby = Api.Admin }));
            return id;
        }

        [Fact]
        public void GroupsAreCreatedApprovedUpdatedAndShownInTheTree()
        {
            var group = Api.Unique("Assets");
            var groupId = ApprovedGroup(group);
            // A group saved with nature A is listed with the nature name Assets, and the by-nature
            // lookup for A includes it.
            Assert.Equal("Assets", (string)Find("GetAllMasterGroupDetials", "GroupId", groupId)["NatureGroupName"]);
            Assert.NotNull(Find("GetMasterGroupbsbyNature?NatureGroupId=A", "GroupId", groupId));

            var renamed = group + "X";
            // Update takes the id and the new name in the list fields. The next line shows the new
            // name in GetGroups with no separate approval step.
            Assert.Equal("Submitted", Put("UpdateMasterGroup", new { GroupIdList = groupId, GroupNameList = renamed, NatureGroupId = "A", GrossProfitCalcList = "Y", Createdby = Api.Admin, Action = "Update", RoleId = Api.AdminRoleId }));
            Assert.Equal(renamed, (string)Find("GetGroups", "GroupId", groupId)["GroupName"]);

            var sub = Api.Unique("Computers");
            var subId = ApprovedSubGroup(groupId, sub);
            Assert.NotNull(Find("GetAllSubGroupsbyGroupid?GroupId=" + groupId, "Id", subId));

            var child = Api.Unique("Laptops");
            // A child group hangs off a sub group by its Id, and the pending record names that sub
            // group in ParentSubGroup.
            Assert.Equal("Submitted", Data(Api.Post(A + "SaveChildGroup", new { ChildGroupNameList = child, Id = subId, Createdby = Api.Admin, Action = "Add", RoleId = Api.AdminRoleId })));
            var pending = Find("GetVerificationChildGroups?Roleid=1", "Name", child);
            Assert.Equal(sub, (string)pending["ParentSubGroup"]);
            var childId = (int)pending["Id"];
            Assert.Equal(ChildGroupOp, (int)Api.Get(A + "GetVerificationChildGroupbyId?Id=" + childId)["Data"]["MOID"]);
            // Child groups are approved through ApproveSubGroup with Grouptype ChildGroup; they
            // have no approval route of their own.
            Assert.Equal("Submitted", Put("ApproveSubGroup", new { Id = childId, RoleId = Api.AdminRoleId, Name = child, Action = "Approve", ApprovalNote = "ok", Createdby = Api.Admin, Grouptype = "ChildGroup" }));

            // The tree is a flat list in which each node's ParentId holds its parent's Compareid.
            // The master, sub and child chain is checked by matching those two fields at each
            // level.
            var tree = Api.Get(A + "GetGroupsTreeDetials")["Data"];
            var root = tree.First(x => (string)x["Name"] == renamed);
            var subNode = tree.First(x => (string)x["Name"] == sub);
            Assert.Equal((int)root["Compareid"], (int)subNode["ParentId"]);
            Assert.Equal((int)subNode["Compareid"], (int)tree.First(x => (string)x["Name"] == child)["ParentId"]);
        }

        [Fact]
        public void LedgersAreCreatedApprovedEditedAndReported()
        {
            var groupId = ApprovedGroup(Api.Unique("Income"));
            var types = Api.Get(A + "GetLedgerTypes")["Data"];
            // The General ledger type id is read from the lookup, and the first head offered for
            // it is used, so the test does not depend on seeded ids.
            var general = (string)types.First(x => (string)x["LedgerTypeName"] == "General")["LedgerTypeId"];
            var head = (string)Api.Get(A + "GetLedgerAccHeadsbyLedgerType?Ledgertype=" + general)["Data"][0]["AccHeadVal"];

            var name = Api.Unique("Sales");
            Assert.Equal("Submitted", Data(Api.Post(A + "SaveLedger", new { GroupId = groupId, AccountHead = head, LedgerValueType = "Debit", LedgerName = name, OpeningBalance = 1000, BalanceAsOnDate = "2026-04-01", Createdby = Api.Admin, Action = "Add", RoleId = Api.AdminRoleId, LedgerTypeId = general })));
            var id = (int)Find("GetVerificationLedgerDetails?Roleid=1", "Name", name)["Id"];
            Assert.Equal(LedgerOp, (int)Api.Get(A + "GetVerificationLedgerbyId?LedgerId=" + id)["Data"]["MOID"]);
            Assert.Equal("Submitted", Put("ApproveLedger", new { LedgerId = id, LedgerName = name, Action = "Approve", ApprovalNote = "ok", RoleId = Api.AdminRoleId, Createdby = Api.Admin }));

            // Edits the approved ledger: it renames the ledger and lowers the opening balance from
            // 1000 to 750.
            Assert.Equal("Submitted", Put("EditLedger", new { LedgerId = id, GroupId = groupId, AccountHead = head, LedgerValueType = "Debit", LedgerName = name + "B", OpeningBalance = 750, BalanceAsOnDate = "2026-04-01", Createdby = Api.Admin, Action = "Update", RoleId = Api.AdminRoleId, LedgerTypeId = general }));
            var ledger = Find("GetAllLedgerDetails", "Id", id);
            Assert.Equal(name + "B", (string)ledger["Name"]);
            // After EditLedger the ledger is still Approved, so the edit takes effect without a
            // new approval.
            Assert.Equal("Approved", (string)ledger["LStatus"]);
            Assert.Equal(name + "B", (string)Api.Get(A + "GetLedgerWithLID?Lid=" + id)["Data"].Single()["LedgerName"]);

            // The date range and year parameters enclose the opening-balance date, so the opening
            // row falls inside the report.
            var report = Api.Get(A + "GetLedgerReportData?LedgerId=" + id + "&FromDate=2026-04-01&ToDate=2027-03-31&CurrentYear=2026&Nextyear=2027")["Data"];
            Assert.Equal("General", (string)report["LedgerTypeName"]);
            // The first report row carries the edited opening balance of 750 on a Debit ledger,
            // written as 750.00 Dr.
            Assert.Equal("750.00 Dr", (string)report["LedgerReportData"][0]["Balance"]);
            // The detailed summary for the year range holds twelve rows even though the ledger has
            // no postings.
            Assert.Equal(12, Api.Get(A + "GetLedgerDetailedSummary?ledgerid=" + id + "&id=0&year=2026-2027")["Data"].Count());
        }

        [Fact]
        public void LedgerLookUpsOfferOnlyTheGroupsAndHeadsOfOneNature()
        {
            // Creates one group of nature A (the default) and one of nature I, each with one
            // approved sub group.
            string assets = ApprovedGroup(Api.Unique("Assets")), income = ApprovedGroup(Api.Unique("Income"), "I");
            int assetsSub = ApprovedSubGroup(assets, Api.Unique("Cash")), incomeSub = ApprovedSubGroup(income, Api.Unique("Sales"));
            // Shared query text: ledger type 1 with the URL-encoded head Direct Income.
            const string head = "Ledgertype=1&AccHead=Direct%20Income&AccHeadRef=-";
            // Only the income group is offered for that head, which shows that the groups are
            // filtered by nature.
            var groups = Api.Get(A + "GetGroupsForLedger?" + head)["Data"].Select(x => (string)x["GroupId"]);
            Assert.Contains(income, groups);
            Assert.DoesNotContain(assets, groups);
            // The assets group is offered no sub groups, and the income group is offered exactly
            // the one created under it.
            Assert.Empty(Api.Get(A + "GetSubGroupsForLedger?" + head + "&Groupid=" + assets)["Data"]);
            Assert.Equal(incomeSub, (int)Api.Get(A + "GetSubGroupsForLedger?" + head + "&Groupid=" + income)["Data"].Single()["Id"]);
            // The assets pair is offered no heads. The income pair is offered exactly Direct
            // Income and then Indirect Income, in that order.
            Assert.Empty(Api.Get(A + "GetLedgerAccHeads?Ledgertype=1&Groupid=" + assets + "&Subgroupid=" + assetsSub)["Data"]);
            Assert.Equal(new[] { "Direct Income", "Indirect Income" }, Api.Get(A + "GetLedgerAccHeads?Ledgertype=1&Groupid=" + income + "&Subgroupid=" + incomeSub)["Data"].Select(x => (string)x["AccHeadVal"]));
        }

        [Fact]
        public void ITCodesAreCreatedApprovedEditedAndClosed()
        {
            var groupId = ApprovedGroup(Api.Unique("Fixed"));
            var code = Api.Unique("IT");
            // CheckITCodeExist is a POST with the code in the query and a null body. Empty Data
            // means the code is free. After saving, the same call returns the new record, which is
            // how its Itid is learnt.
            Assert.Empty(Api.Post(A + "CheckITCodeExist?Itcode=" + code, null)["Data"]);
            Assert.Equal("Submitted", Data(Api.Post(A + "SaveITCode", new { ItCode = code, ItName = "Laptops", CreatedBy = Api.Admin, Action = "Add", RoleId = Api.AdminRoleId, NatureGroupId = "A", GroupId = groupId })));
            var id = (int)Api.Post(A + "CheckITCodeExist?Itcode=" + code, null)["Data"].Single()["Itid"];
            Assert.NotNull(Find("GetApprovalItCodes?Roleid=1", "Itid", id));
            // Approved with ITStatus Open. The code then appears in GetITCodes until it is closed
            // below.
            Assert.Equal("Submitted", Put("ApproveITCode", new { RoleId = Api.AdminRoleId, Itid = id, Action = "Approve", RemarksNote = "ok", ITStatus = "Open", CreatedBy = Api.Admin }));

            Assert.Equal("Submitted", Put("EditITCode", new { Itid = id, ItCode = code, ItName = "Laptops and tablets", CreatedBy = Api.Admin, Action = "Update", RoleId = Api.AdminRoleId, NatureGroupId = "A", GroupId = groupId }));
            var it = Find("GetAllItCodeDetails", "Itid", id);
            Assert.Equal("Laptops and tablets", (string)it["ItName"]);
            Assert.Equal("Approved", (string)it["ITAPRStatus"]);
            // GetITCodes joins the code and the name with " , " in ITCodename.
            Assert.Equal(code + " , Laptops and tablets", (string)Find("GetITCodes", "ITCodeID", id)["ITCodename"]);

            Assert.Contains(Api.Get(A + "GetapprstatusIT?CheckType=CloseIT&ROID=1")["Data"], x => (string)x["Value"] == "Approved");
            // Closing answers Notified instead of Submitted. After it the code is gone from
            // GetITCodes, so Find returns null.
            Assert.Equal("Notified", Put("CloseITNotifications", new { Itid = id, Action = "Approve", ClosingDate = "2026-12-31", CreatedBy = Api.Admin, RoleId = Api.AdminRoleId, CloseRemarks = "done" }));
            Assert.Null(Find("GetITCodes", "ITCodeID", id));
        }

        [Fact]
        public void TaxesAreCreatedApprovedAndUpdated()
        {
            var gstNo = Api.Unique("GST");
            Assert.Equal("Submitted", Data(Api.Post(A + "SaveGstTax", new { TaxName = "GST", TaxNo = gstNo, TaxFor = "Company", CreatedBy = Api.Admin, Action = "Add", RoleId = Api.AdminRoleId, StateId = 1, ApplicableFrom = "2026-04-01" })));
            var gstId = (int)Find("GetVerificationGstTaxes?Roleid=1", "TaxNo", gstNo)["TaxId"];
            // The applicable-from date is read back in dd-MMM-yyyy form.
            Assert.Equal("01-Apr-2026", (string)Api.Get(A + "GetVerificationGstTaxebyid?Taxid=" + gstId)["Data"]["AppFrom"]);
            // The tax approval routes answer Submited, a different word from the save routes'
            // Submitted, and Assert.Equal compares the text exactly.
            Assert.Equal("Submited", Put("ApproveTaxGST", new { TaxId = gstId, RoleId = Api.AdminRoleId, Action = "Approve", ApprovalNote = "ok", CreatedBy = Api.Admin }));
            // The update moves the tax to StateId 2, which the full listing names Tamil Nadu.
            Assert.Equal("Submitted", Put("UpdateGstTax", new { TaxId = gstId, TaxName = "GST", TaxNo = gstNo, TaxFor = "Company", CreatedBy = Api.Admin, Action = "Update", RoleId = Api.AdminRoleId, StateId = 2, ApplicableFrom = "2026-05-01" }));
            Assert.Equal("Tamil Nadu", (string)Find("GetAllGstTaxDetials", "TaxId", gstId)["State"]);

            var taxNo = Api.Unique("TX");
            Assert.Equal("Submitted", Data(Api.Post(A + "SaveGeneralTax", new { TaxName = "Cess", TaxNo = taxNo, TaxFor = "Cess", Remarks = "r", CreatedBy = Api.Admin, Action = "Add", RoleId = Api.AdminRoleId, ApplicableFrom = "2026-04-01" })));
            var taxId = (int)Find("GetVerificationGeneralTaxes?Roleid=1", "TaxNo", taxNo)["TaxId"];
            Assert.Equal(GeneralTaxOp, (int)Api.Get(A + "GetVerificationGeneralTaxesbyid?Taxid=" + taxId)["Data"]["MOID"]);
            Assert.Equal("Submited", Put("ApproveTaxGeneral", new { TaxId = taxId, RoleId = Api.AdminRoleId, Action = "Approve", ApprovalNote = "ok", CreatedBy = Api.Admin }));
            Assert.Equal("Submitted", Put("UpdateGeneralTax", new { TaxId = taxId, TaxName = "Cess", TaxNo = taxNo, TaxFor = "Cess", Remarks = "r2", CreatedBy = Api.Admin, Action = "Update", RoleId = Api.AdminRoleId, ApplicableFrom = "2026-04-01" }));
            // The general-tax update shows at once in the full listing through its new Remarks.
            Assert.Equal("r2", (string)Find("GetAllGeneralTaxDetials", "TaxId", taxId)["Remarks"]);

            Assert.NotEmpty(Api.Get(A + "GetNatureOfTaxes")["Data"]);
            Assert.Contains(Api.Get(A + "GetTypeOfTaxes")["Data"], x => (string)x["TypeOfTaxDescription"] == "TDS");
        }

        [Fact]
        public void TaxNumbersAreTheSeededOnes()
        {
            var names = Api.Get(A + "GetTaxNos")["Data"].Select(x => (string)x["TaxNoDescription"]);
            Assert.Contains("GST", names);
            Assert.Contains("PAN", names);
        }

        [Fact]
        public void TaxDCAsAndTDSRatesComeFromApprovedDCAsAndSubDCAs()
        {
            // The DCA code and id and a cost centre come from approved records made by the
            // CostCentreBudgetTests helpers.
            var (dca, dcaId) = CostCentreBudgetTests.ApprovedDca();
            var cc = CostCentreBudgetTests.ApprovedCostCentre().Code;
            var it = Api.Unique("IT");
            // Saves an IT code without approving it; the sub DCA below only needs its Itid.
            Assert.Equal("Submitted", Data(Api.Post(A + "SaveITCode", new { ItCode = it, ItName = "Tax", CreatedBy = Api.Admin, Action = "Add", RoleId = Api.AdminRoleId, NatureGroupId = "A", GroupId = ApprovedGroup(Api.Unique("Tax")) })));
            var itId = (int)Api.Post(A + "CheckITCodeExist?Itcode=" + it, null)["Data"].Single()["Itid"];
            var sub = Api.Unique("SD-");
            // The sub DCA is saved under the approved DCA and then approved by its id. Both routes
            // answer Submited.
            Assert.Equal("Submited", Data(Api.Post(A + "SaveNewSubDCA", new { DCACodeID = dcaId, SubDCACode = sub, SubDCAName = "TCS " + sub, ITCodeID = itId, RoleId = Api.AdminRoleId, Createdby = Api.Admin })));
            var subId = (int)Find("GetAllSubDCA", "SubDCACode", sub)["SubDCACodeID"];
            Assert.Equal("Submited", Put("ApproveSubDCA", new { Action = "Approve", Createdby = Api.Admin, RoleId = Api.AdminRoleId, DCACodeID = dcaId, SubDCACodeID = subId }));

            // Once approved, the DCA appears among the TDS DCA names, and the sub DCA appears
            // under it when looked up by the DCA code.
            Assert.NotNull(Find("GetTDSDCANames", "TDSdcaid", dca));
            Assert.NotNull(Find("GetTDSSDCANames?code=" + dca, "TDSsdcaid", sub));
            var taxNo = Api.Unique("TCS");
            // A TCS general tax is tied to the sub DCA by code. After the tax is approved,
            // GetTCSDCASDCAS maps that sub DCA back to its DCA.
            Assert.Equal("Submitted", Data(Api.Post(A + "SaveGeneralTax", new { TaxName = "TCS", TaxNo = taxNo, TaxFor = "TCS", SubDCA = sub, CreatedBy = Api.Admin, Action = "Add", RoleId = Api.AdminRoleId, ApplicableFrom = "2026-04-01" })));
            var taxId = (int)Find("GetVerificationGeneralTaxes?Roleid=1", "TaxNo", taxNo)["TaxId"];
            Assert.Equal("Submited", Put("ApproveTaxGeneral", new { TaxId = taxId, RoleId = Api.AdminRoleId, Action = "Approve", CreatedBy = Api.Admin }));
            Assert.Equal(dca, (string)Find("GetTCSDCASDCAS", "TCSSDCA", sub)["TCSDCA"]);
            // GetmsicTaxDCA lists the DCA for an invoice dated after the tax's applicable-from
            // date, but not for an invoice dated before it.
            Assert.NotNull(Find("GetmsicTaxDCA?CCCode=" + cc + "&invdate=2026-05-01", "DCACode", dca));
            Assert.Null(Find("GetmsicTaxDCA?CCCode=" + cc + "&invdate=2026-03-01", "DCACode", dca));

            var code = Api.Unique("C");
            // SaveTDSName takes no creator or role and answers Submited. The TDSId of the new name
            // is read back as a string.
            Assert.Equal("Submited", Data(Api.Post(A + "SaveTDSName", new { AddTdsName = "TDS " + code, AddTdscode = code })));
            var id = (string)Find("GetTDSNames", "TDSname", "TDS " + code)["TDSId"];
            // Saving the rate configuration answers Successfull. It is read back by TDS code as a
            // single row with its date in dd-MMM-yyyy form.
            Assert.Equal("Successfull", Data(Api.Post(A + "SaveTDSConfigDetails", new { TdsNames = id, DCACode = dca, SDCACode = sub, TDSDate = "2026-04-01", HUFRate = "1", OtherRate = "2", Createdby = Api.Admin })));
            var rate = Api.Get(A + "GetTDSConfigdetails?code=" + code)["Data"].Single();
            Assert.Equal("01-Apr-2026", (string)rate["Date"]);
            Assert.Equal(sub, (string)rate["SDCACode"]);
        }

        [Fact]
        public void DuplicatesAndWrongStatesAreRefused()
        {
            var group = Api.Unique("Dup");
            var groupId = ApprovedGroup(group);
            // Saving a master group under a name that is already used answers Exists.
            Assert.Equal("Exists", Data(Api.Post(A + "SaveUpdateMasterGroup", new { GroupNameList = group, NatureGroupId = "A", GrossProfitCalcList = "N", Createdby = Api.Admin, Action = "Add", RoleId = Api.AdminRoleId })));
            // approved already: no level acts on it any more
            Assert.Equal("Failed", Put("ApproveMasterGroup", new { GroupId = groupId, Action = "Approve", Createdby = Api.Admin, RoleId = Api.AdminRoleId }));

            var ledger = Api.Unique("L");
            // The same anonymous body is posted twice. It omits LedgerValueType and
            // BalanceAsOnDate, and the first save still answers Submitted.
            var body = new { GroupId = groupId, AccountHead = "Direct Income", LedgerName = ledger, OpeningBalance = 0, Createdby = Api.Admin, Action = "Add", RoleId = Api.AdminRoleId, LedgerTypeId = 1 };
            Assert.Equal("Submitted", Data(Api.Post(A + "SaveLedger", body)));
            // A repeated ledger save answers Exist, while groups, IT codes and TDS names answer
            // Exists.
            Assert.Equal("Exist", Data(Api.Post(A + "SaveLedger", body)));
            var id = (int)Find("GetVerificationLedgerDetails?Roleid=1", "Name", ledger)["Id"];
            // A rejection also answers Submitted. The rejected ledger can no longer be approved
            // and is absent from the full ledger listing.
            Assert.Equal("Submitted", Put("ApproveLedger", new { LedgerId = id, Action = "Reject", RoleId = Api.AdminRoleId, Createdby = Api.Admin }));
            Assert.Equal("Failed", Put("ApproveLedger", new { LedgerId = id, Action = "Approve", RoleId = Api.AdminRoleId, Createdby = Api.Admin }));
            Assert.Null(Find("GetAllLedgerDetails", "Id", id));

            var code = Api.Unique("ITD");
            var it = new { ItCode = code, ItName = "x", CreatedBy = Api.Admin, Action = "Add", RoleId = Api.AdminRoleId, NatureGroupId = "A", GroupId = groupId };
            Assert.Equal("Submitted", Data(Api.Post(A + "SaveITCode", it)));
            Assert.Equal("Exists", Data(Api.Post(A + "SaveITCode", it)));

            var tds = Api.Unique("T");
            Assert.Equal("Submited", Data(Api.Post(A + "SaveTDSName", new { AddTdsName = tds, AddTdscode = tds })));
            Assert.Equal("Exists", Data(Api.Post(A + "SaveTDSName", new { AddTdsName = tds, AddTdscode = tds })));

            // a query parameter left empty: the action's own answer
            var empty = Api.Send("GET", A + "GetLedgerReportData?LedgerId=1&FromDate=&ToDate=&CurrentYear=2026&Nextyear=2027");
            // Api.Send is used instead of Get so the raw response can be inspected. Empty dates
            // return status 400 with Input Invalid in the body.
            Assert.Equal(HttpStatusCode.BadRequest, empty.StatusCode);
            Assert.Contains("Input Invalid", empty.Content.ReadAsStringAsync().Result);
        }
    }
}
