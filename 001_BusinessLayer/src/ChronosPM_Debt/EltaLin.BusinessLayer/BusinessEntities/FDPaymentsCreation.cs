using System.Net.Http;        
using EltaLin.DataLayer.DomainEntities;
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
