/*
 * Reads and writes DCA and sub-DCA account codes, firm details and firm lookup lists, and finds
 * the client invoices waiting on a given role's approval. Read methods build SQL text and map the
 * rows with Dapper over the shared dapperConnection. Write methods build a stored-procedure
 * command on the shared Enterprise Library database in _namedDb, apply _commandTimeOut, and turn
 * the procedure's status output parameter into the returned string. Every method catches any
 * exception, logs it through _logHelper with a label built from _dataLayer, and rethrows it, so
 * callers still see the failure after it is recorded. Beyond those shared fields, nothing is kept
 * between calls.
 */
using TalvaroTestApplication.Utilities;
using EltaLin.DataLayer.Data_Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using Dapper;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
namespace EltaLin.DataLayer
{
    public partial class AccountsDataLayer
    {
        /// <summary>
        /// First reads the DCA's IT code, then chooses one of four queries from Dcatypeid (2 or 1)
        /// and whether that IT code is nonzero. For type 2 it adds the tax columns, and for a
        /// nonzero IT code it adds the IT code name. It then attaches the approved cost-center
        /// types. If Dcatypeid is neither 1 nor 2, the freshly built DCAdetails is returned without
        /// BasicDCAInfo, CCTypes or CCTypeNames being assigned.
        /// </summary>
        public DCAdetails GetApprovedDcabyId(int DcaId,int Dcatypeid)
        {
            DCAdetails lstDCAdetails = new DCAdetails();
            // This starting instance is replaced by the query result in either branch; it is never
            // assigned into the result outside them.
            BasicDCADetails lstBasicDCAdetails = new Data_Entities.BasicDCADetails();
            List<DCACostCenter> lstCostType = new List<DCACostCenter>();
            List<DCAPayment> lstCostPayment = new List<DCAPayment>();
            int ITCode = 0;
            string sSql = "";
            try
            {
                // QuerySingle needs exactly one DCA row, so an unknown DcaId throws here, before
                // any branch runs, and the exception is logged and rethrown below.
                string itsql = "select ITCodeID from DCA where DCAID='" + DcaId + "'";
                ITCode = dapperConnection.QuerySingle<int>(itsql);
                // Type 2 DCAs carry tax data, so their queries also join TypesOfTax and
                // NatureOfTax and return the tax ids and names.
                if(Dcatypeid ==2)
                {
                    // The IT join and the ITCodeName column are used only when the DCA has a
                    // nonzero IT code. With 0 the join is left out, so the row no longer depends
                    // on a matching IT entry, and ITCodeName is not selected.
                    if(ITCode!=0)
                    {
                         // Each inner join here needs a matching row. A DCA whose type, tax type,
                         // nature of tax or IT code has no entry in its lookup table returns no
                         // row, and the QuerySingle below then throws.
                         sSql = @"select D.DCAID AS DCAID,
                                                          D.DCACode AS DCACode,
                                                          D.DCAName AS DCAName,
                                                          D.DCATypeID AS DCATypeID,
                                                          DT.DCATypeName AS DCATypeName,
                                                          D.TypeOfTaxID AS TypeOfTaxID,
                                                          T.TypesOfTaxName AS TypeOfTaxName,
                                                          D.NatureOfTaxID AS NatureOfTaxID,
                                                          N.NatureOfTaxName AS NatureOfTaxName,
                                                          D.ITCodeID AS ITCodeID,
                                                          I.IT_Code AS ITCodeName,
                                                          D.Status AS Status,
                                                          D.DCAStatus DCAStatus
                                                    From DCA D 
                                                    Inner Join DCAType DT ON D.DCATypeID = DT.DCATypeID
                                                    Inner Join TypesOfTax T ON T.TypesOfTaxID = D.TypeOfTaxID
                                                    Inner Join NatureOfTax N ON N.NatureOfTaxID = D.NatureOfTaxID
                                                    Inner Join IT I ON I.IT_ID = D.ITCodeID where D.DCAID='" + DcaId +"'";
                    }
                    else
                    {
                         // Same columns as the query above except ITCodeName, and without the IT
                         // join.
                         sSql = @"select D.DCAID AS DCAID,
                                                          D.DCACode AS DCACode,
                                                          D.DCAName AS DCAName,
                                                          D.DCATypeID AS DCATypeID,
                                                          DT.DCATypeName AS DCATypeName,
                                                          D.TypeOfTaxID AS TypeOfTaxID,
                                                          T.TypesOfTaxName AS TypeOfTaxName,
                                                          D.NatureOfTaxID AS NatureOfTaxID,
                                                          N.NatureOfTaxName AS NatureOfTaxName,
                                                          D.ITCodeID AS ITCodeID,                                                         
                                                          D.Status AS Status,
                                                          D.DCAStatus DCAStatus
                                                    From DCA D 
                                                    Inner Join DCAType DT ON D.DCATypeID = DT.DCATypeID
                                                    Inner Join TypesOfTax T ON T.TypesOfTaxID = D.TypeOfTaxID
                                                    Inner Join NatureOfTax N ON N.NatureOfTaxID = D.NatureOfTaxID where D.DCAID='" + DcaId + "'";
                    }
                    
                    // The column aliases match the BasicDCADetails property names, which is how
                    // Dapper fills them. QuerySingle throws unless exactly one row comes back.
                    lstBasicDCAdetails =dapperConnection.QuerySingle<BasicDCADetails>(sSql, null, null, null, null);

                    // Only cost-center links with Status 'Approved' are read. The inner join to
                    // CostCenterType also drops links whose type id has no CostCenterType row.
                    // Zero matches gives an empty list, not an error.
                    string sSql1 = @"Select DC.DCAID,DC.CCTypeID,CT.CostCenterTypeName CostCenterTypeName  from DCACostCenter DC 
                                                    inner join CostCenterType CT on DC.CCTypeID=CT.CostCenterTypeID WHERE DC.Status='Approved'  and DC.DCAID='" + DcaId + "'";
                    // buffered is true, so all rows are read before the list is used twice below.
                    lstCostType = dapperConnection.Query<DCACostCenter>(sSql1, null, null, true, null, null).AsList();
                    lstDCAdetails.BasicDCAInfo = lstBasicDCAdetails;
                     // Both lists come from the same filtered sequence over the same List, so
                     // index i in CCTypes and CCTypeNames refers to one row. For example, rows
                     // (DCAID 5, CCTypeID 3, 'Site') and (5, 7, 'Office') give CCTypes [3, 7] and
                     // CCTypeNames ['Site', 'Office'].
                     lstDCAdetails.CCTypes = lstCostType.Where(x => x.DCAID == lstBasicDCAdetails.DCAID).Select(x => x.CCTypeID).ToList();
                    lstDCAdetails.CCTypeNames = lstCostType.Where(x => x.DCAID == lstBasicDCAdetails.DCAID).Select(x => x.CostCenterTypeName).ToList();
                }
                else if(Dcatypeid == 1)
                {
                    // Type 1 DCAs carry no tax data, so these queries skip the tax joins and leave
                    // the tax fields of BasicDCADetails unset.
                    if (ITCode != 0)
                    {
                         // Needs matching DCAType and IT rows; if either is missing, no row is
                         // returned and QuerySingle throws.
                         sSql = @"select D.DCAID AS DCAID,
                                                          D.DCACode AS DCACode,
                                                          D.DCAName AS DCAName,
                                                          D.DCATypeID AS DCATypeID,
                                                          DT.DCATypeName AS DCATypeName,                       
                                                          D.ITCodeID AS ITCodeID,
                                                          I.IT_Code AS ITCodeName,
                                                          D.Status AS Status,
                                                          D.DCAStatus DCAStatus
                                                    From DCA D 
                                                    Inner Join DCAType DT ON D.DCATypeID = DT.DCATypeID                                                   
                                                    Inner Join IT I ON I.IT_ID = D.ITCodeID
													where D.DCAID='" + DcaId + "'";
                    }
                    else
                    {
                         // Depends only on DCAType, so any DCA with a valid type yields its row.
                         sSql = @"select D.DCAID AS DCAID,
                                                          D.DCACode AS DCACode,
                                                          D.DCAName AS DCAName,
                                                          D.DCATypeID AS DCATypeID,
                                                          DT.DCATypeName AS DCATypeName,                       
                                                          D.ITCodeID AS ITCodeID,                                                         
                                                          D.Status AS Status,
                                                          D.DCAStatus DCAStatus
                                                    From DCA D
                                                    Inner Join DCAType DT ON D.DCATypeID = DT.DCATypeID where D.DCAID='" + DcaId + "'";
                    }


                    // Same exactly-one-row rule as the type 2 branch.
                    lstBasicDCAdetails = dapperConnection.QuerySingle<BasicDCADetails>(sSql, null, null, null, null);

                    string sSql1 = @"Select DC.DCAID,DC.CCTypeID,CT.CostCenterTypeName CostCenterTypeName  from DCACostCenter DC 
                                                    inner join CostCenterType CT on DC.CCTypeID=CT.CostCenterTypeID WHERE DC.Status='Approved' and  DC.DCAID='" + DcaId + "'";
                    // The cost-center step is the same as in the type 2 branch: approved links
                    // only, and an empty list when there are none.
                    lstCostType = dapperConnection.Query<DCACostCenter>(sSql1, null, null, true, null, null).AsList();

                    lstDCAdetails.BasicDCAInfo = lstBasicDCAdetails;
                    // Same paired construction as above, so the two lists stay aligned by index.
                    lstDCAdetails.CCTypes = lstCostType.Where(x => x.DCAID == lstBasicDCAdetails.DCAID).Select(x => x.CCTypeID).ToList();
                    lstDCAdetails.CCTypeNames = lstCostType.Where(x => x.DCAID == lstBasicDCAdetails.DCAID).Select(x => x.CostCenterTypeName).ToList();
                }
            }
            catch (Exception ex)
            {
                // Logs before rethrowing, so the failure is recorded even if a caller swallows the
                // exception.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetApprovedDcabyId");
                throw ex;
            }
            return lstDCAdetails;
        }

        /// <summary>
        /// Lists every DCA that is both approved and open, as options to hang a sub-DCA on.
        /// </summary>
        public List<DCA> GetAllDcaForSubDca()
        {
            List<DCA> listDCA = new List<DCA>();
            try
            {
                    // DCAIDSTR joins code and name with ' , ' between them. For example, code
                    // 'D01' and name 'Civil' give 'D01 , Civil'.
                    string sSql = @"Select D.DCAID AS DCAID,D.DCACode AS DCACode,CONCAT(D.DCACode,' , ',DCAName) as DCAIDSTR From DCA D  where
                                   D.Status='Approved' and DCAStatus='Open'";

                    listDCA = dapperConnection.Query<DCA>(sSql, null, null, true, null, null).AsList();
               
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetSubClientPOForInvoice");
                throw ex;
            }
            return listDCA;
        }

        /// <summary>
        /// Returns every open sub-DCA whose status is anything but 'Rejected', together with its
        /// parent DCA's code, its IT code description and any closing status.
        /// </summary>
        public List<SubDCAdetails> GetAllSubDCA()
        {
            List<SubDCAdetails> listSubDCA = new List<SubDCAdetails>();
            try
            {
                // DCAName is filled from the parent's DCACode, not its name. CloseStatus is a
                // scalar subquery: it is null when no ClosingDetails row has ClosingFor equal to
                // the sub-DCA code, and the query fails if more than one row does. The inner join
                // to IT leaves out sub-DCAs whose ITCodeID has no IT row.
                string sSql = @"Select SD.SubDCAID AS SubDCACodeID,
                                                        SD.DCAID AS DCACodeID, 
                                                        D.DCACode AS DCAName, 
                                                        SD.SubDCACode AS SubDCACode, 
                                                        SD.SubDCAName AS SubDCAName, 
                                                        SD.ITCodeID AS ITCodeID,                                                         
                                                        CONCAT(I.IT_Code,' , ',I.IT_Name) AS ITCodeDescription,
                                                        SD.Status AS Status,
                                                        (Select Status from ClosingDetails where ClosingFor=SD.SubDCACode) as CloseStatus
                                                        From SubDCA SD 
                                                        Inner Join DCA D ON SD.DCAID = D.DCAID                                                        
                                                        Inner Join IT I ON I.IT_ID = SD.ITCodeID where SD.SubDcaStatus='Open' and SD.Status not in ('Rejected')";

                // Query returns an empty list when nothing matches, so callers get an empty list
                // rather than null.
                listSubDCA = dapperConnection.Query<SubDCAdetails>(sSql, null, null, true, null, null).AsList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetAllDCAs");
                throw ex;
            }
            return listSubDCA;
        }


        public string SaveNewSubDCA(SubDCAdetails newSubDCA)
        {
            string sSubmitStatus = null;

            try
            {
                Microsoft.Practices.EnterpriseLibrary.Data.Database namedDb = _namedDb;
                // A new command is built on each call from the shared _namedDb, so parameters
                // never carry over between calls.
                DbCommand dbCommand = namedDb.GetStoredProcCommand("SpInsertSubDcaCode");
                dbCommand.CommandTimeout = _commandTimeOut;
                namedDb.AddInParameter(dbCommand, "@DCAID", DbType.Int32, newSubDCA.DCACodeID);
                namedDb.AddInParameter(dbCommand, "@SubDCACode", DbType.String, newSubDCA.SubDCACode);
                namedDb.AddInParameter(dbCommand, "@SubDCAName", DbType.String, newSubDCA.SubDCAName);
                namedDb.AddInParameter(dbCommand, "@ITCodeID", DbType.Int32, newSubDCA.ITCodeID);

                // RoleId and Createdby are passed to the procedure along with the sub-DCA fields.
                namedDb.AddInParameter(dbCommand, "@Roleid", DbType.Int32, newSubDCA.RoleId);
                namedDb.AddInParameter(dbCommand, "@CreatedBy", DbType.String, newSubDCA.Createdby);
                
                // The output parameter is declared with size 500, which bounds the length of the
                // status text the procedure can send back.
                namedDb.AddOutParameter(dbCommand, "@AddSDCAStatus", DbType.String, 500);
                namedDb.ExecuteNonQuery(dbCommand);
                // Only the exact text 'Successfull' counts as success; any other value, such as a
                // message from the procedure, goes to the else branch.
                if (namedDb.GetParameterValue(dbCommand, "@AddSDCAStatus").ToString() == "Successfull")
                {
                    sSubmitStatus = "Submited";
                }
                else
                {
                    sSubmitStatus = namedDb.GetParameterValue(dbCommand, "@AddSDCAStatus").ToString();
                }
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "SaveNewSubDCA");
                throw ex;
            }
            return sSubmitStatus;
        }


        /// <summary>
        /// Updates a sub-DCA through SpUpdateSubDCA, identified by both DCAID and SubDCAID. The
        /// status text 'Successfull' becomes 'Updated', and any other text is returned as the
        /// procedure wrote it.
        /// </summary>
        public string UpdateSubDCA(SubDCAdetails existingSubDCADetails)
        {
            string sSubmitStatus = null;

            try
            {
                Microsoft.Practices.EnterpriseLibrary.Data.Database namedDb = _namedDb;
                DbCommand dbCommand = namedDb.GetStoredProcCommand("SpUpdateSubDCA");
                dbCommand.CommandTimeout = _commandTimeOut;
                namedDb.AddInParameter(dbCommand, "@DCAID", DbType.Int32, existingSubDCADetails.DCACodeID);
                namedDb.AddInParameter(dbCommand, "@SubDCAID", DbType.Int32, existingSubDCADetails.SubDCACodeID);
                namedDb.AddInParameter(dbCommand, "@SubDCACode", DbType.String, existingSubDCADetails.SubDCACode);
                namedDb.AddInParameter(dbCommand, "@SubDCAName", DbType.String, existingSubDCADetails.SubDCAName);
                namedDb.AddInParameter(dbCommand, "@ITCodeID", DbType.Int32, existingSubDCADetails.ITCodeID);

                namedDb.AddInParameter(dbCommand, "@Roleid", DbType.Int32, existingSubDCADetails.RoleId);
                // The entity's Createdby value is what is sent as @ModifiedBy.
                namedDb.AddInParameter(dbCommand, "@ModifiedBy", DbType.String, existingSubDCADetails.Createdby);
                // CheckUpdationType is forwarded as given; this method does not inspect it.
                namedDb.AddInParameter(dbCommand, "@CheckUpdationType", DbType.String, existingSubDCADetails.CheckUpdationType);
                
                namedDb.AddOutParameter(dbCommand, "@UpdateSDCAStatus", DbType.String, 500);
                namedDb.ExecuteNonQuery(dbCommand);
                // Success is matched on the exact text 'Successfull', as in SaveNewSubDCA.
                if (namedDb.GetParameterValue(dbCommand, "@UpdateSDCAStatus").ToString() == "Successfull")
                {
                    sSubmitStatus = "Updated";
                }
                else
                {
                    sSubmitStatus = namedDb.GetParameterValue(dbCommand, "@UpdateSDCAStatus").ToString();
                }
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "UpdateSubDCA");
                throw ex;
            }
            return sSubmitStatus;
        }

        /// <summary>
        /// Saves firm details through spInsertFirmInfo: name, description, logo, region and
        /// existence flags, promoters, shareholders, directors, the authorised, issued and paid
        /// capital figures, and nature of business.
        /// </summary>
        public string SaveBasicFirmInfo(BasicFirmInfo newFirmInfo)
        {
            string sSubmitStatus = null;

            try
            {
                Microsoft.Practices.EnterpriseLibrary.Data.Database namedDb = _namedDb;
                DbCommand dbCommand = namedDb.GetStoredProcCommand("spInsertFirmInfo");
                dbCommand.CommandTimeout = _commandTimeOut;
                namedDb.AddInParameter(dbCommand, "@Firmname", DbType.String , newFirmInfo.firmName);
                namedDb.AddInParameter(dbCommand, "@Firmdescription", DbType.String, newFirmInfo.firmDescription);
                namedDb.AddInParameter(dbCommand, "@FirmLogo", DbType.Byte, newFirmInfo.firmLogo);
                namedDb.AddInParameter(dbCommand, "@Regionexist", DbType.Boolean, newFirmInfo.IsRegionExist);
                namedDb.AddInParameter(dbCommand, "@Isfirmexist", DbType.Boolean, newFirmInfo.IsFirmExist);
                namedDb.AddInParameter(dbCommand, "@Createdby", DbType.String, newFirmInfo.CreatedBy);
                // Regions, promoters, shareholders and directors are each sent as one string
                // parameter, so any list of several entries has to be packed into that string by
                // the caller.
                namedDb.AddInParameter(dbCommand, "@Regionslist", DbType.String, newFirmInfo.Regionslist);
                namedDb.AddInParameter(dbCommand, "@Promoternames", DbType.String, newFirmInfo.Promoternames);
                namedDb.AddInParameter(dbCommand, "@PromoterAddress", DbType.String, newFirmInfo.PromoterAddress);
                namedDb.AddInParameter(dbCommand, "@Sholdernames", DbType.String , newFirmInfo.ShareHolderNames);
                namedDb.AddInParameter(dbCommand, "@Shpercents", DbType.String, newFirmInfo.ShareHolderPrecent);
                namedDb.AddInParameter(dbCommand, "@Shnofoshares", DbType.String , newFirmInfo.ShareHolderNoofShares);
                namedDb.AddInParameter(dbCommand, "@Sheachshareprices", DbType.String, newFirmInfo.ShareHolderSharePrice);
                namedDb.AddInParameter(dbCommand, "@Shtotalvalues", DbType.String, newFirmInfo.ShareHolderTotal);
                namedDb.AddInParameter(dbCommand, "@Dirnames", DbType.String, newFirmInfo.DirNames);
                namedDb.AddInParameter(dbCommand, "@Diraddress", DbType.String, newFirmInfo.Diraddresses);
                namedDb.AddInParameter(dbCommand, "@Dirdesigns", DbType.String , newFirmInfo.DirDesignations);
                // Each capital block is sent as a share count (Int32), a price per share and an
                // amount (both Decimal), with the same pattern for account, issued and paid
                // capital.
                namedDb.AddInParameter(dbCommand, "@Acccapitalnoofshares", DbType.Int32, newFirmInfo.AccountCapitalNoofShare);
                namedDb.AddInParameter(dbCommand, "@Acccapitaleachshareprice", DbType.Decimal , newFirmInfo.AccountCapitalEachSharePrice);
                namedDb.AddInParameter(dbCommand, "@Acccapitalamount", DbType.Decimal, newFirmInfo.AccountCapitalAmount);
                namedDb.AddInParameter(dbCommand, "@Issuedcapitalnoofshares", DbType.Int32, newFirmInfo.IssuedCapitalNoofShare);
                namedDb.AddInParameter(dbCommand, "@Issuedcapitaleachshareprice", DbType.Decimal, newFirmInfo.IssuedCapitalEachSharePrice);
                namedDb.AddInParameter(dbCommand, "@Issuedcapitalamount", DbType.Decimal , newFirmInfo.IssuedCapitalAmount);
                namedDb.AddInParameter(dbCommand, "@Paidcapitalnoofshares", DbType.Int32, newFirmInfo.PaidCapitalNoofShare);
                namedDb.AddInParameter(dbCommand, "@Paidcapitaleachshareprice", DbType.Decimal, newFirmInfo.PaidCapitalEachSharePrice);
                namedDb.AddInParameter(dbCommand, "@Paidcapitalamount", DbType.Decimal, newFirmInfo.PaidCapitalAmount);
                
                namedDb.AddInParameter(dbCommand, "@NatureOfBusi", DbType.String, newFirmInfo.NatureofBusiness);

                // Declared with size 500, like the sub-DCA status outputs.
                namedDb.AddOutParameter(dbCommand, "@AddFirmtatus", DbType.String, 500);
                namedDb.ExecuteNonQuery(dbCommand);
                // The text compared here is the same one returned, so both branches hand back the
                // procedure's status text. For example, 'Submited' yields 'Submited', and any
                // other message yields that message.
                if (namedDb.GetParameterValue(dbCommand, "@AddFirmtatus").ToString() == "Submited")
                {
                    sSubmitStatus = "Submited";
                }
                else
                {
                    sSubmitStatus = namedDb.GetParameterValue(dbCommand, "@AddFirmtatus").ToString();
                }
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "SaveBasicFirmInfo");
                throw ex;
            }
            return sSubmitStatus;
        }

        /// <summary>
        /// Reads the whole FirmFunctionalAreas table with no filter. The aliases match the
        /// firmFunctionalAreas property names for Dapper's mapping.
        /// </summary>
        public List<firmFunctionalAreas> GetFirmFunctionalAreas()
        {
            List<firmFunctionalAreas> listFunctionalAreas = new List<firmFunctionalAreas>();
            try
            {
                string sSql = @"Select FirmFunctionalAreaID AS firmFunctionalAreaID,FirmFunctionalAreaName AS firmFunctionalAreaName From FirmFunctionalAreas";
                listFunctionalAreas = dapperConnection.Query<firmFunctionalAreas>(sSql, null, null, true, null, null).AsList();

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetFirmFunctionalAreas");
                throw ex;
            }
            return listFunctionalAreas;
        }

        /// <summary>
        /// The source column is spelled FirmReginonName and is aliased to firmRegionName so that it
        /// maps onto the entity property. The query has no filter.
        /// </summary>
        public List<firmRegions> GetFirmRegions()
        {
            List<firmRegions> listFirmRegions = new List<firmRegions>();
            try
            {
                string sSql = @"Select FirmRegionID AS firmRegionID,FirmReginonName AS firmRegionName From FirmRegions";
                listFirmRegions = dapperConnection.Query<firmRegions>(sSql, null, null, true, null, null).AsList();

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetFirmRegions");
                throw ex;
            }
            return listFirmRegions;
        }
        /// <summary>
        /// Returns client invoices that are neither approved nor rejected and whose Status equals
        /// one less than a LevelOfApproval assigned to this role for the invoice's workflow. For
        /// example, if the role sits at level 3 of that workflow, invoices with Status 2 are
        /// listed.
        /// </summary>
        public List<ClientInvoiceCreation> GetVerificationClientInvoice(string Roleid)
        {
            List<ClientInvoiceCreation> listClientInvoice = new List<ClientInvoiceCreation>();
            try
            {
                // The subquery links WorkFlowLevels to each invoice by MasterOperationID equal to
                // the invoice's WorkFlowLevelId, and by UserRoleID equal to @Roleid. An invoice is
                // listed only if some level for this role matches.
                string sSql = @"	Select ClientInvoiceNo,PONumber,CCCode,ct.CCInvoiceTypeDescription InvoiceSubType,ci.Status Status
                                           from ClientInvoice ci
                                           inner join CCInvoiceType ct on ci.CCInvoiceTypeId=ct.CCInvoiceTypeId where
                                           ci.Status not in ('Approved','Rejected') and 
                                           ci.Status in (select LevelOfApproval-1 from WorkFlowLevels where UserRoleID=@Roleid and MasterOperationID=ci.WorkFlowLevelId)";
                // The anonymous object's member name Roleid supplies the value bound to @Roleid in
                // the SQL text.
                listClientInvoice = dapperConnection.Query<ClientInvoiceCreation>(sSql, new { Roleid }, null, true, null, null).AsList();

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationClientInvoice");
                throw ex;
            }
            return listClientInvoice;
        }
    }
}
