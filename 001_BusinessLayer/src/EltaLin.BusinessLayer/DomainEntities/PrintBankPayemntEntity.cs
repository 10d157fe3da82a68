namespace EltaLin.BusinessLayer.DomainEntities
{
    #region Using Directives

    using System.Data.Common;
    using EltaLin.BusinessLayer.DomainEntities;

    #endregion

    /// <summary>
    /// Entity for Print Bank Payments
    /// </summary>
    #region DomainEntities
    public class PrintBankpayments
    {
        /// <summary>
        /// transno
        /// </summary>

        public string Tranno { get; set; }

        /// <summary>
        /// Payment Date
        /// </summary>

        public string paymentdate { get; set; }

        /// <summary>
        /// CC Code
        /// </summary>

        public string CCCode { get; set; }

        /// <summary>
        /// DCA Code
        /// </summary>

        public string DCACode { get; set; }

        /// <summary>
        /// Sub Dca
        /// </summary>

        public string SubDca { get; set; }



        /// <summary>
        /// Mode Of Pay
        /// </summary>

        public string modeofpay { get; set; }



        /// <summary>
        /// Bank Name
        /// </summary>

        public string BankName { get; set; }

        ///Number

        public string no { get; set; }

        ///Remarks
        public string Remarks { get; set; }
        /// <summary>
        /// The amount, submitter and payee are plain text. This type does no number formatting, so
        /// the amount appears exactly as it was set.
        /// </summary>
        public string amount { get; set; }
        public string submittedby { get; set; }
        public string Payto { get; set; }
    }

    #endregion

}
