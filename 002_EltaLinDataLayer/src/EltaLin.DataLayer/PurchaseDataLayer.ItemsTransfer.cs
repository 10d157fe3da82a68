/*
 * Reads and writes the item-transfer records that move items between cost centers. Every read goes
 * through dapperConnection, either to a stored procedure or to inline SQL, and Dapper maps the
 * columns onto entity properties with matching names. Every write builds an Enterprise Library
 * stored-procedure command on _namedDb, runs it with _commandTimeOut and returns the text the
 * procedure puts in a string output parameter. Read methods log through _logHelper, tagged with
 * _dataLayer plus a label, and then rethrow. Write methods rethrow without logging, so callers see
 * the same exception in both cases.
 */
using Dapper;
using EltaLin.DataLayer.Data_Entities;
using EltaLin.DataLayer.Data_Entities.PurchaseDataEntities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using TalvaroTestApplication.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;


namespace EltaLin.DataLayer

{
    public partial class PurchaseDataLayer
    {
        /// <summary>
        /// Returns the rows of spGetIndentCCGridview untyped. Each element is a Dapper dynamic row
        /// whose members are the column names the procedure returns, so callers must know that
        /// column set.
        /// </summary>
        public List<dynamic> GetIndentCCGridview(string CCCodes, string Indentno, string CCCode)
        {
            List<dynamic> Data = new List<dynamic>();
            try
            {
                var sql = "spGetIndentCCGridview";

                // Dapper binds each property of the anonymous object to the procedure parameter of
                // the same name. commandTimeout null leaves the timeout to Dapper's default
                // instead of _commandTimeOut.
                Data = dapperConnection.Query<dynamic>(sql, new
                {
                    CCCodes = CCCodes,
                    Indentno = Indentno,
                    CCCode = CCCode
                }
                , commandTimeout: null
                , commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetItemCodesbyCSKDetails");
                throw ex;
            }
            return Data;
        }

        /// <summary>
        /// Looks up the type of one cost center as Indent rows. An unknown code gives an empty list
        /// rather than null.
        /// </summary>
        public List<Indent> GetCostCenterType(string CCType)
        {
            List<Indent> Data = new List<Indent>();
            try
            {
                // The argument named CCType is matched against CC_Code. The alias CCType makes
                // Dapper fill the CCType property of each result.
                var sql = "Select CC_Type as CCType from Cost_Center where CC_Code=@CCType";

                Data = dapperConnection.Query<Indent>(sql, new { CCType = CCType }).AsList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetCostCenterType");
                throw ex;
            }
            return Data;
        }

        /// <summary>
        /// Fetches one row of level data for MOID and Roleid from spGetIndentLevels.
        /// GetItemtransferLevels calls the same procedure with the same parameters.
        /// </summary>
        public Data_Entities.PurchaseDataEntities.ItemsTransfer GetIndentLevelsIT(string MOID, string Roleid)
        {
            Data_Entities.PurchaseDataEntities.ItemsTransfer Data = new Data_Entities.PurchaseDataEntities.ItemsTransfer();
            try
            {
                var sql = "spGetIndentLevels";
                // QuerySingle throws when the procedure returns zero rows or more than one. In
                // both cases the catch logs the exception and rethrows it, so the empty entity
                // created above is never returned.
                Data = dapperConnection.QuerySingle<Data_Entities.PurchaseDataEntities.ItemsTransfer>(sql, new
                {
                    MOID = MOID,
                    Roleid = Roleid
                },
                commandTimeout: null, commandType: CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetIndentLevelsIT");
                throw ex;
            }
            return Data;
        }

        /// <summary>
        /// Lists the cost centers the user and role may transfer from, mapped to FromCC.
        /// GetCentralCostCenterCodesITTO calls the same procedure with an extra toCCCode parameter.
        /// </summary>
        public List<FromCC> GetCentralCostCenterMenuIT(string UID, string RID)
        {
            List<FromCC> Data = new List<FromCC>();
            try
            {
                var sql = "spGetCSKCCs";
                // The procedure's parameter names are lower-case uid and roleid. The anonymous
                // property names must match them, not the C# argument names.
                Data = dapperConnection.Query<FromCC>(sql, new
                {
                    uid = UID,
                    roleid = RID
                }
                , commandTimeout: null
                , commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetCentralCostCenterMenuIT");
                throw ex;
            }
            return Data;
        }

        /// <summary>
        /// Reads the category list for item transfers. The procedure takes no parameters, so the
        /// result depends only on the database.
        /// </summary>
        public List<ItemCategoryTypeIndent> GetIndentcategoriesDetailsIT()
        {
            List<ItemCategoryTypeIndent> Data = new List<ItemCategoryTypeIndent>();
            try
            {
                var sql = "spGetIndentCategoryDetailsIT";
                Data = dapperConnection.Query<ItemCategoryTypeIndent>(sql
                , commandTimeout: null
                , commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetIndentcategoriesDetailsIT");
                throw ex;
            }
            return Data;
        }

        /// <summary>
        /// Supplies autocomplete suggestions for an item search. The four short arguments are
        /// renamed to the procedure's Prefix, Type, Category and Cctype parameters here, so the
        /// argument order matters to callers.
        /// </summary>
        public List<ItemsTransfer> GetAutoCompleteItemTransfer(string Pfx, string Typ, string Cat, string CC)
        {
            List<ItemsTransfer> Data = new List<ItemsTransfer>();
            try
            {
                var sql = "spGetAutoCompleteItemsTransfer";
                Data = dapperConnection.Query<ItemsTransfer>(sql, new
                {
                    Prefix = Pfx,
                    Type = Typ,
                    Category = Cat,
                    Cctype = CC
                }
                , commandTimeout: null
                , commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetAutoComplete");
                throw ex;
            }
            return Data;
        }

        /// <summary>
        /// Same query as GetCostCenterType, but mapped to ItemsTransfer so that the item-transfer
        /// screens get CCType on their own entity.
        /// </summary>
        public List<ItemsTransfer> GetCostCenterTypeIT(string CCType)
        {
            List<ItemsTransfer> Data = new List<ItemsTransfer>();
            try
            {
                var sql = "Select CC_Type as CCType from Cost_Center where CC_Code=@CCType";
                // Zero matching rows gives an empty list. A duplicated CC_Code would give one
                // element per row.
                Data = dapperConnection.Query<ItemsTransfer>(sql, new { CCType = CCType }).AsList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetCostCenterTypeIT");
                throw ex;
            }
            return Data;
        }

        /// <summary>
        /// Adds one item (ItemCode) to the pending transfer list of the cost center in FromCC
        /// through spInsertItemsTransferItems.
        /// </summary>
        public string SaveItemsTransferItems(Data_Entities.PurchaseDataEntities.ItemsTransfer Cat)
        {
            string Data = "";
            try
            {
                var dbCommand = _namedDb.GetStoredProcCommand("spInsertItemsTransferItems");
                dbCommand.CommandTimeout = this._commandTimeOut;
                _namedDb.AddInParameter(dbCommand, "@ItemCode", DbType.String, Cat.ItemCode);
                _namedDb.AddInParameter(dbCommand, "@CCCode", DbType.String, Cat.FromCC);
                // The procedure reports its outcome in this 500-character output string instead of
                // a result set.
                _namedDb.AddOutParameter(dbCommand, "@AddItemsResult", DbType.String, 500);
                _namedDb.ExecuteNonQuery(dbCommand);

                // Both branches return the output text unchanged, and the comparison only matches
                // the literal "Submited". If the procedure leaves the parameter unset, its DBNull
                // value converts to an empty string.
                if (_namedDb.GetParameterValue(dbCommand, "@AddItemsResult").ToString() == "Submited")
                {
                    Data = "Submited";
                }
                else
                {
                    Data = _namedDb.GetParameterValue(dbCommand, "@AddItemsResult").ToString();
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return Data;
        }

        /// <summary>
        /// Lists the transfer lines of a cost center for a role. Type is sent as an explicit null,
        /// which distinguishes this call from GetItemTransferDetailscsk, where Type is "CSK".
        /// </summary>
        public List<ItemsTransfer> GetItemTransferDetails(string CCode, string RID)
        {
            List<ItemsTransfer> Data = new List<ItemsTransfer>();
            try
            {
                var sql = "spGetItemsTransferdetailsbyCC";
                // The cast (string)null gives the anonymous property a type, so Dapper can still
                // send the Type parameter with a null value.
                Data = dapperConnection.Query<ItemsTransfer>(sql, new
                {
                    CCode = CCode,
                    Roleid = RID, Type = (string)null
                }
                , commandTimeout: null
                , commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetItemTransferDetails");
                throw ex;
            }
            return Data;
        }

        public string DeleteItemsTransferItem(Data_Entities.PurchaseDataEntities.ItemsTransfer Ind)
        {
            string Data = null;
            try
            {
                var dbCommand = _namedDb.GetStoredProcCommand("spDeleteItemTransferItem");
                dbCommand.CommandTimeout = this._commandTimeOut;
                // ItId is sent as a string parameter, so the procedure receives whatever text the
                // entity holds for it.
                _namedDb.AddInParameter(dbCommand, "@ITlistid", DbType.String, Ind.ItId);
                _namedDb.AddInParameter(dbCommand, "@CostCenter", DbType.String, Ind.FromCC);
                _namedDb.AddOutParameter(dbCommand, "@DeleteIndStatus", DbType.String, 500);
                _namedDb.ExecuteNonQuery(dbCommand);
                // A status of "Submited" is returned as that literal. Any other text, including an
                // empty string for an unset parameter, is returned as the procedure gave it.
                if (_namedDb.GetParameterValue(dbCommand, "@DeleteIndStatus").ToString() == "Submited")
                {
                    Data = "Submited";
                }
                else
                {
                    Data = _namedDb.GetParameterValue(dbCommand, "@DeleteIndStatus").ToString();
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return Data;
        }

        /// <summary>
        /// Submits the pending transfer lines as one transfer. On success it returns the status and
        /// the new reference number, joined by a comma.
        /// </summary>
        public string SaveItemsTransfer(Data_Entities.PurchaseDataEntities.ItemsTransfer Ind)
        {
            string Data = null;
            try
            {
                var dbCommand = _namedDb.GetStoredProcCommand("spSaveItemsTransfer");
                dbCommand.CommandTimeout = this._commandTimeOut;
                _namedDb.AddInParameter(dbCommand, "@Ids", DbType.String, Ind.ItId);
                // The same ItId value feeds both @Ids and @NewIds, and the same IssQuantity feeds
                // both @Qtys and @Qtysupds. The procedure therefore receives identical lists for
                // the old and new values.
                _namedDb.AddInParameter(dbCommand, "@NewIds", DbType.String, Ind.ItId);
                _namedDb.AddInParameter(dbCommand, "@Qtys", DbType.String, Ind.IssQuantity);
                _namedDb.AddInParameter(dbCommand, "@Qtysupds", DbType.String, Ind.IssQuantity);
                _namedDb.AddInParameter(dbCommand, "@Statuses", DbType.String, Ind.StockType);
                _namedDb.AddInParameter(dbCommand, "@Date", DbType.String, Ind.Date);
                // Days is sent as Int16, so it must fit in a 16-bit signed integer (at most
                // 32767).
                _namedDb.AddInParameter(dbCommand, "@Days", DbType.Int16, Ind.Days);
                _namedDb.AddInParameter(dbCommand, "@Remarks", DbType.String, Ind.Remarks);
                _namedDb.AddInParameter(dbCommand, "@CCCode", DbType.String, Ind.FromCC);
                _namedDb.AddInParameter(dbCommand, "@Createdby", DbType.String, Ind.Createdby);
                _namedDb.AddInParameter(dbCommand, "@Roleid", DbType.String, Ind.RoleID);
                // A second output parameter, @AddRefNo, carries the reference number. Only the
                // success branch below reads it.
                _namedDb.AddOutParameter(dbCommand, "@AddITranStatus", DbType.String, 100);
                _namedDb.AddOutParameter(dbCommand, "@AddRefNo", DbType.String, 100);
                _namedDb.ExecuteNonQuery(dbCommand);
                string submittedStatus = "Submited";
                // For example, status "Submited" with @AddRefNo "R1" returns "Submited,R1", and
                // callers split on the comma. Any other status is returned alone, with no comma.
                if (_namedDb.GetParameterValue(dbCommand, "@AddITranStatus").ToString() == submittedStatus)
                { Data = _namedDb.GetParameterValue(dbCommand, "@AddITranStatus").ToString() + ',' + _namedDb.GetParameterValue(dbCommand, "@AddRefNo").ToString(); }
                else
                { Data = _namedDb.GetParameterValue(dbCommand, "@AddITranStatus").ToString(); }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return Data;
        }

        /// <summary>
        /// Builds the verification grid of transfers for a role. Roleid is compared as the strings
        /// "108" and "122", so the argument's text must match exactly.
        /// </summary>
        public List<ItemsTransfer> VerifyItemsTransferGrid(string Roleid, string Created, string Userid)
        {
            string AppCCs = "";
            List<ItemsTransfer> Data = new List<ItemsTransfer>();
            try
            {
                string AppCC;
                // For roles 108 and 122 only, the cost centers the role applies to are read from
                // UserRole. Every other role skips that lookup.
                if (Roleid == "108" || Roleid == "122")
                {
                    string sql1 = "Select ApplicableForCC from UserRole where UserRoleID=@Roleid";
                    // QuerySingleOrDefault returns null when no UserRole row matches and throws if
                    // more than one does. A NULL ApplicableForCC column also gives null.
                    var result = dapperConnection.QuerySingleOrDefault<string>(sql1, new { Roleid = Roleid });
                    AppCC = result;
                }
                else
                {
                    AppCC = null;
                }

                // A null result from either path is sent as the literal "No", so the procedure
                // never receives a null CCs value. For example, role 108 with ApplicableForCC
                // "A,B" sends "A,B", and role 1 sends "No".
                if(AppCC == null)
                {
                    AppCCs = "No";
                }
                else
                {
                    AppCCs = AppCC;
                }
                var sql = "spGetItemsTransferGrid";
                // Userid is passed as the procedure's cccode parameter, and the adjusted AppCCs is
                // passed as CCs.
                Data = dapperConnection.Query<ItemsTransfer>(sql, new
                {
                    Rid = Roleid,
                    cccode = Userid,
                    CCs =  AppCCs
                }
                , commandTimeout: null
                , commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "VerifyItemsTransferGrid");
                throw ex;
            }
            return Data;
        }

        /// <summary>
        /// Runs the same spGetIndentLevels call as GetIndentLevelsIT. Only the label written to the
        /// log differs, and QuerySingle still requires exactly one row.
        /// </summary>
        public Data_Entities.PurchaseDataEntities.ItemsTransfer GetItemtransferLevels(string MOID, string Roleid)
        {
            Data_Entities.PurchaseDataEntities.ItemsTransfer Data = new Data_Entities.PurchaseDataEntities.ItemsTransfer();
            try
            {
                var sql = "spGetIndentLevels";
                Data = dapperConnection.QuerySingle<Data_Entities.PurchaseDataEntities.ItemsTransfer>(sql, new
                {
                    MOID = MOID,
                    Roleid = Roleid
                },
                commandTimeout: null, commandType: CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetItemtransferLevels");
                throw ex;
            }
            return Data;
        }

        /// <summary>
        /// Loads the header of one transfer for verification by reference number. RoleId is an int
        /// here, unlike the string role ids used elsewhere.
        /// </summary>
        public ItemsTransfer GetVerificationItemsTransferbyCode(string Refno, int RoleId)
        {
            ItemsTransfer Data = new ItemsTransfer();
            try
            {
                var sql = "spGetVerificationItemsTransferbyCode";
                // QuerySingle throws unless exactly one row comes back, so an unknown Refno is
                // reported as a logged, rethrown exception rather than as null.
                Data = dapperConnection.QuerySingle<ItemsTransfer>(sql, new
                {
                    Refno = Refno,
                    RoleId = RoleId
                },
                commandTimeout: null, commandType: CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationItemsTransferbyCode");
                throw ex;
            }
            return Data;
        }

        /// <summary>
        /// Reads the lines of a transfer between the present level (PLevel) and the define level
        /// (DLevel), with CCCode forced to null. GetItemstransferDetailsUpd is the same call with a
        /// caller-supplied CCCode.
        /// </summary>
        public List<ItemsTransfer> GetItemstransferDetails(string Refno, int PLevel, int DLevel)
        {
            List<ItemsTransfer> Data = new List<ItemsTransfer>();
            try
            {
                var sql = "spGetItemstransferDetails";
                // The C# arguments are renamed to refno, IndPLevel and IndDLevel to match the
                // procedure's parameter names.
                Data = dapperConnection.Query<ItemsTransfer>(sql, new
                {
                    refno = Refno,
                    IndPLevel = PLevel,
                    IndDLevel = DLevel, CCCode = (string)null
                }
                , commandTimeout: null
                , commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetItemstransferDetails");
                throw ex;
            }
            return Data;
        }

        /// <summary>
        /// Same procedure as GetItemstransferDetails, but it passes the caller's CCCode, so the
        /// procedure can narrow the lines to that cost center.
        /// </summary>
        public List<ItemsTransfer> GetItemstransferDetailsUpd(string Refno, int PLevel, int DLevel, string CCCode)
        {
            List<ItemsTransfer> Data = new List<ItemsTransfer>();
            try
            {
                var sql = "spGetItemstransferDetails";
                Data = dapperConnection.Query<ItemsTransfer>(sql, new
                {
                    refno = Refno,
                    IndPLevel = PLevel,
                    IndDLevel = DLevel,
                    CCCode = CCCode
                }
                , commandTimeout: null
                , commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetItemstransferDetailsUpd");
                throw ex;
            }
            return Data;
        }

        /// <summary>
        /// Returns the remarks recorded against one transfer reference, one entity per row. An
        /// empty list means none were found.
        /// </summary>
        public List<ItemsTransfer> GetItemsTransferRemarks(string Refno)
        {
            List<ItemsTransfer> Data = new List<ItemsTransfer>();
            try
            {
                var sql = "spGetItemsTransferRemarks";
                Data = dapperConnection.Query<ItemsTransfer>(sql, new
                {
                    Refno = Refno
                }
                , commandTimeout: null
                , commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetItemsTransferRemarks");
                throw ex;
            }
            return Data;
        }

        public string VerifyitemstrasnferBelowDefinelevel(Data_Entities.PurchaseDataEntities.ItemsTransfer IC)
        {
            string Data = "";
            try
            {
                var dbCommand = _namedDb.GetStoredProcCommand("spVerifyitemtransferBlwDfl");
                dbCommand.CommandTimeout = this._commandTimeOut;

                _namedDb.AddInParameter(dbCommand, "@Rid", DbType.String, IC.Rowid);
                _namedDb.AddInParameter(dbCommand, "@RefNo", DbType.String, IC.Refno);
                _namedDb.AddInParameter(dbCommand, "@AprovalRemarks", DbType.String, IC.Remarks);
                _namedDb.AddInParameter(dbCommand, "@Action", DbType.String, IC.Appstatus);
                // Both levels are sent as Int16, so IndentPresentLevel and IndentDefineLevel must
                // fit in 16 bits.
                _namedDb.AddInParameter(dbCommand, "@PresentLevel", DbType.Int16, IC.IndentPresentLevel);
                _namedDb.AddInParameter(dbCommand, "@DefineLevel", DbType.Int16, IC.IndentDefineLevel);
                _namedDb.AddInParameter(dbCommand, "@RoleId", DbType.String, IC.RoleID);
                _namedDb.AddInParameter(dbCommand, "@IndentNo", DbType.String, IC.IndentNo);
                _namedDb.AddInParameter(dbCommand, "@SumBeforeDep", DbType.String, IC.SumbeforeDep);
                _namedDb.AddInParameter(dbCommand, "@SumAfterDep", DbType.String, IC.SumAfterDep);
                _namedDb.AddInParameter(dbCommand, "@DepAmounts", DbType.String, IC.DepAmounts);
                _namedDb.AddInParameter(dbCommand, "@EffAmount", DbType.String, IC.EffAmount);
                _namedDb.AddInParameter(dbCommand, "@Amount", DbType.String, IC.Amount);
                _namedDb.AddInParameter(dbCommand, "@Depcsks", DbType.String, IC.Depcsk);
                _namedDb.AddInParameter(dbCommand, "@Ids", DbType.String, IC.ItId);
                _namedDb.AddInParameter(dbCommand, "@Createdby", DbType.String, IC.Createdby);
                // The procedure reports its outcome only through this output string. Nothing is
                // read from a result set.
                _namedDb.AddOutParameter(dbCommand, "@ICresult", DbType.String, 500);
                _namedDb.ExecuteNonQuery(dbCommand);

                // The success literal compared here is "Submitted", with a double t, unlike the
                // "Submited" checks in the other methods. A caller testing the result must use the
                // spelling returned by this particular method.
                if (_namedDb.GetParameterValue(dbCommand, "@ICresult").ToString() == "Submitted")
                {
                    Data = "Submitted";
                }
                else
                {
                    Data = _namedDb.GetParameterValue(dbCommand, "@ICresult").ToString();
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return Data;
        }

        /// <summary>
        /// Adds an item to an existing transfer, identified by Refno, rather than to the pending
        /// list of a cost center as SaveItemsTransferItems does.
        /// </summary>
        public string SaveItemsTransferItemsupdate(Data_Entities.PurchaseDataEntities.ItemsTransfer Cat)
        {
            string Data = "";
            try
            {
                var dbCommand = _namedDb.GetStoredProcCommand("spInsertUpdateTransferItems");
                dbCommand.CommandTimeout = this._commandTimeOut;
                _namedDb.AddInParameter(dbCommand, "@ItemCode", DbType.String, Cat.ItemCode);
                _namedDb.AddInParameter(dbCommand, "@CCCode", DbType.String, Cat.FromCC);
                // Refno is the only extra input compared with SaveItemsTransferItems. The same
                // @AddItemsResult output and "Submited" literal follow.
                _namedDb.AddInParameter(dbCommand, "@Refno", DbType.String, Cat.Refno);
                _namedDb.AddOutParameter(dbCommand, "@AddItemsResult", DbType.String, 500);
                _namedDb.ExecuteNonQuery(dbCommand);

                if (_namedDb.GetParameterValue(dbCommand, "@AddItemsResult").ToString() == "Submited")
                {
                    Data = "Submited";
                }
                else
                {
                    Data = _namedDb.GetParameterValue(dbCommand, "@AddItemsResult").ToString();
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return Data;
        }

        public string ReturnUpdateItemsTransfer(Data_Entities.PurchaseDataEntities.ItemsTransfer IC)
        {
            string Data = "";
            try
            {
                var dbCommand = _namedDb.GetStoredProcCommand("spReturnUpdateItemsTransfer");
                dbCommand.CommandTimeout = this._commandTimeOut;
                _namedDb.AddInParameter(dbCommand, "@Ids", DbType.String, IC.ItId);
                _namedDb.AddInParameter(dbCommand, "@Refno", DbType.String, IC.Refno);
                // As in SaveItemsTransfer, ItId and IssQuantity each feed two parameters. Date and
                // Days are not sent on this path.
                _namedDb.AddInParameter(dbCommand, "@NewIds", DbType.String, IC.ItId);
                _namedDb.AddInParameter(dbCommand, "@Qtys", DbType.String, IC.IssQuantity);
                _namedDb.AddInParameter(dbCommand, "@Qtysupds", DbType.String, IC.IssQuantity);
                _namedDb.AddInParameter(dbCommand, "@Statuses", DbType.String, IC.StockType);
                _namedDb.AddInParameter(dbCommand, "@Remarks", DbType.String, IC.Remarks);
                _namedDb.AddInParameter(dbCommand, "@CCCode", DbType.String, IC.FromCC);
                _namedDb.AddInParameter(dbCommand, "@Createdby", DbType.String, IC.Createdby);
                _namedDb.AddInParameter(dbCommand, "@Roleid", DbType.String, IC.RoleID);

                // No reference-number output is declared here, because the transfer already has
                // its Refno.
                _namedDb.AddOutParameter(dbCommand, "@AddITranStatus", DbType.String, 100);
                _namedDb.ExecuteNonQuery(dbCommand);
                // The comparison uses "Submitted". Any other status text, or an empty string for
                // an unset parameter, is returned as is.
                if (_namedDb.GetParameterValue(dbCommand, "@AddITranStatus").ToString() == "Submitted")
                {
                    Data = "Submitted";
                }
                else
                {
                    Data = _namedDb.GetParameterValue(dbCommand, "@AddITranStatus").ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return Data;
        }

        /// <summary>
        /// Lists the cost centers a transfer may go to, mapped to ToCC. The CC argument is sent as
        /// toCCCode to the same procedure that GetCentralCostCenterMenuIT uses.
        /// </summary>
        public List<ToCC> GetCentralCostCenterCodesITTO(string UID, string RID, string CC)
        {
            List<ToCC> Data = new List<ToCC>();
            try
            {
                var sql = "spGetCSKCCs";
                // Adding toCCCode is the only difference from the from-list call. Leaving it out
                // would return the from-list query's rows mapped onto ToCC.
                Data = dapperConnection.Query<ToCC>(sql, new
                {
                    uid = UID,
                    roleid = RID,
                    toCCCode = CC
                }
                , commandTimeout: null
                , commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetCentralCostCenterCodesITTO");
                throw ex;
            }
            return Data;
        }

        /// <summary>
        /// Same query as GetItemTransferDetails, but with Type set to "CSK", which the procedure
        /// uses to select the CSK variant of the cost-center lines.
        /// </summary>
        public List<ItemsTransfer> GetItemTransferDetailscsk(string CCode, string RID)
        {
            List<ItemsTransfer> Data = new List<ItemsTransfer>();
            try
            {
                var sql = "spGetItemsTransferdetailsbyCC";
                // The failure log label is GetItemTransferDetails, the same label the null-Type
                // variant uses.
                Data = dapperConnection.Query<ItemsTransfer>(sql, new
                {
                    CCode = CCode,
                    Roleid = RID,
                    Type = "CSK"
                }
                , commandTimeout: null
                , commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetItemTransferDetails");
                throw ex;
            }
            return Data;
        }

    }
}
