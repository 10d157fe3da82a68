/*
 * LostOrDamageItem describes one item line with a decimal quantity and amount. LostDamagedData
 * carries the report header, the approval fields and a list of those lines.
 */
using System;
using System.Collections.Generic;

namespace EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities
{
    public class LostOrDamageItem
    {
        public int id { get; set; }
        public string itemcode { get; set; }
        public string itemname { get; set; }
        public string specification { get; set; }
        public string dcacode { get; set; }
        public string subdcacode { get; set; }
        public string units { get; set; }
        public decimal quantity { get; set; }
        public string ReportType { get; set; }
        public string avlqty { get; set; }
        public string CCCode { get; set; }
        /// <summary>
        /// Lost and Damaged are strings while quantity is decimal, and nothing here relates them or
        /// checks them against avlqty.
        /// </summary>
        public string Lost { get; set; }
        public string Damaged { get; set; }
        public decimal Amount { get; set; }
        public string itemstatus { get; set; }
        public string Remarks { get; set; }
    }

    public class LostDamagedData
    {
        public int Id { get; set; }
        public string Date { get; set; }
        public string CCCode { get; set; }
        public string Category { get; set; }
        public string Createdby { get; set; }
        public int Roleid { get; set; }
        /// <summary>
        /// itemids, itemcodes, Lostqtys, Damangedqtys and AvlQtys are one string each next to the
        /// itemlist collection, and nothing in this class builds one from the other.
        /// </summary>
        public string itemids { get; set; }
        public string itemcodes { get; set; }
        public string Reporttype { get; set; }
        public string Lostqtys { get; set; }
        public string Damangedqtys { get; set; }
        public string Stocktype { get; set; }
        public string Remarks { get; set; }
        public string AvlQtys { get; set; }
        public int CategoryNo { get; set; }
        public string Refno { get; set; }
        public int MOID { get; set; }
        public string Action { get; set; }
        public string ApprovalNote { get; set; }
        public string Status { get; set; }
        /// <summary>
        /// itemlist and ApprUserList are null until assigned; Id, Roleid, CategoryNo and MOID are
        /// ints that default to 0.
        /// </summary>
        public List<LostOrDamageItem> itemlist { get; set; }
        public string ApprovedUser { get; set; }
        public List<ApprovedUserDetails> ApprUserList { get; set; }
    }
}
