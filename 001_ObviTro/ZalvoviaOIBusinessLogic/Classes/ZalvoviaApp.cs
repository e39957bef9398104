using System;
using System.Data.OleDb;
using PritaVo.Classes;

namespace ZalvoviaOIBusinessLogic.Classes
{
    /// <summary>
    /// Third-party accounting interface set in the application's TPInterface registry value.
    /// </summary>
    public enum TPInterfaceType
    {
        None = 0,
        Evolution = 1
    }

    /// <summary>
    /// The Zalvovia application that launched ObviTro, on top of PritaVo's ZalvoviaApp.
    /// </summary>
    public static class ZalvoviaApp
    {
        #region Member Variables
        static RegistryParser _reg = new RegistryParser(RegMainKey.CURRENT_USER);
        static PritaVo.Classes.ZalvoviaApp _app;
        #endregion

        #region Public Methods
        /// <summary>
        /// Reads the launching application's number from HKCU Software\Zalvovia, value Application,
        /// and loads that application's settings. A missing or unreadable number gives an
        /// application with no settings, which is not authorised.
        /// </summary>
        public static void FetchApplicationValues()
        {
            int application;
            Int32.TryParse(_reg.GetKeyValue(@"Software\Zalvovia", "Application"), out application);
            _app = new PritaVo.Classes.ZalvoviaApp((ZalvoviaApplication)application);
        }

        /// <summary>
        /// Opens the Evolution company database named by EvolutionDB. Returns "" when it opens,
        /// otherwise the reason it could not.
        /// </summary>
        public static string ConnectEvolution()
        {
            OleDbConnection connection = new OleDbConnection(_reg.GetKeyValue(_app.AppSubKey, "EvolutionDB"));
            try
            {
                connection.Open();
                return "";
            }
            catch (OleDbException ex)
            {
                return ex.Message;
            }
            finally
            {
                connection.Close();
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// PritaVo's application object; null until FetchApplicationValues runs.
        /// </summary>
        internal static PritaVo.Classes.ZalvoviaApp App
        {
            get { return _app; }
        }

        /// <summary>
        /// True when the application's LastAuth is recent enough (PritaVo's check).
        /// </summary>
        public static bool ValidAuth
        {
            get { return _app != null && _app.ValidAuth; }
        }

        /// <summary>
        /// The TPInterface value; missing or unknown text gives None.
        /// </summary>
        public static TPInterfaceType InterfaceType
        {
            get
            {
                int value;
                Int32.TryParse(_reg.GetKeyValue(_app.AppSubKey, "TPInterface"), out value);
                return (TPInterfaceType)value;
            }
        }
        #endregion
    }
}
