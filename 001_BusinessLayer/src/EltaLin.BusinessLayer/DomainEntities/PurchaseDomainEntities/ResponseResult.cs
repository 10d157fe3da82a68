/*
 * Wraps a payload of any type in Data, alongside the success flag, response code and message
 * inherited from BaseResult.
 */
namespace EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities
{
    public class BaseResult
    {
        public bool IsSuccessful { get; set; }
        public int ResponseCode { get; set; }
        public string Message { get; set; }
    }

    public class ResponseResult<T> : BaseResult
    {
        public T Data { get; set; }
    }
}
