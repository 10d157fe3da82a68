/*
 * Holds a user's name, password, role details and code strings with flags. The bools default to
 * false. ccCodes and pmCodes are single strings, so any multiple codes are packed by whatever
 * fills them.
 */
namespace EltaLin.BusinessLayer.DomainEntities.SecurityDomainEntities
{
	public class UserInformation
	{
		public string userName { get; set; }
		public string userPassword { get; set; }
		public bool isValidUser { get; set; }
		public int UserRoleId { get; set; }
		public string UserRoleCode { get; set; }
		public string primaryUserRoleDescription { get; set; }
		public int UID { get; set; }
		public string ccCodes { get; set; }
		public string ccCodeswithnames { get; set; }
		public string pmCodes { get; set; }
		public bool IsFirstTimeLogin { get; set; }
		public bool IsFirmexist { get; set; }
		public string EmpUsername { get; set; }
		public string EmpPassword { get; set; }
		public string FirstName { get; set; }
	}
}
