/*
 * Holds GeneralInvoiceCreation, one invoice record with option lists for CC types, subtypes, cost
 * centres and DCAs, and separate credit and debit SubDCA lists. ApprovedData rows of three strings
 * sit alongside it. There is no behaviour, so lists start null and numbers start at 0.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;        
using AutoMapper;
using TalvaroTestApplication.Utilities;

namespace EltaLin.BusinessLayer.DomainEntities
{
    public class GeneralInvoiceCreation
    {
        public string CostCentertype { get; set; }
        public string CostCentersubtype { get; set; }
        public string CostCenter { get; set; }
        public string DCACode { get; set; }
        public string CreditSubDca { get; set; }
        public string DebitSubDca { get; set; }
        public string Name { get; set; }
        public string Remarks { get; set; }
        /// <summary>
        /// InvoiceAmount is a decimal, and Balance further down is a separate decimal. Nothing here
        /// subtracts one from the other.
        /// </summary>
        public decimal InvoiceAmount { get; set; }
        public string InvoiceDate { get; set; }

        public List<CCTypes> CCtypelist { get; set; }
        public List<CC_SubTypes> CCSubtypeList { get; set; }
        public List<CostCenter> CCCodesList { get; set; }
        public List<DCA> DCAList { get; set; }
        /// <summary>
        /// FromSUBDCAList and ToSUBDCAList share the SubDCA type but are separate lists, so each
        /// must be filled on its own.
        /// </summary>
        public List<SubDCA> FromSUBDCAList { get; set; }
        public List<SubDCA> ToSUBDCAList { get; set; }

        public string Createdby { get; set; }
        public int RoleId { get; set; }
        public long InvoiceNo { get; set; }
        public int Id { get; set; }
        public int MOID { get; set; }

        #region Phase2
        public string ApprovalNote { get; set; }

        public string CCName { get; set; }
        public string DCAName { get; set; }
        public string CreditSubDCACodeName { get; set; }
        public string DebitSubDCACodeName { get; set; }

        public List<ApprovedData> ApprovalDatalst { get; set; }
        #endregion

        #region
        public string Action { get; set; }
        public string Status { get; set; }
        public decimal Balance { get; set; }
        #endregion
    }

    public class ApprovedData
    {
        public string Rolename { get; set; }
        public string Empname { get; set; }
        public string Remarks { get; set; }
    }
}
