/*
 * Reads and saves cost-center overhead and depreciation settings, company depreciation
 * configuration and general payment invoices. Read methods call a stored procedure, or inline SQL
 * in one case, through Dapper on dapperConnection and map the rows by column name into entity
 * lists or single objects. Save methods build a stored-procedure command on _namedDb, bind the
 * entity's fields as input parameters with the class's _commandTimeOut, execute it and return the
 * text of one output status parameter. Read methods log failures through _logHelper and then
 * rethrow, while save methods rethrow without logging. No method here depends on another having
 * run first.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using EltaLin.DataLayer.Data_Entities;
using ReportsDataEntities = EltaLin.DataLayer.Data_Entities.ReportsDataEntities;
using Dapper;
using TalvaroTestApplication.Utilities;

namespace EltaLin.DataLayer
{
    public partial class AccountsDataLayer
    {
        #region AccountsDataLayer
        /// <summary>
        /// Get Cost Center Budget Report Types
        /// </summary>
        public List<CCTypes> GetCostCenterBudgetReportTypes(string Roleid)
        {
            // The empty list is replaced by the query result; it is never returned on failure
            // because the catch rethrows.
            List<CCTypes> S1_List = new List<CCTypes>();

            try
            {
                string strQry = "spGetCostCenterBudgetReportTypes";
                // Dapper binds the anonymous object's Roleid property to the procedure parameter
                // of that name, passing the role id as a string.
                S1_List = dapperConnection.Query<CCTypes>(strQry, new { Roleid = Roleid }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception cc)
            {
                // The log entry carries _dataLayer joined with the method name, and the exception
                // is then rethrown so the caller still sees the failure.
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, cc, "0", _dataLayer + nameof(this.GetCostCenterBudgetReportTypes));
                throw cc;
            }
            return S1_List;

        }

        /// <summary>
        /// Get Overhead Dep cost centers
        /// </summary>
        public List<CostCenter> GetCCForOD(string Type)
        {
            List<CostCenter> S1_List = new List<CostCenter>();

            try
            {
                string strQry = "spGetCCForOD";
                // The same spGetCCForOD procedure is called by GetCCForODAccrued, but this method
                // sends only Type.
                S1_List = dapperConnection.Query<CostCenter>(strQry, new { Type = Type }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception cc)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, cc, "0", _dataLayer + nameof(this.GetAllCostCenters));
                throw cc;
            }
            return S1_List;

        }

        /// <summary>
        /// Calls spGetCCForOD like GetCCForOD but sends Otype and Reverse instead of Type, so the
        /// procedure receives a different parameter set for this listing.
        /// </summary>
        public List<CostCenter> GetCCForODAccrued(string Otype)
        {
            List<CostCenter> S1_List = new List<CostCenter>();
            

            try
            {
                string strQry = "spGetCCForOD";
                // Reverse is the char '1', which Dapper binds as a one-character string parameter.
                S1_List = dapperConnection.Query<CostCenter>(strQry, new { Otype = Otype, Reverse = '1' }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception cc)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, cc, "0", _dataLayer + nameof(this.GetCCForODAccrued));
                throw cc;
            }
            return S1_List;

        }

        /// <summary>
        /// Binds the whole CCOverheadDepreciation entity to spInsertUpdateCCAccurate; Id and Action
        /// are forwarded as given and nothing here checks them before the call.
        /// </summary>
        public string SaveCCAccurateValues(CCOverheadDepreciation CCOD)
        {
            string result = "";

            try
            {
                var cmd = _namedDb.GetStoredProcCommand("spInsertUpdateCCAccurate");
                // Each command gets the class-wide timeout, so a slow procedure fails with a
                // timeout exception that the catch rethrows.
                cmd.CommandTimeout = this._commandTimeOut;
                _namedDb.AddInParameter(cmd, "@Id", DbType.Int32, CCOD.Id);
                _namedDb.AddInParameter(cmd, "@Reporttype", DbType.String, CCOD.ReportType);
                _namedDb.AddInParameter(cmd, "@CCCode", DbType.String, CCOD.CostCenter);
                // Interest and amount are bound with DbType.String whatever their property types,
                // so the procedure receives them as text.
                _namedDb.AddInParameter(cmd, "@Interest", DbType.String, CCOD.InterestRate);
                _namedDb.AddInParameter(cmd, "@Amount", DbType.String, CCOD.Value);
                _namedDb.AddInParameter(cmd, "@WEF", DbType.String, CCOD.wefdate);
                _namedDb.AddInParameter(cmd, "@Createdby", DbType.String, CCOD.Createdby);
                _namedDb.AddInParameter(cmd, "@Action", DbType.String, CCOD.Action);
                _namedDb.AddInParameter(cmd, "@RoleId", DbType.Int32, CCOD.RoleId);
                // The procedure reports its outcome in this output parameter, which holds up to
                // 500 characters of status text.
                _namedDb.AddOutParameter(cmd, "@AddUpdateStatus", DbType.String, 500);

                _namedDb.ExecuteNonQuery(cmd);

                // Both branches return the status text, so the method's result is always the
                // procedure's message: "Submited" gives "Submited", and any other message, such as
                // an error text, is returned unchanged. A DBNull output turns into an empty string
                // through ToString.
                if (_namedDb.GetParameterValue(cmd, "@AddUpdateStatus").ToString() == "Submited")
                {
                    result = "Submited";
                }
                else
                    result = _namedDb.GetParameterValue(cmd, "@AddUpdateStatus").ToString();
            }
            catch (Exception cc)
            {
                throw cc;
            }
            return result;

        }
        /// <summary>
        /// Sends the same parameter set as SaveCCAccurateValues, including interest, amount and WEF
        /// date, to spInsertDepValue and returns that procedure's status message the same way.
        /// </summary>
        public string SaveCCDepValues(CCOverheadDepreciation CCOD)
        {
            string result = "";

            try
            {
                var cmd = _namedDb.GetStoredProcCommand("spInsertDepValue");
                cmd.CommandTimeout = this._commandTimeOut;
                _namedDb.AddInParameter(cmd, "@Id", DbType.Int32, CCOD.Id);
                _namedDb.AddInParameter(cmd, "@Reporttype", DbType.String, CCOD.ReportType);
                _namedDb.AddInParameter(cmd, "@CCCode", DbType.String, CCOD.CostCenter);
                _namedDb.AddInParameter(cmd, "@Interest", DbType.String, CCOD.InterestRate);
                _namedDb.AddInParameter(cmd, "@Amount", DbType.String, CCOD.Value);
                _namedDb.AddInParameter(cmd, "@WEF", DbType.String, CCOD.wefdate);
                _namedDb.AddInParameter(cmd, "@Createdby", DbType.String, CCOD.Createdby);
                _namedDb.AddInParameter(cmd, "@Action", DbType.String, CCOD.Action);
                _namedDb.AddInParameter(cmd, "@RoleId", DbType.Int32, CCOD.RoleId);
                _namedDb.AddOutParameter(cmd, "@AddUpdateStatus", DbType.String, 500);

                _namedDb.ExecuteNonQuery(cmd);

                if (_namedDb.GetParameterValue(cmd, "@AddUpdateStatus").ToString() == "Submited")
                {
                    result = "Submited";
                }
                else
                    result = _namedDb.GetParameterValue(cmd, "@AddUpdateStatus").ToString();
            }
            catch (Exception cc)
            {
                throw cc;
            }
            return result;

        }

        public string SaveCCOverheadValues(CCOverheadDepreciation CCOD)
        {
            string result = "";

            try
            {
                var cmd = _namedDb.GetStoredProcCommand("spInsertOverheadValue");
                cmd.CommandTimeout = this._commandTimeOut;
                _namedDb.AddInParameter(cmd, "@Id", DbType.Int32, CCOD.Id);
                _namedDb.AddInParameter(cmd, "@Reporttype", DbType.String, CCOD.ReportType);
                _namedDb.AddInParameter(cmd, "@CCCode", DbType.String, CCOD.CostCenter);
                _namedDb.AddInParameter(cmd, "@Interest", DbType.String, CCOD.Value);
                _namedDb.AddInParameter(cmd, "@Createdby", DbType.String, CCOD.Createdby);
                _namedDb.AddInParameter(cmd, "@Action", DbType.String, CCOD.Action);
                _namedDb.AddInParameter(cmd, "@RoleId", DbType.Int32, CCOD.RoleId);
                _namedDb.AddOutParameter(cmd, "@AddUpdateStatus", DbType.String, 500);

                _namedDb.ExecuteNonQuery(cmd);

                // As in the other save methods, the returned string is the output parameter's text
                // whichever branch runs.
                if (_namedDb.GetParameterValue(cmd, "@AddUpdateStatus").ToString() == "Submited")
                {
                    result = "Submited";
                }
                else
                    result = _namedDb.GetParameterValue(cmd, "@AddUpdateStatus").ToString();
            }
            catch (Exception cc)
            {
                throw cc;
            }
            return result;

        }

        /// <summary>
        /// Get Overhead Dep Grid
        /// </summary>
        public List<CCOverheadDepreciation> GetCCAccurateDetails(string Type)
        {
            List<CCOverheadDepreciation> S1_List = new List<CCOverheadDepreciation>();

            try
            {
                string strQry = "spGetCCAccurateDetails";
                // Rows for the given Type are mapped into CCOverheadDepreciation objects; columns
                // without a matching property are ignored by Dapper.
                S1_List = dapperConnection.Query<CCOverheadDepreciation>(strQry, new { Type = Type }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception cc)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, cc, "0", _dataLayer + nameof(this.GetCCAccurateDetails));
                throw cc;
            }
            return S1_List;

        }

        /// <summary>
        /// Get Company Depreciation Config
        /// </summary>
        public List<CompanyDepreciationConfigure> GetCDConfigview(string FYear,string PrevYear,string Type)
        {
            List<CompanyDepreciationConfigure> S1_List = new List<CompanyDepreciationConfigure>();

            try
            {
                string strQry = "SpITDepper";
                // The financial year, the previous year and Type go to SpITDepper as strings; how
                // the two years are combined is decided by the procedure.
                S1_List = dapperConnection.Query<CompanyDepreciationConfigure>(strQry, new { FYear= FYear , PrevYear = PrevYear,Type=Type }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception cc)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, cc, "0", _dataLayer + nameof(this.GetCDConfigview));
                throw cc;
            }
            return S1_List;

        }

        /// <summary>
        /// SaveCompanyDepreciationConfig
        /// </summary>
        /// <param name="Dep"></param>
        public string SaveCompanyDepreciationConfig(CompanyDepreciationConfigure Dep)
        {
            // Starts as null but is always overwritten after a successful execute; on failure the
            // method throws instead of returning.
            String result = null;

            try
            {
                var cmd = _namedDb.GetStoredProcCommand("spSaveITDepper");
                cmd.CommandTimeout = this._commandTimeOut;
                // The financial year, type, sub-DCA list and percentages are each bound as one
                // string, so any list they carry must already be packed into a single string by
                // the caller.
                _namedDb.AddInParameter(cmd, "@FYear", DbType.String, Dep.Fyear);
                _namedDb.AddInParameter(cmd, "@type", DbType.String, Dep.Type);
                _namedDb.AddInParameter(cmd, "@subdcas", DbType.String, Dep.SubDCAs);
                _namedDb.AddInParameter(cmd, "@percentages", DbType.String, Dep.Percentages);
                _namedDb.AddInParameter(cmd, "@user", DbType.String, Dep.Createdby);
                // This output parameter allows only 100 characters, shorter than the 500 used by
                // the cost-center save methods.
                _namedDb.AddOutParameter(cmd, "@Addcdep", DbType.String, 100);

                _namedDb.ExecuteNonQuery(cmd);
                string Userresult = "Submited";
                // A status of "Submited" is returned as that literal, and any other status text is
                // returned as is, so the caller always receives the procedure's message.
                if (_namedDb.GetParameterValue(cmd, "@Addcdep").ToString() == Userresult)
                {
                    result = Userresult;
                }
                else
                    result = _namedDb.GetParameterValue(cmd, "@Addcdep").ToString();
              
            }
            catch (Exception cc)
            {
                throw cc;
            }
            return result;

        }


        /// <summary>
        /// GetITDepreciationReportGrid
        /// </summary>
        public List<ReportsDataEntities.ITDepreciationReport> GetITDepreciationReportGrid(string FYear)
        {
            List<ReportsDataEntities.ITDepreciationReport> S1_List = new List<ReportsDataEntities.ITDepreciationReport>();

            try
            {
                string strQry = "spGetITDepreciation";
                // Only the financial year is sent; the shape of each report row comes from the
                // columns spGetITDepreciation returns.
                S1_List = dapperConnection.Query<ReportsDataEntities.ITDepreciationReport>(strQry, new { FYear = FYear }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception cc)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, cc, "0", _dataLayer + nameof(this.GetITDepreciationReportGrid));
                throw cc;
            }
            return S1_List;

        }

        public List<AssetDepPercentageConfigure> GetDepPercentage()
        {
            List<AssetDepPercentageConfigure> S1_List = new List<AssetDepPercentageConfigure>();

            try
            {
                string strQry = "spGetDepPercentage";
                // Takes no parameters, so the full set of depreciation percentage rows is returned
                // on every call.
                S1_List = dapperConnection.Query<AssetDepPercentageConfigure>(strQry, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception cc)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, cc, "0", _dataLayer + nameof(this.GetDepPercentage));
                throw cc;
            }
            return S1_List;

        }

        public string SaveCCAssetDepDetails(AssetDepPercentageConfigure cdb)
        {
            string result = "";
            try
            {

                var cmd = _namedDb.GetStoredProcCommand("spSaveCCAssetDepDetails");
                cmd.CommandTimeout = this._commandTimeOut;
                _namedDb.AddInParameter(cmd, "@DepValue", DbType.String, cdb.ChangedNewValue);
                _namedDb.AddOutParameter(cmd, "@AddCDBStatus", DbType.String, 200);
                _namedDb.ExecuteNonQuery(cmd);

                // This procedure signals success with "Successfull" rather than the "Submited"
                // used elsewhere, so callers must compare against this word; any other message,
                // for example an error text, is passed back unchanged.
                if (_namedDb.GetParameterValue(cmd, "@AddCDBStatus").ToString() == "Successfull")
                {
                    result = "Successfull";
                }
                else
                    result = _namedDb.GetParameterValue(cmd, "@AddCDBStatus").ToString();
            }
            catch (Exception cc)
            {
                throw cc;
            }
            return result;

        }

        /// <summary>
        /// Returns a single FDIntDeductionData row from spGetFDInterestDcaSdca.
        /// </summary>
        public FDIntDeductionData GetFDIntDeductionData()
        {
            FDIntDeductionData CCOD = new FDIntDeductionData();

            try
            {
                string strQry = "spGetFDInterestDcaSdca";
                // QuerySingle throws when the procedure returns no row or more than one, and that
                // exception is logged and rethrown, so the pre-built empty object is never
                // returned.
                CCOD = dapperConnection.QuerySingle<FDIntDeductionData>(strQry, commandType: CommandType.StoredProcedure);
            }
            catch (Exception cc)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, cc, "0", _dataLayer + nameof(this.GetFDIntDeductionData));
                throw cc;
            }
            return CCOD;

        }
        #endregion

        #region GeneralPayment--Invoice
        /// <summary>
        /// GetCostCenterbySubType
        /// </summary>
        /// <param name="SubType"></param>
        public List<CostCenter> GetCostCenterbySubTypeForGPInvoice(string SubType)
        {
            List<CostCenter> S1_List = new List<CostCenter>();

            try
            {

                string strQry = "spGetCostCenterbySubTypeForGPInvoice";
                // Filters cost centers by SubType for the general payment invoice screens; the
                // result list is empty when no cost center matches.
                S1_List = dapperConnection.Query<CostCenter>(strQry, new {SubType= SubType }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception cc)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, cc, "0", _dataLayer + nameof(this.GetCostCenterbySubType));
                throw cc;
            }
            return S1_List;
        }
        /// <summary>
        /// InsertUpdateGenPayInvoice
        /// </summary>
        /// <param name="gpInv"></param>
        public string InsertUpdateGenPayInvoice(GeneralPaymentInvoice gpInv)
        {
            // Stays null only until the command runs; after a successful execute it always holds
            // the status text.
            String result = null;

            try
            {
                var cmd = _namedDb.GetStoredProcCommand("spInsertUpdateGeneralPayInvoice");
                cmd.CommandTimeout = this._commandTimeOut;
                _namedDb.AddInParameter(cmd, "@CCCode", DbType.String, gpInv.CCCode);
                _namedDb.AddInParameter(cmd, "@DcaCode", DbType.String, gpInv.DCA);
                _namedDb.AddInParameter(cmd, "@Gstno", DbType.String, gpInv.GSTNo);
                _namedDb.AddInParameter(cmd, "@Creditsdca", DbType.String, gpInv.CreditSubDCA);
                _namedDb.AddInParameter(cmd, "@Debitsdca", DbType.String, gpInv.DebitSubDCA);
                _namedDb.AddInParameter(cmd, "@Partyname", DbType.String, gpInv.PartyName);
                // The invoice amount is the only monetary value in this file bound as
                // DbType.Decimal; the invoice date still goes as a string.
                _namedDb.AddInParameter(cmd, "@InvAmt", DbType.Decimal, gpInv.InvoiceAmount);
                _namedDb.AddInParameter(cmd, "@Invdate", DbType.String, gpInv.InvoiceDate);
                _namedDb.AddInParameter(cmd, "@Remarks", DbType.String, gpInv.Remarks);
                _namedDb.AddInParameter(cmd, "@Roleid", DbType.Int32, gpInv.RoleId);
                _namedDb.AddInParameter(cmd, "@Createdby", DbType.String, gpInv.Createdby);
                _namedDb.AddInParameter(cmd, "@Invno", DbType.String, gpInv.InvoiceNo);
                // GSTId is bound as Int32, so its property value must convert to an integer when
                // the command executes.
                _namedDb.AddInParameter(cmd, "@GSTId", DbType.Int32, gpInv.GSTId);
                _namedDb.AddInParameter(cmd, "@Action", DbType.String, gpInv.Action);
                // The procedure writes its outcome into this 200-character output parameter.
                _namedDb.AddOutParameter(cmd, "@Addupdatestatus", DbType.String, 200);
                _namedDb.ExecuteNonQuery(cmd);

                // The status may carry extra data after a '$' separator, and only the first
                // segment is compared. For "Submited$X" the first segment is "Submited" and the
                // full "Submited$X" is returned; a status with no '$' splits into one piece equal
                // to the whole string.
                string Userresult = _namedDb.GetParameterValue(cmd, "@Addupdatestatus").ToString();
                string inv = (Userresult.Split('$'))[0];
                // Both branches return the full status string, so the caller must split off
                // anything after '$' itself.
                if (inv == "Submited")
                {

                    result = Userresult;
                }
                else
                    result = _namedDb.GetParameterValue(cmd, "@Addupdatestatus").ToString();
            }
            catch (Exception cc)
            {
                throw cc;
            }
            return result;
        }
        /// <summary>
        ///GetVerificationGenPayInvoice 
        /// </summary>
        /// <param name="Roleid"></param>
        public List<GeneralPaymentInvoice> GetVerificationGenPayInvoice(string Roleid)
        {
            List<GeneralPaymentInvoice> S1_List = new List<GeneralPaymentInvoice>();

            try
            {
                // Lists invoices not yet Approved or Rejected whose Status equals one less than a
                // LevelOfApproval that WorkFlowLevels assigns to this role for the invoice's
                // workflow. For example, a role at level 3 sees invoices whose Status is 2. The
                // inner join drops invoices whose CCCode has no Cost_Center row; CCName is built
                // as code, comma, name, and Amount is cast to two decimal places.
                string strQry = "Select Id,InvoiceNo,CCCode,CONCAT(CC_Code,',',CC_Name)  CCName,CAST(Amount AS DECIMAL(18,2)) InvoiceAmount,Name PartyName,G.Status Status from GeneralInvoices G " +
                                    "join Cost_Center cc on cc.CC_Code=G.CCCode"
                                    + " where G.status not in ('Approved','Rejected') and G.Status in "
                                    + " (select LevelOfApproval-1 from WorkFlowLevels where UserRoleID=@Roleid and MasterOperationID=G.WorkFlowLevelId)";
                // The SQL runs as plain text with @Roleid bound as a parameter, since no command
                // type is given.
                S1_List = dapperConnection.Query<GeneralPaymentInvoice>(strQry, new { Roleid = Roleid }).AsList();
            }
            catch (Exception cc)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, cc, "0", _dataLayer + nameof(this.GetVerificationGenPayInvoice));
                throw cc;
            }
            return S1_List;

        }

        /// <summary>
        /// Loads one general payment invoice and then replaces its GSTNo with the registration
        /// number found for that invoice number in GSTAccount.
        /// </summary>
        public GeneralPaymentInvoice GetGenPayInvoicebyNo(string Invoiceno)
        {
            GeneralPaymentInvoice gpInv = new GeneralPaymentInvoice();
            string GstRegNo = "";
            try
            {

                string strQry = "spGetGenPayInvoicebyNo";
                // QuerySingleOrDefault returns null when the procedure yields no row and throws
                // when it yields more than one.
                gpInv = dapperConnection.QuerySingleOrDefault<GeneralPaymentInvoice>(strQry, new { Invoiceno = Invoiceno },commandType: CommandType.StoredProcedure);

                // Only GSTAccount rows with Paymenttype 'Govt' are searched, matched on the same
                // invoice number.
                string Query = "Select GstRegNo from GSTAccount where Paymenttype ='Govt' and InvoiceNo = @Invoiceno";
                    // With no matching row this yields null; with more than one row Dapper throws,
                    // and the catch logs and rethrows.
                    GstRegNo  = dapperConnection.QuerySingleOrDefault<string>(Query, new { Invoiceno = Invoiceno });

                



                // GSTNo is always overwritten, so a value loaded by the procedure is replaced,
                // even by null when no Govt GST row exists.
                gpInv.GSTNo = GstRegNo;

            }
            catch (Exception cc)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, cc, "0", _dataLayer + nameof(this.GetGenPayInvoicebyNo));
                throw cc;
            }
            return gpInv;



        }


        /// <summary>
        /// Passes the invoice number, cost center, DCA, action, role, note and user to
        /// spApproveGenPayInvoice and returns its status message.
        /// </summary>
        public string ApproveGenPayInvoice(GeneralPaymentInvoice gpInv)
        {
            string result = "";

            try
            {
                var cmd = _namedDb.GetStoredProcCommand("spApproveGenPayInvoice");
                cmd.CommandTimeout = this._commandTimeOut;
                _namedDb.AddInParameter(cmd, "@InvoiceNo", DbType.String, gpInv.InvoiceNo);
                _namedDb.AddInParameter(cmd, "@CCCode", DbType.String, gpInv.CCCode);
                _namedDb.AddInParameter(cmd, "@DcaCode", DbType.String, gpInv.DCA);
                _namedDb.AddInParameter(cmd, "@Action", DbType.String, gpInv.Action);
                _namedDb.AddInParameter(cmd, "@Roleid", DbType.Int32, gpInv.RoleId);
                _namedDb.AddInParameter(cmd, "@Note", DbType.String, gpInv.ApprovalNote);
                _namedDb.AddInParameter(cmd, "@Createdby", DbType.String, gpInv.Createdby);
                // The approval outcome comes back in this 100-character output parameter.
                _namedDb.AddOutParameter(cmd, "@ApproveInvStatus", DbType.String, 100);

                _namedDb.ExecuteNonQuery(cmd);
                string Userresult = "Submited";
                // Both branches assign the same output text, so the return value is always the
                // procedure's status, whether "Submited" or any other message.
                if (_namedDb.GetParameterValue(cmd, "@ApproveInvStatus").ToString() == Userresult)
                {
                    result = _namedDb.GetParameterValue(cmd, "@ApproveInvStatus").ToString();

                }
                else
                    result = _namedDb.GetParameterValue(cmd, "@ApproveInvStatus").ToString();
            }
            catch (Exception cc)
            {
                throw cc;
            }
            return result;

        }


        public List<CCOverheadDepreciation> Getwefdate()
        {
            List<CCOverheadDepreciation> S1_List = new List<CCOverheadDepreciation>();

            try
            {
                string strQry = "spGetwefdatedepreciation";
                // Takes no parameters and maps each returned row into a CCOverheadDepreciation.
                S1_List = dapperConnection.Query<CCOverheadDepreciation>(strQry, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception cc)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, cc, "0", _dataLayer + nameof(this.Getwefdate));
                throw cc;
            }
            return S1_List;

        }

        public List<CCOverheadDepreciation> GetCCValue(string CCCvalue)
        {
            List<CCOverheadDepreciation> S1_List = new List<CCOverheadDepreciation>();

            try
            {
                string strQry = "spGetCCdepreciationValue";
                // The cost-center value is sent as CCCvalue, and the rows come back as
                // CCOverheadDepreciation objects.
                S1_List = dapperConnection.Query<CCOverheadDepreciation>(strQry, new { CCCvalue = CCCvalue }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception cc)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, cc, "0", _dataLayer + nameof(this.GetCCValue));
                throw cc;
            }
            return S1_List;

        }



        public List<CCOverheadDepreciation> GetCCOverheadpercent(string CCCvalue)
        {
            List<CCOverheadDepreciation> S1_List = new List<CCOverheadDepreciation>();

            try
            {
                string strQry = "spGetCCOverheadpercent";
                // Uses the same CCCvalue parameter as GetCCValue but reads from
                // spGetCCOverheadpercent.
                S1_List = dapperConnection.Query<CCOverheadDepreciation>(strQry, new { CCCvalue = CCCvalue }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception cc)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, cc, "0", _dataLayer + nameof(this.GetCCOverheadpercent));
                throw cc;
            }
            return S1_List;

        }

        public List<CCOverheadDepreciation> DepriciationConfigGrid()
        {
            List<CCOverheadDepreciation> S1_List = new List<CCOverheadDepreciation>();

            try
            {
                string strQry = "spGetAllDepriciationConfigGrid";
                // Takes no filter, so every row spGetAllDepriciationConfigGrid returns is loaded
                // into the list.
                S1_List = dapperConnection.Query<CCOverheadDepreciation>(strQry, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception cc)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, cc, "0", _dataLayer + nameof(this.DepriciationConfigGrid));
                throw cc;
            }
            return S1_List;

        }

        #endregion

    }
}
