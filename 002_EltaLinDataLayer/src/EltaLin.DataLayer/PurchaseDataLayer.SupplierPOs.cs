/*
 * Data-access methods for supplier purchase orders, indents, supplier invoices and vendor-payment
 * lookups, all part of the partial PurchaseDataLayer. Most of them run SQL text or a stored
 * procedure through the shared Dapper connection, log any exception through _logHelper with a
 * method label, and rethrow. The two write paths, SaveSupplierPOInvoice and ApproveSupplierPO,
 * instead build an Enterprise Library command on _namedDb with _commandTimeOut and return the text
 * of an output parameter. The inline SQL relies on MySQL functions such as IFNULL, DATE_FORMAT and
 * CAST AS SIGNED.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using TalvaroTestApplication.Utilities;
using Dapper;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using EltaLin.DataLayer.Data_Entities;
using EltaLin.DataLayer.Data_Entities.PurchaseDataEntities;

namespace EltaLin.DataLayer
{    
    public partial class PurchaseDataLayer
    {
        /// <summary>
        /// First reads the role's ApplicableForCC flag into a UserData. Only when that flag is
        /// exactly "Yes" does it attach the cost centers assigned to this user and role that have
        /// at least one Approved vendor invoice. For any other flag value CCList is not set by this
        /// method.
        /// </summary>
        public UserData GetSPPOPayCCbyUser(int Roleid,int Userid)
        {
            UserData UserData = new UserData();
            List<CostCenter> CCLst = new List<CostCenter>();
            try
            {
                const string ccaccess = @"Select ApplicableForCC  from UserRole where UserRoleId=@Roleid ";
                UserData = dapperConnection.QuerySingleOrDefault<UserData>(ccaccess, new { Roleid = Roleid });
                // This is ordinal C# string equality, so "yes" or "YES" does not enable the
                // cost-center list.
                if(UserData.ApplicableForCC== "Yes")
                {
                    // Joining VendorInvoice yields one row per approved invoice; distinct
                    // collapses these to one row per cost center.
                    const string CCItems = @"Select distinct CC_Code,(CC_Code+' , '+CC_Name) CC_Name from UserCostCenters U
                                             join Cost_Center cc on cc.CC_Code = U.CCCode
                                             join VendorInvoice v on v.CCCode = u.CCCode where UserId = @UserId and RoleId = @RoleId and v.Status = 'Approved'";
                
                    CCLst = dapperConnection.Query<CostCenter>(CCItems, new { UserId = Userid, RoleId = Roleid }).ToList();
                    UserData.CCList = CCLst;
                }
                
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetSPPOCCbyUser");
                throw ex;
            }

            return UserData;
        }
        /// <summary>
        /// Fills a PaymentAccess from spGetVendorPaymentCC, then overwrites its UserCClist with the
        /// user's eligible cost centers from a separate query. As a result, the list always comes
        /// from the second query and never from the procedure.
        /// </summary>
        public PaymentAccess GetVendorPaymentCC(int Roleid, int Userid)
        {
            PaymentAccess UserData = new PaymentAccess();
            List<CostCenter> CC = new List<CostCenter>();
            try
            {
                 UserData = dapperConnection.QuerySingleOrDefault<PaymentAccess>("spGetVendorPaymentCC",
                     new { Roleid = Roleid,Userid=Userid },
                    commandType: CommandType.StoredProcedure);


                // This selects the user's cost centers that are open, not rejected, and have an
                // Approved vendor invoice. GROUP BY removes the duplicates the invoice join
                // creates. In the ORDER BY, the first key is NULL for every code except CCC, and
                // MySQL sorts NULLs first in ascending order, so numbered codes come first and CCC
                // comes last. The numbered codes sort by their numeric suffix, so CC-2 precedes
                // CC-10.
                const string CCItems = @"Select CC_Code,CONCAT(CC_Code,' , ',CC_Name) CC_Name from UserCostCenters U
                                    join Cost_Center cc on cc.CC_Code = U.CCCode
                                    join VendorInvoice v on v.CCCode = u.CCCode 
                                    where UserId = @UserId and RoleId = @RoleId and 
                                     CC_Status='Open' and cc.Status!='Rejected' and v.Status = 'Approved'
                                     GROUP by CC_Code,CC_Name ORDER BY
	                                    CASE WHEN CC_Code='CCC' THEN CC_Code end ASC ,CASE WHEN CC_Code!='CCC' 
	                                    THEN CAST(REPLACE(CC_Code,'CC-','') AS SIGNED) END ASC";
                
                CC = dapperConnection.Query<CostCenter>(CCItems, new { UserId = Userid, RoleId = Roleid },commandType: CommandType.Text).ToList();
                UserData.UserCClist = CC;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVendorPaymentCC");
                throw ex;
            }

            return UserData;
        }
        /// <summary>
        /// The procedure always receives PaymentMode "Cash"; only VendorType, CCCode and
        /// PaymentType come from the caller.
        /// </summary>
        public List<Vendor> GetSPPOPaymentVendorbyCC(string VendorType,string CCCode, string PaymentType)
        {
            List<Vendor> ColVendors = new List<Vendor>();
            try
            {
                const string Vendors = "spGetVendorsForPayment";

                ColVendors = dapperConnection.Query<Vendor>(Vendors, new {VendorType=VendorType,PaymentMode="Cash", CCCode= CCCode, PaymentType= PaymentType }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetSPPOPaymentTypes");
                throw ex;
            }

            return ColVendors;
        }
        /// <summary>
        /// Lists every approved, open cost center other than the current one.
        /// </summary>
        public List<CostCenter> GetVendorPaymentOtherCC(string CurrentCC)
        {
            List<CostCenter> CCLst = new List<CostCenter>();
            try
            {
                const string CCItems = @"Select distinct CC_Code,CONCAT(CC_Code,' , ',CC_Name) CC_Name from  Cost_Center cc 
                                  where CC_Code!=@CurrentCC and Status = 'Approved' and CC_status='Open'";

                // Mapping a null CurrentCC to "" matters because CC_Code != NULL is never true in
                // SQL and would return no rows. With "" the query returns all approved open cost
                // centers.
                CCLst = dapperConnection.Query<CostCenter>(CCItems, new { CurrentCC = CurrentCC ?? "" }).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVendorPaymentOtherCC");
                throw ex;
            }

            return CCLst;
        }
        /// <summary>
        /// Runs two parameterless procedures and stores their results side by side in one
        /// SupplierPO: Indentlist holds the full indents and PartIndentlist holds the partial
        /// indents.
        /// </summary>
        public SupplierPO GetSupplierIndent()
        {
            SupplierPO SupplierPO = new SupplierPO();
            try
            {
                const string GetIndentNos = "spGetIndentsForPO";

                SupplierPO.Indentlist = dapperConnection.Query<SupplierIndent>(GetIndentNos, new { }, commandType: CommandType.StoredProcedure).ToList();

                const string GetPartIndentNos = "spGetPartialIndentsForPO";

                SupplierPO.PartIndentlist = dapperConnection.Query<SupplierIndent>(GetPartIndentNos, new { }, commandType: CommandType.StoredProcedure).ToList();

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVendorPaymentOtherCC");
                throw ex;
            }

            return SupplierPO;
        }
        /// <summary>
        /// Returns whether some supplier PO already exists for an indent of the same cost center
        /// that still has quantity left to transfer.
        /// </summary>
        public CheckPOType CheckIfPartIndentExistForIndentNo(string IndentNo)
        {
            CheckPOType SupplierPO = new CheckPOType();
            try
            {
                // The cost-center code is the text before the first '/'. For example,
                // "CC-7/IND/12" gives "CC-7". An IndentNo with no '/' is used whole, and a null
                // IndentNo throws before any query runs.
                var CCCode = IndentNo.Split('/')[0];

                // The inner query computes requested minus transferred quantity per indent line,
                // with IFNULL treating missing values as 0. For example, Quantity 10 and
                // TransferredQty 4 leave 6, so that indent counts; 10 and 10 leave 0, so it does
                // not. The outer count then counts SupplierPO rows whose IndentNo is among the
                // indents that still have quantity left.
                var CheckIfPOExist = @"Select Count(IndentNo) from SupplierPO where IndentNo in(Select i.IndentNo from
                                    (Select IndentNo IndentNo,Sum(IFNULL(il.Quantity,0))-Sum(IFNULL(il.TransferredQty,0)) Quantity,IndentListId from IndentList il where CCCode=@CCCode group by IndentNo,Quantity,IndentListId)i where i.Quantity>0)";

                var IndentCount = dapperConnection.QuerySingleOrDefault<int>(CheckIfPOExist, new { CCCode = CCCode });


                if (IndentCount > 0)
                {
                    SupplierPO.POExist = true;
                }
                else
                {
                    SupplierPO.POExist = false;
                }
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVendorPaymentOtherCC");
                throw ex;
            }

            return SupplierPO;
        }
        /// <summary>
        /// Builds the PO entry grid for one indent: one row per indent line with non-zero quantity,
        /// ordered by IndentListId.
        /// </summary>
        public List<POQuantityData> GetSupplerPOGridData(string IndentNo)
        {
            List<POQuantityData> CCLst = new List<POQuantityData>();
            try
            {
                // The right outer join keeps an indent line even when its item code has no match
                // in the item master; in that case name, specification and units come back null.
                // An item's category is matched on the first three characters of its code. REPLACE
                // of '.00' turns whole numbers into clean text, so 150.00 shows as 150. The
                // quantity column is requested minus transferred, while Requestedqty keeps the
                // original quantity.
                const string POQTYItems = @"Select il.IndentListId IndentListId,il.itemcode itemcode,itemname itemname,specification specification,dcacode,subdcacode,Replace(basicprice,'.00','')basicprice,units,Replace(IFNULL(il.quantity,0)-IFNULL(il.TransferredQty,0),'.00','')quantity,quantity Requestedqty
                    from((Select itemcode,itemname,specification,ic.dcacode,ic.subdcacode,units from itemcodes ic 
                    join itemcodecreation icc on substring(ic.itemcode,1,3)=CONCAT(icc.categorycode,icc.majorgroupcode))i
                     right outer join (Select IndentListId,itemcode,quantity,BasicPrice,TransferredQty from indentlist i where  
                     indentno=@IndentNo AND quantity!=0 )il on i.itemcode=il.itemcode) ORDER BY IndentListId Asc";

                CCLst = dapperConnection.Query<POQuantityData>(POQTYItems, new { IndentNo = IndentNo }).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetSupplerPOGridData");
                throw ex;
            }

            return CCLst;
        }
        public List<Vendor> GetSupplierVendors()
        {
            List<Vendor> VendorsLst = new List<Vendor>();
            try
            {
                const string Vendors = "spGetSupplierVendors";

                VendorsLst = dapperConnection.Query<Vendor>(Vendors, new { }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetSupplierVendors");
                throw ex;
            }

            return VendorsLst;
        }
        /// <summary>
        /// Fetches earlier supplier POs for an item code, presumably for price comparison. The
        /// procedure parameter is named itemcode in lower case.
        /// </summary>
        public List<SupplierPO> GetPreviousePODetails(string Itemcode)
        {
            List<SupplierPO> VendorsLst = new List<SupplierPO>();
            try
            {
                const string Vendors = "spGetPreviousePODetails";

                VendorsLst = dapperConnection.Query<SupplierPO>(Vendors, new {itemcode=Itemcode }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetSupplierVendors");
                throw ex;
            }

            return VendorsLst;
        }
        /// <summary>
        /// Asks the budget procedure about a proposed PO, passing the selected indent-line ids, any
        /// extra PO amount and the indent number, and returns its text answer.
        /// </summary>
        public string CheckBudgetForSupplierPO(SupplierPO supplierPO)
        {
            string Budget = "";
            try
            {
                const string GETBudget = "spCheckBudgetForSupplirPO";

                // QuerySingle throws if the procedure returns no row or more than one row, so the
                // procedure must always answer with exactly one value.
                Budget = dapperConnection.QuerySingle<string>(GETBudget, new { indentlistids= supplierPO.Indentlistids, extraamt= supplierPO.ExtraPOAmt, indentno= supplierPO.IndentNo }, commandType: CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "CheckSPPOAmendDescriptions");
                throw ex;
            }

            return Budget;
        }
        /// <summary>
        /// Inserts a supplier PO invoice through spInsertSupplierPOInvoice and returns the status
        /// text the procedure reports.
        /// </summary>
        public string SaveSupplierPOInvoice(SupplierPOInvoice InvData)
        {
            string result = null;
            try
            {
                Database db = _namedDb;
                // The command uses the Enterprise Library database and timeout settings instead of
                // the Dapper connection the read methods use.
                DbCommand cmd = db.GetStoredProcCommand("spInsertSupplierPOInvoice");
                cmd.CommandTimeout = _commandTimeOut;
                db.AddInParameter(cmd, "@VendorId", DbType.String, InvData.VendorId);
                db.AddInParameter(cmd, "@Name", DbType.String, InvData.VendorName);
                db.AddInParameter(cmd, "@Mrrno", DbType.String, InvData.MRR);
                db.AddInParameter(cmd, "@PONo", DbType.String, InvData.PONo);
                db.AddInParameter(cmd, "@InvoiceNo", DbType.String, InvData.InvoiceNo);
                db.AddInParameter(cmd, "@InvoiceDate", DbType.String, InvData.InvoiceDate);
                db.AddInParameter(cmd, "@InvMakingDate", DbType.String, InvData.InvoiceMakingDate);
                db.AddInParameter(cmd, "@CCCode", DbType.String, InvData.CCCode);
                db.AddInParameter(cmd, "@DCACode", DbType.String, InvData.AccountHead);
                db.AddInParameter(cmd, "@BasicValue", DbType.Decimal, InvData.BasicValue);
                db.AddInParameter(cmd, "@NetAmount", DbType.Decimal, InvData.NetAmount);
                db.AddInParameter(cmd, "@VendorType", DbType.String, InvData.VendorType);
                db.AddInParameter(cmd, "@GSTtaxtype", DbType.String, InvData.GSTType);
                db.AddInParameter(cmd, "@GSTno", DbType.String, InvData.CompanyGST);
                db.AddInParameter(cmd, "@VendorGstno", DbType.String, InvData.VendorGST);
                db.AddInParameter(cmd, "@Cgst", DbType.Decimal, InvData.CGSTTotal);
                db.AddInParameter(cmd, "@Sgst", DbType.Decimal, InvData.SGSTTotal);
                db.AddInParameter(cmd, "@Igst", DbType.Decimal, InvData.IGSTTotal);
                db.AddInParameter(cmd, "@GSTtaxamt", DbType.Decimal, InvData.InvGSTTotal);
                // Other charges and deductions are each sent as head, sub-head and amount strings
                // instead of typed values.
                db.AddInParameter(cmd, "@Otherdcas", DbType.String, InvData.Otherchargedcas);
                db.AddInParameter(cmd, "@Othersdcas", DbType.String, InvData.Otherchargesdcas);
                db.AddInParameter(cmd, "@Otherdcaamts", DbType.String, InvData.Otherchargeamounts); 
                db.AddInParameter(cmd, "@Deductiondcas", DbType.String, InvData.Deductiondcas);
                db.AddInParameter(cmd, "@Deductionsdcas", DbType.String, InvData.Deductionsdcas);
                db.AddInParameter(cmd, "@Deductiondcaamts", DbType.String, InvData.Deductionamounts);
                db.AddInParameter(cmd, "@Transdca", DbType.String, InvData.TransportDCA);
                db.AddInParameter(cmd, "@Transsdca", DbType.String, InvData.TransportSubDCA);
                db.AddInParameter(cmd, "@Transamt", DbType.Decimal, InvData.TransportAmount);
                db.AddInParameter(cmd, "@Transcgstamt", DbType.Decimal, InvData.TransportCGSTAmt);
                db.AddInParameter(cmd, "@Transsgstamt", DbType.Decimal, InvData.TransportSGSTAmt);
                db.AddInParameter(cmd, "@Transigstamt", DbType.Decimal, InvData.TransportIGSTAmt);
                // Per-item ids, basic amounts and CGST/SGST/IGST percentages also travel as
                // strings.
                db.AddInParameter(cmd, "@Itemids", DbType.String, InvData.Itemids);
                db.AddInParameter(cmd, "@Basicamts", DbType.String, InvData.ItemAmts);
                db.AddInParameter(cmd, "@cgstpercents", DbType.String, InvData.CGSTpercents);
                db.AddInParameter(cmd, "@sgstpercents", DbType.String, InvData.SGSTpercents);
                db.AddInParameter(cmd, "@Igstpercents", DbType.String, InvData.IGSTpercents);
                db.AddInParameter(cmd, "@Createdby", DbType.String, InvData.CreatedBy);
                db.AddInParameter(cmd, "@Roleid", DbType.Int32, InvData.RoleId);
                db.AddInParameter(cmd, "@Cgstsdca", DbType.String, InvData.Cgstsdca);
                db.AddInParameter(cmd, "@Sgstsdca", DbType.String, InvData.Sgstsdca);
                db.AddInParameter(cmd, "@Igstsdca", DbType.String, InvData.Igstsdca);
                db.AddInParameter(cmd, "@Taxdca", DbType.String, InvData.Taxdca); 

                // The exchange-item flag and Advance are passed as strings, while the exchange
                // amount is a decimal.
                db.AddInParameter(cmd, "@Exchangeitem", DbType.String, InvData.ExchangeItem);
                db.AddInParameter(cmd, "@ExchangeitemAmt", DbType.Decimal, InvData.ExItemAmount);
                db.AddInParameter(cmd, "@isExchageExist", DbType.String, InvData.isExchangeExist);
                db.AddInParameter(cmd, "@Advance", DbType.String, InvData.Advance);

                // The procedure writes its status, of up to 100 characters, into this output
                // parameter. The value can only be read after ExecuteNonQuery has run.
                db.AddOutParameter(cmd, "@AddInvoicestatus", DbType.String, 100);
                db.ExecuteNonQuery(cmd);
                string Status = "Submited";
                if (db.GetParameterValue(cmd, "@AddInvoicestatus").ToString() == Status)
                {
                    result = db.GetParameterValue(cmd, "@AddInvoicestatus").ToString();
                }
                else
                {
                    result = db.GetParameterValue(cmd, "@AddInvoicestatus").ToString();
                }
            }
            catch (Exception ex)
            {
                // Unlike the Dapper-based methods, this method rethrows without logging.
                throw ex;
            }
            return result;
        }
        /// <summary>
        /// Cancels an indent through spCancelIndent and returns the procedure's single text result.
        /// QuerySingle throws when no row or more than one row comes back.
        /// </summary>
        public string CancelIndent(string IndentNo)
        {
            string result = "";
            try
            {
                const string Get = "spCancelIndent";

                result = dapperConnection.QuerySingle<string>(Get, new { IndentNo }, commandType: CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "CancelIndent");
                throw ex;
            }

            return result;
        }
        /// <summary>
        /// Lists supplier POs waiting for this role's approval. A PO qualifies when its Status
        /// equals LevelOfApproval-1 for a workflow level assigned to the role on that PO's
        /// workflow. For example, a level-3 approver sees POs whose Status is 2, meaning they have
        /// passed level 2. Approved and Rejected POs are always excluded.
        /// </summary>
        public List<SupplierPO> GetVerificationSupplierPO(int Roleid)
        {
            List<SupplierPO> PODetails = new List<SupplierPO>();
            try
            {
                // DATE_FORMAT with '%d %b %Y', followed by replacing the spaces, gives RefDate in
                // day-month-year form joined by hyphens, with the month abbreviated.
                string Get = @"Select Id,PONO PONo,IndentNo,RefNo,REPLACE(DATE_FORMAT(RefDate,'%d %b %Y'), ' ', '-') RefDate,CCCode,VendorName from SupplierPO SP where  status not in ('Approved','Rejected') and Status in 
                (select LevelOfApproval-1 from WorkFlowLevels where UserRoleID=@Roleid and MasterOperationID=SP.WorkFlowLevelId)";

                PODetails = dapperConnection.Query<SupplierPO>(Get, new { Roleid = Roleid }).AsList();

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationSupplierPO");
                throw ex;
            }

            return PODetails;
        }
        /// <summary>
        /// Loads one PO for verification in three steps: the header, its item lines, and the
        /// vendor's GST number. The header must load first because its VendorCode drives the GST
        /// lookup.
        /// </summary>
        public SupplierPO GetVerificationSupplierPObyPO(string PONo, string IndentNo)
        {
            SupplierPO PODetails = new SupplierPO();
            List<POQuantityData> POQTY = new List<POQuantityData>();
            try
            {
                // The vendor join only matches VendorDetails rows of type Supplier. The nested
                // REPLACE turns IsSingleMRR 0 into "No" and 1 into "YES" in MRRType.
                string Get = @"Select PoNo,REPLACE(DATE_FORMAT(PoDate,'%d %b %Y'), ' ', '-')PoDate,REPLACE(DATE_FORMAT(PoExpiryDate,'%d %b %Y'), ' ', '-')POExpireDate,sp.VendorName,RefNo,
                REPLACE(DATE_FORMAT(RefDate,'%d %b %Y'), ' ', '-')RefDate,IndentNo,sp.Remarks,CAST(Amount AS DECIMAL(18,2)) Amount,sp.Status,CCCode,SiteAddress SiteAddress1,
                SiteAddress2,ContactPerson Contact,sp.MobileNo SiteMobileNo,InvAddress InvAddress1,InvAddress2,Invgstno GstNo,InvMobileno MobileNo,
				DcaCode,sp.WorkFlowLevelId MOID,ApprovedUser,REPLACE(REPLACE(IsSingleMRR, 0, 'No'), 1, 'YES') AS MRRType,
				Address VendorAddress,sp.VendorCode,PaymentType
                from SupplierPO sp 
				join VendorDetails v on v.VendorCode=sp.VendorCode
                where indentno=@IndentNo and PoNo=@PONo and v.Type='Supplier'";

                // QuerySingle throws when the indent and PO pair matches no row, or more than one
                // row, so a missing PO surfaces as an exception rather than an empty object.
                PODetails = dapperConnection.QuerySingle<SupplierPO>(Get, new { IndentNo = IndentNo, PONo = PONo });



                // Prices and amounts are cast to two decimal places for display, and each line is
                // joined to ItemCodes for its name, specification and units.
                const string PODQTY = @"Select p.ItemCode itemcode,ItemName itemname,Specification specification,Quantity quantity,
                                    CAST(p.BasicPrice AS DECIMAL(18,2))  basicprice,
                                    CAST(QuotedPrice AS DECIMAL(18,2))  quotedprice,CAST(NewBasicprice AS DECIMAL(18,2))NewBasicprice,CAST(Amount AS DECIMAL(18,2)) Amount,Units from PODetails p
                                    join ItemCodes ic on p.ItemCode=ic.ItemCode
                                    where indentno=@IndentNo and PoNo=@PONo";
                POQTY = dapperConnection.Query<POQuantityData>(PODQTY, new { IndentNo = IndentNo, PONo = PONo }).AsList();
                PODetails.PODataList = POQTY;

                string getGSTno = @"Select TaxNo from taxes where TaxFor=@VendorCode and taxtype='Supplier'";

                // Returns null when the vendor has no Supplier tax row, and throws when it has
                // more than one.
                PODetails.VendorGST = dapperConnection.QuerySingleOrDefault<string>(getGSTno, new { VendorCode = PODetails.VendorCode });


            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationVendorbyCode");
                throw ex;
            }

            return PODetails;
        }
        /// <summary>
        /// Sends an approve or reject action for a PO, along with the note, user and role, to
        /// spApproveSupplierPO, and returns the status text the procedure writes.
        /// </summary>
        public string ApproveSupplierPO(SupplierPO poData)
        {
            string result = null;
            try
            {
                Database db = _namedDb;
                DbCommand cmd = db.GetStoredProcCommand("spApproveSupplierPO");
                cmd.CommandTimeout = _commandTimeOut;
                db.AddInParameter(cmd, "@PONo ", DbType.String, poData.PONo);
                db.AddInParameter(cmd, "@Indentno ", DbType.String, poData.IndentNo);
                db.AddInParameter(cmd, "@Action", DbType.String, poData.Action);
                db.AddInParameter(cmd, "@Note", DbType.String,  poData.ApprovalNote);
                db.AddInParameter(cmd, "@Createdby", DbType.String, poData.CreatedBy);
                db.AddInParameter(cmd, "@Roleid", DbType.Int32, poData.RoleId);
                // The output parameter is read after execution; its text is returned to the caller
                // as is.
                db.AddOutParameter(cmd, "@ApprovePOStatus ", DbType.String, 100);
                db.ExecuteNonQuery(cmd);
                string Status = "Submited";
                if (db.GetParameterValue(cmd, "@ApprovePOStatus ").ToString() == Status)
                {
                    result = db.GetParameterValue(cmd, "@ApprovePOStatus ").ToString();
                }
                else
                {
                    result = db.GetParameterValue(cmd, "@ApprovePOStatus ").ToString();
                }
            }
            catch (Exception ex)
            {
                // This method also rethrows without logging.
                throw ex;
            }
            return result;
        }
        /// <summary>
        /// Passes the indent and cost center to spGetIndentCCCodes and returns the matching indent
        /// cost-center rows, which may be an empty list.
        /// </summary>
        public List<IndentCostCenter> GETIndentCCCodes(string Indent,string CCCode)
        {
            List<IndentCostCenter> IndentCostCenters = new List<IndentCostCenter>();
            try
            {
                const string Get = "spGetIndentCCCodes";

                IndentCostCenters = dapperConnection.Query<IndentCostCenter>(Get, new { Indent= Indent ,CCCode= CCCode }, commandType: CommandType.StoredProcedure).ToList();

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GETIndentCCCodes");
                throw ex;
            }

            return IndentCostCenters;
        }
    }
}
