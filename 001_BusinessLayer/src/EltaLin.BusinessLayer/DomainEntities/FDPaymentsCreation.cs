/*
 * Holds FDIntDeductionData, three strings for a CC, a DCA and a SubDCA, with no logic.
 */
using System.Net.Http;        
using AutoMapper;
using TalvaroTestApplication.Utilities;

namespace EltaLin.BusinessLayer.DomainEntities
{
    public class FDIntDeductionData
    {
        public string CC { get; set; }
        public string DCA { get; set; }
        public string SubDCA { get; set; }
    }
}
