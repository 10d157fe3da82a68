/*
 * Exposes HTTP endpoints that each pass their bound inputs to one AccountsBusiness method and
 * return whatever that method produces. Every action has the same two steps. First it stops early
 * if model binding recorded errors. Then it calls the business layer inside a try block, so any
 * exception becomes a failure payload instead of escaping. Both failure paths build that payload
 * with _customResult.GetFailureResult, store it in the class's _result field and wrap it in
 * BadCustomActionResult. Both pass 400 and differ only in message text. The actions are marked
 * async but contain no await, so each business call runs on the request thread and the returned
 * task is already complete.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.ModelBinding;
using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.Interfaces;
using EltaLin.DataLayer;
using System.Linq.Expressions;
using Newtonsoft.Json;
using EltaLin.Helper;

namespace EltaLin.Controllers
{
    public partial class AccountsController : ApiController
    {
        /// <summary>
        /// Binds SubDCAdetails from the request body and passes it unchanged to
        /// AccountsBusiness.CloseSubDcaNotifications. The success payload's shape is whatever that
        /// call returns.
        /// </summary>
        [System.Web.Http.Route("CloseSubDcaNotifications")]
        [System.Web.Http.HttpPut]
        public async Task<IHttpActionResult> CloseSubDcaNotifications(SubDCAdetails saveNotification)
        {
            // ModelState holds one entry per bound key, each with zero or more errors. SelectMany
            // flattens them so each error becomes "key: text", using ErrorMessage and falling back
            // to the exception's message when ErrorMessage is blank. For example, errors "a" on
            // key K1 and "b" on key K2 join as "K1: a, K2: b".
            if (!ModelState.IsValid)
            {
                // 400
                var errorList = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                // The first argument is the fixed summary text that marks this as a binding
                // failure rather than a business-layer failure. The joined list travels as the
                // detail.
                _result = _customResult.GetFailureResult("Input Invalid", 400, errorList);
                // Returning here means the business layer is never reached when binding failed, so
                // it never sees partly bound input.
                return new BadCustomActionResult(_result);
            }

            // An exception from building AccountsBusiness or from the called method lands in the
            // catch below, so no exception leaves this action.
            try
            {
                // A new AccountsBusiness is created on every call, so this action never reuses a
                // business object across requests.
                var accountsBusiness = new AccountsBusiness();
                var result = accountsBusiness.CloseSubDcaNotifications(saveNotification);

                // Ok wraps the result as-is. A null or empty result from the business layer is
                // still reported as success.
                return Ok(result);
            }
            catch (Exception exception)
            {
                // Only the exception's Message goes into the payload. The stack trace and inner
                // exceptions are dropped, and nothing is logged in this action.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }
        #region GetIT-CloseVerificationPendings
        /// <summary>
        /// itId and Roleid bind from the query string as integers. A value that does not parse,
        /// such as itId=abc, records a binding error and gets the 400 branch below instead of
        /// reaching the business layer. ITCode is a plain string, so any text passes binding.
        /// </summary>
        [System.Web.Http.Route("GetITCloseVerificationPendings")]
        [System.Web.Http.HttpGet]
        public async Task<IHttpActionResult> GetITCloseVerificationPendings(int itId, int Roleid, string ITCode)
        {
            if (!ModelState.IsValid)
            {
                // 400
                var errorList = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errorList);
                return new BadCustomActionResult(_result);
            }

            try
            {
                var accountsBusiness = new AccountsBusiness();
                // The three values go to the business method in the same order they were bound:
                // id, role, then code.
                var result = accountsBusiness.GetITCloseVerificationPendings(itId, Roleid, ITCode);

                return Ok(result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }

        #endregion




        /// <summary>
        /// Here ITCode is the type of the request body, not a string parameter as in
        /// GetITCloseVerificationPendings. The whole bound object is passed to
        /// CloseITNotifications.
        /// </summary>
        [System.Web.Http.Route("CloseITNotifications")]
        [System.Web.Http.HttpPut]
        public async Task<IHttpActionResult> CloseITNotifications(ITCode saveNotification)
        {
            // A body that cannot be deserialized into ITCode shows up here as one or more entries
            // in the joined error list.
            if (!ModelState.IsValid)
            {
                // 400
                var errorList = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errorList);
                return new BadCustomActionResult(_result);
            }

            try
            {
                var accountsBusiness = new AccountsBusiness();
                // The bound object is forwarded without any check in this action, including
                // whether the body was empty.
                var result = accountsBusiness.CloseITNotifications(saveNotification);

                return Ok(result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }

        #region GetClientCloseVerificationPendings
        /// <summary>
        /// Only Roleid is numeric here, so it is the only input binding can reject. ClientCode
        /// reaches the business layer exactly as sent.
        /// </summary>
        [System.Web.Http.Route("GetClientCloseVerificationPendings")]
        [System.Web.Http.HttpGet]
        public async Task<IHttpActionResult> GetClientCloseVerificationPendings(string ClientCode, int Roleid)
        {
            if (!ModelState.IsValid)
            {
                // 400
                var errorList = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errorList);
                return new BadCustomActionResult(_result);
            }

            try
            {
                var accountsBusiness = new AccountsBusiness();
                // The client code and role are passed straight through, and any filtering of the
                // pending items is left to GetClientCloseVerificationPendings.
                var result = accountsBusiness.GetClientCloseVerificationPendings(ClientCode, Roleid);

                return Ok(result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }

        #endregion

        /// <summary>
        /// The body binds to AddClient and is passed whole to CloseClientNotifications. This action
        /// does not itself test for a null body.
        /// </summary>
        [System.Web.Http.Route("CloseClientNotifications")]
        [System.Web.Http.HttpPut]
        public async Task<IHttpActionResult> CloseClientNotifications(AddClient saveNotification)
        {
            if (!ModelState.IsValid)
            {
                // 400
                var errorList = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errorList);
                return new BadCustomActionResult(_result);
            }

            try
            {
                var accountsBusiness = new AccountsBusiness();
                // Whatever CloseClientNotifications returns, whether a count, a flag or an object,
                // is reported unchanged through Ok.
                var result = accountsBusiness.CloseClientNotifications(saveNotification);

                return Ok(result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }

        #region GetSubClientCloseVerificationPendings
        /// <summary>
        /// Follows the same pattern as GetClientCloseVerificationPendings, with SubClientCode as
        /// free text and Roleid as the only value binding can reject.
        /// </summary>
        [System.Web.Http.Route("GetSubClientCloseVerificationPendings")]
        [System.Web.Http.HttpGet]
        public async Task<IHttpActionResult> GetSubClientCloseVerificationPendings(string SubClientCode, int Roleid)
        {
            if (!ModelState.IsValid)
            {
                // 400
                var errorList = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errorList);
                return new BadCustomActionResult(_result);
            }

            try
            {
                var accountsBusiness = new AccountsBusiness();
                var result = accountsBusiness.GetSubClientCloseVerificationPendings(SubClientCode, Roleid);

                return Ok(result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }

        #endregion

        /// <summary>
        /// The body binds to AddSubClient and is forwarded to CloseSubClientNotifications. A
        /// deserialization problem in the body lands in the ModelState branch below.
        /// </summary>
        [System.Web.Http.Route("CloseSubClientNotifications")]
        [System.Web.Http.HttpPut]
        public async Task<IHttpActionResult> CloseSubClientNotifications(AddSubClient saveNotification)
        {
            if (!ModelState.IsValid)
            {
                // 400
                var errorList = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errorList);
                return new BadCustomActionResult(_result);
            }

            try
            {
                var accountsBusiness = new AccountsBusiness();
                var result = accountsBusiness.CloseSubClientNotifications(saveNotification);

                return Ok(result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// roleId is only parsed as an integer here. Whether it names an existing role is not
        /// checked in this action.
        /// </summary>
        [System.Web.Http.Route("GetMenu")]
        [System.Web.Http.HttpGet]
        public async Task<IHttpActionResult> GetMenu(int roleId)
        {
            if (!ModelState.IsValid)
            {
                // 400
                var errorList = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errorList);
                return new BadCustomActionResult(_result);
            }
            try
            {
                var accountsBusiness = new AccountsBusiness();
                // The menu content comes entirely from GetMenu. This action adds no shaping or
                // filtering of its own.
                var result = accountsBusiness.GetMenu(roleId);
                return Ok(result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }




        /// <summary>
        /// The route, the action name and the business method GetStatuslstother are spelled
        /// differently. Callers depend only on the route string, so renaming the C# methods does
        /// not change the URL.
        /// </summary>
        [System.Web.Http.Route("GetStatuslistother")]
        [System.Web.Http.HttpGet]
        public async Task<IHttpActionResult> GetStatuslistother(string CheckType, int ROID, string CCCode)
        {
            if (!ModelState.IsValid)
            {
                // 400
                var errorList = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errorList);
                return new BadCustomActionResult(_result);
            }
            try
            {
                var accountsBusiness = new AccountsBusiness();
                // CheckType and CCCode are free text and ROID must parse as an integer. All three
                // are forwarded in that order.
                var result = accountsBusiness.GetStatuslstother(CheckType, ROID, CCCode);
                return Ok(result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }


        /// <summary>
        /// GetapprstatusDCA, GetapprstatusSDCA, GetapprstatusIT and GetapprstatusBANK take the same
        /// CheckType and ROID inputs and differ only in the AccountsBusiness method they call. A
        /// change to their shared shape has to be repeated in each one.
        /// </summary>
        [System.Web.Http.Route("GetapprstatusDCA")]
        [System.Web.Http.HttpGet]
        public async Task<IHttpActionResult> GetapprstatusDCA(string CheckType, int ROID)
        {
            if (!ModelState.IsValid)
            {
                // 400
                var errorList = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errorList);
                return new BadCustomActionResult(_result);
            }
            try
            {
                var accountsBusiness = new AccountsBusiness();
                var result = accountsBusiness.GetapprstatusDCA(CheckType, ROID);


                return Ok(result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Same inputs and handling as GetapprstatusDCA, but it calls GetapprstatusSDCA.
        /// </summary>
        [System.Web.Http.Route("GetapprstatusSDCA")]
        [System.Web.Http.HttpGet]
        public async Task<IHttpActionResult> GetapprstatusSDCA(string CheckType, int ROID)
        {
            if (!ModelState.IsValid)
            {
                // 400
                var errorList = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errorList);
                return new BadCustomActionResult(_result);
            }
            try
            {
                var accountsBusiness = new AccountsBusiness();
                var result = accountsBusiness.GetapprstatusSDCA(CheckType, ROID);


                return Ok(result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }


        /// <summary>
        /// Same inputs and handling as GetapprstatusDCA, but it calls GetapprstatusIT.
        /// </summary>
        [System.Web.Http.Route("GetapprstatusIT")]
        [System.Web.Http.HttpGet]
        public async Task<IHttpActionResult> GetapprstatusIT(string CheckType, int ROID)
        {
            if (!ModelState.IsValid)
            {
                // 400
                var errorList = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errorList);
                return new BadCustomActionResult(_result);
            }
            try
            {
                var accountsBusiness = new AccountsBusiness();
                var result = accountsBusiness.GetapprstatusIT(CheckType, ROID);


                return Ok(result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Same inputs and handling as GetapprstatusDCA, but it calls GetapprstatusBANK.
        /// </summary>
        [System.Web.Http.Route("GetapprstatusBANK")]
        [System.Web.Http.HttpGet]
        public async Task<IHttpActionResult> GetapprstatusBANK(string CheckType, int ROID)
        {
            if (!ModelState.IsValid)
            {
                // 400
                var errorList = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errorList);
                return new BadCustomActionResult(_result);
            }
            try
            {
                var accountsBusiness = new AccountsBusiness();
                var result = accountsBusiness.GetapprstatusBANK(CheckType, ROID);


                return Ok(result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }

        // CDB_Save 16-01-2022
        [System.Web.Http.Route("Savecentraldaybook")]
        [System.Web.Http.HttpPost]
        public async Task<IHttpActionResult> Savecentraldaybook(CentralDayBook newcdbdetails)
        {
            if (!ModelState.IsValid)
            {
                // 400
                var errorList = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errorList);
                return new BadCustomActionResult(_result);
            }

            try
            {
                var accountsBusiness = new AccountsBusiness();
                // The bound CentralDayBook is passed over unchanged. If the save throws, the
                // caller gets only the exception message, and nothing here tells a failure before
                // writing from one after.
                var result = accountsBusiness.Savecentraldaybook(newcdbdetails);

                return Ok(result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }

        // CDB

        [System.Web.Http.Route("GetCashAmounts")]
        [System.Web.Http.HttpGet]
        public async Task<IHttpActionResult> GetCashAmounts()
        {
            // This action has no parameters, so binding adds nothing that could make ModelState
            // invalid.
            if (!ModelState.IsValid)
            {
                // 400
                var errorList = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errorList);
                return new BadCustomActionResult(_result);
            }
            try
            {
                var accountsBusiness = new AccountsBusiness();
                // The business call takes no arguments, so every request gets the same query
                // regardless of the caller.
                var result = accountsBusiness.GetCashAmounts();


                return Ok(result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// code is free text, so binding never rejects it. An empty or unknown code is left for
        /// GetCClimitAmount to handle.
        /// </summary>
        [System.Web.Http.Route("GetCClimitAmount")]
        [System.Web.Http.HttpGet]
        public async Task<IHttpActionResult> GetCClimitAmount(string code)
        {
            if (!ModelState.IsValid)
            {
                // 400
                var errorList = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errorList);
                return new BadCustomActionResult(_result);
            }
            try
            {
                var accountsBusiness = new AccountsBusiness();
                var result = accountsBusiness.GetCClimitAmount(code);


                return Ok(result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }

        // Getcentraldaybook 16-01-2022
        [System.Web.Http.Route("Getcentraldaybook")]
        [System.Web.Http.HttpGet]
        public async Task<IHttpActionResult> Getcentraldaybook(string Roleid)
        {
            // Roleid binds as a string here, unlike the integer role parameters elsewhere, so any
            // text passes this check and reaches the business layer as sent.
            if (!ModelState.IsValid)
            {
                // 400
                var errorList = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errorList);
                return new BadCustomActionResult(_result);
            }

            try
            {
                // This action uses the shared _accountsBusiness field instead of creating an
                // AccountsBusiness. It calls GetVerificationcdbDetails, whose name differs from
                // the route.
                var result = _accountsBusiness.GetVerificationcdbDetails(Roleid);

                return Ok(result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, exception.Message);
                // This is the only action here that logs its exception. _logHelper receives the
                // full exception object, and _controller + "Getcentraldaybook" identifies the
                // source, while the client still gets only the message.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, exception, "0", _controller + "Getcentraldaybook");
                return new BadCustomActionResult(_result);
            }
        }

        /// <summary>
        /// Rowid binds as a string, so a non-numeric value passes binding and reaches GetcdbbyId as
        /// sent.
        /// </summary>
        [System.Web.Http.Route("GetcdbverificationbyId")]
        [System.Web.Http.HttpGet]
        public async Task<IHttpActionResult> GetcdbverificationbyId(string Rowid)
        {
            if (!ModelState.IsValid)
            {
                // 400
                var errorList = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
                    (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));
                _result = _customResult.GetFailureResult("Input Invalid", 400, errorList);
                return new BadCustomActionResult(_result);
            }

            try
            {
                var accountsBusiness = new AccountsBusiness();
                // The row id is the only lookup key passed, so the business layer alone decides
                // what a missing row returns.
                var result = accountsBusiness.GetcdbbyId(Rowid);

                return Ok(result);
            }
            catch (Exception exception)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, exception.Message);
                return new BadCustomActionResult(_result);
            }
        }



    }
}
