/*
 * Carries the data for creating an item code: category, DCA and sub DCA, HSN code, major and sub
 * group, specification, units and basic price, together with lookup lists for each of those
 * choices. The small classes below are the element types of those lists. Each one is a pair of
 * fields with no logic, and none of them is derived from the scalar fields of ItemCodeCreation.
 */
using System.Collections.Generic;

namespace EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities
{
    /// <summary>
    /// MOID is the only int property. Every other scalar field, Basicprice included, is a string
    /// and stays null until set.
    /// </summary>
    public class ItemCodeCreation
    {
        public string TransactionType { get; set; }
        public string ItemCategoryCode { get; set; }
        public string ItemCategoryName { get; set; }
        public string ItemCategoryRowid { get; set; }
        /// <summary>
        /// ItemcodeDca/ItemcodeSDca and Itemdca/Itemsdca are separate string properties, and
        /// nothing here copies one pair into the other.
        /// </summary>
        public string ItemcodeDca { get; set; }
        public string ItemcodeSDca { get; set; }
        public string HSNCode { get; set; }
        public string HSNRemarks { get; set; }
        public string Majorgroupcode { get; set; }
        public string Majorgroupname { get; set; }
        public string Subgroupcode { get; set; }
        public string Subgroupname { get; set; }
        public string Subgrouptxtcode { get; set; }
        public string Specificationcode { get; set; }
        public string Specification { get; set; }
        public string Units { get; set; }
        public string Basicprice { get; set; }
        public string ItemCodeType { get; set; }
        public string ItemCode { get; set; }
        public string ItemCodestartswith { get; set; }
        public string ItemCodecatname { get; set; }
        public string Itemdca { get; set; }
        public string Itemsdca { get; set; }
        public string Itemname { get; set; }
        public string RoleID { get; set; }
        public int MOID { get; set; }
        public string Createdby { get; set; }
        public string Rowid { get; set; }
        public string Status { get; set; }
        public string Remarks { get; set; }
        public string Appstatus { get; set; }
        /// <summary>
        /// All eight lists are null until assigned, so a caller must set each one before iterating
        /// it.
        /// </summary>
        public List<ItemCategoryType> ItemCategoryList { get; set; }
        public List<ItemCategorycode> ItemCategoryCodeList { get; set; }
        public List<DCAS> ItemDcaList { get; set; }
        public List<SubDCAS> ItemSdcaList { get; set; }
        public List<HSNCodes> HsnCodesList { get; set; }
        public List<Majorgroupcode> MajorgroupcodeList { get; set; }
        public List<Subgroupcode> SubgroupcodeList { get; set; }
        public List<Units> UnitsList { get; set; }
    }

    //Category
    public class ItemCategoryType
    {
        public string Categoryid { get; set; }
        public string CategoryValue { get; set; }
    }

    //Categorycode
    public class ItemCategorycode
    {
        public string Categorycodeid { get; set; }
        public string CategorycodeValue { get; set; }
    }

    //sDCA
    public class SubDCAS
    {
        /// <summary>
        /// SubDCAS and DCAS each hold both an int ID and a string IDSTR field, and nothing here
        /// derives one from the other.
        /// </summary>
        public int SubDCAID { get; set; }
        public string SubDCACode { get; set; }
        public string SubDCAIDSTR { get; set; }
    }

    //DCA
    public class DCAS
    {
        public int DCAID { get; set; }
        public string DCACode { get; set; }
        public string DCAIDSTR { get; set; }
    }
    //HSNCodes
    public class HSNCodes
    {
        public int HSNID { get; set; }
        public string HSNCode { get; set; }
    }
    //Majorgroup
    public class Majorgroupcode
    {
        /// <summary>
        /// Majorgroupcode, Subgroupcode, Units and ItemcodeType each pair a ...val string with a
        /// ...text string.
        /// </summary>
        public string Majorgroupval { get; set; }
        public string Majorgrouptext { get; set; }
    }
    //Subgroup
    public class Subgroupcode
    {
        public string Subgroupval { get; set; }
        public string Subgrouptext { get; set; }
    }
    //Units
    public class Units
    {
        public string Unitsval { get; set; }
        public string Unitstext { get; set; }
    }

    //ItemcodeType
    public class ItemcodeType
    {
        public string Typeval { get; set; }
        public string Typetext { get; set; }
    }
}
