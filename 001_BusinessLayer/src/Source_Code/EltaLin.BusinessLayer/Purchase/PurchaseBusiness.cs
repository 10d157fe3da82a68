using System;
using System.Collections.Generic;
using System.Linq;
using EltaLin.BusinessLayer.Interfaces;
using EltaLin.DataLayer;
using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer.DomainEntities;

namespace EltaLin.BusinessLayer
{
    public partial class PurchaseBusiness : IPurchaseBusinessInterface
    {
        #region Payment

        public PurchaseDomainEntities.ResponseResult<string> ApproveVendorPayment(PurchaseDomainEntities.SPPOInvoicePayment apprVendor)
        {
            PurchaseDomainEntities.ResponseResult<string> PDR = new PurchaseDomainEntities.ResponseResult<string> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            string GetData= "";
            try
            {
                var invcPaymt = AutoMapper.Mapper.Map<PurchaseDomainEntities.SPPOInvoicePayment,
                                              EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.SPPOInvoicePayment>(apprVendor);
                GetData = purchaseDbContext.ApproveVendorPayment(invcPaymt);
                PDR.Data = GetData;
                if (GetData != null)
                {
                    PDR.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return PDR;
        }

        public PurchaseDomainEntities.ResponseResult<PurchaseDomainEntities.PaymentAccess> GetVendorPaymentCC(int Roleid, int Userid)
        {
            PurchaseDomainEntities.ResponseResult<PurchaseDomainEntities.PaymentAccess> PDR = new PurchaseDomainEntities.ResponseResult<PurchaseDomainEntities.PaymentAccess> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                var purData = AutoMapper.Mapper.Map<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.PaymentAccess,
                                        PurchaseDomainEntities.PaymentAccess>(purchaseDbContext.GetVendorPaymentCC(Roleid,Userid));
                PDR.Data = purData;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVendorPaymentCC");
                throw;
            }

            return PDR;
        }

        public PurchaseDomainEntities.ResponseResult<List<PurchaseDomainEntities.Vendor>> GetSPPOPaymentVendorbyCC(string VendorType, string CCCode, string PaymentType)
        {
            PurchaseDomainEntities.ResponseResult<List<PurchaseDomainEntities.Vendor>> PDR = new PurchaseDomainEntities.ResponseResult<List<PurchaseDomainEntities.Vendor>> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                var purData = AutoMapper.Mapper.Map<List<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.Vendor>,
                                        List<PurchaseDomainEntities.Vendor>>(purchaseDbContext.GetSPPOPaymentVendorbyCC(VendorType, CCCode, PaymentType));
                PDR.Data = purData;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetSPPOPaymentVendorbyCC");
                throw;
            }

            return PDR;
        }
        
        public PurchaseDomainEntities.ResponseResult<List<EltaLin.DataLayer.Data_Entities.CostCenter>> GetVendorPaymentOtherCC(string CurrentCC)
        {
            PurchaseDomainEntities.ResponseResult<List<EltaLin.DataLayer.Data_Entities.CostCenter>> PDR = new PurchaseDomainEntities.ResponseResult<List<EltaLin.DataLayer.Data_Entities.CostCenter>> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                var purData = AutoMapper.Mapper.Map<List<EltaLin.DataLayer.Data_Entities.CostCenter>,
                                        List<EltaLin.DataLayer.Data_Entities.CostCenter>>(purchaseDbContext.GetVendorPaymentOtherCC(CurrentCC));
                PDR.Data = purData;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVendorPaymentOtherCC");
                throw;
            }

            return PDR;
        }

        #endregion

        #region supply of part from supplier

        public PurchaseDomainEntities.ResponseResult<PurchaseDomainEntities.SupplierPO> GetSupplierIndent()
        {
            PurchaseDomainEntities.ResponseResult<PurchaseDomainEntities.SupplierPO> PDR = new PurchaseDomainEntities.ResponseResult<PurchaseDomainEntities.SupplierPO> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                var purData = AutoMapper.Mapper.Map<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.SupplierPO,
                                        PurchaseDomainEntities.SupplierPO>(purchaseDbContext.GetSupplierIndent());
                PDR.Data = purData;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetSupplierIndent");
                throw;
            }

            return PDR;
        }
        public PurchaseDomainEntities.ResponseResult<PurchaseDomainEntities.CheckPOType> CheckIfPartIndentExistForIndentNo(string IndentNo)
        {
            PurchaseDomainEntities.ResponseResult<PurchaseDomainEntities.CheckPOType> PDR = new PurchaseDomainEntities.ResponseResult<PurchaseDomainEntities.CheckPOType> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                var purData = AutoMapper.Mapper.Map<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.CheckPOType,
                                        PurchaseDomainEntities.CheckPOType>(purchaseDbContext.CheckIfPartIndentExistForIndentNo(IndentNo));
                PDR.Data = purData;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _businessLayer + "CheckIfPartIndentExistForIndentNo");
                throw;
            }

            return PDR;
        }

        public PurchaseDomainEntities.ResponseResult<List<PurchaseDomainEntities.POQuantityData>> GetSupplerPOGridData(string IndentNo)
        {
            PurchaseDomainEntities.ResponseResult<List<PurchaseDomainEntities.POQuantityData>> PDR = new PurchaseDomainEntities.ResponseResult<List<PurchaseDomainEntities.POQuantityData>> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                var purData = AutoMapper.Mapper.Map<List<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.POQuantityData>,
                                        List<PurchaseDomainEntities.POQuantityData>>(purchaseDbContext.GetSupplerPOGridData(IndentNo));
                PDR.Data = purData;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetSupplerPOGridData");
                throw;
            }

            return PDR;
        }
        #endregion

        #region Supplier PO

        public PurchaseDomainEntities.ResponseResult<List<PurchaseDomainEntities.Vendor>> GetSupplierVendors()
        {
            PurchaseDomainEntities.ResponseResult<List<PurchaseDomainEntities.Vendor>> PDR = new PurchaseDomainEntities.ResponseResult<List<PurchaseDomainEntities.Vendor>> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                var purData = AutoMapper.Mapper.Map<List<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.Vendor>,
                                        List<PurchaseDomainEntities.Vendor>>(purchaseDbContext.GetSupplierVendors());
                PDR.Data = purData;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetSupplierVendors");
                throw;
            }

            return PDR;
        }

        public PurchaseDomainEntities.ResponseResult<List<PurchaseDomainEntities.SupplierPO>> GetPreviousePODetails(string Itemcode)
        {
            PurchaseDomainEntities.ResponseResult<List<PurchaseDomainEntities.SupplierPO>> PDR = new PurchaseDomainEntities.ResponseResult<List<PurchaseDomainEntities.SupplierPO>> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                var purData = AutoMapper.Mapper.Map<List<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.SupplierPO>,
                                        List<PurchaseDomainEntities.SupplierPO>>(purchaseDbContext.GetPreviousePODetails(Itemcode));
                PDR.Data = purData;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetPreviousePODetails");
                throw;
            }

            return PDR;
        }

        public PurchaseDomainEntities.ResponseResult<string> CheckBudgetForSupplierPO(PurchaseDomainEntities.SupplierPO supplierPO)
        {
            PurchaseDomainEntities.ResponseResult<string> PDR = new PurchaseDomainEntities.ResponseResult<string> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            string GetData = "";
            try
            {
                var SupplierPO = AutoMapper.Mapper.Map<PurchaseDomainEntities.SupplierPO,
                                                EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.SupplierPO>(supplierPO);
                GetData = purchaseDbContext.CheckBudgetForSupplierPO(SupplierPO);
                PDR.Data = GetData;
                if (GetData != null)
                {
                    PDR.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return PDR;
        }

        public PurchaseDomainEntities.ResponseResult<string> SaveSupplierPO(PurchaseDomainEntities.SupplierPO poData)
        {
            PurchaseDomainEntities.ResponseResult<string> PDR = new PurchaseDomainEntities.ResponseResult<string> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            string GetData = "";
            try
            {
                var supPO = AutoMapper.Mapper.Map<PurchaseDomainEntities.SupplierPO,
                                              EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.SupplierPO>(poData);
                GetData = purchaseDbContext.SaveSupplierPO(supPO);
                PDR.Data = GetData;
                if (GetData != null)
                {
                    PDR.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return PDR;
        }

        public PurchaseDomainEntities.ResponseResult<string> CancelIndent(string IndentNo)
        {
            PurchaseDomainEntities.ResponseResult<string> PDR = new PurchaseDomainEntities.ResponseResult<string> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                var Data = purchaseDbContext.CancelIndent(IndentNo);

                PDR.Data = Data;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _businessLayer + "CancelIndent");
                throw;
            }

            return PDR;
        }

        #endregion
        #region Verification 
        public PurchaseDomainEntities.ResponseResult<List<PurchaseDomainEntities.SupplierPO>> GetVerificationSupplierPO(int Roleid)
        {
            PurchaseDomainEntities.ResponseResult<List<PurchaseDomainEntities.SupplierPO>> PDR = new PurchaseDomainEntities.ResponseResult<List<PurchaseDomainEntities.SupplierPO>> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                var purData = AutoMapper.Mapper.Map<List<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.SupplierPO>,
                                        List<PurchaseDomainEntities.SupplierPO>>(purchaseDbContext.GetVerificationSupplierPO(Roleid));
                PDR.Data = purData;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVerificationSupplierPO");
                throw;
            }

            return PDR;
        }
        public PurchaseDomainEntities.ResponseResult<PurchaseDomainEntities.SupplierPO> GetVerificationSupplierPObyPO(string PONo, string IndentNo)
        {
            PurchaseDomainEntities.ResponseResult<PurchaseDomainEntities.SupplierPO> PDR = new PurchaseDomainEntities.ResponseResult<PurchaseDomainEntities.SupplierPO> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                var purData = AutoMapper.Mapper.Map<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.SupplierPO,
                                        PurchaseDomainEntities.SupplierPO>(purchaseDbContext.GetVerificationSupplierPObyPO(PONo, IndentNo));
                PDR.Data = purData;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVerificationSupplierPObyPO");
                throw;
            }

            return PDR;
        }

        public PurchaseDomainEntities.ResponseResult<string> ApproveSupplierPO(PurchaseDomainEntities.SupplierPO poData)
        {
            PurchaseDomainEntities.ResponseResult<string> PDR = new PurchaseDomainEntities.ResponseResult<string> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            string GetData = "";
            try
            {
                var supPO = AutoMapper.Mapper.Map<PurchaseDomainEntities.SupplierPO,
                                              EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.SupplierPO>(poData);
                GetData = purchaseDbContext.ApproveSupplierPO(supPO);
                PDR.Data = GetData;
                if (GetData != null)
                {
                    PDR.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return PDR;
        }
        #endregion
        #region IndentTracknVerify
        public PurchaseDomainEntities.ResponseResult<List<EltaLin.DataLayer.Data_Entities.IndentCostCenter>> GETIndentCCCodes(string Indent, string CCCode)
        {
            PurchaseDomainEntities.ResponseResult<List<EltaLin.DataLayer.Data_Entities.IndentCostCenter>> PDR = new PurchaseDomainEntities.ResponseResult<List<EltaLin.DataLayer.Data_Entities.IndentCostCenter>> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                var purData = AutoMapper.Mapper.Map<List<EltaLin.DataLayer.Data_Entities.IndentCostCenter>,
                                        List<EltaLin.DataLayer.Data_Entities.IndentCostCenter>>(purchaseDbContext.GETIndentCCCodes(Indent, CCCode));
                PDR.Data = purData;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GETIndentCCCodes");
                throw;
            }

            return PDR;
        }

        public PurchaseDomainEntities.ResponseResult<List<object>> GetIndentCCGridview(string CCCodes, string Indentno, string CCCode)
        {
            PurchaseDomainEntities.ResponseResult<List<object>> PDR = new PurchaseDomainEntities.ResponseResult<List<object>> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                var purData = AutoMapper.Mapper.Map<List<object>,
                                        List<object>>((List<object>)purchaseDbContext.GetIndentCCGridview(CCCodes, Indentno, CCCode));
                PDR.Data = purData;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetIndentCCGridview");
                throw;
            }

            return PDR;
        }

        public PurchaseDomainEntities.ResponseResult<List<PurchaseDomainEntities.Indent>> GetCostCenterType(string CCType)
        {
            PurchaseDomainEntities.ResponseResult<List<PurchaseDomainEntities.Indent>> PDR = new PurchaseDomainEntities.ResponseResult<List<PurchaseDomainEntities.Indent>> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                var purData = AutoMapper.Mapper.Map<List<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.Indent>,
                                        List<PurchaseDomainEntities.Indent>>(purchaseDbContext.GetCostCenterType(CCType));
                PDR.Data = purData;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetCostCenterType");
                throw;
            }

            return PDR;
        }
        #endregion
        #region Indent Transfer

        public PurchaseDomainEntities.ResponseResult<PurchaseDomainEntities.ItemsTransfer> GetIndentLevelsIT(string MOID, string Roleid)
        {
            PurchaseDomainEntities.ResponseResult<PurchaseDomainEntities.ItemsTransfer> PDR = new PurchaseDomainEntities.ResponseResult<PurchaseDomainEntities.ItemsTransfer> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                var purData = AutoMapper.Mapper.Map<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.ItemsTransfer,
                                        PurchaseDomainEntities.ItemsTransfer>(purchaseDbContext.GetIndentLevelsIT(MOID, Roleid));
                PDR.Data = purData;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetIndentLevels");
                throw;
            }

            return PDR;
        }

        public PurchaseDomainEntities.ResponseResult<List<PurchaseDomainEntities.FromCC>> GetCentralCostCenterMenuIT(string UID, string RID)
        {
            PurchaseDomainEntities.ResponseResult<List<PurchaseDomainEntities.FromCC>> PDR = new PurchaseDomainEntities.ResponseResult<List<PurchaseDomainEntities.FromCC>> { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                var purData = AutoMapper.Mapper.Map<List<EltaLin.DataLayer.Data_Entities.PurchaseDataEntities.FromCC>,
                                        List<PurchaseDomainEntities.FromCC>>(purchaseDbContext.GetCentralCostCenterMenuIT(UID, RID));
                PDR.Data = purData;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetCentralCostCenterMenuIT");
                throw;
            }

            return PDR;
        }
        #endregion
    }
}
