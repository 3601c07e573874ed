namespace Logging
{
    using log4net;

    /// <summary>
    /// Static, so these paths and version details are shared by the whole process.
    /// </summary>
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
        /// Private setter, so only this class can mark logging as initialized.
        /// </summary>
        public static bool IsInitialized { get; private set; }

        public static string FrameworkName { get; }
        public static string ApplicationDataPath { get; }
        /// <summary>
        /// Unlike the data and startup paths, the logs and user data paths can be set from outside
        /// this class.
        /// </summary>
        public static string ApplicationLogsPath { get; set; }
        public static string ApplicationStartupPath { get; }
        public static string ApplicationUserDataPath { get; set; }
        public static string ProductReleaseVersion { get; }
        public static string ProductBuildTime { get; }

        #endregion

        #region INTERNAL VARIABLES
#pragma warning disable 169 // Field never used
        private static string _InitializeFilePath = null;
        private static bool _InitializeStarted;
#pragma warning restore 169 // Field never used

        #endregion
    }
}
