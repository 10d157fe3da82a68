/*
 * Builds failure payloads by putting a message, an error code and the error text into a
 * ResultEntity with Success set to false. That entity can be passed to BadCustomActionResult to
 * send a 400 response.
 */
using EltaLin.BusinessLayer.DomainEntities;
using System.Web;

namespace EltaLin.Helper
{
    public class CustomResult
    {
        public ResultEntity GetFailureResult(string message, int errorCode, string errorMessage)
        {
            ResultEntity resultEntity = new ResultEntity

            {
                Success = false,
                Message = message,
                ErrorDetails = new ErrorDetailsEntity() { ErrorCode = errorCode, ErrorMessage = errorMessage }
            };

            return resultEntity;
        }
    }
}
