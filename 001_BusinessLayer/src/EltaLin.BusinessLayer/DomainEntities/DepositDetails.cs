/*
 * Holds one deposit row in which every value except Id, RoleID and MOID is a string. Amount and
 * Date are included in that, so no numeric or date checks happen here.
 */
using System.Net.Http;        
using AutoMapper;
using TalvaroTestApplication.Utilities;

namespace EltaLin.BusinessLayer.DomainEntities
{
    public class DepositDetails
    {
        public int Id { get; set; }
        public string TransferCostCenter { get; set; }
        public string Amount { get; set; }
        public string Bank { get; set; }
        public string Date { get; set; }
        public string Remarks { get; set; }        
        public string Approvalstatus { get; set; }
        public string ApprovalRemarks { get; set; }
        public int RoleID { get; set; }
        public string Createdby { get; set; }
        public string TranStatus { get; set; }
        public int MOID { get; set; }
    }
}
