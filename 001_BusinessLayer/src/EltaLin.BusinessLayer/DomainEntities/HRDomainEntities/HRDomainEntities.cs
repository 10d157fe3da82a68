/*
 * Plain data holders for the HR area: attendance entry and reports, bank payment rows for payroll,
 * employee registration with family, education, experience and document records, transfers, and
 * the rule settings for salary, PF, ESI and holidays. No class has methods or validation, so each
 * value leaves exactly as the caller set it. Most dates, amounts and ids are strings, and
 * converting them is left to the code that fills or reads them. Every list property starts as
 * null; the one exception is a list field in Holidays. Many classes carry the choices for a field
 * as a list beside the chosen value.
 */
using System.Collections.Generic;

namespace EltaLin.BusinessLayer.DomainEntities.HRDomainEntities
{
    /// <summary>
    /// Holds one attendance entry for a cost center and date together with its approval trail. The
    /// same object carries the chosen values, the cost center choices in CCList and the
    /// per-employee rows in CCEmplistforDate.
    /// </summary>
    public class Attendance
    {
        public string CostCenter { get; set; }
        /// <summary>
        /// The date is kept as text, so its format is whatever the filling and reading code agree
        /// on; nothing here parses or checks it.
        /// </summary>
        public string AttendanceDate { get; set; }
        public List<CostCenter> CCList { get; set; }
        public int RoleId { get; set; }
        public string Createdby { get; set; }
        /// <summary>
        /// EmployeeIds and Attendancetypes are single strings, not lists. If several employees are
        /// sent at once, the way they are packed and paired across the two strings is decided
        /// outside this class.
        /// </summary>
        public string EmployeeIds { get; set; }
        public string Attendancetypes { get; set; }
        public string TransactionNo { get; set; }
        public string Status { get; set; }
        /// <summary>
        /// MOID is an int here, while EmployeeTransfer keeps a member of the same name as a string,
        /// so copying between them needs a conversion.
        /// </summary>
        public int MOID { get; set; }
        public int AttendanceId { get; set; }
        public string ApprovalNote { get; set; }
        /// <summary>
        /// Each row describes one employee on the chosen date. RowNo is a plain int, so it reads 0
        /// unless the filling code sets it.
        /// </summary>
        public List<CCEmployeeslist> CCEmplistforDate { get; set; }
        /// <summary>
        /// Null until filled; an entry with no approvals yet can be an empty list or null, and
        /// readers should handle both.
        /// </summary>
        public List<ApprovedFlow> ApprovedFlowData { get; set; }
        public string CCName { get; set; }
        public string Action { get; set; }
    }

    /// <summary>
    /// Pairs a rule status with the holidays that apply. An empty AllHolidays list and a null one
    /// are distinct states, and this class does not normalize them.
    /// </summary>
    public class CCHolidayRuleData
    {
        public string RuleStatus { get; set; }
        public List<AllHolidayslist> AllHolidays { get; set; }
    }

    public class AllHolidayslist
    {
        /// <summary>
        /// Each holiday is a bare string, so matching it against an attendance date works only if
        /// both use the same text format.
        /// </summary>
        public string holiday { get; set; }
    }

    public class CCEmployeeslist
    {
        public int RowNo { get; set; }
        public string EmpName { get; set; }
        public string EmpId { get; set; }
        public string AttendanceType { get; set; }

    }

    /// <summary>
    /// Holds the filters for an attendance report. It can carry both a FromDate/ToDate range and a
    /// Month/Year pair, and all four are strings. The lists hold the choices for report type, cost
    /// center, year and month.
    /// </summary>
    public class AttendenceReport
    {
        public string ReportType { get; set; }
        public string CostCenter { get; set; }
        public string EmpRefNo { get; set; }
        public string EmpName { get; set; }
        public string FromDate { get; set; }
        public string ToDate { get; set; }
        public List<CostCenter> CCList { get; set; }
        public List<AttendanceReportype> AttendanceReportypeList { get; set; }
        public string Month { get; set; }
        public string Year { get; set; }
        public List<Years> yearlst { get; set; }
        public List<payrolemonth> monthlst { get; set; }
    }

    /// <summary>
    /// Keeps a value apart from a name, so the text shown for a report type can differ from the
    /// text stored in ReportType.
    /// </summary>
    public class AttendanceReportype
    {
        public string TypeValue { get; set; }
        public string TypeName { get; set; }
    }
    /// <summary>
    /// Holds three result lists that share one row type. Which AttendanceReportList fields are set
    /// in each list depends on the code that fills it, not on this class.
    /// </summary>
    public class AttendanceReportData
    {
        public List<AttendanceReportList> Dateslist { get; set; }
        public List<AttendanceReportList> Refnolist { get; set; }
        public List<AttendanceReportList> Employeeslist { get; set; }
    }
    public class AttendanceReportList
    {
        public int Rowno { get; set; }
        public string Date { get; set; }
        public string CCCode { get; set; }
        public string RefNo { get; set; }
        public string EmpID { get; set; }
        public string Attendance { get; set; }
    }

    /// <summary>
    /// Holds the selected month and year for a bank payment file, the choices for both, and the
    /// resulting rows in CMSReportDetails.
    /// </summary>
    public class CMSPaymentFormat
    {
        public string EffectiveMonth { get; set; }
        public string Year { get; set; }
        public List<CMSMonth> monthlst { get; set; }
        public List<Years> yearlst { get; set; }
        public List<CMSReportDetails> CMSReportData { get; set; }
    }

    public class CMSMonth
    {
        public string name { get; set; }

    }

    /// <summary>
    /// One payment row. Every field, including Amount and Date, is a string, so any decimal places
    /// or date layout written out are exactly the text the filling code produced.
    /// </summary>
    public class CMSReportDetails
    {
        public string DebitAcNo { get; set; }
        public string BeneficiaryAcNo { get; set; }
        public string BeneficiaryName { get; set; }
        public string Amount { get; set; }
        public string PaymentMode { get; set; }
        public string Date { get; set; }
        public string IFSC { get; set; }
        public string PayableLocation { get; set; }
        public string PrintLocation { get; set; }
        public string BeneficiaryMobile { get; set; }
        public string BeneficiaryEmail { get; set; }
        public string BeneficiaryAddress1 { get; set; }
        public string BeneficiaryAddress2 { get; set; }
        public string BeneficiaryAddress3 { get; set; }
        public string BeneficiaryAddress4 { get; set; }
        public string Additionaldetails1 { get; set; }
        public string Additionaldetails2 { get; set; }
        public string Additionaldetails3 { get; set; }
        public string Additionaldetails4 { get; set; }
        public string Additionaldetails5 { get; set; }
        public string Remarks { get; set; }
    }

    /// <summary>
    /// Carries the whole employee registration form: the typed values, the choice lists for its
    /// drop-downs, the child records for family, education, experience and documents, salary and
    /// approval data, and login fields. One instance serves both input and display, so any member
    /// may be null depending on which screen built it.
    /// </summary>
    public class EmployeeRegistration
    {
        public string EmpRefNo { get; set; }
        public string JoiningType { get; set; }
        public string Category { get; set; }
        public string Appointmenttype { get; set; }
        public string OldEmpUsername { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string MiddleName { get; set; }
        public string DateofBirth { get; set; }
        public string EmpAge { get; set; }
        public string Gender { get; set; }
        public string MartialStatus { get; set; }
        public string DateofMarriage { get; set; }
        public string NomineeName { get; set; }
        public string NomineeRelation { get; set; }
        public string NomineeDateofBirth { get; set; }
        public string NomineeAge { get; set; }
        public string PermanentAddress { get; set; }
        public string PresentAddress { get; set; }
        public string ContactWorkPhone { get; set; }
        public string ContactMobile { get; set; }
        public string PlaceofBirth { get; set; }
        public string WorkEmail { get; set; }
        public string Experience { get; set; }
        /// <summary>
        /// DesignationId and DepartmentId are ints here, but EmpDepartments keeps its DepartmentId
        /// as a string, so values moving between the two need a conversion.
        /// </summary>
        public int DesignationId { get; set; }
        public string DesignatedAs { get; set; }
        public string JoiningDate { get; set; }
        public string JobType { get; set; }
        public string JoiningCostCenter { get; set; }
        public string TransitDay { get; set; }
        public string ReportTo { get; set; }
        public string Department { get; set; }
        public int DepartmentId { get; set; }
        /// <summary>
        /// From here the lists hold drop-down choices, not the employee's own data, and each stays
        /// null until the caller loads it.
        /// </summary>
        public List<Designations> DesignationList { get; set; }
        public List<CostCenter> CCCodesList { get; set; }
        public string BankAccountNo { get; set; }
        public string BankName { get; set; }
        public string IFSCcode { get; set; }
        public string BankAddress { get; set; }
        public List<BankDetails> BankNamesList { get; set; }
        public List<EmpCategorys> ReportToCategoryList { get; set; }
        public List<EmpJoiningType> EmpJoiningTypeList { get; set; }
        public List<EmpCategorys> EmpCategoryList { get; set; }
        public List<EmpData> EmpDataList { get; set; }
        public List<EmpAppointmenttype> EmpAppointmenttypeList { get; set; }
        public List<EmpSex> EmpSexList { get; set; }
        public List<EmpMaritalStatus> EmpMaritalStatusList { get; set; }
        public List<UserRole> EmpRoleList { get; set; }
        public List<EmpJobType> EmpJobTypeList { get; set; }
        public List<EmpTransitDays> EmpTransitDaysList { get; set; }
        public List<EmpDepartments> EmpDeptList { get; set; }
        #region to all children's.
        /// <summary>
        /// all children's
        /// </summary>
        public List<FamilyMember> FamilyMemberData { get; set; }
        /// <summary>
        /// The family, children, academic, technical, experience and document lists hold saved
        /// rows. The single FM, Child, academic and experience fields further down hold one entry
        /// as typed.
        /// </summary>
        public List<Childrens> ChildrensData { get; set; }
        #endregion
        #region Academic,Technical,ExperienceHistory
        public List<AcademicQualification> AcademicQualificationData { get; set; }
        public List<TechnicalQualification> TechnicalData { get; set; }
        public List<ExperienceHistory> ExperienceData { get; set; }
        #endregion
        public List<EmpDocument> DocumentData { get; set; }
        public string Createdby { get; set; }
        public int RoleId { get; set; }
        /// <summary>
        /// These single-entry fields are all strings. Moving one into its list type can need a
        /// conversion: for example, the text "2.5" in ExperienceYears becomes the decimal 2.5 in
        /// TechnicalQualification.ExperienceYears.
        /// </summary>
        public string FMName { get; set; }
        public string FMDateofBirth { get; set; }
        public string FMAge { get; set; }
        public string FMGender { get; set; }
        public string FMRelation { get; set; }
        public string FMWork { get; set; }
        public string FMMobileNo { get; set; }
        public string ChildName { get; set; }
        public string ChildDateofBirth { get; set; }
        public string ChildAge { get; set; }
        public string ChildGender { get; set; }
        public string ChildMaritalStatus { get; set; }
        public string AcademicClass { get; set; }
        public string NameofUniversity { get; set; }
        public string FromYear { get; set; }
        public string ToYear { get; set; }
        public string Percentage { get; set; }
        public string TechnicalSkill { get; set; }
        public string ExperienceYears { get; set; }
        public string OrganisationName { get; set; }
        public string ExpFromYear { get; set; }
        public string ExpToYear { get; set; }
        public string Role { get; set; }
        public string DocName { get; set; }
        /// <summary>
        /// Document content is a string here but a byte array in EmpDocument.DocBinaryData, so
        /// moving it between the two needs an explicit encoding step.
        /// </summary>
        public string DocBinaryData { get; set; }
        public string DesignationName { get; set; }
        public int CategoryId { get; set; }
        public List<StaffSalaryHeads> StaffSalaryHeadList { get; set; }

        public string Action { get; set; }
        public string ApprovalNote { get; set; }
        /// <summary>
        /// Salary head names, amounts and types travel as three separate strings. Keeping them
        /// aligned entry by entry is up to the code that builds and splits them.
        /// </summary>
        public string SalaryHeads { get; set; }
        public string SalHeadAmounts { get; set; }
        public string SalaryHeadTypes { get; set; }
        public int Id { get; set; }
        public string Status { get; set; }
        public EmpSalaryRuleData SalaryRuleData { get; set; }
        public int MOID { get; set; }
        public List<ApprovedFlow> ApprovedFlowData { get; set; }
        public string SalaryAccess { get; set; }
        public string SalaryExist { get; set; }
        public StaffSalaryAccessRoleData SalaryAccessRoleData { get; set; }
        public string PFNumber { get; set; }
        public string ESINumber { get; set; }
        /// <summary>
        /// UANExist is the only true/false flag among the statutory numbers. PFNumber, ESINumber
        /// and UANNumber are free text with no format check here.
        /// </summary>
        public bool UANExist { get; set; }
        public List<ReporttoEmp> ReporttoEmplist { get; set; }
        public string UsernameAccess { get; set; }
        public string UserName { get; set; }
        public string Pwd { get; set; }
        public string ReportToName { get; set; }
        public string JoiningCCName { get; set; }
        public string NormalPwd { get; set; }
        public string AdharNo { get; set; }
        public string PanNo { get; set; }
        public string UANNumber { get; set; }
        public string UpdateAcces { get; set; }
    }

    /// <summary>
    /// Describes one department record, with its id as a string.
    /// </summary>
    public class EmpDepartments
    {
        public string DepartmentId { get; set; }
        public string DepartmentName { get; set; }
        public string Status { get; set; }
        public string CreatedBy { get; set; }
    }

    public class EmpJoiningCategory
    {
        public string EJoiningCategory { get; set; }
    }

    public class EmpJoiningType
    {
        public string EJoiningType { get; set; }
    }

    public class EmpData
    {
        public string EmpUserName { get; set; }
    }

    public class EmpAppointmenttype
    {
        public string EAppointmenttype { get; set; }
    }

    public class EmpSex
    {
        public string ESex { get; set; }
    }

    public class EmpMaritalStatus
    {
        public string EMaritalStatus { get; set; }
    }

    public class EmpJobType
    {
        public string EJobType { get; set; }
    }

    public class EmpTransitDays
    {
        /// <summary>
        /// A whole number of days. Unset, it reads 0, which cannot be told apart from a real zero.
        /// </summary>
        public int ETransitdayno { get; set; }
    }
    /// <summary>
    /// One family member row. Id and EmployeeId tie it to a stored record and its employee, and
    /// Action travels with each row on its own.
    /// </summary>
    public class FamilyMember
    {
        public int Id { get; set; }
        public string EmployeeId { get; set; }
        public string FMName { get; set; }
        public string FMDateofBirth { get; set; }
        public string FMAge { get; set; }
        public string FMGender { get; set; }
        public string FMRelation { get; set; }
        public string FMWork { get; set; }
        public string FMMobileNo { get; set; }
        public string Action { get; set; }
    }
    public class Childrens
    {
        public int Id { get; set; }
        public string EmployeeId { get; set; }
        public string ChildName { get; set; }
        public string ChildDateofBirth { get; set; }
        public string ChildAge { get; set; }
        public string ChildGender { get; set; }
        public string ChildMaritalStatus { get; set; }
        public string Action { get; set; }
    }

    /// <summary>
    /// Each academic row carries its own DegreeList and AcademicYearsList choices, so the same
    /// choices are repeated for every row that has them filled.
    /// </summary>
    public class AcademicQualification
    {
        public int Id { get; set; }
        public string EmployeeId { get; set; }
        public string AcademicClass { get; set; }
        public string NameofUniversity { get; set; }
        public string FromYear { get; set; }
        public string ToYear { get; set; }
        public string Percentage { get; set; }
        public List<EmpDegrees> DegreeList { get; set; }
        public List<AcademicYears> AcademicYearsList { get; set; }
        public string Action { get; set; }
    }

    public class TechnicalQualification
    {
        public int Id { get; set; }
        public string EmployeeId { get; set; }
        public string TechnicalSkill { get; set; }
        /// <summary>
        /// Experience is a decimal here, while the matching field in EmployeeRegistration is a
        /// string.
        /// </summary>
        public decimal ExperienceYears { get; set; }
        public string Action { get; set; }
    }

    /// <summary>
    /// FromYear and ToYear are strings, while the YearsList choices are ints, so a chosen year is
    /// converted when stored.
    /// </summary>
    public class ExperienceHistory
    {
        public int Id { get; set; }
        public string EmployeeId { get; set; }
        public string OrganisationName { get; set; }
        public string FromYear { get; set; }
        public string ToYear { get; set; }
        public string Role { get; set; }
        public List<AcademicYears> YearsList { get; set; }
        public string Action { get; set; }
    }

    /// <summary>
    /// Holds one employee document in three possible forms: raw bytes, a string in PDFBaseData, and
    /// a Path. Which of these is filled depends on the caller.
    /// </summary>
    public class EmpDocument
    {
        public int Id { get; set; }
        public string EmployeeId { get; set; }
        public string DocName { get; set; }
        public byte[] DocBinaryData { get; set; }
        public string Path { get; set; }
        public string FileType { get; set; }
        public string PDFBaseData { get; set; }
        public string Action { get; set; }
        public int RoleId { get; set; }
        public List<EmpDocuments> EmpDocumentslst { get; set; }
    }
    /// <summary>
    /// Holds bank fields with their own document-name list, apart from the bank fields on
    /// EmployeeRegistration.
    /// </summary>
    public class EmpBankDetails
    {
        public string BankAccountNo { get; set; }
        public string BankName { get; set; }
        public string IFSCcode { get; set; }
        public string BankAddress { get; set; }
        public List<EmpDocuments> EmpDocumentslst { get; set; }
    }

    public class EmpDegrees
    {
        public string DegreeName { get; set; }

    }
    public class AcademicYears
    {
        public int Year { get; set; }
    }
    public class EmpDocuments
    {
        public string DocumentName { get; set; }

    }
    /// <summary>
    /// Holds one designation being edited next to the full list of designations.
    /// </summary>
    public class EmpDesignation
    {
        public Designations DesignationData { get; set; }
        public List<Designations> EmpDesignationslst { get; set; }
    }

    /// <summary>
    /// Holds a computed salary breakdown. Basic is a decimal, but GrossAmount, NetAmount and
    /// TotalDeduction are strings, so the totals are already formatted text by the time they land
    /// here.
    /// </summary>
    public class EmpSalaryRuleData
    {
        public string RuleStatus { get; set; }
        public decimal Basic { get; set; }
        public List<StaffSalaryHeads> EarningSalaryHeadList { get; set; }
        public List<StaffSalaryHeads> DeductionSalaryHeadList { get; set; }
        public List<StaffSalaryHeads> BonusSalaryHeadList { get; set; }
        public string GrossAmount { get; set; }
        public string NetAmount { get; set; }
        public string TotalDeduction { get; set; }
        public List<StaffSalaryHeadDesignList> AllSalaryHeadList { get; set; }
        /// <summary>
        /// MaxHeadCount is a plain int that reads 0 until set, and MaxHeadCountType is separate
        /// free text.
        /// </summary>
        public int MaxHeadCount { get; set; }
        public string MaxHeadCountType { get; set; }
    }
    /// <summary>
    /// Each row places one earning head beside one deduction head. If a row has only one side, the
    /// other side's amount reads 0 by default and its name stays null.
    /// </summary>
    public class StaffSalaryHeadDesignList
    {
        public string EarningHeadName { get; set; }
        public decimal EarningHeadAmount { get; set; }
        public string EarningAmountType { get; set; }
        public string DeductionHeadName { get; set; }
        public decimal DeductionHeadAmount { get; set; }
        public string DeductionAmountType { get; set; }
    }

    public class ApprovedFlow
    {
        public string Role { get; set; }
        public string Username { get; set; }
        public string Note { get; set; }
    }

    /// <summary>
    /// Holds a basic amount for a state id with a rule status. Unset numbers read 0.
    /// </summary>
    public class CategorySalaryRuleData
    {
        public decimal Basic { get; set; }
        public int StateId { get; set; }
        public string RuleStatus { get; set; }
    }
    public class StaffSalaryAccessRoleData
    {
        public string RoleName { get; set; }
        public int RoleId { get; set; }
    }
    public class ReporttoEmp
    {
        public string EmpRefNo { get; set; }
        public string FirstName { get; set; }

    }
    /// <summary>
    /// One bank master record, with Action carried beside the data.
    /// </summary>
    public class EmployeeBanks
    {
        public int Bankid { get; set; }
        public string BankName { get; set; }
        public string Action { get; set; }
        public string CreatedBy { get; set; }
    }
    public class Doclist
    {
        public string Name { get; set; }
    }
    /// <summary>
    /// Employee Transfer
    /// </summary>
    public class EmployeeTransfer
    {
        public string EmployeeId { get; set; }
        public string FromCC { get; set; }
        public string ToCC { get; set; }
        /// <summary>
        /// RelievingDate and JoiningDate are both text, so no ordering between them is enforced
        /// here.
        /// </summary>
        public string RelievingDate { get; set; }
        public string JoiningDate { get; set; }
        public string Remarks { get; set; }
        public string EmpRefNo { get; set; }
        public string FirstName { get; set; }
        /// <summary>
        /// Holds the choices for the target cost center. Each entry keeps a code and a name as
        /// separate strings.
        /// </summary>
        public List<ToCCCode> ToCCCodelist { get; set; }
        public string Createdby { get; set; }
        public string RoleID { get; set; }
        public string lid { get; set; }
        public string EmployeeName { get; set; }
        public string Status { get; set; }
        public string MOID { get; set; }
        public string ReturnNotes { get; set; }
    }


    public class ToCCCode
    {
        public string CC_Code { get; set; }
        public string CC_Name { get; set; }
    }
    /// <summary>
    /// Bundles one object for each HR rule kind, plus the cost center, category and experience
    /// lists. A rule kind that is not loaded stays null.
    /// </summary>
    public class HRRules
    {
        public EmpCategorys EmpCategorysData { get; set; }
        public SalaryHeads SalaryHeadsData { get; set; }
        public PFRules PFRulesData { get; set; }
        public ESIRules ESIRulesData { get; set; }
        public Holidays HolidaysData { get; set; }
        public ELorPaidLeaveRule ELorPaidLeaveRuleData { get; set; }
        public GratuityEligibility GratuityEligibilityData { get; set; }
        public AdvanceRules AdvanceRuleData { get; set; }
        public EmployeeNoticePeriodRules EmployeeNoticePeriodRulesData { get; set; }
        public List<EmpExperience> EmpExperiencelist { get; set; }
        public List<CostCenter> CCCodesList { get; set; }
        public List<EmpCategorys> EmpCategorysList { get; set; }
        public string CreatedBy { get; set; }
        public ProfessionalTaxRules ProfessionalTaxData { get; set; }

    }

    /// <summary>
    /// One employee category. EmpReportToCategorysList has the same type, so categories can nest,
    /// and ReportTo (a name) and ReportToId (an int) are kept side by side.
    /// </summary>
    public class EmpCategorys
    {
        public int CategoryId { get; set; }
        public string Action { get; set; }
        public string CategoryName { get; set; }
        public string ReportTo { get; set; }
        public int ReportToId { get; set; }
        public List<EmpCategorys> EmpReportToCategorysList { get; set; }
        public string CategoryCode { get; set; }
        public int RoleId { get; set; }
    }

    public class SalaryHeads
    {
        public string HeadType { get; set; }
        public string HeadName { get; set; }
    }

    /// <summary>
    /// Contribution and admin charge values are ints here, so fractional values cannot be held.
    /// PFESIRules holds the same fields as decimals, so a value such as 0.5 needs rounding or
    /// truncation when copied into this class.
    /// </summary>
    public class PFRules
    {
        public int EmployeeContribution { get; set; }
        public int EmployerContribution { get; set; }
        public int PFAdminCharge { get; set; }
        public string WithEffectDate { get; set; }
        public string CreatedBy { get; set; }
    }

    public class ESIRules
    {
        public decimal ESISalaryLimit { get; set; }
        /// <summary>
        /// ESIPercentage is an int here and in PFESIRules, while ESIEmployerPercentage in
        /// PFESIRules is a decimal.
        /// </summary>
        public int ESIPercentage { get; set; }
        public string WithEffectDate { get; set; }
    }

    /// <summary>
    /// Holds PF and ESI settings together: contribution rates, effect dates, and account codes with
    /// their names. DCACodes is one shared list, while each kind of sub-code has its own list.
    /// </summary>
    public class PFESIRules
    {
        public decimal EmployeeContribution { get; set; }
        public decimal EmployerContribution { get; set; }
        public decimal PFAdminCharge { get; set; }
        public string PFEffectDate { get; set; }
        public string CreatedBy { get; set; }

        public decimal ESISalaryLimit { get; set; }
        public int ESIPercentage { get; set; }
        public string ESIEffectDate { get; set; }
        public string PFDCA { get; set; }
        public string PFSubDCA { get; set; }
        public string ESIDCA { get; set; }
        public string ESISubDCA { get; set; }
        public string PFDCAName { get; set; }
        public string PFSubDCAName { get; set; }
        public string ESIDCAName { get; set; }
        public string ESISubDCAName { get; set; }
        public List<DCA> DCACodes { get; set; }
        public List<SubDCA> PFSubDCACodes { get; set; }
        public List<SubDCA> ESISubDCACodes { get; set; }
        /// <summary>
        /// RuleId is a plain int and reads 0 on a new instance.
        /// </summary>
        public int RuleId { get; set; }
        public string PFEmployeeDCA { get; set; }
        public string PFEmployeeSubDCA { get; set; }
        public string PFEmployeeSubDCAName { get; set; }
        public string PFEmployeeDCAName { get; set; }
        public List<SubDCA> PFEmployeeSubDCACodes { get; set; }
        public List<SubDCA> ESIEmployeeSubDCACodes { get; set; }
        public decimal ESIEmployerPercentage { get; set; }
    }
    /// <summary>
    /// Describes a holiday with its date, type, category and states. SelectedState holds the chosen
    /// state ids as ints, and SelectedstateDetails holds the full State objects.
    /// </summary>
    public class Holidays
    {
        public string HolidayType { get; set; }
        public string HolidayDate { get; set; }
        public string HolidayName { get; set; }
        public string CostCenter { get; set; }
        public List<int> SelectedState { get; set; }
        public List<State> SelectedstateDetails { get; set; }
        public string Action { get; set; }
        public string HolidayState { get; set; }
        public string HolidayCategory { get; set; }
        public int HolidayCategoryId { get; set; }
        public List<HolidayTypes> HolidayTypeslist { get; set; }
        public string pastDate { get; set; }
        /// <summary>
        /// This is a public field, not a property, and it starts as an empty list, so it is never
        /// null on a new instance, unlike every list property in the file.
        /// </summary>
        public List<State> hoilidayStatesList = new List<State>();

    }
}
