using System;
using System.Collections.Generic;
using System.Data;
using PritaVo.Classes;

namespace ZalvoviaOIBusinessLogic.Classes
{
    /// <summary>
    /// The one connection to the launching application's database, on PritaVo's DatabaseContext.
    /// </summary>
    public static class DatabaseContext
    {
        #region Member Variables
        static PritaVo.Classes.DatabaseContext _context;
        #endregion

        #region Public Methods
        /// <summary>
        /// Builds the context for the database of ZalvoviaApp; call FetchApplicationValues first.
        /// </summary>
        public static void Initialize()
        {
            _context = new PritaVo.Classes.DatabaseContext(ZalvoviaApp.App);
        }

        /// <summary>
        /// True when the database opens.
        /// </summary>
        public static bool TestConnection()
        {
            return _context.TestConnection();
        }
        #endregion

        #region Internal Methods
        /// <summary>
        /// Runs the query and turns each row into an object with map.
        /// </summary>
        internal static List<T> Query<T>(string query, Parameters parameters, Func<DataRow, T> map)
        {
            List<T> items = new List<T>();
            foreach (DataRow row in _context.ExecuteQueryDT(query, parameters).Rows)
            {
                items.Add(map(row));
            }
            return items;
        }

        internal static int ExecuteNonQuery(string query, Parameters parameters = null)
        {
            return _context.ExecuteNonQuery(query, parameters);
        }
        #endregion
    }
}
