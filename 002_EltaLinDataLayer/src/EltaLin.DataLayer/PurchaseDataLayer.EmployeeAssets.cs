/*
 * Reads and writes employee asset allocation and de-allocation records, along with invoice GST
 * configuration, TDS codes and cash voucher report rows, all through stored procedures. Read
 * methods use the shared Dapper connection, map rows onto entity classes and return buffered
 * lists, logging any exception through the log helper before rethrowing it. Write methods build a
 * command on the shared named Enterprise Library database with the shared timeout, bind input
 * values from one EmployeeAssetAllocation, execute it and return the text of a status output
 * parameter. Allocation and de-allocation mirror each other method for method, differing in
 * procedure names and the fields they bind.
 */
namespace EltaLin.DataLayer
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using Dapper;
    using TalvaroTestApplication.Utilities;
    using DataLayer.Data_Entities;
    using System.Data.Common;
    using DataLayer.Data_Entities.PurchaseDataEntities;

    public partial class PurchaseDataLayer
    {
        #region Getinvoice

     
        /// <summary>
        /// Makes two procedure calls on the same connection. The first returns a flag for whether
        /// the company and vendor or client GST numbers share a state. The second loads the
        /// configuration row from spGetConfigDCASDCAforInvoice. The flag is then copied onto that
        /// row.
        /// </summary>
        public GSTConfigData GetInvoiceGSTConfigDCASDCA(string CompanyGST, string VendorClientGSTNo, string InvoiceType, string Cccode, string Taxtype,
                      string PONO, string InvDate,string Configtyp, string VendorOrClient)
        {
            GSTConfigData GSTConfigData = new GSTConfigData();
            try
            {
                string query = "spCheckGSTStates";
               // QuerySingleOrDefault<bool> yields false when the procedure returns no row, and it
               // throws when it returns more than one. The @ on each property name is C#'s
               // verbatim marker, so the bound names are CompanyGST, VendorGST and VendorOrClient.
               // VendorClientGSTNo is sent under the name VendorGST.
               var res = dapperConnection.QuerySingleOrDefault<bool>(query,new
                {
                    @CompanyGST= CompanyGST, @VendorGST= VendorClientGSTNo, @VendorOrClient= VendorOrClient
                }, null, null, CommandType.StoredProcedure);

                 // The query variable is reused for the second procedure. InvDate, PONO and
                 // Configtyp go through as plain strings, so InvDate must already be in a format
                 // the procedure accepts.
                 query = "spGetConfigDCASDCAforInvoice";
                // The ?? swaps a missing row for an empty GSTConfigData. That keeps the SameState
                // assignment below from dereferencing null and means callers get an object back
                // whenever both calls succeed.
                GSTConfigData = dapperConnection.QuerySingleOrDefault<GSTConfigData>(query, new
                {
                    InvoiceType = InvoiceType, Ccode = Cccode, Taxtype = Taxtype, InvDate = InvDate, @PONO = PONO, @Configtyp = Configtyp
                }, null, null, CommandType.StoredProcedure) ?? new GSTConfigData();
                // Set after the second call so the flag survives the replacement by ??. With no
                // config row, the result is an empty object carrying only this flag.
                GSTConfigData.SameState = res;
            }

            catch (Exception e)
            {
                // Logs and then rethrows, so the caller still sees the failure, and the return
                // below is reached only when both calls succeed.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _dataLayer + "GetSupplierPOTransportDCA");
                throw e;

            }
            return GSTConfigData;
        }

        /// <summary>
        /// Returns the rows spGetVendorORClientGST yields for the given Taxtype and Taxfor. No rows
        /// gives an empty list.
        /// </summary>
        public List<TaxNo> GetVendorClientGSTNos(string Taxtype, string Taxfor)
        {
            List<TaxNo> _vendorClientgstnos = new List<TaxNo>();

            try
            {
                string query = "spGetVendorORClientGST";

                // With buffered set to true, every row is read before Query returns. ToList then
                // hands the caller its own List.
                _vendorClientgstnos = dapperConnection.Query<TaxNo>(query, new { Taxtype= Taxtype, @Taxfor = Taxfor }, null, true, null, CommandType.StoredProcedure).ToList<TaxNo>();
            }

            catch (Exception e)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _dataLayer + "GetCompanyGSTNos");

                throw e;

            }
            return _vendorClientgstnos;
        }



        #endregion
        #region Assets

        /// <summary>
        /// Takes no arguments, and the empty anonymous object sends no parameters, so the procedure
        /// alone decides which employees come back.
        /// </summary>
        public List<Employees> Getemployees()
        {
            List<Employees> GetEmployes = new List<Employees>();
            try
            {
                string query = "spGetEmployeeswithCC";

                GetEmployes = dapperConnection.Query<Employees>(query, new {  }, null, true, null, CommandType.StoredProcedure).ToList<Employees>();
            }

            catch (Exception e)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _dataLayer + "Getemployees");
                throw e;

            }
            return GetEmployes;
        }
        /// <summary>
        /// Passes the typed prefix and CCCode to spGetAutoCompleteEmpAsset. Any matching on the
        /// prefix happens in the procedure, and no matches gives an empty list.
        /// </summary>
        public List<EmployeeAssetAllocation> AutoCompleteEmpAsset(string prefix, string CCCode)
        {
            List<EmployeeAssetAllocation> AutoCompleteEmpAsset = new List<EmployeeAssetAllocation>();
            try
            {
                string query = "spGetAutoCompleteEmpAsset";

                AutoCompleteEmpAsset = dapperConnection.Query<EmployeeAssetAllocation>(query, new { prefix = prefix, @CCCode = CCCode }, null, true, null, CommandType.StoredProcedure).ToList<EmployeeAssetAllocation>();
            }

            catch (Exception e)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _dataLayer + "AutoCompleteEmpAsset");
                throw e;

            }
            return AutoCompleteEmpAsset;
        }
        public string SaveAssetItems(EmployeeAssetAllocation Cat)
        {
            var status = "";
            try
            {
                // _namedDb and _commandTimeOut are class fields, so every write method here uses
                // the same database and command timeout.
                Database database = _namedDb;

                DbCommand dbCmd = database.GetStoredProcCommand("spInsertEmpAssetAllocation");

                dbCmd.CommandTimeout = _commandTimeOut;

                database.AddInParameter(dbCmd, "@ItemCode", DbType.String, Cat.ItemCode);
                database.AddInParameter(dbCmd, "@EmpCCCode" , DbType.String, Cat.EmpCCCode);

                database.AddInParameter(dbCmd, "@EmpRefno", DbType.String, Cat.EmpRefno);

                // A string output parameter needs an explicit size. It is set to 500 here, and
                // longer text from the procedure would be cut to that length.
                database.AddOutParameter(dbCmd, "@AddItemsResult", DbType.String, 500);

                database.ExecuteNonQuery(dbCmd);

                // The comparison is exact and case-sensitive against "Submited" spelled with one
                // t. In both branches the returned string is the output text. A DBNull output
                // becomes an empty string through ToString.
                if (database.GetParameterValue(dbCmd, "@AddItemsResult").ToString() == "Submited")
                {
                    status = "Submited";
                }
                else
                {
                    status = database.GetParameterValue(dbCmd, "@AddItemsResult").ToString();

                }
            }
            catch (Exception e)
            {
                // Failures go straight to the caller, and nothing is logged here, unlike the read
                // methods.
                throw e;
            }

            return status;
        }
        /// <summary>
        /// Lists the item rows spGetItemCodesbyempid returns for one employee reference, mapped to
        /// EmployeeAssetAllocation.
        /// </summary>
        public List<EmployeeAssetAllocation> GetItemCodesbyempid(string EmpRefno)
        {
            List<EmployeeAssetAllocation> EmployeeAssetAllocation = new List<EmployeeAssetAllocation>();
            try
            {
                string query = "spGetItemCodesbyempid";

                EmployeeAssetAllocation = dapperConnection.Query<EmployeeAssetAllocation>(query, new { @EmpRefno = EmpRefno }, null, true, null, CommandType.StoredProcedure).ToList<EmployeeAssetAllocation>();
            }

            catch (Exception e)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _dataLayer + "GetItemCodesbyempid");
                throw e;

            }
            return EmployeeAssetAllocation;
        }
    
        public string DeleteEmpAssetItem(EmployeeAssetAllocation Ind)
        {
            string Status = null;
            try
            {
                Database table = _namedDb;

                DbCommand dbCmd = table.GetStoredProcCommand("spDeleteEmpAssetItem");

                dbCmd.CommandTimeout = _commandTimeOut;


                table.AddInParameter(dbCmd, "@EmpRowid", System.Data.DbType.String, Ind.Rid);

                table.AddOutParameter(dbCmd, "@DeleteIndStatus", System.Data.DbType.String, 500);

                table.ExecuteNonQuery(dbCmd);

                // The success text is "Submited". Any other value, such as a message produced by
                // the procedure, is returned unchanged.
                if (table.GetParameterValue(dbCmd, "@DeleteIndStatus").ToString() == "Submited")
                {
                    Status = "Submited";
                }
                else
                {
                    Status = table.GetParameterValue(dbCmd, "@DeleteIndStatus").ToString();

                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return Status;
        }

        public string SaveEmployeeAssets(EmployeeAssetAllocation Ind)
        {
           
            string Status = null;
            try
            {
                Database table = _namedDb;

                DbCommand dbCmd = table.GetStoredProcCommand("spSaveEmployeeAssets");

                dbCmd.CommandTimeout = _commandTimeOut;

                // Rid goes in as @Itemids and Employeeid as @EmpRefno. Every value, the date
                // included, is bound as a string, so Validfrom must already be in a form the
                // procedure can convert.
                table.AddInParameter(dbCmd, "@Itemids", DbType.String, (Ind.Rid));
                table.AddInParameter(dbCmd, "@EmpRefno", DbType.String, (Ind.Employeeid));
                table.AddInParameter(dbCmd, "@ValidFromDate", DbType.String, Ind.Validfrom);
                table.AddInParameter(dbCmd, "@Remarks", DbType.String, (Ind.AllocationRemarks));
                table.AddInParameter(dbCmd, "@EmpCCCode", DbType.String, (Ind.EmpCCCode));
                table.AddInParameter(dbCmd, "@Createdby", DbType.String, (Ind.Createdby));
                table.AddInParameter(dbCmd, "@Roleid", DbType.String, (Ind.RoleID));
                // Both outputs are sized at 100 characters, and text beyond that would be cut off.
                table.AddOutParameter(dbCmd, "@AddStatus", DbType.String, 100);
                table.AddOutParameter(dbCmd, "@AddEmpid", DbType.String, 100);
                table.ExecuteNonQuery(dbCmd);

               var test = "Submited";

                if (table.GetParameterValue(dbCmd, "@AddStatus").ToString() == test)
                {
                    // If @AddEmpid comes back as DBNull, its ToString is empty and the result ends
                    // in a bare comma, as in "Submited,".
                    Status = table.GetParameterValue(dbCmd, "@AddStatus").ToString() + "," + table.GetParameterValue(dbCmd, "@AddEmpid").ToString();
                }
                else
                {
                    Status = table.GetParameterValue(dbCmd, "@AddStatus").ToString();

                }
            }
            catch (Exception e)
            {

                throw e;
            }

            return Status;
        }

        /// <summary>
        /// Fetches the allocation grid for a role and a user. AllRefno is sent as an explicit null
        /// so the parameter still reaches the procedure. The (string) cast is needed because an
        /// anonymous-type property cannot take an untyped null.
        /// </summary>
        public List<EmployeeAssetAllocation> VerifyEmployeeAssetAllocationGrid(string Roleid, string Created, string Userid)
        {
            List<EmployeeAssetAllocation> VerifyEmployeeAssetAllocationGrid = new List<EmployeeAssetAllocation>();
            try
            {
                string query = "spGetEmployeeAssetAllocationGrid";

                VerifyEmployeeAssetAllocationGrid = dapperConnection.Query<EmployeeAssetAllocation>(query, new { roleid = Roleid, UserId = Userid, AllRefno = (string)null }, null, true, null, CommandType.StoredProcedure).ToList<EmployeeAssetAllocation>();
            }

            catch (Exception e)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _dataLayer + "VerifyEmployeeAssetAllocationGrid");
                throw e;

            }
            return VerifyEmployeeAssetAllocationGrid;
        }
        /// <summary>
        /// Calls the same procedure as VerifyEmployeeAssetAllocationGrid, but keyed by AllRefno
        /// with UserId null. What each combination returns is decided inside
        /// spGetEmployeeAssetAllocationGrid.
        /// </summary>
        public List<EmployeeAssetAllocation> ViewemployeeAssetitemsDetailsVerify(string AllRefno, string Roleid)
        {
            List<EmployeeAssetAllocation> EmployeeAsset = new List<EmployeeAssetAllocation>();
            try
            {
                string query = "spGetEmployeeAssetAllocationGrid";

                EmployeeAsset = dapperConnection.Query<EmployeeAssetAllocation>(query, new { @AllRefno = AllRefno, @roleid = Roleid, UserId = (string)null }, null, true, null, CommandType.StoredProcedure).ToList<EmployeeAssetAllocation>();
            }

            catch (Exception e)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _dataLayer + "GetItemCodesbyempid");
                throw e;

            }
            return EmployeeAsset;
        }

        public string ApproveAssetAllocation(EmployeeAssetAllocation IC)
        {
            var status = "";
            try
            {
                Database table = _namedDb;

                DbCommand dbCmd = table.GetStoredProcCommand("spApproveAssetAllocation");

                dbCmd.CommandTimeout = _commandTimeOut;

                table.AddInParameter(dbCmd, "@AllocationRefno", DbType.String, IC.AllocationRefno);
                table.AddInParameter(dbCmd, "@Employeeid", DbType.String, IC.Employeeid);
                table.AddInParameter(dbCmd, "@AprovalRemarks", DbType.String, IC.Remarks);

                table.AddInParameter(dbCmd, "@Action", DbType.String, IC.Appstatus);
                table.AddInParameter(dbCmd, "@RoleId", DbType.String, IC.RoleID);
                table.AddInParameter(dbCmd, "@Createdby", DbType.String, IC.Createdby);


                table.AddOutParameter(dbCmd, "@ICresult", DbType.String, 500);

                table.ExecuteNonQuery(dbCmd);

                // This procedure's success value is "Submitted" with two t's, unlike the save and
                // delete procedures in this file. The match is exact, and any other text falls to
                // the else branch, which returns it raw.
                if (table.GetParameterValue(dbCmd, "@ICresult").ToString() == "Submitted")
                {
                    status = "Submitted";
                }
                else
                {
                    status = table.GetParameterValue(dbCmd, "@ICresult").ToString();
                }

            }
            catch (Exception e)
            {
                throw e;
            }

            return status;
        }

        /// <summary>
        /// Same pattern as Getemployees, but reads spGetEmployeesdeallocationwithCC, which chooses
        /// the employees listed for de-allocation.
        /// </summary>
        public List<Employees> GetDeAllocationemployees()
        {
            List<Employees> GetEmployes = new List<Employees>();
            try
            {
                string query = "spGetEmployeesdeallocationwithCC";

                GetEmployes = dapperConnection.Query<Employees>(query, new { }, null, true, null, CommandType.StoredProcedure).ToList<Employees>();
            }

            catch (Exception e)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _dataLayer + "GetDeAllocationemployees");
                throw e;

            }
            return GetEmployes;
        }
        
        public List<EmployeeAssetAllocation> GetDeItemCodesbyempid(string EmpRefno)
        {
            List<EmployeeAssetAllocation> EmployeeAssetAllocation = new List<EmployeeAssetAllocation>();
            try
            {
                string query = "spGetItemCodesbyDeempid";

                EmployeeAssetAllocation = dapperConnection.Query<EmployeeAssetAllocation>(query, new { @EmpRefno = EmpRefno }, null, true, null, CommandType.StoredProcedure).ToList<EmployeeAssetAllocation>();
            }

            catch (Exception e)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _dataLayer + "GetDeItemCodesbyempid");
                throw e;

            }
            return EmployeeAssetAllocation;
        }


        public string SaveEmployeeAssetsDeAllocation(EmployeeAssetAllocation Ind)
        {

            string Status = null;
            try
            {
                Database table = _namedDb;

                DbCommand dbCmd = table.GetStoredProcCommand("spSaveEmpAssetsDeAllocation");

                dbCmd.CommandTimeout = _commandTimeOut;

                table.AddInParameter(dbCmd, "@Itemids", DbType.String, (Ind.Rid));
                table.AddInParameter(dbCmd, "@EmpRefno", DbType.String, (Ind.Employeeid));
                table.AddInParameter(dbCmd, "@ValidtoDate", DbType.String, Ind.Validupto);
                table.AddInParameter(dbCmd, "@AllocationTranno", DbType.String, (Ind.AllocationRefno));
                table.AddInParameter(dbCmd, "@Remarks", DbType.String, (Ind.DeAllocationRemarks));
                table.AddInParameter(dbCmd, "@EmpCCCode", DbType.String, (Ind.EmpCCCode));
                table.AddInParameter(dbCmd, "@Createdby", DbType.String, (Ind.Createdby));
                table.AddInParameter(dbCmd, "@Roleid", DbType.String, (Ind.RoleID));
                table.AddOutParameter(dbCmd, "@AddStatus", DbType.String, 100);
                table.AddOutParameter(dbCmd, "@AddEmpid", DbType.String, 100);
                table.ExecuteNonQuery(dbCmd);

                var test = "Submited";

                // As in SaveEmployeeAssets, only the one-t "Submited" counts as success and gets
                // the @AddEmpid suffix after a comma.
                if (table.GetParameterValue(dbCmd, "@AddStatus").ToString() == test)
                {
                    Status = table.GetParameterValue(dbCmd, "@AddStatus").ToString() + "," + table.GetParameterValue(dbCmd, "@AddEmpid").ToString();
                }
                else
                {
                    Status = table.GetParameterValue(dbCmd, "@AddStatus").ToString();

                }
            }
            catch (Exception e)
            {

                throw e;
            }

            return Status;
        }

        /// <summary>
        /// Same call pattern as VerifyEmployeeAssetAllocationGrid, against
        /// spGetEmployeeAssetDeAllocationGrid: role and user are given, and AllRefno is an explicit
        /// null.
        /// </summary>
        public List<EmployeeAssetAllocation> VerifyEmployeeAssetDeAllocationGrid(string Roleid, string Created, string Userid)
        {
            List<EmployeeAssetAllocation> VerifyEmployeeAssetDeAllocationGrid = new List<EmployeeAssetAllocation>();
            try
            {
                string query = "spGetEmployeeAssetDeAllocationGrid";

                VerifyEmployeeAssetDeAllocationGrid = dapperConnection.Query<EmployeeAssetAllocation>(query, new { roleid = Roleid, UserId=Userid, AllRefno = (string)null }, null, true, null, CommandType.StoredProcedure).ToList<EmployeeAssetAllocation>();
            }

            catch (Exception e)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _dataLayer + "VerifyEmployeeAssetDeAllocationGrid");
                throw e;

            }
            return VerifyEmployeeAssetDeAllocationGrid;
        }
        public List<EmployeeAssetAllocation> ViewempAssetDeAllocationitemsDetailsverify(string DeAllRefno, string Roleid)
        {
            List<EmployeeAssetAllocation> ViewempAssetDeAllocationitemsDetailsverify = new List<EmployeeAssetAllocation>();
            try
            {
                string query = "spGetEmployeeAssetDeAllocationGrid";

                // The de-allocation reference is sent under the name AllRefno, the parameter the
                // shared grid procedure takes, and UserId is null here.
                ViewempAssetDeAllocationitemsDetailsverify = dapperConnection.Query<EmployeeAssetAllocation>(query, new {@AllRefno = DeAllRefno, @roleid = Roleid, UserId = (string)null }, null, true, null, CommandType.StoredProcedure).ToList<EmployeeAssetAllocation>();
            }

            catch (Exception e)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _dataLayer + "ViewempAssetDeAllocationitemsDetailsverify");
                throw e;

            }
            return ViewempAssetDeAllocationitemsDetailsverify;
        }
        public string ApproveAssetDeAllocation(EmployeeAssetAllocation IC)
        {
            var status = "";
            try
            {
                Database table = _namedDb;

                DbCommand dbCmd = table.GetStoredProcCommand("spApproveAssetDeAllocation");

                dbCmd.CommandTimeout = _commandTimeOut;


                table.AddInParameter(dbCmd, "@DeAllocationRefno", DbType.String, IC.DeAllocationRefno);
                table.AddInParameter(dbCmd, "@Employeeid", DbType.String, IC.Employeeid);
                table.AddInParameter(dbCmd, "@AprovalRemarks", DbType.String, IC.DeAllocationRemarks);

                table.AddInParameter(dbCmd, "@Action", DbType.String, IC.Appstatus);
                table.AddInParameter(dbCmd, "@RoleId", DbType.String, IC.RoleID);
                table.AddInParameter(dbCmd, "@Createdby", DbType.String, IC.Createdby);

                table.AddOutParameter(dbCmd, "@ICresult", DbType.String, 500);
                table.ExecuteNonQuery(dbCmd);

                if (table.GetParameterValue(dbCmd, "@ICresult").ToString() == "Submitted")
                {
                    status = "Submitted";
                }
                else
                {
                    status = table.GetParameterValue(dbCmd, "@ICresult").ToString();
                }

            }
            catch (Exception e)
            {
                throw e;
            }

            return status;
        }

        public List<Employees> GetEmployeeRepDetails(string Id)
        {
            List<Employees> GetPeriodicals = new List<Employees>();
            try
            {
                string query = "spGetEmployeeRepDetails";

                // Returns whatever rows spGetEmployeeRepDetails yields for the single Id, mapped
                // to Employees. An empty result gives an empty list.
                GetPeriodicals = dapperConnection.Query<Employees>(query, new { @Id = Id }, null, true, null, CommandType.StoredProcedure).ToList<Employees>();
            }

            catch (Exception e)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _dataLayer + "GetEmployeeRepDetails");
                throw e;

            }
            return GetPeriodicals;
        }


        public List<EmployeeAssetAllocation> ViewemployeeitemsDetails(string EmpRefno, string Type)
        {
            List<EmployeeAssetAllocation> EmployeeAsset = new List<EmployeeAssetAllocation>();
            try
            {
                string query = "spViewemployeeitemsDetails";

                // Type is passed unchanged alongside EmpRefno, and how it shapes the result is up
                // to spViewemployeeitemsDetails.
                EmployeeAsset = dapperConnection.Query<EmployeeAssetAllocation>(query, new { @EmpRefno = EmpRefno, Type=Type }, null, true, null, CommandType.StoredProcedure).ToList<EmployeeAssetAllocation>();
            }

            catch (Exception e)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _dataLayer + "ViewemployeeitemsDetails");
                throw e;

            }
            return EmployeeAsset;
        }



        #endregion
        #region CashVoucher
        public List<TdsCodes> GetAllTdsCodes()
        {
            List<TdsCodes> Tdscodes = new List<TdsCodes>();
            try
            {
                string query = "spGetAllTdsCodes";

                // Passes null as the parameter object, which Dapper treats as no parameters, just
                // like the empty anonymous objects elsewhere in this class.
                Tdscodes = dapperConnection.Query<TdsCodes>(query, null, null, true, null, CommandType.StoredProcedure).ToList<TdsCodes>();
            }

            catch (Exception e)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _dataLayer + "GetAllTdsCodes");
                throw e;

            }
            return Tdscodes;
        }



        public List<CVCCCodes> GetCashvoucherCCs()
        {
            List<CVCCCodes> Tdscodes = new List<CVCCCodes>();
            try
            {
                string query = "spGetCashvoucherCCs";

                // Returns every row spGetCashvoucherCCs yields as CVCCCodes, or an empty list when
                // it yields none.
                Tdscodes = dapperConnection.Query<CVCCCodes>(query, new { }, null, true, null, CommandType.StoredProcedure).ToList<CVCCCodes>();
            }

            catch (Exception e)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _dataLayer + "GetCashvoucherCCs");
                throw e;

            }
            return Tdscodes;
        }

        public List<CashVoucher> CashVoucherReportGrid(string CCVal,string FromDate, string ToDate)
        {

            List<CashVoucher> Getlist = new List<CashVoucher>();
            try
            {
                string query = "spCashVoucherReportGrid";

                // CCVal, FromDate and ToDate all go through as strings. The date range and its
                // bounds are interpreted by spCashVoucherReportGrid, so callers must send dates in
                // a format it accepts.
                Getlist = dapperConnection.Query<CashVoucher>(query, new { @CCVal = CCVal, @FromDate = FromDate, @ToDate = ToDate }, null, true, null, CommandType.StoredProcedure).ToList<CashVoucher>();
            }

            catch (Exception e)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, e, "0", _dataLayer + "CashVoucherReportGrid");
                throw e;

            }
            return Getlist;
        }
        #endregion


    }
}
