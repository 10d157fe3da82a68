/*
 * Holds the HTTP 400 Bad Request status code as an integer constant.
 */
namespace EltaLin.Helper
{
    public static class APICustomResultStatus
    {
        public const int BadRequest = 400;
    }
}
