/*
 * Reads and writes SPPO orders and their amendments for PurchaseDataLayer, moving data between the
 * SPPO and SPPOAmend entities and the database. Every create, update and approve call, for orders
 * and for amendments alike, goes through the Enterprise Library Database in _namedDb: it builds a
 * stored-procedure command with _commandTimeOut, binds entity fields as named parameters, runs it,
 * and returns the procedure's status output parameter as a string. Reads and the amendment
 * description check go through Dapper on dapperConnection, using stored procedures or inline
 * parameterised SQL, and log through _logHelper before rethrowing. Amendment lookups narrow in
 * steps: vendors, then cost centres for a vendor, then order numbers for a vendor and cost centre.
 * Detail reads make two round trips, one for the header and one for its item rows, and attach the
 * rows to ItemDescList.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Dapper;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Data;
using TalvaroTestApplication.Utilities;

using EltaLin.DataLayer.Data_Entities;
using EltaLin.DataLayer.Data_Entities.PurchaseDataEntities;
using System.Data.SqlClient;
using System.Data.Common;

namespace EltaLin.DataLayer
{
    public partial class PurchaseDataLayer
    {
        public string SaveNewServiceProvider(SPPO sppoData)
        {
            string _Result = null;

            try
            {
                Database _namedDb = this._namedDb;
                // Each call builds its own command object from _namedDb, so no parameter state
                // carries over between calls.
                DbCommand storedProcCommandWrapper = _namedDb.GetStoredProcCommand("spInsertUpdateSPPO");
                storedProcCommandWrapper.CommandTimeout = this._commandTimeOut;

                // Header fields bind by parameter name. The two dates are sent as DbType.String,
                // so the procedure receives them as text in whatever format the entity holds,
                // while the total value goes as a Double.
                _namedDb.AddInParameter(storedProcCommandWrapper, "@Vendorcode", DbType.String, sppoData.VendorCode);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@CCCode", DbType.String, sppoData.CCCode);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@Dcacode", DbType.String, sppoData.DCACode);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@Subdcacode", DbType.String, sppoData.SubDcaCode);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@Podate", DbType.String, sppoData.SPPOStartDate);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@Pocompetiondate", DbType.String, sppoData.SPPOEndDate);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@Povalue", DbType.Double, sppoData.TotalValue);
                // Item rows are not sent as a table: each item column arrives as one string taken
                // from the entity, so the caller has to build those strings. Note the name
                // changes: ItemClientRates goes as @OurRates, ItemPWRRate as @PRWRates, and
                // Remarks as @Terms.
                _namedDb.AddInParameter(storedProcCommandWrapper, "@Descs", DbType.String, sppoData.ItemDescs);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@Units", DbType.String, sppoData.ItemUnits);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@Qtys", DbType.String, sppoData.ItemQtys);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@OurRates", DbType.String, sppoData.ItemClientRates);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@PRWRates", DbType.String, sppoData.ItemPWRRate);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@Rates", DbType.String, sppoData.ItemRates);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@Amts", DbType.String, sppoData.ItemAmounts);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@Terms", DbType.String, sppoData.Remarks);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@Createdby", DbType.String, sppoData.CreatedBy);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@Roleid", DbType.Int32, sppoData.RoleId);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@Action", DbType.String, sppoData.Action);
                // On create these three are sent as null; UpdateServiceProvider fills them with
                // the order number, OldDCACode and OldPOValue.
                _namedDb.AddInParameter(storedProcCommandWrapper, "@Pono", DbType.String, null);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@OldDCA", DbType.String, null);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@OldPoValue", DbType.String, null);
                // The status output is declared with a size of 100, so at most 100 characters of
                // the procedure's message come back.
                _namedDb.AddOutParameter(storedProcCommandWrapper, "@AddUpdateSppostatus", DbType.String, 100);


                // The output parameter only holds the procedure's value after this call completes.
                _namedDb.ExecuteNonQuery(storedProcCommandWrapper);
                var submitted = "Submited";

                // The status text becomes the method's result. If the procedure leaves the output
                // unset, its value is DBNull, and ToString turns that into an empty string rather
                // than null.
                if (_namedDb.GetParameterValue(storedProcCommandWrapper, "@AddUpdateSppostatus").ToString() == submitted)
                {
                    _Result = _namedDb.GetParameterValue(storedProcCommandWrapper, "@AddUpdateSppostatus").ToString();
                }
                else
                {
                    _Result = _namedDb.GetParameterValue(storedProcCommandWrapper, "@AddUpdateSppostatus").ToString();
                }

            }

            catch (Exception ex)
            {
                throw ex;
            }
            return _Result;
        }

        /// <summary>
        /// Lists orders whose status sits one approval level below the given role's level. An order
        /// qualifies when its Status is neither 'Approved' nor 'Rejected' and equals
        /// LevelOfApproval-1 for a WorkFlowLevels row with this UserRoleID and a MasterOperationID
        /// equal to the order's WorkFlowLevelId. For example, a role at level 3 sees orders whose
        /// Status is 2. When nothing matches, the result is an empty list.
        /// </summary>
        public List<SPPO> GetVerificationSPPO(string Roleid)
        {
            List<SPPO> lstSPPO = new List<SPPO>();

            try
            {
                // The inner join supplies VendorName and drops any order whose VendorCode has no
                // VendorDetails row. Roleid is bound as the @Roleid parameter from the anonymous
                // object, not spliced into the SQL text.
                var SQuery = "Select SPPOId,SPPONo,CCCode,VendorName,TotalValue,S.Status Status,S.VendorCode VendorCode from SPPODetails S " +
                                        "inner join VendorDetails v on v.VendorCode=S.VendorCode where S.status not in ('Approved','Rejected') " +
                                        "and S.Status in (select LevelOfApproval-1 from WorkFlowLevels where UserRoleID=@Roleid and MasterOperationID=S.WorkFlowLevelId)";



                lstSPPO = dapperConnection.Query<SPPO>(SQuery, new { Roleid }).AsList();
            }
            catch (Exception ex)
            {
                // Failures are logged with the exception and a method tag, then rethrown, so the
                // caller never receives a partial list.
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0",
                    _dataLayer + "GetVerificationVendor");
                throw ex;
            }
            return lstSPPO;


        }

        /// <summary>
        /// Loads one order header and then its item rows, both matched on order number, cost centre
        /// and vendor code. QuerySingle throws unless spGetSPPObySPPONo returns exactly one row. An
        /// unknown or duplicated number therefore ends as a logged and rethrown exception, never as
        /// an empty SPPO.
        /// </summary>
        public SPPO GetSPPObyNo(string Sppono, string CCCode, string VendorCode)
        {
            // This initial object is replaced by the QuerySingle result before it is used.
            SPPO sppo = new SPPO();

            List<SPPOItems> itemlist = new List<SPPOItems>();
            try
            {

                var spp = "spGetSPPObySPPONo";

                // Dapper binds VendorCode, Sppono and CCCode by their member names as the
                // procedure's parameters.
                sppo = dapperConnection.QuerySingle<SPPO>(spp, new { VendorCode, Sppono, CCCode }, commandType: CommandType.StoredProcedure);




                // Rate, Quantity, ClientRate, PRWRate and Amount are cast to DECIMAL(18,2) in SQL,
                // which rounds each to two places; for example, a stored 12.345 comes back as
                // 12.35. The join to SPPODetails ties each item to the header with the same
                // SPPONo, so the item filter uses the same three keys as the header load.
                var sppi = "Select SPPOItemId,st.SPPONo SPPONo,Description,st.Unit Unit,CAST(st.Rate AS DECIMAL(18,2)) Rate,CAST(st.Quantity AS DECIMAL(18,2)) " +
                           "Quantity,CAST(st.ClientRate AS DECIMAL(18,2)) ClientRate,CAST(st.PRWRate AS DECIMAL(18,2)) PRWRate,CAST(Amount AS DECIMAL(18,2)) Amount " +
                           "from SPPOItems st " +
                           "inner join SPPODetails sp on sp.SPPONo=st.SPPONo where sp.SPPONo=@Sppono and CCCode=@CCCode and VendorCode=@VendorCode";

                itemlist = dapperConnection.Query<SPPOItems>(sppi, new { Sppono, CCCode, VendorCode }).AsList();
                // Items are attached only after both queries succeed. An order with no item rows
                // gets an empty list here, not null.
                sppo.ItemDescList = itemlist;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0",
                    _dataLayer + "GetSPPObyNo");
                throw ex;
            }
            return sppo;

        }

        public string ApproveSPPO(SPPO apprSPPO)
        {
            string _Result = "";
            try
            {



                Database _namedDb = this._namedDb;
                System.Data.Common.DbCommand storedProcCommandWrapper = _namedDb.GetStoredProcCommand("spApproveSPPO");
                storedProcCommandWrapper.CommandTimeout = this._commandTimeOut;

                _namedDb.AddInParameter(storedProcCommandWrapper, "@Vendorcode", DbType.String, apprSPPO.VendorCode);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@Sppono", DbType.String, apprSPPO.SPPONo);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@CCCode", DbType.String, apprSPPO.CCCode);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@Podate", DbType.String, apprSPPO.SPPOStartDate);
                // The order value is sent as a Double, as in the create and update calls.
                _namedDb.AddInParameter(storedProcCommandWrapper, "@Povalue", DbType.Double, apprSPPO.TotalValue);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@Dcacode", DbType.String, apprSPPO.DCACode);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@Terms", DbType.String, apprSPPO.Remarks);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@Roleid", DbType.Int32, apprSPPO.RoleId);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@Action", DbType.String, apprSPPO.Action);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@Createdby", DbType.String, apprSPPO.CreatedBy);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@Note", DbType.String, apprSPPO.ApprovalNote);
                _namedDb.AddOutParameter(storedProcCommandWrapper, "@ApproveSPPOStatus", DbType.String, 100);

                // The procedure runs once; the three reads of @ApproveSPPOStatus below all see the
                // same stored value.
                _namedDb.ExecuteNonQuery(storedProcCommandWrapper);
                var submitted = "Submited";

                // Whatever status text the procedure set becomes the result. An unset output reads
                // as DBNull and turns into an empty string.
                if (_namedDb.GetParameterValue(storedProcCommandWrapper, "@ApproveSPPOStatus").ToString() == submitted)
                {
                    _Result = _namedDb.GetParameterValue(storedProcCommandWrapper, "@ApproveSPPOStatus").ToString();
                }
                else
                {
                    _Result = _namedDb.GetParameterValue(storedProcCommandWrapper, "@ApproveSPPOStatus").ToString();
                }



            }
            catch (Exception ex)
            {
                throw ex;
            }
            return _Result;

        }



        public string UpdateServiceProvider(SPPO sppoData)
        {
            string _Result = null;

            try
            {
                Database _namedDb = this._namedDb;
                DbCommand storedProcCommandWrapper = _namedDb.GetStoredProcCommand("spInsertUpdateSPPO");
                storedProcCommandWrapper.CommandTimeout = this._commandTimeOut;

                _namedDb.AddInParameter(storedProcCommandWrapper, "@Vendorcode", DbType.String, sppoData.VendorCode);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@CCCode", DbType.String, sppoData.CCCode);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@Dcacode", DbType.String, sppoData.DCACode);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@Subdcacode", DbType.String, sppoData.SubDcaCode);
                // @Pono carries SPPONo here, which identifies the order being edited; on create
                // this parameter is null.
                _namedDb.AddInParameter(storedProcCommandWrapper, "@Pono", DbType.String, sppoData.SPPONo);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@Podate", DbType.String, sppoData.SPPOStartDate);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@Pocompetiondate", DbType.String, sppoData.SPPOEndDate);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@Povalue", DbType.Double, sppoData.TotalValue);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@Descs", DbType.String, sppoData.ItemDescs);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@Units", DbType.String, sppoData.ItemUnits);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@Qtys", DbType.String, sppoData.ItemQtys);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@OurRates", DbType.String, sppoData.ItemClientRates);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@PRWRates", DbType.String, sppoData.ItemPWRRate);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@Rates", DbType.String, sppoData.ItemRates);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@Amts", DbType.String, sppoData.ItemAmounts);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@Terms", DbType.String, sppoData.Remarks);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@Createdby", DbType.String, sppoData.CreatedBy);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@Roleid", DbType.Int32, sppoData.RoleId);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@Action", DbType.String, sppoData.Action);
                // OldDCACode and OldPOValue are both bound as strings, so the procedure receives
                // the old value as text while the new @Povalue is a Double.
                _namedDb.AddInParameter(storedProcCommandWrapper, "@OldDCA", DbType.String, sppoData.OldDCACode);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@OldPoValue", DbType.String, sppoData.OldPOValue);
                _namedDb.AddOutParameter(storedProcCommandWrapper, "@AddUpdateSppostatus", DbType.String, 100);


                // The output parameter is read only after execution; it holds the procedure's
                // message.
                _namedDb.ExecuteNonQuery(storedProcCommandWrapper);
                var submitted = "Submited";

                // The status text is returned as it stands. An unset output becomes an empty
                // string through DBNull.ToString.
                if (_namedDb.GetParameterValue(storedProcCommandWrapper, "@AddUpdateSppostatus").ToString() == submitted)
                {
                    _Result = _namedDb.GetParameterValue(storedProcCommandWrapper, "@AddUpdateSppostatus").ToString();
                }
                else
                {
                    _Result = _namedDb.GetParameterValue(storedProcCommandWrapper, "@AddUpdateSppostatus").ToString();
                }

            }

            catch (Exception ex)
            {
                throw ex;
            }
            return _Result;
        }

        /// <summary>
        /// Returns the vendors offered for amendment from spGetVendorsForSPPOAmend. The empty
        /// anonymous object sends no parameters. This is the first step of the lookup chain that
        /// continues with GetCCForSPPOAmendbyVendor and GetPOForSPPOAmend.
        /// </summary>
        public List<Vendor> GetVendorsForSPPOAmend()
        {
            List<Vendor> lstSPPO = new List<Vendor>();
            try
            {
                var SPquery = "spGetVendorsForSPPOAmend";

                // ToList materialises every row before returning, so the list does not depend on
                // the connection afterwards.
                lstSPPO = dapperConnection
                           .Query<Vendor>(SPquery, new { },
                           commandType: CommandType.StoredProcedure).ToList();


            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0",
                    _dataLayer + "GetVendorsForSPPO");
                throw ex;
            }
            return lstSPPO;
        }
        public List<CostCenter> GetCCForSPPOAmendbyVendor(string VendorCode)
        {
            List<CostCenter> lstCC = new List<CostCenter>();
            try
            {

                var SPquery = "spGetCCByVendor";

                lstCC = dapperConnection
                           .Query<CostCenter>(SPquery, new { VendorCode },
                           commandType: CommandType.StoredProcedure).ToList();


            }
            catch (Exception ex)
            {
                // Errors are logged with this method's tag and rethrown, so an empty list always
                // means the procedure returned no rows.
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0",
                    _dataLayer + "GetCCForSPPOAmendbyVendor");
                throw ex;
            }
            return lstCC;
        }
        /// <summary>
        /// Returns the order numbers for one vendor within one cost centre through
        /// spGetPOforSPPOAmend. Both codes bind by member name.
        /// </summary>
        public List<PONumbers> GetPOForSPPOAmend(string VendorCode, string CCCode)
        {
            List<PONumbers> lstCC = new List<PONumbers>();
            try
            {

                var SPquery = "spGetPOforSPPOAmend";

                lstCC = dapperConnection
                           .Query<PONumbers>(SPquery, new { VendorCode, CCCode },
                           commandType: CommandType.StoredProcedure).ToList();


            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0",
                    _dataLayer + "spGetPOforSPPOAmend");
                throw ex;
            }
            return lstCC;
        }

        /// <summary>
        /// Asks CheckNewItemDescriptionsforAmend to check a proposed amendment and returns its
        /// one-value answer as a string. The procedure must return exactly one row: its first
        /// column becomes the result, and zero or several rows raise an exception that is logged
        /// and rethrown.
        /// </summary>
        public string CheckSPPOAmendDescriptions(SPPOAmend sppoData)
        {
            string _Result = "";
            try
            {
                var SPquery = "CheckNewItemDescriptionsforAmend";

                // Anonymous members projected from sppoData keep their property names, so the
                // parameters are @VendorCode, @CCCode, @SPPONo, @SubstractAmount and
                // @NewItemDescriptions.
                _Result = dapperConnection
                          .QuerySingle<string>(SPquery, new { sppoData.VendorCode, sppoData.CCCode, sppoData.SPPONo, sppoData.SubstractAmount, sppoData.NewItemDescriptions },
                          commandType: CommandType.StoredProcedure);

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0",
                    _dataLayer + "CheckSPPOAmendDescriptions");
                throw ex;
            }

            return _Result;
        }
        public string SaveNewSPPOAmend(SPPOAmend sppoData)
        {
            string _Result = null;



            try
            {
                Database _namedDb = this._namedDb;
                DbCommand storedProcCommandWrapper = _namedDb.GetStoredProcCommand("spInsertSPPOAmend");
                storedProcCommandWrapper.CommandTimeout = this._commandTimeOut;

                // The amendment date goes as text, like the order dates in the create and update
                // calls.
                _namedDb.AddInParameter(storedProcCommandWrapper, "@Amendeddate", DbType.String, sppoData.AmendDate);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@Amendedamount", DbType.Decimal, sppoData.AmendAmount);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@Pono", DbType.String, sppoData.SPPONo);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@Returnamount", DbType.Decimal, sppoData.SubstractAmount);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@CCCode", DbType.String, sppoData.CCCode);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@VendorCode", DbType.String, sppoData.VendorCode);
                // These are the existing-item columns. OldItemIds identify the item rows being
                // changed, and OldItemAmendTypes is sent as @OldAmendTypes alongside their
                // descriptions, units, quantities, rates and amounts.
                _namedDb.AddInParameter(storedProcCommandWrapper, "@OldItemIds", DbType.String, sppoData.OldItemIds);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@OldAmendDescs", DbType.String, sppoData.OldItemDescs);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@OldAmendUnits", DbType.String, sppoData.OldItemUnits);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@OldAmendQtys", DbType.String, sppoData.OldItemQtys);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@OldAmendRates", DbType.String, sppoData.OldItemRates);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@OldAmendAmts", DbType.String, sppoData.OldItemAmounts);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@OldAmendTypes", DbType.String, sppoData.OldItemAmendTypes);
                // These are the new-item columns. NewItemDescriptions is the same field
                // CheckSPPOAmendDescriptions sends. NewItemClientRates maps to @NewItemOurRates
                // and NewItemPWRRate to @NewItemPRWRates.
                _namedDb.AddInParameter(storedProcCommandWrapper, "@NewItemDescs", DbType.String, sppoData.NewItemDescriptions);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@NewItemUnits", DbType.String, sppoData.NewItemUnits);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@NewItemQtys", DbType.String, sppoData.NewItemQtys);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@NewItemRates", DbType.String, sppoData.NewItemRates);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@NewItemAmts", DbType.String, sppoData.NewItemAmounts);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@NewItemOurRates", DbType.String, sppoData.NewItemClientRates);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@NewItemPRWRates", DbType.String, sppoData.NewItemPWRRate);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@Terms", DbType.String, sppoData.Terms);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@Createdby", DbType.String, sppoData.CreatedBy);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@Roleid", DbType.Int32, sppoData.RoleId);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@Action", DbType.String, sppoData.Action);
                _namedDb.AddOutParameter(storedProcCommandWrapper, "@AddSPPOAmendResult", DbType.String, 100);



                // The result parameter is filled only once this call returns.
                _namedDb.ExecuteNonQuery(storedProcCommandWrapper);
                var submitted = "Submited";

                // The procedure's message is returned whatever its text. An unset output becomes
                // an empty string through DBNull.ToString.
                if (_namedDb.GetParameterValue(storedProcCommandWrapper, "@AddSPPOAmendResult").ToString() == submitted)
                {
                    _Result = _namedDb.GetParameterValue(storedProcCommandWrapper, "@AddSPPOAmendResult").ToString();
                }
                else
                {
                    _Result = _namedDb.GetParameterValue(storedProcCommandWrapper, "@AddSPPOAmendResult").ToString();
                }

            }


            catch (Exception ex)
            {
                throw ex;
            }
            return _Result;
        }

        /// <summary>
        /// Lists amendments for a role through spGetVerificationSPPOAmend, with AmendId fixed at 0.
        /// GetSPPOAmendbyId calls the same procedure with a real id to fetch one amendment.
        /// </summary>
        public List<SPPOAmend> GetVerificationSPPOAmend(int RoleId)
        {
            List<SPPOAmend> lstSPPO = new List<SPPOAmend>();
            try
            {
                var SPquery = "spGetVerificationSPPOAmend";


                // RoleId and AmendId bind by name; the literal 0 is sent as an Int32.
                lstSPPO = dapperConnection
                             .Query<SPPOAmend>(SPquery, new { RoleId, AmendId = 0 },
                             commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0",
                    _dataLayer + "GetVerificationSPPOAmend");
                throw ex;
            }
            return lstSPPO;


        }

        /// <summary>
        /// Loads one amendment header for the given role and id, then its item rows from
        /// spGetSPPOAmendItems. The header call uses QuerySingle, so the procedure must return
        /// exactly one row for this pair; otherwise the exception is logged and rethrown. Items are
        /// fetched by AmendId alone.
        /// </summary>
        public SPPOAmend GetSPPOAmendbyId(int RoleId, int AmendId)
        {
            SPPOAmend sppo = new SPPOAmend();

            List<SPPOAmendItems> itemlist = new List<SPPOAmendItems>();
            try
            {

                var spp = "spGetVerificationSPPOAmend";

                sppo = dapperConnection.QuerySingle<SPPOAmend>(spp, new { RoleId, AmendId }, commandType: CommandType.StoredProcedure);


                var sppi = "spGetSPPOAmendItems";

                itemlist = dapperConnection.Query<SPPOAmendItems>(sppi, new { AmendId }, commandType: CommandType.StoredProcedure).AsList();
                // Item rows are attached after both calls succeed. An amendment with no items
                // keeps an empty list.
                sppo.ItemDescList = itemlist;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0",
                    _dataLayer + "GetSPPObyNo");
                throw ex;
            }
            return sppo;

        }

        public string ApproveSPPOAmemd(SPPOAmend apprSPPOAmend)
        {
            string _Result = "";
            try
            {

                Database _namedDb = this._namedDb;
                System.Data.Common.DbCommand storedProcCommandWrapper = _namedDb.GetStoredProcCommand("spApproveSPPOAmend");
                storedProcCommandWrapper.CommandTimeout = this._commandTimeOut;

                _namedDb.AddInParameter(storedProcCommandWrapper, "@AmendId", DbType.Int32, apprSPPOAmend.AmendId);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@Pono", DbType.String, apprSPPOAmend.SPPONo);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@Vendorcode", DbType.String, apprSPPOAmend.VendorCode);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@CCCode", DbType.String, apprSPPOAmend.CCCode);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@Dcacode", DbType.String, apprSPPOAmend.DCACode);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@Amendeddate", DbType.String, apprSPPOAmend.AmendDate);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@RoleId", DbType.Int32, apprSPPOAmend.RoleId);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@Action", DbType.String, apprSPPOAmend.Action);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@Createdby", DbType.String, apprSPPOAmend.CreatedBy);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@Note", DbType.String, apprSPPOAmend.ApprovalNote);
                // The amendment amount and return amount are bound with DbType.Double in this
                // call.
                _namedDb.AddInParameter(storedProcCommandWrapper, "@Amendedamount", DbType.Double, apprSPPOAmend.AmendAmount);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@Returnamount", DbType.Double, apprSPPOAmend.SubstractAmount);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@Terms", DbType.String, apprSPPOAmend.Terms);
                _namedDb.AddOutParameter(storedProcCommandWrapper, "@ApproveSPAmendStatus", DbType.String, 100);

                // Output values become readable only after execution.
                _namedDb.ExecuteNonQuery(storedProcCommandWrapper);
                var submitted = "Submited";

                // The status text from the procedure is returned as is. An unset output yields an
                // empty string.
                if (_namedDb.GetParameterValue(storedProcCommandWrapper, "@ApproveSPAmendStatus").ToString() == submitted)
                {
                    _Result = _namedDb.GetParameterValue(storedProcCommandWrapper, "@ApproveSPAmendStatus").ToString();
                }
                else
                {
                    _Result = _namedDb.GetParameterValue(storedProcCommandWrapper, "@ApproveSPAmendStatus").ToString();
                }



            }
            catch (Exception ex)
            {
                throw ex;
            }
            return _Result;

        }

        public string UpdateSPPOAmemd(SPPOAmend upSPPOAmend)
        {
            string _Result = "";
            try
            {

                Database _namedDb = this._namedDb;
                System.Data.Common.DbCommand storedProcCommandWrapper = _namedDb.GetStoredProcCommand("spUpdateSPPOAmend");
                storedProcCommandWrapper.CommandTimeout = this._commandTimeOut;

                _namedDb.AddInParameter(storedProcCommandWrapper, "@AmendId", DbType.Int32, upSPPOAmend.AmendId);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@Amendeddate", DbType.String, upSPPOAmend.AmendDate);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@Amendedamount", DbType.Decimal, upSPPOAmend.AmendAmount);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@Pono", DbType.String, upSPPOAmend.SPPONo);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@Returnamount", DbType.Decimal, upSPPOAmend.SubstractAmount);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@CCCode", DbType.String, upSPPOAmend.CCCode);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@VendorCode", DbType.String, upSPPOAmend.VendorCode);
                // Existing items are keyed by OldItemIds, with only quantity and amount strings
                // alongside, unlike the fuller set sent on create.
                _namedDb.AddInParameter(storedProcCommandWrapper, "@OldItemIds", DbType.String, upSPPOAmend.OldItemIds);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@OldAmendQtys", DbType.String, upSPPOAmend.OldItemQtys);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@OldAmendAmts", DbType.String, upSPPOAmend.OldItemAmounts);
                // Unlike SaveNewSPPOAmend, new items here carry NewItemIds and no descriptions.
                _namedDb.AddInParameter(storedProcCommandWrapper, "@NewItemIds", DbType.String, upSPPOAmend.NewItemIds);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@NewItemUnits", DbType.String, upSPPOAmend.NewItemUnits);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@NewItemQtys", DbType.String, upSPPOAmend.NewItemQtys);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@NewItemRates", DbType.String, upSPPOAmend.NewItemRates);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@NewItemAmts", DbType.String, upSPPOAmend.NewItemAmounts);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@NewItemOurRates", DbType.String, upSPPOAmend.NewItemClientRates);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@NewItemPRWRates", DbType.String, upSPPOAmend.NewItemPWRRate);
                // The entity's OldReturnAmount and OldAmendAmount go as Decimal next to the
                // current @Returnamount and @Amendedamount.
                _namedDb.AddInParameter(storedProcCommandWrapper, "@OldReturnAmount", DbType.Decimal, upSPPOAmend.OldReturnAmount);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@OldAmendAmount", DbType.Decimal, upSPPOAmend.OldAmendAmount);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@Createdby", DbType.String, upSPPOAmend.CreatedBy);
                _namedDb.AddInParameter(storedProcCommandWrapper, "@Roleid", DbType.Int32, upSPPOAmend.RoleId);
                _namedDb.AddOutParameter(storedProcCommandWrapper, "@EditSPPOAmendResult", DbType.String, 100);



                // The result parameter holds the procedure's message only after this call.
                _namedDb.ExecuteNonQuery(storedProcCommandWrapper);
                var submitted = "Submited";

                // Whatever message the procedure set is returned. An unset output becomes an empty
                // string through DBNull.ToString.
                if (_namedDb.GetParameterValue(storedProcCommandWrapper, "@EditSPPOAmendResult").ToString() == submitted)
                {
                    _Result = _namedDb.GetParameterValue(storedProcCommandWrapper, "@EditSPPOAmendResult").ToString();
                }
                else
                {
                    _Result = _namedDb.GetParameterValue(storedProcCommandWrapper, "@EditSPPOAmendResult").ToString();
                }


            }


            catch (Exception ex)
            {
                throw ex;
            }
            return _Result;
        }
    }
}
