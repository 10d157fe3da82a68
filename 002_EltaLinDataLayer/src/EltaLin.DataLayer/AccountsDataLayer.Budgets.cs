/*
 * Reads and writes cost-center and DCA budget data through two access paths. Lookups run stored
 * procedures, plus one inline SQL query, with Dapper on dapperConnection, which maps result
 * columns by name onto the data entities. Writes build Enterprise Library commands on _namedDb
 * with input parameters and a single output parameter, run them, then read back the status the
 * procedure wrote. Every write uses _commandTimeOut, while most Dapper calls keep Dapper's default
 * timeout. Lookup failures are logged through _logHelper before being rethrown; write failures are
 * rethrown without logging.
 */
using Dapper;
using TalvaroTestApplication.Utilities;
using EltaLin.DataLayer.Data_Entities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace EltaLin.DataLayer
{
   public partial class AccountsDataLayer
    {
        /// <summary>
        /// Dapper turns each property of the anonymous object into a procedure parameter of the
        /// same name. FnYear is therefore sent as FYyear, and each name must match the procedure's
        /// parameter. The 3000-second timeout applies only to this query.
        /// </summary>
        public List<CCDetails> GetCCDetails(string Roleid, string FnYear, string CCSubType, string CCType)
        {
            List<CCDetails> lstDetails = new List<CCDetails>();
            try
            {

                var param = new
                {
                    Roleid = Roleid,
                    FYyear = FnYear,
                    CCSubType = CCSubType,
                    CCType = CCType
                };
                lstDetails = dapperConnection.Query<CCDetails>("spGetCCDetails", param, commandTimeout: 3000, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, "", TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetCCDetails");
                throw ex;
                
            }
            return lstDetails;
        }
        public List<CostCenterType> GetCCDetailsbyID(string CCid)
        {
            List<CostCenterType> lstCC = new List<CostCenterType>();
            try
            {
                string spCommand = "spGetCCDetailsbyID";
                // CCid is sent as given, and the rows map onto CostCenterType by column name.
                lstCC = dapperConnection.Query<CostCenterType>(spCommand, new { CCid = CCid }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, "", TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetCCDetailsbyID");
                throw ex;
            }
            return lstCC;
        }
        public List<BasicDCADetails> GetBudgetDCADetails(int CcTypeID)
        {
            List<BasicDCADetails> lstBudgetDcaDetails = new List<BasicDCADetails>();
            try
            {
                string spCommand = "spGetBudgetDCADetails";
                // The @ is C#'s verbatim-identifier prefix, so the parameter Dapper sends is named
                // CcTypeID.
                lstBudgetDcaDetails = dapperConnection.Query<BasicDCADetails>(spCommand, new { @CcTypeID = CcTypeID }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, "", TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetBudgetDCADetails");
                throw ex;
            }
            return lstBudgetDcaDetails;
        }
        /// <summary>
        /// Assigns DCA budgets to a cost center through spAssignDCABudget and returns the
        /// procedure's status text. Codes, amounts, year and the old amount are all sent typed as
        /// strings, so their format is whatever the caller put in the entity.
        /// </summary>
        public string SaveDCAAssignedBudget(DCABudgetDetails assingDCABudget)
        {
            string AssignDcaStatus = "";
            try
            {
                Database db = _namedDb;
                DbCommand dbCommand = db.GetStoredProcCommand("spAssignDCABudget");
                dbCommand.CommandTimeout = _commandTimeOut;
                db.AddInParameter(dbCommand, "@Dcacodes", DbType.String, assingDCABudget.DCACode);
                db.AddInParameter(dbCommand, "@Cccode", DbType.String, assingDCABudget.CCCode);
                db.AddInParameter(dbCommand, "@DcaAmounts", DbType.String, assingDCABudget.DcaAmounts);
                db.AddInParameter(dbCommand, "@Year", DbType.String, assingDCABudget.FYyear);
                db.AddInParameter(dbCommand, "@Remarks", DbType.String, assingDCABudget.Remarks);
                db.AddInParameter(dbCommand, "@Action", DbType.String, assingDCABudget.Action);
                db.AddInParameter(dbCommand, "@Olddcabudgetamount", DbType.String, assingDCABudget.OldBudgetAmount);
                db.AddInParameter(dbCommand, "@Createdby", DbType.String, assingDCABudget.CreatedBy);
                // The size of 100 limits how much status text the procedure can hand back.
                db.AddOutParameter(dbCommand, "@AssignDcaStatus", DbType.String, 100);
                db.AddInParameter(dbCommand, "@Roleid", DbType.Int32, assingDCABudget.RoleId);
                // Output parameter values can only be read after the command has run, so the
                // status is read below and not before this call.
                int affectedRecords = db.ExecuteNonQuery(dbCommand);
                var param = "Submited";
                // Both branches store the same output value, so the method returns the status text
                // whether or not it equals "Submited".
                if (db.GetParameterValue(dbCommand, "@AssignDcaStatus").ToString() == param)
                {
                    AssignDcaStatus = db.GetParameterValue(dbCommand, "@AssignDcaStatus").ToString();
                }
                else
                {
                    AssignDcaStatus = db.GetParameterValue(dbCommand, "@AssignDcaStatus").ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return AssignDcaStatus;
        }
        /// <summary>
        /// Sends the U-prefixed fields of an update request to the same spAssignDCABudget procedure
        /// under the same parameter names. The procedure can tell an update from an assignment only
        /// by the values passed.
        /// </summary>
        public string UpdateDCAAssignedBudget(UpdateDCABudget updateDcaBudget)
        {
            string AssignDcaStatus = "";
            try
            {
                Database db = _namedDb;
                DbCommand dbCommand = db.GetStoredProcCommand("spAssignDCABudget");
                dbCommand.CommandTimeout = _commandTimeOut;
                db.AddInParameter(dbCommand, "@Dcacodes", DbType.String, updateDcaBudget.UDCACode);
                db.AddInParameter(dbCommand, "@Cccode", DbType.String, updateDcaBudget.UCCCode);
                db.AddInParameter(dbCommand, "@DcaAmounts", DbType.String, updateDcaBudget.UDcaAmounts);
                db.AddInParameter(dbCommand, "@Year", DbType.String, updateDcaBudget.UFYyear);
                db.AddInParameter(dbCommand, "@Remarks", DbType.String, updateDcaBudget.URemarks);
                db.AddInParameter(dbCommand, "@Action", DbType.String, updateDcaBudget.UAction);
                db.AddInParameter(dbCommand, "@Olddcabudgetamount", DbType.String, updateDcaBudget.UOldBudgetAmount);
                db.AddInParameter(dbCommand, "@Createdby", DbType.String, updateDcaBudget.UCreatedBy);
                db.AddInParameter(dbCommand, "@Roleid", DbType.Int32, updateDcaBudget.RoleId);
                db.AddOutParameter(dbCommand, "@AssignDcaStatus", DbType.String, 100);
                int affectedRecords = db.ExecuteNonQuery(dbCommand);
                var param = "Updated";
                // As in SaveDCAAssignedBudget, the status text is returned whether or not it
                // equals "Updated".
                if (db.GetParameterValue(dbCommand, "@AssignDcaStatus").ToString() == param)
                {
                    AssignDcaStatus = db.GetParameterValue(dbCommand, "@AssignDcaStatus").ToString();
                }
                else
                {
                    AssignDcaStatus = db.GetParameterValue(dbCommand, "@AssignDcaStatus").ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return AssignDcaStatus;
        }
        public List<CCDetails> GetBudgetCostCenters()
        {
            List<CCDetails> lstCC = new List<CCDetails>();
            try
            {
                string spCommand = "spGetBudgetCostCenters";
                // A null parameter object sends no arguments to the procedure.
                lstCC = dapperConnection.Query<CCDetails>(spCommand, null, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, "", TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetCostCenters");
                throw ex;
            }
            return lstCC;


        }
        /// <summary>
        /// Loads DCA budget details only when the cost center has no open amendment, meaning a
        /// DCABudgetAmendment row whose status is neither 'Approved' nor 'Rejected'. If IsAmended
        /// comes back true, the method returns the empty list it started with.
        /// </summary>
        public List<DCABudgetDetails> GetDCABudgetDetails(string CCCode, string Subtype, string Year,int CCTypeId)
        {
            List<DCABudgetDetails> lstDCABudget = new List<DCABudgetDetails>();
            bool IsAmended = false;
            try
            {
                string sqlCommand = "";
                // A null Year drops the financial-year filter, so an open amendment in any year
                // counts. LIMIT 1 stops QuerySingleOrDefault from throwing when several open rows
                // match.
                if(Year==null)
                {
                    sqlCommand = "Select * from DCABudgetAmendment where CCCode=@CCCode and status not in ('Approved','Rejected') LIMIT 1";
                    // With no matching row, QuerySingleOrDefault returns default(bool), which is
                    // false. When a row exists, its first column converted to bool decides
                    // IsAmended.
                    IsAmended = dapperConnection.QuerySingleOrDefault<bool>(sqlCommand, new { CCCode = CCCode });
                }
                else
                {
                    sqlCommand = "Select * from DCABudgetAmendment where CCCode=@CCCode and FYyear=@Year and status not in ('Approved','Rejected') LIMIT 1";
                    IsAmended = dapperConnection.QuerySingleOrDefault<bool>(sqlCommand, new { CCCode = CCCode, Year = Year });
                }

                if (IsAmended == false)
                {
                    string spCommand = "spGetDCABudgetDetails";
                    // Year is sent as FYyear even when it is null, and CCTypeId goes out under the
                    // name CcTypeID.
                    lstDCABudget = dapperConnection.Query<DCABudgetDetails>(spCommand, new { CCCode = CCCode, @CcTypeID = CCTypeId, SubType = Subtype, FYyear = Year }, commandType: CommandType.StoredProcedure).ToList();
                }
                
            }
            catch (Exception ex)
            {
                _logHelper.LogException(TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, "", TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetCostCenters");
                throw ex;
            }
            return lstDCABudget;


        }
        /// <summary>
        /// Submits a cost-center budget amendment through spAmendCCBudget. An output status of
        /// "Submited" becomes the string "true"; any other status text is returned unchanged for
        /// the business layer to pass on.
        /// </summary>
        public string SaveCCAmendBudget(AmendCCBudget amendCCBudget)
        {
            string stamendStatus = "false";
            try
            {
                Database db = _namedDb;
                DbCommand dbCommand = db.GetStoredProcCommand("spAmendCCBudget");
                dbCommand.CommandTimeout = _commandTimeOut;
                db.AddInParameter(dbCommand, "@CCCode", DbType.String, amendCCBudget.CCCode);
                // Amounts go as decimals here, while spAssignDCABudget receives its amounts as
                // strings.
                db.AddInParameter(dbCommand, "@AmendedValue", DbType.Decimal, amendCCBudget.AmendedValue);

                db.AddInParameter(dbCommand, "@Amendtype", DbType.String, amendCCBudget.AmendmentType);
                db.AddInParameter(dbCommand, "@BudgetId", DbType.Int32, amendCCBudget.BudgetId);
                db.AddInParameter(dbCommand, "@BudgetValue", DbType.Decimal, amendCCBudget.NewBudget);
                db.AddInParameter(dbCommand, "@BalanceValue", DbType.Decimal, amendCCBudget.NewBudgetBalance);
                db.AddInParameter(dbCommand, "@Createdby", DbType.String, amendCCBudget.CreatedBy);
                db.AddInParameter(dbCommand, "@Roleid", DbType.Int32, amendCCBudget.RoleId);
                db.AddInParameter(dbCommand, "@UId", DbType.Int32, amendCCBudget.UID);
                db.AddInParameter(dbCommand, "@Year", DbType.String, amendCCBudget.FYYear);
                db.AddOutParameter(dbCommand, "@AmendCCSucess", DbType.String, 100);
                int affectedRecords = db.ExecuteNonQuery(dbCommand);
                // The match is exact and case-sensitive. A DBNull output turns into an empty
                // string through ToString, so the caller gets "" rather than null.
                if (db.GetParameterValue(dbCommand, "@AmendCCSucess").ToString() == "Submited")
                {
                    stamendStatus = "true";
                }
                else
                {
                    stamendStatus = db.GetParameterValue(dbCommand, "@AmendCCSucess").ToString();
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return stamendStatus;
        }
        public List<CCDetails> GetBudgetAssignedCC()
        {
            List<CCDetails> lstCC = new List<CCDetails>();
            try
            {
                string spCommand = "spGetBudgetAssignedCC";
                lstCC = dapperConnection.Query<CCDetails>(spCommand, null, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, "", TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetBudgetAssignedCC");
                throw ex;
            }
            return lstCC;


        }
        public List<CCDetails> GetBudgetAssignedCCByID(string CCCode, string Year)
        {
            List<CCDetails> lstCC = new List<CCDetails>();
            try
            {
                string spCommand = "spGetBudgetAssignedCCByID";
                lstCC = dapperConnection.Query<CCDetails>(spCommand, new { @CCCode = CCCode, @Year=Year }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, "", TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetBudgetAssignedCCByID");
                throw ex;
            }
            return lstCC;


        }
        /// <summary>
        /// Writes a temporary DCA amendment. Success is reported as an integer output equal to 1.
        /// </summary>
        public bool AmendDCABudgetTemp(AmendDCABudget amendDcaBudget)
        {
            bool blnamendStatus = false;
            try
            {
                Database db = _namedDb;
                DbCommand dbCommand = db.GetStoredProcCommand("spAmendDCABudgetTemp");
                dbCommand.CommandTimeout = _commandTimeOut;
                db.AddInParameter(dbCommand, "@DcaCode", DbType.String, amendDcaBudget.DCACode);
                db.AddInParameter(dbCommand, "@CCCode", DbType.String, amendDcaBudget.CCCode);
                db.AddInParameter(dbCommand, "@DCAAmendedValue", DbType.Decimal, amendDcaBudget.AmendedValue);
                db.AddInParameter(dbCommand, "@DCAAmendtype", DbType.String, amendDcaBudget.AmendmentType);
                db.AddOutParameter(dbCommand, "@AmendDCASucess", DbType.Int32, 10);
                int affectedRecords = db.ExecuteNonQuery(dbCommand);
                // Any output other than 1 gives false. A DBNull output becomes an empty string,
                // which int.Parse rejects with a FormatException that propagates to the caller.
                if (int.Parse(db.GetParameterValue(dbCommand, "@AmendDCASucess").ToString()) == 1)
                {
                    blnamendStatus = true;
                }
                else
                {
                    blnamendStatus = false;
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return blnamendStatus;
        }
        /// <summary>
        /// Saves one DCA amendment together with its DCA and cost-center budget ids, budget value
        /// and balances. The method either returns a string or throws, because the status is always
        /// turned into text once the command has run.
        /// </summary>
        public string SaveSingleDCAAmendBudget(AmendDCABudget amendDcaBudget)
        {
            string stamendStatus = null;
            try
            {
                Database db = _namedDb;
                DbCommand dbCommand = db.GetStoredProcCommand("spAmendDCABudget");
                dbCommand.CommandTimeout = _commandTimeOut;
                db.AddInParameter(dbCommand, "@DcaCode", DbType.String, amendDcaBudget.DCACode);
                db.AddInParameter(dbCommand, "@CCCode", DbType.String, amendDcaBudget.CCCode);
                db.AddInParameter(dbCommand, "@DCAAmendedValue", DbType.Decimal, amendDcaBudget.AmendedValue);
                db.AddInParameter(dbCommand, "@DCAAmendtype", DbType.String, amendDcaBudget.AmendmentType);
                db.AddInParameter(dbCommand, "@DCABudgetId", DbType.Int32, amendDcaBudget.DCABudgetId);
                db.AddInParameter(dbCommand, "@CCBudgetId", DbType.Int32, amendDcaBudget.CCBudgetId);
                db.AddInParameter(dbCommand, "@DCABudgetValue", DbType.Decimal, amendDcaBudget.DCABudget);
                db.AddInParameter(dbCommand, "@DCABalanceValue", DbType.Decimal, amendDcaBudget.DCABudgetBalance);
                db.AddInParameter(dbCommand, "@CCBalance", DbType.Decimal, amendDcaBudget.CCBalance);
                db.AddInParameter(dbCommand, "@Roleid", DbType.Int32, amendDcaBudget.RoleId);
                db.AddInParameter(dbCommand, "@Year", DbType.String , amendDcaBudget.FYYear);
                db.AddOutParameter(dbCommand, "@AmendDCASucess", DbType.String, 100);
                int affectedRecords = db.ExecuteNonQuery(dbCommand);
                // An exact "Submited" is returned as that literal; any other status text,
                // including an empty one from DBNull, is returned unchanged.
                if (db.GetParameterValue(dbCommand, "@AmendDCASucess").ToString() == "Submited")
                {
                    stamendStatus = "Submited";
                }
                else
                {
                    stamendStatus = db.GetParameterValue(dbCommand, "@AmendDCASucess").ToString(); ;
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return stamendStatus;
        }
        public List<AmendDCABudget> GetAmendedDCA(string CCcode)
        {
            List<AmendDCABudget> lstDCA = new List<AmendDCABudget>();
            try
            {
                string spCommand = "spGetAmendedDCA";
                // The anonymous property is named CCcode, which becomes the parameter name the
                // procedure receives.
                lstDCA = dapperConnection.Query<AmendDCABudget>(spCommand, new { CCcode = CCcode }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, "", TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetAmendedDCA");
                throw ex;
            }
            return lstDCA;


        }
        /// <summary>
        /// Deletes an amendment identified by DCABudgetAmendmentId and also passes its type, amount
        /// and codes. Every input is typed as a string, including the id and the amount.
        /// </summary>
        public bool DeleteDCAAmendBudget(AmendDCABudget amendDcaBudget)
        {
            bool blnamendStatus = false;
            try
            {
                Database db = _namedDb;
                DbCommand dbCommand = db.GetStoredProcCommand("spDeleteAmendDCABudget");
                dbCommand.CommandTimeout = _commandTimeOut;
                db.AddInParameter(dbCommand, "@id", DbType.String, amendDcaBudget.DCABudgetAmendmentId);
                db.AddInParameter(dbCommand, "@Amendtype", DbType.String, amendDcaBudget.AmendmentType);
                db.AddInParameter(dbCommand, "@Amount", DbType.String, amendDcaBudget.AmendedValue);
                db.AddInParameter(dbCommand, "@DCACode", DbType.String, amendDcaBudget.DCACode);
                db.AddInParameter(dbCommand, "@CCCode", DbType.String, amendDcaBudget.CCCode);
                db.AddOutParameter(dbCommand, "@AmendDCASucess", DbType.Int32, 10);
                int affectedRecords = db.ExecuteNonQuery(dbCommand);
                // Parsed the same way as in AmendDCABudgetTemp: only 1 means success, and a
                // non-numeric output throws.
                if (int.Parse(db.GetParameterValue(dbCommand, "@AmendDCASucess").ToString()) == 1)
                {
                    blnamendStatus = true;
                }
                else
                {
                    blnamendStatus = false;
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return blnamendStatus;
        }
        public string MultipleDCAAmend(AmendDCABudget amendDcaBudget)
        {
            string stamendStatus = null;
            try
            {
                Database db = _namedDb;
                DbCommand dbCommand = db.GetStoredProcCommand("spAmendMultipleDCABudget");
                dbCommand.CommandTimeout = _commandTimeOut;
                db.AddInParameter(dbCommand, "@Amendidlist", DbType.String, amendDcaBudget.AmendIDs);
                db.AddInParameter(dbCommand, "@CCCode", DbType.String, amendDcaBudget.CCCode);
                db.AddInParameter(dbCommand, "@CreatedBy", DbType.String, amendDcaBudget.CreatedBy);
                db.AddInParameter(dbCommand, "@Roleid", DbType.Int32, amendDcaBudget.RoleId);
                db.AddOutParameter(dbCommand, "@AmendDCASucess", DbType.String, 100);
                int affectedRecords = db.ExecuteNonQuery(dbCommand);
                if (db.GetParameterValue(dbCommand, "@AmendDCASucess").ToString() == "Submited")
                {
                    stamendStatus = "Submited";
                }
                else
                {
                    stamendStatus = db.GetParameterValue(dbCommand, "@AmendDCASucess").ToString(); ;
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return stamendStatus;
        }
        public List<DCA> GetUnAmendedDCAByCCID(string CCCode,string CCtype,string SubType,string FnYear)
        {
            List<DCA> lstDCA = new List<DCA>();
            try
            {
                string spCommand = "spGetUnAmendedDCAByCCID";
                // The parameter names CCcode, CCtype, SubType and FnYear come from the anonymous
                // object's property names.
                lstDCA = dapperConnection.Query<DCA>(spCommand, new { CCcode = CCCode,CCtype= CCtype,SubType= SubType, FnYear = FnYear }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, "", TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetUnAmendedDCAByCCID");
                throw ex;
            }
            return lstDCA;


        }
        /// <summary>
        /// Runs spAssignDCABudgetFromAmendment once for each entry in DCABudgetDetails. Each call
        /// joins the entry's code, amount and remarks with the request's cost center, year and
        /// role. Only the last call's status is returned: with three entries, the third call's
        /// status replaces the first two. An empty list returns null, and a null list throws before
        /// any call is made.
        /// </summary>
        public string AssignDCABudgetFromAmendment(AssignDCABudget assingDCABudget)
        {
            string AssignDcaStatus = null;
            try
            {
                var _DCABudgetDetails = assingDCABudget.DCABudgetDetails;
                var lengthOfList = _DCABudgetDetails.Count;
                // The count is taken once before the loop, so the list must not change while it
                // runs.
                for (var i = 0; i < lengthOfList; i++)
                {
                    try
                    {
                        Database db = _namedDb;
                        // A fresh command is built for each entry, so no parameters carry over
                        // from one call to the next.
                        DbCommand dbCommand = db.GetStoredProcCommand("spAssignDCABudgetFromAmendment");
                        dbCommand.CommandTimeout = _commandTimeOut;
                        db.AddInParameter(dbCommand, "@DcaCode", DbType.String, _DCABudgetDetails[i].DCACode);
                        db.AddInParameter(dbCommand, "@Cccode", DbType.String, assingDCABudget.CCCode);
                        db.AddInParameter(dbCommand, "@Amount", DbType.Decimal, _DCABudgetDetails[i].DCABudgetValue);
                        db.AddInParameter(dbCommand, "@Year", DbType.String, assingDCABudget.FYyear);
                        db.AddInParameter(dbCommand, "@Remarks", DbType.String, _DCABudgetDetails[i].Remarks);
                        db.AddInParameter(dbCommand, "@Roleid", DbType.Int32, assingDCABudget.RoleId);
                        db.AddOutParameter(dbCommand, "@AssignDcaStatus", DbType.String, 100);
                        int affectedRecords = db.ExecuteNonQuery(dbCommand);
                        var param = "Submited";
                        // Every call overwrites AssignDcaStatus, whether or not its status equals
                        // "Submited".
                        if (db.GetParameterValue(dbCommand, "@AssignDcaStatus").ToString() == param)
                        {
                            AssignDcaStatus = db.GetParameterValue(dbCommand, "@AssignDcaStatus").ToString();
                        }
                        else
                        {
                            AssignDcaStatus = db.GetParameterValue(dbCommand, "@AssignDcaStatus").ToString();
                        }

                    }
                    catch (Exception)
                    {
                        // An exception ends the loop at that entry. Calls that already ran are not
                        // undone by this method.
                        throw;
                    }
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return AssignDcaStatus;
        }
        public List<CostCenter> GetBudgetAssignedCCByCCType(int CCtypeId, string SubType, string FnYear)
        {
            List<CostCenter> lstCC = new List<CostCenter>();
            try
            {
                string spCommand = "spGetBudgetAssignedCCByCCType";
                // Filters by cost-center type id, subtype and financial year, with parameter names
                // taken from the anonymous object.
                lstCC = dapperConnection.Query<CostCenter>(spCommand, new { CCtypeId = CCtypeId, SubType = SubType, FnYear = FnYear }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, "", TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetCCDetails");
                throw ex;
            }
            return lstCC;
        }
        public List<CostCenter> GetAllCostCenters()
        {
            List<CostCenter> lstCC = new List<CostCenter>();
            try
            {
                string spCommand = "spGetAllCostCenters";
                // No parameters; every row the procedure returns is mapped to CostCenter.
                lstCC = dapperConnection.Query<CostCenter>(spCommand, null, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, "", TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetAllCostCenters");
                throw ex;
            }
            return lstCC;
        }

        public List<CostCenter> GetAllCostCentersclient()
        {
            List<CostCenter> lstCC = new List<CostCenter>();
            try
            {
                string spCommand = "spGetAllCostCentersclient";
                // Same shape as GetAllCostCenters; only the stored procedure differs.
                lstCC = dapperConnection.Query<CostCenter>(spCommand, null, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, "", TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetAllCostCentersclient");
                throw ex;
            }
            return lstCC;

        }
        public List<CostCenter> GetAmendCostCenters()
        {
            List<CostCenter> lstCC = new List<CostCenter>();
            try
            {
                string spCommand = "spGetAmendCostCenters";
                // Same shape again; which cost centers appear is decided by the procedure alone.
                lstCC = dapperConnection.Query<CostCenter>(spCommand, null, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, "", TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetAmendCostCenters");
                throw ex;
            }
            return lstCC;
        }


    }
}
