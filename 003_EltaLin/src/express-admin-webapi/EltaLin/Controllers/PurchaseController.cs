using System;

using System.Linq;

using System.Web.Http;
using System.Threading.Tasks;
using EltaLin.Helper;
using EltaLin.BusinessLayer;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities;


namespace EltaLin.Controllers
{
    public partial class PurchaseController : ApiController
    {

        [Route("ApproveSPPOInvoice")]
        [HttpPut]
        public async Task<IHttpActionResult> ApproveSPPOInvoice(SPPOInvoice InvData)
        {
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState
                                          .SelectMany(model => model.Value.Errors,
                                                      (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ?
                                                      error.Exception.Message :
                                                      error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, message);
                return new BadCustomActionResult(_result);
            }

            try
            {
                PurchaseBusiness _purchasebusiness = new PurchaseBusiness();
                var responseResult = _purchasebusiness.ApproveSPPOInvoice(InvData);
                return Ok(responseResult);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }


        [Route("UpdateSPPOInvoice")]
        [HttpPut]
        public async Task<IHttpActionResult> UpdateSPPOInvoice(SPPOInvoice InvData)
        {
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState
                                          .SelectMany(model => model.Value.Errors,
                                                      (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ?
                                                      error.Exception.Message :
                                                      error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, message);
                return new BadCustomActionResult(_result);
            }

            try
            {
                PurchaseBusiness _purchasebusiness = new PurchaseBusiness();
                var responseResult = _purchasebusiness.UpdateSPPOInvoice(InvData);
                return Ok(responseResult);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetSPPOCCbyUser")]
        [HttpGet]
        public async Task<IHttpActionResult> GetSPPOCCbyUser(int Roleid, int Userid)
        {

            try
            {
                PurchaseBusiness _purchasebusiness = new PurchaseBusiness();
                var responseResult = _purchasebusiness.GetSPPOCCbyUser(Roleid, Userid);
                return Ok(responseResult);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetSPPOPaymentTypes")]
        [HttpGet]
        public async Task<IHttpActionResult> GetSPPOPaymentTypes(string VendorType)
        {

            try
            {
                PurchaseBusiness _purchasebusiness = new PurchaseBusiness();
                var responseResult = _purchasebusiness.GetSPPOPaymentTypes(VendorType);
                return Ok(responseResult);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetSPPOPaymentVendor")]
        [HttpGet]
        public async Task<IHttpActionResult> GetSPPOPaymentVendor(string VendorType, string PaymentType)
        {

            try
            {
                PurchaseBusiness _purchasebusiness = new PurchaseBusiness();
                var responseResult = _purchasebusiness.GetSPPOPaymentVendor(VendorType, PaymentType);
                return Ok(responseResult);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetPOForPayment")]
        [HttpGet]
        public async Task<IHttpActionResult> GetPOForPayment(string VendorCode, string VendorType, string PaymentType)
        {

            try
            {
                PurchaseBusiness _purchasebusiness = new PurchaseBusiness();
                var responseResult = _purchasebusiness.GetPOForPayment(VendorCode, VendorType, PaymentType);
                return Ok(responseResult);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }


        [Route("GetInvoiceDataForPayment")]
        [HttpGet]
        public async Task<IHttpActionResult> GetInvoiceDataForPayment(string VendorCode, string PONo, string PayType)
        {

            try
            {
                PurchaseBusiness _purchasebusiness = new PurchaseBusiness();
                var responseResult = _purchasebusiness.GetInvoiceDataForPayment(VendorCode, PONo, PayType);
                return Ok(responseResult);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetInvoiceTaxDeduction")]
        [HttpGet]
        public async Task<IHttpActionResult> GetInvoiceTaxDeduction(string InvoiceNo)
        {

            try
            {
                PurchaseBusiness _purchasebusiness = new PurchaseBusiness();
                var responseResult = _purchasebusiness.GetInvoiceTaxDeduction(InvoiceNo);
                return Ok(responseResult);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }


        [Route("GetAdvancebyPO")]
        [HttpGet]
        public async Task<IHttpActionResult> GetAdvancebyPO(string PONumber, string InvNumber)
        {

            try
            {
                PurchaseBusiness _purchasebusiness = new PurchaseBusiness();
                var responseResult = _purchasebusiness.GetAdvancebyPO(PONumber, InvNumber);
                return Ok(responseResult);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }


        [Route("SaveNewSPPOInvoicePayment")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveNewSPPOInvoicePayment(SPPOInvoicePayment payData)
        {
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState
                                          .SelectMany(model => model.Value.Errors,
                                                      (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ?
                                                      error.Exception.Message :
                                                      error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, message);
                return new BadCustomActionResult(_result);
            }

            try
            {
                PurchaseBusiness _purchasebusiness = new PurchaseBusiness();
                var responseResult = _purchasebusiness.SaveNewSPPOInvoicePayment(payData);
                return Ok(responseResult);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("SaveNewSPPOAdvancePayment")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveNewSPPOAdvancePayment(SPPOInvoicePayment payData)
        {
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState
                                          .SelectMany(model => model.Value.Errors,
                                                      (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ?
                                                      error.Exception.Message :
                                                      error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, message);
                return new BadCustomActionResult(_result);
            }

            try
            {
                PurchaseBusiness _purchasebusiness = new PurchaseBusiness();
                var responseResult = _purchasebusiness.SaveNewSPPOAdvancePayment(payData);
                return Ok(responseResult);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }


        [Route("SaveNewSPPORetentionPayment")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveNewSPPORetentionPayment(SPPOInvoicePayment payData)
        {
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState
                                          .SelectMany(model => model.Value.Errors,
                                                      (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ?
                                                      error.Exception.Message :
                                                      error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, message);
                return new BadCustomActionResult(_result);
            }

            try
            {
                PurchaseBusiness _purchasebusiness = new PurchaseBusiness();
                var responseResult = _purchasebusiness.SaveNewSPPORetentionPayment(payData);
                return Ok(responseResult);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }


        [Route("SaveNewSPPOHoldPayment")]
        [HttpPost]
        public async Task<IHttpActionResult> SaveNewSPPOHoldPayment(SPPOInvoicePayment payData)
        {
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState
                                          .SelectMany(model => model.Value.Errors,
                                                      (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ?
                                                      error.Exception.Message :
                                                      error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, message);
                return new BadCustomActionResult(_result);
            }

            try
            {
                PurchaseBusiness _purchasebusiness = new PurchaseBusiness();
                var responseResult = _purchasebusiness.SaveNewSPPOHoldPayment(payData);
                return Ok(responseResult);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }



        [Route("GetVerificationInvoiceAdvancePay")]
        [HttpGet]
        public async Task<IHttpActionResult> GetVerificationInvoiceAdvancePay(int Roleid, string paytype)
        {

            try
            {
                PurchaseBusiness _purchasebusiness = new PurchaseBusiness();
                var responseResult = _purchasebusiness.GetVerificationInvoiceAdvancePay(Roleid, paytype);
                return Ok(responseResult);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }


        [Route("GetSupplierPaymentTypes")]
        [HttpGet]
        public async Task<IHttpActionResult> GetSupplierPaymentTypes()
        {

            try
            {
                PurchaseBusiness _purchasebusiness = new PurchaseBusiness();
                var responseResult = _purchasebusiness.GetSupplierPaymentTypes();
                return Ok(responseResult);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetVerificationVendorPayments")]
        [HttpGet]
        public async Task<IHttpActionResult> GetVerificationVendorPayments(int Roleid)
        {

            try
            {
                PurchaseBusiness _purchasebusiness = new PurchaseBusiness();
                var responseResult = _purchasebusiness.GetVerificationVendorPayments(Roleid);
                return Ok(responseResult);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetVerificationVendorPaybyRefno")]
        [HttpGet]
        public async Task<IHttpActionResult> GetVerificationVendorPaybyRefno(string Refno, string Transtype, string Vendorcode)
        {

            try
            {
                PurchaseBusiness _purchasebusiness = new PurchaseBusiness();
                var responseResult = _purchasebusiness.GetVerificationVendorPaybyRefno(Refno, Transtype, Vendorcode);
                return Ok(responseResult);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }


        [Route("ApproveVendorPayment")]
        [HttpPut]
        public async Task<IHttpActionResult> ApproveVendorPayment(SPPOInvoicePayment apprVendor)
        {
            if (!ModelState.IsValid)
            {
                var message = string.Join(", ", ModelState
                                          .SelectMany(model => model.Value.Errors,
                                                      (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ?
                                                      error.Exception.Message :
                                                      error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, message);
                return new BadCustomActionResult(_result);
            }

            try
            {
                PurchaseBusiness _purchasebusiness = new PurchaseBusiness();
                var responseResult = _purchasebusiness.ApproveVendorPayment(apprVendor);
                return Ok(responseResult);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetVendorPaymentCC")]
        [HttpGet]
        public async Task<IHttpActionResult> GetVendorPaymentCC(int Roleid, int Userid)
        {

            try
            {
                PurchaseBusiness _purchasebusiness = new PurchaseBusiness();
                var responseResult = _purchasebusiness.GetVendorPaymentCC(Roleid, Userid);
                return Ok(responseResult);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }

        [Route("GetSPPOPaymentVendorbyCC")]
        [HttpGet]
        public async Task<IHttpActionResult> GetSPPOPaymentVendorbyCC(string VendorType, string CCCode, string PaymentType)
        {

            try
            {
                PurchaseBusiness _purchasebusiness = new PurchaseBusiness();
                var responseResult = _purchasebusiness.GetSPPOPaymentVendorbyCC(VendorType, CCCode, PaymentType);
                return Ok(responseResult);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }


        [Route("GetVendorPaymentOtherCC")]
        [HttpGet]
        public async Task<IHttpActionResult> GetVendorPaymentOtherCC(string CurrentCC)
        {

            try
            {
                PurchaseBusiness _purchasebusiness = new PurchaseBusiness();
                var responseResult = _purchasebusiness.GetVendorPaymentOtherCC(CurrentCC);
                return Ok(responseResult);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                return new BadCustomActionResult(_result);
            }
        }
    }
}
