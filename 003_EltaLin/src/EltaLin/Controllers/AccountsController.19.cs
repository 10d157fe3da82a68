using TalvaroTestApplication.Utilities;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.Implementation;
using EltaLin.BusinessLayer.Interface;
using EltaLin.Helper;
using System;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;
namespace EltaLin.Controllers
{
    public partial class AccountsController : ApiController
    {
        public async Task<IHttpActionResult> GetVerificationFDInterest(string Roleid)
        {
            try
            {
                return Ok(_accountsBusiness.GetVerificationFDInterest(Roleid));
            }
            catch(Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetVerificationFDInterest");
                return new BadCustomActionResult(_result);
            }
        }
        public async Task<IHttpActionResult> GetFDInterestbyTransno(string Transactionno)
        {
            try
            {
                return Ok(_accountsBusiness.GetFDInterestbyTransno(Transactionno));
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetFDInterestbyTransno");
                return new BadCustomActionResult(_result);
            }
        }
        public async Task<IHttpActionResult> GetVerificationSubDCA(string Roleid)
        {
            try
            {
                return Ok(_accountsBusiness.GetVerificationSubDCA(Roleid));
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetVerificationSubDCA");
                return new BadCustomActionResult(_result);
            }
        }
        public async Task<IHttpActionResult> GetRoleDesign()
        {
            try
            {
                return Ok(_accountsBusiness.GetRoleDesign());
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetRoleDesign");
                return new BadCustomActionResult(_result);
            }
        }
        public async Task<IHttpActionResult> GetVerificationPendingRoleDesign(int Roleid)
        {
            try
            {
                return Ok(_accountsBusiness.GetVerificationPendingRoleDesign(Roleid));
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetVerificationPendingRoleDesign");
                return new BadCustomActionResult(_result);
            }
        }

        public async Task<IHttpActionResult> GetBankCloseVerificationPendings(int BankId, int Roleid)
        {
            try
            {
                return Ok(_accountsBusiness.GetBankCloseVerificationPendings(BankId, Roleid));
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetBankCloseVerificationPendings");
                return new BadCustomActionResult(_result);
            }
        }
        public async Task<IHttpActionResult> GetCCCloseVerificationPendings(string CCCode, int Roleid, string CCType)
        {
            try
            {
                return Ok(_accountsBusiness.GetCCCloseVerificationPendings(CCCode,Roleid,CCType));
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetCCCloseVerificationPendings");
                return new BadCustomActionResult(_result);
            }
        }
        public async Task<IHttpActionResult> GetDCACloseVerificationPendings(int Dcaid, string DCACode, int Roleid)
        {
            try
            {
                return Ok(_accountsBusiness.GetDCACloseVerificationPendings(Dcaid, DCACode, Roleid));
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetDCACloseVerificationPendings");
                return new BadCustomActionResult(_result);
            }
        }
        public async Task<IHttpActionResult> GetStatuslist(int MOID, int ROID)
        {
            try
            {
                return Ok(_accountsBusiness.GetStatuslst(MOID, ROID));
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetStatuslist");
                return new BadCustomActionResult(_result);
            }
        }
        public async Task<IHttpActionResult> GetSubDCACloseVerificationPendings(string SDCACode, int Roleid)
        {
            try
            {
                return Ok(_accountsBusiness.GetSubDCACloseVerificationPendings(SDCACode, Roleid));
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetSubDCACloseVerificationPendings");
                return new BadCustomActionResult(_result);
            }
        }
        public async Task<IHttpActionResult> GetITCloseVerificationPendings(int itId, int Roleid, string ITCode)
        {
            try
            {
                return Ok(_accountsBusiness.GetITCloseVerificationPendings(itId,Roleid, ITCode));
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetITCloseVerificationPendings");
                return new BadCustomActionResult(_result);
            }
        }
        public async Task<IHttpActionResult> GetClientCloseVerificationPendings(string ClientCode, int Roleid)
        {
            try
            {
                return Ok(_accountsBusiness.GetClientCloseVerificationPendings(ClientCode, Roleid));
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetClientCloseVerificationPendings");
                return new BadCustomActionResult(_result);
            }
        }
        public async Task<IHttpActionResult> GetSubClientCloseVerificationPendings(string SubClientCode, int Roleid)
        {
            try
            {
                return Ok(_accountsBusiness.GetSubClientCloseVerificationPendings(SubClientCode, Roleid));
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetSubClientCloseVerificationPendings");
                return new BadCustomActionResult(_result);
            }
        }
        public async Task<IHttpActionResult> GetStatuslistother(string CheckType, int ROID, string CCCode)
        {
            try
            {
                return Ok(_accountsBusiness.GetStatuslstother(CheckType, ROID, CCCode));
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetStatuslistother");
                return new BadCustomActionResult(_result);
            }
        }
        public async Task<IHttpActionResult> GetapprstatusDCA(string CheckType, int ROID)
        {
            try
            {
                return Ok(_accountsBusiness.GetapprstatusDCA(CheckType, ROID));
            }
            catch (Exception ex)
            {
                _result = _customResult.GetFailureResult("API Execution Failed", 400, ex.Message);
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _controller + "GetapprstatusDCA");
                return new BadCustomActionResult(_result);
            }
        }
    }
}
