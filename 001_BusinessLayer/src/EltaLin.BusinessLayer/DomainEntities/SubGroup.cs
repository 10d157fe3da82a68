/*
 * Holds a group record with string ids for its nature group, group, parent and master group, plus
 * name lists and approval fields. MasterGroupsList starts null.
 */
using System;
using System.Collections.Generic;

namespace EltaLin.BusinessLayer.DomainEntities
{
	public class SubGroup
	{

		public int Id { get; set; }
		public string NatureGroupId { get; set; }
		public string GroupId { get; set; }
		public string ParentId { get; set; }
		public string Name { get; set; }
		public string Description { get; set; }
		public string SubGrouptype { get; set; }
		public string Status { get; set; }
		public string Createdby { get; set; }
		/// <summary>
		/// CreatedDate is a DateTime and reads DateTime.MinValue until set.
		/// </summary>
		public DateTime CreatedDate { get; set; }
		/// <summary>
		/// SubGroupNameList and ChildGroupNameList are single strings, not lists, so multiple names
		/// must be packed by the code that fills them.
		/// </summary>
		public string SubGroupNameList { get; set; }
		public string MasterGroupId { get; set; }
		public string Action { get; set; }
		public string ApprovalNote { get; set; }
		public string ChildGroupNameList { get; set; }
		public int ChildGroupid { get; set; }
		public string MasterGroupName { get; set; }
		public string NatureGroupName { get; set; }
		public string ParentSubGroup { get; set; }
		public int RoleId { get; set; }
		public List<MasterGroup> MasterGroupsList { get; set; }
		public int MOID { get; set; }
		public string Grouptype { get; set; }
	}
}
