/*
 * Reads and writes the data behind cost center status updates, retention payments, hold payments
 * and picking a PO for an advance payment, as part of AccountsDataLayer. Lookups go through the
 * shared Dapper connection, either by stored procedure or by inline parameterised SQL. The three
 * writes build an Enterprise Library stored-procedure command on the named database and return the
 * text of an output parameter. Retention and hold lookups form chains: clients, then sub clients
 * for a client code, then cost centers, then POs, then invoice rows, each level taking codes
 * picked at the levels above; the advance lookups stop at POs. Dapper lookups log a failure
 * through the log helper before rethrowing, while the three writes rethrow without logging.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Dapper;
using System.Linq;
using System.Data.SqlClient;
using TalvaroTestApplication.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using EltaLin.DataLayer.Data_Entities;

namespace EltaLin.DataLayer
{
    public partial class AccountsDataLayer
    {
        #region CostCenterUpdate
        public string UpdateCCStatus(AddCostCenter updateCostCenter)
        {
            string ExecuteSPMethod = "";
            try
            {
                var sp = "spUpdateCostCenterStatus";
                var db = _namedDb;
                var dbCommand = db.GetStoredProcCommand(sp);
                // _commandTimeOut applies only to commands built on _namedDb; the Dapper queries
                // in this file pass no timeout of their own.
                dbCommand.CommandTimeout = _commandTimeOut;
                db.AddInParameter(dbCommand, "@Ccid", DbType.Int32, updateCostCenter.CC_Id);
                db.AddOutParameter(dbCommand, "@UpdateccStatus", DbType.String, 100);
                // Output parameter values are filled in by running the command, so every read of
                // @UpdateccStatus has to come after this call.
                var data = db.ExecuteNonQuery(dbCommand);
                if (db.GetParameterValue(dbCommand, "@UpdateccStatus").ToString() != "")
                {
                    ExecuteSPMethod = db.GetParameterValue(dbCommand, "@UpdateccStatus").ToString();
                }
                else
                {
                    ExecuteSPMethod = db.GetParameterValue(dbCommand, "@UpdateccStatus").ToString();
                }
            }

            catch (Exception ex)
            {
                throw ex;
            }

            return ExecuteSPMethod;
        }
        #endregion


        #region RetentionPayments

        /// <summary>
        /// Calls spGetCCExtraDetailsbyId with the cost center id and type. Dapper binds the
        /// anonymous object's property names CCid and cctype to procedure parameters of the same
        /// names. An empty list comes back when the procedure yields no rows.
        /// </summary>
        public List<AddCostCenter> GetCCExtraDetailsbyId(int CCid, string cctype)
        {
            List<AddCostCenter> ccExtra = new List<AddCostCenter>();
            try
            {

                string sp = "spGetCCExtraDetailsbyId";
                ccExtra = (List<AddCostCenter>)dapperConnection.Query<AddCostCenter>(sp, new { CCid = CCid, cctype = cctype }, commandType: CommandType.StoredProcedure).ToList();

            }
            catch (Exception ex)
            {
                // The log entry tags the failing method by appending its name to _dataLayer. The
                // exception then still reaches the caller, so callers see the failure as well as
                // the log.
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetCCExtraDetailsbyId");
                throw ex;
            }
            return ccExtra;
        }
        /// <summary>
        /// First step of the retention chain. It lists clients for retention payment and passes no
        /// filter to the procedure.
        /// </summary>
        public List<Client> GetRetentPayInvClients()
        {
            List<Client> clients = new List<Client>();
            try
            {

                var sp = "spGetRetentPayInvClients";
                clients = (List<Client>)dapperConnection.Query<Client>(sp, commandType: CommandType.StoredProcedure).ToList();

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetRetentPayInvClients");
                throw ex;
            }
            return clients;
        }
        /// <summary>
        /// Sub clients for the chosen client code. Their codes feed the SClientcode argument of the
        /// later retention lookups.
        /// </summary>
        public List<SubClient> GetRetentPayInvSubClients(string clientcode)
        {
            List<SubClient> subclients = new List<SubClient>();
            try
            {

                var sp = "spGetRetentPayInvSubClients";
                subclients = (List<SubClient>)dapperConnection.Query<SubClient>(sp, new { clientcode = clientcode }, commandType: CommandType.StoredProcedure).ToList();

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetRetentPayInvSubClients");
                throw ex;
            }
            return subclients;
        }
        /// <summary>
        /// Cost centers narrowed by both client and sub client code. The chosen CC code becomes
        /// CCCode for the PO and invoice lookups.
        /// </summary>
        public List<CostCenter> GetRetentPayInvCCbyClients(string ClientCode, string SClientcode)
        {
            List<CostCenter> costcenters = new List<CostCenter>();
            try
            {

                var sp = "spGetRetentPayInvCCbyClients";
                costcenters = (List<CostCenter>)dapperConnection.Query<CostCenter>(sp, new { ClientCode = ClientCode, SClientcode = SClientcode }, commandType: CommandType.StoredProcedure).ToList();

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetRetentPayInvCCbyClients");
                throw ex;

            }
            return costcenters;
        }
        /// <summary>
        /// POs narrowed by client, sub client and cost center code. The selected PO number is the
        /// last filter passed to GetRetentPayInvDetails.
        /// </summary>
        public List<ClientPO> GetRetentPayInvPO(string ClientCode, string SClientcode, string CCCode)
        {
            List<ClientPO> ClientPOs = new List<ClientPO>();
            try
            {

                var sp = "spGetRetentPayInvPO";
                ClientPOs = (List<ClientPO>)dapperConnection.Query<ClientPO>(sp, new { ClientCode = ClientCode, SClientcode = SClientcode, CCCode = CCCode }, commandType: CommandType.StoredProcedure).ToList();

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetPobyCC");
                throw ex;
            }
            return ClientPOs;
        }
        /// <summary>
        /// Last step of the retention chain. It returns invoice rows from spGetRetentPayInvDetails,
        /// and all four codes pass through unchanged, with none of the SelectAll branching that
        /// GetHoldPayInvDetails does in code.
        /// </summary>
        public List<ClientInvoiceCreation> GetRetentPayInvDetails(string ClientCode, string SClientcode, string CCCode, string PO)
        {
            List<ClientInvoiceCreation> clientinvcreation = new List<ClientInvoiceCreation>();
            try
            {

                var sp = "spGetRetentPayInvDetails";
                clientinvcreation = (List<ClientInvoiceCreation>)dapperConnection.Query<ClientInvoiceCreation>(sp, new { ClientCode = ClientCode, SClientcode = SClientcode, CCCode = CCCode, PO = PO }, commandType: CommandType.StoredProcedure).ToList();

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetRetentPayInvDetails");
                throw ex;

            }
            return clientinvcreation;
        }
        /// <summary>
        /// Lists cheque numbers for the given bank name through spGetChequeNos. It returns an empty
        /// list when no rows match.
        /// </summary>
        public List<BankchequeNos> GetChequeNos(string bankname)
        {
            List<BankchequeNos> bankCheque = new List<BankchequeNos>();
            try
            {

                var sp = "spGetChequeNos";
                bankCheque = (List<BankchequeNos>)dapperConnection.Query<BankchequeNos>(sp, new { bankname = bankname }, commandType: CommandType.StoredProcedure).ToList();

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetChequeNos");
                throw ex;

            }
            return bankCheque;
        }

        public string SaveClientRetentionPayment(RetentionPayment retPay)
        {
            string ExecuteSPMethod = "";
            try
            {
                var sp = "spClientRetentionPayment";
                var db = _namedDb;
                var dbCommand = db.GetStoredProcCommand(sp);
                dbCommand.CommandTimeout = _commandTimeOut;
                db.AddInParameter(dbCommand, "@BankID", DbType.Int32, retPay.BankID);
                // DbType.Date sends only the date part of PaymentDate; any time of day on the
                // value is not part of the parameter type.
                db.AddInParameter(dbCommand, "@PaymentDate", DbType.Date, retPay.PaymentDate);
                db.AddInParameter(dbCommand, "@No", DbType.String, retPay.No);
                db.AddInParameter(dbCommand, "@Remarks", DbType.String, retPay.Remarks);
                db.AddInParameter(dbCommand, "@PaymentAmount", DbType.Decimal, retPay.PaymentAmount);
                db.AddInParameter(dbCommand, "@InvoiceNos", DbType.String, retPay.InvoiceNos);
                db.AddInParameter(dbCommand, "@Createdby", DbType.String, retPay.Createdby);
                db.AddInParameter(dbCommand, "@ModeOfPay", DbType.String, retPay.ModeOfPay);
                db.AddInParameter(dbCommand, "@Invdates", DbType.String, retPay.InvoiceDates);
                db.AddInParameter(dbCommand, "@Roleid", DbType.Int32, retPay.Roleid);
                db.AddInParameter(dbCommand, "@Action", DbType.String, retPay.Action);
                // Each of these four parameters is added with a null value, so every call from
                // this method hands the procedure NULL for all four.
                foreach (var p in new[] { "@TransactionRefno", "@Bank", "@OldInvoicenos", "@OldRetamounts" })
                    db.AddInParameter(dbCommand, p, DbType.String, null);
                db.AddOutParameter(dbCommand, "@RetentionPaymentSucess", DbType.String, 100);
                var data = db.ExecuteNonQuery(dbCommand);
                // The message is returned as received whether or not it equals "Retention
                // Submited". A caller can tell success only by comparing with that exact string.
                if (db.GetParameterValue(dbCommand, "@RetentionPaymentSucess").ToString() == "Retention Submited")
                {
                    ExecuteSPMethod = db.GetParameterValue(dbCommand, "@RetentionPaymentSucess").ToString();
                }
                else
                {
                    ExecuteSPMethod = db.GetParameterValue(dbCommand, "@RetentionPaymentSucess").ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return ExecuteSPMethod;
        }
        #endregion


        #region HoldPayments

        /// <summary>
        /// First step of the hold chain, mirroring GetRetentPayInvClients but reading
        /// spGetHoldPayInvClients.
        /// </summary>
        public List<Client> GetHoldPayInvClients()
        {
            List<Client> clients = new List<Client>();
            try
            {

                var sp = "spGetHoldPayInvClients";
                clients = (List<Client>)dapperConnection.Query<Client>(sp, commandType: CommandType.StoredProcedure).ToList();

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetHoldPayInvClients");
                throw ex;
            }
            return clients;
        }
        /// <summary>
        /// Sub clients for the chosen client code, used as SClientcode in the later hold lookups.
        /// </summary>
        public List<SubClient> GetHoldPayInvSubClients(string clientcode)
        {
            List<SubClient> subclients = new List<SubClient>();
            try
            {

                var sp = "spGetHoldPayInvSubClients";
                subclients = (List<SubClient>)dapperConnection.Query<SubClient>(sp, new { clientcode = clientcode }, commandType: CommandType.StoredProcedure).ToList();

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetHoldPayInvSubClients");
                throw ex;
            }
            return subclients;
        }
        /// <summary>
        /// Cost centers for a client and sub client. A caller may instead send the literal
        /// "SelectAll" as CCCode to GetHoldPayInvDetails to skip this filter.
        /// </summary>
        public List<CostCenter> GetHoldPayInvCCbyClients(string ClientCode, string SClientcode)
        {
            List<CostCenter> costcenters = new List<CostCenter>();
            try
            {

                var sp = "spGetHoldPayInvCCbyClients";
                costcenters = (List<CostCenter>)dapperConnection.Query<CostCenter>(sp, new { ClientCode = ClientCode, SClientcode = SClientcode }, commandType: CommandType.StoredProcedure).ToList();

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetHoldPayInvCCbyClients");
                throw ex;

            }
            return costcenters;
        }
        /// <summary>
        /// POs for the chosen client, sub client and cost center codes, read from
        /// spGetHoldPayInvPO.
        /// </summary>
        public List<ClientPO> GetHoldPayInvPO(string ClientCode, string SClientcode, string CCCode)
        {
            List<ClientPO> ClientPOs = new List<ClientPO>();
            try
            {

                var sp = "spGetHoldPayInvPO";
                ClientPOs = (List<ClientPO>)dapperConnection.Query<ClientPO>(sp, new { ClientCode = ClientCode, SClientcode = SClientcode, CCCode = CCCode }, commandType: CommandType.StoredProcedure).ToList();

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetHoldPayInvPO");
                throw ex;
            }
            return ClientPOs;
        }
        /// <summary>
        /// Builds inline SQL instead of calling a procedure. It picks one of four queries by
        /// whether CCCode and PO equal the literal "SelectAll", which drops the filter on that
        /// column. For example, CCCode "SelectAll" with a real PO takes the third branch and
        /// filters on PONumber only. Every branch returns invoices of the client and sub client
        /// that have a non-zero HoldBalance and whose number is not the No of a bank transaction
        /// with TransactionStatus '1' of the excluded kind.
        /// </summary>
        public List<ClientInvoiceCreation> GetHoldPayInvDetails(string ClientCode, string SClientcode, string CCCode, string PO)
        {
            List<ClientInvoiceCreation> clientholdbalanceinvoice = new List<ClientInvoiceCreation>();
            try
            {
                string query = "";
                if (CCCode == "SelectAll" && PO == "SelectAll")
                {
                    // DATE_FORMAT and IFNULL are MySQL functions. The date becomes day, short
                    // month name and year joined by hyphens. The balance text drops a trailing
                    // four-zero fraction, so 250.0000 becomes 250.00 while 250.5000 stays as is.
                    // This branch excludes invoices through transactions with TypeOfTransactionId
                    // 4, whereas the other three branches join PaymentType and match
                    // PaymentTypeName 'Hold'.
                    query = @"Select ClientInvoiceNo,PONumber,REPLACE(DATE_FORMAT(InvoiceDate,'%d %b %Y'), ' ', '-') as InvoiceDate,replace(IFNULL(HoldBalance,0),'.0000','.00') as HoldBalance from clientinvoice ci
	                               where  HoldBalance<>0 and ClientInvoiceNo not in (select distinct No from BankTransactions bt join BankTransactionsLog btl on bt.TransactionRefNo=btl.TransactionRefNo
	                               where TypeOfTransactionId=4 and TransactionStatus='1') and ci.ClientCode=@ClientCode and ci.SubClientCode=@SClientcode";
                    // Only the parameters named in this SQL text are supplied. Dapper matches
                    // @ClientCode and @SClientcode by property name.
                    clientholdbalanceinvoice = (List<ClientInvoiceCreation>)dapperConnection.Query<ClientInvoiceCreation>(query, new { ClientCode = ClientCode, SClientcode = SClientcode }).AsList();
                }
                else if (CCCode != "SelectAll" && PO == "SelectAll")
                {
                    // Cost center filter set, PO unrestricted. CCCode is compared for equality
                    // with ci.CCCode.
                    query = @"Select ClientInvoiceNo,PONumber,REPLACE(DATE_FORMAT(InvoiceDate,'%d %b %Y'), ' ', '-') as InvoiceDate,replace(IFNULL(HoldBalance,0),'.0000','.00') as HoldBalance from clientinvoice ci
                                    where  HoldBalance<>0 and ClientInvoiceNo not in (select distinct No from BankTransactions bt join BankTransactionsLog btl on bt.TransactionRefNo=btl.TransactionRefNo
                                    join PaymentType p on bt.TypeOfTransactionId=p.PaymentTypeID 
                                    where PaymentTypeName='Hold' and TransactionStatus='1') and ci.ClientCode=@ClientCode and ci.SubClientCode=@SClientcode and ci.CCCode=@CCCode";
                    clientholdbalanceinvoice = (List<ClientInvoiceCreation>)dapperConnection.Query<ClientInvoiceCreation>(query, new { ClientCode = ClientCode, SClientcode = SClientcode, CCCode = CCCode }).AsList();
                }
                else if (CCCode == "SelectAll" && PO != "SelectAll")
                {
                    // The query is assembled from string pieces that each begin with a space, so
                    // the keywords stay separated once joined.
                    query = @"Select ClientInvoiceNo,PONumber,REPLACE(DATE_FORMAT(InvoiceDate,'%d %b %Y'), ' ', '-') as InvoiceDate,replace(IFNULL(HoldBalance,0),'.0000','.00') as HoldBalance from clientinvoice ci" +
                                    " where HoldBalance<>0  and  ClientInvoiceNo not in (select distinct No from BankTransactions bt join BankTransactionsLog btl on bt.TransactionRefNo=btl.TransactionRefNo" +
                                    " join PaymentType p on bt.TypeOfTransactionId=p.PaymentTypeID where PaymentTypeName='Hold' and TransactionStatus='1')" +
                                    " and ci.ClientCode=@ClientCode and ci.SubClientCode=@SClientcode and ci.PONumber=@PO";
                    clientholdbalanceinvoice = (List<ClientInvoiceCreation>)dapperConnection.Query<ClientInvoiceCreation>(query, new { ClientCode = ClientCode, SClientcode = SClientcode, PO = PO }).AsList();

                }
                else
                {
                    // Neither value is "SelectAll", so the invoice must match both the exact PO
                    // number and the cost center code.
                    query = @"Select ClientInvoiceNo,PONumber,REPLACE(DATE_FORMAT(InvoiceDate,'%d %b %Y'), ' ', '-') as InvoiceDate,replace(IFNULL(HoldBalance,0),'.0000','.00') as HoldBalance from clientinvoice ci
                                   where HoldBalance<>0  and  ClientInvoiceNo not in (select distinct No from BankTransactions bt join BankTransactionsLog btl on bt.TransactionRefNo=btl.TransactionRefNo
                                    join PaymentType p on bt.TypeOfTransactionId=p.PaymentTypeID where PaymentTypeName='Hold' and TransactionStatus='1') and ci.ClientCode=@ClientCode and ci.SubClientCode=@SClientcode and ci.PONumber=@PO and ci.CCCode=@CCCode";
                    clientholdbalanceinvoice = (List<ClientInvoiceCreation>)dapperConnection.Query<ClientInvoiceCreation>(query, new { ClientCode = ClientCode, SClientcode = SClientcode, PO = PO, CCCode = CCCode }).AsList();
                }

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetHoldPayInvDetails");
                throw ex;

            }
            return clientholdbalanceinvoice;
        }
        public string SaveClientHoldPayment(HoldPayment holdPay)
        {
            string ExecuteSPMethod = "";
            try
            {
                var sp = "spClientHoldPayment";
                var db = _namedDb;
                var dbCommand = db.GetStoredProcCommand(sp);
                dbCommand.CommandTimeout = _commandTimeOut;
                db.AddInParameter(dbCommand, "@BankID", DbType.Int32, holdPay.BankID);
                db.AddInParameter(dbCommand, "@PaymentDate", DbType.Date, holdPay.PaymentDate);
                db.AddInParameter(dbCommand, "@No", DbType.String, holdPay.No);
                db.AddInParameter(dbCommand, "@Remarks", DbType.String, holdPay.Remarks);
                db.AddInParameter(dbCommand, "@PaymentAmount", DbType.Decimal, holdPay.PaymentAmount);
                db.AddInParameter(dbCommand, "@InvoiceNos", DbType.String, holdPay.InvoiceNos);
                db.AddInParameter(dbCommand, "@Createdby", DbType.String, holdPay.Createdby);
                db.AddInParameter(dbCommand, "@ModeOfPay", DbType.String, holdPay.ModeOfPay);
                db.AddInParameter(dbCommand, "@Invdates", DbType.String, holdPay.InvoiceDates);
                db.AddInParameter(dbCommand, "@Roleid", DbType.Int32, holdPay.Roleid);
                db.AddInParameter(dbCommand, "@Action", DbType.String, holdPay.Action);
                // Each of these four parameters is sent as NULL on every call from this method.
                foreach (var p in new[] { "@Transactionrefno", "@Bank", "@Oldinvoicenos", "@Oldholdamounts" })
                    db.AddInParameter(dbCommand, p, DbType.String, null);
                db.AddOutParameter(dbCommand, "@HoldPaymentSucess", DbType.String, 100);
                var data = db.ExecuteNonQuery(dbCommand);
                // The message is returned as received. Success shows only as the exact text "Hold
                // Submited".
                if (db.GetParameterValue(dbCommand, "@HoldPaymentSucess").ToString() == "Hold Submited")
                {
                    ExecuteSPMethod = db.GetParameterValue(dbCommand, "@HoldPaymentSucess").ToString();
                }
                else
                {
                    ExecuteSPMethod = db.GetParameterValue(dbCommand, "@HoldPaymentSucess").ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return ExecuteSPMethod;
        }
        #endregion

        #region AdvancePayment
        /// <summary>
        /// Lists clients for advance payment using inline SQL on the Dapper connection instead of a
        /// stored procedure.
        /// </summary>
        public List<Client> GetAdvPayPOClients()
        {
            List<Client> Clients = new List<Client>();
            try
            {
                // The join with ClientPO keeps only clients that have at least one PO row, and
                // DISTINCT collapses a client with several POs to one row. Only the client's own
                // status is checked here, not the PO's. ClientName comes back as code,
                // space-comma-space, then name.
                string query = @"Select distinct ClientID,cl.ClientCode as ClientCode,CONCAT(cl.ClientCode,' , ',ClientName) ClientName from Client cl join ClientPO cp on
                                            cl.ClientCode=cp.ClientCode where 
                                            cl.status='Approved'";
                Clients = (List<Client>)dapperConnection.Query<Client>(query).AsList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetAdvPayPOClients");
                throw ex;
            }
            return Clients;
        }
        public List<SubClient> GetAdvPayPOSubClients(string ClientCode)
        {
            List<SubClient> SubClients = new List<SubClient>();
            try
            {
                // Both the sub client and its PO must be Approved. The display name joins the code
                // and Address with a bare comma, with no spaces around it.
                string query = @"Select distinct SubClientId,sc.SubClientCode as SubClientCode,
                    CONCAT(sc.SubClientCode,',',Address) SubClientCodename from  SubClient sc join ClientPO cp on sc.SubClientCode=cp.SubClientCode where cp.status='Approved'
                                             and sc.ClientCode=@ClientCode and sc.Status='Approved';";
                SubClients = (List<SubClient>)dapperConnection.Query<SubClient>(query, new { ClientCode = ClientCode }).AsList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetAdvPayPOSubClients");
                throw ex;
            }
            return SubClients;
        }
        public List<CostCenter> GetAdvPayPOCC(string SubClientCode)
        {

            List<CostCenter> CC = new List<CostCenter>();
            try
            {
                // Filters on sub client code alone and returns cost centers that have an approved
                // PO for that sub client. CC_Name comes back as code, then " , ", then name.
                string query = @"Select distinct CC_Id,CC_Code,CONCAT(CC_Code,' , ',CC_Name) CC_Name
                                         from Cost_Center cc join ClientPO cp on cc.CC_Code=cp.CCCode where cp.Status='Approved' and cp.SubClientCode=@SubClientCode";
                CC = (List<CostCenter>)dapperConnection.Query<CostCenter>(query, new { SubClientCode = SubClientCode }).AsList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetAdvPayPOCC");
                throw ex;
            }
            return CC;
        }
        public List<ClientPO> GetAdvPayPO(string ClientCode, string SubClientCode, string CCcode)
        {
            List<ClientPO> PO = new List<ClientPO>();
            try
            {
                // Returns only approved POs matching all three codes. Each code is compared for
                // equality, so a value such as "SelectAll" would match no rows.
                string query = @"Select ClientPOId,PONumber from ClientPO where ClientCode=@ClientCode and SubClientCode=@SubClientCode and CCCode=@CCcode and status='Approved'";
                PO = (List<ClientPO>)dapperConnection.Query<ClientPO>(query, new { ClientCode = ClientCode, SubClientCode = SubClientCode, CCcode = CCcode }).AsList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetAdvPayPO");
                throw ex;
            }
            return PO;
        }
        #endregion

    }
}
