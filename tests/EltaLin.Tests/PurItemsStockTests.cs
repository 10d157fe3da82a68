/*
 * Runs end-to-end tests against the purchase API: each test builds its own records, drives them
 * through save, verify, return and approve calls, and checks the answer strings and the lists read
 * back. Most tests start from ApprovedItem and a cost centre from CostCentreBudgetTests. Stock is
 * put in through ReceiveStock and read back through Stock, so each stock assertion is the received
 * quantity minus what later steps took out. Records are found in shared lists by their own codes,
 * numbers or cost centres, and the many Single() calls fail the test whenever a list holds other
 * than one match.
 */
using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace EltaLin.Tests
{
    // Purchase: item masters, indents, transfers and receipts, daily issue, lost or damaged items,
    // stock and employee asset allocation, each created, verified and read back over HTTP.
    public class PurItemsStockTests
    {
        /// <summary>
        /// Route prefix joined to every purchase endpoint name below.
        /// </summary>
        const string P = "api/Purchase/";
        /// <summary>
        /// Operation numbers handed to Api.AdminApproves in the static constructor; TransferOp is
        /// also sent as the MOID when the transfer levels are read.
        /// </summary>
        const int ItemCodeOp = 1501, HsnOp = 1502, IndentOp = 1503, TransferOp = 1504, ReceiptOp = 1505,
            DailyIssueOp = 1506, LostDamagedOp = 1507, AllocationOp = 1508, DeAllocationOp = 1509;

        /// <summary>
        /// A static constructor runs once, before the first instance of the class is created, so
        /// this call happens before the first test of the class runs.
        /// </summary>
        static PurItemsStockTests()
        {
            // Passes every operation constant above, plus three further numbers, in a single call.
            Api.AdminApproves(ItemCodeOp, HsnOp, IndentOp, TransferOp, ReceiptOp, DailyIssueOp, LostDamagedOp, AllocationOp, DeAllocationOp,
                1601, 1602, 1609);
        }

        /// <summary>
        /// Reads the Data property of a response; the cast yields null when the property is
        /// missing, so assertions on it then fail rather than throw.
        /// </summary>
        static string Data(JToken answer) { return (string)answer["Data"]; }
        /// <summary>
        /// Sends a PUT and reads the response the same way Api.Get and Api.Post results are read,
        /// so Data and indexers work on it.
        /// </summary>
        static JToken Put(string path, object body) { return Api.Read(Api.Send("PUT", path, body)); }
        /// <summary>
        /// Percent-encodes URI-reserved characters, so a reference or indent number that contains
        /// them still fits in a query string.
        /// </summary>
        static string Esc(string s) { return Uri.EscapeDataString(s); }
        /// <summary>
        /// Each call asks CostCentreBudgetTests for an approved cost centre and keeps only its
        /// code.
        /// </summary>
        static string CC() { return CostCentreBudgetTests.ApprovedCostCentre().Code; }

        // A category with a major group, and an approved item code in it.
        static string ApprovedItem(out string category)
        {
            // The category code comes from Api.Unique, and the item code, the grid lookup and
            // callers that query by category all rely on it.
            category = Api.Unique("C");
            // The major group can only be saved under a category saved first, so these two calls
            // must stay in this order.
            Assert.Equal("Submited", Data(Api.Post(P + "SaveItemCategory", new { ItemCategoryCode = category, ItemCategoryName = category + " name" })));
            Assert.Equal("Submited", Data(Api.Post(P + "SaveMajorGroup", new { ItemCategoryCode = category, Majorgroupcode = "01", Majorgroupname = "Group one" })));
            var code = Api.Unique("IT");
            // Saves the item with specification code 001 under sub group 01, which is why the
            // first test expects the next specification code to be 002.
            Assert.Equal("Successfull", Data(Api.Post(P + "SaveItemCodeDetails", new
            {
                ItemCode = code, ItemCodeType = category, Majorgroupcode = "01", Subgrouptxtcode = "01", Specificationcode = "001",
                Specification = "Steel", Units = "Nos", Basicprice = "100", Itemname = "Item " + code, RoleID = "1", Createdby = Api.Admin
            })));
            // The verification grid for role 1 is searched by the new code; Single throws if the
            // code is listed twice or not at all.
            var row = Api.Get(P + "VerifyItemCodeCreationGrid?Roleid=1")["Data"].Single(r => (string)r["ItemCode"] == code);
            // Approval is sent by Rowid read from the grid, not by item code, and the answer must
            // be the exact string Submitted.
            Assert.Equal("Submitted", Data(Put(P + "VerifyItemcode", new { Rowid = (string)row["Rowid"], Remarks = "ok", Appstatus = "Approve", RoleID = "1", Createdby = Api.Admin })));
            return code;
        }

        // Items received at a cost centre from a vendor and verified: they come into its stock.
        static string ReceiveStock(string cc, string item, int qty, string action = "Approve")
        {
            // The answer carries the receipt number after the first comma, so Split(',')[1] throws
            // if the save answers a plain message such as an error.
            var mrr = Data(Put(P + "SaveTransferReciept", new
            {
                ICCCodes = cc, ItemCodes = item, Amts = (qty * 100).ToString(), IssuedQtys = qty.ToString(), LostQtys = "0", DamagedQtys = "0",
                RefNo = Api.Unique("INV"), Date = "10/12/2026", Type = "Others", Remarks = "from vendor", CreatedBy = Api.Admin, Roleid = "1"
            })).Split(',')[1];
            // Checks the receipt waits in the unverified list before it is verified; the
            // verification alone decides whether the stock changes.
            Assert.Contains(Api.Get(P + "GetTransferRecieptOthersDetails?Roleid=1&UID=1")["Data"], r => (string)r["Mrrno"] == mrr);
            // action defaults to Approve; passing Return sends the receipt back instead, and
            // ReturnedReceiptAndDailyIssueLeaveTheStockAsItWas uses that to show a returned
            // receipt adds nothing.
            Assert.Equal("Submitted", Data(Put(P + "VerifyTransferRecieptother", new { Mrrno = mrr, Remarks = "ok", Appstatus = action, Roleid = "1", CreatedBy = Api.Admin })));
            return mrr;
        }

        // A daily issue of a quantity of an item at a cost centre; returns its number.
        static string DailyIssue(string cc, string item, int qty)
        {
            // The answer to adding the item to the issue list is not checked here; the next line
            // reads the list line it created.
            Api.Post(P + "SaveIssueItems", new { ItemCode = item, FromCC = cc });
            // Single requires the cost centre's issue list to hold exactly one line.
            // DailyIssueBeyondTheStockIsRefusedAtApproval calls this helper twice for the same
            // cost centre and item, so that test passes only if the list still holds one line at
            // the second call.
            var rid = (string)Api.Get(P + "GetItemsDailyIssueSK?CCode=" + cc + "&RID=1")["Data"].Single()["Rid"];
            // The issue number is the part after the first comma of the answer; a refusal without
            // a comma throws here.
            return Data(Api.Post(P + "SaveDailyIssueItems", new { Rid = rid, Qty = qty.ToString(), ItemCode = item, FromCC = cc, Createdby = Api.Admin, RoleID = "1" })).Split(',')[1];
        }

        /// <summary>
        /// Current quantity of an item in a cost centre's stock view, with an empty category
        /// filter.
        /// </summary>
        static decimal Stock(string cc, string item)
        {
            // SingleOrDefault gives null when the item has no row, and throws when it has more
            // than one.
            var row = Api.Get(P + "ViewStockGrid?CCode=" + cc + "&Cattype=")["Data"].SingleOrDefault(r => (string)r["Itemcode"] == item);
            // A missing row counts as zero stock, so the same assertion covers items that were
            // never stocked and items whose stock was all taken out.
            return row == null ? 0 : (decimal)row["Qty"];
        }

        /// <summary>
        /// Checks the item master read back: a new unit, the major group of the category, the
        /// approved item and the next free specification code.
        /// </summary>
        [Fact]
        public void ItemCategoryMajorGroupUnitAndItemCodeAreCreatedAndVerified()
        {
            // ApprovedItem fills category through its out parameter, and the queries below filter
            // by it.
            string category;
            var code = ApprovedItem(out category);
            var unit = Api.Unique("U");
            Assert.Equal("Submited", Data(Api.Post(P + "SaveUnits", new { Units = unit })));
            Assert.Contains(Api.Get(P + "GetAllUnits")["Data"], u => (string)u["Unitsval"] == unit);
            // Major groups are looked up by category value with an empty text filter, and 01 is
            // the group ApprovedItem saved.
            Assert.Contains(Api.Get(P + "GetMajougroupcode?Val=" + category + "&Txt=")["Data"], g => (string)g["Majorgroupval"] == "01");
            // The category and group hold only the one item just saved, so Single finds it.
            var item = Api.Get(P + "ViewItemCodesGridDetail?ICC=" + category + "&MGC=01")["Data"].Single();
            Assert.Equal(code, (string)item["ItemCode"]);
            Assert.Equal("Approved", (string)item["Status"]);
            // ApprovedItem used specification code 001 under group 01 and sub group 01, so the
            // next code offered for them is 002.
            Assert.Equal("002", (string)Api.Get(P + "GetSpecificationcode?Cat=" + category + "&MGrp=01&SGrp=01")["Data"][0]["Specificationcode"]);
        }

        /// <summary>
        /// Checks duplicate saves in the item master and the return and update cycle of an item
        /// code.
        /// </summary>
        [Fact]
        public void ItemMasterDuplicatesAndReturnedItemCodeUpdate()
        {
            string category;
            ApprovedItem(out category);
            // The category already exists from ApprovedItem, so a second save with the same code
            // but a different name answers Exists.
            Assert.Equal("Exists", Data(Api.Post(P + "SaveItemCategory", new { ItemCategoryCode = category, ItemCategoryName = "other" })));
            Assert.Equal("Exists", Data(Api.Post(P + "SaveMajorGroup", new { ItemCategoryCode = category, Majorgroupcode = "01", Majorgroupname = "x" })));
            var code = Api.Unique("IT");
            // This save's answer is not checked; only the duplicate save after it is, and that
            // save differs in name and omits several fields yet is still refused.
            Api.Post(P + "SaveItemCodeDetails", new { ItemCode = code, ItemCodeType = category, Majorgroupcode = "01", Itemname = "A", Units = "Nos", RoleID = "1", Createdby = Api.Admin });
            Assert.Equal("Exists", Data(Api.Post(P + "SaveItemCodeDetails", new { ItemCode = code, ItemCodeType = category, Itemname = "B", RoleID = "1", Createdby = Api.Admin })));
            // The Rowid of the new code in the verification grid is used by every later call in
            // the test.
            var rowid = (string)Api.Get(P + "VerifyItemCodeCreationGrid?Roleid=1")["Data"].Single(r => (string)r["ItemCode"] == code)["Rowid"];
            // Only a returned code may be updated; once updated it waits for verification again.
            Assert.Equal("Not returned", Data(Put(P + "UpdateICData", new { Rowid = rowid, Itemname = "C", RoleID = "1", Createdby = Api.Admin })));
            // The code is returned with a remark, which makes UpdateICData acceptable below.
            Assert.Equal("Submitted", Data(Put(P + "VerifyItemcode", new { Rowid = rowid, Remarks = "name", Appstatus = "Return", RoleID = "1", Createdby = Api.Admin })));
            // A returned code is no longer waiting for verification, so approving it now is
            // refused.
            Assert.Equal("Not awaiting your verification", Data(Put(P + "VerifyItemcode", new { Rowid = rowid, Appstatus = "Approve", RoleID = "1", Createdby = Api.Admin })));
            // Update after return succeeds; the assertions below show the new name and a Status of
            // "0".
            Assert.Equal("Successfull", Data(Put(P + "UpdateICData", new { Rowid = rowid, Itemname = "C", Units = "Nos", RoleID = "1", Createdby = Api.Admin })));
            var item = Api.Get(P + "GetReturnICbyId?Rowid=" + rowid)["Data"];
            Assert.Equal("C", (string)item["Itemname"]);
            Assert.Equal("0", (string)item["Status"]);
        }

        /// <summary>
        /// Follows an HSN code through save, return, correction, approval and a later rate update.
        /// </summary>
        [Fact]
        public void HsnCodeIsReturnedCorrectedApprovedAndUpdated()
        {
            var hsn = Api.Unique("H");
            // The CGST and SGST rates of 9 each add up to the IGST rate of 18, and each later rate
            // set keeps that sum.
            Assert.Equal("Successfull", Data(Api.Post(P + "SaveHSNDetails", new { Category = "HSN", HSNCategory = "Goods", TransactionType = "New", HSNCode = hsn, Cgstrate = "9", Sgstrate = "9", Igstrate = "18", RoleID = "1", Createdby = Api.Admin })));
            // A second New save for the same HSN code answers Exists even with fewer fields.
            Assert.Equal("Exists", Data(Api.Post(P + "SaveHSNDetails", new { Category = "HSN", TransactionType = "New", HSNCode = hsn, RoleID = "1", Createdby = Api.Admin })));
            var rowid = (string)Api.Get(P + "Gethsndetails?Roleid=1")["Data"].Single(r => (string)r["HSNCode"] == hsn)["Rowid"];
            Assert.Equal("Submitted", Data(Put(P + "Verifyhsn", new { Rowid = rowid, Remarks = "rates", Appstatus = "Return", RoleID = "1", Createdby = Api.Admin })));
            // The correction is sent to the same save endpoint with TransactionType Return and the
            // Rowid, and changes the rates to 6, 6 and 12.
            Assert.Equal("Successfull", Data(Api.Post(P + "SaveHSNDetails", new { Category = "HSN", TransactionType = "Return", HSNCode = hsn, Cgstrate = "6", Sgstrate = "6", Igstrate = "12", Rowid = rowid, RoleID = "1", Createdby = Api.Admin })));
            Assert.Equal("Submitted", Data(Put(P + "Verifyhsn", new { Rowid = rowid, Remarks = "ok", Appstatus = "Approve", RoleID = "1", Createdby = Api.Admin })));
            // Rates of an approved code can be updated directly; the row below still reads
            // Approved with an IGST rate of 5.
            Assert.Equal("Successfull", Data(Put(P + "UpdateHSNData", new { Rowid = rowid, Remarks = "new", Cgstrate = "2.5", Sgstrate = "2.5", Igstrate = "5", RoleID = "1", Createdby = Api.Admin })));
            var row = Api.Get(P + "GetHSNDetails?Id=" + rowid)["Data"].Single();
            Assert.Equal("Approved", (string)row["Status"]);
            Assert.Equal(5m, (decimal)row["Igstrate"]);
            // The approved code appears in the HSN code list used for selection.
            Assert.Contains(Api.Get(P + "GetHSNCodes")["Data"], h => (string)h["hsnvalue"] == hsn);
        }

        /// <summary>
        /// Raises an indent for an item, returns it with changed quantities, corrects it and
        /// approves it.
        /// </summary>
        [Fact]
        public void IndentIsRaisedReturnedUpdatedAndVerified()
        {
            string category;
            var item = ApprovedItem(out category);
            var cc = CC();
            // Adds the item to the cost centre's indent list; a second add of the same item
            // answers Exists.
            Assert.Equal("Submited", Data(Api.Post(P + "SaveIndentItems", new { ItemCode = item, Costcenter = cc })));
            Assert.Equal("Exists", Data(Api.Post(P + "SaveIndentItems", new { ItemCode = item, Costcenter = cc })));
            // Single requires the list to hold only this item; its IndentListId ties the list line
            // to the indent.
            var listId = (string)Api.Get(P + "GetItemCodesbyCC?CCode=" + cc)["Data"].Single()["IndentListId"];
            // The indent number is the part after the first comma of the answer. Two units at 100
            // each give an amount and total of 200.
            var indent = Data(Api.Post(P + "SaveIndent", new { IndentListIds = listId, Quantitys = "2", Amounts = "200", TotalAmount = "200", Date = "10/12/2026", Remarks = "need", Costcenter = cc, Createdby = Api.Admin, RoleID = "1" })).Split(',')[1];
            Assert.Contains(Api.Get(P + "VerifyIndentCreationGrid?Roleid=1&Created=admin&Userid=1")["Data"], i => (string)i["Indentno"] == indent);
            // The verifier returns the indent with its own quantity 3 and amount 300.
            Assert.Equal("Submitted", Data(Put(P + "VerifyIndent", new { Rowid = listId, Qtys = "3", Amts = "300", Indentno = indent, Remarks = "more", Appstatus = "Return", RoleID = "1", Createdby = Api.Admin })));
            // The creator then corrects it to 4 units and 400, and the approval below sends the
            // same figures.
            Assert.Equal("Submited", Data(Api.Post(P + "ReturnUpdateIndent", new { IndentListIds = listId, Quantitys = "4", Amounts = "400", TotalAmount = "400", Remarks = "four", Indentno = indent, Costcenter = cc, Createdby = Api.Admin, RoleID = "1" })));
            Assert.Equal("Submitted", Data(Put(P + "VerifyIndent", new { Rowid = listId, Qtys = "4", Amts = "400", Indentno = indent, Remarks = "ok", Appstatus = "Approve", RoleID = "1", Createdby = Api.Admin })));
            // The view is filtered by cost centre and a date range around the indent date; Single
            // expects only this indent in it.
            var view = Api.Get(P + "ViewIndentGrid?CCode=" + cc + "&Fdate=01/01/2026&TDate=31/12/2026")["Data"].Single();
            Assert.Equal("Approved", (string)view["ItemStatus"]);
            // The raised quantity shows the corrected 4 rather than the first 2 or the returned 3.
            Assert.Equal(4m, (decimal)Api.Get(P + "ViewIndentItemsDetails?Indno=" + Esc(indent))["Data"].Single()["RaisedQty"]);
            // The four remark rows match the four actions taken on the indent: raise, return,
            // correction and approval.
            Assert.Equal(4, Api.Get(P + "ViewIndentRemarks?Indno=" + Esc(indent))["Data"].Count());
            // An approved indent is no longer verified, updated or cancelled.
            Assert.Equal("Not awaiting your verification", Data(Put(P + "VerifyIndent", new { Indentno = indent, Appstatus = "Approve", RoleID = "1", Createdby = Api.Admin })));
            // Only a returned indent takes ReturnUpdateIndent.
            Assert.Equal("Indent not returned", Data(Api.Post(P + "ReturnUpdateIndent", new { IndentListIds = listId, Quantitys = "1", Indentno = indent, Costcenter = cc, Createdby = Api.Admin, RoleID = "1" })));
            // CancelIndent takes the number in the query string with an empty body; for an
            // approved indent it answers Not cancelled.
            Assert.Equal("Not cancelled", Data(Api.Post(P + "CancelIndent?IndentNo=" + Esc(indent), new { })));
        }

        /// <summary>
        /// Checks refusals when building an indent, deleting a list line, and cancelling an indent
        /// that is still pending.
        /// </summary>
        [Fact]
        public void IndentListItemIsDeletedAndPendingIndentCancelled()
        {
            string category;
            var item = ApprovedItem(out category);
            var cc = CC();
            // An item code that does not exist is refused before anything is added to the list.
            Assert.Equal("Item code not found", Data(Api.Post(P + "SaveIndentItems", new { ItemCode = "NO-SUCH", Costcenter = cc })));
            Api.Post(P + "SaveIndentItems", new { ItemCode = item, Costcenter = cc });
            var listId = (string)Api.Get(P + "GetItemCodesbyCC?CCode=" + cc)["Data"].Single()["IndentListId"];
            // An empty list of IndentListIds is refused before anything is saved.
            Assert.Equal("No items to indent", Data(Api.Post(P + "SaveIndent", new { IndentListIds = "", Costcenter = cc, Createdby = Api.Admin, RoleID = "1" })));
            Assert.Equal("Submited", Data(Api.Post(P + "DeleteIndentItem", new { IndentListId = listId })));
            // After the delete, the cost centre's indent list is empty.
            Assert.Empty(Api.Get(P + "GetItemCodesbyCC?CCode=" + cc)["Data"]);
            Api.Post(P + "SaveIndentItems", new { ItemCode = item, Costcenter = cc });
            // The item is added again, so a fresh IndentListId is read.
            listId = (string)Api.Get(P + "GetItemCodesbyCC?CCode=" + cc)["Data"].Single()["IndentListId"];
            // The CSK indent carries an issued and a purchased quantity of 1 each, and their sum 2
            // is sent as TotalQty.
            var indent = Data(Api.Post(P + "SaveIndentCSK", new { IndentListIds = listId, IssuedQty = "1", PurchasedQty = "1", TotalQty = "2", Amounts = "200", TotalAmount = "200", Costcenter = cc, Createdby = Api.Admin, RoleID = "1" })).Split(',')[1];
            // The verification record reports IndentType CSK for an indent saved through
            // SaveIndentCSK.
            Assert.Equal("CSK", (string)Api.Get(P + "GetVerificationIndentbyCode?Indentno=" + Esc(indent) + "&RoleId=1")["Data"]["IndentType"]);
            // The indent has not been approved, so cancelling it succeeds, unlike the approved
            // indent in the previous test.
            Assert.Equal("Cancelled", Data(Api.Post(P + "CancelIndent?IndentNo=" + Esc(indent), new { })));
        }

        /// <summary>
        /// Moves stock from one cost centre to another and checks each stock figure along the way.
        /// </summary>
        [Fact]
        public void ItemsAreTransferredVerifiedAndReceived()
        {
            string category;
            var item = ApprovedItem(out category);
            string from = CC(), to = CC();
            // A cost centre with no stock of the item cannot list it for transfer, so ReceiveStock
            // must come first.
            Assert.Equal("No stock", Data(Api.Post(P + "SaveItemsTransferItems", new { ItemCode = item, FromCC = from })));
            ReceiveStock(from, item, 10);
            Assert.Equal("Submited", Data(Api.Post(P + "SaveItemsTransferItems", new { ItemCode = item, FromCC = from })));
            var line = Api.Get(P + "GetItemTransferDetails?CCode=" + from + "&RID=1")["Data"].Single();
            // The available quantity equals the 10 received.
            Assert.Equal(10m, (decimal)line["AvlQuantity"]);
            // Four of the ten are issued; the transfer reference number is the part after the
            // first comma of the answer.
            var refno = Data(Api.Post(P + "SaveItemsTransfer", new { ItId = (string)line["ItId"], IssQuantity = "4", StockType = "New", Date = "10/12/2026", Days = 2, Remarks = "send", FromCC = from, Createdby = Api.Admin, RoleID = "1" })).Split(',')[1];
            Assert.Contains(Api.Get(P + "VerifyItemsTransferGrid?Roleid=1&Created=admin&Userid=1")["Data"], t => (string)t["Refno"] == refno);
            // With TransferOp as the operation, the present level read for role 1 is 1.
            Assert.Equal(1, (int)Api.Get(P + "GetItemtransferLevels?MOID=" + TransferOp + "&Roleid=1")["Data"]["IndentPresentLevel"]);
            Assert.Equal(4m, (decimal)Api.Get(P + "GetItemstransferDetails?Refno=" + Esc(refno) + "&PLevel=1&DLevel=1")["Data"].Single()["IssQuantity"]);
            // Approval alone takes the issued quantity out of the sending stock: 10 − 4 = 6,
            // checked next, before anything is received.
            Assert.Equal("Submitted", Data(Put(P + "VerifyitemstrasnferBelowDefinelevel", new { Refno = refno, Remarks = "ok", Appstatus = "Approve", IndentPresentLevel = 1, IndentDefineLevel = 1, RoleID = "1", Createdby = Api.Admin })));
            Assert.Equal(6m, Stock(from, item));
            Assert.Contains(Api.Get(P + "GetTransferRecieptDetails?Roleid=1&UId=1")["Data"], t => (string)t["RefNo"] == refno);
            var rline = Api.Get(P + "GetTransferRecieptDataGrid?Refno=" + Esc(refno) + "&Type=Transfer")["Data"].Single();
            // The receipt at the destination reports 4 issued with 1 lost and none damaged, at an
            // amount of 400; the MRR number is the part after the first comma.
            var mrr = Data(Put(P + "SaveTransferReciept", new { Rid = (string)rline["Rid"], ICCCodes = to, ItemCodes = item, Amts = "400", IssuedQtys = "4", LostQtys = "1", DamagedQtys = "0", SumLostQty = "1", SumDamagedQty = "0", RefNo = refno, Type = "Transfer", Remarks = "one lost", CreatedBy = Api.Admin, Roleid = "1" })).Split(',')[1];
            // A second receipt against the same transfer reference is refused.
            Assert.Equal("Transfer not awaiting receipt", Data(Put(P + "SaveTransferReciept", new { ICCCodes = to, ItemCodes = item, IssuedQtys = "4", RefNo = refno, Type = "Transfer", CreatedBy = Api.Admin, Roleid = "1" })));
            Assert.Equal("Submitted", Data(Put(P + "VerifyTransferRecieptother", new { Mrrno = mrr, Remarks = "ok", Appstatus = "Approve", Roleid = "1", CreatedBy = Api.Admin })));
            // Verifying the receipt adds only what arrived intact: 4 issued − 1 lost − 0 damaged =
            // 3.
            Assert.Equal(3m, Stock(to, item));
            Assert.Equal("Approved", (string)Api.Get(P + "ViewTransferGrid?CCode=" + from + "&Fdate=&TDate=")["Data"].Single()["Status"]);
            var received = Api.Get(P + "ViewTransferGrid?CCode=" + to + "&Fdate=&TDate=")["Data"].Single();
            // Value is compared as a string, so it must read 400.00 with two decimals.
            Assert.Equal(new[] { to, "400.00" }, new[] { (string)received["ToCC"], (string)received["Value"] });
            // Two remark rows are expected on the transfer after its approval and receipt.
            Assert.Equal(2, Api.Get(P + "ViewTransferItemsRemarks?Refno=" + Esc(refno))["Data"].Count());
        }

        /// <summary>
        /// Reads a pending transfer back for verification, with its header fields and levels.
        /// </summary>
        [Fact]
        public void TransferIsReadForVerificationWithTheLevels()
        {
            string category;
            var item = ApprovedItem(out category);
            var from = CC();
            ReceiveStock(from, item, 3);
            Api.Post(P + "SaveItemsTransferItems", new { ItemCode = item, FromCC = from });
            var id = (string)Api.Get(P + "GetItemTransferDetails?CCode=" + from + "&RID=1")["Data"].Single()["ItId"];
            // Transfers 2 of the 3 received; no destination is given in this save.
            var refno = Data(Api.Post(P + "SaveItemsTransfer", new { ItId = id, IssQuantity = "2", StockType = "New", Days = 1, Remarks = "send", FromCC = from, Createdby = Api.Admin, RoleID = "1" })).Split(',')[1];
            var t = Api.Get(P + "GetVerificationItemsTransferbyCode?Refno=" + Esc(refno) + "&RoleId=1")["Data"];
            // Status is compared as the string "0", and CCType must read Performing.
            Assert.Equal(new[] { refno, from, "send", "0", "Performing" }, new[] { (string)t["Refno"], (string)t["FromCC"], (string)t["Remarks"], (string)t["Status"], (string)t["CCType"] });
            // Both the present and the defined level read 1.
            Assert.Equal(new[] { 1, 1 }, new[] { (int)t["IndentPresentLevel"], (int)t["IndentDefineLevel"] });
        }

        /// <summary>
        /// Returns a CSK transfer, corrects its quantity, and checks that its list line can no
        /// longer be deleted.
        /// </summary>
        [Fact]
        public void ReturnedTransferIsCorrectedAndLinesOnlyLeaveTheListWhileOpen()
        {
            string category;
            var item = ApprovedItem(out category);
            string from = CC(), to = CC();
            ReceiveStock(from, item, 5);
            Api.Post(P + "SaveItemsTransferItems", new { ItemCode = item, FromCC = from });
            var id = (string)Api.Get(P + "GetItemTransferDetails?CCode=" + from + "&RID=1")["Data"].Single()["ItId"];
            // The CSK transfer sends used stock to a named destination with an amount of 300, an
            // effective amount of 270 and a depreciation amount of 30, so amount − depreciation =
            // effective amount.
            var refno = Data(Api.Post(P + "SaveCSKItemsTransfer", new { ItId = id, IssQuantity = "3", StockType = "Used", Days = 1, FromCC = from, ToCC = to, Amount = "300", EffAmount = "270", DepAmounts = "30", Depcsk = "10", Createdby = Api.Admin, RoleID = "1" })).Split(',')[1];
            // Before any return, the update endpoint refuses the transfer.
            Assert.Equal("Transfer not returned", Data(Put(P + "ReturnUpdateItemsTransfer", new { ItId = id, Refno = refno, IssQuantity = "1", FromCC = from, Createdby = Api.Admin, RoleID = "1" })));
            Assert.Equal("Submitted", Data(Put(P + "VerifyitemstrasnferBelowDefinelevel", new { Refno = refno, Remarks = "less", Appstatus = "Return", RoleID = "1", Createdby = Api.Admin })));
            // After the return, the creator corrects the quantity from 3 to 1.
            Assert.Equal("Submitted", Data(Put(P + "ReturnUpdateItemsTransfer", new { ItId = id, Refno = refno, IssQuantity = "1", StockType = "Used", Remarks = "one", FromCC = from, Createdby = Api.Admin, RoleID = "1" })));
            // The update view of the line shows the corrected quantity, and the destination sent
            // at creation is kept.
            var line = Api.Get(P + "GetItemstransferDetailsUpd?Refno=" + Esc(refno) + "&PLevel=1&DLevel=1&CCCode=" + from)["Data"].Single();
            Assert.Equal(1m, (decimal)line["IssQuantity"]);
            Assert.Equal(to, (string)line["ToCC"]);
            // The line has become part of a saved transfer, so deleting it from the transfer list
            // answers Not found.
            Assert.Equal("Not found", Data(Api.Post(P + "DeleteItemsTransferItem", new { ItId = id, FromCC = from })));
        }

        /// <summary>
        /// Issues items for daily use, checks the stock limit at save time, and approves the issue.
        /// </summary>
        [Fact]
        public void DailyIssueIsSavedApprovedAndTakenFromStock()
        {
            string category;
            var item = ApprovedItem(out category);
            var cc = CC();
            ReceiveStock(cc, item, 5);
            Assert.Equal("Submited", Data(Api.Post(P + "SaveIssueItems", new { ItemCode = item, FromCC = cc })));
            var rid = (string)Api.Get(P + "GetItemsDailyIssueSK?CCode=" + cc + "&RID=1")["Data"].Single()["Rid"];
            // Only 5 are in stock, so an issue of 9 is refused at save.
            Assert.Equal("Quantity more than stock", Data(Api.Post(P + "SaveDailyIssueItems", new { Rid = rid, Qty = "9", ItemCode = item, FromCC = cc, Createdby = Api.Admin, RoleID = "1" })));
            // An issue of 2 is accepted; its number is the part after the first comma of the
            // answer.
            var tran = Data(Api.Post(P + "SaveDailyIssueItems", new { Rid = rid, Qty = "2", ItemCode = item, Date = "10/12/2026", Remarks = "site", FromCC = cc, Createdby = Api.Admin, RoleID = "1" })).Split(',')[1];
            Assert.Contains(Api.Get(P + "VerifyDailyIssueGrid?Roleid=1&Created=admin&Userid=1")["Data"], d => (string)d["Tranno"] == tran);
            Assert.Equal(2m, (decimal)Api.Get(P + "GetDailyIssueDetails?TranNo=" + Esc(tran) + "&CCCode=" + cc)["Data"].Single()["Qty"]);
            // The daily issue approval uses a Status field where the other approvals use
            // Appstatus.
            Assert.Equal("Submitted", Data(Put(P + "ApproveDailyIssue", new { Tranno = tran, Remarks = "ok", Status = "Approve", RoleID = "1", Createdby = Api.Admin })));
            // Once approved, the issue is no longer waiting, so a second approval is refused.
            Assert.Equal("Not awaiting your verification", Data(Put(P + "ApproveDailyIssue", new { Tranno = tran, Status = "Approve", RoleID = "1", Createdby = Api.Admin })));
            // Approval takes the issued quantity out of stock: 5 − 2 = 3.
            Assert.Equal(3m, Stock(cc, item));
            // The category items view, addressed by path segments, shows the same 3.
            Assert.Equal(3m, (decimal)Api.Get(P + "ViewItemsGrid/" + cc + "/" + category)["Data"].Single()["Qty"]);
            // Two remark rows are expected for the issue after its save and approval.
            Assert.Equal(2, Api.Get(P + "GetDailyIssueRemarks?Refno=" + Esc(tran))["Data"].Count());
        }

        /// <summary>
        /// Shows that returning a receipt or a daily issue leaves the stock untouched.
        /// </summary>
        [Fact]
        public void ReturnedReceiptAndDailyIssueLeaveTheStockAsItWas()
        {
            string category;
            var item = ApprovedItem(out category);
            var cc = CC();
            // The receipt of 5 is returned instead of approved, so Stock reads 0 because no row
            // exists.
            ReceiveStock(cc, item, 5, "Return");
            Assert.Equal(0m, Stock(cc, item));
            ReceiveStock(cc, item, 3);
            // A daily issue of 2 is saved against the 3 now received.
            var tran = DailyIssue(cc, item, 2);
            Assert.Equal("Submitted", Data(Put(P + "ApproveDailyIssue", new { Tranno = tran, Remarks = "check", Status = "Return", RoleID = "1", Createdby = Api.Admin })));
            // Returning the issue takes nothing out, so the 3 received remain.
            Assert.Equal(3m, Stock(cc, item));
        }

        /// <summary>
        /// Both issues pass the save check because stock drops only at approval; the limit is
        /// enforced again when each one is approved.
        /// </summary>
        [Fact]
        public void DailyIssueBeyondTheStockIsRefusedAtApproval()
        {
            string category;
            var item = ApprovedItem(out category);
            var cc = CC();
            ReceiveStock(cc, item, 2);
            // Both issues of 2 are saved against a stock of 2, and neither is approved yet.
            string first = DailyIssue(cc, item, 2), second = DailyIssue(cc, item, 2);
            Assert.Equal("Submitted", Data(Put(P + "ApproveDailyIssue", new { Tranno = first, Status = "Approve", RoleID = "1", Createdby = Api.Admin })));
            // After the first approval the stock is 0, so the second approval is refused and the
            // stock stays at 0.
            Assert.Equal("Quantity more than stock", Data(Put(P + "ApproveDailyIssue", new { Tranno = second, Status = "Approve", RoleID = "1", Createdby = Api.Admin })));
            Assert.Equal(0m, Stock(cc, item));
        }

        /// <summary>
        /// Reports lost and damaged quantities for an item and checks that approval takes them out
        /// of stock.
        /// </summary>
        [Fact]
        public void LostOrDamagedItemsAreReportedApprovedAndTakenFromStock()
        {
            string category;
            var item = ApprovedItem(out category);
            var cc = CC();
            ReceiveStock(cc, item, 8);
            // ReportType "1" is sent the same way in both calls; adding the same item again
            // answers Exists.
            Assert.Equal("Submited", Data(Api.Post(P + "InsertLostorDamageSingleItem", new { CCCode = cc, itemcode = item, ReportType = "1" })));
            Assert.Equal("Exists", Data(Api.Post(P + "InsertLostorDamageSingleItem", new { CCCode = cc, itemcode = item, ReportType = "1" })));
            // The id is read as an int and sent back as a string in itemids.
            var id = (int)Api.Get(P + "GetLostOrDamageItem?CCCode=" + cc)["Data"].Single()["id"];
            // Of the 8 available, 1 is reported lost and 2 damaged.
            Assert.Equal("Submited", Data(Api.Post(P + "InsertLostorDamageMultipleItem", new { CCCode = cc, itemcodes = item, Reporttype = "1", itemids = id.ToString(), Lostqtys = "1", Damangedqtys = "2", AvlQtys = "8", Date = "10/12/2026", Remarks = "storm", Createdby = Api.Admin, Roleid = 1, CategoryNo = 1 })));
            var report = Api.Get(P + "GetVerificationLDItems?Roleid=1")["Data"].Single(r => (string)r["CCCode"] == cc);
            var refno = (string)report["Refno"];
            // The lost and damaged figures of all lines are summed and formatted to two decimals:
            // 1 + 2 gives "3.00".
            Assert.Equal("3.00", (string)Api.Get(P + "GetVerificationLDItemsbyRefno?Refno=" + Esc(refno))["Data"]["itemlist"].Sum(i => (decimal)i["Lost"] + (decimal)i["Damaged"]).ToString("0.00"));
            // This approval answers Submited, unlike most other approvals here, which answer
            // Submitted.
            Assert.Equal("Submited", Data(Put(P + "ApproveLostDamagedItems", new { Refno = refno, Roleid = 1, Createdby = Api.Admin, Action = "Approve", ApprovalNote = "ok", CCCode = cc })));
            // Approval takes lost and damaged out of stock: 8 − 1 − 2 = 5.
            Assert.Equal(5m, Stock(cc, item));
        }

        /// <summary>
        /// Allocates an item to an employee as an asset, approves it, then de-allocates and
        /// approves that.
        /// </summary>
        [Fact]
        public void AssetsAreAllocatedAndDeAllocated()
        {
            string category;
            var item = ApprovedItem(out category);
            var cc = CC();
            // The employee is created in the same cost centre as the stock, which is passed again
            // as EmpCCCode below.
            var emp = HRStaffTests.ApprovedEmployee(cc: cc);
            // An employee waiting for approval is not listed; the one he reports to is his reporting officer.
            var reg = HRStaffTests.Registration(HRStaffTests.NewCategory(), Api.Unique("Emp"), cc);
            // The registration object is indexed by field name, so ReportTo is set to the approved
            // employee before registering.
            reg["ReportTo"] = emp;
            var pending = HRStaffTests.Register(reg);
            var employees = Api.Get(P + "Getemployees")["Data"];
            Assert.Contains(employees, e => (string)e["Employeeid"] == emp);
            Assert.DoesNotContain(employees, e => (string)e["Employeeid"] == pending);
            // Queried with the pending employee's id, the reporting details return the approved
            // employee.
            Assert.Equal(emp, (string)Api.Get(P + "GetEmployeeRepDetails?Id=" + pending)["Data"].Single()["Employeeid"]);
            // One unit is received so the item can be offered for allocation from this cost
            // centre.
            ReceiveStock(cc, item, 1);
            // The autocomplete is searched with the full item code as the prefix.
            Assert.Contains(Api.Get(P + "AutoCompleteEmpAsset?prefix=" + item + "&CCCode=" + cc)["Data"], i => (string)i["ItemCode"] == item);
            Assert.Equal("Submited", Data(Api.Post(P + "SaveAssetItems", new { ItemCode = item, EmpCCCode = cc, EmpRefno = emp })));
            // The employee's pending asset list holds one line, and its Rid is sent with the
            // allocation.
            var rid = (string)Api.Get(P + "GetItemCodesbyempid?EmpRefno=" + emp)["Data"].Single()["Rid"];
            var saved = Data(Api.Post(P + "SaveEmployeeAssets", new { Rid = rid, Employeeid = emp, Validfrom = "10/12/2026", AllocationRemarks = "laptop", EmpCCCode = cc, Createdby = Api.Admin, RoleID = "1" }));
            // Only the start of the answer is checked, as it may carry more text after Submited.
            Assert.StartsWith("Submited", saved);
            // The allocation is found in the verification grid by employee and its reference
            // number kept.
            var alloc = (string)Api.Get(P + "VerifyEmployeeAssetAllocationGrid?Roleid=1&Created=admin&Userid=1")["Data"].Single(a => (string)a["EmpRefno"] == emp)["AllocationRefno"];
            Assert.Equal(item, (string)Api.Get(P + "ViewemployeeAssetitemsDetailsVerify?AllRefno=" + Esc(alloc) + "&Roleid=1")["Data"].Single()["ItemCode"]);
            Assert.Equal("Submitted", Data(Put(P + "ApproveAssetAllocation", new { AllocationRefno = alloc, Employeeid = emp, Remarks = "ok", Appstatus = "Approve", RoleID = "1", Createdby = Api.Admin })));
            Assert.Equal(item, (string)Api.Get(P + "ViewemployeeitemsDetails?EmpRefno=" + emp + "&Type=Allocation")["Data"].Single()["ItemCode"]);
            Assert.Contains(Api.Get(P + "GetDeAllocationemployees")["Data"], e => (string)e["Employeeid"] == emp);
            // While the item is allocated to the employee, adding it to the asset list again
            // answers Exists.
            Assert.Equal("Exists", Data(Api.Post(P + "SaveAssetItems", new { ItemCode = item, EmpCCCode = cc, EmpRefno = emp })));
            // De-allocation reads its own item list for the employee, with its own Rid.
            rid = (string)Api.Get(P + "GetDeItemCodesbyempid?EmpRefno=" + emp)["Data"].Single()["Rid"];
            // The de-allocation names the allocation it ends through AllocationRefno.
            Assert.StartsWith("Submited", Data(Api.Post(P + "SaveEmployeeAssetsDeAllocation", new { Rid = rid, Employeeid = emp, Validupto = "11/12/2026", AllocationRefno = alloc, DeAllocationRemarks = "back", EmpCCCode = cc, Createdby = Api.Admin, RoleID = "1" })));
            var deAlloc = (string)Api.Get(P + "VerifyEmployeeAssetDeAllocationGrid?Roleid=1&Created=admin&Userid=1")["Data"].Single(a => (string)a["EmpRefno"] == emp)["DeAllocationRefno"];
            Assert.Equal("Submitted", Data(Put(P + "ApproveAssetDeAllocation", new { DeAllocationRefno = deAlloc, Employeeid = emp, DeAllocationRemarks = "ok", Appstatus = "Approve", RoleID = "1", Createdby = Api.Admin })));
            // After de-allocation is approved, the employee has no allocated items and one
            // de-allocated item.
            Assert.Empty(Api.Get(P + "ViewemployeeitemsDetails?EmpRefno=" + emp + "&Type=Allocation")["Data"]);
            Assert.Single(Api.Get(P + "ViewemployeeitemsDetails?EmpRefno=" + emp + "&Type=DeAllocation")["Data"]);
        }

        /// <summary>
        /// Takes a supplier purchase order from vendor creation through transit, extension, part
        /// receipt and verification into stock.
        /// </summary>
        [Fact]
        public void SupplierPOIsInTransitReceivedVerifiedAndTakenIntoStock()
        {
            string category;
            var item = ApprovedItem(out category);
            var cc = CC();
            var name = Api.Unique("Vendor");
            Assert.Equal("Submited", Data(Api.Post(P + "SaveNewVendor", new { Type = "Supplier", VendorName = name, Address = "Road 1", GSTStatesList = "1", GSTNoList = "29ABCDE1234F1Z5", RoleId = 1, Action = "Add", CreatedBy = Api.Admin })));
            // First is used because only the vendor name, which comes from Api.Unique, identifies
            // the new vendor.
            var vendor = (string)Api.Get(P + "GetAllVendors")["Data"].First(v => (string)v["VendorName"] == name)["VendorCode"];
            Assert.Equal("Submited", Data(Put(P + "ApproveVendor", new { VendorCode = vendor, RoleId = 1, Action = "Approve", CreatedBy = Api.Admin })));
            // This answer separates the PO number with '$' rather than a comma. Ten units at 100
            // each give the totals of 1000, and IndentListIds of "0" means no indent line is
            // given.
            var po = Data(Api.Post(P + "SaveSupplierPO", new { PODate = "10-Dec-2026", POExpireDate = "20-Jan-2027", VendorCode = vendor, Issinglemrr = 0, NewpricePOTotal = 1000, StandardpricePOtotal = 1000, CCCode = cc, Indentlistids = "0", POQtys = "10", Itemcodes = item, Purchaseprices = "100", Standardprices = "100", Indentliststandardamount = "1000", Indentlistidnewamount = "1000", Quotedprices = "100", CreatedBy = Api.Admin, RoleId = 1, PaymentType = "Credit" })).Split('$')[1];
            // The same extension request is sent before and after approval, so only the PO's state
            // changes the answer.
            var extend = new { PONO = po, Transtype = "PO", Action = "Extend", NoofExtendDays = 5, RoleId = 1, CreatedBy = Api.Admin };
            // Transit days cannot be extended until the PO is approved.
            Assert.Equal("PO not approved", Data(Put(P + "SaveTransitDays", extend)));
            Assert.Equal("Submited", Data(Put(P + "ApproveSupplierPO", new { PONo = po, Action = "Approve", CreatedBy = Api.Admin, RoleId = 1 })));
            // An approved PO whose expiry comes is in transit; extended, it leaves the list until its new date.
            Assert.Contains(Api.Get(P + "GetTransitGridData?TomarrowDate=2027-01-20")["Data"], t => (string)t["PoNo"] == po);
            // Five extension days move the PO's transit date five days past its expiry date.
            Assert.Equal("Submited", Data(Put(P + "SaveTransitDays", extend)));
            // At the expiry date, the extended PO is no longer in the transit list.
            Assert.DoesNotContain(Api.Get(P + "GetTransitGridData?TomarrowDate=2027-01-20")["Data"], t => (string)t["PoNo"] == po);
            // Queried five days later, it is listed with a TransitDate five days after the expiry
            // date.
            Assert.Equal("25-Jan-2027", (string)Api.Get(P + "GetTransitGridData?TomarrowDate=2027-01-25")["Data"].Single(t => (string)t["PoNo"] == po)["TransitDate"]);
            // Goods received against it wait for verification with their items; verified, they come into stock.
            var line = Api.Get(P + "GetPODetailsforExpiry?Pono=" + po + "&TransitType=PO")["Data"].Single();
            // 6 of the 10 ordered are received; the MRR number is the part after the first comma
            // of the answer.
            var mrr = Data(Put(P + "SaveVendorTransferReciept", new { Rid = (string)line["IndentListId"], ItemCodes = item, RecievedQty = "6", Basic = "100", Date = "14-Jan-2027", Remarks = "part", SumRecievedQty = "6", SumRaisedQty = "10", PoNo = po, CreatedBy = Api.Admin, Roleid = "1" })).Split(',')[1];
            Assert.Equal(name, (string)Api.Get(P + "GetTransferRecieptMultiGridDetails?Roleid=1")["Data"].Single(m => (string)m["Mrrno"] == mrr)["VendorName"]);
            var received = Api.Get(P + "GridTransferRecieptMultiData?Mrrno=" + mrr + "&Pono=" + po)["Data"].Single();
            // The balance is what was raised less what was received: 10 − 6 = 4.
            Assert.Equal(new[] { 10m, 6m, 4m }, new[] { (decimal)received["RaisedQty"], (decimal)received["RecievedQty"], (decimal)received["BalanceQty"] });
            Assert.Equal("Submitted", Data(Put(P + "verifyitemtransferVendorothers", new { Mrrno = mrr, Remarks = "ok", Appstatus = "Approve", Roleid = "1", CreatedBy = Api.Admin })));
            // Once verified, the receipt leaves the list waiting for verification.
            Assert.DoesNotContain(Api.Get(P + "GetTransferRecieptMultiGridDetails?Roleid=1")["Data"], m => (string)m["Mrrno"] == mrr);
            // Only the 6 received come into stock; the open balance of 4 does not.
            Assert.Equal(6m, Stock(cc, item));
        }

        /// <summary>
        /// Checks that a user whose role is limited to cost centres sees only the assigned one in
        /// every cost centre list.
        /// </summary>
        [Fact]
        public void CostCentreListsHoldTheUsersCostCentres()
        {
            string mine = CC(), other = CC();
            var role = Api.Unique("Store");
            // The role applies to cost centres; ApplicableCCTypes "1" is sent as it stands.
            Assert.Equal("Submited", Data(Api.Post("api/Accounts/SaveNewUserRole", new { RoleName = role, ApplicableForCC = "Yes", ApplicableCCTypes = "1", Createdby = Api.Admin, Action = "Insert" })));
            var roleId = (int)Api.Get("api/Accounts/GetAllUserRoles")["Data"].Single(r => (string)r["RoleCode"] == role)["RoleID"];
            var user = Api.Unique("sk");
            Assert.Equal("Submitted", Data(Api.Post("api/Accounts/SaveNewUser", new { Username = user, Password = "pw-1", Firstname = "Sam", Createdby = Api.Admin, Action = "Insert" })));
            // The user gets the new role for the first cost centre only.
            Assert.Equal("Submitted", Data(Api.Post("api/Accounts/SaveEmpRoleAssign", new { Username = user, RoleId = roleId, Createdby = Api.Admin, Action = "Insert", CCCode = mine })));
            var uid = (int)Api.Get("api/Accounts/GetUserbyUsername?Username=" + user + "&Logintype=User")["Data"]["Userid"];
            var q = "?UID=" + uid + "&RID=" + roleId;
            // Each route gets the same user and role ids, either as a query string or as path
            // segments; one route also filters by the assigned cost centre.
            foreach (var route in new[] { "GetCostCenterCodes" + q, "GetTransferCostCenterCodes" + q, "GetCentralCostCenterMenu" + q,
                "GetCentralCostCenterCodesITTO" + q + "&CC=" + mine, "GetCostCenterCodesDI/" + uid + "/" + roleId, "GetStockCostCenterCodes" + q })
                Assert.Equal(new[] { mine }, Api.Get(P + route)["Data"].Select(c => (string)c["CCID"]));
            // This list is read through a POST with an empty body, but it must hold the same
            // single cost centre.
            Assert.Equal(new[] { mine }, Api.Post(P + "GetCentralCostCenterMenuIT" + q, new { })["Data"].Select(c => (string)c["CCID"]));
            // With user and role id 1, the list includes both cost centres created in this test.
            var all = Api.Get(P + "GetCostCenterCodes?UID=1&RID=1")["Data"].Select(c => (string)c["CCID"]).ToList();
            Assert.Contains(mine, all);
            Assert.Contains(other, all);
        }
    }
}
