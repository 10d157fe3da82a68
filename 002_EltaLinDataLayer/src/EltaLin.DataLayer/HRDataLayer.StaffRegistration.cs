/*
 * Saves a new staff registration through one stored procedure and reads a registration back with
 * its detail rows and a salary summary. SaveStaffRegistration sends every field, and each
 * multi-row section packed into one string per column, in a single call. It splits the returned
 * status on "$" and then saves each attached document through SaveDocuments, calling
 * DeleteStaffData if any document is not accepted. GetStaffDetailsbyRefNo loads the main record
 * with Dapper and fills family, children, qualification, skill, experience, document and salary
 * lists with separate queries keyed by the same reference. It then pairs earning and deduction
 * heads row by row for display.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using TalvaroTestApplication.Utilities;
using EltaLin.DataLayer.Data_Entities.HRDataEntities;
using System.Dynamic;
using Dapper;
using System.Data.OleDb;
namespace EltaLin.DataLayer
{
    public partial class HRDataLayer
    {
        #region Staff Registration

        /// <summary>
        /// Returns "Submited" when the registration and all its documents are stored, the
        /// procedure's own status text when it does not report "Submited", or a document message
        /// after the staff data has been deleted again. Exceptions reach the caller.
        /// </summary>
        public string SaveStaffRegistration(EmployeeRegistration empReg)
        {
          string Addstatus = "";
            try
            {
                // Uses the class's Enterprise Library database and shared command timeout, unlike
                // GetStaffDetailsbyRefNo, which goes through dapperConnection.
                var _dbHRS = _namedDb;

                var dbCommand = _dbHRS.GetStoredProcCommand("spInsertStaffRegistration");
                dbCommand.CommandTimeout = _commandTimeOut;
                // Dates and ages are sent with DbType.String, so the procedure receives the text
                // exactly as the entity holds it, and any conversion happens there.
                _dbHRS.AddInParameter(dbCommand, "@JoiningType", DbType.String, empReg.JoiningType);
                _dbHRS.AddInParameter(dbCommand, "@EmpCategory", DbType.String, empReg.Category);
                _dbHRS.AddInParameter(dbCommand, "@Appointmenttype", DbType.String, empReg.Appointmenttype);
                _dbHRS.AddInParameter(dbCommand, "@FirstName", DbType.String, empReg.FirstName);
                _dbHRS.AddInParameter(dbCommand, "@LastName", DbType.String, empReg.LastName);
                _dbHRS.AddInParameter(dbCommand, "@MiddleName", DbType.String, empReg.MiddleName);
                _dbHRS.AddInParameter(dbCommand, "@DOB", DbType.String, empReg.DateofBirth);
                _dbHRS.AddInParameter(dbCommand, "@Age", DbType.String, empReg.EmpAge);
                _dbHRS.AddInParameter(dbCommand, "@Gender", DbType.String, empReg.Gender);
                _dbHRS.AddInParameter(dbCommand, "@Martialstatus", DbType.String, empReg.MartialStatus);
                _dbHRS.AddInParameter(dbCommand, "@DOMarriage", DbType.String, empReg.DateofMarriage);
                _dbHRS.AddInParameter(dbCommand, "@NomineeName", DbType.String, empReg.NomineeName);
                _dbHRS.AddInParameter(dbCommand, "@Relation", DbType.String, empReg.NomineeRelation);
                _dbHRS.AddInParameter(dbCommand, "@NomineeDOB", DbType.String, empReg.NomineeDateofBirth);
                _dbHRS.AddInParameter(dbCommand, "@NomineeAge", DbType.String, empReg.NomineeAge);
                _dbHRS.AddInParameter(dbCommand, "@ContactWorkPhoneNo", DbType.String, empReg.ContactWorkPhone);
                _dbHRS.AddInParameter(dbCommand, "@Mobileno", DbType.String, empReg.ContactMobile);
                _dbHRS.AddInParameter(dbCommand, "@PlaceOfBirth", DbType.String, empReg.PlaceofBirth);
                _dbHRS.AddInParameter(dbCommand, "@MailId", DbType.String, empReg.WorkEmail);
                _dbHRS.AddInParameter(dbCommand, "@PermanentAddress", DbType.String, empReg.PermanentAddress);
                _dbHRS.AddInParameter(dbCommand, "@PresentAddress", DbType.String, empReg.PresentAddress);
                _dbHRS.AddInParameter(dbCommand, "@Experience", DbType.String, empReg.Experience);
                _dbHRS.AddInParameter(dbCommand, "@DesignationId", DbType.Int32, empReg.DesignationId);
                _dbHRS.AddInParameter(dbCommand, "@Joiningdate", DbType.String, empReg.JoiningDate);
                _dbHRS.AddInParameter(dbCommand, "@JobType", DbType.String, empReg.JobType);
                _dbHRS.AddInParameter(dbCommand, "@JoiningCC", DbType.String, empReg.JoiningCostCenter);
                _dbHRS.AddInParameter(dbCommand, "@Transitdays", DbType.Int32, empReg.TransitDay);
                _dbHRS.AddInParameter(dbCommand, "@ReportTo", DbType.String, empReg.ReportTo);
                _dbHRS.AddInParameter(dbCommand, "@DepartmentId", DbType.Int32, empReg.DepartmentId);
                _dbHRS.AddInParameter(dbCommand, "@BankName", DbType.String, empReg.BankName);
                _dbHRS.AddInParameter(dbCommand, "@BankAccountNo", DbType.String, empReg.BankAccountNo);
                _dbHRS.AddInParameter(dbCommand, "@IFSCCode", DbType.String, empReg.IFSCcode);
                _dbHRS.AddInParameter(dbCommand, "@BankAddress", DbType.String, empReg.BankAddress);


                // Each family-member column goes in as one string parameter, so all family rows
                // travel inside this single call in whatever format the entity's properties
                // already hold.
                _dbHRS.AddInParameter(dbCommand, "@FMNames", DbType.String, empReg.FMName);
                _dbHRS.AddInParameter(dbCommand, "@FMDOBs", DbType.String, empReg.FMDateofBirth);
                _dbHRS.AddInParameter(dbCommand, "@FMAges", DbType.String, empReg.FMAge);
                _dbHRS.AddInParameter(dbCommand, "@FMGenders", DbType.String, empReg.FMGender);
                _dbHRS.AddInParameter(dbCommand, "@FMRelations", DbType.String, empReg.FMRelation);
                _dbHRS.AddInParameter(dbCommand, "@FMWorkPhonenos", DbType.String, empReg.FMWork);
                _dbHRS.AddInParameter(dbCommand, "@FMMobilenos", DbType.String, empReg.FMMobileNo);


                // Children, academic, technical, history and salary-head sections below follow the
                // same one-string-per-column pattern.
                _dbHRS.AddInParameter(dbCommand, "@ChildNames", DbType.String, empReg.ChildName);
                _dbHRS.AddInParameter(dbCommand, "@ChildDOBs", DbType.String, empReg.ChildDateofBirth);
                _dbHRS.AddInParameter(dbCommand, "@ChildAges", DbType.String, empReg.ChildAge);
                _dbHRS.AddInParameter(dbCommand, "@ChildGenders", DbType.String, empReg.ChildGender);
                _dbHRS.AddInParameter(dbCommand, "@ChildMaritals", DbType.String, empReg.ChildMaritalStatus);


                _dbHRS.AddInParameter(dbCommand, "@AdClasses", DbType.String, empReg.AcademicClass);
                _dbHRS.AddInParameter(dbCommand, "@AdUniversities", DbType.String, empReg.NameofUniversity);
                _dbHRS.AddInParameter(dbCommand, "@AdFromyears", DbType.String, empReg.FromYear);
                _dbHRS.AddInParameter(dbCommand, "@AdToyears", DbType.String, empReg.ToYear);
                _dbHRS.AddInParameter(dbCommand, "@AdPercents", DbType.String, empReg.Percentage);


                _dbHRS.AddInParameter(dbCommand, "@TechSkills", DbType.String, empReg.TechnicalSkill);
                _dbHRS.AddInParameter(dbCommand, "@TechExperiences", DbType.String, empReg.ExperienceYears);
                _dbHRS.AddInParameter(dbCommand, "@HTOrganisations", DbType.String, empReg.OrganisationName);
                _dbHRS.AddInParameter(dbCommand, "@HTFromyears", DbType.String, empReg.ExpFromYear);
                _dbHRS.AddInParameter(dbCommand, "@HTToyears", DbType.String, empReg.ExpToYear);
                _dbHRS.AddInParameter(dbCommand, "@HTRoles", DbType.String, empReg.Role);


                _dbHRS.AddInParameter(dbCommand, "@SalaryHeads", DbType.String, empReg.SalaryHeads);
                _dbHRS.AddInParameter(dbCommand, "@SalaryHeadAmounts", DbType.String, empReg.SalHeadAmounts);
                _dbHRS.AddInParameter(dbCommand, "@SalaryHeadTypes", DbType.String, empReg.SalaryHeadTypes);

                // The only Boolean parameter; the UAN number is still sent when this flag is
                // false.
                _dbHRS.AddInParameter(dbCommand, "@Uanexist", DbType.Boolean, empReg.UANExist);
                _dbHRS.AddInParameter(dbCommand, "@UANNo", DbType.String, empReg.UANNumber);
                _dbHRS.AddInParameter(dbCommand, "@Createdby", DbType.String, empReg.Createdby);
                _dbHRS.AddInParameter(dbCommand, "@Roleid", DbType.Int32, empReg.RoleId);
                _dbHRS.AddInParameter(dbCommand, "@Aadharno", DbType.String, empReg.AdharNo);
                _dbHRS.AddInParameter(dbCommand, "@Panno", DbType.String, empReg.PanNo);


                // The status message is capped at 500 characters by this output parameter's size.
                _dbHRS.AddOutParameter(dbCommand, "@Addstatus", DbType.String, 500);
                _dbHRS.ExecuteNonQuery(dbCommand);
                string obcAddMessage = _dbHRS.GetParameterValue(dbCommand, "@Addstatus").ToString();
                // The status comes first and the new employee code second. For example,
                // "Submited$X" gives strAddResult[0] = "Submited" and strAddResult[1] = "X".
                string[] strAddResult = obcAddMessage.Split('$');
                string strResult = strAddResult[0];

                if (strResult == "Submited")
                {
                    // Index 1 is read only on success, so a success status must carry the employee
                    // code after the "$".
                    string EmpCode = strAddResult[1];
                    int Count = 0;
                    // DocumentData is read directly, so it must be a non-null list even when the
                    // registration has no documents.
                    int i = empReg.DocumentData.Count;
                    if (i > 0)
                    {
                        foreach (var doc in empReg.DocumentData)
                        {

                            // Every document is saved under the new employee code with mode "New"
                            // and the creator's name and role. Only a "Submited" reply counts as
                            // stored.
                            if (SaveDocuments(doc, EmpCode, "New", empReg.Createdby, empReg.RoleId) == "Submited")
                            {
                                Count = Count + 1;
                            }
                        }

                        // All or nothing. With 3 documents of which 2 are stored, Count is 2, not
                        // 3, so DeleteStaffData removes the employee just inserted. The loop does
                        // not stop early, so every document is attempted first.
                        if (Count == i)
                        {
                            Addstatus = "Submited";
                        }
                        else
                        {
                            DeleteStaffData(EmpCode);
                            Addstatus = "Something Went Wrong While Uploading Document";
                        }


                    }
                    else
                    {
                        // No documents to upload, so the procedure's success alone decides the
                        // result.
                        Addstatus = "Submited";
                    }
                }
                else
                {
                    // Any other status from the procedure is returned as is, and no documents are
                    // saved.
                    Addstatus = strResult;
                }
                    
            }
            catch (Exception ex)
            {
                // Rethrown without logging here, unlike the read method, which logs before
                // rethrowing.
                throw ex;
            }

            return Addstatus;
        }

        /// <summary>
        /// Returns the full registration for the reference, or null when the procedure returns no
        /// row. The follow-up queries run only when a row is found.
        /// </summary>
        public EmployeeRegistration GetStaffDetailsbyRefNo(string EmpRefNo)
        {
            EmployeeRegistration objemprgs = new EmployeeRegistration();
            try
            {
                string query = "spGetStaffDetails";
                // QuerySingleOrDefault yields null for zero rows and throws if the procedure
                // returns more than one. Either way the placeholder object created above is
                // discarded.
                objemprgs = this.dapperConnection.QuerySingleOrDefault<EmployeeRegistration>(query, new { EmpRefNo = EmpRefNo }, commandType: CommandType.StoredProcedure);
                if (objemprgs != null)
                {
                    // The same reference is bound as @EmpCode in every follow-up query, so it is
                    // matched against the EmployeeId column of each detail table.
                    var empParam = new { EmpCode = EmpRefNo };
                    // Column aliases match FamilyMember property names so that Dapper can map
                    // them. The birth date becomes day, short month and year joined by hyphens;
                    // for example, 5 March 1990 turns into "05-Mar-1990".
                    string asqlFamilyData = "Select EmployeeId,Name FMName,REPLACE(DATE_FORMAT(DOB,'%d %b %Y'), ' ', '-')" +
                        "FMDateofBirth,Age FMAge,Gender FMGender,Relation FMRelation,WorkNo FMWork,MobileNo FMMobileNo " +
                        "from EmployeeFamilyInfo where EmployeeId=@EmpCode";
                    objemprgs.FamilyMemberData = this.dapperConnection.Query<FamilyMember>(asqlFamilyData, empParam).AsList<FamilyMember>();
                    // Children's birth dates use the same hyphenated format as family members.
                    string asqlChildrenData = "Select EmployeeId,ChildrenName ChildName,REPLACE(DATE_FORMAT(ChildrenDob,'%d %b %Y'), ' ', '-')ChildDateofBirth ,Age ChildAge,Gender ChildGender,MartialStatus ChildMaritalStatus from EmployeesChildrenDetails where EmployeeId=@EmpCode";
                    objemprgs.ChildrensData = this.dapperConnection.Query<Childrens>(asqlChildrenData, empParam).AsList<Childrens>();
                    string asqlQualificationData = "Select EmployeeId, Class AcademicClass,UniversityName NameofUniversity ,FromYear" +
                          " ,ToYear,Percentage from EmployeeQualifications where EmployeeId=@EmpCode";
                    objemprgs.AcademicQualificationData = this.dapperConnection.Query<AcademicQualification>(asqlQualificationData, empParam).AsList<AcademicQualification>();
                    string asqlTechnicalData = " Select EmployeeId,TechnicalSkills TechnicalSkill," +
                        "Experience ExperienceYears from EmployeeTechQualifications where EmployeeId=@EmpCode";
                    objemprgs.TechnicalData = this.dapperConnection.Query<TechnicalQualification>(asqlTechnicalData, empParam).AsList<TechnicalQualification>();
                    
                    // Experience history is queried only when Experience is exactly "Experienced".
                    // Otherwise ExperienceData keeps whatever the mapped object started with.
                    if (objemprgs.Experience == "Experienced")
                    {
                        string asExperiencedData = "Select EmployeeId,OrganizationName OrganisationName,FromYear,ToYear,RoleDesignation  Role from EmployeeHistory  EmployeeFamilyInfo where EmployeeId=@EmpCode";
                        objemprgs.ExperienceData = this.dapperConnection.Query<ExperienceHistory>(asExperiencedData, empParam).AsList<ExperienceHistory>();
                    }
                    // Stored documents come back with their binary content in DocBinaryData,
                    // together with name and file type.
                    string asqlGetEmpDocumentData = "Select EmployeeId,[FileName] DocName,[Image] DocBinaryData,FileType FileType from EmployeesUploadDocuments where EmployeeId=@EmpCode";
                    objemprgs.DocumentData = this.dapperConnection.Query<EmpDocument>(asqlGetEmpDocumentData, empParam).AsList<EmpDocument>();
                    EmpSalaryRuleData objEsalrs = new EmpSalaryRuleData();
                    List<StaffSalaryHeads> EarningSalaryHeadList = new List<StaffSalaryHeads>();
                    List<StaffSalaryHeadDesignList> EmpSalaryHeadShow = new List<StaffSalaryHeadDesignList>();
                    // Heads are sorted by name, so after the split each earning and deduction list
                    // is alphabetical. The display rows below pair them by that position, not by
                    // any link between the heads.
                    string asqlSalaryHeadData = "Select SalaryHead HeadName,Amount StaffAmount,Type HeadType from EmployeeSalaryHeadDetails where EmployeeId=@EmpCode  ORDER BY HeadName ASC";
                    EarningSalaryHeadList = this.dapperConnection.Query<StaffSalaryHeads>(asqlSalaryHeadData, empParam).AsList<StaffSalaryHeads>();
                    // Consumers tell the two cases apart by the strings "SalaryExist" and
                    // "SalaryNotExist".
                    if (EarningSalaryHeadList.Count > 0)
                    {
                        objemprgs.SalaryExist = "SalaryExist";
                        // The match is case-sensitive and exact. A head typed as anything other
                        // than "Earning" or "Deduction" lands in neither list and is left out of
                        // totals and rows.
                        objEsalrs.EarningSalaryHeadList = EarningSalaryHeadList.Where(x => x.HeadType == "Earning").ToList();
                        objEsalrs.DeductionSalaryHeadList = EarningSalaryHeadList.Where(x => x.HeadType == "Deduction").ToList();
                        // Worked case: earnings 1000 and 500.255 with one deduction of 200 give a
                        // gross of 1500.255 and a net of 1300.255. Math.Round to 2 places, which
                        // rounds midpoints to even, then stores "1500.26", "200" and "1300.26".
                        decimal sum = objEsalrs.EarningSalaryHeadList.Sum(x => (decimal)x.StaffAmount);
                        decimal sumd = objEsalrs.DeductionSalaryHeadList.Sum(x => (decimal)x.StaffAmount);
                        decimal TotalAmt = sum - sumd;
                        objEsalrs.GrossAmount = Math.Round(decimal.Parse(sum.ToString()), 2).ToString();
                        objEsalrs.TotalDeduction = Math.Round(decimal.Parse(sumd.ToString()), 2).ToString();
                        objEsalrs.NetAmount = Math.Round(decimal.Parse(TotalAmt.ToString()), 2).ToString();
                        int Earncount = objEsalrs.EarningSalaryHeadList.Count;
                        int Deducount = objEsalrs.DeductionSalaryHeadList.Count;
                        // The table gets as many rows as the longer list. For example, 3 earnings
                        // and 1 deduction produce 3 rows: row 0 holds both sides, rows 1 and 2
                        // hold only an earning, and the type is "Earning". The shorter side's
                        // fields stay unset in the extra rows.
                        if (Earncount > Deducount)
                        {
                            objEsalrs.MaxHeadCount = Earncount;
                            objEsalrs.MaxHeadCountType = "Earning";
                            for (int i = 0; i < Earncount; i++)
                            {
                                StaffSalaryHeadDesignList objglist = new StaffSalaryHeadDesignList();
                                StaffSalaryHeads objEsh = objEsalrs.EarningSalaryHeadList[i];
                                objglist.EarningHeadName = objEsh.HeadName;
                                objglist.EarningHeadAmount = Convert.ToDecimal(objEsh.StaffAmount);
                                objglist.EarningAmountType = objEsh.Type;
                                if (i < Deducount)
                                {
                                    StaffSalaryHeads objDsh = objEsalrs.DeductionSalaryHeadList[i];
                                    objglist.DeductionHeadName = objDsh.HeadName;
                                    objglist.DeductionHeadAmount = Convert.ToDecimal(objDsh.StaffAmount);
                                    objglist.DeductionAmountType = objDsh.Type;
                                }

                                EmpSalaryHeadShow.Add(objglist);
                            }
                        }
                        else if (Earncount < Deducount)
                        {
                            objEsalrs.MaxHeadCount = Deducount;
                            objEsalrs.MaxHeadCountType = "Deduction";
                            for (int i = 0; i < Deducount; i++)
                            {
                                StaffSalaryHeadDesignList objglist = new StaffSalaryHeadDesignList();
                                StaffSalaryHeads objDsh = objEsalrs.DeductionSalaryHeadList[i];
                                objglist.DeductionHeadName = objDsh.HeadName;
                                objglist.DeductionHeadAmount = Convert.ToDecimal(objDsh.StaffAmount);
                                objglist.DeductionAmountType = objDsh.Type;
                                if (i < Earncount)
                                {
                                    StaffSalaryHeads objEsh = objEsalrs.EarningSalaryHeadList[i];
                                    objglist.EarningHeadName = objEsh.HeadName;
                                    objglist.EarningHeadAmount = Convert.ToDecimal(objEsh.StaffAmount);
                                    objglist.EarningAmountType = objEsh.Type;
                                }

                                EmpSalaryHeadShow.Add(objglist);
                            }
                        }
                        else if (Earncount == Deducount)
                        {
                            objEsalrs.MaxHeadCount = Earncount;
                            objEsalrs.MaxHeadCountType = "BothAreSame";
                            for (int i = 0; i < Deducount; i++)
                            {
                                StaffSalaryHeadDesignList objglist = new StaffSalaryHeadDesignList();
                                StaffSalaryHeads objEsh = objEsalrs.EarningSalaryHeadList[i];
                                objglist.EarningHeadName = objEsh.HeadName;
                                objglist.EarningHeadAmount = Convert.ToDecimal(objEsh.StaffAmount);
                                objglist.EarningAmountType = objEsh.Type;
                                StaffSalaryHeads objDsh = objEsalrs.DeductionSalaryHeadList[i];
                                objglist.DeductionHeadName = objDsh.HeadName;
                                objglist.DeductionHeadAmount = Convert.ToDecimal(objDsh.StaffAmount);
                                objglist.DeductionAmountType = objDsh.Type;
                                EmpSalaryHeadShow.Add(objglist);
                            }
                        }
                        // Rows are attached only in this branch; with no salary heads,
                        // AllSalaryHeadList is left as EmpSalaryRuleData's default.
                        objEsalrs.AllSalaryHeadList = EmpSalaryHeadShow;
                    }
                    else
                    {
                        objemprgs.SalaryExist = "SalaryNotExist";
                    }
                    // Assigned in both cases. Without salary heads it is a fresh object with no
                    // totals set here.
                    objemprgs.SalaryRuleData = objEsalrs;
                }
            }
            catch (Exception ex)
            {
                // Logs with this method's name before rethrowing, so callers still see the
                // failure.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetStaffDetailsbyRefNo");
                throw ex;
            }
            // Null when no registration matched; otherwise the record with all detail lists that
            // were loaded.
            return objemprgs;
        }
        #endregion
    }
}
