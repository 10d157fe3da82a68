/*
 * Shared constants: a zero text and the numbers 200 and 400.
 */
namespace TalvaroTestApplication.Utilities
{
    public static class Constants
    {
        public const string ZERO = "0";
        public const int TwoHundred = 200;
        public const int StatusCode400 = 400;
    }
}
