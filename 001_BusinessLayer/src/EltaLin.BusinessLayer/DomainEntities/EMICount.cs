/*
 * Declares six plain classes with settable properties and no logic. Termloancreation is a loan
 * record with option lists of LoanMode and AgencyCode and a list of EMICount entries.
 * TLPaymentMode is a mode-and-description pair. AdvancePayment carries client, order, bank, tax
 * and deduction data. Every list starts null, the loan amounts are strings while the payment's
 * BasicValue, InvTotalValue and Amount are decimals, and the loan dates exist both as DateTime and
 * as string properties that are set independently.
 */
using System;
using System.Collections.Generic;

namespace EltaLin.BusinessLayer.DomainEntities
{
    public class EMICount
    {
        /// <summary>
        /// Both the id and the value of an entry are strings, so summing values needs parsing
        /// first.
        /// </summary>
        public string emiid { get; set; }
        public string emivalue { get; set; }
    }
    public class Termloancreation
    {
        public string LoanType { get; set; }
        public string LoanNo { get; set; }
        public string AgencyNo { get; set; }
        public DateTime LoanAppliedDate { get; set; }
        public string DisbursalAmt { get; set; }
        public string ProcessingAmt { get; set; }
        /// <summary>
        /// TotalAmt is not computed from DisbursalAmt and ProcessingAmt; all three are strings set
        /// independently.
        /// </summary>
        public string TotalAmt { get; set; }
        public DateTime Installmentstartdate { get; set; }
        public DateTime InstallmentEndDate { get; set; }
        /// <summary>
        /// InstallmentNos is a string, and nothing checks it against the start and end dates above.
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
        /// <summary>
        /// Appdate, Istartdate, Ienddate and Bkdate are string counterparts of the DateTime fields
        /// above, and nothing keeps each pair in step.
        /// </summary>
        public String Appdate { get; set; }
        public String Istartdate { get; set; }
        public String Ienddate { get; set; }
        public String Bkdate { get; set; }
        public String Status { get; set; }
        public int MOID { get; set; }
        public string Appstatus { get; set; }
        public string AppRemarks { get; set; }
        public string Emitype { get; set; }
        /// <summary>
        /// Null until assigned; Emitype and Emifrequency are strings, and no fixed set of values is
        /// enforced here.
        /// </summary>
        public List<EMICount> Emis { get; set; }
        public string Emifrequency { get; set; }
    }

    public class LoanMode
    {
        public string loanttypeid { get; set; }
        public string loantypeName { get; set; }
    }

    public class AgencyCode
    {
        public string Agencycode { get; set; }
        public string AgencyName { get; set; }
    }

    public class TLPaymentMode
    {
        public string Mode { get; set; }
        public string Mode_Desc { get; set; }

    }

    /// <summary>
    /// ///////////////////////advance payment
    /// </summary>

    public class AdvancePayment
    {
        public string Client { get; set; }
        public string SubClient { get; set; }
        public string CCCode { get; set; }
        public string PONo { get; set; }
        public string RequestDate { get; set; }
        public string RANo { get; set; }
        public decimal BasicValue { get; set; }
        public decimal InvTotalValue { get; set; }
        /// <summary>
        /// PaytypeId and BankId are ints that default to 0, beside the string Bank name below.
        /// </summary>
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

        /// <summary>
        /// The five tax fields are separate strings with no structure enforced here, set alongside
        /// the typed AdvPayTaxes list, and nothing links the two.
        /// </summary>
        public String Taxtypes { get; set; }
        public String Taxdcas { get; set; }
        public String Taxsdcas { get; set; }
        public String Taxnos { get; set; }
        public String Taxamounts { get; set; }


        /// <summary>
        /// Deductions follow the same pattern: four strings plus OldDeductionids, next to the typed
        /// Deductionlist at the end of the class.
        /// </summary>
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
}
