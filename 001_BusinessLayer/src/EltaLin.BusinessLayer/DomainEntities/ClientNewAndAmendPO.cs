/*
 * Holds ClientNewAndAmendPO, a property bag with one set of PO fields and a second set of
 * Amend-prefixed fields. It comes with three classes of two strings each that serve as list
 * elements. Nothing here computes or checks anything; lists start null and numbers start at 0.
 */
using System;
using System.Collections.Generic;

namespace EltaLin.BusinessLayer.DomainEntities
{
    public class ClientNewAndAmendPO
    {
        public string pono { get; set; }
        public DateTime postartdate { get; set; }
        public DateTime pocompletiondate { get; set; }
        /// <summary>
        /// total is a separate property from povalue and gst, and nothing in this class adds them.
        /// Setting povalue to 100 and gst to 18 leaves total at 0 until a caller sets it.
        /// </summary>
        public decimal total { get; set; }
        public decimal povalue { get; set; }
        public decimal gst { get; set; }
        public string clientid { get; set; }
        public string subclientid { get; set; }
        /// <summary>
        /// Madvance is a bool while Mobilizeadvance further down is a string, and the two are
        /// independent.
        /// </summary>
        public bool Madvance { get; set; }
        public string rabill { get; set; }
        public string rabilldues { get; set; }
        public string advancesettelment { get; set; }
        public string CostCenter { get; set; }
        public int RoleId { get; set; }
        public string Action { get; set; }
        public List<SubClient> SubClientList { get; set; }
        public List<CostCenter> AllCostCenters { get; set; }
        public List<CostCenter> AmendCostCenters { get; set; }
        public List<Client> AllClients { get; set; }
        public List<CostCenterList> CostCenterNameList { get; set; }
        public List<MobilizationAdv> Mobadvance { get; set; }
        public string AmendCostCenter { get; set; }
        public string oldPONO { get; set; }
        public string Amendpono { get; set; }
        /// <summary>
        /// The Amend values are stored apart from the current ones. Amendtotalvalue is not derived
        /// from Amendpovalue and Amendegst here.
        /// </summary>
        public DateTime amendpocompletiondate { get; set; }
        public decimal Presentpovalue { get; set; }
        public decimal Amendpovalue { get; set; }
        public decimal Amendegst { get; set; }
        public decimal Amendtotalvalue { get; set; }
        public DateTime CreatedDate { get; set; }
        public string Createdby { get; set; }
        public string Status { get; set; }
        public string ApprovalNote { get; set; }
        public string Mobilizeadvance { get; set; }
        public List<CostCenteramendList> CostCenterNameamendList { get; set; }
        public List<PONOamendList> PONOamendList { get; set; }
        public int MOID { get; set; }
        public List<MasterWorkFlowStatus> BudgetWFStatuslist { get; set; }
        public int ROWID { get; set; }
    }

    public class CostCenteramendList
    {
        public string AmendCostCenter { get; set; }
        public string AmendCostCenterName { get; set; }
    }
    public class PONOamendList
    {
        public string AmendPONO { get; set; }
        public string AmendPOName { get; set; }
    }
    public class MobilizationAdv
    {
        public string movadvid { get; set; }
        public string movadvname { get; set; }
    }
}
