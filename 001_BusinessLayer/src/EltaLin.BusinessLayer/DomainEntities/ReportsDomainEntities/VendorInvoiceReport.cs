/*
 * Holds a vendor invoice report. VendorType, VendorCode, CCCode, PONumber, Year and a date range
 * hold the selection, with option lists typed from the purchase entities. Results are split into
 * SPPOInvoiceList and SupplierInvoiceList. BankPayList and CashPayList hold SPPOInvoicePayment
 * entries, while SPPOData and SupplierData each carry one full invoice alongside the SameState
 * flag.
 */
using System.Collections.Generic;

using EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities;

namespace EltaLin.BusinessLayer.DomainEntities.ReportsDomainEntities
{
    public class VendorInvoiceReport
    {
        public string VendorType { get; set; }
        public string VendorCode { get; set; }
        public string CCCode { get; set; }
        public string PONumber { get; set; }
        public string Year { get; set; }
        public string FromDate { get; set; } 
        public string ToDate { get; set; }


        public List<CostCenter> CCList { get; set; }
        /// <summary>
        /// These option lists reuse the purchase entities' VendorType, Vendor and PONumbers types,
        /// so a change to those types changes what this report can offer.
        /// </summary>
        public List<EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities.VendorType> VendorTypeList { get; set; }
        public List<EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities.Vendor> VendorList { get; set; }
        public List<EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities.PONumbers> POList { get; set; }

        public List<SPPOInvoiceData> SPPOInvoiceList { get; set; }
        public List<SupplierInvoiceData> SupplierInvoiceList { get; set; }

        public List<EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities.SPPOInvoicePayment> BankPayList { get; set; }
        public List<EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities.SPPOInvoicePayment> CashPayList { get; set; }
        public EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities.SPPOInvoice SPPOData { get; set; }
        public EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities.SupplierPOInvoice SupplierData { get; set; }
        /// <summary>
        /// SameState is a plain bool, so an object that never sets it reads as false.
        /// </summary>
        public bool SameState { get; set; }
    }

    public class SPPOInvoiceData
    {
        /// <summary>
        /// An SPPO row holds InvoiceId as an int and money as decimal, with TaxApplicable,
        /// VendorGST, GSTType and CompanyGST kept as text.
        /// </summary>
        public int InvoiceId { get; set; }
        public string InvoiceNo { get; set; }
        public string InvoiceDate { get; set; }
        public string InvMakingDate { get; set; }
        public string PONo { get; set; }
        public string CCCode { get; set; }
        public string DCACode { get; set; }
        public string SubDCACode { get; set; }
        public string ITCode { get; set; }
        public string CCName { get; set; }
        /// <summary>
        /// BasicValue and Balance are decimal, so summing them across rows needs no parsing and
        /// keeps amounts such as 1000.10 exact.
        /// </summary>
        public decimal BasicValue { get; set; }
        public decimal Balance { get; set; }
        public string TaxApplicable { get; set; }
        public string VendorGST { get; set; }
        public string GSTType { get; set; }
        public string CompanyGST { get; set; }
    }

    /// <summary>
    /// A supplier row has the SPPO row's shape plus MRRNo and NetAmount, without TaxApplicable.
    /// NetAmount is stored as given, not computed from BasicValue.
    /// </summary>
    public class SupplierInvoiceData
    {
        public string MRRNo { get; set; }
        public int InvoiceId { get; set; }
        public string InvoiceNo { get; set; }
        public string InvoiceDate { get; set; }
        public string InvMakingDate { get; set; }
        public string PONo { get; set; }
        public string CCCode { get; set; }
        public string DCACode { get; set; }
        public string SubDCACode { get; set; }
        public string ITCode { get; set; }
        public string CCName { get; set; }
        public decimal BasicValue { get; set; }
        public decimal Balance { get; set; }
        public string VendorGST { get; set; }
        public string GSTType { get; set; }
        public string CompanyGST { get; set; }
        public decimal NetAmount { get; set; }
    }
}
