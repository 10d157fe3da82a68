/*
 * Holds CompanyDepreciationConfigure, whose values, percentages included, are all strings, plus a
 * list of Years that stays null until assigned.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;        
using AutoMapper;
using TalvaroTestApplication.Utilities;

namespace EltaLin.BusinessLayer.DomainEntities
{
    public class CompanyDepreciationConfigure
    {
        public string Year { get; set; }
        public string Subdcacode { get; set; }
        /// <summary>
        /// Percentage and Percentages are separate strings. Because they are text, a value such as
        /// 10.5 must be parsed by the caller before any calculation.
        /// </summary>
        public string Percentage { get; set; }
        public string Description { get; set; }
        public string previousyearpercentage { get; set; }
        public string Type { get; set; }
        


        #region Phase2
        public string Id { get; set; }
        public string Fyear { get; set; }
        public string Percentages { get; set; }
        public string SubDCAs { get; set; }
        public string Createdby { get; set; }
        public List<Years> CDFnyearsList { get; set; }
        #endregion

    }
}
