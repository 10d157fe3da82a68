/*
 * Defines the shape of a bank account record with no behavior, plus AccountTypes, the element type
 * of its BankACTypesList. Beside the scalar fields it carries lists of NaturOfGroups,
 * AccountTypes, CloseVerificationPending and ClosingDetails entries, and each of these lists is
 * null until assigned.
 */
using System;
using System.Collections.Generic;

namespace EltaLin.DataLayer.Data_Entities
{
    public class AddBankDetails
    {
        public int Bankid { get; set; }
        public string BankName { get; set; }
        public string AccountHolderName { get; set; }
        public string Accountno { get; set; }
        /// <summary>
        /// AccOpeningDate and BalanceAsOn are non-nullable DateTime values, so an unset one reads
        /// as DateTime.MinValue.
        /// </summary>
        public DateTime AccOpeningDate { get; set; }
        public string AccountType { get; set; }
        public decimal OpeningBalance { get; set; }
        public decimal MinimumBalance { get; set; }
        public DateTime BalanceAsOn { get; set; }
        public string Createdby { get; set; }
        public string Role { get; set; }
        public string Banklocation { get; set; }

        public string NatureGroupId { get; set; }
        public string NatureGroupName { get; set; }

        public string Status { get; set; }

        public List<NaturOfGroups> BankNatureOfGroups { get; set; }
        public List<AccountTypes> BankACTypesList { get; set; }


        public string ApprovalNote { get; set; }
        public int RoleId { get; set; }

        /// <summary>
        /// Action is a string here but an int in AddClient.
        /// </summary>
        public string Action { get; set; }
        public int WorkFlowLevelId { get; set; }

        public List<CloseVerificationPending> BankPendingList { get; set; }
        public List<ClosingDetails> listClosingData { get; set; }
        public DateTime ClosingDate { get; set; }

        public string BankStatus { get; set; }
        public int CloseNotificationExist { get; set; }
        public int CloseDatePassed { get; set; }
        public string CloseRemarks { get; set; }
        public string CloseLevelAccess { get; set; }
        public string CloseStatus { get; set; }
        public int CurrentRoleLevel { get; set; }
        public int CloseMinRoleLevel { get; set; }
        public int CloseMaxRoleLevel { get; set; }
        public int MOID { get; set; }

        /// <summary>
        /// These are text counterparts of AccOpeningDate and BalanceAsOn; nothing keeps each pair
        /// in step, so whoever sets one must set the other.
        /// </summary>
        public string ReturnAccOpeningDate { get; set; }
        public string ReturnBalanceAsOn { get; set; }


        public string GroupId { get; set; }
        public string GroupName { get; set; }
        public string SubGroupId { get; set; }
        public string SubGroupName { get; set; }
    }

    /// <summary>
    /// Pairs AcType with its AcType_Desc text.
    /// </summary>
    public class AccountTypes
    {
        public string AcType { get; set; }
        public string AcType_Desc { get; set; }
    }
}
