/*
 * Plain data carriers for general invoice payments and related cash, bank and invoice-entry forms.
 * Each class only holds values: GeneralInvoicePayment and GeneralPayment pair the user's entries
 * with lists of choices, InvPaymentAccess groups bank and cash flags with a cost-centre list, and
 * GeneralPayablebyCash nests VerifyCostCenter, VerifyAccountHead and Month lists, while
 * GeneralPayablebyCashDetails holds one flattened record. No constructor here sets any list
 * property, so every list starts null and callers must assign it before adding or enumerating.
 * Amounts and dates are decimal or DateTime in some classes and strings in others, so code moving
 * values between them must convert.
 */
namespace EltaLin.BusinessLayer.DomainEntities
{
    #region Using Directives

    using System;
    using System.Data.Common;
    using System.Collections.Generic;
    using EltaLin.BusinessLayer.DomainEntities;

    #endregion

    /// <summary>
    /// Entity for General Invoice Payment
    /// </summary>
    #region DomainEntities

    public class GeneralInvoicePayment
    {
        /// <summary>
        /// Debit Type
        /// </summary>

        public string DebitType { get; set; }

        /// <summary>
        /// Self Cc
        /// </summary>

        public string SelfCC { get; set; }

        /// <summary>
        /// Other Cc
        /// </summary>

        public string OtherCC { get; set; }

        /// <summary>
        /// Self Cc Balance
        /// </summary>

        public string SelfCCBalance { get; set; }


        /// <summary>
        /// Invoice No
        /// </summary>

        public Int64 InvoiceNo { get; set; }
  
        /// <summary>
        /// Invoice Amount
        /// </summary>

        public decimal InvoiceAmount { get; set; }
        /// <summary>
        /// Invoice Date
        /// </summary>

        public string InvoiceDate { get; set; }

        /// <summary>
        /// Remarks
        /// </summary>

        public string Remarks { get; set; }

        /// <summary>
        /// Paid Date
        /// </summary>

        public string PaidDate { get; set; }

        /// <summary>
        /// Paid Amount
        /// </summary>

        public decimal PaidAmount { get; set; }

        #region List
        /// <summary>
        /// Debit TypeList
        /// </summary>

        public List<CashDebitType> DebitTypeList { get; set; }


        /// <summary>
        /// Self CC List
        /// </summary>
        
        public List<AccountantCostCenter> SelfCCList { get; set; }


        /// <summary>
        /// Other CC List
        /// </summary>
        
        public List<CashpaymentCostCenter> OtherCCList { get; set; }


        /// <summary>
        /// InvoiceNo List
        /// </summary>
       
        public List<GeneralInvoiceNos> InvoiceNoList { get; set; }


        /// <summary>
        /// Carries the bank and cash flags and a cost-centre list as one object; like the lists, it
        /// stays null until a caller assigns an InvPaymentAccess.
        /// </summary>
        public InvPaymentAccess payAccessData { get; set; }


        #endregion
        #region Banktransaction
        /// <summary>
        /// BankCCcodes List
        /// </summary>
  
        public List<CostCenter> BankCCCodesList { get; set; }
        /// <summary>
        /// Name
        /// </summary>

        public string Name { get; set; }



        /// <summary>
        /// Bank
        /// </summary>

        public string Bank { get; set; }


        /// <summary>
        /// Modeofpay
        /// </summary>

        public string Modeofpay { get; set; }


        /// <summary>
        /// Transaction No
        /// </summary>
        public string TransactionNo { get; set; }

        /// <summary>
        /// Transaction Date
        /// </summary>

        public string TransactionDate { get; set; }

        /// <summary>
        /// Transaction Amount
        /// </summary>

        public decimal TransactionAmount { get; set; }
        /// <summary>
        /// Bank Names List
        /// </summary>

        public List<BankDetails> BankNamesList { get; set; }



        /// <summary>
        /// ModeOfPay List
        /// </summary>

        public List<PayMode> ModeOfPayList { get; set; }

        #endregion

        /// <summary>
        /// Bank Id
        /// </summary>
       
        public int BankId { get; set; }

        /// <summary>
        /// Createdby
        /// </summary>

        public string Createdby { get; set; }

        /// <summary>
        /// Role Id
        /// </summary>
      
        public int RoleId { get; set; }
        /// <summary>
        /// TransactionMode
        /// </summary>

        public string TransactionMode { get; set; }



        /// <summary>
        /// Cash DCACode
        /// </summary>

        public string CashDCACode { get; set; }



        /// <summary>
        /// Cash SubDca
        /// </summary>

        public string CashSubDca { get; set; }

        ///transactionRefNo

        public string TransactionRefNo { get; set; }

        /// <summary>
        /// Numeric record key; as an int it is 0 when never set, so 0 cannot be told apart from a
        /// missing value by type alone.
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// MOID
        /// </summary>
        public int MOID { get; set; }

        /// <summary>
        /// ApprovalNote
        /// </summary>
        public string ApprovalNote { get; set; }

        /// <summary>
        /// ApprovalDatalst
        /// </summary>
        public List<ApprovedData> ApprovalDatalst { get; set; }
        /// <summary>
        /// Action
        /// </summary>
        public string Action { get; set; }
        /// <summary>
        /// Status
        /// </summary>

        public string Status { get; set; }
        /// <summary>
        /// Dca Code
        /// </summary>

        public string DCACode { get; set; }
        /// <summary>
        /// Sub Dca
        /// </summary>


        public string SubDca { get; set; }
        /// <summary>
        /// Dca Name List
        /// </summary>

        public List<DCA> DCAList { get; set; }
        /// <summary>
        /// Sub Dca Name List
        /// </summary>

        public List<SubDCA> SUBDCAList { get; set; }

        /// <summary>
        /// Free-text transaction type held apart from TransactionMode and DebitType; nothing here
        /// checks any of the three against the others.
        /// </summary>
        public string TransactionType { get; set; }

        /// <summary>
        /// Self Cc Name
        /// </summary>

        public string SelfCCName { get; set; }

        /// <summary>
        /// Other Cc Name
        /// </summary>

        public string OtherCCName { get; set; }

        /// <summary>
        /// Dca Name
        /// </summary>

        public string DCAName { get; set; }

        /// <summary>
        /// Sub Dca Name
        /// </summary>


        public string SDCAName { get; set; }
        /// <summary>
        /// VoucherId
        /// </summary>
        public string VoucherId { get; set; }



    }


    /// <summary>
    /// Entity for Cash Debit Type
    /// </summary>
    public class CashDebitType
    {
        /// <summary>
        /// Type
        /// </summary>
      
        public string Type { get; set; }

        /// <summary>
        /// Type Desc
        /// </summary>
       
        public string TypeDesc { get; set; }

    }


    /// <summary>
    /// Entity for General Invoice Nos.
    /// </summary>
    public class GeneralInvoiceNos
    {
        /// <summary>
        /// Invoice No
        /// </summary>
       
        public string InvoiceNo { get; set; }

        /// <summary>
        /// Invoice No Desc
        /// </summary>
      
        public string InvoiceNoDesc { get; set; }

    }

    /// <summary>
    /// Groups two boolean flags, one for bank and one for cash, with a cost-centre list; both flags
    /// are false until set.
    /// </summary>
    public class InvPaymentAccess
    {
        public bool BankAccess { get; set; }

        public bool CashAccess { get; set; }

        /// <summary>
        /// Null until assigned, and a null list and an empty list are different states for any
        /// caller that enumerates it.
        /// </summary>
        public List<CostCenter> UserCCList { get; set; }

    }

    #endregion
    /// <summary>
    /// Form data for a general payable paid in cash: transaction, cost-centre and account-head
    /// codes, invoice and paid dates, and lists for month, year and verification choices.
    /// </summary>
    public class GeneralPayablebyCash
    {
        public string GPCash_TransactionMode { get; set; }
        public string GPCash_CCCode { get; set; }
        public string OtherCash_CCCode { get; set; }
        public string GPCash_InvoiceNo { get; set; }
        /// <summary>
        /// DateTime fields hold DateTime.MinValue when never set, whereas the string dates in this
        /// file are null when never set.
        /// </summary>
        public DateTime GPCash_Date { get; set; }
        public DateTime GPCash_PaidDate { get; set; }
        public string GPCash_DCACode { get; set; }
        public string GPCash_SDCACode { get; set; }
        public string GPCash_Name { get; set; }
        public string GPCash_Remarks { get; set; }
        /// <summary>
        /// Amount is text; parse it, for example "1500.50" to 1500.50m, before adding or comparing,
        /// since ordinal string comparison puts "900" after "1500".
        /// </summary>
        public string GPCash_Amount { get; set; }
        /// <summary>
        /// Cost-centre code kept separate from GPCash_CCCode and OtherCash_CCCode; the three are
        /// independent properties with no link enforced here.
        /// </summary>
        public string GPSessionCCCode { get; set; }
        public string ApprovalStatus { get; set; }
        public int Id { get; set; }
        public string CCAmount { get; set; }
        public int RoleID { get; set; }
        public string Createdby { get; set; }
        public string Voucherno { get; set; }
        public string PaidAgainstCCCode { get; set; }
        /// <summary>
        /// Numeric user id alongside the text Createdby; both are carried and nothing here keeps
        /// them in agreement.
        /// </summary>
        public int UID { get; set; }
        public List<AccountantCostCenter> AccountantCostCenter { get; set; }
        public string SelfCCBalance { get; set; }
        /// <summary>
        /// Candidate lists; the single values EffectiveMonth and Year below are separate strings,
        /// not items of these lists.
        /// </summary>
        public List<Month> monthlst { get; set; }
        public List<Years> yearlst { get; set; }
        public string EffectiveMonth { get; set; }
        public string Year { get; set; }
        /// <summary>
        /// VerifyCCCode and VerifyDCA hold single codes, while the lists that follow hold code and
        /// name pairs.
        /// </summary>
        public string VerifyCCCode { get; set; }
        public string VerifyDCA { get; set; }
        public List<VerifyCostCenter> VerifyCostCenter { get; set; }
        public List<VerifyAccountHead> VerifyAccountHead { get; set; }

    }

    /// <summary>
    /// Code and name pair for a cost centre in the verification list of GeneralPayablebyCash.
    /// </summary>
    public class VerifyCostCenter
    {
        public string CCCode { get; set; }
        public string CCNAME { get; set; }
    }
    /// <summary>
    /// Code and name pair for an account head in the same verification list.
    /// </summary>
    public class VerifyAccountHead
    {
        public string DCACode { get; set; }
        public string DCAName { get; set; }
    }

    /// <summary>
    /// Wraps one month name so a list of months holds objects rather than bare strings.
    /// </summary>
    public class Month
    {
        public string name { get; set; }
    }


    /// <summary>
    /// One flattened cash payable record: every date and amount is a string, and approval fields
    /// sit beside the entry fields.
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
    /// General payment by bank: codes for cost centre, account head and sub-head, bank and mode of
    /// pay, the lists that supply choices for each, and approval fields.
    /// </summary>
    public class GeneralPayment
    {
        public string CCCode { get; set; }
        public string DCACode { get; set; }
        public string SubDcaCode { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// BankId is a string here, while GeneralInvoicePayment uses an int BankId; convert when
        /// moving a value between them.
        /// </summary>
        public string BankId { get; set; }
        public string ModeofPay { get; set; }
        public string Number { get; set; }
        public string TransactionDate { get; set; }
        public string TransactionAmount { get; set; }
        public string Remarks { get; set; }
        public string Createdby { get; set; }
        public int BankTransactionId { get; set; }
        public string BankTransactionRefNo { get; set; }
        public string Action { get; set; }

        public string Status { get; set; }
        public string ApprovalNote { get; set; }
        public int Roleid { get; set; }
        /// <summary>
        /// OldAmount is a decimal beside the string TransactionAmount, so comparing old and new
        /// amounts means parsing the new one first.
        /// </summary>
        public decimal OldAmount { get; set; }
        public string Bank { get; set; }
        public List<CostCenter> GenPayCCList { get; set; }
        public List<DCA> GenPayDcaList { get; set; }
        public List<SubDCA> GenPaySubDcaList { get; set; }
        /// <summary>
        /// Bank Names List
        /// </summary>
        public List<BankDetails> BankNamesList { get; set; }

        /// <summary>
        /// ModeOfPay List
        /// </summary>
        public List<PayMode> GenPayModeList { get; set; }
        public int MOID { get; set; }
        /// <summary>
        /// Names for display beside the codes above; nothing here keeps a code and its name
        /// matched.
        /// </summary>
        public string CCCodename { get; set; }
        public string DCACodename { get; set; }
        public string SubDcaname { get; set; }
        public int chequeid { get; set; }
    }

    /// <summary>
    /// Entry data for a general payment invoice: cost-centre type and sub-type, account head with
    /// separate credit and debit sub-heads, party, GST number, amount, and the lists for each
    /// choice.
    /// </summary>
    public class GeneralPaymentInvoice
    {
        public string CCCode { get; set; }
        public string CCType { get; set; }
        public string CCSubType { get; set; }
        public string DCA { get; set; }
        /// <summary>
        /// CreditSubDCA and DebitSubDCA each have their own candidate list and display name, so the
        /// two may differ.
        /// </summary>
        public string CreditSubDCA { get; set; }
        public string DebitSubDCA { get; set; }
        public string PartyName { get; set; }
        public string InvoiceDate { get; set; }
        public string Remarks { get; set; }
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
        /// <summary>
        /// Decimal like InvoiceAmount, so the two compare directly; when neither is set both are 0.
        /// </summary>
        public decimal OldInvoiceAmount { get; set; }
        /// <summary>
        /// GSTId is numeric while GSTNo above is the text number; GSTList holds the TaxNo choices.
        /// </summary>
        public int GSTId { get; set; }
        /// <summary>
        /// Invoice number is a string here but an Int64 in GeneralInvoicePayment.
        /// </summary>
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
}
