namespace EltaLin.BusinessLayer.DomainEntities
{
    #region Using Directives

    using System;
    using System.Data.Common;
    using System.Collections.Generic;

    #endregion

    #region DomainEntities

    /// <summary>
    /// Carries one ledger plus the lists used to choose its type, group, sub group and account
    /// head. Those lists stay null until assigned. OpeningBalance and BalanceAsOnDate are value
    /// types, so unset values read as 0 and DateTime.MinValue.
    /// </summary>
    public class LedgerCreation
    {
        /// <summary>
        /// Id
        /// </summary>
      
        public int LedgerId { get; set; }

        /// <summary>
        /// Group Id
        /// </summary>

        public string GroupId { get; set; }

        /// <summary>
        /// Sub Group Id
        /// </summary>

        public string SubGroupId { get; set; }

        /// <summary>
        /// Accounts Head
        /// </summary>

        public string AccountHead { get; set; }

        /// <summary>
        /// Account Head Ref
        /// </summary>

        public string AccountHeadRef { get; set; }

        /// <summary>
        /// Ledger Value Type
        /// </summary>

        public string LedgerValueType { get; set; }

        /// <summary>
        /// Ledger Name
        /// </summary>

        public string LedgerName { get; set; }

        /// <summary>
        /// Opening Balance
        /// </summary>

        public decimal OpeningBalance { get; set; }


        /// <summary>
        /// Date
        /// </summary>

        public DateTime BalanceAsOnDate { get; set; }

        /// <summary>
        /// Created by
        /// </summary>

        public string Createdby { get; set; }

        /// <summary>
        /// Status
        /// </summary>

        public string Status { get; set; }

        /// <summary>
        /// Action
        /// </summary>

        public string Action { get; set; }

        /// <summary>
        /// ApprovalNote
        /// </summary>

        public string ApprovalNote { get; set; }

        /// <summary>
        /// Ledetypes
        /// </summary>

        public List<LedgerTypes> ledgerTypeList { get; set; }
        
        /// <summary>
        /// Group List
        /// </summary>

        public List<Group> ledgerGroupList { get; set; }

        /// <summary>
        /// SubGroup List
        /// </summary>
       
        public List<SubGroup> ledgerSGroupList { get; set; }

        /// <summary>
        /// AccHead List
        /// </summary>
      
        public List<LedgerAccHead> ledgerAccHeadList { get; set; }
        
        /// <summary>
        /// Ledger List
        /// </summary>
      
        public List<LedgerDetails> LedgerList { get; set; }

        /// <summary>
        /// Int, so it defaults to 0.
        /// </summary>
        public int RoleId { get; set; }

        /// <summary>
        /// The type name and id are stored together. Nothing here keeps them consistent, so both
        /// must be set from the same source.
        /// </summary>
        public string LedgerTypeName { get; set; }
        public int LedgerTypeId { get; set; }
    }

    #endregion
}
