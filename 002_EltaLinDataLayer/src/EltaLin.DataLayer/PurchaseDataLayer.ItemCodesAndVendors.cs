/*
 * Reads and writes purchase master data against one database: item codes in creation and
 * verification, vendors with their GST registrations, and lookup lists for service purchase
 * orders. Writes build a stored-procedure command on the Enterprise Library database in _namedDb,
 * bind entity fields as input parameters, run it, and return the text the procedure puts in one
 * output status parameter. Reads use Dapper on dapperConnection, which maps result columns onto
 * entity properties by name. Read failures are logged through _logHelper and then rethrown. Write
 * failures are rethrown without logging.
 */
using Dapper;
using EltaLin.DataLayer.Data_Entities;
using EltaLin.DataLayer.Data_Entities.PurchaseDataEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using TalvaroTestApplication.Utilities;

namespace EltaLin.DataLayer
{
    public partial class PurchaseDataLayer
    {
        /// <summary>
        /// To Add ItemCodeCreation Details
        /// </summary>
        public string SaveItemCodeDetails(EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.ItemCodeCreation IT)
        {

            // The caller gets the procedure's status text. "Successfull", spelled as the procedure
            // writes it, is the value compared as the success marker.
            string result = "";
            try
            {
                Database _database = _namedDb;
                DbCommand command = _database.GetStoredProcCommand("spSaveItemCodeDetails");
                // The timeout comes from the shared class field, so every Enterprise Library
                // command in this class waits the same length of time.
                command.CommandTimeout = _commandTimeOut;
                // Every field is bound as a string except the role id, which is bound as Int32.
                // RoleID must therefore hold a value that converts to an integer, or the command
                // fails when it runs.
                _database.AddInParameter(command, "@Basicprice", DbType.String, IT.Basicprice);
                _database.AddInParameter(command, "@HSNCode", DbType.String, IT.HSNCode);
                _database.AddInParameter(command, "@ItemCode", DbType.String, IT.ItemCode);
                _database.AddInParameter(command, "@ItemCodeType", DbType.String, IT.ItemCodeType);
                _database.AddInParameter(command, "@ItemCodestartswith", DbType.String, IT.ItemCodestartswith);
                _database.AddInParameter(command, "@Itemdca", DbType.String, IT.Itemdca);
                _database.AddInParameter(command, "@Itemsdca", DbType.String, IT.Itemsdca);
                _database.AddInParameter(command, "@Majorgroupcode", DbType.String, IT.Majorgroupcode);
                _database.AddInParameter(command, "@Specification", DbType.String, IT.Specification);
                _database.AddInParameter(command, "@Specificationcode", DbType.String, IT.Specificationcode);
                _database.AddInParameter(command, "@Subgrouptxtcode", DbType.String, IT.Subgrouptxtcode);
                _database.AddInParameter(command, "@Units", DbType.String, IT.Units);
                _database.AddInParameter(command, "@Itemname", DbType.String, IT.Itemname);
                _database.AddInParameter(command, "@Roleid", DbType.Int32, IT.RoleID);
                _database.AddInParameter(command, "@CreatedBy", DbType.String, IT.Createdby);

                // The output parameter is sized at 200 characters, so a longer status message from
                // the procedure comes back cut to that length.
                _database.AddOutParameter(command, "@AddItemCodeStatus", DbType.String, 200);
                _database.ExecuteNonQuery(command);
                // Both branches return the output text itself. An output the procedure never sets
                // comes back as DBNull, and its ToString gives an empty string, so the caller sees
                // "" rather than null.
                if (_database.GetParameterValue(command, "@AddItemCodeStatus").ToString() == "Successfull")
                {
                    result = "Successfull";

                }else
                {
                    result = _database.GetParameterValue(command, "@AddItemCodeStatus").ToString();
                }
            }
            catch (Exception ex)
            {
                // Nothing is logged on this path, unlike the read methods. The exception goes
                // straight to the caller.
                throw ex;
            }

            return result;
        }

        /// <summary>
        /// To Get Verification Item Code Creation Grid
        /// </summary>
        public List<ItemCodeCreation> VerifyItemCodeCreationGrid(string RoleId)
        {
            List<ItemCodeCreation> employees = new List<ItemCodeCreation>();
            try
            {

                string storedProcedure = "spGetItemCodedetailsgrid";
                // spGetItemCodedetailsgrid also serves GetVerificationitemcodebyId and
                // GetReturnICbyId. Here RoleId is filled and RowId is null, so the procedure gets
                // only the role filter. The (string)null cast is needed because an anonymous type
                // property cannot be initialised with an untyped null. Dapper then sends the value
                // as a database null.
                employees = dapperConnection.Query<ItemCodeCreation>(storedProcedure, new { RoleId = RoleId, RowId = (string)null }, commandType: CommandType.StoredProcedure).ToList();

            }
            catch (Exception ex)
            {
                
                // The exception is logged with the data-layer prefix, a method tag and "0" as the
                // code, then rethrown, so callers still see the failure.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationhsnDetails");
                throw ex;
            }

            return employees;
        }

        /// <summary>
        /// To Get Verification Item Code Creation Grid by id
        /// </summary>
        public List<ItemCodeCreation> GetVerificationitemcodebyId(string Rowid)
        {
            List<ItemCodeCreation> employees = new List<ItemCodeCreation>();
            try
            {

                string storedProcedure = "spGetItemCodedetailsgrid";
                // This mirrors VerifyItemCodeCreationGrid: RoleId is null and RowId is filled. The
                // result stays a list, so zero or several rows for one row id come back without an
                // error.
                employees = dapperConnection.Query<ItemCodeCreation>(storedProcedure, new { RoleId = (string)null, RowId = Rowid }, commandType: CommandType.StoredProcedure).ToList();

            }
            catch (Exception ex)
            {

                // The logging tag matches this method's name, so log entries can be traced back
                // here.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationitemcodebyId");
                throw ex;
            }

            return employees;
        }

        /// <summary>
        /// To Verify Item Code 
        /// </summary>
        public string VerifyItemcode(ItemCodeCreation IC)
        {
            string result = "";
            try
            {
                // Each write takes the shared _namedDb instance and builds a fresh command, so no
                // command state carries over between calls.
                Database _database = _namedDb;
                DbCommand command = _database.GetStoredProcCommand("spVerifyItemCode");
                command.CommandTimeout = _commandTimeOut;
                // The row id selects the item code record. Appstatus travels as @Action and
                // Remarks as @AprovalRemarks. Unlike the save and update methods, the role id is
                // bound as a string here.
                _database.AddInParameter(command, "@Rid", DbType.String, IC.Rowid);
                _database.AddInParameter(command, "@AprovalRemarks", DbType.String, IC.Remarks);
                _database.AddInParameter(command, "@Action", DbType.String, IC.Appstatus);
                _database.AddInParameter(command, "@RoleId", DbType.String, IC.RoleID);
                _database.AddInParameter(command, "@Createdby", DbType.String, IC.Createdby);
                // This status buffer is 500 characters. "Submitted" is the value compared, and
                // either branch returns the procedure's own text.
                _database.AddOutParameter(command, "@ICresult", DbType.String, 500);
                _database.ExecuteNonQuery(command);
                if (_database.GetParameterValue(command, "@ICresult").ToString() == "Submitted")
                {
                    result = "Submitted";

                }
                else
                {
                    result = _database.GetParameterValue(command, "@ICresult").ToString();
                }
            }
            catch (Exception ex)
            {
                // The error is rethrown without logging, as in the other write methods.
                throw ex;
            }

            return result;
        }

        /// <summary>
        /// To Get IC by rowid
        /// </summary>
        public ItemCodeCreation GetReturnICbyId(string Rowid)
        {
            ItemCodeCreation Item = new ItemCodeCreation();

            try
            {

                string storedProcedure = "spGetItemCodedetailsgrid";
                // QuerySingle throws when the procedure returns no row or more than one. An
                // unknown or duplicated row id therefore ends in a logged exception, and the
                // preset empty instance is never returned.
                Item = dapperConnection.QuerySingle<ItemCodeCreation>(storedProcedure, new { RoleId = (string)null, RowId = Rowid }, commandType: CommandType.StoredProcedure);

            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetReturnICbyId");
                throw ex;
            }

            return Item;
        }

        /// <summary>
        /// To Update IC Details
        /// </summary>
        public string UpdateICData(EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.ItemCodeCreation IT)
        {

            string result = "";
            try
            {
                Database _database = _namedDb;
                // Only the row id and the editable fields (name, price, sub-DCA, specification,
                // units), plus role and user, are passed. Code, type, group and HSN values are not
                // sent to the procedure on update.
                DbCommand command = _database.GetStoredProcCommand("spUpdateItemCodeDetails");
                command.CommandTimeout = _commandTimeOut;
                _database.AddInParameter(command, "@Rowid", DbType.String, IT.Rowid);
                _database.AddInParameter(command, "@Itemname", DbType.String, IT.Itemname);
                _database.AddInParameter(command, "@Basicprice", DbType.String, IT.Basicprice);
                _database.AddInParameter(command, "@Itemsdca", DbType.String, IT.Itemsdca);
                _database.AddInParameter(command, "@Specification", DbType.String, IT.Specification);
                _database.AddInParameter(command, "@Units", DbType.String, IT.Units);
                // The role id is bound as Int32 here, as in SaveItemCodeDetails.
                _database.AddInParameter(command, "@Roleid", DbType.Int32, IT.RoleID);
                _database.AddInParameter(command, "@CreatedBy", DbType.String, IT.Createdby);

                _database.AddOutParameter(command, "@UpdateItemCodeStatus", DbType.String, 200);
                _database.ExecuteNonQuery(command);
                // "Successfull" is the compared value. The output text is returned whichever
                // branch runs.
                if (_database.GetParameterValue(command, "@UpdateItemCodeStatus").ToString() == "Successfull")
                {
                    result = "Successfull";

                }
                else
                {
                    result = _database.GetParameterValue(command, "@UpdateItemCodeStatus").ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return result;
        }

        /// <summary>
        /// To Download Itemcodedetails
        /// </summary>
        public List<ItemCodeCreation> GetItemcodedetails()
        {

            List<ItemCodeCreation> employees = new List<ItemCodeCreation>();
            try
            {

                string storedProcedure = "spGetItemCodesView";
                // No parameter object is passed, so the procedure runs without arguments and every
                // row it yields is returned.
                employees = dapperConnection.Query<ItemCodeCreation>(storedProcedure, commandType: CommandType.StoredProcedure).ToList();
                    
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetItemcodedetails");
                throw ex;
            }

            return employees;
        }


        /// <summary>
        /// Get Item Category Details for Drop Down list.
        /// </summary>
        public List<ItemCategoryType> GetItemCategoryDetailsAll()
        {
            List<ItemCategoryType> employees = new List<ItemCategoryType>();
            try
            {
                string storedProcedure = "spGetViewItemCategoryDetails";
                // This read takes no parameters and maps each row onto ItemCategoryType by column
                // name.
                employees = dapperConnection.Query<ItemCategoryType>(storedProcedure, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetItemCategoryDetailsAll");
                throw ex;
            }

            return employees;
        }

        /// <summary>
        /// To View ItemCode GridDetail
        /// </summary>
        public List<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.ItemCodeCreation> ViewItemCodesGridDetail(string ICC,string MGC)
        {

            List<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.ItemCodeCreation> employees = new List<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.ItemCodeCreation>();
            try
            {
                string storedProcedure = "spGetItemCodesGridDetail";
                // The anonymous property names become the parameter names @ItemCodeType and
                // @Majorgroupcode, so ICC and MGC fill those two filters. Null arguments are sent
                // as database nulls.
                employees = dapperConnection.Query<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.ItemCodeCreation>(storedProcedure, new { ItemCodeType = ICC, Majorgroupcode=MGC}, commandType: CommandType.StoredProcedure).ToList();

            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetItemcodedetails");
                throw ex;
            }

            return employees;
        }

        /// <summary>
        /// saves a new Vendor
        /// </summary>
        public string SaveNewVendor(EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.Vendor vendor)
        {
            // Despite its name, maxID holds the procedure's status text, not an identifier.
            string maxID = null;
            try
            {
                Database _database = _namedDb;
                DbCommand command = _database.GetStoredProcCommand("spInsertUpdateVendor");
                command.CommandTimeout = _commandTimeOut;
                _database.AddInParameter(command, "@VendorType", DbType.String, vendor.Type);
                _database.AddInParameter(command, "@Panno", DbType.String, vendor.PanNo);
                _database.AddInParameter(command, "@Pfregno", DbType.String, vendor.PFRegNo);
                _database.AddInParameter(command, "@Cstno", DbType.String, vendor.CstNo);
                _database.AddInParameter(command, "@Vendorname", DbType.String, vendor.VendorName);
                _database.AddInParameter(command, "@Phoneno", DbType.String, vendor.Phoneno);
                _database.AddInParameter(command, "@Mobileno", DbType.String, vendor.MobileNo);
                _database.AddInParameter(command, "@Bankname", DbType.String, vendor.BankName);
                _database.AddInParameter(command, "@Accountno", DbType.String, vendor.AccountNo);
                _database.AddInParameter(command, "@Ifsccode", DbType.String, vendor.IFSCode);
                _database.AddInParameter(command, "@Address", DbType.String, vendor.Address);
                _database.AddInParameter(command, "@Gstapplicable", DbType.String, vendor.GstApplicable);
                _database.AddInParameter(command, "@Naturegrouppid", DbType.String, vendor.NatureGroupId);
                _database.AddInParameter(command, "@Grouppid", DbType.String, vendor.GroupId);
                // The sub-group id is bound as Int32, while the nature group and group ids are
                // bound as strings.
                _database.AddInParameter(command, "@Subgrouppid", DbType.Int32, vendor.SubGroupId);
                _database.AddInParameter(command, "@Createdby", DbType.String, vendor.CreatedBy);
                _database.AddInParameter(command, "@Roleid", DbType.Int32, vendor.RoleId);
                _database.AddInParameter(command, "@Action", DbType.String, vendor.Action);

                // The GST state ids and GST numbers are bound as two separate string parameters,
                // so each list reaches the procedure as one string.
                _database.AddInParameter(command, "@Vendorgststatids", DbType.String, vendor.GSTStatesList);
                _database.AddInParameter(command, "@Vendorgsts", DbType.String, vendor.GSTNoList);

                _database.AddInParameter(command, "@IsTDSApplicable", DbType.String, vendor.TDSApplicable);
                _database.AddInParameter(command, "@TDSName", DbType.String, vendor.TDSCode);
                // This method and UpdateVendor both call spInsertUpdateVendor. Here @Vcode and
                // @CheckUpdationType are null and the TDS fields are filled. UpdateVendor sends
                // the vendor code and update type, and nulls the TDS fields.
                _database.AddInParameter(command, "@Vcode", DbType.String, null);
                _database.AddInParameter(command, "@CheckUpdationType", DbType.String, null);

                // The status buffer holds 100 characters. "Submited", with that spelling, is the
                // compared value, and either branch returns the same output text.
                _database.AddOutParameter(command, "@AddVendorStatus", DbType.String, 100);
                _database.ExecuteNonQuery(command);
                if (_database.GetParameterValue(command, "@AddVendorStatus").ToString() == "Submited")
                {
                    maxID = _database.GetParameterValue(command, "@AddVendorStatus").ToString();
                }
                else
                {
                    maxID = _database.GetParameterValue(command, "@AddVendorStatus").ToString();
                }
            }
            catch (Exception ex)
            {

                // Failures are rethrown without logging.
                throw ex;
            }
            return maxID;
        }

        /// <summary>
        /// gets All Vendor List
        /// </summary>
        public List<Vendor> GetAllVendors()
        {
            List<Vendor> vendors = new List<Vendor>();
            try
            {
                string storedProcedure = "spGetAllVendors";
                // The empty anonymous object means Dapper sends no parameters.
                vendors = dapperConnection.Query<Vendor>(storedProcedure, new { }, commandType: CommandType.StoredProcedure).ToList();
                
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetAllVendors");
                throw ex;
            }
            return vendors;
        }

        /// <summary>
        /// gets Vendor based on Role ID
        /// </summary>
        /// <param name="Roleid"></param>
        public List<Vendor> GetVerificationVendor(string Roleid)
        {
            List<Vendor> vendors = new List<Vendor>();
            try
            {
                // This is inline SQL text, run as a plain command because no commandType is given.
                // A vendor is listed when its Status is neither 'Approved' nor 'Rejected' and
                // equals one less than a LevelOfApproval held by this role in the workflow whose
                // MasterOperationID matches the vendor's WorkFlowLevelId. For example, if the role
                // sits at level 3, vendors with Status 2 are returned. @Roleid is bound as a
                // parameter, not concatenated.
                string storedProcedure = "Select VendorId,VendorCode,VendorName,Address,Type,V.Status Status,VendorStatus from VendorDetails V where V.status not in ('Approved','Rejected') and V.Status in " +
                                         "(select LevelOfApproval-1 from WorkFlowLevels where UserRoleID=@Roleid and MasterOperationID=V.WorkFlowLevelId)";
                vendors = dapperConnection.Query<Vendor>(storedProcedure, new { Roleid = Roleid }).AsList();

            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationVendor");
                throw ex;
            }
            return vendors;
        }

        /// <summary>
        /// get Vendor Details Based on Vendor Code
        /// </summary>
        /// <param name="VendorCode"></param>
        public Vendor GetVerificationVendorbyCode(string VendorCode, int RoleId)
        {
            // Both locals are replaced by query results, and the preset instances are never
            // returned, because failures rethrow.
            Vendor vendor = new Vendor();
            List<VendorGSTDetails> VendorGSTData = new List<VendorGSTDetails>();
            try
            {
                string storedProcedure = "spGetVerificationVendorsData";
                // QuerySingle throws when no vendor, or more than one, matches the code and role.
                // A vendor that is missing or not visible to the role therefore reaches the catch
                // and is logged.
                vendor = dapperConnection.QuerySingle<Vendor>(storedProcedure, new { VendorCode= VendorCode, RoleId= RoleId }, commandType: CommandType.StoredProcedure);
                // GST rows are taken from Taxes where TaxFor equals the vendor code, joined to
                // CountryStates for the state name. A vendor with no tax rows gets an empty list.
                string sql = "Select StateName,c.StateId StateId,TaxNo from Taxes t inner join CountryStates c on t.StateId=c.StateId where TaxFor=@VendorCode";
                VendorGSTData = dapperConnection.Query<VendorGSTDetails>(sql, new { VendorCode = VendorCode }).AsList();
                // This assignment must come after the vendor query, because it writes onto the
                // object that query returned.
                vendor.VendorGSTData = VendorGSTData;
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationVendorbyCode");
                throw ex;
            }

            return vendor;
        }

        /// <summary>
        /// approves a Vendor 
        /// </summary>
        public string ApproveVendor(Vendor apprVendor)
        {
            string maxID = "";
            try
            {
                Database _database = _namedDb;
                DbCommand command = _database.GetStoredProcCommand("spApproveVendor");
                command.CommandTimeout = _commandTimeOut;
                // The approval sends role, vendor code, action, note, current vendor status, name
                // and user. The role id is bound as Int32.
                _database.AddInParameter(command, "@Roleid", DbType.Int32, apprVendor.RoleId);
                _database.AddInParameter(command, "@Vendorcode", DbType.String, apprVendor.VendorCode);
                _database.AddInParameter(command, "@Action", DbType.String, apprVendor.Action);
                _database.AddInParameter(command, "@Note", DbType.String, apprVendor.ApprovalNote);
                _database.AddInParameter(command, "@VendorStatus", DbType.String, apprVendor.VendorStatus);
                _database.AddInParameter(command, "@Vendorname", DbType.String, apprVendor.VendorName);
                _database.AddInParameter(command, "@Createdby", DbType.String, apprVendor.CreatedBy);

                _database.AddOutParameter(command, "@ApproveVendorStatus", DbType.String, 100);
                _database.ExecuteNonQuery(command);
                    // "Submited" is compared. Whichever branch runs, the procedure's status text
                    // is returned.
                    if (_database.GetParameterValue(command, "@ApproveVendorStatus").ToString() == "Submited")
                    {
                        maxID = _database.GetParameterValue(command, "@ApproveVendorStatus").ToString();
                    }
                    else
                    {
                        maxID = _database.GetParameterValue(command, "@ApproveVendorStatus").ToString();
                    }
            }
            catch (Exception ex)
            {
                // The error is rethrown without logging.
                throw ex;
            }
            return maxID;
        }

        /// <summary>
        /// updates a Vendor
        /// </summary>
        public string UpdateVendor(Vendor vendor)
        {
            string maxID = null;
            try
            {
                Database _database = _namedDb;
                DbCommand command = _database.GetStoredProcCommand("spInsertUpdateVendor");
                command.CommandTimeout = _commandTimeOut;
                // The vendor code identifies the record the procedure changes.
                _database.AddInParameter(command, "@Vcode", DbType.String, vendor.VendorCode);
                _database.AddInParameter(command, "@VendorType", DbType.String, vendor.Type);
                // This comparison is exact and case-sensitive. Only "Service Provider" sends the
                // PAN and PF registration numbers, with CST null. Any other type, including null,
                // sends CST and nulls the other two. Fields that do not fit the type therefore
                // reach the procedure as nulls.
                if (vendor.Type == "Service Provider")
                {
                    _database.AddInParameter(command, "@Panno", DbType.String, vendor.PanNo);
                    _database.AddInParameter(command, "@Pfregno", DbType.String, vendor.PFRegNo);
                    _database.AddInParameter(command, "@Cstno", DbType.String, null);
                }
                else
                {
                    _database.AddInParameter(command, "@Cstno", DbType.String, vendor.CstNo);
                    _database.AddInParameter(command, "@Panno", DbType.String, null);
                    _database.AddInParameter(command, "@Pfregno", DbType.String, null);
                }
                _database.AddInParameter(command, "@Vendorname", DbType.String, vendor.VendorName);
                _database.AddInParameter(command, "@Phoneno", DbType.String, vendor.Phoneno);
                _database.AddInParameter(command, "@Mobileno", DbType.String, vendor.MobileNo);
                _database.AddInParameter(command, "@Bankname", DbType.String, vendor.BankName);
                _database.AddInParameter(command, "@Accountno", DbType.String, vendor.AccountNo);
                _database.AddInParameter(command, "@Ifsccode", DbType.String, vendor.IFSCode);
                _database.AddInParameter(command, "@Address", DbType.String, vendor.Address);
                _database.AddInParameter(command, "@Gstapplicable", DbType.String, vendor.GstApplicable);
                _database.AddInParameter(command, "@Naturegrouppid", DbType.String, vendor.NatureGroupId);
                _database.AddInParameter(command, "@Grouppid", DbType.String, vendor.GroupId);
                _database.AddInParameter(command, "@Subgrouppid", DbType.Int32, vendor.SubGroupId);
                _database.AddInParameter(command, "@Createdby", DbType.String, vendor.CreatedBy);
                _database.AddInParameter(command, "@Roleid", DbType.Int32, vendor.RoleId);
                _database.AddInParameter(command, "@Action", DbType.String, vendor.Action);
                _database.AddInParameter(command, "@Vendorgststatids", DbType.String, vendor.GSTStatesList);
                _database.AddInParameter(command, "@Vendorgsts", DbType.String, vendor.GSTNoList);
                // The update type is passed through as given. Both TDS fields are sent as null on
                // update.
                _database.AddInParameter(command, "@CheckUpdationType", DbType.String, vendor.CheckUpdationType);
                _database.AddInParameter(command, "@IsTDSApplicable", DbType.String, null);
                _database.AddInParameter(command, "@TDSName", DbType.String, null);
                _database.AddOutParameter(command, "@AddVendorStatus", DbType.String, 100);
                _database.ExecuteNonQuery(command);
                // "Updated" is the compared status. Whichever branch runs, the procedure's own
                // text is returned, including any failure message.
                string strReturn = "Updated";
                if (_database.GetParameterValue(command, "@AddVendorStatus").ToString() == strReturn)
                {
                    maxID = _database.GetParameterValue(command, "@AddVendorStatus").ToString();
                }
                else
                {
                    maxID = _database.GetParameterValue(command, "@AddVendorStatus").ToString();
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }
            return maxID;
        }

        /// <summary>
        /// fetches Vendors for SPPO
        /// </summary>
        public List<Vendor> GetVendorsForSPPO()
        {
            List<Vendor> vendors = new List<Vendor>();
            try
            {
                string storedProcedure = "spGetVendorsForSPPO";
                // No parameters are sent. The rows are mapped onto Vendor by column name.
                vendors = dapperConnection.Query<Vendor>(storedProcedure, new { }, commandType: CommandType.StoredProcedure).ToList();

            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVendorsForSPPO");
                throw ex;
            }
            return vendors;
        }

        /// <summary>
        /// fetches Budget Cost Centers for SPPO
        /// </summary>
        public List<CostCenter> GetBudgetCCForSPPO()
        {
            List<CostCenter> CostCenters = new List<CostCenter>();
            try
            {
                string storedProcedure = "spGetBudgetCCForSPPO";
                // No parameter object is given, which has the same effect as the empty objects
                // used elsewhere.
                CostCenters = dapperConnection.Query<CostCenter>(storedProcedure, commandType: CommandType.StoredProcedure).AsList();

            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVendorsForSPPO");
                throw ex;
            }
            return CostCenters;
        }

        /// <summary>
        /// Returns the Date column of one vendor as formatted text, looked up by vendor code.
        /// </summary>
        public string GetDatebyVendorCode(string VendorCode)
        {
            string date = "";
            try
            {
                // The format '%d %b %Y' gives a two-digit day, an abbreviated month name and a
                // four-digit year separated by spaces. REPLACE then turns those spaces into
                // hyphens, so the result has the form day-Mon-year.
                string sql = "Select REPLACE(DATE_FORMAT(Date,'%d %b %Y'), ' ', '-')  from VendorDetails where VendorCode=@VendorCode  ";
                // QuerySingle throws when no vendor or more than one vendor has this code. A NULL
                // Date column yields null rather than text.
                date = dapperConnection.QuerySingle<string>(sql, new { VendorCode = VendorCode });

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetLoanReturnAmount");
                throw ex;
            }
            return date;
        }

        /// <summary>
        /// fetches DCAs by Cost Center for SPPO
        /// </summary>
        public List<DCA> GetDCAByCCForSPPO(string CCCode)
        {
            List<DCA> DCAs = new List<DCA>();
            try
            {
                string storedProcedure = "spGetDCAbyCCForSPPO";
                // The cost center code is bound as @CCCode, and each DCA row for that cost center
                // is mapped onto DCA.
                DCAs = dapperConnection.Query<DCA>(storedProcedure, new { CCCode = CCCode }, commandType: CommandType.StoredProcedure).ToList();

            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetDCAByCCForSPPO");
                throw ex;
            }
            return DCAs;
        }
    }
}
