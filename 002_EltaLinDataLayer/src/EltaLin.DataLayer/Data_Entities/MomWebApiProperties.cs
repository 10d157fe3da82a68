/*
 * Declares flat carrier types with no behavior, mostly pairs of an id with a code or name. A few
 * aggregates hold lists of the others: MenuItems, BudgetReportInvoiceData, UserApplicableforCC,
 * FirmRegionDetails, IndentData and ItemsTransferData. Several classes share member names but
 * differ in type; CC_Id, for example, is an int in CostCenter and a string in the cost-center
 * pairs further down, so moving data between them needs explicit conversion. All lists start as
 * null, and unset DateTime members read as DateTime.MinValue.
 */
using System;

namespace EltaLin.DataLayer.Data_Entities
{
    /// <summary>
    /// CC_SubTypes and CC_FinancialYear each wrap a single string, so a list of either one stands
    /// in for a plain list of strings.
    /// </summary>
    public class CC_SubTypes
    {
        public string CC_SubType { get; set; }
    }

    public class CC_FinancialYear
    {
        public string CC_FinYear { get; set; }
    }

    /// <summary>
    /// CC_Id is an int here; UserApplicableforCC.UserCC holds a list of these.
    /// </summary>
    public class CostCenter
    {
        public int CC_Id { get; set; }
        public string CC_Code { get; set; }
        public string CC_Name { get; set; }
    }

    /// <summary>
    /// ClientID is an int; AddClient uses this same type for both ClientIDsList and ClientCodeList.
    /// </summary>
    public class Client
    {
        public int ClientID { get; set; }
        public string ClientCode { get; set; }
        public string ClientName { get; set; }
    }

    public class SubClient
    {
        public int SubClientId { get; set; }
        public string SubClientCode { get; set; }
        public string SubClientCodename { get; set; }
    }

    public class ClientPO
    {
        public int ClientPOId { get; set; }
        public string PONumber { get; set; }
    }

    /// <summary>
    /// Exist is an int rather than a bool, so any integer can appear and an unset value reads as 0.
    /// </summary>
    public class Check
    {
        public int Exist { get; set; }
    }

    /// <summary>
    /// Carries a state both as the numeric State_Id and as State text, together with its TaxNo.
    /// </summary>
    public class ClientTax
    {
        public int State_Id { get; set; }
        public string State { get; set; }
        public string TaxNo { get; set; }
    }

    /// <summary>
    /// Unlike CC_SubTypes, the sub-type here is an int with a separate SubTypeDesc.
    /// </summary>
    public class CCSubType
    {
        public int SubType { get; set; }

        public string SubTypeDesc { get; set; }
    }

    public class CCInvoiceType
    {
        public int CCInvoiceTypeId { get; set; }
        public string CCInvoiceTypeDescription { get; set; }
    }

    /// <summary>
    /// DCAIDSTR is a string held beside the int DCAID; nothing in this class derives one from the
    /// other, and SubDCA follows the same pattern.
    /// </summary>
    public class DCA
    {
        public int DCAID { get; set; }
        public string DCACode { get; set; }
        public string DCAIDSTR { get; set; }
    }

    public class SubDCA
    {
        public int SubDCAID { get; set; }
        public string SubDCACode { get; set; }
        public string SubDCAIDSTR { get; set; }
    }

    /// <summary>
    /// Shares the TaxNoID name with TaxNos and DCATax, but names its text TaxNoName and adds a
    /// GSTNo string.
    /// </summary>
    public class TaxNo
    {
        public int TaxNoID { get; set; }
        public string TaxNoName { get; set; }
        public string GSTNo { get; set; }
    }

    /// <summary>
    /// Bank_Id is a string here, whereas AddBankDetails.Bankid is an int.
    /// </summary>
    public class BankDetails
    {
        public string Bank_Id { get; set; }
        public string Bank_Name { get; set; }
    }

    public class ClientInvoice
    {
        public int ClientInvoiceId { get; set; }
        public string ClientInvoiceNo { get; set; }
    }

    public class PayMode
    {
        public string Mode { get; set; }
        public string ModeDesc { get; set; }
    }

    public class BankchequeNos
    {
        public string Cheque_Id { get; set; }
        public string Cheque_No { get; set; }
    }

    public class UnsecuredLoanNumbers
    {
        public int UnsecuredLoadId { get; set; }
        public string LoanNumber { get; set; }
    }

    /// <summary>
    /// CashTransferCostCenter, CashpaymentCostCenter, AccountantCostCenter,
    /// CashpaymentCostCenterNew, BankDepositCostCenter and MiscDedCC all have identical string
    /// CC_Id and CC_Code members. They are still distinct types, so a List of one cannot be
    /// assigned to a List of another without converting each item.
    /// </summary>
    public class CashTransferCostCenter
    {
        public string CC_Id { get; set; }
        public string CC_Code { get; set; }
    }
    public class CashpaymentCostCenter
    {
        public string CC_Id { get; set; }
        public string CC_Code { get; set; }
    }
    public class AccountantCostCenter
    {
        public string CC_Id { get; set; }
        public string CC_Code { get; set; }
    }
    public class CashpaymentCostCenterNew
    {
        public string CC_Id { get; set; }
        public string CC_Code { get; set; }
    }
    /// <summary>
    /// These use the prefixed names CashDCA_ and CashSDCA_ instead of the names in DCA and SubDCA,
    /// and they hold the id as a string.
    /// </summary>
    public class CashpaymentAccountHead
    {
        public string CashDCA_Id { get; set; }
        public string CashDCA_Code { get; set; }
    }
    public class CashpaymentSubAccountHead
    {
        public string CashSDCA_Id { get; set; }
        public string CashSDCA_Code { get; set; }
    }

    public class BankDepositCostCenter
    {
        public string CC_Id { get; set; }
        public string CC_Code { get; set; }
    }

    public class BankDepositCostCenterAmount
    {
        public decimal CCAmount { get; set; }
    }

    /// <summary>
    /// Every member, including Fromdate and Todate, is a string, so dates travel as text and
    /// nothing here parses or checks their format.
    /// </summary>
    public class GetCashVocher
    {
        public string PaidAgainstCC { get; set; }
        public string PaidToCC { get; set; }
        public string DCA { get; set; }
        public string SubDCA { get; set; }
        public string ITCode { get; set; }
        public string Fromdate { get; set; }
        public string Todate { get; set; }
        public string ReportBy { get; set; }
        public string Role { get; set; }
        public string SessionCC { get; set; }
        public string User { get; set; }
    }

    /// <summary>
    /// Holds the two totals as separate values; no balance or difference is derived here.
    /// </summary>
    public class CashBookTotal
    {
        public decimal CreditTotal { get; set; }
        public decimal DebitTotal { get; set; }
    }

    /// <summary>
    /// AddClient.ClientNatureOfGroups and AddBankDetails.BankNatureOfGroups hold lists of this
    /// type, and each of those classes also carries its own single NatureGroupId and
    /// NatureGroupName pair.
    /// </summary>
    public class NaturOfGroups
    {
        public string NatureGroupId { get; set; }
        public string NatureGroupName { get; set; }
    }


    public class IncomeExpAccountHead
    {
        public int Id { get; set; }
        public string Description { get; set; }
    }

    /// <summary>
    /// This is the singular Group; FirmRegionDetails lists a type named Groups, not this one.
    /// </summary>
    public class Group
    {
        public string GroupId { get; set; }
        public string GroupName { get; set; }
    }

    public class LedgerAccHead
    {
        public string AccHeadVal { get; set; }
        public string AccHeadName { get; set; }
    }

    /// <summary>
    /// Carries the same pair as UserInformation's UserRoleId and UserRoleCode, but spells the id
    /// member UserRoleID.
    /// </summary>
    public class UserRole
    {
        public int UserRoleID { get; set; }
        public string UserRoleCode { get; set; }
    }

    public class FDNumber
    {
        public int FdID { get; set; }
        public string FdNo { get; set; }
    }

    public class DCABalance
    {
        public decimal Balance { get; set; }
    }

    /// <summary>
    /// Unlike Client, this class has no id member, only code and name text, and MiscSubClient has
    /// the same shape.
    /// </summary>
    public class MiscClient
    {
        public string ClientCode { get; set; }
        public string ClientName { get; set; }
    }

    public class MiscSubClient
    {
        public string SubClientCode { get; set; }
        public string SubClientName { get; set; }
    }

    public class MiscDedCC
    {
        public string CC_Id { get; set; }
        public string CC_Code { get; set; }
    }

    /// <summary>
    /// PendingNo is a string, while WorkFlowLevelId is an int.
    /// </summary>
    public class VerificationPending
    {
        public string PendingNo { get; set; }
        public string Code { get; set; }
        public string Status { get; set; }
        public int WorkFlowLevelId { get; set; }
    }

    /// <summary>
    /// Element type of AddClient.lstClientPending, AddClient.lstSubclientpending and
    /// AddBankDetails.BankPendingList; NoofPendings reads as 0 when unset.
    /// </summary>
    public class CloseVerificationPending
    {
        public string PaymentTypeName { get; set; }
        public int WorkFlowLevelId { get; set; }
        public string MasterOperationDescription { get; set; }

        public int NoofPendings { get; set; }
    }

    public class Approvalstatus
    {
        public string Type { get; set; }
        public string Value { get; set; }
        public string Text { get; set; }
    }

    /// <summary>
    /// UL, LI and SUBLI are plain strings; SessionCCVal and SessionCCText hold a value and text
    /// pair as separate members.
    /// </summary>
    public class MenuItems
    {
        public int FirmFunctionalAreaId { get; set; }
        public string FirmFunctionalAreaName { get; set; }
        public string GroupName { get; set; }
        public string Path { get; set; }
        public string UL { get; set; }
        public string LI { get; set; }
        public string SUBLI { get; set; }
        public string Type { get; set; }
        public string Page { get; set; }
        public string SessionCCVal { get; set; }
        public string SessionCCText { get; set; }
        /// <summary>
        /// The List type is fully qualified because this file imports only System; the property
        /// also shares its name with its element type.
        /// </summary>
        public System.Collections.Generic.List<AccountantCostCenter> AccountantCostCenter { get; set; }
    }

    /// <summary>
    /// Three independent decimal balances; nothing here ties them together or checks them against
    /// each other.
    /// </summary>
    public class centraldaybookamounts
    {
        public decimal Unassignedbalance { get; set; }
        public decimal Allccbalance { get; set; }
        public decimal Pendingbalance { get; set; }
    }

    public class NamebyCode
    {
        public string Name { get; set; }
    }

    /// <summary>
    /// ClosingDate is a string here, unlike the DateTime ClosingDate in AddClient and
    /// AddBankDetails.
    /// </summary>
    public class ClosingDetailsForAll
    {
        public string ClosingFor { get; set; }
        public int WorkFlowLevelId { get; set; }
        public string ClosingType { get; set; }
        public string ClosingDate { get; set; }
        public string Name { get; set; }
    }

    public class Years
    {
        public string Year { get; set; }
        public string YearValue { get; set; }
    }

    /// <summary>
    /// TotalDebit is stored rather than computed from the other debit members, so whoever fills the
    /// object decides whether it matches their sum; Date is a DateTime, while paydate is a string.
    /// </summary>
    public class BudgetReportDCASummary
    {
        public DateTime Date { get; set; }
        public string Description { get; set; }
        public decimal credit { get; set; }
        public decimal cashdebit { get; set; }
        public decimal indent { get; set; }
        public decimal PO { get; set; }
        public decimal chequedebit { get; set; }
        public decimal ICF { get; set; }
        public decimal TotalDebit { get; set; }
        public string paydate { get; set; }
        public string DCACode { get; set; }



        public decimal InvoiceDebit { get; set; }
        public decimal InternalDebit { get; set; }
        public decimal BankDebit { get; set; }
    }

    /// <summary>
    /// Status is a decimal, not text, and Rowno is a plain int with no ordering enforced here.
    /// </summary>
    public class CCCInvoiceStatus
    {
        public int Rowno { get; set; }
        public string Description { get; set; }
        public decimal Status { get; set; }
    }

    public class CCCInvoiceandBudgetConsumption
    {
        public string Desc { get; set; }
        public string ProjectbudgetCunsumption { get; set; }
    }

    /// <summary>
    /// Wraps two lists that are both null until assigned.
    /// </summary>
    public class BudgetReportInvoiceData
    {
        public System.Collections.Generic.List<CCCInvoiceStatus> InvoiceStatusDetails { get; set; }
        public System.Collections.Generic.List<CCCInvoiceandBudgetConsumption> InvoiceAndBudgetConsumed { get; set; }
    }

    /// <summary>
    /// WorkflowExist is a bool, whereas CheckSubClient reports its flags as ints.
    /// </summary>
    public class MasterWorkFlowStatus
    {
        public int MID { get; set; }
        public string MasterCode { get; set; }
        public bool WorkflowExist { get; set; }
        public int Roleid { get; set; }
    }

    public class CheckSubClient
    {
        public int WFExist { get; set; }
        public int SubClientCExist { get; set; }
        
    }

    public class LedgerTypes
    {
        public string LedgerTypeId { get; set; }
        public string LedgerTypeName { get; set; }
    }

    /// <summary>
    /// ApplicableforCC is a string kept beside the UserCC list; neither member is derived from the
    /// other.
    /// </summary>
    public class UserApplicableforCC
    {
        public string ApplicableforCC { get; set; }
        public System.Collections.Generic.List<CostCenter> UserCC { get; set; }
    }

    /// <summary>
    /// isRegionExist and the Groups list are set independently, so a false flag does not empty the
    /// list.
    /// </summary>
    public class FirmRegionDetails
    {
        public bool isRegionExist { get; set; }
        public System.Collections.Generic.List<Groups> Groups { get; set; }
    }

    public class Ledgers
    {
        public int LedgerId { get; set; }
        public string LedgerName { get; set; }
    }

    /// <summary>
    /// TranRefno is Int64, so it can hold values past int's 2,147,483,647 limit; assigning it to an
    /// int needs an explicit cast that can overflow.
    /// </summary>
    public class FDLastTransactionDetails
    {
        public Int64 TranRefno { get; set; }
        public int TypeoftransactionId { get; set; }
    }

    public class PGConfig
    {
        public string pfconfigid { get; set; }
        public string pfconfigvalue { get; set; }
    }

    /// <summary>
    /// Codes and AllCodes have the same shape under different member names, codeid versus acodeid,
    /// so data is copied between them member by member.
    /// </summary>
    public class Codes
    {
        public string codeid { get; set; }

        public string codevalue { get; set; }
    }
    public class AllCodes
    {
        public string acodeid { get; set; }

        public string acodevalue { get; set; }
    }

    /// <summary>
    /// Every member here, ids included, is a string, and Designations below follows the same
    /// pattern with an extra Action string.
    /// </summary>
    public class Departments
    {
        public string DepartmentId { get; set; }
        public string DepartmentName { get; set; }
        public string Status { get; set; }

        public string CreatedBy { get; set; }
    }

    public class Designations
    {
        public string DesignationId { get; set; }
        public string DesignationName { get; set; }
        public string Status { get; set; }
        public string Createdby { get; set; }

        public string Action { get; set; }
    }

    /// <summary>
    /// Workflowexists is a string rather than a bool, so its meaning rests entirely on the text
    /// assigned to it.
    /// </summary>
    public class IndentData
    {
        public System.Collections.Generic.List<IndentCostCenter> lstIndentCostCenter { get; set; }
        public string Workflowexists { get; set; }
    }
    public class IndentCostCenter
    {
        public string CC_Code { get; set; }
        public string CC_Name { get; set; }
    }

    /// <summary>
    /// Holds only a list of ItemstrasferCostCenter, a type whose members match IndentCostCenter's
    /// but which is still a separate type.
    /// </summary>
    public class ItemsTransferData
    {
        public System.Collections.Generic.List<ItemstrasferCostCenter> ItemsTransferCostCenter { get; set; }
    }

    public class ItemstrasferCostCenter
    {
        public string CC_Code { get; set; }
        public string CC_Name { get; set; }
    }
}
