/*
 * Reads client invoices, bank receivables and approval-workflow settings, and submits invoice
 * approvals, receivable approvals and new approval hierarchies. The read methods run inline SQL
 * through Dapper on the shared dapperConnection field and map columns onto entity properties by
 * their SQL aliases. The write methods build stored-procedure commands on the _namedDb Enterprise
 * Library database, using the _commandTimeOut field, and return the text the procedure puts in a
 * single output parameter. GetClientRecievablebyId must run its receivable query first, because
 * the tax and deduction queries that follow are keyed by the invoice number that query returns.
 * Read methods log failures through _logHelper before rethrowing, while the three stored-procedure
 * methods rethrow without logging.
 */
using Dapper;
using TalvaroTestApplication.Utilities;
using EltaLin.DataLayer.Data_Entities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;


namespace EltaLin.DataLayer
{
    public partial class AccountsDataLayer
    {

        #region Client Invoice Verification and Approval

        /// <summary>
        /// Loads one invoice by number for the verification screen, then adds its GST split and TCS
        /// values to the same object when the invoice's flags say they apply.
        /// </summary>
        public ClientInvoiceCreation GetVerificationClientInvoicebyNo(string InvoiceNo)
        {
            // This placeholder is replaced by the QuerySingle result, so no caller ever receives
            // this empty instance.
            ClientInvoiceCreation clientInvData = new ClientInvoiceCreation();
            List<ClientTaxes> clientInvcTax = new List<ClientTaxes>();
            List<ClientTaxes> clientInvcTCS = new List<ClientTaxes>();
            try
            {
                // Both dates are formatted as day, month abbreviation and year, with the spaces
                // turned into hyphens (dd-Mon-yyyy). The Verification* columns repeat the same two
                // dates under other names. The inner joins mean an invoice with no matching
                // invoice type, client or sub-client returns no row.
                string query1 = @"Select ClientInvoiceId,ClientInvoiceNo,PONumber,CCCode,ct.CCInvoiceTypeDescription InvoiceSubType,ci.ClientCode Clientcode,ci.SubClientCode SubClientcode,
	                                     RANO,REPLACE(DATE_FORMAT(InvoiceDate,'%d %b %Y'), ' ', '-') InvoiceDate,REPLACE(DATE_FORMAT(InvoiceMakingDate,'%d %b %Y'), ' ', '-') InvoiceMakingDate,
                                         CAST(BasicValue AS DECIMAL(18,2)) BasicValue,ci.Status Status,InvoiceRemarks,ci.WorkFlowLevelId as MOID,
                                         REPLACE(DATE_FORMAT(InvoiceDate,'%d %b %Y'), ' ', '-') VerificationInvDate,
										 REPLACE(DATE_FORMAT(InvoiceMakingDate,'%d %b %Y'), ' ', '-') VerificationMakingDate,
										 CONCAT(ci.ClientCode,',',c.ClientName) ClientName,CONCAT(ci.SubClientCode,',',sc.Address) SubClientName,
                                          ClientGSTNo ClientGST,CompanyGST,ci.IsGSTApplicable as IsGstApplicable,ci.IsTCSApplicable as IsTCSApplicable
										  from ClientInvoice ci 	                                     
										 inner join CCInvoiceType ct on ci.CCInvoiceTypeId=ct.CCInvoiceTypeId
										 join client c on ci.ClientCode=c.ClientCode
										 join SubClient sc on sc.SubClientCode=ci.SubClientCode
                                         where ClientInvoiceNo=@InvoiceNo";

                // Dapper's QuerySingle throws if the invoice number matches no row or more than
                // one row, so a missing invoice surfaces through the catch block below rather than
                // as a null result.
                clientInvData = dapperConnection.QuerySingle<ClientInvoiceCreation>(query1, new { InvoiceNo });

                // This is an ordinal string comparison, so only the exact text "Yes" enables the
                // GST lookup; "yes" or null skips it.
                if (clientInvData.IsGstApplicable == "Yes")
                {
                    string querytax = @"Select TaxName,TaxNo,CCCode,DCACode,SubDCACode,CAST(TaxValue AS DECIMAL(18,2)) TaxValue,TypesOfTaxName from ClientTaxes ct
                                          inner join TypesOfTax tft on ct.TypesOfTaxID=tft.TypesOfTaxID
                                          inner join Taxes tx on ct.TaxId=tx.TaxId
                                          where ClientInvoiceNo=@InvoiceNo and ct.Taxtype='GST'";

                    // Only rows with Taxtype 'GST' are read here; TCS rows are fetched separately
                    // below.
                    clientInvcTax = dapperConnection.Query<ClientTaxes>(querytax, new { InvoiceNo }, buffered: true, commandType: CommandType.Text).AsList<ClientTaxes>();

                    // The number of GST rows decides the layout: one row fills the single Igst
                    // fields, two rows fill the Cgst and Sgst pair. With zero rows or three or
                    // more rows, none of the GST fields or Statecheck are set.
                    if (clientInvcTax.Count == 1) //TO BIND Single SDCA PART IN GST
                    {
                        clientInvData.Statecheck = false;
                        // The list holds exactly one item here, so this loop runs once and
                        // TaxTotal equals that row's value.
                        foreach (var item in clientInvcTax)
                        {
                            clientInvData.Igstsdca = item.SubDCACode;
                            clientInvData.Taxdcas = item.DCACode;
                            clientInvData.Igstsdcaamt = Convert.ToDecimal(item.TaxValue);
                            clientInvData.TaxTotal = Convert.ToDecimal(item.TaxValue);
                            clientInvData.GSTType = item.TypesOfTaxName;

                        }


                    }
                    else if (clientInvcTax.Count == 2)//TO BIND Double SDCA PART IN GST
                    {
                        // Statecheck set to true marks the two-part layout, and false (above)
                        // marks the single-part layout.
                        clientInvData.Statecheck = true;
                        // gstk tells the first row apart from the second. The query sets no order,
                        // so whichever row the database returns first becomes the Cgst part. Only
                        // that first row supplies Taxdcas and GSTType.
                        int gstk = 0;
                        foreach (var item in clientInvcTax)
                        {
                            if (gstk == 0)
                            {
                                clientInvData.Taxdcas = item.DCACode;
                                clientInvData.Cgstsdca = item.SubDCACode;
                                clientInvData.Cgstsdcaamt = Convert.ToDecimal(item.TaxValue);
                                clientInvData.TaxTotal = Convert.ToDecimal(item.TaxValue);
                                clientInvData.GSTType = item.TypesOfTaxName;

                                gstk = 1;
                            }
                            else
                            {
                                clientInvData.Sgstsdca = item.SubDCACode;
                                clientInvData.Sgstsdcaamt = Convert.ToDecimal(item.TaxValue);
                                // This adds the second amount to the first. For example, rows of
                                // 90.00 and 90.00 give Cgstsdcaamt 90, Sgstsdcaamt 90 and TaxTotal
                                // 180.
                                clientInvData.TaxTotal = clientInvData.TaxTotal + Convert.ToDecimal(item.TaxValue);
                            }
                        }
                    }

                }



                // This check is independent of the GST branch, so an invoice can carry GST fields,
                // TCS fields, both or neither.
                if (clientInvData.IsTCSApplicable == "Yes")
                {
                    // The column aliases map onto the TCSDca, TCSSDca and TCSValue properties of
                    // ClientTaxes, not onto the regular tax properties.
                    string querytcs = "select DCACode as TCSDca,SubDCACode as TCSSDca,CAST(TaxValue AS DECIMAL(18,2))as TCSValue from ClientTaxes where ClientInvoiceNo=@InvoiceNo and Taxtype='TCS'";

                    clientInvcTCS = dapperConnection.Query<ClientTaxes>(querytcs, new { InvoiceNo }, buffered: true, commandType: CommandType.Text).AsList<ClientTaxes>();
                    // Each row overwrites the previous one, so if several TCS rows exist, the last
                    // row returned is the one kept.
                    foreach (var item in clientInvcTCS)
                    {
                        clientInvData.TCSDCA = item.TCSDca;
                        clientInvData.TCSSDCA = item.TCSSDca;
                        clientInvData.TCSAmount = Convert.ToDecimal(item.TCSValue);
                    }
                }



            }
            catch (Exception ex)
            {
                // The exception is recorded with the method tag before being rethrown to the
                // caller.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationClientInvoice");
                throw ex;
            }
            return clientInvData;

        }



        /// <summary>
        /// Returns every tax row for the invoice, GST and TCS alike, because this query has no
        /// Taxtype filter. Rows whose tax type or tax id have no match in TypesOfTax or Taxes are
        /// dropped by the inner joins. An unknown number yields an empty list.
        /// </summary>
        public List<ClientTaxes> GetClientInvTaxDetailsbyInvno(string InvNo)
        {
            List<ClientTaxes> clientInvoiceTaxDetails = new List<ClientTaxes>();
            try
            {
                string clientInvcTaxquery = @"Select TaxName,TaxNo,CCCode,DCACode,SubDCACode,CAST(TaxValue AS DECIMAL(18,2)) TaxValue,TypesOfTaxName from ClientTaxes ct
                                          inner join TypesOfTax tft on ct.TypesOfTaxID=tft.TypesOfTaxID
                                          inner join Taxes tx on ct.TaxId=tx.TaxId
                                          where ClientInvoiceNo=@InvNo";

                // With buffered set to true, every row is read into memory before the list is
                // returned.
                clientInvoiceTaxDetails = dapperConnection.Query<ClientTaxes>(clientInvcTaxquery, new { InvNo }, buffered: true, commandType: CommandType.Text).AsList<ClientTaxes>();

                return clientInvoiceTaxDetails;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetClientInvTaxDetails");
                throw ex;
            }
        }


        /// <summary>
        /// Sends an approve or reject action on a client invoice to spApproveClientInvoice and
        /// returns the status text the procedure writes back.
        /// </summary>
        public string ApproveClientInvoice(ClientInvoiceCreation apprInvoice)
        {
            string retstatus = "";
            try
            {
                Database database = _namedDb;
                DbCommand dbCommand = database.GetStoredProcCommand("spApproveClientInvoice");
                // The timeout comes from a class-level setting, so every stored-procedure call in
                // this class shares it.
                dbCommand.CommandTimeout = this._commandTimeOut;
                database.AddInParameter(dbCommand, "@Action", DbType.String, apprInvoice.Action);
                database.AddInParameter(dbCommand, "@Roleid", DbType.String, apprInvoice.Roleid);
                // The procedure identifies the invoice by its number, not by its numeric
                // ClientInvoiceId.
                database.AddInParameter(dbCommand, "@InvoiceNo", DbType.String, apprInvoice.ClientInvoiceNo);
                database.AddInParameter(dbCommand, "@Status", DbType.String, apprInvoice.Status);
                database.AddInParameter(dbCommand, "@Note", DbType.String, apprInvoice.ApprovalNote);
                database.AddInParameter(dbCommand, "@Createdby", DbType.String, apprInvoice.CreatedBy);
                // The output parameter is sized at 100 characters, so the procedure's status
                // message must fit in that length.
                database.AddOutParameter(dbCommand, "@ApproveInvNoStatus", DbType.String, 100);
                database.ExecuteNonQuery(dbCommand);
                // The comparison target is "Submitted+" followed by the invoice number, e.g.
                // "Submitted+INV1" for invoice INV1. Both branches assign the output value itself,
                // so the caller always gets the procedure's text unchanged.
                string compare = "Submitted+" + apprInvoice.ClientInvoiceNo;
                if (database.GetParameterValue(dbCommand, "@ApproveInvNoStatus").ToString() == compare)
                {
                    retstatus = database.GetParameterValue(dbCommand, "@ApproveInvNoStatus").ToString();
                }
                else
                {
                    retstatus = database.GetParameterValue(dbCommand, "@ApproveInvNoStatus").ToString();
                }
            }
            catch (Exception ex)
            {
                
                // Failures here are not logged; the exception goes straight to the caller.
                throw ex;
            }
            return retstatus;
        }
      
        /// <summary>
        /// Lists the pending "Invoice Service" bank receipts that the given role may act on next. A
        /// transaction qualifies when its TransactionStatus equals the role's LevelOfApproval minus
        /// one for the operation held in bt.WorkFlowLevelId. For example, a role at level 2 sees
        /// the receipts whose status is 1.
        /// </summary>
        public List<ClientRecievables> GetVerificationClientRecievable(string Roleid)
        {
            List<ClientRecievables> recievabledata = new List<ClientRecievables>();
            try
            {
                // The WorkFlowLevels subquery is correlated on each transaction's WorkFlowLevelId,
                // so one role can sit at different levels for different operations. Rows that are
                // already 'Approved' or 'Rejected' are excluded even if their status matched a
                // level.
                string query = @"Select BankTransactionId, PONumber PONo,No InvoiceNo,CAST(Amount AS DECIMAL(18,2)) Amount,REPLACE(DATE_FORMAT(TransactionDate,'%d %b %Y'),' ','-') TransactionDate,BankName Bank,
                                             REPLACE(DATE_FORMAT(TransactionDate,'%d %b %Y'),' ', '-') TransactionDate,TransactionStatus Status,Remarks from BankTransactions bt
                                             inner join PaymentType pt on bt.TypeOfTransactionId=pt.PaymentTypeID
                                             inner join BankTransactionsLog bl on bt.TransactionRefNo= bl.TransactionRefNo
                                             inner join ClientInvoice ci on bl.No= ci.ClientInvoiceNo
                                             inner join BankDetails bd on bt.BankID= bd.BankId
                                             where bt.TransactionStatus not in ('Approved','Rejected') and pt.PaymentTypeName= 'Invoice Service' and TransactionStatus in (select LevelOfApproval-1 from WorkFlowLevels where UserRoleID=@Roleid and MasterOperationID=bt.WorkFlowLevelId)";
                // The role id is passed as a string here, while ApproveClientRecievable sends it
                // as Int32.
                recievabledata = dapperConnection.Query<ClientRecievables>(query, new { Roleid }, buffered: true, commandType: CommandType.Text).AsList<ClientRecievables>();
                return recievabledata;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationClientRecievable");
                throw ex;
            }
        }



        /// <summary>
        /// Returns the invoice and bank details behind one bank transaction as a list. The chain of
        /// joins runs from the transaction log to the invoice, bank and invoice type. DISTINCT
        /// collapses duplicate rows that the log join can produce.
        /// </summary>
        public List<ClientRecievables> GetVerificationClientRecievablebyTransId(int TransactionId)
        {
            List<ClientRecievables> recievabledata = new List<ClientRecievables>();
            try
            {
                string query = @" Select distinct BankTransactionId, PONumber PONo, No InvoiceNo,ci.CCCode,ClientCode Client, SubClientCode SubClient,RANO RANo, CAST(Credit AS DECIMAL(18,2))  Amount,
                                              REPLACE(DATE_FORMAT(InvoiceDate,'%d %b %Y'),' ', '-') InvoiceDate,REPLACE(DATE_FORMAT(InvoiceMakingDate,'%d %b %Y'),' ','-') InvoiceMakingDate,
                                              CAST(BasicValue AS DECIMAL(18,2)) Basic_Value, CCInvoiceTypeDescription InvoiceCategory,
                                              CAST(AdvanceBalance AS DECIMAL(18,2)) Advance,CAST(RetentionBalance AS DECIMAL(18,2)) Rentention,
                                              CAST(HoldBalance AS DECIMAL(18,2)) Hold,BankName Bank, Number, CAST(Amount AS DECIMAL(18,2)) Amount,bt.WorkFlowLevelId as MOID
                                              from BankTransactions bt
                                              inner join BankTransactionsLog bl on bt.TransactionRefNo= bl.TransactionRefNo
                                              inner join ClientInvoice ci on bl.No= ci.ClientInvoiceNo
                                              inner join BankDetails bd on bt.BankID= bd.BankId
                                              inner join CCInvoiceType ct on ci.CCInvoiceTypeId= ct.CCInvoiceTypeId
                                              where bt.BankTransactionId=@TransactionId";

                // The list is empty when the transaction id matches nothing, because Query does
                // not throw on zero rows.
                recievabledata = dapperConnection.Query<ClientRecievables>(query, new { TransactionId }, buffered: true, commandType: CommandType.Text).AsList<ClientRecievables>();
                return recievabledata;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationClientRecievable");
                throw ex;
            }
        }





        /// <summary>
        /// Reads the deduction lines recorded against an invoice number, with each value cast to
        /// two decimal places. An unknown invoice gives an empty list.
        /// </summary>
        public List<ClientDeductions> GetClientDeductions(string InvoiceNo)
        {
            List<ClientDeductions> recievabledeductdata = new List<ClientDeductions>();
            try
            {
                string clientRecdeductionquery = "Select ClientDeducationsId,CCCode,DCACode,SubDcaCode,CAST(DeducationValue AS DECIMAL(18,2)) DeducationValue from ClientDeducations where ClientInvoiceNo=@InvoiceNo";
                recievabledeductdata = dapperConnection.Query<ClientDeductions>(clientRecdeductionquery, new { InvoiceNo }, buffered: true, commandType: CommandType.Text).AsList<ClientDeductions>();
                return recievabledeductdata;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetClientDeductions");
                throw ex;
            }
        }

        /// <summary>
        /// Builds one receivable view for a bank transaction, with that invoice's tax and deduction
        /// lists attached. The three queries must run in this order because the last two use the
        /// InvoiceNo read by the first.
        /// </summary>
        public ClientRecievables GetClientRecievablebyId(int TransactionId)
        {
            ClientRecievables recievableobj = new ClientRecievables();
            List<ClientTaxes> clientInvcTax = new List<ClientTaxes>();
            List<ClientDeductions> clientRecdeductdata = new List<ClientDeductions>();
            try
            {
                // This query also joins Cost_Center to supply CCName. An invoice whose CCCode has
                // no cost-centre row therefore makes QuerySingle throw. QuerySingle also throws
                // when DISTINCT still leaves more than one row.
                string recievablquery = @" Select distinct BankTransactionId, PONumber PONo, No InvoiceNo,ci.CCCode,ClientCode Client, SubClientCode SubClient,RANO RANo,
                                              REPLACE(DATE_FORMAT(InvoiceDate,'%d %b %Y'),' ', '-') InvoiceDate,REPLACE(DATE_FORMAT(InvoiceMakingDate,'%d %b %Y'),' ','-') InvoiceMakingDate,
                                              CAST(BasicValue AS DECIMAL(18,2)) Basic_Value, CCInvoiceTypeDescription InvoiceCategory,
                                              CAST(AdvanceBalance AS DECIMAL(18,2)) Advance,CAST(RetentionBalance AS DECIMAL(18,2)) Rentention,
                                              CAST(HoldBalance AS DECIMAL(18,2)) Hold,BankName Bank, Number,CAST(Credit AS DECIMAL(18,2))  Amount,bt.Remarks,                                              
                                              REPLACE(DATE_FORMAT(TransactionDate,'%d %b %Y'),' ', '-') TransactionDate,
                                              REPLACE(DATE_FORMAT(TransactionDate,'%d %b %Y'),' ', '-') ReturnPayDate,
                                              CC.CC_Name CCName
                                              from BankTransactions bt
                                              inner join BankTransactionsLog bl on bt.TransactionRefNo= bl.TransactionRefNo
                                              inner join ClientInvoice ci on bl.No= ci.ClientInvoiceNo
                                              inner join BankDetails bd on bt.BankID= bd.BankId
                                              inner join CCInvoiceType ct on ci.CCInvoiceTypeId= ct.CCInvoiceTypeId
                                              inner join Cost_Center cc on cc.CC_Code=ci.CCCode
                                              where bt.BankTransactionId=@TransactionId";

                recievableobj = dapperConnection.QuerySingle<ClientRecievables>(recievablquery, new { TransactionId });
                string clientInvcTaxquery = @"Select TaxName,TaxNo,CCCode,DCACode,SubDCACode,CAST(TaxValue AS DECIMAL(18,2)) TaxValue,TypesOfTaxName from ClientTaxes ct
                                          inner join TypesOfTax tft on ct.TypesOfTaxID=tft.TypesOfTaxID
                                          inner join Taxes tx on ct.TaxId=tx.TaxId
                                          where ClientInvoiceNo=@InvoiceNo";
                // The anonymous object takes its member name from recievableobj.InvoiceNo, so the
                // parameter is named InvoiceNo and binds to @InvoiceNo in the SQL. These are the
                // same tax and deduction queries as GetClientInvTaxDetailsbyInvno and
                // GetClientDeductions, run inline.
                recievableobj.InvoiceClienttaxeslist = dapperConnection.Query<ClientTaxes>(clientInvcTaxquery, new { recievableobj.InvoiceNo }, buffered: true, commandType: CommandType.Text).AsList<ClientTaxes>();
                string clientRecdeductionquery = "Select ClientDeducationsId,CCCode,DCACode,SubDcaCode,CAST(DeducationValue AS DECIMAL(18,2)) DeducationValue from ClientDeducations where ClientInvoiceNo=@InvoiceNo";
                recievableobj.InvoiceClientDeductionlist = dapperConnection.Query<ClientDeductions>(clientRecdeductionquery, new { recievableobj.InvoiceNo }, buffered: true, commandType: CommandType.Text).AsList<ClientDeductions>();


            }
            catch(Exception ex)
            {
                // The logged method tag differs from this method's name, so look for that tag when
                // searching the logs for failures here.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationAdvancePaybyId");
                throw ex;
            }

            return recievableobj;
        }

        /// <summary>
        /// Sends an approve or reject decision on a bank receivable to spApproveClientRecievable,
        /// together with its deductions and balance figures, and returns the procedure's status
        /// text.
        /// </summary>
        public string ApproveClientRecievable(ClientRecievables apprclientRec)
        {
            string retstatus = "";
            try
            {
                Database database = _namedDb;
                DbCommand dbCommand = database.GetStoredProcCommand("spApproveClientRecievable");
                dbCommand.CommandTimeout = this._commandTimeOut;
                database.AddInParameter(dbCommand, "@Banktransactionid", DbType.Int32, apprclientRec.BankTransactionId);
                // Each deduction field (cost centre, account codes and amounts) travels as one
                // string parameter, so any set of deductions must already be packed into these
                // strings before the call.
                database.AddInParameter(dbCommand, "@Dedcccodes", DbType.String, apprclientRec.DedCcs);
                database.AddInParameter(dbCommand, "@Deddcas", DbType.String, apprclientRec.DedDcas);
                database.AddInParameter(dbCommand, "@Dedsubdcas", DbType.String, apprclientRec.DedSubdcas);
                database.AddInParameter(dbCommand, "@Dedamounts", DbType.String, apprclientRec.DedAmounts);
                database.AddInParameter(dbCommand, "@Action", DbType.String, apprclientRec.Action);
                database.AddInParameter(dbCommand, "@Notes", DbType.String, apprclientRec.ApprovalNote);
                database.AddInParameter(dbCommand, "@Createdby", DbType.String, apprclientRec.Createdby);
                // The invoice date is sent with DbType.Date, so its value has to be convertible to
                // a date by the provider.
                database.AddInParameter(dbCommand, "@InvDate", DbType.Date, apprclientRec.InvoiceDate);
                database.AddInParameter(dbCommand, "@Invoiceno", DbType.String, apprclientRec.InvoiceNo);
                database.AddInParameter(dbCommand, "@Roleid", DbType.Int32, apprclientRec.Roleid);

                // Retention, advance and hold are sent as decimals, taken from the Rentention,
                // Advance and Hold properties that the read queries fill from the invoice balance
                // columns.
                database.AddInParameter(dbCommand, "@Retention", DbType.Decimal, apprclientRec.Rentention);
                database.AddInParameter(dbCommand, "@Advance", DbType.Decimal, apprclientRec.Advance);
                database.AddInParameter(dbCommand, "@Hold", DbType.Decimal, apprclientRec.Hold);

                database.AddInParameter(dbCommand, "@Bank", DbType.String, apprclientRec.Bank);
                // The receivable's Amount property is what reaches the procedure as @Credit.
                database.AddInParameter(dbCommand, "@Credit", DbType.Decimal, apprclientRec.Amount);


                database.AddOutParameter(dbCommand, "@ApproveClientRecStatus", DbType.String, 100);

                database.ExecuteNonQuery(dbCommand);
                // Both branches return the output value as it stands; "Submitted" is simply the
                // expected success text.
                string compare = "Submitted";
                if (database.GetParameterValue(dbCommand, "@ApproveClientRecStatus").ToString() == compare)
                {
                    retstatus = database.GetParameterValue(dbCommand, "@ApproveClientRecStatus").ToString();
                }
                else
                {
                    retstatus = database.GetParameterValue(dbCommand, "@ApproveClientRecStatus").ToString();
                }
            }
            catch (Exception ex)
            {
               
                throw ex;
            }
            return retstatus;
        }
        #endregion


        #region Approval Hierarchy 


        /// <summary>
        /// Returns only user roles whose Status is 'Approved', mapping the id and code columns onto
        /// RoleID and RoleCode. The query takes no parameters, so null is passed for them.
        /// </summary>
        public List<UserRoles> GetAllUserRoles()
        {
            List<UserRoles> userrole = new List<UserRoles>();
            try
            {
                string query = @"Select UserRoleID RoleID,UserRoleCode RoleCode,Status from UserRole where Status = 'Approved'";
                userrole = dapperConnection.Query<UserRoles>(query, null, buffered: true, commandType: CommandType.Text).AsList<UserRoles>();
                return userrole;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetAllUserRoles");
                throw ex;
            }
        }


        /// <summary>
        /// Lists the active master operations that have no workflow level yet with status '1', in
        /// alphabetical order of description. The NOT IN list removes the close-type operations by
        /// their exact operation code, so a new close operation with another code would still
        /// appear here.
        /// </summary>
        public List<MasterOperations> GetAllMasterOperations()
        {
            List<MasterOperations> masterops = new List<MasterOperations>();
            try
            {
                string query = @"Select  MasterOperationID,MasterOperationDescription from MasterOperation MO  
                                        Where MasterOperationID not in (Select MasterOperationID from WorkFlowLevels w where w.MasterOperationID=mo.MasterOperationID and status  in ('1') group by MasterOperationID) and MO.Status=1  and 
                                       MasterOperationCode not in ('CloseBankAccount','CloseCostCenter(PCC)','CloseAccountHead','CloseSubAccountHead','CloseIT',
                                       'CloseClient','CloseSubClient','CloseRoleCreation','CloseCostCenter(IXDEVEL)','CloseTLAgency')    order by MasterOperationDescription asc";
                // An empty list means every eligible operation already has an active hierarchy.
                masterops = dapperConnection.Query<MasterOperations>(query, null, buffered: true, commandType: CommandType.Text).AsList<MasterOperations>();
                return masterops;
            }
            catch(Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetAllMasterOperations");
                throw ex;
            }
        }


        /// <summary>
        /// Saves an approval hierarchy through spInsertApprovalHierarchy and returns its status
        /// text. Operation ids, role ids and levels each travel as a single string, so the caller
        /// must pack each set of values into one string.
        /// </summary>
        public string SaveApprovalHierarchy(BusinessApprovalHierarchy businessApprHier)
        {
            string retstatus = "";
            try
            {
                Database database = _namedDb;
                DbCommand dbCommand = database.GetStoredProcCommand("spInsertApprovalHierarchy");
                dbCommand.CommandTimeout = this._commandTimeOut;
                database.AddInParameter(dbCommand, "@Masteroperationids", DbType.String, businessApprHier.MasterIds);
                database.AddInParameter(dbCommand, "@Roleids", DbType.String, businessApprHier.RoleIds);
                database.AddInParameter(dbCommand, "@Levels", DbType.String, businessApprHier.LevelIds);
                database.AddInParameter(dbCommand, "@Createdby", DbType.String, businessApprHier.Createdby);
                // The procedure reports its result in this 100-character output parameter, not
                // through a return value or a result set.
                database.AddOutParameter(dbCommand, "@ApprovalHierarchyStatus", DbType.String, 100);
                database.ExecuteNonQuery(dbCommand);
                // Both branches return the output value unchanged; "Submitted" is the text the
                // code checks for.
                string compare = "Submitted";
                if (database.GetParameterValue(dbCommand, "@ApprovalHierarchyStatus").ToString() == compare)
                {
                    retstatus = database.GetParameterValue(dbCommand, "@ApprovalHierarchyStatus").ToString();
                }
                else
                {
                    retstatus = database.GetParameterValue(dbCommand, "@ApprovalHierarchyStatus").ToString();
                }
            }
            catch (Exception ex)
            {
                
                throw ex;
            }
            return retstatus;
        }

        /// <summary>
        /// Lists the active master operations that already have workflow levels but do not appear
        /// in UserOperation. DISTINCT is needed because the join to WorkFlowLevels returns one row
        /// per level. This query filters close-type operations by Category text rather than by
        /// code, and it also leaves out operation id 196.
        /// </summary>
        public List<MasterOperations> GetWorkFlowMasterOperations()
        {
            List<MasterOperations> masterops = new List<MasterOperations>();
            try
            {
                string query = @"Select distinct mo.MasterOperationID MasterOperationID,MasterOperationDescription from MasterOperation mo inner join 
                                         WorkFlowLevels wf on mo.MasterOperationID = wf.MasterOperationID where mo.Status = 1
                                         and mo.MasterOperationID not in (Select distinct MasterOperationID from UserOperation)
                                         and Category not  in ('Close Bank A/C','Close Cost Center','Close Account Head',
                                        'Close Sub Account Head','Close IT','Close Client','Close SubClient','Close Role Creation') and mo.masteroperationid!=196";
                masterops = dapperConnection.Query<MasterOperations>(query, null, buffered: true, commandType: CommandType.Text).AsList<MasterOperations>();
                return masterops;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetWorkFlowMasterOperations");
                throw ex;
            }
        }


        /// <summary>
        /// Returns the role chain for one master operation, together with the name of that
        /// operation's functional area.
        /// </summary>
        public WorkflowDetails GetRoleOperationRoles(int MasterOperationid)
        {
            WorkflowDetails workflowdata = new WorkflowDetails();
            List<UserRoles> masterops = new List<UserRoles>();
            try
            {
                // Ordering by LevelOfApproval makes the list read from first to last approver.
                // Levels with status 'Inactive' are left out, and a level whose role is missing
                // from UserRole is dropped by the inner join.
                string query = @"Select UserRoleCode RoleCode,wf.UserRoleID RoleID,LevelOfApproval LevelofVerification from WorkFlowLevels wf
                                        inner join UserRole ur on wf.UserRoleID = ur.UserRoleID where MasterOperationID = @MasterOperationid and wf.Status not in ('Inactive') order by LevelOfApproval";
                masterops = dapperConnection.Query<UserRoles>(query, new { MasterOperationid }, buffered: true, commandType: CommandType.Text).AsList<UserRoles>();

                string query2 = @"Select FirmFunctionalAreaName from masteroperation m join FirmFunctionalAreas f on m.FirmFunctionalAreaID=f.FirmFunctionalAreaID where 
                                                  MasterOperationID = @MasterOperationid ";
                // QuerySingleOrDefault gives null when the operation has no matching functional
                // area, and throws if the join returns more than one row.
                workflowdata.FirmFunctionalAreaName = dapperConnection.QuerySingleOrDefault<string>(query2, new { MasterOperationid });
                // The role list is assigned even when empty, so callers get an empty list rather
                // than null for an operation with no levels.
                workflowdata.WorlkFlowData = masterops;
            }
            catch (Exception ex)
            {
                // The log tag names another method, so failures here appear in the logs under
                // GetAllUserRoles.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetAllUserRoles");
                throw ex;
            }
            return workflowdata;
        }
        #endregion
    }

}
