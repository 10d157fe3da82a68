using TalvaroTestApplication.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Http;
using Swashbuckle.Swagger.Annotations;
using System.Web.Http.Results;
using EltaLin.BusinessLayer;
using EltaLin.DataLayer;
using EltaLin.BusinessLayer.DomainEntities;
using System.Threading.Tasks;
using EltaLin.Helper;

namespace EltaLin.Controllers
{
    public partial class AccountsController : ApiController
    {

        // Saving the Designation
        [Route("SaveDesignation"), HttpPost]
        public async Task<IHttpActionResult> SaveDesignation(Designations Design)
        {
            // Binding and validation errors for Design are checked before any business call, so
            // invalid input never reaches SaveDesignation.
            if (!ModelState.IsValid)
            {

                // All errors are flattened into one string of the form "Key: message". For
                // example, errors m1 on key A and m2 on key B give "A: m1, B: m2". When
                // ErrorMessage is blank, the error's Exception message is used instead.
                string messages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
        (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                // "Input Invalid" with 400 separates rejected input from "API Execution Failed",
                // which also uses 400. The caller tells them apart only by the text.
                _result = _customResult.GetFailureResult("Input Invalid", 400, messages);//Invokes GetFailureResult from Custom result class with invalid model response
                return new BadCustomActionResult(_result);//Returns Invalid Model Response To the Action
            }

            try
            {
                // The actions in this file build a fresh AccountsBusiness per request instead of
                // using the shared _accountsBusiness field.
                AccountsBusiness objAccountsBusiness = new AccountsBusiness();
                ResponseResult<string> _res = objAccountsBusiness.SaveDesignation(Design);
                return Ok(_res);             

            }
            catch (Exception ex)
            {
                // Unlike the lookup actions, this catch does not log. The exception message is
                // returned to the caller only.
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);//Invokes GetFailureResult from Custom result class with exception message
                return new BadCustomActionResult(_result);//Returns Failure Response To the Action
            }
        }

        [Route("GetAllEmployeeDetails"), HttpGet]
        public async Task<IHttpActionResult> GetAllEmployeeDetails()
        {
            // The guard runs even though this action binds no parameters. It keeps the response
            // shape the same as the other actions.
            if (!ModelState.IsValid)
            {
                string messages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
        (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, messages);//Invokes GetFailureResult from Custom result class with invalid model response
                return new BadCustomActionResult(_result);//Returns Invalid Model Response To the Action
            }

            try
            {
                AccountsBusiness objAccountsBusiness = new AccountsBusiness();
                ResponseResult<List<Users>> _response = objAccountsBusiness.GetAllEmployeeDetails();
                return Ok(_response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);//Invokes GetFailureResult from Custom result class with exception message
                return new BadCustomActionResult(_result);//Returns Failure Response To the Action
            }
        }


        // Saving the UserDetails
        [Route("SaveEmpRoleAssign"), HttpPost]
        public async Task<IHttpActionResult> SaveEmpRoleAssign(NewUsers usr)
        {
            if (!ModelState.IsValid)
            {

                string messages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
        (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, messages);//Invokes GetFailureResult from Custom result class with invalid model response
                return new BadCustomActionResult(_result);//Returns Invalid Model Response To the Action
            }

            try
            {
                AccountsBusiness objAccountsBusiness = new AccountsBusiness();
                // Saving uses POST, while the matching update below uses PUT with the same
                // NewUsers type. Clients pick the operation by verb and route.
                ResponseResult<string> _res = objAccountsBusiness.SaveEmpRoleAssign(usr);
                return Ok(_res);

            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);//Invokes GetFailureResult from Custom result class with exception message
                return new BadCustomActionResult(_result);//Returns Failure Response To the Action
            }
        }

        // Updating the UserDetails
        [Route("UpdateEmpRoleAssign"), HttpPut]
        public async Task<IHttpActionResult> UpdateEmpRoleAssign(NewUsers usr)
        {
            if (!ModelState.IsValid)
            {

                string messages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
        (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, messages);//Invokes GetFailureResult from Custom result class with invalid model response
                return new BadCustomActionResult(_result);//Returns Invalid Model Response To the Action
            }

            try
            {
                AccountsBusiness objAccountsBusiness = new AccountsBusiness();
                // The whole NewUsers object is handed on. Which fields the update applies is
                // decided by UpdateEmpRoleAssign.
                ResponseResult<string> _res = objAccountsBusiness.UpdateEmpRoleAssign(usr);
                return Ok(_res);

            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);//Invokes GetFailureResult from Custom result class with exception message
                return new BadCustomActionResult(_result);//Returns Failure Response To the Action
            }
        }

        [Route("GetUserRolesForRoleAssgin"), HttpGet]
        public async Task<IHttpActionResult> GetUserRolesForRoleAssgin(int CurrentRoleId)
        {

            if (!ModelState.IsValid)
            {
                string messages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
        (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, messages);//Invokes GetFailureResult from Custom result class with invalid model response
                return new BadCustomActionResult(_result);//Returns Invalid Model Response To the Action
            }
            try
            {
                AccountsBusiness objAccountsBusiness = new AccountsBusiness();
                // CurrentRoleId is the caller's role, passed as an int. Roles offered for
                // assignment depend on it in the business layer.
                ResponseResult<List<UserRole>> _response = objAccountsBusiness.GetUserRolesForRoleAssgin(CurrentRoleId);
                return Ok(_response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);//Invokes GetFailureResult from Custom result class with exception message
                return new BadCustomActionResult(_result);//Returns Failure Response To the Action
            }
        }

        //GetAllEmployeeDetailsByCurrentRole
        [Route("GetAllEmployeeDetailsByCurrentRole"), HttpGet]
        public async Task<IHttpActionResult> GetAllEmployeeDetailsByCurrentRole(int CurrentRoleId)
        {
            if (!ModelState.IsValid)
            {
                string messages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
        (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, messages);//Invokes GetFailureResult from Custom result class with invalid model response
                return new BadCustomActionResult(_result);//Returns Invalid Model Response To the Action
            }

            try
            {
                AccountsBusiness objAccountsBusiness = new AccountsBusiness();
                // The employee list here is limited by CurrentRoleId, unlike
                // GetAllEmployeeDetails, which takes no filter.
                ResponseResult<List<Users>> _response = objAccountsBusiness.GetAllEmployeeDetailsByCurrentRole(CurrentRoleId);
                return Ok(_response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);//Invokes GetFailureResult from Custom result class with exception message
                return new BadCustomActionResult(_result);//Returns Failure Response To the Action
            }
        }

        [Route("GetGroupsForLedger"), HttpGet]
        public async Task<IHttpActionResult> GetGroupsForLedger(string Ledgertype, string AccHead,string AccHeadRef)
        {
            if (!ModelState.IsValid)
            {
                string messages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
        (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, messages);//Invokes GetFailureResult from Custom result class with invalid model response
                return new BadCustomActionResult(_result);//Returns Invalid Model Response To the Action
            }

            try
            {
                AccountsBusiness objAccountsBusiness = new AccountsBusiness();
                // Named arguments tie AccHead and AccHeadRef to the parameters of the same name.
                // Adjacent string parameters cannot then be swapped silently by reordering.
                ResponseResult<List<MasterGroup>> _response = objAccountsBusiness.GetGroupsForLedger(Ledgertype, AccHead: AccHead, AccHeadRef: AccHeadRef);
                return Ok(_response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);//Invokes GetFailureResult from Custom result class with exception message
                return new BadCustomActionResult(_result);//Returns Failure Response To the Action
            }
        }

        [Route("GetSubGroupsForLedger"), HttpGet]
        public async Task<IHttpActionResult> GetSubGroupsForLedger(string Ledgertype, string AccHead, string AccHeadRef,string Groupid)
        {
            if (!ModelState.IsValid)
            {
                string messages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
        (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, messages);//Invokes GetFailureResult from Custom result class with invalid model response
                return new BadCustomActionResult(_result);//Returns Invalid Model Response To the Action
            }
            try
            {
                AccountsBusiness objAccountsBusiness = new AccountsBusiness();
                // Named arguments are used for the same reason here. Groupid comes from the group
                // chosen through GetGroupsForLedger.
                ResponseResult<List<SubGroup>> _response = objAccountsBusiness.GetSubGroupsForLedger(Ledgertype, AccHead: AccHead, AccHeadRef: AccHeadRef, Groupid: Groupid);
                return Ok(_response);
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);//Invokes GetFailureResult from Custom result class with exception message
                return new BadCustomActionResult(_result);//Returns Failure Response To the Action
            }
        }

        // Saving the cost center accrued values
        [Route("SaveCCAccurateValues"), HttpPost]
        public async Task<IHttpActionResult> SaveCCAccurateValues(CCOverheadDepreciation CCOD)
        {
            if (!ModelState.IsValid)
            {

                string messages = string.Join(", ", ModelState.SelectMany(model => model.Value.Errors,
        (model, error) => model.Key + ": " + (string.IsNullOrWhiteSpace(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage)));

                _result = _customResult.GetFailureResult("Input Invalid", 400, messages);//Invokes GetFailureResult from Custom result class with invalid model response
                return new BadCustomActionResult(_result);//Returns Invalid Model Response To the Action
            }

            try
            {
                AccountsBusiness objAccountsBusiness = new AccountsBusiness();
                // CCOD is passed whole after the ModelState guard. Any limits on the accrued
                // values are enforced in the business layer.
                ResponseResult<string> _res = objAccountsBusiness.SaveCCAccurateValues(CCOD);
                return Ok(_res);

            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);//Invokes GetFailureResult from Custom result class with exception message
                return new BadCustomActionResult(_result);//Returns Failure Response To the Action
            }
        }
    }
}
