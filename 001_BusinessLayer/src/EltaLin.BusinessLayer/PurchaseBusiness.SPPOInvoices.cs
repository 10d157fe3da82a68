/*
 * Exposes supplier purchase-order invoice and payment operations to callers by wrapping each
 * purchaseDbContext call in a ResponseResult envelope. Write methods map a domain entity to its
 * data-layer counterpart with AutoMapper, pass it to the context, and put the returned string in
 * Data. They mark success only when that string is non-null. Read methods call the context first,
 * map its result back to domain types, and put it in Data, logging through _logHelper before
 * rethrowing any exception. The methods share only the injected purchaseDbContext, _logHelper and
 * _businessLayer members, so they can be called in any order.
 */
using AutoMapper;
using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities;
using EltaLin.BusinessLayer.Interfaces;
using EltaLin.DataLayer;
using System;
using System.Collections.Generic;

namespace EltaLin.BusinessLayer
{   
        public partial class PurchaseBusiness : IPurchaseBusinessInterface
        {
            /// <summary>
            /// Saves a new invoice. The returned string comes straight from
            /// purchaseDbContext.SaveNewSPPOInvoice and is placed in Data unchanged.
            /// </summary>
            public ResponseResult<string> SaveNewSPPOInvoice(SPPOInvoice InvData)
            {
            // The envelope starts as a failure with ResponseCode 200. ResponseCode is never
            // changed afterwards, so callers must check IsSuccessful rather than the code.
            ResponseResult<string> rgholidays = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            // This starting value is always overwritten by the context call before it is read. If
            // that call throws, the value is never used.
            string response = "";
            try
            {
                // Uses the static AutoMapper Mapper, so a map from the domain SPPOInvoice to the
                // data-layer SPPOInvoice has to be configured before this runs, or the call
                // throws.
                var _Invdata = Mapper.Map<SPPOInvoice, DataLayer.Data_Entities.PurchaseDataEntities.SPPOInvoice>(InvData);
                response = purchaseDbContext.SaveNewSPPOInvoice(_Invdata);
                rgholidays.Data = response;
                // Only null counts as failure. If the context returns "", Data becomes "" and
                // IsSuccessful becomes true. If it returns null, Data is null and IsSuccessful
                // stays false.
                if (response != null)
                {
                    rgholidays.IsSuccessful = true;
                }
                return rgholidays;
            }
            catch (Exception)
            {
                // A bare throw rethrows with the original stack trace. Unlike the read methods,
                // nothing is logged here, so the caller is responsible for logging a failed save.
                throw;
            }
        }


            /// <summary>
            /// Lists the invoices the context returns for RoleId, mapped element by element to
            /// domain SPPOInvoice objects.
            /// </summary>
            public ResponseResult<List<SPPOInvoice>> GetVerificationSPPOInvoice(int RoleId)
        {
            ResponseResult<List<SPPOInvoice>> rgholidays = new ResponseResult<List<SPPOInvoice>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {
                // The context query runs first, and its whole list is then mapped. A failure in
                // either step lands in the same catch block.
                List<SPPOInvoice> InvData = Mapper.Map<List<DataLayer.Data_Entities.PurchaseDataEntities.SPPOInvoice>, List<SPPOInvoice>>(purchaseDbContext.GetVerificationSPPOInvoice(RoleId));
                // Only Data is filled. IsSuccessful keeps its initial false even when rows are
                // found, so callers read the outcome from Data.
                rgholidays.Data = InvData;
            }
            catch (Exception ex)
            {
                // The log entry's location is _businessLayer joined to a hard-coded method name.
                // Renaming the method needs the same change in this string to keep logs
                // searchable.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVerificationSPPOInvoice");
                throw;
            }
            // Reached only when no exception was thrown, because every catch in this file ends in
            // throw.
            return rgholidays;
        }


        /// <summary>
        /// Fetches a single invoice by its number and returns the mapped domain object in Data.
        /// </summary>
        public ResponseResult<SPPOInvoice> GetSPPOInvoiceByNo(string InvoiceNo)
        {
            ResponseResult<SPPOInvoice> rgholidays = new ResponseResult<SPPOInvoice>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {
                // Whatever the context returns for InvoiceNo is mapped as a single object.
                // IsSuccessful is not set, so a missing invoice is seen only through Data.
                SPPOInvoice InvData = Mapper.Map<DataLayer.Data_Entities.PurchaseDataEntities.SPPOInvoice, SPPOInvoice>(purchaseDbContext.GetSPPOInvoiceByNo(InvoiceNo));
                rgholidays.Data = InvData;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetSPPOInvoiceByNo");
                throw;
            }
            return rgholidays;
        }

            /// <summary>
            /// Approves an invoice by passing the mapped entity to
            /// purchaseDbContext.ApproveSPPOInvoice. Success follows the same non-null rule as
            /// SaveNewSPPOInvoice.
            /// </summary>
            public ResponseResult<string> ApproveSPPOInvoice(SPPOInvoice InvData)
            {
                ResponseResult<string> rgholidays = new ResponseResult<string>
                {
                    IsSuccessful = false,
                    Message = null,
                    ResponseCode = 200,
                    Data = null
                };
                string response = "";
                try
                {
                    var _Invdata = Mapper.Map<SPPOInvoice, DataLayer.Data_Entities.PurchaseDataEntities.SPPOInvoice>(InvData);
                    // The approval result string is passed back as Data without inspection. Any
                    // empty or message-like value still counts as success.
                    response = purchaseDbContext.ApproveSPPOInvoice(_Invdata);
                    rgholidays.Data = response;
                    if (response != null)
                    {
                        rgholidays.IsSuccessful = true;
                    }
                    return rgholidays;
                }
                catch (Exception)
                {
                    // Rethrows without logging, matching the other write methods.
                    throw;
                }
            }


            /// <summary>
            /// Updates an invoice through purchaseDbContext.UpdateSPPOInvoice. A non-null reply
            /// sets IsSuccessful to true, and "" also counts as success.
            /// </summary>
            public ResponseResult<string> UpdateSPPOInvoice(SPPOInvoice InvData)
            {
                ResponseResult<string> rgholidays = new ResponseResult<string>
                {
                    IsSuccessful = false,
                    Message = null,
                    ResponseCode = 200,
                    Data = null
                };
                string response = "";
                try
                {
                    var _Invdata = Mapper.Map<SPPOInvoice, DataLayer.Data_Entities.PurchaseDataEntities.SPPOInvoice>(InvData);
                    // The whole mapped entity is sent, so every mapped field of InvData reaches
                    // the context, not just the changed ones.
                    response = purchaseDbContext.UpdateSPPOInvoice(_Invdata);
                    rgholidays.Data = response;
                    if (response != null)
                    {
                        rgholidays.IsSuccessful = true;
                    }
                    return rgholidays;
                }
                catch (Exception)
                {
                    throw;
                }
            }

            /// <summary>
            /// Fetches a single UserData record for a role and user pair. The arguments go to the
            /// context in the same order, Roleid then Userid.
            /// </summary>
            public ResponseResult<UserData> GetSPPOCCbyUser(int Roleid, int Userid)
        {
            ResponseResult<UserData> rgholidays = new ResponseResult<UserData>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {
                // Mapping goes from the data-layer UserData to the domain UserData. Both maps must
                // be configured for the call to succeed.
                UserData InvData = Mapper.Map<DataLayer.Data_Entities.PurchaseDataEntities.UserData, UserData>(purchaseDbContext.GetSPPOCCbyUser(Roleid, Userid));
                rgholidays.Data = InvData;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetSPPOCCbyUser");
                throw;
            }
            return rgholidays;
        }
        /// <summary>
        /// Returns the payment types the context lists for VendorType, mapped to domain
        /// SPPOPaymentTypes objects.
        /// </summary>
        public ResponseResult<List<SPPOPaymentTypes>> GetSPPOPaymentTypes(string VendorType)
        {
            ResponseResult<List<SPPOPaymentTypes>> rgholidays = new ResponseResult<List<SPPOPaymentTypes>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {
                // The mapped list is stored as Data. IsSuccessful stays false here too.
                List<SPPOPaymentTypes> InvData = Mapper.Map<List<DataLayer.Data_Entities.PurchaseDataEntities.SPPOPaymentTypes>, List<SPPOPaymentTypes>>(purchaseDbContext.GetSPPOPaymentTypes(VendorType));
                rgholidays.Data = InvData;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetSPPOPaymentTypes");
                throw;
            }
            return rgholidays;
        }

        /// <summary>
        /// Lists vendors matching both a vendor type and a payment type. The context receives them
        /// in that order.
        /// </summary>
        public ResponseResult<List<Vendor>> GetSPPOPaymentVendor(string VendorType, string PaymentType)
        {
            ResponseResult<List<Vendor>> rgholidays = new ResponseResult<List<Vendor>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {
                // Each data-layer Vendor is mapped to a domain Vendor. An exception in the query
                // or the mapping is logged under GetSPPOPaymentVendor and rethrown.
                List<Vendor> InvData = Mapper.Map<List<DataLayer.Data_Entities.PurchaseDataEntities.Vendor>, List<Vendor>>(purchaseDbContext.GetSPPOPaymentVendor(VendorType, PaymentType));
                rgholidays.Data = InvData;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetSPPOPaymentVendor");
                throw;
            }
            return rgholidays;
            
        }

        /// <summary>
        /// Lists PO numbers for payment, filtered by VendorCode, VendorType and PaymentType. The
        /// three strings are passed positionally, so swapping arguments silently changes the
        /// filter.
        /// </summary>
        public ResponseResult<List<PONumbers>> GetPOForPayment(string VendorCode, string VendorType,string PaymentType)
        {
            ResponseResult<List<PONumbers>> rgholidays = new ResponseResult<List<PONumbers>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {
                List<PONumbers> InvData = Mapper.Map<List<DataLayer.Data_Entities.PurchaseDataEntities.PONumbers>, List<PONumbers>>(purchaseDbContext.GetPOForPayment(VendorCode,VendorType,PaymentType));
                rgholidays.Data = InvData;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetPOForPayment");
                throw;
            }
            return rgholidays;
        }

        /// <summary>
        /// Returns SPPOInvoice rows for one vendor, PO number and payment type. It reuses the
        /// invoice domain type rather than a payment type.
        /// </summary>
        public ResponseResult<List<SPPOInvoice>> GetInvoiceDataForPayment(string VendorCode, string PONo, string PayType)
        {
            ResponseResult<List<SPPOInvoice>> rgholidays = new ResponseResult<List<SPPOInvoice>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {
                // The context result is mapped to a list of domain invoices. This uses the same
                // map pair as GetVerificationSPPOInvoice.
                List<SPPOInvoice> InvData = Mapper.Map<List<DataLayer.Data_Entities.PurchaseDataEntities.SPPOInvoice>, List<SPPOInvoice>>(purchaseDbContext.GetInvoiceDataForPayment(VendorCode, PONo, PayType));
                rgholidays.Data = InvData;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetInvoiceDataForPayment");
                throw;
            }
            return rgholidays;
        }

        /// <summary>
        /// Lists the tax deduction detail rows the context returns for one invoice number.
        /// </summary>
        public ResponseResult<List<InvoiceTaxDeductionDetails>> GetInvoiceTaxDeduction(string InvoiceNo)
        {
            ResponseResult<List<InvoiceTaxDeductionDetails>> rgholidays = new ResponseResult<List<InvoiceTaxDeductionDetails>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {
                // Each data-layer InvoiceTaxDeductionDetails is mapped to its domain counterpart,
                // and the resulting list is placed in Data.
                List<InvoiceTaxDeductionDetails> InvData = Mapper.Map<List<DataLayer.Data_Entities.PurchaseDataEntities.InvoiceTaxDeductionDetails>, List<InvoiceTaxDeductionDetails>>(purchaseDbContext.GetInvoiceTaxDeduction(InvoiceNo));
                rgholidays.Data = InvData;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetInvoiceTaxDeduction");
                throw;
            }
            return rgholidays;
        }
            /// <summary>
            /// Fetches a single SPPOInvoicePayment for a PO number and invoice number. The context
            /// receives PONumber first, then InvNumber.
            /// </summary>
            public ResponseResult<SPPOInvoicePayment> GetAdvancebyPO(string PONumber, string InvNumber)
        {
            ResponseResult<SPPOInvoicePayment> rgholidays = new ResponseResult<SPPOInvoicePayment>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {
                // The single payment object is mapped back to the domain type. IsSuccessful is
                // left false whatever the context returns.
                SPPOInvoicePayment InvData = Mapper.Map<DataLayer.Data_Entities.PurchaseDataEntities.SPPOInvoicePayment, SPPOInvoicePayment>(purchaseDbContext.GetAdvancebyPO(PONumber, InvNumber));
                rgholidays.Data = InvData;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetAdvancebyPO");
                throw;
            }
            return rgholidays;
        }

        /// <summary>
        /// Saves an invoice payment through purchaseDbContext.SaveNewSPPOInvoicePayment. It uses
        /// the same non-null success rule as the invoice save.
        /// </summary>
        public ResponseResult<string> SaveNewSPPOInvoicePayment(SPPOInvoicePayment payData)
        {
            ResponseResult<string> rgholidays = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string response = "";
            try
            {
                // The domain SPPOInvoicePayment is mapped to the data-layer payment entity. The
                // advance, retention and hold saves use the same mapping.
                var _Invdata = Mapper.Map<SPPOInvoicePayment, DataLayer.Data_Entities.PurchaseDataEntities.SPPOInvoicePayment>(payData);
                response = purchaseDbContext.SaveNewSPPOInvoicePayment(_Invdata);
                rgholidays.Data = response;
                if (response != null)
                {
                    rgholidays.IsSuccessful = true;
                }
                return rgholidays;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Saves an advance payment. The flow matches SaveNewSPPOInvoicePayment, and only the
        /// context method called differs.
        /// </summary>
        public ResponseResult<string> SaveNewSPPOAdvancePayment(SPPOInvoicePayment payData)
        {
            ResponseResult<string> rgholidays = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string response = "";
            try
            {
                var _Invdata = Mapper.Map<SPPOInvoicePayment, DataLayer.Data_Entities.PurchaseDataEntities.SPPOInvoicePayment>(payData);
                // Whatever string the advance save returns becomes Data. Any non-null value counts
                // as success.
                response = purchaseDbContext.SaveNewSPPOAdvancePayment(_Invdata);
                rgholidays.Data = response;
                if (response != null)
                {
                    rgholidays.IsSuccessful = true;
                }
                return rgholidays;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Saves a retention payment with the same envelope and non-null success rule as the other
        /// payment saves.
        /// </summary>
        public ResponseResult<string> SaveNewSPPORetentionPayment(SPPOInvoicePayment payData)
        {
            ResponseResult<string> rgholidays = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string response = "";
            try
            {
                // The source type is written with its full domain namespace. The target is the
                // same data-layer SPPOInvoicePayment used by the other saves.
                var _Invdata = Mapper.Map<DomainEntities.PurchaseDomainEntities.SPPOInvoicePayment, DataLayer.Data_Entities.PurchaseDataEntities.SPPOInvoicePayment>(payData);
                response = purchaseDbContext.SaveNewSPPORetentionPayment(_Invdata);
                rgholidays.Data = response;
                if (response != null)
                {
                    rgholidays.IsSuccessful = true;
                }
                return rgholidays;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Saves a hold payment. The mapped entity goes to
        /// purchaseDbContext.SaveNewSPPOHoldPayment, and its string reply decides IsSuccessful.
        /// </summary>
        public ResponseResult<string> SaveNewSPPOHoldPayment(SPPOInvoicePayment payData)
        {
            ResponseResult<string> rgholidays = new ResponseResult<string>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string response = "";
            try
            {
                var _Invdata = Mapper.Map<SPPOInvoicePayment, DataLayer.Data_Entities.PurchaseDataEntities.SPPOInvoicePayment>(payData);
                response = purchaseDbContext.SaveNewSPPOHoldPayment(_Invdata);
                rgholidays.Data = response;
                if (response != null)
                {
                    rgholidays.IsSuccessful = true;
                }
                return rgholidays;
            }
            catch (Exception)
            {
                // Rethrows without logging, like every write method in this file.
                throw;
            }
        }

        /// <summary>
        /// Lists payments the context returns for a role and a pay type, mapped to domain
        /// SPPOInvoicePayment objects.
        /// </summary>
        public ResponseResult<List<SPPOInvoicePayment>> GetVerificationInvoiceAdvancePay(int Roleid, string paytype)
        {
            ResponseResult<List<SPPOInvoicePayment>> rgholidays = new ResponseResult<List<SPPOInvoicePayment>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {
                // Roleid and paytype are passed in that order. The list mapping turns each
                // data-layer payment into a domain one.
                List<SPPOInvoicePayment> InvData = Mapper.Map<List<DataLayer.Data_Entities.PurchaseDataEntities.SPPOInvoicePayment>, List<SPPOInvoicePayment>>(purchaseDbContext.GetVerificationInvoiceAdvancePay(Roleid, paytype));
                rgholidays.Data = InvData;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVerificationInvoiceAdvancePay");
                throw;
            }
            return rgholidays;
        }

        /// <summary>
        /// Takes no filter and returns every supplier payment type the context supplies. It uses
        /// the same element type as GetSPPOPaymentTypes.
        /// </summary>
        public ResponseResult<List<SPPOPaymentTypes>> GetSupplierPaymentTypes()
        {
            ResponseResult<List<SPPOPaymentTypes>> rgholidays = new ResponseResult<List<SPPOPaymentTypes>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {
                // The parameterless context call is made first, then its list is mapped. Failures
                // are logged under GetSupplierPaymentTypes.
                List<SPPOPaymentTypes> InvData = Mapper.Map<List<DataLayer.Data_Entities.PurchaseDataEntities.SPPOPaymentTypes>, List<SPPOPaymentTypes>>(purchaseDbContext.GetSupplierPaymentTypes());
                rgholidays.Data = InvData;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetSupplierPaymentTypes");
                throw;
            }
            return rgholidays;
        }

        /// <summary>
        /// Lists payments the context returns for a role, mapped into domain payment objects.
        /// </summary>
        public ResponseResult<List<SPPOInvoicePayment>> GetVerificationVendorPayments(int Roleid)
        {
            ResponseResult<List<SPPOInvoicePayment>> rgholidays = new ResponseResult<List<SPPOInvoicePayment>>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                // This uses the same list mapping as GetVerificationInvoiceAdvancePay but with no
                // pay type argument.
                List<SPPOInvoicePayment> InvData = Mapper.Map<List<DataLayer.Data_Entities.PurchaseDataEntities.SPPOInvoicePayment>, List<SPPOInvoicePayment>>(purchaseDbContext.GetVerificationVendorPayments(Roleid));
                rgholidays.Data = InvData;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVerificationVendorPayments");
                throw;
            }
            return rgholidays;
        }

            /// <summary>
            /// Fetches a single payment identified by reference number, transaction type and vendor
            /// code. The context receives them in that order.
            /// </summary>
            public ResponseResult<SPPOInvoicePayment> GetVerificationVendorPaybyRefno(string Refno,string Transtype,string Vendorcode)
        {
            ResponseResult<SPPOInvoicePayment> rgholidays = new ResponseResult<SPPOInvoicePayment>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {
                // The single data-layer payment is mapped to the domain type. IsSuccessful is not
                // set, so callers check Data for a result.
                SPPOInvoicePayment InvData = Mapper.Map<DataLayer.Data_Entities.PurchaseDataEntities.SPPOInvoicePayment, SPPOInvoicePayment>(purchaseDbContext.GetVerificationVendorPaybyRefno(Refno, Transtype, Vendorcode));
                rgholidays.Data = InvData;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVerificationVendorPaybyRefno");
                throw;
            }
            // Returned only after a successful query and mapping. Any exception has already been
            // logged and rethrown.
            return rgholidays;
        }

    }

}
