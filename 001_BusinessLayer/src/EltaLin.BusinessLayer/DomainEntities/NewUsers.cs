/*
 * Carries a user's account and personal details together with lists of choices, and has no
 * behavior. The scalar properties hold single picks, and the List properties hold options or
 * multiple picks, such as SelectedCCCode beside UserCCList. Every list starts null until a caller
 * assigns it, so readers must check before enumerating.
 */
using System;
using System.Collections.Generic;
using EltaLin.BusinessLayer.DomainEntities.HRDomainEntities;

namespace EltaLin.BusinessLayer.DomainEntities
{
	public class NewUsers
	{
		public int Userid { get; set; }
		public string Username { get; set; }
		public string UserRole { get; set; }
		public string CCCode { get; set; }
		public string joiningcategory { get; set; }
		public string JoiningType { get; set; }
		public string Category { get; set; }
		public string Appointmenttype { get; set; }
		public string Firstname { get; set; }
		public string Middlename { get; set; }
		public string Lastname { get; set; }
		public string Gender { get; set; }
		/// <summary>
		/// Dob is a DateTime and reads DateTime.MinValue when unset. UpDob further down is a
		/// separate string, and nothing in this class keeps the two in step.
		/// </summary>
		public DateTime Dob { get; set; }
		public string Age { get; set; }
		public string MartialStatus { get; set; }
		/// <summary>
		/// DateofMarriage is already a string, and UpDateofMarriage is another independent string
		/// with no link kept here.
		/// </summary>
		public string DateofMarriage { get; set; }
		public string SpouseName { get; set; }
		public string NomineeName { get; set; }
		public string Relation { get; set; }
		public string NomineeGender { get; set; }
		public string Mobile { get; set; }
		public string workemail { get; set; }
		public string Jobtype { get; set; }
		public string PermanentAddress { get; set; }
		public string Appointed { get; set; }
		public string Department { get; set; }
		public int RoleId { get; set; }
		/// <summary>
		/// Password and OriginalPassword are separate strings, and this class neither compares nor
		/// derives one from the other.
		/// </summary>
		public string Password { get; set; }
		public string Createdby { get; set; }
		public string Action { get; set; }
		public string OriginalPassword { get; set; }
		public List<CostCenter> UserCCList { get; set; }
		public List<UserRole> UserRoleList { get; set; }
		public string UpDob { get; set; }
		public string UpDateofMarriage { get; set; }
		public string Status { get; set; }
		public List<Departments> DepartmentList { get; set; }
		public List<Designations> DesignationList { get; set; }
		public int DesignationId { get; set; }
		public string ApplicableForCC { get; set; }
		public List<string> SelectedCCCode { get; set; }
		public List<CostCenter> SelectedCCDetails { get; set; }
		/// <summary>
		/// RoleCCCount is a plain int that defaults to zero. Nothing here ties it to the length of
		/// SelectedCCCode or SelectedCCDetails.
		/// </summary>
		public int RoleCCCount { get; set; }
		public string ApplicableForCCType { get; set; }

		public string DepartmentName { get; set; }
		public string ReportTo { get; set; }
		public string JoiningCostCenter { get; set; }
		public List<CostCenter> CCCodesList { get; set; }
		public List<ReporttoEmp> ReporttoEmplist { get; set; }

		public string AdharNo { get; set; }
		public string PanNo { get; set; }
		public List<EmpCategorys> EmpCategorysList { get; set; }
	}
}
