/*
 * Declares the plain data types for the HR area: attendance, employee registration and its child
 * records, HR rules, advances, payroll generation, payslips and bank payment rows. None of the
 * types has logic. Every member is an auto-property or a public field, so all checks, parsing and
 * persistence happen in the code that fills and reads them. Larger types nest smaller ones:
 * EmployeeRegistration holds lists of FamilyMember, Childrens and other row types, HRRules bundles
 * a single instance of several rule types, and GenaratedPayRollData bundles the payroll grids.
 * List properties start null unless assigned, while the list members declared as fields with
 * initializers start as empty lists.
 */
using System;
using System.Collections.Generic;

namespace EltaLin.DataLayer.Data_Entities.HRDataEntities
{
    /// <summary>
    /// Mixes the values of one attendance entry (cost center, date, employee ids, attendance types)
    /// with lookup lists (CCList, CCEmplistforDate) and approval values (Status, MOID,
    /// ApprovalNote, Action, ApprovedFlowData), so one instance can be read and written at several
    /// stages. Strings stay null and ints stay 0 until the caller sets them.
    /// </summary>
    public class Attendance
    {
        public string CostCenter { get; set; }
        /// <summary>
        /// The date is held as a string, so no format is enforced here, and comparing two such
        /// values orders them by characters rather than by calendar, so "10" sorts before "9".
        /// </summary>
        public string AttendanceDate { get; set; }
        public List<CostCenter> CCList { get; set; }
        public int RoleId { get; set; }
        public string Createdby { get; set; }
        /// <summary>
        /// EmployeeIds and Attendancetypes each hold one string rather than a list, unlike
        /// CCEmplistforDate, which gives each employee its own AttendanceType. Any splitting or
        /// pairing of these two strings is left to the code that builds and reads them.
        /// </summary>
        public string EmployeeIds { get; set; }
        public string Attendancetypes { get; set; }
        public string TransactionNo { get; set; }
        public string Status { get; set; }
        public int MOID { get; set; }
        public int AttendanceId { get; set; }
        public string ApprovalNote { get; set; }
        public List<CCEmployeeslist> CCEmplistforDate { get; set; }
        public List<ApprovedFlow> ApprovedFlowData { get; set; }
        public string CCName { get; set; }
        public string Action { get; set; }
    }

    /// <summary>
    /// Pairs a rule status string with the holiday rows. AllHolidays stays null when it is not
    /// assigned, so a reader has to check it before iterating.
    /// </summary>
    public class CCHolidayRuleData
    {
        public string RuleStatus { get; set; }
        public List<AllHolidayslist> AllHolidays { get; set; }
    }

    public class AllHolidayslist
    {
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
    /// One flat report row in which every value except Rowno is text. Rowno defaults to 0 unless
    /// the filler numbers the rows.
    /// </summary>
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
    /// Carries the selected month and year together with the month and year pick-lists and the
    /// resulting payment rows. EffectiveMonth and Year are strings, so matching them against
    /// monthlst names is a text comparison.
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
    /// One payment row in which every column, Amount included, is a string. No numeric or format
    /// check on amounts, account numbers or IFSC happens in this type, so the values reach any
    /// export as the text they were given.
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
    /// One wide type that carries the registration form's values, its pick-lists, the child-record
    /// lists, salary and approval values, and login values. Because it carries everything, an
    /// instance often has only part of it set. The rest stays null, 0 or false, and readers must
    /// expect that.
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
        /// <summary>
        /// EmpAge is stored next to DateofBirth, and NomineeAge next to NomineeDateofBirth, all as
        /// strings. Nothing in this type keeps an age in step with its birth date.
        /// </summary>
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
        /// DesignationId is an int that defaults to 0 when unset, so an unset id and an id of 0
        /// look the same here. DesignatedAs and DesignationName are separate text members with
        /// nothing linking them to the id.
        /// </summary>
        public int DesignationId { get; set; }
        public string DesignatedAs { get; set; }
        public string JoiningDate { get; set; }
        public string JobType { get; set; }
        public string JoiningCostCenter { get; set; }
        public string TransitDay { get; set; }
        public string ReportTo { get; set; }
        public string Department { get; set; }
        /// <summary>
        /// DepartmentId is an int here but a string in EmpDepartments. Copying a selected
        /// department across needs a parse, and that parse fails on empty or non-numeric text.
        /// </summary>
        public int DepartmentId { get; set; }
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
        public List<FamilyMember> FamilyMemberData { get; set; }
        public List<Childrens> ChildrensData { get; set; }
        public List<AcademicQualification> AcademicQualificationData { get; set; }
        public List<TechnicalQualification> TechnicalData { get; set; }
        public List<ExperienceHistory> ExperienceData { get; set; }
        public List<EmpDocument> DocumentData { get; set; }
        public string Createdby { get; set; }
        public int RoleId { get; set; }
        /// <summary>
        /// The FM*, Child*, Academic*, experience, Role and Doc* members hold a single row's values
        /// at the top level. They mirror FamilyMember, Childrens, AcademicQualification,
        /// TechnicalQualification, ExperienceHistory and EmpDocument, whose instances sit in the
        /// lists above.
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
        /// <summary>
        /// ExperienceYears is a string here but a decimal in TechnicalQualification. Moving the
        /// value into a row needs a parse, and that parse fails on empty text.
        /// </summary>
        public string ExperienceYears { get; set; }
        public string OrganisationName { get; set; }
        public string ExpFromYear { get; set; }
        public string ExpToYear { get; set; }
        public string Role { get; set; }
        public string DocName { get; set; }
        /// <summary>
        /// DocBinaryData is text here but byte[] in EmpDocument.DocBinaryData. The two cannot be
        /// assigned to each other without an explicit conversion step.
        /// </summary>
        public string DocBinaryData { get; set; }
        public string DesignationName { get; set; }
        public int CategoryId { get; set; }
        public List<StaffSalaryHeads> StaffSalaryHeadList { get; set; }
        public string Action { get; set; }
        public string ApprovalNote { get; set; }
        /// <summary>
        /// SalaryHeads, SalHeadAmounts and SalaryHeadTypes are single strings. StaffSalaryHeadList
        /// holds the same kind of head name, amount and type as StaffSalaryHeads objects. How the
        /// three strings are packed is set by the code that writes them.
        /// </summary>
        public string SalaryHeads { get; set; }
        public string SalHeadAmounts { get; set; }
        public string SalaryHeadTypes { get; set; }
        public int Id { get; set; }
        public string Status { get; set; }
        public EmpSalaryRuleData SalaryRuleData { get; set; }
        public int MOID { get; set; }
        public List<ApprovedFlow> ApprovedFlowData { get; set; }
        /// <summary>
        /// SalaryAccess and SalaryExist, like UsernameAccess and UpdateAcces further down, are
        /// strings rather than bools. Their allowed values come from the code that fills them, not
        /// from this type.
        /// </summary>
        public string SalaryAccess { get; set; }
        public string SalaryExist { get; set; }
        public StaffSalaryAccessRoleData SalaryAccessRoleData { get; set; }
        public string PFNumber { get; set; }
        public string ESINumber { get; set; }
        /// <summary>
        /// UANExist is the only bool on this type. It defaults to false, so an instance built
        /// without setting it reads as false.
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
    /// A department master row in which all four members, the id included, are strings.
    /// </summary>
    public class EmpDepartments
    {
        public string DepartmentId { get; set; }
        public string DepartmentName { get; set; }
        public string Status { get; set; }
        public string CreatedBy { get; set; }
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
        public int ETransitdayno { get; set; }
    }

    /// <summary>
    /// One family-member row. EmployeeId links it to its employee as a string, Id defaults to 0
    /// until set, and Action is free text whose accepted values come from the code that processes
    /// the row.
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
    /// Besides its own values, each row carries its own DegreeList and AcademicYearsList
    /// pick-lists, so these lists belong to the row rather than being shared. Both start null.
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
        /// ExperienceYears is a decimal, so fractional years such as 1.5 are kept. It is 0 when
        /// unset.
        /// </summary>
        public decimal ExperienceYears { get; set; }
        public string Action { get; set; }
    }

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
    /// A document can be held as raw bytes (DocBinaryData), as a Path and as PDFBaseData text at
    /// once. Which of these are set depends on the code that fills the row, and any of them can be
    /// null. EmpDocumentslst carries document-name choices.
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
    /// Splits salary heads into earning, deduction and bonus lists of StaffSalaryHeads, and also
    /// offers AllSalaryHeadList, whose rows each pair one earning with one deduction. Basic is a
    /// decimal, while GrossAmount, NetAmount and TotalDeduction are strings, so arithmetic across
    /// them needs parsing.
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
        public int MaxHeadCount { get; set; }
        public string MaxHeadCountType { get; set; }
    }

    /// <summary>
    /// Each row pairs one earning head with one deduction head. A row filled on one side only keeps
    /// a null name and a 0 amount on the other side.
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

    /// <summary>
    /// One step of an approval trail, held as role, user name and note, all text. Attendance,
    /// EmployeeRegistration and LongTermAdvance each carry a list of these.
    /// </summary>
    public class ApprovedFlow
    {
        public string Role { get; set; }
        public string Username { get; set; }
        public string Note { get; set; }
    }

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

    public class EmployeeBanks
    {
        public int Bankid { get; set; }
        public string BankName { get; set; }
        public string Action { get; set; }
        public string CreatedBy { get; set; }
    }

    /// <summary>
    /// Moves one employee from FromCC to ToCC, with relieving and joining dates held as strings.
    /// Unlike most types here, RoleID and MOID are strings, so they need parsing before they can be
    /// compared with the int RoleId or MOID of other types.
    /// </summary>
    public class EmployeeTransfer
    {
        public string EmployeeId { get; set; }
        public string FromCC { get; set; }
        public string ToCC { get; set; }
        public string RelievingDate { get; set; }
        public string JoiningDate { get; set; }
        public string Remarks { get; set; }
        public string EmpRefNo { get; set; }
        public string FirstName { get; set; }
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
    /// Bundles one instance each of several rule types plus shared pick-lists. Every nested rule
    /// member is null until assigned, so a caller that fills only one rule leaves the others null.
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
    /// A category row that can hold EmpReportToCategorysList, a list of the same type, so
    /// categories can nest. Code walking it recursively must stop on null lists, and nothing in the
    /// type stops a category from reaching itself.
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
    /// The contribution and admin-charge values are ints here but decimals in PFESIRules. A value
    /// such as 12.5 fits PFESIRules, but converting it to PFRules needs a cast that gives 12.
    /// </summary>
    public class PFRules
    {
        public int EmployeeContribution { get; set; }
        public int EmployerContribution { get; set; }
        public int PFAdminCharge { get; set; }
        public string WithEffectDate { get; set; }
        public string CreatedBy { get; set; }
    }

    /// <summary>
    /// ESISalaryLimit is a decimal while ESIPercentage is an int, so the percentage holds whole
    /// numbers only.
    /// </summary>
    public class ESIRules
    {
        public decimal ESISalaryLimit { get; set; }
        public int ESIPercentage { get; set; }
        public string WithEffectDate { get; set; }
    }

    /// <summary>
    /// Combines PF and ESI values with a DCA and SubDCA code and name for each, plus the code lists
    /// to pick from. The SubDCA lists are separate per purpose (PF, ESI, PF employee, ESI
    /// employee), so filling one leaves the others null. Among the percentages, only
    /// ESIEmployerPercentage is a decimal.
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
    /// State selection is held three ways: SelectedState as ids, SelectedstateDetails as State
    /// objects and HolidayState as text. Nothing here keeps them in step.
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
        /// This is declared as a field with an initializer, so it is an empty list, not null, on
        /// each new instance, unlike the list properties above. The same pattern is used for every
        /// other initialized list member in this file.
        /// </summary>
        public List<State> hoilidayStatesList = new List<State>();
    }

    /// <summary>
    /// A leave rule that can nest further rules through OtherLeavesData. It refers to the active
    /// rule through CurrentActiveRuleData, whose own OtherLeavesData is again a list of this type,
    /// so the nesting is only as deep as the filler builds it. The leave type is held both as
    /// LeaveType text and as LeaveTypeId and CurrentLeaveTypeId ints.
    /// </summary>
    public class ELorPaidLeaveRule
    {
        public string LeaveType { get; set; }
        public string CarryforwardToNextYear { get; set; }
        public int NoofLeaves { get; set; }
        public string ELPaidState { get; set; }
        public string ELPaidCategory { get; set; }
        public string ElPaidLeaveAction { get; set; }
        public List<LeaveTypes> LeaveTypeslist { get; set; }
        public int LeaveTypeId { get; set; }
        public string EffectiveDate { get; set; }
        public int ELPaidCategoryId { get; set; }
        public int ELPaidId { get; set; }
        public List<ELorPaidLeaveRule> OtherLeavesData { get; set; }
        public List<int> SelectedState { get; set; }
        public List<State> SelectedstateDetails { get; set; }
        public ExistingElPaidLeave CurrentActiveRuleData { get; set; }
        public string Action { get; set; }
        public int CurrentLeaveTypeId { get; set; }
        public string Creditedby { get; set; }
        public int NofleavesForCredited { get; set; }
        public List<LeavesCreditedPortions> LeavesCreditedPortionslst { get; set; }
        public List<State> elofpaidleaveStatesList = new List<State>();
        public List<EmpCategorys> elofpaidleaveCategorysList = new List<EmpCategorys>();
        public int StateId { get; set; }
        public int ELPaidLeaveId { get; set; }
    }

    /// <summary>
    /// Holds DCA and SubDCA codes, their names and the code lists to pick from. The codes and names
    /// are separate strings with nothing linking them. ElgibilityInYear and InDays are ints that
    /// are 0 when unset.
    /// </summary>
    public class GratuityEligibility
    {
        public string GratuityCategory { get; set; }
        public string EffectiveDate { get; set; }
        public int ElgibilityInYear { get; set; }
        public int InDays { get; set; }
        public int CategoryId { get; set; }
        public string CreatedBy { get; set; }
        public string DCA { get; set; }
        public string SubDCA { get; set; }
        public string DCAName { get; set; }
        public string SubDCAName { get; set; }
        public List<DCA> DCACodes { get; set; }
        public List<SubDCA> SubDCACodes { get; set; }
        public List<EmpCategorys> GratuityEmpCategorysList = new List<EmpCategorys>();
        public int GratutityRuleId { get; set; }
    }

    /// <summary>
    /// Notice periods during and after probation are separate ints, with ProbationAge beside them.
    /// All three default to 0 when unset.
    /// </summary>
    public class EmployeeNoticePeriodRules
    {
        public int NoticePeriodId { get; set; }
        public string NoticePeriodCategory { get; set; }
        public int InProbServingNoticePeriod { get; set; }
        public int AfterProbServingNoticePeriod { get; set; }
        public string NPEffectiveDate { get; set; }
        public int NoticePeriodCategoryId { get; set; }
        public int ProbationAge { get; set; }
        public List<EmpCategorys> NPCategorysList = new List<EmpCategorys>();
    }

    public class EmpExperience
    {
        public int NoOfYears { get; set; }
    }

    public class LeaveTypes
    {
        public int LeaveTypeid { get; set; }
        public string LeaveTypeName { get; set; }
    }

    public class SkillCategory
    {
        public string SkillName { get; set; }
    }

    public class HolidayTypes
    {
        public string HolidayTypeName { get; set; }
    }

    /// <summary>
    /// A snapshot of the rule currently in effect. It mirrors a subset of ELorPaidLeaveRule's
    /// members, with CarryFWd in place of CarryforwardToNextYear and leavetypeid in place of
    /// LeaveTypeId.
    /// </summary>
    public class ExistingElPaidLeave
    {
        public int leavetypeid { get; set; }
        public string EffectiveDate { get; set; }
        public string CarryFWd { get; set; }
        public int ELPaidCategoryId { get; set; }
        public int ELPaidId { get; set; }
        public List<ELorPaidLeaveRule> OtherLeavesData { get; set; }
    }

    /// <summary>
    /// Keeps LTA and SA settings in parallel: each has an amount-limit value, a notice-period
    /// value, a DCA and SubDCA code and name, and a SubDCA list, while both share a single DCACodes
    /// list. The four flag-like values are strings, so their allowed values are set outside this
    /// type.
    /// </summary>
    public class AdvanceRules
    {
        public int AdvanceId { get; set; }
        public int CategoryId { get; set; }
        public int EmpServiceYears { get; set; }
        public string LTAAmountLimitExceed { get; set; }
        public string LTAApplicableForNP { get; set; }
        public string SAAmountLimitExceed { get; set; }
        public string SAApplicableForNP { get; set; }
        public string EffectiveDate { get; set; }
        public string Createdby { get; set; }
        public string CategoryName { get; set; }
        public string LTADCA { get; set; }
        public string LTASubDCA { get; set; }
        public string LTADCAName { get; set; }
        public string LTASubDCAName { get; set; }
        public string SADCA { get; set; }
        public string SASubDCA { get; set; }
        public string SADCAName { get; set; }
        public string SASubDCAName { get; set; }
        public List<DCA> DCACodes { get; set; }
        public List<SubDCA> LTASubDCACodes { get; set; }
        public List<SubDCA> SASubDCACodes { get; set; }
        public List<EmpCategorys> AdvanceRuleCategorysList = new List<EmpCategorys>();
    }

    /// <summary>
    /// Carries both a minimum-wage entry (state, skill type, amount) and staff salary-head values.
    /// It keeps two pairs of state selections (SWSelectedState with SWSelectedstateDetails, and
    /// SelectedState with SelectedstateDetails), two state pick-lists (SWLabourStatesList and the
    /// SWStatesList field), and MinimumWageData for an existing entry.
    /// </summary>
    public class SalaryMinWages
    {
        public int CategoryId { get; set; }
        public string CategoryName { get; set; }
        public string State { get; set; }
        public string EffectiveDate { get; set; }
        public decimal Amount { get; set; }
        public string SkillType { get; set; }
        public decimal SalaryBasic { get; set; }
        public List<int> SWSelectedState { get; set; }
        public List<State> SWSelectedstateDetails { get; set; }
        public List<SkillCategory> SkillCategorylist { get; set; }
        public List<SalaryStatfftype> Stafftypelist { get; set; }
        public string StaffType { get; set; }
        /// <summary>
        /// HeadNames, HeadTypes, PercentageorAmounts and PercentageorAmountstypes are single
        /// strings beside the typed StaffSalaryHeadsList. As with the salary strings on
        /// EmployeeRegistration, their packing is set by the code that writes them.
        /// </summary>
        public string HeadNames { get; set; }
        public string HeadTypes { get; set; }
        public string PercentageorAmounts { get; set; }
        public string PercentageorAmountstypes { get; set; }
        public string CreatedBy { get; set; }
        public List<State> SWLabourStatesList { get; set; }
        public List<StaffSalaryHeads> StaffSalaryHeadsList { get; set; }
        public List<int> SelectedState { get; set; }
        public List<State> SelectedstateDetails { get; set; }
        public MinWageData MinimumWageData { get; set; }
        public string DCA { get; set; }
        public string SubDCA { get; set; }
        public List<DCA> DCACodes { get; set; }
        public List<SubDCA> SubDCACodes { get; set; }
        public List<EmpCategorys> SWCategorysList = new List<EmpCategorys>();
        public List<State> SWStatesList = new List<State>();
        public int StateId { get; set; }
        public decimal DA { get; set; }
    }

    /// <summary>
    /// PercentageInSalary is a decimal, so fractional rates are kept. States are held as PTaxStates
    /// choices, PTSelectedState ids, PTSelectedstateDetails objects, the State text and the StateId
    /// int.
    /// </summary>
    public class ProfessionalTaxRules
    {
        public int ProfessionalTaxId { get; set; }
        public string ApplicaleToWhome { get; set; }
        public decimal PercentageInSalary { get; set; }
        public string EffectiveDate { get; set; }
        public string CategoryName { get; set; }
        public int CategoryId { get; set; }
        public string Createdby { get; set; }
        public List<State> PTaxStates { get; set; }
        public List<int> PTSelectedState { get; set; }
        public List<State> PTSelectedstateDetails { get; set; }
        public string State { get; set; }
        public string DCA { get; set; }
        public string SubDCA { get; set; }
        public List<DCA> DCACodes { get; set; }
        public List<SubDCA> SubDCACodes { get; set; }
        public List<EmpCategorys> PTEmpCategorysList = new List<EmpCategorys>();
        public string DCAName { get; set; }
        public string SubDCAName { get; set; }
        public int StateId { get; set; }
    }

    public class SalaryStatfftype
    {
        public string StafftypeName { get; set; }
    }

    /// <summary>
    /// Amount is a string while StaffAmount and Basic are decimals, so the same head can carry its
    /// amount both as text and as a number. Nothing here keeps the two equal.
    /// </summary>
    public class StaffSalaryHeads
    {
        public string HeadName { get; set; }
        public string HeadType { get; set; }
        public string Type { get; set; }
        public string Amount { get; set; }
        public decimal StaffAmount { get; set; }
        public decimal Basic { get; set; }
    }

    public class MinWageData
    {
        public int LabourWageId { get; set; }
        public int Stateid { get; set; }
        public string StateName { get; set; }
        public decimal Amount { get; set; }
        public string SkillType { get; set; }
        public string EffectiveDate { get; set; }
        public string SubDCA { get; set; }
        public string DCA { get; set; }
    }

    /// <summary>
    /// A generic Key and value pair plus payroll-date and payment-date settings and the lists to
    /// choose them from. payroleDatelst and paymentDatelst share the payroleDate type, so each date
    /// choice is one CalculationDate string.
    /// </summary>
    public class OtherConfigurations
    {
        public string Key { get; set; }
        public string value { get; set; }
        public string Year { get; set; }
        public List<payroleDate> payroleDatelst { get; set; }
        public List<Years> yearlst { get; set; }
        public List<payrolemonth> monthlst { get; set; }
        public string PayroleDate { get; set; }
        public string CreatedBy { get; set; }
        public string PaymentDateForMonth { get; set; }
        public string PaymentDay { get; set; }
        public string EffectiveDate { get; set; }
        public List<payroleDate> paymentDatelst { get; set; }
    }

    public class payroleDate
    {
        public string CalculationDate { get; set; }
    }

    public class payrolemonth
    {
        public string name { get; set; }
    }

    public class LeavesCreditedPortions
    {
        public string Type { get; set; }
    }

    /// <summary>
    /// Noofleaves, Balanceleaves, NoofDays and LeaveTypeid are strings, so any arithmetic on them
    /// needs parsing first. EmpLeaveTypeList is an initialized field and starts empty.
    /// </summary>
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
        public List<EmpLeaveTypes> EmpLeaveTypeList = new List<EmpLeaveTypes>();
    }

    public class EmpLeaveTypes
    {
        public int LeaveId { get; set; }
        public string LeaveName { get; set; }
    }

    /// <summary>
    /// LTAAmount and LTABalance are decimals and the installment counts are ints, while every date
    /// is a string. The type also carries the rule check results (EmpLTARuleData), the rule's DCA
    /// data (AdvanceRuleForLTAData), the approval trail and the per-month credit and debit rows.
    /// </summary>
    public class LongTermAdvance
    {
        public string EmployeeID { get; set; }
        public string EmployeName { get; set; }
        public decimal LTAAmount { get; set; }
        public decimal LTABalance { get; set; }
        public string RequestedDate { get; set; }
        public int NoOfInstallments { get; set; }
        public int NoOfBalanceInstallments { get; set; }
        public string EmpRemarks { get; set; }
        public string ReportingMgrRemarks { get; set; }
        public string TransactionRefNo { get; set; }
        public string PaymentRequestDate { get; set; }
        public string DisbursementDate { get; set; }
        public List<InstallMents> NoofInstallMentslst { get; set; }
        public string Createdby { get; set; }
        public int RoleID { get; set; }
        public int MOID { get; set; }
        public string ApprovalNote { get; set; }
        public LTARequestedEmployees ltaempData { get; set; }
        public int LTAId { get; set; }
        public string ReportToMgrStatus { get; set; }
        public string RequestStatus { get; set; }
        public string Action { get; set; }
        public EmpLTARuleStatus EmpLTARuleData { get; set; }
        public List<ApprovedFlow> ApprovedFlowData { get; set; }
        public AdvanceRuleForLTA AdvanceRuleForLTAData { get; set; }
        public string CCCode { get; set; }
        public string LTADCA { get; set; }
        public string LTASubDCA { get; set; }
        public string CCName { get; set; }
        public string DCAName { get; set; }
        public string SubDCAName { get; set; }
        public List<EmployeeLTAMonthlyData> EmployeeLTAMonthlylst { get; set; }
        public string ReportFinalStatus { get; set; }
        public string LoanStatus { get; set; }
        public string ClosingDate { get; set; }
        public string ClosingRemarks { get; set; }
        public List<CostCenter> CClist { get; set; }
        public string AdvanceType { get; set; }
        public string PaymentType { get; set; }
        public List<AdvanceLoanType> AdvanceTypelist { get; set; }
    }

    public class InstallMents
    {
        public int NoofMonths { get; set; }
    }

    /// <summary>
    /// Wraps a list of full EmployeeRegistration objects, so each entry can carry every
    /// registration member even when only a few of them are set.
    /// </summary>
    public class LTARequestedEmployees
    {
        public string CurrentReportToCategory { get; set; }
        public List<EmployeeRegistration> Emplst { get; set; }
    }

    /// <summary>
    /// Each rule outcome is a string, so what each value means is set by the code that fills it.
    /// </summary>
    public class EmpLTARuleStatus
    {
        public string RuleExist { get; set; }
        public string ExperienceRule { get; set; }
        public string AmountLimitRule { get; set; }
        public string NoticePeriodRule { get; set; }
    }

    public class AdvanceRuleForLTA
    {
        public string RuleStatus { get; set; }
        public string CCCode { get; set; }
        public string LTADCA { get; set; }
        public string LTASubDCA { get; set; }
        public string LTADCAName { get; set; }
        public string LTASubDCAName { get; set; }
        public string CCName { get; set; }
    }

    /// <summary>
    /// One pay date with a credit amount and a debit amount, both decimals that are 0 when unset.
    /// No running balance is stored on the row.
    /// </summary>
    public class EmployeeLTAMonthlyData
    {
        public string SalaryPayDate { get; set; }
        public decimal Credit { get; set; }
        public decimal Dabit { get; set; }
    }

    public class AdvanceLoanType
    {
        public string TypeValue { get; set; }
        public string Type { get; set; }
    }

    /// <summary>
    /// TransactionRefno is a long here but a string in MonthlySalaryDetails, EmpMonthlyDATA,
    /// SingleEmpPayRoll and NewlyAddelist, so matching rows across these types needs a conversion.
    /// Converting a reference to a long also drops any leading zeros.
    /// </summary>
    public class PayRollGeneration
    {
        public string RuleMonthStatus { get; set; }
        public string RuleDateStatus { get; set; }
        public string GenerateByType { get; set; }
        public List<GenerateType> GenerateTypelst { get; set; }
        public long TransactionRefno { get; set; }
        public int Roleid { get; set; }
        public string PayRoleDate { get; set; }
        public string CreatedBy { get; set; }
        public string Action { get; set; }
        public string Note { get; set; }
        public string Remarks { get; set; }
        public int BankId { get; set; }
        public string ModeofPay { get; set; }
        public string TransactionDate { get; set; }
        public string Number { get; set; }
        public List<BankDetails> BankNamesList { get; set; }
        public List<PayMode> GenPayModeList { get; set; }
        public int MOID { get; set; }
        public string Name { get; set; }
        public decimal TotalNetAmount { get; set; }
        public string PaymentAccess { get; set; }
        public string PayRoleExistStatus { get; set; }
        public string PFStatus { get; set; }
        public string ESIStatus { get; set; }
    }

    public class GenerateType
    {
        public string Type { get; set; }
    }

    /// <summary>
    /// Bundles the payroll grids. MainGridData is a List of object, so its rows have no fixed shape
    /// and readers must know or inspect the runtime type, while MonthlySalaryData and
    /// TypeEmpDeatilsData hold typed EmpMonthlyDATA rows. MOID is a string here, though it is an
    /// int in PayRollGeneration.
    /// </summary>
    public class GenaratedPayRollData
    {
        public List<object> MainGridData { get; set; }
        public List<EmpMonthlyDATA> MonthlySalaryData { get; set; }
        public List<MonthlySalaryDetails> MonthlySalaryDetailsData { get; set; }
        public List<CostCenter> ccdata { get; set; }
        public List<EmpCategorys> cactegorydata { get; set; }
        public List<EmployeeRegistration> empdata { get; set; }
        public string Type { get; set; }
        public List<EmpMonthlyDATA> TypeEmpDeatilsData { get; set; }
        public EmployeePayRollData SingleEmpSalaryData { get; set; }
        public string CurrentTransactionNo { get; set; }
        public string PayRollExistStatus { get; set; }
        public string CurrentDate { get; set; }
        public string MOID { get; set; }
        public decimal TotalNetAmount { get; set; }
        public string PaymentAccess { get; set; }
    }

    public class MonthlySalaryDetails
    {
        public string EmployeeId { get; set; }
        public string SalaryHead { get; set; }
        public string HeadType { get; set; }
        public decimal HeadAmount { get; set; }
        public string TransactionRefno { get; set; }
        public string IsEditable { get; set; }
    }

    /// <summary>
    /// Every amount and day count is a string, including the original* copies of Gross,
    /// TotalDeduction and NetAmount kept beside the current values. Comparing a current amount with
    /// its original therefore takes a text or parsed comparison outside this type.
    /// </summary>
    public class EmpMonthlyDATA
    {
        public int Rowno { get; set; }
        public string EmployeeId { get; set; }
        public string EmpRefno { get; set; }
        public string JoiningCostCenter { get; set; }
        public string Category { get; set; }
        public string CategoryId { get; set; }
        public string RuleStatus { get; set; }
        public string Gross { get; set; }
        public string TotalDeduction { get; set; }
        public string NetAmount { get; set; }
        public string AmountStatus { get; set; }
        public string DCA { get; set; }
        public string SubDCA { get; set; }
        public string DCAName { get; set; }
        public string SubDCAName { get; set; }
        public string originalGross { get; set; }
        public string originalTotalDeduction { get; set; }
        public string originalNetAmount { get; set; }
        public string TransactionRefNo { get; set; }
        public string NoofPresentDays { get; set; }
        public string NoofPLDays { get; set; }
        public string TotalSalaryDays { get; set; }
        public string NoofSundays { get; set; }
        public string CCName { get; set; }
        public string PayRollFortheDate { get; set; }
        public string FirstName { get; set; }
        public string EmpName { get; set; }
    }

    /// <summary>
    /// Gross, TotalDeduction and NetAmount are strings here, while SingleEmpPayRoll holds the same
    /// three as decimals, and NoofPresentDays is an int here but a string in EmpMonthlyDATA. Moving
    /// data between these types needs parsing.
    /// </summary>
    public class EmployeePayRollData
    {
        public List<SalaryHeadList> AllSalaryHeadList { get; set; }
        public string Gross { get; set; }
        public string TotalDeduction { get; set; }
        public string NetAmount { get; set; }
        public string EmpRefNo { get; set; }
        public string EmpName { get; set; }
        public int NoofPresentDays { get; set; }
        public int NoofPaidLeaves { get; set; }
        public List<StaffSalaryHeads> lstHeadTypes { get; set; }
        public List<MonthlySalaryDetails> lstEarnings { get; set; }
        public List<MonthlySalaryDetails> lstDeductions { get; set; }
        public string BonusHead { get; set; }
        public string BonusHeadValue { get; set; }
    }

    public class SalaryHeadList
    {
        public string EarningHeadName { get; set; }
        public decimal EarningHeadAmount { get; set; }
        public string EarningAmountType { get; set; }
        public string DeductionHeadName { get; set; }
        public decimal DeductionHeadAmount { get; set; }
        public string DeductionAmountType { get; set; }
    }

    /// <summary>
    /// SalaryHeads, HeadTypes and HeadAmounts carry the heads as single strings, while
    /// NewlyAddelistData lists heads as NewlyAddelist rows. Gross, Deduction and NetAmount are
    /// decimals that default to 0.
    /// </summary>
    public class SingleEmpPayRoll
    {
        public string PayRollForDate { get; set; }
        public string EmpReno { get; set; }
        public string SalaryHeads { get; set; }
        public string HeadTypes { get; set; }
        public string HeadAmounts { get; set; }
        public string TransactionRefNo { get; set; }
        public decimal Gross { get; set; }
        public decimal Deduction { get; set; }
        public decimal NetAmount { get; set; }
        public int Roleid { get; set; }
        public string CreatedBy { get; set; }
        public string IsEditable { get; set; }
        public List<NewlyAddelist> NewlyAddelistData { get; set; }
    }

    public class NewlyAddelist
    {
        public string EmpReno { get; set; }
        public string SalaryHead { get; set; }
        public string HeadType { get; set; }
        public string HeadAmount { get; set; }
        public string TransactionRefNo { get; set; }
        public string IsEditable { get; set; }
    }

    /// <summary>
    /// Holds the chosen month and year with their pick-lists and the payslip parts: header details,
    /// leave rows, earning and deduction lists, and FinalData rows that pair them. NetAmount, Gross
    /// and Deduction are decimals that default to 0.
    /// </summary>
    public class PaySlipGeneration
    {
        public string EffectiveMonth { get; set; }
        public string Year { get; set; }
        public List<PSMonth> monthlst { get; set; }
        public List<Years> yearlst { get; set; }
        public string EmpUID { get; set; }
        public PSReportDetails PSReportData { get; set; }
        public List<LeaveDetails> PSLeaveData { get; set; }
        public List<EarningDetails> PSEarningData { get; set; }
        public List<DeductionDetails> PSDeducationData { get; set; }
        public decimal NetAmount { get; set; }
        public decimal Gross { get; set; }
        public decimal Deduction { get; set; }
        public List<FinalDeatils> FinalData { get; set; }
    }

    public class PSMonth
    {
        public string name { get; set; }
    }

    /// <summary>
    /// All header values, including the day counts and LOP, are strings.
    /// </summary>
    public class PSReportDetails
    {
        public string EmployeeCode { get; set; }
        public string Name { get; set; }
        public string Designation { get; set; }
        public string Bankname { get; set; }
        public string Department { get; set; }
        public string ACNO { get; set; }
        public string CCCode { get; set; }
        public string PF { get; set; }
        public string Location { get; set; }
        public string UAN { get; set; }
        public string TotalDays { get; set; }
        public string ESI { get; set; }
        public string PayableDays { get; set; }
        public string LOP { get; set; }
        public string EmpDOB { get; set; }
    }

    /// <summary>
    /// The opening, availed and closing balances are strings. Nothing here enforces that closing
    /// equals opening minus availed, as in 10 and 3 giving 7.
    /// </summary>
    public class LeaveDetails
    {
        public string LeaveType { get; set; }
        public string OpeningBalance { get; set; }
        public string AvailedLeave { get; set; }
        public string ClosingBalance { get; set; }
    }

    /// <summary>
    /// Each row has both its own Amount and a TotalEarn value, both decimals that are 0 when unset.
    /// </summary>
    public class EarningDetails
    {
        public string Name { get; set; }
        public decimal Amount { get; set; }
        public decimal TotalEarn { get; set; }
    }

    public class DeductionDetails
    {
        public string Name { get; set; }
        public decimal Amount { get; set; }
        public decimal TotalDed { get; set; }
    }

    /// <summary>
    /// Each row pairs one earning with one deduction. A side with no entry in a row keeps a null
    /// name and a 0 amount.
    /// </summary>
    public class FinalDeatils
    {
        public string EarningName { get; set; }
        public decimal EarningAmount { get; set; }
        public string DeductionName { get; set; }
        public decimal DeductionAmount { get; set; }
    }
}
