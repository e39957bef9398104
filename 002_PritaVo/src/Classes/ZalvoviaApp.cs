/*
 * Reads one Zalvovia application's settings from the current user's registry: the database
 * location and a monthly authorisation stamp. The constructor first derives _subKey from the
 * application description. It then reads the database path and infers the database type, and last
 * it checks the stamp, so the order matters because both later steps read _subKey. DatabaseContext
 * uses AppDBType and AppDBPath to build its connection, and ZalvoviaMailClient refuses to start
 * unless ValidAuth is true.
 */
using System;
using System.Threading;

namespace PritaVo.Classes
{
    // main Zalvovia Applications
    enum ZalvoviaApplication : int
    {
        /// <summary>
        /// Numbering starts at 1, so the integer passed to InitializeMailClient maps 1 to Property
        /// through 8 to InvoiceModule. Any other integer matches no case in GetAppDescription and
        /// gives an empty description.
        /// </summary>
        Property = 1,
        Contract,
        Storage,
        Vehicle,
        Equipment,
        Hospitality,
        Relations,
        InvoiceModule
    }

    // database types
    enum DatabaseType : int
    {
        Access = 0,
        MSSQL
    }

    class ZalvoviaApp
    {
        const string _winCurrVersion = @"Software\Microsoft\Windows\CurrentVersion";

        /// <summary>
        /// Every registry read by this class goes to the current-user hive.
        /// </summary>
        RegistryParser _reg = new RegistryParser(RegMainKey.CURRENT_USER);
        ZalvoviaApplication _application;
        string _dbPath = "";
        string _subKey = "";
        DatabaseType _dbType;
        bool _isValid;

        internal ZalvoviaApp(ZalvoviaApplication application)
        {
            _application = application;

            _subKey = GetSubKeyName();
            GetDBSettings();
            ValidateAuth();
        }

        string GetSubKeyName()
        {
            string subKeyName;
            subKeyName = @"Software\" + GetAppDescription();
            return subKeyName;
        }

        void GetDBSettings()
        {
            string subKeyName;
            subKeyName = _subKey;
            if (_application == ZalvoviaApplication.InvoiceModule)
            {
                subKeyName = "Zalvovia Invoice Module";
            }

                // A missing path gives an empty string, which is then classed as Access.
                _dbPath = _reg.GetKeyValue(subKeyName, "Path");
            // Contains is case-sensitive, so only an uppercase SQL in the stored value selects
            // MSSQL. In that case DatabaseContext uses the whole value as the connection string.
            if (_dbPath.Contains("SQL"))
                _dbType = DatabaseType.MSSQL;
            else
                _dbType = DatabaseType.Access;
        }

        void ValidateAuth()
        {
            // The stamp is expected as exactly four characters, two for the month and then two for
            // the year. Any other length leaves _isValid false.
            string val = _reg.GetKeyValue(_subKey, "LastAuth");

            if (val.Length == 4)
            {
                DateTime authDateThreshold;
                short authMth, authYr;
                Int16.TryParse(val.Substring(0, 2), out authMth);
                Int16.TryParse(val.Substring(2, 2), out authYr);

                // The two-digit year is widened using the current culture's calendar and its
                // two-digit-year window.
                int authDateYr = Thread.CurrentThread.CurrentCulture.Calendar.ToFourDigitYear(authYr);

                DateTime lastAuthDate = new DateTime(authDateYr, authMth, 1);

                // The threshold is day 1 of the month before the current one. A stamp for the
                // current month, the previous month or any later month passes, and one from two
                // months back fails.
                authDateThreshold = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddMonths(-1);

                // last month? OK
                if (lastAuthDate >= authDateThreshold)
                    _isValid = true;
            }
        }

        string GetAppDescription()
        {
            string appDesc = "";
            switch (_application)
            {
                case ZalvoviaApplication.Property:
                    appDesc += "Zalvovia Property Management";
                    break;

                case ZalvoviaApplication.Contract:
                    appDesc += "Zalvovia Contract Management";
                    break;

                case ZalvoviaApplication.Storage:
                    appDesc += "Zalvovia Self Storage";
                    break;

                case ZalvoviaApplication.Vehicle:
                    appDesc += "Zalvovia Vehicle Hire";
                    break;

                case ZalvoviaApplication.Equipment:
                    appDesc += "Zalvovia Equipment Hire";
                    break;

                case ZalvoviaApplication.Hospitality:
                    appDesc += "Zalvovia Hospitality";
                    break;

                case ZalvoviaApplication.Relations:
                    appDesc += "Zalvovia Relations";
                    break;

                case ZalvoviaApplication.InvoiceModule:
                    appDesc += "Zalvovia Relations";
                    break;
            }

            return appDesc;
        }

        /* properties */
        internal ZalvoviaApplication Application
        {
            get { return _application; }
        }

        internal string AppSubKey
        {
            get { return _subKey; }
        }

        internal DatabaseType AppDBType
        {
            get { return _dbType; }
            set { _dbType = value; }
        }

        internal string AppDBPath
        {
            get { return _dbPath; }
        }

        internal bool ValidAuth
        {
            get { return _isValid; }
        }

        internal string AppDesc
        {
            get { return GetAppDescription(); }
        }
    }   //class
}   //namespace
