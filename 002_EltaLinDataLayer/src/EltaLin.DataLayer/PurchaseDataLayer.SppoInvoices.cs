/*
 * Reads and writes SPPO invoices and the lookup lists their entry forms draw on, as part of the
 * partial PurchaseDataLayer class. Reads go through Dapper on the shared dapperConnection, either
 * as stored procedures or as inline SQL. Insert, approve and update go through Enterprise Library
 * commands on _namedDb, which carry the class's _commandTimeOut and return a status string in an
 * output parameter. Read methods log failures through _logHelper, prefixing the method name with
 * _dataLayer, and then rethrow. Write methods rethrow without logging. No method here calls
 * another, so any order between lookup, budget check and save rests with the caller.
 */
using Dapper;
using TalvaroTestApplication.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using EltaLin.DataLayer.Data_Entities;
using EltaLin.DataLayer.Data_Entities.PurchaseDataEntities;

namespace EltaLin.DataLayer
{
    public partial class PurchaseDataLayer
    {
        /// <summary>
        /// Lists the purchase orders the spGetPOForSPPOInvoice procedure offers for one vendor. An
        /// unknown vendor yields an empty list, not null.
        /// </summary>
        public List<PONumbers> GetPOForSPPOInvoice(string VendorCode)
        {
            List<PONumbers> listData = new List<PONumbers>();
            try
            {
                string query = "spGetPOForSPPOInvoice";
                // Dapper takes the procedure parameter's name from the anonymous member, so the
                // procedure must declare @VendorCode. The buffered flag (true) loads every row
                // before ToList runs.
                listData = dapperConnection.Query<PONumbers>(query, new { VendorCode }, null, true, null, CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                // The log entry uses fixed API labels and a "0" id. The exception is then
                // rethrown, so callers still see the failure and never get the empty list.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetPOForSPPOIGetSPPOInvTaxDCAnvoice");
                throw ex;
            }
            return listData;
        }
        /// <summary>
        /// Fetches one purchase order's details by its number.
        /// </summary>
        public PODetails GetPODetailsForSPPOInvoice(string PONo)
        {
            PODetails dp = new PODetails();
            try
            {
                string query = "spGetPODetailsbyPO";
                // QuerySingle throws unless the procedure returns exactly one row, so both a
                // missing PO and a duplicate PO end in the catch block. The PODetails created
                // above is returned only when this call succeeds.
                dp = dapperConnection.QuerySingle<PODetails>(query, new { PONo }, null, null, CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetPODetailsForSPPOInvoice");
                throw ex;
            }
            return dp;
        }
        /// <summary>
        /// Lists the tax DCA entries for a cost centre, tax type and invoice date. The date travels
        /// as a string, so the procedure decides how to parse it.
        /// </summary>
        public List<DCA> GetSPPOInvTaxDCA(string CCCode, string TaxType, string Invdate)
        {
            List<DCA> listData = new List<DCA>();
            try
            {
                string query = "spGetSPPOInvTaxDCA";
                // The three anonymous members map to @CCCode, @TaxType and @Invdate. Renaming any
                // of them changes the parameter sent.
                listData = dapperConnection.Query<DCA>(query, new { CCCode, TaxType, Invdate }, null, true, null, CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetSPPOInvTaxDCA");
                throw ex;
            }
            return listData;
        }
        /// <summary>
        /// Same shape as GetSPPOInvTaxDCA, but it asks spGetSPPOInvOtherDeductionDCA for the DCA
        /// entries that other charges and deductions use.
        /// </summary>
        public List<DCA> GetSPPOInvOtherDeductionDCA(string CCCode, string TaxType,string Invdate)
        {
            List<DCA> listData = new List<DCA>();
            try
            {
                string query = "spGetSPPOInvOtherDeductionDCA";
                listData = dapperConnection.Query<DCA>(query, new { CCCode, TaxType, Invdate }, null, true, null, CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetSPPOInvOtherDeductionDCA");
                throw ex;
            }
            return listData;
        }
        /// <summary>
        /// Loads the cost-centre menu entries that spGetCSKCCs returns for a user id and a role id,
        /// both passed as strings.
        /// </summary>
        public List<CentralCC> GetCentralCostCenterMenu(string UID, string RID)
        {
            List<CentralCC> CList = new List<CentralCC>();
            try
            {
                string sqlCommand = "spGetCSKCCs";
                // The anonymous member Roleid = RID renames the argument, so the procedure
                // receives @UID and @Roleid.
                CList = dapperConnection.Query<CentralCC>(sqlCommand, new { UID, Roleid = RID }, null, true, null, CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetCentralCostCenterMenu");
                throw ex;
            }
            return CList;
        }
        /// <summary>
        /// Runs the budget check for an invoice's cost centre, date, taxes and other charges, and
        /// returns the procedure's single text result unchanged.
        /// </summary>
        public string CheckSPPOInvoiceBudget(SPPOInvoice sppoInvData)
        {
            string result = "";
            try
            {
                string query = "spCheckSPPOInvoiceBudget";
                // The members are named after the SPPOInvoice properties, so the procedure
                // parameters must be @CCCode, @SPPOInvoiceDate, @Taxtypes and so on. QuerySingle
                // needs exactly one row and maps its first column to the returned string.
                // Deductions are not part of the check.
                result = dapperConnection.QuerySingle<string>(query, new { sppoInvData.CCCode, sppoInvData.SPPOInvoiceDate, sppoInvData.Taxtypes, sppoInvData.Taxdcas, sppoInvData.Taxamounts, sppoInvData.Otherchargedcas, sppoInvData.Otherchargeamounts }, null, null, CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "CheckSPPOInvoiceBudget");
                throw ex;
            }
            return result;
        }
        public string SaveNewSPPOInvoice(SPPOInvoice InvData)
        {
            string result = null;
            try
            {
                // The command is built per call and the timeout comes from the class, unlike the
                // Dapper reads, which pass no timeout.
                DbCommand CMD = _namedDb.GetStoredProcCommand("spInsertSPPOInvoice");
                CMD.CommandTimeout = this._commandTimeOut;
                this._namedDb.AddInParameter(CMD, "@CCCode", DbType.String, InvData.CCCode);
                this._namedDb.AddInParameter(CMD, "@VendorCode", DbType.String, InvData.VendorCode);
                // Both invoice dates are bound as strings, not as DbType.Date, so their format
                // must be one the procedure can read.
                this._namedDb.AddInParameter(CMD, "@InvoiceDate", DbType.String, InvData.SPPOInvoiceDate);
                this._namedDb.AddInParameter(CMD, "@InvoiceMakingDate", DbType.String, InvData.SPPOInvoiceMakingDate);
                this._namedDb.AddInParameter(CMD, "@InvoiceNo", DbType.String, InvData.SPPOInvoiceNo);
                this._namedDb.AddInParameter(CMD, "@BasicValue", DbType.Decimal, InvData.SPPOBasicValue);
                this._namedDb.AddInParameter(CMD, "@DCACode", DbType.String, InvData.DCACode);
                this._namedDb.AddInParameter(CMD, "@SubDCA", DbType.String, InvData.SubDCACode);
                this._namedDb.AddInParameter(CMD, "@Pono", DbType.String, InvData.SPPONo);
                // Tax, other-charge and deduction details are each bound as one string per column.
                // A list of several entries therefore arrives packed in those strings, and the
                // procedure is responsible for splitting them.
                this._namedDb.AddInParameter(CMD, "@Taxtypes", DbType.String, InvData.Taxtypes);
                this._namedDb.AddInParameter(CMD, "@Taxdcas", DbType.String, InvData.Taxdcas);
                this._namedDb.AddInParameter(CMD, "@Taxamounts", DbType.String, InvData.Taxamounts);
                this._namedDb.AddInParameter(CMD, "@Otherdcas", DbType.String, InvData.Otherchargedcas);
                this._namedDb.AddInParameter(CMD, "@Othersdcas", DbType.String, InvData.Otherchargesdcas);
                this._namedDb.AddInParameter(CMD, "@Otherdcaamts", DbType.String, InvData.Otherchargeamounts);
                this._namedDb.AddInParameter(CMD, "@Deductiondcas", DbType.String, InvData.Deductiondcas);
                this._namedDb.AddInParameter(CMD, "@Deductionsdcas", DbType.String, InvData.Deductionsdcas);
                this._namedDb.AddInParameter(CMD, "@Deductiondcaamts", DbType.String, InvData.Deductionamounts);
                this._namedDb.AddInParameter(CMD, "@InvTotal", DbType.Decimal, InvData.InvoiceValue);
                this._namedDb.AddInParameter(CMD, "@Description", DbType.String, InvData.Description);
                this._namedDb.AddInParameter(CMD, "@Retention", DbType.Decimal, InvData.Retention);
                this._namedDb.AddInParameter(CMD, "@Hold", DbType.Decimal, InvData.Hold);
                this._namedDb.AddInParameter(CMD, "@NetAmount", DbType.Decimal, InvData.NetAmount);
                this._namedDb.AddInParameter(CMD, "@Advance", DbType.Decimal, InvData.Advance);
                this._namedDb.AddInParameter(CMD, "@VendorGstNo", DbType.String, InvData.VendorGST);
                this._namedDb.AddInParameter(CMD, "@CompanyGstNo", DbType.String, InvData.CompanyGST);
                // Statecheck is the flag that GetSPPOInvoiceByNo sets to true for a two-row tax
                // split and to false for a single tax row. It is sent here together with the three
                // sub-DCA code and amount pairs.
                this._namedDb.AddInParameter(CMD, "@Statecheck", DbType.Boolean, InvData.Statecheck);
                this._namedDb.AddInParameter(CMD, "@Cgstsdca", DbType.String, InvData.Cgstsdca);
                this._namedDb.AddInParameter(CMD, "@Cgstsdcaamt", DbType.Decimal, InvData.Cgstsdcaamt);
                this._namedDb.AddInParameter(CMD, "@Sgstsdca", DbType.String, InvData.Sgstsdca);
                this._namedDb.AddInParameter(CMD, "@Sgstsdcaamt", DbType.Decimal, InvData.Sgstsdcaamt);
                this._namedDb.AddInParameter(CMD, "@Igstsdca", DbType.String, InvData.Igstsdca);
                this._namedDb.AddInParameter(CMD, "@Igstsdcaamt", DbType.Decimal, InvData.Igstsdcaamt);
                this._namedDb.AddInParameter(CMD, "@IstaxApplicable", DbType.String, InvData.TaxApplicable);
                this._namedDb.AddInParameter(CMD, "@Createdby", DbType.String, InvData.CreatedBy);
                this._namedDb.AddInParameter(CMD, "@RoleId", DbType.Int32, InvData.RoleId);
                // The output parameter holds up to 100 characters. Its value can be read only
                // after ExecuteNonQuery has run.
                this._namedDb.AddOutParameter(CMD, "@AddUpdateSppoInvoicestatus", DbType.String, 100);
                // Runs the insert on _namedDb, outside dapperConnection, so the two do not share a
                // transaction.
                this._namedDb.ExecuteNonQuery(CMD);
                string completedMessage = "Submited";

                // Both branches return the same status text, so result is "Submited" on completion
                // and otherwise whatever message the procedure set.
                if ((this._namedDb.GetParameterValue(CMD, "@AddUpdateSppoInvoicestatus")).ToString() == completedMessage)
                {
                    result = (this._namedDb.GetParameterValue(CMD, "@AddUpdateSppoInvoicestatus")).ToString();
                }
                else
                {
                    result = (this._namedDb.GetParameterValue(CMD, "@AddUpdateSppoInvoicestatus")).ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
        /// <summary>
        /// Lists the 'Service Provider' invoices waiting for the given role to act on them.
        /// </summary>
        public List<SPPOInvoice> GetVerificationSPPOInvoice(int Roleid)
        {
            List<SPPOInvoice> listData = new List<SPPOInvoice>();
            try
            {
                // An invoice appears only while its Status is neither Approved nor Rejected and
                // equals LevelOfApproval-1 for this role in the invoice's workflow. For example, a
                // role at level 3 sees invoices whose Status is 2. Columns are aliased to
                // SPPOInvoice property names, because Dapper maps results by name.
                string query = "Select InvoiceId,InvoiceNo SPPOInvoiceNo,PONo SPPONo,CCCode,CONCAT(CCCode,',',CC_Name) CCName,V.VendorId,CONCAT(vd.VendorCode,',',VendorName)VendorName,\r\n                                           CAST(Total AS DECIMAL(18,2)) InvoiceValue,V.Status Status,  CAST(NetAmount AS DECIMAL(18,2)) NetAmount from VendorInvoice V \r\n                                           join Cost_Center C on c.CC_Code=V.CCCode\r\n                                           join VendorDetails vd on vd.VendorCode=V.VendorId\r\n                                           where  V.status not in ('Approved','Rejected') \r\n                                           and V.Status in (select LevelOfApproval-1 from WorkFlowLevels where UserRoleID='" + Roleid + "' and MasterOperationID=V.WorkFlowLevelId) and Type='Service Provider'";
                // Passing null as the command type runs the string as plain SQL text, and AsList
                // returns Dapper's buffered list directly.
                listData = dapperConnection.Query<SPPOInvoice>(query, null, null, true, null, null).AsList();

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationSPPOInvoice");
                throw ex;
            }
            return listData;
        }
        /// <summary>
        /// Loads one invoice by number, then attaches its tax, other-charge and deduction rows and
        /// flattens the tax rows into the single-value fields used by save, update and approve.
        /// </summary>
        public SPPOInvoice GetSPPOInvoiceByNo(string InvoiceNo)
        {
            SPPOInvoice inv = new SPPOInvoice();
            try
            {
                // Dates are formatted with MySQL DATE_FORMAT and their spaces replaced by hyphens,
                // which gives a dd-Mon-yyyy form. Money columns are cast to two decimal places,
                // and WorkFlowLevelId is returned as MOID.
                string query = "Select InvoiceId,InvoiceNo SPPOInvoiceNo,V.VendorId VendorCode,CONCAT(vd.VendorCode,',',VendorName)VendorName,\r\n                                     PONo SPPONo, CCCode,CONCAT(CCCode,',',CC_Name) CCName,DCACode,SubDCA SubDCACode,REPLACE(DATE_FORMAT(InvoiceDate,'%d %b %Y'), ' ', '-')SPPOInvoiceDate,REPLACE(DATE_FORMAT(InvMakingDate,'%d %b %Y'), ' ', '-')  SPPOInvoiceMakingDate,CAST(BasicValue AS DECIMAL(18,2)) SPPOBasicValue,V.Remarks Description,\r\n                                     CAST(Retention AS DECIMAL(18,2))Retention, CAST(Hold AS DECIMAL(18,2))Hold, CAST(NetAmount AS DECIMAL(18,2))NetAmount,\r\n                                     CAST(Advance AS DECIMAL(18,2))Advance,VendorGSTNo VendorGST,CompanyGST CompanyGST,\r\n                                     ApprovedUsers ApprovedUser,V.WorkFlowLevelId MOID,\r\n                                     CAST(Total AS DECIMAL(18,2)) InvoiceValue,V.Status Status,V.IsTaxApplicable as TaxApplicable from VendorInvoice V\r\n                                     join Cost_Center C on c.CC_Code = V.CCCode\r\n                                     join VendorDetails vd on vd.VendorCode = V.VendorId\r\n                                     where V.InvoiceNo = @InvoiceNo";
                // QuerySingle throws if no invoice or more than one invoice has this number, so
                // later steps run only for a unique match.
                inv = dapperConnection.QuerySingle<SPPOInvoice>(query, new { InvoiceNo }, null, null, null);
                // Only VendorTaxes rows of Type 'GST' are read here. 'Other' and 'Deduction' rows
                // are loaded separately below with the same column list.
                string query2 = "Select VendorTaxId,TaxType,DcaCode,SubdcaCode,CCCode,RegdNo TaxNo,CAST(Amount AS DECIMAL(18,2))Amount from VendorTaxes where InvoiceNo=@InvoiceNo  and Type in ('GST')";
                inv.TaxList = dapperConnection.Query<InvoiceTaxDetails>(query2, new { InvoiceNo }, null, true, null, null).AsList();
                // One GST row sets Statecheck to false and fills the Igst fields. Two rows set it
                // to true and fill Cgst, then Sgst. Any other count leaves every flattened tax
                // field at its default.
                if (inv.TaxList.Count == 1)
                {
                    inv.Statecheck = false;
                    foreach (var tax in inv.TaxList)
                    {
                        inv.Igstsdca = tax.SubDCACode;
                        inv.Taxdcas = tax.DCACode;
                        inv.Igstsdcaamt = tax.Amount;
                        inv.TaxTotal = tax.Amount;
                        inv.GSTType = tax.TaxType;
                    }
                }
                else if (inv.TaxList.Count == 2)
                {
                    inv.Statecheck = true;
                    int i = 0;
                    // The first row in the order the database returns fills Cgst along with
                    // Taxdcas and GSTType. The second row fills Sgst. Because the query has no
                    // ORDER BY, that row order decides which amount lands in which field.
                    foreach (var tax in inv.TaxList)
                    {
                        if (i == 0)
                        {
                            inv.Taxdcas = tax.DCACode;
                            inv.Cgstsdca = tax.SubDCACode;
                            inv.Cgstsdcaamt = tax.Amount;
                            inv.TaxTotal = tax.Amount;
                            inv.GSTType = tax.TaxType;
                            i = 1;
                        }
                        else
                        {
                            inv.Sgstsdca = tax.SubDCACode;
                            inv.Sgstsdcaamt = tax.Amount;
                            // TaxTotal adds the two rows. For example, amounts of 90.00 and 90.00
                            // give a TaxTotal of 180.00.
                            inv.TaxTotal = inv.TaxTotal + tax.Amount;
                        }

                    }
                }
                // Other-charge rows become OtherChargeList. They are mapped to
                // OtherDeductionDetails and not flattened.
                string chargeQuery = "Select VendorTaxId,TaxType,DcaCode,SubdcaCode,CCCode,RegdNo TaxNo,CAST(Amount AS DECIMAL(18,2))Amount from VendorTaxes where InvoiceNo=@InvoiceNo  and Type in ('Other')";
                inv.OtherChargeList = dapperConnection.Query<OtherDeductionDetails>(chargeQuery, new { InvoiceNo }, null, true, null, null).AsList();
                // Deduction rows use the same type and column list as other charges, so the two
                // lists differ only in the Type filter.
                string deductionQuery = "Select VendorTaxId,TaxType,DcaCode,SubdcaCode,CCCode,RegdNo TaxNo,CAST(Amount AS DECIMAL(18,2))Amount from VendorTaxes where InvoiceNo=@InvoiceNo  and Type in ('Deduction')";
                inv.DeductionList = dapperConnection.Query<OtherDeductionDetails>(deductionQuery, new { InvoiceNo }, null, true, null, null).AsList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetSPPOInvoiceByNo");
                throw ex;
            }
            return inv;
        }

        public string ApproveSPPOInvoice(SPPOInvoice InvData)
        {
            string result = null;
            try
            {
                DbCommand CMD = _namedDb.GetStoredProcCommand("spApproveSPPOInvoice");
                CMD.CommandTimeout = this._commandTimeOut;
                this._namedDb.AddInParameter(CMD, "@InvoiceNo", DbType.String, InvData.SPPOInvoiceNo);
                this._namedDb.AddInParameter(CMD, "@Pono", DbType.String, InvData.SPPONo);
                this._namedDb.AddInParameter(CMD, "@InvoiceDate", DbType.String, InvData.SPPOInvoiceDate);
                this._namedDb.AddInParameter(CMD, "@BasicValue", DbType.Decimal, InvData.SPPOBasicValue);
                this._namedDb.AddInParameter(CMD, "@CCCode", DbType.String, InvData.CCCode);
                this._namedDb.AddInParameter(CMD, "@Note", DbType.String, InvData.ApprovalNote);
                // Action and ApprovalNote are passed unchecked, so the procedure decides which
                // action values it accepts.
                this._namedDb.AddInParameter(CMD, "@Action", DbType.String, InvData.Action);
                this._namedDb.AddInParameter(CMD, "@Createdby", DbType.String, InvData.CreatedBy);
                this._namedDb.AddInParameter(CMD, "@RoleId", DbType.Int32, InvData.RoleId);
                this._namedDb.AddInParameter(CMD, "@Taxtypes", DbType.String, InvData.Taxtypes);
                this._namedDb.AddInParameter(CMD, "@Taxdcas", DbType.String, InvData.Taxdcas);
                this._namedDb.AddInParameter(CMD, "@Taxamounts", DbType.String, InvData.Taxamounts);
                // Only the DCA codes and amounts of other charges and deductions are sent here.
                // Their sub-DCA strings are not.
                this._namedDb.AddInParameter(CMD, "@Otherdcas", DbType.String, InvData.Otherchargedcas);
                this._namedDb.AddInParameter(CMD, "@Otherdcaamts", DbType.String, InvData.Otherchargeamounts);
                this._namedDb.AddInParameter(CMD, "@Deductiondcas", DbType.String, InvData.Deductiondcas);
                this._namedDb.AddInParameter(CMD, "@IstaxApplicable", DbType.String, InvData.TaxApplicable);
                this._namedDb.AddInParameter(CMD, "@Deductiondcaamts", DbType.String, InvData.Deductionamounts);
                // This status parameter has its own name, separate from the one that insert and
                // update share.
                this._namedDb.AddOutParameter(CMD, "@ApproveSPPOInvStatus", DbType.String, 100);
                this._namedDb.ExecuteNonQuery(CMD);
                string completedMessage = "Submited";

                if ((this._namedDb.GetParameterValue(CMD, "@ApproveSPPOInvStatus")).ToString() == completedMessage)
                {
                    result = (this._namedDb.GetParameterValue(CMD, "@ApproveSPPOInvStatus")).ToString();
                }
                else
                {
                    result = (this._namedDb.GetParameterValue(CMD, "@ApproveSPPOInvStatus")).ToString();
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }
            return result;
        }
        public string UpdateSPPOInvoice(SPPOInvoice InvData)
        {
            string result = null;
            try
            {
                DbCommand CMD = _namedDb.GetStoredProcCommand("spUpdateSPPOInvoice");
                CMD.CommandTimeout = this._commandTimeOut;
                this._namedDb.AddInParameter(CMD, "@CCCode", DbType.String, InvData.CCCode);
                this._namedDb.AddInParameter(CMD, "@VendorCode", DbType.String, InvData.VendorCode);
                this._namedDb.AddInParameter(CMD, "@InvoiceDate", DbType.String, InvData.SPPOInvoiceDate);
                this._namedDb.AddInParameter(CMD, "@InvoiceNo", DbType.String, InvData.SPPOInvoiceNo);
                this._namedDb.AddInParameter(CMD, "@BasicValue", DbType.Decimal, InvData.SPPOBasicValue);
                this._namedDb.AddInParameter(CMD, "@DCACode", DbType.String, InvData.DCACode);
                this._namedDb.AddInParameter(CMD, "@SubDCA", DbType.String, InvData.SubDCACode);
                this._namedDb.AddInParameter(CMD, "@Pono", DbType.String, InvData.SPPONo);
                this._namedDb.AddInParameter(CMD, "@Taxtypes", DbType.String, InvData.Taxtypes);
                this._namedDb.AddInParameter(CMD, "@Taxdcas", DbType.String, InvData.Taxdcas);
                // Update also sends the tax sub-DCA and tax-number strings, which insert does not.
                this._namedDb.AddInParameter(CMD, "@Taxsdcas", DbType.String, InvData.Taxsdcas);
                this._namedDb.AddInParameter(CMD, "@Taxnos", DbType.String, InvData.Taxnos);
                this._namedDb.AddInParameter(CMD, "@Taxamounts", DbType.String, InvData.Taxamounts);
                this._namedDb.AddInParameter(CMD, "@Otherdcas", DbType.String, InvData.Otherchargedcas);
                this._namedDb.AddInParameter(CMD, "@Othersdcas", DbType.String, InvData.Otherchargesdcas);
                this._namedDb.AddInParameter(CMD, "@Otherdcaamts", DbType.String, InvData.Otherchargeamounts);
                this._namedDb.AddInParameter(CMD, "@Deductiondcas", DbType.String, InvData.Deductiondcas);
                this._namedDb.AddInParameter(CMD, "@Deductionsdcas", DbType.String, InvData.Deductionsdcas);
                this._namedDb.AddInParameter(CMD, "@Deductiondcaamts", DbType.String, InvData.Deductionamounts);
                this._namedDb.AddInParameter(CMD, "@InvTotal", DbType.Decimal, InvData.InvoiceValue);
                this._namedDb.AddInParameter(CMD, "@Description", DbType.String, InvData.Description);
                this._namedDb.AddInParameter(CMD, "@Retention", DbType.Decimal, InvData.Retention);
                this._namedDb.AddInParameter(CMD, "@Hold", DbType.Decimal, InvData.Hold);
                this._namedDb.AddInParameter(CMD, "@NetAmount", DbType.Decimal, InvData.NetAmount);
                this._namedDb.AddInParameter(CMD, "@Advance", DbType.Decimal, InvData.Advance);
                this._namedDb.AddInParameter(CMD, "@Createdby", DbType.String, InvData.CreatedBy);
                this._namedDb.AddInParameter(CMD, "@RoleId", DbType.Int32, InvData.RoleId);
                // Shares the output parameter name @AddUpdateSppoInvoicestatus with insert, and
                // the result is read in the same way.
                this._namedDb.AddOutParameter(CMD, "@AddUpdateSppoInvoicestatus", DbType.String, 100);
                this._namedDb.ExecuteNonQuery(CMD);
                string completedMessage = "Submited";

                if ((this._namedDb.GetParameterValue(CMD, "@AddUpdateSppoInvoicestatus")).ToString() == completedMessage)
                {
                    result = (this._namedDb.GetParameterValue(CMD, "@AddUpdateSppoInvoicestatus")).ToString();
                }
                else
                {
                    result = (this._namedDb.GetParameterValue(CMD, "@AddUpdateSppoInvoicestatus")).ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
        /// <summary>
        /// Returns the role's ApplicableForCC value and, when that value is "Yes", the distinct
        /// cost centres of this user and role that have at least one Approved vendor invoice.
        /// </summary>
        public UserData GetSPPOCCbyUser(int Roleid, int Userid)
        {
            UserData ud = new UserData();
            List<CostCenter> ccl = new List<CostCenter>();
            try
            {
                string role = "Select ApplicableForCC  from UserRole where UserRoleId='" + Roleid + "' ";
                // QuerySingleOrDefault takes the single UserRole row for the role id. It throws if
                // that id matches more than one row.
                ud = dapperConnection.QuerySingleOrDefault<UserData>(role, null, null, null, null);
                // The comparison is an exact, case-sensitive match on "Yes". Any other value
                // returns ud without filling CCList.
                if (ud.ApplicableForCC == "Yes")
                {
                    // The join with VendorInvoice repeats a cost centre once per approved invoice,
                    // and distinct collapses those repeats into one entry.
                    string CC = "select distinct CC_Code,CONCAT(CC_Code,' , ',CC_Name) CC_Name from UserCostCenters U\r\n                                             join Cost_Center cc on cc.CC_Code = U.CCCode\r\n                                             join VendorInvoice v on v.CCCode = u.CCCode where UserId = @Userid and RoleId = @Roleid and v.Status = 'Approved'";
                    ccl = dapperConnection.Query<CostCenter>(CC, new { Userid, Roleid }, null, true, null, null).ToList();
                    ud.CCList = ccl;
                }
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetSPPOCCbyUser");
                throw ex;
            }
            return ud;
        }
        public List<SPPOPaymentTypes> GetSPPOPaymentTypes(string VendorType)
        {
            List<SPPOPaymentTypes> ptl = new List<SPPOPaymentTypes>();
            try
            {
                string pt = "spGetSPPOPaymentTypes";
                // Buffered results are copied into a new List, so the caller gets an empty list
                // when the vendor type has no payment types.
                ptl = dapperConnection.Query<SPPOPaymentTypes>(pt,  new {VendorType}, null, true, null, CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetSPPOPaymentTypes");
                throw ex;
            }
            return ptl;
        }
    }
}
