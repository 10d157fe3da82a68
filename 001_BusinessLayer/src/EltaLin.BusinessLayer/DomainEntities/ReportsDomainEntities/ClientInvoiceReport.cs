/*
 * Holds a client invoice report. ReportType, Clientcode, SubClientcode, CCCode, PONO and a date
 * range hold the selection, each with its own option list (ReportClients, SubClient, CostCenter,
 * ClientPO). ClientInvoiceDataList carries the resulting rows. Each ClientInvoiceData row keeps
 * its money as decimal, from BasicValue and txtamt through Total, Retention, Advance, Hold,
 * ClientDed, AnyOther and credit.
 */
using System.Collections.Generic;

namespace EltaLin.BusinessLayer.DomainEntities.ReportsDomainEntities
{
    public class ClientInvoiceReport
    {
        public string ReportType { get; set; }
        public string Clientcode { get; set; }
        public List<ReportClients> ClientList { get; set; }
        public string SubClientcode { get; set; }
        public List<SubClient> SubClientList { get; set; }
        public string CCCode { get; set; }
        public List<CostCenter> CCList { get; set; }
        public string PONO { get; set; }
        public List<ClientPO> POList { get; set; }
        public string FromDate { get; set; }
        public string ToDate { get; set; }
        public List<ClientInvoiceData> ClientInvoiceDataList { get; set; }
    }

    public class ReportClients
    {
        public string Clientcode { get; set; }
        public string clientname { get; set; }
    }

    public class ClientInvoiceData
    {
        public string ClientCode { get; set; }
        public string SubClientCode { get; set; }
        public string ClientInvoiceNo { get; set; }
        public string PoNumber { get; set; }
        public string RANO { get; set; }
        public string InvoiceDate { get; set; }
        public string date { get; set; }
        public string CCCode { get; set; }
        /// <summary>
        /// These amounts are decimal, unlike the string amounts in the purchase entities, so rows
        /// can be summed directly. A field that is never set reads as 0 rather than empty.
        /// </summary>
        public decimal BasicValue { get; set; }
        public decimal txtamt { get; set; }
        public decimal Total { get; set; }
        public decimal Retention { get; set; }
        public decimal Advance { get; set; }
        public decimal Hold { get; set; }
        public decimal ClientDed { get; set; }
        public decimal AnyOther { get; set; }
        public decimal credit { get; set; }
        public string paymenttype { get; set; }
        public string status { get; set; }
        public string TransactionStatus { get; set; }
    }
}
