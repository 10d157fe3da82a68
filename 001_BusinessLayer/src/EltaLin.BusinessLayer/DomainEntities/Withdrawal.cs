/*
 * Holds a withdrawal entry, a pay mode option, a withdrawn-details row and workflow approval
 * levels. Withdrawal and BankWithDrawnDetails carry overlapping fields with different types, and
 * WorkFlowLevels groups FlowLevel entries under one MasterOperationID. None of the types has
 * behavior.
 */
using System;
using System.Collections.Generic;

namespace EltaLin.BusinessLayer.DomainEntities
{
    public class Withdrawal
    {
        public string Name { get; set; }
        public string From { get; set; }
        public string Mode_of_Pay { get; set; }
        /// <summary>
        /// Date is a DateTime here and defaults to DateTime.MinValue when unset, while
        /// BankWithDrawnDetails keeps its Date as a string.
        /// </summary>
        public DateTime Date { get; set; }
        public string No { get; set; }
        public string Chequeid { get; set; }
        public string Remarks { get; set; }
        public decimal Amount { get; set; }
        public String ApprovalStatus { get; set; }
        public int Id { get; set; }
        /// <summary>
        /// CCAmount is a string beside the decimal Amount, and nothing here checks that they agree.
        /// </summary>
        public string CCAmount { get; set; }
        public int RoleID { get; set; }
        public string Createdby { get; set; }
        public string BankName { get; set; }
    }

    public class Pay_Mode
    {
        public string Mode { get; set; }
        public string Mode_Desc { get; set; }
    }

    public class BankWithDrawnDetails
	{
        public int Id { get; set; }
        public string Name { get; set; }
        public string BankName { get; set; }
        public string Modeofpay { get; set; }
        public string No { get; set; }
        public string Date { get; set; }
        public string Remarks { get; set; }
        public decimal Amount { get; set; }
        public string Approvalstatus { get; set; }
        public string ApprovalRemarks { get; set; }
        public string Role { get; set; }
        public int RoleId { get; set; }
        public string Createdby { get; set; }
        public int MOID { get; set; }
    }
 
	public class WorkFlowLevels
	{
		public int MasterOperationID { get; set; }
		public string MasterOperationCode { get; set; }
		public string MasterOperationDescription { get; set; }
		
		/// <summary>
		/// lstFlowDetails starts null. Each FlowLevel gives a LevelOfApproval and the role at that
		/// level, and nothing here orders them or rejects duplicate levels.
		/// </summary>
		public List<FlowLevel> lstFlowDetails { get; set; }
		
		public bool VerificationPendingExist { get; set; }
	}

	public class FlowLevel
	{
		public int MasterID { get; set; }
		
		public int LevelOfApproval { get; set; }
		public int UserRoleID { get; set; }
		public string UserRoleCode { get; set; }
		
	}
}
