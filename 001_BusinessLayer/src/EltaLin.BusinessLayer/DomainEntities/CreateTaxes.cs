/*
 * Holds CreateTaxes, one tax record with id fields, text fields, two DateTimes and lists of DCA,
 * SubDCA and State options, with no logic of its own.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;        
using AutoMapper;
using TalvaroTestApplication.Utilities;

namespace EltaLin.BusinessLayer.DomainEntities
{
    public class CreateTaxes
    {
        public int TaxId { get; set; }
        public string TaxFor { get; set; }
        public string TaxType { get; set; }
        public int StateId { get; set; }
        public string TaxNo { get; set; }
        public string Status { get; set; }
        public string CreatedBy { get; set; }
        public DateTime CreatedDate { get; set; }
        public string SubDCA { get; set; }
        public string TaxName { get; set; }
        public string Remarks { get; set; }
        public int DcaId { get; set; }
        public string Action { get; set; }
        public string State { get; set; }
        public int RoleId { get; set; }
        /// <summary>
        /// ApplicableFrom is a DateTime and AppFrom is a string; the two are independent, as are
        /// StateId and State.
        /// </summary>
        public DateTime ApplicableFrom { get; set; }
        /// <summary>
        /// The three lists default to null until a caller fills them.
        /// </summary>
        public List<DCA> DcaCodeList { get; set; }
        public List<SubDCA> SDcaCodeList { get; set; }
        public List<State> StatesList { get; set; }
        public string ApprovalNote { get; set; }
        public int MOID { get; set; }
        public string AppFrom { get; set; }
    }
}
