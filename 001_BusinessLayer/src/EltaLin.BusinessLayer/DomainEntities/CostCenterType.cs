/*
 * Holds one CostCenterType row: an integer id, a name and an AssignedBudget decimal that defaults
 * to 0.
 */
using System.Net.Http;        
using AutoMapper;
using TalvaroTestApplication.Utilities;

namespace EltaLin.BusinessLayer.DomainEntities
{
    public class CostCenterType
    {
        public int CostCenterTypeID { get; set; }
        public string CostCenterTypeName { get; set; }
        public decimal AssignedBudget { get; set; }        
    }
}
