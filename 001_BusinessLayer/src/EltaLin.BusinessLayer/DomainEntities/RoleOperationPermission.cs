/*
 * Groups role permission data. RoleOperationPermission holds lists of UserRoles and RoleOperations
 * with four access flags, UserRoles describes a role with its applicable types, and RoleOperations
 * pairs an id with a description.
 */
using System.Collections.Generic;

namespace EltaLin.BusinessLayer.DomainEntities
{
	public class RoleOperationPermission
	{
		public int RoleOperationPermissionID { get; set; }
		public List<UserRoles> RoleList { get; set; }
		public List<RoleOperations> RoleOperationList { get; set; }
		public bool RoleOperationReadAccess { get; set; }
		public bool RoleOperationWriteAccess { get; set; }
		public bool RoleOperationUpdateAccess { get; set; }
		public bool RoleOperationDeleteAccess { get; set; }

		/// <summary>
		/// The constructor creates RoleList, so it starts empty rather than null. RoleOperationList
		/// gets no such setup and starts null.
		/// </summary>
		public RoleOperationPermission()
		{
			RoleList = new List<UserRoles>();
		}
	}

	public class UserRoles
	{
		public int RoleID { get; set; }
		public string RoleCode { get; set; }
		public string RoleDescription { get; set; }
		public string LevelofVerification { get; set; }
		public string ApplicableForCC { get; set; }
		public string Status { get; set; }

		/// <summary>
		/// ApplicableCCTypes, ApplicableCCTypeslist, CCTypeIDs and CCTypeNames are independent, and
		/// nothing in this class keeps them consistent.
		/// </summary>
		public string ApplicableCCTypes { get; set; }
		public List<CCTypes> ApplicableCCTypeslist { get; set; }
		public List<int> CCTypeIDs { get; set; }
		public List<string> CCTypeNames { get; set; }

		public string ApplicableForCCType { get; set; }
	}

	public class RoleOperations
	{
		public int RoleOperationID { get; set; }
		public string RoleOperationDescription { get; set; }
	}
}
