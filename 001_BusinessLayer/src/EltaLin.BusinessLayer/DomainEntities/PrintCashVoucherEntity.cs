namespace EltaLin.BusinessLayer.DomainEntities
{
    #region Using Directives

    using System.Data.Common;

    #endregion

    /// <summary>
    /// Entity for Print Cash Voucher
    /// </summary>
    #region DomainEntities
    public class PrintCashVoucher
    {
        /// <summary>
        /// Date
        /// </summary>

        public string Date { get; set; }
       
        /// <summary>
        /// Voucher No
        /// </summary>

        public string VRNo { get; set; }

        /// <summary>
        /// CC Code
        /// </summary>

        public string CCCode { get; set; }

        /// <summary>
        /// Vendor
        /// </summary>

        public string Vendor { get; set; }



        /// <summary>
        /// Sub Dca
        /// </summary>

        public string SubDca { get; set; }



        /// <summary>
        /// DCA Code
        /// </summary>

        public string DCACode { get; set; }

        ///Cash party name

        public string Payto { get; set; }

        ///Cash Remarks
        public string Remarks { get; set; }
        public string amount { get; set; }
        /// <summary>
        /// Rupees is a separate string from amount. Nothing here derives one from the other, so
        /// both must be set.
        /// </summary>
        public string Rupees { get; set; }
    }

    #endregion
}
