/*
 * Reads and writes client, sub-client, purchase order, cost center and tax records through
 * database stored procedures, plus one inline SQL query. Reads use the shared Dapper connection:
 * each method names a procedure, passes its arguments as an anonymous object whose property names
 * become parameter names, and turns the returned rows into a list of the entity type, logging and
 * rethrowing on failure. Writes use the shared Enterprise Library database object: they build a
 * stored procedure command with the class-wide timeout, bind entity fields to named input
 * parameters, execute it, and read an output parameter the procedure sets to report the outcome.
 * Write methods rethrow without logging, so callers see failures from both paths as exceptions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Dynamic;
using System.Linq;
using System.Security.Cryptography;

using Microsoft.Practices.EnterpriseLibrary.Data;


using TalvaroTestApplication.Utilities;
using EltaLin.DataLayer.Data_Entities;
using Dapper;

namespace EltaLin.DataLayer
{
    public partial class AccountsDataLayer
    {
        /// <summary>
        /// Returns every row from spGetAllClients, mapped onto Client by matching column names to
        /// property names. When the procedure returns no rows the result is an empty list, not
        /// null.
        /// </summary>
        public List<Client> GetAllClients()
        {
            List<Client> co = new List<Client> { };
            try
            {
                string sQuery = "spGetAllClients";
                // CommandType.StoredProcedure makes Dapper treat sQuery as a procedure name rather
                // than SQL text. ToList gathers the rows into the list the method returns.
                co = dapperConnection.Query<Client>(sQuery, commandType: CommandType.StoredProcedure).ToList();
                
            }
            catch (Exception exp)
            {
                // Logs the failure and then rethrows it. The last argument joins _dataLayer with
                // the method's name, so the log entry shows which query failed; each read method
                // below passes its own name here.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exp, Convert.ToString("0"), _dataLayer + "GetAllClients");
                throw exp;
            }
            return co;
        }
        public List<SubClient> GetSubClientsbyClientID(string clientcode)
        {
            List<SubClient> co = new List<SubClient> { };
            try
            {
                string sQuery = "spGetSubClientsbyClientID";
                co = dapperConnection.Query<SubClient>(sQuery, new { clientcode }, commandType: CommandType.StoredProcedure).ToList();

            }
            catch (Exception exp)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exp, Convert.ToString("0"), _dataLayer + "GetSubClientsbyClientID");
                throw exp;
            }
            return co;
        }


        /// <summary>
        /// Inserts a new client purchase order through spInsertNewClientPO. It returns true only
        /// when the procedure's output status equals 1.
        /// </summary>
        public bool AddNewPO(ClientNewAndAmendPO clientPo)
        {
            bool Status = false;
            try
            {
                var sStoredProc = _namedDb.GetStoredProcCommand("spInsertNewClientPO");

                // Applies the class-wide timeout so long-running inserts follow the same limit as
                // the other write methods.
                sStoredProc.CommandTimeout = _commandTimeOut;

                // Several procedure parameters take differently named entity fields: @Podate takes
                // postartdate and @Pocomdate takes pocompletiondate. Keep these pairings intact
                // when editing.
                _namedDb.AddInParameter(sStoredProc, "@Pono", DbType.String, clientPo.pono);
                _namedDb.AddInParameter(sStoredProc, "@Podate", DbType.DateTime, clientPo.postartdate);
                _namedDb.AddInParameter(sStoredProc, "@Pocomdate", DbType.DateTime, clientPo.pocompletiondate);
                // @Basicamount is filled from total, while @Poamount on the next line is filled
                // from povalue. Swapping the two would store the amounts in the wrong columns.
                _namedDb.AddInParameter(sStoredProc, "@Basicamount", DbType.Decimal, clientPo.total);
                _namedDb.AddInParameter(sStoredProc, "@Poamount", DbType.Decimal, clientPo.povalue);
                _namedDb.AddInParameter(sStoredProc, "@Gst", DbType.Decimal, clientPo.gst);
                _namedDb.AddInParameter(sStoredProc, "@Clientcode", DbType.String, clientPo.clientid);
                _namedDb.AddInParameter(sStoredProc, "@SubClient", DbType.String, clientPo.subclientid);
                // Madvance is bound as a Boolean. The three settlement fields that follow are
                // bound as strings, not numbers.
                _namedDb.AddInParameter(sStoredProc, "@MobilizationAdvance", DbType.Boolean, clientPo.Madvance);
                _namedDb.AddInParameter(sStoredProc, "@Rabill", DbType.String, clientPo.rabill);
                _namedDb.AddInParameter(sStoredProc, "@Rabilldue", DbType.String, clientPo.rabilldues);
                _namedDb.AddInParameter(sStoredProc, "@Advance", DbType.String, clientPo.advancesettelment);
                _namedDb.AddInParameter(sStoredProc, "@Createdby", DbType.String, clientPo.Createdby);
                // CostCenter goes out as @cc, and the caller's Action and RoleId follow as @Action
                // and @Roleid.
                _namedDb.AddInParameter(sStoredProc, "@cc", DbType.String, clientPo.CostCenter);
                _namedDb.AddInParameter(sStoredProc, "@Action", DbType.String, clientPo.Action);
                _namedDb.AddInParameter(sStoredProc, "@Roleid", DbType.Int32, clientPo.RoleId);
                // Declares an Int32 output parameter that the procedure fills with its result
                // code.
                _namedDb.AddOutParameter(sStoredProc, "@NewClientPoStatus", DbType.Int32, 10);

                // The command must run before the output parameter is read, because its value
                // exists only after the procedure has finished.
                var iResult = _namedDb.ExecuteNonQuery(sStoredProc);

                // Only a code of exactly 1 counts as success, so 0 or any other number yields
                // false. A null output becomes an empty string through ToString, and int.Parse
                // then throws a FormatException, which the catch rethrows.
                if (int.Parse(_namedDb.GetParameterValue(sStoredProc, "@NewClientPoStatus").ToString()) == 1)
                {
                    Status = true;
                }
                else
                {
                    Status = false;
                }
            }
            catch (Exception exp)
            {
                // Unlike the read methods, this catch does not log; the exception goes straight to
                // the caller.
                throw exp;
            }
            return Status;

        }

        public List<ClientPO> GetPobyCC(string CCcode)
        {
            List<ClientPO> co = new List<ClientPO> { };
            try
            {
                string sQuery = "spGetPobyCC";
                co = dapperConnection.Query<ClientPO>(sQuery, new { CCcode }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception exp)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exp, Convert.ToString("0"), _dataLayer + "GetPobyCC");
                throw exp;
            }
            return co;
        }


        public bool SaveAmendPO(ClientNewAndAmendPO clientPo)
        {
            bool Status = false;
            try
            {
                var sStoredProc = _namedDb.GetStoredProcCommand("spInsertAmendPO");

                sStoredProc.CommandTimeout = _commandTimeOut;

                // The purchase order being amended is identified by oldPONO. The new amendment
                // number goes separately in @PoAmendedNo.
                _namedDb.AddInParameter(sStoredProc, "@Pono", DbType.String, clientPo.oldPONO);
                // The amended completion date, basic value, total and GST are taken from the
                // Amend-prefixed fields, not from the fields AddNewPO uses.
                _namedDb.AddInParameter(sStoredProc, "@Adate", DbType.DateTime, clientPo.amendpocompletiondate);
                _namedDb.AddInParameter(sStoredProc, "@PoAmendedNo", DbType.String, clientPo.Amendpono);
                _namedDb.AddInParameter(sStoredProc, "@ABasicValue", DbType.Decimal, clientPo.Amendpovalue);
                _namedDb.AddInParameter(sStoredProc, "@TotalAmend", DbType.Decimal, clientPo.Amendtotalvalue);
                _namedDb.AddInParameter(sStoredProc, "@AGST", DbType.Decimal, clientPo.Amendegst);
                _namedDb.AddInParameter(sStoredProc, "@Action", DbType.String, clientPo.Action);
                _namedDb.AddInParameter(sStoredProc, "@Roleid", DbType.Int32, clientPo.RoleId);
                _namedDb.AddInParameter(sStoredProc, "@Createdby", DbType.String, clientPo.Createdby);

                // The procedure writes its result code into this output parameter. It is read only
                // after ExecuteNonQuery has run.
                _namedDb.AddOutParameter(sStoredProc, "@AmendPoStatus", DbType.Int32, 10);

                var iResult = _namedDb.ExecuteNonQuery(sStoredProc);

                // The same rule as in AddNewPO applies: 1 means true, any other integer means
                // false, and a null output makes int.Parse throw.
                if (int.Parse(_namedDb.GetParameterValue(sStoredProc, "@AmendPoStatus").ToString()) == 1)
                {
                    Status = true;
                }
                else
                {
                    Status = false;
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
            return Status;

        }

        /// <summary>
        /// Returns cost center details for one code from spGetCCDetailsbyCcCode. An unknown code
        /// gives an empty list.
        /// </summary>
        public List<viewcostcenter> GetCCDetailsbyCcCode(string CcCode)
        {
            List<viewcostcenter> co = new List<viewcostcenter> { };
            try
            {
                string sQuery = "spGetCCDetailsbyCcCode";
                co = dapperConnection.Query<viewcostcenter>(sQuery, new { CcCode }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception exp)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exp, Convert.ToString("0"), _dataLayer + "GetCCDetailsbyCcCode");
                throw exp;
            }
            return co;
        }

        /// <summary>
        /// Reports whether a client has at least one approved sub-client, by whether the returned
        /// list has any rows.
        /// </summary>
        public List<Check> CheckSubClientbyClientCode(string ClientCode)
        {
            List<Check> co = new List<Check> { };
            try
            {
                string sQuery;
                // DISTINCT collapses every match into one row. For example, a client with three
                // approved sub-clients yields a single row with Exist = 1, and a client with only
                // pending sub-clients yields none. The parameterised @ClientCode keeps the code
                // out of the SQL text.
                sQuery = "Select distinct 1 as Exist from SubClient where ClientCode=@ClientCode and  Status='Approved';";
                // Dapper fills @ClientCode from the anonymous object's ClientCode property, so the
                // property name must match the placeholder.
                co = dapperConnection.Query<Check>(sQuery, new { ClientCode }).AsList();
            }
            catch (Exception exp)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exp, Convert.ToString("0"), _dataLayer + "CheckSubClientbyClientCode");
                throw exp;
            }
            return co;
        }
        /// <summary>
        /// Returns the full detail rows for all clients as AddClient entities, the same type that
        /// UpdateClient accepts.
        /// </summary>
        public List<AddClient> GetAllClientDetails()
        {
            List<AddClient> co = new List<AddClient> { };
            try
            {
                string sQuery = "spGetAllClientDetails";
                co = dapperConnection.Query<AddClient>(sQuery, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception exp)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exp, Convert.ToString("0"), _dataLayer + "GetAllClientDetails");
                throw exp;
            }
            return co;
        }
        public string UpdateClient(AddClient addClient)
        {
            string Status = null;
            try
            {
                var sStoredProc = _namedDb.GetStoredProcCommand("spInsertUpdateClient");
                sStoredProc.CommandTimeout = _commandTimeOut;

                _namedDb.AddInParameter(sStoredProc, "@code", DbType.String, addClient.Client_Code);
                _namedDb.AddInParameter(sStoredProc, "@clientname", DbType.String, addClient.Client_Name);
                _namedDb.AddInParameter(sStoredProc, "@Clientaddress", DbType.String, addClient.Address);
                _namedDb.AddInParameter(sStoredProc, "@contactperson", DbType.String, addClient.Contact_Person_Name);
                _namedDb.AddInParameter(sStoredProc, "@contactpersonNo", DbType.String, addClient.Person_PhoneNo);
                _namedDb.AddInParameter(sStoredProc, "@tinno", DbType.String, addClient.TINNo);
                _namedDb.AddInParameter(sStoredProc, "@pannno", DbType.String, addClient.PANNo);
                _namedDb.AddInParameter(sStoredProc, "@tanno", DbType.String, addClient.TANNo);
                // Here @Action is bound as Int32, whereas the purchase order methods bind their
                // Action as a string.
                _namedDb.AddInParameter(sStoredProc, "@Action", DbType.Int32, addClient.Action);
                _namedDb.AddInParameter(sStoredProc, "@Createdby", DbType.String, addClient.Createdby);
                _namedDb.AddInParameter(sStoredProc, "@RoleId", DbType.Int32, addClient.RoleId);
                // CheckUpdationType is passed through unchanged. Any branching on it happens
                // inside the procedure.
                _namedDb.AddInParameter(sStoredProc, "@CheckUpdationType", DbType.String, addClient.CheckUpdationType);
                // The loop declares four more procedure parameters. None of them is filled from
                // the client object; each one is added with a null value.
                foreach (var p in new[] { "@clasification", "@Naturegrouppid", "@Groupid", "@SubgroupId" })
                    _namedDb.AddInParameter(sStoredProc, p, DbType.String, null);
                // A string output with size 100 holds the procedure's status message.
                _namedDb.AddOutParameter(sStoredProc, "@AddnewClientStatus", DbType.String, 100);

                var iResult = _namedDb.ExecuteNonQuery(sStoredProc);
                // Both branches of the comparison below assign the same output text. Callers
                // therefore receive whatever string the procedure set, whether or not it equals
                // "Updated", and must check the value themselves.
                string gggg = "Updated";

                if (_namedDb.GetParameterValue(sStoredProc, "@AddnewClientStatus").ToString() == gggg)
                {
                    Status = _namedDb.GetParameterValue(sStoredProc, "@AddnewClientStatus").ToString();
                }
                else
                {
                    Status = _namedDb.GetParameterValue(sStoredProc, "@AddnewClientStatus").ToString();
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
            return Status;

        }

        /// <summary>
        /// Returns the detail rows for one client code, shaped as AddClient so they can feed
        /// UpdateClient.
        /// </summary>
        public List<AddClient> GetClientDetailsbyCode(string clientcode)
        {
            List<AddClient> co = new List<AddClient> { };
            try
            {
                string sQuery = "spGetClientDetailsbyCode";
                co = dapperConnection.Query<AddClient>(sQuery, new { clientcode }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception exp)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exp, Convert.ToString("0"), _dataLayer + "GetClientDetailsbyCode");
                throw exp;
            }
            return co;
        }

        /// <summary>
        /// Lists the tax entries stored for one client code, mapped onto ClientTax.
        /// </summary>
        public List<ClientTax> GetTaxesForClient(string clientcode)
        {
            List<ClientTax> co = new List<ClientTax> { };
            try
            {
                string sQuery = "spGetTaxesForClient";
                co = dapperConnection.Query<ClientTax>(sQuery, new { clientcode }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception exp)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exp, Convert.ToString("0"), _dataLayer + "GetTaxesForClient");
                throw exp;
            }
            return co;
        }
        public bool DeleteClientGST(AddClient addClient)
        {
            bool Status = false;
            try
            {
                var sStoredProc = _namedDb.GetStoredProcCommand("spDeleteClientGST");

                sStoredProc.CommandTimeout = _commandTimeOut;

                _namedDb.AddInParameter(sStoredProc, "@state", DbType.String, addClient.State);
                _namedDb.AddInParameter(sStoredProc, "@gstno", DbType.String, addClient.GST_No);
                _namedDb.AddInParameter(sStoredProc, "@code", DbType.String, addClient.Client_Code);
                // @Typefor is always the literal "Client" here, whatever the values in addClient.
                _namedDb.AddInParameter(sStoredProc, "@Typefor", DbType.String, "Client");
                _namedDb.AddOutParameter(sStoredProc, "@Deletetaxstatus", DbType.Int32, 10);

                var iResult = _namedDb.ExecuteNonQuery(sStoredProc);

                // A result other than 1 means false, and a null output makes int.Parse throw. This
                // follows the same pattern as the purchase order methods.
                if (int.Parse(_namedDb.GetParameterValue(sStoredProc, "@Deletetaxstatus").ToString()) == 1)
                {
                    Status = true;
                }
                else
                {
                    Status = false;
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
            return Status;

        }

        /// <summary>
        /// Also takes a client code and returns SubClient rows, but calls
        /// spGetSubClientbyClientCode, a different procedure from GetSubClientsbyClientID's.
        /// </summary>
        public List<SubClient> GetSubClientbyClientCode(string ClientCode)
        {
            List<SubClient> co = new List<SubClient> { };
            try
            {
                string sQuery = "spGetSubClientbyClientCode";
                co = dapperConnection.Query<SubClient>(sQuery, new { ClientCode }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception exp)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exp, Convert.ToString("0"), _dataLayer + "GetSubClientbyClientCode");
                throw exp;
            }
            return co;
        }

        /// <summary>
        /// Narrows to one sub-client by passing both ClientCode and Subclient as parameters to
        /// spGetSubClientDetails.
        /// </summary>
        public List<AddSubClient> GetSubClientDtails(string ClientCode, string Subclient)
        {
            List<AddSubClient> co = new List<AddSubClient> { };
            try
            {
                string sQuery = "spGetSubClientDetails";
                co = dapperConnection.Query<AddSubClient>(sQuery, new { ClientCode, Subclient }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception exp)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exp, Convert.ToString("0"), _dataLayer + "GetSubClientDtails");
                throw exp;
            }
            return co;
        }
        public string UpdateSubClientDetails(AddSubClient addSubClient)
        {
            string Status = null;
            try
            {
                var sStoredProc = _namedDb.GetStoredProcCommand("spInsertUpdateSubClient");
                sStoredProc.CommandTimeout = _commandTimeOut;

                // The parent client code goes in @clcode and the sub-client's own code in
                // @subclientCode; together they identify the row.
                _namedDb.AddInParameter(sStoredProc, "@clcode", DbType.String, addSubClient.ClientCode);
                _namedDb.AddInParameter(sStoredProc, "@subclientCode", DbType.String, addSubClient.SubClientCode);
                _namedDb.AddInParameter(sStoredProc, "@SubClientaddress", DbType.String, addSubClient.Address);
                _namedDb.AddInParameter(sStoredProc, "@Branch", DbType.String, addSubClient.Branch);
                _namedDb.AddInParameter(sStoredProc, "@contactperson", DbType.String, addSubClient.SC_Person_Name);
                _namedDb.AddInParameter(sStoredProc, "@contactpersonNo", DbType.String, addSubClient.SC_Phone_No);
                _namedDb.AddInParameter(sStoredProc, "@tinno", DbType.String, addSubClient.SC_TINNo);
                _namedDb.AddInParameter(sStoredProc, "@pannno", DbType.String, addSubClient.SC_PANNo);
                _namedDb.AddInParameter(sStoredProc, "@tanno", DbType.String, addSubClient.SC_TANNo);
                _namedDb.AddInParameter(sStoredProc, "@Action", DbType.Int32, addSubClient.Action);
                _namedDb.AddInParameter(sStoredProc, "@Createdby", DbType.String, addSubClient.Createdby);
                _namedDb.AddInParameter(sStoredProc, "@Roleid", DbType.Int32, addSubClient.RoleId);
                _namedDb.AddInParameter(sStoredProc, "@CheckUpdationType", DbType.String, addSubClient.CheckUpdationType);
                // @Naturegrouppid is declared with a null value, as it is in UpdateClient.
                _namedDb.AddInParameter(sStoredProc, "@Naturegrouppid", DbType.String, null);

                // GST applicability, the state list and the GST number list are each sent as one
                // string value. Any splitting into individual entries happens in the procedure.
                _namedDb.AddInParameter(sStoredProc, "@Subclientgstapplicable", DbType.String, addSubClient.GST_Applicable);
                _namedDb.AddInParameter(sStoredProc, "@SClientgststatids", DbType.String, addSubClient.GSTStatesList);
                _namedDb.AddInParameter(sStoredProc, "@SClientgsts", DbType.String, addSubClient.GSTNoList);
                // This status output is declared with size 10, against 100 for the client status
                // in UpdateClient.
                _namedDb.AddOutParameter(sStoredProc, "@AddnewSubClientStatus", DbType.String, 10);

                var iResult = _namedDb.ExecuteNonQuery(sStoredProc);
                string gggg = "Updated";

                // Both branches assign the output text, so the method returns the procedure's
                // status string as is; "Updated" is only one possible value.
                if (_namedDb.GetParameterValue(sStoredProc, "@AddnewSubClientStatus").ToString() == gggg)
                {
                    Status = _namedDb.GetParameterValue(sStoredProc, "@AddnewSubClientStatus").ToString();
                }
                else
                {
                    Status = _namedDb.GetParameterValue(sStoredProc, "@AddnewSubClientStatus").ToString();
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
            return Status;

        }

        /// <summary>
        /// Returns every cost center sub-type from spGetCCSubTypes. It takes no parameters.
        /// </summary>
        public List<CCSubType> GetCCSubTypes()
        {
            List<CCSubType> co = new List<CCSubType> { };
            try
            {
                string sQuery = "spGetCCSubTypes";
                co = dapperConnection.Query<CCSubType>(sQuery, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception exp)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exp, Convert.ToString("0"), _dataLayer + "GetCCSubTypes");
                throw exp;
            }
            return co;
        }
        /// <summary>
        /// Calls spGetInvoiceType, yet maps the rows onto CCTypes. The column names must therefore
        /// match that type's properties.
        /// </summary>
        public List<CCTypes> GetInvoiceType()
        {
            List<CCTypes> co = new List<CCTypes> { };
            try
            {
                string sQuery = "spGetInvoiceType"; 
                co = dapperConnection.Query<CCTypes>(sQuery, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception exp)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exp, Convert.ToString("0"), _dataLayer + "GetInvoiceType");
                throw exp;
            }
            return co;
        }
        /// <summary>
        /// Lists the cost centers of one sub-type, for example a value taken from GetCCSubTypes.
        /// </summary>
        public List<CostCenter> GetCostCenterbySubType(string SubType)
        {
            List<CostCenter> co = new List<CostCenter> { };
            try
            {
                string sQuery = "spGetCostCenterbySubType";
                co = dapperConnection.Query<CostCenter>(sQuery, new { SubType }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception exp)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exp, Convert.ToString("0"), _dataLayer + "GetCostCenterbySubType");
                throw exp;
            }
            return co;
        }
        /// <summary>
        /// Returns the clients tied to an invoice type and a cost center. The next two methods
        /// reuse these keys and add one more each: GetSubClientsbyClient adds Clientcode, and
        /// GetSubClientPOForInvoice replaces InvType with SubClient.
        /// </summary>
        public List<Client> GetClientbyCostCenter(string InvType, string CcCode)
        {
            List<Client> co = new List<Client> { };
            try
            {
                string sQuery = "spGetClientbyCostCenter";
                co = dapperConnection.Query<Client>(sQuery, new { InvType, CcCode }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception exp)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exp, Convert.ToString("0"), _dataLayer + "GetClientbyCostCenter");
                throw exp;
            }
            return co;
        }
        /// <summary>
        /// Returns sub-clients filtered by invoice type, cost center and client code together.
        /// </summary>
        public List<SubClient> GetSubClientsbyClient(string InvType, string CcCode, string Clientcode)
        {
            List<SubClient> co = new List<SubClient> { };
            try
            {
                string sQuery = "spGetSubClientsbyClient";
                co = dapperConnection.Query<SubClient>(sQuery, new { InvType, CcCode, Clientcode }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception exp)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exp, Convert.ToString("0"), _dataLayer + "GetSubClientsbyClient");
                throw exp;
            }
            return co;
        }
        /// <summary>
        /// Returns the purchase orders for one sub-client under a given cost center and client.
        /// </summary>
        public List<ClientPO> GetSubClientPOForInvoice(string SubClient, string CcCode, string Clientcode)
        {
            List<ClientPO> co = new List<ClientPO> { };
            try
            {
                string sQuery = "spGetSubClientPOForInvoice";
                co = dapperConnection.Query<ClientPO>(sQuery, new { SubClient, CcCode, Clientcode }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception exp)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exp, Convert.ToString("0"), _dataLayer + "GetSubClientPOForInvoice");
                throw exp;
            }
            return co;
        }
        /// <summary>
        /// Returns DCA rows for a cost center, a tax type and an invoice date.
        /// </summary>
        public List<DCA> GetClientInvTaxDCA(string CcCode,string TaxType, string invdate)
        {
            List<DCA> co = new List<DCA> { };
            try
            {
                string sQuery = "spGetClientInvTaxDCA";
                // invdate is passed as the caller's string without parsing here, so any date
                // conversion happens in the database.
                co = dapperConnection.Query<DCA>(sQuery, new { CcCode,TaxType,invdate }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception exp)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exp, Convert.ToString("0"), _dataLayer + "GetClientInvTaxDCA");
                throw exp;
            }
            return co;
        }
    }
}
