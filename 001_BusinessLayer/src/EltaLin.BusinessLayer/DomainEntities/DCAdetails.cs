/*
 * Holds DCAdetails, which wraps one BasicDCADetails record and adds selected id lists, matching
 * name lists, option lists and closing-status values. BasicDCADetails carries the scalar fields of
 * the record itself. Neither class has behaviour, so the id lists and name lists are not kept in
 * step here, and every list starts null.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;        
using AutoMapper;
using TalvaroTestApplication.Utilities;

namespace EltaLin.BusinessLayer.DomainEntities
{    
    public class DCAdetails
    {
        public BasicDCADetails BasicDCAInfo { get; set; }        
        /// <summary>
        /// CCTypes, TaxNos and PaymentTypes hold ints, while CCTypeNames, TaxNames and PaymentNames
        /// hold strings. Nothing pairs the nth id with the nth name, so a caller relying on
        /// position must keep them aligned.
        /// </summary>
        public List<int> CCTypes { get; set; }
        public List<int> TaxNos { get; set; }
        public List<int> PaymentTypes { get; set; }
        public List<string> TaxNames { get; set; }
        public List<string> CCTypeNames { get; set; }
        public List<string> PaymentNames { get; set; }
        public List<TypeOfTaxes> TypeOfTaxList { get; set; }
        public List<NatureOfTaxes> NatureOfTaxList { get; set; }
        public List<TaxNos> TaxNoList { get; set; }
        public List<CCTypes> CCtypeList { get; set; }
        public List<PaymentTypes> PaymentTypesList { get; set; }
        public List<ITCodes> ITCodesList { get; set; }
        public List<CloseVerificationPending> lstDCAPending { get; set; }
        /// <summary>
        /// CloseNotificationExist and CloseDatePassed are ints, not bools, and default to 0 when
        /// unset.
        /// </summary>
        public int CloseNotificationExist { get; set; }        
        public int CloseDatePassed { get; set; }
        public DateTime ClosingDate { get; set; }
        public string CloseRemarks { get; set; }
        public string CloseLevelAccess { get; set; }
        public string CloseStatus { get; set; }
        /// <summary>
        /// CurrentRoleLevel, CloseMinRoleLevel and CloseMaxRoleLevel are separate ints. This class
        /// does not check that the current level lies between the min and max.
        /// </summary>
        public int CurrentRoleLevel { get; set; }
        public int CloseMinRoleLevel { get; set; }
        public int CloseMaxRoleLevel { get; set; }
        public int MOID { get; set; }
    }

    public class BasicDCADetails
    {
        public int DCAID { get; set; }
        public string DCACode { get; set; }
        public string DCAName { get; set; }
        public int DCATypeID { get; set; }
        public string DCATypeName { get; set; }
        public int TypeOfTaxID { get; set; }
        public string TypeOfTaxName { get; set; }
        public int NatureOfTaxID { get; set; }
        public string NatureOfTaxName { get; set; }
        public int ITCodeID { get; set; }
        public string ITCodeName { get; set; }
        public string Status { get; set; }
        public string DCAStatus { get; set; }
        public DateTime CloseDate { get; set; }
        public string Remarks { get; set; }
        public string Action { get; set; }
        public string Createdby { get; set; }
        public int RoleId { get; set; }
        public int MOID { get; set; }
        public string DCACloseStatus { get; set; }
    }
}
