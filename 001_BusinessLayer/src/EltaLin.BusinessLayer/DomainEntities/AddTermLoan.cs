/*
 * Declares AddTermLoan, a settable property bag for an agency record with grouping, status,
 * approval and closing fields, and no behaviour. Action and Status are strings, RoleId and MOID
 * are integers, and the closing role levels are plain ints that nothing here orders or bounds.
 */
using System;
using System.Collections.Generic;

namespace EltaLin.BusinessLayer.DomainEntities
{
    public class AddTermLoan
    {
        public Int32 ID { get; set; }
        public String AgencyId { get; set; }
        public String AgencyName { get; set; }
        public String AgencyAddress { get; set; }
        public String NatureGroupId { get; set; }
        public String NatureGroupName { get; set; }
        public String AgencyStatus { get; set; }
        public String GroupId { get; set; }
        public String GroupName { get; set; }
        public String SubGroupId { get; set; }
        public String SubGroupName { get; set; }
        public String CloseStatus { get; set; }
        public String Createdby { get; set; }
        public String Action { get; set; }
        public Int32 RoleId { get; set; }
        public Int32 MOID { get; set; }
        public String Status { get; set; }
        public String RemarksNote { get; set; }
        public string CheckUpdationType { get; set; }
        public int CloseNotificationExist { get; set; }
        public int CloseDatePassed { get; set; }
        /// <summary>
        /// Defaults to DateTime.MinValue when never set, since DateTime is a value type and nothing
        /// here assigns it.
        /// </summary>
        public DateTime ClosingDate { get; set; }
        public String CloseRemarks { get; set; }
        public String CloseLevelAccess { get; set; }
        public int CurrentRoleLevel { get; set; }
        public int CloseMinRoleLevel { get; set; }
        public int CloseMaxRoleLevel { get; set; }
        /// <summary>
        /// Null until assigned, because nothing in the class creates the list.
        /// </summary>
        public List<CloseVerificationPending> lstAgencyPending { get; set; }
        public string AgencyAPRStatus { get; set; }
    }
}
