/*
 * Holds FDPayments, a large property bag for one FDR transaction with payment, interest, deduction
 * and principal fields, the option lists offered with it, and a NewFDDetials record.
 * FdpaymentType, NewFDDetials and FDDeductionDetails are the small classes those lists and fields
 * use. Nothing here computes balances or validates input, so every list and NewFDDetails start
 * null and every numeric field starts at 0.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;        
using AutoMapper;
using TalvaroTestApplication.Utilities;

namespace EltaLin.BusinessLayer.DomainEntities
{
    public class FDPayments
    {
        public string TransactionType { get; set; }
        public string FDRNo { get; set; }
        /// <summary>
        /// The FDR dates are strings while FDRROI, FDRAmount and FDRBalanceAmount are decimals.
        /// FDRBalanceAmount is not derived from FDRAmount in this class.
        /// </summary>
        public string FDRClosingDate { get; set; }
        public string FDRFromDate { get; set; }
        public string FDRToDate { get; set; }
        public decimal FDRROI { get; set; }
        public decimal FDRAmount { get; set; }
        public decimal FDRBalanceAmount { get; set; }
        public string FDRCreditDebit { get; set; }
        public string BankName { get; set; }
        public string ModeofPay { get; set; }
        public string PaymentDate { get; set; }
        public string No { get; set; }
        public string Remarks { get; set; }
        /// <summary>
        /// Amount and PaymentAmount, like IntAmount and DedAmounts, are strings, whereas
        /// OldFDRAmount is a decimal. Combining them needs parsing by the caller.
        /// </summary>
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
        /// <summary>
        /// DedDcas, DedSDcas and DedAmounts are single strings set independently of the typed
        /// FDDeductionList below. This class does not keep the two forms in step.
        /// </summary>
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
        public decimal OldFDRAmount { get; set; }
        /// <summary>
        /// TranRefno is a long while BankTransactionRefNo is a string, and the two are separate
        /// properties.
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
        /// <summary>
        /// NewFDDetailsList and the single NewFDDetails property below hold the same element type
        /// but are independent. Setting one does not add to or read from the other.
        /// </summary>
        public List<NewFDDetials> NewFDDetailsList { get; set; }

        public List<FDDeductionDetails> FDDeductionList { get; set; }

        public int MOID { get; set; }
        public string ReturnFromDate { get; set; }
        public string ReturnToDate { get; set; }
        public string ReturnPayDate { get; set; }

        #region 13-4-2022
        public NewFDDetials NewFDDetails { get; set; }
        #endregion
    }

    public class FdpaymentType
    {
        public string FDTran_id { get; set; }
        public string FDTran_name { get; set; }
    }

    public class NewFDDetials
    {
        public string NewFDRNo { get; set; }
        public string NewFDRFromDate { get; set; }
        public string NewFDRToDate { get; set; }
        /// <summary>
        /// NewFDRROI, NewFDRAmount and NewFDBalance are decimals that default to 0, and the balance
        /// is not computed from the amount here.
        /// </summary>
        public decimal NewFDRROI { get; set; }
        public decimal NewFDRAmount { get; set; }
        public decimal NewFDBalance { get; set; }
    }

    public class FDDeductionDetails
    {
        public string CCCode { get; set; }
        public string DCACode { get; set; }
        public string SubDCACode { get; set; }
        public string DeductionValue { get; set; }
    }
}
