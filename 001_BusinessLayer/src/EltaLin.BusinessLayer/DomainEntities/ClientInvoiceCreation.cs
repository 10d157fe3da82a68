/*
 * Groups the data for one client invoice into ClientInvoiceCreation, which holds scalar values,
 * option lists and per-tax code and amount pairs. Three small string-pair classes sit alongside
 * it. There is no logic: every property is an auto-property, so lists start null and numeric and
 * date fields start at their defaults until set.
 */
using System;
using System.Collections.Generic;

namespace EltaLin.BusinessLayer.DomainEntities
{
    public class ClientInvoiceCreation
    {
        public int ClientInvoiceId { get; set; }
        public string PONumber { get; set; }
        public string RANO { get; set; }
        public string CCCode { get; set; }
        public string ClientInvoiceNo { get; set; }
        /// <summary>
        /// InvoiceDate and InvoiceMakingDate are DateTime values. The Verification date properties
        /// further down are strings and are not derived from them.
        /// </summary>
        public DateTime InvoiceDate { get; set; }
        public DateTime InvoiceMakingDate { get; set; }
        public decimal BasicValue { get; set; }
        public decimal Total { get; set; }
        public string InvoiceRemarks { get; set; }
        public string InvoiceType { get; set; }
        public string Clientcode { get; set; }
        public string SubClientcode { get; set; }
        public string InvoiceSubType { get; set; }
        public string CreatedBy { get; set; }
        /// <summary>
        /// Taxtypes through Taxamounts are plain strings, and any format packed into them is not
        /// checked here.
        /// </summary>
        public string Taxtypes { get; set; }
        public string Taxdcas { get; set; }
        public string Taxsdcas { get; set; }
        public string Taxnos { get; set; }
        public string Taxamounts { get; set; }
        public decimal RetentionBalance { get; set; }
        public decimal HoldBalance { get; set; }
        public string Status { get; set; }
        public string ApprovalNote { get; set; }
        public string Action { get; set; }
        public int Roleid { get; set; }

        #region Lists
        public List<InvoiceCategory> InvoiceCategoryList { get; set; }
        public List<CCInvoiceType> InvoiceTypesList { get; set; }
        public List<CostCenter> CCCodesList { get; set; }
        public List<Client> ClientIdsList { get; set; }
        public List<SubClient> SubClientIDsList { get; set; }
        public List<ClientPO> PONumbersList { get; set; }
        #endregion
        public int MOID { get; set; }

        #region Phase2
        public string VerificationInvDate { get; set; }
        public string VerificationMakingDate { get; set; }

        public string ClientName { get; set; }
        public string SubClientName { get; set; }
        public string ClientGST { get; set; }
        public string GSTType { get; set; }
        public string CompanyGST { get; set; }
        public List<TaxNo> ClientGSTlist { get; set; }
        public List<TaxNo> CompanyGSTlist { get; set; }
        /// <summary>
        /// Each of the Cgst, Sgst and Igst pairs keeps a code string next to a decimal amount.
        /// TaxTotal is a separate property and is not computed from those amounts in this class; if
        /// only Cgstsdcaamt is set to 9, TaxTotal stays 0.
        /// </summary>
        public string Cgstsdca { get; set; }
        public decimal Cgstsdcaamt { get; set; }
        public string Sgstsdca { get; set; }
        public decimal Sgstsdcaamt { get; set; }
        public string Igstsdca { get; set; }
        public decimal Igstsdcaamt { get; set; }
        public bool Statecheck { get; set; }
        public int TaxId { get; set; }
        public decimal TaxTotal { get; set; }
        /// <summary>
        /// IsGstApplicable and IsTCSApplicable are strings rather than bools, and nothing ties them
        /// to the GstApplicableList or TCSApplicableList options.
        /// </summary>
        public string IsGstApplicable { get; set; }
        public List<GSTApplicable> GstApplicableList { get; set; }

        public string IsTCSApplicable { get; set; }
        public string TCSDCA { get; set; }
        public string TCSSDCA { get; set; }
        public decimal TCSAmount { get; set; }
        public List<TCSApplicable> TCSApplicableList { get; set; }
        #endregion
    }

    /// <summary>
    /// Each of the three classes below holds a pair of strings and serves as an element type for a
    /// list in ClientInvoiceCreation.
    /// </summary>
    public class GSTApplicable
    {
        public string GSTvalue { get; set; }
        public string GSTtext { get; set; }
    }

    public class TCSApplicable
    {
        public string TCSvalue { get; set; }
        public string TCStext { get; set; }
    }

    public class InvoiceCategory
    {
        public string InsCategory { get; set; }
        public string InsCategoryName { get; set; }
    }
}
