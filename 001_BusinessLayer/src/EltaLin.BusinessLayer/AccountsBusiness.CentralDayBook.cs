/*
 * A business-layer facade over accountsDbContext for central day book entries, cost-center and
 * year lookups, and the "Close" listings of IT codes, cost centers, banks, DCA and sub-DCA
 * records, clients and sub-clients. Every method follows the same path: it maps data-layer
 * entities to domain entities (or the reverse for writes) with the static AutoMapper Mapper, calls
 * one accountsDbContext method and wraps the result in a ResponseResult that starts as
 * IsSuccessful false, ResponseCode 200 and Data null. Read methods only fill Data, while the three
 * write methods also set IsSuccessful from the string the data layer returns. The methods share no
 * state beyond the class's accountsDbContext, _logHelper and _businessLayer members, and they need
 * no calling order among themselves.
 */
using AutoMapper;
using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.DataLayer;
using System;
using System.Collections.Generic;

namespace EltaLin.BusinessLayer
{
    public partial class AccountsBusiness : Interfaces.IAccountBusinessInterface
    {

         /// <summary>
         /// Passes Checktype and ROID to the data context unchanged and maps each returned
         /// data-layer Approvalstatus to the domain type, keeping the order the data layer
         /// produced.
         /// </summary>
         public ResponseResult<List<Approvalstatus>> GetapprstatusBANK(string Checktype, int ROID)
         {
             // This default envelope is the same in every method of the class: failure flag,
             // HTTP-style 200 code, no message and no data, so a caller cannot use ResponseCode to
             // tell success from failure.
             ResponseResult<List<Approvalstatus>> resData = new ResponseResult<List<Approvalstatus>>()
             {
                 IsSuccessful = false,
                 Message = null,
                 ResponseCode = 200,
                 Data = null
             };

             try
             {        

                     // The static Mapper.Map needs AutoMapper to have been configured with a map
                     // between the two Approvalstatus list element types before this runs; a
                     // missing map throws here, and the exception is handled by the catch below.
                     // Under AutoMapper's default settings a null source list comes back as an
                     // empty list rather than null.
                     List<Approvalstatus> objapprstatus = Mapper.Map<List<DataLayer.Data_Entities.Approvalstatus>, List<Approvalstatus>>(accountsDbContext.GetapprstatusBANK(Checktype, ROID));
                     // Only Data is set on success; IsSuccessful keeps its initial false, so for
                     // this and every other read method the caller judges the outcome by Data, not
                     // by the flag.
                     resData.Data = objapprstatus;
                 
             }
             catch (Exception ex)
             {
                 // Logs the exception tagged with _businessLayer plus the method name, then the
                 // bare throw rethrows the same exception with its stack trace intact, so on
                 // failure the caller gets an exception and never sees resData.
                 _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetapprstatusBANK");
                 throw;
             }

             return resData;
         }


         /// <summary>
         /// Maps the domain day book entry to its data-layer form, hands it to the data context for
         /// saving and returns the data layer's status string in Data.
         /// </summary>
         public ResponseResult<string> Savecentraldaybook(CentralDayBook newcdbdetails)
         {
             ResponseResult<string> resData = new ResponseResult<string>()
             {
                 IsSuccessful = false,
                 Message = null,
                 ResponseCode = 200,
                 Data = null
             };
             // Despite its name this holds the status text returned by the save, not an
             // identifier; the empty-string start is overwritten on every path that reaches the
             // return.
             string strcdbid = "";
             try
             {

                 // Mapping runs in the opposite direction from the read methods, domain to data
                 // entity, so the AutoMapper configuration must also contain that reverse map.
                 DataLayer.Data_Entities.CentralDayBook mapcdb = Mapper.Map<DomainEntities.CentralDayBook, DataLayer.Data_Entities.CentralDayBook>(newcdbdetails);
                 strcdbid = accountsDbContext.Savecentraldaybook(mapcdb);
                 resData.Data = strcdbid;

                 // Success needs an exact, case-sensitive match with the literal below; a return
                 // of "successfull" or "Successful" leaves IsSuccessful false even though Data
                 // still carries that text, and a null return also leaves it false.
                 if (strcdbid == "Successfull")
                 {
                     resData.IsSuccessful = true;
                 }

             }
             catch (Exception)
             {
                 // Unlike the read methods this catch logs nothing before rethrowing, so a failed
                 // save is only recorded by whatever handles the exception further up.
                 throw;
             }
             return resData;
         }

         /// <summary>
         /// Takes no input; the data context alone decides which cash amount rows come back, and
         /// each row is mapped to the domain centraldaybookamounts type.
         /// </summary>
         public ResponseResult<List<centraldaybookamounts>> GetCashAmounts()
         {
             ResponseResult<List<centraldaybookamounts>> resData = new ResponseResult<List<centraldaybookamounts>>()
             {
                 IsSuccessful = false,
                 Message = null,
                 ResponseCode = 200,
                 Data = null
             };

             try
             {              
                     List<centraldaybookamounts> objCashamounts = Mapper.Map<List<DataLayer.Data_Entities.centraldaybookamounts>, List<centraldaybookamounts>>(accountsDbContext.GetCashAmounts());
                     resData.Data = objCashamounts;
                
             }
             catch (Exception ex)
             {
                 _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetCashAmounts");
                 throw;
             }

             return resData;
         }

         /// <summary>
         /// Forwards the code string as the only filter on the day limit configuration rows; a code
         /// with no match yields an empty list rather than null under default AutoMapper collection
         /// mapping.
         /// </summary>
         public ResponseResult<List<CostCenterDayLimitConfig>> GetCClimitAmount(string code)
         {
             ResponseResult<List<CostCenterDayLimitConfig>> resData = new ResponseResult<List<CostCenterDayLimitConfig>>()
             {
                 IsSuccessful = false,
                 Message = null,
                 ResponseCode = 200,
                 Data = null
             };

             try
             {              
                     List<CostCenterDayLimitConfig> objCClimit = Mapper.Map<List<DataLayer.Data_Entities.CostCenterDayLimitConfig>, List<CostCenterDayLimitConfig>>(accountsDbContext.GetCClimitAmount(code));
                     resData.Data = objCClimit;
                
             }
             catch (Exception ex)
             {
                 _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetCClimitAmount");
                 throw;
             }

             return resData;
         }

         /// <summary>
         /// Forwards RoleId as a string, unlike the Close listings below which take the role as an
         /// int, and returns the day book entries the data context picks for that role.
         /// </summary>
         public ResponseResult<List<CentralDayBook>> GetVerificationcdbDetails(string RoleId)
         {
             ResponseResult<List<CentralDayBook>> resData = new ResponseResult<List<CentralDayBook>>()
             {
                 IsSuccessful = false,
                 Message = null,
                 ResponseCode = 200,
                 Data = null
             };
             try
             {
                 List<CentralDayBook> objcdb = Mapper.Map<List<DataLayer.Data_Entities.CentralDayBook>, List<CentralDayBook>>(accountsDbContext.GetVerificationcdbDetails(RoleId));
                 resData.Data = objcdb;
             }
             catch (Exception ex)
             {
                 _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVerificationcdbDetails");
                 throw;
             }

             return resData;
         }
         /// <summary>
         /// Calls the data context's GetVerificationcdbbyid, so it shares the verification query's
         /// view of the data, and returns a list even though it is keyed by a single row id;
         /// callers expecting one record must take the first element themselves.
         /// </summary>
         public ResponseResult<List<CentralDayBook>> GetcdbbyId(string Rowid)
         {
             ResponseResult<List<CentralDayBook>> resData = new ResponseResult<List<CentralDayBook>>()
             {
                 IsSuccessful = false,
                 Message = null,
                 ResponseCode = 200,
                 Data = null
             };
             try
             {
                 // An unknown Rowid normally yields an empty list here, which the caller must
                 // check before indexing.
                 List<CentralDayBook> objcdb = Mapper.Map<List<DataLayer.Data_Entities.CentralDayBook>, List<CentralDayBook>>(accountsDbContext.GetVerificationcdbbyid(Rowid));
                 resData.Data = objcdb;
             }
             catch (Exception ex)
             {
                 _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetcdbbyId");
                 throw;
             }

             return resData;
         }

         /// <summary>
         /// Maps the domain entry to the data-layer type and passes it to the data context's
         /// verification call, returning whatever string that call produces.
         /// </summary>
         public ResponseResult<string> Verifycdb(CentralDayBook cdb)
         {
             ResponseResult<string> resData = new ResponseResult<string>()
             {
                 IsSuccessful = false,
                 Message = null,
                 ResponseCode = 200,
                 Data = null
             };
             // Starts as null so the success test below fails if the assignment is never reached;
             // in practice an exception leaves through the catch before that test anyway.
             string strcdbid = null;
             try
             {

                 DataLayer.Data_Entities.CentralDayBook mapcdb = Mapper.Map<DomainEntities.CentralDayBook, DataLayer.Data_Entities.CentralDayBook>(cdb);
                 strcdbid = accountsDbContext.Verifycdb(mapcdb);
                 resData.Data = strcdbid;

                 // Any non-null string counts as success and its content is not inspected, which
                 // is a looser rule than the exact "Successfull" match used by Savecentraldaybook.
                 if (strcdbid != null)
                 {
                     resData.IsSuccessful = true;
                 }

             }
             catch (Exception)
             {
                 // Rethrows without logging, matching Savecentraldaybook and
                 // UpdateCentralDaybookData.
                 throw;
             }
             return resData;
         }

         /// <summary>
         /// Returns a single day book entry rather than a list; because AutoMapper maps a null
         /// source object to null, an id with no row gives Data null while IsSuccessful is false
         /// either way.
         /// </summary>
         public ResponseResult<CentralDayBook> GetReturnCentraldaybookbyId(string Rowid)
         {
             ResponseResult<CentralDayBook> resData = new ResponseResult<CentralDayBook>()
             {
                 IsSuccessful = false,
                 Message = null,
                 ResponseCode = 200,
                 Data = null
             };

             try
             {
                 CentralDayBook objcdb = Mapper.Map<DataLayer.Data_Entities.CentralDayBook, CentralDayBook>(accountsDbContext.GetReturnCentraldaybookbyId(Rowid));
                 resData.Data = objcdb;
             }
             catch (Exception ex)
             {
                 _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetReturnCentraldaybookbyId");
                 throw;
             }

             return resData;
         }

         /// <summary>
         /// Same shape as Verifycdb: domain entry mapped to the data entity, passed to the update
         /// call, and any non-null returned string treated as success with the string copied into
         /// Data.
         /// </summary>
         public ResponseResult<string> UpdateCentralDaybookData(CentralDayBook cdb)
         {
             ResponseResult<string> resData = new ResponseResult<string>()
             {
                 IsSuccessful = false,
                 Message = null,
                 ResponseCode = 200,
                 Data = null
             };
             string strstatus = null;
             try
             {

                 DataLayer.Data_Entities.CentralDayBook mapcdb = Mapper.Map<DomainEntities.CentralDayBook, DataLayer.Data_Entities.CentralDayBook>(cdb);
                 strstatus = accountsDbContext.UpdateCentralDaybookData(mapcdb);
                 resData.Data = strstatus;

                 // The returned text is not examined, so a status string reporting a problem would
                 // still set IsSuccessful to true.
                 if (strstatus != null)
                 {
                     resData.IsSuccessful = true;
                 }

             }
             catch (Exception)
             {
                 throw;
             }
             return resData;
         }

         /// <summary>
         /// Looks up a single name record by the Code and Type pair; Type selects which kind of
         /// entity the code belongs to at the data layer, and a failed lookup normally gives Data
         /// null.
         /// </summary>
         public ResponseResult<NamebyCode> GetNamebyCode(string Code, string Type)
         {
             ResponseResult<NamebyCode> resData = new ResponseResult<NamebyCode>()
             {
                 IsSuccessful = false,
                 Message = null,
                 ResponseCode = 200,
                 Data = null
             };

             try
             {
                 NamebyCode objcdb = Mapper.Map<DataLayer.Data_Entities.NamebyCode, NamebyCode>(accountsDbContext.GetNamebyCode(Code, Type));
                 resData.Data = objcdb;
             }
             catch (Exception ex)
             {
                 _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetReturnCentraldaybookbyId");
                 throw;
             }

             return resData;
         }

         /// <summary>
         /// Takes no input and maps every sub-group the data context returns for ledger use into
         /// domain SubGroup objects.
         /// </summary>
         public ResponseResult<List<SubGroup>> GetSubGroupsForLedger()
         {
             ResponseResult<List<SubGroup>> resData = new ResponseResult<List<SubGroup>>()
             {
                 IsSuccessful = false,
                 Message = null,
                 ResponseCode = 200,
                 Data = null
             };
             try
             {
                 List<SubGroup> objSubgroups = Mapper.Map<List<DataLayer.Data_Entities.SubGroup>, List<SubGroup>>(accountsDbContext.GetSubGroupsForLedger());
                 resData.Data = objSubgroups;
             }
             catch (Exception ex)
             {
                 _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetSubGroupsForChildGroup");
                 throw;
             }
             return resData;
         }

         /// <summary>
         /// Passes the int role id and Type string straight through; the data layer alone applies
         /// any filtering by role or type, and this method only maps the ITCode rows.
         /// </summary>
         public ResponseResult<List<ITCode>> GetCloseITDetailsbyRoleid(int Roleid, string Type)
         {
             ResponseResult<List<ITCode>> resData = new ResponseResult<List<ITCode>>()
             {
                 IsSuccessful = false,
                 Message = null,
                 ResponseCode = 200,
                 Data = null
             };

             try
             {
                 List<ITCode> objitcodes = Mapper.Map<List<DataLayer.Data_Entities.ITCode>, List<ITCode>>(accountsDbContext.GetCloseITDetailsbyRoleid(Roleid, Type));
                 resData.Data = objitcodes;
             }
             catch (Exception ex)
             {
                 _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetCloseITDetailsbyRoleid");
                 throw;
             }

             return resData;
         }

         /// <summary>
         /// Has no filter parameters, so the result covers whatever closing details the data
         /// context returns in a single list.
         /// </summary>
         public ResponseResult<List<ClosingDetailsForAll>> GetClosingDetailsForAll()
         {
             ResponseResult<List<ClosingDetailsForAll>> resData = new ResponseResult<List<ClosingDetailsForAll>>()
             {
                 IsSuccessful = false,
                 Message = null,
                 ResponseCode = 200,
                 Data = null
             };

             try
             {
                 List<ClosingDetailsForAll> objcodes = Mapper.Map<List<DataLayer.Data_Entities.ClosingDetailsForAll>, List<ClosingDetailsForAll>>(accountsDbContext.GetClosingDetailsForAll());
                 resData.Data = objcodes;
             }
             catch (Exception ex)
             {
                 _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetClosingDetailsForAll");
                 throw;
             }

             return resData;
         }

         /// <summary>
         /// The only Close listing that also forwards a UID string alongside the role id and Type,
         /// so the data layer can narrow cost centers further than the other Close methods can.
         /// </summary>
         public ResponseResult<List<AddCostCenter>> GetCloseCCDetailsbyRoleid(int Roleid, string Type, string UID)
         {
             ResponseResult<List<AddCostCenter>> resData = new ResponseResult<List<AddCostCenter>>()
             {
                 IsSuccessful = false,
                 Message = null,
                 ResponseCode = 200,
                 Data = null
             };

             try
             {
                 List<AddCostCenter> objitcodes = Mapper.Map<List<DataLayer.Data_Entities.AddCostCenter>, List<AddCostCenter>>(accountsDbContext.GetCloseCCDetailsbyRoleid(Roleid, Type, UID));
                 resData.Data = objitcodes;
             }
             catch (Exception ex)
             {
                 _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetCloseCCDetailsbyRoleid");
                 throw;
             }

             return resData;
         }


         /// <summary>
         /// Same pass-through pattern as the other Close methods, here for bank detail rows mapped
         /// to domain AddBankDetails.
         /// </summary>
         public ResponseResult<List<AddBankDetails>> GetCloseBankDetailsbyRoleid(int Roleid, string Type)
         {
             ResponseResult<List<AddBankDetails>> resData = new ResponseResult<List<AddBankDetails>>()
             {
                 IsSuccessful = false,
                 Message = null,
                 ResponseCode = 200,
                 Data = null
             };

             try
             {
                 List<AddBankDetails> objitcodes = Mapper.Map<List<DataLayer.Data_Entities.AddBankDetails>, List<AddBankDetails>>(accountsDbContext.GetCloseBankDetailsbyRoleid(Roleid, Type));
                 resData.Data = objitcodes;
             }
             catch (Exception ex)
             {
                 _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetCloseBankDetailsbyRoleid");
                 throw;
             }

             return resData;
         }


         /// <summary>
         /// Same pass-through pattern for DCA detail rows, keyed by role id and Type.
         /// </summary>
         public ResponseResult<List<DCAdetails>> GetCloseDCADetailsbyRoleid(int Roleid, string Type)
         {
             ResponseResult<List<DCAdetails>> resData = new ResponseResult<List<DCAdetails>>()
             {
                 IsSuccessful = false,
                 Message = null,
                 ResponseCode = 200,
                 Data = null
             };

             try
             {
                 List<DCAdetails> objitcodes = Mapper.Map<List<DataLayer.Data_Entities.DCAdetails>, List<DCAdetails>>(accountsDbContext.GetCloseDCADetailsbyRoleid(Roleid, Type));
                 resData.Data = objitcodes;
             }
             catch (Exception ex)
             {
                 _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetCloseDCADetailsbyRoleid");
                 throw;
             }

             return resData;
         }

         /// <summary>
         /// Same pass-through pattern for sub-DCA detail rows; the role id and Type are not checked
         /// here, so zero or a null Type is forwarded as is.
         /// </summary>
         public ResponseResult<List<SubDCAdetails>> GetCloseSubDCADetailsbyRoleid(int Roleid, string Type)
         {
             ResponseResult<List<SubDCAdetails>> resData = new ResponseResult<List<SubDCAdetails>>()
             {
                 IsSuccessful = false,
                 Message = null,
                 ResponseCode = 200,
                 Data = null
             };

             try
             {
                 List<SubDCAdetails> objitcodes = Mapper.Map<List<DataLayer.Data_Entities.SubDCAdetails>, List<SubDCAdetails>>(accountsDbContext.GetCloseSubDCADetailsbyRoleid(Roleid, Type));
                 resData.Data = objitcodes;
             }
             catch (Exception ex)
             {
                 _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetCloseSubDCADetailsbyRoleid");
                 throw;
             }

             return resData;
         }

         /// <summary>
         /// Returns every financial year the data context provides, with no filter, mapped to
         /// domain Years objects.
         /// </summary>
         public ResponseResult<List<Years>> GetAllFinancialYears()
         {
             ResponseResult<List<Years>> resData = new ResponseResult<List<Years>>()
             {
                 IsSuccessful = false,
                 Message = null,
                 ResponseCode = 200,
                 Data = null
             };

             try
             {
                 List<Years> objyears = Mapper.Map<List<DataLayer.Data_Entities.Years>, List<Years>>(accountsDbContext.GetAllFinancialYears());
                 resData.Data = objyears;
             }
             catch (Exception ex)
             {
                 _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetAllFinancialYears");
                 throw;
             }

             return resData;
         }

         /// <summary>
         /// Filters cost centers by both CCType and SubType at the data layer; either argument may
         /// be null and is forwarded unchanged.
         /// </summary>
         public ResponseResult<List<CostCenter>> GetCostCentersbyType(string CCType, string SubType)
         {
             ResponseResult<List<CostCenter>> resData = new ResponseResult<List<CostCenter>>()
             {
                 IsSuccessful = false,
                 Message = null,
                 ResponseCode = 200,
                 Data = null
             };

             try
             {
                 List<CostCenter> objcc = Mapper.Map<List<DataLayer.Data_Entities.CostCenter>, List<CostCenter>>(accountsDbContext.GetCostCentersbyType(CCType, SubType));
                 resData.Data = objcc;
             }
             catch (Exception ex)
             {
                 _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetCostCentersbyType");
                 throw;
             }

             return resData;
         }

         /// <summary>
         /// Returns the years associated with one cost-center code, reusing the same Years mapping
         /// as GetAllFinancialYears.
         /// </summary>
         public ResponseResult<List<Years>> GetYearsbyCCCode(string CCCode)
         {
             ResponseResult<List<Years>> resData = new ResponseResult<List<Years>>()
             {
                 IsSuccessful = false,
                 Message = null,
                 ResponseCode = 200,
                 Data = null
             };

             try
             {
                 List<Years> objyear = Mapper.Map<List<DataLayer.Data_Entities.Years>, List<Years>>(accountsDbContext.GetYearsbyCCCode(CCCode));
                 resData.Data = objyear;
             }
             catch (Exception ex)
             {
                 _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetYearsbyCCCode");
                 throw;
             }

             return resData;
         }

         /// <summary>
         /// Same pass-through pattern for client rows, keyed by role id and Type.
         /// </summary>
         public ResponseResult<List<AddClient>> GetCloseClientDetailsbyRoleid(int Roleid, string Type)
         {
             ResponseResult<List<AddClient>> resData = new ResponseResult<List<AddClient>>()
             {
                 IsSuccessful = false,
                 Message = null,
                 ResponseCode = 200,
                 Data = null
             };

             try
             {
                 List<AddClient> objcodes = Mapper.Map<List<DataLayer.Data_Entities.AddClient>, List<AddClient>>(accountsDbContext.GetCloseClientDetailsbyRoleid(Roleid, Type));
                 resData.Data = objcodes;
             }
             catch (Exception ex)
             {
                 _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetCloseClientDetailsbyRoleid");
                 throw;
             }

             return resData;
         }

         /// <summary>
         /// Same pass-through pattern for sub-client rows, mapped to domain AddSubClient objects.
         /// </summary>
         public ResponseResult<List<AddSubClient>> GetCloseSubClientDetailsbyRoleid(int Roleid, string Type)
         {
             ResponseResult<List<AddSubClient>> resData = new ResponseResult<List<AddSubClient>>()
             {
                 IsSuccessful = false,
                 Message = null,
                 ResponseCode = 200,
                 Data = null
             };

             try
             {
                 List<AddSubClient> objsubcdetails = Mapper.Map<List<DataLayer.Data_Entities.AddSubClient>, List<AddSubClient>>(accountsDbContext.GetCloseSubClientDetailsbyRoleid(Roleid, Type));
                 resData.Data = objsubcdetails;
             }
             catch (Exception ex)
             {
                 _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetCloseClientDetailsbyRoleid");
                 throw;
             }

             return resData;
         }

    }
}
