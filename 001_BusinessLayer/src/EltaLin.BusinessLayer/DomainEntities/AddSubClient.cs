/*
 * Declares two settable property bags with no logic: AddSubClient, a wide record that mixes
 * identity, tax, closing and approval fields, and SubClientGSTDetails, a small three-field entry.
 * Nothing here validates, derives or syncs values, so any consistency rule between fields must be
 * kept by the code that sets them. List-typed properties start out null, numeric ones start at 0,
 * and ClosingDate starts at DateTime.MinValue until it is assigned.
 */
using System;
using System.Collections.Generic;

namespace EltaLin.BusinessLayer.DomainEntities
{
    public class AddSubClient
    {
        public String ClientID { get; set; }
        public String SubClientID { get; set; }
        public String ClientCode { get; set; }
        public String SubClientCode { get; set; }
        public String Branch { get; set; }
        public String SC_Person_Name { get; set; }
        public String SC_Phone_No { get; set; }
        public String SC_TINNo { get; set; }
        public String SC_PANNo { get; set; }
        public String SC_TANNo { get; set; }
        /// <summary>
        /// Action is an Int32 here, not the string used by the similar AddTermLoan record, so
        /// callers must compare actions as numbers.
        /// </summary>
        public Int32 Action { get; set; }
        public String Address { get; set; }
        public String NatureGroupId { get; set; }
        public String NatureGroupName { get; set; }
        public String Createdby { get; set; }
        public String CreatedDate { get; set; }
        public String Status { get; set; }
        public String ApprovalNote { get; set; }
        public String ClientName { get; set; }
        public Int32 RoleId { get; set; }
        public String Verificationtype { get; set; }
        /// <summary>
        /// This list is not created in the class; calling Add on it before a list is assigned
        /// throws NullReferenceException.
        /// </summary>
        public List<NaturOfGroups> SClientNatureOfGroups { get; set; }
        public String SubClientStatus { get; set; }
        public int CloseNotificationExist { get; set; }
        public int CloseDatePassed { get; set; }
        public DateTime ClosingDate { get; set; }
        public String CloseRemarks { get; set; }
        public String CloseLevelAccess { get; set; }
        public String CloseStatus { get; set; }
        public int CurrentRoleLevel { get; set; }
        public int CloseMinRoleLevel { get; set; }
        public int CloseMaxRoleLevel { get; set; }
        public String CloseAction { get; set; }
        public List<CloseVerificationPending> lstSubclientpending { get; set; }
        public Int32 MOID { get; set; }
        public string CheckUpdationType { get; set; }
        public string State { get; set; }
        /// <summary>
        /// GST_No is a decimal, while GSTNoList below is a single string, so moving a value between
        /// them needs a conversion.
        /// </summary>
        public decimal GST_No { get; set; }
        public List<State> StatesList { get; set; }
        public List<GSTDetails> gstDetails { get; set; }
        public string GSTStatesList { get; set; }
        public string GSTNoList { get; set; }
        public string DelGSTStatesList { get; set; }
        public string GST_Applicable { get; set; }      
    }

    public class SubClientGSTDetails
    {
        /// <summary>
        /// State is an int in this entry but a string on AddSubClient, so mapping between the two
        /// needs a conversion.
        /// </summary>
        public int State { get; set; }
        public string GstNo { get; set; }
        public string Status { get; set; }
    }
}
