/*
 * Reads and writes lost-or-damaged item reports and the data behind supplier purchase orders and
 * their invoices. Reads go through Dapper on dapperConnection, with either stored procedures or
 * inline SQL. Writes go through Enterprise Library commands on _namedDb, whose stored procedures
 * report their outcome in a string output parameter that the method hands back unchanged. The
 * lost/damaged flow lists items for a cost centre, inserts one or many items, deletes one, lists
 * reports waiting for a role, loads one report with its items and records an approval action. The
 * supplier side fetches MRRs, vendor and GST details, invoice lines with their GST split,
 * deduction and transport DCAs, a budget check, the PO save and the invoice verification grid. All
 * methods share the connection, timeout and logging fields of the partial class; read failures are
 * logged before rethrow, and write failures are rethrown without logging.
 */
using Dapper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Data;
using TalvaroTestApplication.Utilities;
using EltaLin.DataLayer.Data_Entities;
using EltaLin.DataLayer.Data_Entities.PurchaseDataEntities;

namespace EltaLin.DataLayer
{
 public partial class PurchaseDataLayer
    {

     /////Lost or Damage Items

public List<LostOrDamageItem> GetLostOrDamageItem(string CCCode)
        {
            // Starts as an empty list, but a failed query never returns it because the catch block
            // rethrows.
            List<LostOrDamageItem> newPriceList = new List<LostOrDamageItem>();
            try
            {
                string commandName = @"spGetLostOrDamageItem";
                // The stored procedure filters by cost centre code; Dapper maps each result column
                // onto the LostOrDamageItem property of the same name.
                newPriceList = dapperConnection.Query<LostOrDamageItem>(commandName, new { CCCode = CCCode }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                // Logs with the method name appended to _dataLayer as the source, then rethrows,
                // so callers see the exception rather than an empty list.
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetLostOrDamageItem");
                throw ex;
            }
            return newPriceList;
        }

/// <summary>
/// Records one lost or damaged item for a cost centre and returns whatever status text the stored
/// procedure writes to its output parameter.
/// </summary>
public string InsertLostorDamageSingleItem(LostOrDamageItem LDdata)
        {
            String status = null;
            try
            {
                var db = _namedDb;
                DbCommand cmd = db.GetStoredProcCommand("spInsertLostorDamageSingleItem");
                // Applies the shared class-level timeout, so long-running inserts follow the same
                // limit as the other write commands here.
                cmd.CommandTimeout = _commandTimeOut;
                db.AddInParameter(cmd, "@CCCode", DbType.String, LDdata.CCCode);
                db.AddInParameter(cmd, "@ItemCode", DbType.String, LDdata.itemcode);
                db.AddInParameter(cmd, "@Reporttype", DbType.String, LDdata.ReportType);
                // The output parameter is sized to 100 characters, so a longer status message from
                // the procedure would not fit.
                db.AddOutParameter(cmd, "@AddLDSingleStatus", DbType.String, 100);
                db.ExecuteNonQuery(cmd);
                string res = "Submited";
                // Calling ToString on the output value throws if the provider returns null, and
                // the exception propagates through the catch block.
                string str = db.GetParameterValue(cmd, "@AddLDSingleStatus").ToString();
                // Both branches assign the same output value, so a status of "Submited" and any
                // other message both reach the caller unchanged; the caller decides success by
                // comparing the text.
                if (str == res)
                {
                    status = db.GetParameterValue(cmd, "@AddLDSingleStatus").ToString();

                }
                else
                {
                    status = db.GetParameterValue(cmd, "@AddLDSingleStatus").ToString();

                }
            }
            catch (Exception ex)
            {

                throw ex;
            }
            return status;
        }

/// <summary>
/// Submits several items in one call: item codes, ids, lost, damaged and available quantities, and
/// so on travel as parallel strings, which the stored procedure must split and line up by position.
/// </summary>
public string InsertLostorDamageMultipleItem(LostDamagedData LDdata)
        {
            string status = null;
            try
            {
                var db = _namedDb;
                DbCommand cmd = db.GetStoredProcCommand("spInsertLostorDamageMultipleItem");
                cmd.CommandTimeout = _commandTimeOut;
                db.AddInParameter(cmd, "@CCCode", DbType.String, LDdata.CCCode);
                db.AddInParameter(cmd, "@Itemcodes", DbType.String, LDdata.itemcodes);
                // Report type is sent as Int32 here, while the single-item insert sends it as a
                // string.
                db.AddInParameter(cmd, "@Reporttype", DbType.Int32, LDdata.Reporttype);
                db.AddInParameter(cmd, "@Itemids", DbType.String, LDdata.itemids);
                db.AddInParameter(cmd, "@Lostqtys", DbType.String, LDdata.Lostqtys);
                db.AddInParameter(cmd, "@Damangedqtys", DbType.String, LDdata.Damangedqtys);
                db.AddInParameter(cmd, "@Stocktype", DbType.String, LDdata.Stocktype);
                db.AddInParameter(cmd, "@Remarks", DbType.String, LDdata.Remarks);
                db.AddInParameter(cmd, "@AvlQtys", DbType.String, LDdata.AvlQtys);
                db.AddInParameter(cmd, "@Date", DbType.String, LDdata.Date);
                db.AddInParameter(cmd, "@Createdby", DbType.String, LDdata.Createdby);
                db.AddInParameter(cmd, "@Roleid", DbType.String, LDdata.Roleid);
                db.AddInParameter(cmd, "@CategoryNo", DbType.String, LDdata.CategoryNo);
                // The procedure writes its result to @AddLDstatus; that text is this method's
                // return value whatever it says.
                db.AddOutParameter(cmd, "@AddLDstatus", DbType.String, 100);
                db.ExecuteNonQuery(cmd);
                string res = "Submited";
                string str = db.GetParameterValue(cmd, "@AddLDstatus").ToString();
                // The comparison with "Submited" picks between two branches that store identical
                // values, so the result equals the raw output parameter in every case.
                if (str == res)
                {
                    status = db.GetParameterValue(cmd, "@AddLDstatus").ToString();

                }
                else
                {
                    status = db.GetParameterValue(cmd, "@AddLDstatus").ToString();

                }
            }
            catch (Exception ex)
            {

                throw ex;
            }
            return status;
        }

public string DeleteLostDamagedItem(LostOrDamageItem LDdata)
        {
            string savedStatus = "";
            try
            {
                var db = _namedDb;
                DbCommand cmd = db.GetStoredProcCommand("spDeleteLostDamagedItem");
                cmd.CommandTimeout = _commandTimeOut;
                // Only the id of the passed item is used; every other field of LDdata is ignored.
                db.AddInParameter(cmd, "@itemid", DbType.Int32, LDdata.id);
                db.AddOutParameter(cmd, "@DelteStatus", DbType.String, 100);
                db.ExecuteNonQuery(cmd);
                // The expected success text is "Deleted", but any other message is returned just
                // the same for the caller to inspect.
                string res = "Deleted";
                string str = db.GetParameterValue(cmd, "@DelteStatus").ToString();
                if (str == res)
                {
                    savedStatus = db.GetParameterValue(cmd, "@DelteStatus").ToString();

                }
                else
                {
                    savedStatus = db.GetParameterValue(cmd, "@DelteStatus").ToString();

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return savedStatus;
        }

/// <summary>
/// Lists reports waiting on the given role. A report qualifies when it is neither 'Approved' nor
/// 'Rejected' and its Status equals one less than the role's LevelOfApproval in the workflow for
/// that report's WorkFlowLevelId. For example, a role configured at level 3 sees reports whose
/// Status is 2.
/// </summary>
public List<LostDamagedData> GetVerificationLDItems(int Roleid)
        {
            List<LostDamagedData> LDlistsquery = new List<LostDamagedData>();

            try
            {
                // The SQL uses DATE_FORMAT, so Date comes back as text in day-month
                // abbreviation-year form, such as 05-Mar-2021, rather than as a date value.
                string query = @"Select Id,RefNo,CCCode,DATE_FORMAT(Date,'%d-%b-%Y') Date,ApprovedUser from LostDamagedReport LDR where " +
                               @"  status not in ('Approved','Rejected') and Status in (select LevelOfApproval-1 from WorkFlowLevels where UserRoleID='" + Roleid +
                               @"' and MasterOperationID=LDR.WorkFlowLevelId)";
                // The query takes no parameters object because the role id is concatenated into
                // the SQL text.
                LDlistsquery = dapperConnection.Query<LostDamagedData>(query).AsList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationLDItems");
                throw ex;
            }
            return LDlistsquery;
        }

/// <summary>
/// Builds one report header plus its item list. The header query must run first because its CCCode
/// feeds the item procedure.
/// </summary>
public LostDamagedData GetVerificationLDItemsbyRefno(string Refno)
        {
            LostDamagedData LDlistsItems = new LostDamagedData();
            List<LostOrDamageItem> LDitems = new List<LostOrDamageItem>();

         
            try
            {
                string query = @"Select RefNo,CCCode,Date,WorkFlowLevelId MOID,Status,ApprovedUser from LostDamagedReport LDR where  Refno=@Refno";
                // QuerySingle throws when no report or more than one report matches the reference
                // number, and the catch block logs and rethrows, so a missing Refno never yields
                // an empty object.
                LDlistsItems = dapperConnection.QuerySingle<LostDamagedData>(query, new { Refno = Refno });
                string sql = "GetVerificationLDITemsbyRefno";
                // Passes both the cost centre from the header and the reference number, so the
                // items are tied to that report within its cost centre.
                LDitems = dapperConnection.Query<LostOrDamageItem>(sql, param: new { CCCode = LDlistsItems.CCCode, Refno = Refno }, commandType: CommandType.StoredProcedure).ToList();
                // The item list is attached to the header object, which is the single value
                // returned.
                LDlistsItems.itemlist = LDitems;
              
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationLDItemsbyRefno");
                throw ex;
            }
            return LDlistsItems;
        }

public string ApproveLostDamagedItems(LostDamagedData LDdata)
        {
            string savedStatus = "";
            try
            {
                var db = _namedDb;
                DbCommand cmd = db.GetStoredProcCommand("spApproveLostorDamagedItmes");
                cmd.CommandTimeout = _commandTimeOut;
                db.AddInParameter(cmd, "@Refno", DbType.String, LDdata.Refno);
                db.AddInParameter(cmd, "@Roleid", DbType.Int32, LDdata.Roleid);
                db.AddInParameter(cmd, "@Createdby", DbType.String, LDdata.Createdby);
                // The action is sent as free text, so the procedure alone decides what values it
                // accepts.
                db.AddInParameter(cmd, "@Action", DbType.String, LDdata.Action);
                db.AddInParameter(cmd, "@Note", DbType.String, LDdata.ApprovalNote);
                db.AddInParameter(cmd, "@CCCode", DbType.String, LDdata.CCCode);
                db.AddOutParameter(cmd, "@ApproveLDStatus", DbType.String, 100);
                db.ExecuteNonQuery(cmd);
                // As in the other writes, both branches keep the same output text, so any message
                // from the procedure is returned.
                string res = "Submited";
                string str = db.GetParameterValue(cmd, "@ApproveLDStatus").ToString();
                if (str == res)
                {
                    savedStatus = db.GetParameterValue(cmd, "@ApproveLDStatus").ToString();

                }
                else
                {
                    savedStatus = db.GetParameterValue(cmd, "@ApproveLDStatus").ToString();

                }
            }
            catch (Exception ex)
            {

                throw ex;
            }
            return savedStatus;
        }

///////////////////////////////
//Supplier PO

        public List<MRRNos> GetMRRForUser(int Roleid, int Userid)
        {
            // Lists the MRR numbers the procedure finds for this role and user.
            List<MRRNos> filterMRR = new List<MRRNos>();
            try
            {
                string sql = "spGetMRRForUser";
                // Dapper's commandTimeout is in seconds, so this call may run for up to 3000
                // seconds, much longer than the shared timeout used by the write commands.
                filterMRR = dapperConnection.Query<MRRNos>(sql, param: new { Roleid= Roleid, Userid=Userid}, commandTimeout: 3000, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetItemsTransferOtherRemarks");
                throw ex;
            }
            return filterMRR;
        }

/// <summary>
/// Gathers vendor details for an MRR in three steps: the vendor record, then that vendor's approved
/// supplier tax numbers, then an asset flag derived from the indent behind the PO. Each step relies
/// on values from the vendor record, so the order is fixed.
/// </summary>
public MRRVendorDetails GetVendorDetailsbyMRR(string MRRNo)
        {
            MRRVendorDetails vend = new MRRVendorDetails();
            List<TaxNo> taxnos = new List<TaxNo>();
            List<ExchangeITems> ExItems = new List<ExchangeITems>();
            try
            {
                string sql = "spGetVendorDetailsbyMRR";
                // QuerySingleOrDefault returns null when the MRR is unknown; the next line then
                // throws on vend.VendorCode, and the exception is logged and rethrown.
                vend = dapperConnection.QuerySingleOrDefault<MRRVendorDetails>(sql, param: new { MRRNo = MRRNo }, commandType: CommandType.StoredProcedure);
                // Only tax records with Status 'Approved' and TaxType 'Supplier' for this vendor
                // are returned, with the columns renamed to fit the TaxNo properties.
                string txnos = "Select TaxId as TaxNoID,TaxNo as TaxNoName from Taxes where TaxFor=@VendorCode and Status='Approved' and TaxType in ('Supplier')";
                taxnos = dapperConnection.Query<TaxNo>(txnos, new { VendorCode = vend.VendorCode }).ToList();
                // Finds the indent of the vendor's PO, joins its indent lines and takes the first
                // character of one item code; LIMIT 1 keeps one row, and the row is not ordered,
                // so which line supplies it is not fixed.
                string isasset = @"select Substring(il.ItemCode,1,1) from IndentList il join SupplierPO sp on il.IndentNo=sp.indentno where sp.IndentNo=(
                                        Select IndentNo from SupplierPO where PoNo=@PONo) LIMIT 1";
                // The character is read as an int; no row gives the default 0, which leaves the PO
                // marked as not an asset.
                var ifasset = dapperConnection.QuerySingleOrDefault<int>(isasset, new { PONo = vend.PONo });

                // Only a leading character that maps to 1 marks the PO as an asset; every other
                // value, including no row, sets false.
                if (ifasset == 1)
                {
                    vend.isAssetPO = true;
                }
                else
                {
                    vend.isAssetPO = false;
                }
                
                // The tax list is attached last, after the asset flag, so the returned object
                // carries all three lookups together.
                vend.vendorTaxlist = taxnos;
            }

            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVendorDetailsbyMRR");
                throw ex;
            }
            return vend;
        }

/// <summary>
/// Returns the company's GST numbers for the given tax type through a stored procedure; an unknown
/// type simply gives whatever rows the procedure returns, possibly none.
/// </summary>
public List<TaxNo> GetCompanyGSTNos(string Taxtype)
        {
            List<TaxNo> ListTaxNos = new List<TaxNo>();
            try
            {
                string sql = "spGetCompanyGST";
                ListTaxNos = dapperConnection.Query<TaxNo>(sql, param: new { Taxtype = Taxtype }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetCompanyGSTNos");
                throw ex;
            }
            return ListTaxNos;
        }

/// <summary>
/// Loads the invoice lines for an MRR and totals them, keeping either the CGST and SGST pair or
/// IGST depending on whether the company and vendor GST numbers fall in the same state.
/// </summary>
public SupplierPOInvoice GetItemsbyMRRNo(string Gstno, string Vendorgstno, string Mrrno, string VendorType)
        {
            SupplierPOInvoice InvoI = new SupplierPOInvoice();
            List<MRRItemData> newmrrlist = new List<MRRItemData>();
            // These three DCA lists are created but never filled or returned here.
            List<DCA> ext = new List<DCA>();
            List<DCA> exttrans = new List<DCA>();
            List<DCA> dcalist = new List<DCA>();
            bool samestate = false;
                try
                {
                    //Check the Gst no of company and vendor states ae same or different (for CGST -SGST/IGST)
                    string stateappliesql = "spCheckGSTStates";
                    // A missing result from the state check gives false, which routes every line
                    // through the IGST branch.
                    samestate = dapperConnection.QuerySingleOrDefault<bool>(stateappliesql, param: new { CompanyGST = Gstno, VendorGST = Vendorgstno,VendorType= VendorType }, commandType: CommandType.StoredProcedure);

                    string sql = "spGetItemsforSuplierPOGrid";
                    newmrrlist = dapperConnection.Query<MRRItemData>(sql, param: new { Gstno = Gstno, Vendorgstno = Vendorgstno, Mrrno = Mrrno }, commandType: CommandType.StoredProcedure).ToList();
                    decimal itemtotal = 0;
                    decimal CGST = 0;
                    decimal SGST = 0;
                    decimal IGST = 0;

                    // Each line adds its Amount to the item total whichever tax branch applies.
                    foreach (var itms in newmrrlist)
                    {
                        itemtotal = itemtotal + itms.Amount;
                        //Initial Interstate Tax GST or CGST +SGST
                        if (samestate)
                        {
                            CGST = CGST + itms.CGSTAmt;
                            SGST = SGST + itms.SGSTAmt;
                            itms.IGSTpercent = 0;
                            itms.IGSTAmt = 0;
                        }
                        else
                        {
                            // In the interstate case the CGST and SGST percent and amount fields
                            // are zeroed on each line, so the returned lines carry only IGST
                            // values.
                            itms.CGSTpercent = 0;
                            itms.SGSTpercent = 0;
                            itms.CGSTAmt = 0;
                            itms.SGSTAmt = 0;
                            IGST = IGST + itms.IGSTAmt;
                        }
                    }

                    InvoI.MRRItemData = newmrrlist;
                    // igstapplicable receives samestate unchanged, so it is true when the CGST and
                    // SGST split was used.
                    InvoI.igstapplicable = samestate;
                    // Math.Round with two decimals uses banker's rounding by default, so a total
                    // of 2.345 becomes 2.34 rather than 2.35.
                    InvoI.CGSTTotal = Math.Round(CGST,2);
                    InvoI.SGSTTotal = Math.Round(SGST, 2);
                    InvoI.IGSTTotal = Math.Round(IGST, 2);
                    InvoI.ItemTotal = Math.Round(itemtotal, 2);
                }
                catch (Exception ex)
                {
                    _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetItemsbyMRRNo");
                    throw ex;

                }
            return InvoI;
        }

/// <summary>
/// Returns deduction DCAs for an MRR filtered by tax type, exactly as the stored procedure supplies
/// them.
/// </summary>
public List<DCA> GetSupplierOtherDeductionDCA(string MRRNo, string TaxType)
        {
            List<DCA> listDCA = new List<DCA>();
            try
            {
                string sql = "spGetSupplierOtherDeductionDCA";
                listDCA = dapperConnection.Query<DCA>(sql,param:new { MRRNo = MRRNo, TaxType = TaxType },commandType:CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetSupplierOtherDeductionDCA");
                throw ex;
            }
            return listDCA;
        }

public TransportData GetSupplierPOTransportDCA()
        {
            TransportData tdata = new TransportData();
            try
                {
               // The procedure returns two result sets, and GridReader must consume them in order:
               // DCAs first, then sub-DCAs. Swapping the reads would map each set onto the wrong
               // type.
               var ie= dapperConnection.QueryMultiple("spGetTransportDcaSdca", new { }, commandType: CommandType.StoredProcedure);
               List<DCA> listDCA = ie.Read<DCA>().ToList();
               List<SubDCAS> subDcaS = ie.Read<SubDCAS>().ToList();
               tdata.lstDCA = listDCA;
               tdata.lstSubDCA = subDcaS;
                }
                catch (Exception ex)
                {
                    _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetSupplierPOTransportDCA");
                    throw ex;
                }
            return tdata;
        }

/// <summary>
/// Asks the budget procedure whether the invoice fits, passing amounts, charge lists and GST
/// totals, and returns its single text answer.
/// </summary>
public string CheckSuppleirInvoiceBudget(SupplierPOInvoice InvData)
        {
            string status = "";
            try
            {
                string sp = "spCheckBudgetForSupplirPOInvoice";
                // Invtype is always sent as "New". QuerySingle throws if the procedure returns no
                // row or several rows, so the caller gets either one status string or an
                // exception.
                status = dapperConnection.QuerySingle<string>(sp,param:new { Mrrids = InvData.Itemids,BasicAmount= InvData.BasicValue ,Pono= InvData.PONo,CCcode=InvData.CCCode,
                Transportamount=InvData.TransportAmount,OtherCharges= InvData.Otherchargedcas,OtherchargeAmounts= InvData.Otherchargeamounts,GSTtype= InvData.GSTType ,Invtype= "New",
                    GSTtotal = InvData.InvGSTTotal,InvoiceDate=InvData.InvoiceDate
                },commandType:CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _dataLayer + "CheckSuppleirInvoiceBudget");
                throw ex;
            }
            return status;
        }


public string SaveSupplierPO(SupplierPO poData)
        {
            String status = null;
            try
            {
                var db = _namedDb;
                DbCommand cmd = db.GetStoredProcCommand("spInsertSupplierPO");
                cmd.CommandTimeout = _commandTimeOut;

                // Many parameter names end in a trailing space; the output name below carries the
                // same space and must match it exactly when read back with GetParameterValue.
                db.AddInParameter(cmd, "@Podate ", DbType.String, poData.PODate);
                db.AddInParameter(cmd, "@Refno ", DbType.String, poData.RefNo);
                db.AddInParameter(cmd, "@Refdate ", DbType.String, poData.RefDate);
                db.AddInParameter(cmd, "@Indentno ", DbType.String, poData.IndentNo);
                db.AddInParameter(cmd, "@Indent ", DbType.String, poData.Indent);
                db.AddInParameter(cmd, "@VendorCode ", DbType.String, poData.VendorCode);
                // The single-MRR flag is sent as a Byte, so the procedure receives a small number
                // rather than a boolean.
                db.AddInParameter(cmd, "@Issinglemrr ", DbType.Byte, poData.Issinglemrr);
                db.AddInParameter(cmd, "@POexpiredate ", DbType.String, poData.POExpireDate);
                db.AddInParameter(cmd, "@Remarks ", DbType.String, poData.Remarks);

                db.AddInParameter(cmd, "@NewpricetotalAmount ", DbType.Decimal, poData.NewpricePOTotal);
                db.AddInParameter(cmd, "@StandardpricePOtotal ", DbType.Decimal, poData.StandardpricePOtotal);
                db.AddInParameter(cmd, "@CCCode ", DbType.String, poData.CCCode);
                db.AddInParameter(cmd, "@Indentids ", DbType.String, poData.Indentlistids);
                // Indent ids, quantities, item codes and the three price lists are parallel
                // delimited strings, and the procedure has to pair their entries by position.
                db.AddInParameter(cmd, "@POQtys ", DbType.String, poData.POQtys);

                db.AddInParameter(cmd, "@Itemcodes ", DbType.String, poData.Itemcodes);
                db.AddInParameter(cmd, "@Purchaseprices ", DbType.String, poData.Purchaseprices);
                db.AddInParameter(cmd, "@Standardprices  ", DbType.String, poData.Standardprices);
                db.AddInParameter(cmd, "@IndentlistidstandardAmts ", DbType.String, poData.Indentliststandardamount);
                db.AddInParameter(cmd, "@IndentlistidtotalAmts ", DbType.String, poData.Indentlistidnewamount);
                db.AddInParameter(cmd, "@Quotedprices ", DbType.String, poData.Quotedprices);
                db.AddInParameter(cmd, "@SiteAddress ", DbType.String, poData.SiteAddress1);
                db.AddInParameter(cmd, "@SiteAddress2 ", DbType.String, poData.SiteAddress2);
                db.AddInParameter(cmd, "@ContactPerson ", DbType.String, poData.Contact);
                db.AddInParameter(cmd, "@Mobilenum ", DbType.String, poData.SiteMobileNo);
                db.AddInParameter(cmd, "@InvAddress ", DbType.String, poData.InvAddress1);
                db.AddInParameter(cmd, "@InvAddress2 ", DbType.String, poData.InvAddress2);
                db.AddInParameter(cmd, "@Invgstno ", DbType.String, poData.GstNo);
                db.AddInParameter(cmd, "@Invmobilenum ", DbType.String, poData.MobileNo);
                db.AddInParameter(cmd, "@Createdby", DbType.String, poData.CreatedBy);
                db.AddInParameter(cmd, "@Roleid", DbType.Int32, poData.RoleId);
                db.AddInParameter(cmd, "@PaymentType", DbType.String, poData.PaymentType);
                // The output is sized to 500 characters, larger than the other writes, because the
                // returned text can hold extra data after a '$'.
                db.AddOutParameter(cmd, "@AddPOStatus ", DbType.String, 500);
                db.ExecuteNonQuery(cmd);
                string res = "Submited";
                // Only the part before the first '$' is compared with "Submited". For example,
                // "Submited$X" compares as "Submited", but the full string including "$X" is what
                // gets returned.
                string str = db.GetParameterValue(cmd, "@AddPOStatus ").ToString().Split('$')[0];

                if (str == res)
                {
                    status = db.GetParameterValue(cmd, "@AddPOStatus ").ToString();
                }
                else
                {
                    status = db.GetParameterValue(cmd, "@AddPOStatus ").ToString();

                }

            }
            catch (Exception ex)
            {

                throw ex;
            }
            return status;
        }

        /// <summary>
        /// Returns the supplier invoice rows the stored procedure finds for this role and user,
        /// mapped onto SupplierPOInvoice by column name; other properties of each row keep their
        /// defaults.
        /// </summary>
        public List<SupplierPOInvoice> GetVerificationSupplierInvoice(int Roleid,int Userid)
        {
            List<SupplierPOInvoice> SPOIlist = new List<SupplierPOInvoice>();

            try
            {
                
                string sql = "spGetsupplierinvoicegrid";
                SPOIlist = dapperConnection.Query<SupplierPOInvoice>(sql, param: new { Roleid = Roleid, Userid = Userid }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationSupplierInvoice");
                throw ex;
            }
            return SPOIlist;
        }

    }
}
