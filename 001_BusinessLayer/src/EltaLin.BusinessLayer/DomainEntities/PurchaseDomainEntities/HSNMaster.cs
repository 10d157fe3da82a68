/*
 * Describes an HSN code record with its CGST, SGST and IGST rates, category, type, and the fields
 * Status, Appstatus and ReturnRemarks. Four lists of id/value pairs (HSNUpdType, HSNCategory,
 * HSNTypeCategory, HSNcodes) supply choices for update type, category, type category and code.
 */
using System;
using System.Collections.Generic;

namespace EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities
{
    public class HSN
    {
        public string TransactionType { get; set; }
        public string Category { get; set; }
        public string HSNCategory { get; set; }
        public string HSNCode { get; set; }
        /// <summary>
        /// The three rates are strings, so any tax worked out from them needs them parsed to
        /// numbers first; an empty rate would fail a plain parse.
        /// </summary>
        public string Cgstrate { get; set; }
        public string Sgstrate { get; set; }
        public string Igstrate { get; set; }
        public string Remarks { get; set; }
        public string Type { get; set; }
        public string RoleID { get; set; }
        /// <summary>
        /// MOID is an int here but a string on DailyIssue and EmployeeAssetAllocation, so moving a
        /// value between these entities requires a conversion.
        /// </summary>
        public int MOID { get; set; }
        public string Createdby { get; set; }
        public string Rowid { get; set; }
        public string Status { get; set; }
        public string CodeType { get; set; }
        public string Appstatus { get; set; }
        public string ReturnRemarks { get; set; }
        public List<HSNUpdType> UPTypeList { get; set; }
        public List<HSNCategory> HsnCategoryList { get; set; }
        public List<HSNTypeCategory> HsnTypeCategoryList { get; set; }
        public List<HSNcodes> HSNCodeList { get; set; }

        
    }
    public class HSNUpdType
    {
        public string Typeid { get; set; }
        public string TypeValue { get; set; }
    }
    public class HSNCategory
    {
        public string CategoryId { get; set; }
        public string CategoryValue { get; set; }
    }
    public class HSNTypeCategory
    {
        public string Typecategoryid { get; set; }
        public string Typecategoryvalue { get; set; }
    }
    public class HSNcodes 
    {
        public string hsnid { get; set; }
        public string hsnvalue { get; set; }
    }
}
