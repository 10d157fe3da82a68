/*
 * Exposes the employee asset allocation, deallocation and TDS (tax deducted at source) payment
 * operations by wrapping calls on purchaseDbContext in ResponseResult envelopes. Each read method
 * passes its filter arguments straight through, maps the returned data-layer entities to the
 * matching BE domain types with AutoMapper, and places them in Data. Each write method works the
 * other way: it maps the incoming BE object to its data-layer twin, hands it to purchaseDbContext,
 * and returns the string that comes back. The allocation and deallocation flows follow the same
 * order: list the pending items in a grid, view one reference's item details, then approve it. The
 * TDS flow saves a payment, lists payments for verification, loads one by transaction number, and
 * approves it.
 */
using AutoMapper;
using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer.Interfaces;
using EltaLin.DataLayer;
using System;
using System.Collections.Generic;
using EltaLin.BusinessLayer.DomainEntities;
using BE = EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities;
namespace EltaLin.BusinessLayer
{
    public partial class PurchaseBusiness : IPurchaseBusinessInterface
    {
        #region Updated On 21-07-2020 ViewverifyEmployeeAssetAllocationGrid

        /// <summary>
        /// Returns the allocation rows shown in the verification grid, filtered by role, creator
        /// and user exactly as the caller passes them. The method adds no filtering or validation
        /// of its own.
        /// </summary>
        public ResponseResult<List<BE.EmployeeAssetAllocation>> VerifyEmployeeAssetAllocationGrid(string Roleid, string Created, string Userid)
        {
            // Every method in this class starts from this same envelope: not successful, no
            // message, no data, and ResponseCode 200. ResponseCode is never changed afterwards, so
            // it stays 200 whatever the outcome.
            ResponseResult<List<BE.EmployeeAssetAllocation>> response = new ResponseResult<List<BE.EmployeeAssetAllocation>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                // The list is converted element by element from the data-layer
                // EmployeeAssetAllocation to the BE type. This relies on the static AutoMapper
                // configuration already holding a map between the two types, otherwise Map throws
                // and the catch below runs.
                List<BE.EmployeeAssetAllocation> EmployeeAssetAllocation = Mapper.Map<List<DataLayer.Data_Entities.PurchaseDataEntities.EmployeeAssetAllocation>, List<BE.EmployeeAssetAllocation>>(purchaseDbContext.VerifyEmployeeAssetAllocationGrid(Roleid, Created, Userid));
                response.Data = EmployeeAssetAllocation;
              
            }
            catch (Exception ex)
            {
                // Logs the exception with the method name appended to _businessLayer, so each log
                // entry points to the business method that failed. The empty string and "0"
                // arguments are passed unchanged by every logging method in this class.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "VerifyEmployeeAssetAllocationGrid");
                // The bare throw rethrows the same exception with its original stack trace, so the
                // caller never receives the envelope when the lookup fails.
                throw;
            }
            // In the read methods IsSuccessful is left false even when rows are returned. Callers
            // can only tell the outcome from Data or from whether an exception was thrown.
            return response;
        }

        #endregion


        #region Updated On 21-07-2020 ViewverifyemployeeAssetitemsDetails

        /// <summary>
        /// Loads the item lines that belong to one allocation reference number for the approval
        /// view. The role id is forwarded, so the data layer can vary what it returns by role.
        /// </summary>
        public ResponseResult<List<BE.EmployeeAssetAllocation>> ViewemployeeAssetitemsDetailsVerify(string AllRefno, string Roleid)
        {
            ResponseResult<List<BE.EmployeeAssetAllocation>> response = new ResponseResult<List<BE.EmployeeAssetAllocation>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                // Uses the same list-to-list mapping as the grid method, so both views share one
                // BE shape.
                List<BE.EmployeeAssetAllocation> EmployeeAssetAllocation = Mapper.Map<List<DataLayer.Data_Entities.PurchaseDataEntities.EmployeeAssetAllocation>, List<BE.EmployeeAssetAllocation>>(purchaseDbContext.ViewemployeeAssetitemsDetailsVerify(AllRefno,Roleid));
                response.Data = EmployeeAssetAllocation;

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "ViewemployeeAssetitemsDetailsVerify");
                throw;
            }
            return response;
        }

        #endregion

        #region Updated On 21-07-2020 ApproveAssetAllocation

        /// <summary>
        /// Approves an allocation by sending the whole mapped entity to the data layer. The
        /// returned string is passed back to the caller without being interpreted here.
        /// </summary>
        public ResponseResult<string> ApproveAssetAllocation(BE.EmployeeAssetAllocation IC)
        {
            ResponseResult<string> response = new ResponseResult<string>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            // Starts as null, so Data stays null if the data-layer call throws before it assigns a
            // value.
            string result = null;
            try
            {
                // Maps in the opposite direction from the read methods, from BE to data layer, so
                // the reverse map must also be configured.
                DataLayer.Data_Entities.PurchaseDataEntities.EmployeeAssetAllocation EmployeeAssetAllocation = Mapper.Map<BE.EmployeeAssetAllocation, DataLayer.Data_Entities.PurchaseDataEntities.EmployeeAssetAllocation>(IC);
                result = purchaseDbContext.ApproveAssetAllocation(EmployeeAssetAllocation);
                response.Data = result;
                // Success depends only on a non-null return. For example, an empty string "" still
                // sets IsSuccessful to true, while null leaves it false and also leaves Data null.
                if (result != null)
                {
                    response.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                // Unlike the read methods, this catch rethrows without logging, so a failure here
                // is recorded only if a caller logs it.
                throw;
            }
            return response;
        }

        #endregion




        #region Deallocation

        #region Updated On 18-07-2020 GetDeAllocationemployees

        /// <summary>
        /// Returns the employees offered for deallocation. It takes no arguments, so the selection
        /// is decided entirely by the data layer.
        /// </summary>
        public ResponseResult<List<BE.Employees>> GetDeAllocationemployees()
        {
            ResponseResult<List<BE.Employees>> response = new ResponseResult<List<BE.Employees>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                // Maps data-layer Employees to BE.Employees, the same map that
                // GetEmployeeRepDetails uses.
                List<BE.Employees> employees = Mapper.Map<List<DataLayer.Data_Entities.PurchaseDataEntities.Employees>, List<BE.Employees>>(purchaseDbContext.GetDeAllocationemployees());
                response.Data = employees;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetDeAllocationemployees");
                throw;
            }
            return response;
        }

        #endregion


        #region Updated On 18-07-2020 GetDeItemCodesbyempid

        /// <summary>
        /// Lists the item codes tied to one employee reference, which a deallocation form uses
        /// after an employee is chosen from GetDeAllocationemployees.
        /// </summary>
        public ResponseResult<List<BE.EmployeeAssetAllocation>> GetDeItemCodesbyempid(string EmpRefno)
        {
            ResponseResult<List<BE.EmployeeAssetAllocation>> response = new ResponseResult<List<BE.EmployeeAssetAllocation>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<BE.EmployeeAssetAllocation> EmployeeAssetAllocation = Mapper.Map<List<DataLayer.Data_Entities.PurchaseDataEntities.EmployeeAssetAllocation>, List<BE.EmployeeAssetAllocation>>(purchaseDbContext.GetDeItemCodesbyempid(EmpRefno));
                response.Data = EmployeeAssetAllocation;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetDeItemCodesbyempid");
                throw;
            }
            return response;
        }

        #endregion



        #region Updated On 18-07-2020 SaveEmployeeAssetsDeAllocation

        /// <summary>
        /// Saves a deallocation using the same EmployeeAssetAllocation entity as allocation. The
        /// data-layer method chosen is what makes this a deallocation, not any field set in this
        /// method.
        /// </summary>
        public ResponseResult<string> SaveEmployeeAssetsDeAllocation(BE.EmployeeAssetAllocation Ind)
        {
            ResponseResult<string> response = new ResponseResult<string>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            // The "" start value is always replaced by the data-layer result or left unread when
            // an exception is thrown. It therefore never reaches Data on its own.
            string result = "";
            try
            {
                DataLayer.Data_Entities.PurchaseDataEntities.EmployeeAssetAllocation EmployeeAssetAllocation = Mapper.Map<BE.EmployeeAssetAllocation, DataLayer.Data_Entities.PurchaseDataEntities.EmployeeAssetAllocation>(Ind);
                result = purchaseDbContext.SaveEmployeeAssetsDeAllocation(EmployeeAssetAllocation);
                response.Data = result;
                // This uses the same non-null rule as the approve methods, so a returned "" counts
                // as saved.
                if (result != null)
                {
                    response.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                // Rethrows without logging, the same as the other write methods.
                throw;
            }
            return response;
        }

        #endregion


        #region Updated On 18-07-2020 VerifyEmployeeAssetDeAllocationGrid

        /// <summary>
        /// Mirrors VerifyEmployeeAssetAllocationGrid with the same three filters, but reads the
        /// deallocation grid.
        /// </summary>
        public ResponseResult<List<BE.EmployeeAssetAllocation>> VerifyEmployeeAssetDeAllocationGrid(string Roleid, string Created, string Userid)
        {
            ResponseResult<List<BE.EmployeeAssetAllocation>> response = new ResponseResult<List<BE.EmployeeAssetAllocation>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                // Deallocation rows come back as EmployeeAssetAllocation entities too, so one BE
                // type serves both grids.
                List<BE.EmployeeAssetAllocation> EmployeeAssetAllocation = Mapper.Map<List<DataLayer.Data_Entities.PurchaseDataEntities.EmployeeAssetAllocation>, List<BE.EmployeeAssetAllocation>>(purchaseDbContext.VerifyEmployeeAssetDeAllocationGrid(Roleid, Created, Userid));
                response.Data = EmployeeAssetAllocation;
              
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "VerifyEmployeeAssetDeAllocationGrid");
                throw;
            }
            return response;
        }

        #endregion


        #region Updated On 18-07-2020 ViewempAssetDeAllocationitemsDetailsverify

        /// <summary>
        /// Loads the item lines for one deallocation reference number, the counterpart of
        /// ViewemployeeAssetitemsDetailsVerify.
        /// </summary>
        public ResponseResult<List<BE.EmployeeAssetAllocation>> ViewempAssetDeAllocationitemsDetailsverify(string DeAllRefno, string Roleid)
        {
            ResponseResult<List<BE.EmployeeAssetAllocation>> response = new ResponseResult<List<BE.EmployeeAssetAllocation>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                List<BE.EmployeeAssetAllocation> EmployeeAssetAllocation = Mapper.Map<List<DataLayer.Data_Entities.PurchaseDataEntities.EmployeeAssetAllocation>, List<BE.EmployeeAssetAllocation>>(purchaseDbContext.ViewempAssetDeAllocationitemsDetailsverify(DeAllRefno,Roleid));
                response.Data = EmployeeAssetAllocation;

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "ViewempAssetDeAllocationitemsDetailsverify");
                throw;
            }
            return response;
        }

        #endregion


        #region Updated On 18-07-2020 ApproveAssetDeAllocation

        /// <summary>
        /// The final step of the deallocation flow, after the grid and detail view.
        /// </summary>
        public ResponseResult<string> ApproveAssetDeAllocation(BE.EmployeeAssetAllocation IC)
        {
            ResponseResult<string> response = new ResponseResult<string>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string result = null;
            try
            {
                DataLayer.Data_Entities.PurchaseDataEntities.EmployeeAssetAllocation EmployeeAssetAllocation = Mapper.Map<BE.EmployeeAssetAllocation, DataLayer.Data_Entities.PurchaseDataEntities.EmployeeAssetAllocation>(IC);
                // The entity is sent as mapped, and any checks on its state are left to the data
                // layer.
                result = purchaseDbContext.ApproveAssetDeAllocation(EmployeeAssetAllocation);
                response.Data = result;
                // Success is judged by the non-null rule used by the other write methods.
                if (result != null)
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

        #endregion

        #endregion




        #region updated on 18-07-2020 GetEmployeeRepDetails
        /// <summary>
        /// Returns a list of employees for the id given. The result always arrives as a list, even
        /// when the data layer finds a single match or none.
        /// </summary>
        public ResponseResult<List<BE.Employees>> GetEmployeeRepDetails(string Id)
        {

            ResponseResult<List<BE.Employees>> response = new ResponseResult<List<BE.Employees>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                // The local name does not describe the content, which is a list of mapped
                // BE.Employees.
                List<BE.Employees> Vendor = Mapper.Map<List<DataLayer.Data_Entities.PurchaseDataEntities.Employees>, List<BE.Employees>>(purchaseDbContext.GetEmployeeRepDetails(Id));
                response.Data = Vendor;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetEmployeeRepDetails");
                throw;
            }
            return response;
        }
        #endregion

        #region updated on 13-07-2020 ViewemployeeitemsDetails

        /// <summary>
        /// Returns an employee's item lines filtered by employee reference and by the Type string,
        /// which is forwarded unchecked.
        /// </summary>
        public ResponseResult<List<BE.EmployeeAssetAllocation>> ViewemployeeitemsDetails(string EmpRefno, string Type)
        {
            ResponseResult<List<BE.EmployeeAssetAllocation>> response = new ResponseResult<List<BE.EmployeeAssetAllocation>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                // The local variable name does not match its content, which is a list of
                // BE.EmployeeAssetAllocation.
                List<BE.EmployeeAssetAllocation> vehichlenomasters = Mapper.Map<List<DataLayer.Data_Entities.PurchaseDataEntities.EmployeeAssetAllocation>, List<BE.EmployeeAssetAllocation>>(purchaseDbContext.ViewemployeeitemsDetails(EmpRefno, Type));
                response.Data = vehichlenomasters;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "ViewemployeeitemsDetails");
                throw;
            }
            return response;
        }

        #endregion


        #region TDSPayment

        #region updated on 09-07-2020 GetAllTdsCodes
        /// <summary>
        /// Loads every TDS code with no filter, typically for a selection list.
        /// </summary>
        public ResponseResult<List<BE.TdsCodes>> GetAllTdsCodes()
        {
            ResponseResult<List<BE.TdsCodes>> response = new ResponseResult<List<BE.TdsCodes>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                // Maps TdsCodes lists between layers. The local name States does not describe the
                // data.
                List<BE.TdsCodes> States = Mapper.Map<List<DataLayer.Data_Entities.PurchaseDataEntities.TdsCodes>, List<BE.TdsCodes>>(purchaseDbContext.GetAllTdsCodes());
                response.Data = States;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetAllTdsCodes");
                throw;
            }
            return response;
        }
        #endregion

        #region updated on 18-07-2020 GetCashvoucherCCs
        /// <summary>
        /// Returns the cost-centre codes used by cash vouchers, with no arguments.
        /// </summary>
        public ResponseResult<List<BE.CVCCCodes>> GetCashvoucherCCs()
        {
            ResponseResult<List<BE.CVCCCodes>> response = new ResponseResult<List<BE.CVCCCodes>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                // Maps each data-layer CVCCCodes to the BE type of the same name.
                List<BE.CVCCCodes> StockCostCenterCodes = Mapper.Map<List<DataLayer.Data_Entities.PurchaseDataEntities.CVCCCodes>, List<BE.CVCCCodes>>(purchaseDbContext.GetCashvoucherCCs());
                response.Data = StockCostCenterCodes;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetCashvoucherCCs");
                throw;
            }
            return response;
        }

        #endregion

        #region Updated On 17-07-2020 CashVoucherReportGrid
        /// <summary>
        /// The dates arrive as strings and are passed through unparsed, so their format and
        /// validity are checked only where the data layer reads them.
        /// </summary>
        public ResponseResult<List<BE.CashVoucher>> CashVoucherReportGrid(string CCVal, string FromDate, string ToDate)
        {
            ResponseResult<List<BE.CashVoucher>> response = new ResponseResult<List<BE.CashVoucher>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                // Maps the report rows to BE.CashVoucher. Nothing is totalled or reordered here.
                List<BE.CashVoucher> cashvouchercashstockreports = Mapper.Map<List<DataLayer.Data_Entities.PurchaseDataEntities.CashVoucher>, List<BE.CashVoucher>>(purchaseDbContext.CashVoucherReportGrid(CCVal, FromDate, ToDate));
                response.Data = cashvouchercashstockreports;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "CashVoucherReportGrid");
                throw;
            }
            return response;
        }
        #endregion


        #region updated on 19-07-2020 CheckTDSbudget
        /// <summary>
        /// Sends a TDS payment to the data layer for a budget check before it is saved. The check's
        /// verdict is whatever string comes back in Data.
        /// </summary>
        public ResponseResult<string> CheckTDSbudget(BE.VendorTDSPayment TDSPay)
        {
            ResponseResult<string> response = new ResponseResult<string>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string Result = "";
            try
            {
                DataLayer.Data_Entities.PurchaseDataEntities.VendorTDSPayment VendorTDSPayment = Mapper.Map<BE.VendorTDSPayment, DataLayer.Data_Entities.PurchaseDataEntities.VendorTDSPayment>(TDSPay);
                // The business layer does not read the returned string. A budget refusal is
                // therefore not treated as a failure unless the data layer returns null.
                Result = purchaseDbContext.CheckTDSbudget(VendorTDSPayment);
                response.Data = Result;
                // IsSuccessful only says that the check returned a value, not that the budget
                // allows the payment. The caller must read Data to learn that.
                if (Result != null)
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
        #endregion

        #region updated on 19-07-2020 SaveTDSPayment
        /// <summary>
        /// Saves the payment using the same mapped VendorTDSPayment entity as CheckTDSbudget, so a
        /// caller can run the check first and then save the same object.
        /// </summary>
        public ResponseResult<string> SaveTDSPayment(BE.VendorTDSPayment TDSPay)
        {
            ResponseResult<string> response = new ResponseResult<string>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string Result = "";
            try
            {
                DataLayer.Data_Entities.PurchaseDataEntities.VendorTDSPayment VendorTDSPayment = Mapper.Map<BE.VendorTDSPayment, DataLayer.Data_Entities.PurchaseDataEntities.VendorTDSPayment>(TDSPay);
                // Whatever string the save returns, such as a transaction number or a message, is
                // passed through unchanged in Data.
                Result = purchaseDbContext.SaveTDSPayment(VendorTDSPayment);
                response.Data = Result;
                if (Result != null)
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
        #endregion
        //GetVerificationTDSPayment
        #region updated on 19-07-2020 GetVerificationTDSPayment
        public ResponseResult<List<BE.VendorTDSPayment>> GetVerificationTDSPayment(int Roleid)
        {
            // Lists the payments awaiting verification for a role. Here the role id is an int,
            // while the asset methods take it as a string.
            ResponseResult<List<BE.VendorTDSPayment>> response = new ResponseResult<List<BE.VendorTDSPayment>>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                // Payments come back as VendorTDSPayment rows, the same type that is saved and
                // approved, so one row can be approved as it is returned.
                List<BE.VendorTDSPayment> vendortdspayments = Mapper.Map<List<DataLayer.Data_Entities.PurchaseDataEntities.VendorTDSPayment>, List<BE.VendorTDSPayment>>(purchaseDbContext.GetVerificationTDSPayment(Roleid));
                response.Data = vendortdspayments;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVerificationTDSPayment");
                throw;
            }
            return response;
        }
        #endregion

        #region updated on 19-07-2020 GetTDSPaymentbyNo 
        /// <summary>
        /// Returns a single TDSPayData object for one transaction number instead of a list, so Data
        /// holds one object, not a collection.
        /// </summary>
        public ResponseResult<BE.TDSPayData> GetTDSPaymentbyNo(string Transactionno)
        {
            ResponseResult<BE.TDSPayData> response = new ResponseResult<BE.TDSPayData>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                // This is an object-to-object map, not a list map, so the TDSPayData map must be
                // configured in AutoMapper.
                BE.TDSPayData States = Mapper.Map<DataLayer.Data_Entities.PurchaseDataEntities.TDSPayData, BE.TDSPayData>(purchaseDbContext.GetTDSPaymentbyNo(Transactionno));
                response.Data = States;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetTDSPaymentbyNo");
                throw;
            }
            return response;
        }
        #endregion

        #region updated on 09-07-2020 ApproveTDSPayment
        /// <summary>
        /// Approves a verified payment, usually one picked from GetVerificationTDSPayment and
        /// loaded through GetTDSPaymentbyNo.
        /// </summary>
        public ResponseResult<string> ApproveTDSPayment(BE.VendorTDSPayment apprTDS)
        {
            ResponseResult<string> response = new ResponseResult<string>()
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            string Result = "";
            try
            {
                DataLayer.Data_Entities.PurchaseDataEntities.VendorTDSPayment VendorTDSPayment = Mapper.Map<BE.VendorTDSPayment, DataLayer.Data_Entities.PurchaseDataEntities.VendorTDSPayment>(apprTDS);
                // The approval outcome is decided in the data layer, and its string is returned
                // unchanged.
                Result = purchaseDbContext.ApproveTDSPayment(VendorTDSPayment);
                response.Data = Result;
                // This uses the same non-null success rule as the other write methods in this
                // class.
                if (Result != null)
                {
                    response.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                // Rethrows unlogged, so a failed approval reaches the caller as an exception, not
                // as an unsuccessful envelope.
                throw;
            }
            return response;
        }
        #endregion
        #endregion

    }
}
