/*
 * Exposes item-code lookups and saves to callers as ResponseResult envelopes, passing each call
 * through to purchaseDbContext. Read methods send their string filters to the data context and use
 * AutoMapper's static Mapper to turn the data-layer entities into the same-named domain entities.
 * Save, verify and update methods map a domain ItemCodeCreation the other way, hand it to the
 * context, and return the context's message string as Data. The methods share the class's
 * purchaseDbContext, _logHelper and _businessLayer members and keep no state of their own between
 * calls. Any exception propagates to the caller after an optional log, so a returned envelope
 * always comes from a call that completed.
 */
using AutoMapper;
using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer.BusinessEntities;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities;
using EltaLin.BusinessLayer.Interfaces;
using EltaLin.DataLayer;
using System;
using System.Collections.Generic;


namespace EltaLin.BusinessLayer
{
    public partial class PurchaseBusiness: IPurchaseBusinessInterface
    {
        /// <summary>
        /// Looks up SubDCAS rows for Id and returns them as domain objects; Id goes to the data
        /// context unchanged.
        /// </summary>
        public ResponseResult<List<SubDCAS>> GetSDcas(string Id)
        {
            // Every method here starts from this envelope: not successful, no message, HTTP Ok
            // code and no data. The read methods only ever fill Data, so IsSuccessful stays false
            // on the returned value and callers have to look at Data instead.
            ResponseResult<List<SubDCAS>> DCAS = new ResponseResult<List<SubDCAS>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)ResponseHttpStatus.Ok,
                Data = null
            };

            try
            {
                // The data-layer and domain SubDCAS share a name, so both generic arguments are
                // written in full; AutoMapper needs a map for this pair of types or this line
                // throws and the catch below runs.
                var data = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.SubDCAS>, List<EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities.SubDCAS>>(purchaseDbContext.GetSDcas(Id));
                DCAS.Data = data;
            }
            catch (Exception ex)
            {
                // The last argument tags the log entry with the _businessLayer prefix followed by
                // the method name, so the logged error can be traced to this call.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetSDcas");
                // A bare throw rethrows the same exception with its original stack trace, so the
                // caller gets the failure itself and never a ResponseResult for it.
                throw;
            }
            return DCAS;
        }
        /// <summary>
        /// Gets HSN code rows for Id and maps them into domain HSNCodes, using the same fetch, map
        /// and log-then-rethrow steps as GetSDcas.
        /// </summary>
        public ResponseResult<List<HSNCodes>> GetHsn(string Id)
        {
            ResponseResult<List<HSNCodes>> HSN = new ResponseResult<List<HSNCodes>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)ResponseHttpStatus.Ok,
                Data = null
            };

            try
            {
                var data = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.HSNCodes>, List<EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities.HSNCodes>>(purchaseDbContext.GetHsn(Id));
                HSN.Data = data;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetHsn");
                throw;
            }
            return HSN;
        }
        /// <summary>
        /// Gets ItemCodeCreation rows from the context's HsnDesc query for Id, so each result is an
        /// item-code object and not an HSNCodes object.
        /// </summary>
        public ResponseResult<List<ItemCodeCreation>> HsnDesc(string Id)
        {
            ResponseResult<List<ItemCodeCreation>> HSN = new ResponseResult<List<ItemCodeCreation>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)ResponseHttpStatus.Ok,
                Data = null
            };

            try
            {
                var data = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.ItemCodeCreation>, List<EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities.ItemCodeCreation>>(purchaseDbContext.HsnDesc(Id));
                HSN.Data = data;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "HsnDesc");
                throw;
            }
            return HSN;
        }
        /// <summary>
        /// Passes both Val and Txt to the context as they are and maps the major group codes that
        /// come back.
        /// </summary>
        public ResponseResult<List<Majorgroupcode>> GetMajougroupcode(string Val, string Txt)
        {
            ResponseResult<List<Majorgroupcode>> HSN = new ResponseResult<List<Majorgroupcode>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)ResponseHttpStatus.Ok,
                Data = null
            };

            try
            {
                var data = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.Majorgroupcode>, List<EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities.Majorgroupcode>>(purchaseDbContext.GetMajougroupcode(Val, Txt));
                HSN.Data = data;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetMajougroupcode");
                throw;
            }
            return HSN;
        }
        /// <summary>
        /// Saves a major group from the item-code entity. IsSuccessful is true whenever the context
        /// returns any non-null string, so a returned empty string "" also counts as success.
        /// </summary>
        public ResponseResult<string> SaveMajorGroup(ItemCodeCreation Cat)
        {
            ResponseResult<string> response = new ResponseResult<string>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)ResponseHttpStatus.Ok,
                Data = null
            };
            // Starts as null, so IsSuccessful can only become true if the context call returns
            // without throwing and hands back a non-null value.
            string Msg = null;

            try
            {
                // The save runs on the data-layer copy made here. Changes the context makes to
                // that object are not copied back into Cat.
                EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.ItemCodeCreation Data = Mapper.Map<ItemCodeCreation, EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.ItemCodeCreation>(Cat);

                Msg = purchaseDbContext.SaveMajorGroup(Data);
                response.Data = Msg;

                // The content of the message is not checked here, only that it is present. Any
                // non-null reply, whatever it says, sets the flag.
                if (Msg != null)
                {
                    response.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                // This catch does not log, unlike the read methods, so a failed save reaches the
                // caller with no entry from this layer.
                throw;
            }

            return response;
        }
        /// <summary>
        /// Takes no filter and returns every major group row the context provides, mapped to domain
        /// Majorgroupcode objects.
        /// </summary>
        public ResponseResult<List<Majorgroupcode>> Getmajorgroupdetailsfill()
        {
            ResponseResult<List<Majorgroupcode>> HSN = new ResponseResult<List<Majorgroupcode>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)ResponseHttpStatus.Ok,
                Data = null
            };

            try
            {
                var data = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.Majorgroupcode>, List<EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities.Majorgroupcode>>(purchaseDbContext.Getmajorgroupdetailsfill());
                HSN.Data = data;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetitemcategoryDetailsfill");
                throw;
            }
            return HSN;
        }
        /// <summary>
        /// Narrows subgroups by category (Cat) and major group (Grp), both sent on unchanged.
        /// </summary>
        public ResponseResult<List<Subgroupcode>> GetMajorsubgroups(string Cat, string Grp)
        {
            ResponseResult<List<Subgroupcode>> HSN = new ResponseResult<List<Subgroupcode>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)ResponseHttpStatus.Ok,
                Data = null
            };

            try
            {
                var data = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.Subgroupcode>, List<EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities.Subgroupcode>>(purchaseDbContext.GetMajorsubgroups(Cat, Grp));
                HSN.Data = data;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetMajorsubgroups");
                throw;
            }
            return HSN;
        }
        /// <summary>
        /// Fetches specification codes for a category, major group and subgroup given in that
        /// order. The three strings must stay in the same order as the context method's parameters
        /// because they are passed by position.
        /// </summary>
        public ResponseResult<List<ItemCodeCreation>> GetSpecificationcode(string Cat, string MGrp, string SGrp)
        {
            ResponseResult<List<ItemCodeCreation>> HSN = new ResponseResult<List<ItemCodeCreation>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)ResponseHttpStatus.Ok,
                Data = null
            };

            try
            {
                var data = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.ItemCodeCreation>, List<EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities.ItemCodeCreation>>(purchaseDbContext.GetSpecificationcode(Cat, MGrp, SGrp));
                HSN.Data = data;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetSpecificationcode");
                throw;
            }
            return HSN;
        }
        /// <summary>
        /// Saves unit data from an ItemCodeCreation, judged the same way as SaveMajorGroup: a
        /// non-null reply from the context means success.
        /// </summary>
        public ResponseResult<string> SaveUnits(ItemCodeCreation Cat)
        {
            ResponseResult<string> response = new ResponseResult<string>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)ResponseHttpStatus.Ok,
                Data = null
            };
            string Msg = null;

            try
            {
                EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.ItemCodeCreation Data = Mapper.Map<ItemCodeCreation, EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.ItemCodeCreation>(Cat);

                Msg = purchaseDbContext.SaveUnits(Data);
                response.Data = Msg;

                // For example, a reply of "Saved" and a reply of "" both give IsSuccessful true,
                // and only a null reply leaves it false.
                if (Msg != null)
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
        /// Returns all units with no filter, mapped to domain Units.
        /// </summary>
        public ResponseResult<List<Units>> GetAllUnits()
        {
            ResponseResult<List<Units>> response = new ResponseResult<List<Units>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)ResponseHttpStatus.Ok,
                Data = null
            };

            try
            {
                var data = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.Units>, List<EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities.Units>>(purchaseDbContext.GetAllUnits());
                response.Data = data;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetAllUnits");
                throw;
            }
            return response;
        }
        /// <summary>
        /// Saves a new item code. Unlike the other save methods, it treats the save as a success
        /// only on one exact reply from the context.
        /// </summary>
        public ResponseResult<string> SaveItemCodeDetails(ItemCodeCreation newitemdetails)
        {
            ResponseResult<string> response = new ResponseResult<string>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)ResponseHttpStatus.Ok,
                Data = null
            };
            // Starts as "" rather than null. The null check used elsewhere would play no part,
            // because success here depends on the string compare below.
            string Msg = "";

            try
            {
                EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.ItemCodeCreation Data = Mapper.Map<ItemCodeCreation, EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.ItemCodeCreation>(newitemdetails);

                Msg = purchaseDbContext.SaveItemCodeDetails(Data);
                response.Data = Msg;

                // The string == operator compares ordinally and is case-sensitive. "Successfull"
                // sets the flag, but "Successful" or "successfull" leave it false, and any reply
                // still goes back to the caller in Data.
                if (Msg == "Successfull")
                {
                    response.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                // Rethrows without logging, like the other save methods.
                throw;
            }

            return response;
        }
        /// <summary>
        /// Lists the item codes whose verification grid belongs to RoleId, so the role string alone
        /// decides which rows the context returns.
        /// </summary>
        public ResponseResult<List<ItemCodeCreation>> VerifyItemCodeCreationGrid(string RoleId)
        {
            ResponseResult<List<ItemCodeCreation>> HSN = new ResponseResult<List<ItemCodeCreation>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)ResponseHttpStatus.Ok,
                Data = null
            };

            try
            {
                var data = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.ItemCodeCreation>, List<EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities.ItemCodeCreation>>(purchaseDbContext.VerifyItemCodeCreationGrid(RoleId));
                HSN.Data = data;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "VerifyItemCodeCreationGrid");
                throw;
            }
            return HSN;
        }
        /// <summary>
        /// Loads the item-code rows for one Rowid as a list. The list can hold more than one row or
        /// none, depending on what the context returns.
        /// </summary>
        public ResponseResult<List<ItemCodeCreation>> GetVerificationitemcodebyId(string Rowid)
        {
            ResponseResult<List<ItemCodeCreation>> User = new ResponseResult<List<ItemCodeCreation>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)ResponseHttpStatus.Ok,
                Data = null
            };

            try
            {
                var data = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.ItemCodeCreation>, List<EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities.ItemCodeCreation>>(purchaseDbContext.GetVerificationitemcodebyId(Rowid));
                User.Data = data;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVerificationitemcodebyId");
                throw;
            }
            return User;
        }
        /// <summary>
        /// Sends a verification for an item code to the context. Any non-null reply counts as
        /// success, as in SaveMajorGroup.
        /// </summary>
        public ResponseResult<string> VerifyItemcode(ItemCodeCreation IC)
        {
            ResponseResult<string> response = new ResponseResult<string>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)ResponseHttpStatus.Ok,
                Data = null
            };
            string Msg = null;

            try
            {
                EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.ItemCodeCreation Data = Mapper.Map<ItemCodeCreation, EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.ItemCodeCreation>(IC);

                Msg = purchaseDbContext.VerifyItemcode(Data);
                response.Data = Msg;

                // The reply text is passed through in Data without being read, so a rejection
                // message from the context would still set IsSuccessful true as long as it is not
                // null.
                if (Msg != null)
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
        /// Unlike the other lookups, this returns one ItemCodeCreation for Rowid instead of a list.
        /// </summary>
        public ResponseResult<ItemCodeCreation> GetReturnICbyId(string Rowid)
        {
            ResponseResult<ItemCodeCreation> User = new ResponseResult<ItemCodeCreation>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)ResponseHttpStatus.Ok,
                Data = null
            };

            try
            {
                // This maps a single object, so the map for this pair of types is applied directly
                // and not through a List mapping.
                ItemCodeCreation data = Mapper.Map<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.ItemCodeCreation, EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities.ItemCodeCreation>(purchaseDbContext.GetReturnICbyId(Rowid));
                User.Data = data;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetReturnICbyId");
                throw;
            }
            return User;
        }
        /// <summary>
        /// Sends an edited item code to the context's UpdateICData. The reply is handled like
        /// SaveUnits: non-null means success.
        /// </summary>
        public ResponseResult<string> UpdateICData(ItemCodeCreation ic)
        {
            ResponseResult<string> response = new ResponseResult<string>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)ResponseHttpStatus.Ok,
                Data = null
            };
            string Msg = null;

            try
            {
                EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.ItemCodeCreation Data = Mapper.Map<ItemCodeCreation, EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.ItemCodeCreation>(ic);

                Msg = purchaseDbContext.UpdateICData(Data);
                response.Data = Msg;

                // As with the other non-null checks, an empty reply "" is still reported as a
                // successful update.
                if (Msg != null)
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
        /// Returns all item-code details with no filter, mapped to domain ItemCodeCreation.
        /// </summary>
        public ResponseResult<List<ItemCodeCreation>> GetItemcodedetails()
        {
            ResponseResult<List<ItemCodeCreation>> HSN = new ResponseResult<List<ItemCodeCreation>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)ResponseHttpStatus.Ok,
                Data = null
            };

            try
            {
                var data = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.ItemCodeCreation>, List<EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities.ItemCodeCreation>>(purchaseDbContext.GetItemcodedetails());
                HSN.Data = data;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetItemcodedetails");
                throw;
            }
            return HSN;
        }
        /// <summary>
        /// Returns all item category types, mapped to the domain ItemCategoryType.
        /// </summary>
        public ResponseResult<List<ItemCategoryType>> GetItemCategoryDetailsAll()
        {
            ResponseResult<List<ItemCategoryType>> response = new ResponseResult<List<ItemCategoryType>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)ResponseHttpStatus.Ok,
                Data = null
            };

            try
            {
                var data = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.ItemCategoryType>, List<EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities.ItemCategoryType>>(purchaseDbContext.GetItemCategoryDetailsAll());
                response.Data = data;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetItemCategoryDetailsAll");
                throw;
            }
            return response;
        }
        /// <summary>
        /// Filters the item-code grid by two codes, ICC and MGC, passed by position to the context
        /// in that order.
        /// </summary>
        public ResponseResult<List<ItemCodeCreation>> ViewItemCodesGridDetail(string ICC, string MGC)
        {
            ResponseResult<List<ItemCodeCreation>> HSN = new ResponseResult<List<ItemCodeCreation>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)ResponseHttpStatus.Ok,
                Data = null
            };

            try
            {
                var data = Mapper.Map<List<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.ItemCodeCreation>, List<EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities.ItemCodeCreation>>(purchaseDbContext.ViewItemCodesGridDetail(ICC, MGC));
                HSN.Data = data;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "ViewItemCodesGridDetail");
                throw;
            }
            return HSN;
        }
        /// <summary>
        /// Returns the string from the context for VendorCode. There is no mapping step because the
        /// value is already a string.
        /// </summary>
        public ResponseResult<string> GetDatebyVendorCode(string VendorCode)
        {
            var response = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = (int)ResponseHttpStatus.Ok,
                Data = null
            };
            try
            {
                // The value is stored as it comes, so a null from the context gives Data null.
                // IsSuccessful stays false either way.
                var data = purchaseDbContext.GetDatebyVendorCode(VendorCode);
                response.Data = data;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetDatebyVendorCode");
                throw;
            }

            return response;
        }
    }
}
