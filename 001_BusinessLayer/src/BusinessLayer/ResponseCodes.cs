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

namespace EltaLin.BusinessLayer.Utilities
{
    public static class Constants
    {
        public const int TwoHundred = 200;
        public const string ZERO = "0";
    }
}

namespace EltaLin.BusinessLayer.Common
{
    public enum ResponseCode
    {
        Success = 200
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
