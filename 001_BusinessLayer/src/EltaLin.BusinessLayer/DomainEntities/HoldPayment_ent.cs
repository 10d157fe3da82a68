namespace EltaLin.BusinessLayer.DomainEntities
{
    #region Using Directives

    using System;
    using System.Data.Common;
    using System.Collections.Generic;

    #endregion

    /// <summary> 
    /// Entity for Hold Payment
    /// </summary>
    #region DomainEntities

    public class HoldPayment
    {
        /// <summary>
        /// Client Code
        /// </summary>

        public string ClientCode { get; set; }

        /// <summary>
        /// SubClient Code
        /// </summary>

        public string SubClientCode { get; set; }

        /// <summary>
        /// CC Code
        /// </summary>

        public string CCCode { get; set; }

        /// <summary>
        /// PO
        /// </summary>

        public string PO { get; set; }


        /// <summary>
        /// Bank Name
        /// </summary>

        public string BankName { get; set; }

        /// <summary>
        /// Payment type Id
        /// </summary>

        public int PaymenttypeId { get; set; }

        /// <summary>
        /// Payment Date
        /// </summary>

        public DateTime PaymentDate { get; set; }
        /// <summary>
        /// Payment Amount
        /// </summary>

        public decimal PaymentAmount { get; set; }
        /// <summary>
        /// Remarks
        /// </summary>

        public string Remarks { get; set; }
        /// <summary>
        /// Createdby
        /// </summary>

        public string Createdby { get; set; }

        /// <summary>
        /// Invoice Nos
        /// </summary>

        public string InvoiceNos { get; set; }
        /// <summary>
        /// Mode Of Pay
        /// </summary>

        public string ModeOfPay { get; set; }

        /// <summary>
        /// BankID
        /// </summary>

        public int BankID { get; set; }
        /// <summary>
        /// No
        /// </summary>

        public string No { get; set; }
        /// <summary>
        /// Invoice Dates
        /// </summary>

        public string InvoiceDates { get; set; }


        /// <summary>
        /// Client List
        /// </summary>

        public List<Client> HoldClientList { get; set; }

        /// <summary>
        /// SubClient List
        /// </summary>
       
        public List<SubClient> HoldsubClientList { get; set; }
       
        /// <summary>
        /// CC List
        /// </summary>
       
        public List<CostCenter> HoldCCList { get; set; }

        /// <summary>
        /// PO List
        /// </summary>
      
        public List<ClientPO> HoldPOList { get; set; }

        /// <summary>
        /// Bank Names List
        /// </summary>
       
        public List<BankDetails> BankNamesList { get; set; }

        /// <summary>
        /// ModeOfPay List
        /// </summary>
      
        public List<PayMode> HoldModeList { get; set; }
        public List<BankchequeNos> ChequeList { get; set; }
        public List<HoldInvoiceDetails> HoldInvoiceList { get; set; }
        
        public string Bank { get; set; }
        /// <summary>
        /// BankTransactionId and BankTransactionRefNo are ints, so an unset value reads as 0 and
        /// cannot be told from a real 0. The reference number cannot hold text here, unlike
        /// GeneralPayment where it is a string.
        /// </summary>
        public int BankTransactionId { get; set; }
        public int BankTransactionRefNo { get; set; }
        public string Action { get; set; }
        public string Status { get; set; }
        public string ApprovalNote { get; set; }
        public int Roleid { get; set; }
        /// <summary>
        /// OldInvoicenos, OldHoldamounts and PaidHoldAmounts are single strings despite their
        /// plural names. The code that builds and reads them sets their format; this type does no
        /// splitting or checking.
        /// </summary>
        public string OldInvoicenos { get; set; }
        public string OldHoldamounts { get; set; }
        public string PaidHoldAmounts { get; set; }
        public int MOID { get; set; }
        public int chequeid { get; set; }
        /// <summary>
        /// Held as text, while PaymentDate is a DateTime, so any parsing happens outside this type.
        /// </summary>
        public string ReturnPayDate { get; set; }
    }
    /// <summary>
    /// One invoice row with its hold balance. InvoiceDate is a string, so its format is not checked
    /// here. HoldBalance is decimal and stays 0 until set.
    /// </summary>
    public class HoldInvoiceDetails
    {
        public string ClientInvoiceNo { get; set; }
        public string PONumber { get; set; }
        public string InvoiceDate { get; set; }

        public decimal HoldBalance { get; set; }
    }

    #endregion
}
