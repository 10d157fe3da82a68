namespace EltaLin.BusinessLayer.DomainEntities
{
    #region Using Directives

    using System;
    using System.Data.Common;
    using System.Collections.Generic;

    #endregion

    /// <summary> 
    /// Entity for Income And Expenditure
    /// </summary>
    #region DomainEntities

    public class ITCode
    {
        /// <summary>
        /// ITId
        /// </summary>

        public int Itid { get; set; }

        /// <summary>
        /// IT Code
        /// </summary>

        public string ItCode { get; set; }

        /// <summary>
        /// IT Name
        /// </summary>

        public string ItName { get; set; }

        ///<summary>
        /// Date
        /// </summary>

        public DateTime Date { get; set; }

        ///<summary>
        /// Created By
        /// </summary>

        public string CreatedBy { get; set; }

        /// <summary>
        /// Action
        /// </summary>

        public string Action { get; set; }

        /// <summary>
        /// Nature Group Id
        /// </summary>

        public string NatureGroupId { get; set; }

        /// <summary>
        /// Nature Group Name
        /// </summary>

        public string NatureGroupName { get; set; }

        /// <summary>
        /// Remarks
        /// </summary>

        public string RemarksNote { get; set; }

        /// <summary>
        /// Status
        /// </summary>

        public string Status { get; set; }

        /// <summary>
        /// RoleId
        /// </summary>

        public int RoleId { get; set; }

        /// <summary>
        /// IT Status
        /// </summary>

        public string ITStatus { get; set; }

        /// <summary>
        /// Close Notification Exist
        /// </summary>

        public int CloseNotificationExist { get; set; }

        /// <summary>
        /// Close Date Passed
        /// </summary>

        public int CloseDatePassed { get; set; }

        /// <summary>
        /// Closing Date
        /// </summary>

        public  DateTime ClosingDate { get; set; }

        /// <summary>
        /// Close Remarks
        /// </summary>

        public string CloseRemarks { get; set; }

        /// <summary>
        /// Close Level Access
        /// </summary>

        public string CloseLevelAccess { get; set; }

        /// <summary>
        /// Close Status
        /// </summary>

        public string CloseStatus { get; set; }


        /// <summary>
        /// Current RoleLevel
        /// </summary>

        public int CurrentRoleLevel { get; set; }

        /// <summary>
        /// Close Min RoleLevel
        /// </summary>

        public int CloseMinRoleLevel { get; set; }

        /// <summary>
        /// Close Max RoleLevel
        /// </summary>

        public int CloseMaxRoleLevel { get; set; }

        /// <summary>
        /// lstITPending
        /// </summary>

        public List<CloseVerificationPending> lstITPending { get; set; }

        /// <summary>
        /// lstITDCA Subdca
        /// </summary>

        public List<ITDCASubDcas> lstITDcaSubdca { get; set; }

        /// <summary>
        /// ITAPR Status
        /// </summary>

        public string ITAPRStatus { get; set; }

        /// <summary>
        /// A plain int, so an unset value reads as 0 and cannot be told from a real 0.
        /// </summary>
        public int MOID { get; set; }

        /// <summary>
        /// Free text. No set of allowed values is enforced here, so code that compares it must
        /// agree on the exact strings.
        /// </summary>
        public string CheckUpdationType { get; set; }

        /// <summary>
        /// GroupId
        /// </summary>
       
        public string GroupId { get; set; }

        /// <summary>
        /// GroupName
        /// </summary>
       
        public string GroupName { get; set; }

        /// <summary>
        /// SubGroupId
        /// </summary>
       
        public string SubGroupId { get; set; }

        /// <summary>
        /// SubGroupName
        /// </summary>
       
        public string SubGroupName { get; set; }


    }

    /// <summary>
    /// Element type of ITCode.lstITDcaSubdca. Both members are strings that may be null, and
    /// nothing here stops the same Code from appearing twice in that list.
    /// </summary>
    public class ITDCASubDcas
    {
        /// <summary>
        /// DCA Code
        /// </summary>

        public string Code { get; set; }

        /// <summary>
        /// DCA SubDCA Name
        /// </summary>

        public string Name { get; set; }
       
    }
     #endregion
}
