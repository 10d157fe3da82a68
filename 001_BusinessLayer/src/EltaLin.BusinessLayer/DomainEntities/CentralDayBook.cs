/*
 * Holds one record as a flat set of auto-properties with no behaviour. Only TransferDate, Amount
 * and MOID are typed values; the rest are strings.
 */
using System;

namespace EltaLin.BusinessLayer.DomainEntities
{
    public class CentralDayBook
    {
        public string TransferType { get; set; }
        public DateTime TransferDate { get; set; }
        public string Remarks { get; set; }
        public decimal Amount { get; set; }
        /// <summary>
        /// The balance fields here and below are strings, so any arithmetic on them needs parsing
        /// by the caller. Amount is the only decimal and defaults to 0.
        /// </summary>
        public string Unassignedbalance { get; set; }
        public string TotalCostCenterBalance { get; set; }
        public string PendingCostCenterBalance { get; set; }
        public string CostCenter { get; set; }
        public string Bankname { get; set; }
        public string RoleID { get; set; }
        public int MOID { get; set; }
        public string Createdby { get; set; }
        public string Category { get; set; }
        public string Name { get; set; }
        public string Status { get; set; }
        public string Rowid { get; set; }
        public string VoucherDate { get; set; }
        public string Appstatus { get; set; }
        public string AppRemarks { get; set; }
        public string Allccbalance { get; set; }
        public string Pendingbalance { get; set; }
    }
}
