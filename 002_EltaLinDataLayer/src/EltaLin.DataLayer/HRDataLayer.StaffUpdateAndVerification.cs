/*
 * Writes and reads staff records through stored procedures on the shared _namedDb and
 * dapperConnection, with the _commandTimeOut limit applied to the Enterprise Library commands.
 * UpdateStaffRegistration sends one registration as a flat parameter list. Only when the procedure
 * answers "Submited" does it hand each attached document to SaveDocuments, and it reports success
 * only if every document also answers "Submited". DeleteStaffData and SaveDocuments share the same
 * pattern: an output status parameter is read back and returned as text. GetVerificationStaff
 * lists staff for a role, and GetSalaryHeadsForCategory builds a salary breakdown with totals and
 * a side-by-side earning/deduction table.
 */
using Dapper;
using TalvaroTestApplication.Utilities;
using EltaLin.DataLayer.Data_Entities;
using EltaLin.DataLayer.Data_Entities.HRDataEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace EltaLin.DataLayer
{
    public partial class HRDataLayer
    {
        #region Staff Registration
        public string UpdateStaffRegistration(EmployeeRegistration empReg)
        {
            // Starts empty and is replaced on every path that completes without an exception.
            var Status = "";
            try
            {
                // The command is built on the class-wide _namedDb instance, so all methods in this
                // class send their commands to the same database.
                var db = _namedDb;
                var sqlComm = db.GetStoredProcCommand("spUpdateStaffRegistration");
                sqlComm.CommandTimeout = _commandTimeOut;
                // Each property goes into its own named parameter, and most are sent as
                // DbType.String whatever their type on EmployeeRegistration. Only the designation,
                // transit days, department and role ids are sent as Int32, and the UAN flag as
                // Boolean. The names must match the procedure's parameter names exactly, including
                // spellings such as @Martialstatus and @Uanexist.
                db.AddInParameter(sqlComm, "@EmpRefNo", DbType.String, empReg.EmpRefNo);
                db.AddInParameter(sqlComm, "@JoiningType", DbType.String, empReg.JoiningType);
                db.AddInParameter(sqlComm, "@EmpCategory", DbType.String, empReg.Category);
                db.AddInParameter(sqlComm, "@Appointmenttype", DbType.String, empReg.Appointmenttype);
                db.AddInParameter(sqlComm, "@FirstName", DbType.String, empReg.FirstName);
                db.AddInParameter(sqlComm, "@LastName", DbType.String, empReg.LastName);
                db.AddInParameter(sqlComm, "@MiddleName", DbType.String, empReg.MiddleName);
                db.AddInParameter(sqlComm, "@DOB", DbType.String, empReg.DateofBirth);
                db.AddInParameter(sqlComm, "@Age", DbType.String, empReg.EmpAge);
                db.AddInParameter(sqlComm, "@Gender", DbType.String, empReg.Gender);
                db.AddInParameter(sqlComm, "@Martialstatus", DbType.String, empReg.MartialStatus);
                db.AddInParameter(sqlComm, "@DOMarriage", DbType.String, empReg.DateofMarriage);
                db.AddInParameter(sqlComm, "@NomineeName", DbType.String, empReg.NomineeName);
                db.AddInParameter(sqlComm, "@Relation", DbType.String, empReg.NomineeRelation);
                db.AddInParameter(sqlComm, "@NomineeDOB", DbType.String, empReg.NomineeDateofBirth);
                db.AddInParameter(sqlComm, "@NomineeAge", DbType.String, empReg.NomineeAge);
                db.AddInParameter(sqlComm, "@ContactWorkPhoneNo", DbType.String, empReg.ContactWorkPhone);
                db.AddInParameter(sqlComm, "@Mobileno", DbType.String, empReg.ContactMobile);
                db.AddInParameter(sqlComm, "@PlaceOfBirth", DbType.String, empReg.PlaceofBirth);
                db.AddInParameter(sqlComm, "@MailId", DbType.String, empReg.WorkEmail);
                db.AddInParameter(sqlComm, "@PermanentAddress", DbType.String, empReg.PermanentAddress);
                db.AddInParameter(sqlComm, "@PresentAddress", DbType.String, empReg.PresentAddress);
                db.AddInParameter(sqlComm, "@Experience", DbType.String, empReg.Experience);
                db.AddInParameter(sqlComm, "@DesignationId", DbType.Int32, empReg.DesignationId);
                db.AddInParameter(sqlComm, "@Joiningdate", DbType.String, empReg.JoiningDate);
                db.AddInParameter(sqlComm, "@JobType", DbType.String, empReg.JobType);
                db.AddInParameter(sqlComm, "@JoiningCC", DbType.String, empReg.JoiningCostCenter);
                db.AddInParameter(sqlComm, "@Transitdays", DbType.Int32, empReg.TransitDay);
                db.AddInParameter(sqlComm, "@ReportTo", DbType.String, empReg.ReportTo);
                db.AddInParameter(sqlComm, "@DepartmentId", DbType.Int32, empReg.DepartmentId);
                db.AddInParameter(sqlComm, "@BankName", DbType.String, empReg.BankName);
                db.AddInParameter(sqlComm, "@BankAccountNo", DbType.String, empReg.BankAccountNo);
                db.AddInParameter(sqlComm, "@IFSCCode", DbType.String, empReg.IFSCcode);
                db.AddInParameter(sqlComm, "@BankAddress", DbType.String, empReg.BankAddress);
                db.AddInParameter(sqlComm, "@FMNames", DbType.String, empReg.FMName);
                db.AddInParameter(sqlComm, "@FMDOBs", DbType.String, empReg.FMDateofBirth);
                db.AddInParameter(sqlComm, "@FMAges", DbType.String, empReg.FMAge);
                db.AddInParameter(sqlComm, "@FMGenders", DbType.String, empReg.FMGender);
                db.AddInParameter(sqlComm, "@FMRelations", DbType.String, empReg.FMRelation);
                db.AddInParameter(sqlComm, "@FMWorkPhonenos", DbType.String, empReg.FMWork);
                db.AddInParameter(sqlComm, "@FMMobilenos", DbType.String, empReg.FMMobileNo);
                db.AddInParameter(sqlComm, "@ChildNames", DbType.String, empReg.ChildName);
                db.AddInParameter(sqlComm, "@ChildDOBs", DbType.String, empReg.ChildDateofBirth);
                db.AddInParameter(sqlComm, "@ChildAges", DbType.String, empReg.ChildAge);
                db.AddInParameter(sqlComm, "@ChildGenders", DbType.String, empReg.ChildGender);
                db.AddInParameter(sqlComm, "@ChildMaritals", DbType.String, empReg.ChildMaritalStatus);
                db.AddInParameter(sqlComm, "@AdClasses", DbType.String, empReg.AcademicClass);
                db.AddInParameter(sqlComm, "@AdUniversities", DbType.String, empReg.NameofUniversity);
                db.AddInParameter(sqlComm, "@AdFromyears", DbType.String, empReg.FromYear);
                db.AddInParameter(sqlComm, "@AdToyears", DbType.String, empReg.ToYear);
                db.AddInParameter(sqlComm, "@AdPercents", DbType.String, empReg.Percentage);
                db.AddInParameter(sqlComm, "@TechSkills", DbType.String, empReg.TechnicalSkill);
                db.AddInParameter(sqlComm, "@TechExperiences", DbType.String, empReg.ExperienceYears);
                db.AddInParameter(sqlComm, "@HTOrganisations", DbType.String, empReg.OrganisationName);
                db.AddInParameter(sqlComm, "@HTFromyears", DbType.String, empReg.ExpFromYear);
                db.AddInParameter(sqlComm, "@HTToyears", DbType.String, empReg.ExpToYear);
                db.AddInParameter(sqlComm, "@HTRoles", DbType.String, empReg.Role);
                db.AddInParameter(sqlComm, "@SalaryHeads", DbType.String, empReg.SalaryHeads);
                db.AddInParameter(sqlComm, "@SalaryHeadAmounts", DbType.String, empReg.SalHeadAmounts);
                db.AddInParameter(sqlComm, "@SalaryHeadTypes", DbType.String, empReg.SalaryHeadTypes);
                db.AddInParameter(sqlComm, "@Uanexist", DbType.Boolean, empReg.UANExist);
                db.AddInParameter(sqlComm, "@UANNo", DbType.String, empReg.UANNumber);
                db.AddInParameter(sqlComm, "@Status", DbType.String, empReg.Status);
                db.AddInParameter(sqlComm, "@Createdby", DbType.String, empReg.Createdby);
                db.AddInParameter(sqlComm, "@Roleid", DbType.Int32, empReg.RoleId);
                db.AddInParameter(sqlComm, "@Aadharno", DbType.String, empReg.AdharNo);
                db.AddInParameter(sqlComm, "@Panno", DbType.String, empReg.PanNo);
                // The procedure reports its result here instead of through a return value or
                // result set; the output parameter is sized for up to 500 characters of status
                // text.
                db.AddOutParameter(sqlComm, "@Addstatus", DbType.String, 500);
                db.ExecuteNonQuery(sqlComm);
                // If the procedure leaves @Addstatus as DBNull, ToString gives an empty string, so
                // the method falls to the else branch and returns "".
                string AddUpdateStatus = db.GetParameterValue(sqlComm, "@Addstatus").ToString();
                // Documents are saved only after the main update reports "Submited"; any other
                // status skips all document saves.
                if (AddUpdateStatus == "Submited")
                {
                    int DocsAdded = 0;
                    // DocumentData is read directly with Count, so it is expected to be a non-null
                    // list even when there are no documents.
                    int DocumentsCount = empReg.DocumentData.Count;
                    if (DocumentsCount > 0)
                    {
                        // Each document is saved by its own SaveDocuments call, with the
                        // registration's EmpRefNo, Action, Createdby and RoleId passed through
                        // unchanged.
                        foreach (EmpDocument Doc in empReg.DocumentData)
                        {
                            string DocInsertStatus = SaveDocuments(Doc, empReg.EmpRefNo, empReg.Action, empReg.Createdby, empReg.RoleId);
                            if (DocInsertStatus == "Submited")
                            {
                                DocsAdded = DocsAdded + 1;
                            }
                        }
                        // The result is all-or-nothing by count. For example, with 3 documents of
                        // which 2 return "Submited", DocsAdded is 2 and the method reports
                        // "Something Went Wrong". The main update and the 2 saved documents have
                        // already been executed by then, and this method issues nothing to undo
                        // them.
                        if (DocsAdded == DocumentsCount)
                        {
                            Status = "Submited";
                        }
                        else
                        {
                            Status = "Something Went Wrong";
                        }
                    }
                    else
                    {
                        // With an empty document list, success depends only on the main update.
                        Status = "Submited";
                    }
                }
                else
                {
                    // Passes the procedure's own message back to the caller unchanged.
                    Status = db.GetParameterValue(sqlComm, "@Addstatus").ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return Status;
        }
        #endregion

        #region SaveDocuments
        public string SaveDocuments(EmpDocument Doc, string EmployeeId, string Action, string Createdby, int Roleid)
        {
            var Status = "";
            try
            {
                var db = _namedDb;
                var sqlComm = db.GetStoredProcCommand("spInsertEmpDocuments");
                sqlComm.CommandTimeout = _commandTimeOut;
                db.AddInParameter(sqlComm, "@DocNames", DbType.String, Doc.DocName);
                // The document content travels as DbType.Binary, so DocBinaryData is passed
                // through as bytes, not as text.
                db.AddInParameter(sqlComm, "@DocImages", DbType.Binary, Doc.DocBinaryData);
                db.AddInParameter(sqlComm, "@Filetype", DbType.String, Doc.FileType);
                db.AddInParameter(sqlComm, "@Roleid", DbType.Int32, Roleid);
                db.AddInParameter(sqlComm, "@EmpId", DbType.String, EmployeeId);
                db.AddInParameter(sqlComm, "@Action", DbType.String, Action);
                db.AddInParameter(sqlComm, "@Createdby", DbType.String, Createdby);
                db.AddOutParameter(sqlComm, "@Addstatus", DbType.String, 500);
                db.ExecuteNonQuery(sqlComm);
                string AddUpdateStatus = db.GetParameterValue(sqlComm, "@Addstatus").ToString();
                // Both branches end up returning the same @Addstatus value; the check only fixes
                // the literal "Submited" when it matches.
                if (AddUpdateStatus == "Submited")
                {
                    Status = "Submited";
                }
                else
                {
                    Status = db.GetParameterValue(sqlComm, "@Addstatus").ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return Status;
        }
        #endregion

        #region DeleteStaffData
        public string DeleteStaffData(string Id)
        {
            // Starts as null but is assigned on every path that completes without an exception.
            string Status = null;
            try
            {
                var db = _namedDb;
                var sqlComm = db.GetStoredProcCommand("spStaffData");
                sqlComm.CommandTimeout = _commandTimeOut;
                db.AddInParameter(sqlComm, "@EmpId", DbType.String, Id);
                // The status comes back through this 500-character output parameter; a DBNull
                // value becomes "" after ToString.
                db.AddOutParameter(sqlComm, "@Deletestatus", DbType.String, 500);
                db.ExecuteNonQuery(sqlComm);
                string AddUpdateStatus = db.GetParameterValue(sqlComm, "@Deletestatus").ToString();
                if (AddUpdateStatus == "Submited")
                {
                    Status = "Submited";
                }
                else
                {
                    Status = db.GetParameterValue(sqlComm, "@Deletestatus").ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return Status;
        }
        #endregion

        #region Get Staff to Verification
        /// <summary>
        /// Returns the rows of spGetVerificationStaff for a role, mapped by Dapper onto
        /// EmployeeRegistration properties by column name. An empty result gives an empty list, not
        /// null.
        /// </summary>
        public List<EmployeeRegistration> GetVerificationStaff(int Roleid)
        {
            List<EmployeeRegistration> List = new List<EmployeeRegistration>();
            try
            {
                string procName = "spGetVerificationStaff";
                // Dapper turns this anonymous object's property names into procedure parameters,
                // so the procedure must declare a parameter named Roleip for the role id to bind.
                var p = new
                {
                    Roleip = Roleid
                };
                var list = dapperConnection.Query<EmployeeRegistration>(procName, p, commandType: CommandType.StoredProcedure);
                List = list.ToList();
            }
            catch (Exception ex)
            {
                // Failures are logged with the method name appended to _dataLayer, then rethrown
                // so the caller still sees the exception.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationStaff");
                throw ex;
            }
            return List;
        }
        #endregion

        #region GetSalaryHeadsForCategory
        /// <summary>
        /// Builds a salary breakdown for a staff category and cost-centre code in two steps. The
        /// first procedure supplies the basic amount and state id, and the second supplies the
        /// heads calculated from them. RuleStatus is "RuleNotExist" when no row comes back or Basic
        /// is 0. It is "RuleExist" when heads are found, and it is not set here when the second
        /// procedure returns no heads.
        /// </summary>
        public EmpSalaryRuleData GetSalaryHeadsForCategory(int CategoryId, string CCCode)
        {
            EmpSalaryRuleData Result = new EmpSalaryRuleData();
            List<StaffSalaryHeads> SalaryHeads = new List<StaffSalaryHeads>();
            List<StaffSalaryHeadDesignList> AllSalaryHeadList = new List<StaffSalaryHeadDesignList>();
            CategorySalaryRuleData CategorySalaryRuleData = new CategorySalaryRuleData();
            try
            {
                string procName = "spCheckSalaryRuleForStaffCategory";
                var para = new
                {
                    categoryId = CategoryId,
                    CCCode = CCCode
                };
                // QuerySingleOrDefault yields null for no row and throws if the procedure returns
                // more than one row.
                CategorySalaryRuleData = dapperConnection.QuerySingleOrDefault<CategorySalaryRuleData>(procName, para, commandType: CommandType.StoredProcedure);
                if (CategorySalaryRuleData != null)
                {
                    if (CategorySalaryRuleData.Basic != 0)
                    {
                        if (CategorySalaryRuleData != null)
                        {
                            // The category id, the state id from the first lookup and the basic
                            // amount are all sent to the second procedure, so the head amounts it
                            // returns depend on all three.
                            string procName2 = "spGetSalaryRulesbyCategoryId";
                            var para2 = new
                            {
                                CategoryIdIp = CategoryId,
                                StateIdIp = CategorySalaryRuleData.StateId,
                                basicIp = CategorySalaryRuleData.Basic
                            };
                            var list = dapperConnection.Query<StaffSalaryHeads>(procName2, para2, commandType: CommandType.StoredProcedure);
                            SalaryHeads = list.ToList();
                            // With zero heads returned, Result keeps its constructed values apart
                            // from nothing: no totals, lists or RuleStatus are set.
                            if (SalaryHeads.Count > 0)
                            {
                                // Basic pay is not a row from the procedure, so it is synthesized
                                // here as an "Earning" head of type "Rs". Its amount is rounded to
                                // two decimals through a string round trip; for example, Basic
                                // 15000.456 becomes "15000.46" and 15000.46m.
                                StaffSalaryHeads BasicPay = new StaffSalaryHeads();
                                BasicPay.HeadName = "Basic Pay";
                                string BasicAmount = Math.Round(decimal.Parse(Convert.ToString(CategorySalaryRuleData.Basic)), 2).ToString();
                                BasicPay.Amount = BasicAmount;
                                BasicPay.Basic = Convert.ToDecimal(BasicAmount);
                                BasicPay.HeadType = "Earning";
                                BasicPay.Type = "Rs";
                                BasicPay.StaffAmount = Convert.ToDecimal(BasicAmount);
                                Result.RuleStatus = "RuleExist";
                                Result.Basic = CategorySalaryRuleData.Basic;
                                Result.EarningSalaryHeadList = SalaryHeads.Where(x => x.HeadType == "Earning").ToList();
                                // Inserting at index 0 places Basic Pay first in the earnings, and
                                // it also guarantees at least one earning row in the table built
                                // below.
                                Result.EarningSalaryHeadList.Insert(0,BasicPay);
                                Result.BonusSalaryHeadList = SalaryHeads.Where(x => x.HeadType == "Bonus").ToList();

                                // Bonus heads are appended after the earnings, so they count
                                // toward Gross and are also kept in BonusSalaryHeadList. Heads
                                // whose HeadType is not "Earning", "Bonus" or "Deduction" are
                                // ignored.
                                Result.EarningSalaryHeadList = Result.EarningSalaryHeadList.Concat(Result.BonusSalaryHeadList).ToList();
                                Result.DeductionSalaryHeadList = SalaryHeads.Where(x => x.HeadType == "Deduction").ToList();
                                // Totals use StaffAmount. For example, with Basic 15000, one
                                // earning of 6000, a bonus of 1000 and a deduction of 1800, Gross
                                // is 22000, Deduction 1800 and Net 20200; each is then rounded to
                                // two decimals and stored as text.
                                decimal Gross = Result.EarningSalaryHeadList.Sum(x => x.StaffAmount);
                                decimal Deduction = Result.DeductionSalaryHeadList.Sum(x => x.StaffAmount);
                                decimal Net = Gross - Deduction;
                                Result.GrossAmount = Math.Round(decimal.Parse(Gross.ToString()), 2).ToString();
                                Result.TotalDeduction = Math.Round(decimal.Parse(Deduction.ToString()), 2).ToString();
                                Result.NetAmount = Math.Round(decimal.Parse(Net.ToString()), 2).ToString();
                                // The table below pairs earning k with deduction k on row k and
                                // has as many rows as the longer list. For example, 4 earnings and
                                // 2 deductions give 4 rows, and rows 3 and 4 carry only earning
                                // fields.
                                int EarningCount = Result.EarningSalaryHeadList.Count;
                                int DeductionCount = Result.DeductionSalaryHeadList.Count;
                                if (EarningCount > DeductionCount)
                                {
                                    Result.MaxHeadCount = EarningCount;
                                    Result.MaxHeadCountType = "Earning";
                                    for (int k = 0; k < EarningCount; k++)
                                    {
                                        StaffSalaryHeadDesignList TempSalHeadsList = new StaffSalaryHeadDesignList();
                                        StaffSalaryHeads Earning = Result.EarningSalaryHeadList[k];
                                        TempSalHeadsList.EarningHeadName = Earning.HeadName;
                                        TempSalHeadsList.EarningHeadAmount = Convert.ToDecimal(Earning.StaffAmount);
                                        TempSalHeadsList.EarningAmountType = Earning.Type;
                                        // Past the end of the shorter deduction list, the
                                        // deduction fields of the row are left at their defaults.
                                        if (k < DeductionCount)
                                        {
                                            StaffSalaryHeads Deduction1 = Result.DeductionSalaryHeadList[k];
                                            TempSalHeadsList.DeductionHeadName = Deduction1.HeadName;
                                            TempSalHeadsList.DeductionHeadAmount = Convert.ToDecimal(Deduction1.StaffAmount);
                                            TempSalHeadsList.DeductionAmountType = Deduction1.Type;
                                        }
                                        AllSalaryHeadList.Add(TempSalHeadsList);
                                    }
                                }
                                else if (EarningCount < DeductionCount)
                                {
                                    Result.MaxHeadCount = DeductionCount;
                                    Result.MaxHeadCountType = "Deduction";
                                    for (int k = 0; k < DeductionCount; k++)
                                    {
                                        StaffSalaryHeadDesignList TempSalHeadsList = new StaffSalaryHeadDesignList();
                                        StaffSalaryHeads Deduction1 = Result.DeductionSalaryHeadList[k];
                                        TempSalHeadsList.DeductionHeadName = Deduction1.HeadName;
                                        TempSalHeadsList.DeductionHeadAmount = Convert.ToDecimal(Deduction1.StaffAmount);
                                        TempSalHeadsList.DeductionAmountType = Deduction1.Type;
                                        // Mirror of the earning-longer case: rows beyond the last
                                        // earning carry only deduction fields.
                                        if (k < EarningCount)
                                        {
                                            StaffSalaryHeads Earning = Result.EarningSalaryHeadList[k];
                                            TempSalHeadsList.EarningHeadName = Earning.HeadName;
                                            TempSalHeadsList.EarningHeadAmount = Convert.ToDecimal(Earning.StaffAmount);
                                            TempSalHeadsList.EarningAmountType = Earning.Type;
                                        }
                                        AllSalaryHeadList.Add(TempSalHeadsList);
                                    }
                                }
                                else if (EarningCount == DeductionCount)
                                {
                                    Result.MaxHeadCount = EarningCount;
                                    Result.MaxHeadCountType = "BothAreSame";
                                    for (int k = 0; k < DeductionCount; k++)
                                    {
                                        StaffSalaryHeadDesignList TempSalHeadsList = new StaffSalaryHeadDesignList();
                                        StaffSalaryHeads Earning = Result.EarningSalaryHeadList[k];
                                        TempSalHeadsList.EarningHeadName = Earning.HeadName;
                                        TempSalHeadsList.EarningHeadAmount = Convert.ToDecimal(Earning.StaffAmount);
                                        TempSalHeadsList.EarningAmountType = Earning.Type;
                                        StaffSalaryHeads Deduction2 = Result.DeductionSalaryHeadList[k];
                                        TempSalHeadsList.DeductionHeadName = Deduction2.HeadName;
                                        TempSalHeadsList.DeductionHeadAmount = Convert.ToDecimal(Deduction2.StaffAmount);
                                        TempSalHeadsList.DeductionAmountType = Deduction2.Type;
                                        AllSalaryHeadList.Add(TempSalHeadsList);
                                    }
                                }
                                // The paired table is attached only on the path where heads were
                                // found.
                                Result.AllSalaryHeadList = AllSalaryHeadList;
                            }
                        }
                        else
                        {
                            Result.RuleStatus = "RuleNotExist";
                        }
                    }
                    else
                    {
                        Result.RuleStatus = "RuleNotExist";
                    }
                }
                else
                {
                    Result.RuleStatus = "RuleNotExist";
                }
            }
            catch (Exception ex)
            {
                // Logged with the method name, then rethrown so the caller still receives the
                // exception.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetSalaryHeadsForCategory");
                throw ex;
            }
            return Result;
        }
        #endregion
    }
}
