// Stands in for the maker's shared logger (SelsaRen.Common.Logging.Logger and LoggingLevel):
// appends lines to LogFolder\LogFileName when the level allows, until the file reaches MaxLogSize.
using System;
using System.Globalization;
using System.IO;

namespace SelsaRen.Common.Logging
{
    /// <summary>
    /// How much is written; a message is written when its level is not above Level. None writes nothing.
    /// </summary>
    public enum LoggingLevel
    {
        None,
        Error,
        Warning,
        Info,
        Debug
    }

    /// <summary>
    /// Plain text log file of the program.
    /// </summary>
    public static class Logger
    {
        private static readonly object s_lock = new object();

        /// <summary>
        /// The most detailed level that is written; None (the default) turns logging off.
        /// </summary>
        public static LoggingLevel Level { get; set; }

        /// <summary>
        /// Folder of the log file; created on the first write.
        /// </summary>
        public static string LogFolder { get; set; }

        /// <summary>
        /// Name of the log file inside LogFolder.
        /// </summary>
        public static string LogFileName { get; set; }

        /// <summary>
        /// Size in bytes at which the file stops growing; later lines are dropped.
        /// </summary>
        public static int MaxLogSize { get; set; }

        public static void Info(string format, params object[] args)
        {
            Write(LoggingLevel.Info, string.Format(CultureInfo.InvariantCulture, format, args));
        }

        public static void Warning(string message)
        {
            Write(LoggingLevel.Warning, message);
        }

        public static void Exception(Exception exception)
        {
            Write(LoggingLevel.Error, exception.ToString());
        }

        private static void Write(LoggingLevel level, string message)
        {
            if (level > Level || LogFolder == null || LogFileName == null)
            {
                return;
            }

            lock (s_lock)
            {
                Directory.CreateDirectory(LogFolder);
                FileInfo file = new FileInfo(Path.Combine(LogFolder, LogFileName));
                if (file.Exists && file.Length >= MaxLogSize)
                {
                    return;
                }
                File.AppendAllText(file.FullName, string.Format(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd HH:mm:ss.fff} {1}: {2}{3}",
                    DateTime.Now, level, message, Environment.NewLine));
            }
        }
    }
}
