/*
 * Holds data for transfers between cost centres as string properties. Transfer is a transfer row
 * with filter dates and cost-centre options, and TransferNote is a shorter listing.
 * TransferReciept carries receipt, issue, loss and damage figures with MRR and approval fields.
 * TransitDays holds an extension of transit days on a PO. Quantities, values and ids are strings
 * throughout TransferReciept, so arithmetic, or comparison with the int fields in other entities,
 * needs parsing first.
 */
using System;
using System.Collections.Generic;
using TalvaroTestApplication.Utilities;

namespace EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities
{
    public class Transfer
    {
        public string Costcenter { get; set; }
        public string FromDate { get; set; }
        public string ToDate { get; set; }
        public string Rid { get; set; }
        public string RefNo { get; set; }
        public string FromCC { get; set; }
        public string ToCC { get; set; }
        public string Date { get; set; }
        public string ItemCode { get; set; }
        public string ItemName { get; set; }
        public string Specification { get; set; }
        public string Basic { get; set; }
        public string TransferredQty { get; set; }
        /// <summary>
        /// The depreciation percentage and amount are both stored strings; neither is derived from
        /// the other or from Basic here.
        /// </summary>
        public string DepriciationPercentage { get; set; }
        public string DepriciationAmount { get; set; }
        public string Status { get; set; }
        public string Value { get; set; }
        public string Remarks { get; set; }
        /// <summary>
        /// Null until assigned, so check it before iterating.
        /// </summary>
        public List<TransferCostCenters> CCList { get; set; }
    }
    /// <summary>
    /// Repeats a subset of Transfer's fields under its own type, so values must be copied between
    /// the two.
    /// </summary>
    public class TransferNote
    {
        public string TranNo { get; set; }
        public string CCCode { get; set; }
        public string Date { get; set; }
        public string FromCC { get; set; }
        public string ToCC { get; set; }
        public string ItemCode { get; set; }
        public string ItemName { get; set; }
        public string TransferredQty { get; set; }
        public string Status { get; set; }
    }

    public class TransferCostCenters
    {
        public string CCID { get; set; }
        public string CCVAL { get; set; }
    }

    public class TransferReciept
    {
        public string RefNo { get; set; }
        public string Type { get; set; }
        public string IndentNo { get; set; }
        public string CCCode { get; set; }
        public string ItemCode { get; set; }
        public string ItemName { get; set; }
        public string Specification { get; set; }
        public string DcaCode { get; set; }
        public string SubDCAcode { get; set; }
        public string Units { get; set; }
        public string Amount { get; set; }
        public string IssuedQty { get; set; }
        public string Lost { get; set; }
        public string Damaged { get; set; }
        /// <summary>
        /// These plural strings sit beside the singular ItemCode, Amount, IssuedQty, Lost and
        /// Damaged fields. When they are read in parallel, their entries must stay in one order.
        /// </summary>
        public string ItemCodes { get; set; }
        public string Amts { get; set; }
        public string IssuedQtys { get; set; }
        public string LostQtys { get; set; }
        public string DamagedQtys { get; set; }
        public string Remarks { get; set; }
        /// <summary>
        /// The Sum fields are stored strings, not computed from the per-item strings.
        /// </summary>
        public string SumLostQty { get; set; }
        public string SumDamagedQty { get; set; }
        public string CreatedBy { get; set; }
        /// <summary>
        /// Roleid, Moid and Id are strings here, while TransitDays and the other entities use an
        /// int RoleId. Moving values between them needs conversion, and an empty string will not
        /// parse as a number.
        /// </summary>
        public string Roleid { get; set; }
        public string Rid { get; set; }
        public string Date { get; set; }
        public string ICCCodes { get; set; }
        public string PresentLevel { get; set; }
        public string Mrrno { get; set; }
        public string Moid { get; set; }
        public string LostQty { get; set; }
        public string DamagedQty { get; set; }
        public string Appstatus { get; set; }
        public string Id { get; set; }
        public string Basic { get; set; }
        public string SumIssuedQty { get; set; }
        public string RaisedQty { get; set; }
        public string RecievedQty { get; set; }
        public string SumRaisedQty { get; set; }
        public string SumRecievedQty { get; set; }
        public string PoNo { get; set; }
        public string MrrType { get; set; }
        public string CCType { get; set; }
        public string MrrStatus { get; set; }
        /// <summary>
        /// BalanceQty, PreviousRecievedQty and the raised and received quantities are independent
        /// strings. Any relation between them is kept by the code that fills them.
        /// </summary>
        public string BalanceQty { get; set; }
        public string OldMrrno { get; set; }
        public string PreviousRecievedQty { get; set; }
        public string VendorName { get; set; }
    }

    /// <summary>
    /// NoofExtendDays and RoleId default to 0. POData reuses POQuantityData, so its quantities and
    /// prices are decimals.
    /// </summary>
    public class TransitDays
    {
        public string PONO { get; set; }
        public string Transtype { get; set; }
        public string Action { get; set; }
        public int NoofExtendDays { get; set; }
        public int RoleId { get; set; }
        public string CreatedBy { get; set; }
        public List<POQuantityData> POData { get; set; }
    }
}
