using EltaLin.BusinessLayer;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.Interfaces;
using EltaLin.Helper;
using EltaLin.Helpers;
using EltaLin.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Web.Http;


namespace EltaLin.Controllers
{
    public partial class AccountsController : ApiController
    {

        [Route("GetAdvancePaybyId")]
        [HttpGet]
        public async Task<IHttpActionResult> GetAdvancePaybyId(int TransactionId)
        {
            
                ResponseResult<AdvancePayment> Output;
               
                    AccountsBusiness Business = new AccountsBusiness();
                    Output = Business.GetAdvancePaybyId(TransactionId);
                    Output.StatusCode = 200;
                    Output.Message = "List of Records Retrieved Successfully";
                    Output.StatusMessage = "Success";
                    return Ok(Output);
          


        }

        [Route("UpdateClientAdvancePayment")]
        [HttpPut]
        public async Task<IHttpActionResult> UpdateClientAdvancePayment(AdvancePayment advPay)
        {

            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(
                    model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest,
                    errors);
                return new BadCustomActionResult(_result);
            }
            try
            {

                ResponseResult<string> Output;
               
                    AccountsBusiness Business = new AccountsBusiness();
                    Output = Business.UpdateClientAdvancePayment(advPay);
                    return Ok(Output);
            }
            catch (Exception es)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest,
                    es.Message);
                return new BadCustomActionResult(_result);
            }

        }

        [Route("GetVerificationRetentionPeyments")]
        [HttpGet]
        public async Task<IHttpActionResult> GetVerificationRetentionPeyments(string Roleid)
        {

            ResponseResult<RetentionPayment> Output;
          
                AccountsBusiness Business = new AccountsBusiness();
                Output = Business.GetVerificationRetentionPeyments(Roleid);
                Output.StatusCode = 200;
                Output.Message = "List of Records Retrieved Successfully";
                Output.StatusMessage = "Success";
                return Ok(Output);
          

        }

        [Route("GetTransactionInvoicebyRefno")]
        [HttpGet]
        public async Task<IHttpActionResult> GetTransactionInvoicebyRefno(string TransRefno)
        {

            ResponseResult<TransactionInvoice> Output;
          
                AccountsBusiness Business = new AccountsBusiness();
                Output = Business.GetTransactionInvoicebyRefno(TransRefno);
                Output.StatusCode = 200;
                Output.Message = "List of Records Retrieved Successfully";
                Output.StatusMessage = "Success";
                return Ok(Output);
          
        }
        [Route("GetVerificationRetentionDetailsbyRefno")]
        [HttpGet]
        public async Task<IHttpActionResult> GetVerificationRetentionDetailsbyRefno(string TransRefno)
        {

            ResponseResult<GetVerificationRetentionDetail> Output;
           
                AccountsBusiness Business = new AccountsBusiness();
                Output = Business.GetVerificationRetentionDetailsbyRefno(TransRefno);
                Output.StatusCode = 200;
                Output.Message = "List of Records Retrieved Successfully";
                Output.StatusMessage = "Success";
                return Ok(Output);
           
        }

        [Route("ApproveRetentionPayment")]
        [HttpPut]
        public async Task<IHttpActionResult> ApproveRetentionPayment(RetentionPayment apprRetpay)
        {

            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(
                    model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest,
                    errors);
                return new BadCustomActionResult(_result);
            }
            try
            {

                ResponseResult<string> Output;
               
                    AccountsBusiness Business = new AccountsBusiness();
                    Output = Business.ApproveRetentionPayment(apprRetpay);
                    return Ok(Output);
            }
            catch (Exception es)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest,
                    es.Message);
                return new BadCustomActionResult(_result);
            }

        }
        [Route("UpdateClientRetentionPayment")]
        [HttpPut]
        public async Task<IHttpActionResult> UpdateClientRetentionPayment(RetentionPayment retPay)
        {

            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(
                    model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest,
                    errors);
                return new BadCustomActionResult(_result);
            }
            try
            {

                ResponseResult<string> Output;
               
                    AccountsBusiness Business = new AccountsBusiness();
                    Output = Business.UpdateClientRetentionPayment(retPay);
                    return Ok(Output);
            }
            catch (Exception es)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest,
                    es.Message);
                return new BadCustomActionResult(_result);
            }

        }

        [Route("GetVerificationholdPeyments")]
        [HttpGet]
        public async Task<IHttpActionResult> GetVerificationholdPeyments(string Roleid)
        {

            ResponseResult<HoldPayment> Output;
            
                AccountsBusiness Business = new AccountsBusiness();
                Output = Business.GetVerificationholdPeyments(Roleid);
                Output.StatusCode = 200;
                Output.Message = "List of Records Retrieved Successfully";
                Output.StatusMessage = "Success";
                return Ok(Output);
          
        }

        [Route("GetVerificationHoldDetailsbyRefno")]
        [HttpGet]
        public async Task<IHttpActionResult> GetVerificationHoldDetailsbyRefno(string TransRefno)
        {

            ResponseResult<GetVerificationHoldDetail> Output;
           
                AccountsBusiness Business = new AccountsBusiness();
                Output = Business.GetVerificationHoldDetailsbyRefno(TransRefno);
                Output.StatusCode = 200;
                Output.Message = "List of Records Retrieved Successfully";
                Output.StatusMessage = "Success";
                return Ok(Output);
           
        }

        [Route("ApproveHoldPayment")]
        [HttpPut]
        public async Task<IHttpActionResult> ApproveHoldPayment(HoldPayment apprHoldpay)
        {

            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(
                    model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest,
                    errors);
                return new BadCustomActionResult(_result);
            }
            try
            {

                ResponseResult<string> Output;
               
                    AccountsBusiness Business = new AccountsBusiness();
                    Output = Business.ApproveHoldPayment(apprHoldpay);
                    return Ok(Output);
            }
            catch (Exception es)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest,
                    es.Message);
                return new BadCustomActionResult(_result);
            }

        }

        [Route("UpdateClientHoldPayment")]
        [HttpPut]
        public async Task<IHttpActionResult> UpdateClientHoldPayment(HoldPayment holdPay)
        {

            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(
                    model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest,
                    errors);
                return new BadCustomActionResult(_result);
            }
            try
            {

                ResponseResult<string> Output;
             
                    AccountsBusiness Business = new AccountsBusiness();
                    Output = Business.UpdateClientHoldPayment(holdPay);
                    return Ok(Output);
            }
            catch (Exception es)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest,
                    es.Message);
                return new BadCustomActionResult(_result);
            }

        }


        [Route("GetVerificationGeneralPayments")]
        [HttpGet]
        public async Task<IHttpActionResult> GetVerificationGeneralPayments(string Roleid)
        {

            ResponseResult<GeneralPayment> Output;
            
                AccountsBusiness Business = new AccountsBusiness();
                Output = Business.GetVerificationGeneralPayments(Roleid);
                Output.StatusCode = 200;
                Output.Message = "List of Records Retrieved Successfully";
                Output.StatusMessage = "Success";
                return Ok(Output);
           

        }

        [Route("GetGeneralPaymentsbyRefno")]
        [HttpGet]
        public async Task<IHttpActionResult> GetGeneralPaymentsbyRefno(string TransRefno)
        {

            ResponseResult<GeneralPayment> Output;
          
                AccountsBusiness Business = new AccountsBusiness();
                Output = Business.GetGeneralPaymentsbyRefno(TransRefno);
                Output.StatusCode = 200;
                Output.Message = "List of Records Retrieved Successfully";
                Output.StatusMessage = "Success";
                return Ok(Output);
           

        }

        [Route("ApproveGeneralPayment")]
        [HttpPut]
        public async Task<IHttpActionResult> ApproveGeneralPayment(GeneralPayment apprGeneralpay)
        {

            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(
                    model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest,
                    errors);
                return new BadCustomActionResult(_result);
            }
            try
            {

                ResponseResult<string> Output;
               
                    AccountsBusiness Business = new AccountsBusiness();
                    Output = Business.ApproveGeneralPayment(apprGeneralpay);
                    return Ok(Output);
            }
            catch (Exception es)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest,
                    es.Message);
                return new BadCustomActionResult(_result);
            }

        }

        [Route("UpdateGeneralPayment")]
        [HttpPut]
        public async Task<IHttpActionResult> UpdateGeneralPayment(GeneralPayment generalPay)
        {

            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(
                    model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest,
                    errors);
                return new BadCustomActionResult(_result);
            }
            try
            {

                ResponseResult<string> Output;
              
                    AccountsBusiness Business = new AccountsBusiness();
                    Output = Business.UpdateGeneralPayment(generalPay);
                    return Ok(Output);
            }
            catch (Exception es)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest,
                    es.Message);
                return new BadCustomActionResult(_result);
            }

        }


        [Route("GetVerificationUnsecuredLoans")]
        [HttpGet]
        public async Task<IHttpActionResult> GetVerificationUnsecuredLoans(string Roleid, string type)
        {

            ResponseResult<UnSecuredLoan> Output;
           
                AccountsBusiness Business = new AccountsBusiness();
                Output = Business.GetVerificationUnsecuredLoans(Roleid,type);
                Output.StatusCode = 200;
                Output.Message = "List of Records Retrieved Successfully";
                Output.StatusMessage = "Success";
                return Ok(Output);
          

        }

        [Route("GetLoanbyRefno")]
        [HttpGet]
        public async Task<IHttpActionResult> GetLoanbyRefno(string TransRefno,string Type)
        {

            ResponseResult<UnSecuredLoan> Output;
         
                AccountsBusiness Business = new AccountsBusiness();
                Output = Business.GetLoanbyRefno(TransRefno,Type);
                Output.StatusCode = 200;
                Output.Message = "List of Records Retrieved Successfully";
                Output.StatusMessage = "Success";
                return Ok(Output);
           

        }
        [Route("ApproveLoan")]
        [HttpPut]
        public async Task<IHttpActionResult> ApproveLoan(UnSecuredLoan apprLoan)
        {

            if (!ModelState.IsValid)
            {
                var errors = string.Join(", ", ModelState.SelectMany(
                    model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage)
                        ? error.Exception.Message
                        : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", (int)HttpStatusCode.BadRequest,
                    errors);
                return new BadCustomActionResult(_result);
            }
            try
            {

                ResponseResult<string> Output;
              
                    AccountsBusiness Business = new AccountsBusiness();
                    Output = Business.ApproveLoan(apprLoan);
                    return Ok(Output);
            }
            catch (Exception es)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", (int)HttpStatusCode.BadRequest,
                    es.Message);
                return new BadCustomActionResult(_result);
            }

        }


    }
}
