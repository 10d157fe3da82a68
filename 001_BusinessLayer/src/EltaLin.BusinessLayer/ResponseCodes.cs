/*
 * Declares the value 200 under four names, as three single-member enums and one integer constant
 * spread over three namespaces.
 */
namespace EltaLin.BusinessLayer
{
    public enum HttpStatusCodesEnum
    {
        OK = 200
    }

    public static class ResponseCodeConstant
    {
        public const int OK = 200;
    }
}

namespace EltaLin.BusinessLayer.BusinessEntities
{
    public enum ResponseHttpStatus
    {
        Ok = 200
    }
}

namespace EltaLin.BusinessLayer.DomainEntities
{
    public enum ResponesCode
    {
        SUCCESS = 200
    }
}
