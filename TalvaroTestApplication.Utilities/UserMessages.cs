/*
 * Holds the logger name and the user-facing error texts as constants. AccountsControllerName is
 * the same text as Accounts, trailing space included.
 */
namespace TalvaroTestApplication.Utilities
{
    public static class UserMessages
    {
        public const string TalvaroAPI = "TalvaroAPI";
        public const string TalvaroAPIException = "An error occurred while processing the request.";
        public const string GenericAccExMessage = "Unable to process the accounts request.";
        public const string InValidInput = "Invalid input.";
        public const string Accounts = "Accounts Controller ";
        public const string AccountsControllerName = Accounts;
    }
}
