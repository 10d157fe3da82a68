/*
 * Holds one leave request. Type, dates, counts and status are all strings, so counts such as
 * Noofleaves and Balanceleaves must be parsed before any arithmetic, and the caller must handle
 * empty or non-numeric text. EmpLeaveTypes pairs an int id with a name for each leave type option.
 */
using System.Collections.Generic;
using AutoMapper;

namespace EltaLin.BusinessLayer.DomainEntities.HRDomainEntities
{
    public class LeaveApplication
    {
        public string LeaveType { get; set; }

        public string FromDate { get; set; }

        public string ToDate { get; set; }

        public string Noofleaves { get; set; }

        public string Remarks { get; set; }

        public string Balanceleaves { get; set; }

        public string CarryForward { get; set; }

        public string Employeeid { get; set; }

        public string LeaveTypeid { get; set; }

        public string NoofDays { get; set; }

        public string Createdby { get; set; }

        public string EmployeeName { get; set; }

        public string Status { get; set; }

        public string Name { get; set; }

        public string lid { get; set; }

        public string cccode { get; set; }

        #region LeaveTypes
        public List<EmpLeaveTypes> EmpLeaveTypeList = new List<EmpLeaveTypes>();
        #endregion
    }

    public class EmpLeaveTypes
    {
        public int LeaveId { get; set; }

        public string LeaveName { get; set; }
    }
}
