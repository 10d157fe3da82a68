/*
 * Gathers GST report inputs and rows. FromDate, ToDate, GSTno and Searchby hold the selection.
 * Each row sets client invoice basic, IGST, CGST and SGST against the vendor invoice values of the
 * same kinds and the three Govt amounts, with Total and PenalInterest. GSTNo and GSTType are
 * id/text pairs that fill GSTList and GSTtypeList.
 */
using System.Collections.Generic;

namespace EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities
{
    public class GSTReport
    {
        public string FromDate { get; set; }
        public string ToDate { get; set; }
        public string GSTno { get; set; }
        public string Searchby { get; set; }
        public string Invoice_date { get; set; }
        public string Modifieddate { get; set; }
        public string ClientInvoiceNo { get; set; }
        public string ClientName { get; set; }
        public string ClientGST { get; set; }
        public string ClientBasic { get; set; }
        public string ClientIGST { get; set; }
        public string ClientCGST { get; set; }
        public string ClientSGST { get; set; }
        public string VendorInvoiceNo { get; set; }
        public string VendorName { get; set; }
        public string VendorGSTNo { get; set; }
        public string VendorBasicValue { get; set; }
        public string VendorIGST { get; set; }
        public string VendorCGST { get; set; }
        public string VendorSGST { get; set; }
        /// <summary>
        /// The Govt amounts are stored values, not computed here, and like every amount in this
        /// class they are strings. Nothing in the class keeps them consistent with the client and
        /// vendor figures.
        /// </summary>
        public string GovtIGST { get; set; }
        public string GovtCGST { get; set; }
        public string GovtSGST { get; set; }
        public string Total { get; set; }

        public string PenalInterest { get; set; }


        public List<GSTNo> GSTList { get; set; }
        public List<GSTType> GSTtypeList { get; set; }
    }

    public class GSTNo
    {
        public string GSTID { get; set; }
        public string GSTText { get; set; }
    }

    public class GSTType
    {
        public string GSTTypeID { get; set; }
        public string GSTTypeText { get; set; }
    }
}
