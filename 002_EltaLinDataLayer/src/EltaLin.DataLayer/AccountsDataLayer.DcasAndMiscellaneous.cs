/*
 * Reads and writes accounting master data: child sub-groups and ledgers awaiting verification, DCA
 * and sub-DCA codes, client and sub-client lists, tax lookup tables, and miscellaneous payments.
 * Read methods run SQL text or stored procedures through the shared dapperConnection and map each
 * row to an entity class by column alias. Write methods build a stored-procedure command on
 * _namedDb with Enterprise Library, execute it, and return the status text the procedure puts in
 * its output parameter. Most methods log a failure through _logHelper, tagged with _dataLayer plus
 * the method name, and every method rethrows, so callers always see database errors. None of the
 * methods assigns a field, so none depends on another having run first.
 */
using EltaLin.DataLayer.Data_Entities;
using System;
using System.Collections.Generic;
using Dapper;
using System.Linq;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using TalvaroTestApplication.Utilities;

namespace EltaLin.DataLayer
{
    public partial class AccountsDataLayer
    {
        /// <summary>
        /// Returns child sub-groups (rows with a ParentId) still pending for the given role. A row
        /// qualifies when its Status is neither Approved nor Rejected and equals LevelOfApproval -
        /// 1 of a WorkFlowLevels row for this role and the row's WorkFlowLevelId; for example, a
        /// role whose level is 3 sees groups whose Status is 2.
        /// </summary>
        public List<SubGroup> GetVerificationChildGroups(string RoleId)
        {
            List<SubGroup> groupData = new List<SubGroup>();
            try
            {
                // ParentSubGroup is filled by a correlated subquery that reads the parent's Name.
                // Dapper matches the aliases id, MasterGroupName and MOID to SubGroup properties,
                // so a renamed column leaves its property at its default value without any error.
                string query = @"Select sg.Id as id,Name,NatureGroupName,GroupName as MasterGroupName,(Select Name from SubGroup where id=sg.Parentid)as ParentSubGroup,sg.GroupId as GroupId,SubGrouptype
                                         ,Parentid,sg.Status Status,sg.WorkFlowLevelId as MOID from subgroup sg join MasterGroups mg on sg.GroupId=mg.GroupId 
                                         join NatureOfGroup ng on sg.NatureGroupId=ng.NatureGroupId where ParentId is not Null and
                                         sg.Status not in ('Approved','Rejected') and sg.status in (select LevelOfApproval-1 from WorkFlowLevels where UserRoleID=@RoleId and MasterOperationID=sg.WorkFlowLevelId) ";
                // RoleId is sent as a Dapper parameter, and an empty result gives an empty list,
                // not null.
                groupData = dapperConnection.Query<SubGroup>(query, new { RoleId }).AsList();
            }
            catch (Exception ex)
            {
                // Logs the failure and then rethrows, so the return below is reached only when the
                // query succeeded.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + nameof(GetVerificationChildGroups));
                throw ex;
            }
            return groupData;
        }
        /// <summary>
        /// Loads one child sub-group by Id with the same columns as GetVerificationChildGroups but
        /// without the workflow filter, so approved and rejected groups are returned too.
        /// </summary>
        public SubGroup GetVerificationChildGroupbyId(int Id)
        {
            SubGroup groupData = new SubGroup();
            try
            {
                // The int Id is written into the SQL text as a quoted literal; for example, Id 42
                // gives sg.Id='42'.
                string query = "Select sg.Id as id,Name,NatureGroupName,GroupName as MasterGroupName,(Select Name from SubGroup where id=sg.Parentid)as ParentSubGroup,sg.GroupId as GroupId,SubGrouptype\r\n                                         ,Parentid,sg.Status Status,sg.WorkFlowLevelId as MOID from subgroup sg join MasterGroups mg on sg.GroupId=mg.GroupId \r\n                                         join NatureOfGroup ng on sg.NatureGroupId=ng.NatureGroupId where ParentId is not Null \r\n                                         and sg.Id='" + Id + "'";
                // QuerySingle throws when no row or more than one row matches, for example an Id
                // whose ParentId is null. That exception is logged and rethrown, so the empty
                // SubGroup created above is never returned.
                groupData = dapperConnection.QuerySingle<SubGroup>(query);
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + nameof(GetVerificationChildGroupbyId));
                throw ex;
            }
            return groupData;
        }
        /// <summary>
        /// Returns the ledgers awaiting verification for a role. The selection is made by
        /// spGetVerificationLedgerDetails, which receives Roleid as its only parameter.
        /// </summary>
        public List<LedgerDetails> GetVerificationLedgerDetails(string Roleid)
        {
            List<LedgerDetails> getVerificationLedgerDetails = new List<LedgerDetails>();

            try
            {
                string query = "spGetVerificationLedgerDetails";
                // Dapper turns the anonymous object's property into @Roleid, and ToList reads all
                // rows before returning; no rows gives an empty list.
                getVerificationLedgerDetails = dapperConnection.Query<LedgerDetails>(query, new
                {
                    Roleid
                }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + nameof(GetVerificationLedgerDetails));
                throw ex;
            }
            return getVerificationLedgerDetails;
        }

        public LedgerDetails GetVerificationLedgerbyId(int LedgerId)
        {
            LedgerDetails getVerificationLedgerDetails = new LedgerDetails();

            try
            {
                string query = "spGetVerificationLedgerbyID";
                // QuerySingle needs exactly one row. Zero rows or several rows raise an exception,
                // which is logged and rethrown.
                getVerificationLedgerDetails = dapperConnection.QuerySingle<LedgerDetails>(query, new
                {
                    LedgerId = LedgerId
                }, commandType: CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + nameof(GetVerificationLedgerbyId));
                throw ex;
            }
            return getVerificationLedgerDetails;
        }

        public string ApproveLedger(LedgerCreation apprLedger)
        {
            string result = "";
            try
            {
                Database database = _namedDb;
                DbCommand sqlCommand = database.GetStoredProcCommand("spApproveLedger");
                sqlCommand.CommandTimeout = _commandTimeOut;
                database.AddInParameter(sqlCommand, "@Ledgerid", DbType.Int32, apprLedger.LedgerId);
                database.AddInParameter(sqlCommand, "@Ledgername", DbType.String, apprLedger.LedgerName);
                database.AddInParameter(sqlCommand, "@Action", DbType.String, apprLedger.Action);
                database.AddInParameter(sqlCommand, "@Note", DbType.String, apprLedger.ApprovalNote);
                database.AddInParameter(sqlCommand, "@Roleid", DbType.Int32, apprLedger.RoleId);
                database.AddInParameter(sqlCommand, "@Createdby", DbType.String, apprLedger.Createdby);
                // The output parameter has to be declared before execution so that
                // GetParameterValue can read it back afterwards.
                database.AddOutParameter(sqlCommand, "@ApproveLedgerStatus", DbType.String, 100);
                // The output value is available only once ExecuteNonQuery has run, so this call
                // has to come before the GetParameterValue reads below.
                database.ExecuteNonQuery(sqlCommand);

                string s="Submitted+"+ apprLedger.LedgerName;
                if (database.GetParameterValue(sqlCommand, "@ApproveLedgerStatus").ToString() == s)
                {
                    result = database.GetParameterValue(sqlCommand, "@ApproveLedgerStatus").ToString();
                }
                else
                {
                    result = database.GetParameterValue(sqlCommand, "@ApproveLedgerStatus").ToString();
                }
            }
            catch(Exception ex)
            {
                throw ex;
            }
          
            return result;

        }

        /// <summary>
        /// Returns the tax DCAs that spGetMiscTaxDCA offers for a CC code and invoice date. invdate
        /// is passed on as the string it arrived as, so it has to be in a format the procedure can
        /// read.
        /// </summary>
        public List<DCA> GetmiscprincipalTaxDCA(string CCCode, string invdate)
        {
            List<DCA> getPrincipalTaxDCAs = new List<DCA>();

            try
            {
                string query = "spGetMiscTaxDCA";
                // Dapper names the procedure's parameters @CCCode and @InvDate after these
                // property names, so they must match the procedure's declared parameters.
                getPrincipalTaxDCAs = dapperConnection.Query<DCA>(query, new
                {
                   CCCode=CCCode,
                   InvDate= invdate
                }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + nameof(GetmiscprincipalTaxDCA));
                throw ex;
            }
            return getPrincipalTaxDCAs;


        }

        /// <summary>
        /// Lists the sub-DCAs under one DCA code. Each entry carries its code and a display text
        /// built by CONCAT as code, ' , ', name; for example, code S01 with name Rent gives 'S01 ,
        /// Rent'.
        /// </summary>
        public List<SubDCA> GetmiscSubDCADetailsbyDCA(string DCACode)
        {
            List<SubDCA> getSubDCA = new List<SubDCA>();
            try
            {
                // The scalar subquery looks up the DCAID for the code. If no DCA has that code it
                // yields NULL and the list is empty. If more than one DCA matches, the database
                // raises an error, which is logged and rethrown.
                string query = "select SubDCACode as SubDCACode,CONCAT(SubDCACode,' , ',SubDCAName) as SubDCAIDSTR from SubDCA where DCAId=(select DCAID from DCA where DCACode=@DCACode )";
                getSubDCA = dapperConnection.Query<SubDCA>(query, new { DCACode }).AsList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + nameof(GetmiscSubDCADetailsbyDCA));
                throw ex;
            }
            return getSubDCA;

        }

        /// <summary>
        /// Lists clients whose status is Approved and whose ClientStatus is Open. ClientName is
        /// replaced by the display text 'code , name', so the plain client name is not returned on
        /// its own.
        /// </summary>
        public List<MiscClient> GetAllMiscClients()
        {
            List<MiscClient> getClient = new List<MiscClient>();

            try
            {
                string query = @"select ClientCode as ClientCode,CONCAT(clientcode,' , ',Clientname)as ClientName from client where status='Approved' and ClientStatus='Open'";
                getClient = dapperConnection.Query<MiscClient>(query).AsList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + nameof(GetAllClients));
                throw ex;
            }
            return getClient;
        }
        /// <summary>
        /// Lists the sub-clients whose ClientCode equals the clientid argument. SubClientName holds
        /// 'code , BranchName' rather than the branch name alone.
        /// </summary>
        public List<MiscSubClient> GetmiscSubCleintDetails(string clientid)
        {
            List<MiscSubClient> getSubClient = new List<MiscSubClient>();

            try
            {
                string query = "select SubClientCode as SubClientCode,CONCAT(SubClientCode,' , ',BranchName) as SubClientName from subclient where  ClientCode=@clientid";
                getSubClient = dapperConnection.Query<MiscSubClient>(query, new { clientid }).AsList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + nameof(GetmiscSubCleintDetails));
                throw ex;
            }
            return getSubClient;
        }

        public List<MiscDedCC> GetmiscdedCCCodes(string Value)
        {
            List<MiscDedCC> getCCDCA = new List<MiscDedCC>();

            try
            {
                string query = "spGetMiscDedCCCodes";
                getCCDCA = dapperConnection.Query<MiscDedCC>(query, new
                {
                    Value= Value
                }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + nameof(GetmiscdedCCCodes));
                throw ex;
            }
            return getCCDCA;

        }


        /// <summary>
        /// Records a miscellaneous payment through spMiscellineousPayment. It sends the principal
        /// codes with MiscAmount, the deduction codes with MiscDedAmount, the payment details, and
        /// Misc_final_Amount. The method does not compare these amounts with one another. It
        /// returns "Successfull" when the procedure reports exactly that text and otherwise returns
        /// the procedure's own message, so callers have to test for that spelling.
        /// </summary>
        public string Savemiscellaneous(Miscellaneous misc)
        {
            string result = "";
            try
            {
                Database database = _namedDb;
                DbCommand sqlCommand = database.GetStoredProcCommand("spMiscellineousPayment");
                sqlCommand.CommandTimeout = _commandTimeOut;
                // Date is sent as a string while @PAYMENTDATE is a DateTime, so only Misc_Date is
                // converted by the provider; Date has to already be text the procedure can read.
                database.AddInParameter(sqlCommand, "@Date", DbType.String, misc.Date);
                database.AddInParameter(sqlCommand, "@INTRESTTYPE", DbType.String, misc.Intrest_type);
                database.AddInParameter(sqlCommand, "@CLIENTID", DbType.String, misc.clientid);
                database.AddInParameter(sqlCommand, "@SUBCLIENTID", DbType.String, misc.Subclient);
                // The principal group (@CCCODE, @DCACODE, @SDCACODE, @PRINCIPLETOTAL) is filled
                // from the Misc_ properties and the interest group (@INTCCCODE, @INTDCACODE,
                // @INTSDCACODE, @INTRESTTOTAL) from the MiscDed_ properties. Swapping them would
                // send each amount with the other group's codes.
                database.AddInParameter(sqlCommand, "@CCCODE", DbType.String, misc.Misc_CC_Code);
                database.AddInParameter(sqlCommand, "@DCACODE", DbType.String, misc.Misc_DCA_Code);
                database.AddInParameter(sqlCommand, "@SDCACODE", DbType.String, misc.Misc_Sub_DCA_Code);
                database.AddInParameter(sqlCommand, "@PRINCIPLETOTAL", DbType.Decimal, misc.MiscAmount);
                database.AddInParameter(sqlCommand, "@INTCCCODE", DbType.String, misc.MiscDed_CC_Code);
                database.AddInParameter(sqlCommand, "@INTDCACODE", DbType.String, misc.MiscDed_DCA_Code);
                database.AddInParameter(sqlCommand, "@INTSDCACODE", DbType.String, misc.MiscDed_Sub_DCA_Code);
                database.AddInParameter(sqlCommand, "@INTRESTTOTAL", DbType.Decimal, misc.MiscDedAmount);
                database.AddInParameter(sqlCommand, "@NAME", DbType.String, misc.Misc_Name);
                database.AddInParameter(sqlCommand, "@BANKNAME", DbType.String, misc.MiscBank);
                database.AddInParameter(sqlCommand, "@MODEOFPAY", DbType.String, misc.Mode_of_Pay);
                database.AddInParameter(sqlCommand, "@NO", DbType.String, misc.Misc_No);
                database.AddInParameter(sqlCommand, "@PAYMENTDATE", DbType.DateTime, misc.Misc_Date);
                database.AddInParameter(sqlCommand, "@REMARKS", DbType.String, misc.Remarks);
                database.AddInParameter(sqlCommand, "@CREATEDBY", DbType.String, misc.CreatedBy);
               database.AddInParameter(sqlCommand, "@TOTALMISCAMOUNT", DbType.Decimal, misc.Misc_final_Amount);
                database.AddInParameter(sqlCommand, "@Roleid", DbType.Int32, misc.RoleID);
                database.AddOutParameter(sqlCommand, "@MISCPAYMENTRESULT", DbType.String,500);
                database.ExecuteNonQuery(sqlCommand);
                // Only the exact text "Successfull" counts as success, because C# string == is an
                // ordinal, case-sensitive comparison; "successfull" would be returned as a failure
                // message.
                if (database.GetParameterValue(sqlCommand, "@MISCPAYMENTRESULT").ToString() == "Successfull")
                {
                    result = "Successfull";
                }
                else
                {
                    result = database.GetParameterValue(sqlCommand, "@MISCPAYMENTRESULT").ToString();

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }


        /// <summary>
        /// Lists IT codes that are both Open and Approved. ITCode is mapped from IT_Name, not
        /// IT_Code, so the code itself appears only inside ITCodename as 'code , name'.
        /// </summary>
        public List<ITCodes> GetITCodes()
        {
            List<ITCodes> iTCodesList = new List<ITCodes>();
            try
            {
                string query = "Select IT_ID AS ITCodeID,IT_Name AS ITCode,CONCAT(IT_Code,' , ',IT_Name) as ITCodename From IT where ITStatus='Open' and Status='Approved'";
                iTCodesList = dapperConnection.Query<ITCodes>(query).AsList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + nameof(GetITCodes));
                throw ex;
            }
            return iTCodesList;
        }
        /// <summary>
        /// Returns tax types with Status 1. The aliases map the id and name columns to the
        /// TypeOfTaxes property names.
        /// </summary>
        public List<TypeOfTaxes> GetTypeOfTaxes()
        {
            List<TypeOfTaxes> TypeOfTaxesList = new List<TypeOfTaxes>();
            try
            {
                string query = "Select TypesOfTaxID AS TypeOfTaxID,TypesOfTaxName AS TypeOfTaxDescription From TypesOfTax where Status=1";
                TypeOfTaxesList = dapperConnection.Query<TypeOfTaxes>(query).AsList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + nameof(GetTypeOfTaxes));
                throw ex;
            }
            return TypeOfTaxesList;
        }
        /// <summary>
        /// Returns natures of tax with Status 1, aliased to the NatureOfTaxes property names in the
        /// same way as GetTypeOfTaxes.
        /// </summary>
        public List<NatureOfTaxes> GetNatureOfTaxes()
        {
            List<NatureOfTaxes> NatureOfTaxesList = new List<NatureOfTaxes>();
            try
            {
                string query = "Select NatureOfTaxID AS NatureOfTaxID,NatureOfTaxName AS NatureOfTaxDescription From NatureOfTax where Status=1";
                NatureOfTaxesList = dapperConnection.Query<NatureOfTaxes>(query).AsList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + nameof(GetNatureOfTaxes));
                throw ex;
            }
            return NatureOfTaxesList;
        }
        /// <summary>
        /// Returns tax numbers with Status 1, aliased to the TaxNos property names.
        /// </summary>
        public List<TaxNos> GetTaxNos()
        {
            List<TaxNos> TaxNosList = new List<TaxNos>();
            try
            {
                string query = "Select TaxNoID AS TaxNoID,TaxNoName AS TaxNoDescription From TaxNo where Status=1";
                TaxNosList = dapperConnection.Query<TaxNos>(query).AsList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + nameof(GetTaxNos));
                throw ex;
            }
            return TaxNosList;
        }

        /// <summary>
        /// Inserts a DCA through SpInsertDCA. It returns "Submited", matched exactly as spelled
        /// here, when the procedure reports that status, and otherwise the procedure's other status
        /// text. Failures are logged and rethrown.
        /// </summary>
        public string SaveNewDCA(AddEditDCA newDCAdetails)
        {
            string dCAdetails = null;
            try
            {

                Database database = _namedDb;
                DbCommand sqlCommand = database.GetStoredProcCommand("SpInsertDCA");
                sqlCommand.CommandTimeout = _commandTimeOut;
                database.AddInParameter(sqlCommand, "@DCACode", DbType.String, newDCAdetails.DCACode);
                database.AddInParameter(sqlCommand, "@DCAName", DbType.String, newDCAdetails.DCAName);
                database.AddInParameter(sqlCommand, "@DCATypeID", DbType.Int32, newDCAdetails.DCATypeID);
                database.AddInParameter(sqlCommand, "@TypeOfTaxID", DbType.Int32, newDCAdetails.TypeOfTax);
                database.AddInParameter(sqlCommand, "@NatureOfTaxID", DbType.Int32, newDCAdetails.NatureOfTax);
                // A new DCA is always inserted with ITCodeID 0, whatever the caller set. UpdateDCA
                // is the method here that passes the caller's ITCodeID.
                database.AddInParameter(sqlCommand, "@ITCodeID", DbType.Int32, "0");
                // CCTypeIDs is sent as one comma-separated string; for example, 2, 5 and 7 become
                // "2,5,7". string.Join throws if the collection is null, and that error is logged
                // and rethrown like a database failure.
                database.AddInParameter(sqlCommand, "@CCTypeIDs", DbType.String, string.Join(",", newDCAdetails.CCTypeIDs));
                // The creating user is sent as @ModifiedBy, because the procedure receives no
                // separate creator parameter here.
                database.AddInParameter(sqlCommand, "@ModifiedBy", DbType.String, newDCAdetails.Createdby);
                database.AddInParameter(sqlCommand, "@RoleId", DbType.Int32, newDCAdetails.RoleId);
                database.AddOutParameter(sqlCommand, "@DCAInsertStatus", DbType.String, 100);
                database.ExecuteNonQuery(sqlCommand);
                if (database.GetParameterValue(sqlCommand, "@DCAInsertStatus").ToString() == "Submited")
                {
                    dCAdetails = "Submited";
                }
                else
                {
                    dCAdetails = database.GetParameterValue(sqlCommand, "@DCAInsertStatus").ToString();

                }
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + nameof(SaveNewDCA));
                throw ex;
            }
            return dCAdetails;
        }


        /// <summary>
        /// Updates an existing DCA through SpUpdateDCA. It returns "Updated" when the procedure
        /// reports that status, and otherwise the procedure's status text.
        /// </summary>
        public string UpdateDCA(AddEditDCA existingDCAdetails)
        {
            string updateDCAdetails = null;
            try
            {

                Database database = _namedDb;
                DbCommand sqlCommand = database.GetStoredProcCommand("SpUpdateDCA");
                sqlCommand.CommandTimeout = _commandTimeOut;
                database.AddInParameter(sqlCommand, "@DCACode", DbType.String, existingDCAdetails.DCACode);
                database.AddInParameter(sqlCommand, "@DCAName", DbType.String, existingDCAdetails.DCAName);
                database.AddInParameter(sqlCommand, "@DCATypeID", DbType.Int32, existingDCAdetails.DCATypeID);
                database.AddInParameter(sqlCommand, "@TypeOfTaxID", DbType.Int32, existingDCAdetails.TypeOfTax);
                database.AddInParameter(sqlCommand, "@NatureOfTaxID", DbType.Int32, existingDCAdetails.NatureOfTax);
                database.AddInParameter(sqlCommand, "@ITCodeID", DbType.Int32, existingDCAdetails.ITCodeID);
                database.AddInParameter(sqlCommand, "@CCTypeIDs", DbType.String, string.Join(",", existingDCAdetails.CCTypeIDs));
                // Unlike SaveNewDCA, this call also sends TaxNoIDs and the caller's ITCodeID. Both
                // ID lists are joined with commas, so a null list throws before the procedure
                // runs.
                database.AddInParameter(sqlCommand, "@TaxNoIDs", DbType.String, string.Join(",", existingDCAdetails.TaxNoIDs));
                database.AddInParameter(sqlCommand, "@ModifiedBy", DbType.String, existingDCAdetails.Createdby);
                database.AddInParameter(sqlCommand, "@RoleId", DbType.Int32, existingDCAdetails.RoleId);
                // CheckUpdationType is passed through unchanged, and only the procedure decides
                // what it changes about the update.
                database.AddInParameter(sqlCommand, "@CheckUpdationType", DbType.String, existingDCAdetails.CheckUpdationType);
                database.AddOutParameter(sqlCommand, "@DCAUpdateStatus", DbType.String, 100);
                database.ExecuteNonQuery(sqlCommand);
                if (database.GetParameterValue(sqlCommand, "@DCAUpdateStatus").ToString() == "Updated")
                {
                    updateDCAdetails = "Updated";
                }
                else
                {
                    updateDCAdetails = database.GetParameterValue(sqlCommand, "@DCAUpdateStatus").ToString();

                }
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + nameof(UpdateDCA));
                throw ex;
            }
            return updateDCAdetails;
        }
        /// <summary>
        /// Lists DCAs whose Status is neither Closed nor Rejected and whose DCAStatus is Open. Each
        /// row is wrapped in a DCAdetails with only BasicDCAInfo filled.
        /// </summary>
        public List<DCAdetails> GetAllDCAs()
        {
            List<DCAdetails> dCAdetails = new List<DCAdetails>();
            try
            {
                // DCACloseStatus comes from a correlated subquery on ClosingDetails. It is NULL
                // when the DCA has no closing row, and the query fails if one DCA has several
                // closing rows.
                string query = @"select D.DCAID AS DCAID,
                                                          D.DCACode AS DCACode,
                                                          D.DCAName AS DCAName,
                                                          D.DCATypeID AS DCATypeID,
                                                          DT.DCATypeName AS DCATypeName,                       
                                                          D.Status AS Status,
														  (Select Status from ClosingDetails where ClosingFor=D.DCACode) DCACloseStatus
                                                    From DCA D
                                                    Inner Join DCAType DT ON D.DCATypeID = DT.DCATypeID where D.Status not in ('Closed','Rejected') and DCAStatus = 'Open'";

                // Each BasicDCADetails row gets its own DCAdetails wrapper, and no other member of
                // the wrapper is set here.
                foreach (var item in dapperConnection.Query<BasicDCADetails>(query).ToList())
                {
                    DCAdetails DCAdtls = new DCAdetails();
                   DCAdtls.BasicDCAInfo = item;
                    dCAdetails.Add(DCAdtls);
                }
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + nameof(GetAllDCAs));

                throw ex;
            }

            return dCAdetails;
        }
    }
}
