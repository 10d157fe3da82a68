/*
 * Holds an int status for each of create, update, read and delete, each paired with a string of
 * role ids, plus Createdby and an int WorkFlowType. It has no behavior.
 */
namespace EltaLin.BusinessLayer.DomainEntities
{
	public class RoleOperationDetails
	{
		public int MasterOperationId { get; set; }
		public int Createstatus { get; set; }
		public int Updatestatus { get; set; }
		public int Readstatus { get; set; }
		public int Deletestatus { get; set; }
		public string Createdby { get; set; }
		public string Createoperroleids { get; set; }
		public string Updateoperroleids { get; set; }
		public string Readoperroleids { get; set; }
		public string Deleteoperroleids { get; set; }
		public int WorkFlowType { get; set; }
	}
}
