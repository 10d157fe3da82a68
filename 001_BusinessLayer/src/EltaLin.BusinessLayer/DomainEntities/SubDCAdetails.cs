/*
 * Holds SubDCA and DCA codes and names, action and remark fields, and closing details including
 * role level bounds. It has no behavior, and lstsubDCAPending starts null.
 */
using System;
using System.Collections.Generic;

namespace EltaLin.BusinessLayer.DomainEntities
{
	public class SubDCAdetails
	{
		
		public int SubDCACodeID { get; set; }
		public int DCACodeID { get; set; }
		public string DCAName { get; set; }
		public string SubDCACode { get; set; }
		public string SubDCAName { get; set; }
		public int ITCodeID { get; set; }
		public string DCACode { get; set; }
		public string ITCodeDescription { get; set; }
		public string  Status { get; set; }

		public string Action{ get; set; }
		public string RemarksNote{ get; set; }
		public int RoleId{ get; set; }
		public string Createdby{ get; set; }
		public string SubDcaStatus { get; set; }
		public int CloseNotificationExist { get; set; }
		public int CloseDatePassed { get; set; }
		/// <summary>
		/// ClosingDate is a DateTime and reads DateTime.MinValue if never set.
		/// </summary>
		public DateTime ClosingDate { get; set; }
		public string CloseRemarks { get; set; }
		public string CloseLevelAccess { get; set; }
		public string CloseStatus { get; set; }
		/// <summary>
		/// CurrentRoleLevel, CloseMinRoleLevel and CloseMaxRoleLevel are plain ints that default to
		/// zero. Nothing here checks that the current level lies between the bounds.
		/// </summary>
		public int CurrentRoleLevel { get; set; }
		public int CloseMinRoleLevel { get; set; }
		public int CloseMaxRoleLevel { get; set; }
		public List< CloseVerificationPending> lstsubDCAPending { get; set; }
		public int MOID { get; set; }
		public string CheckUpdationType { get; set; }
	}
}
