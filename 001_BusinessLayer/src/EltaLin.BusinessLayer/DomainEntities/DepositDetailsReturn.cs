/*
 * Uses the same field names as Deposit but types every value except Id as a string. Transfer_Date
 * and Transfer_Amount therefore arrive as text rather than DateTime and decimal.
 */
using System.Net.Http;        
using AutoMapper;
using TalvaroTestApplication.Utilities;

namespace EltaLin.BusinessLayer.DomainEntities
{
     public class DepositDetailsReturn
     {
         public int Id { get; set; }
         public string Transfer_Cost_Center { get; set; }
         public string CC_Amount { get; set; }
         public string Transfer_Bank { get; set; }
         public string Transfer_Date { get; set; }
         public string Transfer_Amount { get; set; }
         public string Description { get; set; }
         public string ApprovalStatus { get; set; }
     }
}
