/*
 * Models an outcome as a Success flag and message, with a nested error code and message in
 * ErrorDetails, which stays null unless a caller sets it.
 */
namespace EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities
{
    public class ErrorDetailsEntity
    {
        public int ErrorCode { get; set; }
        public string ErrorMessage { get; set; }
    }

    public class PurchaseResultEntity
    {
        public bool Success { get; set; }
        public string Message { get; set; }
        public ErrorDetailsEntity ErrorDetails { get; set; }
    }
}
