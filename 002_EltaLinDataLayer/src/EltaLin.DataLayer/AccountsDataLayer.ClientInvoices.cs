/*
 * Reads and writes client invoices, invoice receivables and cost centers through SQL Server stored
 * procedures, plus one inline query. The lookup methods share one shape: Dapper gets their
 * arguments as an anonymous object, each property name becomes a procedure parameter name, and the
 * rows come back as a list that is empty when the procedure returns none. The save and update
 * methods build an Enterprise Library command on _namedDb with _commandTimeOut instead. They bind
 * the incoming entity's fields by name and type and return one output parameter as their result.
 * Lookup failures are logged through _logHelper and rethrown, while write failures are rethrown
 * without logging. No method changes the shared fields, so the calls need no set order.
 */
using Dapper;
using EltaLin.DataLayer.Data_Entities;
using TalvaroTestApplication.Utilities;
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;


namespace EltaLin.DataLayer
{
    public partial class AccountsDataLayer
    {

        public List<SubDCA> GetSubDCAbyDCA(string DCACode)
        {
            List<SubDCA> details = new List<SubDCA>();
            try
            {
                string sql = "spGetSubDCAbyDCA";
                // Dapper runs the call on dapperConnection and maps each column to the SubDCA
                // property of the same name. A failure while running or while mapping is caught
                // below.
                details = dapperConnection.Query<SubDCA>(sql, new
                {
                    DCACode
                }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                // Logs with user id "0" and the method name appended to _dataLayer, then rethrows,
                // so the caller always sees the exception. The list is returned only on success,
                // and it is empty when nothing matched.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetSubDCAbyDCA");
                throw ex;
            }
            return details;
        }

        /// <summary>
        /// Returns tax numbers for a DCA code and a tax type. Both strings go through unchecked,
        /// and Dapper sends a null argument as a database NULL.
        /// </summary>
        public List<TaxNo> GetClientInvTaxNos(string DCACode,string Taxtype)
        {
            List<TaxNo> details = new List<TaxNo>();
            try
            {
                string sql = "spGetClientInvTaxNos";
                details = dapperConnection.Query<TaxNo>(sql, new
                {
                    DCACode,
                    Taxtype
                }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetSubClientPOForInvoice");
                throw ex;
            }
            return details;
        }
        /// <summary>
        /// Creates one client invoice from the entity and turns the procedure's integer output into
        /// a bool.
        /// </summary>
        public bool SaveClientInvoiceCreation(ClientInvoiceCreation clinetInv)
        {
            bool flag = false;
            try
            {
                // Unlike the lookups, this method uses the Enterprise Library Database, which can
                // read output parameters after ExecuteNonQuery.
                Database database = this._namedDb;
                DbCommand storedProcCommand = database.GetStoredProcCommand("spClientInvoiceCreation");
                storedProcCommand.CommandTimeout = this._commandTimeOut;
                database.AddInParameter(storedProcCommand, "@Pono", DbType.String, clinetInv.PONumber);
                database.AddInParameter(storedProcCommand, "@Rano", DbType.String, clinetInv.RANO);
                database.AddInParameter(storedProcCommand, "@Cccode", DbType.String, clinetInv.CCCode);
                database.AddInParameter(storedProcCommand, "@Invoiceno", DbType.String, clinetInv.ClientInvoiceNo);
                database.AddInParameter(storedProcCommand, "@Invoicedate", DbType.DateTime, clinetInv.InvoiceDate);
                database.AddInParameter(storedProcCommand, "@Invmakingdate", DbType.DateTime, clinetInv.InvoiceMakingDate);
                database.AddInParameter(storedProcCommand, "@Basicvalue", DbType.Decimal, clinetInv.BasicValue);
                database.AddInParameter(storedProcCommand, "@InvTotal", DbType.Decimal, clinetInv.Total);
                database.AddInParameter(storedProcCommand, "@Description", DbType.String, clinetInv.InvoiceRemarks);
                database.AddInParameter(storedProcCommand, "@InvoiceType", DbType.String, clinetInv.InvoiceType);
                database.AddInParameter(storedProcCommand, "@Clientcode", DbType.String, clinetInv.Clientcode);
                database.AddInParameter(storedProcCommand, "@SubClientcode", DbType.String, clinetInv.SubClientcode);
                database.AddInParameter(storedProcCommand, "@Invoicesubtype", DbType.String, clinetInv.InvoiceSubType);
                database.AddInParameter(storedProcCommand, "@Createdby", DbType.String, clinetInv.CreatedBy);
                // Taxtypes, Taxdcas and Taxamounts are each bound as a single string, and TaxId as
                // one integer. The method does not split, count or cross-check these values, so
                // the caller must format them the way spClientInvoiceCreation reads them.
                database.AddInParameter(storedProcCommand, "@Taxtypes", DbType.String, clinetInv.Taxtypes);
                database.AddInParameter(storedProcCommand, "@Taxdcas", DbType.String, clinetInv.Taxdcas);
                database.AddInParameter(storedProcCommand, "@Taxid", DbType.Int32, clinetInv.TaxId);
                database.AddInParameter(storedProcCommand, "@Taxamounts", DbType.String, clinetInv.Taxamounts);
                // @Action is fixed to "New", so this method only ever sends the create action,
                // whatever the entity holds.
                database.AddInParameter(storedProcCommand, "@Action", DbType.String, "New");
                database.AddInParameter(storedProcCommand, "@RoleId", DbType.Int32, clinetInv.Roleid);
                database.AddInParameter(storedProcCommand, "@ClientGstNo", DbType.String, clinetInv.ClientGST);
                database.AddInParameter(storedProcCommand, "@CompanyGstNo", DbType.String, clinetInv.CompanyGST);
                // Statecheck is bound as a Boolean and sent together with all three GST sub-DCA
                // codes and amounts. The method sends all six values every time and does not
                // compare them with Statecheck.
                database.AddInParameter(storedProcCommand, "@Statecheck", DbType.Boolean, clinetInv.Statecheck);
                database.AddInParameter(storedProcCommand, "@Cgstsdca", DbType.String, clinetInv.Cgstsdca);
                database.AddInParameter(storedProcCommand, "@Cgstsdcaamt", DbType.Decimal, clinetInv.Cgstsdcaamt);
                database.AddInParameter(storedProcCommand, "@Sgstsdca", DbType.String, clinetInv.Sgstsdca);
                database.AddInParameter(storedProcCommand, "@Sgstsdcaamt", DbType.Decimal, clinetInv.Sgstsdcaamt);
                database.AddInParameter(storedProcCommand, "@Igstsdca", DbType.String, clinetInv.Igstsdca);
                database.AddInParameter(storedProcCommand, "@Igstsdcaamt", DbType.Decimal, clinetInv.Igstsdcaamt);
                // IsGstApplicable and IsTCSApplicable are bound as strings, not Booleans, so the
                // entity's values reach the procedure as text.
                database.AddInParameter(storedProcCommand, "@IsGstApplicable", DbType.String, clinetInv.IsGstApplicable);
                database.AddInParameter(storedProcCommand, "@IsTcsApplicable", DbType.String, clinetInv.IsTCSApplicable);
                database.AddInParameter(storedProcCommand, "@TcsDCA", DbType.String, clinetInv.TCSDCA);
                database.AddInParameter(storedProcCommand, "@TcsSDCA", DbType.String, clinetInv.TCSSDCA);
                database.AddInParameter(storedProcCommand, "@TCSAmount", System.Data.DbType.Decimal, clinetInv.TCSAmount);
                // Integer output parameter with a declared size of 10; the procedure sets it to
                // report the outcome.
                database.AddOutParameter(storedProcCommand, "@InvoiceCreationSucess", DbType.Int32, 10);
                database.ExecuteNonQuery(storedProcCommand);
                // The output is converted to a string and then parsed. So 1 gives true, while 0 or
                // -1 give false. If the procedure leaves the output unset, GetParameterValue
                // returns DBNull and Convert.ToString makes that an empty string. int.Parse then
                // throws FormatException, which reaches the caller through the catch below.
                if (int.Parse(Convert.ToString(database.GetParameterValue(storedProcCommand, "@InvoiceCreationSucess"))) > 0)
                {
                    flag = true;
                }
                else
                {
                    flag = false;
                }
            }
            catch (Exception exception)
            {
                // Rethrown without logging, unlike the lookup methods.
                throw exception;
            }
            return flag;
        }

        /// <summary>
        /// Lists the invoice types used for client payments. The procedure takes no arguments, so
        /// Dapper is called without a parameter object.
        /// </summary>
        public List<CCInvoiceType> GetClientPaymentInvType()
        {
            List<CCInvoiceType> details = new List<CCInvoiceType>();
            try
            {
                string sql = "spGetClientPaymentInvType";
                details = dapperConnection.Query<CCInvoiceType>(sql, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetClientPaymentInvType");
                throw ex;
            }
            return details;
        }
        /// <summary>
        /// Returns every bank row that spGetBankDetails produces, with no filter.
        /// </summary>
        public List<BankDetails> GetBankDetails()
        {
            List<BankDetails> details = new List<BankDetails>();
            try
            {
                string sql = "spGetBankDetails";
                details = dapperConnection.Query<BankDetails>(sql, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetBankDetails");
                throw ex;
            }
            return details;
        }
        public List<ClientPO> GetClientInvPObyCC(string CCCode)
        {
            List<ClientPO> details = new List<ClientPO>();
            try
            {
                string sql = "spGetClientInvPObyCC";
                details = dapperConnection.Query<ClientPO>(sql, new
                {
                    CCCode
                }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetClientInvPObyCC");
                throw ex;
            }
            return details;
        }
        public List<ClientInvoice> GetClientInvNobyCCPO(string CCCode,string PONo)
        {
            List<ClientInvoice> details = new List<ClientInvoice>();
            try
            {
                string sql = "spGetClientInvNobyCCPO";
                details = dapperConnection.Query<ClientInvoice>(sql, new
                {
                    CCCode,
                    PONo
                }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetClientInvNobyCCPO");
                throw ex;
            }
            return details;
        }

        /// <summary>
        /// Returns a list even though it is keyed by one invoice id, so the caller must handle zero
        /// or several rows. The rows map onto ClientInvoiceCreation, the same type that
        /// SaveClientInvoiceCreation writes.
        /// </summary>
        public List<ClientInvoiceCreation> GetClientInvDetailsbyId(int InvId)
        {
            List<ClientInvoiceCreation> details = new List<ClientInvoiceCreation>();
            try
            {
                string sql = "spGetClientInvDetailsbyId";
                details = dapperConnection.Query<ClientInvoiceCreation>(sql, new
                {
                 InvId
                }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetClientInvDetailsbyId");
                throw ex;
            }
            return details;
        }

        /// <summary>
        /// Returns the tax rows for an invoice id, the same kind of id that GetClientInvDetailsbyId
        /// takes.
        /// </summary>
        public List<ClientTaxes> GetClientInvTaxDetails(int InvId)
        {
            List<ClientTaxes> details = new List<ClientTaxes>();
            try
            {
                string sql = "spGetClientInvTaxDetails";
                details = dapperConnection.Query<ClientTaxes>(sql, new
                {
                    InvId
                }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetClientInvTaxDetails");
                throw ex;
            }
            return details;
        }

        /// <summary>
        /// Returns the cost centers offered for a client-invoice deduction, starting from one
        /// cost-center code.
        /// </summary>
        public List<CostCenter> GetCCForCleintInvDeduction(string CCCode)
        {
            List<CostCenter> details = new List<CostCenter>();
            try
            {
                string sql = "spGetCCForCleintInvDeduction";
                details = dapperConnection.Query<CostCenter>(sql, new
                {
                   CCCode
                }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetCCForCleintInvDeduction");
                throw ex;
            }
            return details;
        }

        public List<DCA> GetDCAForCleintInvDeduction(string CcCode)
        {
            List<DCA> details = new List<DCA>();
            try
            {
                string sql = "spGetDCAForCleintInvDeduction";
                details = dapperConnection.Query<DCA>(sql, new
                {
                  CcCode
                }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetDCAForCleintInvDeduction");
                throw ex;
            }
            return details;
        }

        /// <summary>
        /// Returns sub-DCAs keyed by a DCA id given as a string.
        /// GetSubDCAForCleintInvDeductionbycode below takes a DCA code instead and calls its own
        /// procedure.
        /// </summary>
        public List<SubDCA> GetSubDCAForCleintInvDeduction(string DCAid)
        {
            List<SubDCA> details = new List<SubDCA>();
            try
            {
                string sql = "spGetSubDCAForCleintInvDeduction";
                details = dapperConnection.Query<SubDCA>(sql, new
                {
                    DCAid
                }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetSubDCAForCleintInvDeduction");
                throw ex;
            }
            return details;
        }

        /// <summary>
        /// Returns sub-DCAs for a deduction, keyed by DCA code through
        /// spGetSubDCAForCleintInvDeductionbycode.
        /// </summary>
        public List<SubDCA> GetSubDCAForCleintInvDeductionbycode(string DCACode)
        {
            List<SubDCA> details = new List<SubDCA>();
            try
            {
                string sql = "spGetSubDCAForCleintInvDeductionbycode";
                details = dapperConnection.Query<SubDCA>(sql, new
                {
                    DCACode
                }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetSubDCAForCleintInvDeduction");
                throw ex;
            }
            return details;
        }
        /// <summary>
        /// Records a receipt against a client invoice, together with its deduction, advance,
        /// retention and hold amounts, and returns the procedure's status text.
        /// </summary>
        public string SaveClientInvoiceRecievable(ClientRecievables clinetRec)
        {
            string Output = "";
            
            try
            {
                Database database = this._namedDb;
                DbCommand storedProcCommand = database.GetStoredProcCommand("spClientInvoiceReceivable");
                storedProcCommand.CommandTimeout = this._commandTimeOut;
                // The deduction DCAs, sub-DCAs, cost centers and amounts are bound as four
                // separate strings. Nothing here relates one to another, so their layout is up to
                // the caller and the procedure.
                database.AddInParameter(storedProcCommand, "@Dcas", DbType.String, clinetRec.DedDcas);
                database.AddInParameter(storedProcCommand, "@SubDcas", DbType.String, clinetRec.DedSubdcas);
                database.AddInParameter(storedProcCommand, "@CCCodes", DbType.String, clinetRec.DedCcs);
                database.AddInParameter(storedProcCommand, "@Amounts", DbType.String, clinetRec.DedAmounts);
                // Advance, retention and hold are separate decimal amounts. The entity property
                // feeding @Retention is named Rentention.
                database.AddInParameter(storedProcCommand, "@Advance", DbType.Decimal, clinetRec.Advance);
                database.AddInParameter(storedProcCommand, "@Retention", DbType.Decimal, clinetRec.Rentention);
                database.AddInParameter(storedProcCommand, "@Hold", DbType.Decimal, clinetRec.Hold);
                database.AddInParameter(storedProcCommand, "@BankId", DbType.Int32, clinetRec.BankId);
                // Both this date and @InvDate are bound as DbType.Date, whereas
                // SaveClientInvoiceCreation binds its invoice dates as DbType.DateTime.
                database.AddInParameter(storedProcCommand, "@Date", DbType.Date, clinetRec.TransactionDate);
                database.AddInParameter(storedProcCommand, "@No", DbType.String, clinetRec.Number);
                database.AddInParameter(storedProcCommand, "@Remarks", DbType.String, clinetRec.Remarks);
                database.AddInParameter(storedProcCommand, "@Amount", DbType.Decimal, clinetRec.Amount);
                database.AddInParameter(storedProcCommand, "@InvoiceNo", DbType.String, clinetRec.InvoiceNo);
                database.AddInParameter(storedProcCommand, "@CCCode", DbType.String, clinetRec.CCCode);
                // Createdby feeds both @User and @Createdby, so the two parameters always carry
                // the same value.
                database.AddInParameter(storedProcCommand, "@User", DbType.String, clinetRec.Createdby);
                database.AddInParameter(storedProcCommand, "@Transtypeid", DbType.Int32, clinetRec.PaytypeId);
                database.AddInParameter(storedProcCommand, "@InvDate", DbType.Date, clinetRec.InvoiceDate);
                database.AddInParameter(storedProcCommand, "@Roleid", DbType.Int32, clinetRec.Roleid);
                // Unlike invoice creation, @Action comes from the caller's entity.
                database.AddInParameter(storedProcCommand, "@Action", DbType.String, clinetRec.Action);
                database.AddInParameter(storedProcCommand, "@Createdby", DbType.String, clinetRec.Createdby);
                // TransactionId and OldDeductionId are always null from this method, so it never
                // names an existing transaction or deduction.
                database.AddInParameter(storedProcCommand, "@TransactionId", DbType.Int32, null);
                database.AddInParameter(storedProcCommand, "@OldDeductionId", DbType.String, null);
                // String output of up to 100 characters that carries the procedure's result text.
                database.AddOutParameter(storedProcCommand, "@ClientRecievableSucess", DbType.String, 100);
                database.ExecuteNonQuery(storedProcCommand);
                // Either branch gives the output converted to text. That is the procedure's status
                // string, or an empty string when it left the output DBNull, because
                // Convert.ToString turns DBNull into String.Empty.
                if (Convert.ToString(database.GetParameterValue(storedProcCommand, "@ClientRecievableSucess")) != "")
                {
                    Output = Convert.ToString(database.GetParameterValue(storedProcCommand, "@ClientRecievableSucess"));
                }
                else
                {
                    Output = Convert.ToString(database.GetParameterValue(storedProcCommand, "@ClientRecievableSucess"));
                }
                
                
            }
            catch (Exception exception)
            {
                // Not logged here; the exception goes straight to the caller.
                throw exception;
            }
            return Output;
        }

        /// <summary>
        /// Lists all payment types from spGetPaymentTypes, which takes no parameters.
        /// </summary>
        public List<PaymentTypes> GetPaymentTypes()
        {
            List<PaymentTypes> details = new List<PaymentTypes>();
            try
            {
                string sql = "spGetPaymentTypes";
                details = dapperConnection.Query<PaymentTypes>(sql, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetPaymentTypes");
                throw ex;
            }
            return details;
        }

        public List<CostCenter> GetInvCostCenters(string InvCategory)
        {
            List<CostCenter> details = new List<CostCenter>();
            try
            {
                string sql = "spGetInvCostCenters";
                details = dapperConnection.Query<CostCenter>(sql, new
                {
                    InvCategory
                }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetAllCostCenters");
                throw ex;
            }
            return details;
        }

        /// <summary>
        /// Loads one cost center for a grid, then fills in its project manager, looked up by a
        /// second inline query.
        /// </summary>
        public AddCostCenter GetCCDetailsForGridbyId(int CCid)
        {

            AddCostCenter cCDetails = new AddCostCenter();
            try
            {

                string sql = "spGetCCDetailsForGridbyId";
                // QuerySingle throws InvalidOperationException unless exactly one row comes back.
                // An unknown or duplicated id therefore reaches the catch and is logged, and does
                // not produce an empty object.
                cCDetails = dapperConnection.QuerySingle<AddCostCenter>(sql, new
                {
                    CCid
                }, commandType: CommandType.StoredProcedure);

                // Starts as an empty Users. Non-Performing cost centers, and Performing ones with
                // no manager row, therefore end with the default Users values.
                Users pm = new Users();
                // Ordinary string equality, so it is case-sensitive: "performing" or a null CCType
                // skips the lookup.
                if (cCDetails.CCType == "Performing")
                {
                    // Inline text query, not a procedure. It joins the user-to-cost-center links
                    // to Users and EmpolyeeInfo and keeps the 'Project Manager' rows for this cost
                    // center. It builds the name with CONCAT_WS, which skips NULL parts: LastName
                    // "L", FirstName "F" and a NULL MiddleName give "L F".
                    var sqlpm = "Select u.UserId UserId,CONCAT_WS(' ',LastName,FirstName,MiddleName) UserName from UserCostCenters uc \r\n                                                inner join Users u on u.UserID=uc.UserId\r\n                                                join EmpolyeeInfo e on e.UserName=u.UserName  where CCCode=@CCCode and Type = 'Project Manager'";
                    // QueryFirstOrDefault takes the first row when several managers match, and
                    // returns null when none do, which ?? replaces with an empty Users. Dapper
                    // maps the UserId and UserName aliases onto Userid and Username regardless of
                    // case.
                    pm = dapperConnection.QueryFirstOrDefault<Users>(sqlpm, new
                    {
                        cCDetails.CCCode
                    }) ?? new Users();
                }
                // Always overwrites the ProjectMgrid and ProjectMgr values that the procedure
                // returned, even for cost centers that are not Performing.
                cCDetails.ProjectMgrid = pm.Userid;
                cCDetails.ProjectMgr = pm.Username;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetCCDetailsbyId");
                throw ex;
            }
            return cCDetails;
        }
        /// <summary>
        /// Sends a cost center to SpInsertUpdateCostCenter and returns the procedure's status text.
        /// </summary>
        public string UpdateCostCenter(AddCostCenter updateCostCenter)
        {
            string Output = "";
            try
            {
                Database namedParameterDatabase = this._namedDb;
                DbCommand storedProcCommand = namedParameterDatabase.GetStoredProcCommand("SpInsertUpdateCostCenter");
                storedProcCommand.CommandTimeout = this._commandTimeOut;
                // Both CC_Id and UID are sent, and @Action and CheckUpdationType come from the
                // caller. Which operation runs depends on those values and the procedure, not on
                // this method's name.
                namedParameterDatabase.AddInParameter(storedProcCommand, "@Ccid", DbType.Int32, updateCostCenter.CC_Id);
                namedParameterDatabase.AddInParameter(storedProcCommand, "@costcentercode", DbType.String, updateCostCenter.CCCode);
                namedParameterDatabase.AddInParameter(storedProcCommand, "@costcentername", DbType.String, updateCostCenter.CCName);
                namedParameterDatabase.AddInParameter(storedProcCommand, "@finalofferdate", DbType.DateTime, updateCostCenter.FinalOfferDate);
                namedParameterDatabase.AddInParameter(storedProcCommand, "@costinchargename", DbType.String, updateCostCenter.CCInchargeName);
                namedParameterDatabase.AddInParameter(storedProcCommand, "@costinchargephoneno", DbType.String, updateCostCenter.InchargePhNo);
                namedParameterDatabase.AddInParameter(storedProcCommand, "@costaddress", DbType.String, updateCostCenter.SiteAddress);
                namedParameterDatabase.AddInParameter(storedProcCommand, "@costphoneno", DbType.String, updateCostCenter.PhoneNo);
                namedParameterDatabase.AddInParameter(storedProcCommand, "@day", DbType.Decimal, updateCostCenter.DayLimit);
                namedParameterDatabase.AddInParameter(storedProcCommand, "@ccType", DbType.String, updateCostCenter.CCType);
                // Status is always sent as "Open" and @CCServiceType as an empty string, whatever
                // the entity holds.
                namedParameterDatabase.AddInParameter(storedProcCommand, "@status", DbType.String, "Open");
                namedParameterDatabase.AddInParameter(storedProcCommand, "@epplfinalofferno", DbType.String, updateCostCenter.EPPLFinalOfferNo);
                namedParameterDatabase.AddInParameter(storedProcCommand, "@referenceno", DbType.String, updateCostCenter.ClientAcceptanceReferenceNo);
                namedParameterDatabase.AddInParameter(storedProcCommand, "@referencedate", DbType.DateTime, updateCostCenter.ClientAcceptanceDate);
                namedParameterDatabase.AddInParameter(storedProcCommand, "@subtype", DbType.String, updateCostCenter.SubType);
                namedParameterDatabase.AddInParameter(storedProcCommand, "@CCServiceType", DbType.String, "");
                namedParameterDatabase.AddInParameter(storedProcCommand, "@State", DbType.Int32, updateCostCenter.StateID);
                namedParameterDatabase.AddInParameter(storedProcCommand, "@Createdby", DbType.String, updateCostCenter.Createdby);
                namedParameterDatabase.AddInParameter(storedProcCommand, "@RoleId", DbType.Int32, updateCostCenter.RoleId);
                namedParameterDatabase.AddInParameter(storedProcCommand, "@CheckUpdationType", DbType.String, updateCostCenter.CheckUpdationType);
                namedParameterDatabase.AddInParameter(storedProcCommand, "@UId", DbType.Int32, updateCostCenter.UID);
                namedParameterDatabase.AddInParameter(storedProcCommand, "@Action", DbType.String, updateCostCenter.Action);
                namedParameterDatabase.AddInParameter(storedProcCommand, "@Group", DbType.String, updateCostCenter.Group);
                // The entity's IXDEVELOfficeType is sent under the name @IXDEVELBranch.
                namedParameterDatabase.AddInParameter(storedProcCommand, "@IXDEVELBranch", DbType.String, updateCostCenter.IXDEVELOfficeType);
                namedParameterDatabase.AddInParameter(storedProcCommand, "@StoreType", DbType.String, updateCostCenter.StoreType);
                namedParameterDatabase.AddInParameter(storedProcCommand, "@StoreApplicable", DbType.String, updateCostCenter.IsStoreApplicable);
                namedParameterDatabase.AddInParameter(storedProcCommand, "@clientinchargename", DbType.String, updateCostCenter.ClientInchargeName);
                namedParameterDatabase.AddInParameter(storedProcCommand, "@clientinchargephoneno", DbType.String, updateCostCenter.ClientInchargePhNo);
                namedParameterDatabase.AddInParameter(storedProcCommand, "@clientinchargemailid", DbType.String, updateCostCenter.ClientInchargemailid);
                // String output of up to 100 characters that holds the procedure's status message.
                namedParameterDatabase.AddOutParameter(storedProcCommand, "@AddCCStatus", DbType.String, 100);
                namedParameterDatabase.ExecuteNonQuery(storedProcCommand);
                // As in SaveClientInvoiceRecievable, both branches return the converted status
                // text, which is empty when the procedure leaves it DBNull.
                if (Convert.ToString(namedParameterDatabase.GetParameterValue(storedProcCommand, "@AddCCStatus")) != "")
                {
                    Output = Convert.ToString(namedParameterDatabase.GetParameterValue(storedProcCommand, "@AddCCStatus"));
                }
                else
                {
                    Output = Convert.ToString(namedParameterDatabase.GetParameterValue(storedProcCommand, "@AddCCStatus"));
                }                
            }
            catch (Exception exception)
            {
                // Rethrown without logging, so the caller must record the failure.
                throw exception;
            }
            return Output;
        }
    }
}
