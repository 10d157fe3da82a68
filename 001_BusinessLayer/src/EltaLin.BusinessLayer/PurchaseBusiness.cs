/*
 * Exposes purchase-module operations on HSN records, HSN codes and categories, vendors, item
 * categories, cost centers and DCAS lists by wrapping calls to a PurchaseDataLayer instance in
 * ResponseResult envelopes. Every method follows one path: build an envelope with IsSuccessful
 * false and ResponseCode 200, translate between business and data-layer entity types with the
 * static AutoMapper Mapper, call the data-layer method of the same name, and put the result in
 * Data. Write methods turn the data layer's string reply into the success flag, while read methods
 * only fill Data. Read methods log exceptions through the log helper before rethrowing and write
 * methods rethrow without logging, so failures reach the caller as exceptions rather than inside
 * the envelope.
 */
using System;
using System.Collections.Generic;
using EltaLin.BusinessLayer.Interfaces;
using EltaLin.DataLayer;
using AutoMapper;
using EltaLin.BusinessLayer.DomainEntities;
using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities;
using Data_Entities = EltaLin.DataLayer.Data_Entities;

namespace EltaLin.BusinessLayer
{
    public partial class PurchaseBusiness : IPurchaseBusinessInterface
    {
        /// <summary>
        /// Data-access object created once per PurchaseBusiness instance; every method below goes
        /// through it, so all calls on one instance share it.
        /// </summary>
        private PurchaseDataLayer purchaseDbContext;
        /// <summary>
        /// Log helper used only by the read methods' catch blocks; the write methods never touch
        /// it.
        /// </summary>
        private INLogHelper _logHelper;
        /// <summary>
        /// Builds both dependencies directly, so each new PurchaseBusiness gets its own data-layer
        /// and log-helper objects, and none can be passed in from outside.
        /// </summary>
        public PurchaseBusiness()
        {
            purchaseDbContext = new PurchaseDataLayer();
            _logHelper = new NLogHelper();
        }
        /// <summary>
        /// Maps the business HSN to its data-layer type, saves it, and reports success only when
        /// the data layer's reply matches one exact string.
        /// </summary>
        public ResponseResult<string> SaveHSNDetails(HSN newhsndetails)
        {
            // Every envelope in this class starts as a failure with ResponseCode 200; no method
            // below ever changes ResponseCode or Message, so callers must read IsSuccessful and
            // Data instead.
            ResponseResult<string> _responseResult = new ResponseResult<string>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string _spCallResponse = "";
            try
            {
                // Mapper.Map uses AutoMapper's static configuration, which must hold a map from
                // the business HSN to the data-layer HSN; without one, Map throws and the catch
                // below rethrows.
                Data_Entities.PurchaseDataEntities.HSN mapToDataEntity = Mapper.Map<HSN, Data_Entities.PurchaseDataEntities.HSN>(newhsndetails);
                _spCallResponse = purchaseDbContext.SaveHSNDetails(mapToDataEntity);
                // The reply is returned in Data whether or not it counts as success, so callers
                // can still see the data layer's text when IsSuccessful stays false.
                _responseResult.Data = _spCallResponse;


                // An exact, case-sensitive comparison: a reply of "Successfull" sets IsSuccessful
                // true, while "Successful" (one l), any other text, or null leaves it false.
                if (_spCallResponse == "Successfull")
                {
                    _responseResult.IsSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                // Rethrows with the original stack trace and logs nothing, so the caller receives
                // the data-layer or mapping exception unchanged.
                throw;
            }

            return _responseResult;
        }
        /// <summary>
        /// Fetches the HSN records tied to the given role id and maps the data-layer list to
        /// business HSN objects; IsSuccessful is never set here, so callers should check Data.
        /// </summary>
        public ResponseResult<List<HSN>> GetVerificationhsnDetails(string RoleId)
        {
            ResponseResult<List<HSN>> _responseResult = new ResponseResult<List<HSN>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {

                // AutoMapper maps the data-layer list element by element, so the mapped list has
                // one business HSN for each row the data layer returned.
                List<HSN> mapToDataEntity = Mapper.Map<List<Data_Entities.PurchaseDataEntities.HSN>, List<HSN>>(purchaseDbContext.GetVerificationhsnDetails(RoleId));

                _responseResult.Data = mapToDataEntity;


            }
            catch (Exception ex)
            {
                //Logging Exception
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, 0.ToString(), _businessLayer + "GetVerificationhsnDetails");
                // Logging runs first so the failure is recorded under the class prefix plus this
                // method's name; the exception still propagates to the caller.
                throw;
            }

            return _responseResult;
        }
        /// <summary>
        /// Looks up HSN verification rows by row id and returns them as a list, even though a
        /// single id is passed.
        /// </summary>
        public ResponseResult<List<HSN>> GethsnverificationbyId(string Rowid)
        {
            ResponseResult<List<HSN>> _responseResult = new ResponseResult<List<HSN>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {

                // The row id string goes to the data layer unchanged; no format or emptiness check
                // happens here.
                List<HSN> mapToDataEntity = Mapper.Map<List<Data_Entities.PurchaseDataEntities.HSN>, List<HSN>>(purchaseDbContext.GethsnverificationbyId(Rowid));

                _responseResult.Data = mapToDataEntity;


            }
            catch (Exception ex)
            {
                //Logging Exception
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, 0.ToString(), _businessLayer + "GethsnverificationbyId");
                throw;
            }

            return _responseResult;
        }
        /// <summary>
        /// Maps the HSN to its data-layer form and submits it for verification; unlike
        /// SaveHSNDetails, success means the data layer returned any non-null reply.
        /// </summary>
        public ResponseResult<string> Verifyhsn(HSN hsn)
        {
            ResponseResult<string> _responseResult = new ResponseResult<string>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            // Starts as null so that, if the data-layer call returned nothing, the non-null check
            // below keeps IsSuccessful false.
            string _spCallResponse = null;
            try
            {
                Data_Entities.PurchaseDataEntities.HSN mapToDataEntity = Mapper.Map<HSN, Data_Entities.PurchaseDataEntities.HSN>(hsn);
                _spCallResponse = purchaseDbContext.Verifyhsn(mapToDataEntity);
                _responseResult.Data = _spCallResponse;


                // Any non-null reply counts as success, including an empty string or an error
                // message returned as text; only a null reply leaves the flag false.
                if (_spCallResponse != null)
                {
                    _responseResult.IsSuccessful = true;
                }
            }

            catch (Exception ex)
            {
                throw;
            }

            return _responseResult;
        }
        /// <summary>
        /// Returns one HSN for the given row id rather than a list, mapped from the single
        /// data-layer entity.
        /// </summary>
        public ResponseResult<HSN> GetReturnHSNbyId(string Rowid)
        {
            ResponseResult<HSN> _responseResult = new ResponseResult<HSN>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {

                // If the data layer returns null for an unknown id, Data ends up holding whatever
                // AutoMapper produces for a null source rather than an exception being raised
                // here.
                HSN mapToDataEntity = Mapper.Map<Data_Entities.PurchaseDataEntities.HSN, HSN>(purchaseDbContext.GetReturnHSNbyId(Rowid));

                _responseResult.Data = mapToDataEntity;


            }
            catch (Exception ex)
            {
                //Logging Exception
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, 0.ToString(), _businessLayer + "GetReturnHSNbyId");
                throw;
            }

            return _responseResult;
        }
        /// <summary>
        /// Sends the edited HSN to the data layer for update, using the same non-null success rule
        /// as Verifyhsn.
        /// </summary>
        public ResponseResult<string> UpdateHSNData(HSN hsn)
        {
            ResponseResult<string> _responseResult = new ResponseResult<string>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string _spCallResponse = null;
            try
            {
                Data_Entities.PurchaseDataEntities.HSN mapToDataEntity = Mapper.Map<HSN, Data_Entities.PurchaseDataEntities.HSN>(hsn);
                _spCallResponse = purchaseDbContext.UpdateHSNData(mapToDataEntity);
                _responseResult.Data = _spCallResponse;


                // A reply of "0", "", or any other text still sets IsSuccessful true; only null
                // means failure.
                if (_spCallResponse != null)
                {
                    _responseResult.IsSuccessful = true;
                }
            }

            catch (Exception ex)
            {
                throw;
            }

            return _responseResult;
        }
        /// <summary>
        /// Returns the full HSN code list; it takes no filter and passes nothing to the data layer.
        /// </summary>
        public ResponseResult<List<HSNcodes>> GetHSNCodes()
        {
            ResponseResult<List<HSNcodes>> _responseResult = new ResponseResult<List<HSNcodes>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {

                // Uses a separate HSNcodes mapping pair, so AutoMapper needs a map for that type
                // in addition to the HSN map.
                List<HSNcodes> mapToDataEntity = Mapper.Map<List<Data_Entities.PurchaseDataEntities.HSNcodes>, List<HSNcodes>>(purchaseDbContext.GetHSNCodes());

                _responseResult.Data = mapToDataEntity;


            }
            catch (Exception ex)
            {
                //Logging Exception
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, 0.ToString(), _businessLayer + "GetHSNCodes");
                throw;
            }

            return _responseResult;
        }
        /// <summary>
        /// Fetches HSN details for the given id and maps them to a business list; the id is
        /// forwarded unchecked.
        /// </summary>
        public ResponseResult<List<HSN>> GetHSNDetails(string Id)
        {
            ResponseResult<List<HSN>> _responseResult = new ResponseResult<List<HSN>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {

                // An empty data-layer list maps to an empty list, so Data is an empty list, not
                // null, when nothing matches.
                List<HSN> mapToDataEntity = Mapper.Map<List<Data_Entities.PurchaseDataEntities.HSN>, List<HSN>>(purchaseDbContext.GetHSNDetails(Id));

                _responseResult.Data = mapToDataEntity;


            }
            catch (Exception ex)
            {
                //Logging Exception
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, 0.ToString(), _businessLayer + "GetHSNDetails");
                throw;
            }

            return _responseResult;
        }
        /// <summary>
        /// Saves a new vendor by mapping it to the data-layer Vendor; success follows the non-null
        /// reply rule.
        /// </summary>
        public ResponseResult<string> SaveNewVendor(Vendor vendor)
        {
            ResponseResult<string> _responseResult = new ResponseResult<string>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            // The empty-string start value is always overwritten by the data-layer reply before
            // the check, so it never decides the result.
            string _spCallResponse = "";
            try
            {
                Data_Entities.PurchaseDataEntities.Vendor mapToDataEntity = Mapper.Map<Vendor, Data_Entities.PurchaseDataEntities.Vendor>(vendor);
                _spCallResponse = purchaseDbContext.SaveNewVendor(mapToDataEntity);
                _responseResult.Data = _spCallResponse;


                // A null reply from the data layer is the only case where IsSuccessful stays false
                // after a completed call.
                if (_spCallResponse != null)
                {
                    _responseResult.IsSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                throw;
            }

            return _responseResult;
        }

        /// <summary>
        /// Returns every vendor the data layer reports, mapped to business Vendor objects, with no
        /// filtering here.
        /// </summary>
        public ResponseResult<List<Vendor>> GetAllVendors()
        {
            ResponseResult<List<Vendor>> _responseResult = new ResponseResult<List<Vendor>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {

                // The Vendor mapping pair used here is the same one used in the opposite direction
                // by the vendor write methods, so AutoMapper needs maps for both directions.
                List<Vendor> mapToDataEntity = Mapper.Map<List<Data_Entities.PurchaseDataEntities.Vendor>, List<Vendor>>(purchaseDbContext.GetAllVendors());

                _responseResult.Data = mapToDataEntity;


            }
            catch (Exception ex)
            {
                //Logging Exception
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, 0.ToString(), _businessLayer + "GetAllVendors");
                throw;
            }

            return _responseResult;
        }

        /// <summary>
        /// Lists the vendors awaiting verification for the given role id; the id is a string here
        /// but an int in GetVerificationVendorbyCode.
        /// </summary>
        public ResponseResult<List<Vendor>> GetVerificationVendor(string RoleId)
        {
            ResponseResult<List<Vendor>> _responseResult = new ResponseResult<List<Vendor>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {

                List<Vendor> mapToDataEntity = Mapper.Map<List<Data_Entities.PurchaseDataEntities.Vendor>, List<Vendor>>(purchaseDbContext.GetVerificationVendor(RoleId));

                _responseResult.Data = mapToDataEntity;


            }
            catch (Exception ex)
            {
                //Logging Exception
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, 0.ToString(), _businessLayer + "GetVerificationVendor");
                throw;
            }

            return _responseResult;
        }

        /// <summary>
        /// Looks up a single vendor by vendor code within a role, returning one mapped Vendor in
        /// Data.
        /// </summary>
        public ResponseResult<Vendor> GetVerificationVendorbyCode(string VendorCode, int RoleId)
        {
            ResponseResult<Vendor> _responseResult = new ResponseResult<Vendor>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {

                // Both arguments go to the data layer as given; a code that matches nothing leaves
                // Data as AutoMapper's mapping of a null source.
                Vendor mapToDataEntity = Mapper.Map<Data_Entities.PurchaseDataEntities.Vendor, Vendor>(purchaseDbContext.GetVerificationVendorbyCode(VendorCode, RoleId));

                _responseResult.Data = mapToDataEntity;


            }
            catch (Exception ex)
            {
                //Logging Exception
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, 0.ToString(), _businessLayer + "GetVerificationVendorbyCode");
                throw;
            }

            return _responseResult;
        }
        /// <summary>
        /// Submits the vendor for approval; the data layer's reply goes to Data, and any non-null
        /// reply sets IsSuccessful.
        /// </summary>
        public ResponseResult<string> ApproveVendor(Vendor apprVendor)
        {
            ResponseResult<string> _responseResult = new ResponseResult<string>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string _spCallResponse = "";
            try
            {
                Data_Entities.PurchaseDataEntities.Vendor mapToDataEntity = Mapper.Map<Vendor, Data_Entities.PurchaseDataEntities.Vendor>(apprVendor);
                _spCallResponse = purchaseDbContext.ApproveVendor(mapToDataEntity);
                _responseResult.Data = _spCallResponse;


                // Both approval and rejection outcomes, if they come back as text, would count as
                // success here; callers that need the outcome must read Data.
                if (_spCallResponse != null)
                {
                    _responseResult.IsSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                throw;
            }

            return _responseResult;
        }
        /// <summary>
        /// Despite the parameter name, this performs an update through the data layer's
        /// UpdateVendor and uses the same non-null success rule as ApproveVendor.
        /// </summary>
        public ResponseResult<string> UpdateVendor(Vendor apprVendor)
        {
            ResponseResult<string> _responseResult = new ResponseResult<string>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string _spCallResponse = "";
            try
            {
                Data_Entities.PurchaseDataEntities.Vendor mapToDataEntity = Mapper.Map<Vendor, Data_Entities.PurchaseDataEntities.Vendor>(apprVendor);
                _spCallResponse = purchaseDbContext.UpdateVendor(mapToDataEntity);
                _responseResult.Data = _spCallResponse;


                if (_spCallResponse != null)
                {
                    _responseResult.IsSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                throw;
            }

            return _responseResult;
        }

        /// <summary>
        /// Returns the vendor list the data layer provides for SPPO, mapped to business Vendor
        /// objects.
        /// </summary>
        public ResponseResult<List<Vendor>> GetVendorsForSPPO()
        {
            ResponseResult<List<Vendor>> _responseResult = new ResponseResult<List<Vendor>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {

                List<Vendor> mapToDataEntity = Mapper.Map<List<Data_Entities.PurchaseDataEntities.Vendor>, List<Vendor>>(purchaseDbContext.GetVendorsForSPPO());

                _responseResult.Data = mapToDataEntity;


            }
            catch (Exception ex)
            {
                //Logging Exception
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, 0.ToString(), _businessLayer + "GetVendorsForSPPO");
                throw;
            }

            return _responseResult;
        }
        /// <summary>
        /// Unlike the other reads, this returns data-layer CostCenter entities directly, so callers
        /// depend on the data-layer type.
        /// </summary>
        public ResponseResult<List<Data_Entities.CostCenter>> GetBudgetCCForSPPO()
        {
            ResponseResult<List<Data_Entities.CostCenter>> _responseResult = new ResponseResult<List<Data_Entities.CostCenter>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {

                // Maps the data-layer CostCenter list onto the same type, so AutoMapper needs a
                // CostCenter-to-CostCenter map configured.
                List<Data_Entities.CostCenter> mapToDataEntity = Mapper.Map<List<Data_Entities.CostCenter>, List<Data_Entities.CostCenter>>(purchaseDbContext.GetBudgetCCForSPPO());

                _responseResult.Data = mapToDataEntity;


            }
            catch (Exception ex)
            {
                //Logging Exception
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, 0.ToString(), _businessLayer + "GetBudgetCCForSPPO");
                throw;
            }

            return _responseResult;
        }


        /// <summary>
        /// Returns the HSN category list with no filter, mapped through the HSNCategory type pair.
        /// </summary>
        public ResponseResult<List<HSNCategory>> GetHSNCategory()
        {
            ResponseResult<List<HSNCategory>> _responseResult = new ResponseResult<List<HSNCategory>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {

                List<HSNCategory> mapToDataEntity = Mapper.Map<List<Data_Entities.PurchaseDataEntities.HSNCategory>, List<HSNCategory>>(purchaseDbContext.GetHSNCategory());

                _responseResult.Data = mapToDataEntity;


            }
            catch (Exception ex)
            {
                //Logging Exception
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, 0.ToString(), _businessLayer + "GetHSNCategory");
                throw;
            }

            return _responseResult;
        }

        /// <summary>
        /// Returns item category types from the data layer's GetitemcategoryDetails;
        /// GetitemcategoryDetailsfill below returns the same type from a different data-layer call.
        /// </summary>
        public ResponseResult<List<ItemCategoryType>> GetitemcategoryDetails()
        {
            ResponseResult<List<ItemCategoryType>> _responseResult = new ResponseResult<List<ItemCategoryType>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {

                List<ItemCategoryType> mapToDataEntity = Mapper.Map<List<Data_Entities.PurchaseDataEntities.ItemCategoryType>, List<ItemCategoryType>>(purchaseDbContext.GetitemcategoryDetails());

                _responseResult.Data = mapToDataEntity;


            }
            catch (Exception ex)
            {
                //Logging Exception
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, 0.ToString(), _businessLayer + "GetitemcategoryDetails");
                throw;
            }

            return _responseResult;
        }

        /// <summary>
        /// Saves an item-code creation record through the data layer's SaveItemCategory, with
        /// success meaning a non-null reply.
        /// </summary>
        public ResponseResult<string> SaveItemCategory(ItemCodeCreation Cat)
        {
            ResponseResult<string> _responseResult = new ResponseResult<string>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string _spCallResponse = null;
            try
            {
                Data_Entities.PurchaseDataEntities.ItemCodeCreation mapToDataEntity = Mapper.Map<ItemCodeCreation, Data_Entities.PurchaseDataEntities.ItemCodeCreation>(Cat);
                _spCallResponse = purchaseDbContext.SaveItemCategory(mapToDataEntity);
                _responseResult.Data = _spCallResponse;


                // The reply text stays in Data even on success, so callers can show whatever the
                // data layer returned.
                if (_spCallResponse != null)
                {
                    _responseResult.IsSuccessful = true;
                }
            }

            catch (Exception ex)
            {
                throw;
            }

            return _responseResult;
        }

        /// <summary>
        /// Same mapping and envelope as GetitemcategoryDetails, but sourced from the data layer's
        /// separate fill method.
        /// </summary>
        public ResponseResult<List<ItemCategoryType>> GetitemcategoryDetailsfill()
        {
            ResponseResult<List<ItemCategoryType>> _responseResult = new ResponseResult<List<ItemCategoryType>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {

                List<ItemCategoryType> mapToDataEntity = Mapper.Map<List<Data_Entities.PurchaseDataEntities.ItemCategoryType>, List<ItemCategoryType>>(purchaseDbContext.GetitemcategoryDetailsfill());

                _responseResult.Data = mapToDataEntity;


            }
            catch (Exception ex)
            {
                //Logging Exception
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, 0.ToString(), _businessLayer + "GetitemcategoryDetailsfill");
                throw;
            }

            return _responseResult;
        }

        /// <summary>
        /// Fetches DCAS rows for the given id and maps them to business DCAS objects; IsSuccessful
        /// stays false as in every read here.
        /// </summary>
        public ResponseResult<List<DCAS>> GetDcas(string Id)
        {
            ResponseResult<List<DCAS>> _responseResult = new ResponseResult<List<DCAS>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {

                // The id string is forwarded unchanged, and an empty result maps to an empty list
                // in Data.
                List<DCAS> mapToDataEntity = Mapper.Map<List<Data_Entities.PurchaseDataEntities.DCAS>, List<DCAS>>(purchaseDbContext.GetDcas(Id));

                _responseResult.Data = mapToDataEntity;


            }
            catch (Exception ex)
            {
                //Logging Exception
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, 0.ToString(), _businessLayer + "GetDcas");
                throw;
            }

            // Reached only when no exception was thrown, since the catch block always rethrows.
            return _responseResult;
        }



    }
}
