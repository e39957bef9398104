/*
 * Reads and writes string values under one registry root hive, chosen by RegMainKey at
 * construction. A failed read becomes an empty string and sets the Error flag. A write to a subkey
 * that does not exist does nothing.
 */
using Microsoft.Win32;

namespace PritaVo.Classes
{
    enum RegMainKey : int
    {
        CLASSES_ROOT = 0,
        CURRENT_USER,
        LOCAL_MACHINE,
        USERS,
        CURRENT_CONFIG
    }

    class RegistryParser
    {
        RegistryKey _key;
        /// <summary>
        /// Set by any failed read and never cleared, so it reports whether any read on this parser
        /// has failed so far.
        /// </summary>
        bool _error;

        internal RegistryParser(RegMainKey key)
        {
            SetMainKey(key);
        }

        void SetMainKey(RegMainKey key)
        {
            switch (key)
            {
                case RegMainKey.CLASSES_ROOT:
                    _key = Registry.ClassesRoot;
                    break;
                case RegMainKey.CURRENT_USER:
                    _key = Registry.CurrentUser;
                    break;
                case RegMainKey.LOCAL_MACHINE:
                    _key = Registry.LocalMachine;
                    break;
                case RegMainKey.USERS:
                    _key = Registry.Users;
                    break;
                case RegMainKey.CURRENT_CONFIG:
                    _key = Registry.CurrentConfig;
                    break;
            }
        }

        //methods
        internal string GetKeyValue(string subKey, string name)
        {
            RegistryKey rKey = _key.OpenSubKey(subKey);

            string val = "";
            if (rKey != null)
            {
                try
                {
                    // GetValue returns null for a missing value name, so ToString throws and the
                    // catch turns that into an empty result with Error set.
                    val = rKey.GetValue(name).ToString();
                }
                catch
                {
                    _error = true;
                    val = "";   // catch any error
                }
                rKey.Close();
            }
            return val;
        }

        internal void SetKeyValue(string subKey, string name, string value)
        {
            // Opened writable. A missing subkey is not created, so the value is dropped without
            // error.
            RegistryKey key = _key.OpenSubKey(subKey, true);
            if (key != null)
            {
                key.SetValue(name, value);
                key.Close();
            }
        }

        //properties
        internal bool Error { get { return _error; } } 
    }

}
