/*
 * Declares AssignCCandDCABudget and four option types that fill its lists, one each for type, sub
 * type, cost centre and year, each holding two strings. Only the decimal Amount is numeric; every
 * selection is carried as a string, and the lists are null until assigned.
 */
using System;
using System.Collections.Generic;

namespace EltaLin.BusinessLayer.DomainEntities
{
    public class AssignCCandDCABudget
    {
        public Int32 CCTypeID { get; set; }
        public String CCType { get; set; }
        public String SubType { get; set; }
        public String CostCenter { get; set; }
        public String Year { get; set; }
        public String Remarks { get; set; }
        public decimal Amount { get; set; }
        public List<CCTypesList> CCTypeNameList { get; set; }
        public List<SubTypeList> SubTypeNameList { get; set; }
        public List<CostCenterList> CostCenterNameList { get; set; }
        public List<YearList> YearNameList { get; set; }
    }

    /// <summary>
    /// Each option type pairs a key string with a name string, and the key has the same string type
    /// as the matching field on AssignCCandDCABudget.
    /// </summary>
    public class CCTypesList
    {
        public String CCType { get; set; }
        public String Name { get; set; }
    }

    public class SubTypeList
    {
        public String SubType { get; set; }
        public String SubTypeName { get; set; }
    }

    public class CostCenterList
    {
        public String CostCenter { get; set; }
        public String CostCenterName { get; set; }
    }

    public class YearList
    {
        public String Year { get; set; }
        public String YearName { get; set; }
    }
}
