/*
 * Reads and writes HR employee category, bank and PF/ESI data through stored procedures. The two
 * write methods use the Enterprise Library `_namedDb` command API. Each sends input parameters and
 * returns the text of a string output parameter. The read methods use Dapper on `dapperConnection`
 * to map result rows onto entity types. All methods rethrow failures, and the Dapper methods first
 * log them under `_dataLayer` plus the method name.
 */
using Dapper;
using TalvaroTestApplication.Utilities;
using EltaLin.DataLayer.Data_Entities;
using EltaLin.DataLayer.Data_Entities.HRDataEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;



namespace EltaLin.DataLayer
{
    public partial class HRDataLayer
    {
        /// <summary>
        /// Logging location prefix, so entries read, for example, "HR Data Layer GetEmployeeBanks".
        /// </summary>
        private static readonly string _dataLayer = "HR Data Layer ";

        public string UpdateEmpCategory(HRRules objHRRules)
        {
            string sResult = "";
            try
            {
                DbCommand cmd = _namedDb.GetStoredProcCommand("spUpdateEmpCategory");
                cmd.CommandTimeout = _commandTimeOut;
                _namedDb.AddInParameter(cmd, "@CategoryId", DbType.Int32, objHRRules.EmpCategorysData.CategoryId);
                _namedDb.AddInParameter(cmd, "@Name", DbType.String, objHRRules.EmpCategorysData.CategoryName);
                _namedDb.AddInParameter(cmd, "@Createdby", DbType.String, objHRRules.CreatedBy);
                _namedDb.AddInParameter(cmd, "@ReportToID", DbType.Int32, objHRRules.EmpCategorysData.ReportToId);
                _namedDb.AddInParameter(cmd, "@RoleId", DbType.Int32, objHRRules.EmpCategorysData.RoleId);
                _namedDb.AddInParameter(cmd, "@Code", DbType.String, objHRRules.EmpCategorysData.CategoryCode);
                // Output parameter capped at 500 characters. The procedure's status message lands
                // here after execution.
                _namedDb.AddOutParameter(cmd, "@RuleStatus", DbType.String, 500);
                _namedDb.ExecuteNonQuery(cmd);

                
                 // Both branches yield the @RuleStatus text. "Submited", spelled as the procedure
                 // returns it, is the success value callers compare against.
                 if (_namedDb.GetParameterValue(cmd, "@RuleStatus").ToString() == "Submited")
                {
                    sResult = "Submited";
                }
                else
                {
                    sResult = _namedDb.GetParameterValue(cmd, "@RuleStatus").ToString();
                }

            }
            catch (Exception ex)
            {

                // Unlike the Dapper readers, this path rethrows without logging.
                throw ex;
            }

            return sResult;
        }

        //Get PF ESI History 
        public List<PFESIRules> GetPFESIHistory()
        {
            List<PFESIRules> ErrorList = new List<PFESIRules>();
            try
            {
                var query = "GetPFESIHistory";
               // The empty anonymous object sends no parameters. With buffered: true, every row is
               // loaded before AsList returns, and no rows gives an empty list.
               ErrorList = dapperConnection.Query<PFESIRules>(query
                    , new { }
                    , commandType: CommandType.StoredProcedure
                    , buffered: true
                    ).AsList<PFESIRules>();

            }
            catch (Exception ex)
            {
                //    Log Exception
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetPFESIHistory");
                throw ex;
            }

            return ErrorList;
        }
        //GetEmployeeBanks
        public List<BankDetails> GetEmployeeBanks()
        {
            List<BankDetails> list = new List<BankDetails>();
            try
            {
                var query = "spGetEmployeeBanks";

                // A null parameter object means the procedure is called without arguments.
                list = dapperConnection.Query<BankDetails>(query
                   , null
                   , commandType: CommandType.StoredProcedure
                   , buffered: true
                   ).ToList();
            }
            catch (Exception ex)
            {
                //    Log Exception
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetEmployeeBanks");
                throw ex;
            }

            return list;
        }

        //SaveEmployeeBank
        public string SaveEmployeeBank(EmployeeBanks bank)
        {
            string sResult = "";
            try
            {
                // @Action is passed through unchanged, so spInsertEmployeeBank decides what to do
                // with the bank id and name for each action value.
                DbCommand cmd = _namedDb.GetStoredProcCommand("spInsertEmployeeBank");
                cmd.CommandTimeout = _commandTimeOut;
                _namedDb.AddInParameter(cmd, "@Action", DbType.String, bank.Action);
                _namedDb.AddInParameter(cmd, "@BankName", DbType.String, bank.BankName);
                _namedDb.AddInParameter(cmd, "@Id", DbType.Int32, bank.Bankid);
                _namedDb.AddInParameter(cmd, "@Createdby", DbType.String, bank.CreatedBy);
                // Status written by the procedure after the insert or other action; read back only
                // after ExecuteNonQuery completes.
                _namedDb.AddOutParameter(cmd, "@AddResult", DbType.String, 500);
                
                _namedDb.ExecuteNonQuery(cmd);


                // "Submited" and "Exist" are checked separately, but all three branches return the
                // same @AddResult text.
                if (_namedDb.GetParameterValue(cmd, "@AddResult").ToString() == "Submited")
                {
                    sResult = "Submited";
                }
                else if (_namedDb.GetParameterValue(cmd, "@AddResult").ToString() == "Exist")
                {
                    sResult = _namedDb.GetParameterValue(cmd, "@AddResult").ToString();
                }
                else
                {
                    sResult = _namedDb.GetParameterValue(cmd, "@AddResult").ToString();
                }

            }
            catch (Exception ex)
            {

                throw ex;
            }

            return sResult;
        }

        //CheckifESIExistforCC
        public string CheckifESIExistforCC(string EmpRefno)
        {
            string result = "";
            try
            {
                var query = "spCheckESIExistforEmprefno";


                // The anonymous object binds EmpRefno to @EmpRefno. QuerySingleOrDefault returns
                // null when no row comes back and throws if more than one does.
                result = dapperConnection.QuerySingleOrDefault<string>(query,
                    new { EmpRefno }
                    , commandType: CommandType.StoredProcedure
                    );
            }
            catch (Exception ex)
            {
                //    Log Exception
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "CheckifESIExistforCC");
                throw ex;
            }


            // May be null when the procedure returned no row, so callers must handle null as well
            // as the returned text.
            return result;
        }
    }
}
