/*
 * Describes assigning an item to an employee and taking it back. Separate refno, status and
 * remarks fields for allocation and de-allocation let one object carry both steps. Employees and
 * AllocationType supply id/value pairs for EmployeeList and AllocationList.
 */
using System.Collections.Generic;

namespace EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities
{
    public class EmployeeAssetAllocation
    {
        public string SearchItem { get; set; }
        public string Employeeid { get; set; }
        /// <summary>
        /// Validfrom and Validupto are plain strings, so any check that one precedes the other must
        /// parse both first.
        /// </summary>
        public string Validfrom { get; set; }
        public string Validupto { get; set; }
        public string AllocationRemarks { get; set; }
        public string DeAllocationRemarks { get; set; }
        public List<Employees> EmployeeList { get; set; }
        public string EmpRefno { get; set; }
        public string EmpCCCode { get; set; }
        public string ItemCode { get; set; }
        public string ItemName { get; set; }
        public string Specification { get; set; }
        public string Units { get; set; }
        public string Rid { get; set; }
        public string Createdby { get; set; }
        public string RoleID { get; set; }
        public string Empname { get; set; }
        /// <summary>
        /// AllocationRefno and DeAllocationRefno are separate, so setting one leaves the other
        /// untouched and both can be present on the same record.
        /// </summary>
        public string AllocationRefno { get; set; }
        public string DeAllocationRefno { get; set; }
        public string AllocationStatus { get; set; }
        public string DeAllocationStatus { get; set; }
        public string MOID { get; set; }
        public string Appstatus { get; set; }
        public string Remarks { get; set; }
        public string Allocationtype { get; set; }
        public List<AllocationType> AllocationList{get; set;}
    }

    public class Employees
    {
        public string Employeeid { get; set; }
        public string EmployeeName { get; set; }
    }

    /// <summary>
    /// Pairs Selectionid with SelectionValue to fill AllocationList.
    /// </summary>
    public class AllocationType
    {
        public string Selectionid { get; set; }
        public string SelectionValue { get; set; }

    }
}
