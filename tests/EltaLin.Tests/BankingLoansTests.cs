/*
 * Drives the Accounts API end to end over HTTP. Each test makes its own records, with names from
 * Api.Unique, and posts them. It finds each record's server id by searching a verification list
 * for that unique value, then updates, approves and reads the record back. The helpers unwrap the
 * status word in the answer's Data field, and any answer other than 200 throws from Api.Read and
 * fails the test. The only state the tests share is the approval workflow set by the static
 * constructor and one lazily made asset group and sub-group that every bank sits under. Groups,
 * ledgers, cost centres and IT codes come from helpers of GroupsLedgersTaxesTests and
 * CostCentreBudgetTests.
 */
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;
using Xunit;

namespace EltaLin.Tests
{
    // Banks, cheques, bank and cash vouchers, journal vouchers, term and unsecured loans and fixed
    // deposits (Accounts), created, verified and approved over HTTP by the administrator, who is the
    // one level of approval of their master operations.
    public class BankingLoansTests
    {
        /// <summary>
        /// Relative to the client's base address, which ends in a slash, so every route here
        /// resolves under api/Accounts.
        /// </summary>
        const string A = "api/Accounts/";

        /// <summary>
        /// A static constructor runs once, before xUnit creates the first instance of this class,
        /// so every test below finds the administrator set as approver. If it throws (any non-200
        /// answer), the type fails to initialise and every test in the class fails with a
        /// TypeInitializationException.
        /// </summary>
        static BankingLoansTests()
        {
            Api.AdminApproves(1201, 1202, 1204, 1300, 200, 1302, 1303, 1304, 1305, 1306, 1307, 1308, 1309, 242, 1311, 1312, 1313, 1314, 1315, 1316, 1317);
        }

        /// <summary>
        /// Save, update and approve routes answer a JSON object whose Data is a status word such as
        /// "Submited", "Exists" or "Failed". The tests compare that exact word, spelling included.
        /// </summary>
        static string Data(JToken answer) { return (string)answer["Data"]; }
        static string Post(string route, object body) { return Data(Api.Post(A + route, body)); }
        /// <summary>
        /// Goes through Send and Read because Api has no PUT shortcut; a non-200 answer still
        /// throws.
        /// </summary>
        static string Put(string route, object body) { return Data(Api.Read(Api.Send("PUT", A + route, body))); }

        // The first row of a list route whose field has the value.
        static JToken Row(string route, string field, string value)
        {
            // Gives null when no row matches, so a failed save usually surfaces as a
            // NullReferenceException at the caller's indexer. Because the value searched for comes
            // from Api.Unique, the first match is the record this test made.
            return Api.Get(A + route)["Data"].FirstOrDefault(r => (string)r[field] == value);
        }

        // An approved group of assets and its approved sub-group, made once.
        static readonly System.Lazy<(string Group, int Sub)> Group = new System.Lazy<(string, int)>(() =>
        {
            // The factory runs once, on the first Group.Value, even if two tests ask at the same
            // time, so every bank of the run shares this group and sub-group.
            var group = GroupsLedgersTaxesTests.ApprovedGroup(Api.Unique("Bank accounts"));
            return (group, GroupsLedgersTaxesTests.ApprovedSubGroup(group, Api.Unique("Current accounts")));
        });

        /// <summary>
        /// NatureGroupId "A" is what makes GetVerificationBankbyid report "Assets". The default
        /// opening of 100000 is the base of the balance arithmetic in the term loan test.
        /// </summary>
        static object Bank(string accountNo, decimal opening = 100000) => new
        {
            BankName = "Bank " + accountNo, Banklocation = "Hyderabad", AccountType = "Current", Accountno = accountNo,
            AccountHolderName = "Firm", OpeningBalance = opening, MinimumBalance = 1000, AccOpeningDate = "2026-01-01",
            BalanceAsOn = "2026-01-01", NatureGroupId = "A", GroupId = Group.Value.Group, SubGroupId = Group.Value.Sub.ToString(), RoleId = 1, Createdby = Api.Admin
        };

        // An approved bank account; its id.
        static int ApprovedBank(decimal opening = 100000)
        {
            var no = Api.Unique("AC");
            Assert.Equal("Submited", Post("SaveNewBankDetails", Bank(no, opening)));
            // The save answers only a status word, so the id is read from the pending list by the
            // unique account number.
            var id = (int)Row("GetVerificationBankAccounts?Roleid=1", "Accountno", no)["Bankid"];
            Assert.Equal("Submited", Put("ApproveBankAccounts", new { Bankid = id, Action = "Approve", RoleId = 1, Createdby = Api.Admin }));
            return id;
        }

        /// <summary>
        /// Unlike Row, First throws when the bank is missing, which fails the test right at the
        /// lookup.
        /// </summary>
        static JToken BankRow(int id) => Api.Get(A + "GetAllBankDetails")["Data"].First(r => (int)r["Bankid"] == id);

        [Fact]
        public void BankAccountIsCreatedUpdatedApprovedAndClosed()
        {
            var no = Api.Unique("AC");
            Assert.Equal("Submited", Post("SaveNewBankDetails", Bank(no)));
            var row = Row("GetVerificationBankAccounts?Roleid=1", "Accountno", no);
            var id = (int)row["Bankid"];
            // "0" is the status the verification list shows before approval; the full list shows
            // "Approved" afterwards.
            Assert.Equal("0", (string)row["Status"]);
            // An anonymous object cannot gain a member, so the body is turned into a JObject to
            // add Bankid for the full update.
            var update = JObject.FromObject(Bank(no, 250000));
            update["Bankid"] = id;
            Assert.Equal("Updated", Put("UpdateBankDetails", update));
            // This partial update changes only location and minimum balance, so 197 expects the
            // 250000 from the full update and 198 expects Secunderabad from this one.
            Assert.Equal("Submitted", Put("UpdateReturnedbankAcc", new { Bankid = id, Banklocation = "Secunderabad", MinimumBalance = 500, RoleId = 1, Createdby = Api.Admin }));
            Assert.Equal("Submited", Put("ApproveBankAccounts", new { Bankid = id, Action = "Approve", RoleId = 1, Createdby = Api.Admin }));
            var byId = Api.Get(A + "GetVerificationBankbyid?Bankid=" + id)["Data"];
            Assert.Equal(Group.Value.Sub.ToString(), (string)byId["SubGroupId"]);
            Assert.Equal("Assets", (string)byId["NatureGroupName"]);
            row = BankRow(id);
            Assert.Equal("Approved", (string)row["Status"]);
            Assert.Equal(250000m, (decimal)row["OpeningBalance"]);
            Assert.Equal("Secunderabad", (string)row["Banklocation"]);
            // Only once approved does the bank appear among deposit banks, where its id comes back
            // as the string Bank_Id.
            Assert.Contains(Api.Get(A + "GetBankDetailsfordeposit")["Data"], b => (string)b["Bank_Id"] == id.ToString());

            // Closing is refused until a close notification has been made and approved. Steps 202
            // and 203 do that, so the same call at 204 then answers "Closed".
            Assert.Equal("Failed", Put("CloseBankAccounts", new { Bankid = id, Createdby = Api.Admin }));
            Assert.Equal("Notified", Put("SaveBankCloseNotifications", new { Bankid = id, Action = "Notify", ClosingDate = "2026-12-31", RoleId = 1, CloseRemarks = "closing", Createdby = Api.Admin }));
            Assert.Equal("Notified", Put("SaveBankCloseNotifications", new { Bankid = id, Action = "Approve", ClosingDate = "2026-12-31", RoleId = 1, Createdby = Api.Admin }));
            Assert.Equal("Closed", Put("CloseBankAccounts", new { Bankid = id, Createdby = Api.Admin }));
            Assert.Equal("Closed", (string)BankRow(id)["BankStatus"]);
        }

        [Fact]
        public void ChequeBookIsSavedReturnedAndVerified()
        {
            var bank = ApprovedBank();
            var remarks = Api.Unique("book");
            // The book covers leaves 500 to 509, and the unique remarks are how the book's id is
            // found.
            Assert.Equal("Successfull", Post("Savecheque", new { BankName = bank.ToString(), ChequeOpeningDate = "2026-02-01", FirstChequeno = "500", LastChequeno = "509", Remarks = remarks, RoleID = 1, CreatedBy = Api.Admin }));
            var id = (int)Row("GetCheque?Roleid=1", "Remarks", remarks)["chequeid"];
            // Narrowing the range to 500–504 before verification means only five leaves are
            // issued: 220 expects exactly 500, 501, 502, 503 and 504, in that order.
            Assert.Equal("Successfull", Put("Updatecheque", new { BankName = bank.ToString(), FirstChequeno = "500", LastChequeno = "504", ChqOpeningDate = "05-Feb-2026", Remarks = remarks, chequeid = id, RoleID = 1, CreatedBy = Api.Admin }));
            var book = Api.Get(A + "GetchqverificationbyId?chqid=" + id)["Data"][0];
            Assert.Equal("504", (string)book["LastChequeno"]);
            Assert.Equal("Submitted", Put("VerifyCheque", new { chequeid = id, Apprstatus = "Approve", ApprovalRemarks = "ok", RoleID = 1, CreatedBy = Api.Admin }));
            var leaves = Api.Get(A + "GetChequeNos?bankname=" + bank)["Data"].Select(c => (string)c["Cheque_No"]).ToList();
            Assert.Equal(new[] { "500", "501", "502", "503", "504" }, leaves);
        }

        [Fact]
        public void WithdrawalAndBankTransferAreSavedVerifiedAndPrinted()
        {
            int from = ApprovedBank(), to = ApprovedBank();
            var name = Api.Unique("Payee");
            // Unlike the other saves, this one answers the new reference number in Data, which
            // Getprint takes at 233.
            var refno = Post("SaveWithdrawl", new { Name = name, From = from.ToString(), Mode_of_Pay = "NEFT", No = "UTR1", Date = "2026-03-01", Remarks = "petty", Amount = 3000, RoleID = 1 });
            var id = (int)Row("GetWithdrawns?Roleid=1", "Name", name)["Id"];
            // The update raises the amount from 3000 to 4000 and changes the instrument number to
            // UTR2. The read-back and the print both show the updated values.
            Assert.Equal("Successfull", Put("Updatewithdraw", new { Name = name, From = from.ToString(), Mode_of_Pay = "NEFT", No = "UTR2", Date = "2026-03-02", Remarks = "petty", Amount = 4000, Id = id, RoleID = 1, Createdby = Api.Admin }));
            Assert.Equal(4000m, (decimal)Api.Get(A + "GetReturnwithdrawbyId?BankTranid=" + id)["Data"]["Amount"]);
            Assert.Equal("Submitted", Put("Verifywithdraw", new { Id = id, Approvalstatus = "Approve", ApprovalRemarks = "ok", RoleId = 1, Createdby = Api.Admin }));
            var print = Api.Get(A + "Getprint?Refno=" + refno)["Data"];
            Assert.Equal(name, (string)print["Payto"]);
            Assert.Equal("UTR2", (string)print["no"]);

            var remarks = Api.Unique("move");
            // The transfer of 10000 is between two freshly approved banks, each opened with
            // 100000, so no balance check refuses it.
            Assert.Equal("Successfull", Post("SaveBankDeposit", new { From = from.ToString(), To = to.ToString(), Mode_of_Pay = "RTGS", No = "R1", Date = "2026-03-05", Remarks = remarks, Amount = 10000, RoleID = 1 }));
            var transfer = Row("GetBankDeposit?Roleid=1", "Remarks", remarks);
            Assert.Equal("Submitted", Put("Verifybankdeposit", new { Refno = (string)transfer["Refno"], Approvalstatus = "Approve", RoleID = 1, Createdby = Api.Admin }));
            Assert.Equal("Approved", (string)Api.Get(A + "GetReturnbanktransferbyId?BankTranrefno=" + transfer["Refno"])["Data"]["ApprovalStatus"]);
        }

        [Fact]
        public void CentralDayBookGivesCostCentreCashForDepositsAndTransfers()
        {
            var bank = ApprovedBank();
            // Two fresh cost centres: cc is funded and pays out, and other only receives the 2000
            // transfer.
            string cc = CostCentreBudgetTests.ApprovedCostCentre().Code, other = CostCentreBudgetTests.ApprovedCostCentre().Code, remarks = Api.Unique("cdb");
            Assert.Equal("Successfull", Post("Savecentraldaybook", new { TransferDate = "2026-03-10", TransferType = "CostCenter", CostCenter = cc, Remarks = remarks, Amount = 8000, RoleID = "1", Createdby = Api.Admin }));
            var rowid = (string)Row("Getcentraldaybook?Roleid=1", "Remarks", remarks)["Rowid"];
            // The 8000 entry is raised to 9000 before verification, so after verification cc's
            // cash is 9000.00.
            Assert.Equal("Successfull", Put("UpdateCentralDaybookData", new { Rowid = rowid, Remarks = remarks, Amount = 9000, RoleID = "1", Createdby = Api.Admin }));
            Assert.Equal(9000m, (decimal)Api.Get(A + "GetcdbverificationbyId?Rowid=" + rowid)["Data"][0]["Amount"]);
            Assert.Equal("Submitted", Put("Verifycdb", new { Rowid = rowid, Remarks = "ok", Appstatus = "Approve", RoleID = "1", Createdby = Api.Admin }));
            Assert.Equal("9000.00", (string)Api.Get(A + "GetCCCash?id=" + cc)["Data"][0]["SelfCCBalance"]);

            var deposit = Api.Unique("dep");
            // The 1500 deposit into the bank is taken from cc's cash once verified at 259.
            Assert.Equal("Successfull", Post("Saveccbankdeposit", new { Transfer_Cost_Center = cc, CC_Amount = "9000", Transfer_Date = "2026-03-13", Transfer_Bank = bank.ToString(), Transfer_Amount = 1500, Description = deposit, RoleID = 1 }));
            var id = (int)Row("GetDeposit?Roleid=1", "Remarks", deposit)["Id"];
            Assert.Equal("Submitted", Put("Verifydeposit", new { Id = id, Approvalstatus = "Approve", RoleID = 1, Createdby = Api.Admin }));

            Assert.Equal("Successfull", Post("Savecccashtransfer", new { GPSessionCCCode = cc, CashTransferCCCode = other, CCTransferDate = "2026-03-11", CCTransferRemarks = "to site", CCTransferAmount = 2000, RoleID = 1, Createdby = Api.Admin }));
            var voucher = (string)Row("Getcccashtransfer?Roleid=1", "PaidAgainstCCCode", other)["Voucherno"];
            // The second comma-separated part of OtherCCCodename is expected to be "Site "
            // followed by the receiving cost centre's code.
            Assert.Equal("Site " + other, ((string)Api.Get(A + "GetcccashtransferverificationbyId?Tranno=" + voucher)["Data"].Single()["OtherCCCodename"]).Split(',')[1].Trim());
            Assert.Equal("Submitted", Put("VerifyCCCashTransfer", new { Voucherno = voucher, Approvalstatus = "Approve", RoleID = 1, Createdby = Api.Admin, UID = 1 }));
            // cc's cash after verification of all three movements: 9000 in, 1500 deposited, 2000
            // transferred, giving 9000 − 1500 − 2000 = 5500.00. The other cost centre holds just
            // the 2000.
            Assert.Equal("5500.00", (string)Api.Get(A + "GetCCCash?id=" + cc)["Data"][0]["SelfCCBalance"]);
            Assert.Equal("2000.00", (string)Api.Get(A + "GetCCCash?id=" + other)["Data"][0]["SelfCCBalance"]);
            var print = Api.Get(A + "Getprintcashvoucher?Vid=" + voucher)["Data"];
            Assert.Equal(voucher, (string)print["VRNo"]);
            // The print spells the transfer of 2000 in words.
            Assert.Equal("Two Thousand Rupees Only", (string)print["Rupees"]);

            // a project manager's cash voucher report: the vouchers of the cost centres given to the user
            var manager = Api.Unique("pm");
            Assert.Equal("Submitted", Post("SaveNewUser", new { Username = manager, Password = "pm@123", Firstname = "Pat", Lastname = "M", Createdby = Api.Admin, Action = "Insert" }));
            // The new user gets role 1 and both cost centres as a comma-separated list, which is
            // what the Project Manager report filters on.
            Assert.Equal("Submitted", Post("SaveEmpRoleAssign", new { Username = manager, RoleId = 1, Createdby = Api.Admin, Action = "Insert", CCCode = cc + "," + other }));
            var report = Api.Post(A + "GetCashVocherRepostDetails", new { PaidAgainstCC = "Select", PaidToCC = other, DCA = "SelectAll", SubDCA = "Select", ITCode = "Select",
                Fromdate = "2026-01-01", Todate = "2099-12-31", ReportBy = "DCA", Role = "Project Manager", User = manager, SessionCC = cc })["Data"];
            Assert.Equal(voucher, (string)report.Single()["VoucherId"]);
            // The only voucher paid to other is the transfer, and the balance shown equals cc's
            // 5500 from 265.
            Assert.Equal(5500m, (decimal)report.Single()["Balance"]);

            // the grouped report lists what the details report lists to an accountant of the other cost centre: nothing of this one
            var accountant = new { PaidAgainstCC = cc, PaidToCC = "SelectAll", DCA = "SelectAll", SubDCA = "Select", ITCode = "Select",
                Fromdate = "2026-01-01", Todate = "2099-12-31", ReportBy = "DCA", Role = "Accountant", User = manager, SessionCC = other };
            // Seen from other's session as an accountant, vouchers paid against cc are left out.
            // The details report and the grouped report both come back empty.
            Assert.Empty(Api.Post(A + "GetCashVocherRepostDetails", accountant)["Data"]);
            Assert.Empty(Api.Post(A + "GetCashVocherRepostDetailsGroup", accountant)["Data"]);
        }

        [Fact]
        public void CashVoucherCarriesTheItCodeOfItsSubDca()
        {
            var cc = CostCentreBudgetTests.ApprovedCostCentre().Code;
            var it = CostCentreBudgetTests.ApprovedItCode();
            // A Self payment comes back already approved, with no separate verification step. Its
            // sub-DCA is tied to the fresh IT code.
            Assert.StartsWith("Approved SuccessFully,", Post("SaveGeneralCashPayment", new { GPCash_TransactionMode = "Self", GPSessionCCCode = cc, GPCash_CCCode = cc, GPCash_Date = "2026-03-05",
                GPCash_PaidDate = "2026-03-05", GPCash_DCACode = "D1", GPCash_SDCACode = CostCentreBudgetTests.ApprovedSubDca(it.Id), GPCash_Name = "Printer", GPCash_Amount = 100, RoleID = 1, Createdby = Api.Admin }));
            // Single fails unless the fresh cost centre has exactly one IT code in its cash book,
            // the one carried over from the sub-DCA.
            Assert.Equal(it.Code, (string)Api.Get(A + "GetCashBookITCodes?CCCode=" + cc + "&PaidAgainstCC=SelectAll")["Data"].Single()["ITCode"]);
            // the cash voucher report by that IT code, and the totals of all IT codes
            var report = new { PaidAgainstCC = cc, PaidToCC = "SelectAll", DCA = "Select", SubDCA = "Select", ITCode = it.Code,
                Fromdate = "2026-01-01", Todate = "2099-12-31", ReportBy = "IT", Role = "Accountant", User = Api.Admin, SessionCC = cc };
            Assert.Equal(100m, (decimal)Api.Post(A + "GetCashVocherRepostDetails", report)["Data"].Single()["Debit"]);
            // The cost centre has only this payment, so the total over all IT codes equals its
            // 100.
            Assert.Equal(100m, (decimal)Api.Post(A + "GetCashVocherRepostTotal", new { report.PaidAgainstCC, report.PaidToCC, report.DCA, report.SubDCA, ITCode = "SelectAll",
                report.Fromdate, report.Todate, report.ReportBy, report.Role, report.User, report.SessionCC })["Data"].Single()["DebitTotal"]);
        }

        [Fact]
        public void JournalVoucherIsSavedUpdatedApprovedAndReportedOnItsLedgers()
        {
            var group = GroupsLedgersTaxesTests.ApprovedGroup(Api.Unique("JV group"));
            var debit = GroupsLedgersTaxesTests.ApprovedLedger(group, Api.Unique("Site cash"), "Debit", 1000);
            var credit = GroupsLedgersTaxesTests.ApprovedLedger(group, Api.Unique("Loan"), "Credit", 500);
            string remarks = Api.Unique("jv"), ledgers = debit + "," + credit;
            // Ledgers, Trantypes and Ledgeramounts are parallel comma lists paired by position:
            // the first ledger is debited 500 and the second credited 500.
            Assert.Equal("Successfull", Post("Savejournal", new { JVCreationDate = "2026-05-15", JVRemarks = remarks, Amount = "500", Ledgers = ledgers, Trantypes = "Debit,Credit", Ledgeramounts = "500,500", Roleid = 1, CreatedBy = Api.Admin }));
            var tranNo = (string)Row("GetVerificationJV?Roleid=1", "JVRemarks", remarks)["TranNo"];
            // The update goes through POST, not PUT, and changes both lines to 600 and the date to
            // the 16th.
            Assert.Equal("Successfull", Post("Saveupdatejournal", new { JVCreationDate = "2026-05-16", JVRemarks = remarks, Amount = "600", Ledgers = ledgers, Trantypes = "Debit,Credit", Ledgeramounts = "600,600", TranNo = tranNo, Roleid = 1, CreatedBy = Api.Admin }));
            var lines = Api.Get(A + "GetJVledgerDetailsbyTranno?TranNo=" + tranNo)["Data"];
            Assert.Equal("Credit", (string)lines.Single(l => (string)l["Ledgerids"] == credit.ToString())["Trantypes"]);
            Assert.Equal("Successfull", Put("ApproveJV", new { Action = "Approve", Roleid = 1, TranNo = tranNo, ApprovalNote = "ok", CreatedBy = Api.Admin }));
            var jv = Api.Get(A + "GetVerificationJVbyNo?TranNo=" + tranNo)["Data"];
            Assert.Equal("Approved", (string)jv["Status"]);
            Assert.Equal("600.00", (string)jv["Amount"]);

            // The range is the financial year from 2026-04-01, which holds the JV dated
            // 2026-05-16. The last row's Balance is the closing running balance.
            string Balance(int ledger) => (string)Api.Get(A + "GetLedgerReportData?LedgerId=" + ledger + "&FromDate=2026-04-01&ToDate=2027-03-31&CurrentYear=2026&Nextyear=2027")["Data"]["LedgerReportData"].Last()["Balance"];
            // The debit ledger opens at 1000 Dr and gains the 600 debit, giving 1,600.00 Dr. The
            // credit ledger opens at 500 Cr and gains the 600 credit, giving 1,100.00 Cr.
            Assert.Equal("1,600.00 Dr", Balance(debit));
            Assert.Equal("1,100.00 Cr", Balance(credit));
        }

        [Fact]
        public void TermLoanAgencyLoanAndPaymentAreApproved()
        {
            var agencyName = Api.Unique("Agency");
            var group = Api.Unique("Term loans");
            // "L" puts the agency's group under liabilities, and 333 checks that the agency
            // reports that group's name.
            var groupId = GroupsLedgersTaxesTests.ApprovedGroup(group, "L");
            Assert.Equal("Submitted", Post("SaveAgency", new { AgencyName = agencyName, AgencyAddress = "Mumbai", Action = "Add", RoleId = 1, NatureGroupId = "L", GroupId = groupId, Createdby = Api.Admin }));
            var agency = (string)Row("GetApprovalTLAgency?Roleid=1", "AgencyName", agencyName)["AgencyId"];
            Assert.Equal(group, (string)Api.Get(A + "GetApproveTLAgencyCodebyid?id=" + agency)["Data"]["GroupName"]);
            Assert.Equal("Submitted", Put("EditTermLoanAgency", new { AgencyId = agency, AgencyName = agencyName, AgencyAddress = "Mumbai 1", Action = "Update", RoleId = 1, Createdby = Api.Admin }));
            Assert.Equal("Submitted", Put("ApproveTLAgency", new { RoleId = 1, AgencyId = agency, Action = "Approve", RemarksNote = "ok", Createdby = Api.Admin }));
            Assert.Contains(Api.Get(A + "GetAllAgencyCodes")["Data"], a => (string)a["Agencycode"] == agency);

            var loanNo = Api.Unique("TL");
            var bank = ApprovedBank().ToString();
            // TotalAmt is the disbursal plus processing: 500000 + 5000 = 505000.
            Assert.Equal("Successfull", Post("SaveTLDetails", new
            {
                LoanType = "Capital", LoanNo = loanNo, AgencyNo = agency, LoanAppliedDate = "2026-01-05", DisbursalAmt = "500000", ProcessingAmt = "5000",
                TotalAmt = "505000", Installmentstartdate = "2026-02-01", InstallmentEndDate = "2027-01-01", InstallmentNos = "12", Emifrequency = "Monthly",
                IntrestRate = "9", BankName = bank, Bankdate = "2026-01-10", Modeofpay = "RTGS", Instrumentno = "X1", Loanpurpose = "machinery", RoleId = 1, Createdby = Api.Admin
            }));
            var loanId = (int)Row("GetVerificationtlDetails?Roleid=1", "LoanNo", loanNo)["Termloanid"];
            Assert.Equal("Submitted", Put("Verifytermloan", new { Termloanid = loanId, AppRemarks = "ok", Appstatus = "Approve", RoleId = 1, Createdby = Api.Admin }));
            // In this list the loan number comes back in the Loanid field.
            Assert.Contains(Api.Get(A + "GetAllloans?Type=Capital")["Data"], l => (string)l["Loanid"] == loanNo);

            Assert.Equal("Successfull", Post("Savetermloanpaymentdetails", new
            {
                PaymentType = "EMI", LoanNo = loanNo, Principleamt = "40000", IntrestAmt = "3000", instno = 1, TLPRemarks = "emi", BankName = bank,
                Bankdate = "2026-02-01", Modeofpay = "NEFT", Instrumentno = "N1", BankRemarks = "paid", TotalAmount = "43000", RoleId = 1, Createdby = Api.Admin
            }));
            var tno = (string)Row("GetVerificationtlPDetails?Roleid=1", "LoanNo", loanNo)["TNO"];
            Assert.Equal("Submitted", Put("Verifytermloanpayment", new { TNO = tno, Apprstatus = "Approve", ApprovalRemarks = "ok", RoleId = 1, Createdby = Api.Admin }));
            // Only the principal reduces the loan: 505000 − 40000 = 465000.00. The 3000 interest
            // does not.
            Assert.Equal("465000.00", (string)Api.Get(A + "GetAgencycode?Type=" + loanNo)["Data"][0]["BalAmount"]);
            // the disbursal came into the bank and the EMI went out of it: 100000 + 500000 - 43000
            object Withdraw(int amount) => new { Name = "x", From = bank, Mode_of_Pay = "NEFT", No = "W1", Date = "2026-03-01", Amount = amount, RoleID = 1 };
            // So the bank was credited the disbursal, not TotalAmt, and debited the whole EMI
            // including interest. One rupee over 557000 is refused, and exactly 557000 passes. The
            // second call really saves a withdrawal; only the refusal word is checked.
            Assert.Equal("Insufficient Balance", Post("SaveWithdrawl", Withdraw(557001)));
            Assert.NotEqual("Insufficient Balance", Post("SaveWithdrawl", Withdraw(557000)));
        }

        [Fact]
        public void UnsecuredLoanIsCreatedUpdatedApprovedAndRepaid()
        {
            var bank = ApprovedBank();
            var loanNo = Api.Unique("UL");
            // LoanType also serves as Remarks. The refno is null on save and is needed on update
            // to locate the loan; LoanAmount stays 50000 while LoanfinalAmount carries the amount
            // under test.
            object Loan(string type, decimal amount, string refno = null) => new
            {
                LoanNo = loanNo, LoanDate = "2026-04-01", Name = "Director", LoanAmount = 50000, BankID = bank, ModeofPay = "NEFT", UnsLoanPaymentNo = "U1",
                PaymentDate = "2026-04-01", LoanfinalAmount = amount.ToString(), Remarks = type, Createdby = Api.Admin, LoanType = type, RateOfIntrest = 8,
                BankTransactionRefNo = refno, Roleid = 1
            };
            Assert.Equal("Submitted", Post("SaveNewUnsecuredLoan", Loan("New", 50000)));
            var refNo = (string)Row("GetVerificationUnsecuredLoans?Roleid=1&type=New", "LoanNo", loanNo)["BankTransactionRefNo"];
            Assert.Equal("Updated", Put("UpdateUnsecuredLoan", Loan("New", 60000, refNo)));
            Assert.Equal("Submitted", Put("ApproveLoan", new { BankTransactionRefNo = refNo, Action = "Approve", Roleid = 1, Type = "New", Createdby = Api.Admin }));
            Assert.Equal("Approved", (string)Api.Get(A + "GetLoanbyRefno?TransRefno=" + refNo + "&Type=New")["Data"]["Status"]);
            Assert.Contains(Api.Get(A + "GetUnsecuredLoanNumbers")["Data"], l => (string)l["LoanNumber"] == loanNo);
            // The amount still to return is the final amount after the update, 60000, not the
            // 50000 LoanAmount.
            Assert.Equal(60000m, (decimal)Api.Get(A + "GetLoanReturnAmount?Loanno=" + loanNo)["Data"]);

            // A return larger than what is outstanding (70000 > 60000) answers "NotEnough".
            Assert.Equal("NotEnough", Post("SaveNewUnsecuredLoan", Loan("Return", 70000)));
            Assert.Equal("Submitted", Post("SaveNewUnsecuredLoan", Loan("Return", 10000)));
            // The 10000 return lowers the outstanding amount already on save, without approval:
            // 60000 − 10000 = 50000.
            Assert.Equal(50000m, (decimal)Api.Get(A + "GetLoanReturnAmount?Loanno=" + loanNo)["Data"]);
        }

        [Fact]
        public void FixedDepositIsOpenedPartlyWithdrawnPaidInterestAndClosed()
        {
            var bank = ApprovedBank();
            var fd = Api.Unique("FD");
            object Open(decimal amount, string action) => new
            {
                FDRNo = fd, FDRFromDate = "2026-04-01", FDRClosingDate = "2027-04-01", FDRAmount = amount, FDRROI = 7.5, Bankid = bank.ToString(),
                Remarks = "fd", ModeofPay = "Transfer", No = "T1", PaymentDate = "2026-04-01", Roleid = 1, Action = action, Createdby = Api.Admin
            };
            Assert.Equal("Submitted", Post("SaveOpenFD", Open(30000, "Add")));
            var refNo = (string)Row("GetVerificationOpenFD?Roleid=1", "FDRNo", fd)["BankTransactionRefNo"];
            // The update, identified by the same FDRNo, raises the deposit from 30000 to 40000
            // before approval, so the balance read back is 40000.
            Assert.Equal("Updated", Put("UpdateOpenFD", Open(40000, "Update")));
            Assert.Equal("Submitted", Put("ApproveOpenFD", new { BankTransactionRefNo = refNo, Action = "Approve", Roleid = 1, Bankid = bank.ToString(), Createdby = Api.Admin }));
            Assert.Equal(40000m, (decimal)Api.Get(A + "GetFDDetailsbyFdno?Fdno=" + fd)["Data"][0]["FDRBalanceAmount"]);

            object Payment(string type, decimal principal) => new
            {
                FDRNo = fd, BankName = bank.ToString(), Remarks = type, PaymentModeofPay = "Transfer", PaymentNo = "P1", PaymentDate = "2026-06-01",
                DedDcas = "", DedSDcas = "", DedAmounts = "", FDRClosingDate = "2026-06-01", FDRAmount = principal, FDRROI = 100, Fdtype = type, Roleid = 1, Createdby = Api.Admin
            };
            // The same save route serves partial withdrawal and closing; Fdtype decides which, and
            // each kind is listed in its own verification list.
            Assert.Equal("Submitted", Post("SaveParitalFD", Payment("Partial", 12000)));
            var partial = (string)Row("GetVerificationPartialFD?Roleid=1", "FDRNo", fd)["BankTransactionRefNo"];
            Assert.Equal("Submitted", Put("ApprovePartialFD", new { BankTransactionRefNo = partial, Action = "Approve", Roleid = 1, FDRNo = fd, Fdtype = "Partial", Createdby = Api.Admin }));
            // After the approved partial withdrawal: 40000 − 12000 = 28000.
            Assert.Equal(28000m, (decimal)Api.Get(A + "GetPartialFDbyTransno?Transactionno=" + partial)["Data"]["FDRBalanceAmount"]);

            Assert.Equal("Submitted", Post("SaveFDInterest", new { FDRNo = fd, IntDate = "2026-06-30", IntAmount = "250", Bankid = bank.ToString(), PaymentModeofPay = "Transfer", PaymentNo = "I1", PaymentDate = "2026-06-30", Action = "Add", Roleid = 1, Createdby = Api.Admin }));
            var interest = (string)Row("GetVerificationFDInterest?Roleid=1", "FDRNo", fd)["BankTransactionRefNo"];
            Assert.Equal("Submitted", Put("ApproveFDInterest", new { BankTransactionRefNo = interest, Action = "Approve", Roleid = 1, Createdby = Api.Admin }));
            Assert.Equal("250.00", (string)Api.Get(A + "GetFDInterestbyTransno?Transactionno=" + interest)["Data"]["IntAmount"]);

            // Closing takes the remaining 28000. Once approved, the deposit drops out of the open
            // FD numbers.
            Assert.Equal("Submitted", Post("SaveParitalFD", Payment("Close", 28000)));
            var close = (string)Row("GetVerificationCloseFD?Roleid=1", "FDRNo", fd)["BankTransactionRefNo"];
            Assert.Equal("Submitted", Put("ApprovePartialFD", new { BankTransactionRefNo = close, Action = "Approve", Roleid = 1, FDRNo = fd, Fdtype = "Close", Createdby = Api.Admin }));
            Assert.DoesNotContain(Api.Get(A + "GetFDNumbers")["Data"], f => (string)f["FdNo"] == fd);
        }

        [Fact]
        public void DuplicatesAreRefused()
        {
            var no = Api.Unique("AC");
            Assert.Equal("Submited", Post("SaveNewBankDetails", Bank(no)));
            // A second bank with the same account number answers "Exists".
            Assert.Equal("Exists", Post("SaveNewBankDetails", Bank(no)));
            var bank = ApprovedBank();
            Assert.Equal("Successfull", Post("Savecheque", new { BankName = bank.ToString(), ChequeOpeningDate = "2026-02-01", FirstChequeno = "1", LastChequeno = "10", RoleID = 1 }));
            // A range of 5–20 overlapping 1–10 on the same bank answers "Exists".
            Assert.Equal("Exists", Post("Savecheque", new { BankName = bank.ToString(), ChequeOpeningDate = "2026-02-01", FirstChequeno = "5", LastChequeno = "20", RoleID = 1 }));
            var agency = Api.Unique("Agency");
            Assert.Equal("Submitted", Post("SaveAgency", new { AgencyName = agency, Action = "Add", RoleId = 1 }));
            Assert.Equal("Exists", Post("SaveAgency", new { AgencyName = agency, Action = "Add", RoleId = 1 }));
            var fd = new { FDRNo = Api.Unique("FD"), FDRFromDate = "2026-04-01", FDRClosingDate = "2027-04-01", FDRAmount = 1000, Bankid = bank.ToString(), PaymentDate = "2026-04-01", Roleid = 1, Action = "Add" };
            Assert.Equal("Submitted", Post("SaveOpenFD", fd));
            // A duplicate FD number answers "Exist", without an s, unlike the other duplicate
            // checks.
            Assert.Equal("Exist", Post("SaveOpenFD", fd));
        }

        [Fact]
        public void RecordsInTheWrongStateOrBeyondTheirBalanceAreRefused()
        {
            var bank = ApprovedBank(5000);
            // The bank is already approved, so approving it again answers "Failed". A full update
            // of an approved bank also answers "Failed" at 449.
            Assert.Equal("Failed", Put("ApproveBankAccounts", new { Bankid = bank, Action = "Approve", RoleId = 1, Createdby = Api.Admin }));
            var update = JObject.FromObject(Bank(Api.Unique("AC")));
            update["Bankid"] = bank;
            Assert.Equal("Failed", Put("UpdateBankDetails", update));
            // A withdrawal of 9000 from a bank opened with 5000 is refused.
            Assert.Equal("Insufficient Balance", Post("SaveWithdrawl", new { Name = "x", From = bank.ToString(), Mode_of_Pay = "NEFT", No = "1", Date = "2026-03-01", Amount = 9000, RoleID = 1 }));
            // Debits of 500 against credits of 400 answer "Not Balanced".
            Assert.Equal("Not Balanced", Post("Savejournal", new { JVCreationDate = "2026-03-15", JVRemarks = "x", Ledgers = "1,2", Trantypes = "Debit,Credit", Ledgeramounts = "500,400", Roleid = 1 }));
        }

        [Fact]
        public void AnUnreadableFieldIsAnsweredInputInvalid()
        {
            // Send is used instead of Post, so the 400 answer is returned rather than thrown. "a
            // lot" cannot be read as the decimal OpeningBalance.
            var response = Api.Send("POST", A + "SaveNewBankDetails", new { BankName = "x", OpeningBalance = "a lot", RoleId = 1 });
            Assert.Equal(HttpStatusCode.BadRequest, response.StatusCode);
            Assert.Contains("Input Invalid", response.Content.ReadAsStringAsync().Result);
        }
    }
}
