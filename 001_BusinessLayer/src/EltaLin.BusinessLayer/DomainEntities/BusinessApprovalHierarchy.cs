/*
 * Declares BusinessApprovalHierarchy, which pairs a hierarchy level, a role and an amount with
 * role and master-operation lists, and MasterOperations, an id-and-description pair.
 */
using System;
using System.Collections.Generic;

namespace EltaLin.BusinessLayer.DomainEntities
{
    public class BusinessApprovalHierarchy
    {
        public BusinessApprovalHierarchy()
        {
            // Only RoleList is created here, so it can be added to at once, while
            // MasterOperationList stays null until assigned.
            RoleList = new List<UserRoles>();
        }
        public String LevelOfHierarchy { get; set; }
        public String RoleName { get; set; }
        public Int32 Amount { get; set; }
        public List<UserRoles> RoleList { get; set; }
        public List<MasterOperations> MasterOperationList { get; set; }
        public Int32 MasterID { get; set; }
        public String MasterIds { get; set; }
        public string RoleIds { get; set; }
        public string LevelIds { get; set; }
        public string Createdby { get; set; }
    }

    public class MasterOperations
    {
        public Int32 MasterOperationID { get; set; }
        public String MasterOperationDescription { get; set; }
    }
}
