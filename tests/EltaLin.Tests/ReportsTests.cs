/*
 * Builds clients, vendors, purchase orders, invoices, payments, stock movements, ledgers and
 * employees through the Accounts, Purchase and HR routes, approves each one, and then checks the
 * figures that the Reports routes return for them. The helpers run in a fixed chain: save, look
 * the new record up in a verification list by a value the helper chose, then approve it with that
 * key. The helpers share one lazily created bank account, and the static constructor calls
 * Api.AdminApproves once. Each test makes its own cost centre, vendor or client, so the Single and
 * First lookups on those codes find only that test's rows.
 */
using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace EltaLin.Tests
{
    // Reports, each read over HTTP from records that the other areas' routes create and approve.
    public class ReportsTests
    {
        /// <summary>
        /// Route prefixes; every call below joins one of these with an action name and, for GETs, a
        /// query string.
        /// </summary>
        const string R = "api/Reports/", A = "api/Accounts/", P = "api/Purchase/";

        /// <summary>
        /// Runs once, before any test or helper in this class touches a static member, so the
        /// approvals the helpers make can rely on this call having finished.
        /// </summary>
        static ReportsTests()
        {
            Api.AdminApproves(1300, 1400, 114, 1401, 1402, 1403, 1404, 1501, 1505, 1506, 1601, 1602, 1603, 1604, 1606, 1607, 1609, 1201, 1204, 1900);
        }

        /// <summary>
        /// Many save and approve routes answer a status word such as "Submited" or "Submitted" in
        /// Data, and some answer a delimited string; this reads that member as a string.
        /// </summary>
        static string Data(JToken answer) { return (string)answer["Data"]; }
        /// <summary>
        /// Sends a PUT through Api.Send, parses the response with Api.Read and returns the Data
        /// string, so approvals compare against the same status words as the POSTs.
        /// </summary>
        static string Put(string path, object body) { return Data(Api.Read(Api.Send("PUT", path, body))); }
        /// <summary>
        /// Takes the action name plus query string under api/Reports/ and returns only the Data
        /// token, which may be an array, an object or a JSON null.
        /// </summary>
        static JToken Report(string route) { return Api.Get(R + route)["Data"]; }

        // An approved bank account that the receipts and payments go through.
        static readonly Lazy<string> Bank = new Lazy<string>(() =>
        {
            var no = Api.Unique("AC");
            Assert.Equal("Submited", Data(Api.Post(A + "SaveNewBankDetails", new { BankName = "Bank " + no, Banklocation = "Hyderabad", AccountType = "Current", Accountno = no, AccountHolderName = "Firm", OpeningBalance = 100000, MinimumBalance = 1000, AccOpeningDate = "2026-01-01", BalanceAsOn = "2026-01-01", NatureGroupId = "A", GroupId = "1", SubGroupId = "1", RoleId = 1, Createdby = Api.Admin })));
            // The saved account has no id in the save response, so the id is read back from the
            // verification list by matching the account number this helper generated.
            var id = (int)Api.Get(A + "GetVerificationBankAccounts?Roleid=1")["Data"].First(r => (string)r["Accountno"] == no)["Bankid"];
            Assert.Equal("Submited", Put(A + "ApproveBankAccounts", new { Bankid = id, Action = "Approve", RoleId = 1, Createdby = Api.Admin }));
            // BankId fields in the payment bodies take this string form of the numeric Bankid.
            return id.ToString();
        });

        // An approved client, sub-client, PO and invoice of 590 at the cost centre, and an approved
        // receipt of 500 against it on the date; answers client, sub-client, PO and invoice.
        static string[] PaidClientInvoice(string cc, string date)
        {
            // All four codes come from Api.Unique, so the later Single lookups by invoice number
            // can only match this call's rows.
            string client = Api.Unique("CL"), sub = Api.Unique("SC"), po = Api.Unique("PO"), inv = Api.Unique("INV");
            Assert.Equal("Submited", Data(Api.Post(A + "SaveNewClient", new { Client_Code = client, Client_Name = "Acme " + client, Address = "1 Road", Action = 1, RoleId = 1, Createdby = Api.Admin })));
            Assert.Equal("Submited", Put(A + "ApproveClient", new { Client_Code = client, VerificationType = "Approve", RoleId = 1, Createdby = Api.Admin }));
            Assert.Equal("Submited", Data(Api.Post(A + "SaveNewSubClient", new { ClientCode = client, SubClientCode = sub, Address = "Branch road", Branch = "North", Action = 1, RoleId = 1, Createdby = Api.Admin })));
            Assert.Equal("Submited", Put(A + "ApproveSubClient", new { SubClientCode = sub, ClientCode = client, Verificationtype = "Approve", RoleId = 1, Createdby = Api.Admin }));
            // AddNewPO answers a boolean in Data rather than a status word; povalue 1180 is total
            // 1000 plus gst 180.
            Assert.True((bool)Api.Post(A + "AddNewPO", new { pono = po, postartdate = "2026-01-01", pocompletiondate = "2026-12-31", total = 1000, povalue = 1180, gst = 180, clientid = client, subclientid = sub, CostCenter = cc, Action = "New", RoleId = 1, Createdby = Api.Admin })["Data"]);
            Assert.Equal("Submited", Put(A + "ApproveClientPO", new { pono = po, CostCenter = cc, Action = "Approve", RoleId = 1, Createdby = Api.Admin }));
            // Invoice of basic 500 and total 590, dated 2026-11-01; the report tests read 590 back
            // as Total, and the invoice date decides whether the invoice falls in a date filter.
            Assert.True((bool)Api.Post(A + "SaveClientInvoiceCreation", new { PONumber = po, RANO = "RA1", CCCode = cc, ClientInvoiceNo = inv, InvoiceDate = "2026-11-01", InvoiceMakingDate = "2026-11-01", BasicValue = 500, Total = 590, InvoiceType = "Service", Clientcode = client, SubClientcode = sub, InvoiceSubType = "1", CreatedBy = Api.Admin, Roleid = 1 })["Data"]);
            // The approval answers "Submitted+" followed by the invoice number, so the comparison
            // needs the number as well.
            Assert.Equal("Submitted+" + inv, Put(A + "ApproveClientInvoice", new { Action = "Approve", Roleid = 1, ClientInvoiceNo = inv, CreatedBy = Api.Admin }));
            // Receipt of 500 through the shared bank on the given date, with one deduction of "10"
            // booked to the same cost centre; the reports show these as credit 500 and ClientDed
            // 10.
            Assert.Equal("Submitted", Data(Api.Post(A + "SaveClientInvoiceRecievable", new { DedDcas = "D1", DedSubdcas = "S1", DedCcs = cc, DedAmounts = "10", Advance = 0, Rentention = 0, Hold = 0, BankId = Bank.Value, TransactionDate = date, Number = "CHQ1", Amount = 500, InvoiceNo = inv, CCCode = cc, Createdby = Api.Admin, PaytypeId = 1, InvoiceDate = "2026-11-01", Roleid = 1, Action = "New" })));
            // Single throws unless exactly one pending receivable carries this invoice number; its
            // BankTransactionId is the key the approval needs.
            var id = (int)Api.Get(A + "GetVerificationClientRecievable?Roleid=1")["Data"].Single(r => (string)r["InvoiceNo"] == inv)["BankTransactionId"];
            Assert.Equal("Submitted", Put(A + "ApproveClientRecievable", new { BankTransactionId = id, InvoiceNo = inv, Amount = 500, Action = "Approve", Roleid = 1, Createdby = Api.Admin }));
            // Callers index the result as 0 client, 1 sub-client, 2 PO and 3 invoice.
            return new[] { client, sub, po, inv };
        }

        /// <summary>
        /// Saves a vendor of the given type under a generated name, reads its VendorCode back by
        /// that name and approves it; the type string goes to the server unchanged.
        /// </summary>
        static string ApprovedVendor(string type)
        {
            var name = Api.Unique("Vendor");
            Assert.Equal("Submited", Data(Api.Post(P + "SaveNewVendor", new { Type = type, VendorName = name, Address = "Road 1", GSTStatesList = "1", GSTNoList = "29ABCDE1234F1Z5", RoleId = 1, Action = "Add", CreatedBy = Api.Admin })));
            var code = (string)Api.Get(P + "GetAllVendors")["Data"].First(v => (string)v["VendorName"] == name)["VendorCode"];
            Assert.Equal("Submited", Put(P + "ApproveVendor", new { VendorCode = code, RoleId = 1, Action = "Approve", CreatedBy = Api.Admin }));
            return code;
        }

        // An approved service PO of the vendor at the cost centre, its approved invoice (1000 + GST
        // 180) and an approved bank payment of 400 on the date; answers PO and invoice numbers.
        static string[] PaidSPPOInvoice(string vendor, string cc, string date)
        {
            // The save response is not checked here; the SPPO number is taken from the first
            // pending SPPO of this vendor, so each call needs a vendor that has no other pending
            // SPPO.
            Api.Post(P + "SaveNewServiceProvider", new { VendorCode = vendor, CCCode = cc, TotalValue = 2000, ItemDescs = "Work", ItemUnits = "nos", ItemQtys = "1", ItemRates = "2000", ItemAmounts = "2000", RoleId = 1, Action = "Add", CreatedBy = Api.Admin });
            var no = (string)Api.Get(P + "GetVerificationSPPO?RoleId=1&Userid=1")["Data"].First(s => (string)s["VendorCode"] == vendor)["SPPONo"];
            Put(P + "ApproveSPPO", new { VendorCode = vendor, SPPONo = no, CCCode = cc, RoleId = 1, Action = "Approve", CreatedBy = Api.Admin });
            var inv = Api.Unique("SPINV");
            // Basic 1000 plus CGST 90 and SGST 90 gives InvoiceValue 1180; Statecheck true and the
            // two state taxes are what the summary later reports as SameState and TaxTotal 180.
            Assert.Equal("Submited", Data(Api.Post(P + "SaveNewSPPOInvoice", new { CCCode = cc, VendorCode = vendor, SPPOInvoiceDate = date, SPPOInvoiceMakingDate = date, SPPOInvoiceNo = inv, SPPOBasicValue = 1000, DCACode = "DCA-1", SPPONo = no, Taxdcas = "DCA-GST", InvoiceValue = 1180, Retention = 0, Hold = 0, NetAmount = 1180, Statecheck = true, Cgstsdca = "CGST", Cgstsdcaamt = 90, Sgstsdca = "SGST", Sgstsdcaamt = 90, TaxApplicable = "Yes", RoleId = 1, CreatedBy = Api.Admin })));
            Assert.Equal("Submited", Put(P + "ApproveSPPOInvoice", new { SPPOInvoiceNo = inv, SPPONo = no, CCCode = cc, RoleId = 1, Action = "Approve", CreatedBy = Api.Admin }));
            // Pays 400 of the 1180 through the shared bank; the Data answer holds the transaction
            // reference after a '$', and that reference is what ApproveVendorPayment takes.
            var pay = Data(Api.Post(P + "SaveNewSPPOInvoicePayment", new { InvoiceNos = inv, PONumber = no, VendorCode = vendor, TransactionDate = date, ModeofPay = "Cheque", BankId = Bank.Value, Number = "C1", TransactionAmount = "400", Roleid = 1, BankorCash = "Bank", VendorType = "Service Provider", Createdby = Api.Admin, Action = "Add" }));
            Assert.Equal("Submited", Put(P + "ApproveVendorPayment", new { TransactionRefNo = pay.Split('$')[1], Roleid = 1, Action = "Approve", Createdby = Api.Admin }));
            return new[] { no, inv };
        }

        // An approved item code of a new category.
        static string ApprovedItem()
        {
            // A fresh category per call means major group "01" can be saved again each time
            // without clashing with earlier calls.
            string category = Api.Unique("C"), code = Api.Unique("IT");
            Assert.Equal("Submited", Data(Api.Post(P + "SaveItemCategory", new { ItemCategoryCode = category, ItemCategoryName = category + " name" })));
            Assert.Equal("Submited", Data(Api.Post(P + "SaveMajorGroup", new { ItemCategoryCode = category, Majorgroupcode = "01", Majorgroupname = "Group one" })));
            // This route answers "Successfull" rather than the usual status word.
            Assert.Equal("Successfull", Data(Api.Post(P + "SaveItemCodeDetails", new { ItemCode = code, ItemCodeType = category, Majorgroupcode = "01", Subgrouptxtcode = "01", Specificationcode = "001", Specification = "Steel", Units = "Nos", Basicprice = "100", Itemname = "Item " + code, RoleID = "1", Createdby = Api.Admin })));
            // The approval needs the Rowid, which only the verification grid shows, so the row is
            // found by the generated item code.
            var row = Api.Get(P + "VerifyItemCodeCreationGrid?Roleid=1")["Data"].Single(r => (string)r["ItemCode"] == code);
            Assert.Equal("Submitted", Put(P + "VerifyItemcode", new { Rowid = (string)row["Rowid"], Remarks = "ok", Appstatus = "Approve", RoleID = "1", Createdby = Api.Admin }));
            return code;
        }

        // An approved item received into the cost centre's stock (qty at 100 each) on the date.
        static string ReceivedItem(string cc, int qty, string date)
        {
            var code = ApprovedItem();
            // Amts is qty × 100, so qty 5 gives "500", which the depreciation test reads back as
            // basicprice. The answer is split on ',' and its second part is the MRR number the
            // verification needs. The date is written day first, and the depreciation test counts
            // days from 1 December 2026.
            var mrr = Put(P + "SaveTransferReciept", new { ICCCodes = cc, ItemCodes = code, Amts = (qty * 100).ToString(), IssuedQtys = qty.ToString(), LostQtys = "0", DamagedQtys = "0", RefNo = Api.Unique("INV"), Date = date, Type = "Others", Remarks = "from vendor", CreatedBy = Api.Admin, Roleid = "1" }).Split(',')[1];
            Assert.Equal("Submitted", Put(P + "VerifyTransferRecieptother", new { Mrrno = mrr, Remarks = "ok", Appstatus = "Approve", Roleid = "1", CreatedBy = Api.Admin }));
            return code;
        }

        [Fact]
        public void AccruedInterestIsChargedWhileTheCostCentrePaidMoreThanItReceived()
        {
            // A new approved cost centre keeps the accrued figures of this test apart from every
            // other test's payments and receipts.
            var cc = CostCentreBudgetTests.ApprovedCostCentre().Code;
            // Sets the accrued interest rate of 12 and value 50000 for the cost centre.
            Assert.Equal("Submited", Data(Api.Post(A + "SaveCCAccurateValues", new { Id = 0, ReportType = "Accrued", CostCenter = cc, InterestRate = "12", Value = 50000, Createdby = Api.Admin, RoleId = Api.AdminRoleId })));
            // Cash goes out first, 400 on 1 December, then 500 comes in on 5 December.
            PaidSPPOInvoice(ApprovedVendor("Service Provider"), cc, "01-Dec-2026");
            PaidClientInvoice(cc, "2026-12-05");

            Assert.Contains(Report("GetAccruedDepreciationCCForReport?Type=Accrued"), c => (string)c["CC_Code"] == cc);
            Assert.Equal(12m, (decimal)Report("GetAccruedInterestbyCC?CCCode=" + cc)["InterestRate"]);
            var days = Report("GetAccruedInterestReport?CCCode=" + cc + "&FromDate=2026-12-01&ToDate=2026-12-31");
            // Only the two days with movements appear, and both dates come back as dd-MMM-yyyy
            // although the helpers sent them in different formats.
            Assert.Equal(new[] { "01-Dec-2026", "05-Dec-2026" }, days.Select(d => (string)d["date"]));
            // Paying 400 before any receipt leaves the cost centre 400 short.
            Assert.Equal(-400.0, (double)days[0]["cashstatus"]);
            // Worked: 400 × 0.12 × 4 / 365 = 0.526, shown rounded to 0.53.
            Assert.Equal(0.53, (double)days[0]["incf"]);   // 400 at 12% for the 4 days to the receipt
            // 500 received less 400 paid leaves 100 in hand, so the test expects no further
            // interest.
            Assert.Equal(100.0, (double)days[1]["cashstatus"]);
            // Empty FromDate and ToDate give a single row; the test expects it to carry the total
            // received and the same 0.53 of interest.
            var today = Report("GetAccruedInterestReport?CCCode=" + cc + "&FromDate=&ToDate=").Single();
            Assert.Equal(500.0, (double)today["cumrec"]);
            Assert.Equal(0.53, (double)today["NewAccumulatedInterst"]);
        }

        [Fact]
        public void AccruedRateIsTheAccruedValueBesideTheDepreciationOne()
        {
            // Both a depreciation rate of 10 and an accrued rate of 12 are saved for one cost
            // centre, so the lookup must return 12, not 10.
            var cc = CostCentreBudgetTests.ApprovedCostCentre().Code;
            Assert.Equal("Submited", Data(Api.Post(A + "SaveCCDepValues", new { Id = 0, ReportType = "Depreciation", CostCenter = cc, InterestRate = "10", Value = 80000, wefdate = "2026-04-01", Createdby = Api.Admin, RoleId = Api.AdminRoleId })));
            Assert.Equal("Submited", Data(Api.Post(A + "SaveCCAccurateValues", new { Id = 0, ReportType = "Accrued", CostCenter = cc, InterestRate = "12", Value = 50000, Createdby = Api.Admin, RoleId = Api.AdminRoleId })));
            Assert.Equal(12m, (decimal)Report("GetAccruedInterestbyCC?CCCode=" + cc)["InterestRate"]);
        }

        [Fact]
        public void AssetsDepreciateAtTheCostCentresRateOverTheDaysHeld()
        {
            var cc = CostCentreBudgetTests.ApprovedCostCentre().Code;
            Assert.Equal("Submited", Data(Api.Post(A + "SaveCCDepValues", new { Id = 0, ReportType = "Depreciation", CostCenter = cc, InterestRate = "10", Value = 80000, wefdate = "2026-04-01", Createdby = Api.Admin, RoleId = Api.AdminRoleId })));
            // 5 items at 100 each, received on 1 December 2026.
            var item = ReceivedItem(cc, 5, "01/12/2026");
            Assert.Contains(Report("GetAccruedDepreciationCCForReport?Type=Depreciation"), c => (string)c["CC_Code"] == cc);
            // Fyear 2026-27 and Type=1 select this year's assets of the cost centre; Single
            // expects only the one received item.
            var row = Report("GetAssetsDepreciation?CCCode=" + cc + "&Type=1&Fyear=2026-27").Single();
            Assert.Equal(item, (string)row["ItemCode"]);
            Assert.Equal(500m, (decimal)row["basicprice"]);
            int days = (int)row["DaysforCurrentFy"];
            // Days run from 1 December to today, counting both ends; for example, on 31 December
            // 2026 this is 30 + 1 = 31.
            Assert.Equal((DateTime.Today - new DateTime(2026, 12, 1)).Days + 1, days);
            // For 31 days: 500 × 0.10 × 31 / 365 = 4.2466, rounded to 4.25. Math.Round on decimal
            // rounds a midpoint to the even digit.
            Assert.Equal(Math.Round(500m * 0.10m * days / 365, 2), (decimal)row["DecpreciationValueForCurrentFy"]);
            // With no earlier year, the cumulative depreciation equals this year's figure.
            Assert.Equal((decimal)row["DecpreciationValueForCurrentFy"], (decimal)row["cudepvalue"]);
        }

        [Fact]
        public void LastYearsDepreciationOfThisYearsItemIsZero()
        {
            var cc = CostCentreBudgetTests.ApprovedCostCentre().Code;
            // The rate applies from 2025-04-01, so the 2025-26 year exists for this cost centre
            // while the item only arrives in 2026.
            Assert.Equal("Submited", Data(Api.Post(A + "SaveCCDepValues", new { Id = 0, ReportType = "Depreciation", CostCenter = cc, InterestRate = "10", Value = 80000, wefdate = "2025-04-01", Createdby = Api.Admin, RoleId = Api.AdminRoleId })));
            ReceivedItem(cc, 5, "01/12/2026");
            // Asking for 2025-26 still returns the row of the item received in 2026.
            var row = Report("GetAssetsDepreciation?CCCode=" + cc + "&Type=1&Fyear=2025-26").Single();
            Assert.Equal(0, (int)row["DaysforCurrentFy"]);
            Assert.Equal(0m, (decimal)row["cudepvalue"]);
        }

        // An approved general cash payment of the cost centre, paid on the date.
        static void CashPaid(string cc, string date, int amount)
        {
            // The listed numbers go to Api.AdminApproves on every call, before the payment is
            // saved.
            Api.AdminApproves(1408, 1409);
            // The Data answer carries the voucher number after a ',', and the verification takes
            // that voucher number.
            var voucher = Data(Api.Post(A + "SaveGeneralCashPayment", new { GPCash_TransactionMode = "Self Debit", GPSessionCCCode = cc, GPCash_CCCode = cc, GPCash_Date = date, GPCash_PaidDate = date, GPCash_DCACode = "D1", GPCash_SDCACode = "S1", GPCash_Name = "Tea", GPCash_Remarks = "tea", GPCash_Amount = amount, RoleID = 1, Createdby = Api.Admin })).Split(',')[1];
            Assert.Equal("Submitted", Put(A + "VerifyGeneralpayablebycash", new { Voucherno = voucher, Approvalstatus = "Approve", RoleID = 1, Createdby = Api.Admin }));
        }

        [Fact]
        public void AccruedDaySummaryListsThePaymentsOfThatDayInBankAndCash()
        {
            var cc = CostCentreBudgetTests.ApprovedCostCentre().Code;
            // 300 paid in cash against D1 and, below, 200 through the bank against D2, both on 10
            // November.
            CashPaid(cc, "2026-11-10", 300);
            Assert.Equal("Submitted", Data(Api.Post(A + "SaveGeneralPayment", new { CCCode = cc, DCACode = "D2", SubDcaCode = "S2", Name = Api.Unique("Power"), BankId = Bank.Value, ModeofPay = "NEFT", Number = "N1", TransactionDate = "2026-11-10", TransactionAmount = 200, Remarks = "power", Createdby = Api.Admin, Roleid = 1, Action = "New" })));
            // Single works because the fresh cost centre has just this one pending general
            // payment.
            var refNo = (string)Api.Get(A + "GetVerificationGeneralPayments?Roleid=1")["Data"].Single(p => (string)p["CCCode"] == cc)["BankTransactionRefNo"];
            Assert.Equal("Submitted", Put(A + "ApproveGeneralPayment", new { BankTransactionRefNo = refNo, Action = "Approve", Roleid = 1, Createdby = Api.Admin }));

            // netpaid for the day is 300 + 200 = 500, cash and bank together.
            Assert.Equal(500.0, (double)Report("GetAccruedInterestReport?CCCode=" + cc + "&FromDate=2026-11-01&ToDate=2026-11-30").Single()["netpaid"]);
            var day = Report("GetAccruedInterestReportSummary?CCCode=" + cc + "&Date=10-Nov-2026&Type=1");
            // Each transaction is flattened to "DCA:Cash:Bank" and sorted, so the order the report
            // returns them in does not matter; D1 has 300 in cash and none through the bank, and
            // D2 the reverse.
            Assert.Equal(new[] { "D1:300:0", "D2:0:200" }, day["DateTransactionsList"].Select(t => t["DCA"] + ":" + t["Cash"] + ":" + t["Bank"]).OrderBy(t => t));
            Assert.Equal(500.0, (double)day["CashBankTotal"]);
        }

        [Fact]
        public void AccruedReportLeavesOutTheDaysOutsideTheDateRange()
        {
            var cc = CostCentreBudgetTests.ApprovedCostCentre().Code;
            // Two cash payments a month apart let each date range be checked on its own.
            CashPaid(cc, "2026-11-10", 100);
            CashPaid(cc, "2026-12-02", 50);
            // The November range shows only the 10 November day.
            Assert.Equal("10-Nov-2026", (string)Report("GetAccruedInterestReport?CCCode=" + cc + "&FromDate=2026-11-01&ToDate=2026-11-30").Single()["date"]);
            // The December range shows only the 2 December day, yet cumpaid is 100 + 50 = 150, so
            // the running total includes payments made before FromDate.
            Assert.Equal(150.0, (double)Report("GetAccruedInterestReport?CCCode=" + cc + "&FromDate=2026-12-01&ToDate=2026-12-31").Single()["cumpaid"]);
        }

        [Fact]
        public void ClientInvoiceReportListsInvoicesWithTheirReceipts()
        {
            var cc = CostCentreBudgetTests.ApprovedCostCentre().Code;
            var c = PaidClientInvoice(cc, "2026-12-05");
            // The report's client name ends with a comma followed by the client code.
            Assert.Contains(Report("GetAllclients"), x => (string)x["Clientcode"] == c[0] && ((string)x["clientname"]).EndsWith("," + c[0]));
            Assert.Equal(c[1], (string)Report("GetSubClientsbyClientID?clientcode=" + c[0]).Single()["SubClientCode"]);
            Assert.Equal(cc, (string)Report("GetCCbyClient?Client=" + c[0] + "&SubClient=" + c[1]).Single()["CC_Code"]);
            Assert.Equal(c[2], (string)Report("GetPobyCCAndClient?Client=" + c[0] + "&SubClient=Select All&CCCode=" + cc).Single()["PONumber"]);
            // The invoice date of 1 November falls inside October–November, while the receipt date
            // of 5 December does not. The row still carries the receipt, so the range filters on
            // the invoice date.
            var row = Report("GetClientInvoiceData?Client=" + c[0] + "&SubClient=Select All&From=2026-10-01&To=2026-11-30&CCCode=" + cc + "&PO=Select All&Type=All").Single();
            Assert.Equal(c[3], (string)row["ClientInvoiceNo"]);
            Assert.Equal(590m, (decimal)row["Total"]);
            Assert.Equal(500m, (decimal)row["credit"]);
            Assert.Equal(10m, (decimal)row["ClientDed"]);
            Assert.Equal("05-Dec-2026", (string)row["date"]);
        }

        [Fact]
        public void SupplierPOReportsAndSupplierInvoiceSummary()
        {
            // A supplier vendor and two new items for a two-line PO.
            var vendor = ApprovedVendor("Supplier");
            var cc = CostCentreBudgetTests.ApprovedCostCentre().Code;
            var codes = ApprovedItem() + "," + ApprovedItem();
            // 10 at 100 plus 20 at 50 gives 1000 + 1000 = 2000, the NewpricePOTotal. The Data
            // answer holds the PO number after a '$'.
            var po = Data(Api.Post(P + "SaveSupplierPO", new { PODate = "10-Dec-2026", RefNo = "R1", RefDate = "09-Dec-2026", IndentNo = "IND-" + cc, VendorCode = vendor, Issinglemrr = 1, NewpricePOTotal = 2000, StandardpricePOtotal = 1900, CCCode = cc, Indentlistids = "0,0", POQtys = "10,20", Itemcodes = codes, Purchaseprices = "100,50", Standardprices = "95,47.5", Indentliststandardamount = "950,950", Indentlistidnewamount = "1000,1000", Quotedprices = "100,50", SiteAddress1 = "Site", CreatedBy = Api.Admin, RoleId = 1, PaymentType = "Credit" })).Split('$')[1];
            // Before approval the PO does not appear in the cost-centre search.
            Assert.Empty(Report("GetSupplierPOForReport?CCCode=" + cc + "&FromDate=&ToDate=&Searchby=CC"));
            Assert.Equal("Submited", Put(P + "ApproveSupplierPO", new { PONo = po, IndentNo = "IND-" + cc, Action = "Approve", CreatedBy = Api.Admin, RoleId = 1 }));
            Assert.Contains(Report("GetSupplierCC"), x => (string)x["CC_Code"] == cc);
            // After approval the same search returns the PO with the RefDate that was sent in.
            Assert.Equal("09-Dec-2026", (string)Report("GetSupplierPOForReport?CCCode=" + cc + "&FromDate=&ToDate=&Searchby=CC").Single()["RefDate"]);
            // A date search from 10 to 11 December over all cost centres covers the PO date of 10
            // December.
            Assert.Contains(Report("GetSupplierPOForReport?CCCode=All&FromDate=2026-12-10&ToDate=2026-12-11&Searchby=Date"), x => (string)x["PONo"] == po);
            var detail = Report("GetSupplierPObyPO?PONo=" + po);
            Assert.Equal(vendor, (string)detail["VendorCode"]);
            Assert.Equal(2, detail["PODataList"].Count());

            // The receipt needs the IndentListId of each PO line, read from the expiry details of
            // the PO.
            var items = Api.Get(P + "GetPODetailsforExpiry?Pono=" + po + "&TransitType=PO")["Data"];
            // Receives the full 10 and 20; the MRR number follows a ',' in the answer and the
            // invoice refers to it.
            var mrr = Put(P + "SaveVendorTransferReciept", new { Rid = string.Join(",", items.Select(i => (string)i["IndentListId"])), ItemCodes = codes, RecievedQty = "10,20", Basic = "100,50", Date = "14-Dec-2026", Remarks = "Received", SumRecievedQty = "30", SumRaisedQty = "30", PoNo = po, CreatedBy = Api.Admin, Roleid = "1" }).Split(',')[1];
            Assert.Equal("Submitted", Put(P + "verifyitemtransferVendorothers", new { Mrrno = mrr, Remarks = "ok", Appstatus = "Approve", Roleid = "1", CreatedBy = Api.Admin }));
            var inv = Api.Unique("SINV");
            // Basic 2000 with CGST 180 and SGST 180 (9% each on two lines of 1000) gives a GST
            // total of 360 and a net of 2340, with one deduction of 20.
            Assert.Equal("Submited", Data(Api.Post(P + "SaveSupplierPOInvoice", new { VendorId = vendor, MRR = mrr, PONo = po, InvoiceNo = inv, InvoiceDate = "15-Dec-2026", InvoiceMakingDate = "15-Dec-2026", CCCode = cc, AccountHead = "DCA-11", BasicValue = 2000, NetAmount = 2340, VendorType = "Supplier", GSTType = "CGST", CompanyGST = "29Y", VendorGST = "29ABCDE1234F1Z5", CGSTTotal = 180, SGSTTotal = 180, InvGSTTotal = 360, Itemids = "1,2", ItemAmts = "1000,1000", CGSTpercents = "9,9", SGSTpercents = "9,9", IGSTpercents = "0,0", Taxdca = "DCA-GST", Cgstsdca = "CGST", Sgstsdca = "SGST", Deductiondcas = "TDS-DCA", Deductionamounts = "20", isExchangeExist = "No", CreatedBy = Api.Admin, RoleId = 1 })));
            Assert.Equal("Submited", Put(P + "ApproveSupplierInvoice", new { InvoiceNo = inv, PONo = po, CCCode = cc, Action = "Approve", CreatedBy = Api.Admin, RoleId = 1 }));
            // Pays 1000 of the invoice through the shared bank; the transaction reference again
            // follows a '$'.
            var pay = Data(Api.Post(P + "SaveNewSPPOInvoicePayment", new { InvoiceNos = inv, PONumber = po, VendorCode = vendor, TransactionDate = "16-Dec-2026", ModeofPay = "NEFT", BankId = Bank.Value, TransactionAmount = "1000", Number = "N2", Paytype = "Invoice", Roleid = 1, BankorCash = "Bank", VendorType = "Supplier", Createdby = Api.Admin }));
            Assert.Equal("Submited", Put(P + "ApproveVendorPayment", new { TransactionRefNo = pay.Split('$')[1], Roleid = 1, Action = "Approve", Createdby = Api.Admin }));

            Assert.Contains(Report("GetVendorsbyType?VendorType=Supplier"), v => (string)v["VendorCode"] == vendor);
            Assert.Equal(cc, (string)Report("GetCCByVendor?VendorCode=" + vendor + "&VendorType=Supplier").Single()["CC_Code"]);
            Assert.Equal(po, (string)Report("GetPOForInvoiceReport?VendorCode=" + vendor + "&VendorType=Supplier&CCCodes=" + cc).Single()["SPPONo"]);
            var listed = Report("GetVendorInvoices?VendorCode=" + vendor + "&VendorType=Supplier&CCCodes=" + cc + "&PONos=" + po + "&Year=2026-27&From=&To=")["SupplierInvoiceList"].Single();
            Assert.Equal(mrr, (string)listed["MRRNo"]);
            // Worked: balance = 2340 net − 1000 paid = 1340.
            Assert.Equal(1340m, (decimal)listed["Balance"]);
            var summary = Report("GetSupplierInvoiceSummary?VendorCode=" + vendor + "&VendorType=Supplier&CCCode=" + cc + "&PONo=" + po + "&Year=2026-27&InvoiceNo=" + inv + "&MRRNo=" + mrr + "&CompanyGST=29Y&VendorGST=29ABCDE1234F1Z5");
            Assert.Equal(2000m, (decimal)summary["SupplierData"]["ItemTotal"]);
            Assert.Equal(360m, (decimal)summary["SupplierData"]["InvGSTTotal"]);
            Assert.Equal(20.0, (double)summary["SupplierData"]["DeductionList"].Single()["Amount"]);
            // The bank payment comes back as a string with two decimals, and with no cash payment
            // the cash list is empty.
            Assert.Equal("1000.00", (string)summary["BankPayList"].Single()["TransactionAmount"]);
            Assert.Empty(summary["CashPayList"]);
        }

        [Fact]
        public void ServicePOAndItsInvoiceReports()
        {
            var vendor = ApprovedVendor("Service Provider");
            var cc = CostCentreBudgetTests.ApprovedCostCentre().Code;
            var sppo = PaidSPPOInvoice(vendor, cc, "02-Dec-2026");
            // The SPPO report carries the 2000 that the helper saved as TotalValue.
            Assert.Contains(Report("GetSPPOReportData?Roleid=1"), s => (string)s["SPPONo"] == sppo[0] && (decimal)s["TotalValue"] == 2000m);
            // ApplicableCC=Yes filters to this cost centre, which has only the one invoice.
            var invoice = Report("GetSPPOInvoiceReport?CCCode=" + cc + "&ApplicableCC=Yes").Single();
            Assert.Equal(sppo[1], (string)invoice["SPPOInvoiceNo"]);
            // VendorName begins with the vendor code and a comma.
            Assert.StartsWith(vendor + ",", (string)invoice["VendorName"]);
            // ApplicableCC=No with an empty CCCode lists invoices across cost centres, including
            // this one.
            Assert.Contains(Report("GetSPPOInvoiceReport?CCCode=&ApplicableCC=No"), i => (string)i["SPPOInvoiceNo"] == sppo[1]);

            // With Year empty, the From and To dates of December pick the invoice dated 2
            // December.
            var listed = Report("GetVendorInvoices?VendorCode=" + vendor + "&VendorType=Service Provider&CCCodes=" + cc + "&PONos=Select All&Year=&From=01-Dec-2026&To=31-Dec-2026")["SPPOInvoiceList"].Single();
            Assert.Equal("Yes", (string)listed["TaxApplicable"]);
            var summary = Report("GetVendorInvoiceDetailSummary?VendorCode=" + vendor + "&VendorType=Service Provider&CCCode=" + cc + "&PONo=" + sppo[0] + "&Year=&InvoiceNo=" + sppo[1] + "&CompanyGST=29Y&VendorGST=29ABCDE1234F1Z5");
            // SameState follows from Statecheck true on the invoice, and TaxTotal is CGST 90 +
            // SGST 90 = 180.
            Assert.True((bool)summary["SameState"]);
            Assert.Equal(180m, (decimal)summary["SPPOData"]["TaxTotal"]);
            Assert.Equal("400.00", (string)summary["BankPayList"].Single()["TransactionAmount"]);
        }

        [Fact]
        public void StockReconciliationMatchesReceiptsIssuesAndStock()
        {
            // The cost centre is only a generated code and is never created or approved here; the
            // receipt and the issue below use it directly.
            var cc = Api.Unique("CC");
            var item = ReceivedItem(cc, 8, "01/12/2026");
            // The item has to be set up for issue from the cost centre before the daily-issue list
            // returns a Rid for it.
            Assert.Equal("Submited", Data(Api.Post(P + "SaveIssueItems", new { ItemCode = item, FromCC = cc })));
            var rid = (string)Api.Get(P + "GetItemsDailyIssueSK?CCode=" + cc + "&RID=1")["Data"].Single()["Rid"];
            // Issues 3 of the 8 on 2 December; the transaction number follows a ',' in the answer.
            var tran = Data(Api.Post(P + "SaveDailyIssueItems", new { Rid = rid, Qty = "3", ItemCode = item, Date = "02/12/2026", Remarks = "site", FromCC = cc, Createdby = Api.Admin, RoleID = "1" })).Split(',')[1];
            // An issue that is not yet approved does not count as issued.
            Assert.Equal(0m, (decimal)Report("GetStockReconcilationData?CCCode=" + cc + "&Type=").Single()["Issued"]);
            Assert.Equal("Submitted", Put(P + "ApproveDailyIssue", new { Tranno = tran, Remarks = "ok", Status = "Approve", RoleID = "1", Createdby = Api.Admin }));

            var row = Report("GetStockReconcilationData?CCCode=" + cc + "&Type=").Single();
            // Expected is received − issued = 8 − 3 = 5; Difference is expected − stock = 5 − 5 =
            // 0.
            Assert.Equal(new[] { 8m, 3m, 5m, 5m, 0m }, new[] { "Received", "Issued", "Expected", "Stock", "Difference" }.Select(f => (decimal)row[f]));
            var issued = Report("GetStockReconcilationSummaryData?CCCode=" + cc + "&Type=&For=Issued&ItemCode=" + item).Single();
            Assert.Equal(tran, (string)issued["RefNo"]);
            Assert.Equal(3m, (decimal)issued["Qty"]);
            // An empty For returns both movements of the item, the receipt and the issue.
            Assert.Equal(2, Report("GetStockReconcilationSummaryData?CCCode=" + cc + "&Type=&For=&ItemCode=" + item).Count());
        }

        [Fact]
        public void ProfitAndLossTakesIncomeAndExpenseLedgersOfTheYear()
        {
            var group = Api.Unique("Direct");
            // A group of nature "E" that counts towards gross profit; it has to be approved before
            // a ledger can be placed under it.
            Assert.Equal("Submitted", Data(Api.Post(A + "SaveUpdateMasterGroup", new { GroupNameList = group, NatureGroupId = "E", GrossProfitCalcList = "Y", Createdby = Api.Admin, Action = "Add", RoleId = Api.AdminRoleId })));
            var groupId = (string)Api.Get(A + "GetVerificationMasterGroups?Roleid=1")["Data"].First(g => (string)g["GroupName"] == group)["GroupId"];
            Assert.Equal("Submitted", Put(A + "ApproveMasterGroup", new { GroupId = groupId, GroupName = group, Action = "Approve", ApprovalNote = "ok", Createdby = Api.Admin, RoleId = Api.AdminRoleId }));
            // The account head is the first one offered for the General ledger type.
            var general = (string)Api.Get(A + "GetLedgerTypes")["Data"].First(x => (string)x["LedgerTypeName"] == "General")["LedgerTypeId"];
            var head = (string)Api.Get(A + "GetLedgerAccHeadsbyLedgerType?Ledgertype=" + general)["Data"][0]["AccHeadVal"];
            var ledger = Api.Unique("Wages");
            // The opening balance of 1000 is dated 2026-04-01, which should place it in the 2026
            // year and not in 2025.
            Assert.Equal("Submitted", Data(Api.Post(A + "SaveLedger", new { GroupId = groupId, AccountHead = head, LedgerValueType = "Debit", LedgerName = ledger, OpeningBalance = 1000, BalanceAsOnDate = "2026-04-01", Createdby = Api.Admin, Action = "Add", RoleId = Api.AdminRoleId, LedgerTypeId = general })));
            // SingleOrDefault gives null when the ledger is absent and throws if it appears twice
            // in the direct expense list.
            Func<string, JToken> find = year => Api.Get(R + "GetProfitAndLossData?FromYear=" + year + "&ToYear=" + year + "&ReportType=Ledger")["Data"]["DirectExpenseList"].SingleOrDefault(l => (string)l["LedgerName"] == ledger);
            // An unapproved ledger stays out of the profit and loss.
            Assert.Null(find("2026"));
            var id = (int)Api.Get(A + "GetVerificationLedgerDetails?Roleid=1")["Data"].First(l => (string)l["Name"] == ledger)["Id"];
            Assert.Equal("Submitted", Put(A + "ApproveLedger", new { LedgerId = id, LedgerName = ledger, Action = "Approve", ApprovalNote = "ok", RoleId = Api.AdminRoleId, Createdby = Api.Admin }));
            Assert.Equal(1000.0, (double)find("2026")["Value"]);
            Assert.Equal(group, (string)find("2026")["GroupName"]);
            // For 2025 the ledger is listed, but with a value of 0.
            Assert.Equal(0.0, (double)find("2025")["Value"]);
        }

        [Fact]
        public void HomeChartShowsApprovedBudgetsToTheBudgetReportRole()
        {
            // Creates a cost centre with an approved budget of 75000 and returns its code.
            var cc = CostCentreBudgetTests.BudgetedCostCentre(75000);
            var chart = Report("GetDataForChart?Currentroleid=1");
            Assert.True((bool)chart["CheckAccess"]);
            // The approved budget shows in the first chart series only, with its full value.
            Assert.Equal(75000.0, (double)chart["ChartCostCenter1"].Single(c => (string)c["CCCode"] == cc)["BudgetValue"]);
            Assert.DoesNotContain(chart["ChartCostCenter2"], c => (string)c["CCCode"] == cc);
            // Role 999 is refused access to the chart.
            Assert.False((bool)Report("GetDataForChart?Currentroleid=999")["CheckAccess"]);
        }

        [Fact]
        public void EmployeeDataIsReadByUserName()
        {
            var user = Api.Unique("user");
            var reg = HRStaffTests.Registration(HRStaffTests.NewCategory(), Api.Unique("Emp"));
            // A username and password are set on the registration so the report can find the
            // employee by username once the registration is approved.
            reg["UserName"] = user;
            reg["Pwd"] = "secret@1";
            Assert.Equal("Submited", HRStaffTests.Approve(reg, HRStaffTests.Register(reg)));
            Assert.Equal((string)reg["FirstName"], (string)Report("GetEmployeeData?username=" + user)["FirstName"]);
            // An unknown username gives a JSON null in Data rather than an error.
            Assert.Equal(JTokenType.Null, Report("GetEmployeeData?username=" + Api.Unique("nobody")).Type);
        }

        [Fact]
        public void UnapprovedOrUnknownRecordsStayOutOfTheReports()
        {
            var c = PaidClientInvoice(CostCentreBudgetTests.ApprovedCostCentre().Code, "2026-12-05");
            var inv = Api.Unique("INV");
            // A second invoice is saved against the same PO at another cost centre code but never
            // approved.
            Assert.True((bool)Api.Post(A + "SaveClientInvoiceCreation", new { PONumber = c[2], RANO = "RA2", CCCode = "CC-X", ClientInvoiceNo = inv, InvoiceDate = "2026-11-02", InvoiceMakingDate = "2026-11-02", BasicValue = 100, Total = 118, InvoiceType = "Service", Clientcode = c[0], SubClientcode = c[1], InvoiceSubType = "1", CreatedBy = Api.Admin, Roleid = 1 })["Data"]);
            var rows = Report("GetClientInvoiceData?Client=" + c[0] + "&SubClient=" + c[1] + "&From=&To=&CCCode=Select All&PO=Select All&Type=All");
            // Only the approved, receipted invoice is listed; the unapproved one is left out.
            Assert.Equal(new[] { c[3] }, rows.Select(r => (string)r["ClientInvoiceNo"]));
            // The test expects the Unpaid view to be empty for this client.
            Assert.Empty(Report("GetClientInvoiceData?Client=" + c[0] + "&SubClient=Select All&From=&To=&CCCode=Select All&PO=Select All&Type=Unpaid"));
            Assert.Empty(Report("GetCCByVendor?VendorCode=" + Api.Unique("V") + "&VendorType=Supplier"));
            // An unknown PO number makes the detail route answer HTTP 400 instead of an empty
            // result.
            Assert.Equal(400, (int)Api.Send("GET", R + "GetSupplierPObyPO?PONo=" + Api.Unique("PO")).StatusCode);
            // A cost centre with no accrued value reports an interest rate of 0.
            Assert.Equal(0m, (decimal)Report("GetAccruedInterestbyCC?CCCode=" + Api.Unique("CC"))["InterestRate"]);
        }
    }
}
