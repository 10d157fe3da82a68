/*
 * Describes an amendment to an SPPO: the PO's value, balance and date, plus and minus amend values
 * and totals, and old and new item lines as Old... and New... strings. It also carries lists of
 * items, terms, vendors, cost centers, PO numbers and approvers. Items are SPPOAmendItems, and
 * terms come in two forms, ItemTerms and AmendItemTerms, the latter with an extra Type. PONumbers
 * and ApprovedUserDetails are small string pairs that SPPO, SPPOInvoice and LostDamagedData also
 * use.
 */
using System;
using System.Collections.Generic;

namespace EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities
{
    public class SPPOAmend
    {
        public int AmendId { get; set; }
        public string VendorCode { get; set; }
        public string CCCode { get; set; }
        public string DCACode { get; set; }
        public string SPPONo { get; set; }
        public string AmendDate { get; set; }
        public double POValue { get; set; }
        public double POBalance { get; set; }
        public string PODate { get; set; }
        /// <summary>
        /// AmendMinusValue, AmendPlusValue, AmendTotalValue, SubstractAmount and AmendAmount are
        /// independent doubles, and no property computes one from the others.
        /// </summary>
        public double AmendMinusValue { get; set; }
        public double AmendPlusValue { get; set; }
        public double AmendTotalValue { get; set; }
        public double SubstractAmount { get; set; }
        public double AmendAmount { get; set; }
        public string Terms { get; set; }
        public int RoleId { get; set; }
        public string Action { get; set; }
        public string CreatedBy { get; set; }

        /// <summary>
        /// OldItemIds through OldItemAmendTypes, NewItemDescriptions through NewItemAmounts, and
        /// NewItemIds below are one string each; nothing in this class splits them or matches them
        /// to ItemDescList.
        /// </summary>
        public string OldItemIds { get; set; }
        public string OldItemDescs { get; set; }
        public string OldItemUnits { get; set; }
        public string OldItemQtys { get; set; }
        public string OldItemRates { get; set; }
        public string OldItemClientRates { get; set; }
        public string OldItemPWRRate { get; set; }
        public string OldItemAmounts { get; set; }
        public string OldItemAmendTypes { get; set; }
        public string NewItemDescriptions { get; set; }
        public string NewItemUnits { get; set; }
        public string NewItemQtys { get; set; }
        public string NewItemRates { get; set; }
        public string NewItemClientRates { get; set; }
        public string NewItemPWRRate { get; set; }
        public string NewItemAmounts { get; set; }
        public string ApprovedUser { get; set; }
        public string Status { get; set; }
        public int MOID { get; set; }
        public string VendorName { get; set; }
        public List<SPPOAmendItems> ItemDescList { get; set; }
        public List<Vendor> VendorsList { get; set; }
        public List<CostCenter> CCList { get; set; }
        public List<PONumbers> POList { get; set; }
        public List<ItemTerms> TermsList { get; set; }
        public List<ApprovedUserDetails> ApprUserList { get; set; }
        public List<AmendItemTerms> AmendTermsList { get; set; }
        public double TotalPOValue { get; set; }
        public double OldPOValue { get; set; }
        public double ItemSubTotal { get; set; }
        public string ApprovalNote { get; set; }
        public double OldBalance { get; set; }
        public string OldTerms { get; set; }
        public string NewItemIds { get; set; }
        /// <summary>
        /// OldReturnAmount and OldAmendAmount are decimal while the other amounts are double, so
        /// combining them needs an explicit cast.
        /// </summary>
        public decimal OldReturnAmount { get; set; }
        public decimal OldAmendAmount { get; set; }
        
    }

    public class PONumbers
    {
        public string SPPONo { get; set; }
        public string SPPONoDesc { get; set; }
    }

    public class ApprovedUserDetails
    {
        public string Rolename { get; set; }
        public string Empname { get; set; }
    }

    public class SPPOAmendItems
    {
        public int SPPOItemId { get; set; }
        public string SPPONo { get; set; }
        public string Description { get; set; }
        public string Unit { get; set; }
        /// <summary>
        /// CurrentQuantity is a string while AmendQuantity is decimal, so comparing them needs a
        /// parse first.
        /// </summary>
        public string CurrentQuantity { get; set; }
        public decimal AmendQuantity { get; set; }
        public double ClientRate { get; set; }
        public double PRWRate { get; set; }
        public double Rate { get; set; }
        public string Type { get; set; }
        public double Amount { get; set; }
        public int POId { get; set; }
        public string POType { get; set; }
        public string ItemStatus { get; set; }
    }
    /// <summary>
    /// AmendItemTerms adds Type to the single Term of ItemTerms, but the two are unrelated types,
    /// so one cannot be assigned to the other.
    /// </summary>
    public class AmendItemTerms
    {
        public string Term { get; set; }
        public string Type { get; set; }
    }
}
