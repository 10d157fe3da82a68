namespace EltaLin.BusinessLayer.DomainEntities
{
    #region Using Directives

    using System.Data.Common;
    using System.Collections.Generic;

    #endregion

    #region DomainEntities

    /// <summary>
    /// RoleID is a string here while most other entities use int, so it must be converted when
    /// passed between them. AllCode and AllCodeval are single strings that sit beside the
    /// AllCodesList collection.
    /// </summary>
    public class PageConfiguration1
    {
        /// <summary>
        /// configfor
        /// </summary>

        public string configfor { get; set; }

        /// <summary>
        /// Code
        /// </summary>

        public string Code { get; set; }

        /// <summary>
        /// CodeValue
        /// </summary>

        public string CodeValue { get; set; }

        /// <summary>
        /// AllCode
        /// </summary> 
        
        public string AllCode { get; set; }

        /// <summary>
        /// AllCodeval
        /// </summary>

        public string AllCodeval { get; set; }


        /// <summary>
        /// pgconfiglist
        /// </summary> 
        
        public List<PGConfig> pgconfiglist { get; set; }

        /// <summary>
        /// CodesList
        /// </summary>
       
        public List<Codes> CodesList { get; set; }

        /// <summary>
        /// Null until assigned, like the other lists in this class.
        /// </summary>
        public List<AllCodes> AllCodesList { get; set; }


        /// <summary>
        /// ConfigValue
        /// </summary>

        public string ConfigValue { get; set; }


        /// <summary>
        /// Configurationfor
        /// </summary>

        public string Configurationfor { get; set; }


        /// <summary>
        /// Configcategories
        /// </summary>

        public string Configcategories { get; set; }

        /// <summary>
        /// RoleID
        /// </summary>

        public string RoleID { get; set; }

        /// <summary>
        /// Createdby
        /// </summary>

        public string Createdby { get; set; }
    }

    #endregion
}
