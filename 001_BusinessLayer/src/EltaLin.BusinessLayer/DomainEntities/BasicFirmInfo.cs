/*
 * Declares BasicFirmInfo, a large settable record of firm, promoter, shareholder, director and
 * capital data, plus two id-and-name pairs for functional areas and regions. The data for several
 * people is carried in single strings rather than lists, and the capital figures are separate
 * properties that nothing combines or checks.
 */
using System;

namespace EltaLin.BusinessLayer.DomainEntities
{
    public class BasicFirmInfo
    {
        /// <summary>
        /// The constructor sets nothing, so every property keeps its default: null for strings,
        /// zero for numbers and false for flags.
        /// </summary>
        public BasicFirmInfo()
        {
            
        }

        public int firmID { get; set; }
        public string firmName { get; set; }
        public string firmRegionId { get; set; }
        public string firmDescription { get; set; }
        public int firmFunctionalAreaID { get; set; }
        /// <summary>
        /// firmLogo is a single byte, so it can hold only one value from 0 to 255.
        /// </summary>
        public byte firmLogo { get; set; }
        public string ModifiedBy { get; set; }
        public string CreatedBy { get; set; }
        public bool IsRegionExist { get; set; }
        public bool IsFirmExist { get; set; }
        public String Regionslist { get; set; }
        public string Promoternames { get; set; }
        public string PromoterAddress { get; set; }
        public string ShareHolderNames { get; set; }
        public string ShareHolderPrecent { get; set; }
        public string ShareHolderNoofShares { get; set; }
        public string ShareHolderSharePrice { get; set; }
        public string ShareHolderTotal { get; set; }
        public string DirNames { get; set; }
        public string Diraddresses { get; set; }
        public string DirDesignations { get; set; }
        public string Dirmailids { get; set; }
        public string DirIsSuperUser { get; set; }
        public string Superuserpwd { get; set; }
        public int AccountCapitalNoofShare { get; set; }
        public decimal AccountCapitalEachSharePrice { get; set; }
        /// <summary>
        /// Nothing ties the amount to the share count and price: for example, 1000 shares at 10.00
        /// need AccountCapitalAmount set to 10000.00 by the caller, and the same holds for the
        /// issued and paid groups.
        /// </summary>
        public decimal AccountCapitalAmount { get; set; }
        public int IssuedCapitalNoofShare { get; set; }
        public decimal IssuedCapitalEachSharePrice { get; set; }
        public decimal IssuedCapitalAmount { get; set; }
        public int PaidCapitalNoofShare { get; set; }
        public decimal PaidCapitalEachSharePrice { get; set; }
        public decimal PaidCapitalAmount { get; set; }
        public string CapitalType { get; set; }
        public string shares { get; set; }
        public string Eachshare { get; set; }
        public string shareAmount { get; set; }
        public string NatureofBusiness { get; set; }
    }


    public class firmFunctionalAreas
    {
        public int firmFunctionalAreaID { get; set; }
        public string firmFunctionalAreaName { get; set; }
    }

    public class firmRegions
    {
        public int firmRegionID { get; set; }
        public string firmRegionName { get; set; }
    }
}
