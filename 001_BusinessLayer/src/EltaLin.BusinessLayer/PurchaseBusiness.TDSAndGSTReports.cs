/*
 * Exposes purchase-module lookups, TDS and GST reports and a few saves as ResponseResult wrappers
 * over purchaseDbContext. Read methods start from a result with IsSuccessful false, ResponseCode
 * 200 and null Data. Each one calls a single purchaseDbContext method with its arguments
 * unchanged, converts the returned data-layer entity through the static AutoMapper Mapper, and
 * stores it in Data. The four write methods (SaveTransitDays, SaveAssetItems, DeleteEmpAssetItem,
 * SaveEmployeeAssets) map the incoming domain object to its data-layer type first. They set
 * IsSuccessful only when the data layer returns a non-null string. Read methods log failures
 * through _logHelper before rethrowing; write methods rethrow without logging, and no call order
 * between methods is required by this code.
 */
using System;
using System.Collections.Generic;
using AutoMapper;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities;
using TalvaroTestApplication.Utilities;
using EltaLin.DataLayer;


namespace EltaLin.BusinessLayer
{
    public partial class PurchaseBusiness : Interfaces.IPurchaseBusinessInterface
    {
        #region CostCenter CODES
        /// <summary>
        /// GetTDSCostCenterCodes
        /// </summary>
        /// <param name="UID"></param>
        /// <param name="RID"></param>
        public ResponseResult<List<TDSCostCenters>> GetTDSCostCenterCodes(string UID, string RID)
        {
            // The result starts as a failure with status 200 and no Data. This read path fills
            // Data but never sets IsSuccessful, so callers get IsSuccessful false even when the
            // lookup worked and must inspect Data instead.
            ResponseResult<List<TDSCostCenters>> result = new ResponseResult<List<TDSCostCenters>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                // UID and RID go to the data layer unchanged. The returned data-layer
                // TDSCostCenters list is converted to the domain TDSCostCenters list by the static
                // Mapper, which throws if no map between those two types has been configured.
                List<TDSCostCenters> data = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.TDSCostCenters>, List<TDSCostCenters>>(purchaseDbContext.GetTDSCostCenterCodes(UID, RID));
                result.Data = data;

            }
            catch (Exception ex)
            {
                // Failures are logged under the label GetStockCostCenterCodes, built from
                // _businessLayer plus that text, so that is the name to search for when tracing
                // errors from this method.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetStockCostCenterCodes");
                // throw; rethrows the same exception with its original stack trace, so the caller
                // sees the data-layer or mapping failure itself and no result is returned on
                // error.
                throw;
            }
            // Reached only when both the database call and the mapping succeeded; Message is never
            // set and stays null.
            return result;
        }

        /// <summary>
        /// Get TDS Categories
        /// </summary>
        public ResponseResult<List<DomainEntities.PurchaseDomainEntities.SearchCategory>> GetTDScategories()
        {
            ResponseResult<List<SearchCategory>> result = new ResponseResult<List<SearchCategory>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                // Takes no arguments, so the categories depend only on what GetTDScategories
                // reads. The data-layer SearchCategory is written out in full because a domain
                // type of the same name is in scope through the using directive.
                List<DomainEntities.PurchaseDomainEntities.SearchCategory> data = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.SearchCategory>, List<DomainEntities.PurchaseDomainEntities.SearchCategory>>(purchaseDbContext.GetTDScategories());
                result.Data = data;

            }
            catch (Exception ex)
            {
                // Here the log label matches the method name, which makes log entries easy to tie
                // back to this lookup.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetTDScategories");
                throw;
            }
            return result;
        }


        /// <summary>
        /// Get TDS Detailed Report
        /// </summary>
        /// <param name="CCVal"></param>
        /// <param name="Catid"></param>
        /// <param name="FromDate"></param>
        /// <param name="ToDate"></param>
        /// <param name="Type"></param>
        /// <param name="ItSdca"></param>
        public ResponseResult<TDSReportData> TDSDetailedReport(string CCVal, string Catid, string FromDate, string ToDate, string Type, string ItSdca)
        {
            // Data holds a single TDSReportData object rather than a list, so the whole report
            // travels as one mapped object.
            ResponseResult<TDSReportData> result = new ResponseResult<TDSReportData>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                // All six filters, including FromDate and ToDate, are passed as strings without
                // parsing or checks here, so their format must suit
                // purchaseDbContext.TDSDetailedReport; any rejection of them happens in the data
                // layer and reaches the catch below.
                TDSReportData data = Mapper.Map<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.TDSReportData, TDSReportData>(purchaseDbContext.TDSDetailedReport(CCVal, Catid, FromDate, ToDate, Type, ItSdca));
                result.Data = data;

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "TDSDetailedReport");
                throw;
            }
            return result;
        }


        /// <summary>
        /// Get Subdca
        /// </summary>
        public ResponseResult<List<Searchsubdca>> BindTDSSubdca()
        {
            // BindTDSSubdca and the BindTDSITCode method after it are parameterless list loaders
            // built on the same read pattern.
            ResponseResult<List<Searchsubdca>> result = new ResponseResult<List<Searchsubdca>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                // Searchsubdca alone resolves to the domain type through the using directive; the
                // data-layer type of the same name is spelled out in full as the mapping source.
                List<Searchsubdca> data = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.Searchsubdca>, List<Searchsubdca>>(purchaseDbContext.BindTDSSubdca());
                result.Data = data;

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "BindTDSSubdca");
                throw;
            }
            return result;
        }

        /// <summary>
        /// Get ITCODE
        /// </summary>
        public ResponseResult<List<Searchitcode>> BindTDSITCode()
        {
            // Same starting state as the other lookups: failure flag, status 200 and empty Data,
            // filled in only by the mapping below.
            ResponseResult<List<Searchitcode>> result = new ResponseResult<List<Searchitcode>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                // The data-layer Searchitcode list from BindTDSITCode is mapped element by element
                // to the domain Searchitcode list.
                List<Searchitcode> data = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.Searchitcode>, List<Searchitcode>>(purchaseDbContext.BindTDSITCode());
                result.Data = data;

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "BindTDSITCode");
                throw;
            }
            return result;
        }


      


        /// <summary>
        /// Get GST NOS
        /// </summary>
        public ResponseResult<List<DomainEntities.PurchaseDomainEntities.GSTNo>> GetGSTNos()
        {
            // The declared type is fully qualified while the constructor uses the short GSTNo;
            // both resolve to the domain GSTNo through the using directive.
            ResponseResult<List<DomainEntities.PurchaseDomainEntities.GSTNo>> result = new ResponseResult<List<GSTNo>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                // Source is the data-layer GSTNo list from GetGSTNos; target is the domain GSTNo
                // list that callers receive in Data.
                List<DomainEntities.PurchaseDomainEntities.GSTNo> data = Mapper.Map<
                    List<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.GSTNo>,
                    List<DomainEntities.PurchaseDomainEntities.GSTNo>>
                    (purchaseDbContext.GetGSTNos());
                result.Data = data;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetGSTNos");
                throw;
            }
            return result;
        }



        /// <summary>
        /// Get GST Detailed Report
        /// </summary>
        /// <param name="FromDate"></param>
        /// <param name="ToDate"></param>
        /// <param name="Type"></param>
        /// <param name="Gst"></param>
        public ResponseResult<List<GSTReport>> GSTDetailedReport(string FromDate, string ToDate, string Type, string Gst)
        {
            // Data is a list of domain GSTReport rows, one entry per row returned by the data
            // layer.
            ResponseResult<List<GSTReport>> result = new ResponseResult<List<GSTReport>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                // FromDate, ToDate, Type and Gst are forwarded unchanged and in this order;
                // because all four are strings, swapping two of them would still compile.
                List<GSTReport> data = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.GSTReport>
                    ,List<DomainEntities.PurchaseDomainEntities.GSTReport>>(purchaseDbContext.GSTDetailedReport(FromDate, ToDate, Type, Gst));
                result.Data = data;

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GSTDetailedReport");
                throw;
            }
            return result;
        }

        /// <summary>
        /// Get GetPendingVendorsForPayment
        /// </summary>
        public ResponseResult<List<DomainEntities.PurchaseDomainEntities.Vendor>> GetPendingVendorsForPayment(string VendorType, string CCCode,string Transtype)
        {
            // Vendor here is the domain type; the mapping below converts from the data-layer
            // Vendor.
            ResponseResult<List<DomainEntities.PurchaseDomainEntities.Vendor>> result = new ResponseResult<List<DomainEntities.PurchaseDomainEntities.Vendor>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                // VendorType, CCCode and Transtype are forwarded in that order to the data layer
                // without checks, so a null or empty value reaches the query as given.
                List<DomainEntities.PurchaseDomainEntities.Vendor> data = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.Vendor>, List<DomainEntities.PurchaseDomainEntities.Vendor>>(purchaseDbContext.GetPendingVendorsForPayment(VendorType, CCCode,Transtype));
                result.Data = data;

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetPendingVendorsForPayment");
                throw;
            }
            return result;
        }

        /// <summary>
        /// GetTransitGridData
        /// </summary>
        /// <param name="TomarrowDate"></param>      
        public ResponseResult<List<object>> GetTransitGridData(DateTime TomarrowDate)
        {
            // Data is typed as a list of object, so callers get rows without a fixed element type
            // and must know their shape themselves.
            ResponseResult<List<object>> result = new ResponseResult<List<object>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                // The data-layer result is cast to List<object>; if its runtime type is anything
                // else the cast throws InvalidCastException, which the catch logs and rethrows.
                // Source and destination are both List<object>, so the element type stays object.
                List<object> data = Mapper.Map<List<object>, List<object>>((List<object>)purchaseDbContext.GetTransitGridData(TomarrowDate));
                result.Data = data;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetTransitGridData");
                throw;
            }
            return result;
        }


        /// <summary>
        /// GetPODetailsforExpiry
        /// </summary>
        /// <param name="Pono"></param>   
        /// <param name="TransitType"></param>   
        public ResponseResult<List<POQuantityData>> GetPODetailsforExpiry(string Pono,string TransitType)
        {
            // Data holds domain POQuantityData rows mapped from the data-layer type of the same
            // name.
            ResponseResult<List<POQuantityData>> result = new ResponseResult<List<POQuantityData>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                // Pono and TransitType are forwarded unchanged; filtering by them happens entirely
                // in the data layer.
                List<POQuantityData> data = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.POQuantityData>, List<POQuantityData>>(purchaseDbContext.GetPODetailsforExpiry(Pono,TransitType));
                result.Data = data;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetPODetailsforExpiry");
                throw;
            }
            return result;
        }



        /// <summary>
        /// save TransitDays
        /// </summary>
        /// <param name="TD"></param>      
        public ResponseResult<string> SaveTransitDays(TransitDays TD)
        {
            // Write operations start from the same failed result and flip IsSuccessful themselves
            // once the data layer answers.
            ResponseResult<string> result = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string stridem;
            try
            {
                // The domain TransitDays is mapped to the data-layer TransitDays before saving,
                // the reverse direction from the read methods.
                DataLayer.Data_Entities.PurchaseDataEntities.TransitDays _TD = Mapper.Map<TransitDays, DataLayer.Data_Entities.PurchaseDataEntities.TransitDays>(TD);
                stridem = purchaseDbContext.SaveTransitDays(_TD);
                result.Data = stridem;

                // Only null counts as failure: any string the data layer returns, whatever its
                // text, is copied to Data and marks the save successful, so callers must read Data
                // to learn what the data layer reported.
                if (stridem != null)
                {
                    result.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                // Unlike the read methods, nothing is logged here, so a failed save produces no
                // _logHelper entry from this layer.
                throw;
            }

            return result;

        }

        /// <summary>
        /// GetInvoiceGSTConfigDCASDCA
        /// </summary>
        /// <param name="CompanyGST"></param> 
        /// <param name="VendorClientGSTNo"></param> 
        /// <param name="InvoiceType"></param> 
        /// <param name="Cccode"></param> 
        /// <param name="Taxtype"></param> 
        /// <param name="PONO"></param> 
        /// <param name="InvDate"></param> 
        /// <param name="Configtyp"></param> 
        /// <param name="VendorOrClient"></param>      
        public ResponseResult<DataLayer.Data_Entities.GSTConfigData> GetInvoiceGSTConfigDCASDCA(string CompanyGST, string VendorClientGSTNo, string InvoiceType, string Cccode, string Taxtype, string PONO, string InvDate, string Configtyp, string VendorOrClient)
        {
            // The result type is the data-layer GSTConfigData itself, so no domain entity sits
            // between the database and the caller for this lookup.
            ResponseResult<DataLayer.Data_Entities.GSTConfigData> result = new ResponseResult<DataLayer.Data_Entities.GSTConfigData>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                // Source and destination types are identical; the nine string arguments, InvDate
                // included, are forwarded unchanged and in declared order.
                DataLayer.Data_Entities.GSTConfigData data = Mapper.Map<DataLayer.Data_Entities.GSTConfigData, DataLayer.Data_Entities.GSTConfigData>(purchaseDbContext.GetInvoiceGSTConfigDCASDCA(CompanyGST,
                    VendorClientGSTNo, InvoiceType, Cccode, Taxtype, PONO, InvDate, Configtyp, VendorOrClient));
                result.Data = data;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetInvoiceGSTConfigDCASDCA");
                throw;
            }
            return result;
        }

        /// <summary>
        /// GetVendorClientGSTNos
        /// </summary>
        /// <param name="Taxtype"></param>
        /// <param name="Taxfor"></param>      
        public ResponseResult<List<DataLayer.Data_Entities.TaxNo>> GetVendorClientGSTNos(string Taxtype, string Taxfor)
        {
            // Like the GST config lookup above, this returns data-layer TaxNo objects directly
            // rather than a domain type.
            ResponseResult<List<DataLayer.Data_Entities.TaxNo>> result = new ResponseResult<List<DataLayer.Data_Entities.TaxNo>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                // Taxtype and Taxfor pass straight through; the same-type mapping leaves the
                // element type as data-layer TaxNo.
                List<DataLayer.Data_Entities.TaxNo> data = Mapper.Map<List<DataLayer.Data_Entities.TaxNo>, List<DataLayer.Data_Entities.TaxNo>>(purchaseDbContext.GetVendorClientGSTNos(Taxtype,Taxfor));
                result.Data = data;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVendorClientGSTNos");
                throw;
            }
            return result;
        }
        #endregion


        /// <summary>
        /// Get employees
        /// </summary>
        /// <example>Purchase/PurchaseService/Getemployees</example>
        public ResponseResult<List<DomainEntities.PurchaseDomainEntities.Employees>> Getemployees()
        {
            // Employees is the domain type; the data-layer Employees list is its mapping source
            // below.
            ResponseResult<List<DomainEntities.PurchaseDomainEntities.Employees>> result = new ResponseResult<List<DomainEntities.PurchaseDomainEntities.Employees>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                // Parameterless, so the employee list depends only on what Getemployees in the
                // data layer reads.
                List<DomainEntities.PurchaseDomainEntities.Employees> data = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.Employees>, List<DomainEntities.PurchaseDomainEntities.Employees>>(purchaseDbContext.Getemployees());
                result.Data = data;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "Getemployees");
                throw;
            }
            return result;
        }


        /// <summary>
        /// AutoComplete Employee AssetAllocation 
        /// </summary>
        /// <example>Purchase/PurchaseService/AutoCompleteEmpAsset</example>
        public ResponseResult<List<EmployeeAssetAllocation>> AutoCompleteEmpAsset(string prefix, String CCCode)
        {
            // Used for auto-complete, so it may be called often with short prefixes; each call
            // goes straight to the data layer with no caching here.
            ResponseResult<List<EmployeeAssetAllocation>> result = new ResponseResult<List<EmployeeAssetAllocation>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                // prefix and CCCode are forwarded unchanged; any matching of the prefix against
                // employee data happens in the data layer.
                List<EmployeeAssetAllocation> data = Mapper.Map<List<DataLayer.Data_Entities.PurchaseDataEntities.EmployeeAssetAllocation>, List<EmployeeAssetAllocation>>(purchaseDbContext.AutoCompleteEmpAsset(prefix, CCCode));
                result.Data = data;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "AutoCompleteEmpAsset");
                throw;
            }
            return result;
        }

        /// <summary>
        /// SaveAssetItems 
        /// </summary>
        /// <example>Purchase/PurchaseService/SaveAssetItems</example>
        public ResponseResult<string> SaveAssetItems(EmployeeAssetAllocation Cat)
        {
            // Starts failed; success depends only on whether the data layer returns a string.
            ResponseResult<string> result = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string message;
            try
            {
                // The domain EmployeeAssetAllocation is mapped to the data-layer type before
                // saving; the same input type serves the delete and the other save below.
                DataLayer.Data_Entities.PurchaseDataEntities.EmployeeAssetAllocation ind = Mapper.Map<EmployeeAssetAllocation,
                DataLayer.Data_Entities.PurchaseDataEntities.EmployeeAssetAllocation>(Cat);
                message = purchaseDbContext.SaveAssetItems(ind);
                result.Data = message;

                // A non-null reply of any text sets IsSuccessful; a null reply leaves it false
                // with Data null.
                if (message != null)
                {
                    result.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                // Rethrows without logging, so exceptions from the mapping or SaveAssetItems reach
                // the caller with no _logHelper entry.
                throw;
            }

            return result;

        }




        /// <summary>
        /// Get  Itemcodes by empid 
        /// </summary>
        /// <example>Purchase/PurchaseService/GetItemCodesbyempid</example>
        public ResponseResult<List<EmployeeAssetAllocation>> GetItemCodesbyempid(string EmpRefno)
        {
            // Data holds domain EmployeeAssetAllocation rows for one employee reference.
            ResponseResult<List<EmployeeAssetAllocation>> result = new ResponseResult<List<EmployeeAssetAllocation>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                // EmpRefno is forwarded unchanged; the data layer decides which allocations belong
                // to it.
                List<EmployeeAssetAllocation> data = Mapper.Map<List<DataLayer.Data_Entities.PurchaseDataEntities.EmployeeAssetAllocation>, List<EmployeeAssetAllocation>>(purchaseDbContext.GetItemCodesbyempid(EmpRefno));
                result.Data = data;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetItemCodesbyempid");
                throw;
            }
            return result;
        }

        /// <summary>
        /// Delete EmpAssetItem
        /// </summary>
        public ResponseResult<string> DeleteEmpAssetItem(EmployeeAssetAllocation Ind)
        {
            // Deletion follows the write pattern: map, call, then mark success from the returned
            // string.
            ResponseResult<string> result = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string state;
            try
            {
                // The whole allocation object is mapped and sent, so the data layer chooses which
                // of its fields identify the item to delete.
                DataLayer.Data_Entities.PurchaseDataEntities.EmployeeAssetAllocation ind = Mapper.Map<EmployeeAssetAllocation,
                DataLayer.Data_Entities.PurchaseDataEntities.EmployeeAssetAllocation>(Ind);
                state = purchaseDbContext.DeleteEmpAssetItem(ind);
                result.Data = state;

                // Only a null reply counts as failure; the returned text is passed to the caller
                // in Data unchanged.
                if (state != null)
                {
                    result.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                // No logging on this path; the exception propagates as thrown.
                throw;
            }

            return result;
        }


        /// <summary>
        /// SaveEmployeeAssets
        /// </summary>
        public ResponseResult<string> SaveEmployeeAssets(EmployeeAssetAllocation Ind)
        {
            // Same write pattern as SaveAssetItems, but the mapped object goes to
            // SaveEmployeeAssets instead.
            ResponseResult<string> result = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string state;
            try
            {
                // Maps the domain EmployeeAssetAllocation to the data-layer type; a missing
                // AutoMapper map for this pair throws here before anything is saved.
                DataLayer.Data_Entities.PurchaseDataEntities.EmployeeAssetAllocation ind = Mapper.Map<EmployeeAssetAllocation, DataLayer.Data_Entities.PurchaseDataEntities.
                    EmployeeAssetAllocation>(Ind);
                state = purchaseDbContext.SaveEmployeeAssets(ind);
                result.Data = state;

                // IsSuccessful becomes true for any non-null reply, so Data carries the data
                // layer's own message either way.
                if (state != null)
                {
                    result.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                // Rethrows without logging, matching the other write methods in this class.
                throw;
            }
            return result;
        }


    }
}
