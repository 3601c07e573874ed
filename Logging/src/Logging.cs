/*
 * Configures log4net the first time anything logs, then forwards Debug and Error messages to a
 * single logger for this type. The static constructor records the program's base directory.
 * Initialize builds the logs folder and the config file path from that directory, publishes the
 * logs folder as a global log4net property, and loads the XML config if the file is there. A
 * caller who wants another log folder must set ApplicationLogsPath before the first log call,
 * because Initialize reads it only once.
 */
namespace Logging
{
    using log4net;
    using log4net.Config;
    using System;
    using System.IO;

    public static class Logging
    {
        #region PUBLIC VARIABLES

        public static readonly string PATH_DATA = null, PATH_LOGS = null;
        #endregion

        #region CONSTANTS

        public const string FILENAME_LOG4NET = "Log4Net.config";
        #endregion

        #region PUBLIC ACCESSORS

        /// <summary>
        /// Set true only after configuration completes without throwing; also true when no config
        /// file exists.
        /// </summary>
        public static bool IsInitialized { get; private set; }

        public static string FrameworkName { get; }
        public static string ApplicationDataPath { get; }
        public static string ApplicationLogsPath { get; set; }
        public static string ApplicationStartupPath { get; }
        public static string ApplicationUserDataPath { get; set; }
        public static string ProductReleaseVersion { get; }
        public static string ProductBuildTime { get; }

        #endregion

        #region INTERNAL VARIABLES
        private static string _InitializeFilePath = null;
        private static bool _InitializeStarted;

        private static readonly ILog Log = LogManager.GetLogger(typeof(Logging));

        #endregion

        static Logging()
        {
            ApplicationStartupPath = AppDomain.CurrentDomain.BaseDirectory;
        }

        #region METHODS

        /// <summary>
        /// Configures log4net once from <see cref="FILENAME_LOG4NET"/> beside the program; the log
        /// file goes to <see cref="ApplicationLogsPath"/> (the "Logs" folder beside the program
        /// unless a caller sets it first).
        /// </summary>
        private static void Initialize()
        {
            // Threads that log while another one configures wait for it, so no line is lost.
            lock (Log)
            {
                if (_InitializeStarted)
                    return;
                // Set before the work, so if configuring throws, later calls return here without
                // retrying and IsInitialized stays false.
                _InitializeStarted = true;
                ApplicationLogsPath = ApplicationLogsPath ?? Path.Combine(ApplicationStartupPath, "Logs");
                // Set before configuring, so the config file can read the folder through the
                // LogsPath property.
                GlobalContext.Properties["LogsPath"] = ApplicationLogsPath;
                _InitializeFilePath = Path.Combine(ApplicationStartupPath, FILENAME_LOG4NET);
                // With no config file, log4net is left unconfigured and messages follow its
                // default behaviour.
                if (File.Exists(_InitializeFilePath))
                    XmlConfigurator.Configure(LogManager.GetRepository(typeof(Logging).Assembly), new FileInfo(_InitializeFilePath));
                IsInitialized = true;
            }
        }

        /// <summary>
        /// Every logging call goes through this getter, so the first call triggers configuration.
        /// </summary>
        private static ILog Logger
        {
            get
            {
                Initialize();
                return Log;
            }
        }

        public static void Debug(object message) { Logger.Debug(message); }
        public static void Error(object message, Exception exception) { Logger.Error(message, exception); }
        public static void ErrorFormat(string format, params object[] args) { Logger.ErrorFormat(format, args); }

        #endregion
    }
}
