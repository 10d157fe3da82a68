/*
 * Holds login and user setup data: credentials, role and workflow fields, multiple CC selections,
 * and a nested NewUsers with fuller details. It has no behavior, and every list and NewUserDetails
 * start null.
 */
using System;
using System.Collections.Generic;

namespace EltaLin.BusinessLayer.DomainEntities
{
	public class Users
	{
		public int Userid { get; set; }
		public string Username { get; set; }
		public string Password { get; set; }
		/// <summary>
		/// CongfirmPassword is a separate string beside Password, and nothing here compares them.
		/// </summary>
		public string CongfirmPassword { get; set; }
		public string UserRole { get; set; }
		public string Createdby { get; set; }
		public int RoleID { get; set; }
		public string Action { get; set; }
		//Multiple CC
		public string CCCode { get; set; }
		public List<UserRole> UserRoleList { get; set; }
		public List<CostCenter> UserCCList { get; set; }
		public List<string> SelectedCCCode { get; set; }
		//Multiple CC
		public int WorkFlowLevelId { get; set; }
		public string  Status { get; set; }
		/// <summary>
		/// MOID is a string here, though it is an int in several other classes of this namespace.
		/// </summary>
		public string MOID { get; set; }
		public string CheckUpdationType { get; set; }
		public string RemarksNote { get; set; }
		public int VerificationRoleID { get; set; }
		public List<CostCenter> SelectedCCDetails { get; set; }
		public bool VerificationPendingExist { get; set; }
		public string OriginalPassword { get; set; }
		public bool isFirstTimeLogin { get; set; }
		public string ApplicableForCC { get; set; }
		public int RoleCCCount { get; set; }
		public bool isSuperAdmin { get; set; }
		public NewUsers NewUserDetails { get; set; }
		public string Firstname { get; set; }
		public string Middlename { get; set; }
		public string Lastname { get; set; }
		public List<Departments> DepartmentList { get; set; }
		public string Department { get; set; }
		public int DesignationId { get; set; }
		public List<Designations> DesignationList { get; set; }
		public string ApplicableForCCType { get; set; }
		public string LoginType { get; set; }
		public bool islowestlevel { get; set; }
	}
}
