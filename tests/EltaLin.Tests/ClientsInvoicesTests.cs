/*
 * Drives the accounts API end to end over HTTP: each test builds approved records through the
 * helpers here (client and sub-client, bank with cheque book, PO, invoice), then saves, reads
 * back, approves and checks statuses and amounts. Every call goes through Api as the
 * administrator, and every answer's payload is read from its "Data" field. Records get codes from
 * Api.Unique, and tests find them again in the shared verification lists by those codes. Several
 * tests also use a cost centre from CostCentreBudgetTests.ApprovedCostCentre.
 */
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace EltaLin.Tests
{
    // Clients, client POs, client invoices, receivables, general invoices and payments, miscellaneous
    // payments and refunds, over HTTP as the administrator, who approves at the one level of each.
    public class ClientsInvoicesTests
    {
        const string A = "api/Accounts/";
        /// <summary>
        /// Handed whole to AdminApproves, which posts each id on its own, so the order of the ids
        /// does not matter.
        /// </summary>
        static readonly int[] Operations = { 1400, 114, 1401, 1402, 1403, 1404, 1405, 1406, 1407, 1408, 1409, 1410, 1411, 1413, 1414, 1415, 1300, 1302, 1307, 1206 };

        /// <summary>
        /// xUnit builds a new instance for each Fact, so this runs before every test, not once per
        /// class.
        /// </summary>
        public ClientsInvoicesTests() { Api.AdminApproves(Operations); }

        /// <summary>
        /// Every answer wraps its payload in "Data"; all assertions read through this.
        /// </summary>
        static JToken Data(JToken answer) { return answer["Data"]; }
        /// <summary>
        /// Api has only Get and Post, so PUT goes through Send and Read, which throws on any status
        /// but 200, as Get and Post do.
        /// </summary>
        static JToken Put(string path, object body) { return Api.Read(Api.Send("PUT", A + path, body)); }
        static JToken Post(string path, object body) { return Api.Post(A + path, body); }
        /// <summary>
        /// All three prefix A, so the paths the tests pass are relative to api/Accounts/.
        /// </summary>
        static JToken Get(string path) { return Api.Get(A + path); }

        // An approved client with an approved sub-client; answers their codes.
        static string[] ApprovedClient()
        {
            // Both codes are unique to the run, so the client can be created again on every run
            // without an "Exists" answer.
            string client = Api.Unique("CL"), sub = Api.Unique("SC");
            // Each step asserts its answer, so a refused save or approval fails here rather than
            // in the calling test. The caller reads the client as c[0] and the sub-client as c[1].
            Assert.Equal("Submited", (string)Data(Post("SaveNewClient", new { Client_Code = client, Client_Name = "Acme " + client, Address = "1 Road", Action = 1, RoleId = 1, Createdby = Api.Admin })));
            Assert.Equal("Submited", (string)Data(Put("ApproveClient", new { Client_Code = client, VerificationType = "Approve", RoleId = 1, Createdby = Api.Admin })));
            Assert.Equal("Submited", (string)Data(Post("SaveNewSubClient", new { ClientCode = client, SubClientCode = sub, Address = "Branch road", Branch = "North", Action = 1, RoleId = 1, Createdby = Api.Admin })));
            Assert.Equal("Submited", (string)Data(Put("ApproveSubClient", new { SubClientCode = sub, ClientCode = client, Verificationtype = "Approve", RoleId = 1, Createdby = Api.Admin })));
            return new[] { client, sub };
        }

        // An approved bank account with an approved cheque book of leaves 800-804; its id.
        static int BankWithChequeBook()
        {
            // The account number and the book's remarks are unique because the new ids are found
            // again by them at 103 and 106.
            string no = Api.Unique("AC"), book = Api.Unique("book");
            // The answer is not checked; a refused save shows up at 103, where First finds nothing
            // and throws.
            Post("SaveNewBankDetails", new { BankName = "Bank " + no, Banklocation = "Hyderabad", AccountType = "Current", Accountno = no, AccountHolderName = "Firm", OpeningBalance = 100000, MinimumBalance = 1000, AccOpeningDate = "2026-01-01", BalanceAsOn = "2026-01-01", NatureGroupId = "A", GroupId = "1", SubGroupId = "1", RoleId = 1, Createdby = Api.Admin });
            // First throws InvalidOperationException if no pending account has this number.
            int id = (int)Data(Get("GetVerificationBankAccounts?Roleid=1")).First(b => (string)b["Accountno"] == no)["Bankid"];
            Put("ApproveBankAccounts", new { Bankid = id, Action = "Approve", RoleId = 1, Createdby = Api.Admin });
            // BankName carries the bank's id as text. The leaves run from 800 to 804, and tests
            // pay with 801 and 802.
            Post("Savecheque", new { BankName = id.ToString(), ChequeOpeningDate = "2026-02-01", FirstChequeno = "800", LastChequeno = "804", Remarks = book, RoleID = 1, CreatedBy = Api.Admin });
            // The book is looked up by its remarks, then approved so that its leaves can be used
            // in payments.
            int chq = (int)Data(Get("GetCheque?Roleid=1")).First(c => (string)c["Remarks"] == book)["chequeid"];
            Put("VerifyCheque", new { chequeid = chq, Apprstatus = "Approve", ApprovalRemarks = "ok", RoleID = 1, CreatedBy = Api.Admin });
            return id;
        }

        /// <summary>
        /// A PO for the client and sub-client under cost centre cc, approved; returns its number.
        /// Its total of 1000 plus gst of 180 gives a povalue of 1180.
        /// </summary>
        static string ApprovedPO(string client, string sub, string cc)
        {
            string po = Api.Unique("PO");
            // AddNewPO answers true or false rather than a status text.
            Assert.True((bool)Data(Post("AddNewPO", new { pono = po, postartdate = "2026-01-01", pocompletiondate = "2026-12-31", total = 1000, povalue = 1180, gst = 180, clientid = client, subclientid = sub, CostCenter = cc, Action = "New", RoleId = 1, Createdby = Api.Admin })));
            Assert.Equal("Submited", (string)Data(Put("ApproveClientPO", new { pono = po, CostCenter = cc, Action = "Approve", RoleId = 1, Createdby = Api.Admin })));
            return po;
        }

        /// <summary>
        /// A client invoice on po, approved; returns its number. Its basic value is 500 and its
        /// total 590.
        /// </summary>
        static string ApprovedInvoice(string client, string sub, string po, string cc)
        {
            string inv = Api.Unique("INV");
            Assert.True((bool)Data(Post("SaveClientInvoiceCreation", new { PONumber = po, RANO = "RA1", CCCode = cc, ClientInvoiceNo = inv, InvoiceDate = "2026-02-01", InvoiceMakingDate = "2026-02-01", BasicValue = 500, Total = 590, InvoiceType = "Service", Clientcode = client, SubClientcode = sub, InvoiceSubType = "1", CreatedBy = Api.Admin, Roleid = 1 })));
            // The approval answer carries the invoice number after "Submitted+".
            Assert.Equal("Submitted+" + inv, (string)Data(Put("ApproveClientInvoice", new { Action = "Approve", Roleid = 1, ClientInvoiceNo = inv, CreatedBy = Api.Admin })));
            return inv;
        }

        /// <summary>
        /// Client first, then sub-client: save, find in the pending list, read, approve, read from
        /// the approved lists.
        /// </summary>
        [Fact]
        public void ClientAndSubClientAreCreatedVerifiedApprovedAndUpdated()
        {
            string client = Api.Unique("CL"), sub = Api.Unique("SC");
            Post("SaveNewClient", new { Client_Code = client, Client_Name = "Acme", Address = "1 Road", TINNo = "T1", Category = "Govt", NatureGroupId = "A", Action = 1, RoleId = 1, Createdby = Api.Admin });
            Assert.Contains(Data(Get("GetVerifyClientDetails?Roleid=1")), c => (string)c["Client_Code"] == client);
            // The read by code returns one object here, whereas GetClientDetailsbyCode at 137
            // returns a list, hence the [0] there.
            Assert.Equal("T1", (string)Data(Get("GetVerifyClientDetailsbyCode?ClientCode=" + client))["TINNo"]);
            Put("ApproveClient", new { Client_Code = client, VerificationType = "Approve", RoleId = 1, Createdby = Api.Admin });
            Assert.Contains(Data(Get("GetAllClients")), c => (string)c["ClientCode"] == client);
            // The update sends only the name; 139 and 140 check that the category and nature group
            // saved at 131 are kept.
            Assert.Equal("Updated", (string)Data(Put("UpdateClient", new { Client_Code = client, Client_Name = "Acme Ltd", Action = 2, RoleId = 1, Createdby = Api.Admin })));
            var updated = Data(Get("GetClientDetailsbyCode?clientcode=" + client))[0];
            Assert.Equal("Acme Ltd", (string)updated["Client_Name"]);
            Assert.Equal("Govt", (string)updated["Category"]);
            // The NatureGroupId "A" sent at 131 is read back as the name "Assets".
            Assert.Equal("Assets", (string)updated["NatureGroupName"]);

            Post("SaveNewSubClient", new { ClientCode = client, SubClientCode = sub, SC_Person_Name = "Ravi", Address = "Branch road", Branch = "North", Action = 1, RoleId = 1, Createdby = Api.Admin, GST_Applicable = "Yes", GSTStatesList = "1", GSTNoList = "GST" + sub });
            Assert.Contains(Data(Get("GetVerificationSubClient?Roleid=1")), s => (string)s["SubClientCode"] == sub);
            var pending = Data(Get("GetVerificationSubClientbycode?SubClientcode=" + sub));
            // GST_Applicable is sent as "Yes" and read back as "YES".
            Assert.Equal(new[] { "YES", "Ravi" }, new[] { (string)pending["GST_Applicable"], (string)pending["SC_Person_Name"] });
            Put("ApproveSubClient", new { SubClientCode = sub, ClientCode = client, Verificationtype = "Approve", RoleId = 1, Createdby = Api.Admin });
            // Single also asserts that the new client has exactly one sub-client.
            Assert.Equal(sub, (string)Data(Get("GetSubClientsbyClientID?clientcode=" + client)).Single()["SubClientCode"]);
            // Exist is 1 once the client has a sub-client.
            Assert.Equal(1, (int)Data(Get("CheckSubClientbyClientCode?ClientCode=" + client))[0]["Exist"]);
        }

        /// <summary>
        /// The amendment's total is added to the PO: 1180 from ApprovedPO plus 118 gives the 1298
        /// checked at 162.
        /// </summary>
        [Fact]
        public void ClientPOIsApprovedAndItsAmendmentAddsToIt()
        {
            var c = ApprovedClient();
            // "CC-T1" is a fixed code that every run reuses, so 156 uses Contains rather than
            // Single.
            string po = ApprovedPO(c[0], c[1], "CC-T1"), amend = po + "-A1";
            Assert.Contains(Data(Get("GetPobyCC?CCcode=CC-T1")), p => (string)p["PONumber"] == po);
            Assert.True((bool)Data(Post("SaveAmendPO", new { oldPONO = po, Amendpono = amend, amendpocompletiondate = "2027-06-30", Amendpovalue = 100, Amendegst = 18, Amendtotalvalue = 118, Action = "New", RoleId = 1, Createdby = Api.Admin })));
            Assert.Contains(Data(Get("GetVerificationClientPOAmend?Roleid=1")), a => (string)a["Amendpono"] == amend);
            // The pending amendment is read back by its number before approval.
            Assert.Equal(118m, (decimal)Data(Get("GetVerificationClientPOAmendbyno?Amendpono=" + amend))["Amendtotalvalue"]);
            Assert.Equal("Submited", (string)Data(Put("ApproveClientPOAmend", new { oldPONO = po, Amendpono = amend, Action = "Approve", RoleId = 1, Createdby = Api.Admin })));
            var read = Data(Get("GetVerificationClientPObyNo?PoNumber=" + po));
            Assert.Equal(1298m, (decimal)read["povalue"]);
            Assert.Equal("Approved", (string)read["Status"]);
        }

        /// <summary>
        /// The invoice is saved with GST and TCS fields, then updated with none of them; the reads
        /// check that those fields survive the update.
        /// </summary>
        [Fact]
        public void ClientInvoiceIsCreatedUpdatedVerifiedAndApproved()
        {
            var c = ApprovedClient();
            string cc = CostCentreBudgetTests.ApprovedCostCentre().Code;
            string po = ApprovedPO(c[0], c[1], cc), inv = Api.Unique("INV"), gstNo = Api.Unique("GST");
            // A company GST tax with a unique number, whose TaxId the invoice then references.
            Post("SaveGstTax", new { TaxName = "GST", TaxNo = gstNo, TaxFor = "Company", CreatedBy = Api.Admin, Action = "Add", RoleId = 1, StateId = 1, ApplicableFrom = "2026-04-01" });
            // Single fails if the pending list holds no tax, or more than one tax, with this
            // number.
            int taxId = (int)Data(Get("GetVerificationGstTaxes?Roleid=1")).Single(t => (string)t["TaxNo"] == gstNo)["TaxId"];
            // CGST and SGST amounts of 45 each; 181 reads them back with a TaxTotal of 90.
            Post("SaveClientInvoiceCreation", new { PONumber = po, RANO = "RA1", CCCode = cc, ClientInvoiceNo = inv, InvoiceDate = "2026-02-01", InvoiceMakingDate = "2026-02-01", BasicValue = 500, Total = 590, InvoiceType = "Service", Clientcode = c[0], SubClientcode = c[1], InvoiceSubType = "1", CreatedBy = Api.Admin, Roleid = 1,
                TaxId = taxId, ClientGST = "GST1", CompanyGST = gstNo, IsGstApplicable = "Yes", Statecheck = true, Cgstsdca = "SD-C", Cgstsdcaamt = 45, Sgstsdca = "SD-S", Sgstsdcaamt = 45, IsTCSApplicable = "Yes", TCSDCA = "DCA-T", TCSSDCA = "SD-T", TCSAmount = 5 });
            // The update changes RANO to RA2, the basic value to 600 and the total to 708, which
            // 179 and 185 check.
            Assert.True((bool)Data(Put("UpdateClientInvoiceCreation", new { PONumber = po, RANO = "RA2", CCCode = cc, ClientInvoiceNo = inv, InvoiceDate = "2026-02-01", InvoiceMakingDate = "2026-02-01", BasicValue = 600, Total = 708, InvoiceType = "Service", Clientcode = c[0], SubClientcode = c[1], InvoiceSubType = "1", CreatedBy = Api.Admin, Roleid = 1 })));
            Assert.Contains(Data(Get("GetVerificationClientInvoice?Roleid=1")), i => (string)i["ClientInvoiceNo"] == inv);
            var read = Data(Get("GetVerificationClientInvoicebyNo?InvoiceNo=" + inv));
            Assert.Equal("RA2", (string)read["RANO"]);
            // InvoiceSubType is sent as "1" and read back as "Service".
            Assert.Equal("Service", (string)read["InvoiceSubType"]);
            Assert.Equal(new object[] { "GST1", "SD-C", 45m, "SD-S", 90m, "SD-T", 5m }, new object[] { (string)read["ClientGST"], (string)read["Cgstsdca"], (decimal)read["Cgstsdcaamt"], (string)read["Sgstsdca"], (decimal)read["TaxTotal"], (string)read["TCSSDCA"], (decimal)read["TCSAmount"] });
            Assert.Equal("Submitted+" + inv, (string)Data(Put("ApproveClientInvoice", new { Action = "Approve", Roleid = 1, ClientInvoiceNo = inv, CreatedBy = Api.Admin })));
            // The cost centre is new for this test, but Single still picks the invoice out by its
            // number.
            var byCc = Data(Get("GetAllInvoicebyCCCode?CCCode=" + cc)).Single(i => (string)i["ClientInvoiceNo"] == inv);
            Assert.Equal("Approved", (string)byCc["Status"]);
            Assert.Equal(708m, (decimal)byCc["Total"]);
        }

        /// <summary>
        /// A receivable with two deductions and a retention of 50, then a retention payment of 30
        /// by cheque, then an advance against the same PO.
        /// </summary>
        [Fact]
        public void ReceivableWithDeductionsAndRetentionThenAdvanceArePaidAndApproved()
        {
            var c = ApprovedClient();
            string cc = CostCentreBudgetTests.ApprovedCostCentre().Code;
            int bank = BankWithChequeBook();
            string po = ApprovedPO(c[0], c[1], cc), inv = ApprovedInvoice(c[0], c[1], po, cc);
            // The deductions travel as parallel comma lists matched by position: D1/S1/cc/10 and
            // D2/S2/cc/20.
            Assert.Equal("Submitted", (string)Data(Post("SaveClientInvoiceRecievable", new { DedDcas = "D1,D2", DedSubdcas = "S1,S2", DedCcs = cc + "," + cc, DedAmounts = "10,20", Advance = 0, Rentention = 50, Hold = 0, BankId = bank, TransactionDate = "2026-03-01", Number = "UTR1", Amount = 500, InvoiceNo = inv, CCCode = cc, Createdby = Api.Admin, PaytypeId = 1, InvoiceDate = "2026-02-01", Roleid = 1, Action = "New" })));
            // The values are sorted because the order of the returned rows is not relied on.
            Assert.Equal(new[] { 10m, 20m }, Data(Get("GetClientDeductions?InvoiceNo=" + inv)).Select(d => (decimal)d["DeducationValue"]).OrderBy(v => v));
            // The invoice is new, so exactly one pending receivable has its number.
            int rid = (int)Data(Get("GetVerificationClientRecievable?Roleid=1")).Single(r => (string)r["InvoiceNo"] == inv)["BankTransactionId"];
            var receivable = Data(Get("GetClientRecievablebyId?TransactionId=" + rid));
            // The cost centre's name is expected as "Site " followed by its code.
            Assert.Equal(new[] { cc, "Site " + cc, "UTR1" }, new[] { (string)receivable["CCCode"], (string)receivable["CCName"], (string)receivable["Number"] });
            Assert.Equal("Submitted", (string)Data(Put("ApproveClientRecievable", new { BankTransactionId = rid, InvoiceNo = inv, Action = "Approve", Roleid = 1, Createdby = Api.Admin })));

            Assert.Contains(Data(Get("GetRetentPayInvClients")), x => (string)x["ClientCode"] == c[0]);
            // The retention of 50 held back at 195 is the client's balance after approval.
            Assert.Equal(50m, (decimal)Data(Get("GetRetentPayInvDetails?ClientCode=" + c[0] + "&SClientcode=" + c[1] + "&CCCode=SelectAll&PO=SelectAll")).Single()["RetentionBalance"]);
            // Leaf 802 of the book made by BankWithChequeBook pays 30 of the retention.
            Assert.Equal("Retention Submited", (string)Data(Post("SaveClientRetentionPayment", new { BankID = bank, PaymentDate = "2026-04-01", No = "802", PaymentAmount = 30, InvoiceNos = inv, Createdby = Api.Admin, ModeOfPay = "Cheque", InvoiceDates = "2026-02-01", Roleid = 1, Action = "New" })));
            // The client is new to this test, so Single finds its one pending retention payment.
            var payment = Data(Get("GetVerificationRetentionPeyments?Roleid=1")).Single(p => (string)p["ClientCode"] == c[0]);
            string refno = (string)payment["BankTransactionRefNo"];
            var byCheque = Data(Get("GetVerificationRetentionDetailsbyRefno?TransRefno=" + refno));
            // The payment names the same bank as the receivable, read at 198.
            Assert.Equal(new[] { (string)receivable["Bank"], "802" }, new[] { (string)byCheque["Bank"], (string)byCheque["No"] });
            // The single invoice line of the payment shows the 30 paid.
            Assert.Equal(30m, (decimal)byCheque["RetInvDetailsList"].Single()["RetBalance"]);
            Assert.Equal("Submitted", (string)Data(Put("ApproveRetentionPayment", new { BankTransactionRefNo = refno, InvoiceNos = inv, Action = "Approve", Roleid = 1, Createdby = Api.Admin })));
            // 50 held less 30 paid leaves 20.
            Assert.Equal(20m, (decimal)Data(Get("GetRetentPayInvDetails?ClientCode=" + c[0] + "&SClientcode=" + c[1] + "&CCCode=SelectAll&PO=SelectAll")).Single()["RetentionBalance"]);

            // An advance of 118 on a basic value of 100, with one deduction of 5.
            Assert.Equal("Advance Submited", (string)Data(Post("SaveClientAdvancePayment", new { Client = c[0], SubClient = c[1], CCCode = cc, PONo = po, RequestDate = "2026-05-01", RANo = "RA9", BasicValue = 100, BankId = bank, TransactionDate = "2026-05-02", Number = "ADV1", Amount = 118, PaytypeId = 4, DedDcas = "D1", DedSubdcas = "S1", DedCcs = cc, DedAmounts = "5", Createdby = Api.Admin, InvTotalValue = 118, Roleid = 1, Action = "New" })));
            int id = (int)Data(Get("GetVerificationAdvancePeyments?Roleid=1")).Single(a => (string)a["PONo"] == po)["BankTransactionId"];
            Assert.Equal("Submitted", (string)Data(Put("ApproveAdvancePayment", new { BankTransactionId = id, Action = "Approve", Roleid = 1, Createdby = Api.Admin })));
            var advance = Data(Get("GetAdvancePaybyId?TransactionId=" + id));
            Assert.Equal("Approved", (string)advance["Status"]);
            // The deduction amount is read back as text with two decimals.
            Assert.Equal("5.00", (string)advance["DedAmounts"]);
        }

        /// <summary>
        /// A general invoice and its partial cash payment, then cost centre cash in and vouchers
        /// out, then a general payment invoice and a bank payment.
        /// </summary>
        [Fact]
        public void GeneralInvoiceIsApprovedAndPaidByCashAndGeneralCashPaymentIsVerified()
        {
            string cc = CostCentreBudgetTests.ApprovedCostCentre().Code;
            string status = (string)Data(Post("InsertGeneralInvoice", new { CostCenter = cc, DCACode = "D1", CreditSubDca = "S1", DebitSubDca = "S2", Remarks = "gi", InvoiceAmount = 1000, InvoiceDate = "2026-06-01", Name = "Vendor", Createdby = Api.Admin, RoleId = 1 }));
            // The answer carries the new invoice number after "$", which 227 takes.
            Assert.StartsWith("Submited$", status);
            string no = status.Split('$')[1];
            // The cost centre is listed as its code and its name joined by a comma.
            Assert.Contains(Data(Get("GetVerificationGeneralInvoice?Roleid=1")), i => (string)i["InvoiceNo"] == no && (string)i["CostCenter"] == cc + ",Site " + cc);
            // InvoiceNo is sent as a number here, though it is read back as text.
            Assert.Equal("Submited", (string)Data(Put("ApproveGeneralInvoice", new { InvoiceNo = long.Parse(no), Action = "Approve", RoleId = 1, Createdby = Api.Admin })));
            Assert.Contains(Data(Get("GetGeneralInvoice?CCCode=" + cc)), i => (string)i["InvoiceNo"] == no);
            string pay = (string)Data(Post("SaveGenInvCashPayment", new { InvoiceNo = long.Parse(no), TransactionMode = "Self Debit", SelfCC = cc, OtherCC = cc, InvoiceDate = "2026-06-01", PaidDate = "2026-06-06", CashDCACode = "D1", CashSubDca = "S1", Name = "Vendor", TransactionAmount = 400, Createdby = Api.Admin, RoleId = 1 }));
            string refno = pay.Split('$')[1];
            Assert.Contains(Data(Get("GetVerificationGenInvPay?RoleId=1")), p => (string)p["TransactionRefNo"] == refno);
            Assert.Equal("Submited", (string)Data(Put("ApproveGenInvCashPayment", new { InvoiceNo = long.Parse(no), TransactionRefNo = refno, Action = "Approve", RoleId = 1, Createdby = Api.Admin })));
            // 1000 invoiced less 400 paid in cash leaves a balance of 600.
            Assert.Equal(600m, (decimal)Data(Get("GetGeneralInvoicebyNo?InvNo=" + no))["Balance"]);

            // The cost centre's cash pays an approved general cash payment, and not a rejected one.
            string remarks = Api.Unique("cdb");
            // 2300 moves into the cost centre's cash, and its row is found by the unique remarks
            // at 240.
            Post("Savecentraldaybook", new { TransferDate = "2026-07-01", TransferType = "CostCenter", CostCenter = cc, Remarks = remarks, Amount = 2300, RoleID = "1", Createdby = Api.Admin });
            Put("Verifycdb", new { Rowid = (string)Data(Get("Getcentraldaybook?Roleid=1")).Single(r => (string)r["Remarks"] == remarks)["Rowid"], Appstatus = "Approve", RoleID = "1", Createdby = Api.Admin });
            // The balance is read back as text with two decimals.
            Assert.Equal("2300.00", (string)Data(Get("GetCCCash?id=" + cc))[0]["SelfCCBalance"]);
            // Saves a 'Self Debit' voucher of the given amount, finds it pending, then approves or
            // rejects it as action says; returns the voucher number, which is the part of the
            // answer after the comma.
            string CashVoucher(string amount, string action)
            {
                string voucher = ((string)Data(Post("SaveGeneralCashPayment", new { GPCash_TransactionMode = "Self Debit", GPSessionCCCode = cc, GPCash_CCCode = cc, GPCash_Date = "2026-08-01", GPCash_PaidDate = "2026-08-02", GPCash_DCACode = "D1", GPCash_SDCACode = "S1", GPCash_Name = "Tea", GPCash_Amount = amount, RoleID = 1, Createdby = Api.Admin }))).Split(',')[1];
                Assert.Contains(Data(Get("GetgeneralpayablebycashFirst?Roleid=1")), v => (string)v["Voucherno"] == voucher);
                Assert.Equal("Submitted", (string)Data(Put("VerifyGeneralpayablebycash", new { Voucherno = voucher, Approvalstatus = action, RoleID = 1, Createdby = Api.Admin })));
                return voucher;
            }
            // Approving 75 takes 2300 down to the 2225 checked at 250.
            Assert.Equal("75.00", (string)Data(Get("GetgeneralpayablebycashupdationbyId?VoucherID=" + CashVoucher("75", "Approve")))["GPCash_Amount"]);
            Assert.Equal("2225.00", (string)Data(Get("GetCCCash?id=" + cc))[0]["SelfCCBalance"]);
            // A rejected voucher leaves the balance at 2225.
            CashVoucher("25", "Reject");
            Assert.Equal("2225.00", (string)Data(Get("GetCCCash?id=" + cc))[0]["SelfCCBalance"]);
            // payments saved at once take a voucher number each
            var saved = Enumerable.Range(0, 10).AsParallel().WithDegreeOfParallelism(10).Select(i => (string)Data(Post("SaveGeneralCashPayment", new { GPCash_TransactionMode = "Self Debit",
                GPSessionCCCode = cc, GPCash_CCCode = cc, GPCash_Date = "2026-08-01", GPCash_PaidDate = "2026-08-02", GPCash_DCACode = "D1", GPCash_SDCACode = "S1", GPCash_Name = "Tea", GPCash_Amount = "5", RoleID = 1, Createdby = Api.Admin }))).ToList();
            // The ten posts run concurrently, and ten distinct answers show that each save got its
            // own voucher number.
            Assert.Equal(10, saved.Distinct().Count());

            // A general payment invoice keeps its GST number; a general payment by bank its heads.
            string gp = ((string)Data(Post("InsertUpdateGenPayInvoice", new { CCCode = cc, DCA = "D1", GSTNo = "GSTGP1", CreditSubDCA = "S1", DebitSubDCA = "S2", PartyName = "Dept", InvoiceAmount = 200, InvoiceDate = "2026-06-05", RoleId = 1, Createdby = Api.Admin, Action = "New" }))).Split('$')[1];
            Assert.Contains(Data(Get("GetVerificationGenPayInvoice?Roleid=1")), i => (string)i["InvoiceNo"] == gp);
            Assert.Equal("GSTGP1", (string)Data(Get("GetGenPayInvoicebyNo?Invoiceno=" + gp))["GSTNo"]);
            string name = Api.Unique("Power");
            // A fresh bank, so leaf 801 of its book is free to use.
            Assert.Equal("Submitted", (string)Data(Post("SaveGeneralPayment", new { CCCode = cc, DCACode = "D1", SubDcaCode = "S1", Name = name, BankId = BankWithChequeBook(), ModeofPay = "Cheque", Number = "801", TransactionDate = "2026-05-01", TransactionAmount = 750, Remarks = "power", Createdby = Api.Admin, Roleid = 1, Action = "New" })));
            // The cost centre is new to this test, so it picks out the one pending general
            // payment.
            string bref = (string)Data(Get("GetVerificationGeneralPayments?Roleid=1")).Single(p => (string)p["CCCode"] == cc)["BankTransactionRefNo"];
            var general = Data(Get("GetGeneralPaymentsbyRefno?TransRefno=" + bref));
            Assert.Equal(new[] { "D1", "S1", name, "801" }, new[] { (string)general["DCACode"], (string)general["SubDcaCode"], (string)general["Name"], (string)general["Number"] });
        }

        /// <summary>
        /// A miscellaneous payment and a refund are each saved, updated, verified and read back,
        /// and each is found by a unique name.
        /// </summary>
        [Fact]
        public void MiscellaneousPaymentAndRefundAreSavedReturnedAndVerified()
        {
            string name = Api.Unique("Misc");
            // A final amount of 110 on an amount of 100 and a deduction of 10.
            Assert.Equal("Successfull", (string)Data(Post("Savemiscellaneous", new { Date = "2026-09-01", Intrest_type = "Interest", Misc_CC_Code = "CC-T5", MiscAmount = 100, MiscDedAmount = 10, Misc_Name = name, Mode_of_Pay = "NEFT", Misc_Date = "2026-09-02", CreatedBy = Api.Admin, Misc_final_Amount = 110, RoleID = 1 })));
            // The name is unique, so Single finds the one pending entry.
            string refno = (string)Data(Get("GetMisc?Roleid=1")).Single(m => (string)m["Name"] == name)["Refno"];
            // The update raises the amount to 120, which 279 reads back as MiscIntAmount.
            Assert.Equal("Successfull", (string)Data(Put("UpdateMisc", new { Date = "2026-09-01", Intrest_type = "Interest", Misc_CC_Code = "CC-T5", MiscAmount = 120, MiscDedAmount = 10, Misc_Name = name, Misc_Date = "2026-09-02", Refno = refno, RoleID = 1, CreatedBy = Api.Admin })));
            Assert.Equal("Submitted", (string)Data(Put("VerifyMisc", new { Refno = refno, Approvalstatus = "Approve", RoleID = 1, Createdby = Api.Admin })));
            var misc = Data(Get("GetmiscverificationbyId?RefNo=" + refno)).Single();
            Assert.Equal("Approved", (string)misc["Status"]);
            Assert.Equal(120m, (decimal)misc["MiscIntAmount"]);

            string bidder = Api.Unique("Bidder");
            // A refund of 500 with interest of 20, and a final amount of 520.
            Assert.Equal("Successfull", (string)Data(Post("Saverefund", new { Date = "2026-09-05", paymentcategory = "EMD", Refund_CC_Code = "CC-T5", Amount = 500, RefIntAmount = 20, Refund_Name = bidder, Mode_of_Pay = "NEFT", Refpayment_Date = "2026-09-06", Refund_final_Amount = 520, RefCreatedby = Api.Admin, RoleID = 1 })));
            string rno = (string)Data(Get("Getrefund?Roleid=1")).Single(r => (string)r["Name"] == bidder)["Refno"];
            // The update raises the amount to 550, so the final amount becomes 570.
            Assert.Equal("Successfull", (string)Data(Put("UpdateRefund", new { Date = "2026-09-05", paymentcategory = "EMD", Amount = 550, RefIntAmount = 20, Refund_Name = bidder, Refund_final_Amount = 570, Refno = rno, RoleID = 1, Createdby = Api.Admin })));
            Assert.Equal("Submitted", (string)Data(Put("VerifyRefund", new { Refno = rno, Approvalstatus = "Approve", RoleID = 1, Createdby = Api.Admin })));
            Assert.Equal(570m, (decimal)Data(Get("GetReturnrefundbyId?BankRefno=" + rno))["Refund_final_Amount"]);
        }

        /// <summary>
        /// Each call here is refused with an answer of 200, so the assertions check the text or the
        /// false that is returned.
        /// </summary>
        [Fact]
        public void DuplicatesAndRecordsInTheWrongStateAreRefused()
        {
            var c = ApprovedClient();
            // A second save with the approved client's code answers "Exists".
            Assert.Equal("Exists", (string)Data(Post("SaveNewClient", new { Client_Code = c[0], Client_Name = "Again", Action = 1, RoleId = 1, Createdby = Api.Admin })));
            // Approving a client that is already approved answers "Not Submited".
            Assert.Equal("Not Submited", (string)Data(Put("ApproveClient", new { Client_Code = c[0], VerificationType = "Approve", RoleId = 1, Createdby = Api.Admin })));

            string po = Api.Unique("PO");
            // This PO is saved but never approved, which the calls after it depend on.
            Post("AddNewPO", new { pono = po, clientid = c[0], subclientid = c[1], CostCenter = "CC-T6", Action = "New", RoleId = 1, Createdby = Api.Admin });
            // The same PO number again is refused.
            Assert.False((bool)Data(Post("AddNewPO", new { pono = po, clientid = c[0], CostCenter = "CC-T6", Action = "New", RoleId = 1, Createdby = Api.Admin })));
            // An amendment of a PO that is not approved is refused.
            Assert.False((bool)Data(Post("SaveAmendPO", new { oldPONO = po, Amendpono = po + "-A1", Amendtotalvalue = 10, Action = "New", RoleId = 1, Createdby = Api.Admin })));

            string inv = Api.Unique("INV");
            // The invoice is saved without approval, so a receivable against it is refused at 303.
            Post("SaveClientInvoiceCreation", new { PONumber = po, CCCode = "CC-T6", ClientInvoiceNo = inv, Total = 10, Clientcode = c[0], SubClientcode = c[1], InvoiceSubType = "1", CreatedBy = Api.Admin, Roleid = 1 });
            Assert.Equal("Invoice Not Approved", (string)Data(Post("SaveClientInvoiceRecievable", new { Amount = 10, InvoiceNo = inv, CCCode = "CC-T6", Createdby = Api.Admin, Roleid = 1, Action = "New" })));

            // The general invoice is not approved, so a bank payment against it is refused as not
            // payable.
            string gi = ((string)Data(Post("InsertGeneralInvoice", new { CostCenter = "CC-T6", InvoiceAmount = 100, InvoiceDate = "2026-06-01", Name = "V", Createdby = Api.Admin, RoleId = 1 }))).Split('$')[1];
            Assert.Equal("Invoice Not Payable", (string)Data(Post("SaveGenInvBankPayment", new { InvoiceNo = long.Parse(gi), BankId = 1, TransactionAmount = 50, Createdby = Api.Admin, RoleId = 1 })));
        }
    }
}
