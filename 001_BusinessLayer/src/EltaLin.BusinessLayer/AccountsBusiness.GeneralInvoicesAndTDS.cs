/*
 * Business-layer operations for general payment invoices, general invoices, cost-centre overhead
 * and depreciation settings, cash voucher printing and TDS setup, each wrapping one call on the
 * class's accountsDbContext. Read methods take the store's data entities, convert them to domain
 * types with AutoMapper's static Mapper and put them in Data of a ResponseResult. Write methods go
 * the other way: they map the domain argument to its Data_Entities twin, pass it to the store and
 * judge success from the string that comes back. AutoMapper must already have maps configured for
 * each domain/Data_Entities pair used here. No method depends on another having run first.
 */
using System;
using System.Collections.Generic;
using System.Web;
using TalvaroTestApplication.Utilities;
using EltaLin.DataLayer;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.Interfaces;
using AutoMapper;
using Data_Entities = EltaLin.DataLayer.Data_Entities;

namespace EltaLin.BusinessLayer
{
    public partial class AccountsBusiness: IAccountBusinessInterface
    {

        /// <summary>
        /// Fetches one FD interest deduction record and returns it mapped to the domain type; it
        /// takes no filter, so whatever single record the store picks is returned.
        /// </summary>
        public ResponseResult<FDIntDeductionData> GetFDIntDeductionData()
        {
            // Every method starts from this envelope: not successful, HTTP-style code 200, no
            // message or data. None of the read methods change IsSuccessful or ResponseCode, so a
            // successful read still reports IsSuccessful false and only Data shows the outcome.
            ResponseResult<FDIntDeductionData> returnData = new ResponseResult<FDIntDeductionData>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                Data_Entities.FDIntDeductionData FDIntDeduction = accountsDbContext.GetFDIntDeductionData();                
                // The mapped object replaces the store entity, so callers never see Data_Entities
                // types.
                FDIntDeductionData ListDt = AutoMapper.Mapper.Map<Data_Entities.FDIntDeductionData, FDIntDeductionData>(FDIntDeduction);
                returnData.Data = ListDt;
            }
            catch (Exception ex)
            {
                // The exception is logged with a source tag built from _businessLayer plus the
                // method name, then rethrown with a bare throw so the original stack trace
                // survives; the caller gets the exception, never a ResponseResult describing the
                // error.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetFDIntDeductionData");
                throw;
            }
            return returnData;

        }
        /// <summary>
        /// Lists cost centres filtered by SubType, which is passed to the store unchanged with no
        /// check for null or empty.
        /// </summary>
        public ResponseResult<List<CostCenter>> GetCostCenterbySubTypeForGPInvoice(string SubType)
        {
            ResponseResult<List<CostCenter>> returnData = new ResponseResult<List<CostCenter>>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {

                List<Data_Entities.CostCenter> details = accountsDbContext.GetCostCenterbySubTypeForGPInvoice(SubType);
                List<CostCenter> ListDt = AutoMapper.Mapper.Map<List<Data_Entities.CostCenter>, List<CostCenter>>(details);
                returnData.Data = ListDt;
            }
            catch (Exception ex)
            {
               
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetCostCenterbySubTypeForGPInvoice");
                throw;
            }
            return returnData;
        }

        /// <summary>
        /// Saves a general payment invoice, used for both insert and update according to the store
        /// method it calls. The returned string is handed back as Data.
        /// </summary>
        public ResponseResult<string> InsertUpdateGenPayInvoice(GeneralPaymentInvoice gpInv)
        {
            ResponseResult<string> returnData = new ResponseResult<string>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            string Strdata = null;
            try
            {
                // The domain invoice is mapped to the data entity before the store call, so any
                // field without a configured map is not written.
                Data_Entities.GeneralPaymentInvoice gPInvoice = AutoMapper.Mapper.Map<GeneralPaymentInvoice, Data_Entities.GeneralPaymentInvoice>(gpInv);
                Strdata = accountsDbContext.InsertUpdateGenPayInvoice(gPInvoice);
                returnData.Data = Strdata;
                // Only null counts as failure: an empty string or any message text from the store
                // sets IsSuccessful true. For example a return of "" gives Data "" and
                // IsSuccessful true.
                if (Strdata != null)
                {
                    returnData.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                // Unlike the read methods, this catch logs nothing; it only rethrows, so failures
                // from mapping or the store reach the caller unrecorded at this layer.
                throw;
            }
            return returnData;
        }


        /// <summary>
        /// Lists general payment invoices for the verification step for a role; Roleid is a string
        /// here, whereas GetVerificationGeneralInvoice takes an int role id.
        /// </summary>
        public ResponseResult<List<GeneralPaymentInvoice>> GetVerificationGenPayInvoice(string Roleid)
        {
            ResponseResult<List<GeneralPaymentInvoice>> returnData = new ResponseResult<List<GeneralPaymentInvoice>>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {

                List<Data_Entities.GeneralPaymentInvoice> details = accountsDbContext.GetVerificationGenPayInvoice(Roleid);
                List<GeneralPaymentInvoice> ListDt = AutoMapper.Mapper.Map<List<Data_Entities.GeneralPaymentInvoice>, List<GeneralPaymentInvoice>>(details);
                returnData.Data = ListDt;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVerificationGenPayInvoice");
                throw;
            }
            return returnData;
        }

        /// <summary>
        /// Loads one general payment invoice by its number string and returns it mapped; the number
        /// is passed through without checks.
        /// </summary>
        public ResponseResult<GeneralPaymentInvoice> GetGenPayInvoicebyNo(string Invoiceno)
        {
            ResponseResult<GeneralPaymentInvoice> returnData = new ResponseResult<GeneralPaymentInvoice>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                Data_Entities.GeneralPaymentInvoice details = accountsDbContext.GetGenPayInvoicebyNo(Invoiceno);
                GeneralPaymentInvoice ListDt = AutoMapper.Mapper.Map<Data_Entities.GeneralPaymentInvoice, GeneralPaymentInvoice>(details);
                returnData.Data = ListDt;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetGenPayInvoicebyNo");
                throw;
            }
            return returnData;
        }

        /// <summary>
        /// Approves a general payment invoice by mapping the domain object and calling the store's
        /// approve method; same result rule as InsertUpdateGenPayInvoice.
        /// </summary>
        public ResponseResult<string> ApproveGenPayInvoice(GeneralPaymentInvoice gpInv)
        {
            ResponseResult<string> returnData = new ResponseResult<string>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            string Strdata = null;
            try
            {
                Data_Entities.GeneralPaymentInvoice gPInvoice = AutoMapper.Mapper.Map<GeneralPaymentInvoice, Data_Entities.GeneralPaymentInvoice>(gpInv);
                Strdata = accountsDbContext.ApproveGenPayInvoice(gPInvoice);
                returnData.Data = Strdata;
                // Any non-null reply, including a message the store might return on refusal, marks
                // the approval successful; callers needing more detail must read Data.
                if (Strdata != null)
                {
                    returnData.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                // Rethrow without logging, matching the other write methods in this class.
                throw;
            }
            return returnData;
        }

        /// <summary>
        /// Returns the overhead/depreciation rows from the store's Getwefdate call, mapped to the
        /// domain list; takes no arguments.
        /// </summary>
        public ResponseResult<List<CCOverheadDepreciation>> Getwefdate()
        {

            ResponseResult<List<CCOverheadDepreciation>> returnData = new ResponseResult<List<CCOverheadDepreciation>>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                List<Data_Entities.CCOverheadDepreciation> details = accountsDbContext.Getwefdate();
                List<CCOverheadDepreciation> ListDt = AutoMapper.Mapper.Map<List<Data_Entities.CCOverheadDepreciation>, List<CCOverheadDepreciation>>(details);
                returnData.Data = ListDt;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "Getwefdate");
                throw;
            }
            return returnData;
        }

        /// <summary>
        /// Returns overhead/depreciation rows for the given cost-centre value, passed straight to
        /// the store.
        /// </summary>
        public ResponseResult<List<CCOverheadDepreciation>> GetCCValue(string CCCvalue)
        {

            ResponseResult<List<CCOverheadDepreciation>> returnData = new ResponseResult<List<CCOverheadDepreciation>>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                List<Data_Entities.CCOverheadDepreciation> details = accountsDbContext.GetCCValue(CCCvalue);
                List<CCOverheadDepreciation> ListDt = AutoMapper.Mapper.Map<List<Data_Entities.CCOverheadDepreciation>, List<CCOverheadDepreciation>>(details);
                returnData.Data = ListDt;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetCCValue");
                throw;
            }
            return returnData;
        }

        /// <summary>
        /// Same input as GetCCValue but calls the store's overhead percent query, returning its
        /// rows in the same CCOverheadDepreciation shape.
        /// </summary>
        public ResponseResult<List<CCOverheadDepreciation>> GetCCOverheadpercent(string CCCvalue)
        {

            ResponseResult<List<CCOverheadDepreciation>> returnData = new ResponseResult<List<CCOverheadDepreciation>>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                List<Data_Entities.CCOverheadDepreciation> details = accountsDbContext.GetCCOverheadpercent(CCCvalue);
                List<CCOverheadDepreciation> ListDt = AutoMapper.Mapper.Map<List<Data_Entities.CCOverheadDepreciation>, List<CCOverheadDepreciation>>(details);
                returnData.Data = ListDt;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetCCOverheadpercent");
                throw;
            }
            return returnData;
        }

        /// <summary>
        /// Returns the rows for the depreciation configuration grid, mapped to the domain list,
        /// with no filter.
        /// </summary>
        public ResponseResult<List<CCOverheadDepreciation>> DepriciationConfigGrid()
        {
            ResponseResult<List<CCOverheadDepreciation>> returnData = new ResponseResult<List<CCOverheadDepreciation>>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {

                List<Data_Entities.CCOverheadDepreciation> details = accountsDbContext.DepriciationConfigGrid();
                List<CCOverheadDepreciation> ListDt = AutoMapper.Mapper.Map<List<Data_Entities.CCOverheadDepreciation>, List<CCOverheadDepreciation>>(details);
                returnData.Data = ListDt;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "DepriciationConfigGrid");
                throw;
            }
            return returnData;
        }

        /// <summary>
        /// Builds cash voucher print data for voucher id Vid by calling the store's
        /// PrintCashVoucher and mapping the single result.
        /// </summary>
        public ResponseResult<PrintCashVoucher> Getprintcashvoucher(string Vid)
        {
            ResponseResult<PrintCashVoucher> returnData = new ResponseResult<PrintCashVoucher>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {

                Data_Entities.PrintCashVoucher details = accountsDbContext.PrintCashVoucher(Vid);
                PrintCashVoucher ListDt = AutoMapper.Mapper.Map<Data_Entities.PrintCashVoucher, PrintCashVoucher>(details);
                returnData.Data = ListDt;
            }
            catch (Exception ex)
            {
                // The log tag uses "PrintCashVoucher" rather than this method's name, so log
                // searches for this method must use that text.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "PrintCashVoucher");
                throw;
            }
            return returnData;
        }
        /// <summary>
        /// Passes through the store's report-to value as a plain string; no mapping is needed
        /// because the store already returns a string.
        /// </summary>
        public ResponseResult<string> CheckReportToForFirstUser()
        {
            ResponseResult<string> returnData = new ResponseResult<string>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                string reportto = accountsDbContext.CheckReportToForFirstUser();
                returnData.Data = reportto;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "CheckReportToForFirstUser");
                throw;
            }
            return returnData;
        }
        /// <summary>
        /// Lists the configured TDS names, mapped from the store's entities.
        /// </summary>
        public ResponseResult<List<TDSNames>> GetTDSNames()
        {
            ResponseResult<List<TDSNames>> returnData = new ResponseResult<List<TDSNames>>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {

                List<Data_Entities.TDSNames> details = accountsDbContext.GetTDSNames();
                List<TDSNames> ListDt = AutoMapper.Mapper.Map<List<Data_Entities.TDSNames>, List<TDSNames>>(details);
                returnData.Data = ListDt;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetTDSNames");
                throw;
            }
            return returnData;
        }

        /// <summary>
        /// Lists the DCA entries used for TDS setup, with no filter.
        /// </summary>
        public ResponseResult<List<TDSDCAs>> GetTDSDCANames()
        {
            ResponseResult<List<TDSDCAs>> returnData = new ResponseResult<List<TDSDCAs>>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {

                List<Data_Entities.TDSDCAs> details = accountsDbContext.GetTDSDCANames();
                List<TDSDCAs> ListDt = AutoMapper.Mapper.Map<List<Data_Entities.TDSDCAs>, List<TDSDCAs>>(details);
                returnData.Data = ListDt;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetTDSDCANames");
                throw;
            }
            return returnData;
        }

        /// <summary>
        /// Lists TDS SDCA entries for the given code, which goes to the store as given.
        /// </summary>
        public ResponseResult<List<TDSSDCAs>> GetTDSSDCANames(string code)
        {
            ResponseResult<List<TDSSDCAs>> returnData = new ResponseResult<List<TDSSDCAs>>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {

                List<Data_Entities.TDSSDCAs> details = accountsDbContext.GetTDSSDCANames(code);
                List<TDSSDCAs> ListDt = AutoMapper.Mapper.Map<List<Data_Entities.TDSSDCAs>, List<TDSSDCAs>>(details);
                returnData.Data = ListDt;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetTDSSDCANames");
                throw;
            }
            return returnData;
        }

        /// <summary>
        /// Saves a TDS name by mapping the domain TDSConfigure to its data entity and calling the
        /// store. Success means a non-null string came back.
        /// </summary>
        public ResponseResult<string> SaveTDSName(TDSConfigure Cat)
        {
            ResponseResult<string> returnData = new ResponseResult<string>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            string Strdata = null;
            try
            {
                Data_Entities.TDSConfigure addTDS = AutoMapper.Mapper.Map<TDSConfigure, Data_Entities.TDSConfigure>(Cat);
                Strdata = accountsDbContext.SaveTDSName(addTDS);
                returnData.Data = Strdata;
                // Same rule as the invoice writes: only null means failure, whatever the text
                // says.
                if (Strdata != null)
                {
                    returnData.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                throw;
            }
            return returnData;
        }
        /// <summary>
        /// Returns the TDS configuration rows for the given code, mapped to the domain list.
        /// </summary>
        public ResponseResult<List<TDSConfigure>> GetTDSConfigdetails(string code)
        {
            ResponseResult<List<TDSConfigure>> returnData = new ResponseResult<List<TDSConfigure>>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {

                List<Data_Entities.TDSConfigure> details = accountsDbContext.GetTDSConfigdetails(code);
                List<TDSConfigure> ListDt = AutoMapper.Mapper.Map<List<Data_Entities.TDSConfigure>, List<TDSConfigure>>(details);

                returnData.Data = ListDt;
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetTDSConfigdetails");
                throw;
            }
            return returnData;
        }

        /// <summary>
        /// Saves TDS configuration details. Unlike the other write methods, success here needs an
        /// exact reply from the store.
        /// </summary>
        public ResponseResult<string> SaveTDSConfigDetails(TDSConfigure newtcsDetails)
        {
            ResponseResult<string> returnData = new ResponseResult<string>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            // Starts as an empty string rather than null; if the store call throws, the exception
            // leaves the method before this value is used.
            string Strdata = "";
            try
            {
                Data_Entities.TDSConfigure tSCSDetails = AutoMapper.Mapper.Map<TDSConfigure, Data_Entities.TDSConfigure>(newtcsDetails);
                Strdata = accountsDbContext.SaveTDSConfigDetails(tSCSDetails);
                returnData.Data = Strdata;
                // Ordinal, case-sensitive match on the literal "Successfull": a reply of
                // "successfull" or "Successful" leaves IsSuccessful false while Data still holds
                // the reply.
                if (Strdata == "Successfull")
                {
                    returnData.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                throw;
            }
            return returnData;
        }


        /// <summary>
        /// Inserts a general invoice; the store's string reply becomes Data, and any non-null reply
        /// sets IsSuccessful true.
        /// </summary>
        public ResponseResult<string> InsertGeneralInvoice(GeneralInvoiceCreation InvData)
        {
            ResponseResult<string> returnData = new ResponseResult<string>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            string Strdata = null;
            try
            {
                Data_Entities.GeneralInvoiceCreation addInv = AutoMapper.Mapper.Map<GeneralInvoiceCreation, Data_Entities.GeneralInvoiceCreation>(InvData);
                Strdata = accountsDbContext.InsertGeneralInvoice(addInv);
                returnData.Data = Strdata;
                // As in the other null-tested writes, an empty reply still counts as success.
                if (Strdata != null)
                {
                    returnData.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                throw;
            }
            return returnData;
        }
        /// <summary>
        /// Lists general invoices awaiting verification for an integer role id, mapped to the
        /// domain list.
        /// </summary>
        public ResponseResult<List<GeneralInvoiceCreation>> GetVerificationGeneralInvoice(int Roleid)
        {
            ResponseResult<List<GeneralInvoiceCreation>> returnData = new ResponseResult<List<GeneralInvoiceCreation>>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                List<Data_Entities.GeneralInvoiceCreation> details = accountsDbContext.GetVerificationGeneralInvoice(Roleid);
                List<GeneralInvoiceCreation> ListDt = AutoMapper.Mapper.Map<List<Data_Entities.GeneralInvoiceCreation>, List<GeneralInvoiceCreation>>(details);

                returnData.Data = ListDt;
            }
            catch (Exception ex)
            {

                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetVerificationGeneralInvoice");
                throw;
            }
            return returnData;
        }


        /// <summary>
        /// Loads one general invoice by its numeric (long) number and returns it mapped.
        /// </summary>
        public ResponseResult<GeneralInvoiceCreation> GetGeneralInvoicebyNo(long InvNo)
        {
            ResponseResult<GeneralInvoiceCreation> returnData = new ResponseResult<GeneralInvoiceCreation>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                Data_Entities.GeneralInvoiceCreation details = accountsDbContext.GetGeneralInvoicebyNo(InvNo);
                GeneralInvoiceCreation ListDt = AutoMapper.Mapper.Map<Data_Entities.GeneralInvoiceCreation, GeneralInvoiceCreation>(details);
                returnData.Data = ListDt;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetGeneralInvoicebyNo");
                throw;
            }
            return returnData;
        }

        /// <summary>
        /// Approves a general invoice; mirrors InsertGeneralInvoice, with the store's approve call
        /// in place of insert and the same non-null success rule.
        /// </summary>
        public ResponseResult<string> ApproveGeneralInvoice(GeneralInvoiceCreation InvData)
        {
            ResponseResult<string> returnData = new ResponseResult<string>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            string Strdata = null;
            try
            {
                Data_Entities.GeneralInvoiceCreation addInv = AutoMapper.Mapper.Map<GeneralInvoiceCreation, Data_Entities.GeneralInvoiceCreation>(InvData);
                Strdata = accountsDbContext.ApproveGeneralInvoice(addInv);
                returnData.Data = Strdata;
                if (Strdata != null)
                {
                    returnData.IsSuccessful = true;
                }
            }
            catch (Exception)
            {
                throw;
            }
            return returnData;
        }


        /// <summary>
        /// Returns the invoice payment access record for the given role and user ids, mapped to the
        /// domain type.
        /// </summary>
        public ResponseResult<InvPaymentAccess> GetGeneralInvPayAccess(int Roleid, int Userid)
        {
            ResponseResult<InvPaymentAccess> returnData = new ResponseResult<InvPaymentAccess>() { IsSuccessful = false, Message = null, ResponseCode = 200, Data = null };
            try
            {
                // Both ids go to the store as given; this method applies no access rule itself, it
                // only relays the store's record.
                Data_Entities.InvPaymentAccess details = accountsDbContext.GetGeneralInvPayAccess(Roleid,Userid);
                InvPaymentAccess ListDt = AutoMapper.Mapper.Map<Data_Entities.InvPaymentAccess, InvPaymentAccess>(details);
                returnData.Data = ListDt;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetGeneralInvPayAccess");
                throw;
            }
            return returnData;
        }

    }
}
