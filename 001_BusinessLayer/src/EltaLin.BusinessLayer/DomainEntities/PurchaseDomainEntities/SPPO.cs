/*
 * Carries one SPPO header: vendor, dates, cost center and DCA codes, totals and workflow fields.
 * Its item lines are held as SPPOItems, its terms as ItemTerms, and lookup lists are attached.
 * Item fields also appear as plain strings such as ItemDescs and ItemQtys beside the ItemDescList
 * collection.
 */
using System;
using System.Collections.Generic;

namespace EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities
{
    public class SPPO
    {
        public int SPPOId { get; set; }
        public string SPPONo { get; set; }
        public string VendorCode { get; set; }
        public string SPPOStartDate { get; set; }
        public string SPPOEndDate { get; set; }
        /// <summary>
        /// TotalValue, Balance and Rate are double while Quantity is decimal; C# has no implicit
        /// conversion between them, so Rate times Quantity needs an explicit cast.
        /// </summary>
        public double TotalValue { get; set; }
        public double Balance { get; set; }
        public string CCCode { get; set; }
        public string DCACode { get; set; }
        public string SubDcaCode { get; set; }
        public string ITCode { get; set; }
        /// <summary>
        /// Unit is an int here but a string in SPPOItems.
        /// </summary>
        public int Unit { get; set; }
        public double Rate { get; set; }
        public decimal Quantity { get; set; }        
        public string Remarks { get; set; }
        public string Status { get; set; }
        public string ApprovalNote { get; set; }
        public int WorkFlowLevelId { get; set; }
        public string CreatedBy { get; set; }
        public List<Vendor> VendorsList { get; set; }
        public List<CostCenter> CCList { get; set; }
		public List<DCA> DCAList { get; set; }
        public List<SubDCA> SubDCAList { get; set; }
        public int RoleId { get; set; }
        public string Action { get; set; }
        /// <summary>
        /// These Item... strings sit beside ItemDescList, and nothing here fills one from the other
        /// or keeps them in step.
        /// </summary>
        public string ItemDescs { get; set; }
        public string ItemUnits { get; set; }
        public string ItemQtys { get; set; }
        public string ItemRates { get; set; }
        public string ItemClientRates { get; set; }
        public string ItemPWRRate { get; set; }
        public string ItemAmounts { get; set; }
        public string VendorName { get; set; }
        public string CCName { get; set; }
        public string DCAName { get; set; }
        public string SubDCAName { get; set; }
        public int MOID { get; set; }
        public List<SPPOItems> ItemDescList { get; set; }
        public List<ItemTerms> TermsList { get; set; }
        /// <summary>
        /// OldDCACode and OldPOValue are separate from DCACode and TotalValue and are not set from
        /// them here.
        /// </summary>
        public string OldDCACode { get; set; }
        public double OldPOValue { get; set; }
        public string ApprovedUser { get; set; }
        public List<ApprovedUserDetails> ApprUserList { get; set; }
        public string POStatus { get; set; }

    }

    public class SPPOItems
    {
        public int SPPOItemId { get; set; }
        public string SPPONo { get; set; }
        public string Description { get; set; }
        public string Unit { get; set; }
        public double Rate { get; set; }
        /// <summary>
        /// Quantity is decimal while Rate, ClientRate, PRWRate and Amount are double, so Amount is
        /// not computed here and any product of the two kinds needs a cast.
        /// </summary>
        public decimal Quantity { get; set; }
        public double ClientRate { get; set; }
        public double PRWRate { get; set; }
        public double Amount { get; set; }
        public string Type { get; set; }
        public int POId { get; set; }
        public string POType { get; set; }
        public string Status { get; set; }
        public string ItemStatus { get; set; }
        public string ApprovalNote { get; set; }
        public int WorkFlowLevelId { get; set; }
        public string CreatedBy { get; set; }
    }
    public class ItemTerms
    {
        public string Term { get; set; }
    }
}
