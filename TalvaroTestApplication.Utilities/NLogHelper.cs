/*
 * Writes exceptions to the NLog logger named by UserMessages.TalvaroAPI, one error entry per call,
 * with the context fields joined by bars. LogHelper adds nothing to NLogHelper.
 */
using System;
using NLog;

namespace TalvaroTestApplication.Utilities
{
    public interface INLogHelper
    {
        void LogException(string application, string userName, string source, Exception exception, string userId, string method);
    }

    public class NLogHelper : INLogHelper
    {
        private static readonly Logger Logger = LogManager.GetLogger(UserMessages.TalvaroAPI);

        public void LogException(string application, string userName, string source, Exception exception, string userId, string method)
        {
            Logger.Error(exception, "{0} | {1} | user {2} ({3}) | {4}", application, source, userName, userId, method);
        }
    }

    public class LogHelper : NLogHelper
    {
    }
}
