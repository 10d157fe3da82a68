/*
 * Reads and writes cost-center, bank, client and sub-client records plus their lookup lists
 * through stored procedures, using two access paths built from the same named connection string.
 * Read methods use Dapper over a MySqlConnection: each names a procedure, maps returned rows to an
 * entity by column name, and on failure logs the exception under a method label and rethrows it.
 * Write methods use an Enterprise Library Database: each copies entity fields into named input
 * parameters, executes the procedure, and returns the text the procedure left in a 100-character
 * output parameter. The constructor must run first; after that the methods can be called in any
 * order and share the two connection objects, the timeout value and the log helper.
 */
using TalvaroTestApplication.Utilities;
using EltaLin.DataLayer.Data_Entities;
using Dapper;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using MySqlConnector;
using System.Linq;


namespace EltaLin.DataLayer
{
    public partial class AccountsDataLayer
    {

        /// <summary>
        /// Enterprise Library database used by the Save and Update methods here, which need an
        /// output parameter read back after execution.
        /// </summary>
        private readonly Database _namedDb;
        /// <summary>
        /// Dapper connection used by the read methods below. It is created but not opened here;
        /// Dapper opens a closed connection for each query and closes it again, so this one
        /// instance serves every read.
        /// </summary>
        private readonly IDbConnection dapperConnection;


        //for Log File
        private NLogHelper _logHelper;
        /// <summary>
        /// Timeout in seconds for the Enterprise Library commands, read once per instance. A
        /// setting of "120" gives 120; a missing key falls back to "60", giving 60. A non-numeric
        /// value makes Convert.ToInt32 throw, so construction fails. The Dapper reads pass null as
        /// their timeout and so use the provider default instead.
        /// </summary>
        int _commandTimeOut = Convert.ToInt32(ConfigurationManager.AppSettings["CommandTimeoutSettingValue"] ?? "60");
        /// <summary>
        /// Prefix joined to a method label in each log entry, e.g. "Accounts Data Layer " +
        /// "GetStatesList" gives "Accounts Data Layer GetStatesList"; the trailing space keeps the
        /// two parts apart.
        /// </summary>
        private static readonly String _dataLayer = "Accounts Data Layer ";

        /// <summary>
        /// Builds both access paths from the same connection-string name so reads and writes reach
        /// the same database. If that entry is absent from configuration, the ConnectionStrings
        /// lookup returns null and reading .ConnectionString throws, so the object cannot be
        /// created.
        /// </summary>
        public AccountsDataLayer()
        {
            DatabaseProviderFactory factory = new DatabaseProviderFactory();
            _namedDb = factory.Create("TalvaroLocalDb");

            // Only constructs the connection object; no connection is opened until the first
            // Dapper query.
            dapperConnection = new MySqlConnection(ConfigurationManager.ConnectionStrings["TalvaroLocalDb"].ConnectionString);
            _logHelper = new NLogHelper();
        }

     
        /// <summary>
        /// Returns the rows of spGetCostCenterDetails, called with no parameters. ToList always
        /// yields a list, so an empty result reaches the caller as an empty list rather than null.
        /// </summary>
        public List<AddCostCenter> GetCostCenterDetails()
        {
            List<AddCostCenter> list = new List<AddCostCenter>();
            string SqlQueryToExec = string.Empty;
            try
            {
                SqlQueryToExec = @"spGetCostCenterDetails";
                // Positional arguments: no parameters, no transaction, buffered = true (all rows
                // are read before returning), no timeout, stored-procedure command type. The other
                // read methods use this same pattern.
                list = dapperConnection.Query<AddCostCenter>(SqlQueryToExec, null, null, true, null, CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                // Logs under the data-layer prefix plus a label, then rethrows the same exception
                // object, so the caller sees the original exception type and never receives a
                // partly filled list.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetBudgetAssignedCC");
                throw ex;
            }
            return list;
        }

        /// <summary>
        /// Returns the rows spGetCheckCCCodeExist yields for the given code; the result is a list,
        /// not a flag, so callers decide from its Count.
        /// </summary>
        public List<CCDetails> CheckCCCodeExist(string CCCode)
        {
            List<CCDetails> list = new List<CCDetails>();
            string SqlQueryToExec = string.Empty;
            try
            {
                SqlQueryToExec = @"spGetCheckCCCodeExist";
                // Dapper turns the anonymous object's property into a procedure parameter named
                // code, so that name must match the procedure's parameter; a null CCCode is sent
                // as a database null.
                var parameters = new { code = CCCode };
                list = dapperConnection.Query<CCDetails>(SqlQueryToExec, parameters, null, true, null, CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "CheckCCCodeExist");
                throw ex;
            }
            return list;
        }

        public string SaveNewCostCenter(AddCostCenter newCostCenter)
        {
            string status = "";
            try
            {
                var sqlCommand = _namedDb.GetStoredProcCommand("SpInsertUpdateCostCenter");

                // Unlike the Dapper reads, the writes apply the configured timeout, e.g. 60
                // seconds when the setting is absent.
                sqlCommand.CommandTimeout = _commandTimeOut;

                // Each name, including its leading @, must match a parameter declared by the
                // procedure; the DbType given here sets how the value is bound.
                _namedDb.AddInParameter(sqlCommand, "@Ccid", DbType.Int32, 0);
                _namedDb.AddInParameter(sqlCommand, "@costcentercode", DbType.String, newCostCenter.CCCode);
                _namedDb.AddInParameter(sqlCommand, "@costcentername", DbType.String, newCostCenter.CCName);
                _namedDb.AddInParameter(sqlCommand, "@finalofferdate", DbType.DateTime, newCostCenter.FinalOfferDate);
                _namedDb.AddInParameter(sqlCommand, "@costinchargename", DbType.String, newCostCenter.CCInchargeName);
                _namedDb.AddInParameter(sqlCommand, "@costinchargephoneno", DbType.String, newCostCenter.InchargePhNo);
                _namedDb.AddInParameter(sqlCommand, "@costaddress", DbType.String, newCostCenter.SiteAddress);
                _namedDb.AddInParameter(sqlCommand, "@costphoneno", DbType.String, newCostCenter.PhoneNo);
                _namedDb.AddInParameter(sqlCommand, "@day", DbType.Decimal, newCostCenter.DayLimit);
                _namedDb.AddInParameter(sqlCommand, "@ccType", DbType.String, newCostCenter.CCType);
                _namedDb.AddInParameter(sqlCommand, "@status", DbType.String, "Open");
                _namedDb.AddInParameter(sqlCommand, "@epplfinalofferno", DbType.String, newCostCenter.ZENLETROFinalOfferNo);
                _namedDb.AddInParameter(sqlCommand, "@referenceno", DbType.String, newCostCenter.ClientAcceptanceReferenceNo);
                _namedDb.AddInParameter(sqlCommand, "@referencedate", DbType.DateTime, newCostCenter.ClientAcceptanceDate);
                _namedDb.AddInParameter(sqlCommand, "@subtype", DbType.String, newCostCenter.SubType);
                _namedDb.AddInParameter(sqlCommand, "@CCServiceType", DbType.String, string.Empty);
                _namedDb.AddInParameter(sqlCommand, "@State", DbType.Int32, newCostCenter.StateID);
                _namedDb.AddInParameter(sqlCommand, "@Createdby", DbType.String, newCostCenter.Createdby);
                _namedDb.AddInParameter(sqlCommand, "@RoleId", DbType.Int32, newCostCenter.RoleId);

                _namedDb.AddInParameter(sqlCommand, "@UId", DbType.Int32, newCostCenter.UID);
                _namedDb.AddInParameter(sqlCommand, "@Action", DbType.String, newCostCenter.Action);
                _namedDb.AddInParameter(sqlCommand, "@Group", DbType.String, newCostCenter.Group);
                _namedDb.AddInParameter(sqlCommand, "@IXDEVELBranch", DbType.String, newCostCenter.IXDEVELOfficeType);
                _namedDb.AddInParameter(sqlCommand, "@StoreType", DbType.String, newCostCenter.StoreType);
                _namedDb.AddInParameter(sqlCommand, "@StoreApplicable", DbType.String, newCostCenter.IsStoreApplicable);
                _namedDb.AddInParameter(sqlCommand, "@clientinchargename", DbType.String, newCostCenter.ClientInchargeName);
                _namedDb.AddInParameter(sqlCommand, "@clientinchargephoneno", DbType.String, newCostCenter.ClientInchargePhNo);
                _namedDb.AddInParameter(sqlCommand, "@clientinchargemailid", DbType.String, newCostCenter.ClientInchargemailid);
                // Output parameter declared at 100 characters; the procedure's status text is read
                // back from it once execution finishes.
                _namedDb.AddOutParameter(sqlCommand, "@AddCCStatus", DbType.String, 100);
                // The output value is only available after ExecuteNonQuery returns, which is why
                // every read of @AddCCStatus comes after this call.
                _namedDb.ExecuteNonQuery(sqlCommand);
       
                // Both branches set status to the output's text, so the method returns whatever
                // the procedure wrote; if the value is DBNull, its ToString gives an empty string.
                if ((_namedDb.GetParameterValue(sqlCommand, "@AddCCStatus")).ToString() != "")
                {
                    status = (_namedDb.GetParameterValue(sqlCommand, "@AddCCStatus")).ToString();
                    
                }

                else
                {
                    status = (_namedDb.GetParameterValue(sqlCommand, "@AddCCStatus")).ToString();
                }

            }
            catch (Exception ex)
            {
                // Failures propagate to the caller; this method writes no log entry of its own.
                throw ex;
            }

            return status;
        }

        public string SaveNewBankDetails(AddBankDetails newBankDetails)
        {
            string result = null;
            try
            {
                var sqlCommand = _namedDb.GetStoredProcCommand("SPAddBankDetails");

                sqlCommand.CommandTimeout = _commandTimeOut;


                _namedDb.AddInParameter(sqlCommand, "@Bankid", DbType.Int32, 0);
                _namedDb.AddInParameter(sqlCommand, "@BankName", DbType.String, newBankDetails.BankName);
                _namedDb.AddInParameter(sqlCommand, "@Role", DbType.String, newBankDetails.Role);
                _namedDb.AddInParameter(sqlCommand, "@BankLocation", DbType.String, newBankDetails.Banklocation);
                _namedDb.AddInParameter(sqlCommand, "@AccountType", DbType.String, newBankDetails.AccountType);
                _namedDb.AddInParameter(sqlCommand, "@AccountNo", DbType.String, newBankDetails.Accountno);
                _namedDb.AddInParameter(sqlCommand, "@AccountHolderName", DbType.String, newBankDetails.AccountHolderName);
                // Opening and minimum balances are bound as decimals, and the opening and
                // balance-as-on dates as DateTime.
                _namedDb.AddInParameter(sqlCommand, "@OpeningBalance", DbType.Decimal, newBankDetails.OpeningBalance);
                _namedDb.AddInParameter(sqlCommand, "@MinimumBalance", DbType.Decimal, newBankDetails.MinimumBalance);
                _namedDb.AddInParameter(sqlCommand, "@AccountOpeningdate", DbType.DateTime, newBankDetails.AccOpeningDate);
                _namedDb.AddInParameter(sqlCommand, "@BalanceAsOndate", DbType.DateTime, newBankDetails.BalanceAsOn);
                _namedDb.AddInParameter(sqlCommand, "@Naturegrouppid", DbType.String, newBankDetails.NatureGroupId);
                _namedDb.AddInParameter(sqlCommand, "@Action", DbType.String, "Add");
                _namedDb.AddInParameter(sqlCommand, "@Roleid", DbType.Int32, newBankDetails.RoleId);
                _namedDb.AddInParameter(sqlCommand, "@Groupid", DbType.String, newBankDetails.GroupId);
                _namedDb.AddInParameter(sqlCommand, "@SubgroupId", DbType.Int32, newBankDetails.SubGroupId);
                _namedDb.AddInParameter(sqlCommand, "@Createdby", DbType.String, newBankDetails.Createdby);
                // The status text comes back in @AddBankStatus, which is also the output used by
                // UpdateBankDetails.
                _namedDb.AddOutParameter(sqlCommand, "@AddBankStatus", DbType.String, 100);
                _namedDb.ExecuteNonQuery(sqlCommand);

                // An output of exactly "Submited" is returned as that literal, and any other text,
                // including an empty one, is returned unchanged. Callers testing for success must
                // compare against this exact spelling.
                if ((_namedDb.GetParameterValue(sqlCommand, "@AddBankStatus")).ToString() == "Submited")
                {
                    result = "Submited";

                }

                else
                {
                    result = (_namedDb.GetParameterValue(sqlCommand, "@AddBankStatus")).ToString();
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }

            return result;
        }

        /// <summary>
        /// Returns every row of spGetAllBankDetails mapped onto AddBankDetails, the same entity the
        /// add and update methods take as input; a column fills a property only when their names
        /// match.
        /// </summary>
        public List<AddBankDetails> GetAllBankDetails()
        {
            List<AddBankDetails> list = new List<AddBankDetails>();
            string SqlQueryToExec = string.Empty;
            try
            {
                SqlQueryToExec = @"spGetAllBankDetails";
                // Same buffered stored-procedure call as the other reads, with no parameters, so
                // the whole table result is loaded before the list is returned.
                list = dapperConnection.Query<AddBankDetails>(SqlQueryToExec, null, null, true, null, CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetAllBankDetails");
                throw ex;
            }
            return list;
        }


        public string UpdateBankDetails(AddBankDetails newBankDetails)
        {
            string result = null;
            try
            {
                var sqlCommand = _namedDb.GetStoredProcCommand("SPAddBankDetails");

                sqlCommand.CommandTimeout = _commandTimeOut;


                _namedDb.AddInParameter(sqlCommand, "@Bankid", DbType.Int32, newBankDetails.Bankid);
                _namedDb.AddInParameter(sqlCommand, "@Role", DbType.String, newBankDetails.Role);
                _namedDb.AddInParameter(sqlCommand, "@BankName", DbType.String, newBankDetails.BankName);
                _namedDb.AddInParameter(sqlCommand, "@BankLocation", DbType.String, newBankDetails.Banklocation);
                _namedDb.AddInParameter(sqlCommand, "@AccountType", DbType.String, newBankDetails.AccountType);
                _namedDb.AddInParameter(sqlCommand, "@AccountNo", DbType.String, newBankDetails.Accountno);
                _namedDb.AddInParameter(sqlCommand, "@AccountHolderName", DbType.String, newBankDetails.AccountHolderName);
                _namedDb.AddInParameter(sqlCommand, "@OpeningBalance", DbType.Decimal, newBankDetails.OpeningBalance);
                _namedDb.AddInParameter(sqlCommand, "@MinimumBalance", DbType.Decimal, newBankDetails.MinimumBalance);
                _namedDb.AddInParameter(sqlCommand, "@AccountOpeningdate", DbType.DateTime, newBankDetails.AccOpeningDate);
                _namedDb.AddInParameter(sqlCommand, "@BalanceAsOndate", DbType.DateTime, newBankDetails.BalanceAsOn);
                _namedDb.AddInParameter(sqlCommand, "@Naturegrouppid", DbType.String, newBankDetails.NatureGroupId);
                _namedDb.AddInParameter(sqlCommand, "@Action", DbType.String, "Update");
                _namedDb.AddInParameter(sqlCommand, "@Groupid", DbType.String, newBankDetails.GroupId);
                _namedDb.AddInParameter(sqlCommand, "@SubgroupId", DbType.Int32, newBankDetails.SubGroupId);
                _namedDb.AddInParameter(sqlCommand, "@Roleid", DbType.Int32, newBankDetails.RoleId);
                _namedDb.AddInParameter(sqlCommand, "@Createdby", DbType.String, newBankDetails.Createdby);
                _namedDb.AddOutParameter(sqlCommand, "@AddBankStatus", DbType.String, 100);
                _namedDb.ExecuteNonQuery(sqlCommand);

                // Here the literal compared is "Updated"; as on the add path, any other output
                // text is passed back unchanged.
                if ((_namedDb.GetParameterValue(sqlCommand, "@AddBankStatus")).ToString() == "Updated")
                {
                    result = "Updated";

                }

                else
                {
                    result = (_namedDb.GetParameterValue(sqlCommand, "@AddBankStatus")).ToString();
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }

            return result;
        }


        /// <summary>
        /// Returns the rows of spGetStatesList mapped to State. As with the other reads, an empty
        /// result gives an empty list, and a failure is logged under GetStatesList and rethrown.
        /// </summary>
        public List<State> GetStatesList()
        {
            List<State> list = new List<State>();
            string SqlQueryToExec = string.Empty;
            try
            {
                SqlQueryToExec = @"spGetStatesList";
                list = dapperConnection.Query<State>(SqlQueryToExec, null, null, true, null, CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetStatesList");
                throw ex;
            }
            return list;
        }

        #region Client & SubClient
        /// <summary>
        /// Returns the rows of spGetClientIDList with no filter, logging under GetClientIDList on
        /// failure.
        /// </summary>
        public List<Client> GetClientIDList()
        {
            List<Client> list = new List<Client>();
            string SqlQueryToExec = string.Empty;
            try
            {
                SqlQueryToExec = @"spGetClientIDList";
                list = dapperConnection.Query<Client>(SqlQueryToExec, null, null, true, null, CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetClientIDList");
                throw ex;
            }
            return list;
        }


        public string SaveNewClient(AddClient addClient)
        {
            string result = null;
            try
            {
                var sqlCommand = _namedDb.GetStoredProcCommand("spInsertUpdateClient");

                sqlCommand.CommandTimeout = _commandTimeOut;


                _namedDb.AddInParameter(sqlCommand, "@code", DbType.String, addClient.Client_Code);
                _namedDb.AddInParameter(sqlCommand, "@clientname", DbType.String, addClient.Client_Name);
                _namedDb.AddInParameter(sqlCommand, "@Clientaddress", DbType.String, addClient.Address);
                _namedDb.AddInParameter(sqlCommand, "@contactperson", DbType.String, addClient.Contact_Person_Name);
                _namedDb.AddInParameter(sqlCommand, "@contactpersonNo", DbType.String, addClient.Person_PhoneNo);
                _namedDb.AddInParameter(sqlCommand, "@tinno", DbType.String, addClient.TINNo);
                _namedDb.AddInParameter(sqlCommand, "@pannno", DbType.String, addClient.PANNo);
                _namedDb.AddInParameter(sqlCommand, "@tanno", DbType.String, addClient.TANNo);
                _namedDb.AddInParameter(sqlCommand, "@clasification", DbType.String, addClient.Category);
                // @Action is an Int32 here, whereas SaveNewCostCenter and the bank methods send it
                // as a string.
                _namedDb.AddInParameter(sqlCommand, "@Action", DbType.Int32, addClient.Action);
                _namedDb.AddInParameter(sqlCommand, "@Naturegrouppid", DbType.String, addClient.NatureGroupId);
                _namedDb.AddInParameter(sqlCommand, "@Createdby", DbType.String, addClient.Createdby);
                _namedDb.AddInParameter(sqlCommand, "@RoleId", DbType.Int32, addClient.RoleId);
                _namedDb.AddInParameter(sqlCommand, "@Groupid", DbType.String, addClient.GroupId);
                _namedDb.AddInParameter(sqlCommand, "@SubgroupId", DbType.Int32, addClient.SubGroupId);
                _namedDb.AddInParameter(sqlCommand, "@CheckUpdationType", DbType.String, null);
                _namedDb.AddOutParameter(sqlCommand, "@AddnewClientStatus", DbType.String, 100);
                _namedDb.ExecuteNonQuery(sqlCommand);

                // Whether or not the text equals "Submited", result is set to the output's text,
                // so callers receive the procedure's message as written and must test for that
                // spelling themselves.
                string success = "Submited";
                if ((_namedDb.GetParameterValue(sqlCommand, "@AddnewClientStatus")).ToString() == success)
                {
                    result = (_namedDb.GetParameterValue(sqlCommand, "@AddnewClientStatus")).ToString();
                }

                else
                {
                    result = (_namedDb.GetParameterValue(sqlCommand, "@AddnewClientStatus")).ToString();
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }

            return result;
        }

        public string SaveNewSubClient(AddSubClient addSubClient)
        {
            string result = null;
            try
            {
                var sqlCommand = _namedDb.GetStoredProcCommand("spInsertUpdateSubClient");

                sqlCommand.CommandTimeout = _commandTimeOut;

                _namedDb.AddInParameter(sqlCommand, "@clcode", DbType.String, addSubClient.ClientCode);
                _namedDb.AddInParameter(sqlCommand, "@subclientCode", DbType.String, addSubClient.SubClientCode);
                _namedDb.AddInParameter(sqlCommand, "@SubClientaddress", DbType.String, addSubClient.Address);
                _namedDb.AddInParameter(sqlCommand, "@Branch", DbType.String, addSubClient.Branch);
                _namedDb.AddInParameter(sqlCommand, "@contactperson", DbType.String, addSubClient.SC_Person_Name);
                _namedDb.AddInParameter(sqlCommand, "@contactpersonNo", DbType.String, addSubClient.SC_Phone_No);
                _namedDb.AddInParameter(sqlCommand, "@tinno", DbType.String, addSubClient.SC_TINNo);
                _namedDb.AddInParameter(sqlCommand, "@pannno", DbType.String, addSubClient.SC_PANNo);
                _namedDb.AddInParameter(sqlCommand, "@tanno", DbType.String, addSubClient.SC_TANNo);
                _namedDb.AddInParameter(sqlCommand, "@Action", DbType.Int32, addSubClient.Action);
                _namedDb.AddInParameter(sqlCommand, "@Naturegrouppid", DbType.String, addSubClient.NatureGroupId);
                _namedDb.AddInParameter(sqlCommand, "@CheckUpdationType", DbType.String, null);
                _namedDb.AddInParameter(sqlCommand, "@Createdby", DbType.String, addSubClient.Createdby);
                _namedDb.AddInParameter(sqlCommand, "@Roleid", DbType.Int32, addSubClient.RoleId);
                // The GST fields are all bound as strings: an applicability value, then the state
                // ids and GST numbers, each passed as a single string in @SClientgststatids and
                // @SClientgsts. This code does not split or validate them.
                _namedDb.AddInParameter(sqlCommand, "@Subclientgstapplicable", DbType.String, addSubClient.GST_Applicable);
                _namedDb.AddInParameter(sqlCommand, "@SClientgststatids", DbType.String, addSubClient.GSTStatesList);
                _namedDb.AddInParameter(sqlCommand, "@SClientgsts", DbType.String, addSubClient.GSTNoList);
                _namedDb.AddOutParameter(sqlCommand, "@AddnewSubClientStatus", DbType.String, 100);
                _namedDb.ExecuteNonQuery(sqlCommand);

                // As in SaveNewClient, both branches return the output text, so "Submited" and any
                // other message reach the caller alike.
                string success ="Submited";
                if ((_namedDb.GetParameterValue(sqlCommand, "@AddnewSubClientStatus")).ToString() == success)
                {
                    result = (_namedDb.GetParameterValue(sqlCommand, "@AddnewSubClientStatus")).ToString();

                }

                else
                {
                    result = (_namedDb.GetParameterValue(sqlCommand, "@AddnewSubClientStatus")).ToString();
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }

            return result;
        }
        #endregion

        #region CCCode GSTDetails
        /// <summary>
        /// Returns the rows of spGetCostCenterTypes as CCTypes. GetCostCenterTypesnew fills the
        /// same entity from a different procedure, so the two lists share a shape but may differ in
        /// content.
        /// </summary>
        public List<CCTypes> GetCostCenterTypes()
        {
            List<CCTypes> list = new List<CCTypes>();
            string SqlQueryToExec = string.Empty;
            try
            {
                SqlQueryToExec = @"spGetCostCenterTypes";
                list = dapperConnection.Query<CCTypes>(SqlQueryToExec, null, null, true, null, CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetCostCenterTypes");
                throw ex;
            }
            return list;
        }
        /// <summary>
        /// Parameterless overload that reads spGetDayLimitCostCenters into CCodes rows. It uses a
        /// different procedure and entity from the two-argument GetCostCenters below, though both
        /// log under the label GetCostCenters.
        /// </summary>
        public List<CCodes> GetCostCenters()
        {
            List<CCodes> list = new List<CCodes>();
            string SqlQueryToExec = string.Empty;
            try
            {
                SqlQueryToExec = @"spGetDayLimitCostCenters";
                list = dapperConnection.Query<CCodes>(SqlQueryToExec, null, null, true, null, CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetCostCenters");
                throw ex;
            }
            return list;
        }

        /// <summary>
        /// Same entity and call pattern as GetCostCenterTypes, but reads spGetCostCenterTypesNew;
        /// its log label is that procedure's name.
        /// </summary>
        public List<CCTypes> GetCostCenterTypesnew()
        {
            List<CCTypes> list = new List<CCTypes>();
            string SqlQueryToExec = string.Empty;
            try
            {
                SqlQueryToExec = @"spGetCostCenterTypesNew";
                list = dapperConnection.Query<CCTypes>(SqlQueryToExec, null, null, true, null, CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "spGetCostCenterTypesNew");
                throw ex;
            }
            return list;
        }

        /// <summary>
        /// Returns the rows of spGetCostCenterTypesgeneral mapped to CCTypesGeneral, logging under
        /// GetCostCenterTypesgeneral on failure.
        /// </summary>
        public List<CCTypesGeneral> GetCostCenterTypesgeneral()
        {
            List<CCTypesGeneral> list = new List<CCTypesGeneral>();
            string SqlQueryToExec = string.Empty;
            try
            {
                SqlQueryToExec = @"spGetCostCenterTypesgeneral";
                list = dapperConnection.Query<CCTypesGeneral>(SqlQueryToExec, null, null, true, null, CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetCostCenterTypesgeneral");
                throw ex;
            }
            return list;
        }

        /// <summary>
        /// Returns the rows of spGetCostCenterSubTypes as CC_SubTypes, with no parameters.
        /// </summary>
        public List<CC_SubTypes> GetCostCenterSubTypes()
        {
            List<CC_SubTypes> list = new List<CC_SubTypes>();
            string SqlQueryToExec = string.Empty;
            try
            {
                SqlQueryToExec = @"spGetCostCenterSubTypes";
                list = dapperConnection.Query<CC_SubTypes>(SqlQueryToExec, null, null, true, null, CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetCostCenterSubTypes");
                throw ex;
            }
            return list;
        }

        /// <summary>
        /// Returns the rows of spGetCCFinancialYear as CC_FinancialYear, with no parameters.
        /// </summary>
        public List<CC_FinancialYear> GetCCFinancialYear()
        {
            List<CC_FinancialYear> list = new List<CC_FinancialYear>();
            string SqlQueryToExec = string.Empty;
            try
            {
                SqlQueryToExec = @"spGetCCFinancialYear";
                list = dapperConnection.Query<CC_FinancialYear>(SqlQueryToExec, null, null, true, null, CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetCCFinancialYear");
                throw ex;
            }
            return list;
        }

        /// <summary>
        /// Filters by type and sub-type: both strings are sent to spGetCostCenters. A null argument
        /// is sent as a database null, and the rows returned for that case depend on the procedure.
        /// </summary>
        public List<CostCenter> GetCostCenters(string CCTypeID,string SubType)
        {
            List<CostCenter> list = new List<CostCenter>();
            string SqlQueryToExec = string.Empty;
            try
            {
                SqlQueryToExec = @"spGetCostCenters";
                // The property names become the parameter names ccType and subType, so renaming
                // them here changes which procedure parameters receive the values.
                var parameters = new { ccType = CCTypeID,subType = SubType};
                list = dapperConnection.Query<CostCenter>(SqlQueryToExec, parameters, null, true, null, CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetCostCenters");
                throw ex;
            }
            return list;
        }

        public string SaveCCAssignedBudget(AssignCCBudget assingCCandDCABudget)
        {
            string result = null;
            try
            {
                var sqlCommand = _namedDb.GetStoredProcCommand("spAssignCCBudget");

                sqlCommand.CommandTimeout = _commandTimeOut;

                _namedDb.AddInParameter(sqlCommand, "@Cccode", DbType.String, assingCCandDCABudget.CostCenter);
                // Amount and Year are declared as DbType.String, so the procedure receives them as
                // string parameters rather than numeric ones.
                _namedDb.AddInParameter(sqlCommand, "@Amount", DbType.String, assingCCandDCABudget.Amount);
                _namedDb.AddInParameter(sqlCommand, "@Year", DbType.String, assingCCandDCABudget.Year);
                _namedDb.AddInParameter(sqlCommand, "@Remarks", DbType.String, assingCCandDCABudget.Remarks);
                _namedDb.AddInParameter(sqlCommand, "@Createdby", DbType.String, assingCCandDCABudget.Createdby);
                _namedDb.AddInParameter(sqlCommand, "@Roleid", DbType.Int32, assingCCandDCABudget.RoleId);
                _namedDb.AddInParameter(sqlCommand, "@UId", DbType.Int32, assingCCandDCABudget.UID);
                _namedDb.AddOutParameter(sqlCommand, "@AssignCcStatus", DbType.String, 100);
                _namedDb.ExecuteNonQuery(sqlCommand);

                // Exactly "Submitted" is returned as that literal; any other output text, e.g. a
                // message from the procedure, is returned unchanged.
                if ((_namedDb.GetParameterValue(sqlCommand, "@AssignCcStatus")).ToString() == "Submitted")
                {
                    result = "Submitted";

                }

                else
                {
                    result = (_namedDb.GetParameterValue(sqlCommand, "@AssignCcStatus")).ToString();
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }

            return result;
        }
        #endregion
    }
}
