/*
 * Generic holders for one, two or four values, where each constructor copies its arguments into
 * same-named properties. The type parameters let a caller choose each value's .NET type, so one
 * class serves calls that differ only in argument types. Because the property name is what gets
 * bound, renaming a property changes which parameter it fills.
 */
namespace EltaLin.DataLayer.Data_Entities.HRDataEntities
{
    // Parameter objects that HRDataLayer hands to Dapper: each property is a parameter of the procedure.

    public class CommonClass<T>
    {
        /// <summary>
        /// The setter stays public, so the constructor value can be replaced before the object is
        /// passed on.
        /// </summary>
        public CommonClass(T roleId) { RoleId = roleId; }
        public T RoleId { get; set; }
    }

    public class CommonClass2<T>
    {
        public CommonClass2(T lvid) { Lvid = lvid; }
        public T Lvid { get; set; }
    }

    public class CommomReport<T>
    {
        public CommomReport(T uid) { UID = uid; }
        public T UID { get; set; }
    }

    public class CommonCCClass<T>
    {
        public CommonCCClass(T ccCode) { CCCode = ccCode; }
        public T CCCode { get; set; }
    }

    public class CommonClass2People<T1, T2>
    {
        public CommonClass2People(T1 ccCode, T2 date) { CCCode = ccCode; Date = date; }
        public T1 CCCode { get; set; }
        public T2 Date { get; set; }
    }

    public class CommonSearchClass2People<T1, T2>
    {
        public CommonSearchClass2People(T1 prefix, T2 prefixType) { Prefix = prefix; PrefixType = prefixType; }
        public T1 Prefix { get; set; }
        public T2 PrefixType { get; set; }
    }

    public class CommonClass4People<T1, T2, T3, T4>
    {
        /// <summary>
        /// The constructor order is typeValue, fromDate, toDate, reportType. When several type
        /// arguments are the same, such as all string, swapped arguments still compile and bind to
        /// the wrong parameters.
        /// </summary>
        public CommonClass4People(T1 typeValue, T2 fromDate, T3 toDate, T4 reportType)
        {
            TypeValue = typeValue; FromDate = fromDate; ToDate = toDate; ReportType = reportType;
        }
        public T1 TypeValue { get; set; }
        public T2 FromDate { get; set; }
        public T3 ToDate { get; set; }
        public T4 ReportType { get; set; }
    }

    public class CommonLeaveClass2People<T1, T2>
    {
        public CommonLeaveClass2People(T1 leaveType, T2 uid) { LeaveType = leaveType; UID = uid; }
        public T1 LeaveType { get; set; }
        public T2 UID { get; set; }
    }

    public class CommonRequestClass2People<T1, T2>
    {
        public CommonRequestClass2People(T1 empId, T2 transactionRefNo) { EmpId = empId; TransactionRefNo = transactionRefNo; }
        public T1 EmpId { get; set; }
        public T2 TransactionRefNo { get; set; }
    }

    public class CommonLTARuleClass2People<T1, T2>
    {
        public CommonLTARuleClass2People(T1 empId, T2 ltaAmount) { EmpId = empId; LTAAmount = ltaAmount; }
        public T1 EmpId { get; set; }
        public T2 LTAAmount { get; set; }
    }

    public class CommonSARuleClass2People<T1, T2>
    {
        /// <summary>
        /// This class also names its second property LTAAmount, like CommonLTARuleClass2People, so
        /// both classes bind the same two parameter names.
        /// </summary>
        public CommonSARuleClass2People(T1 empId, T2 ltaAmount) { EmpId = empId; LTAAmount = ltaAmount; }
        public T1 EmpId { get; set; }
        public T2 LTAAmount { get; set; }
    }

    public class CommonVerifyClass2People<T1, T2>
    {
        /// <summary>
        /// The property here is spelled Roleid, not RoleId as in CommonClass, so the two classes
        /// expose differently spelled names.
        /// </summary>
        public CommonVerifyClass2People(T1 roleid, T2 currentUsername) { Roleid = roleid; CurrentUsername = currentUsername; }
        public T1 Roleid { get; set; }
        public T2 CurrentUsername { get; set; }
    }
}
