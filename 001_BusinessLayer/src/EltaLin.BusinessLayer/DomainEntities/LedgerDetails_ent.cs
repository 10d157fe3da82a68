namespace EltaLin.BusinessLayer.DomainEntities
{
    #region Using Directives


    using System;
    using System.Data.Common;


    #endregion

    #region DomainEntities

    /// <summary>
    /// Date is a string here, unlike LedgerCreation.BalanceAsOnDate, so moving between the two
    /// needs parsing or formatting. Balance is decimal and stays 0 until set.
    /// </summary>
    public class LedgerDetails
    {
        /// <summary>
        /// Id
        /// </summary>

        public int Id { get; set; }
        /// <summary>
        /// Group
        /// </summary>

        public string GroupName { get; set; }

        /// <summary>
        /// Sub Group
        /// </summary>

        public string SubGroup { get; set; }
        /// <summary>
        /// Acc Head
        /// </summary>

        public string AccHead { get; set; }

        /// <summary>
        /// AccHead Ref
        /// </summary>

        public string AccHeadRef { get; set; }
        /// <summary>
        /// ValueType
        /// </summary>
        public string ValueType { get; set; }

        /// <summary>
        /// Name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Balance
        /// </summary>
        public decimal Balance { get; set; }

        /// <summary>
        /// Date
        /// </summary>
        public string Date { get; set; }

        /// <summary>
        /// Group Nature
        /// </summary>

        public string GroupNature { get; set; }

        /// <summary>
        /// Ledger Status
        /// </summary>
       
        public string LStatus { get; set; }
        /// <summary>
        /// An int that defaults to 0 when not set.
        /// </summary>
        public int MOID { get; set; }

        /// <summary>
        /// The name and id pair is not validated against each other here.
        /// </summary>
        public string LedgerTypeName { get; set; }
        public int LedgerTypeId { get; set; }
    }

    #endregion
}
