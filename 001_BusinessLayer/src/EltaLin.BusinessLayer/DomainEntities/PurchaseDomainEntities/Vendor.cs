/*
 * Holds a vendor record together with the lists a vendor form needs: types, states, nature groups,
 * master groups, sub-groups, GST rows and TDS options. Ids mix ints (VendorId, WorkFlowLevelId,
 * SubGroupId, RoleId, MOID) with strings (NatureGroupId, GroupId), so matching them against option
 * lists needs the right conversion. The small classes below are plain code/name pairs, and every
 * list is null until set.
 */
using System;
using System.Collections.Generic;
namespace EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities
{
    public class Vendor
    {
        public int VendorId { get; set; }
        public string VendorCode { get; set; }
        public string Type { get; set; }
        public string VendorName { get; set; }
        public string Address { get; set; }
        public string Phoneno { get; set; }
        public string MobileNo { get; set; }
        public string Date { get; set; }
        public string PanNo { get; set; }
        public string CstNo { get; set; }
        public string PFRegNo { get; set; }
        /// <summary>
        /// GstApplicable and TDSApplicable are strings, not bools, so they are compared as text.
        /// </summary>
        public string GstApplicable { get; set; }        
        public string BankName { get; set; }
        public string AccountNo { get; set; }
        public string IFSCode { get; set; }
        public int WorkFlowLevelId { get; set; }
        public string NatureGroupId { get; set; }
        public string GroupId { get; set; }
        public int SubGroupId { get; set; }
        public string VendorStatus { get; set; }
        public string Remarks { get; set; }
        public string ApprovalNote { get; set; }
        public string Status { get; set; }
        public string NatureGroupName { get; set; }
        public string MasterGroup { get; set; }
        public string SubGroup { get; set; }
        public string State { get; set; }
        /// <summary>
        /// GST_No is a decimal that defaults to 0, unlike the string tax numbers in GSTNoList and
        /// VendorGSTDetails.TaxNo.
        /// </summary>
        public decimal GST_No { get; set; }

        public string CreatedBy { get; set; }
        public string CreatedDate { get; set; }
        public List<VendorType> VendorTypeList { get; set; }
        public List<State> StatesList { get; set; }
        public List<NaturOfGroups> VendorNatureOfGroups { get; set; }
        public List<MasterGroup> VendorMasterGroups { get; set; }
        public List<SubGroup> VendorSubGroups { get; set; }
        /// <summary>
        /// GSTStatesList and GSTNoList are single strings beside the typed VendorGSTData list;
        /// nothing in this class keeps them in step.
        /// </summary>
        public string GSTStatesList { get; set; }
        public string GSTNoList { get; set; }
        public int RoleId { get; set; }
        public string Action { get; set; }
        public string CloseStatus { get; set; }
        public int MOID { get; set; }
        public string CheckUpdationType { get; set; }
        public List<VendorGSTDetails> VendorGSTData { get; set; }
        public string TDSApplicable { get; set; }
        public string TDSCode { get; set; }
        public List<TdsApplicable> TDSApplicablelist { get; set; }
        public List<TdsCodes> TDSCodelist { get; set; }
    }

    public class VendorType
    {
        public string Type { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// StateId is an int that defaults to 0, while StateName and TaxNo start null.
    /// </summary>
    public class VendorGSTDetails
    {
        public string StateName { get; set; }
        public int StateId { get; set; }
        public string TaxNo { get; set; }
    }

    public class TdsApplicable
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }

    public class TdsCodes
    {
        public string TdsCode { get; set; }
        public string TdsName { get; set; }
    }
}
