/*
 * Reads and writes purchase-side data. It assembles a supplier invoice with its item lines, GST
 * split, transport charges, exchange item, and extra charge and deduction rows. It also lists
 * stock, item and cost-center data, and runs the daily-issue steps of adding, deleting, saving,
 * verifying and approving issue lines. Reads go through Dapper on the shared dapperConnection,
 * mostly against stored procedures. Writes build an Enterprise Library command on _namedDb with
 * _commandTimeOut and return the status text from an output parameter. Read methods log through
 * _logHelper with a label appended to _dataLayer and rethrow; write methods rethrow without
 * logging.
 */
using Dapper;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using TalvaroTestApplication.Utilities;
using EltaLin.DataLayer.Data_Entities.PurchaseDataEntities;

namespace EltaLin.DataLayer
{
    public partial class PurchaseDataLayer
    {
        /// <summary>
        /// Builds one invoice view from several queries in a fixed order. The header comes first,
        /// because its CompanyGST, VendorGST, VendorType, MRR and PONo feed every later query. Then
        /// come the same-state check, item lines, optional exchange, transport row, and the Other
        /// and Deduction rows. Any failure is logged and rethrown, so callers get either a filled
        /// invoice or an exception.
        /// </summary>
        public Data_Entities.PurchaseDataEntities.SupplierPOInvoice GetSupplierInvoiceByNo(string InvoiceNo)
        {
            SupplierPOInvoice InvoiceValues = new SupplierPOInvoice();
            SupplierPOInvoice Transportvalues = new SupplierPOInvoice();
            List<MRRItemData> items = new List<MRRItemData>();
            ExchangeData exchange = new ExchangeData();
            bool samestate = false;
            try
            {
                string Query = "spGetSupplierInvoicebyInvNo";
                // QuerySingle throws unless the procedure returns exactly one row, so an unknown
                // or repeated invoice number ends in the catch block rather than returning an
                // empty invoice.
                InvoiceValues = dapperConnection.QuerySingle<SupplierPOInvoice>(Query, new { InvoiceNumber = InvoiceNo,}, commandType: CommandType.StoredProcedure);

                string gstvalidate = "spCheckGSTStates";
                // When no row comes back, QuerySingleOrDefault yields false, which sends the
                // invoice down the inter-state path with IGST only.
                samestate = dapperConnection.QuerySingleOrDefault<bool>(gstvalidate, new { CompanyGST = InvoiceValues.CompanyGST, VendorGST = InvoiceValues.VendorGST,Type=InvoiceValues.VendorType}, commandType: CommandType.StoredProcedure);

                string Query1 = "spGetItemsforSuplierPOGrid";
                // Buffered into a list so the loop below can change each line before the lines are
                // attached to the invoice.
                items = dapperConnection.Query<MRRItemData>(Query1, new { CompGST = InvoiceValues.CompanyGST, VendGST = InvoiceValues.VendorGST, Mrrno = InvoiceValues.MRR }, buffered: true, commandType: CommandType.StoredProcedure).ToList();
                decimal basicTotal = 0;
                decimal CgstTotal = 0;
                decimal SgstTotal = 0;
                decimal IgstTotal = 0;
                // Sums the basic amounts and the tax columns of the chosen regime, and zeroes the
                // other regime's fields on each line, so returned lines show only one kind of tax.
                // Same-state example with lines of 1000 (CGST 90, SGST 90) and 500 (45, 45):
                // basicTotal 1500, CgstTotal 135, SgstTotal 135, IGST fields set to 0. Inter-state
                // example with IGST 180 and 90: IgstTotal 270, CGST and SGST fields zeroed.
                foreach (MRRItemData md in items)
                {
                    basicTotal += md.Amount;
                    if (samestate == true)
                    {
                        CgstTotal += md.CGSTAmt;
                        SgstTotal += md.SGSTAmt;
                        md.IGSTpercent = 0;
                        md.IGSTAmt =0;
                    }
                    else
                    {
                        md.CGSTpercent = 0;
                        md.SGSTpercent = 0;
                        md.CGSTAmt = 0;
                        md.SGSTAmt = 0;
                        IgstTotal += md.IGSTAmt;
                    }
                }
                // Exact, case-sensitive match on "Yes"; any other value leaves ExchangeItem and
                // ExItemAmount untouched.
                if (InvoiceValues.isExchangeExist=="Yes")
                {
                    string AssetQuery = "spGetAssetExchangebymrr";
                    exchange = dapperConnection.QuerySingleOrDefault<ExchangeData>(AssetQuery, new {MRRno=InvoiceValues.MRR,Pono= InvoiceValues.PONo }, commandType: CommandType.StoredProcedure);
                    InvoiceValues.ExchangeItem = exchange.itemcode;
                    InvoiceValues.ExItemAmount = exchange.Amount;
                }
                InvoiceValues.MRRItemData = items;
                // igstapplicable carries the same-state flag unchanged: true means CGST and SGST
                // were used, false means IGST.
                InvoiceValues.igstapplicable = samestate;
                // Math.Round with two digits uses the default midpoint-to-even rule, so 2.345
                // becomes 2.34, not 2.35.
                InvoiceValues.CGSTTotal = Math.Round(CgstTotal, 2);
                InvoiceValues.SGSTTotal = Math.Round(SgstTotal, 2);
                InvoiceValues.IGSTTotal = Math.Round(IgstTotal, 2);
                InvoiceValues.ItemTotal = Math.Round(basicTotal, 2);
                // Item-level GST total before transport; in the same-state example above this is
                // 135 + 135 + 0 = 270.
                InvoiceValues.InvGSTTotal = InvoiceValues.CGSTTotal + InvoiceValues.SGSTTotal + InvoiceValues.IGSTTotal;

                // fill Transport charges
                Transportvalues = dapperConnection.QuerySingleOrDefault<SupplierPOInvoice>("spGetSupplierPOTransportData", new { InvoiceNumber = InvoiceNo }, commandType: CommandType.StoredProcedure);
                // The transport procedure may return no row. Both branches set the three transport
                // tax fields, so they are defined either way.
                if (Transportvalues != null)
                {
                    InvoiceValues.TransportDCA = Transportvalues.TransportDCA;
                    InvoiceValues.TransportSubDCA = Transportvalues.TransportSubDCA;
                    InvoiceValues.TransportAmount = Transportvalues.TransportAmount;
                    InvoiceValues.InvoiceValue = InvoiceValues.TransportAmount;
                    if (samestate == true)
                    {
                        // Same-state example continued: transport CGST 9 and SGST 9 give
                        // InvTotalCGSTAmt 135 + 9 = 144 and InvTotalSGSTAmt 144.
                        InvoiceValues.TransportCGSTAmt = Transportvalues.TransportCGSTAmt;
                        InvoiceValues.TransportSGSTAmt = Transportvalues.TransportSGSTAmt;
                        InvoiceValues.TransportIGSTAmt =0;
                        InvoiceValues.InvTotalCGSTAmt = InvoiceValues.CGSTTotal + InvoiceValues.TransportCGSTAmt;
                        InvoiceValues.InvTotalSGSTAmt = InvoiceValues.SGSTTotal + InvoiceValues.TransportSGSTAmt;
                        InvoiceValues.InvTotalIGSTAmt = InvoiceValues.IGSTTotal + InvoiceValues.TransportIGSTAmt;

                    }
                    else
                    {
                         InvoiceValues.TransportCGSTAmt = 0;
                         InvoiceValues.TransportSGSTAmt = 0;
                        InvoiceValues.TransportIGSTAmt = Transportvalues.TransportIGSTAmt;
                        InvoiceValues.InvTotalIGSTAmt = InvoiceValues.IGSTTotal + InvoiceValues.TransportIGSTAmt;
                    }
                    // Adds all three transport taxes; the regime not in use was set to 0 just
                    // above, so only the applicable ones count. In the example: 270 + 9 + 9 + 0 =
                    // 288.
                    InvoiceValues.InvGSTTotal = InvoiceValues.InvGSTTotal + InvoiceValues.TransportCGSTAmt + InvoiceValues.TransportSGSTAmt + InvoiceValues.TransportIGSTAmt;
                }

                else
                {
                                      
                        // With no transport row, the invoice-level totals equal the item-level
                        // totals and every transport tax amount is 0.
                        if (samestate == true)
                        {
                            InvoiceValues.TransportCGSTAmt = 0;
                            InvoiceValues.TransportSGSTAmt = 0;
                            InvoiceValues.TransportIGSTAmt = 0;
                            InvoiceValues.InvTotalCGSTAmt = InvoiceValues.CGSTTotal;
                            InvoiceValues.InvTotalSGSTAmt = InvoiceValues.SGSTTotal;
                            InvoiceValues.InvTotalIGSTAmt = InvoiceValues.IGSTTotal;

                        }
                        else
                        {
                            InvoiceValues.TransportCGSTAmt = 0;
                            InvoiceValues.TransportSGSTAmt = 0;
                            InvoiceValues.TransportIGSTAmt = 0;
                            InvoiceValues.InvTotalIGSTAmt = InvoiceValues.IGSTTotal;
                        }
                       
                    
                    

                    InvoiceValues.InvGSTTotal = InvoiceValues.InvGSTTotal;
                  }
                // The final invoice value is total GST, including transport tax when present, plus
                // BasicValue from the header; ItemTotal is not part of this sum. For example,
                // BasicValue 1500 and InvGSTTotal 288 give 1788.
                InvoiceValues.InvoiceValue = InvoiceValues.InvGSTTotal + InvoiceValues.BasicValue;

                // Reads the VendorTaxes rows of Type 'Other' for this invoice. RegdNo is aliased
                // to TaxNo and Amount is cast to two decimals, so the columns map by name onto
                // OtherDeductionDetails. Only the invoice number is a parameter; the type filter
                // is a fixed literal.
                string otherchargesquery = "Select VendorTaxId,TaxType,DcaCode,SubdcaCode,CCCode,RegdNo TaxNo,CAST(Amount AS DECIMAL(18,2))Amount from VendorTaxes where InvoiceNo=@InvoiceNo  and Type in (" + "'" + "Other" + "'" + ")";
                InvoiceValues.OtherChargeList = dapperConnection.Query <OtherDeductionDetails>(otherchargesquery, new { InvoiceNo = InvoiceNo }, buffered: true).AsList<OtherDeductionDetails>();

                // Same shape as the Other query but filtered to 'Deduction'; each row has one
                // Type, so the two lists never share a row.
                string deductionsquery = "Select VendorTaxId,TaxType,DcaCode,SubdcaCode,CCCode,RegdNo TaxNo,CAST(Amount AS DECIMAL(18,2))Amount from VendorTaxes where InvoiceNo=@InvoiceNo  and Type in (" + "'" + "Deduction" + "'" + ")";
                InvoiceValues.DeductionList = dapperConnection.Query<OtherDeductionDetails>(deductionsquery, new { InvoiceNo = InvoiceNo }, buffered: true).AsList<OtherDeductionDetails>();

            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetSPPOInvoiceByNo");
                throw ex;
            }

            return InvoiceValues;
        }

        public string ApproveSupplierInvoice(Data_Entities.PurchaseDataEntities.SupplierPOInvoice InvData)
        {
            string Result = null;
            try
            {
                Database db = _namedDb;
                DbCommand command = db.GetStoredProcCommand("spApproveSupplierInvoice");
                command.CommandTimeout = _commandTimeOut;

                db.AddInParameter(command, "@InvoiceNo", DbType.String, InvData.InvoiceNo);
                db.AddInParameter(command, "@Pono", DbType.String, InvData.PONo);
                db.AddInParameter(command, "@CCCode", DbType.String, InvData.CCCode);
                db.AddInParameter(command, "@Note", DbType.String, InvData.ApprovalNote);
                db.AddInParameter(command, "@Action", DbType.String, InvData.Action);
                db.AddInParameter(command, "@Createdby", DbType.String, InvData.CreatedBy);
                db.AddInParameter(command, "@RoleId", DbType.Int32, InvData.RoleId);
                // The output parameter is sized at 100 characters, which bounds the status text
                // the procedure can hand back.
                db.AddOutParameter(command, "@ApproveInvStatus", DbType.String, 100);

                db.ExecuteNonQuery(command);

                string status = "Submited";

                // Both branches return the same output text whether or not it equals "Submited",
                // so callers must do their own comparison.
                if (db.GetParameterValue(command, "@ApproveInvStatus").ToString() == status)
                {
                    Result = db.GetParameterValue(command, "@ApproveInvStatus").ToString();
                }
                else
                {
                    Result = db.GetParameterValue(command, "@ApproveInvStatus").ToString();
                }
               
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return Result;
        }

        /// <summary>
        /// Lists cost centers for a user and role through spGetCCs; an empty list means the
        /// procedure returned no rows.
        /// </summary>
        public List<ItemStockCostCenters> GetStockCostCenterCodes(string UID, string RID)
        {


            List<ItemStockCostCenters> item = new List<ItemStockCostCenters>();
            try
            {
                string Query2 = "spGetCCs";
                item = dapperConnection.Query<Data_Entities.PurchaseDataEntities.ItemStockCostCenters>(Query2, new { Userid = UID, RoleId = RID }, commandType: CommandType.StoredProcedure, buffered: true).ToList();

            }


            catch (Exception ex)
            {

                _logHelper.LogException(TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, "", TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetStockCostCenterCodes");
                throw ex;
            }

            return item;
        }

        /// <summary>
        /// Lists item category rows from spGetItemCategoryDetailsstock, with no filter.
        /// </summary>
        public List<ItemCodeCategoryTypeStock> Getcategoriesstock()
        {


            List<ItemCodeCategoryTypeStock> item = new List<ItemCodeCategoryTypeStock>();
            try
            {
                string Query2 = "spGetItemCategoryDetailsstock";


                item = dapperConnection.Query<Data_Entities.PurchaseDataEntities.ItemCodeCategoryTypeStock>(Query2, commandType: CommandType.StoredProcedure, buffered: true).ToList();

            }


            catch (Exception ex)
            {

                _logHelper.LogException(TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, "", TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, ex, "0", _dataLayer + "Getcategoriesstock");
                throw ex;
            }

            return item;
        }

        /// <summary>
        /// Stock rows for one cost center and category from spGetStockDetail, sent as CCId and Cat.
        /// </summary>
        public List<StockReport> ViewStockGrid(string CCode,string Cattype)
        {
            List<StockReport> items = new List<StockReport>();

            try
            {
                string Query2 = "spGetStockDetail";
                items = dapperConnection.Query<Data_Entities.PurchaseDataEntities.StockReport>(Query2, new { CCId = CCode,Cat=Cattype }, commandType: CommandType.StoredProcedure, buffered: true).ToList();

            }


            catch (Exception ex)
            {

                _logHelper.LogException(TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, "", TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, ex, "0", _dataLayer + "ViewStockGrid");
                throw ex;
            }

            return items;
        }
        /// <summary>
        /// Calls the same procedure with the same parameters as ViewStockGrid; only the label
        /// written to the log on failure differs.
        /// </summary>
        public List<StockReport> ViewStockGridNew(string CCode, string Cattype)
        {
            List<StockReport> items = new List<StockReport>();

            try
            {
                string Query2 = "spGetStockDetail";
                items = dapperConnection.Query<Data_Entities.PurchaseDataEntities.StockReport>(Query2, new { CCId = CCode, Cat = Cattype }, commandType: CommandType.StoredProcedure, buffered: true).ToList();

            }


            catch (Exception ex)
            {

                _logHelper.LogException(TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, "", TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, ex, "0", _dataLayer + "ViewStockGridNew");
                throw ex;
            }

            return items;
        }

        /// <summary>
        /// Item stock rows from spGetViewItemsDetail. Here the category is sent under the parameter
        /// name Type, not Cat.
        /// </summary>
        public List<ItemStockReport> ViewItemsGrid(string CCode, string Cat)
        {
            List<ItemStockReport> items = new List<ItemStockReport>();

            try
            {
                string Query2 = "spGetViewItemsDetail";
                items = dapperConnection.Query<Data_Entities.PurchaseDataEntities.ItemStockReport>(Query2, new { CCId = CCode, Type = Cat }, commandType: CommandType.StoredProcedure, buffered: true).ToList();

            }


            catch (Exception ex)
            {

                _logHelper.LogException(TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, "", TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, ex, "0", _dataLayer + "ViewItemsGrid");
                throw ex;
            }

            return items;
        }

        /// <summary>
        /// Cost centers for the daily-issue screens through spGetCSKCCs. The user id goes as
        /// lowercase uid, whereas GetStockCostCenterCodes sends Userid.
        /// </summary>
        public List<DailyIssueCC> GetCostCenterCodesDI(string UID, string RID)
        {


            List<DailyIssueCC> item = new List<DailyIssueCC>();
            try
            {
                string Query2 = "spGetCSKCCs";
                item = dapperConnection.Query<DailyIssueCC>(Query2, new { uid = UID, RoleId = RID }, commandType: CommandType.StoredProcedure, buffered: true).ToList();

            }


            catch (Exception ex)
            {

                _logHelper.LogException(TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, "", TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetCostCenterCodesDI");
                throw ex;
            }

            return item;
        }

        /// <summary>
        /// Issue category rows from spGetIssueCategoryDetails, with no filter.
        /// </summary>
        public List<ItemCategoryTypeIndent> GetcategoriesDI()
        {


            List<ItemCategoryTypeIndent> item = new List<ItemCategoryTypeIndent>();
            try
            {
                string Query2 = "spGetIssueCategoryDetails";
                item = dapperConnection.Query<ItemCategoryTypeIndent>(Query2, commandType: CommandType.StoredProcedure, buffered: true).ToList();

            }


            catch (Exception ex)
            {

                _logHelper.LogException(TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, "", TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetcategoriesDI");
                throw ex;
            }

            return item;
        }

        /// <summary>
        /// Adds one item to a cost center's issue list through spInsertDailyIssueItems. Returns
        /// "Submited" on success or the procedure's message otherwise.
        /// </summary>
        public string SaveIssueItems(Data_Entities.PurchaseDataEntities.DailyIssue Cat)
        {

            string output = "";
            try
            {
              
                Database db = _namedDb;
                DbCommand command = db.GetStoredProcCommand("spInsertDailyIssueItems");
                command.CommandTimeout = _commandTimeOut;
                db.AddInParameter(command, "@ItemCode", DbType.String, Cat.ItemCode);
                db.AddInParameter(command, "@CCCode", DbType.String, Cat.FromCC);
                db.AddOutParameter(command, "@AddItemsResult", DbType.String, 500);
                db.ExecuteNonQuery(command);

                if (db.GetParameterValue(command, "@AddItemsResult").ToString() == "Submited")
                {
                    output = "Submited";
                }
                else
                {
                    output = db.GetParameterValue(command, "@AddItemsResult").ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return output;
        }

        /// <summary>
        /// Issue lines for a cost center with no transaction number. It shares
        /// spGetDailyIssueItemsdetailsbyCC with GetDailyIssueDetails but sends TransactionNo as a
        /// typed null. Dapper passes that as a database NULL, so the parameter still reaches the
        /// procedure.
        /// </summary>
        public List<DailyIssue> GetItemsDailyIssueSK(string CCode, string RID)
        {
            List<DailyIssue> item = new List<DailyIssue>();
            try
            {
                string Query2 = "spGetDailyIssueItemsdetailsbyCC";
                item = dapperConnection.Query<DailyIssue>(Query2, new { CostCenter = CCode, TransactionNo = (string)null }, commandType: CommandType.StoredProcedure, buffered: true).ToList();

            }
            catch (Exception ex)
            {

                _logHelper.LogException(TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, "", TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetItemTransferDetails");
                throw ex;
            }

            return item;
        }

        /// <summary>
        /// Removes one issue line through spDeleteDailyIssueItem, identified by Ind.Rid within the
        /// cost center FromCC. Returns "Submited" or the procedure's message.
        /// </summary>
        public string DeleteDailyIssueItems(Data_Entities.PurchaseDataEntities.DailyIssue Ind)
        {
            string Result = null;
            try
            {
                Database db = _namedDb;
                DbCommand command = db.GetStoredProcCommand("spDeleteDailyIssueItem");
                command.CommandTimeout = _commandTimeOut;
                db.AddInParameter(command, "@ITid", DbType.String, Ind.Rid);              
                db.AddInParameter(command, "@CostCenter", DbType.String, Ind.FromCC);              
                db.AddOutParameter(command, "@DeleteIndStatus", DbType.String, 500);
                db.ExecuteNonQuery(command);
                if (db.GetParameterValue(command, "@DeleteIndStatus").ToString() == "Submited")
                {
                    Result = "Submited";
                }
                else
                {
                    Result = db.GetParameterValue(command, "@DeleteIndStatus").ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return Result;
        }

        /// <summary>
        /// Saves issue lines through spSaveDailyIssueItems, sending Rid, Qty, ItemCode, Date and
        /// RoleID all as strings.
        /// </summary>
        public string SaveDailyIssueItems(Data_Entities.PurchaseDataEntities.DailyIssue Ind)
        {
            string Result = null;
            try
            {
                Database db = _namedDb;
                DbCommand command = db.GetStoredProcCommand("spSaveDailyIssueItems");
                command.CommandTimeout = _commandTimeOut;
                db.AddInParameter(command, "@Ids", DbType.String, Ind.Rid);
                db.AddInParameter(command, "@Qtys", DbType.String, Ind.Qty);           
                db.AddInParameter(command, "@ItemCodes", DbType.String, Ind.ItemCode);
                db.AddInParameter(command, "@Date", DbType.String, Ind.Date);                     
                db.AddInParameter(command, "@Remarks", DbType.String, Ind.Remarks);                     
                db.AddInParameter(command, "@CCCode", DbType.String, Ind.FromCC);                     
                db.AddInParameter(command, "@Createdby", DbType.String, Ind.Createdby);
                db.AddInParameter(command, "@Roleid", DbType.String, Ind.RoleID);
                db.AddOutParameter(command, "@AddITranStatus", DbType.String, 100);
                db.AddOutParameter(command, "@AddRefNo", DbType.String, 100);
                db.ExecuteNonQuery(command);
                string status = "Submited";
                // On success the result joins the status and the @AddRefNo value with a comma, as
                // "Submited,reference", and callers can split on the first comma to get the
                // reference. Any other status is returned alone.
                if (db.GetParameterValue(command, "@AddITranStatus").ToString() == status)
                {
                    Result = db.GetParameterValue(command, "@AddITranStatus").ToString() + "," + db.GetParameterValue(command, "@AddRefNo").ToString();
                }
                else
                {
                    Result = db.GetParameterValue(command, "@AddITranStatus").ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return Result;
        }

        /// <summary>
        /// Builds the verification grid for a role. Only role ids "108" and "122" read
        /// ApplicableForCC from UserRole. Every other role, and those two when no row or a null
        /// value comes back, sends IsUserCC as "No".
        /// </summary>
        public List<DailyIssue> VerifyDailyIssueGrid(string Roleid, string Created, string Userid)
        {
            string IsUserCc = "";
            List<DailyIssue> items = new List<DailyIssue>();

            try
            {
                string cost = "";
                if (Roleid == "108" || Roleid == "122")
                {
                    string Query1 = "Select ApplicableForCC from UserRole where UserRoleID=@Roleid";
                    // QuerySingleOrDefault returns null for a string when no row matches, and
                    // throws if more than one UserRole row has this id.
                    cost = dapperConnection.QuerySingleOrDefault<string>(Query1, new { Roleid = Roleid });
                }
                else
                {
                    cost = null;
                }
                
                if (cost == null)
                {
                    IsUserCc = "No";
                }
                else
                {
                    IsUserCc = cost;
                }

                string Query2 = "spGetDailyIssueGrid";
                items = dapperConnection.Query<Data_Entities.PurchaseDataEntities.DailyIssue>(Query2, new { Rid = Roleid, Userid = Userid, IsUserCC = IsUserCc }, commandType: CommandType.StoredProcedure, buffered: true).ToList();

            }


            catch (Exception ex)
            {

                _logHelper.LogException(TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, "", TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, ex, "0", _dataLayer + "VerifyItemsTransferGrid");
                throw ex;
            }

            return items;
        }

        /// <summary>
        /// Issue lines of one transaction within a cost center, from the same procedure as
        /// GetItemsDailyIssueSK but with TransactionNo set.
        /// </summary>
        public List<DailyIssue> GetDailyIssueDetails(string TranNo,string CCCode)
        {
            List<DailyIssue> item = new List<DailyIssue>();
            try
            {
                string Query2 = "spGetDailyIssueItemsdetailsbyCC";
                item = dapperConnection.Query<DailyIssue>(Query2, new { TransactionNo = TranNo,CostCenter=CCCode }, commandType: CommandType.StoredProcedure, buffered: true).ToList();
            }
            catch (Exception ex)
            {

                _logHelper.LogException(TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, "", TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetDailyIssueDetails");
                throw ex;
            }

            return item;
        }

        /// <summary>
        /// Remark rows for a reference number from spGetDailyIssueRemarks.
        /// </summary>
        public List<DailyIssue> GetDailyIssueRemarks(string Refno)
        {
            List<DailyIssue> item = new List<DailyIssue>();
            try
            {
                string Query2 = "spGetDailyIssueRemarks";
                item = dapperConnection.Query<DailyIssue>(Query2, new { Refno = Refno }, commandType: CommandType.StoredProcedure, buffered: true).ToList();
            }
            catch (Exception ex)
            {

                _logHelper.LogException(TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, "", TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetDailyIssueRemarks");
                throw ex;
            }

            return item;
        }

        public string ApproveDailyIssue(Data_Entities.PurchaseDataEntities.DailyIssue IC)
        {
            string Result = "";
            try
            {
                Database db = _namedDb;
                DbCommand command = db.GetStoredProcCommand("spApproveDailyIssue");
                command.CommandTimeout = _commandTimeOut;
                db.AddInParameter(command, "@TranNo", DbType.String, IC.Tranno);
                db.AddInParameter(command, "@AprovalRemarks", DbType.String, IC.Remarks);
                db.AddInParameter(command, "@Action", DbType.String, IC.Status);
                db.AddInParameter(command, "@RoleId", DbType.String, IC.RoleID);
                db.AddInParameter(command, "@Createdby", DbType.String, IC.Createdby);
                db.AddOutParameter(command, "@ICresult", DbType.String, 500);
                db.ExecuteNonQuery(command);                
                // The check here is for "Submitted" with two t's, while the other write methods
                // check "Submited". Any other text, including "Submited", is returned as is, so
                // the result always equals the output value.
                if (db.GetParameterValue(command, "@ICresult").ToString() == "Submitted")
                {
                    Result = "Submitted";
                }
                else
                {
                    Result = db.GetParameterValue(command, "@ICresult").ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return Result;
        }
    }
}
