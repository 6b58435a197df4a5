/*
 * Forwards messages to a single NLog logger named "Default", each method at the level it is named
 * after; there is no wrapper for the warning level.
 */
namespace Common.Logging
{
    public static class Logging
    {
        private static NLog.Logger logger = NLog.LogManager.GetLogger("Default");

        public static void Trace(string message)
        {
            logger.Trace(message);
        }

        public static void Debug(string message)
        {
            logger.Debug(message);
        }

        public static void Info(string message)
        {
            logger.Info(message);
        }

        public static void Error(string message)
        {
            logger.Error(message);
        }

        public static void Fatal(string message)
        {
            logger.Fatal(message);
        }
    }
}
