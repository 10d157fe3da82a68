/*
 * Gives the purchase module its database access for HSN tax codes, item categories, major groups,
 * subgroups, specifications, units and DCAS records, all through the configuration entry
 * "TalvaroLocalDb". Methods that change data go through the Enterprise Library Database object:
 * each builds a stored-procedure command, binds fields of the entity as input parameters, runs it
 * with ExecuteNonQuery and returns the text the procedure writes into a status output parameter.
 * Reads go through Dapper on one MySqlConnection held by the instance, mapping each result row
 * onto an entity type. Read failures are logged through NLogHelper and then rethrown, while
 * failures in the stored-procedure writes are rethrown without logging.
 */
using Dapper;
using EltaLin.DataLayer.Data_Entities.PurchaseDataEntities;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using MySqlConnector;
using TalvaroTestApplication.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Linq;
using System.Data.Common;

namespace EltaLin.DataLayer
{
    public partial class PurchaseDataLayer
    {
        /// <summary>
        /// Enterprise Library database resolved from the "TalvaroLocalDb" entry; only the methods
        /// that run a procedure with ExecuteNonQuery and then read an output status use it.
        /// </summary>
        private readonly Database _namedDb;
        /// <summary>
        /// Every Dapper query on this instance runs on this one connection. It starts closed, and
        /// Dapper opens a closed connection for a call and closes it again afterwards. An ADO.NET
        /// connection is not thread-safe, so one instance should not serve concurrent calls.
        /// </summary>
        private readonly IDbConnection dapperConnection;

        /// <summary>
        /// Receives the exception from every failed Dapper read before that exception is rethrown.
        /// </summary>
        private NLogHelper _logHelper;
        /// <summary>
        /// Read from appSettings when the field initializes, before the constructor body runs. A
        /// missing key falls back to "60". A key that is present but not numeric makes
        /// Convert.ToInt32 throw, and construction fails. The value is in seconds and is set only
        /// on the Enterprise Library commands; the Dapper queries pass no timeout and keep the
        /// provider default.
        /// </summary>
        private readonly int _commandTimeOut = Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["CommandTimeoutSettingValue"] ??  "60");

        /// <summary>
        /// Both data paths are built from the same connection-string name, so they reach the same
        /// database. If "TalvaroLocalDb" is absent from connectionStrings, the indexer returns null
        /// and reading ConnectionString throws here.
        /// </summary>
        public PurchaseDataLayer()
        {
            var dbProviderFactory = new DatabaseProviderFactory();
            _namedDb = dbProviderFactory.Create("TalvaroLocalDb");
            // Creating the MySqlConnection does not open it; opening happens per query inside
            // Dapper.
            dapperConnection = new MySqlConnection(ConfigurationManager.ConnectionStrings["TalvaroLocalDb"].ConnectionString);
            _logHelper = new NLogHelper();
        }

        #region  HSN CODES CREATION


        /// <summary>
        /// Runs spSaveHSNDetails with the values of one HSN and returns the status text of the
        /// procedure. "Successfull", spelled exactly as compared below, marks success. Any other
        /// text is passed back unchanged, so callers must test for that exact spelling.
        /// </summary>
        public string SaveHSNDetails(HSN newhsndetails)
        {
            string RetVal = "";
            try
            {
                
                // Local copy of the field reference; it names the same Database object, so nothing
                // about the instance changes.
                var _namedDb  = this._namedDb; 
                var _storedProcCommand = _namedDb.GetStoredProcCommand("spSaveHSNDetails");
                _storedProcCommand.CommandTimeout = _commandTimeOut;
                _namedDb.AddInParameter(_storedProcCommand, "@CodeCategory", DbType.String, newhsndetails.Category);
                _namedDb.AddInParameter(_storedProcCommand, "@HSNCategory", DbType.String, newhsndetails.HSNCategory);
                _namedDb.AddInParameter(_storedProcCommand, "@Submittype", DbType.String, newhsndetails.TransactionType);
                _namedDb.AddInParameter(_storedProcCommand, "@HsnCode", DbType.String, newhsndetails.HSNCode);
                // All three tax rates are bound as strings, so the procedure receives them in
                // whatever text form the entity holds.
                _namedDb.AddInParameter(_storedProcCommand, "@CGSTRate", DbType.String, newhsndetails.Cgstrate);
                _namedDb.AddInParameter(_storedProcCommand, "@SGSTRate", DbType.String, newhsndetails.Sgstrate);
                _namedDb.AddInParameter(_storedProcCommand, "@IGSTRate", DbType.String, newhsndetails.Igstrate);
                _namedDb.AddInParameter(_storedProcCommand, "@Remarks", DbType.String, newhsndetails.Remarks);
                _namedDb.AddInParameter(_storedProcCommand, "@Rid", DbType.String, newhsndetails.Rowid);
                _namedDb.AddInParameter(_storedProcCommand, "@Roleid", DbType.Int32, newhsndetails.RoleID);
                _namedDb.AddInParameter(_storedProcCommand, "@CreatedBy", DbType.String, newhsndetails.Createdby);
                // Reserves 200 characters for the status message the procedure writes back.
                _namedDb.AddOutParameter(_storedProcCommand, "@AddHSNStatus", DbType.String,200);
                _namedDb.ExecuteNonQuery(_storedProcCommand);
                // If the procedure leaves the output unset, ADO.NET reports DBNull, whose ToString
                // is an empty string, so the method returns "" rather than failing. Both branches
                // end with the text of the parameter; the literal in the first branch simply
                // equals it.
                if (_namedDb.GetParameterValue(_storedProcCommand, "@AddHSNStatus").ToString() == "Successfull")
                {
                    RetVal = "Successfull";
                }
                else
                {
                    RetVal = _namedDb.GetParameterValue(_storedProcCommand, "@AddHSNStatus").ToString();
                }
            }
            catch (Exception ex)
            {
                // Rethrown without logging, unlike the Dapper reads; the caller receives the
                // provider's exception.
                throw ex;
            }
            return RetVal;
        }
        #endregion

        #region Hsn verification
        /// <summary>
        /// Lists HSN rows by calling spGetHsndetailsgrid with pRowId set to RoleId and Id null.
        /// GethsnverificationbyId and GetReturnHSNbyId call the same procedure with the null on the
        /// other argument, so which argument is null is what tells the calls apart.
        /// </summary>
        public List<HSN> GetVerificationhsnDetails(string RoleId)
        {

            List<HSN> List = new List<HSN>();
            
                try
                {
                    string strtblname = "spGetHsndetailsgrid";
                    // The (string)null cast gives the anonymous property a type, and Dapper sends
                    // a null value as database NULL. Property names become the parameter names of
                    // the procedure, so renaming one breaks the binding.
                    var param = new { pRowId = RoleId, Id = (string)null};
                    // Query buffers all rows by default and ToList copies them, so an empty result
                    // gives an empty list, not null.
                    List = dapperConnection.Query<HSN>(strtblname, param, commandType: CommandType.StoredProcedure).ToList();

                }
                catch (Exception ex)
                {
                    // The last argument labels the log entry with _dataLayer followed by the
                    // method name, which is how failures are traced back to this method.
                    _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationhsnDetails");
                    throw ex;
                }
                return List;
        }
        #endregion

        #region Hsn verification BY ID
        /// <summary>
        /// Same procedure as GetVerificationhsnDetails, but with Id = Rowid and pRowId null. Every
        /// matching row is returned, so an unknown id yields an empty list rather than an error.
        /// </summary>
        public List<HSN> GethsnverificationbyId(string Rowid)
        {

            List<HSN> List = new List<HSN>();
            
                try
                {
                    string strtblname = "spGetHsndetailsgrid";
                    var param = new { pRowId = (string)null, Id = Rowid};
                    List = dapperConnection.Query<HSN>(strtblname, param, commandType: CommandType.StoredProcedure).ToList();

                }
                catch (Exception ex)
                {
                    _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GethsnverificationbyId");
                    throw ex;
                }
                return List;
        }
        #endregion

        #region Verify HSN Details
        /// <summary>
        /// Runs spVerifyHSNCode to record an approval action (Appstatus) and remarks against one
        /// HSN row, and returns the status text of the procedure. "Submitted" is the success value
        /// compared here; anything else is returned as written.
        /// </summary>
        public string Verifyhsn(HSN hsn)
        {
            string RetVal = "";
            try
            {

                var _namedDb = this._namedDb; 
                var _storedProcCommand = _namedDb.GetStoredProcCommand("spVerifyHSNCode");
                _storedProcCommand.CommandTimeout = _commandTimeOut;
                _namedDb.AddInParameter(_storedProcCommand, "@Rid", DbType.String, hsn.Rowid);
                _namedDb.AddInParameter(_storedProcCommand, "@AprovalRemarks", DbType.String, hsn.Remarks);
                _namedDb.AddInParameter(_storedProcCommand, "@Action", DbType.String, hsn.Appstatus);
                // RoleID is bound as String here, but as Int32 in SaveHSNDetails and
                // UpdateHSNData.
                _namedDb.AddInParameter(_storedProcCommand, "@RoleId", DbType.String, hsn.RoleID);
                _namedDb.AddInParameter(_storedProcCommand, "@Createdby", DbType.String, hsn.Createdby);
                // Reserves 500 characters for the result text.
                _namedDb.AddOutParameter(_storedProcCommand, "@HSNresult", DbType.String, 500);
                _namedDb.ExecuteNonQuery(_storedProcCommand);
                if (_namedDb.GetParameterValue(_storedProcCommand, "@HSNresult").ToString() == "Submitted")
                {
                    RetVal = "Submitted";
                }
                else
                {
                    RetVal = _namedDb.GetParameterValue(_storedProcCommand, "@HSNresult").ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return RetVal;
        }
        #endregion

        #region return HSN by Id
        /// <summary>
        /// Fetches one HSN by Rowid from spGetHsndetailsgrid with QuerySingle. That call throws
        /// InvalidOperationException when the procedure returns no row or more than one. The
        /// exception is logged and rethrown, so the empty HSN built first is never returned.
        /// </summary>
        public HSN GetReturnHSNbyId(string Rowid)
        {

            // Placeholder only; a successful query always replaces it.
            HSN Return = new HSN();
            
                try
                {
                    string strtblname = "spGetHsndetailsgrid";
                    var param = new { pRowId = (string)null, Id = Rowid};
                    Return = dapperConnection.QuerySingle<HSN>(strtblname, param, commandType: CommandType.StoredProcedure);

                }
                catch (Exception ex)
                {
                    _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetReturnHSNbyId");
                    throw ex;
                }
                return Return;
        }
        #endregion

        #region Update HSN
        /// <summary>
        /// Sends Rowid, remarks, the three tax rates, role and user to spUpdateHSNDetails.
        /// Category, code and transaction type are not passed, so this call cannot change them. It
        /// returns the status text of the procedure, with "Successfull" marking success.
        /// </summary>
        public string UpdateHSNData(HSN hsn)
        {
            string RetVal = "";
            try
            {
                var _namedDb = this._namedDb; 
                var _storedProcCommand = _namedDb.GetStoredProcCommand("spUpdateHSNDetails");
                _storedProcCommand.CommandTimeout = _commandTimeOut;
            
                _namedDb.AddInParameter(_storedProcCommand, "@Rowid", DbType.String, hsn.Rowid);
                _namedDb.AddInParameter(_storedProcCommand, "@Remarks", DbType.String, hsn.Remarks);
                _namedDb.AddInParameter(_storedProcCommand, "@CGSTRate", DbType.String, hsn.Cgstrate);
                _namedDb.AddInParameter(_storedProcCommand, "@SGSTRate", DbType.String, hsn.Sgstrate);
                _namedDb.AddInParameter(_storedProcCommand, "@IGSTRate", DbType.String, hsn.Igstrate);
                _namedDb.AddInParameter(_storedProcCommand, "@Roleid", DbType.Int32, hsn.RoleID);
                _namedDb.AddInParameter(_storedProcCommand, "@CreatedBy", DbType.String, hsn.Createdby);
                // Status comes back through this 200-character output parameter, read twice below.
                _namedDb.AddOutParameter(_storedProcCommand, "@UpdateHSNStatus", DbType.String,200);
                _namedDb.ExecuteNonQuery(_storedProcCommand);
                if (_namedDb.GetParameterValue(_storedProcCommand, "@UpdateHSNStatus").ToString() == "Successfull")
                {
                    RetVal = "Successfull";
                }
                else
                {
                    RetVal = _namedDb.GetParameterValue(_storedProcCommand, "@UpdateHSNStatus").ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return RetVal;
        }
        #endregion

        #region HsnCode
        /// <summary>
        /// Returns every row of spGetHSNCodesAll mapped to HSNcodes. That is a separate type from
        /// the HSNCodes used by GetHsn; the two names differ only in case.
        /// </summary>
        public List<HSNcodes> GetHSNCodes()
        {

            List<HSNcodes> HSNCodes = new List<HSNcodes>();
          
                try
                {
                    string strtblname = "spGetHSNCodesAll";
                   
                    HSNCodes = dapperConnection.Query<HSNcodes>(strtblname, commandType: CommandType.StoredProcedure).ToList();

                }
                catch (Exception ex)
                {
                    _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetHSNCodes");
                    throw ex;
                }
                return HSNCodes;
            
        }
        #endregion

        #region HSN Details
        /// <summary>
        /// Calls spGetHSNDetails with a single Id parameter and returns the matching rows, or an
        /// empty list when none match.
        /// </summary>
        public List<HSN> GetHSNDetails(string Id)
        {

            List<HSN> List = new List<HSN>();
           
                try
                {
                    string strtblname = "spGetHSNDetails";
                    var param = new { Id = Id };
                    List = dapperConnection.Query<HSN>(strtblname, param, commandType: CommandType.StoredProcedure).ToList();

                }
                catch (Exception ex)
                {
                    _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetHSNDetails");
                    throw ex;
                }
                return List;
            
        }
        #endregion

        #region HSN Category
        /// <summary>
        /// Lists HSN categories from spGetHSNCategory. No parameters are sent, so each call returns
        /// the whole result set of the procedure.
        /// </summary>
        public List<HSNCategory> GetHSNCategory()
        {

            List<HSNCategory> HSNCodes = new List<HSNCategory>();
            
                try
                {
                    string strtblname = "spGetHSNCategory";

                    HSNCodes = dapperConnection.Query<HSNCategory>(strtblname, commandType: CommandType.StoredProcedure).ToList();

                }
                catch (Exception ex)
                {
                    _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetHSNCategory");
                    throw ex;
                }
            return HSNCodes;
           
        }
        #endregion



        #region Item category details and save
        /// <summary>
        /// Lists item categories from spGetItemCategoryDetails without parameters.
        /// </summary>
        public List<ItemCategoryType> GetitemcategoryDetails()
        {

            List<ItemCategoryType> ItemCategory = new List<ItemCategoryType>();
            
                try
                {
                    string strtblname = "spGetItemCategoryDetails";

                    ItemCategory = dapperConnection.Query<ItemCategoryType>(strtblname, commandType: CommandType.StoredProcedure).ToList();

                }
                catch (Exception ex)
                {
                    _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetitemcategoryDetails");
                    throw ex;
                }
            return ItemCategory;
           
        }

        /// <summary>
        /// Inserts an item category code and name through spInsertItemCategory. Success is the
        /// status text "Submited", spelled exactly as compared here; either way the text of the
        /// output parameter is returned unchanged.
        /// </summary>
        public string SaveItemCategory(ItemCodeCreation Cat)
        {
            string RetVal = "";
            try
            {

                var _namedDb = this._namedDb;
                var _storedProcCommand = _namedDb.GetStoredProcCommand("spInsertItemCategory");
                _storedProcCommand.CommandTimeout = _commandTimeOut;
                _namedDb.AddInParameter(_storedProcCommand, "@CategoryCode", DbType.String, Cat.ItemCategoryCode);
                _namedDb.AddInParameter(_storedProcCommand, "@CategoryName", DbType.String, Cat.ItemCategoryName);
                _namedDb.AddOutParameter(_storedProcCommand, "@AddCategoryResult", DbType.String, 500);
                _namedDb.ExecuteNonQuery(_storedProcCommand);
                if (_namedDb.GetParameterValue(_storedProcCommand, "@AddCategoryResult").ToString() == "Submited")
                {
                    RetVal = "Submited";
                }
                else
                {
                    RetVal = _namedDb.GetParameterValue(_storedProcCommand, "@AddCategoryResult").ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return RetVal;
        }

        //bind item category dropdown
        public List<ItemCategoryType> GetitemcategoryDetailsfill()
        {

            // Runs the same procedure with the same mapping as GetitemcategoryDetails, so both
            // return the same rows; only the label in the log differs.
            List<ItemCategoryType> ItemCategory = new List<ItemCategoryType>();
           
            try
                {
                    string strtblname = "spGetItemCategoryDetails";

                    ItemCategory = dapperConnection.Query<ItemCategoryType>(strtblname, commandType: CommandType.StoredProcedure).ToList();

                }
                catch (Exception ex)
                {
                    _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetitemcategoryDetailsfill");
                    throw ex;
                }
            return ItemCategory;
           
        }
        #endregion
        #region DCAS REview
        /// <summary>
        /// Returns the DCAS rows that spGetDcasDetails yields for one Id.
        /// </summary>
        public List<DCAS> GetDcas(string Id)
        {

            List<DCAS> DCAS = new List<DCAS>();
          
            try
                {
                    string strtblname = "spGetDcasDetails";
                    var param = new { Id = Id };
                    DCAS = dapperConnection.Query<DCAS>(strtblname, param, commandType: CommandType.StoredProcedure).ToList();

                }
                catch (Exception ex)
                {
                    _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetDcas");
                    throw ex;
                }
                return DCAS;
           
        }

        /// <summary>
        /// Same shape as GetDcas, but calls spGetSDcasDetails and maps rows to SubDCAS.
        /// </summary>
        public List<SubDCAS> GetSDcas(string Id)
        {

            List<SubDCAS> DCAS = new List<SubDCAS>();
            
            try
                {
                    string strtblname = "spGetSDcasDetails";
                    var param = new { Id = Id };
                    DCAS = dapperConnection.Query<SubDCAS>(strtblname, param, commandType: CommandType.StoredProcedure).ToList();

                }
                catch (Exception ex)
                {
                    _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetSDcas");
                    throw ex;
                }
                return DCAS;
           
        }
        #endregion
        #region Item code creator
        /// <summary>
        /// Returns HSN code rows from spGetHSNCodes for one Id, mapped to HSNCodes rather than the
        /// HSNcodes of GetHSNCodes.
        /// </summary>
        public List<HSNCodes> GetHsn(string Id)
        {

            List<HSNCodes> HSN = new List<HSNCodes>();
            
                try
                {
                    string strtblname = "spGetHSNCodes";
                    var param = new { Id = Id };
                    HSN = dapperConnection.Query<HSNCodes>(strtblname, param, commandType: CommandType.StoredProcedure).ToList();

                }
                catch (Exception ex)
                {
                    _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetHsn");
                    throw ex;
                }
                return HSN;
           
        }
        public List<ItemCodeCreation> HsnDesc(string Id)
        {

            List<ItemCodeCreation> List = new List<ItemCodeCreation>();
          
                try
                {
                    // The alias maps the Remarks column onto the HSNRemarks property of
                    // ItemCodeCreation. Dapper matches columns to properties by name, so without
                    // the alias the value would be left unset. The list holds one entry per
                    // matching row and is empty when none match.
                    string strtblname = "Select Remarks as HSNRemarks from HSNSACCodes where id=@Id";
                    List = dapperConnection.Query<ItemCodeCreation>(strtblname, new { Id = Id }).ToList();

                }
                catch (Exception ex)
                {
                    _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "HsnDesc");
                    throw ex;
                }
                return List;
           
        }

        /// <summary>
        /// Passes Val as Search and Txt as Tblname to spGetMajorgroupCodes and returns the rows
        /// mapped to Majorgroupcode.
        /// </summary>
        public List<Majorgroupcode> GetMajougroupcode(string Val, string Txt)
        {

            List<Majorgroupcode> MajorGrp = new List<Majorgroupcode>();
            
            try
                {
                    string strtblname = "spGetMajorgroupCodes";
                    var param = new { Search = Val, Tblname = Txt };
                    MajorGrp = dapperConnection.Query<Majorgroupcode>(strtblname, param, commandType: CommandType.StoredProcedure).ToList();

                }
                catch (Exception ex)
                {
                    _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetMajougroupcode");
                    throw ex;
                }
                return MajorGrp;
            
        }
        /// <summary>
        /// Sends the item category code and name together with the major group code and name to
        /// spInsertMajorGroup. As in SaveItemCategory, "Submited" is the success text, and the
        /// status is returned unchanged in either case.
        /// </summary>
        public string SaveMajorGroup(ItemCodeCreation Cat)
        {
            string RetVal = "";
            try
            {

                var _namedDb = this._namedDb;
                var _storedProcCommand = _namedDb.GetStoredProcCommand("spInsertMajorGroup");
                _storedProcCommand.CommandTimeout = _commandTimeOut;
                _namedDb.AddInParameter(_storedProcCommand, "@CategoryCode", DbType.String, Cat.ItemCategoryCode);
                _namedDb.AddInParameter(_storedProcCommand, "@CategoryName", DbType.String, Cat.ItemCategoryName);
                _namedDb.AddInParameter(_storedProcCommand, "@MajorgroupCode", DbType.String, Cat.Majorgroupcode);
                _namedDb.AddInParameter(_storedProcCommand, "@MajorgroupName", DbType.String, Cat.Majorgroupname);
                _namedDb.AddOutParameter(_storedProcCommand, "@AddMajorGroupResult", DbType.String, 500);
                _namedDb.ExecuteNonQuery(_storedProcCommand);
                if (_namedDb.GetParameterValue(_storedProcCommand, "@AddMajorGroupResult").ToString() == "Submited")
                {
                    RetVal = "Submited";
                }
                else
                {
                    RetVal = _namedDb.GetParameterValue(_storedProcCommand, "@AddMajorGroupResult").ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return RetVal;
        }

        /// <summary>
        /// Lists major groups from spGetMajorCategoryDetails without parameters.
        /// </summary>
        public List<Majorgroupcode> Getmajorgroupdetailsfill()
        {

            List<Majorgroupcode> Majorgroupcode = new List<Majorgroupcode>();
            
                try
                {
                    string strtblname = "spGetMajorCategoryDetails";

                    Majorgroupcode = dapperConnection.Query<Majorgroupcode>(strtblname, commandType: CommandType.StoredProcedure).ToList();

                }
                catch (Exception ex)
                {
                    _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "Getmajorgroupdetailsfill");
                    throw ex;
                }
                return Majorgroupcode;
            
        }

        /// <summary>
        /// Passes Cat as tblname and Grp as Maj to spGetMajorsubgroups and returns the rows mapped
        /// to Subgroupcode.
        /// </summary>
        public List<Subgroupcode> GetMajorsubgroups(string Cat, string Grp)
        {

            List<Subgroupcode> SubGroup = new List<Subgroupcode>();
            
                try
                {
                    string strtblname = "spGetMajorsubgroups";
                    var param = new { tblname = Cat, Maj = Grp };
                    SubGroup = dapperConnection.Query<Subgroupcode>(strtblname, param, commandType: CommandType.StoredProcedure).ToList();

                }
                catch (Exception ex)
                {
                    // Log entries from this method carry the label "Subgroupcode" instead of the
                    // method name, so search the log by that text.
                    _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "Subgroupcode");
                    throw ex;
                }
                return SubGroup;
            
        }

        /// <summary>
        /// Narrows by three values, sent as tblnamecat, MGrp and SGrp to spGetSpecificationcode.
        /// Rows are mapped to ItemCodeCreation, so only columns whose names match its properties
        /// are filled.
        /// </summary>
        public List<ItemCodeCreation> GetSpecificationcode(string Cat, string MGrp, string SGrp)
        {

            List<ItemCodeCreation> Spec = new List<ItemCodeCreation>();
            
                try
                {
                    string strtblname = "spGetSpecificationcode";
                    var param = new { tblnamecat = Cat, MGrp = MGrp, SGrp = SGrp };
                    Spec = dapperConnection.Query<ItemCodeCreation>(strtblname, param, commandType: CommandType.StoredProcedure).ToList();

                }
                catch (Exception ex)
                {
                    _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetSpecificationcode");
                    throw ex;
                }
                return Spec;
            
        }

        /// <summary>
        /// Inserts a unit through spInsertUnits with only Cat.Units bound. It returns "Submited" on
        /// success, or otherwise the text of the procedure as written.
        /// </summary>
        public string SaveUnits(ItemCodeCreation Cat)
        {
            string RetVal = "";
            try
            {

                var _namedDb = this._namedDb;
                var _storedProcCommand = _namedDb.GetStoredProcCommand("spInsertUnits");
                _storedProcCommand.CommandTimeout = _commandTimeOut;
                _namedDb.AddInParameter(_storedProcCommand, "@Units", DbType.String, Cat.Units);
                _namedDb.AddOutParameter(_storedProcCommand, "@AddUnitsResult", DbType.String, 500);
                _namedDb.ExecuteNonQuery(_storedProcCommand);
                if (_namedDb.GetParameterValue(_storedProcCommand, "@AddUnitsResult").ToString() == "Submited")
                {
                    RetVal = "Submited";
                }
                else
                {
                    RetVal = _namedDb.GetParameterValue(_storedProcCommand, "@AddUnitsResult").ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return RetVal;
        }
        /// <summary>
        /// Lists every unit returned by spGetAllUnits; an empty table gives an empty list.
        /// </summary>
        public List<Units> GetAllUnits()
        {

            List<Units> List = new List<Units>();
           
                try
                {
                    string strtblname = "spGetAllUnits";

                    List = dapperConnection.Query<Units>(strtblname, commandType: CommandType.StoredProcedure).ToList();

                }
                catch (Exception ex)
                {
                    _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetAllUnits");
                    throw ex;
                }
                return List;
           
        }
        #endregion
    }
}
