/*
 * Models a daily stock issue. FromCC, ItemCategoryCode, SelectionType and SearchItem hold the
 * selection inputs. The item fields from ItemCode to Qty describe what is issued. The three List
 * properties supply the options for those inputs, and DailyIssueCC pairs a CCID with its CCVAL for
 * DailyFromCCList.
 */
using System.Collections.Generic;

namespace EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities
{
	public class DailyIssue
	{
		public string FromCC { get; set; }
		public string ItemCategoryCode { get; set; }
		public string SelectionType { get; set; }
		public string SearchItem { get; set; }
		public string Date { get; set; }
		public string Remarks { get; set; }
		public string CCCode { get; set; }
		public string ItemCode { get; set; }
		public string ItemName { get; set; }
		public string Specification { get; set; }
		public string DcaCode { get; set; }
		public string SubDCAcode { get; set; }
		public string Basic { get; set; }
		public string Units { get; set; }
		public string Qty { get; set; }
		/// <summary>
		/// AvailableQty and Qty are both strings, so comparing an issued quantity with what is
		/// available needs numeric parsing of each.
		/// </summary>
		public string AvailableQty { get; set; }
		public List<DailyIssueCC> DailyFromCCList { get; set; }
		public List<ItemCategoryTypeIndent> DailyItemCategoryList { get; set; }
		public List<ItemSelectionType> DailyItemSelectionTypeList { get; set; }
		public string Rid { get; set; }
		public string RoleID { get; set; }
		public string Createdby { get; set; }
		public string Tranno { get; set; }
		public string MOID { get; set; }
		public string Status { get; set; }
	}

	public class DailyIssueCC
	{
		public string CCID { get; set; }
		public string CCVAL { get; set; }
	}
}
