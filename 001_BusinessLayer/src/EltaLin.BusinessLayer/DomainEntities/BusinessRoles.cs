/*
 * Declares BusinessRoles, a role record that carries functional areas and cost-centre types both
 * as ids and as lists of objects, plus FunctionalAreas, an id-and-description pair used as its
 * list element.
 */
using System;
using System.Collections.Generic;

namespace EltaLin.BusinessLayer.DomainEntities
{
    public class BusinessRoles
    {
        public Int32 UserRoleID { get; set; }
        public String RoleName { get; set; }
        public String RoleDescription { get; set; }
        public String FunctionalArea { get; set; }
        /// <summary>
        /// FunctionalAreaIDs is an int array while CCTypeIDs is a List&lt;int&gt;; both are null
        /// until assigned, and nothing keeps them matched to the name fields.
        /// </summary>
        public int[] FunctionalAreaIDs { get; set; }
        public String ReportingTo { get; set; }
        public String Createdby { get; set; }
        public String Action { get; set; }
        public String Status { get; set; }
        public List<FunctionalAreas> FunctionalAreaList { get; set; }
        public List<UserRoles> RoleList { get; set; }
        public string ApplicableForCC { get; set; }
        public List<int> CCTypeIDs { get; set; }
        public List<string> CCTypeNames { get; set; }
        public List<CCTypes> CCtypeList { get; set; }
        public String ApplicableCCTypes { get; set; }
        public List<CCTypes> ApplicableCCTypeslist { get; set; }

    }

    public class FunctionalAreas
    {
        public Int32 FunctionalAreaID { get; set; }
        public String FunctionalAreaDescription { get; set; }
    }
}
