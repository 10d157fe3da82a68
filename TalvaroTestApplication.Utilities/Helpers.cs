/*
 * Names the HTTP 200 success status code as an enum value.
 */
namespace TalvaroTestApplication.Utilities.Helpers
{
    public enum ResponseCode
    {
        Success = 200
    }
}
