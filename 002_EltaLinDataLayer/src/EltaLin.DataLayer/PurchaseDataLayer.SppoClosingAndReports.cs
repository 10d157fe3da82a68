/*
 * Data-access routines for closing SPPOs, saving multi-item transfer receipts, bank statements,
 * payment lookups, TDS and GST reports, and PO transit-day changes. Read methods run a stored
 * procedure (one runs inline SQL) through Dapper on the shared dapperConnection and map the rows
 * onto entity types. Write methods build an Enterprise Library DbCommand on _namedDb with
 * _commandTimeOut, add input parameters plus a 100-character string output parameter, execute it
 * and return that output as a status string. Read methods log failures through _logHelper with a
 * method label before rethrowing, while write methods rethrow without logging.
 */
#region NameSpaces


using System;

using System.Collections.Generic;
using System.Linq;

using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using TalvaroTestApplication.Utilities;
using EltaLin.DataLayer.Data_Entities;
using Dapper;
using EltaLin.DataLayer.Data_Entities.PurchaseDataEntities;

#endregion NameSpaces

namespace EltaLin.DataLayer
{
    public partial class PurchaseDataLayer
    {
        /// <summary>
        /// Returns the SPPOs that the given role and user may close, as rows from
        /// spGetSPPOforClose. The list starts empty and is replaced by the query result, so a
        /// successful call never returns null. An empty result set gives an empty list.
        /// </summary>
        public List<SPPO> GetCloseSPPO(int Roleid, int UserId)
        {
            List<SPPO> newsppodet = new List<SPPO>();
            try
            {
                string sqlQuery = "spGetSPPOforClose";
                newsppodet = dapperConnection.Query<SPPO>(sqlQuery, new { Roleid = Roleid, UserId = UserId }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                // The label passed here, built from _dataLayer plus the method name, is what
                // identifies the failing call in the log. Each read method below follows this same
                // log-then-rethrow pattern.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetCloseSPPO");
                throw ex;
            }
            return newsppodet;
        }

        public string CloseSPPO(SPPO apprSPPO)
        {
            string status ="";
            try
            {
                var db = _namedDb;
                DbCommand dbCmd = db.GetStoredProcCommand("spCloseSPPO");
                // Applies the class-wide timeout to this Enterprise Library command. The Dapper
                // calls in this file instead use the connection default or an explicit 3000.
                dbCmd.CommandTimeout = _commandTimeOut;
                db.AddInParameter(dbCmd, "@Vendorcode", DbType.String, apprSPPO.VendorCode);
                db.AddInParameter(dbCmd, "@Sppono", DbType.String, apprSPPO.SPPONo);
                db.AddInParameter(dbCmd, "@CCCode", DbType.String, apprSPPO.CCCode);
                db.AddInParameter(dbCmd, "@Roleid", DbType.Int32, apprSPPO.RoleId);
                db.AddInParameter(dbCmd, "@Status", DbType.String, apprSPPO.Action);
                db.AddInParameter(dbCmd, "@Createdby", DbType.String, apprSPPO.CreatedBy);              
                db.AddInParameter(dbCmd, "@Note", DbType.String, apprSPPO.ApprovalNote);
                // The output parameter is capped at 100 characters, so a longer status from the
                // procedure would not come back in full.
                db.AddOutParameter(dbCmd, "@CloseSPPOStatus", DbType.String, 100);
                db.ExecuteNonQuery(dbCmd);
                // Both branches assign the same output text, so the result does not depend on this
                // comparison. A database NULL output becomes an empty string through DBNull's
                // ToString.
                if ((db.GetParameterValue(dbCmd, "@CloseSPPOStatus")).ToString()== "Submited")
                {
                    status = (db.GetParameterValue(dbCmd, "@CloseSPPOStatus")).ToString();
                }
                else
                {
                    status = (db.GetParameterValue(dbCmd, "@CloseSPPOStatus")).ToString();
                }
            }
            catch (Exception error)
            {
                throw error;
            }
            return status;

        }
        /// <summary>
        /// Loads the grid rows for multi-item transfer receipts visible to the given role. The role
        /// id travels as a string parameter named RoleId, taken from the anonymous object's
        /// property name.
        /// </summary>
        public List<TransferReciept> GetTransferRecieptMultiGridDetails(string RoleId)
        {
            List<TransferReciept> listOfGridDetails = new List<TransferReciept>();
            try
            {
                string sqlQuery = "spGetItemTransferdetailsMultigrid";
                listOfGridDetails = dapperConnection.Query<TransferReciept>(sqlQuery, new { RoleId }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetTransferRecieptMultiGridDetails");
                throw ex;
            }
            return listOfGridDetails;
        }
        /// <summary>
        /// Fetches the detail rows for one receipt, keyed by MRR number and PO number.
        /// </summary>
        public List<TransferReciept> GridTransferRecieptMultiData(String Mrrno, string Pono)
        {
            List<TransferReciept> GridData = new List<TransferReciept>();
            try
            {
                string sqlQuery = "spGridTransferRecieptMultiData";

                GridData = dapperConnection.Query<TransferReciept>(sqlQuery, new { Mrrno = Mrrno, Pono = Pono }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                // Failures here are logged under the label "GetTransferRecieptDataGridOthers", not
                // under this method's name, so search the logs for that text.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetTransferRecieptDataGridOthers");
                throw ex;
            }
            return GridData;
        }
        /// <summary>
        /// Saves a multi-item transfer receipt in one procedure call. The ids, item codes,
        /// quantities and prices are each passed as a single string taken from the entity as is.
        /// </summary>
        public string SaveVendorTransferRecieptMulti(TransferReciept TR)
        {
            string status = "";
            try
            {
                var db = _namedDb;
                DbCommand dbCmd = db.GetStoredProcCommand("spSaveVendorTransferRecieptMulti");
                dbCmd.CommandTimeout = _commandTimeOut;
                db.AddInParameter(dbCmd, "@Ids", DbType.String, TR.Rid);
                db.AddInParameter(dbCmd, "@Itemcodes", DbType.String, TR.ItemCodes);
                // @NewQtys and @AssetQtys both receive TR.RecievedQty, so the procedure gets the
                // same value for both.
                db.AddInParameter(dbCmd, "@NewQtys", DbType.String, TR.RecievedQty);
                db.AddInParameter(dbCmd, "@AssetQtys", DbType.String, TR.RecievedQty);
                db.AddInParameter(dbCmd, "@Prices", DbType.String, TR.Basic);
                // The date travels as a string, so its format is whatever the caller put in
                // TR.Date.
                db.AddInParameter(dbCmd, "@Date", DbType.String, TR.Date);
                db.AddInParameter(dbCmd, "@Remarks", DbType.String, TR.Remarks);
                db.AddInParameter(dbCmd, "@ReceievedQty", DbType.String, TR.SumRecievedQty);
                db.AddInParameter(dbCmd, "@RaisedQty", DbType.String, TR.SumRaisedQty);
                db.AddInParameter(dbCmd, "@PONo", DbType.String, TR.PoNo);
                db.AddInParameter(dbCmd, "@OldMrr", DbType.String, TR.OldMrrno);
                db.AddInParameter(dbCmd, "@Createdby", DbType.String, TR.CreatedBy);
                db.AddInParameter(dbCmd, "@Roleid", DbType.String, TR.Roleid);
                // Two outputs are read after execution: a status and the newly assigned MRR
                // number. Each is limited to 100 characters.
                db.AddOutParameter(dbCmd, "@AddITranStatus", DbType.String, 100);
                db.AddOutParameter(dbCmd, "@AddMRRNo", DbType.String, 100);
                db.ExecuteNonQuery(dbCmd);
                // On "Submitted" the method returns status and MRR number joined by a comma. For
                // example, outputs "Submitted" and "MRR/12" give "Submitted,MRR/12". Any other
                // status is returned alone, so callers can split on the comma to tell the cases
                // apart.
                if ((db.GetParameterValue(dbCmd, "@AddITranStatus")).ToString() == "Submitted")
                {
                    status = (db.GetParameterValue(dbCmd, "@AddITranStatus")).ToString() + "," + (db.GetParameterValue(dbCmd, "@AddMRRNo")).ToString();
                }
                else
                {
                    status = (db.GetParameterValue(dbCmd, "@AddITranStatus")).ToString();
                }
            }
            catch (Exception error)
            {
                throw error;
            }
            return status;
        }
        /// <summary>
        /// Lists approved SPPOs that are waiting for this role's verification step. It uses inline
        /// parameterized SQL rather than a stored procedure.
        /// </summary>
        public List<SPPO> GetVerificationSPPOClose(int Roleid)
        {
            List<SPPO> saveVer = new List<SPPO>();
            try
            {
                // A row qualifies when its Status is 'Approved', its POStatus is neither 'Open'
                // nor 'Closed', and POStatus equals one less than a LevelOfApproval configured for
                // the role under MasterOperationID 330. For example, a role at level 3 sees SPPOs
                // whose POStatus is '2'. Status and VendorCode are qualified with the alias S
                // because VendorDetails also has VendorCode.
                string sqlQuery = @"Select SPPOId,SPPONo,CCCode,VendorName,TotalValue,S.Status Status,S.VendorCode VendorCode,POStatus from SPPODetails S 
                    inner join VendorDetails v on v.VendorCode=S.VendorCode where  S.status in ('Approved') and POStatus not in ('Open','Closed')
                  and S.POStatus in (select CAST(LevelOfApproval-1 AS CHAR) from WorkFlowLevels where UserRoleID=@Roleid and MasterOperationID=330)";
                // Roleid is converted to text before binding, so @Roleid reaches SQL Server as a
                // string parameter. AsList returns the Dapper result as a List.
                saveVer = (dapperConnection.Query<SPPO>(sqlQuery, new { Roleid = Roleid.ToString() })).AsList();
            }
            catch (Exception ex)
            {
                // Failures are logged under the label "GetVerificationVendor".
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationVendor");
                throw ex;
            }
            return saveVer;
        }
        /// <summary>
        /// Returns the bank list from spGetBanks. An empty anonymous object is passed, so the
        /// procedure receives no parameters.
        /// </summary>
        public List<Banks> GetBanks()
        {
            List<Banks> GetData = new List<Banks>();
            try
            {
                string sqlQuery = "spGetBanks";
                GetData = dapperConnection.Query<Banks>(sqlQuery, new { }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetBanks");
                throw ex;
            }
            return GetData;
        }

        /// <summary>
        /// Returns bank statement rows for one bank and a date range. The dates are passed as
        /// strings, so the procedure decides how to parse them.
        /// </summary>
        public List<BankStatement> ViewBankStatementGrid(string BankVal, string FromDate, string ToDate)
        {
            List<BankStatement> GridData = new List<BankStatement>();
            try
            {
                string sqlQuery = "spViewBankStatementGrid";
                // Dapper's commandTimeout is in seconds, so this query may run for up to 3000
                // seconds before it is cancelled.
                GridData = dapperConnection.Query<BankStatement>(sqlQuery, new { BankVal = BankVal, FromDate = FromDate, ToDate = ToDate }, commandTimeout: 3000, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "ViewBankStatementGrid");
                throw ex;
            }
            return GridData;
        }

        /// <summary>
        /// Returns invoices for a vendor and PO that are relevant to payment. The type string is
        /// passed through to the procedure as a parameter named type.
        /// </summary>
        public List<SPPOInvoice> GetPOInvoiceForPayment(string Vendor, string PO, string type)
        {
            List<SPPOInvoice> GridData = new List<SPPOInvoice>();
            try
            {
                string sqlQuery = "spGetPOInvoiceForPayment";
                GridData = dapperConnection.Query<SPPOInvoice>(sqlQuery, new { Vendor = Vendor, PO = PO, type = type }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetPOInvoiceForPayment");
                throw ex;
            }
            return GridData;
        }       
       

        /// <summary>
        /// Returns the cost centres for a user and role. The values are bound under the parameter
        /// names userId and roleid, which must match the procedure's parameter names apart from
        /// case.
        /// </summary>
        public List<TDSCostCenters> GetTDSCostCenterCodes(string UID, string RID)
        {
            List<TDSCostCenters> GCenters = new List<TDSCostCenters>(); ;
            try
            {
                string sqlQuery = "spGetCCs";
                GCenters = dapperConnection.Query<TDSCostCenters>(sqlQuery, new { userId = UID, roleid = RID }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetTDSCostCenterCodes");
                throw ex;
            }
            return GCenters;
        }

        /// <summary>
        /// Returns the TDS categories from a procedure that takes no parameters. No parameter
        /// object is passed to the call.
        /// </summary>
        public List<SearchCategory> GetTDScategories()
        {
            List<SearchCategory> GetData = new List<SearchCategory>(); ;
            try
            {
                string sqlQuery = "spGetTDSCategories";
                GetData = dapperConnection.Query<SearchCategory>(sqlQuery, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetTDScategories");
                throw ex;
            }
            return GetData;
        }

        /// <summary>
        /// Builds the TDS report. Type chooses between one and two result sets from the same
        /// procedure, and every filter is passed in both cases, with Type also sent as type.
        /// </summary>
        public TDSReportData TDSDetailedReport(string CCVal, string Catid, string FromDate, string ToDate, string Type, string ItSdca)
        {
            TDSReportData GridData = new TDSReportData();
            List<TDSReport> GridData1 = new List<TDSReport>();
            List<TDSReport> GridData2 = new List<TDSReport>();
            try
            {
                // The comparison is exact and case-sensitive, so "view" or " View" takes the
                // single-set branch.
                if (Type == "View")
                {
                    string sqlQuery = "spViewVendorTDSReport";
                    // In "View" mode the procedure is expected to return two result sets. They
                    // must be read in order: the first becomes TDSData and the second becomes
                    // ITData. buffered: true loads each set fully before the next one is read.
                    var multi = dapperConnection.QueryMultiple(sqlQuery,new { CCVal = CCVal, Catid = Catid, FromDate = FromDate, ToDate = ToDate, type = Type ,ItSdca = ItSdca }, commandType: CommandType.StoredProcedure);
                    GridData1 = multi.Read<TDSReport>(buffered: true).ToList();
                    GridData2 = multi.Read<TDSReport>(buffered: true).ToList();
                    GridData.TDSData = GridData1;
                    GridData.ITData = GridData2;
                }
                else
                {
                    // In any other mode only the first result set is mapped, and ITData is left as
                    // the new TDSReportData instance holds it.
                    string sqlQuery = "spViewVendorTDSReport";
                    GridData1 = dapperConnection.Query<TDSReport>(sqlQuery, new { CCVal = CCVal, Catid = Catid, FromDate = FromDate, ToDate = ToDate, type = Type, ItSdca = ItSdca }, commandType: CommandType.StoredProcedure).ToList();
                    GridData.TDSData = GridData1;
                }
            }
            catch (Exception ex)
            {
                // Failures from both modes are logged under the label "ViewItemsGrid".
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "ViewItemsGrid");
                throw ex;
            }
            return GridData;
        }

        /// <summary>
        /// Returns the sub-DCA options used as TDS filters, from a procedure that takes no
        /// parameters.
        /// </summary>
        public List<Searchsubdca> BindTDSSubdca()
        {
            List<Searchsubdca> Getdata = new List<Searchsubdca>(); ;
            try
            {
                string sqlQuery = "spGetTDSSubDCA";
                Getdata = dapperConnection.Query<Searchsubdca>(sqlQuery, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "BindTDSSubdca");
                throw ex;
            }
            return Getdata;
        }

        /// <summary>
        /// Returns the IT code options used as TDS filters, from a procedure that takes no
        /// parameters.
        /// </summary>
        public List<Searchitcode> BindTDSITCode()
        {
            List<Searchitcode> Getdata = new List<Searchitcode>(); ;
            try
            {
                string sqlQuery = "spGetTDSITCodes";
                Getdata = dapperConnection.Query<Searchitcode>(sqlQuery, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "BindTDSITCode");
                throw ex;
            }
            return Getdata;
        }

        /// <summary>
        /// Returns the company's GST numbers from spGetCompayGST. The spelling of that procedure
        /// name must match the database as written.
        /// </summary>
        public List<GSTNo> GetGSTNos()
        {
            List<GSTNo> GetData = new List<GSTNo>(); ;
            try
            {
                string sqlQuery = "spGetCompayGST";
                GetData = dapperConnection.Query<GSTNo>(sqlQuery, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetGSTNos");
                throw ex;
            }
            return GetData;
        }
        /// <summary>
        /// Returns GST report rows for one GST number and a date range. Type is bound as the
        /// parameter type, and the dates are passed as strings.
        /// </summary>
        public List<GSTReport> GSTDetailedReport(string FromDate, string ToDate, string Type, string GST)
        {
            List<GSTReport> GetData = new List<GSTReport>();
            try
            {
                string sqlQuery = "spGetGST";
                GetData = dapperConnection.Query<GSTReport>(sqlQuery, new { GST = GST, FromDate = FromDate, ToDate = ToDate, type = Type }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GSTDetailedReport");
                throw ex;
            }
            return GetData;
        }

        /// <summary>
        /// Returns vendors with pending payments, filtered by vendor type, cost centre and
        /// transaction type. It allows up to 3000 seconds like the bank statement query.
        /// </summary>
        public List<Vendor> GetPendingVendorsForPayment(string VendorType, string CCCode,string Transtype)
        {
            List<Vendor> GetData = new List<Vendor>(); ;
            try
            {
                string sqlQuery = "spGetPendingVendorsForPayment";
                GetData = dapperConnection.Query<Vendor>(sqlQuery, new { VendorType = VendorType, Transtype = Transtype, CCCode = CCCode }, commandTimeout: 3000, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                // Failures are logged under the label "GetSPPOPaymentTypes".
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetSPPOPaymentTypes");
                throw ex;
            }
            return GetData;
        }

        /// <summary>
        /// Returns transit rows as Dapper dynamic objects, because Query&lt;object&gt; maps each
        /// row to a dynamic row keyed by column name. The columns are therefore whatever
        /// spgetTransitData selects.
        /// </summary>
        public List<object> GetTransitGridData(DateTime TomarrowDate)
        {
            List<object> GetData = new List<object>();
            try
            {
                string sqlQuery = "spgetTransitData";
                GetData = dapperConnection.Query<object>(sqlQuery, new { TomarrowDate = TomarrowDate }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetTransitGridData");
                throw ex;
            }
            return GetData;
        }

        /// <summary>
        /// Returns PO quantity rows used when handling expiry. Only the PO number is bound, under
        /// the name Pono.
        /// </summary>
        public List<POQuantityData> GetPODetailsforExpiry(string Pono, string TransitType)
        {
            List<POQuantityData> GetData = new List<POQuantityData>();
            try
            {
                string sqlQuery = "spGetPODetailsforExpiry";
                GetData = dapperConnection.Query<POQuantityData>(sqlQuery, new { Pono = Pono }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetPODetailsforExpiry");
                throw ex;
            }
            return GetData;
        }

        public string SaveTransitDays(TransitDays TD)
        {
            string status = "";
            try
            {
                var db = _namedDb;
                DbCommand dbCmd = db.GetStoredProcCommand("spPOTransitChange");
                dbCmd.CommandTimeout = _commandTimeOut;
                db.AddInParameter(dbCmd, "@PONo", DbType.String, TD.PONO);
                db.AddInParameter(dbCmd, "@TransitType", DbType.String, TD.Transtype);
                db.AddInParameter(dbCmd, "@Action", DbType.String, TD.Action);
                // NoofExtendDays and RoleId are bound as Int32, so their values must fit a 32-bit
                // integer.
                db.AddInParameter(dbCmd, "@NoofExtendDays", DbType.Int32, TD.NoofExtendDays);
                db.AddInParameter(dbCmd, "@Roleid", DbType.Int32, TD.RoleId);
                db.AddInParameter(dbCmd, "@Createdby", DbType.String, TD.CreatedBy);

                db.AddOutParameter(dbCmd, "@TransitStatus", DbType.String, 100);
                db.ExecuteNonQuery(dbCmd);
                // As in CloseSPPO, both branches return the raw output text. "Submited" is only
                // compared here and does not change what is returned.
                if ((db.GetParameterValue(dbCmd, "@TransitStatus")).ToString() == "Submited")
                {
                    status = (db.GetParameterValue(dbCmd, "@TransitStatus")).ToString();
                }
                else
                {
                    status = (db.GetParameterValue(dbCmd, "@TransitStatus")).ToString();
                }
            }
            catch (Exception error)
            {
                throw error;
            }
            return status;

        }
    }
}
