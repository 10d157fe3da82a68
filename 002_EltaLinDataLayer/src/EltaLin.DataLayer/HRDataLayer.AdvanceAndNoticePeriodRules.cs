/*
 * Reads and writes HR rule settings for earned or paid leave, long-term and salary advances,
 * notice periods and staff salary or minimum wage. Reads run SQL through Dapper on the shared
 * dapperConnection, then issue one more lookup query per returned row to fill in display names or
 * child lists. Writes call stored procedures through the Enterprise Library database _namedDb,
 * using the shared _commandTimeOut, and return the text the procedure places in its status output
 * parameter. Read methods log a failure through _logHelper and rethrow it. Write methods rethrow
 * without logging.
 */
using Dapper;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using TalvaroTestApplication.Utilities;
using EltaLin.DataLayer.Data_Entities;
using EltaLin.DataLayer.Data_Entities.HRDataEntities;

namespace EltaLin.DataLayer
{
    public partial class HRDataLayer
    {
        #region Employee HR Advance rule

        // Used to Get All EL or Paid Leave rules
        public List<ELorPaidLeaveRule> GetAllLPaidLeavesData()
        {
            // lOrPaidLeaves is the result list; dt holds the raw rows from the first query before
            // they are copied and enriched.
            List<ELorPaidLeaveRule> lOrPaidLeaves = new List<ELorPaidLeaveRule>();
            List<ELorPaidLeaveRule> dt = new List<ELorPaidLeaveRule>();

            try
            {
                // Only approved rules are read, and the inner join drops any rule whose
                // LeaveTypeId has no LeaveTypeMaster row. Column aliases match the
                // ELorPaidLeaveRule property names so Dapper can map them. The date comes back as
                // text: day, short month name and year, joined by hyphens.
                string qry = @"Select ELPaidLeaveId,REPLACE(DATE_FORMAT(EffectiveDate,'%d %b %Y'),' ', '-')EffectiveDate,CarryFwdToNextYear CarryforwardToNextYear,
                                        EmpCategoryId ELPaidCategoryId,h.LeaveTypeId LeaveTypeId,LeaveType,NoOfLeaves NoofLeaves,Creditedby
                                        from HRELPaidLeaveRules h 
                                        join LeaveTypeMaster l on h.LeaveTypeId=l.LeaveTypeid 
                                        where h.status='Approved'";
                               

                // All rows are buffered first; the loop below then adds up to three queries per
                // rule, so N rules cost up to 1 + 3N round trips.
                dt = (from dataValue in dapperConnection.Query<ELorPaidLeaveRule>(qry)
                                select dataValue).ToList<ELorPaidLeaveRule>();
                foreach (var item in dt)
                {
                    // Only the fields listed here are copied; ELPaidCategory, ELPaidState and
                    // StateId are set by the lookups below, and any other property keeps its
                    // default.
                    ELorPaidLeaveRule objLpl = new ELorPaidLeaveRule();
                    objLpl.ELPaidLeaveId = item.ELPaidLeaveId;
                    objLpl.EffectiveDate = item.EffectiveDate;
                    objLpl.CarryforwardToNextYear = item.CarryforwardToNextYear;
                    objLpl.LeaveType = item.LeaveType;
                    objLpl.LeaveTypeId = item.LeaveTypeId;
                    objLpl.ELPaidCategoryId = item.ELPaidCategoryId;
                    objLpl.NoofLeaves = item.NoofLeaves;
                    objLpl.Creditedby = item.Creditedby;

                    // A category id of 0 skips the lookup and leaves ELPaidCategory unset. If a
                    // lookup finds no category row, QuerySingleOrDefault gives null; if it finds
                    // more than one, it throws.
                    if (item.ELPaidCategoryId != 0)
                    {
                        string qyr = "Select CategoryName from EmployeeCategory where  Categoryid=@CategoryId";
                        string categoryname = dapperConnection.QuerySingleOrDefault<string>(qyr, new { CategoryId = item.ELPaidCategoryId });
                        objLpl.ELPaidCategory = categoryname;
                    }

                    // The first query does not read StateId, so it is read here from the same rule
                    // row, matched by its id, leave type, category and approved status.
                    string qry1 = "Select StateId  from HRELPaidLeaveRules  where  LeaveTypeId=@LeaveTypeId and EmpCategoryid=@CategoryId" + " and Status='Approved' and ELPaidLeaveId=@ELPaidLeaveId";
                    // QuerySingleOrDefault<int> yields 0 when no row matches, and that 0 takes the
                    // else branch below; more than one matching row throws.
                    int StateId = dapperConnection.QuerySingleOrDefault<int>(qry1, new
                    {
                        LeaveTypeId = item.LeaveTypeId,
                        CategoryId = item.ELPaidCategoryId,
                        ELPaidLeaveId = item.ELPaidLeaveId
                    });
                    
                    if (StateId != 0)
                    {
                        // The aliases State_ID and State_Name map the columns onto the State
                        // properties read just below.
                        string Statequery = "Select StateId State_ID,StateName  State_Name from CountryStates where Stateid=@StateId";
                        State stateName = dapperConnection.QuerySingleOrDefault<State>(Statequery, new { StateId = StateId });
                        objLpl.ELPaidState = stateName.State_Name;
                        objLpl.StateId = stateName.State_ID;
                    }
                    else
                    {
                        // 0 is stored as the "no state" value, and ELPaidState is left unset.
                        objLpl.StateId = 0;
                    }
                    lOrPaidLeaves.Add(objLpl);
                }

            }
            catch (Exception ex)
            {
                // A failure in the main query or in any per-row lookup is logged and rethrown, so
                // the caller never receives a partial list.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetCostCenterStatesList");
                throw ex;
            }

            return lOrPaidLeaves;
        }

        // Used to Save AdvanceRules
        public string SaveHRAdvanceRule(HRRules objHRRules)
        {
            // ret stays empty only if the procedure call never completes; otherwise it holds the
            // procedure's status text.
            string ret = "";
            try
            {
                    Database d = _namedDb;
                    // The insert is done by the spInsertHRLTAndSalaryAdvance procedure; the
                    // timeout comes from the shared _commandTimeOut setting.
                    DbCommand sc = d.GetStoredProcCommand("spInsertHRLTAndSalaryAdvance");
                    sc.CommandTimeout = _commandTimeOut;

                    // Category and service years are sent as Int32. The effective date, the limit
                    // and notice-period flags, and the DCA and SubDCA codes are sent as strings,
                    // so the procedure does any parsing or checking of them.
                    d.AddInParameter(sc, "@Categoryid", DbType.Int32, objHRRules.AdvanceRuleData.CategoryId);
                         d.AddInParameter(sc, "@Serviceyears", DbType.Int32, objHRRules.AdvanceRuleData.EmpServiceYears);
                         d.AddInParameter(sc, "@Effectivedate", DbType.String, objHRRules.AdvanceRuleData.EffectiveDate);
                         d.AddInParameter(sc, "@LTAAmountLimitExceed", DbType.String, objHRRules.AdvanceRuleData.LTAAmountLimitExceed);
                         d.AddInParameter(sc, "@LTAApplicableForNP", DbType.String, objHRRules.AdvanceRuleData.LTAApplicableForNP);
                         d.AddInParameter(sc, "@SAAmountLimitExceed", DbType.String, objHRRules.AdvanceRuleData.SAAmountLimitExceed);
                         d.AddInParameter(sc, "@SAApplicableForNP", DbType.String, objHRRules.AdvanceRuleData.SAApplicableForNP);
                         d.AddInParameter(sc, "@LtaDca", DbType.String, objHRRules.AdvanceRuleData.LTADCA);
                         d.AddInParameter(sc, "@LtaSubDca", DbType.String, objHRRules.AdvanceRuleData.LTASubDCA);
                         d.AddInParameter(sc, "@SaDca", DbType.String, objHRRules.AdvanceRuleData.SADCA);
                         d.AddInParameter(sc, "@SaSubDca", DbType.String, objHRRules.AdvanceRuleData.SASubDCA);
                         d.AddInParameter(sc, "@Createdby", DbType.String, objHRRules.CreatedBy);
                         // The procedure reports its outcome in this output parameter, which can
                         // hold up to 500 characters.
                         d.AddOutParameter(sc, "@AdvanceStatus", DbType.String, 500);
                      d.ExecuteNonQuery(sc);
                    //Storing the output of the stored procedure in a string          
                    if (d.GetParameterValue(sc, "@AdvanceStatus").ToString() == "Submited")
                    {
                        ret = "Submited";
                    }
                    else
                    {
                        ret = d.GetParameterValue(sc, "@AdvanceStatus").ToString();
                    }
            }
            catch (Exception ex)
            {
                // Unlike the read methods, the write methods do not log before rethrowing.
                throw ex;
            }
            return ret;
        }

        // Used to Delete Advance Records.
        public string DeleteAdvanceRule(HRRules objHRRules)
        {
            string ret = "";
            try
            {
                Database d = _namedDb;
                DbCommand sc = d.GetStoredProcCommand("spDeleteHRLTAndSalaryAdvance");
                sc.CommandTimeout = _commandTimeOut;
                // The row to delete is identified by AdvanceId. The category id is also passed,
                // but with DbType.String.
                d.AddInParameter(sc, "@Id", DbType.Int32, objHRRules.AdvanceRuleData.AdvanceId);
                d.AddInParameter(sc, "@Createdby", DbType.String, objHRRules.CreatedBy);
                d.AddInParameter(sc, "@CategoryID", DbType.String, objHRRules.AdvanceRuleData.CategoryId);
                d.AddOutParameter(sc, "@AdvanceStatus", DbType.String, 500);
                d.ExecuteNonQuery(sc);
                //Storing the output of the stored procedure in a string          
                if (d.GetParameterValue(sc, "@AdvanceStatus").ToString() == "Deleted")
                {
                    ret = "Deleted";
                }
                else
                {
                    ret = d.GetParameterValue(sc, "@AdvanceStatus").ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return ret;
        }

        // Used to Get Advance Rule
        public List<AdvanceRules> GetAllAdvanceRuleData()
        {
            List<AdvanceRules> objAdvanceRule = new List<AdvanceRules>();
            List<AdvanceRules> dt = new List<AdvanceRules>();

            try
            {
                // Only approved advance rules are read. Each correlated subquery builds a
                // "code,name" string for the LTA and SA DCA and SubDCA columns, and it yields NULL
                // when no matching DCA or SubDCA row exists. The date is formatted as in the leave
                // rule query.
                string qry = @"Select AdvanceId,CategoryId,EmpServiceYears,LTA_AmountLimitExceed LTAAmountLimitExceed,LTA_ApplicableForNP LTAApplicableForNP,
                                        SA_AmountLimitExceed SAAmountLimitExceed,SA_ApplicableForNP SAApplicableForNP,
                                        REPLACE(DATE_FORMAT(EffectiveDate,'%d %b %Y'),' ', '-') EffectiveDate,LTADCA,LTASubDCA,SADCA,SASubDCA,
                                        (Select CONCAT(DCACode,',',DCAName) from DCA where DCACode=h.LTADCA)LTADCAName,
                                        (select (CONCAT(SubDCACode,',',SubDCAName)) from SubDCA where SubDCACode=LTASubDCA)LTASubDCAName,
                                        (Select CONCAT(DCACode,',',DCAName) from DCA where DCACode=h.SADCA) SADCAName,
                                        (select (CONCAT(SubDCACode,',',SubDCAName)) from SubDCA where SubDCACode=SASubDCA) SASubDCAName
                                         from HRLongTermAndSalaryAdvanceRules h where status='Approved'";

                // Category names are not in this query, so each rule costs one more lookup in the
                // loop below.
                dt = (from dataValue in dapperConnection.Query<AdvanceRules>(qry)
                      select dataValue).ToList<AdvanceRules>();

                foreach (var item in dt)
                {
                    AdvanceRules objAdv = new AdvanceRules();
                    // The new object is replaced at once by item, so the list holds the objects
                    // Dapper created, and CategoryName is written straight onto them.
                    objAdv = item;
                    // A category id of 0 skips the lookup, and CategoryName stays unset.
                    if (item.CategoryId != 0)
                    {
                        string qyr = "Select CategoryName from EmployeeCategory where  Categoryid=@CategoryId";
                        string categoryname = dapperConnection.QuerySingleOrDefault<string>(qyr, new { CategoryId = item.CategoryId });
                        objAdv.CategoryName = categoryname;
                    }

                    objAdvanceRule.Add(objAdv);
                }

            }
            catch (Exception ex)
            {
                // A failure in the query or in a category lookup is logged and rethrown.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetCostCenterStatesList");
                throw ex;
            }

            return objAdvanceRule;
        }

        // Used to Get All EmpCategories
        public List<EmpCategorys> GetEmpCategoriesForAdvanceRule()
        {
            List<EmpCategorys> dtAllEmpCategories = new List<EmpCategorys>();
            try
            {
                // Returns only categories that have no approved advance rule, so a category that
                // already has one is left out. Categories whose rules are in any other status are
                // still returned.
                string qry = @"Select CategoryId,CategoryName from EmployeeCategory EC 
                                         where CategoryId not in (Select CategoryId from HRLongTermAndSalaryAdvanceRules where Status = 'Approved')";
                dtAllEmpCategories = dapperConnection.Query<EmpCategorys>(qry).AsList();
                
            }
            catch (Exception ex)
            {
                // The failure is logged under this method's name, then rethrown.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetEmpCategoriesForAdvanceRule");
                throw ex;
            }

            return dtAllEmpCategories;
        }

        #endregion

        #region Employee Notice Period rule

        // Used to Get All EmpCategories
        public List<EmpCategorys> GetEmpCategoriesForNoticePeriod()
        {
            List<EmpCategorys> dtAllEmpCategories = new List<EmpCategorys>();
            try
            {
                // Same filter as the advance rule version, but against HRNoticePeriodRules:
                // categories with an approved notice period rule are left out.
                string qry = @"Select CategoryId,CategoryName from EmployeeCategory EC 
                                         where CategoryId not in (Select CategoryId from HRNoticePeriodRules where Status = 'Approved')";
                dtAllEmpCategories = dapperConnection.Query<EmpCategorys>(qry).AsList();     
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetEmpCategoriesForNoticePeriod");
                throw ex;
            }

            return dtAllEmpCategories;
        }

        // Used to Save Notic Period Rule
        public string SaveHRNoticePeriodRule(HRRules objHRRules)
        {
            string ret = "";
            try
            {
                    Database d = _namedDb;
                    // The insert is done by the spInsertHRNoticePeridRule procedure, named exactly
                    // as it is spelled here.
                    DbCommand sc = d.GetStoredProcCommand("spInsertHRNoticePeridRule");
                    sc.CommandTimeout = _commandTimeOut;

                    // The category id, the in-probation period and the probation age are sent as
                    // Int32, while the after-probation period and the effective date are sent as
                    // strings.
                    d.AddInParameter(sc, "@Categoryid", DbType.Int32, objHRRules.EmployeeNoticePeriodRulesData.NoticePeriodCategoryId);
                    d.AddInParameter(sc, "@InProbNoticPeriod", DbType.Int32, objHRRules.EmployeeNoticePeriodRulesData.InProbServingNoticePeriod);
                    d.AddInParameter(sc, "@AfterProbNoticPeriod", DbType.String, objHRRules.EmployeeNoticePeriodRulesData.AfterProbServingNoticePeriod);
                    d.AddInParameter(sc, "@Effectivedate", DbType.String, objHRRules.EmployeeNoticePeriodRulesData.NPEffectiveDate);
                    d.AddInParameter(sc, "@Probationage", DbType.Int32, objHRRules.EmployeeNoticePeriodRulesData.ProbationAge);
                    d.AddInParameter(sc, "@Createdby", DbType.String, objHRRules.CreatedBy);
                    // The status comes back in @NPStatus, not in the @AdvanceStatus used by the
                    // advance procedures.
                    d.AddOutParameter(sc, "@NPStatus", DbType.String, 500);
                    d.ExecuteNonQuery(sc);
                    //Storing the output of the stored procedure in a string          
                    if (d.GetParameterValue(sc, "@NPStatus").ToString() == "Submited")
                    {
                        ret = "Submited";
                    }
                    else
                    {
                        ret = d.GetParameterValue(sc, "@NPStatus").ToString();
                    }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return ret;
        }

        // Used to Delete Notic Period Records.
        public string DeleteNoticePeriod(HRRules objHRRules)
        {
            string ret = "";
            try
            {
                Database d = _namedDb;
                DbCommand sc = d.GetStoredProcCommand("spDeleteNoticePeriod");
                sc.CommandTimeout = _commandTimeOut;
                // The rule is identified by NoticePeriodId. The category id is also passed, but
                // with DbType.String.
                d.AddInParameter(sc, "@Id", DbType.Int32, objHRRules.EmployeeNoticePeriodRulesData.NoticePeriodId);
                d.AddInParameter(sc, "@Createdby", DbType.String, objHRRules.CreatedBy);
                d.AddInParameter(sc, "@CategoryID", DbType.String, objHRRules.EmployeeNoticePeriodRulesData.NoticePeriodCategoryId);
                d.AddOutParameter(sc, "@NPStatus", DbType.String, 500);
                d.ExecuteNonQuery(sc);
                //Storing the output of the stored procedure in a string          
                if (d.GetParameterValue(sc, "@NPStatus").ToString() == "Deleted")
                {
                    ret = "Deleted";
                }
                else
                {
                    ret = d.GetParameterValue(sc, "@NPStatus").ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return ret;
        }

        // Used to Get All Notice Period Rule
        public List<EmployeeNoticePeriodRules> GetNoticePeriodRule()
        {
            List<EmployeeNoticePeriodRules> dtAllEmpCategories = new List<EmployeeNoticePeriodRules>();
            try
            {
                // Only approved rules are read. AfterIProbationNoticePeriod is the stored column
                // name, and it is aliased to the entity property. This query is the same as the
                // one in GetNoticePeriodData, but it leaves NoticePeriodCategory unset.
                string qry = @"Select NoticePeriodId,InProbationNoticePeriod InProbServingNoticePeriod,AfterIProbationNoticePeriod AfterProbServingNoticePeriod,CategoryId NoticePeriodCategoryId,REPLACE(DATE_FORMAT(EffectiveDate,'%d %b %Y'),' ', '-')NPEffectiveDate,ProbationAge from HRNoticePeriodRules where status='Approved'";
                dtAllEmpCategories = dapperConnection.Query<EmployeeNoticePeriodRules>(qry).AsList();

            }
            catch (Exception ex)
            {
                // The failure is logged and rethrown.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetEmpCategoriesForAdvanceRule");
                throw ex;
            }

            return dtAllEmpCategories;
        }

        //Get Notice Period Data
        public List<EmployeeNoticePeriodRules> GetNoticePeriodData()
        {
            List<EmployeeNoticePeriodRules> objNoticePeriod = new List<EmployeeNoticePeriodRules>();
            List<EmployeeNoticePeriodRules> dt = new List<EmployeeNoticePeriodRules>();

            try
            {
                // Same query as GetNoticePeriodRule; the loop below adds the category name with
                // one lookup per rule.
                string qry = @" Select NoticePeriodId,InProbationNoticePeriod InProbServingNoticePeriod,AfterIProbationNoticePeriod AfterProbServingNoticePeriod,CategoryId NoticePeriodCategoryId,REPLACE(DATE_FORMAT(EffectiveDate,'%d %b %Y'),' ', '-')NPEffectiveDate,ProbationAge from HRNoticePeriodRules where status='Approved'";


                dt = (from dataValue in dapperConnection.Query<EmployeeNoticePeriodRules>(qry)
                      select dataValue).ToList<EmployeeNoticePeriodRules>();
                foreach (var item in dt)
                {
                    EmployeeNoticePeriodRules objNP = new EmployeeNoticePeriodRules();
                    // As in the advance reader, the new object is discarded, and the category name
                    // is written onto the object Dapper created.
                    objNP = item;
                    // A category id of 0 skips the lookup, leaving NoticePeriodCategory unset.
                    if (item.NoticePeriodCategoryId != 0)
                    {
                        string qyr = "Select CategoryName from EmployeeCategory where  Categoryid=@CategoryId";
                        string categoryname = dapperConnection.QuerySingleOrDefault<string>(qyr, new { CategoryId = item.NoticePeriodCategoryId });
                        objNP.NoticePeriodCategory = categoryname;
                    }
    

                    objNoticePeriod.Add(objNP);
                }

            }
            catch (Exception ex)
            {
                // A failure in the query or in any lookup is logged and rethrown, so no partial
                // list is returned.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetCostCenterStatesList");
                throw ex;
            }

            return objNoticePeriod;
        }
        #endregion

        #region Employee Salary rules
        // Used to Get CostCenterStates - StaffType - Salary Rules
        public List<State> GetCostCenterStatesForMinWage(string Skilltype)
        {
            List<State> lstCountryStates = new List<State>();
            try
            {
                // Because of commandType, Dapper runs this name as a stored procedure, and the
                // anonymous object's property becomes the @Skilltype parameter.
                string qry = "spGetCostCenterStatesForMinWage";
                lstCountryStates = dapperConnection.Query<State>(qry, new
                {
                    Skilltype = Skilltype
                }, commandType: CommandType.StoredProcedure).ToList();

            }
            catch (Exception ex)
            {
                // The failure is logged under the procedure name and rethrown.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "spGetCostCenterStatesForMinWage");
                throw ex;
            }
            return lstCountryStates;
        }

        // Used to Save HR Salary Rules / Minimum wages
        public string SaveHRSalaryRules(SalaryMinWages objHRRules)
        {
            string ret = "";
            try
            {
                // The comparison is exact and case-sensitive: only "Staff" takes the salary rule
                // procedure. Any other value, including null or "staff", goes to the minimum wage
                // procedure.
                if (objHRRules.StaffType == "Staff")
                {
                        Database d = _namedDb;
                        DbCommand sc = d.GetStoredProcCommand("spInsertHRSalaryRules");
                        sc.CommandTimeout = _commandTimeOut;

                        // HeadNames, HeadTypes and the percentage or amount values and types are
                        // each sent as one string, so the procedure must split them into
                        // individual heads.
                        d.AddInParameter(sc, "@Categoryid", DbType.Int32, objHRRules.CategoryId);
                        d.AddInParameter(sc, "@States", DbType.String, objHRRules.State);
                        d.AddInParameter(sc, "@Effectdate", DbType.String, objHRRules.EffectiveDate);
                        d.AddInParameter(sc, "@HeadNames", DbType.String, objHRRules.HeadNames);
                        d.AddInParameter(sc, "@HeadTypes", DbType.String, objHRRules.HeadTypes);
                        d.AddInParameter(sc, "@PercentorAmts", DbType.String, objHRRules.PercentageorAmounts);
                        d.AddInParameter(sc, "@PercentorAmtstype", DbType.String, objHRRules.PercentageorAmountstypes);
                        // SalaryBasic serves two purposes: here it is the staff basic salary, and
                        // in the other branch it is sent as the minimum wage amount.
                        d.AddInParameter(sc, "@BasicorMinwage", DbType.Decimal, objHRRules.SalaryBasic);
                        d.AddInParameter(sc, "@DA", DbType.String, objHRRules.DA);
                        d.AddInParameter(sc, "@Dca", DbType.String, objHRRules.DCA);
                        d.AddInParameter(sc, "@Subdca", DbType.String, objHRRules.SubDCA);
                        d.AddInParameter(sc, "@Createdby", DbType.String, objHRRules.CreatedBy);
                        // The staff procedure reports its outcome in @AddRuleStatus; the minimum
                        // wage procedure below uses @RuleStatus.
                        d.AddOutParameter(sc, "@AddRuleStatus", DbType.String, 500);
                        d.ExecuteNonQuery(sc);
                        //Storing the output of the stored procedure in a string          
                        if (d.GetParameterValue(sc, "@AddRuleStatus").ToString() == "Submited")
                        {
                            ret = "Submited";
                        }
                        else
                        {
                            ret = d.GetParameterValue(sc, "@AddRuleStatus").ToString();
                        }
                }
                else
                {
                        Database d = _namedDb;
                        // The minimum wage procedure takes no category id or salary heads; instead
                        // it uses SkillType to tell the rules apart.
                        DbCommand sc = d.GetStoredProcCommand("spInsertHRMinWageRules");
                        sc.CommandTimeout = _commandTimeOut;
                        d.AddInParameter(sc, "@States", DbType.String, objHRRules.State);
                        d.AddInParameter(sc, "@Effectivedate", DbType.String, objHRRules.EffectiveDate);
                        d.AddInParameter(sc, "@SkillType", DbType.String, objHRRules.SkillType);
                        d.AddInParameter(sc, "@MinWageAmount", DbType.Decimal, objHRRules.SalaryBasic);
                       d.AddInParameter(sc, "@Dca", DbType.String, objHRRules.DCA);
                        d.AddInParameter(sc, "@Subdca", DbType.String, objHRRules.SubDCA);
                        d.AddInParameter(sc, "@Createdby", DbType.String, objHRRules.CreatedBy);
                        d.AddOutParameter(sc, "@RuleStatus", DbType.String, 500);
                        d.ExecuteNonQuery(sc);
                        //Storing the output of the stored procedure in a string          
                        if (d.GetParameterValue(sc, "@RuleStatus").ToString() == "Submited")
                        {
                            ret = "Submited";
                        }
                        else
                        {
                            ret = d.GetParameterValue(sc, "@RuleStatus").ToString();
                        }
                }
            }
            catch (Exception ex)
            {
                // Failures from either procedure are rethrown without logging.
                throw ex;
            }
            return ret;
        }

        // Used to Get GetAll StaffSalryHeads 
        public List<SalaryMinWages> GetAllStaffSalryHeads()
        {
            List<SalaryMinWages> objHRSalaryRule = new List<SalaryMinWages>();
            List<SalaryMinWages> dt = new List<SalaryMinWages>();

            try
            {
                // DISTINCT turns the per-head rows of HRSalaryRules into one header row for each
                // combination of category, date, basic, DCA, SubDCA, state and DA. The inner joins
                // drop approved rows whose state, category, DCA or SubDCA has no matching master
                // row.
                string qry = @"Select distinct s.CategoryId CategoryId,REPLACE(DATE_FORMAT(EffectiveDate,'%d %b %Y'),' ', '-')EffectiveDate,Basic SalaryBasic,
                                        (CONCAT(d.DCACode,',',d.DCAName))DCA,(CONCAT(sd.SubDCACode,',',sd.SubDCAName))SubDCA,StateName State,s.StateId StateId,CategoryName,DA
                                        from HRSalaryRules  s join CountryStates cs on cs.StateId=s.StateId  
                                        join EmployeeCategory ec on ec.CategoryId=s.CategoryId 
                                        join DCA d on d.DCACode=s.DCA
                                        join SubDCA sd on sd.SubDCACode=s.SubDCA
                                        where s.status='Approved'";

                // Each header row then costs one more query to load its salary heads.
                dt = (from dataValue in dapperConnection.Query<SalaryMinWages>(qry)
                                select dataValue).ToList<SalaryMinWages>();

                foreach (var item in dt)
                {
                    // objHR is the same object as item, so the head list is attached to the row
                    // Dapper created.
                    SalaryMinWages objHR = item;
                    // Heads are matched only by category, state and approved status, not by
                    // effective date or basic. For example, approved rows for category 3 in state
                    // 7 with Basic 10000 and Basic 12000 produce two header rows, and each one
                    // receives every approved head for category 3 and state 7.
                    string qyr2 = "Select HeadName,HeadType,Value Amount,AmountType Type from HRSalaryRules  where  CategoryId=@CategoryId and Status='Approved' and StateId=@StateId";
                    objHR.StaffSalaryHeadsList = dapperConnection.Query<StaffSalaryHeads>(qyr2, new
                    {
                        CategoryId = item.CategoryId,
                        StateId = objHR.StateId
                    }).AsList();
                    objHRSalaryRule.Add(objHR);
                }

            }
            catch(Exception ex)
            {
                // A failure in the header query or in any head lookup is logged and rethrown.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetAllStaffSalryHeads");
                throw ex;
            }

            return objHRSalaryRule;
        }
        #endregion

    }
      
}
