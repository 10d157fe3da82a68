/*
 * Data-access methods for staff registration in the HR layer. One method sends a full registration
 * to a stored procedure for approval and then stores its documents. The others read the staff
 * list, one employee's full profile with salary layout and access flags, the configured salary
 * role, and the cost centers that have approved staff. The approval call goes through the
 * Enterprise Library database in _namedDb with _commandTimeOut, while the reads use Dapper over
 * dapperConnection; both are fields set in another part of this partial class. The read methods
 * log failures through _logHelper, tagged with _dataLayer plus a method name, and rethrow; the
 * approval method rethrows without logging.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using EltaLin.DataLayer.Data_Entities.HRDataEntities;
using Dapper;
using TalvaroTestApplication.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using EltaLin.DataLayer.Data_Entities;

namespace EltaLin.DataLayer
{
    public partial class HRDataLayer
    {
        public string ApproveStaffRegistration(EmployeeRegistration EmpReg)
        {
            string _retMessage = "";
            try
            {
                Database oDatabase = _namedDb;
                // The command timeout comes from the shared _commandTimeOut field, so long
                // approval procedures are bounded by the same limit as other stored-procedure
                // calls in this class.
                System.Data.Common.DbCommand oDBCommand = oDatabase.GetStoredProcCommand("spApproveStaffRegistration");
                oDBCommand.CommandTimeout = _commandTimeOut;
                oDatabase.AddInParameter(oDBCommand, "@EmpRefNo", DbType.String, EmpReg.EmpRefNo);
                oDatabase.AddInParameter(oDBCommand, "@JoiningType", DbType.String, EmpReg.JoiningType);
                oDatabase.AddInParameter(oDBCommand, "@EmpCategory", DbType.String, EmpReg.Category);
                oDatabase.AddInParameter(oDBCommand, "@Appointmenttype", DbType.String, EmpReg.Appointmenttype);
                oDatabase.AddInParameter(oDBCommand, "@FirstName", DbType.String, EmpReg.FirstName);
                oDatabase.AddInParameter(oDBCommand, "@LastName", DbType.String, EmpReg.LastName);
                oDatabase.AddInParameter(oDBCommand, "@MiddleName", DbType.String, EmpReg.MiddleName);
                // Dates and ages are sent as DbType.String, so any conversion to date or number
                // types happens inside the stored procedure, not here.
                oDatabase.AddInParameter(oDBCommand, "@DOB", DbType.String, EmpReg.DateofBirth);
                oDatabase.AddInParameter(oDBCommand, "@Age", DbType.String, EmpReg.EmpAge);
                oDatabase.AddInParameter(oDBCommand, "@Gender", DbType.String, EmpReg.Gender);
                oDatabase.AddInParameter(oDBCommand, "@Martialstatus", DbType.String, EmpReg.MartialStatus);
                oDatabase.AddInParameter(oDBCommand, "@DOMarriage", DbType.String, EmpReg.DateofMarriage);
                oDatabase.AddInParameter(oDBCommand, "@NomineeName", DbType.String, EmpReg.NomineeName);
                oDatabase.AddInParameter(oDBCommand, "@Relation", DbType.String, EmpReg.NomineeRelation);
                oDatabase.AddInParameter(oDBCommand, "@NomineeDOB", DbType.String, EmpReg.NomineeDateofBirth);
                oDatabase.AddInParameter(oDBCommand, "@NomineeAge", DbType.String, EmpReg.NomineeAge);
                oDatabase.AddInParameter(oDBCommand, "@ContactWorkPhoneNo", DbType.String, EmpReg.ContactWorkPhone);
                oDatabase.AddInParameter(oDBCommand, "@Mobileno", DbType.String, EmpReg.ContactMobile);
                oDatabase.AddInParameter(oDBCommand, "@PlaceOfBirth", DbType.String, EmpReg.PlaceofBirth);
                oDatabase.AddInParameter(oDBCommand, "@MailId", DbType.String, EmpReg.WorkEmail);
                oDatabase.AddInParameter(oDBCommand, "@PermanentAddress", DbType.String, EmpReg.PermanentAddress);
                oDatabase.AddInParameter(oDBCommand, "@PresentAddress", DbType.String, EmpReg.PresentAddress);
                oDatabase.AddInParameter(oDBCommand, "@Experience", DbType.String, EmpReg.Experience);
                // DesignationId, Transitdays, DepartmentId and Roleid are the only Int32 inputs,
                // and Uanexist is the only Boolean input; every other field goes in as a string.
                oDatabase.AddInParameter(oDBCommand, "@DesignationId", DbType.Int32, EmpReg.DesignationId);
                oDatabase.AddInParameter(oDBCommand, "@Joiningdate", DbType.String, EmpReg.JoiningDate);
                oDatabase.AddInParameter(oDBCommand, "@JobType", DbType.String, EmpReg.JobType);
                oDatabase.AddInParameter(oDBCommand, "@JoiningCC", DbType.String, EmpReg.JoiningCostCenter);
                oDatabase.AddInParameter(oDBCommand, "@Transitdays", DbType.Int32, EmpReg.TransitDay);
                oDatabase.AddInParameter(oDBCommand, "@ReportTo", DbType.String, EmpReg.ReportTo);
                oDatabase.AddInParameter(oDBCommand, "@DepartmentId", DbType.Int32, EmpReg.DepartmentId);
                oDatabase.AddInParameter(oDBCommand, "@BankName", DbType.String, EmpReg.BankName);
                oDatabase.AddInParameter(oDBCommand, "@BankAccountNo", DbType.String, EmpReg.BankAccountNo);
                oDatabase.AddInParameter(oDBCommand, "@IFSCCode", DbType.String, EmpReg.IFSCcode);
                oDatabase.AddInParameter(oDBCommand, "@BankAddress", DbType.String, EmpReg.BankAddress);
                // Family, child, academic, technical, history and salary details each go in as one
                // string parameter per column rather than as rows.
                oDatabase.AddInParameter(oDBCommand, "@FMNames", DbType.String, EmpReg.FMName);
                oDatabase.AddInParameter(oDBCommand, "@FMDOBs", DbType.String, EmpReg.FMDateofBirth);
                oDatabase.AddInParameter(oDBCommand, "@FMAges", DbType.String, EmpReg.FMAge);
                oDatabase.AddInParameter(oDBCommand, "@FMGenders", DbType.String, EmpReg.FMGender);
                oDatabase.AddInParameter(oDBCommand, "@FMRelations", DbType.String, EmpReg.FMRelation);
                oDatabase.AddInParameter(oDBCommand, "@FMWorkPhonenos", DbType.String, EmpReg.FMWork);
                oDatabase.AddInParameter(oDBCommand, "@FMMobilenos", DbType.String, EmpReg.FMMobileNo);
                oDatabase.AddInParameter(oDBCommand, "@ChildNames", DbType.String, EmpReg.ChildName);
                oDatabase.AddInParameter(oDBCommand, "@ChildDOBs", DbType.String, EmpReg.ChildDateofBirth);
                oDatabase.AddInParameter(oDBCommand, "@ChildAges", DbType.String, EmpReg.ChildAge);
                oDatabase.AddInParameter(oDBCommand, "@ChildGenders", DbType.String, EmpReg.ChildGender);
                oDatabase.AddInParameter(oDBCommand, "@ChildMaritals", DbType.String, EmpReg.ChildMaritalStatus);
                oDatabase.AddInParameter(oDBCommand, "@AdClasses", DbType.String, EmpReg.AcademicClass);
                oDatabase.AddInParameter(oDBCommand, "@AdUniversities", DbType.String, EmpReg.NameofUniversity);
                oDatabase.AddInParameter(oDBCommand, "@AdFromyears", DbType.String, EmpReg.FromYear);
                oDatabase.AddInParameter(oDBCommand, "@AdToyears", DbType.String, EmpReg.ToYear);
                oDatabase.AddInParameter(oDBCommand, "@AdPercents", DbType.String, EmpReg.Percentage);
                oDatabase.AddInParameter(oDBCommand, "@TechSkills", DbType.String, EmpReg.TechnicalSkill);
                oDatabase.AddInParameter(oDBCommand, "@TechExperiences", DbType.String, EmpReg.ExperienceYears);
                oDatabase.AddInParameter(oDBCommand, "@HTOrganisations", DbType.String, EmpReg.OrganisationName);
                oDatabase.AddInParameter(oDBCommand, "@HTFromyears", DbType.String, EmpReg.ExpFromYear);
                oDatabase.AddInParameter(oDBCommand, "@HTToyears", DbType.String, EmpReg.ExpToYear);
                oDatabase.AddInParameter(oDBCommand, "@HTRoles", DbType.String, EmpReg.Role);
                oDatabase.AddInParameter(oDBCommand, "@Roleid", DbType.Int32, EmpReg.RoleId);
                oDatabase.AddInParameter(oDBCommand, "@Createdby", DbType.String, EmpReg.Createdby);
                oDatabase.AddInParameter(oDBCommand, "@Action", DbType.String, EmpReg.Action);
                oDatabase.AddInParameter(oDBCommand, "@Note", DbType.String, EmpReg.ApprovalNote);
                oDatabase.AddInParameter(oDBCommand, "@SalaryHeads", DbType.String, EmpReg.SalaryHeads);
                oDatabase.AddInParameter(oDBCommand, "@SalaryHeadAmounts", DbType.String, EmpReg.SalHeadAmounts);
                oDatabase.AddInParameter(oDBCommand, "@SalaryHeadTypes", DbType.String, EmpReg.SalaryHeadTypes);
                oDatabase.AddInParameter(oDBCommand, "@Uanexist", DbType.Boolean, EmpReg.UANExist);
                oDatabase.AddInParameter(oDBCommand, "@UANNo", DbType.String, EmpReg.UANNumber);
                oDatabase.AddInParameter(oDBCommand, "@EmpUserName", DbType.String, EmpReg.UserName);
                oDatabase.AddInParameter(oDBCommand, "@Pwd", DbType.String, EmpReg.Pwd);
                oDatabase.AddInParameter(oDBCommand, "@Aadharno", DbType.String, EmpReg.AdharNo);
                oDatabase.AddInParameter(oDBCommand, "@Panno", DbType.String, EmpReg.PanNo);
                // The output parameter is sized to 500 characters, which caps the length of the
                // status or error text the procedure can hand back.
                oDatabase.AddOutParameter(oDBCommand, "@ApproveStatus", DbType.String, 500);
                oDatabase.ExecuteNonQuery(oDBCommand);
                var CheckStatus = oDatabase.GetParameterValue(oDBCommand, "@ApproveStatus").ToString();
                // The comparison is exact and case-sensitive, so the procedure must return this
                // spelling for the documents to be saved.
                if (CheckStatus == "Submited")
                {
                    int success = 0;
                    // DocumentData is read with .Count before any check, so the caller must supply
                    // a non-null list, even when it is empty.
                    int totaldocuments = EmpReg.DocumentData.Count;
                    if (totaldocuments > 0)
                    {
                        // Every document is attempted even after one fails. success counts only
                        // the calls that returned "Submited". For example, with 3 documents and 2
                        // successes, success is 2, not equal to 3, so the upload-error message is
                        // returned. The approval itself has already executed at this point.
                        foreach (var item in EmpReg.DocumentData)
                        {                            
                            // Each document is saved with the flag "New" together with the
                            // employee's reference number, creator and role.
                            if (SaveDocuments(item, EmpReg.EmpRefNo, "New", EmpReg.Createdby, EmpReg.RoleId) == "Submited")
                            {
                                success++;
                            }
                        }
                        if (success == totaldocuments)
                        {
                            _retMessage = "Submited";
                        }
                        else
                        {
                            _retMessage = "Something Went Wrong While Uploading Documents";
                        }
                    }
                    else
                    {
                        // With no documents to save, the procedure's own "Submited" status is the
                        // whole result.
                        _retMessage = "Submited";
                    }
                   
                }
                else
                {
                    // The parameter is read a second time here; the value is the same text that
                    // CheckStatus already holds.
                    _retMessage = oDatabase.GetParameterValue(oDBCommand, "@ApproveStatus").ToString();
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return _retMessage;
        }

        /// <summary>
        /// Returns the rows of spGetAllStaff for the given role id, with Dapper mapping the columns
        /// onto EmployeeRegistration by name. An empty result gives an empty list, not null.
        /// </summary>
        public List<EmployeeRegistration> GetAllStaff(int RoleID)
        {
            List<EmployeeRegistration> _retData = new List<EmployeeRegistration>();
            try
            {
                var Storedproc = "spGetAllStaff";
                _retData = dapperConnection.Query<EmployeeRegistration>(Storedproc, new
                {
                    RoleID = RoleID
                }, commandType: CommandType.StoredProcedure).AsList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "spGetAllStaff");
                throw ex;
            }
            return _retData;
        }

        /// <summary>
        /// Builds one employee's full profile. First the main record comes from spGetStaffDetails.
        /// Then family, children, qualifications, technical skills, optional work history and
        /// documents are loaded by EmpRefNo. After that come the salary-access and username-access
        /// flags for the calling RoleId and a side-by-side earning/deduction salary layout. If the
        /// stored procedure returns no row, QuerySingleOrDefault gives null, every later step is
        /// skipped and null is returned. If it returns more than one row, Dapper throws.
        /// </summary>
        public EmployeeRegistration GetVerificationStaffDatabyId(string EmpRefNo, int RoleId)
        {
            EmployeeRegistration _retData = new EmployeeRegistration();
            EmpSalaryRuleData _salaryRuleData = new EmpSalaryRuleData();
            List<StaffSalaryHeads> _SalHeads = new List<StaffSalaryHeads>();
            List<StaffSalaryHeadDesignList> _DesignList = new List<StaffSalaryHeadDesignList>();
            try
            {
                var Storedproc = "spGetStaffDetails";                
                _retData = dapperConnection.QuerySingleOrDefault<EmployeeRegistration>(Storedproc, new
                {
                    EmpRefNo = EmpRefNo
                }, commandType: CommandType.StoredProcedure);

                if (_retData != null)
                {
                    // One anonymous parameter object is reused by every follow-up query below;
                    // each query binds it as @EmpRefNo.
                    var refParam = new { EmpRefNo = EmpRefNo };

                    // DATE_FORMAT with '%d %b %Y' followed by REPLACE of spaces gives
                    // dash-separated dates; for example, a DOB of 2020-03-05 becomes
                    // "05-Mar-2020". The column aliases make Dapper fill the FamilyMember property
                    // names.
                    string sqlqry0 = "Select EmployeeId,Name FMName,REPLACE(DATE_FORMAT(DOB,'%d %b %Y'), ' ', '-')FMDateofBirth,Age FMAge,Gender FMGender,Relation FMRelation,WorkNo FMWork,MobileNo FMMobileNo from EmployeeFamilyInfo where EmployeeId=@EmpRefNo";
                    _retData.FamilyMemberData = dapperConnection.Query<FamilyMember>(sqlqry0, refParam).AsList();

                    string sqlqry1 = "Select EmployeeId,ChildrenName ChildName,REPLACE(DATE_FORMAT(ChildrenDob,'%d %b %Y'), ' ', '-')ChildDateofBirth ,Age ChildAge,Gender ChildGender,MartialStatus ChildMaritalStatus from EmployeesChildrenDetails where EmployeeId=@EmpRefNo";
                    _retData.ChildrensData = dapperConnection.Query<Childrens>(sqlqry1, refParam).AsList();

                    string sqlqry2 = "Select EmployeeId, Class AcademicClass,UniversityName NameofUniversity ,FromYear ,ToYear,Percentage from EmployeeQualifications where EmployeeId=@EmpRefNo";
                    _retData.AcademicQualificationData = dapperConnection.Query<AcademicQualification>(sqlqry2, refParam).AsList();

                    string sqlqry3 = " Select EmployeeId,TechnicalSkills TechnicalSkill,Experience ExperienceYears from EmployeeTechQualifications where EmployeeId=@EmpRefNo";
                    _retData.TechnicalData = dapperConnection.Query<TechnicalQualification>(sqlqry3, refParam).AsList();

                    // Work history is loaded only when Experience is exactly "Experienced"; for
                    // any other value, ExperienceData is not assigned here.
                    if (_retData.Experience == "Experienced")
                    {
                        string sqlqry4 = "Select EmployeeId,OrganizationName OrganisationName,FromYear,ToYear,RoleDesignation  Role from EmployeeHistory  EmployeeFamilyInfo where EmployeeId=@EmpRefNo";
                        _retData.ExperienceData = dapperConnection.Query<ExperienceHistory>(sqlqry4, refParam).AsList();
                    }
                    string sqlqry5 = "Select EmployeeId,[FileName] DocName,[Image] DocBinaryData,FileType FileType from EmployeesUploadDocuments where EmployeeId=@EmpRefNo";
                    _retData.DocumentData = dapperConnection.Query<EmpDocument>(sqlqry5, refParam).AsList();

                    string sqlqry7 = @"Select c.ConfigurationValue from [Configurations] c join ConfigurationType ct on ct.ConfigurationTypeId=c.ConfigurationtypeId
                        where ct.ConfigurationCategory='Salary' and ct.Configuration_For='Salary Define By' and ct.ConfigurationName='Salary Define By Role'";
                    // The salary-role setting is expected as comma-separated text whose first
                    // field is a numeric role id. A null or empty value means salary access is not
                    // configured. A non-numeric first field makes Convert.ToInt32 throw, and that
                    // error is logged and rethrown.
                    var _SalaryRoleId = dapperConnection.QuerySingleOrDefault<string>(sqlqry7, null);
                    if (_SalaryRoleId != "" && _SalaryRoleId != null)
                    {
                        var salRoleId = Convert.ToInt32(_SalaryRoleId.Split(',')[0]);
                        // SalaryAccess is "Exist" only when the caller's RoleId equals the
                        // configured salary role id. For example, with a setting of "7,Manager",
                        // RoleId 7 gives "Exist" and RoleId 3 gives "NotExist".
                        if (RoleId == salRoleId)
                        {
                            _retData.SalaryAccess = "Exist";
                        }
                        else
                        {
                            _retData.SalaryAccess = "NotExist";
                        }
                    }
                    else
                    {
                        _retData.SalaryAccess = "NotConfigured";
                    }
                    // The heads arrive sorted by name, and the Where filters below keep that order
                    // within each type.
                    string sqlqry8 = "Select SalaryHead HeadName,Amount StaffAmount,Type HeadType from EmployeeSalaryHeadDetails where EmployeeId=@EmpRefNo" + "  ORDER BY HeadName ASC";
                    _SalHeads = dapperConnection.Query<StaffSalaryHeads>(sqlqry8, refParam).AsList();
                    if (_SalHeads.Count > 0)
                    {
                        _retData.SalaryExist = "SalaryExist";
                        // Bonus heads are appended after the Earning heads, so they count toward
                        // gross pay and fill the earning column after all plain earnings. Heads of
                        // any other type fall into no list and are left out of every total.
                        _salaryRuleData.EarningSalaryHeadList = _SalHeads.Where(x => x.HeadType == "Earning").ToList();
                        _salaryRuleData.DeductionSalaryHeadList = _SalHeads.Where(x => x.HeadType == "Deduction").ToList();
                        _salaryRuleData.BonusSalaryHeadList = _SalHeads.Where(x => x.HeadType == "Bonus").ToList();
                        _salaryRuleData.EarningSalaryHeadList = _salaryRuleData.EarningSalaryHeadList.Concat(_salaryRuleData.BonusSalaryHeadList).ToList();

                        // The totals are rounded to two decimal places and stored as strings. For
                        // example, earnings of Basic 10000 and HRA 4000 plus a Bonus of 1000 give
                        // a gross of 15000; a PF deduction of 1200 gives a net of 13800.
                        decimal totHeadAmount = _salaryRuleData.EarningSalaryHeadList.Sum(x => x.StaffAmount);
                        decimal totdeduAmount = _salaryRuleData.DeductionSalaryHeadList.Sum(x => x.StaffAmount);
                        decimal netAmount = totHeadAmount - totdeduAmount;

                        _salaryRuleData.GrossAmount = Math.Round(decimal.Parse(totHeadAmount.ToString()), 2).ToString();
                        _salaryRuleData.TotalDeduction = Math.Round(decimal.Parse(totdeduAmount.ToString()), 2).ToString();
                        _salaryRuleData.NetAmount = Math.Round(decimal.Parse(netAmount.ToString()), 2).ToString();

                        // The layout pairs earning row i with deduction row i. Its length is the
                        // larger count, and the shorter side leaves its fields at their defaults
                        // on the extra rows. With 3 earnings and 1 deduction, MaxHeadCount is 3,
                        // the type is "Earning", and only row 0 has a deduction.
                        int earspheadCnt = _salaryRuleData.EarningSalaryHeadList.Count;
                        int deduspheadCnt = _salaryRuleData.DeductionSalaryHeadList.Count;
                        if (earspheadCnt > deduspheadCnt)
                        {
                            _salaryRuleData.MaxHeadCount = earspheadCnt;
                            _salaryRuleData.MaxHeadCountType = "Earning";
                            for (int i = 0; i < earspheadCnt; i++)
                            {
                                var singShDa = new StaffSalaryHeadDesignList();
                                var EarningSalaryHeads = _salaryRuleData.EarningSalaryHeadList[i];
                                singShDa.EarningHeadName = EarningSalaryHeads.HeadName;
                                singShDa.EarningHeadAmount = Convert.ToDecimal(EarningSalaryHeads.StaffAmount);
                                singShDa.EarningAmountType = EarningSalaryHeads.Type;
                                // This guard stops indexing past the shorter deduction list on
                                // rows that have only an earning.
                                if (i < deduspheadCnt)
                                {
                                    var DeductionSalaryHeads = _salaryRuleData.DeductionSalaryHeadList[i];
                                    singShDa.DeductionHeadName = DeductionSalaryHeads.HeadName;
                                    singShDa.DeductionHeadAmount = Convert.ToDecimal(DeductionSalaryHeads.StaffAmount);
                                    singShDa.DeductionAmountType = DeductionSalaryHeads.Type;
                                }
                                _DesignList.Add(singShDa);
                            }
                        }
                        else if (earspheadCnt < deduspheadCnt)
                        {
                            _salaryRuleData.MaxHeadCount = deduspheadCnt;
                            _salaryRuleData.MaxHeadCountType = "Deduction";
                            for (int i = 0; i < deduspheadCnt; i++)
                            {
                                var singShDa = new StaffSalaryHeadDesignList();
                                var DeductionSalaryHeads = _salaryRuleData.DeductionSalaryHeadList[i];
                                singShDa.DeductionHeadName = DeductionSalaryHeads.HeadName;
                                singShDa.DeductionHeadAmount = Convert.ToDecimal(DeductionSalaryHeads.StaffAmount);
                                singShDa.DeductionAmountType = DeductionSalaryHeads.Type;
                                // The mirror-image guard stops indexing past the shorter earning
                                // list when deductions are the longer side.
                                if (i < earspheadCnt)
                                {
                                    var EarningSalaryHeads = _salaryRuleData.EarningSalaryHeadList[i];
                                    singShDa.EarningHeadName = EarningSalaryHeads.HeadName;
                                    singShDa.EarningHeadAmount = Convert.ToDecimal(EarningSalaryHeads.StaffAmount);
                                    singShDa.EarningAmountType = EarningSalaryHeads.Type;
                                }
                                _DesignList.Add(singShDa);
                            }
                        }
                        else if (earspheadCnt == deduspheadCnt)
                        {
                            // With equal counts, every row has both sides filled. If every head
                            // has a type other than Earning, Deduction or Bonus, both counts are
                            // 0, so no rows are added but SalaryExist is still "SalaryExist".
                            _salaryRuleData.MaxHeadCount = earspheadCnt;
                            _salaryRuleData.MaxHeadCountType = "BothAreSame";
                            for (int i = 0; i < deduspheadCnt; i++)
                            {
                                var singShDa = new StaffSalaryHeadDesignList();
                                var EarningSalaryHeads = _salaryRuleData.EarningSalaryHeadList[i];
                                singShDa.EarningHeadName = EarningSalaryHeads.HeadName;
                                singShDa.EarningHeadAmount = Convert.ToDecimal(EarningSalaryHeads.StaffAmount);
                                singShDa.EarningAmountType = EarningSalaryHeads.Type;
                                var DeductionSalaryHeads = _salaryRuleData.DeductionSalaryHeadList[i];
                                singShDa.DeductionHeadName = DeductionSalaryHeads.HeadName;
                                singShDa.DeductionHeadAmount = Convert.ToDecimal(DeductionSalaryHeads.StaffAmount);
                                singShDa.DeductionAmountType = DeductionSalaryHeads.Type;
                                _DesignList.Add(singShDa);
                            }
                        }
                        _salaryRuleData.AllSalaryHeadList = _DesignList;
                    }
                    else
                    {
                        _retData.SalaryExist = "SalaryNotExist";
                    }
                    // SalaryRuleData is always attached; when no heads exist it is the empty
                    // object created at the start.
                    _retData.SalaryRuleData = _salaryRuleData;
                    // Finds the distinct role ids at the highest approval level of the
                    // StaffRegistration workflow. QuerySingleOrDefault<int> gives 0 when nothing
                    // matches and throws if more than one distinct role is found.
                    string sqlqry9 = @"select distinct UserRoleID from WorkFlowLevels where UserRoleID in( select UserRoleID from WorkFlowLevels where levelofApproval in (GetMaxApprovalLevel('StaffRegistration'))
                        and MasterOperationID=(select MasterOperationID from masteroperation
                        where MasterOperationCode='StaffRegistration'))";
                    var _HORoleId = dapperConnection.QuerySingleOrDefault<int>(sqlqry9, null);
                    // UsernameAccess is "Exist" only for the role at the final approval level.
                    // When no workflow row exists, the value 0 is compared, so only a RoleId of 0
                    // would match.
                    if (_HORoleId == RoleId)
                    {
                        _retData.UsernameAccess = "Exist";
                    }
                    else
                    {
                        _retData.UsernameAccess = "NotExist";
                    }
                }
            }
            catch (Exception ex)
            {
                // The log tag is "GetStaffDetailsbyRefNo", not the method name, so log searches
                // for this method must use that text.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetStaffDetailsbyRefNo");
                throw ex;
            }
            return _retData;
        }
        /// <summary>
        /// Reads the same salary-role setting as the profile loader and splits it into an id and a
        /// display name. The text before the first comma becomes RoleId and the text after it
        /// becomes RoleName, so "7,Manager" gives 7 and "Manager".
        /// </summary>
        public StaffSalaryAccessRoleData GetStaffSalaryAccessRole()
        {
            StaffSalaryAccessRoleData _retData = new StaffSalaryAccessRoleData();
            string _SalaryRoleId = "";
            try
            {
                string sqlqry7 = @"Select c.ConfigurationValue from [Configurations] c join ConfigurationType ct on                                                                       ct.ConfigurationTypeId=c.ConfigurationtypeId   
                        where ct.ConfigurationCategory='Salary' and ct.Configuration_For='Salary Define By' and ct.ConfigurationName='Salary Define By Role'";
                _SalaryRoleId = dapperConnection.QuerySingleOrDefault<string>(sqlqry7, null);
                // A null or empty setting leaves RoleId at its default and sets RoleName to
                // "NotConfigured", which callers can test for.
                if (_SalaryRoleId != "" && _SalaryRoleId != null)
                {
                    var salRoleName = _SalaryRoleId.Split(',');
                    var salRoleId = Convert.ToInt32(salRoleName[0]);
                    // The setting must contain at least one comma; otherwise indexing [1] throws,
                    // and the error is logged and rethrown.
                    _retData.RoleName = salRoleName[1].ToString();
                    _retData.RoleId = salRoleId;
                }
                else
                {
                    _retData.RoleName = "NotConfigured";
                }

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetStaffSalaryAccessRole");
                throw ex;
            }
            return _retData;
        }

        /// <summary>
        /// Lists the cost centers that have at least one approved employee joined to them and are
        /// themselves approved and open. CC_Name is returned as the code and the name joined by a
        /// comma; for example, code C01 and name North give "C01,North". DISTINCT removes the
        /// repeats that come from several employees sharing one center.
        /// </summary>
        public List<CostCenter> GetAllEmpCostCenters()
        {
            List<CostCenter> _regData = new List<CostCenter>();
            try
            {
                string sqlqry = @"Select distinct CC_Code,CONCAT(CC_Code,',',CC_Name) CC_Name from EmpolyeeInfo E join cost_Center cc on cc.CC_Code=E.JoiningCostCenter where E.ApprovalStatus='Approved' and CC.Status='Approved' and CC.CC_status='Open'";
                _regData = dapperConnection.Query<CostCenter>(sqlqry, null).AsList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetAllEmpCostCenters");
                throw ex;
            }
            return _regData;
        }
    }
}
