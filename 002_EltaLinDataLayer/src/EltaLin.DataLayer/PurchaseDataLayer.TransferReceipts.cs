/*
 * Data access for item transfers, indents and transfer receipts, as part of the PurchaseDataLayer
 * class. Read methods pass an anonymous parameter object to Dapper on the shared dapperConnection,
 * call one stored procedure, and map the rows onto entity lists. When a read fails, the method
 * logs through _logHelper with a label appended to _dataLayer and then rethrows. Write and verify
 * methods build an Enterprise Library stored-procedure command on _namedDb with the shared
 * _commandTimeOut, bind entity properties as inputs, execute, and then read output parameters.
 * Save methods return "status,number" when the status output equals their success literal and the
 * bare status otherwise; verify methods return only the status text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Data;
using TalvaroTestApplication.Utilities;
using System.Data.Common;
using Dapper;
using EltaLin.DataLayer.Data_Entities.PurchaseDataEntities;

namespace EltaLin.DataLayer
{
    public partial class PurchaseDataLayer
    {
        #region       Service Methods

        /// <summary>
        /// Saves one items transfer through spSaveCSKItemsTransfer and returns the procedure's
        /// status, with the reference number appended after a comma when the status matches the
        /// literal below. Errors reach the caller without being logged here, unlike in the
        /// Dapper-based read methods.
        /// </summary>
        public string SaveCSKItemsTransfer(Data_Entities.PurchaseDataEntities.ItemsTransfer Ind)
        {
            string result = null;
            try
            {
                // _namedDb is the class-level Enterprise Library database, and a new command is
                // created on each call. ExecuteNonQuery gets the connection itself, so no code
                // here opens one.
                Database sqlHelper = _namedDb;
                DbCommand _sqlCmd = sqlHelper.GetStoredProcCommand("spSaveCSKItemsTransfer");
                // _commandTimeOut is a shared field, so every stored-procedure command in this
                // file gets the same timeout, in seconds.
                _sqlCmd.CommandTimeout = _commandTimeOut;
                // ItId is bound to both @Ids and @NewIds, and IssQuantity to both @Qtys and
                // @Qtysupds, so each pair always receives identical values from this method.
                sqlHelper.AddInParameter(_sqlCmd, "@Ids", DbType.String, Ind.ItId);
                sqlHelper.AddInParameter(_sqlCmd, "@NewIds", DbType.String, Ind.ItId);
                // Quantities, amounts and ids are all declared as DbType.String, so the procedure
                // receives text and does any numeric conversion itself.
                sqlHelper.AddInParameter(_sqlCmd, "@Qtys", DbType.String, Ind.IssQuantity);
                sqlHelper.AddInParameter(_sqlCmd, "@Qtysupds", DbType.String, Ind.IssQuantity);
                sqlHelper.AddInParameter(_sqlCmd, "@Statuses", DbType.String, Ind.StockType);
                // The date travels as text in whatever format the entity holds, and the procedure
                // must parse it.
                sqlHelper.AddInParameter(_sqlCmd, "@Date", DbType.String, Ind.Date);
                // @Days is declared as a 16-bit integer, so Days has to fit in -32768..32767 to be
                // carried by this parameter.
                sqlHelper.AddInParameter(_sqlCmd, "@Days", DbType.Int16, Ind.Days);
                sqlHelper.AddInParameter(_sqlCmd, "@Remarks", DbType.String, Ind.Remarks);
                // FromCC feeds @CCCode, while ToCC feeds @ToCC further down, so the source side is
                // the parameter without a direction in its name.
                sqlHelper.AddInParameter(_sqlCmd, "@CCCode", DbType.String, Ind.FromCC);
                sqlHelper.AddInParameter(_sqlCmd, "@Createdby", DbType.String, Ind.Createdby);
                sqlHelper.AddInParameter(_sqlCmd, "@Roleid", DbType.String, Ind.RoleID);
                sqlHelper.AddInParameter(_sqlCmd, "@DepAmounts", DbType.String, Ind.DepAmounts);
                sqlHelper.AddInParameter(_sqlCmd, "@EffAmount", DbType.String, Ind.EffAmount);
                sqlHelper.AddInParameter(_sqlCmd, "@Amount", DbType.String, Ind.Amount);
                sqlHelper.AddInParameter(_sqlCmd, "@Depcsks", DbType.String, Ind.Depcsk);
                sqlHelper.AddInParameter(_sqlCmd, "@Rowids", DbType.String, Ind.Rowid);
                sqlHelper.AddInParameter(_sqlCmd, "@ToCC", DbType.String, Ind.ToCC);
                // Both outputs are declared with size 100. The first is read as the status and the
                // second as the reference number appended on success.
                sqlHelper.AddOutParameter(_sqlCmd, "@AddITranStatus", DbType.String, 100);
                sqlHelper.AddOutParameter(_sqlCmd, "@AddRefNo", DbType.String, 100);
                // Output parameter values can only be read after execution, so every
                // GetParameterValue call has to follow this line.
                sqlHelper.ExecuteNonQuery(_sqlCmd);
                // The success literal tested here is "Submited", spelled with one t, and == is an
                // exact, case-sensitive comparison, so the procedure's status has to match this
                // exact spelling for the reference number to be appended.
                var y = "Submited";
                if (sqlHelper.GetParameterValue(_sqlCmd, "@AddITranStatus").ToString() == y)
                {
                    // Example: a status of "Submited" and an @AddRefNo of "42" give "Submited,42".
                    // A DBNull reference number would give "Submited," because DBNull.ToString()
                    // returns an empty string.
                    result = sqlHelper.GetParameterValue(_sqlCmd, "@AddITranStatus").ToString() + "," + sqlHelper.GetParameterValue(_sqlCmd, "@AddRefNo").ToString();
                }
                else
                {
                    // Any other status is returned alone with no comma, including an empty string
                    // from a DBNull output.
                    result = sqlHelper.GetParameterValue(_sqlCmd, "@AddITranStatus").ToString();
                }
                return result;
            }
            catch (Exception ex)
            {
                // Rethrown without logging, so callers handle the provider's exception themselves.
                throw ex;
            }
        }

        /// <summary>
        /// Returns the CC rows for a user and role from spGetCSKCCs. Dapper maps the result columns
        /// onto CostCenters properties by name, and an empty result set gives an empty list, not
        /// null.
        /// </summary>
        public List<Data_Entities.PurchaseDataEntities.CostCenters> GetCostCenterCodes(string UID, string RID)
        {
            List<Data_Entities.PurchaseDataEntities.CostCenters> Costcenters = new List<Data_Entities.PurchaseDataEntities.CostCenters>();
            try
            {
                string query = "spGetCSKCCs";
                // @uid and @Roleid are C# verbatim identifiers, so the anonymous properties are
                // named uid and Roleid. Dapper sends them as named parameters, and those names
                // must match the procedure's parameters.
                Costcenters = dapperConnection.Query<Data_Entities.PurchaseDataEntities.CostCenters>(query,
                    new { @uid = UID, @Roleid = RID },
                    commandType: CommandType.StoredProcedure).ToList();

                return Costcenters;

            }
            catch (Exception _exe)
            {
                // Logs with the method label appended to _dataLayer and then rethrows, so the
                // caller still sees the failure.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, _exe, "0", _dataLayer + "GetCostCenterCodes");
                throw _exe;
            }


        }

        /// <summary>
        /// Lists indents for one CC code between a from date and a to date, both passed as strings.
        /// The procedure does the filtering and any date parsing.
        /// </summary>
        public List<Data_Entities.PurchaseDataEntities.ViewIndents> ViewIndentGrid(string CCode, string Fdate, string TDate)
        {
            List<Data_Entities.PurchaseDataEntities.ViewIndents> ViewIndent = new List<Data_Entities.PurchaseDataEntities.ViewIndents>();
            try
            {
                string query = "spGetIndentDetail";
                ViewIndent = dapperConnection.Query<Data_Entities.PurchaseDataEntities.ViewIndents>(query,
                    new { @Cc = CCode, @Fdate = Fdate, @Tdate = TDate },
                    commandType: CommandType.StoredProcedure).ToList();

                return ViewIndent;

            }
            catch (Exception _exe)
            {
                // The log label here is GetItemcodedetails, not this method's own name, so log
                // entries for failures of this grid appear under that label.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, _exe, "0", _dataLayer + "GetItemcodedetails");
                throw _exe;
            }
        }

        /// <summary>
        /// Returns the item lines of one indent number and maps them onto the same ViewIndents type
        /// as the grid rows. Properties with no matching column keep their default values.
        /// </summary>
        public List<Data_Entities.PurchaseDataEntities.ViewIndents> ViewIndentItemsDetails(string Indno)
        {
            List<Data_Entities.PurchaseDataEntities.ViewIndents> ViewItems = new List<Data_Entities.PurchaseDataEntities.ViewIndents>();
            try
            {
                string query = "spGetIndentItemsDetail";
                ViewItems = dapperConnection.Query<Data_Entities.PurchaseDataEntities.ViewIndents>(query,
                    new { @IndentNo = Indno },
                    commandType: CommandType.StoredProcedure).ToList();

                return ViewItems;

            }
            catch (Exception _exe)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, _exe, "0", _dataLayer + "ViewIndentItemsDetails");
                throw _exe;
            }
        }

        /// <summary>
        /// Takes the same input and returns the same row type as ViewIndentItemsDetails but calls
        /// spGetIndentItemsTransferDetail, so the two differ only in the procedure's result set.
        /// </summary>
        public List<Data_Entities.PurchaseDataEntities.ViewIndents> ViewIndentItemstransferDetails(string Indno)
        {
            List<Data_Entities.PurchaseDataEntities.ViewIndents> ViewItems = new List<Data_Entities.PurchaseDataEntities.ViewIndents>();
            try
            {
                string query = "spGetIndentItemsTransferDetail";
                ViewItems = dapperConnection.Query<Data_Entities.PurchaseDataEntities.ViewIndents>(query,
                    new { @IndentNo = Indno },
                    commandType: CommandType.StoredProcedure).ToList();

                return ViewItems;

            }
            catch (Exception _exe)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, _exe, "0", _dataLayer + "ViewIndentItemstransferDetails");
                throw _exe;
            }
        }

        /// <summary>
        /// Remarks for an indent come from spGetRemarksbyCCDetails and also use ViewIndents as the
        /// row type.
        /// </summary>
        public List<Data_Entities.PurchaseDataEntities.ViewIndents> ViewIndentRemarks(string Indno)
        {
            List<Data_Entities.PurchaseDataEntities.ViewIndents> ViewRemarks = new List<Data_Entities.PurchaseDataEntities.ViewIndents>();
            try
            {
                string query = "spGetRemarksbyCCDetails";
                ViewRemarks = dapperConnection.Query<Data_Entities.PurchaseDataEntities.ViewIndents>(query,
                    new { @IndentNo = Indno },
                    commandType: CommandType.StoredProcedure).ToList();

                return ViewRemarks;

            }
            catch (Exception _exe)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, _exe, "0", _dataLayer + "ViewIndentRemarks");
                throw _exe;
            }
        }

        /// <summary>
        /// Calls the same spGetCSKCCs with the same uid and Roleid as GetCostCenterCodes, and only
        /// the target type differs. A change to that procedure's columns therefore affects both
        /// mappings.
        /// </summary>
        public List<Data_Entities.PurchaseDataEntities.TransferCostCenters> GetTransferCostCenterCodes(string UID, string RID)
        {
            List<Data_Entities.PurchaseDataEntities.TransferCostCenters> Costcenters = new List<Data_Entities.PurchaseDataEntities.TransferCostCenters>();
            try
            {
                string query = "spGetCSKCCs";
                Costcenters = dapperConnection.Query<Data_Entities.PurchaseDataEntities.TransferCostCenters>(query,
                    new { @uid = UID, @Roleid = RID },
                    commandType: CommandType.StoredProcedure).ToList();

                return Costcenters;

            }
            catch (Exception _exe)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, _exe, "0", _dataLayer + "GetTransferCostCenterCodes");
                throw _exe;
            }


        }

        /// <summary>
        /// Transfer-side counterpart of ViewIndentGrid: it takes the same CC code and date-string
        /// inputs, sends them to spGetTransferDetail, and maps the rows onto Transfer.
        /// </summary>
        public List<Data_Entities.PurchaseDataEntities.Transfer> ViewTransferGrid(string CCode, string Fdate, string TDate)
        {
            List<Data_Entities.PurchaseDataEntities.Transfer> ViewIndent = new List<Data_Entities.PurchaseDataEntities.Transfer>();
            try
            {
                string query = "spGetTransferDetail";
                ViewIndent = dapperConnection.Query<Data_Entities.PurchaseDataEntities.Transfer>(query,
                    new { @Cc = CCode, @Fdate = Fdate, @Tdate = TDate },
                    commandType: CommandType.StoredProcedure).ToList();

                return ViewIndent;

            }
            catch (Exception _exe)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, _exe, "0", _dataLayer + "ViewTransferGrid");
                throw _exe;
            }
        }

        /// <summary>
        /// Returns the item lines of one transfer, looked up by reference number through
        /// spGetTransferItemsDetail.
        /// </summary>
        public List<Data_Entities.PurchaseDataEntities.Transfer> ViewTransferItemsDetails(string Refno)
        {
            List<Data_Entities.PurchaseDataEntities.Transfer> ViewItems = new List<Data_Entities.PurchaseDataEntities.Transfer>();
            try
            {
                string query = "spGetTransferItemsDetail";
                ViewItems = dapperConnection.Query<Data_Entities.PurchaseDataEntities.Transfer>(query,
                    new { @Refno = Refno },
                    commandType: CommandType.StoredProcedure).ToList();

                return ViewItems;

            }
            catch (Exception _exe)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, _exe, "0", _dataLayer + "ViewTransferItemsDetails");
                throw _exe;
            }
        }

        /// <summary>
        /// Returns the remarks for one transfer reference number, reusing the Transfer row type.
        /// </summary>
        public List<Data_Entities.PurchaseDataEntities.Transfer> ViewTransferItemsRemarks(string Refno)
        {
            List<Data_Entities.PurchaseDataEntities.Transfer> ViewRemarks = new List<Data_Entities.PurchaseDataEntities.Transfer>();
            try
            {
                string query = "spGetRemarksbyItemTransfer";
                ViewRemarks = dapperConnection.Query<Data_Entities.PurchaseDataEntities.Transfer>(query,
                    new { @Refno = Refno },
                    commandType: CommandType.StoredProcedure).ToList();

                return ViewRemarks;

            }
            catch (Exception _exe)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, _exe, "0", _dataLayer + "ViewTransferItemsRemarks");
                throw _exe;
            }
        }

        /// <summary>
        /// Returns the transfer-receipt grid rows for a role and a user. The property names RoleId
        /// and UId are sent as written.
        /// </summary>
        public List<Data_Entities.PurchaseDataEntities.TransferReciept> GetTransferRecieptDetails(string RoleId, string UId)
        {
            List<Data_Entities.PurchaseDataEntities.TransferReciept> TRDetails = new List<Data_Entities.PurchaseDataEntities.TransferReciept>();
            try
            {
                string query = "spGetItemTransferdetailsgrid";
                TRDetails = dapperConnection.Query<Data_Entities.PurchaseDataEntities.TransferReciept>(query,
                new { @RoleId = RoleId, @UId = UId },
                commandType: CommandType.StoredProcedure).ToList();

                return TRDetails;

            }
            catch (Exception _exe)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, _exe, "0", _dataLayer + "GetTransferRecieptDetails");
                throw _exe;
            }
        }

        /// <summary>
        /// Returns the detail rows for one reference number and a Type string. The procedure
        /// receives these as refno and Type and decides how Type affects the rows.
        /// </summary>
        public List<Data_Entities.PurchaseDataEntities.TransferReciept> GetTransferRecieptDataGrid(string Refno, string Type)
        {
            List<Data_Entities.PurchaseDataEntities.TransferReciept> TransDetails = new List<Data_Entities.PurchaseDataEntities.TransferReciept>();
            try
            {
                string query = "spGetTransferRecieptDataGrid";
                TransDetails = dapperConnection.Query<Data_Entities.PurchaseDataEntities.TransferReciept>(query,
                new { @refno = Refno, @Type = Type },
                commandType: CommandType.StoredProcedure).ToList();

                return TransDetails;

            }
            catch (Exception _exe)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, _exe, "0", _dataLayer + "GetTransferRecieptDataGrid");
                throw _exe;
            }
        }

        public string SaveTransferReciept(Data_Entities.PurchaseDataEntities.TransferReciept TR)
        {
            string result = "";
            try
            {
                Database sqlHelper = _namedDb;
                DbCommand _sqlCmd = sqlHelper.GetStoredProcCommand("spSaveTransferRecipt");
                _sqlCmd.CommandTimeout = _commandTimeOut;
                // The per-line values and their totals SumLostQty and SumDamagedQty are all sent
                // as strings, so only the procedure interprets them and checks them against each
                // other.
                sqlHelper.AddInParameter(_sqlCmd, "@Ids", DbType.String, TR.Rid);
                sqlHelper.AddInParameter(_sqlCmd, "@ICCCodes", DbType.String, TR.ICCCodes);
                sqlHelper.AddInParameter(_sqlCmd, "@ItemCodes", DbType.String, TR.ItemCodes);
                sqlHelper.AddInParameter(_sqlCmd, "@Amts", DbType.String, TR.Amts);
                sqlHelper.AddInParameter(_sqlCmd, "@IssuedQtys", DbType.String, TR.IssuedQtys);
                sqlHelper.AddInParameter(_sqlCmd, "@LostQtys", DbType.String, TR.LostQtys);
                sqlHelper.AddInParameter(_sqlCmd, "@DamagedQtys", DbType.String, TR.DamagedQtys);
                sqlHelper.AddInParameter(_sqlCmd, "@SumLostQty", DbType.String, TR.SumLostQty);
                sqlHelper.AddInParameter(_sqlCmd, "@SumDamagedQty", DbType.String, TR.SumDamagedQty);
                sqlHelper.AddInParameter(_sqlCmd, "@Refno", DbType.String, TR.RefNo);
                sqlHelper.AddInParameter(_sqlCmd, "@Date", DbType.String, TR.Date);
                sqlHelper.AddInParameter(_sqlCmd, "@Type", DbType.String, TR.Type);
                sqlHelper.AddInParameter(_sqlCmd, "@Indentno", DbType.String, TR.IndentNo);
                sqlHelper.AddInParameter(_sqlCmd, "@Remarks", DbType.String, TR.Remarks);
                sqlHelper.AddInParameter(_sqlCmd, "@Createdby", DbType.String, TR.CreatedBy);
                sqlHelper.AddInParameter(_sqlCmd, "@Roleid", DbType.String, TR.Roleid);
                // Both outputs are sized 100. @AddMRRNo is read only when the status matches.
                sqlHelper.AddOutParameter(_sqlCmd, "@AddITranStatus", DbType.String, 100);
                sqlHelper.AddOutParameter(_sqlCmd, "@AddMRRNo", DbType.String, 100);
                sqlHelper.ExecuteNonQuery(_sqlCmd);
                // Here the literal is "Submitted", with two t's. Example: a status of "Submitted"
                // with an @AddMRRNo of "7" gives "Submitted,7".
                var x = "Submitted";
                if (sqlHelper.GetParameterValue(_sqlCmd, "@AddITranStatus").ToString() == x)
                {
                    result = sqlHelper.GetParameterValue(_sqlCmd, "@AddITranStatus").ToString() + "," + sqlHelper.GetParameterValue(_sqlCmd, "@AddMRRNo").ToString();
                }
                else
                {
                    // Any non-matching status, including an empty one from DBNull, comes back with
                    // no comma.
                    result = sqlHelper.GetParameterValue(_sqlCmd, "@AddITranStatus").ToString();
                }
                return result;
            }
            catch (Exception ex)
            {
                // Rethrown without logging, as in the other Enterprise Library methods.
                throw ex;
            }
        }

        /// <summary>
        /// Returns the single string that CheckTransferWorkflow produces for an indent and a CC
        /// code. QuerySingleOrDefault takes the first column, returns null when there is no row,
        /// and throws when there is more than one row, so callers have to allow for null.
        /// </summary>
        public string CheckTransferWorkflow(string Indent, string CCCode)
        {
            string Cc = "";
            try
            {
                string query = "CheckTransferWorkflow";
                Cc = dapperConnection.QuerySingleOrDefault<string>(query,
                    new { @Indent = Indent, @ccCode = CCCode },
                    commandType: CommandType.StoredProcedure);
                return Cc;

            }
            catch (Exception _exe)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, _exe, "0", _dataLayer + "CheckTransferWorkflow");
                throw _exe;
            }
        }

        /// <summary>
        /// Returns the receipt grid for the "others" flow, filtered by role and user, with the
        /// anonymous properties named roleid and uid.
        /// </summary>
        public List<Data_Entities.PurchaseDataEntities.TransferReciept> GetTransferRecieptOthersDetails(string RoleId, string UID)
        {
            List<Data_Entities.PurchaseDataEntities.TransferReciept> GetTransferdetailslist = new List<Data_Entities.PurchaseDataEntities.TransferReciept>();
            try
            {
                string query = "spGetItemTransferdetailsothergrid";
                GetTransferdetailslist = dapperConnection.Query<Data_Entities.PurchaseDataEntities.TransferReciept>(query,
                new { @roleid = RoleId, @uid = UID },
                commandType: CommandType.StoredProcedure).ToList();

                return GetTransferdetailslist;

            }
            catch (Exception _exe)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, _exe, "0", _dataLayer + "GetTransferRecieptOthersDetails");
                throw _exe;
            }
        }

        public List<Data_Entities.PurchaseDataEntities.TransferReciept> GetTransferRecieptDataGridOthers(string Mrrno, string Type)
        {
            List<Data_Entities.PurchaseDataEntities.TransferReciept> TransDetailsotherlist = new List<Data_Entities.PurchaseDataEntities.TransferReciept>();
            try
            {
                string query = "spGetTransferRecieptOtherDataGrid";
                TransDetailsotherlist = dapperConnection.Query<Data_Entities.PurchaseDataEntities.TransferReciept>(query,
                new { @refno = Mrrno, @Type = Type },
                commandType: CommandType.StoredProcedure).ToList();

                return TransDetailsotherlist;

            }
            catch (Exception _exe)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, _exe, "0", _dataLayer + "GetTransferRecieptDataGridOthers");
                throw _exe;
            }
        }

        public string VerifyTransferRecieptother(Data_Entities.PurchaseDataEntities.TransferReciept tr)
        {
            string mrrno = "";
            try
            {
                Database sqlHelper = _namedDb;
                DbCommand _sqlCmd = sqlHelper.GetStoredProcCommand("spVerifyitemtransferother");
                _sqlCmd.CommandTimeout = _commandTimeOut;

                // Mrrno identifies the receipt; Remarks becomes @AprovalRemarks and Appstatus
                // becomes @Action.
                sqlHelper.AddInParameter(_sqlCmd, "@Mrr", DbType.String, tr.Mrrno);

                sqlHelper.AddInParameter(_sqlCmd, "@AprovalRemarks", DbType.String, tr.Remarks);
                sqlHelper.AddInParameter(_sqlCmd, "@Action", DbType.String, tr.Appstatus);
                sqlHelper.AddInParameter(_sqlCmd, "@SumLostQty", DbType.String, tr.SumLostQty);
                sqlHelper.AddInParameter(_sqlCmd, "@SumDamagedQty", DbType.String, tr.SumDamagedQty);
                sqlHelper.AddInParameter(_sqlCmd, "@RoleId", DbType.String, tr.Roleid);
                sqlHelper.AddInParameter(_sqlCmd, "@Createdby", DbType.String, tr.CreatedBy);

                // This output is sized 500, larger than the 100 used by the save methods' outputs.
                sqlHelper.AddOutParameter(_sqlCmd, "@TRresult", DbType.String, 500);
                sqlHelper.ExecuteNonQuery(_sqlCmd);
                // Both branches end up with the same text as @TRresult, so the method returns that
                // output unchanged and appends no number.
                if ((sqlHelper.GetParameterValue(_sqlCmd, "@TRresult")).ToString() == "Submitted")
                {
                    mrrno = "Submitted";
                }
                else
                {
                    mrrno = sqlHelper.GetParameterValue(_sqlCmd, "@TRresult").ToString();
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            // The return comes after the try block, so a value reaches the caller only when
            // execution succeeded; any exception is rethrown first.
            return mrrno;
        }

        /// <summary>
        /// Returns the remarks for one receipt, selected by Mrrno and mapped onto TransferReciept.
        /// </summary>
        public List<Data_Entities.PurchaseDataEntities.TransferReciept> GetItemsTransferOtherRemarks(string Mrrno)
        {
            List<Data_Entities.PurchaseDataEntities.TransferReciept> ItemsTransferOtherRemarkslist = new List<Data_Entities.PurchaseDataEntities.TransferReciept>();
            try
            {
                string query = "spGetItemsTransferRemarksOthers";
                ItemsTransferOtherRemarkslist = dapperConnection.Query<Data_Entities.PurchaseDataEntities.TransferReciept>(query,
                    new { @Mrrno = Mrrno },
                    commandType: CommandType.StoredProcedure).ToList();

                return ItemsTransferOtherRemarkslist;

            }
            catch (Exception _exe)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, _exe, "0", _dataLayer + "GetItemsTransferOtherRemarks");
                throw _exe;
            }
        }


        public string SaveVendorTransferReciept(Data_Entities.PurchaseDataEntities.TransferReciept TR)
        {
            string result = "";
            try
            {
                Database sqlHelper = _namedDb;
                DbCommand _sqlCmd = sqlHelper.GetStoredProcCommand("spSaveVendorTransferReciept");
                _sqlCmd.CommandTimeout = _commandTimeOut;
                sqlHelper.AddInParameter(_sqlCmd, "@Ids", DbType.String, TR.Rid);                
                sqlHelper.AddInParameter(_sqlCmd, "@Itemcodes", DbType.String, TR.ItemCodes);
                // RecievedQty is bound to both @NewQtys and @AssetQtys, so both receive the same
                // value. Basic supplies @Prices.
                sqlHelper.AddInParameter(_sqlCmd, "@NewQtys", DbType.String, TR.RecievedQty);
                sqlHelper.AddInParameter(_sqlCmd, "@AssetQtys", DbType.String, TR.RecievedQty);
                sqlHelper.AddInParameter(_sqlCmd, "@Prices", DbType.String, TR.Basic);
                sqlHelper.AddInParameter(_sqlCmd, "@Date", DbType.String, TR.Date);
                sqlHelper.AddInParameter(_sqlCmd, "@Remarks", DbType.String, TR.Remarks);
                // The totals SumRecievedQty and SumRaisedQty go to @ReceievedQty and @RaisedQty.
                // These parameter names must match the procedure's spelling exactly.
                sqlHelper.AddInParameter(_sqlCmd, "@ReceievedQty", DbType.String, TR.SumRecievedQty);
                sqlHelper.AddInParameter(_sqlCmd, "@RaisedQty", DbType.String, TR.SumRaisedQty);
                sqlHelper.AddInParameter(_sqlCmd, "@PONo", DbType.String, TR.PoNo);
                sqlHelper.AddInParameter(_sqlCmd, "@Createdby", DbType.String, TR.CreatedBy);
                sqlHelper.AddInParameter(_sqlCmd, "@Roleid", DbType.String, TR.Roleid);
                sqlHelper.AddOutParameter(_sqlCmd, "@AddITranStatus", DbType.String, 100);
                sqlHelper.AddOutParameter(_sqlCmd, "@AddMRRNo", DbType.String, 100);
                sqlHelper.ExecuteNonQuery(_sqlCmd);
                // Same exact, case-sensitive "Submitted" test as in SaveTransferReciept. Example:
                // "Submitted" with an @AddMRRNo of "12" gives "Submitted,12".
                var x = "Submitted";
                if (sqlHelper.GetParameterValue(_sqlCmd, "@AddITranStatus").ToString() == x)
                {
                    result = sqlHelper.GetParameterValue(_sqlCmd, "@AddITranStatus").ToString() + "," + sqlHelper.GetParameterValue(_sqlCmd, "@AddMRRNo").ToString();
                }
                else
                {
                    // A non-matching status is returned without a number, so a result with no
                    // comma shows the status did not match.
                    result = sqlHelper.GetParameterValue(_sqlCmd, "@AddITranStatus").ToString();
                }
                return result;
            }
            catch (Exception ex)
            {
                // Rethrown without logging.
                throw ex;
            }
        }

        /// <summary>
        /// Vendor counterpart of VerifyTransferRecieptother through
        /// spverifyitemtransferVendorothers. In addition it sends per-item codes, received and
        /// raised quantities, basics, and the receipt's type and status.
        /// </summary>
        public string verifyitemtransferVendorothers(Data_Entities.PurchaseDataEntities.TransferReciept tr)
        {
            string mrrno = "";
            try
            {
                Database sqlHelper = _namedDb;
                DbCommand _sqlCmd = sqlHelper.GetStoredProcCommand("spverifyitemtransferVendorothers");
                _sqlCmd.CommandTimeout = _commandTimeOut;

                sqlHelper.AddInParameter(_sqlCmd, "@Mrr", DbType.String, tr.Mrrno);

                sqlHelper.AddInParameter(_sqlCmd, "@AprovalRemarks", DbType.String, tr.Remarks);
                sqlHelper.AddInParameter(_sqlCmd, "@Action", DbType.String, tr.Appstatus);
                // The raised and received totals come before the per-item values; all are passed
                // as strings for the procedure to reconcile.
                sqlHelper.AddInParameter(_sqlCmd, "@SumRaisedQty", DbType.String, tr.SumRaisedQty);
                sqlHelper.AddInParameter(_sqlCmd, "@SumRecievedQty", DbType.String, tr.SumRecievedQty);
                sqlHelper.AddInParameter(_sqlCmd, "@ItemCodes", DbType.String, tr.ItemCodes);
                sqlHelper.AddInParameter(_sqlCmd, "@RecievedQtys", DbType.String, tr.RecievedQty);
                sqlHelper.AddInParameter(_sqlCmd, "@RaisedQtys", DbType.String, tr.RaisedQty);
                sqlHelper.AddInParameter(_sqlCmd, "@Basics", DbType.String, tr.Basic);
                sqlHelper.AddInParameter(_sqlCmd, "@MrrType", DbType.String, tr.Type);
                sqlHelper.AddInParameter(_sqlCmd, "@MrrStatus", DbType.String, tr.MrrStatus);
                sqlHelper.AddInParameter(_sqlCmd, "@RoleId", DbType.String, tr.Roleid);
                sqlHelper.AddInParameter(_sqlCmd, "@Createdby", DbType.String, tr.CreatedBy);

                // The output is sized 500, like the other verify method's.
                sqlHelper.AddOutParameter(_sqlCmd, "@TRresult", DbType.String, 500);
                sqlHelper.ExecuteNonQuery(_sqlCmd);
                // Both branches return @TRresult as text, so "Submitted" and every other result
                // reach the caller unchanged.
                if ((sqlHelper.GetParameterValue(_sqlCmd, "@TRresult")).ToString() == "Submitted")
                {
                    mrrno = "Submitted";
                }
                else
                {
                    mrrno = sqlHelper.GetParameterValue(_sqlCmd, "@TRresult").ToString();
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            // Reached only when no exception was thrown; it returns the output text assigned
            // above.
            return mrrno;
        }
        #endregion

    }
}
