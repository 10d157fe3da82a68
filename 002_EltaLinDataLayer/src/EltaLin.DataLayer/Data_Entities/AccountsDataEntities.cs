/*
 * Declares the data-carrier classes of this namespace. Each class is only public auto-properties:
 * none validates, converts or derives a value, so every amount, date and id holds exactly what the
 * caller assigned. Only GroupsTree and BusinessApprovalHierarchy have constructors, and each
 * initializes one list. Every other List or array property starts as null, numbers start at 0 and
 * DateTime values at DateTime.MinValue. Some classes nest others (GroupsTree holds itself, Users
 * holds NewUsers, DCAdetails holds BasicDCADetails, FDPayments holds NewFDDetials, AddCostCenter
 * holds Users), so a record moves as one object graph and no state is shared between classes.
 */
using System;
using System.Collections.Generic;
using EltaLin.DataLayer.Data_Entities.HRDataEntities;

namespace EltaLin.DataLayer.Data_Entities
{
    /// <summary>
    /// Tree node that holds child nodes of its own type in Groups, so a whole hierarchy is one
    /// object graph reached from the root. ParentId and Compareid are plain integers. The class
    /// never checks them against the children it actually holds.
    /// </summary>
    public class GroupsTree
    {
        /// <summary>
        /// Gives every new node an empty, non-null Groups list, so children can be added without a
        /// null check. This covers construction only: the public setter can still replace the list
        /// with null or with another instance.
        /// </summary>
        public GroupsTree()
        {
            Groups = new List<GroupsTree>();
        }

        public int Rowno { get; set; }
        public int ParentId { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Nullable, unlike ParentId and Compareid. An unset value stays null instead of becoming
        /// 0, so a caller can tell an absent sub-group from an id of zero.
        /// </summary>
        public int? SubGroupid { get; set; }
        public int Compareid { get; set; }
        /// <summary>
        /// Typed as IList rather than List, so any implementation can be assigned. If an array is
        /// assigned, Add throws NotSupportedException even though the constructor's List accepts
        /// it.
        /// </summary>
        public IList<GroupsTree> Groups { get; set; }
    }

    /// <summary>
    /// One payment entry together with the option lists shown beside it. Scalar fields hold the
    /// chosen values and the List properties hold the choices. All lists start null, and nothing
    /// here checks that a chosen code appears in its list.
    /// </summary>
    public class HoldPayment
    {
        public string ClientCode { get; set; }
        public string SubClientCode { get; set; }
        public string CCCode { get; set; }
        public string PO { get; set; }
        public string BankName { get; set; }
        public int PaymenttypeId { get; set; }
        /// <summary>
        /// A DateTime that reads as DateTime.MinValue when never set. ReturnPayDate further down is
        /// a separate string, and this class never copies one into the other.
        /// </summary>
        public DateTime PaymentDate { get; set; }
        public decimal PaymentAmount { get; set; }
        public string Remarks { get; set; }
        public string Createdby { get; set; }
        /// <summary>
        /// A single string despite the plural name. InvoiceDates, OldInvoicenos, OldHoldamounts and
        /// PaidHoldAmounts have the same single-string shape. Any splitting into separate values is
        /// done by whatever reads these properties.
        /// </summary>
        public string InvoiceNos { get; set; }
        public string ModeOfPay { get; set; }
        public int BankID { get; set; }
        public string No { get; set; }
        public string InvoiceDates { get; set; }
        public List<Client> HoldClientList { get; set; }
        public List<SubClient> HoldsubClientList { get; set; }
        public List<CostCenter> HoldCCList { get; set; }
        public List<ClientPO> HoldPOList { get; set; }
        public List<BankDetails> BankNamesList { get; set; }
        public List<PayMode> HoldModeList { get; set; }
        public List<BankchequeNos> ChequeList { get; set; }
        /// <summary>
        /// Per-invoice rows as typed HoldInvoiceDetails objects. They sit next to the flat
        /// InvoiceNos and InvoiceDates strings, and the class derives neither form from the other.
        /// </summary>
        public List<HoldInvoiceDetails> HoldInvoiceList { get; set; }
        public string Bank { get; set; }
        public int BankTransactionId { get; set; }
        /// <summary>
        /// An int here, while RetentionPayment, GeneralPayment, ClientRecievables, UnSecuredLoan,
        /// FDPayments and AdvancePayment declare BankTransactionRefNo as string. Copying the value
        /// between these models needs an explicit conversion.
        /// </summary>
        public int BankTransactionRefNo { get; set; }
        public string Action { get; set; }
        public string Status { get; set; }
        public string ApprovalNote { get; set; }
        /// <summary>
        /// Role id as an int that defaults to 0. The other ints in this class (PaymenttypeId,
        /// BankID, BankTransactionId, MOID, chequeid) also read as 0 when unset, which is
        /// indistinguishable from a real zero id.
        /// </summary>
        public int Roleid { get; set; }
        public string OldInvoicenos { get; set; }
        public string OldHoldamounts { get; set; }
        public string PaidHoldAmounts { get; set; }
        public int MOID { get; set; }
        public int chequeid { get; set; }
        public string ReturnPayDate { get; set; }
    }

    /// <summary>
    /// One row of HoldPayment.HoldInvoiceList. InvoiceDate is text rather than DateTime, so no
    /// parsing or culture handling happens in this type. HoldBalance is a decimal that starts at 0.
    /// </summary>
    public class HoldInvoiceDetails
    {
        public string ClientInvoiceNo { get; set; }
        public string PONumber { get; set; }
        public string InvoiceDate { get; set; }
        public decimal HoldBalance { get; set; }
    }

    /// <summary>
    /// A code record carrying its approval and closing state. The block of Close* fields and the
    /// three role-level ints repeat with the same names in SubDCAdetails, DCAdetails, AddSubClient,
    /// AddTermLoan and AddCostCenter. Code that reads one of these models can follow the same
    /// pattern for the others.
    /// </summary>
    public class ITCode
    {
        public int Itid { get; set; }
        public string ItCode { get; set; }
        public string ItName { get; set; }
        /// <summary>
        /// DateTime field that defaults to DateTime.MinValue. ClosingDate further down is a second,
        /// independent DateTime with the same default.
        /// </summary>
        public DateTime Date { get; set; }
        public string CreatedBy { get; set; }
        public string Action { get; set; }
        public string NatureGroupId { get; set; }
        public string NatureGroupName { get; set; }
        public string RemarksNote { get; set; }
        /// <summary>
        /// Status, ITStatus, CloseStatus and ITAPRStatus are four separate strings. Nothing in the
        /// class keeps them consistent with one another.
        /// </summary>
        public string Status { get; set; }
        public int RoleId { get; set; }
        public string ITStatus { get; set; }
        /// <summary>
        /// CloseNotificationExist and CloseDatePassed are ints, not bools. Values beyond 0 and 1
        /// can be stored, and their meaning is left to the code that sets and reads them.
        /// </summary>
        public int CloseNotificationExist { get; set; }
        public int CloseDatePassed { get; set; }
        public DateTime ClosingDate { get; set; }
        public string CloseRemarks { get; set; }
        public string CloseLevelAccess { get; set; }
        public string CloseStatus { get; set; }
        /// <summary>
        /// CurrentRoleLevel, CloseMinRoleLevel and CloseMaxRoleLevel are independent ints with no
        /// range check. Nothing stops CurrentRoleLevel from lying outside the min–max pair, or the
        /// minimum from exceeding the maximum.
        /// </summary>
        public int CurrentRoleLevel { get; set; }
        public int CloseMinRoleLevel { get; set; }
        public int CloseMaxRoleLevel { get; set; }
        public List<CloseVerificationPending> lstITPending { get; set; }
        /// <summary>
        /// Code/name rows of ITDCASubDcas. Like lstITPending above, the list is null until
        /// assigned, so enumerating it without a check throws.
        /// </summary>
        public List<ITDCASubDcas> lstITDcaSubdca { get; set; }
        public string ITAPRStatus { get; set; }
        public int MOID { get; set; }
        public string CheckUpdationType { get; set; }
        /// <summary>
        /// GroupId and SubGroupId are strings here, while the LedgerId and MOID fields elsewhere
        /// are ints. Comparing them with numeric ids needs parsing.
        /// </summary>
        public string GroupId { get; set; }
        public string GroupName { get; set; }
        public string SubGroupId { get; set; }
        public string SubGroupName { get; set; }
    }

    /// <summary>
    /// Plain code and name pair used as the element of ITCode.lstITDcaSubdca. Neither string has
    /// any uniqueness rule in this type.
    /// </summary>
    public class ITDCASubDcas
    {
        public string Code { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// Bundles an invoice, its payment fields and many lookup lists, plus the nested
    /// InvPaymentAccess and the ApprovedData rows. Decimal amounts (InvoiceAmount, PaidAmount,
    /// TransactionAmount) sit beside string dates. Nothing here relates InvoiceAmount to PaidAmount
    /// or TransactionAmount.
    /// </summary>
    public class GeneralInvoicePayment
    {
        public string DebitType { get; set; }
        public string SelfCC { get; set; }
        public string OtherCC { get; set; }
        /// <summary>
        /// SelfCCBalance is a string while the neighbouring amounts are decimal. It has to be
        /// parsed before it can take part in any arithmetic with them.
        /// </summary>
        public string SelfCCBalance { get; set; }
        /// <summary>
        /// An Int64 here, whereas GeneralInvoiceNos.InvoiceNo and GeneralPaymentInvoice.InvoiceNo
        /// are strings and GeneralInvoiceCreation.InvoiceNo is long. Matching an invoice number
        /// across these models needs conversion.
        /// </summary>
        public Int64 InvoiceNo { get; set; }
        public decimal InvoiceAmount { get; set; }
        public string InvoiceDate { get; set; }
        public string Remarks { get; set; }
        public string PaidDate { get; set; }
        public decimal PaidAmount { get; set; }
        public List<CashDebitType> DebitTypeList { get; set; }
        public List<AccountantCostCenter> SelfCCList { get; set; }
        public List<CashpaymentCostCenter> OtherCCList { get; set; }
        public List<GeneralInvoiceNos> InvoiceNoList { get; set; }
        /// <summary>
        /// A single nested object that is null until assigned. Reading payAccessData.BankAccess on
        /// a fresh instance throws NullReferenceException.
        /// </summary>
        public InvPaymentAccess payAccessData { get; set; }
        public List<CostCenter> BankCCCodesList { get; set; }
        public string Name { get; set; }
        public string Bank { get; set; }
        public string Modeofpay { get; set; }
        public string TransactionNo { get; set; }
        public string TransactionDate { get; set; }
        public decimal TransactionAmount { get; set; }
        public List<BankDetails> BankNamesList { get; set; }
        public List<PayMode> ModeOfPayList { get; set; }
        public int BankId { get; set; }
        public string Createdby { get; set; }
        public int RoleId { get; set; }
        /// <summary>
        /// TransactionMode, TransactionType and Modeofpay are three separate strings. The class
        /// does not relate them to each other or to ModeOfPayList.
        /// </summary>
        public string TransactionMode { get; set; }
        public string CashDCACode { get; set; }
        public string CashSubDca { get; set; }
        public string TransactionRefNo { get; set; }
        public int Id { get; set; }
        public int MOID { get; set; }
        public string ApprovalNote { get; set; }
        /// <summary>
        /// Rows of role name, employee name and remarks. The list's order is whatever the filler
        /// supplies, and this class never sorts or filters it.
        /// </summary>
        public List<ApprovedData> ApprovalDatalst { get; set; }
        public string Action { get; set; }
        public string Status { get; set; }
        public string DCACode { get; set; }
        public string SubDca { get; set; }
        public List<DCA> DCAList { get; set; }
        public List<SubDCA> SUBDCAList { get; set; }
        public string TransactionType { get; set; }
        /// <summary>
        /// Display names (SelfCCName, OtherCCName, DCAName, SDCAName) stored beside the codes they
        /// name. Nothing here looks one up from the other, so both must be set.
        /// </summary>
        public string SelfCCName { get; set; }
        public string OtherCCName { get; set; }
        public string DCAName { get; set; }
        public string SDCAName { get; set; }
        public string VoucherId { get; set; }
    }

    /// <summary>
    /// Value and description pair that makes up GeneralInvoicePayment.DebitTypeList.
    /// </summary>
    public class CashDebitType
    {
        public string Type { get; set; }
        public string TypeDesc { get; set; }
    }

    /// <summary>
    /// Value and description pair that makes up GeneralInvoicePayment.InvoiceNoList. InvoiceNo is
    /// text here, unlike the Int64 on GeneralInvoicePayment.
    /// </summary>
    public class GeneralInvoiceNos
    {
        public string InvoiceNo { get; set; }
        public string InvoiceNoDesc { get; set; }
    }

    /// <summary>
    /// Two bool flags and a cost-center list. A new instance reports both BankAccess and CashAccess
    /// as false and UserCCList as null until they are set.
    /// </summary>
    public class InvPaymentAccess
    {
        public bool BankAccess { get; set; }
        public bool CashAccess { get; set; }
        public List<CostCenter> UserCCList { get; set; }
    }

    /// <summary>
    /// A cash payable entry. GPCash_Date and GPCash_PaidDate are DateTime values that default to
    /// DateTime.MinValue. Every amount (GPCash_Amount, CCAmount, SelfCCBalance) is a string that
    /// defaults to null, so totals need parsing first.
    /// </summary>
    public class GeneralPayablebyCash
    {
        public string GPCash_TransactionMode { get; set; }
        /// <summary>
        /// GPCash_CCCode, OtherCash_CCCode, GPSessionCCCode, PaidAgainstCCCode and VerifyCCCode are
        /// five separate cost-center strings. The class does not require any of them to match
        /// another.
        /// </summary>
        public string GPCash_CCCode { get; set; }
        public string OtherCash_CCCode { get; set; }
        public string GPCash_InvoiceNo { get; set; }
        public DateTime GPCash_Date { get; set; }
        public DateTime GPCash_PaidDate { get; set; }
        public string GPCash_DCACode { get; set; }
        public string GPCash_SDCACode { get; set; }
        public string GPCash_Name { get; set; }
        public string GPCash_Remarks { get; set; }
        public string GPCash_Amount { get; set; }
        public string GPSessionCCCode { get; set; }
        public string ApprovalStatus { get; set; }
        public int Id { get; set; }
        public string CCAmount { get; set; }
        public int RoleID { get; set; }
        public string Createdby { get; set; }
        public string Voucherno { get; set; }
        public string PaidAgainstCCCode { get; set; }
        public int UID { get; set; }
        public List<AccountantCostCenter> AccountantCostCenter { get; set; }
        public string SelfCCBalance { get; set; }
        /// <summary>
        /// Month rows carry only a name string. EffectiveMonth and Year below are free strings that
        /// this class does not check against monthlst or yearlst.
        /// </summary>
        public List<Month> monthlst { get; set; }
        public List<Years> yearlst { get; set; }
        public string EffectiveMonth { get; set; }
        public string Year { get; set; }
        public string VerifyCCCode { get; set; }
        public string VerifyDCA { get; set; }
        /// <summary>
        /// The property names VerifyCostCenter and VerifyAccountHead repeat their element type
        /// names. Each is a list of code and name rows with null as its default.
        /// </summary>
        public List<VerifyCostCenter> VerifyCostCenter { get; set; }
        public List<VerifyAccountHead> VerifyAccountHead { get; set; }
    }

    /// <summary>
    /// Code and name pair used for verification cost-center choices. Both members are strings with
    /// no format rule here.
    /// </summary>
    public class VerifyCostCenter
    {
        public string CCCode { get; set; }
        public string CCNAME { get; set; }
    }

    /// <summary>
    /// Code and name pair used for verification account-head choices. Both members are strings with
    /// no format rule here.
    /// </summary>
    public class VerifyAccountHead
    {
        public string DCACode { get; set; }
        public string DCAName { get; set; }
    }

    /// <summary>
    /// Single-member wrapper. name is the only value a Month carries, so any ordering of months
    /// comes from the list that holds them.
    /// </summary>
    public class Month
    {
        public string name { get; set; }
    }

    /// <summary>
    /// Flat read-back of a cash payable. Every date and Amount is text, so values pass through
    /// without conversion. Only RoleID, MOID and UID are ints, and they default to 0.
    /// </summary>
    public class GeneralPayablebyCashDetails
    {
        public string Voucherno { get; set; }
        public string SelfCCCode { get; set; }
        public string PaidAgainstCCCode { get; set; }
        public string DCACode { get; set; }
        public string SubDCACode { get; set; }
        public string InvoiceDate { get; set; }
        public string PaymentDate { get; set; }
        public string Name { get; set; }
        public string Remarks { get; set; }
        public string Amount { get; set; }
        public string Approvalstatus { get; set; }
        public string ApprovalRemarks { get; set; }
        public int RoleID { get; set; }
        public string Createdby { get; set; }
        public int MOID { get; set; }
        public int UID { get; set; }
    }

    /// <summary>
    /// General payment entry where BankId, TransactionDate and TransactionAmount are strings, while
    /// OldAmount is decimal and BankTransactionId and chequeid are ints. Comparing the new and old
    /// amounts means parsing TransactionAmount first.
    /// </summary>
    public class GeneralPayment
    {
        public string CCCode { get; set; }
        public string DCACode { get; set; }
        public string SubDcaCode { get; set; }
        public string Name { get; set; }
        public string BankId { get; set; }
        public string ModeofPay { get; set; }
        public string Number { get; set; }
        public string TransactionDate { get; set; }
        public string TransactionAmount { get; set; }
        public string Remarks { get; set; }
        public string Createdby { get; set; }
        public int BankTransactionId { get; set; }
        /// <summary>
        /// A string here, in contrast to the int BankTransactionRefNo on HoldPayment.
        /// </summary>
        public string BankTransactionRefNo { get; set; }
        public string Action { get; set; }
        public string Status { get; set; }
        public string ApprovalNote { get; set; }
        public int Roleid { get; set; }
        public decimal OldAmount { get; set; }
        public string Bank { get; set; }
        public List<CostCenter> GenPayCCList { get; set; }
        public List<DCA> GenPayDcaList { get; set; }
        public List<SubDCA> GenPaySubDcaList { get; set; }
        public List<BankDetails> BankNamesList { get; set; }
        public List<PayMode> GenPayModeList { get; set; }
        public int MOID { get; set; }
        /// <summary>
        /// CCCodename, DCACodename and SubDcaname hold display names beside their codes. They are
        /// not looked up by the class, so they can drift from the codes if only one side is set.
        /// </summary>
        public string CCCodename { get; set; }
        public string DCACodename { get; set; }
        public string SubDcaname { get; set; }
        public int chequeid { get; set; }
    }

    /// <summary>
    /// Keeps a credit and a debit sub-DCA selection, each with its own SubDCA list. The two choices
    /// are independent, and nothing stops both from naming the same sub-DCA.
    /// </summary>
    public class GeneralPaymentInvoice
    {
        public string CCCode { get; set; }
        public string CCType { get; set; }
        public string CCSubType { get; set; }
        public string DCA { get; set; }
        public string CreditSubDCA { get; set; }
        public string DebitSubDCA { get; set; }
        public string PartyName { get; set; }
        public string InvoiceDate { get; set; }
        public string Remarks { get; set; }
        /// <summary>
        /// InvoiceAmount and OldInvoiceAmount are both decimal, so their difference can be taken
        /// without parsing. For example, 1200.00 and 1000.00 give 200.00.
        /// </summary>
        public decimal InvoiceAmount { get; set; }
        public string GSTNo { get; set; }
        public List<CCTypes> CCTypesList { get; set; }
        public List<CC_SubTypes> CCSubTypesList { get; set; }
        public List<CostCenter> CCCodesList { get; set; }
        public List<DCA> DcaList { get; set; }
        public List<SubDCA> CreditSubDcaList { get; set; }
        public List<SubDCA> DebitSubDcaList { get; set; }
        public List<TaxNo> GSTList { get; set; }
        public string Action { get; set; }
        public int RoleId { get; set; }
        public string Createdby { get; set; }
        public decimal OldInvoiceAmount { get; set; }
        /// <summary>
        /// GSTId is an int held beside the string GSTNo. Nothing here ties the id to the number or
        /// to an entry in GSTList.
        /// </summary>
        public int GSTId { get; set; }
        public string InvoiceNo { get; set; }
        public string ApprovalNote { get; set; }
        public string CCName { get; set; }
        public int Id { get; set; }
        public string Status { get; set; }
        public string DCAName { get; set; }
        public string CreditSDCAName { get; set; }
        public string DebitSDCAName { get; set; }
        public int MOID { get; set; }
    }

    /// <summary>
    /// A journal voucher header. SumCreditamount and SumDebitamount are stored values, not totals
    /// worked out from Ledgeramounts or LedgerList, and the class does not compare them with each
    /// other.
    /// </summary>
    public class JournalVoucherCreation
    {
        /// <summary>
        /// JVCreationDate is a DateTime defaulting to DateTime.MinValue. Date further down is a
        /// separate string form that is not derived from it.
        /// </summary>
        public DateTime JVCreationDate { get; set; }
        public string JVRemarks { get; set; }
        public decimal SumCreditamount { get; set; }
        public decimal SumDebitamount { get; set; }
        public List<Ledgers> LedgerList { get; set; }
        /// <summary>
        /// The string property Ledgers shares its name with the element type of LedgerList, but
        /// they are distinct members: one is a type, the other text. Ledgers, Trantypes,
        /// Ledgeramounts and Ledgerids are each single strings, so any positional pairing among
        /// them is up to their reader.
        /// </summary>
        public string Ledgers { get; set; }
        public string Trantypes { get; set; }
        public string Ledgeramounts { get; set; }
        public string CreatedBy { get; set; }
        public string Amount { get; set; }
        public int Roleid { get; set; }
        public string TranNo { get; set; }
        public string Status { get; set; }
        public string ApprovalNote { get; set; }
        public string Date { get; set; }
        public int MOID { get; set; }
        public string Action { get; set; }
        public string Ledgerids { get; set; }
    }

    /// <summary>
    /// A ledger with its lookup lists and existing ledger rows. LedgerId and LedgerTypeId are ints,
    /// while GroupId and SubGroupId are strings. OpeningBalance is decimal and BalanceAsOnDate
    /// defaults to DateTime.MinValue.
    /// </summary>
    public class LedgerCreation
    {
        public int LedgerId { get; set; }
        public string GroupId { get; set; }
        public string SubGroupId { get; set; }
        public string AccountHead { get; set; }
        public string AccountHeadRef { get; set; }
        public string LedgerValueType { get; set; }
        public string LedgerName { get; set; }
        public decimal OpeningBalance { get; set; }
        public DateTime BalanceAsOnDate { get; set; }
        public string Createdby { get; set; }
        public string Status { get; set; }
        public string Action { get; set; }
        public string ApprovalNote { get; set; }
        public List<LedgerTypes> ledgerTypeList { get; set; }
        public List<Group> ledgerGroupList { get; set; }
        public List<SubGroup> ledgerSGroupList { get; set; }
        public List<LedgerAccHead> ledgerAccHeadList { get; set; }
        /// <summary>
        /// Existing ledgers as LedgerDetails rows. This differs from LedgerReport.LedgerList, which
        /// holds LedgerCreation objects.
        /// </summary>
        public List<LedgerDetails> LedgerList { get; set; }
        public int RoleId { get; set; }
        public string LedgerTypeName { get; set; }
        public int LedgerTypeId { get; set; }
    }

    /// <summary>
    /// Display row for one ledger. Balance is decimal but Date is text, so sorting by date here
    /// would be a string comparison.
    /// </summary>
    public class LedgerDetails
    {
        public int Id { get; set; }
        public string GroupName { get; set; }
        public string SubGroup { get; set; }
        public string AccHead { get; set; }
        public string AccHeadRef { get; set; }
        public string ValueType { get; set; }
        public string Name { get; set; }
        public decimal Balance { get; set; }
        public string Date { get; set; }
        public string GroupNature { get; set; }
        public string LStatus { get; set; }
        public int MOID { get; set; }
        public string LedgerTypeName { get; set; }
        public int LedgerTypeId { get; set; }
    }

    /// <summary>
    /// Report filter plus result rows. FromDate and ToDate are strings with no range check.
    /// LedgerList holds LedgerCreation objects, each of which can hold its own LedgerDetails list,
    /// so the graph nests two levels deep.
    /// </summary>
    public class LedgerReport
    {
        public string Year { get; set; }
        public string FromDate { get; set; }
        public string ToDate { get; set; }
        public string LedgerName { get; set; }
        public List<Years> FnyearsList { get; set; }
        public List<LedgerCreation> LedgerList { get; set; }
        public List<LedgerReportDetails> LedgerReportData { get; set; }
        public string LedgerTypeName { get; set; }
        public int LedgerTypeId { get; set; }
        public int LedgerId { get; set; }
    }

    /// <summary>
    /// One report line. Debit and Credit are decimals that can be added directly, while Balance and
    /// Id are strings that need parsing before any arithmetic.
    /// </summary>
    public class LedgerReportDetails
    {
        public string Id { get; set; }
        public string Date { get; set; }
        public string Particular { get; set; }
        public string VoucherNo { get; set; }
        public decimal Debit { get; set; }
        public decimal Credit { get; set; }
        public string Balance { get; set; }
        public string Description { get; set; }
    }

    /// <summary>
    /// A master group record. GroupNameList, GrossProfitCalcList, GroupIdList and
    /// IncomeExpenditureList are plain strings despite their names; only NatureofGroupsList is an
    /// actual collection.
    /// </summary>
    public class MasterGroup
    {
        public int Id { get; set; }
        public string GroupId { get; set; }
        public string NatureGroupId { get; set; }
        public string GroupName { get; set; }
        public string GroupDesc { get; set; }
        public string Grouptype { get; set; }
        public string GrossProfitCalc { get; set; }
        public string Status { get; set; }
        public string Createdby { get; set; }
        /// <summary>
        /// CreatedDate is a DateTime that reads as DateTime.MinValue when unset. It is the only
        /// typed date on this class.
        /// </summary>
        public DateTime CreatedDate { get; set; }
        public string ApprovalNote { get; set; }
        public string GroupNameList { get; set; }
        public string GrossProfitCalcList { get; set; }
        public string GroupIdList { get; set; }
        public string Action { get; set; }
        /// <summary>
        /// IncomeExpenditureId is an int, while IncomeExpenditure and IncomeExpenditureList are
        /// strings. The class keeps the three unlinked.
        /// </summary>
        public int IncomeExpenditureId { get; set; }
        public string IncomeExpenditureList { get; set; }
        public string IncomeExpenditure { get; set; }
        public string NatureGroupName { get; set; }
        public int RoleId { get; set; }
        public List<NaturOfGroups> NatureofGroupsList { get; set; }
        public int MOID { get; set; }
    }

    /// <summary>
    /// Carries two parallel code sets, Misc_* and MiscDed_*, each with a CC, DCA and Sub DCA code
    /// and its own decimal amount. Every one of those six codes has a ...CodeVal string twin.
    /// Misc_final_Amount is stored as given and is not worked out from MiscAmount and
    /// MiscDedAmount.
    /// </summary>
    public class Miscellaneous
    {
        /// <summary>
        /// Three date members coexist: Date and PaymentDate are strings, while Misc_Date is a
        /// DateTime that defaults to DateTime.MinValue.
        /// </summary>
        public string Date { get; set; }
        public string Intrest_type { get; set; }
        public string clientid { get; set; }
        public string Subclient { get; set; }
        public string Misc_CC_Code { get; set; }
        public string Misc_DCA_Code { get; set; }
        public string Misc_Sub_DCA_Code { get; set; }
        public decimal MiscAmount { get; set; }
        public string MiscDed_CC_Code { get; set; }
        public string MiscDed_DCA_Code { get; set; }
        public string MiscDed_Sub_DCA_Code { get; set; }
        public decimal MiscDedAmount { get; set; }
        public string Misc_Name { get; set; }
        public string MiscBank { get; set; }
        public string Mode_of_Pay { get; set; }
        public string Misc_No { get; set; }
        public DateTime Misc_Date { get; set; }
        public string Remarks { get; set; }
        public decimal Misc_final_Amount { get; set; }
        public string CreatedBy { get; set; }
        public string ApprovalStatus { get; set; }
        public int RoleID { get; set; }
        public string Refno { get; set; }
        public string Status { get; set; }
        public string Misc_CC_CodeVal { get; set; }
        public string Misc_DCA_CodeVal { get; set; }
        public string Misc_Sub_DCA_CodeVal { get; set; }
        public string MiscDed_CC_CodeVal { get; set; }
        public string MiscDed_DCA_CodeVal { get; set; }
        public string MiscDed_Sub_DCA_CodeVal { get; set; }
        /// <summary>
        /// ClientIdVAL and SubClientIdVAL are twins of clientid and Subclient, following the same
        /// code-plus-value pattern as the ...CodeVal fields.
        /// </summary>
        public string ClientIdVAL { get; set; }
        public string SubClientIdVAL { get; set; }
        public int BankID { get; set; }
        public string PaymentDate { get; set; }
        public List<Misc_IntrestTypes> MiscIntrestTypesList { get; set; }
    }

    /// <summary>
    /// Read-back of a miscellaneous entry. MiscIntAmount and MiscDedAmount are decimals, but Amount
    /// is a string, so comparing the total with its parts needs parsing.
    /// </summary>
    public class MiscDetails
    {
        public string Refno { get; set; }
        public string InvoiceDate { get; set; }
        public string clientid { get; set; }
        public string Subclient { get; set; }
        public string MiscIntCCCode { get; set; }
        public string MiscIntDCACode { get; set; }
        public string MiscIntSubDCACode { get; set; }
        public decimal MiscIntAmount { get; set; }
        public string MiscDedCCCode { get; set; }
        public string MiscDedDCACode { get; set; }
        public string MiscDedSubDCACode { get; set; }
        public decimal MiscDedAmount { get; set; }
        public string Name { get; set; }
        public string Bank { get; set; }
        public string ModeofPay { get; set; }
        public string No { get; set; }
        public string PaymentDate { get; set; }
        public string Remarks { get; set; }
        public string Amount { get; set; }
        public string Approvalstatus { get; set; }
        public string ApprovalRemarks { get; set; }
        public int RoleID { get; set; }
        public string Createdby { get; set; }
        public string Status { get; set; }
        public int MOID { get; set; }
    }

    /// <summary>
    /// Type and description pair that makes up Miscellaneous.MiscIntrestTypesList.
    /// </summary>
    public class Misc_IntrestTypes
    {
        public string Type { get; set; }
        public string Type_Desc { get; set; }
    }

    /// <summary>
    /// Configuration form state. RoleID is a string here rather than the int used by most models,
    /// and Code/CodeValue and AllCode/AllCodeval pair each selected code with its value.
    /// </summary>
    public class PageConfiguration1
    {
        public string configfor { get; set; }
        public string Code { get; set; }
        public string CodeValue { get; set; }
        public string AllCode { get; set; }
        public string AllCodeval { get; set; }
        public List<PGConfig> pgconfiglist { get; set; }
        public List<Codes> CodesList { get; set; }
        public List<AllCodes> AllCodesList { get; set; }
        public string ConfigValue { get; set; }
        public string Configurationfor { get; set; }
        public string Configcategories { get; set; }
        public string RoleID { get; set; }
        public string Createdby { get; set; }
    }

    /// <summary>
    /// A cash voucher prepared for printing. Every member is a string, including amount and Rupees,
    /// so no numeric formatting or conversion happens in this type.
    /// </summary>
    public class PrintCashVoucher
    {
        public string Date { get; set; }
        public string VRNo { get; set; }
        public string CCCode { get; set; }
        public string Vendor { get; set; }
        public string SubDca { get; set; }
        public string DCACode { get; set; }
        public string Payto { get; set; }
        public string Remarks { get; set; }
        public string amount { get; set; }
        public string Rupees { get; set; }
    }

    /// <summary>
    /// A refund with a principal part (Refund_*, Amount) and an interest part (RefInt*,
    /// RefIntAmount). Refund_final_Amount is stored as given and is not derived from the two
    /// amounts.
    /// </summary>
    public class Refund
    {
        public string Date { get; set; }
        public string paymentcategory { get; set; }
        public string RefundType { get; set; }
        public string Fdrno { get; set; }
        public string Refund_CC_Code { get; set; }
        public string Refund_DCA_Code { get; set; }
        public string Refund_Sub_DCA_Code { get; set; }
        public decimal Amount { get; set; }
        public string RefIntCC { get; set; }
        public string RefIntDCA { get; set; }
        public string RefIntSDCA { get; set; }
        public decimal RefIntAmount { get; set; }
        public string Refund_Name { get; set; }
        public string Bank { get; set; }
        public string Mode_of_Pay { get; set; }
        public string Refund_No { get; set; }
        /// <summary>
        /// Refpayment_Date is the only DateTime and defaults to DateTime.MinValue. Date is a
        /// separate string.
        /// </summary>
        public DateTime Refpayment_Date { get; set; }
        public string Remarks { get; set; }
        public decimal Refund_final_Amount { get; set; }
        /// <summary>
        /// RefCreatedby and Createdby are two independent creator strings on the same record.
        /// </summary>
        public string RefCreatedby { get; set; }
        public string ApprovalStatus { get; set; }
        public int RoleID { get; set; }
        public string Createdby { get; set; }
        public string Refno { get; set; }
        public string Status { get; set; }
        public string Refund_CC_CodeVal { get; set; }
        public string Refund_DCA_CodeVal { get; set; }
        public string Refund_Sub_DCA_CodeVal { get; set; }
        /// <summary>
        /// A second set of value strings with an INT suffix, distinct from RefIntCC, RefIntDCA and
        /// RefIntSDCA themselves.
        /// </summary>
        public string Refund_CC_CodeValINT { get; set; }
        public string Refund_DCA_CodeValINT { get; set; }
        public string Refund_Sub_DCA_CodeValINT { get; set; }
        public int BankID { get; set; }
        public List<RefundpaymentType> RefundTransactionType { get; set; }
    }

    /// <summary>
    /// Read-back of a refund. RefAmount, RefIntAmount and Amount are all decimals, but the class
    /// never sums the first two into the third.
    /// </summary>
    public class RefundDetails
    {
        public string Refno { get; set; }
        public string Date { get; set; }
        public string paymentcategory { get; set; }
        public string RefundType { get; set; }
        public string Refund_CC_Code { get; set; }
        public string Refund_DCA_Code { get; set; }
        public string Refund_Sub_DCA_Code { get; set; }
        public decimal RefAmount { get; set; }
        public string RefIntCC { get; set; }
        public string RefIntDCA { get; set; }
        public string RefIntSDCA { get; set; }
        public decimal RefIntAmount { get; set; }
        public string Name { get; set; }
        public string Bank { get; set; }
        public string ModeofPay { get; set; }
        public string No { get; set; }
        public string PaymentDate { get; set; }
        public string Remarks { get; set; }
        public decimal Amount { get; set; }
        public string Approvalstatus { get; set; }
        public string ApprovalRemarks { get; set; }
        public int RoleID { get; set; }
        public string Createdby { get; set; }
        public string Status { get; set; }
        public int MOID { get; set; }
    }

    /// <summary>
    /// Id and name pair for Refund.RefundTransactionType. Both are strings.
    /// </summary>
    public class RefundpaymentType
    {
        public string PaymentCatId { get; set; }
        public string PaymentCatName { get; set; }
    }

    /// <summary>
    /// A cost center prepared for display. Ref_Date is the only DateTime, while Final_Offerdate and
    /// the phone numbers are plain strings.
    /// </summary>
    public class viewcostcenter
    {
        public string CC_Code { get; set; }
        public string CC_Name { get; set; }
        public string CC_Type { get; set; }
        public string CC_SubType { get; set; }
        public string Final_Offerno { get; set; }
        public string Final_Offerdate { get; set; }
        public string Ref_No { get; set; }
        public DateTime Ref_Date { get; set; }
        public string CC_Phoneno { get; set; }
        public string CC_Inchargename { get; set; }
        public string Address { get; set; }
        public string CC_Incharge_Phno { get; set; }
    }

    /// <summary>
    /// The same shape as HoldInvoiceDetails except for RetBalance. The two are separate types with
    /// no shared base, so a list of one cannot be assigned to a property expecting the other.
    /// </summary>
    public class RetInvoiceDetails
    {
        public string ClientInvoiceNo { get; set; }
        public string PONumber { get; set; }
        public string InvoiceDate { get; set; }
        public decimal RetBalance { get; set; }
    }

    /// <summary>
    /// Mirrors HoldPayment field for field, with renamed lists (RetClientList, PayModeList,
    /// RetInvDetailsList and so on) and a string BankTransactionRefNo. There is no common base
    /// type, so code written against HoldPayment does not accept this class.
    /// </summary>
    public class RetentionPayment
    {
        public string ClientCode { get; set; }
        public string SubClientCode { get; set; }
        public string CCCode { get; set; }
        public string PO { get; set; }
        public string BankName { get; set; }
        public int PaymenttypeId { get; set; }
        public DateTime PaymentDate { get; set; }
        public decimal PaymentAmount { get; set; }
        public string Remarks { get; set; }
        public string Createdby { get; set; }
        public string InvoiceNos { get; set; }
        public string ModeOfPay { get; set; }
        public int BankID { get; set; }
        public string No { get; set; }
        public string InvoiceDates { get; set; }
        public string Bank { get; set; }
        public int BankTransactionId { get; set; }
        public string BankTransactionRefNo { get; set; }
        public string Action { get; set; }
        public string Status { get; set; }
        public string ApprovalNote { get; set; }
        public int Roleid { get; set; }
        /// <summary>
        /// PaidRetAmounts, OldInvoicenos and OldRetamounts are single strings. Any per-invoice
        /// split is done outside this class, just as with the invoice strings on HoldPayment.
        /// </summary>
        public string PaidRetAmounts { get; set; }
        public string OldInvoicenos { get; set; }
        public string OldRetamounts { get; set; }
        public List<Client> RetClientList { get; set; }
        public List<SubClient> RetsubClientList { get; set; }
        public List<CostCenter> RetCCList { get; set; }
        public List<ClientPO> RetPOList { get; set; }
        public List<BankDetails> BankNamesList { get; set; }
        public List<PayMode> PayModeList { get; set; }
        public List<BankchequeNos> ChequeList { get; set; }
        public List<RetInvoiceDetails> RetInvDetailsList { get; set; }
        public int MOID { get; set; }
        public int chequeid { get; set; }
        public string ReturnPayDate { get; set; }
    }

    /// <summary>
    /// One int status and one string of role ids for each of create, update, read and delete. The
    /// status ints are not range-checked, and the role-id strings are stored as given.
    /// </summary>
    public class RoleOperationDetails
    {
        public int MasterOperationId { get; set; }
        public int Createstatus { get; set; }
        public int Updatestatus { get; set; }
        public int Readstatus { get; set; }
        public int Deletestatus { get; set; }
        public string Createdby { get; set; }
        public string Createoperroleids { get; set; }
        public string Updateoperroleids { get; set; }
        public string Readoperroleids { get; set; }
        public string Deleteoperroleids { get; set; }
        public int WorkFlowType { get; set; }
    }

    /// <summary>
    /// A role definition. ApplicableCCTypes is a single string, while ApplicableCCTypeslist,
    /// CCTypeIDs and CCTypeNames are lists. Nothing keeps the ids and names aligned by index or
    /// equal in count.
    /// </summary>
    public class UserRoles
    {
        public int RoleID { get; set; }
        public string RoleCode { get; set; }
        public string RoleDescription { get; set; }
        public string LevelofVerification { get; set; }
        public string ApplicableForCC { get; set; }
        public string Status { get; set; }
        public string ApplicableCCTypes { get; set; }
        public List<CCTypes> ApplicableCCTypeslist { get; set; }
        public List<int> CCTypeIDs { get; set; }
        public List<string> CCTypeNames { get; set; }
        public string ApplicableForCCType { get; set; }
    }

    /// <summary>
    /// Id and name pair for a state. State_ID is an int that defaults to 0.
    /// </summary>
    public class State
    {
        public int State_ID { get; set; }
        public string State_Name { get; set; }
    }

    /// <summary>
    /// A sub-DCA record with int ids and string codes. It carries the shared block of Close* fields
    /// and role-level ints also found on ITCode.
    /// </summary>
    public class SubDCAdetails
    {
        public int SubDCACodeID { get; set; }
        public int DCACodeID { get; set; }
        public string DCAName { get; set; }
        public string SubDCACode { get; set; }
        public string SubDCAName { get; set; }
        public int ITCodeID { get; set; }
        public string DCACode { get; set; }
        public string ITCodeDescription { get; set; }
        public string Status { get; set; }
        public string Action { get; set; }
        public string RemarksNote { get; set; }
        public int RoleId { get; set; }
        public string Createdby { get; set; }
        /// <summary>
        /// Status, SubDcaStatus and CloseStatus are independent strings with no coupling enforced
        /// here.
        /// </summary>
        public string SubDcaStatus { get; set; }
        public int CloseNotificationExist { get; set; }
        public int CloseDatePassed { get; set; }
        public DateTime ClosingDate { get; set; }
        public string CloseRemarks { get; set; }
        public string CloseLevelAccess { get; set; }
        public string CloseStatus { get; set; }
        public int CurrentRoleLevel { get; set; }
        public int CloseMinRoleLevel { get; set; }
        public int CloseMaxRoleLevel { get; set; }
        public List<CloseVerificationPending> lstsubDCAPending { get; set; }
        public int MOID { get; set; }
        public string CheckUpdationType { get; set; }
    }

    /// <summary>
    /// A sub-group record. ParentId is a string here, while GroupsTree.ParentId is an int.
    /// ChildGroupid is an int, and the various ...NameList members are plain strings rather than
    /// collections.
    /// </summary>
    public class SubGroup
    {
        public int Id { get; set; }
        public string NatureGroupId { get; set; }
        public string GroupId { get; set; }
        public string ParentId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string SubGrouptype { get; set; }
        public string Status { get; set; }
        public string Createdby { get; set; }
        /// <summary>
        /// CreatedDate defaults to DateTime.MinValue when not set.
        /// </summary>
        public DateTime CreatedDate { get; set; }
        public string SubGroupNameList { get; set; }
        public string MasterGroupId { get; set; }
        public string Action { get; set; }
        public string ApprovalNote { get; set; }
        public string ChildGroupNameList { get; set; }
        public int ChildGroupid { get; set; }
        public string MasterGroupName { get; set; }
        public string NatureGroupName { get; set; }
        public string ParentSubGroup { get; set; }
        public int RoleId { get; set; }
        public List<MasterGroup> MasterGroupsList { get; set; }
        public int MOID { get; set; }
        public string Grouptype { get; set; }
    }

    /// <summary>
    /// A TDS configuration. HUFRate and OtherRate are strings, so they hold text rather than
    /// numbers. Date is a string while TDSDate is a DateTime, and the class does not keep them in
    /// step.
    /// </summary>
    public class TDSConfigure
    {
        public string TdsNames { get; set; }
        public string DCACode { get; set; }
        public string SDCACode { get; set; }
        public string AddTdsName { get; set; }
        public string AddTdscode { get; set; }
        public string Date { get; set; }
        public string HUFRate { get; set; }
        public string OtherRate { get; set; }
        public string Createdby { get; set; }
        public DateTime TDSDate { get; set; }
        public List<TDSNames> TDSNamelist { get; set; }
        public List<TDSDCAs> TDSDCalist { get; set; }
        public List<TDSSDCAs> TDSSDCalist { get; set; }
        public string TDSCode { get; set; }
    }

    /// <summary>
    /// Id and name pair for TDSConfigure.TDSNamelist. Both are strings.
    /// </summary>
    public class TDSNames
    {
        public string TDSId { get; set; }
        public string TDSname { get; set; }
    }

    /// <summary>
    /// Id and name pair for TDSConfigure.TDSDCalist. Both are strings.
    /// </summary>
    public class TDSDCAs
    {
        public string TDSdcaid { get; set; }
        public string TDSdcaname { get; set; }
    }

    /// <summary>
    /// Id and name pair for TDSConfigure.TDSSDCalist. Both are strings.
    /// </summary>
    public class TDSSDCAs
    {
        public string TDSsdcaid { get; set; }
        public string TDSsdcaname { get; set; }
    }

    /// <summary>
    /// Payment type id and name, both strings. It is a separate type from PayMode and Pay_Mode, so
    /// the three lists are not interchangeable.
    /// </summary>
    public class PaymentModes
    {
        public string paymenttypeid { get; set; }
        public string paymenttypeName { get; set; }
    }

    /// <summary>
    /// Loan id and display value pair for Termloanpayment.TermLoanlist.
    /// </summary>
    public class Termloannos
    {
        public string Loanid { get; set; }
        public string Loanvalue { get; set; }
    }

    /// <summary>
    /// A term-loan payment in which almost every member is text, including amounts and instalment
    /// numbers. Only instno and RoleId are ints and Bankdate is a DateTime. MOID is a string here,
    /// unlike the int MOID on most other models.
    /// </summary>
    public class Termloanpayment
    {
        public string PaymentType { get; set; }
        public string LoanNos { get; set; }
        public List<PaymentModes> paymenttypes { get; set; }
        public List<Termloannos> TermLoanlist { get; set; }
        public string Termloancodeandname { get; set; }
        /// <summary>
        /// Pricipleamt, Principleamt, principle, BalPricipleamt and sumPricipleamt are five
        /// separate strings. None is computed from another; for instance, the balance is not worked
        /// out as the sum minus the principal.
        /// </summary>
        public string Pricipleamt { get; set; }
        public string Instalno { get; set; }
        public string Agencycodeandname { get; set; }
        public string principle { get; set; }
        public string interst { get; set; }
        public string installmentno { get; set; }
        public string TLRemarks { get; set; }
        public string Bank { get; set; }
        public string Mode_of_Pay { get; set; }
        public string No { get; set; }
        public string Chequeid { get; set; }
        public string Date { get; set; }
        public string Remarks { get; set; }
        public string Amount { get; set; }
        public string LoanNo { get; set; }
        public string BalAmount { get; set; }
        public string Principleamt { get; set; }
        public string IntrestAmt { get; set; }
        /// <summary>
        /// instno is an int, while Instalno and installmentno are strings. The three are separate
        /// members with no link between them.
        /// </summary>
        public int instno { get; set; }
        public string TLPRemarks { get; set; }
        public string BankName { get; set; }
        public DateTime Bankdate { get; set; }
        public string Modeofpay { get; set; }
        public string Instrumentno { get; set; }
        public string Cheque { get; set; }
        public string TotalAmount { get; set; }
        public int RoleId { get; set; }
        public string Createdby { get; set; }
        public string BankRemarks { get; set; }
        public string PaymentTransactionNo { get; set; }
        public string paymentBankdate { get; set; }
        public string paymentstatus { get; set; }
        public string BDate { get; set; }
        public string Acodeandname { get; set; }
        public string MOID { get; set; }
        public string TNO { get; set; }
        public string Apprstatus { get; set; }
        public string ApprovalRemarks { get; set; }
        public string BalPricipleamt { get; set; }
        public string sumPricipleamt { get; set; }
    }

    /// <summary>
    /// An unsecured loan with decimal RateOfIntrest, LoanAmount, DeductionAmount and paymentAmount,
    /// while LoanfinalAmount is a string. LoanDate and PaymentDate are DateTime values, with string
    /// twins ReturnLoanDate and ReturnPayDate that are not derived from them.
    /// </summary>
    public class UnSecuredLoan
    {
        public int UnsecuredLoadId { get; set; }
        public string LoanType { get; set; }
        public string LoanNo { get; set; }
        public DateTime LoanDate { get; set; }
        public string Name { get; set; }
        public decimal RateOfIntrest { get; set; }
        public decimal LoanAmount { get; set; }
        public int BankID { get; set; }
        public string ModeofPay { get; set; }
        public DateTime PaymentDate { get; set; }
        public string UnsLoanPaymentNo { get; set; }
        public string Remarks { get; set; }
        public string LoanfinalAmount { get; set; }
        public string DeductionDCA { get; set; }
        public string DeductionSDCA { get; set; }
        public decimal DeductionAmount { get; set; }
        public string Createdby { get; set; }
        public int BankTransactionId { get; set; }
        public string BankTransactionRefNo { get; set; }
        public string Action { get; set; }
        public string Status { get; set; }
        public string ApprovalNote { get; set; }
        public int Roleid { get; set; }
        public string Bank { get; set; }
        public string Type { get; set; }
        public decimal paymentAmount { get; set; }
        public List<UnsecuredLoanTypes> UnsLoanTypeList { get; set; }
        public List<PayMode> UnsLoanPayModesList { get; set; }
        public List<DCA> UnsLoanDcaCodesList { get; set; }
        public List<BankDetails> BankNamesList { get; set; }
        public int MOID { get; set; }
        public int chequeid { get; set; }
        public string ReturnPayDate { get; set; }
        public string ReturnLoanDate { get; set; }
    }

    /// <summary>
    /// Type and description pair for UnSecuredLoan.UnsLoanTypeList.
    /// </summary>
    public class UnsecuredLoanTypes
    {
        public string Type { get; set; }
        public string TypeDesc { get; set; }
    }

    /// <summary>
    /// A user with personal, job and cost-center details. Dob is a DateTime while DateofMarriage,
    /// UpDob and UpDateofMarriage are strings. Age is a string stored as given and is not computed
    /// from Dob.
    /// </summary>
    public class NewUsers
    {
        public int Userid { get; set; }
        public string Username { get; set; }
        public string UserRole { get; set; }
        public string CCCode { get; set; }
        public string joiningcategory { get; set; }
        public string JoiningType { get; set; }
        public string Category { get; set; }
        public string Appointmenttype { get; set; }
        public string Firstname { get; set; }
        public string Middlename { get; set; }
        public string Lastname { get; set; }
        public string Gender { get; set; }
        public DateTime Dob { get; set; }
        public string Age { get; set; }
        public string MartialStatus { get; set; }
        public string DateofMarriage { get; set; }
        public string SpouseName { get; set; }
        public string NomineeName { get; set; }
        public string Relation { get; set; }
        public string NomineeGender { get; set; }
        public string Mobile { get; set; }
        public string workemail { get; set; }
        public string Jobtype { get; set; }
        public string PermanentAddress { get; set; }
        public string Appointed { get; set; }
        public string Department { get; set; }
        public int RoleId { get; set; }
        public string Password { get; set; }
        public string Createdby { get; set; }
        public string Action { get; set; }
        public string OriginalPassword { get; set; }
        public List<CostCenter> UserCCList { get; set; }
        public List<UserRole> UserRoleList { get; set; }
        public string UpDob { get; set; }
        public string UpDateofMarriage { get; set; }
        public string Status { get; set; }
        public List<Departments> DepartmentList { get; set; }
        public List<Designations> DesignationList { get; set; }
        public int DesignationId { get; set; }
        public string ApplicableForCC { get; set; }
        /// <summary>
        /// SelectedCCCode holds codes as strings and SelectedCCDetails holds CostCenter objects.
        /// The class does not keep them matched in count or order.
        /// </summary>
        public List<string> SelectedCCCode { get; set; }
        public List<CostCenter> SelectedCCDetails { get; set; }
        /// <summary>
        /// RoleCCCount is an int that defaults to 0. Nothing checks it against the length of
        /// SelectedCCCode.
        /// </summary>
        public int RoleCCCount { get; set; }
        public string ApplicableForCCType { get; set; }
        public string DepartmentName { get; set; }
        public string ReportTo { get; set; }
        public string JoiningCostCenter { get; set; }
        public List<CostCenter> CCCodesList { get; set; }
        public List<ReporttoEmp> ReporttoEmplist { get; set; }
        public string AdharNo { get; set; }
        public string PanNo { get; set; }
        public List<EmpCategorys> EmpCategorysList { get; set; }
    }

    /// <summary>
    /// Embeds a NewUsers instance through NewUserDetails, yet also repeats several of its fields
    /// (Firstname, Middlename, Lastname, Department, DesignationId, DepartmentList,
    /// DesignationList). The two copies are separate storage, so setting one does not change the
    /// other.
    /// </summary>
    public class Users
    {
        public int Userid { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string CongfirmPassword { get; set; }
        public string UserRole { get; set; }
        public string Createdby { get; set; }
        public int RoleID { get; set; }
        public string Action { get; set; }
        public string CCCode { get; set; }
        public List<UserRole> UserRoleList { get; set; }
        public List<CostCenter> UserCCList { get; set; }
        public List<string> SelectedCCCode { get; set; }
        public int WorkFlowLevelId { get; set; }
        public string Status { get; set; }
        /// <summary>
        /// MOID is a string here, while most models declare it as an int.
        /// </summary>
        public string MOID { get; set; }
        public string CheckUpdationType { get; set; }
        public string RemarksNote { get; set; }
        public int VerificationRoleID { get; set; }
        public List<CostCenter> SelectedCCDetails { get; set; }
        /// <summary>
        /// VerificationPendingExist, isFirstTimeLogin, isSuperAdmin and islowestlevel are bools
        /// that read as false on a fresh instance until set.
        /// </summary>
        public bool VerificationPendingExist { get; set; }
        public string OriginalPassword { get; set; }
        public bool isFirstTimeLogin { get; set; }
        public string ApplicableForCC { get; set; }
        public int RoleCCCount { get; set; }
        public bool isSuperAdmin { get; set; }
        public NewUsers NewUserDetails { get; set; }
        public string Firstname { get; set; }
        public string Middlename { get; set; }
        public string Lastname { get; set; }
        public List<Departments> DepartmentList { get; set; }
        public string Department { get; set; }
        public int DesignationId { get; set; }
        public List<Designations> DesignationList { get; set; }
        public string ApplicableForCCType { get; set; }
        public string LoginType { get; set; }
        public bool islowestlevel { get; set; }
    }

    /// <summary>
    /// A withdrawal. Amount is decimal while CCAmount and Chequeid are strings, and Date is a
    /// DateTime defaulting to DateTime.MinValue.
    /// </summary>
    public class Withdrawal
    {
        public string Name { get; set; }
        public string From { get; set; }
        public string Mode_of_Pay { get; set; }
        public DateTime Date { get; set; }
        public string No { get; set; }
        public string Chequeid { get; set; }
        public string Remarks { get; set; }
        public decimal Amount { get; set; }
        public String ApprovalStatus { get; set; }
        public int Id { get; set; }
        public string CCAmount { get; set; }
        public int RoleID { get; set; }
        public string Createdby { get; set; }
        public string BankName { get; set; }
    }

    /// <summary>
    /// Mode and description pair used by FDPayments.FDPaymentmodeList. It is a separate type from
    /// PaymentModes.
    /// </summary>
    public class Pay_Mode
    {
        public string Mode { get; set; }
        public string Mode_Desc { get; set; }
    }

    /// <summary>
    /// Read-back of a withdrawal. It keeps both a string Role and an int RoleId, which the class
    /// does not relate.
    /// </summary>
    public class BankWithDrawnDetails
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string BankName { get; set; }
        public string Modeofpay { get; set; }
        public string No { get; set; }
        public string Date { get; set; }
        public string Remarks { get; set; }
        public decimal Amount { get; set; }
        public string Approvalstatus { get; set; }
        public string ApprovalRemarks { get; set; }
        public string Role { get; set; }
        public int RoleId { get; set; }
        public string Createdby { get; set; }
        public int MOID { get; set; }
    }

    /// <summary>
    /// An operation together with its flow levels. Each FlowLevel carries its own MasterID, and the
    /// class does not require it to equal MasterOperationID.
    /// </summary>
    public class WorkFlowLevels
    {
        public int MasterOperationID { get; set; }
        public string MasterOperationCode { get; set; }
        public string MasterOperationDescription { get; set; }
        public List<FlowLevel> lstFlowDetails { get; set; }
        public bool VerificationPendingExist { get; set; }
    }

    /// <summary>
    /// One level of a flow. LevelOfApproval is an int, and levels are kept in whatever order they
    /// were added, since WorkFlowLevels never sorts lstFlowDetails.
    /// </summary>
    public class FlowLevel
    {
        public int MasterID { get; set; }
        public int LevelOfApproval { get; set; }
        public int UserRoleID { get; set; }
        public string UserRoleCode { get; set; }
    }

    /// <summary>
    /// A list of UserRoles under the property name WorlkFlowData, plus a functional-area name
    /// string.
    /// </summary>
    public class WorkflowDetails
    {
        public List<UserRoles> WorlkFlowData { get; set; }
        public string FirmFunctionalAreaName { get; set; }
    }

    /// <summary>
    /// An overhead or depreciation setting. InterestRate, ccvalue, overheadpercent and wefdate are
    /// strings, while Value and Amount are decimals. Amount is not computed from Value and a rate.
    /// </summary>
    public class CCOverheadDepreciation
    {
        public int Id { get; set; }
        public string CostCenter { get; set; }
        public string ReportType { get; set; }
        public string InterestRate { get; set; }
        public decimal Value { get; set; }
        public decimal Amount { get; set; }
        public string Action { get; set; }
        public int RoleId { get; set; }
        public string Createdby { get; set; }
        public string CCName { get; set; }
        public List<CCODReporttypes> TypesList { get; set; }
        public List<CostCenter> CCCodesList { get; set; }
        public string wefdate { get; set; }
        public List<Deptype> DeptypeList { get; set; }
        public string ccvalue { get; set; }
        public string overheadpercent { get; set; }
        public List<Operationtypes> OperationtypeList { get; set; }
    }

    /// <summary>
    /// Type and name pair for CCOverheadDepreciation.OperationtypeList.
    /// </summary>
    public class Operationtypes
    {
        public string OType { get; set; }
        public string OTypeName { get; set; }
    }

    /// <summary>
    /// Type and name pair for CCOverheadDepreciation.TypesList. It has the same shape as Deptype
    /// but is a separate type.
    /// </summary>
    public class CCODReporttypes
    {
        public string Type { get; set; }
        public string TypeName { get; set; }
    }

    /// <summary>
    /// Type and name pair for CCOverheadDepreciation.DeptypeList.
    /// </summary>
    public class Deptype
    {
        public string Type { get; set; }
        public string TypeName { get; set; }
    }

    /// <summary>
    /// A transfer record. Amount is decimal, but every balance figure (Unassignedbalance,
    /// TotalCostCenterBalance, PendingCostCenterBalance, Allccbalance, Pendingbalance) is a string,
    /// and RoleID is a string too.
    /// </summary>
    public class CentralDayBook
    {
        public string TransferType { get; set; }
        public DateTime TransferDate { get; set; }
        public string Remarks { get; set; }
        public decimal Amount { get; set; }
        public string Unassignedbalance { get; set; }
        public string TotalCostCenterBalance { get; set; }
        public string PendingCostCenterBalance { get; set; }
        public string CostCenter { get; set; }
        public string Bankname { get; set; }
        public string RoleID { get; set; }
        public int MOID { get; set; }
        public string Createdby { get; set; }
        public string Category { get; set; }
        public string Name { get; set; }
        public string Status { get; set; }
        public string Rowid { get; set; }
        public string VoucherDate { get; set; }
        public string Appstatus { get; set; }
        public string AppRemarks { get; set; }
        public string Allccbalance { get; set; }
        public string Pendingbalance { get; set; }
    }

    /// <summary>
    /// A cheque book range. FirstChequeno and LastChequeno are strings, so the class holds no count
    /// or numeric range check. ChequeOpeningDate is a DateTime, while ChqOpeningDate, Date and
    /// CreationDate are separate strings.
    /// </summary>
    public class ChequeBook
    {
        public string BankName { get; set; }
        public DateTime ChequeOpeningDate { get; set; }
        public string FirstChequeno { get; set; }
        public string LastChequeno { get; set; }
        public string Remarks { get; set; }
        public List<BankDetails> RefundBanksList { get; set; }
        public string CreatedBy { get; set; }
        public int chequeid { get; set; }
        /// <summary>
        /// Approvalstatus and Apprstatus are two distinct strings on the same record.
        /// </summary>
        public string Approvalstatus { get; set; }
        public string Date { get; set; }
        public string CreationDate { get; set; }
        public string BankId { get; set; }
        public string Apprstatus { get; set; }
        public string ApprovalRemarks { get; set; }
        public int RoleID { get; set; }
        public string ChqOpeningDate { get; set; }
        public int MOID { get; set; }
    }

    /// <summary>
    /// Five members: a reference, a status, an int role id, a creator and remarks. None is
    /// validated here.
    /// </summary>
    public class VerificationStatus
    {
        public string TransRefno { get; set; }
        public string Status { get; set; }
        public int Roleid { get; set; }
        public string Createdby { get; set; }
        public string Remarks { get; set; }
    }

    /// <summary>
    /// One deduction row. ClientDeducationsId is an int, while DeducationValue is a string that
    /// needs parsing to be summed.
    /// </summary>
    public class ClientDeductions
    {
        public int ClientDeducationsId { get; set; }
        public string ClientInvoiceNo { get; set; }
        public string CCCode { get; set; }
        public string DCACode { get; set; }
        public string SubDcaCode { get; set; }
        public string DeducationValue { get; set; }
    }

    /// <summary>
    /// A client invoice. Taxtypes, Taxdcas, Taxsdcas, Taxnos and Taxamounts are five separate
    /// strings, so any positional pairing among them is up to the code that fills and reads them.
    /// </summary>
    public class ClientInvoiceCreation
    {
        public int ClientInvoiceId { get; set; }
        public string PONumber { get; set; }
        public string RANO { get; set; }
        public string CCCode { get; set; }
        public string ClientInvoiceNo { get; set; }
        public DateTime InvoiceDate { get; set; }
        public DateTime InvoiceMakingDate { get; set; }
        /// <summary>
        /// BasicValue, Total, TaxTotal and the CGST/SGST/IGST amounts are decimals that the class
        /// never adds up. Setting BasicValue 1000 and Cgstsdcaamt 90 leaves Total at 0 until it is
        /// assigned.
        /// </summary>
        public decimal BasicValue { get; set; }
        public decimal Total { get; set; }
        public string InvoiceRemarks { get; set; }
        public string InvoiceType { get; set; }
        public string Clientcode { get; set; }
        public string SubClientcode { get; set; }
        public string InvoiceSubType { get; set; }
        public string CreatedBy { get; set; }
        public string Taxtypes { get; set; }
        public string Taxdcas { get; set; }
        public string Taxsdcas { get; set; }
        public string Taxnos { get; set; }
        public string Taxamounts { get; set; }
        public decimal RetentionBalance { get; set; }
        public decimal HoldBalance { get; set; }
        public string Status { get; set; }
        public string ApprovalNote { get; set; }
        public string Action { get; set; }
        public int Roleid { get; set; }
        public List<InvoiceCategory> InvoiceCategoryList { get; set; }
        public List<CCInvoiceType> InvoiceTypesList { get; set; }
        public List<CostCenter> CCCodesList { get; set; }
        public List<Client> ClientIdsList { get; set; }
        public List<SubClient> SubClientIDsList { get; set; }
        public List<ClientPO> PONumbersList { get; set; }
        public int MOID { get; set; }
        public string VerificationInvDate { get; set; }
        public string VerificationMakingDate { get; set; }
        public string ClientName { get; set; }
        public string SubClientName { get; set; }
        public string ClientGST { get; set; }
        public string GSTType { get; set; }
        public string CompanyGST { get; set; }
        public List<TaxNo> ClientGSTlist { get; set; }
        public List<TaxNo> CompanyGSTlist { get; set; }
        public string Cgstsdca { get; set; }
        public decimal Cgstsdcaamt { get; set; }
        public string Sgstsdca { get; set; }
        public decimal Sgstsdcaamt { get; set; }
        public string Igstsdca { get; set; }
        public decimal Igstsdcaamt { get; set; }
        /// <summary>
        /// Statecheck is a bool that defaults to false on a new instance.
        /// </summary>
        public bool Statecheck { get; set; }
        public int TaxId { get; set; }
        public decimal TaxTotal { get; set; }
        /// <summary>
        /// IsGstApplicable and IsTCSApplicable are strings, each offered through a list of
        /// value/text pairs (GstApplicableList, TCSApplicableList). The class does not check the
        /// chosen value against the list.
        /// </summary>
        public string IsGstApplicable { get; set; }
        public List<GSTApplicable> GstApplicableList { get; set; }
        public string IsTCSApplicable { get; set; }
        public string TCSDCA { get; set; }
        public string TCSSDCA { get; set; }
        public decimal TCSAmount { get; set; }
        public List<TCSApplicable> TCSApplicableList { get; set; }
    }

    /// <summary>
    /// Value and text pair that makes up ClientInvoiceCreation.GstApplicableList.
    /// </summary>
    public class GSTApplicable
    {
        public string GSTvalue { get; set; }
        public string GSTtext { get; set; }
    }

    /// <summary>
    /// Value and text pair that makes up ClientInvoiceCreation.TCSApplicableList.
    /// </summary>
    public class TCSApplicable
    {
        public string TCSvalue { get; set; }
        public string TCStext { get; set; }
    }

    /// <summary>
    /// Category code and name pair, both strings.
    /// </summary>
    public class InvoiceCategory
    {
        public string InsCategory { get; set; }
        public string InsCategoryName { get; set; }
    }

    /// <summary>
    /// Holds both a new PO (lowercase fields) and an amendment (Amend* fields) on one object. The
    /// decimals total, povalue, gst, Amendpovalue, Amendegst and Amendtotalvalue are all stored as
    /// given, not summed.
    /// </summary>
    public class ClientNewAndAmendPO
    {
        public string pono { get; set; }
        /// <summary>
        /// postartdate, pocompletiondate, amendpocompletiondate and CreatedDate are DateTime values
        /// defaulting to DateTime.MinValue.
        /// </summary>
        public DateTime postartdate { get; set; }
        public DateTime pocompletiondate { get; set; }
        public decimal total { get; set; }
        public decimal povalue { get; set; }
        public decimal gst { get; set; }
        public string clientid { get; set; }
        public string subclientid { get; set; }
        /// <summary>
        /// Madvance is a bool, Mobilizeadvance is a string and Mobadvance is a list of options. The
        /// three are separate members.
        /// </summary>
        public bool Madvance { get; set; }
        public string rabill { get; set; }
        public string rabilldues { get; set; }
        public string advancesettelment { get; set; }
        public string CostCenter { get; set; }
        public int RoleId { get; set; }
        public string Action { get; set; }
        public List<SubClient> SubClientList { get; set; }
        public List<CostCenter> AllCostCenters { get; set; }
        public List<CostCenter> AmendCostCenters { get; set; }
        public List<Client> AllClients { get; set; }
        public List<CostCenterList> CostCenterNameList { get; set; }
        public List<MobilizationAdv> Mobadvance { get; set; }
        public string AmendCostCenter { get; set; }
        public string oldPONO { get; set; }
        public string Amendpono { get; set; }
        public DateTime amendpocompletiondate { get; set; }
        public decimal Presentpovalue { get; set; }
        public decimal Amendpovalue { get; set; }
        public decimal Amendegst { get; set; }
        public decimal Amendtotalvalue { get; set; }
        public DateTime CreatedDate { get; set; }
        public string Createdby { get; set; }
        public string Status { get; set; }
        public string ApprovalNote { get; set; }
        public string Mobilizeadvance { get; set; }
        public List<CostCenteramendList> CostCenterNameamendList { get; set; }
        public List<PONOamendList> PONOamendList { get; set; }
        public int MOID { get; set; }
        public List<MasterWorkFlowStatus> BudgetWFStatuslist { get; set; }
        public int ROWID { get; set; }
    }

    /// <summary>
    /// Code and name pair for an amendable cost center, both strings.
    /// </summary>
    public class CostCenteramendList
    {
        public string AmendCostCenter { get; set; }
        public string AmendCostCenterName { get; set; }
    }

    /// <summary>
    /// PO number and name pair for the amendment list, both strings.
    /// </summary>
    public class PONOamendList
    {
        public string AmendPONO { get; set; }
        public string AmendPOName { get; set; }
    }

    /// <summary>
    /// Id and name pair for ClientNewAndAmendPO.Mobadvance, both strings.
    /// </summary>
    public class MobilizationAdv
    {
        public string movadvid { get; set; }
        public string movadvname { get; set; }
    }

    /// <summary>
    /// A client receipt. Deductions appear twice: as the flat strings DedCcs, DedDcas, DedSubdcas
    /// and DedAmounts, and as the typed InvoiceClientDeductionlist. Nothing derives one form from
    /// the other.
    /// </summary>
    public class ClientRecievables
    {
        public string InvoiceCategory { get; set; }
        public string PaymentType { get; set; }
        public string CCCode { get; set; }
        public string Client { get; set; }
        public string SubClient { get; set; }
        public string PONo { get; set; }
        public string InvoiceNo { get; set; }
        public string RANo { get; set; }
        public string InvoiceDate { get; set; }
        public string InvoiceMakingDate { get; set; }
        /// <summary>
        /// Basic_Value, Sub_Total, Invoice_Value, Advance, Rentention, Hold and Amount are
        /// independent decimals. No figure here is computed from the others.
        /// </summary>
        public decimal Basic_Value { get; set; }
        public decimal Sub_Total { get; set; }
        public decimal Invoice_Value { get; set; }
        public string Remarks { get; set; }
        public decimal Advance { get; set; }
        public decimal Rentention { get; set; }
        public decimal Hold { get; set; }
        public string Bank { get; set; }
        public DateTime TransactionDate { get; set; }
        public string Number { get; set; }
        public decimal Amount { get; set; }
        public string Createdby { get; set; }
        public int BankId { get; set; }
        public int PaytypeId { get; set; }
        public string DedCcs { get; set; }
        public string DedDcas { get; set; }
        public string DedSubdcas { get; set; }
        public string DedAmounts { get; set; }
        public int BankTransactionId { get; set; }
        public string BankTransactionRefNo { get; set; }
        public string Action { get; set; }
        public string Status { get; set; }
        public string ApprovalNote { get; set; }
        public int Roleid { get; set; }
        public string OldDeductionids { get; set; }
        public List<PaymentTypes> PaymentTypesList { get; set; }
        public List<CCTypes> SubTypesList { get; set; }
        public List<BankDetails> BankNamesList { get; set; }
        /// <summary>
        /// InvoiceCategoryList and InvoiceTypesList share the element type CCInvoiceType but are
        /// separate lists.
        /// </summary>
        public List<CCInvoiceType> InvoiceCategoryList { get; set; }
        public List<ClientTaxes> InvoiceClienttaxeslist { get; set; }
        public List<ClientDeductions> InvoiceClientDeductionlist { get; set; }
        public List<CCInvoiceType> InvoiceTypesList { get; set; }
        public int MOID { get; set; }
        public string CCName { get; set; }
        public string ReturnPayDate { get; set; }
    }

    /// <summary>
    /// One tax row with codes and values as strings. TaxValue and TCSValue need parsing before they
    /// can be totalled.
    /// </summary>
    public class ClientTaxes
    {
        public string TypesOfTaxName { get; set; }
        public string CCCode { get; set; }
        public string DCACode { get; set; }
        public string SubDCACode { get; set; }
        public string TaxNo { get; set; }
        public string TaxValue { get; set; }
        public string TCSDca { get; set; }
        public string TCSSDca { get; set; }
        public string TCSValue { get; set; }
    }

    /// <summary>
    /// Closing settings. ClosingAsOnDate defaults to DateTime.MinValue, NotificationStatus to
    /// false, and ClosingTypeId is a string rather than an int.
    /// </summary>
    public class ClosingDetails
    {
        public int WorkFlowLevelId { get; set; }
        public DateTime ClosingAsOnDate { get; set; }
        public bool NotificationStatus { get; set; }
        public string ClosingFor { get; set; }
        public string ClosingTypeId { get; set; }
    }

    /// <summary>
    /// Both singular and plural forms are present (Year/Fyear, Subdcacode/SubDCAs,
    /// Percentage/Percentages), all as strings. Nothing here splits the plural forms into the
    /// singular ones.
    /// </summary>
    public class CompanyDepreciationConfigure
    {
        public string Year { get; set; }
        public string Subdcacode { get; set; }
        public string Percentage { get; set; }
        public string Description { get; set; }
        public string previousyearpercentage { get; set; }
        public string Type { get; set; }
        public string Id { get; set; }
        public string Fyear { get; set; }
        public string Percentages { get; set; }
        public string SubDCAs { get; set; }
        public string Createdby { get; set; }
        public List<Years> CDFnyearsList { get; set; }
    }

    /// <summary>
    /// DayLimit is a string here, while AddCostCenter.DayLimit is a decimal. code, name and value
    /// are separate loose strings beside Codelist.
    /// </summary>
    public class CostCenterDayLimitConfig
    {
        public string CostCenter { get; set; }
        public string DayLimit { get; set; }
        public List<CCodes> Codelist { get; set; }
        public string code { get; set; }
        public string name { get; set; }
        public string value { get; set; }
    }

    /// <summary>
    /// Value and text pair that makes up CostCenterDayLimitConfig.Codelist.
    /// </summary>
    public class CCodes
    {
        public string Codevalue { get; set; }
        public string CodeText { get; set; }
    }

    /// <summary>
    /// Cost-center type with a decimal AssignedBudget that defaults to 0.
    /// </summary>
    public class CostCenterType
    {
        public int CostCenterTypeID { get; set; }
        public string CostCenterTypeName { get; set; }
        public decimal AssignedBudget { get; set; }
    }

    /// <summary>
    /// A tax record. StateId is an int beside the string State, and ApplicableFrom is a DateTime
    /// beside the string AppFrom. The class links neither pair.
    /// </summary>
    public class CreateTaxes
    {
        public int TaxId { get; set; }
        public string TaxFor { get; set; }
        public string TaxType { get; set; }
        public int StateId { get; set; }
        public string TaxNo { get; set; }
        public string Status { get; set; }
        public string CreatedBy { get; set; }
        public DateTime CreatedDate { get; set; }
        public string SubDCA { get; set; }
        public string TaxName { get; set; }
        public string Remarks { get; set; }
        public int DcaId { get; set; }
        public string Action { get; set; }
        public string State { get; set; }
        public int RoleId { get; set; }
        public DateTime ApplicableFrom { get; set; }
        public List<DCA> DcaCodeList { get; set; }
        public List<SubDCA> SDcaCodeList { get; set; }
        public List<State> StatesList { get; set; }
        public string ApprovalNote { get; set; }
        public int MOID { get; set; }
        public string AppFrom { get; set; }
    }

    /// <summary>
    /// Wraps BasicDCAInfo with parallel id and name lists (CCTypes/CCTypeNames, TaxNos/TaxNames,
    /// PaymentTypes/PaymentNames). Nothing keeps each pair equal in length or index-aligned.
    /// </summary>
    public class DCAdetails
    {
        public BasicDCADetails BasicDCAInfo { get; set; }
        /// <summary>
        /// The property CCTypes is a list of ints, which is distinct from the CCTypes type used by
        /// CCtypeList. TaxNos and PaymentTypes follow the same pattern against TaxNoList and
        /// PaymentTypesList.
        /// </summary>
        public List<int> CCTypes { get; set; }
        public List<int> TaxNos { get; set; }
        public List<int> PaymentTypes { get; set; }
        public List<string> TaxNames { get; set; }
        public List<string> CCTypeNames { get; set; }
        public List<string> PaymentNames { get; set; }
        public List<TypeOfTaxes> TypeOfTaxList { get; set; }
        public List<NatureOfTaxes> NatureOfTaxList { get; set; }
        public List<TaxNos> TaxNoList { get; set; }
        public List<CCTypes> CCtypeList { get; set; }
        public List<PaymentTypes> PaymentTypesList { get; set; }
        public List<ITCodes> ITCodesList { get; set; }
        public List<CloseVerificationPending> lstDCAPending { get; set; }
        public int CloseNotificationExist { get; set; }
        public int CloseDatePassed { get; set; }
        public DateTime ClosingDate { get; set; }
        public string CloseRemarks { get; set; }
        public string CloseLevelAccess { get; set; }
        public string CloseStatus { get; set; }
        public int CurrentRoleLevel { get; set; }
        public int CloseMinRoleLevel { get; set; }
        public int CloseMaxRoleLevel { get; set; }
        public int MOID { get; set; }
    }

    /// <summary>
    /// Core DCA fields as int ids each paired with a string name. Status, DCAStatus and
    /// DCACloseStatus are three independent strings, and CloseDate defaults to DateTime.MinValue.
    /// </summary>
    public class BasicDCADetails
    {
        public int DCAID { get; set; }
        public string DCACode { get; set; }
        public string DCAName { get; set; }
        public int DCATypeID { get; set; }
        public string DCATypeName { get; set; }
        public int TypeOfTaxID { get; set; }
        public string TypeOfTaxName { get; set; }
        public int NatureOfTaxID { get; set; }
        public string NatureOfTaxName { get; set; }
        public int ITCodeID { get; set; }
        public string ITCodeName { get; set; }
        public string Status { get; set; }
        public string DCAStatus { get; set; }
        public DateTime CloseDate { get; set; }
        public string Remarks { get; set; }
        public string Action { get; set; }
        public string Createdby { get; set; }
        public int RoleId { get; set; }
        public int MOID { get; set; }
        public string DCACloseStatus { get; set; }
    }

    /// <summary>
    /// A deposit. Transfer_Amount is a decimal, while CC_Amount and CCAmount are two separate
    /// strings.
    /// </summary>
    public class Deposit
    {
        public string Transfer_Cost_Center { get; set; }
        public string CC_Amount { get; set; }
        public string Transfer_Bank { get; set; }
        public DateTime Transfer_Date { get; set; }
        public decimal Transfer_Amount { get; set; }
        public string Description { get; set; }
        public string ApprovalStatus { get; set; }
        public int Id { get; set; }
        public string CCAmount { get; set; }
        public int RoleID { get; set; }
        public string Createdby { get; set; }
    }

    /// <summary>
    /// Read-back of a deposit. Amount and Date are text, while the int Id, RoleID and MOID default
    /// to 0.
    /// </summary>
    public class DepositDetails
    {
        public int Id { get; set; }
        public string TransferCostCenter { get; set; }
        public string Amount { get; set; }
        public string Bank { get; set; }
        public string Date { get; set; }
        public string Remarks { get; set; }
        public string Approvalstatus { get; set; }
        public string ApprovalRemarks { get; set; }
        public int RoleID { get; set; }
        public string Createdby { get; set; }
        public string TranStatus { get; set; }
        public int MOID { get; set; }
    }

    /// <summary>
    /// A fixed-deposit payment covering the deposit, its payment, its interest and its deductions.
    /// Deductions appear as the strings DedDcas, DedSDcas and DedAmounts and also as
    /// FDDeductionList, and a new deposit appears both as NewFDDetails and as NewFDDetailsList.
    /// </summary>
    public class FDPayments
    {
        public string TransactionType { get; set; }
        public string FDRNo { get; set; }
        public string FDRClosingDate { get; set; }
        public string FDRFromDate { get; set; }
        public string FDRToDate { get; set; }
        /// <summary>
        /// FDRROI, FDRAmount and FDRBalanceAmount are decimals, while every FDR date is a string,
        /// so comparing dates here would be text comparison.
        /// </summary>
        public decimal FDRROI { get; set; }
        public decimal FDRAmount { get; set; }
        public decimal FDRBalanceAmount { get; set; }
        public string FDRCreditDebit { get; set; }
        public string BankName { get; set; }
        public string ModeofPay { get; set; }
        public string PaymentDate { get; set; }
        public string No { get; set; }
        public string Remarks { get; set; }
        public string Amount { get; set; }
        public string PaymentBankName { get; set; }
        public string PaymentModeofPay { get; set; }
        public string FDRPaymentDate { get; set; }
        public string PaymentNo { get; set; }
        public string PaymentRemarks { get; set; }
        public string PaymentAmount { get; set; }
        public string IntDate { get; set; }
        public string IntAmount { get; set; }
        public string Chequeid { get; set; }
        public string Bankid { get; set; }
        public string Createdby { get; set; }
        public string DedDcas { get; set; }
        public string DedSDcas { get; set; }
        public string DedAmounts { get; set; }
        public string Capitalcc { get; set; }
        public string Status { get; set; }
        public string PaymenttypeName { get; set; }
        public string Fdtype { get; set; }
        public string ParIntcc { get; set; }
        public string ParIntdca { get; set; }
        public string ParIntsdca { get; set; }
        public string ParIntitcode { get; set; }
        public string Principledca { get; set; }
        public string Principlesdca { get; set; }
        public string Principleitcode { get; set; }
        /// <summary>
        /// OldFDRAmount is a decimal beside FDRAmount, so the change between them can be taken
        /// directly. For example, 50000 and 45000 give a difference of 5000.
        /// </summary>
        public decimal OldFDRAmount { get; set; }
        /// <summary>
        /// TranRefno is a long, while BankTransactionRefNo is a string. The two references are
        /// unrelated members.
        /// </summary>
        public long TranRefno { get; set; }
        public int BankTransactionId { get; set; }
        public string BankTransactionRefNo { get; set; }
        public string Action { get; set; }
        public string ApprovalNote { get; set; }
        public int Roleid { get; set; }
        public string Bank { get; set; }
        public List<BankchequeNos> FDChequesList { get; set; }
        public List<FdpaymentType> FDTransactionType { get; set; }
        public List<FDNumber> FDRNosList { get; set; }
        public List<BankDetails> FDbanklist { get; set; }
        public List<BankDetails> PaymentBankList { get; set; }
        public List<Pay_Mode> FDPaymentmodeList { get; set; }
        public List<NewFDDetials> NewFDDetailsList { get; set; }
        public List<FDDeductionDetails> FDDeductionList { get; set; }
        public int MOID { get; set; }
        public string ReturnFromDate { get; set; }
        public string ReturnToDate { get; set; }
        public string ReturnPayDate { get; set; }
        /// <summary>
        /// A single nested object that is null until assigned. It is separate from the
        /// NewFDDetailsList rows.
        /// </summary>
        public NewFDDetials NewFDDetails { get; set; }
    }

    /// <summary>
    /// Id and name pair for FDPayments.FDTransactionType.
    /// </summary>
    public class FdpaymentType
    {
        public string FDTran_id { get; set; }
        public string FDTran_name { get; set; }
    }

    /// <summary>
    /// New deposit details, with text dates and decimal rate, amount and balance. NewFDBalance is
    /// not computed from NewFDRAmount.
    /// </summary>
    public class NewFDDetials
    {
        public string NewFDRNo { get; set; }
        public string NewFDRFromDate { get; set; }
        public string NewFDRToDate { get; set; }
        public decimal NewFDRROI { get; set; }
        public decimal NewFDRAmount { get; set; }
        public decimal NewFDBalance { get; set; }
    }

    /// <summary>
    /// One FD deduction row. It has the same shape as ClientDeductions minus the ids, but is a
    /// separate type, and DeductionValue is a string.
    /// </summary>
    public class FDDeductionDetails
    {
        public string CCCode { get; set; }
        public string DCACode { get; set; }
        public string SubDCACode { get; set; }
        public string DeductionValue { get; set; }
    }

    /// <summary>
    /// CC, DCA and sub-DCA strings, with no amount.
    /// </summary>
    public class FDIntDeductionData
    {
        public string CC { get; set; }
        public string DCA { get; set; }
        public string SubDCA { get; set; }
    }

    /// <summary>
    /// A general invoice. Its credit and debit sub-DCA choices (CreditSubDca, DebitSubDca) are
    /// offered through FromSUBDCAList and ToSUBDCAList. InvoiceNo is a long, and Balance is stored
    /// separately from InvoiceAmount.
    /// </summary>
    public class GeneralInvoiceCreation
    {
        public string CostCentertype { get; set; }
        public string CostCentersubtype { get; set; }
        public string CostCenter { get; set; }
        public string DCACode { get; set; }
        public string CreditSubDca { get; set; }
        public string DebitSubDca { get; set; }
        public string Name { get; set; }
        public string Remarks { get; set; }
        public decimal InvoiceAmount { get; set; }
        public string InvoiceDate { get; set; }
        public List<CCTypes> CCtypelist { get; set; }
        public List<CC_SubTypes> CCSubtypeList { get; set; }
        public List<CostCenter> CCCodesList { get; set; }
        public List<DCA> DCAList { get; set; }
        public List<SubDCA> FromSUBDCAList { get; set; }
        public List<SubDCA> ToSUBDCAList { get; set; }
        public string Createdby { get; set; }
        public int RoleId { get; set; }
        public long InvoiceNo { get; set; }
        public int Id { get; set; }
        public int MOID { get; set; }
        public string ApprovalNote { get; set; }
        public string CCName { get; set; }
        public string DCAName { get; set; }
        public string CreditSubDCACodeName { get; set; }
        public string DebitSubDCACodeName { get; set; }
        public List<ApprovedData> ApprovalDatalst { get; set; }
        public string Action { get; set; }
        public string Status { get; set; }
        public decimal Balance { get; set; }
    }

    /// <summary>
    /// Role name, employee name and remarks row. It appears in both GeneralInvoicePayment and
    /// GeneralInvoiceCreation.
    /// </summary>
    public class ApprovedData
    {
        public string Rolename { get; set; }
        public string Empname { get; set; }
        public string Remarks { get; set; }
    }

    /// <summary>
    /// A sub-client record. Action is an Int32 here while most models declare Action as string.
    /// GST_No is a decimal while GSTNoList, GSTStatesList and DelGSTStatesList are strings.
    /// </summary>
    public class AddSubClient
    {
        public String ClientID { get; set; }
        public String SubClientID { get; set; }
        public String ClientCode { get; set; }
        public String SubClientCode { get; set; }
        public String Branch { get; set; }
        public String SC_Person_Name { get; set; }
        public String SC_Phone_No { get; set; }
        public String SC_TINNo { get; set; }
        public String SC_PANNo { get; set; }
        public String SC_TANNo { get; set; }
        public Int32 Action { get; set; }
        public String Address { get; set; }
        public String NatureGroupId { get; set; }
        public String NatureGroupName { get; set; }
        public String Createdby { get; set; }
        public String CreatedDate { get; set; }
        public String Status { get; set; }
        public String ApprovalNote { get; set; }
        public String ClientName { get; set; }
        public Int32 RoleId { get; set; }
        public String Verificationtype { get; set; }
        public List<NaturOfGroups> SClientNatureOfGroups { get; set; }
        public String SubClientStatus { get; set; }
        /// <summary>
        /// It carries the same Close* block and role-level ints as ITCode, with CloseAction added.
        /// CloseNotificationExist and CloseDatePassed are ints, not bools.
        /// </summary>
        public int CloseNotificationExist { get; set; }
        public int CloseDatePassed { get; set; }
        public DateTime ClosingDate { get; set; }
        public String CloseRemarks { get; set; }
        public String CloseLevelAccess { get; set; }
        public String CloseStatus { get; set; }
        public int CurrentRoleLevel { get; set; }
        public int CloseMinRoleLevel { get; set; }
        public int CloseMaxRoleLevel { get; set; }
        public String CloseAction { get; set; }
        public List<CloseVerificationPending> lstSubclientpending { get; set; }
        public Int32 MOID { get; set; }
        public string CheckUpdationType { get; set; }
        public string State { get; set; }
        public decimal GST_No { get; set; }
        public List<State> StatesList { get; set; }
        public List<GSTDetails> gstDetails { get; set; }
        public string GSTStatesList { get; set; }
        public string GSTNoList { get; set; }
        public string DelGSTStatesList { get; set; }
        public string GST_Applicable { get; set; }
    }

    /// <summary>
    /// A term-loan agency. The Int32 ID sits beside a string AgencyId, and Status, AgencyStatus,
    /// CloseStatus and AgencyAPRStatus are independent strings.
    /// </summary>
    public class AddTermLoan
    {
        public Int32 ID { get; set; }
        public String AgencyId { get; set; }
        public String AgencyName { get; set; }
        public String AgencyAddress { get; set; }
        public String NatureGroupId { get; set; }
        public String NatureGroupName { get; set; }
        public String AgencyStatus { get; set; }
        public String GroupId { get; set; }
        public String GroupName { get; set; }
        public String SubGroupId { get; set; }
        public String SubGroupName { get; set; }
        public String CloseStatus { get; set; }
        public String Createdby { get; set; }
        public String Action { get; set; }
        public Int32 RoleId { get; set; }
        public Int32 MOID { get; set; }
        public String Status { get; set; }
        public String RemarksNote { get; set; }
        public string CheckUpdationType { get; set; }
        public int CloseNotificationExist { get; set; }
        public int CloseDatePassed { get; set; }
        public DateTime ClosingDate { get; set; }
        public String CloseRemarks { get; set; }
        public String CloseLevelAccess { get; set; }
        public int CurrentRoleLevel { get; set; }
        public int CloseMinRoleLevel { get; set; }
        public int CloseMaxRoleLevel { get; set; }
        public List<CloseVerificationPending> lstAgencyPending { get; set; }
        public string AgencyAPRStatus { get; set; }
    }

    /// <summary>
    /// A cost center. FinalOfferDate and ClientAcceptanceDate are DateTime values, with string
    /// twins FinalOffDate, UpFinalOfferDate and UpClientAcceptanceDate. status, CC_Status, CCStatus
    /// and CloseStatus are four separate strings.
    /// </summary>
    public class AddCostCenter
    {
        public int CC_Id { get; set; }
        public string CCCode { get; set; }
        public string CCType { get; set; }
        public string IXDEVELOfficeType { get; set; }
        public string SubType { get; set; }
        public string ZENLETROFinalOfferNo { get; set; }
        public DateTime FinalOfferDate { get; set; }
        public string ClientAcceptanceReferenceNo { get; set; }
        public DateTime ClientAcceptanceDate { get; set; }
        public int GroupID { get; set; }
        public string Group { get; set; }
        public string CCName { get; set; }
        public string CCInchargeName { get; set; }
        public string InchargePhNo { get; set; }
        public string SiteAddress { get; set; }
        public string PhoneNo { get; set; }
        /// <summary>
        /// VoucherLimit and DayLimit are decimals that default to 0. The class does not compare one
        /// with the other.
        /// </summary>
        public decimal VoucherLimit { get; set; }
        public decimal DayLimit { get; set; }
        public int StateID { get; set; }
        public string Createdby { get; set; }
        public string Action { get; set; }
        public string State { get; set; }
        public string status { get; set; }
        public string RemarksNote { get; set; }
        public int RoleId { get; set; }
        public string CC_Status { get; set; }
        public List<CCTypes> CCTypesList { get; set; }
        public List<CC_SubTypes> SubTypesList { get; set; }
        public List<State> StatesList { get; set; }
        public List<Groups> GroupsList { get; set; }
        public List<CloseVerificationPending> lstCCPending { get; set; }
        public int CloseNotificationExist { get; set; }
        public int CloseDatePassed { get; set; }
        public DateTime ClosingDate { get; set; }
        public string CloseRemarks { get; set; }
        public string CloseLevelAccess { get; set; }
        public string CloseStatus { get; set; }
        public int CurrentRoleLevel { get; set; }
        public int CloseMinRoleLevel { get; set; }
        public int CloseMaxRoleLevel { get; set; }
        public string CCStatus { get; set; }
        public int MOID { get; set; }
        public string CheckUpdationType { get; set; }
        public int UID { get; set; }
        public int ProjectMgrid { get; set; }
        public string ProjectMgr { get; set; }
        /// <summary>
        /// Holds whole Users objects, each able to hold a NewUsers. Populating this list can
        /// therefore carry far more data than the manager id and name strings beside it.
        /// </summary>
        public List<Users> Projectmgrlist { get; set; }
        public string FinalOffDate { get; set; }
        public List<IXDEVELOfficetype> IXDEVELTypesList { get; set; }
        /// <summary>
        /// isRegionExist is a bool that defaults to false.
        /// </summary>
        public bool isRegionExist { get; set; }
        public string UpFinalOfferDate { get; set; }
        public string UpClientAcceptanceDate { get; set; }
        public List<StoreTypes> NPStoreTypesList { get; set; }
        public string StoreType { get; set; }
        public string IsStoreApplicable { get; set; }
        public string ClientInchargeName { get; set; }
        public string ClientInchargePhNo { get; set; }
        public string ClientInchargemailid { get; set; }
        public string EPPLFinalOfferNo { get; set; }
    }

    /// <summary>
    /// Flat id and name pair. It is separate from the recursive GroupsTree.
    /// </summary>
    public class Groups
    {
        public int GroupID { get; set; }
        public string GroupName { get; set; }
    }

    /// <summary>
    /// Int id and type name pair used by AddCostCenter.IXDEVELTypesList.
    /// </summary>
    public class IXDEVELOfficetype
    {
        public int IXDEVELTypeID { get; set; }
        public string CCTypeName { get; set; }
    }

    /// <summary>
    /// Value and name pair used by AddCostCenter.NPStoreTypesList.
    /// </summary>
    public class StoreTypes
    {
        public string Value { get; set; }
        public string TypeName { get; set; }
    }

    /// <summary>
    /// An add or edit request for a DCA. It has id lists (TaxNoIDs, CCTypeIDs, PaymentTypeIDs) and
    /// parallel name lists that the class never aligns. DCAStatus and status are separate strings.
    /// </summary>
    public class AddEditDCA
    {
        public int TypeOfTax { get; set; }
        public int NatureOfTax { get; set; }
        public string DCACode { get; set; }
        public string DCAName { get; set; }
        public int DCACodeID { get; set; }
        public List<int> TaxNoIDs { get; set; }
        public List<int> CCTypeIDs { get; set; }
        public List<int> PaymentTypeIDs { get; set; }
        public int ITCodeID { get; set; }
        public int DCATypeID { get; set; }
        public string ModifiedBy { get; set; }
        public string DCAStatus { get; set; }
        public string Action { get; set; }
        public string RemarksNote { get; set; }
        public int RoleId { get; set; }
        public string Createdby { get; set; }
        public List<string> TaxNames { get; set; }
        public List<string> CCTypeNames { get; set; }
        public List<string> PaymentNames { get; set; }
        /// <summary>
        /// ITCheck and ITCodename are strings held beside the int ITCodeID. None of them is derived
        /// from another.
        /// </summary>
        public string ITCheck { get; set; }
        public string ITCodename { get; set; }
        public string CheckUpdationType { get; set; }
        public string status { get; set; }
    }

    /// <summary>
    /// A DCA budget amendment. AmendedValue, DCABudget, DCABudgetBalance, CCBalance, CCBudget and
    /// OldAmount are decimals stored as given. DcaAddition, DcaSubstraction and TotalAmdValue are
    /// strings.
    /// </summary>
    public class AmendDCABudget
    {
        public Int32 DCABudgetAmendmentId { get; set; }
        public String CCCode { get; set; }
        public String DCACode { get; set; }
        public decimal AmendedValue { get; set; }
        public String AmendmentType { get; set; }
        /// <summary>
        /// AmendmentDate, CreatedDate and ModifiedDate default to DateTime.MinValue. AmdDate is a
        /// separate string.
        /// </summary>
        public DateTime AmendmentDate { get; set; }
        public String FYYear { get; set; }
        public String Status { get; set; }
        public String CreatedBy { get; set; }
        public DateTime CreatedDate { get; set; }
        public String ModifiedBy { get; set; }
        public DateTime ModifiedDate { get; set; }
        public Int32 DCABudgetId { get; set; }
        public Int32 CCBudgetId { get; set; }
        public decimal CCBalance { get; set; }
        public decimal DCABudget { get; set; }
        public decimal DCABudgetBalance { get; set; }
        public String AType { get; set; }
        /// <summary>
        /// AmendIDs is a single string, while AmendIDList holds AmendID objects. Nothing here
        /// parses one into the other.
        /// </summary>
        public String AmendIDs { get; set; }
        public String cc_Type { get; set; }
        public String ApprovalNote { get; set; }
        public String DCAName { get; set; }
        public String Action { get; set; }
        public Int32 RoleId { get; set; }
        public decimal CCBudget { get; set; }
        public List<AmendID> AmendIDList { get; set; }
        public decimal OldAmount { get; set; }
        public Int32 MOID { get; set; }
        public Int32 PendingTransactionId { get; set; }
        public string SubType { get; set; }
        public List<Years> FnyearsList { get; set; }
        public List<CCTypes> CCTypesList { get; set; }
        public List<CC_SubTypes> SubTypesList { get; set; }
        public String CCName { get; set; }
        public String AmdDate { get; set; }
        public String DcaAddition { get; set; }
        public String DcaSubstraction { get; set; }
        public string TotalAmdValue { get; set; }
    }

    /// <summary>
    /// A one-member wrapper around an Int32 id, used as the element of AmendDCABudget.AmendIDList.
    /// </summary>
    public class AmendID
    {
        public Int32 Amendid { get; set; }
    }

    /// <summary>
    /// Grid row in which every member is a string, including the addition and subtraction figures.
    /// </summary>
    public class AmendDCABudgetGrid
    {
        public String ADCA { get; set; }
        public String ADCAName { get; set; }
        public String AAddition { get; set; }
        public String ASubstraction { get; set; }
    }

    /// <summary>
    /// A cost-center budget amendment. OldBudget, NewBudget and their balances are stored values:
    /// with OldBudget 100000 and AmendedValue 20000, NewBudget stays 0 until assigned, because
    /// nothing here adds them.
    /// </summary>
    public class AmendCCBudget
    {
        public Int32 CCBudgetAmendmentid { get; set; }
        public String CCCode { get; set; }
        public String CCName { get; set; }
        public decimal AmendedValue { get; set; }
        public String AmendmentType { get; set; }
        public DateTime AmendmentDate { get; set; }
        public String FYYear { get; set; }
        public String Status { get; set; }
        public String CreatedBy { get; set; }
        public DateTime CreatedDate { get; set; }
        public String ModifiedBy { get; set; }
        public DateTime ModifiedDate { get; set; }
        public String ApprovalNote { get; set; }
        public Int32 BudgetId { get; set; }
        public decimal NewBudget { get; set; }
        public decimal NewBudgetBalance { get; set; }
        public decimal OldBudget { get; set; }
        public decimal OldBudgetBalance { get; set; }
        public String VerificationType { get; set; }
        public Int32 RoleId { get; set; }
        public String CCType { get; set; }
        /// <summary>
        /// OldmendedValue is a decimal, separate from AmendedValue.
        /// </summary>
        public decimal OldmendedValue { get; set; }
        public Int32 MOID { get; set; }
        public int UID { get; set; }
        public String SubType { get; set; }
        public List<Years> FnyearsList { get; set; }
        public List<CCTypes> CCTypesList { get; set; }
        public List<CC_SubTypes> SubTypesList { get; set; }
    }

    /// <summary>
    /// Every member is a string, including the rates and values, so no numeric check is made in
    /// this type.
    /// </summary>
    public class AssetDepPercentageConfigure
    {
        public String CurrentDepreciationRate { get; set; }
        public String ToBeChangedAs { get; set; }
        public String CurrentDepreciationvalue { get; set; }
        public String ChangedNewValue { get; set; }
    }

    /// <summary>
    /// A budget assignment with a Decimal Amount. BudgetCreationDate is a DateTime defaulting to
    /// DateTime.MinValue, and ReturnCreatedate is a separate string.
    /// </summary>
    public class AssignCCBudget
    {
        public Int32 Budgetid { get; set; }
        public Int32 CCTypeID { get; set; }
        public String CCType { get; set; }
        public String SubType { get; set; }
        public String CostCenter { get; set; }
        public String Year { get; set; }
        public String Remarks { get; set; }
        public Decimal Amount { get; set; }
        public String Createdby { get; set; }
        public String Action { get; set; }
        public String Status { get; set; }
        public String ApprovalNote { get; set; }
        public Int32 RoleId { get; set; }
        public Int32 CC_Id { get; set; }
        public String CC_Name { get; set; }
        public DateTime BudgetCreationDate { get; set; }
        public List<CCTypes> CCTypeNameList { get; set; }
        public List<CC_SubTypes> SubTypeNameList { get; set; }
        public List<CostCenter> CostCenterNameList { get; set; }
        public List<CC_FinancialYear> YearNameList { get; set; }
        public Int32 MOID { get; set; }
        public int UID { get; set; }
        public String ReturnCreatedate { get; set; }
    }

    /// <summary>
    /// Cost-center code and name pair. It is a different type from CostCenteramendList and
    /// CostCenter.
    /// </summary>
    public class CostCenterList
    {
        public String CostCenter { get; set; }
        public String CostCenterName { get; set; }
    }

    /// <summary>
    /// A cost center's budget split. CCBudget and CCBudgetBalance are decimals, and the class does
    /// not check that the DCABudgetDetails values fit within CCBudget.
    /// </summary>
    public class AssignDCABudget
    {
        public Int32 CCBudgetId { get; set; }
        public String CCCode { get; set; }
        public String FYyear { get; set; }
        public decimal CCBudgetBalance { get; set; }
        public decimal CCBudget { get; set; }
        public String CCType { get; set; }
        public int CCTypeId { get; set; }
        public String Remarks { get; set; }
        public List<DCABudgetDetails> DCABudgetDetails { get; set; }
        public List<CCDetails> budgerCClist { get; set; }
        public List<CC_FinancialYear> budgetYear { get; set; }
        public int RoleId { get; set; }
    }

    /// <summary>
    /// One DCA budget line. Status is an Int32 here, unlike the string Status elsewhere, while
    /// DcaAmounts and Budgetidlist are single strings.
    /// </summary>
    public class DCABudgetDetails
    {
        public Int32 DCABudgetId { get; set; }
        public String DCACode { get; set; }
        public String CCCode { get; set; }
        /// <summary>
        /// DCABudgetValue, DCABudgetBalance, MinimumBalance, ConsumedBudget and OldBudgetAmount are
        /// independent decimals. The balance is not computed as value minus consumed.
        /// </summary>
        public decimal DCABudgetValue { get; set; }
        public decimal DCABudgetBalance { get; set; }
        public decimal MinimumBalance { get; set; }
        public String DCABudgetCreationdate { get; set; }
        public Int32 Status { get; set; }
        public String Remarks { get; set; }
        public String CreatedBy { get; set; }
        public DateTime CreatedDate { get; set; }
        public String ModifiedBy { get; set; }
        public DateTime ModifiedDate { get; set; }
        public string DCAName { get; set; }
        public string FYyear { get; set; }
        public String cc_Type { get; set; }
        public int cc_ID { get; set; }
        public String ApprovalNote { get; set; }
        public String Action { get; set; }
        public decimal OldBudgetAmount { get; set; }
        public string DcaAmounts { get; set; }
        public string CCName { get; set; }
        public int RoleId { get; set; }
        public string Budgetidlist { get; set; }
        public int MOID { get; set; }
        public String AmendStatus { get; set; }
        public decimal ConsumedBudget { get; set; }
        public decimal Depvalue { get; set; }
        public decimal NewAccumulatedInterst { get; set; }
        public string Subtype { get; set; }
        public int CCtypeId { get; set; }
        /// <summary>
        /// isCCExist and isDCaExist are bools that default to false.
        /// </summary>
        public bool isCCExist { get; set; }
        public bool isDCaExist { get; set; }
    }

    /// <summary>
    /// A U-prefixed copy of DCA budget fields. UOldBudgetAmount is a decimal, while UDcaAmounts is
    /// a string.
    /// </summary>
    public class UpdateDCABudget
    {
        public string UDCACode { get; set; }
        public string UCCCode { get; set; }
        public string UDcaAmounts { get; set; }
        public string UFYyear { get; set; }
        public string UAction { get; set; }
        public decimal UOldBudgetAmount { get; set; }
        public string UCreatedBy { get; set; }
        public string URemarks { get; set; }
        public int RoleId { get; set; }
    }

    /// <summary>
    /// A bank-to-bank transfer. FromId and ToId are ints beside the strings From and To, and
    /// nothing stops both ids from being equal.
    /// </summary>
    public class BankTransfer
    {
        public String Name { get; set; }
        public string From { get; set; }
        public string To { get; set; }
        public string Mode_of_Pay { get; set; }
        public string Date { get; set; }
        public string No { get; set; }
        public string Remarks { get; set; }
        /// <summary>
        /// Amount is a decimal, while Date and Chequeid are strings.
        /// </summary>
        public decimal Amount { get; set; }
        public string Chequeid { get; set; }
        public string ApprovalStatus { get; set; }
        public int FromId { get; set; }
        public int ToId { get; set; }
        public string Refno { get; set; }
        public int RoleID { get; set; }
        public string Createdby { get; set; }
    }

    /// <summary>
    /// Read-back of a transfer in which Amount and Date are strings. Only RoleID and MOID are ints.
    /// </summary>
    public class BankTransferDetails
    {
        public String Refno { get; set; }
        public string Name { get; set; }
        public string FromBank { get; set; }
        public string ModeofPay { get; set; }
        public string No { get; set; }
        public string ToBank { get; set; }
        public string Date { get; set; }
        public string Remarks { get; set; }
        public string Amount { get; set; }
        public String Approvalstatus { get; set; }
        public String ApprovalRemarks { get; set; }
        public int RoleID { get; set; }
        public string Createdby { get; set; }
        public int MOID { get; set; }
    }

    /// <summary>
    /// Firm details. Share holder and director fields are single strings, while capital figures are
    /// typed: share counts are ints, prices and amounts decimals.
    /// </summary>
    public class BasicFirmInfo
    {
        public int firmID { get; set; }
        public string firmName { get; set; }
        public string firmRegionId { get; set; }
        public string firmDescription { get; set; }
        public int firmFunctionalAreaID { get; set; }
        public byte firmLogo { get; set; }
        public string ModifiedBy { get; set; }
        public string CreatedBy { get; set; }
        /// <summary>
        /// IsRegionExist and IsFirmExist are bools that default to false.
        /// </summary>
        public bool IsRegionExist { get; set; }
        public bool IsFirmExist { get; set; }
        public String Regionslist { get; set; }
        public string Promoternames { get; set; }
        public string PromoterAddress { get; set; }
        public string ShareHolderNames { get; set; }
        public string ShareHolderPrecent { get; set; }
        public string ShareHolderNoofShares { get; set; }
        public string ShareHolderSharePrice { get; set; }
        public string ShareHolderTotal { get; set; }
        public string DirNames { get; set; }
        public string Diraddresses { get; set; }
        public string DirDesignations { get; set; }
        public string Dirmailids { get; set; }
        public string DirIsSuperUser { get; set; }
        public string Superuserpwd { get; set; }
        /// <summary>
        /// Each capital amount is stored, not computed. With AccountCapitalNoofShare 1000 and
        /// AccountCapitalEachSharePrice 10.00, AccountCapitalAmount stays 0 until set; the issued
        /// and paid groups work the same way.
        /// </summary>
        public int AccountCapitalNoofShare { get; set; }
        public decimal AccountCapitalEachSharePrice { get; set; }
        public decimal AccountCapitalAmount { get; set; }
        public int IssuedCapitalNoofShare { get; set; }
        public decimal IssuedCapitalEachSharePrice { get; set; }
        public decimal IssuedCapitalAmount { get; set; }
        public int PaidCapitalNoofShare { get; set; }
        public decimal PaidCapitalEachSharePrice { get; set; }
        public decimal PaidCapitalAmount { get; set; }
        public string CapitalType { get; set; }
        public string shares { get; set; }
        public string Eachshare { get; set; }
        public string shareAmount { get; set; }
        public string NatureofBusiness { get; set; }
    }

    /// <summary>
    /// Int id and name pair for a functional area.
    /// </summary>
    public class firmFunctionalAreas
    {
        public int firmFunctionalAreaID { get; set; }
        public string firmFunctionalAreaName { get; set; }
    }

    /// <summary>
    /// Int id and name pair for a region.
    /// </summary>
    public class firmRegions
    {
        public int firmRegionID { get; set; }
        public string firmRegionName { get; set; }
    }

    /// <summary>
    /// An approval hierarchy entry. It has a constructor-initialized RoleList and a
    /// MasterOperationList that stays null until assigned. MasterIds, RoleIds and LevelIds are
    /// plain strings.
    /// </summary>
    public class BusinessApprovalHierarchy
    {
        /// <summary>
        /// Creates an empty RoleList so roles can be added right away. MasterOperationList is not
        /// initialized and remains null.
        /// </summary>
        public BusinessApprovalHierarchy()
        {
            RoleList = new List<UserRoles>();
        }

        public String LevelOfHierarchy { get; set; }
        public String RoleName { get; set; }
        /// <summary>
        /// Amount is an Int32 here, so fractional amounts cannot be held, unlike the decimal
        /// amounts on most models.
        /// </summary>
        public Int32 Amount { get; set; }
        public List<UserRoles> RoleList { get; set; }
        public List<MasterOperations> MasterOperationList { get; set; }
        public Int32 MasterID { get; set; }
        public String MasterIds { get; set; }
        public string RoleIds { get; set; }
        public string LevelIds { get; set; }
        public string Createdby { get; set; }
    }

    /// <summary>
    /// Int id and description pair for an operation.
    /// </summary>
    public class MasterOperations
    {
        public Int32 MasterOperationID { get; set; }
        public String MasterOperationDescription { get; set; }
    }

    /// <summary>
    /// A role definition. FunctionalAreaIDs is an int array with a length fixed once assigned,
    /// while CCTypeIDs is a List. Both start null.
    /// </summary>
    public class BusinessRoles
    {
        public Int32 UserRoleID { get; set; }
        public String RoleName { get; set; }
        public String RoleDescription { get; set; }
        public String FunctionalArea { get; set; }
        public int[] FunctionalAreaIDs { get; set; }
        public String ReportingTo { get; set; }
        public String Createdby { get; set; }
        public String Action { get; set; }
        public String Status { get; set; }
        public List<FunctionalAreas> FunctionalAreaList { get; set; }
        public List<UserRoles> RoleList { get; set; }
        public string ApplicableForCC { get; set; }
        public List<int> CCTypeIDs { get; set; }
        public List<string> CCTypeNames { get; set; }
        public List<CCTypes> CCtypeList { get; set; }
        public String ApplicableCCTypes { get; set; }
        public List<CCTypes> ApplicableCCTypeslist { get; set; }
    }

    /// <summary>
    /// Int id and description pair for a functional area.
    /// </summary>
    public class FunctionalAreas
    {
        public Int32 FunctionalAreaID { get; set; }
        public String FunctionalAreaDescription { get; set; }
    }

    /// <summary>
    /// A cash transfer between cost centers. SessionCCBalance and CCTransferAmount are decimals,
    /// and the class does not compare the amount against the balance. CCAmount is a separate
    /// string.
    /// </summary>
    public class CCCashTransfer
    {
        public decimal SessionCCBalance { get; set; }
        public string CashTransferCCCode { get; set; }
        public string OtherCash_CCCode { get; set; }
        /// <summary>
        /// CCTransferDate is a DateTime that defaults to DateTime.MinValue.
        /// </summary>
        public DateTime CCTransferDate { get; set; }
        public string CCTransferRemarks { get; set; }
        public decimal CCTransferAmount { get; set; }
        public string GPSessionCCCode { get; set; }
        public string ApprovalStatus { get; set; }
        public int Id { get; set; }
        public string CCAmount { get; set; }
        public int RoleID { get; set; }
        public string Createdby { get; set; }
        public string Voucherno { get; set; }
        public string PaidAgainstCCCode { get; set; }
        public string CCCodename { get; set; }
        public string SelfCCCodename { get; set; }
        public string OtherCCCodename { get; set; }
        public int UID { get; set; }
    }

    /// <summary>
    /// Read-back of a cash transfer. Dates and Amount are strings; only RoleID, MOID and UID are
    /// ints.
    /// </summary>
    public class CCCashTransferDetails
    {
        public String Voucherno { get; set; }
        public string SelfCCCode { get; set; }
        public string PaidAgainstCCCode { get; set; }
        public string InvoiceDate { get; set; }
        public string PaymentDate { get; set; }
        public string Remarks { get; set; }
        public string Amount { get; set; }
        public String Approvalstatus { get; set; }
        public String ApprovalRemarks { get; set; }
        public int RoleID { get; set; }
        public string Createdby { get; set; }
        public int MOID { get; set; }
        public string CCCodename { get; set; }
        public string SelfCCCodename { get; set; }
        public string OtherCCCodename { get; set; }
        public int UID { get; set; }
    }

    /// <summary>
    /// A cost-center row. BudgetValue and BalanceBudget are strings here, unlike the decimal
    /// CCBudget on AssignDCABudget.
    /// </summary>
    public class CCDetails
    {
        public int CC_Id { get; set; }
        public string CC_Code { get; set; }
        public string CC_Name { get; set; }
        public string CC_Type { get; set; }
        public string BudgetValue { get; set; }
        public string BalanceBudget { get; set; }
        public string FYyear { get; set; }
        public string CreatedDate { get; set; }
        public int CCBudgetId { get; set; }
        public string State { get; set; }
        public string Status { get; set; }
        public string CC_SubType { get; set; }
    }

    /// <summary>
    /// A cash book line. Credit, Debit and Balance are decimals, and Balance is stored rather than
    /// derived: Credit 500 and Debit 200 leave Balance at whatever was assigned, not 300.
    /// </summary>
    public class CashBook
    {
        public int Id { get; set; }
        public string VoucherId { get; set; }
        /// <summary>
        /// VoucherDate, VoucherPaidDate, CreatedDate and ModifiedDate all default to
        /// DateTime.MinValue.
        /// </summary>
        public DateTime VoucherDate { get; set; }
        public DateTime VoucherPaidDate { get; set; }
        public string Remarks { get; set; }
        public string PaidTo { get; set; }
        public string CCCode { get; set; }
        public string DCACode { get; set; }
        public string SubDca { get; set; }
        public string ITCode { get; set; }
        public decimal Credit { get; set; }
        public decimal Debit { get; set; }
        public decimal Balance { get; set; }
        public string Paid_Against { get; set; }
        public string VoucherType { get; set; }
        public string Status { get; set; }
        public string CreatedBy { get; set; }
        public DateTime CreatedDate { get; set; }
        public string ModifiedBy { get; set; }
        public DateTime ModifiedDate { get; set; }
    }

    /// <summary>
    /// Id and value pair for Termloancreation.Emis, both strings.
    /// </summary>
    public class EMICount
    {
        public string emiid { get; set; }
        public string emivalue { get; set; }
    }

    /// <summary>
    /// A term loan. The DateTime fields have string twins (Appdate, Istartdate, Ienddate, Bkdate),
    /// and amounts are strings. TotalAmt is not computed from DisbursalAmt and ProcessingAmt.
    /// </summary>
    public class Termloancreation
    {
        public string LoanType { get; set; }
        public string LoanNo { get; set; }
        public string AgencyNo { get; set; }
        public DateTime LoanAppliedDate { get; set; }
        public string DisbursalAmt { get; set; }
        public string ProcessingAmt { get; set; }
        public string TotalAmt { get; set; }
        public DateTime Installmentstartdate { get; set; }
        public DateTime InstallmentEndDate { get; set; }
        /// <summary>
        /// InstallmentNos and IntrestRate are strings, so no instalment count or rate is validated
        /// or derived from the start and end dates.
        /// </summary>
        public string InstallmentNos { get; set; }
        public string IntrestRate { get; set; }
        public string Loanpurpose { get; set; }
        public string BankName { get; set; }
        public DateTime Bankdate { get; set; }
        public string Modeofpay { get; set; }
        public string Instrumentno { get; set; }
        public List<LoanMode> Laontypes { get; set; }
        public List<AgencyCode> AgencyCodes { get; set; }
        public int RoleId { get; set; }
        public string Createdby { get; set; }
        public int Termloanid { get; set; }
        public String Appdate { get; set; }
        public String Istartdate { get; set; }
        public String Ienddate { get; set; }
        public String Bkdate { get; set; }
        public String Status { get; set; }
        public int MOID { get; set; }
        public string Appstatus { get; set; }
        public string AppRemarks { get; set; }
        public string Emitype { get; set; }
        public List<EMICount> Emis { get; set; }
        public string Emifrequency { get; set; }
    }

    /// <summary>
    /// Id and name pair for Termloancreation.Laontypes, both strings.
    /// </summary>
    public class LoanMode
    {
        public string loanttypeid { get; set; }
        public string loantypeName { get; set; }
    }

    /// <summary>
    /// Code and name pair for Termloancreation.AgencyCodes, both strings.
    /// </summary>
    public class AgencyCode
    {
        public string Agencycode { get; set; }
        public string AgencyName { get; set; }
    }

    /// <summary>
    /// An advance payment. Taxes appear as five flat strings and as AdvPayTaxes rows, and
    /// deductions as four flat strings and as Deductionlist. The class keeps each flat form and its
    /// list unlinked.
    /// </summary>
    public class AdvancePayment
    {
        public string Client { get; set; }
        public string SubClient { get; set; }
        public string CCCode { get; set; }
        public string PONo { get; set; }
        public string RequestDate { get; set; }
        public string RANo { get; set; }
        /// <summary>
        /// BasicValue, InvTotalValue and Amount are decimals, with no computed relation among them.
        /// </summary>
        public decimal BasicValue { get; set; }
        public decimal InvTotalValue { get; set; }
        public int PaytypeId { get; set; }
        public int BankId { get; set; }
        public string TransactionDate { get; set; }
        public string Number { get; set; }
        public decimal Amount { get; set; }
        public string Createdby { get; set; }
        public string Remarks { get; set; }
        public int BankTransactionId { get; set; }
        public string BankTransactionRefNo { get; set; }
        public string Action { get; set; }
        public string Status { get; set; }
        public String ApprovalNote { get; set; }
        public int Roleid { get; set; }
        public String Bank { get; set; }
        public String Taxtypes { get; set; }
        public String Taxdcas { get; set; }
        public String Taxsdcas { get; set; }
        public String Taxnos { get; set; }
        public String Taxamounts { get; set; }
        public string DedCcs { get; set; }
        public string DedDcas { get; set; }
        public string DedSubdcas { get; set; }
        public string DedAmounts { get; set; }
        public string OldDeductionids { get; set; }
        public List<Client> AdvClientList { get; set; }
        public List<SubClient> AdvsubClientList { get; set; }
        public List<CostCenter> AdvCCList { get; set; }
        public List<ClientPO> AdvPOList { get; set; }
        public List<BankDetails> BankNamesList { get; set; }
        public List<ClientTaxes> AdvPayTaxes { get; set; }
        public int MOID { get; set; }
        public string CCName { get; set; }
        public List<ClientDeductions> Deductionlist { get; set; }
    }

    /// <summary>
    /// A bank payment prepared for printing. Every member is a string, so the amount and date are
    /// shown exactly as supplied.
    /// </summary>
    public class PrintBankPayments
    {
        public string Tranno { get; set; }
        public string paymentdate { get; set; }
        public string CCCode { get; set; }
        public string DCACode { get; set; }
        public string SubDca { get; set; }
        public string modeofpay { get; set; }
        public string BankName { get; set; }
        public string no { get; set; }
        public string Remarks { get; set; }
        public string amount { get; set; }
        public string submittedby { get; set; }
        public string Payto { get; set; }
    }

    /// <summary>
    /// Int id and code pair for a user operation.
    /// </summary>
    public class UserOperation
    {
        public int UserOperationID { get; set; }
        public string UserOperationCode { get; set; }
    }
}
