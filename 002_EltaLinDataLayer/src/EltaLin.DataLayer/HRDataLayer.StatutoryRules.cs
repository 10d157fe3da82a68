/*
 * Reads and writes HR statutory rule data for the partial HRDataLayer class in two ways. Read
 * methods run inline SQL or a stored procedure on the shared dapperConnection and let Dapper map
 * columns by alias onto entity properties. Save and delete methods build stored procedure commands
 * on _namedDb with the shared _commandTimeOut and return the text of a @RuleStatus output
 * parameter. Read methods log failures through _logHelper, tagging them with _dataLayer plus the
 * method name, before rethrowing; save and delete methods rethrow without logging. The rule
 * queries return only rows whose Status is 'Approved', and the single-rule reads return a
 * zero-filled entity instead of null when no approved row exists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Dapper;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Data;
using EltaLin.DataLayer.Data_Entities;
using System.Net.Mail;
using TalvaroTestApplication.Utilities;
using EltaLin.DataLayer.Data_Entities.HRDataEntities;

namespace EltaLin.DataLayer
{
   public partial class HRDataLayer
    {
        #region HRMaster-GetAllRulesData
        /// <summary>
        /// Returns every approved minimum wage rule with its state name and its DCA and SubDCA
        /// display strings. Because these are inner joins, a rule whose state, DCA or SubDCA code
        /// has no matching master row is left out of the list rather than returned with blank
        /// names.
        /// </summary>
        public List<EltaLin.DataLayer.Data_Entities.HRDataEntities.MinWageData> GetAllMinWageRule()
        {
            List<EltaLin.DataLayer.Data_Entities.HRDataEntities.MinWageData> Rules = new List<MinWageData>();
            try
            {

                // EffectiveDate comes back as text: DATE_FORMAT gives a two-digit day, an
                // abbreviated month name and a four-digit year separated by spaces, and REPLACE
                // turns those spaces into hyphens. Each code and name pair is joined with a comma,
                // so DCA code 12 named Wages yields '12,Wages'.
                var sSqlQuery = @"Select LabourWageId,h.Stateid,StateName,Amount,SkillType,REPLACE(DATE_FORMAT(EffectiveDate,'%d %b %Y'),' ', '-')EffectiveDate,
                        (CONCAT(d.DCACode,',',d.DCAName))DCA,(CONCAT(sd.SubDCACode,',',sd.SubDCAName))SubDCA from HRMinWageRules h 
						 join CountryStates c on h.StateId = c.StateId 
						 join DCA d on d.DCACode=h.DCA
						 join SubDCA sd on sd.SubDCACode=h.SubDCA 
						 where h.Status = 'Approved'";
                // With the buffered flag set to true, Dapper reads all rows before ToList runs; a
                // query that matches nothing yields an empty list, not null.
                Rules = (dapperConnection.Query<MinWageData>(sSqlQuery, null, null, true, null, null)).ToList();


            }
            catch (Exception ex)
            {
                // The error is logged and then rethrown, so the empty list set above is never
                // returned when the query fails.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetAllMinWageRule"); throw ex;
            }
            return Rules;
        }

        /// <summary>
        /// To delete Rules from the List
        /// </summary>
        /// <param name="objHRRules"></param>
        /// <returns></returns>
        public string DeleteHRSalaryHeadMinWage(SalaryMinWages objHRRules)
        {
            // Holds the procedure's @RuleStatus text, which becomes the method's result.
            string RuleStatus = "";
            try
            {
                // StaffType chooses the procedure. The exact, case-sensitive value 'Staff' deletes
                // a salary head rule keyed by category and state. Any other value, including null,
                // deletes a minimum wage rule keyed by state, wage id and skill, which then
                // requires MinimumWageData to be non-null.
                if (objHRRules.StaffType == "Staff")
                {
                    DbCommand cmd2 = null;
                    cmd2 = _namedDb.GetStoredProcCommand("spDeleteSalaryHeadRule");
                    // Each command uses the class-wide _commandTimeOut rather than the provider
                    // default.
                    cmd2.CommandTimeout = _commandTimeOut;
                    _namedDb.AddInParameter(cmd2, "@Categoryid", DbType.Int32, objHRRules.CategoryId);
                    _namedDb.AddInParameter(cmd2, "@Stateid", DbType.Int32, objHRRules.StateId);
                    _namedDb.AddInParameter(cmd2, "@Createdby", DbType.String, objHRRules.CreatedBy);
                    // The procedure reports its outcome through this output parameter of up to 500
                    // characters, not through a result set.
                    _namedDb.AddOutParameter(cmd2, "@RuleStatus", DbType.String, 500);
                    _namedDb.ExecuteNonQuery(cmd2);
                    // Both branches yield the same text, so the caller receives 'Deleted' or any
                    // other status message exactly as the procedure set it.
                    if (_namedDb.GetParameterValue(cmd2, "@RuleStatus").ToString() == "Deleted")
                    {
                        RuleStatus = "Deleted";
                    }
                    else
                    {
                        RuleStatus = _namedDb.GetParameterValue(cmd2, "@RuleStatus").ToString();
                    }
                }
                else
                {
                    DbCommand cmd2 = null;
                    cmd2 = _namedDb.GetStoredProcCommand("spDeleteMinWageRule");
                    cmd2.CommandTimeout = _commandTimeOut;
                    // On this path the ids and the skill come from the nested MinimumWageData
                    // object, while CreatedBy still comes from SalaryMinWages itself.
                    _namedDb.AddInParameter(cmd2, "@Stateid", DbType.Int32, objHRRules.MinimumWageData.Stateid);
                    _namedDb.AddInParameter(cmd2, "@Labourwageid", DbType.Int32, objHRRules.MinimumWageData.LabourWageId);
                    _namedDb.AddInParameter(cmd2, "@Skill", DbType.String, objHRRules.MinimumWageData.SkillType);
                    _namedDb.AddInParameter(cmd2, "@Createdby", DbType.String, objHRRules.CreatedBy);
                    _namedDb.AddOutParameter(cmd2, "@RuleStatus", DbType.String, 500);
                    _namedDb.ExecuteNonQuery(cmd2);
                    if (_namedDb.GetParameterValue(cmd2, "@RuleStatus").ToString() == "Deleted")
                    {
                        RuleStatus = "Deleted";
                    }
                    else
                    {
                        RuleStatus = _namedDb.GetParameterValue(cmd2, "@RuleStatus").ToString();
                    }
                }

            }
            catch (Exception ex)
            {
                // Errors reach the caller unlogged, unlike in the read methods of this class.
                throw ex;
            }
            return RuleStatus;
        }
        #endregion
        #region HR  Salary Head Data
        /// <summary>
        /// Lists the employee categories offered for salary head rules and leaves out only the
        /// category whose name is exactly 'Labour'.
        /// </summary>
        public List<EmpCategorys> GetEmpCategoriesForSalaryHeadRule()
        {
            List<EmpCategorys> Categories = new List<EmpCategorys>();
            try
            {
                var sSqlQuery = @"Select CategoryId,CategoryName from EmployeeCategory EC 
                                         where  CategoryName not in ('Labour')";
                // Dapper's AsList reuses the list it has already buffered instead of copying it.
                Categories = (dapperConnection.Query<EmpCategorys>(sSqlQuery, null, null, true, null, null)).AsList<EmpCategorys>();

            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetEmpCategoriesForSalaryHeadRule"); throw ex;
            }
            return Categories;
        }
        #endregion
        #region  Gratuity Eligibility
        /// <summary>
        /// To save Gratuity Rule data
        /// </summary>
        /// <param name="objHRRules"></param>
        /// <returns></returns>
        public string SaveHRGratuityRule(GratuityEligibility objHRRules)
        {
            // Inserts a gratuity rule and returns its @RuleStatus text. 'Submited', spelled as the
            // procedure returns it, marks success; any other text is passed back unchanged.
            string saveStatus = "";
            try
            {
                DbCommand cmd2 = null;
                cmd2 = _namedDb.GetStoredProcCommand("spInsertHRGratuityRule");
                cmd2.CommandTimeout = _commandTimeOut;
                // The effective date is sent as a string rather than as a DbType.Date value, so
                // the procedure receives it exactly as the caller formatted it.
                _namedDb.AddInParameter(cmd2, "@Effectivedate", DbType.String, objHRRules.EffectiveDate);
                // ElgibilityInYear supplies the tenure in years and InDays supplies the day count
                // per month, both as Int32 parameters.
                _namedDb.AddInParameter(cmd2, "@Nofyearstenure", DbType.Int32, objHRRules.ElgibilityInYear);
                _namedDb.AddInParameter(cmd2, "@Nofdaysinmonth", DbType.Int32, objHRRules.InDays);

                _namedDb.AddInParameter(cmd2, "@Dca", DbType.String, objHRRules.DCA);
                _namedDb.AddInParameter(cmd2, "@SubDca", DbType.String, objHRRules.SubDCA);
                _namedDb.AddInParameter(cmd2, "@Createdby", DbType.String, objHRRules.CreatedBy);
                _namedDb.AddOutParameter(cmd2, "@RuleStatus", DbType.String, 500);
                _namedDb.ExecuteNonQuery(cmd2);
                // The comparison is case-sensitive, so a status that differs only in case falls
                // into the else branch, which still returns it as is.
                if (_namedDb.GetParameterValue(cmd2, "@RuleStatus").ToString() == "Submited")
                {
                    saveStatus = "Submited";
                }
                else
                {
                    saveStatus = _namedDb.GetParameterValue(cmd2, "@RuleStatus").ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return saveStatus;
        }
        /// <summary>
        /// To get Gratuity rule data
        /// </summary>
        /// <returns></returns>
        public GratuityEligibility GetGratuityeRuleData()
        {
            // Returns the single approved gratuity rule. DCAName and SubDCAName carry the
            // 'code,name' display strings, while DCA and SubDCA keep the raw codes in the same
            // form that SaveHRGratuityRule sends.
            GratuityEligibility gratuity = new GratuityEligibility();
            try
            {
                var sSqlQuery = @"Select GratutityRuleId,REPLACE(DATE_FORMAT(EffectiveDate,'%d %b %Y'),' ', '-')EffectiveDate,NoOfYearsOfTenure ElgibilityInYear,NoOfDaysInMonth InDays,
                                 (CONCAT(d.DCACode,',',d.DCAName))DCAName,(CONCAT(sd.SubDCACode,',',sd.SubDCAName))SubDCAName,DCA,SubDCA
                                from HRGratuityRule h
                                join DCA d on d.DCACode=h.DCA
                                join SubDCA sd on sd.SubDCACode=h.SubDCA  where h.Status='Approved'";
                // QuerySingleOrDefault returns null when there are no rows and throws when there
                // is more than one, so two approved gratuity rules at the same time make this
                // method log and fail.
                gratuity = dapperConnection.QuerySingleOrDefault<GratuityEligibility>(sSqlQuery);
                if (gratuity == null)
                {
                    // When no approved rule exists, callers get a zero GratutityRuleId and zero
                    // InDays instead of null.
                    gratuity = new GratuityEligibility { InDays = 0, GratutityRuleId = 0 };
                }

            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetGratuityeRuleData"); throw ex;
            }
            return gratuity;
        }
        #endregion
        #region HR Tax Balance
        /// <summary>
        /// To Get Employee categories
        /// </summary>
        /// <returns></returns>
        public List<EmpCategorys> GetEmpCategoriesForTaxRule()
        {
            // Unlike the salary head list, this returns every employee category with no exclusion.
            List<EmpCategorys> Categories = new List<EmpCategorys>();
            try
            {
                var sSqlQuery = @"Select CategoryId,CategoryName from EmployeeCategory EC 
                                         ";
                Categories = (dapperConnection.Query<EmpCategorys>(sSqlQuery, null, null, true, null, null)).AsList<EmpCategorys>();

            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetEmpCategoriesForTaxRule"); throw ex;
            }
            return Categories;
        }
        public string SaveHRTaxRule(ProfessionalTaxRules objHRRules)
        {
            string saveStatus = "";
            try
            {
                DbCommand cmd2 = null;
                cmd2 = _namedDb.GetStoredProcCommand("spInsertHRProfessionalTax");
                cmd2.CommandTimeout = _commandTimeOut;
                _namedDb.AddInParameter(cmd2, "@Effectivedate", DbType.String, objHRRules.EffectiveDate);
                _namedDb.AddInParameter(cmd2, "@Categoryid", DbType.Int32, objHRRules.CategoryId);
                _namedDb.AddInParameter(cmd2, "@Salarylimit", DbType.Decimal, objHRRules.ApplicaleToWhome);
                // The salary limit and the percentage go as decimals, so fractional values reach
                // the procedure unrounded.
                _namedDb.AddInParameter(cmd2, "@Percentageinsalary", DbType.Decimal, objHRRules.PercentageInSalary);
                _namedDb.AddInParameter(cmd2, "@Createdby", DbType.String, objHRRules.Createdby);
                _namedDb.AddInParameter(cmd2, "@States", DbType.String, objHRRules.State);
                _namedDb.AddInParameter(cmd2, "@Dca", DbType.String, objHRRules.DCA);
                _namedDb.AddInParameter(cmd2, "@SubDca", DbType.String, objHRRules.SubDCA);
                _namedDb.AddOutParameter(cmd2, "@RuleStatus", DbType.String, 500);
                _namedDb.ExecuteNonQuery(cmd2);
                if (_namedDb.GetParameterValue(cmd2, "@RuleStatus").ToString() == "Submited")
                {
                    saveStatus = "Submited";
                }
                else
                {
                    saveStatus = _namedDb.GetParameterValue(cmd2, "@RuleStatus").ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return saveStatus;
        }
        /// <summary>
        /// Function to delete the rules
        /// </summary>
        /// <param name="objHRRules"></param>
        /// <returns></returns>
        public string DeleteProfessionalTax(ProfessionalTaxRules objHRRules)
        {
            // Deletes the professional tax rule for one state and category and returns 'Deleted'
            // or whatever other status the procedure sets.
            string saveStatus = "";
            try
            {
                DbCommand cmd2 = null;
                cmd2 = _namedDb.GetStoredProcCommand("spDeleteProfessionalTax");
                cmd2.CommandTimeout = _commandTimeOut;
                _namedDb.AddInParameter(cmd2, "@StateId", DbType.Int32, objHRRules.StateId);
                _namedDb.AddInParameter(cmd2, "@Createdby", DbType.String, objHRRules.Createdby);
                _namedDb.AddInParameter(cmd2, "@CategoryID", DbType.Int32, objHRRules.CategoryId);
                _namedDb.AddOutParameter(cmd2, "@RuleStatus", DbType.String, 500);
                _namedDb.ExecuteNonQuery(cmd2);
                if (_namedDb.GetParameterValue(cmd2, "@RuleStatus").ToString() == "Deleted")
                {
                    saveStatus = "Deleted";
                }
                else
                {
                    saveStatus = _namedDb.GetParameterValue(cmd2, "@RuleStatus").ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return saveStatus;
        }
        /// <summary>
        /// Loads the approved professional tax rules and then fills in CategoryName for each one,
        /// which costs one extra query for every rule with a non-zero CategoryId.
        /// </summary>
        public List<ProfessionalTaxRules> GetProfessionalTaxData()
        {
            List<ProfessionalTaxRules> ProfRules = new List<ProfessionalTaxRules>();
            // Despite its name, this holds the category name looked up for the current row, and
            // each iteration overwrites it.
            string Statenames = "";
            try
            {
                // DISTINCT compares only the selected columns, and it compares SalaryLimit after
                // the cast to two decimals. Rules that match in every selected column therefore
                // collapse into one row, even if they differ in columns not selected here or
                // beyond the second decimal place.
                var sSqlQuery = @"  Select distinct CAST(SalaryLimit AS DECIMAL(18,2))  ApplicaleToWhome,PercentageInSalary PercentageInSalary,
                            CategoryId,REPLACE(DATE_FORMAT(EffectiveDate,'%d %b %Y'),' ', '-')EffectiveDate,
							(CONCAT(d.DCACode,',',d.DCAName))DCAName,(CONCAT(sd.SubDCACode,',',sd.SubDCAName))SubDCAName,DCA,SubDCA,
							h.StateId StateId,StateName State
							 from HRProfessionalTaxRule h
							  join DCA d on d.DCACode=h.DCA join SubDCA sd on sd.SubDCACode=h.SubDCA 
							  join CountryStates c on h.StateId=c.StateId
							 where h.status='Approved'";
                var FinalCount = dapperConnection.Query<ProfessionalTaxRules>(sSqlQuery, null, null, true, null, null).ToList();
                foreach (var item in FinalCount)
                {
                    ProfessionalTaxRules Temp = new ProfessionalTaxRules();
                    // Temp now refers to the same object as item, so setting CategoryName below
                    // changes the row returned by the query and the new instance above is not
                    // used.
                    Temp = item;
                    // A CategoryId of 0 means no category and leaves CategoryName unset. A
                    // non-zero id with no matching EmployeeCategory row sets it to null, because
                    // QuerySingleOrDefault returns the default for no rows.
                    if (item.CategoryId != 0)
                    {
                        var CategoryQuery = "Select CategoryName from EmployeeCategory where  Categoryid=@CategoryId";
                        Statenames = dapperConnection.QuerySingleOrDefault<string>(CategoryQuery, new { CategoryId = item.CategoryId });
                        Temp.CategoryName = Statenames;
                    }
                    ProfRules.Add(Temp);
                }
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetProfessionalTaxData"); throw ex;
            }
            return ProfRules;
        }
        #endregion
        #region HR PFESI
        /// <summary>
        /// To get Employee categories
        /// </summary>
        /// <returns></returns>
        public List<EmpCategorys> GetEmpCategoriesForOtherLeaves(int Leavetypeid)
        {
            // Returns the same unfiltered list of employee categories as
            // GetEmpCategoriesForTaxRule.
            List<EmpCategorys> Categories = new List<EmpCategorys>();
            try
            {
                var sSqlQuery = @"Select CategoryId,CategoryName from EmployeeCategory";
                Categories = (dapperConnection.Query<EmpCategorys>(sSqlQuery, null, null, true, null, null)).AsList<EmpCategorys>();

            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetEmpCategoriesForOtherLeaves"); throw ex;
            }
            return Categories;
        }

        /// <summary>
        /// To save PF ESI Rule data
        /// </summary>
        /// <param name="objHRRules"></param>
        /// <returns></returns>
        public string SaveHRPFESIRule(PFESIRules objHRRules)
        {
            // Inserts one combined PF and ESI rule. Percentages, the admin charge and the ESI
            // salary limit go as decimals, the two effective dates go as text, and three DCA and
            // SubDCA code pairs go for the PF, ESI and PF employee entries. The result is the
            // procedure's @RuleStatus, which is 'Submited' on success.
            string saveStatus = "";
            try
            {
                DbCommand cmd2 = null;
                cmd2 = _namedDb.GetStoredProcCommand("spInsertHRPFESIRule");
                cmd2.CommandTimeout = _commandTimeOut;
                _namedDb.AddInParameter(cmd2, "@PfEmployeePercent", DbType.Decimal, objHRRules.EmployeeContribution);
                _namedDb.AddInParameter(cmd2, "@PfEmployerPercent", DbType.Decimal, objHRRules.EmployerContribution);
                _namedDb.AddInParameter(cmd2, "@PfAdmincharge", DbType.Decimal, objHRRules.PFAdminCharge);
                _namedDb.AddInParameter(cmd2, "@PFEffectiveDate", DbType.String, objHRRules.PFEffectDate);
                _namedDb.AddInParameter(cmd2, "@ESISalaryLimit", DbType.Decimal, objHRRules.ESISalaryLimit);
                _namedDb.AddInParameter(cmd2, "@ESIPercentage", DbType.Decimal, objHRRules.ESIPercentage);
                _namedDb.AddInParameter(cmd2, "@ESIEffectiveDate", DbType.String, objHRRules.ESIEffectDate);
                _namedDb.AddInParameter(cmd2, "@PFDca", DbType.String, objHRRules.PFDCA);
                _namedDb.AddInParameter(cmd2, "@PFSubDca", DbType.String, objHRRules.PFSubDCA);
                _namedDb.AddInParameter(cmd2, "@ESIDca", DbType.String, objHRRules.ESIDCA);
                _namedDb.AddInParameter(cmd2, "@ESISubDca", DbType.String, objHRRules.ESISubDCA);
                _namedDb.AddInParameter(cmd2, "@PFEmployeeDca", DbType.String, objHRRules.PFEmployeeDCA);
                _namedDb.AddInParameter(cmd2, "@PFEmployeeSubDca", DbType.String, objHRRules.PFEmployeeSubDCA);
                _namedDb.AddInParameter(cmd2, "@ESIEmployerPercent", DbType.Decimal, objHRRules.ESIEmployerPercentage);
                _namedDb.AddInParameter(cmd2, "@Createdby", DbType.String, objHRRules.CreatedBy);
                _namedDb.AddOutParameter(cmd2, "@RuleStatus", DbType.String, 500);
                _namedDb.ExecuteNonQuery(cmd2);

                if (_namedDb.GetParameterValue(cmd2, "@RuleStatus").ToString() == "Submited")
                {
                    saveStatus = "Submited";
                }
                else
                {
                    saveStatus = _namedDb.GetParameterValue(cmd2, "@RuleStatus").ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return saveStatus;
        }

        /// <summary>
        /// To get PFESI Rule data
        /// </summary>
        /// <returns></returns>
        public PFESIRules GetPFESIRuleData()
        {
            // Returns the one approved PF and ESI rule. Each code is turned into its 'code,name'
            // text by a correlated subquery, which yields NULL for a code missing from DCA or
            // SubDCA instead of dropping the row as the inner joins in the other queries do.
            PFESIRules pfEsi = new PFESIRules();
            try
            {
                // Amounts are cast to two decimal places, and aliases rename the table columns to
                // PFESIRules property names, for example PFEmployeeContDCA becomes PFEmployeeDCA.
                var sSqlQuery = @"Select RuleId,CAST(PFEmployeeContribution AS DECIMAL(18,2)) EmployeeContribution,
                CAST(PFEmployerContribution AS DECIMAL(18,2)) EmployerContribution,
                                           CAST(PFAdminCharge AS DECIMAL(18,2)) PFAdminCharge,REPLACE(DATE_FORMAT(PFEffectiveDate,'%d %b %Y'), ' ', '-') PFEffectDate,
                                           CAST(ESIApplicableSalary AS DECIMAL(18,2))  ESISalaryLimit,
                                           CAST(ESIPercentage AS DECIMAL(18,2)) ESIPercentage,REPLACE(DATE_FORMAT(ESIEffectiveDate,'%d %b %Y'), ' ', '-')ESIEffectDate,
									       PFDCA,PFSubDCA,ESIDCA,ESISubDCA,PFEmployeeContDCA PFEmployeeDCA,PFEmployeeContSubDCA PFEmployeeSubDCA,
									       ESIEmployeeContDCA ESIEmployeeDCA,ESIEmployeeContSubDCA ESIEmployeeSubDCA,
									       (Select CONCAT(DCACode,',',DCAName) from DCA where DCACode = h.PFDCA)PFDCAName,
									       (select(CONCAT(SubDCACode,',',SubDCAName)) from SubDCA where SubDCACode = h.PFSubDCA)PFSubDCAName,
									       (Select CONCAT(DCACode,',',DCAName) from DCA where DCACode = h.ESIDCA) ESIDCAName,
									       (select(CONCAT(SubDCACode,',',SubDCAName)) from SubDCA where SubDCACode = h.ESISubDCA) ESISubDCAName,
									       (Select CONCAT(DCACode,',',DCAName) from DCA where DCACode = h.PFEmployeeContDCA)PFEmployeeDCAName,
									       (select(CONCAT(SubDCACode,',',SubDCAName)) from SubDCA where SubDCACode = h.PFEmployeeContSubDCA)PFEmployeeSubDCAName,
									       CAST(ESIEmployerContribution AS DECIMAL(18,2))ESIEmployerPercentage
                                          from HRPfAndEsiRule h
                                    where Status = 'Approved'";
                // As with gratuity, more than one approved row makes QuerySingleOrDefault throw,
                // and the error is logged and rethrown.
                pfEsi = dapperConnection.QuerySingleOrDefault<PFESIRules>(sSqlQuery);
                if (pfEsi == null)
                {
                    // When no approved rule exists, the numeric fields are set to zero and the
                    // date and code strings keep the PFESIRules defaults.
                    pfEsi = new PFESIRules
                    {
                        RuleId = 0,
                        EmployeeContribution = 0,
                        EmployerContribution = 0,
                        PFAdminCharge = 0,
                        ESISalaryLimit = 0,
                        ESIPercentage = 0
                    };
                }

            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetPFESIRuleData"); throw ex;
            }
            return pfEsi;
        }
        #endregion
        public List<EmployeeRegistration> GetOldEmpForRejoin(string Category, string Prefix)
        {
            List<EmployeeRegistration> oldemp = new List<EmployeeRegistration>();
            try
            {
                var Storedprocdure = "spGetAutoCompleteOldEmp";
                oldemp = (dapperConnection.Query<EmployeeRegistration>(Storedprocdure, new
                {
                    @Employee = Prefix,
                    @Category = Category
                }, null, true, null, CommandType.StoredProcedure)).AsList();

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetOldEmpForRejoin"); throw ex;
            }
            return oldemp;
        }
        #region  EmployeeMasterData
        /// <summary>
        /// Only DegreeName is selected, so any other EmpDegrees properties keep their default
        /// values.
        /// </summary>
        public List<EmpDegrees> GetEmpDegrees()
        {
            List<EmpDegrees> Degrees = new List<EmpDegrees>();
            try
            {
                var sSqlQuery = @"Select DegreeName from DegreesMaster";
                Degrees = (dapperConnection.Query<EmpDegrees>(sSqlQuery, null, null, true, null, null)).AsList<EmpDegrees>();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetEmpDegrees"); throw ex;
            }
            return Degrees;
        }
        /// <summary>
        /// Loads the names of the employee documents from EmployeeDocumentMaster; as with degrees,
        /// only the name column is filled.
        /// </summary>
        public List<EmpDocuments> GetEmpDocuments()
        {
            List<EmpDocuments> Documents = new List<EmpDocuments>();
            try
            {
                var sSqlQuery = @"Select DocumentName from EmployeeDocumentMaster";
                Documents = (dapperConnection.Query<EmpDocuments>(sSqlQuery, null, null, true, null, null)).AsList<EmpDocuments>();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetEmpDocuments"); throw ex;
            }
            return Documents;
        }
        /// <summary>
        /// Returns the category that the given category reports to, found through its
        /// ReportToCategoryId. The list is empty when the category does not exist or has a NULL
        /// report-to value, because an equality test against NULL matches no row. If the subquery
        /// found more than one row, the database would raise an error instead.
        /// </summary>
        public List<EmpCategorys> GetEmpReportToCategories(int Categoryid)
        {
            List<EmpCategorys> Categories = new List<EmpCategorys>();
            try
            {
                var sSqlQuery = @"Select CategoryId,CategoryName from EmployeeCategory where CategoryId=(Select  ReportToCategoryId from EmployeeCategory where CategoryId=@Categoryid)";
                Categories = (dapperConnection.Query<EmpCategorys>(sSqlQuery, new { Categoryid = Categoryid }, null, true, null, null)).AsList<EmpCategorys>();
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetEmpReportToCategories"); throw ex;
            }
            return Categories;
        }
        #endregion
    }
}
