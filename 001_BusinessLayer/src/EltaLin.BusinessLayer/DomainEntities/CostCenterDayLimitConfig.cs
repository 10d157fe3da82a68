/*
 * Holds a cost centre day limit as strings, plus a list of CCodes that each hold a pair of
 * strings.
 */
using System.Collections.Generic;
using System.Net.Http;        
using AutoMapper;
using TalvaroTestApplication.Utilities;

namespace EltaLin.BusinessLayer.DomainEntities
{
    public class CostCenterDayLimitConfig
    {
        public string CostCenter { get; set; }
        /// <summary>
        /// DayLimit is text, so a value like 30 arrives as the string "30" and is not range-checked
        /// here.
        /// </summary>
        public string DayLimit { get; set; }
        public List<CCodes> Codelist { get; set; }

        #region
        public string code { get; set; }
        public string name { get; set; }
        public string value { get; set; }
        #endregion
    }

    public class CCodes
    {
        public string Codevalue { get; set; }
        public string CodeText { get; set; }
    }
}
