/*
 * Declares plain data classes for the admin side of the business layer; they have auto-properties
 * only, with no methods, validation or behaviour. Most are small lookup shapes that pair an
 * identifier with a text, such as ITCodes, PaymentTypes or BankDetails. Larger form models
 * (AddBankDetails, AddClient, AddCostCenter, AddEditDCA) combine entered values with List<T>
 * members of those lookup types. Containers such as MenuItems and BudgetReportInvoiceData hold
 * lists of smaller types, and none of the small types refers back to a container. Unset properties
 * keep language defaults: null for strings and lists, zero for numbers, DateTime.MinValue for
 * dates.
 */
using System;
using System.Collections.Generic;


namespace EltaLin.BusinessLayer.DomainEntities
{
    /// <summary>
    /// Lookup row that pairs the numeric ITCodeID with two strings; AddEditDCA refers to one entry
    /// through its own ITCodeID and ITCodename members.
    /// </summary>
    public class ITCodes
    {
        public int ITCodeID { get; set; }
        public string ITCode { get; set; }
        public string ITCodename { get; set; }

    }

    /// <summary>
    /// Identifier and text for one payment type; AddEditDCA.PaymentTypeIDs can hold several of
    /// these identifiers, while DCAPayment links one of them to a single DCAID.
    /// </summary>
    public class PaymentTypes
    {
        public int PaymentTypeID { get; set; }
        public string PaymentTypeDescription { get; set; }
    }
    /// <summary>
    /// CC type entry with both a description and a type name; it is the item type of
    /// AddCostCenter.CCTypesList.
    /// </summary>
    public class CCTypes
    {
        public int CCTypeID { get; set; }
        public string CCTypeDescription { get; set; }
        public string CostCenterTypeName { get; set; }
    }

    /// <summary>
    /// Has exactly the same three members as CCTypes, but the two are distinct types, so converting
    /// between them means copying each property.
    /// </summary>
    public class CCTypesGeneral
    {
        public int CCTypeID { get; set; }
        public string CCTypeDescription { get; set; }
        public string CostCenterTypeName { get; set; }
    }

    /// <summary>
    /// Identifier and description of one tax type; AddEditDCA.TypeOfTax stores a single such
    /// identifier as an int.
    /// </summary>
    public class TypeOfTaxes
    {
        public int TypeOfTaxID { get; set; }
        public string TypeOfTaxDescription { get; set; }
    }

    /// <summary>
    /// Identifier and description of a nature of tax; AddEditDCA.NatureOfTax stores a single such
    /// identifier.
    /// </summary>
    public class NatureOfTaxes
    {
        public int NatureOfTaxID { get; set; }
        public string NatureOfTaxDescription { get; set; }
    }

    /// <summary>
    /// Tax number lookup with an int id and a description; TaxNo uses the same id name but carries
    /// a name and a GSTNo instead of a description.
    /// </summary>
    public class TaxNos
    {
        public int TaxNoID { get; set; }
        public string TaxNoDescription { get; set; }
    }
    /// <summary>
    /// Wraps one string and is the item type of AddCostCenter.SubTypesList; CCSubType carries a sub
    /// type together with its description.
    /// </summary>
    public class CC_SubTypes
    {
        public string CC_SubType { get; set; }
    }

    /// <summary>
    /// Holds a financial year as text, so no numeric or date ordering applies to it.
    /// </summary>
    public class CC_FinancialYear
    {
        public string CC_FinYear { get; set; }
    }

    /// <summary>
    /// CC entry with an int CC_Id; UserApplicableforCC.UserCC lists these, while
    /// CashpaymentCostCenter and similar classes declare CC_Id as a string.
    /// </summary>
    public class CostCenter
    {
        public int CC_Id { get; set; }
        public string CC_Code { get; set; }

        public string CC_Name { get; set; }
    }

    /// <summary>
    /// Client lookup with an int id; AddClient uses this type for both ClientIDsList and
    /// ClientCodeList.
    /// </summary>
    public class Client
    {
        public int ClientID { get; set; }
        public string ClientCode { get; set; }

        public string ClientName { get; set; }
    }
    /// <summary>
    /// Sub-client lookup with an int id, a code and a combined code-name string.
    /// </summary>
    public class SubClient
    {
        public int SubClientId { get; set; }
        public string SubClientCode { get; set; }
        public string SubClientCodename { get; set; }
    }

    /// <summary>
    /// Int identifier and number text of a client PO.
    /// </summary>
    public class ClientPO
    {
        public int ClientPOId { get; set; }
        public string PONumber { get; set; }
    }

    /// <summary>
    /// Carries a single int named Exist; the class puts no limit on it, so values other than zero
    /// or one pass through unchanged.
    /// </summary>
    public class Check
    {
        public int Exist { get; set; }
    }


    /// <summary>
    /// Pairs a state, given both by numeric id and by name, with a tax number string.
    /// </summary>
    public class ClientTax
    {
        public int State_Id { get; set; }
        public string State { get; set; }
        public string TaxNo { get; set; }

    }
    /// <summary>
    /// Sub type code with its description, both strings.
    /// </summary>
    public class CCSubType
    {
        public string SubType { get; set; }
        public string SubTypeDesc { get; set; }
    }

    /// <summary>
    /// Int id and description of a CC invoice type.
    /// </summary>
    public class CCInvoiceType
    {
        public int CCInvoiceTypeId { get; set; }
        public string CCInvoiceTypeDescription { get; set; }

    }

    /// <summary>
    /// Carries the DCA id twice, as the int DCAID and as the string DCAIDSTR; nothing in the class
    /// keeps the two in step.
    /// </summary>
    public class DCA
    {
        public int DCAID { get; set; }
        public string DCACode { get; set; }
        public string DCAIDSTR { get; set; }
    }

    /// <summary>
    /// Same pattern as DCA: an int id, a code, and a string copy of the id in SubDCAIDSTR that is
    /// set independently.
    /// </summary>
    public class SubDCA
    {
        public int SubDCAID { get; set; }
        public string SubDCACode { get; set; }
        public string SubDCAIDSTR { get; set; }
    }
    /// <summary>
    /// Tax number entry whose GSTNo is text, whereas AddClient.GST_No is declared as a decimal.
    /// </summary>
    public class TaxNo
    {
        public int TaxNoID { get; set; }
        public string TaxNoName { get; set; }
        public string GSTNo { get; set; }
    }
    /// <summary>
    /// Link row between one DCAID and one CCTypeID, with the type name carried next to the ids.
    /// </summary>
    public class DCACostCenter
    {
        public int DCAID { get; set; }
        public int CCTypeID { get; set; }
        public string CostCenterTypeName { get; set; }
    }

    /// <summary>
    /// Link row between one DCAID and one PaymentTypeID, with the payment type name carried next to
    /// the ids.
    /// </summary>
    public class DCAPayment
    {
        public int DCAID { get; set; }
        public int PaymentTypeID { get; set; }
        public string PaymentTypeName { get; set; }
    }

    /// <summary>
    /// Bank lookup whose Bank_Id is a string, unlike the int Bankid of AddBankDetails.
    /// </summary>
    public class BankDetails
    {
        public string Bank_Id { get; set; }
        public string Bank_Name { get; set; }
    }
    /// <summary>
    /// Int id and number text of a client invoice.
    /// </summary>
    public class ClientInvoice
    {
        public int ClientInvoiceId { get; set; }
        public string ClientInvoiceNo { get; set; }
    }

    /// <summary>
    /// Code and description of a payment mode, both strings.
    /// </summary>
    public class PayMode
    {
        public string Mode { get; set; }
        public string ModeDesc { get; set; }

    }

    /// <summary>
    /// Cheque value and description, both strings.
    /// </summary>
    public class Cheques
    {
        public string Cheque { get; set; }
        public string ChequeDesc { get; set; }
    }
    /// <summary>
    /// Cheque identifier and number, both held as strings.
    /// </summary>
    public class BankchequeNos
    {
        public string Cheque_Id { get; set; }
        public string Cheque_No { get; set; }
    }

    /// <summary>
    /// Int id and loan number text for an unsecured loan entry.
    /// </summary>
    public class UnsecuredLoanNumbers
    {
        public int UnsecuredLoadId { get; set; }
        public string LoanNumber { get; set; }
    }
    /// <summary>
    /// CC pair in which both CC_Id and CC_Code are strings, unlike CostCenter.
    /// </summary>
    public class CashpaymentCostCenter
    {
        public string CC_Id { get; set; }
        public string CC_Code { get; set; }
    }

    /// <summary>
    /// Has the same string CC_Id/CC_Code pair as CashpaymentCostCenter;
    /// MenuItems.AccountantCostCenter is a list of these.
    /// </summary>
    public class AccountantCostCenter
    {

        public string CC_Id { get; set; }
        public string CC_Code { get; set; }
    }

    /// <summary>
    /// Account head id and code, both strings.
    /// </summary>
    public class CashpaymentAccountHead
    {
        public string CashDCA_Id { get; set; }
        public string CashDCA_Code { get; set; }
    }

    /// <summary>
    /// Sub account head id and code, both strings.
    /// </summary>
    public class CashpaymentSubAccountHead
    {
        public string CashSDCA_Id { get; set; }
        public string CashSDCA_Code { get; set; }
    }

    //For CashTransferCostCenter
    public class CashTransferCostCenter
    {
        /// <summary>
        /// Same string-typed CC_Id/CC_Code pair as the other cost center shapes in this file.
        /// </summary>
        public string CC_Id { get; set; }
        public string CC_Code { get; set; }
    }

    /// <summary>
    /// String-typed CC_Id/CC_Code pair.
    /// </summary>
    public class BankDepositCostCenter
    {
        public string CC_Id { get; set; }
        public string CC_Code { get; set; }
    }


    /// <summary>
    /// Single decimal amount, which reads 0 when the property is never set.
    /// </summary>
    public class BankDepositCostCenterAmount
    {
        public decimal CCAmount { get; set; }
    }

    /// <summary>
    /// Filter set for a cash voucher query. Every member is a string, including the Fromdate and
    /// Todate bounds, so this class enforces no date format and no check that Fromdate precedes
    /// Todate. Any filter left unset stays null.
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
    /// Credit and debit totals as decimal, which keeps base-ten sums exact: for example, 0.1m +
    /// 0.2m equals 0.3m exactly.
    /// </summary>
    public class CashBookTotal
    {
        public decimal CreditTotal { get; set; }
        public decimal DebitTotal { get; set; }
    }

    /// <summary>
    /// Nature group with a string id; it is the item type of AddBankDetails.BankNatureOfGroups and
    /// AddClient.ClientNatureOfGroups.
    /// </summary>
    public class NaturOfGroups
    {
        public string NatureGroupId { get; set; }
        public string NatureGroupName { get; set; }    
    }

    /// <summary>
    /// Int id and description of an income or expense account head.
    /// </summary>
    public class IncomeExpAccountHead
    {
        public int Id { get; set; }
        public string Description { get; set; }
    }

    /// <summary>
    /// Group with a string GroupId; Groups carries the same idea with an int GroupID.
    /// </summary>
    public class Group
    {
        public string GroupId { get; set; }
        public string GroupName { get; set; }
    }
    /// <summary>
    /// Ledger account head as a value/name pair of strings.
    /// </summary>
    public class LedgerAccHead
    {
        public string AccHeadVal { get; set; }
        public string AccHeadName { get; set; }
    }


    /// <summary>
    /// Int id and code of a user role.
    /// </summary>
    public class UserRole
    {
        public int UserRoleID { get; set; }
        public string UserRoleCode { get; set; }
    }

    /// <summary>
    /// Int id and number text of an FD entry.
    /// </summary>
    public class FDNumber
    {
        public int FdID { get; set; }
        public string FdNo { get; set; }
    }


    /// <summary>
    /// Single decimal balance, which defaults to 0.
    /// </summary>
    public class DCABalance
    {
        public decimal Balance { get; set; }
    }


    /// <summary>
    /// Client code and name without any numeric id, unlike Client.
    /// </summary>
    public class MiscClient
    {
        public string ClientCode { get; set; }
        public string ClientName { get; set; }
    }

    /// <summary>
    /// Sub-client code and name without an id.
    /// </summary>
    public class MiscSubClient
    {
        public string SubClientCode { get; set; }
        public string SubClientName { get; set; }
    }

    /// <summary>
    /// String-typed CC_Id/CC_Code pair.
    /// </summary>
    public class MiscDedCC
    {
        public string CC_Id { get; set; }
        public string CC_Code { get; set; }
    }


    //To get Approval Type
    public class Approvalstatus
    {
        /// <summary>
        /// Type, Value and Text are three independent strings, and this class does not restrict
        /// Type to any set of values.
        /// </summary>
        public string Type { get; set; }

        public string Value { get; set; }

        public string Text { get; set; }
    }


    /// <summary>
    /// Pending item with a string number, code and status, plus the int workflow level it belongs
    /// to.
    /// </summary>
    public class VerificationPending
    {
        public string PendingNo{ get; set; }
        public string Code { get; set; }
        public string Status { get; set; }
        public int WorkFlowLevelId { get; set; }
    }


    /// <summary>
    /// One status entry for a transaction reference, with the role id, creator and remarks that go
    /// with it.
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
    /// Summary row that counts pending items in NoofPendings for each payment type, workflow level
    /// and operation; AddBankDetails, AddClient and AddCostCenter each hold lists of these.
    /// </summary>
    public class CloseVerificationPending
    {
        public string PaymentTypeName { get; set; }
        public int WorkFlowLevelId { get; set; }
        public string MasterOperationDescription { get; set; }
        public int NoofPendings { get; set; }
    }
    /// <summary>
    /// Menu entry with area, group, path and UL/LI/SUBLI strings, plus the session CC as a
    /// value/text pair and a list of AccountantCostCenter entries.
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
        public List<AccountantCostCenter> AccountantCostCenter { get; set; }
    }
    /// <summary>
    /// Three decimal balances, each 0 unless set.
    /// </summary>
    public class centraldaybookamounts
    {
        public decimal Unassignedbalance { get; set; }
        public decimal Allccbalance { get; set; }
        public decimal Pendingbalance { get; set; }
    }


    /// <summary>
    /// Get Name by Code
    /// </summary>
    public class NamebyCode
    {
        public string Name { get; set; }
    }

    /// <summary>
    /// Closing entry whose ClosingDate is a string, unlike the DateTime ClosingDate of
    /// AddBankDetails, AddClient and AddCostCenter.
    /// </summary>
    public class ClosingDetailsForAll
    {
        public string ClosingFor { get; set; }
        public int WorkFlowLevelId { get; set; }
        public string ClosingType { get; set; }
        public string ClosingDate { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// Year and YearValue are both strings, so sorting them orders by text, not by number.
    /// </summary>
    public class Years
    {
        public string Year { get; set; }
        public string YearValue { get; set; }
    }

    /// <summary>
    /// One DCA budget summary row. Date is a DateTime while paydate holds a date as text.
    /// TotalDebit is a stored value that is not computed from the other debit columns here, so it
    /// equals their sum only if the code filling the row makes it so.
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
    /// Invoice status row whose Status is a decimal amount keyed by Rowno, not a text state.
    /// </summary>
    public class CCCInvoiceStatus
    {
        public int Rowno { get; set; }
        public string Description { get; set; }
        public decimal Status { get; set; }
    }
    /// <summary>
    /// Description and budget consumption, both as text.
    /// </summary>
    public class CCCInvoiceandBudgetConsumption
    {
        public string Desc { get; set; }
        public string ProjectbudgetCunsumption { get; set; }
    }
    /// <summary>
    /// Groups the two invoice result lists into one object; each list is null until assigned.
    /// </summary>
    public class BudgetReportInvoiceData
    {
        public List<CCCInvoiceStatus> InvoiceStatusDetails { get; set; }
        public List<CCCInvoiceandBudgetConsumption> InvoiceAndBudgetConsumed { get; set; }
    }
    /// <summary>
    /// Workflow flag per master code, held as a bool together with a role id.
    /// </summary>
    public class MasterWorkFlowStatus
    {
        public int MID { get; set; }
        public string MasterCode { get; set; }
        public bool WorkflowExist { get; set; }
        public int Roleid { get; set; }
    }
    /// <summary>
    /// Two int existence flags, WFExist and SubClientCExist, set independently.
    /// </summary>
    public class CheckSubClient
    {
        public int WFExist { get; set; }
        public int SubClientCExist { get; set; }
    }
    /// <summary>
    /// Ledger type id and name, both strings.
    /// </summary>
    public class LedgerTypes
    {
        public string LedgerTypeId { get; set; }
        public string LedgerTypeName { get; set; }
    }
    /// <summary>
    /// Pairs an applicability string with the list of CostCenter entries for a user.
    /// </summary>
    public class UserApplicableforCC
    {
        public string ApplicableforCC { get; set; }
        public List<CostCenter> UserCC { get; set; } 
    }

    /// <summary>
    /// Region flag plus a list of Groups; AddCostCenter carries the same pair as isRegionExist and
    /// GroupsList.
    /// </summary>
    public class FirmRegionDetails
    {
        public bool isRegionExist { get; set; }
        public List<Groups> Groups { get; set; }
    }
    /// <summary>
    /// Int id and name of a ledger.
    /// </summary>
    public class Ledgers
    {
        public int LedgerId { get; set; }
        public string LedgerName { get; set; }
    }

    /// <summary>
    /// Configuration id/value pair, both strings.
    /// </summary>
    public class PGConfig
    {
        public string pfconfigid { get; set; }
        public string pfconfigvalue { get; set; }
    }

    /// <summary>
    /// Code id/value pair, both strings.
    /// </summary>
    public class Codes
    {
        public string codeid { get; set; }
        public string codevalue { get; set; }
    }
    /// <summary>
    /// Same shape as Codes under different property names, so the two are not interchangeable for
    /// code that reads them by name.
    /// </summary>
    public class AllCodes
    {
        public string acodeid { get; set; }
        public string acodevalue { get; set; }
    }

    /// <summary>
    /// Department row with id, name, status and creator, all strings.
    /// </summary>
    public class Departments
    {
        public string DepartmentId { get; set; }
        public string DepartmentName { get; set; }
        public string Status { get; set; }
        public string CreatedBy { get; set; }
    }

    /// <summary>
    /// Designation row; like Departments, but it adds an Action string.
    /// </summary>
    public class Designations
    {
        public string DesignationId { get; set; }
        public string DesignationName { get; set; }
        public string Status { get; set; }
        public string Createdby { get; set; }
        public string Action { get; set; }
    }
    /// <summary>
    /// Indent CC list plus a Workflowexists flag held as a string, not a bool.
    /// </summary>
    public class IndentData
    {
        public List<IndentCostCenter> lstIndentCostCenter { get; set; }
        public string Workflowexists { get; set; }
    }
    public class IndentCostCenter
    {
        public string CC_Code { get; set; }
        public string CC_Name { get; set; }
    }
    /// <summary>
    /// Wraps the list of CC entries for an items transfer; the list is null until assigned.
    /// </summary>
    public class ItemsTransferData
    {
        public List<ItemstrasferCostCenter> ItemsTransferCostCenter { get; set; }
    }
    public class ItemstrasferCostCenter 
    {
        public string CC_Code { get; set; }
        public string CC_Name { get; set; }
    }
    /// <summary>
    /// GST setup for one DCA code, naming separate CGST, SGST and IGST sub DCAs. SameState is a
    /// bool, and ConfigCount reads 0 when not set.
    /// </summary>
    public class GSTConfigData
    {
        public string DCAcode { get; set; }
        public string CGSTSubDCA { get; set; }
        public string SGSTSubDCA { get; set; }
        public string IGSTSubDCA { get; set; }
        public bool SameState { get; set; }
        public int ConfigCount { get; set; }
    }
    /// <summary>
    /// Bank form model that combines entered account values, lookup lists (BankNatureOfGroups,
    /// BankACTypesList), workflow data, pending items, and a group of Close-prefixed members for
    /// the closing state.
    /// </summary>
    public class AddBankDetails
    {
        public int Bankid { get; set; }
        public string BankName { get; set; }
        public string AccountHolderName { get; set; }
        public string Accountno { get; set; }
        /// <summary>
        /// A DateTime cannot be null, so an unset opening date reads as DateTime.MinValue.
        /// ReturnAccOpeningDate and ReturnBalanceAsOn hold dates as strings, and nothing here keeps
        /// them in step with the DateTime members.
        /// </summary>
        public DateTime AccOpeningDate { get; set; }
        public string AccountType { get; set; }

        public decimal OpeningBalance { get; set; }
        public decimal MinimumBalance { get; set; }
        public DateTime BalanceAsOn { get; set; }
        public string Createdby { get; set; }
        public string Role { get; set; }
        public string Banklocation { get; set; }

        public string NatureGroupId { get; set; }
        public string NatureGroupName { get; set; }
        public string Status { get; set; }
        public string ApprovalNote { get; set; }
        public int RoleId { get; set; }
        public string Action { get; set; }


        public List<NaturOfGroups> BankNatureOfGroups { get; set; }
        public List<AccountTypes> BankACTypesList { get; set; }

        public int WorkFlowLevelId { get; set; }
        public List<CloseVerificationPending> BankPendingList { get; set; }


        public DateTime ClosingDate { get; set; }

        public string BankStatus { get; set; }
        public List<ClosingDetails> listClosingData { get; set; }

        /// <summary>
        /// The Close-prefixed flags and role levels are plain ints and strings; this class does not
        /// check that CloseMinRoleLevel is at most CloseMaxRoleLevel or that CurrentRoleLevel lies
        /// between them.
        /// </summary>
        public int CloseNotificationExist { get; set; }
        public int CloseDatePassed { get; set; }
        public string CloseRemarks { get; set; }
        public string CloseLevelAccess { get; set; }
        public int CurrentRoleLevel { get; set; }
        public string CloseStatus { get; set; }
        public int CloseMinRoleLevel { get; set; }
        public int CloseMaxRoleLevel { get; set; }
        public int MOID { get; set; }
        public string ReturnAccOpeningDate{ get; set; }
        public string ReturnBalanceAsOn{ get; set; }
        //adding fileds for group and subgroup to the bank
        public string GroupId { get; set; }
        public string GroupName { get; set; }
        public string SubGroupId { get; set; }
        public string SubGroupName { get; set; }

    }


    public class AccountTypes
    {
        public string AcType { get; set; }
        public string AcType_Desc { get; set; }
    }

    /// <summary>
    /// Client form model that combines entered client values, GST data, the lookup lists used to
    /// fill choices, and closing and pending state.
    /// </summary>
    public class AddClient
    {
        public int ClientID { get; set; }
        public string Category { get; set; }
        public string Client_Code { get; set; }
        public string Client_Name { get; set; }

        public string TINNo { get; set; }

        public string PANNo { get; set; }

        public string TANNo { get; set; }

        public string Contact_Person_Name { get; set; }

        public string Person_PhoneNo { get; set; }

        public string Address { get; set; }

        public string GST_Applicable { get; set; }

        /// <summary>
        /// Client_ID is a string kept alongside the int ClientID; the two are separate members with
        /// no link between them.
        /// </summary>
        public string Client_ID { get; set; }

        public string State { get; set; }

        /// <summary>
        /// Declared as a decimal, unlike the string GstNo in GSTDetails and GSTNo in TaxNo.
        /// </summary>
        public decimal GST_No { get; set; }

         /// <summary>
        /// Insert/Ipdate
        /// </summary>
        public int Action { get; set; }
        public int RoleId { get; set; }
        public string VerificationType { get; set; }

        public string NatureGroupId { get; set; }
         public string NatureGroupName { get; set; }
        public string Status { get; set; }

        public string ApprovalNote { get; set; }


        /// <summary>
        /// GSTStatesList and GSTNoList are single strings, while gstDetails holds GST data as a
        /// list of GSTDetails; no member here is derived from another.
        /// </summary>
        public string GSTStatesList { get; set; }
  
        public string GSTNoList { get; set; }
        public string Createdby { get; set; }
        public DateTime CreatedDate { get; set; }
        /// <summary>
        /// String of GST states kept apart from GSTStatesList; this class does not compare or merge
        /// the two.
        /// </summary>
        public string DelGSTStatesList { get; set; }

        public List<GSTDetails> gstDetails { get; set; }


        public List<CategoryList> CategoryNameList { get; set; }
        
        public List<Client> ClientIDsList { get; set; }

        public List<State> StatesList { get; set; }

        public List<Client> ClientCodeList { get; set; }

        public List<NaturOfGroups> ClientNatureOfGroups { get; set; }

        public string ClientStatus { get; set; }

        public int CloseNotificationExist { get; set; }
        public int CloseDatePassed { get; set; }
        public DateTime ClosingDate { get; set; }
        public string CloseRemarks { get; set; }
        public string CloseLevelAccess { get; set; }
        public string CloseStatus { get; set; }
        public int CurrentRoleLevel { get; set; }
        public int CloseMinRoleLevel { get; set; }
        public int CloseMaxRoleLevel { get; set; }
        public string CloseAction { get; set; }

        public List<CloseVerificationPending> lstClientPending { get; set; }
        public List<CloseVerificationPending> lstSubclientpending { get; set; }
        public int MOID { get; set; }
        public string CheckUpdationType { get; set; }
        public string SubClientStatus{ get; set; }

        public string GroupId { get; set; }
        public string GroupName { get; set; }
        public string SubGroupId { get; set; }
        public string SubGroupName { get; set; }
        public string Nid { get; set; }
    }

    /// <summary>
    /// GST entry whose State is an int id, whereas AddClient.State is a string.
    /// </summary>
    public class GSTDetails
    {
        public int State { get; set; }
        public string GstNo { get; set; }
        public string Status { get; set; }
    }

    /// <summary>
    /// Category code and name, both strings; it is the item type of AddClient.CategoryNameList.
    /// </summary>
    public class CategoryList
    {
        public string Category { get; set; }
        public string CategoryName { get; set; }
    }


    /// <summary>
    /// CC form model that combines entered values, lookup lists for choices (types, sub types,
    /// states, groups, project managers, store types) and closing state.
    /// </summary>
    public class AddCostCenter
    {

        public int CC_Id { get; set; }
        public string CCCode { get; set; }

        public string CCType { get; set; }

        public string IXDEVELOfficeType { get; set; }
        
        public string SubType { get; set; }

        public string ZENLETROFinalOfferNo { get; set; }

        /// <summary>
        /// FinalOfferDate and ClientAcceptanceDate are DateTime values that read DateTime.MinValue
        /// when unset; FinalOffDate, UpFinalOfferDate and UpClientAcceptanceDate carry dates as
        /// strings independently of them.
        /// </summary>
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
        /// VoucherLimit and DayLimit are decimals that default to 0; this class enforces no
        /// relation between them.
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

        
        /// <summary>
        /// Closing members mirror those of AddBankDetails and AddClient and are not range-checked
        /// here.
        /// </summary>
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

        public List<Users> Projectmgrlist { get; set; }
        public string FinalOffDate { get; set; }
        public List<IXDEVELOfficetype> IXDEVELTypesList { get; set; }
        public bool isRegionExist { get; set; }
        public string UpFinalOfferDate { get; set; }
        public string UpClientAcceptanceDate { get; set; }
        public List<StoreTypes> NPStoreTypesList { get; set; }
        public string StoreType { get; set; }
        public string IsStoreApplicable { get; set; }
        public string ClientInchargeName { get; set; }
        public string ClientInchargePhNo { get; set; }
        public string ClientInchargemailid { get; set; }
    }
    /// <summary>
    /// Group with an int GroupID, used by AddCostCenter.GroupsList and FirmRegionDetails.Groups.
    /// </summary>
    public class Groups
    {
        public int GroupID { get; set; }
        public string GroupName { get; set; }
    }


    /// <summary>
    /// Int type id with a type name.
    /// </summary>
    public class IXDEVELOfficetype
    {
        public int IXDEVELTypeID { get; set; }
        public string CCTypeName { get; set; }
    }

    /// <summary>
    /// Value and name of a store type, both strings.
    /// </summary>
    public class StoreTypes
    {
        public string Value { get; set; }
        public string TypeName { get; set; }
    }

    /// <summary>
    /// DCA add/edit model that carries single int ids for tax type, nature of tax, IT code and DCA
    /// type, and list members for multiple tax numbers, CC types and payment types.
    /// </summary>
    public class AddEditDCA
    {
        
        public int TypeOfTax { get; set; }

        public int NatureOfTax { get; set; }

        public string DCACode { get; set; }

        public string DCAName { get; set; }

        public int DCACodeID { get; set; }

        /// <summary>
        /// Nothing here ties these id lists to TaxNames, CCTypeNames or PaymentNames by position,
        /// so any pairing depends on how the code fills both.
        /// </summary>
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

        public string ITCheck { get; set; }

        public string ITCodename { get; set; }
        public string CheckUpdationType { get; set; }

        public string status { get; set; }
    }
}
