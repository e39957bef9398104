using PritaVo.Classes;

namespace FenreLio.Classes
{
    /// <summary>
    /// The settings of the Zalvovia application that started FenreLio, read through PritaVo's
    /// ZalvoviaApp. FetchApplicationValues must run before any other member is used.
    /// </summary>
    public static class ZalvoviaApp
    {
        #region Instance variables

        private static PritaVo.Classes.ZalvoviaApp _zalvoviaApp;

        #endregion

        #region Methods

        /// <summary>
        /// Reads the launching application's number from Software\Zalvovia, value Application,
        /// and loads that application's settings.
        /// </summary>
        public static void FetchApplicationValues()
        {
            RegistryParser reg = new RegistryParser(RegMainKey.CURRENT_USER);
            int application;
            int.TryParse(reg.GetKeyValue(@"Software\Zalvovia", "Application"), out application);

            _zalvoviaApp = new PritaVo.Classes.ZalvoviaApp((ZalvoviaApplication)application);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the application that started FenreLio.
        /// </summary>
        public static Enums.ZalvoviaApplication Application
        {
            get { return (Enums.ZalvoviaApplication)_zalvoviaApp.Application; }
        }

        /// <summary>
        /// Gets the type of the application's database.
        /// </summary>
        public static Enums.DatabaseType AppDBType
        {
            get { return (Enums.DatabaseType)_zalvoviaApp.AppDBType; }
        }

        /// <summary>
        /// Gets the database file path, or the full connection string for MSSQL.
        /// </summary>
        public static string AppDBPath
        {
            get { return _zalvoviaApp.AppDBPath; }
        }

        #endregion
    }
}
