/*
 * Reads and writes purchase indents. Reads run stored procedures, plus one inline query, through
 * the Dapper connection and map the rows to Indent, ItemCategoryTypeIndent or IndentDefineType.
 * Writes build Enterprise Library stored-procedure commands on _namedDb, with input parameters and
 * string output parameters that carry a status. Every read logs a failure through _logHelper, with
 * _dataLayer plus a method name as the label, before rethrowing; every write rethrows without
 * logging. Writes report success by the exact output text "Submited", except VerifyIndent, which
 * checks "Submitted". SaveIndent and SaveIndentCSK add the new indent number after a comma.
 */
using Dapper;
using TalvaroTestApplication.Utilities;
using EltaLin.DataLayer.Data_Entities.PurchaseDataEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace EltaLin.DataLayer
{
    public partial class PurchaseDataLayer
    {
        /// <summary>
        /// Runs spGetIndentCategoryDetails with CType as the only parameter and maps each row to
        /// ItemCategoryTypeIndent.
        /// </summary>
        public List<ItemCategoryTypeIndent> GetIndentcategoriesDetails(string CType)
        {
            // Stays empty only when the procedure returns no rows; a failure rethrows and never
            // reaches the return.
            List<ItemCategoryTypeIndent> _iUser = new List<ItemCategoryTypeIndent>();
            try
            {
                string strSp = "spGetIndentCategoryDetails";
                // Passing true for buffered reads every row before ToList, so the reader is
                // finished when the method returns.
                _iUser = dapperConnection.Query<ItemCategoryTypeIndent>(strSp, new { CType = CType }, null, true, null, CommandType.StoredProcedure).ToList();
            }
            catch (Exception Ex)
            {
                // The log call comes first so the failure is recorded under this method's label
                // before the exception leaves the data layer.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, Ex, "0", _dataLayer + "GetIndentcategoriesDetails");
                throw Ex;
            }
            return _iUser;
        }

        /// <summary>
        /// Runs spGetAutoCompleteDetails with the prefix, type and category strings passed straight
        /// through as Pfx, Typ and Cat, and returns every matching row as an Indent.
        /// </summary>
        public List<Indent> GetAutoComplete(string Pfx, string Typ, string Cat)
        {
            List<Indent> _iUser = new List<Indent>();
            try
            {
                string strSp = "spGetAutoCompleteDetails";
                _iUser = dapperConnection.Query<Indent>(strSp, new { Pfx = Pfx, Typ = Typ, Cat = Cat }, null, true, null, CommandType.StoredProcedure).ToList();
            }
            catch (Exception Ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, Ex, "0", _dataLayer + "GetAutoComplete");
                throw Ex;
            }
            return _iUser;
        }

        /// <summary>
        /// Adds one item code to a cost center through spInsertIndentItems and returns the
        /// procedure's status text.
        /// </summary>
        public string SaveIndentItems(Indent Cat)
        {
            string result = "";
            try
            {
                Database db = this._namedDb;
                // Writes go through the Enterprise Library Database rather than Dapper because
                // they need named output parameters read back after execution.
                System.Data.Common.DbCommand dbCommand = db.GetStoredProcCommand("spInsertIndentItems");
                dbCommand.CommandTimeout = _commandTimeOut;
                db.AddInParameter(dbCommand, "@ItemCode", DbType.String, Cat.ItemCode);
                db.AddInParameter(dbCommand, "@CCCode", DbType.String, Cat.Costcenter);
                // The output is sized to 500 characters and holds either "Submited" or the
                // procedure's own message.
                db.AddOutParameter(dbCommand, "@AddItemsResult", DbType.String, 500);
                db.ExecuteNonQuery(dbCommand);
                // Both branches return the same output text, so the result is always the
                // procedure's status string. If the output comes back as DBNull, the result is an
                // empty string.
                if (db.GetParameterValue(dbCommand, "@AddItemsResult").ToString() == "Submited")
                {
                    result = "Submited";
                }
                else
                {
                    result = db.GetParameterValue(dbCommand, "@AddItemsResult").ToString();
                }
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            return result;
        }

        /// <summary>
        /// Lists the item codes for one cost center by passing CCode to spGetItemCodesdetailsbyCC.
        /// </summary>
        public List<Indent> GetItemCodesbyCC(string CCode)
        {
            List<Indent> _iUser = new List<Indent>();
            try
            {
                string strSp = "spGetItemCodesdetailsbyCC";
                _iUser = dapperConnection.Query<Indent>(strSp, new { CCode = CCode }, null, true, null, CommandType.StoredProcedure).ToList();
            }
            catch (Exception Ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, Ex, "0", _dataLayer + "GetItemCodesbyCC");
                throw Ex;
            }
            return _iUser;
        }

        /// <summary>
        /// Removes one indent list entry by its IndentListId through spDeleteIndentItem, passing no
        /// cost center; DeleteReturnIndentItem calls the same procedure with one.
        /// </summary>
        public string DeleteIndentItem(Indent Ind)
        {
            string result = null;
            try
            {
                Database db = this._namedDb;
                System.Data.Common.DbCommand dbCommand = db.GetStoredProcCommand("spDeleteIndentItem");
                dbCommand.CommandTimeout = _commandTimeOut;
                db.AddInParameter(dbCommand, "@Indentlistid", DbType.String, Ind.IndentListId);
                db.AddOutParameter(dbCommand, "@DeleteIndStatus", DbType.String, 500);
                db.ExecuteNonQuery(dbCommand);
                // Callers must match the exact spelling "Submited" to detect success; any other
                // text is the procedure's message, passed through unchanged.
                if (db.GetParameterValue(dbCommand, "@DeleteIndStatus").ToString() == "Submited")
                {
                    result = "Submited";
                }
                else
                {
                    result = db.GetParameterValue(dbCommand, "@DeleteIndStatus").ToString();
                }
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            return result;
        }

        /// <summary>
        /// Saves a whole indent through spSaveIndent. The list fields IndentListIds, Quantitys and
        /// Amounts each go in as a single string, and the procedure alone decides how to split
        /// them.
        /// </summary>
        public string SaveIndent(Indent Ind)
        {
            string result = null;
            try
            {
                Database db = this._namedDb;
                System.Data.Common.DbCommand dbCommand = db.GetStoredProcCommand("spSaveIndent");
                dbCommand.CommandTimeout = _commandTimeOut;
                db.AddInParameter(dbCommand, "@IndentListids", DbType.String, Ind.IndentListIds);
                db.AddInParameter(dbCommand, "@Qtys", DbType.String, Ind.Quantitys);
                db.AddInParameter(dbCommand, "@Amts", DbType.String, Ind.Amounts);
                db.AddInParameter(dbCommand, "@TotalAmt", DbType.String, Ind.TotalAmount);
                // Every input, including the date and the total amount, is bound as DbType.String,
                // so the procedure does the type conversion.
                db.AddInParameter(dbCommand, "@Date", DbType.String, Ind.Date);
                db.AddInParameter(dbCommand, "@Remarks", DbType.String, Ind.Remarks);
                db.AddInParameter(dbCommand, "@CCCode", DbType.String, Ind.Costcenter);
                db.AddInParameter(dbCommand, "@Createdby", DbType.String, Ind.Createdby);
                db.AddInParameter(dbCommand, "@Roleid", DbType.String, Ind.RoleID);
                db.AddOutParameter(dbCommand, "@AddIndentStatus", DbType.String, 100);
                // This second output carries the indent number and is read only when the status
                // reports success.
                db.AddOutParameter(dbCommand, "@AddIndentNo", DbType.String, 100);
                db.ExecuteNonQuery(dbCommand);
                var temp = "Submited";
                if (db.GetParameterValue(dbCommand, "@AddIndentStatus").ToString() == temp)
                {

                    // Example: if the status is "Submited" and the number output is "IND/12", the
                    // caller receives "Submited,IND/12" and must split on the first comma to get
                    // the number.
                    result = db.GetParameterValue(dbCommand, "@AddIndentStatus").ToString() + "," + db.GetParameterValue(dbCommand, "@AddIndentNo").ToString();
                }
                else
                {
                    // On failure only the status text is returned, with no comma part, which lets
                    // callers tell the two cases apart.
                    result = db.GetParameterValue(dbCommand, "@AddIndentStatus").ToString();
                }
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            return result;
        }

        /// <summary>
        /// Works like SaveIndent but calls spSaveCSKIndent, which replaces the single quantity list
        /// with issued, purchased and total quantity lists. It also sends an issued-quantity sum
        /// and three further lists for item codes, cost center codes and quantities.
        /// </summary>
        public string SaveIndentCSK(Indent Ind)
        {
            string result = null;
            try
            {
                Database db = this._namedDb;
                System.Data.Common.DbCommand dbCommand = db.GetStoredProcCommand("spSaveCSKIndent");
                dbCommand.CommandTimeout = _commandTimeOut;
                db.AddInParameter(dbCommand, "@IndentListids", DbType.String, Ind.IndentListIds);
                db.AddInParameter(dbCommand, "@IssuedQtys", DbType.String, Ind.IssuedQty);
                db.AddInParameter(dbCommand, "@PurchasedQtys", DbType.String, Ind.PurchasedQty);
                // IssuedQty, PurchasedQty and TotalQty are passed as separate strings; their
                // lengths are not checked here, so the procedure must cope with any mismatch.
                db.AddInParameter(dbCommand, "@TotalQtys", DbType.String, Ind.TotalQty); 
                db.AddInParameter(dbCommand, "@Amts", DbType.String, Ind.Amounts);
                db.AddInParameter(dbCommand, "@TotalAmt", DbType.String, Ind.TotalAmount);
                db.AddInParameter(dbCommand, "@SumIssuedQty", DbType.String, Ind.SumIssuedQty);
                db.AddInParameter(dbCommand, "@CCCode", DbType.String, Ind.Costcenter);
                db.AddInParameter(dbCommand, "@TItemCodes", DbType.String, Ind.TItemCodes);
                db.AddInParameter(dbCommand, "@TCCCodes", DbType.String, Ind.TCCCodes);
                db.AddInParameter(dbCommand, "@TQtys", DbType.String, Ind.TQtys);
                db.AddInParameter(dbCommand, "@Date", DbType.String, Ind.Date);
                db.AddInParameter(dbCommand, "@Remarks", DbType.String, Ind.Remarks);
                db.AddInParameter(dbCommand, "@Createdby", DbType.String, Ind.Createdby);
                db.AddInParameter(dbCommand, "@Roleid", DbType.String, Ind.RoleID);
                db.AddOutParameter(dbCommand, "@AddIndentStatus", DbType.String, 100);
                db.AddOutParameter(dbCommand, "@AddIndentNo", DbType.String, 100);
                db.ExecuteNonQuery(dbCommand);
                var temp = "Submited";
                // Success yields "Submited,<number>" just as in SaveIndent; any other status is
                // returned alone.
                if (db.GetParameterValue(dbCommand, "@AddIndentStatus").ToString() == temp)
                {

                    result = db.GetParameterValue(dbCommand, "@AddIndentStatus").ToString() + "," + db.GetParameterValue(dbCommand, "@AddIndentNo").ToString();
                }
                else
                {
                    result = db.GetParameterValue(dbCommand, "@AddIndentStatus").ToString();
                }
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            return result;
        }

        /// <summary>
        /// Loads the indent grid for a role and user by calling spGetIndentdetailsgrid with a third
        /// value, Roleids, worked out first.
        /// </summary>
        public List<Indent> VerifyIndentCreationGrid(string Roleid, string Created, string Userid)
        {
            string Roleids = "";
            List<Indent> _iUser = new List<Indent>();
            try
            {
                string sqlQuery = "";
                // Only role ids "108" and "122" trigger the ApplicableForCC lookup; every other
                // role skips the query and falls through to "No".
                if (Roleid == "108" || Roleid == "122")
                {
                    string sqlQcC = "Select ApplicableForCC from UserRole where UserRoleID=@Roleid";
                    // QuerySingleOrDefault returns null when no UserRole row matches, and throws
                    // if more than one row does.
                    sqlQuery = dapperConnection.QuerySingleOrDefault<string>(sqlQcC, new { Roleid = Roleid });
                }
                else
                {
                    sqlQuery = null;
                }
                // Example: Roleid "108" whose UserRole row holds "Yes" sends Roleids = "Yes".
                // Roleid "5", a missing row, or a NULL column all send "No".
                if (sqlQuery == null)
                {
                    Roleids = "No";
                }
                else
                {
                    Roleids = sqlQuery;
                }

                string strSp = "spGetIndentdetailsgrid";
                // Roleid goes to the procedure unchanged alongside the derived Roleids, so the
                // procedure sees both the role and its cost-center flag.
                _iUser = dapperConnection.Query<Indent>(strSp, new { Roleid = Roleid, Userid = Userid, Roleids = Roleids }, null, true, null, CommandType.StoredProcedure).ToList();
            }
            catch (Exception Ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, Ex, "0", _dataLayer + "GetVerificationhsnDetails");
                throw Ex;
            }
            return _iUser;
        }

        /// <summary>
        /// Fetches the indent definition types for a cost center from spGetIndentDefineTypeDetails.
        /// </summary>
        public List<IndentDefineType> GetIndentDefineType(string CCode)
        {
            List<IndentDefineType> _iUser = new List<IndentDefineType>();
            try
            {
                string strSp = "spGetIndentDefineTypeDetails";
                _iUser = dapperConnection.Query<IndentDefineType>(strSp, new { CCode = CCode }, null, true, null, CommandType.StoredProcedure).ToList();
            }
            catch (Exception Ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, Ex, "0", _dataLayer + "GetIndentDefineType");
                throw Ex;
            }
            return _iUser;
        }

        /// <summary>
        /// Lists the item lines of one indent by passing its number to spGetItemCodesbyCCDetails;
        /// GetItemCodesbyCSKDetails calls the same procedure but adds a Role.
        /// </summary>
        public List<Indent> GetItemCodesbyCCDetails(string Indent)
        {
            List<Indent> _iUser = new List<Indent>();
            try
            {
                string strSp = "spGetItemCodesbyCCDetails";
                _iUser = dapperConnection.Query<Indent>(strSp, new { Indent = Indent }, null, true, null, CommandType.StoredProcedure).ToList();
            }
            catch (Exception Ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, Ex, "0", _dataLayer + "GetItemCodesbyCCDetails");
                throw Ex;
            }
            return _iUser;
        }

        /// <summary>
        /// The argument is bound under the parameter name IndentNo, not Indent, because that is the
        /// name this call supplies to spGetRemarksbyCCDetails.
        /// </summary>
        public List<Indent> GetRemarksbyCCDetails(string Indent)
        {
            List<Indent> _iUser = new List<Indent>();
            try
            {
                string strSp = "spGetRemarksbyCCDetails";
                _iUser = dapperConnection.Query<Indent>(strSp, new { IndentNo = Indent }, null, true, null, CommandType.StoredProcedure).ToList();
            }
            catch (Exception Ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, Ex, "0", _dataLayer + "GetRemarksbyCCDetails");
                throw Ex;
            }
            return _iUser;
        }

        /// <summary>
        /// Loads the verification view of one indent for a role through
        /// spGetVerificationIndentbyCode.
        /// </summary>
        public Indent GetVerificationIndentbyCode(string Indent,int RoleId)
        {
            Indent indent = new Indent();
            try
            {
                string strSp = "spGetVerificationIndentbyCode";
                // QuerySingle throws when the procedure returns zero rows or more than one, so on
                // success the freshly created Indent is always replaced and never returned empty.
                indent = dapperConnection.QuerySingle<Indent>(strSp, new { Indent = Indent,RoleId= RoleId }, null, null, CommandType.StoredProcedure);
            }
            catch (Exception Ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, Ex, "0", _dataLayer + "GetVerificationIndentbyCode");
                throw Ex;
            }
            return indent;
        }

        /// <summary>
        /// Reads the stored amount and type of an indent with an inline parameterised query instead
        /// of a stored procedure.
        /// </summary>
        public List<Indent> GetItemCodesSubtotalDetails(string Indent)
        {
            List<Indent> _iUser = new List<Indent>();
            try
            {
                // The cast to Decimal(15,2) rounds the amount to two places; only TotalAmount and
                // IndentType are filled on each returned Indent.
                var sqlClteral = "select Cast(amount as Decimal(15,2)) as TotalAmount,IndentType as IndentType from Indents where IndentNo=@Indent ";
                // A null command type makes Dapper run the string as plain SQL text; AsList hands
                // back the buffered list.
                _iUser = dapperConnection.Query<Indent>(sqlClteral, new { Indent = Indent }, null, true, null, null).AsList();
            }
            catch (Exception Ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, Ex, "0", _dataLayer + "GetItemCodesbyCCDetails");
                throw Ex;
            }
            return _iUser;
        }

        /// <summary>
        /// Records a verifier's decision on an indent through spVerifyIndent and returns the
        /// procedure's status text.
        /// </summary>
        public string VerifyIndent(Indent IC)
        {
            string result = "";
            try
            {
                Database db = this._namedDb;
                System.Data.Common.DbCommand dbCommand = db.GetStoredProcCommand("spVerifyIndent");
                dbCommand.CommandTimeout = _commandTimeOut;
                // The same Rowid value fills @Rid, @Nids and @Newids, and Qtys fills both @NewQtys
                // and @NQty.
                db.AddInParameter(dbCommand, "@Rid", DbType.String, IC.Rowid);
                db.AddInParameter(dbCommand, "@Nids", DbType.String, IC.Rowid);
                db.AddInParameter(dbCommand, "@Newids", DbType.String, IC.Rowid);
                db.AddInParameter(dbCommand, "@NewQtys", DbType.String, IC.Qtys);
                db.AddInParameter(dbCommand, "@NQty", DbType.String, IC.Qtys);
                db.AddInParameter(dbCommand, "@Basics", DbType.String, IC.Basics);
                db.AddInParameter(dbCommand, "@Amounts", DbType.String, IC.Amts);
                db.AddInParameter(dbCommand, "@Totalqty", DbType.String, IC.TotalQtys);
                db.AddInParameter(dbCommand, "@TItemCodes", DbType.String, IC.TItemCodes);
                db.AddInParameter(dbCommand, "@TCCCodes", DbType.String, IC.TCCCodes);
                db.AddInParameter(dbCommand, "@TQtys", DbType.String, IC.TQtys);
                db.AddInParameter(dbCommand, "@IndentNo", DbType.String, IC.Indentno);
                db.AddInParameter(dbCommand, "@AprovalRemarks", DbType.String, IC.Remarks);
                // Appstatus is sent as @Action, and Remarks as the approval remarks.
                db.AddInParameter(dbCommand, "@Action", DbType.String, IC.Appstatus);
                db.AddInParameter(dbCommand, "@RoleId", DbType.String, IC.RoleID);
                db.AddInParameter(dbCommand, "@Createdby", DbType.String, IC.Createdby);
                db.AddOutParameter(dbCommand, "@ICresult", DbType.String, 500);
                db.ExecuteNonQuery(dbCommand);
                // This method checks "Submitted" with a double t, unlike the other writes, yet the
                // result is still just the output text in both branches.
                if (db.GetParameterValue(dbCommand, "@ICresult").ToString() == "Submitted")
                {
                    result = "Submitted";
                }
                else
                {
                    result = db.GetParameterValue(dbCommand, "@ICresult").ToString();
                }
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            return result;
        }


        /// <summary>
        /// Calls spGetItemCodesbyCCDetails with both the indent number and a Role, so rows can vary
        /// by role.
        /// </summary>
        public List<Indent> GetItemCodesbyCSKDetails(string Indent, string Role)
        {
            List<Indent> _iUser = new List<Indent>();
            try
            {
                string strSp = "spGetItemCodesbyCCDetails";
                _iUser = dapperConnection.Query<Indent>(strSp, new { Indent = Indent, Role = Role }, null, true, null, CommandType.StoredProcedure).ToList();
            }
            catch (Exception Ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, Ex, "0", _dataLayer + "GetItemCodesbyCSKDetails");
                throw Ex;
            }
            return _iUser;
        }

        /// <summary>
        /// Returns the single indent-level row for the MOID and role from spGetIndentLevels; like
        /// GetVerificationIndentbyCode, it throws unless exactly one row comes back.
        /// </summary>
        public Indent GetIndentLevels(string MOID,string Roleid)
        {
            Indent indent = new Indent();
            try
            {
                string strSp = "spGetIndentLevels";
                indent = dapperConnection.QuerySingle<Indent>(strSp, new { MOID = MOID,Roleid= Roleid }, null, null, CommandType.StoredProcedure);
            }
            catch (Exception Ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, Ex, "0", _dataLayer + "GetIndentLevels");
                throw Ex;
            }
            return indent;
        }

        /// <summary>
        /// Lists indent items for a role through spGetItemCodesbyPUMDetails, with the same
        /// parameters as the CSK and other-details variants.
        /// </summary>
        public List<Indent> GetItemCodesbyPUMDetails(string Indent,string Role)
        {
            List<Indent> _iUser = new List<Indent>();
            try
            {
                string strSp = "spGetItemCodesbyPUMDetails";
                _iUser = dapperConnection.Query<Indent>(strSp, new { Indent = Indent , Role = Role }, null, true, null, CommandType.StoredProcedure).ToList();
            }
            catch (Exception Ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, Ex, "0", _dataLayer + "GetItemCodesbyPUMDetails");
                throw Ex;
            }
            return _iUser;
        }

        /// <summary>
        /// Same shape as the PUM variant but calls spGetItemCodesbyOthersDetails.
        /// </summary>
        public List<Indent> GetItemCodesbyOtherDetails(string Indent, string Role)
        {
            List<Indent> _iUser = new List<Indent>();
            try
            {
                string strSp = "spGetItemCodesbyOthersDetails";
                _iUser = dapperConnection.Query<Indent>(strSp, new { Indent = Indent, Role = Role }, null, true, null, CommandType.StoredProcedure).ToList();
            }
            catch (Exception Ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, Ex, "0", _dataLayer + "GetItemCodesbyOtherDetails");
                throw Ex;
            }
            return _iUser;
        }
        /// <summary>
        /// Adds an item code to an existing indent through spUpdateIndentItems. It differs from
        /// SaveIndentItems only by also sending the indent number.
        /// </summary>
        public string SaveUpdateIndentItems(Indent Cat)
        {
            string result = "";
            try
            {
                Database db = this._namedDb;
                System.Data.Common.DbCommand dbCommand = db.GetStoredProcCommand("spUpdateIndentItems");
                dbCommand.CommandTimeout = _commandTimeOut;
                db.AddInParameter(dbCommand, "@ItemCode", DbType.String, Cat.ItemCode);
                db.AddInParameter(dbCommand, "@IndentNo", DbType.String, Cat.Indentno);
                db.AddInParameter(dbCommand, "@CCCode", DbType.String, Cat.Costcenter);
                db.AddOutParameter(dbCommand, "@AddItemsResult", DbType.String, 500);
                db.ExecuteNonQuery(dbCommand);
                // As in SaveIndentItems, both branches give the output text itself, so the
                // comparison does not change the result.
                if (db.GetParameterValue(dbCommand, "@AddItemsResult").ToString() == "Submited")
                {
                    result = "Submited";
                }
                else
                {
                    result = db.GetParameterValue(dbCommand, "@AddItemsResult").ToString();
                }
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            return result;
        }
        public string DeleteReturnIndentItem(Indent Ind)
        {
            string result = null;
            try
            {
                Database db = this._namedDb;
                System.Data.Common.DbCommand dbCommand = db.GetStoredProcCommand("spDeleteIndentItem");
                dbCommand.CommandTimeout = _commandTimeOut;
                db.AddInParameter(dbCommand, "@Indentlistid", DbType.String, Ind.IndentListId);
                db.AddInParameter(dbCommand, "@CostCenter", DbType.String, Ind.Costcenter);
                db.AddOutParameter(dbCommand, "@DeleteIndStatus", DbType.String, 500);
                db.ExecuteNonQuery(dbCommand);
                if (db.GetParameterValue(dbCommand, "@DeleteIndStatus").ToString() == "Submited")
                {
                    result = "Submited";
                }
                else
                {
                    result = db.GetParameterValue(dbCommand, "@DeleteIndStatus").ToString();
                }
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            return result;
        }

        /// <summary>
        /// Re-saves a returned indent through spReturnUpdateIndent. It takes the same list strings
        /// as SaveIndent plus the existing indent number, and sends no date.
        /// </summary>
        public string ReturnUpdateIndent(Indent Ind)
        {
            string result = null;
            try
            {
                Database db = this._namedDb;
                System.Data.Common.DbCommand dbCommand = db.GetStoredProcCommand("spReturnUpdateIndent");
                dbCommand.CommandTimeout = _commandTimeOut;
                db.AddInParameter(dbCommand, "@IndentListids", DbType.String, Ind.IndentListIds);
                db.AddInParameter(dbCommand, "@Qtys", DbType.String, Ind.Quantitys);
                db.AddInParameter(dbCommand, "@Amts", DbType.String, Ind.Amounts);
                db.AddInParameter(dbCommand, "@TotalAmt", DbType.String, Ind.TotalAmount);
                db.AddInParameter(dbCommand, "@Remarks", DbType.String, Ind.Remarks);
                db.AddInParameter(dbCommand, "@IndentNo", DbType.String, Ind.Indentno);
                db.AddInParameter(dbCommand, "@CCCode", DbType.String, Ind.Costcenter);
                db.AddInParameter(dbCommand, "@Createdby", DbType.String, Ind.Createdby);
                db.AddInParameter(dbCommand, "@Roleid", DbType.String, Ind.RoleID);
                // Only a status output is declared, because the indent number is already known, so
                // success returns plain "Submited" with no number appended.
                db.AddOutParameter(dbCommand, "@AddIndentStatus", DbType.String, 100);
                db.ExecuteNonQuery(dbCommand);
                var temp = "Submited";
                if (db.GetParameterValue(dbCommand, "@AddIndentStatus").ToString() == temp)
                {

                    result = "Submited";
                }
                else
                {
                    result = db.GetParameterValue(dbCommand, "@AddIndentStatus").ToString();
                }
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            return result;
        }
    }
}
