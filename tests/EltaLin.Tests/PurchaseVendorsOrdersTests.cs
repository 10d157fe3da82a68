/*
 * Drives the purchase side of the application end to end through its HTTP API: vendors, supplier
 * purchase orders with goods receipt, supplier and service PO invoices, amendments, closure,
 * vendor and TDS payments, and the reports that reflect them. The static helpers build each
 * prerequisite record in the order the API requires: an approved vendor before a PO, an approved
 * and received PO before an invoice, an approved invoice and bank before a payment. Each test then
 * checks the amounts the server reports against figures it can compute from its own inputs.
 * Records are keyed by names and codes from Api.Unique, so tests find their own rows in shared
 * verification lists.
 */
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace EltaLin.Tests
{
    // Vendors, supplier POs and invoices, service POs (SPPO), TDS and vendor payments (Purchase),
    // each job over HTTP as the approving administrator.
    public class PurchaseVendorsOrdersTests
    {
        /// <summary>
        /// Route prefix of the purchase controller; every helper and test builds its URLs from it,
        /// except those that call the Accounts routes directly.
        /// </summary>
        const string P = "api/Purchase/";

        /// <summary>
        /// Runs once, before the first test of this class touches the type, so the approvals it
        /// asks Api.AdminApproves for are in place for every test below.
        /// </summary>
        static PurchaseVendorsOrdersTests()
        {
            Api.AdminApproves(1601, 1602, 1603, 1604, 1605, 1606, 1607, 1608, 1609, 330, 1300);
        }

        /// <summary>
        /// Reads the Data field of an API answer as a string. It is used only where Data is a
        /// scalar; a Newtonsoft cast of an object or array to string would throw.
        /// </summary>
        static string Data(JToken answer) { return (string)answer["Data"]; }

        /// <summary>
        /// Saves a vendor with one GST row and answers its server-assigned code, found by name in
        /// the full vendor list. First takes the earliest match, so the name must not repeat; the
        /// duplicates test shows a second vendor with the same name is refused with "Exists".
        /// </summary>
        static string NewVendor(string type, string name)
        {
            // The save answer carries no code, only the status word, so the code must be looked up
            // afterwards.
            Assert.Equal("Submited", Data(Api.Post(P + "SaveNewVendor", new { Type = type, VendorName = name, Address = "Road 1",
                GSTStatesList = "1", GSTNoList = "29ABCDE1234F1Z5", RoleId = 1, Action = "Add", CreatedBy = Api.Admin })));
            // Fails with InvalidOperationException if no vendor of this name is listed, which also
            // catches a save that answered success but stored nothing.
            return (string)Api.Get(P + "GetAllVendors")["Data"].First(v => (string)v["VendorName"] == name)["VendorCode"];
        }

        /// <summary>
        /// A vendor that has passed approval, so purchase orders and payments will accept its code.
        /// </summary>
        static string ApprovedVendor(string type)
        {
            var code = NewVendor(type, Api.Unique("Vendor"));
            // Approval is a separate PUT step; until it runs, SaveSupplierPO answers "Vendor not
            // approved" for this code.
            Assert.Equal("Submited", Put("ApproveVendor", new { VendorCode = code, RoleId = 1, Action = "Approve", CreatedBy = Api.Admin }));
            return code;
        }

        /// <summary>
        /// PUT counterpart of Data(Api.Post(...)): sends the body to a purchase route, reads the
        /// answer and returns its Data string.
        /// </summary>
        static string Put(string route, object body) { return Data(Api.Read(Api.Send("PUT", P + route, body))); }

        // An approved bank account of the banking area; its id.
        static string ApprovedBank(decimal opening)
        {
            // The account number from Api.Unique is the only key used to find the new account
            // again in the verification list.
            var account = Api.Unique("AC");
            // Saves a bank account with the given opening balance; the payment tests later check
            // balances derived from it, for example 10000 less a 3000 payment reads as 7000.00.
            Assert.Equal("Submited", Data(Api.Post("api/Accounts/SaveNewBankDetails", new { BankName = "Bank " + account, Accountno = account, OpeningBalance = opening,
                AccOpeningDate = "2026-01-01", BalanceAsOn = "2026-01-01", NatureGroupId = "A", GroupId = "1", SubGroupId = "1", RoleId = 1, Createdby = Api.Admin })));
            // Single throws unless exactly one pending account carries this number, so a clash
            // with another run's account fails here rather than approving the wrong one.
            var bank = (int)Api.Get("api/Accounts/GetVerificationBankAccounts?Roleid=1")["Data"].Single(b => (string)b["Accountno"] == account)["Bankid"];
            // The approval answer is read but not asserted; a failure here shows up later as a
            // refused or missing payment.
            Data(Api.Read(Api.Send("PUT", "api/Accounts/ApproveBankAccounts", new { Bankid = bank, Action = "Approve", RoleId = 1, Createdby = Api.Admin })));
            // Answered as a string because the payment bodies send BankId in that form.
            return bank.ToString();
        }

        // An approved supplier PO of two items, its goods received and verified; answers PO and MRR numbers.
        static string[] ApprovedSupplierPO(string vendor, string cc)
        {
            // Items pair by position across the comma lists: 10 of item 1001 at 100 and 20 of item
            // 1002 at 50 give the PO total 1000 + 1000 = 2000; at standard prices 10 × 95 + 20 ×
            // 47.5 = 1900.
            var po = Data(Api.Post(P + "SaveSupplierPO", new { PODate = "10-Dec-2026", RefNo = "R1", RefDate = "09-Dec-2026", IndentNo = "IND-" + cc,
                VendorCode = vendor, Issinglemrr = 1, NewpricePOTotal = 2000, StandardpricePOtotal = 1900, CCCode = cc, Indentlistids = "0,0",
                POQtys = "10,20", Itemcodes = "1001,1002", Purchaseprices = "100,50", Standardprices = "95,47.5", Indentliststandardamount = "950,950",
                Indentlistidnewamount = "1000,1000", Quotedprices = "100,50", SiteAddress1 = "Site", CreatedBy = Api.Admin, RoleId = 1, PaymentType = "Credit" }));
            // The save answers "Submited$" followed by the new PO number, which is split off
            // below.
            Assert.StartsWith("Submited$", po);
            po = po.Split('$')[1];
            // The PO must appear in the verification list before it can be approved.
            Assert.Contains(Api.Get(P + "GetVerificationSupplierPO?Roleid=1")["Data"], x => (string)x["PONo"] == po);
            Assert.Equal("Submited", Put("ApproveSupplierPO", new { PONo = po, IndentNo = "IND-" + cc, Action = "Approve", CreatedBy = Api.Admin, RoleId = 1 }));
            // The PO's item lines supply the ids that the receipt must quote.
            var items = Api.Get(P + "GetPODetailsforExpiry?Pono=" + po + "&TransitType=PO")["Data"];
            // Receives the full ordered quantities, 10 and 20, so SumRecievedQty equals
            // SumRaisedQty at 30; the received quantities pair with the ids in the order the PO
            // lines came back.
            var mrr = Put("SaveVendorTransferReciept", new { Rid = string.Join(",", items.Select(i => (string)i["IndentListId"])), ItemCodes = "1001,1002",
                RecievedQty = "10,20", Basic = "100,50", Date = "14-Dec-2026", Remarks = "Received", SumRecievedQty = "30", SumRaisedQty = "30",
                PoNo = po, CreatedBy = Api.Admin, Roleid = "1" });
            // The receipt answer uses a different format from the PO answer: "Submitted," followed
            // by the MRR number, split on a comma.
            Assert.StartsWith("Submitted,", mrr);
            mrr = mrr.Split(',')[1];
            // Verifying the MRR is the last step before an invoice can be raised against it.
            Assert.Equal("Submitted", Put("verifyitemtransferVendorothers", new { Mrrno = mrr, Remarks = "ok", Appstatus = "Approve", Roleid = "1", CreatedBy = Api.Admin }));
            // Index 0 is the PO number, index 1 the MRR number; callers rely on this order.
            return new[] { po, mrr };
        }

        /// <summary>
        /// Builds a supplier invoice body for the PO made by ApprovedSupplierPO. Its amounts trace
        /// as basic 2000, CGST and SGST at 9% each giving 180 + 180 = 360, and a deduction of 20,
        /// so NetAmount = 2000 + 360 − 20 = 2340. Later tests read these back: 360 as the GST
        /// total, 20 as the TDS balance, 180 as the vendor CGST and 2340 as the figure payments
        /// reduce.
        /// </summary>
        static object SupplierInvoice(string vendor, string po, string mrr, string cc, string invoiceNo)
        {
            return new { VendorId = vendor, MRR = mrr, PONo = po, InvoiceNo = invoiceNo, InvoiceDate = "15-Dec-2026", InvoiceMakingDate = "15-Dec-2026",
                CCCode = cc, AccountHead = "DCA-11", BasicValue = 2000, NetAmount = 2340, VendorType = "Supplier", GSTType = "CGST", CompanyGST = "29Y",
                VendorGST = "29ABCDE1234F1Z5", CGSTTotal = 180, SGSTTotal = 180, InvGSTTotal = 360, Itemids = "1,2", ItemAmts = "1000,1000",
                CGSTpercents = "9,9", SGSTpercents = "9,9", IGSTpercents = "0,0", Taxdca = "DCA-GST", Cgstsdca = "CGST", Sgstsdca = "SGST",
                Deductiondcas = "TDS-DCA", Deductionamounts = "20", isExchangeExist = "No", CreatedBy = Api.Admin, RoleId = 1 };
        }

        /// <summary>
        /// Follows one service-provider vendor from save through verification and approval to an
        /// update, checking which fields the update replaces.
        /// </summary>
        [Fact]
        public void VendorIsCreatedVerifiedApprovedAndUpdated()
        {
            var name = Api.Unique("Vendor");
            Assert.Equal("Submited", Data(Api.Post(P + "SaveNewVendor", new { Type = "Service Provider", VendorName = name, PanNo = "ABCDE1234F",
                PFRegNo = "PF1", TDSApplicable = "Yes", TDSCode = "194J", GSTStatesList = "1", GSTNoList = "29ABCDE1234F1Z5", RoleId = 1,
                Action = "Add", CreatedBy = Api.Admin })));
            // The code is assigned by the server, so it is found by the vendor's name.
            var code = (string)Api.Get(P + "GetAllVendors")["Data"].First(v => (string)v["VendorName"] == name)["VendorCode"];
            Assert.Contains(Api.Get(P + "GetVerificationVendor?RoleId=1")["Data"], v => (string)v["VendorCode"] == code);
            Assert.Equal("Submited", Put("ApproveVendor", new { VendorCode = code, RoleId = 1, Action = "Approve", ApprovalNote = "ok", CreatedBy = Api.Admin }));
            var vendor = Api.Get(P + "GetVerificationVendorbyCode?VendorCode=" + code + "&RoleId=1")["Data"];
            Assert.Equal("Approved", (string)vendor["Status"]);
            Assert.Equal("194J", (string)vendor["TDSCode"]);
            Assert.Equal("Karnataka", (string)vendor["VendorGSTData"].Single()["StateName"]);
            // Only after approval is the vendor offered for service POs.
            Assert.Contains(Api.Get(P + "GetVendorsForSPPO")["Data"], v => (string)v["VendorCode"] == code);

            // The update body leaves out PFRegNo and TDS fields; the reads below show PFRegNo
            // keeps its saved value, while name and PAN change.
            Assert.Equal("Updated", Put("UpdateVendor", new { VendorCode = code, Type = "Service Provider", VendorName = name + " Ltd", Address = "Road 2",
                PanNo = "ABCDE1234G", RoleId = 1, Action = "Update", CreatedBy = Api.Admin }));
            vendor = Api.Get(P + "GetVerificationVendorbyCode?VendorCode=" + code + "&RoleId=1")["Data"];
            Assert.Equal(name + " Ltd", (string)vendor["VendorName"]);
            Assert.Equal("ABCDE1234G", (string)vendor["PanNo"]);
            Assert.Equal("PF1", (string)vendor["PFRegNo"]);
            // After an update the vendor no longer reads as "Approved"; its status is read back as
            // "0".
            Assert.Equal("0", (string)vendor["Status"]);
        }

        /// <summary>
        /// Runs a supplier PO through receipt to an approved invoice, checking budget refusal first
        /// and the stored invoice figures last.
        /// </summary>
        [Fact]
        public void SupplierPOAndItsInvoiceAreApproved()
        {
            var vendor = ApprovedVendor("Supplier");
            var cc = Api.Unique("CC");
            // With no indent lines ("0") under an indent number made from a fresh cost centre,
            // even an extra 10 is reported as over budget.
            Assert.Equal("Insufficient", Data(Api.Post(P + "CheckBudgetForSupplierPO", new { Indentlistids = "0", ExtraPOAmt = 10, IndentNo = "IND-" + cc })));
            var po = ApprovedSupplierPO(vendor, cc);
            // The verified MRR is listed for the user the query names.
            Assert.Contains(Api.Get(P + "GetMRRForUser?Roleid=1&Userid=1")["Data"], m => (string)m["MRRNo"] == po[1]);
            // The MRR's item total is 10 × 100 + 20 × 50 = 2000, the same as the PO total, since
            // the full quantities were received.
            Assert.Equal(2000m, (decimal)Api.Get(P + "GetItemsbyMRRNo/29Y/29X/" + po[1] + "/Supplier")["Data"]["ItemTotal"]);

            var invoiceNo = Api.Unique("SINV");
            Assert.Equal("Submited", Data(Api.Post(P + "SaveSupplierPOInvoice", SupplierInvoice(vendor, po[0], po[1], cc, invoiceNo))));
            Assert.Contains(Api.Get(P + "GetVerificationSupplierInvoice/1/1")["Data"], i => (string)i["InvoiceNo"] == invoiceNo);
            Assert.Equal("Submited", Put("ApproveSupplierInvoice", new { InvoiceNo = invoiceNo, PONo = po[0], CCCode = cc, Action = "Approve", CreatedBy = Api.Admin, RoleId = 1 }));
            // Reads the invoice back by number to check its state and amounts after approval.
            var invoice = Api.Get(P + "GetSupplierInvoiceByNo/" + invoiceNo)["Data"];
            Assert.Equal("Approved", (string)invoice["Status"]);
            Assert.True((bool)invoice["igstapplicable"]);
            Assert.Equal(360m, (decimal)invoice["InvGSTTotal"]);
            // The single deduction of 20 sent as Deductionamounts is stored as the first deduction
            // row.
            Assert.Equal(20.0, (double)invoice["DeductionList"][0]["Amount"]);
        }

        /// <summary>
        /// Pays an approved supplier invoice in part and records a separate advance on the PO, then
        /// checks how each is reported.
        /// </summary>
        [Fact]
        public void SupplierAdvanceAndInvoicePaymentAreApproved()
        {
            var vendor = ApprovedVendor("Supplier");
            var cc = Api.Unique("CC");
            var po = ApprovedSupplierPO(vendor, cc);
            var invoiceNo = Api.Unique("SINV");
            // Setup calls whose answers are not asserted here; they are asserted in
            // SupplierPOAndItsInvoiceAreApproved.
            Api.Post(P + "SaveSupplierPOInvoice", SupplierInvoice(vendor, po[0], po[1], cc, invoiceNo));
            Put("ApproveSupplierInvoice", new { InvoiceNo = invoiceNo, PONo = po[0], CCCode = cc, Action = "Approve", CreatedBy = Api.Admin, RoleId = 1 });

            var bank = ApprovedBank(10000);
            // The advance of 200 is tied to the PO, not to an invoice.
            var advance = Data(Api.Post(P + "SaveNewSupplierAdvancePayment", new { PONumber = po[0], VendorCode = vendor, TransactionDate = "16-Dec-2026",
                ModeofPay = "NEFT", BankId = bank, TransactionAmount = "200", Number = "N1", Paytype = "Advance", Roleid = 1, BankorCash = "Bank",
                VendorType = "Supplier", Createdby = Api.Admin }));
            // An invoice payment of 1000 against the invoice whose net amount is 2340.
            var payment = Data(Api.Post(P + "SaveNewSPPOInvoicePayment", new { InvoiceNos = invoiceNo, PONumber = po[0], VendorCode = vendor,
                TransactionDate = "16-Dec-2026", ModeofPay = "NEFT", BankId = bank, TransactionAmount = "1000", Number = "N2", Paytype = "Invoice",
                Roleid = 1, BankorCash = "Bank", VendorType = "Supplier", Createdby = Api.Admin }));
            Assert.StartsWith("Submited$", advance);
            // The reference number follows the "$" in the save answer; the payment waits in the
            // verification list until approved.
            Assert.Contains(Api.Get(P + "GetVerificationVendorPayments?Roleid=1")["Data"], x => (string)x["TransactionRefNo"] == payment.Split('$')[1]);
            var paid = Api.Get(P + "GetVerificationVendorPaybyRefno?Refno=" + payment.Split('$')[1] + "&Transtype=Invoice&Vendorcode=" + vendor)["Data"];
            Assert.Equal(invoiceNo, (string)paid["lstPayInvoiceData"][0]["InvoiceNo"]);
            // Both payments need approval before they count in the balances read below.
            foreach (var refNo in new[] { advance, payment })
                Assert.Equal("Submited", Put("ApproveVendorPayment", new { TransactionRefNo = refNo.Split('$')[1], Roleid = 1, Action = "Approve", Createdby = Api.Admin }));

            // Single asserts the PO has exactly one invoice still open for payment.
            var left = Api.Get(P + "GetPOInvoiceForPayment?Vendor=" + vendor + "&PO=" + po[0] + "&type=Invoice")["Data"].Single();
            // 2340 net − 1000 paid = 1340; the advance of 200 is not taken off this balance.
            Assert.Equal(1340m, (decimal)left["Balance"]);
            // The advance is reported on its own as OldAdvance for the PO.
            Assert.Equal(200m, (decimal)Api.Get(P + "GetAdvancebyPO?PONumber=" + po[0] + "&InvNumber=" + invoiceNo)["Data"]["OldAdvance"]);
        }

        /// <summary>
        /// Takes one service PO through save, update, approval, an amendment, and the two-step
        /// close.
        /// </summary>
        [Fact]
        public void ServicePOIsApprovedAmendedAndClosed()
        {
            var vendor = ApprovedVendor("Service Provider");
            var cc = Api.Unique("CC");
            // Two items of 10 × 50 = 500 and 5 × 100 = 500, so TotalValue is 1000.
            Assert.Equal("Submited", Data(Api.Post(P + "SaveNewServiceProvider", new { VendorCode = vendor, CCCode = cc, DCACode = "DCA-1",
                SubDcaCode = "SDCA-1", SPPOStartDate = "10-Dec-2026", SPPOEndDate = "10-Jan-2027", TotalValue = 1000, ItemDescs = "Painting,Plumbing",
                ItemUnits = "sqft,nos", ItemQtys = "10,5", ItemClientRates = "60,110", ItemPWRRate = "0,0", ItemRates = "50,100", ItemAmounts = "500,500",
                Remarks = "Terms", RoleId = 1, Action = "Add", CreatedBy = Api.Admin })));
            // The SPPO number is assigned by the server, so the first pending SPPO of this vendor
            // is taken.
            var sppo = Api.Get(P + "GetVerificationSPPO?RoleId=1&Userid=1")["Data"].First(s => (string)s["VendorCode"] == vendor);
            var no = (string)sppo["SPPONo"];
            // A second save for the same vendor and cost centre; the test does not check its
            // answer.
            Api.Post(P + "SaveNewServiceProvider", new { VendorCode = vendor, CCCode = cc, TotalValue = 50, ItemDescs = "Other", ItemQtys = "1",
                ItemRates = "50", ItemAmounts = "50", RoleId = 1, Action = "Add", CreatedBy = Api.Admin });
            // The update resends the same two items with new remarks; the read after approval
            // shows both items and "New terms".
            Assert.Equal("Submited", Put("UpdateServiceProvider", new { VendorCode = vendor, CCCode = cc, SPPONo = no, TotalValue = 1000,
                ItemDescs = "Painting,Plumbing", ItemUnits = "sqft,nos", ItemQtys = "10,5", ItemRates = "50,100", ItemAmounts = "500,500",
                Remarks = "New terms", RoleId = 1, Action = "Update", CreatedBy = Api.Admin }));
            Assert.Equal("Submited", Put("ApproveSPPO", new { VendorCode = vendor, SPPONo = no, CCCode = cc, RoleId = 1, Action = "Approve", CreatedBy = Api.Admin }));
            var read = Api.Get(P + "GetSPPObyNo?Sppono=" + no + "&CCCode=" + cc + "&VendorCode=" + vendor)["Data"];
            Assert.Equal(2, read["ItemDescList"].Count());
            Assert.Equal("New terms", (string)read["Remarks"]);

            // "Painting" is already an item of this SPPO, so an amendment may not add it again.
            Assert.Equal("Exists", Data(Api.Post(P + "CheckSPPOAmendDescriptions", new { SPPONo = no, NewItemDescriptions = "Painting" })));
            // The amendment adds one new item, 3 × 100 = 300.
            Assert.Equal("Submited", Data(Api.Post(P + "SaveNewSPPOAmend", new { VendorCode = vendor, CCCode = cc, SPPONo = no, AmendDate = "11-Dec-2026",
                AmendAmount = 300, NewItemDescriptions = "Tiling", NewItemUnits = "sqft", NewItemQtys = "3", NewItemRates = "100", NewItemAmounts = "300",
                NewItemClientRates = "120", NewItemPWRRate = "0", Terms = "Terms", RoleId = 1, Action = "Add", CreatedBy = Api.Admin })));
            // The amendment id comes from the pending list, found by SPPO number.
            var amend = Api.Get(P + "GetVerificationSPPOAmend?RoleId=1&Userid=1")["Data"].First(a => (string)a["SPPONo"] == no);
            Assert.Equal("Submited", Put("ApproveSPPOAmemd", new { AmendId = (int)amend["AmendId"], SPPONo = no, VendorCode = vendor, CCCode = cc,
                RoleId = 1, Action = "Approve", CreatedBy = Api.Admin }));
            // After the approved amendment the balance open for invoicing is 1000 + 300 = 1300.
            Assert.Equal(1300.0, (double)Api.Get(P + "GetPODetailsForSPPOInvoice?PONo=" + no)["Data"]["Balance"]);

            // Closing takes two calls on the same route: "Close" puts the SPPO in the close
            // verification list, and "Approve" completes it.
            Assert.Equal("Submited", Put("CloseSPPO", new { VendorCode = vendor, SPPONo = no, CCCode = cc, RoleId = 1, Action = "Close", CreatedBy = Api.Admin }));
            Assert.Contains(Api.Get(P + "GetVerificationSPPOClose?Roleid=1")["Data"], s => (string)s["SPPONo"] == no);
            Assert.Equal("Submited", Put("CloseSPPO", new { VendorCode = vendor, SPPONo = no, CCCode = cc, RoleId = 1, Action = "Approve", CreatedBy = Api.Admin }));
            // Only after the approved close does the SPPO read as "Closed".
            Assert.Equal("Closed", (string)Api.Get(P + "GetSPPObyNo?Sppono=" + no + "&CCCode=" + cc + "&VendorCode=" + vendor)["Data"]["POStatus"]);
        }

        /// <summary>
        /// Invoices an approved service PO of 2000 and pays against it through four payment routes,
        /// checking each balance afterwards.
        /// </summary>
        [Fact]
        public void ServicePOInvoiceAndItsPaymentsAreApproved()
        {
            var vendor = ApprovedVendor("Service Provider");
            var cc = Api.Unique("CC");
            // One item of 2000, so the PO value is 2000.
            Api.Post(P + "SaveNewServiceProvider", new { VendorCode = vendor, CCCode = cc, TotalValue = 2000, ItemDescs = "Work", ItemUnits = "nos",
                ItemQtys = "1", ItemRates = "2000", ItemAmounts = "2000", RoleId = 1, Action = "Add", CreatedBy = Api.Admin });
            var no = (string)Api.Get(P + "GetVerificationSPPO?RoleId=1&Userid=1")["Data"].First(s => (string)s["VendorCode"] == vendor)["SPPONo"];
            Put("ApproveSPPO", new { VendorCode = vendor, SPPONo = no, CCCode = cc, RoleId = 1, Action = "Approve", CreatedBy = Api.Admin });

            var invoiceNo = Api.Unique("INV");
            // Basic 1000 with CGST 90 and SGST 90 gives InvoiceValue 1180; 50 is kept as retention
            // and 30 on hold.
            Assert.Equal("Submited", Data(Api.Post(P + "SaveNewSPPOInvoice", new { CCCode = cc, VendorCode = vendor, SPPOInvoiceDate = "12-Dec-2026",
                SPPOInvoiceMakingDate = "12-Dec-2026", SPPOInvoiceNo = invoiceNo, SPPOBasicValue = 1000, DCACode = "DCA-1", SPPONo = no, Taxdcas = "DCA-GST",
                InvoiceValue = 1180, Retention = 50, Hold = 30, NetAmount = 1080, Statecheck = true, Cgstsdca = "CGST", Cgstsdcaamt = 90, Sgstsdca = "SGST",
                Sgstsdcaamt = 90, TaxApplicable = "Yes", RoleId = 1, CreatedBy = Api.Admin })));
            // The update sets NetAmount to 1000, the figure the payment balance below is reckoned
            // from.
            Assert.Equal("Submited", Put("UpdateSPPOInvoice", new { CCCode = cc, VendorCode = vendor, SPPOInvoiceNo = invoiceNo, SPPOBasicValue = 1000,
                SPPONo = no, InvoiceValue = 1180, Retention = 50, Hold = 30, NetAmount = 1000, RoleId = 1, CreatedBy = Api.Admin }));
            Assert.Equal("Submited", Put("ApproveSPPOInvoice", new { SPPOInvoiceNo = invoiceNo, SPPONo = no, CCCode = cc, RoleId = 1, Action = "Approve", CreatedBy = Api.Admin }));
            // After approval the PO balance left to invoice is 2000 − 1000 = 1000.
            Assert.Equal(1000.0, (double)Api.Get(P + "GetPODetailsForSPPOInvoice?PONo=" + no)["Data"]["Balance"]);

            // One shared body for all four payments; only TransactionAmount differs per route.
            var pay = new { InvoiceNos = invoiceNo, PONumber = no, VendorCode = vendor, TransactionDate = "13-Dec-2026", ModeofPay = "Cheque", BankId = ApprovedBank(10000),
                Number = "C1", Roleid = 1, BankorCash = "Bank", VendorType = "Service Provider", Createdby = Api.Admin, Action = "Add" };
            // Each entry is "route:amount", split on ':' below: 400 on the invoice, 100 as
            // advance, 30 to release the hold, 50 to release the retention.
            foreach (var route in new[] { "SaveNewSPPOInvoicePayment:400", "SaveNewSPPOAdvancePayment:100", "SaveNewSPPOHoldPayment:30", "SaveNewSPPORetentionPayment:50" })
            {
                // A fresh JObject each pass, so setting TransactionAmount does not carry over into
                // the next route's body.
                var body = JObject.FromObject(pay);
                body["TransactionAmount"] = route.Split(':')[1];
                var refNo = Data(Api.Post(P + route.Split(':')[0], body)).Split('$')[1];
                Assert.Equal("Submited", Put("ApproveVendorPayment", new { TransactionRefNo = refNo, Roleid = 1, Action = "Approve", Createdby = Api.Admin }));
            }
            var left = Api.Get(P + "GetInvoiceDataForPayment?VendorCode=" + vendor + "&PONo=" + no + "&PayType=Invoice")["Data"].Single();
            // Net 1000 − 400 paid on the invoice = 600.
            Assert.Equal(600m, (decimal)left["Balance"]);
            // The hold of 30 and the retention of 50 were each paid in full, leaving 0.
            Assert.Equal(0m, (decimal)left["HoldBalance"]);
            Assert.Equal(0m, (decimal)left["RetentionBalance"]);
            // The advance of 100 is reported on the PO, not taken off the invoice balance.
            Assert.Equal(100m, (decimal)Api.Get(P + "GetPODetailsForSPPOInvoice?PONo=" + no)["Data"]["Advance"]);
        }

        /// <summary>
        /// Raises a TDS deduction through an approved supplier invoice, pays it, and checks the TDS
        /// and GST reports.
        /// </summary>
        [Fact]
        public void TDSPaymentIsApprovedAndReported()
        {
            var vendor = ApprovedVendor("Supplier");
            var cc = Api.Unique("CC");
            var po = ApprovedSupplierPO(vendor, cc);
            var invoiceNo = Api.Unique("SINV");
            Api.Post(P + "SaveSupplierPOInvoice", SupplierInvoice(vendor, po[0], po[1], cc, invoiceNo));
            Put("ApproveSupplierInvoice", new { InvoiceNo = invoiceNo, PONo = po[0], CCCode = cc, Action = "Approve", CreatedBy = Api.Admin, RoleId = 1 });

            // The report is limited to this test's cost centre and December, so its TDS data must
            // hold one row.
            var report = Api.Get(P + "TDSDetailedReport?CCVal=" + cc + "&Catid=All&FromDate=01-Dec-2026&ToDate=31-Dec-2026&Type=View&ItSdca=All")["Data"];
            var tds = report["TDSData"].Single();
            // The open TDS is the invoice's deduction of 20.
            Assert.Equal("20.00", (string)tds["TdsAmountBal"]);
            var ids = (string)tds["VendorTaxId"];
            // 25 is more than the 20 open on these ids, so the budget check refuses it.
            Assert.Equal("Insufficient", Data(Api.Post(P + "CheckTDSbudget", new { Ids = ids, Amounts = "25" })));
            // Pays exactly the 20 open, quoting the invoice number and date it was deducted on.
            var saved = Data(Api.Post(P + "SaveTDSPayment", new { Ids = ids, Amounts = "20", Inovicenos = invoiceNo, InoviceDates = "15-Dec-2026",
                TransactionDate = "17-Dec-2026", Remarks = "TDS", ModeofPay = "NEFT", BankId = ApprovedBank(1000), Number = "T1", TransactionAmount = "20",
                Createdby = Api.Admin, RoleId = 1 }));
            Assert.StartsWith("Submited$", saved);
            var refNo = saved.Split('$')[1];
            Assert.Contains(Api.Get(P + "GetVerificationTDSPayment/1")["Data"], t => (string)t["TransactionRefNo"] == refNo);
            // The payment's deduction rows carry the invoice number it was saved with.
            Assert.Equal(invoiceNo, (string)Api.Get(P + "GetTDSPaymentbyNo/" + refNo)["Data"]["TaxDeductionData"][0]["Inovicenos"]);
            Assert.Equal("Submited", Put("ApproveTDSPayment", new { TransactionRefNo = refNo, RoleId = 1, Action = "Approve", Createdby = Api.Admin }));
            report = Api.Get(P + "TDSDetailedReport?CCVal=" + cc + "&Catid=All&FromDate=01-Dec-2026&ToDate=31-Dec-2026&Type=View&ItSdca=All")["Data"];
            // After approval the TDS balance on the same report falls from 20.00 to 0.00.
            Assert.Equal("0.00", (string)report["TDSData"].Single()["TdsAmountBal"]);

            // The vendor GST report shows the invoice's CGST of 180, formatted with two decimals
            // as a string.
            var gst = Api.Get(P + "GSTDetailedReport?FromDate=01-Dec-2026&ToDate=31-Dec-2026&Type=Vendor&Gst=29Y")["Data"];
            Assert.Equal("180.00", (string)gst.Single(g => (string)g["VendorInvoiceNo"] == invoiceNo)["VendorCGST"]);
            // No cash voucher was made for this cost centre, so its grid is empty.
            Assert.Empty(Api.Get(P + "CashVoucherReportGrid/" + cc + "/01-Dec-2026/31-Dec-2026")["Data"]);
            // The bank statement grid queried with the cost-centre code as the bank value answers
            // no rows.
            Assert.Empty(Api.Get(P + "ViewBankStatementGrid?BankVal=" + cc + "&FromDate=01-Dec-2026&ToDate=31-Dec-2026")["Data"]);
        }

        // A supplier PO raised from an approved indent of items whose DCA has a budget in the cost centre,
        // invoiced to an approved company GST number, paid from a bank account and from the cost centre's cash.
        [Fact]
        public void IndentedPOIsBudgetedInvoicedAndPaidFromBankAndCash()
        {
            // This test needs further approvals beyond those made in the static constructor.
            Api.AdminApproves(1206, 1301, 1302, 1303, 1304, 1305, 1306, 1307, 1308, 1501, 1503);
            const string A = "api/Accounts/";
            // Same as Put, but for the Accounts controller.
            System.Func<string, object, string> putA = (route, body) => Data(Api.Read(Api.Send("PUT", A + route, body)));
            // A cost centre with a budget of 100000, from CostCentreBudgetTests.
            var cc = CostCentreBudgetTests.BudgetedCostCentre(100000);
            var dca = CostCentreBudgetTests.ApprovedDca().Code;
            // Gives the DCA a budget of 5000 in this cost centre for the year; every budget figure
            // below is reckoned from it.
            Api.Post(A + "SaveDCAAssignedBudget", new { DCACode = dca, CCCode = cc, DcaAmounts = "5000", FYyear = "2026-27", Action = "Add", CreatedBy = Api.Admin, RoleId = 1 });
            // The budget row id for approval is the first entry of the verification list for this
            // cost centre and year.
            putA("ApproveDCABudget", new { Budgetidlist = (string)Api.Get(A + "GetVerifyDCABudgetbyId?CCCode=" + cc + "&Year=2026-27&CCType=Capital&RoleId=1")["Data"][0]["DCABudgetId"],
                CCCode = cc, FYyear = "2026-27", CreatedBy = Api.Admin, RoleId = 1, Action = "Approve" });

            // Item code is "2" followed by a value from Api.Unique, so each run makes a new item.
            var item = "2" + Api.Unique("");
            // The item is tied to the budgeted DCA, which links the PO, MRR and invoice amounts to
            // that DCA's budget.
            Api.Post(P + "SaveItemCodeDetails", new { ItemCode = item, ItemCodeType = "2", Itemname = "Cement " + item, Units = "Bags", Basicprice = "100", Itemdca = dca, RoleID = "1", Createdby = Api.Admin });
            Put("VerifyItemcode", new { Rowid = (string)Api.Get(P + "VerifyItemCodeCreationGrid?Roleid=1")["Data"].Single(r => (string)r["ItemCode"] == item)["Rowid"], Appstatus = "Approve", RoleID = "1", Createdby = Api.Admin });
            Api.Post(P + "SaveIndentItems", new { ItemCode = item, Costcenter = cc });
            // Single asserts the cost centre has exactly one indent line, the one just saved.
            var line = (string)Api.Get(P + "GetItemCodesbyCC?CCode=" + cc)["Data"].Single()["IndentListId"];
            // The save answer holds the indent number after a comma.
            var indent = Data(Api.Post(P + "SaveIndent", new { IndentListIds = line, Quantitys = "40", Amounts = "4000", TotalAmount = "4000", Costcenter = cc, Createdby = Api.Admin, RoleID = "1" })).Split(',')[1];
            Put("VerifyIndent", new { Rowid = line, Qtys = "40", Amts = "4000", Indentno = indent, Appstatus = "Approve", RoleID = "1", Createdby = Api.Admin });
            // The indent uses 4000 of the DCA budget of 5000, so an extra 1000 still fits.
            Assert.Equal("Sufficient", Data(Api.Post(P + "CheckBudgetForSupplierPO", new { Indentlistids = line, ExtraPOAmt = 1000, IndentNo = indent })));
            // One more, 4000 + 1001 = 5001, exceeds the budget.
            Assert.Equal("Insufficient", Data(Api.Post(P + "CheckBudgetForSupplierPO", new { Indentlistids = line, ExtraPOAmt = 1001, IndentNo = indent })));

            // A new company GST number each run, so the Single lookup below finds this one only.
            var gst = "29AAAC" + Api.Unique("") + "Z5";
            Api.Post(A + "SaveGstTax", new { TaxName = "GST", TaxNo = gst, TaxFor = "Company", CreatedBy = Api.Admin, Action = "Add", RoleId = 1, StateId = 1, ApplicableFrom = "2026-04-01" });
            putA("ApproveTaxGST", new { TaxId = (int)Api.Get(A + "GetVerificationGstTaxes?Roleid=1")["Data"].Single(t => (string)t["TaxNo"] == gst)["TaxId"], RoleId = 1, Action = "Approve", CreatedBy = Api.Admin });
            // Once approved, the number is offered among the company GST numbers.
            Assert.Contains(Api.Get(P + "GetCompanyGSTNos/GST")["Data"], t => (string)t["GSTNo"] == gst);

            var vendor = ApprovedVendor("Supplier");
            // 40 items at 90 give the PO total 3600, below the standard price of 100 the indent
            // was reckoned at.
            var po = Data(Api.Post(P + "SaveSupplierPO", new { IndentNo = indent, VendorCode = vendor, Issinglemrr = 1, NewpricePOTotal = 3600, CCCode = cc,
                Indentlistids = line, POQtys = "40", Itemcodes = item, Purchaseprices = "90", Standardprices = "100", CreatedBy = Api.Admin, RoleId = 1 })).Split('$')[1];
            Put("ApproveSupplierPO", new { PONo = po, IndentNo = indent, Action = "Approve", CreatedBy = Api.Admin, RoleId = 1 });
            // The PO has one line, so Single yields the id the receipt must quote.
            var rid = (string)Api.Get(P + "GetPODetailsforExpiry?Pono=" + po + "&TransitType=PO")["Data"].Single()["IndentListId"];
            var mrr = Put("SaveVendorTransferReciept", new { Rid = rid, ItemCodes = item, RecievedQty = "40", Basic = "90", PoNo = po, CreatedBy = Api.Admin, Roleid = "1" }).Split(',')[1];
            Put("verifyitemtransferVendorothers", new { Mrrno = mrr, Appstatus = "Approve", Roleid = "1", CreatedBy = Api.Admin });
            // The MRR takes its DCA from the item code.
            Assert.Equal(dca, (string)Api.Get(P + "GetVendorDetailsbyMRR?MRRNo=" + mrr)["Data"]["DcaCode"]);
            // The DCA budget is 5000, so 5001 is refused and 3600 accepted.
            Assert.Equal("Insufficient", Data(Api.Post(P + "CheckSuppleirInvoiceBudget", new { PONo = po, CCCode = cc, BasicValue = 5001 })));
            Assert.Equal("Sufficient", Data(Api.Post(P + "CheckSuppleirInvoiceBudget", new { PONo = po, CCCode = cc, BasicValue = 3600 })));
            var invoiceNo = Api.Unique("SINV");
            Assert.Equal("Submited", Data(Api.Post(P + "SaveSupplierPOInvoice", new { VendorId = vendor, MRR = mrr, PONo = po, InvoiceNo = invoiceNo, InvoiceDate = "15-Dec-2026",
                CCCode = cc, AccountHead = dca, BasicValue = 3600, NetAmount = 3600, CompanyGST = gst, VendorGST = "29ABCDE1234F1Z5", Itemids = "1", ItemAmts = "3600", CreatedBy = Api.Admin, RoleId = 1 })));
            Put("ApproveSupplierInvoice", new { InvoiceNo = invoiceNo, PONo = po, CCCode = cc, Action = "Approve", CreatedBy = Api.Admin, RoleId = 1 });
            // Approving the invoice of 3600 leaves 5000 − 3600 = 1400 of the DCA budget.
            Assert.Equal(1400m, (decimal)Api.Get(A + "GetDCABudgetDetailsForReport/" + cc + "/2026-27")["Data"].Single(b => (string)b["DCACode"] == dca)["DCABudgetBalance"]);

            var bank = ApprovedBank(10000);
            var remarks = Api.Unique("cdb");
            // Moves 1000 from the central day book into the cost centre's cash, the only cash that
            // cash payment can draw on.
            Api.Post(A + "Savecentraldaybook", new { TransferDate = "2026-12-10", TransferType = "CostCenter", CostCenter = cc, Remarks = remarks, Amount = 1000, RoleID = "1", Createdby = Api.Admin });
            putA("Verifycdb", new { Rowid = (string)Api.Get(A + "Getcentraldaybook?Roleid=1")["Data"].Single(r => (string)r["Remarks"] == remarks)["Rowid"], Appstatus = "Approve", RoleID = "1", Createdby = Api.Admin });
            // The bank pays 3000 of the invoice's 3600.
            var pay = new { InvoiceNos = invoiceNo, PONumber = po, VendorCode = vendor, TransactionDate = "16-Dec-2026", BankId = bank, TransactionAmount = "3000",
                Roleid = 1, BankorCash = "Bank", VendorType = "Supplier", Createdby = Api.Admin };
            var byBank = Data(Api.Post(P + "SaveNewSPPOInvoicePayment", pay)).Split('$')[1];
            var cash = JObject.FromObject(pay);
            // The cash copy adds the cost centre to draw from; 1200 is more than the 1000 moved
            // in.
            cash["BankorCash"] = "Cash"; cash["CCCode"] = cc; cash["TransactionAmount"] = "1200";
            // Refused outright; no reference number comes back.
            Assert.Equal("Insufficient Balance", Data(Api.Post(P + "SaveNewSPPOInvoicePayment", cash)));
            // 600 fits, and 3000 + 600 pays the invoice in full.
            cash["TransactionAmount"] = "600";
            var byCash = Data(Api.Post(P + "SaveNewSPPOInvoicePayment", cash)).Split('$')[1];
            // The cash payment is recorded against the cost centre it drew from.
            Assert.Equal(cc, (string)Api.Get(P + "GetVerificationVendorPaybyRefno?Refno=" + byCash + "&Transtype=Invoice&Vendorcode=" + vendor)["Data"]["CCCode"]);
            foreach (var refNo in new[] { byBank, byCash })
                Assert.Equal("Submited", Put("ApproveVendorPayment", new { TransactionRefNo = refNo, Roleid = 1, Action = "Approve", Createdby = Api.Admin }));
            // The bank opened at 10000 and paid 3000.
            Assert.Equal("7000.00", (string)Api.Get(P + "ViewBankStatementGrid?BankVal=" + bank + "&FromDate=01-Dec-2026&ToDate=31-Dec-2026")["Data"].Single()["Balance"]);
            // 1000 moved into cash − 600 paid = 400.
            Assert.Equal("400.00", (string)Api.Get(A + "GetCCCash?id=" + cc)["Data"][0]["SelfCCBalance"]);
            // An approved cash payment appears as a cash voucher under its reference number.
            Assert.Equal("Approved", (string)Api.Get(P + "CashVoucherReportGrid/" + cc + "/01-Dec-2026/31-Dec-2026")["Data"].Single(v => (string)v["VoucherCode"] == byCash)["Status"]);
            // With 3600 of 3600 paid, no invoice of this PO is left open for payment.
            Assert.Empty(Api.Get(P + "GetPOInvoiceForPayment?Vendor=" + vendor + "&PO=" + po + "&type=Invoice")["Data"]);
        }

        /// <summary>
        /// Checks the answers given for repeated saves and for actions on records in the wrong
        /// state.
        /// </summary>
        [Fact]
        public void DuplicatesAndRecordsInTheWrongStateAreRefused()
        {
            var name = Api.Unique("Vendor");
            var code = NewVendor("Supplier", name);
            // A second vendor with the same name is refused.
            Assert.Equal("Exists", Data(Api.Post(P + "SaveNewVendor", new { Type = "Supplier", VendorName = name, RoleId = 1, Action = "Add", CreatedBy = Api.Admin })));
            // A PO cannot be raised for a vendor that has not been approved.
            Assert.Equal("Vendor not approved", Data(Api.Post(P + "SaveSupplierPO", new { VendorCode = code, CCCode = "CC", Itemcodes = "1001", POQtys = "1", RoleId = 1 })));
            Assert.Equal("Submited", Put("ApproveVendor", new { VendorCode = code, RoleId = 1, Action = "Approve", CreatedBy = Api.Admin }));
            // Approving a vendor that is already approved fails.
            Assert.Equal("Failed", Put("ApproveVendor", new { VendorCode = code, RoleId = 1, Action = "Approve", CreatedBy = Api.Admin }));

            var cc = Api.Unique("CC");
            var po = ApprovedSupplierPO(code, cc);
            var invoiceNo = Api.Unique("SINV");
            Assert.Equal("Submited", Data(Api.Post(P + "SaveSupplierPOInvoice", SupplierInvoice(code, po[0], po[1], cc, invoiceNo))));
            // The same invoice number cannot be saved twice.
            Assert.Equal("Exists", Data(Api.Post(P + "SaveSupplierPOInvoice", SupplierInvoice(code, po[0], po[1], cc, invoiceNo))));
            // A second invoice with a new number on the same MRR is refused: one invoice already
            // holds it.
            Assert.Equal("MRR not open", Data(Api.Post(P + "SaveSupplierPOInvoice", SupplierInvoice(code, po[0], po[1], cc, invoiceNo + "B"))));
            // The reject is carried by ApproveSupplierInvoice with Action "Reject".
            Assert.Equal("Submited", Put("ApproveSupplierInvoice", new { InvoiceNo = invoiceNo, PONo = po[0], CCCode = cc, Action = "Reject", CreatedBy = Api.Admin, RoleId = 1 }));
            // Once rejected, the invoice can no longer be approved.
            Assert.Equal("Failed", Put("ApproveSupplierInvoice", new { InvoiceNo = invoiceNo, PONo = po[0], CCCode = cc, Action = "Approve", CreatedBy = Api.Admin, RoleId = 1 }));
            Assert.Equal("Rejected", (string)Api.Get(P + "GetSupplierInvoiceByNo/" + invoiceNo)["Data"]["Status"]);
        }
    }

}
