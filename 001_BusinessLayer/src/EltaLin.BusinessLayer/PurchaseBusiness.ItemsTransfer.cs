/*
 * Passes item-transfer requests from callers to purchaseDbContext and wraps each result in a
 * ResponseResult. Each method uses AutoMapper's static Mapper to convert between the domain
 * ItemsTransfer, ToCC and CostCenters types and their DataLayer counterparts. Reads map data-layer
 * results to domain types, and writes map domain types to data-layer types. Read methods put the
 * mapped data in Data and leave IsSuccessful false, while write methods set IsSuccessful from
 * whether the data layer returned a non-null string. Read methods log failures through _logHelper
 * before rethrowing, and write methods rethrow without logging. The only state used is the shared
 * purchaseDbContext, _logHelper and _businessLayer members of the partial class.
 */
using System;
using System.Collections.Generic;
using EltaLin.BusinessLayer.Interfaces;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.DataLayer;
using EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities;
using AutoMapper;
using TalvaroTestApplication.Utilities;
namespace EltaLin.BusinessLayer
{
    public partial class PurchaseBusiness : IPurchaseBusinessInterface
    {
        /// <summary>
        /// Fetches indent category rows and maps them to domain ItemCategoryTypeIndent objects; it
        /// takes no arguments, so the data layer alone decides which rows come back.
        /// </summary>
        public ResponseResult<List<ItemCategoryTypeIndent>> GetIndentcategoriesDetailsIT()
        {
            // Every method starts from this same shape, with ResponseCode 200 and IsSuccessful
            // false; read methods like this one never change either, so callers must look at Data
            // rather than IsSuccessful to get the result.
            ResponseResult<List<ItemCategoryTypeIndent>> response = new ResponseResult<List<ItemCategoryTypeIndent>>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                // The source type is the DataLayer entity list, and the unqualified target
                // resolves to the domain type through the PurchaseDomainEntities using; AutoMapper
                // needs a map configured for this pair, otherwise Map throws into the catch below.
                List<ItemCategoryTypeIndent> IndentCategories = Mapper.Map<List<DataLayer.Data_Entities.PurchaseDataEntities.ItemCategoryTypeIndent>, List<ItemCategoryTypeIndent>>(purchaseDbContext.GetIndentcategoriesDetailsIT());
                response.Data = IndentCategories;
            }

            catch (Exception ex)
            {
                // The method name appended to _businessLayer is the label that tells log readers
                // where the failure came from; the other arguments are the same fixed values in
                // every handler of this file.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetIndentcategoriesDetailsIT");
                // A bare throw rethrows the original exception with its stack trace intact, so the
                // caller still sees the failure after it is logged and gets no response object.
                throw;
            }
            return response;
        }
        /// <summary>
        /// Passes the four filter strings unchanged to the data layer's autocomplete query; there
        /// is no trimming or null check here, so empty or null values reach the data layer as
        /// given.
        /// </summary>
        public ResponseResult<List<ItemsTransfer>> GetAutoCompleteItemTransfer(string Pfx, string Typ, string Cat, string CC)
        {
            ResponseResult<List<ItemsTransfer>> response = new ResponseResult<List<ItemsTransfer>>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                // The local name IndentCategories is reused from the first method, but here it
                // holds ItemsTransfer rows, not categories.
                List<ItemsTransfer> IndentCategories = Mapper.Map<List<DataLayer.Data_Entities.PurchaseDataEntities.ItemsTransfer>, List<ItemsTransfer>>(purchaseDbContext.GetAutoCompleteItemTransfer(Pfx, Typ, Cat, CC));
                response.Data = IndentCategories;
            }

            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetAutoCompleteItemTransfer");
                throw;
            }
            return response;
        }
        /// <summary>
        /// Lists ItemsTransfer rows for the cost center type in CCType, mapped the same way as the
        /// autocomplete result.
        /// </summary>
        public ResponseResult<List<ItemsTransfer>> GetCostCenterTypeIT(string CCType)
        {
            ResponseResult<List<ItemsTransfer>> response = new ResponseResult<List<ItemsTransfer>>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                List<ItemsTransfer> IndentCategories = Mapper.Map<List<DataLayer.Data_Entities.PurchaseDataEntities.ItemsTransfer>, List<ItemsTransfer>>(purchaseDbContext.GetCostCenterTypeIT(CCType));
                response.Data = IndentCategories;
            }

            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetCostCenterTypeIT");
                throw;
            }
            return response;
        }
        /// <summary>
        /// Maps the domain item to its data-layer form, saves it, and passes the string the data
        /// layer returns back in Data.
        /// </summary>
        public ResponseResult<string> SaveItemsTransferItems(ItemsTransfer Cat)
        {
            ResponseResult<string> response = new ResponseResult<string>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            // Starts as null, so the null check below leaves IsSuccessful false unless the data
            // layer returns a value.
            string obj = null;
            try
            {
                // Mapping runs inside the try, so a mapping failure is rethrown the same way as a
                // database failure.
                EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.ItemsTransfer PR = Mapper.Map<BusinessLayer.DomainEntities.PurchaseDomainEntities.ItemsTransfer, EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.ItemsTransfer>(Cat);

                // The returned string is handed back as is; this method never inspects its
                // content.
                obj = purchaseDbContext.SaveItemsTransferItems(PR);
                response.Data = obj;
                // Success here means only that the data layer returned a non-null string, whatever
                // its text; a null return keeps IsSuccessful false while ResponseCode stays 200.
                if (obj != null)
                {
                    response.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                // Rethrows without logging, unlike the read methods, so a failure of this write is
                // recorded only if a caller logs it.
                throw;
            }
            return response;
        }

        /// <summary>
        /// Returns transfer detail rows for the CCode and RID pair, both forwarded unchanged.
        /// </summary>
        public ResponseResult<List<ItemsTransfer>> GetItemTransferDetails(string CCode,string RID)
        {
            ResponseResult<List<ItemsTransfer>> response = new ResponseResult<List<ItemsTransfer>>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                List<ItemsTransfer> IndentCategories = Mapper.Map<List<DataLayer.Data_Entities.PurchaseDataEntities.ItemsTransfer>, List<ItemsTransfer>>(purchaseDbContext.GetItemTransferDetails(CCode, RID));
                response.Data = IndentCategories;
            }

            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetItemTransferDetails");
                throw;
            }
            return response;
        }
        /// <summary>
        /// Deletes through the data layer using the mapped item, with the same Data and
        /// IsSuccessful handling as the save methods.
        /// </summary>
        public ResponseResult<string> DeleteItemsTransferItem(ItemsTransfer Ind)
        {
            ResponseResult<string> response = new ResponseResult<string>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            // The empty starting value is always overwritten by the data-layer result before the
            // null check, so it never decides IsSuccessful.
            string obj = "";
            try
            {
                EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.ItemsTransfer ii = Mapper.Map<BusinessLayer.DomainEntities.PurchaseDomainEntities.ItemsTransfer, EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.ItemsTransfer>(Ind);

                obj = purchaseDbContext.DeleteItemsTransferItem(ii);
                response.Data = obj;
                if (obj != null)
                {
                    response.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                throw;
            }
            return response;
        }
        /// <summary>
        /// Maps the whole ItemsTransfer and passes it to the data layer's SaveItemsTransfer; Data
        /// and IsSuccessful follow the same non-null rule as the other writes.
        /// </summary>
        public ResponseResult<string> SaveItemsTransfer(ItemsTransfer Ind)
        {
            ResponseResult<string> response = new ResponseResult<string>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            string obj = "";
            try
            {
                EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.ItemsTransfer ii = Mapper.Map<BusinessLayer.DomainEntities.PurchaseDomainEntities.ItemsTransfer, EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.ItemsTransfer>(Ind);

                obj = purchaseDbContext.SaveItemsTransfer(ii);
                response.Data = obj;
                if (obj != null)
                {
                    response.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                throw;
            }
            return response;
        }
        /// <summary>
        /// Returns rows for the verification grid filtered by Roleid, Created and Userid, all
        /// forwarded as strings.
        /// </summary>
        public ResponseResult<List<ItemsTransfer>> VerifyItemsTransferGrid(string Roleid, string Created,string Userid)
        {
            ResponseResult<List<ItemsTransfer>> response = new ResponseResult<List<ItemsTransfer>>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                List<ItemsTransfer> IndentCategories = Mapper.Map<List<DataLayer.Data_Entities.PurchaseDataEntities.ItemsTransfer>, List<ItemsTransfer>>(purchaseDbContext.VerifyItemsTransferGrid(Roleid, Created, Userid));
                response.Data = IndentCategories;
            }

            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "VerifyItemsTransferGrid");
                throw;
            }
            return response;
        }
        /// <summary>
        /// Unlike the list readers, this maps a single ItemsTransfer for the MOID and Roleid pair,
        /// so Data holds one object rather than a list.
        /// </summary>
        public ResponseResult<ItemsTransfer> GetItemtransferLevels(string MOID, string Roleid)
        {
            ResponseResult<ItemsTransfer> response = new ResponseResult<ItemsTransfer>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                ItemsTransfer Categories = Mapper.Map<DataLayer.Data_Entities.PurchaseDataEntities.ItemsTransfer, ItemsTransfer>(purchaseDbContext.GetItemtransferLevels(MOID, Roleid));
                response.Data = Categories;
            }

            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetItemtransferLevels");
                throw;
            }
            return response;
        }
        /// <summary>
        /// RoleId is an int here, while other readers take role ids as strings; the value is
        /// forwarded without conversion.
        /// </summary>
        public ResponseResult<ItemsTransfer> GetVerificationItemsTransferbyCode(string Refno, int RoleId)
        {
            ResponseResult<ItemsTransfer> response = new ResponseResult<ItemsTransfer>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                ItemsTransfer Categories = Mapper.Map<DataLayer.Data_Entities.PurchaseDataEntities.ItemsTransfer, ItemsTransfer>(purchaseDbContext.GetVerificationItemsTransferbyCode(Refno, RoleId));
                response.Data = Categories;
            }

            catch (Exception ex)
            {
                // The label logged here is GetVerificationIndentbyCode rather than this method's
                // name, so a log search for failures of this method must use that text.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVerificationIndentbyCode");
                throw;
            }
            return response;
        }
        /// <summary>
        /// PLevel and DLevel are forwarded as ints with Refno; this method sets no meaning or range
        /// for them, and they go to the data layer as given.
        /// </summary>
        public ResponseResult<List<ItemsTransfer>> GetItemstransferDetails(string Refno, int PLevel, int DLevel)
        {
            ResponseResult<List<ItemsTransfer>> response = new ResponseResult<List<ItemsTransfer>>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                List<ItemsTransfer> IndentCategories = Mapper.Map<List<DataLayer.Data_Entities.PurchaseDataEntities.ItemsTransfer>, List<ItemsTransfer>>(purchaseDbContext.GetItemstransferDetails(Refno, PLevel, DLevel));
                response.Data = IndentCategories;
            }

            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetItemstransferDetails");
                throw;
            }
            return response;
        }
        /// <summary>
        /// Works like GetItemstransferDetails with an extra CCCode argument, but calls the data
        /// layer's Upd variant instead.
        /// </summary>
        public ResponseResult<List<ItemsTransfer>> GetItemstransferDetailsUpd(string Refno, int PLevel, int DLevel,string CCCode)
        {
            ResponseResult<List<ItemsTransfer>> response = new ResponseResult<List<ItemsTransfer>>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                List<ItemsTransfer> IndentCategories = Mapper.Map<List<DataLayer.Data_Entities.PurchaseDataEntities.ItemsTransfer>, List<ItemsTransfer>>(purchaseDbContext.GetItemstransferDetailsUpd(Refno, PLevel, DLevel, CCCode));
                response.Data = IndentCategories;
            }

            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetItemstransferDetailsUpd");
                throw;
            }
            return response;
        }

        /// <summary>
        /// Returns the remark rows for Refno as a list of ItemsTransfer.
        /// </summary>
        public ResponseResult<List<ItemsTransfer>> GetItemsTransferRemarks(string Refno)
        {
            ResponseResult<List<ItemsTransfer>> response = new ResponseResult<List<ItemsTransfer>>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                List<ItemsTransfer> IndentCategories = Mapper.Map<List<DataLayer.Data_Entities.PurchaseDataEntities.ItemsTransfer>, List<ItemsTransfer>>(purchaseDbContext.GetItemsTransferRemarks(Refno));
                response.Data = IndentCategories;
            }

            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetItemsTransferRemarks");
                throw;
            }
            return response;
        }
        /// <summary>
        /// Maps the item and sends it to the data layer's VerifyitemstrasnferBelowDefinelevel;
        /// IsSuccessful reports only whether a non-null string came back, not what the verification
        /// decided.
        /// </summary>
        public ResponseResult<string> VerifyitemstrasnferBelowDefinelevel(ItemsTransfer IC)
        {
            ResponseResult<string> response = new ResponseResult<string>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            string obj = null;
            try
            {
                EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.ItemsTransfer PR = Mapper.Map<BusinessLayer.DomainEntities.PurchaseDomainEntities.ItemsTransfer, EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.ItemsTransfer>(IC);

                obj = purchaseDbContext.VerifyitemstrasnferBelowDefinelevel(PR);
                response.Data = obj;
                // The same null test as the other writes, so any string the data layer returns,
                // even one meant to describe a refusal, sets IsSuccessful true.
                if (obj != null)
                {
                    response.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                throw;
            }
            return response;
        }
        /// <summary>
        /// Follows the same flow as SaveItemsTransferItems but calls the data layer's
        /// SaveItemsTransferItemsupdate method.
        /// </summary>
        public ResponseResult<string> SaveItemsTransferItemsupdate(ItemsTransfer Cat)
        {
            ResponseResult<string> response = new ResponseResult<string>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            string obj = null;
            try
            {
                EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.ItemsTransfer PR = Mapper.Map<BusinessLayer.DomainEntities.PurchaseDomainEntities.ItemsTransfer, EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.ItemsTransfer>(Cat);

                obj = purchaseDbContext.SaveItemsTransferItemsupdate(PR);
                response.Data = obj;
                if (obj != null)
                {
                    response.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                throw;
            }
            return response;
        }
        /// <summary>
        /// Sends the mapped item to ReturnUpdateItemsTransfer; like the other writes, a failure is
        /// rethrown without logging.
        /// </summary>
        public ResponseResult<string> ReturnUpdateItemsTransfer(ItemsTransfer IC)
        {
            ResponseResult<string> response = new ResponseResult<string>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            string obj = null;
            try
            {
                EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.ItemsTransfer PR = Mapper.Map<BusinessLayer.DomainEntities.PurchaseDomainEntities.ItemsTransfer, EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.ItemsTransfer>(IC);

                obj = purchaseDbContext.ReturnUpdateItemsTransfer(PR);
                response.Data = obj;
                if (obj != null)
                {
                    response.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                throw;
            }
            return response;
        }
        /// <summary>
        /// Returns ToCC entries for the UID, RID and CC strings, mapped from the data-layer ToCC
        /// type.
        /// </summary>
        public ResponseResult<List<ToCC>> GetCentralCostCenterCodesITTO(string UID, string RID,string CC)
        {
            ResponseResult<List<ToCC>> response = new ResponseResult<List<ToCC>>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                // This map uses the ToCC pair instead of ItemsTransfer, so it needs its own
                // AutoMapper configuration.
                List<ToCC> CostCenterCodes = Mapper.Map<List<DataLayer.Data_Entities.PurchaseDataEntities.ToCC>, List<ToCC>>(purchaseDbContext.GetCentralCostCenterCodesITTO(UID, RID, CC));
                response.Data = CostCenterCodes;
            }

            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetCentralCostCenterCodesITTO");
                throw;
            }
            return response;
        }
        /// <summary>
        /// Reads detail rows through the data layer's csk variant, using the same two string
        /// arguments as GetItemTransferDetails.
        /// </summary>
        public ResponseResult<List<ItemsTransfer>> GetItemTransferDetailscsk(string CCode,string RID)
        {
            ResponseResult<List<ItemsTransfer>> response = new ResponseResult<List<ItemsTransfer>>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                List<ItemsTransfer> IndentCategories = Mapper.Map<List<DataLayer.Data_Entities.PurchaseDataEntities.ItemsTransfer>, List<ItemsTransfer>>(purchaseDbContext.GetItemTransferDetailscsk(CCode, RID));
                response.Data = IndentCategories;
            }

            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetItemTransferDetailscsk");
                throw;
            }
            return response;
        }
        /// <summary>
        /// Saves through SaveCSKItemsTransfer; Data carries the returned string, and IsSuccessful
        /// is true for any non-null return.
        /// </summary>
        public ResponseResult<string> SaveCSKItemsTransfer(ItemsTransfer Ind)
        {
            ResponseResult<string> response = new ResponseResult<string>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            string obj = "";
            try
            {
                EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.ItemsTransfer ii = Mapper.Map<BusinessLayer.DomainEntities.PurchaseDomainEntities.ItemsTransfer, EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.ItemsTransfer>(Ind);

                obj = purchaseDbContext.SaveCSKItemsTransfer(ii);
                response.Data = obj;
                if (obj != null)
                {
                    response.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                throw;
            }
            return response;
        }

        /// <summary>
        /// Returns the cost centers for UID and RID as domain CostCenters objects, mapped from the
        /// data-layer CostCenters list.
        /// </summary>
        public ResponseResult<List<CostCenters>> GetCostCenterCodes(string UID, string RID)
        {
            ResponseResult<List<CostCenters>> response = new ResponseResult<List<CostCenters>>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                List<CostCenters> CostCenterCodes = Mapper.Map<List<DataLayer.Data_Entities.PurchaseDataEntities.CostCenters>, List<CostCenters>>(purchaseDbContext.GetCostCenterCodes(UID, RID));
                response.Data = CostCenterCodes;
            }

            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetCostCenterCodes");
                throw;
            }
            // As with every reader here, a successful call returns IsSuccessful false with the
            // mapped list in Data, and an exception never reaches this return.
            return response;
        }
    }
}
