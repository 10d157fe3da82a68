/*
 * Holds one Deposit record. Transfer_Amount is a decimal while CC_Amount and CCAmount are strings,
 * and all three are set independently.
 */
using System;
using System.Net.Http;        
using AutoMapper;
using TalvaroTestApplication.Utilities;

namespace EltaLin.BusinessLayer.DomainEntities
{
   public class Deposit
    {
        public string Transfer_Cost_Center { get; set; }
        public string CC_Amount { get; set; }
        public string Transfer_Bank { get; set; }
        /// <summary>
        /// Transfer_Date is a DateTime and holds DateTime.MinValue if never set.
        /// </summary>
        public DateTime Transfer_Date { get; set; }
        public decimal Transfer_Amount { get; set; }
        public string Description { get; set; }        
        public string ApprovalStatus { get; set; }
        public int Id { get; set; }
        public string CCAmount { get; set; }
        public int RoleID { get; set; }
        public string Createdby { get; set; }

    }
}
