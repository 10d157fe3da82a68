/*
 * Models a stock reconciliation report. Type and CostCenter hold the selection, with TypeList and
 * CCCodesList as their options. Four row lists carry per-item data: asset, semi-asset, consumable
 * bought-out and all stock. The decimal fields on the parent hold report totals. Row classes track
 * quantities received from central, from other CC and purchased at CC, against quantities sent
 * out, with balance and amount columns. AssetSummaryData and StockReconcilSummaryData wrap a
 * cccode and itemcode with a list of movement entries for one item.
 */
using System;
using System.Collections.Generic;


namespace EltaLin.BusinessLayer.DomainEntities.ReportsDomainEntities
{
    public class StockReconcilation
    {
        public string Type { get; set; }
        public string CostCenter { get; set; }
        public List<CostCenter> CCCodesList { get; set; }
        public List<ReportStockItemType> TypeList { get; set; }
        public List<AssetStockReconData> AssetData { get; set; }
        public List<SemiAssetStockReconData> SemiAssetList { get; set; }
        public List<ConsumableBoughtOutStockReconData> ConsumableBoughtOutList { get; set; }
        public List<AllStockReconData> AllDataList { get; set; }
        /// <summary>
        /// The decimal totals are grouped by suffix: Assetamt and AssetCost for assets, the
        /// semi-suffixed fields for semi-assets, the Con-suffixed fields for consumables, and
        /// TotalBalanceStockAmt. Each starts at 0 and is not derived here from the row lists, so it
        /// must be set separately.
        /// </summary>
        public decimal Assetamt { get; set; }
        public decimal AssetCost { get; set; }
        public decimal Balancestockatccsemi { get; set; }
        public decimal RetTranssemi { get; set; }
        public decimal Balancestocksemi { get; set; }
        public decimal LostDamageamtsemi { get; set; }
        public decimal SemiassetMsgAmt { get; set; }
        public decimal AmountAgainstTotalRecievedCon { get; set; }
        public decimal AmountOfConsumedItemsAtCcCon { get; set; }
        public decimal AmountAgainstTotalTransferedToOtherCCCon { get; set; }
        public decimal AmountOfBalanceStockAtCCCon { get; set; }
        public decimal AmountOfLostAndDamagedCon { get; set; }
        public decimal TotalBalanceStockAmt { get; set; }
    }

    public class ReportStockItemType
    {
        public string Type { get; set; }
        public string TypeDesc { get; set; }
    }
    /// <summary>
    /// One asset row, with dates kept as strings while prices and quantities are decimal.
    /// </summary>
    public class AssetStockReconData
    {
        public string ItemCode { get; set; }
        public string ItemName { get; set; }
        public string Specification { get; set; }
        public decimal Basicprice { get; set; }
        /// <summary>
        /// Quantity and BalanceAtSite are decimal, so a fractional stock such as 2.5 units is kept
        /// exactly.
        /// </summary>
        public decimal Quantity { get; set; }
        public string RecievedDate { get; set; }
        public string TransferDate { get; set; }
        public decimal BalanceAtSite { get; set; }
        public string Comments { get; set; }
        public string CCStorStatus { get; set; }

    }

    /// <summary>
    /// A semi-asset row sets TotalRecievedAtCC beside its three sources and TotalOutFromCC beside
    /// its two destinations, then BalanceStockAtCC and the amount fields against BasicPrice. The
    /// class computes none of these totals, so any relation between parts and totals depends
    /// entirely on how the row is filled.
    /// </summary>
    public class SemiAssetStockReconData
    {
        public string ItemCode { get; set; }
        public string ItemName { get; set; }
        public string Specification { get; set; }
        public string Subdca { get; set; }
        public string Units { get; set; }
        public decimal rcv_frm_central { get; set; }
        public decimal rcv_frm_othercc { get; set; }
        public decimal purchased_at_cc { get; set; }
        public decimal TotalRecievedAtCC { get; set; }
        public decimal Trans_to_central { get; set; }
        public decimal Trans_to_othercc { get; set; }
        public decimal TotalOutFromCC { get; set; }
        public decimal BalanceStockAtCC { get; set; }
        public decimal lostdamaged_rep_accep { get; set; }
        public decimal BasicPrice { get; set; }
        public decimal AmountAgainstTotalRecievedCC { get; set; }
        public decimal AmountAgainstTotalReturnedCC { get; set; }
        public decimal AmtOfBalanceStockAtCC { get; set; }
        public decimal AmtOfLostDamage { get; set; }
        public string Comments { get; set; }
        public string CCStatus { get; set; }

    }

    /// <summary>
    /// A consumable row adds Issue_for_cons to the outflow columns. It splits amounts into
    /// received, consumed, transferred to other CC, balance and lost or damaged, which parallel the
    /// Con-suffixed totals on StockReconcilation.
    /// </summary>
    public class ConsumableBoughtOutStockReconData
    {
        public string ItemCode { get; set; }
        public string ItemName { get; set; }
        public string Specification { get; set; }
        public string Units { get; set; }
        public decimal rcv_frm_central { get; set; }
        public decimal rcv_frm_othercc { get; set; }
        public decimal purchased_at_cc { get; set; }
        public decimal TotalRecievedAtCC { get; set; }
        public decimal Trans_to_central { get; set; }
        public decimal Trans_to_othercc { get; set; }
        public decimal Issue_for_cons { get; set; }
        public decimal TotalOutFromCC { get; set; }
        public decimal BalanceStockAtCC { get; set; }
        public decimal lostdamaged_rep_accep { get; set; }
        public decimal BasicPrice { get; set; }
        public decimal AmountAgainstTotalRecievedCC { get; set; }
        public decimal AmtOfConsumedItemsAtCC { get; set; }
        public decimal AmtAgainstTotalTransferedToOtherCC { get; set; }
        public decimal AmtOfBalanceStockAtCC { get; set; }
        public decimal AmtOfLostDamage { get; set; }
        public string Comments { get; set; }
        public string CCStatus { get; set; }

    }

    /// <summary>
    /// A combined row for all kinds of stock. It keeps lost_and_damage as a quantity next to
    /// Issue_for_cons, with AmtOfConsumedAtCC, BalanceStockAmtatCC and AmtOfDamaged as the amounts.
    /// </summary>
    public class AllStockReconData
    {
        public string ItemCode { get; set; }
        public string ItemName { get; set; }
        public string Specification { get; set; }
        public decimal BasicPrice { get; set; }
        public string Units { get; set; }
        public decimal rcv_frm_central { get; set; }
        public decimal rcv_frm_othercc { get; set; }
        public decimal purchased_at_cc { get; set; }
        public decimal TotalRecievedAtCC { get; set; }
        public decimal Trans_to_central { get; set; }
        public decimal Trans_to_othercc { get; set; }
        public decimal Issue_for_cons { get; set; }
        public decimal lost_and_damage { get; set; }
        public decimal TotalOutFromCC { get; set; }
        public decimal BalanceStockAtCC { get; set; }
        public decimal AmtOfConsumedAtCC { get; set; }
        public decimal BalanceStockAmtatCC { get; set; }
        public decimal AmtOfDamaged { get; set; }
        public string Comments { get; set; }
        public string CCStatus { get; set; }
    }

    /// <summary>
    /// One movement entry for an asset item, with refno, remarks and received and transfer dates
    /// all kept as strings.
    /// </summary>
    public class AssetSummary
    {
        public string ItemCode{ get; set; }
        public string refno { get; set; }
        public string remarks { get; set; }
        public string RecievedDate { get; set; }
        public string transfer_date { get; set; }
    }

    /// <summary>
    /// Wraps AssetsummaryList with the cccode, itemcode, For and Type values the entries belong to.
    /// </summary>
    public class AssetSummaryData
    {
        public string cccode { get; set; }
        public string itemcode { get; set; }
        public string For { get; set; }
        public string Type { get; set; }
        public List<AssetSummary> AssetsummaryList { get; set; }
    }

    /// <summary>
    /// One movement entry for an item: the receiving CC, a decimal quantity, a No and Date, the
    /// po_no and remarks.
    /// </summary>
    public class StockReconcilSummary
    {
        public string RecievedCC { get; set; }
        public decimal quantity { get; set; }
        public string No { get; set; }
        public string Date { get; set; }
        public string po_no { get; set; }
        public string remarks { get; set; }
        public string ItemCode { get; set; }
    }

    /// <summary>
    /// Same shape as AssetSummaryData, but it holds StockReconcilSummary entries in summaryList.
    /// </summary>
    public class StockReconcilSummaryData
    {
        public string cccode { get; set; }
        public string itemcode { get; set; }
        public string For { get; set; }
        public string Type { get; set; }
        public List<StockReconcilSummary> summaryList { get; set; }
    }
}
