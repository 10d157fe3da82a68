/*
 * Names the HTTP 400 Bad Request status as an enum value.
 */
namespace EltaLin.Helper
{
    public enum ResponseResult
    {
        BadRequest = 400
    }
}
