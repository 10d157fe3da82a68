/*
 * Defines the shape of a client record as one object with no behavior or validation. It holds
 * scalar fields, several strings whose names end in List, and typed lists of GSTDetails,
 * CategoryList, Client, State, NaturOfGroups and CloseVerificationPending entries. GSTDetails and
 * CategoryList, declared below it, are the element types of two of those lists. Every unset member
 * keeps its C# default, so a maintainer reading one of these objects must treat null strings, zero
 * numbers and DateTime.MinValue as "not supplied".
 */
using System;
using System.Collections.Generic;

namespace EltaLin.DataLayer.Data_Entities
{
    public class AddClient
    {
        public int ClientID { get; set; }
        public string Category { get; set; }
        public string Client_Code { get; set; }
        public string Client_Name { get; set; }
        public string TINNo { get; set; }
        public string PANNo { get; set; }
        public string TANNo { get; set; }
        public string Contact_Person_Name { get; set; }
        public string Person_PhoneNo { get; set; }
        public string Address { get; set; }
        public string GST_Applicable  { get; set; }
        public string Client_ID { get; set; }
        public string State { get; set; }
        /// <summary>
        /// GST_No is a decimal, while GstNo in GSTDetails is a string, so a value moving between
        /// them needs an explicit conversion, and an unset GST_No reads as 0.
        /// </summary>
        public decimal GST_No { get; set; }
        /// <summary>
        /// Action is an int here, whereas AddBankDetails and Designations declare Action as a
        /// string.
        /// </summary>
        public int Action { get; set; }
        public int RoleId { get; set; }
        public string VerificationType { get; set; }
        public string NatureGroupId { get; set; }
        public string NatureGroupName { get; set; }

        public string Status { get; set; }
        public string ApprovalNote { get; set; }
        public string GSTStatesList { get; set; }
        public string GSTNoList { get; set; }
        public string Createdby { get; set; }
        /// <summary>
        /// DateTime is not nullable, so an unassigned CreatedDate or ClosingDate reads as
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime CreatedDate { get; set; }

        public string DelGSTStatesList { get; set; }
        /// <summary>
        /// Every list member starts as null, not empty, so it must be assigned before items are
        /// added and null-checked before it is iterated.
        /// </summary>
        public List<GSTDetails> gstDetails { get; set; }
        public List<CategoryList> CategoryNameList { get; set; }
        public List<Client> ClientIDsList { get; set; }
        public List<State> StatesList { get; set; }

        public List<Client> ClientCodeList { get; set; }
        public List<NaturOfGroups> ClientNatureOfGroups { get; set; }


        public string ClientStatus { get; set; }
        /// <summary>
        /// CloseNotificationExist and CloseDatePassed are ints rather than bools, so any integer
        /// can appear and an unset one reads as 0.
        /// </summary>
        public int CloseNotificationExist { get; set; }
        public int CloseDatePassed { get; set; }
        public DateTime ClosingDate { get; set; }
        public string  CloseRemarks { get; set; }
        public string CloseLevelAccess { get; set; }
        public string CloseStatus { get; set; }
        public int CurrentRoleLevel { get; set; }
        public int CloseMinRoleLevel { get; set; }
        public int CloseMaxRoleLevel { get; set; }
        public string CloseAction { get; set; }



        public List<CloseVerificationPending> lstClientPending { get; set; }
        public int MOID { get; set; }
        public string CheckUpdationType { get; set; }
        public string SubClientStatus { get; set; }

        public List<CloseVerificationPending> lstSubclientpending { get; set; }

        public string GroupId { get; set; }
        public string GroupName { get; set; }
        public string SubGroupId { get; set; }
        public string SubGroupName { get; set; }
        public string Nid { get; set; }
    }

    /// <summary>
    /// Each entry pairs an integer State key with its GstNo and Status text; AddClient.State, by
    /// contrast, is a string.
    /// </summary>
    public class GSTDetails
    {
        public int State { get; set; }
        public string GstNo { get; set; }
        public string Status { get; set; }
    }

    /// <summary>
    /// Pairs a Category value with its CategoryName; AddClient.CategoryNameList holds a list of
    /// these.
    /// </summary>
    public class CategoryList
    {
        public string Category { get; set; }
        public string CategoryName { get; set; }
    }
}
