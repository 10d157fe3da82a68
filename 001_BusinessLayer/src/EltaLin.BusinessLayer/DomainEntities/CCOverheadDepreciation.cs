/*
 * Defines plain data holders with public auto-properties and no logic. CCOverheadDepreciation
 * carries one record's scalar values plus several lists, and three small two-string classes supply
 * the element types of those lists.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using AutoMapper;
using TalvaroTestApplication.Utilities;

namespace EltaLin.BusinessLayer.DomainEntities
{
    public class CCOverheadDepreciation
    {
        public int Id { get; set; }
        public string CostCenter { get; set; }
        public string ReportType { get; set; }
        /// <summary>
        /// InterestRate is text, not a number, so nothing here checks its format. Value and Amount
        /// below are decimals that default to 0 when unset.
        /// </summary>
        public string InterestRate { get; set; }
        public decimal Value { get; set; }
        public decimal Amount { get; set; }
        public string Action { get; set; }
        public int RoleId { get; set; }
        public string Createdby { get; set; }

        #region Phase2

        public string CCName { get; set; }
        /// <summary>
        /// These lists have no initializer and stay null until a caller assigns them.
        /// </summary>
        public List<CCODReporttypes> TypesList { get; set; }
        public List<CostCenter> CCCodesList { get; set; }
        public string wefdate { get; set; }
        public List<Deptype> DeptypeList { get; set; }
        public string ccvalue { get; set; }
        public string overheadpercent { get; set; }
        public List<Operationtypes> OperationtypeList { get; set; }

        #endregion
    }

    public class Operationtypes
    {
        public string OType { get; set; }
        public string OTypeName { get; set; }
    }

    public class CCODReporttypes
    {
        public string Type { get; set; }
        public string TypeName { get; set; }
    }

    public class Deptype
    {
        public string Type { get; set; }
        public string TypeName { get; set; }
    }
}
