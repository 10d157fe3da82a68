/*
 * Pairs a list of UserRoles, which is null until set, with a string name.
 */
using System.Collections.Generic;

namespace EltaLin.BusinessLayer.DomainEntities
{
	public class WorkflowDetails
	{
		public List<UserRoles> WorlkFlowData { get; set; }
		public string FirmFunctionalAreaName { get; set; }
	}
}
