// Stand-in for System.Data.OleDb (Jet OLE DB), which Mono does not implement. It hands the work to
// SQLite through Mono.Data.Sqlite: the Jet connection string's Data Source is the database file.
// Only the members that the project's code calls are here.
using System.Data;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// Opens the SQLite file named by the Data Source of a Jet connection string. A provider other
    /// than Jet or ACE, or a missing file, throws an <see cref="OleDbException"/>, as Jet would.
    /// </summary>
    class OleDbConnection : IDisposable
    {
        string _connectionString;
        SqliteConnection _connection;

        public OleDbConnection(string connectionString)
        {
            _connectionString = connectionString;
        }

        public string ConnectionString
        {
            get { return _connectionString; }
        }

        public ConnectionState State
        {
            get { return _connection == null ? ConnectionState.Closed : _connection.State; }
        }

        internal SqliteConnection Connection
        {
            get { return _connection; }
        }

        public void Open()
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            object provider, dataSource;

            try
            {
                builder.ConnectionString = _connectionString;
            }
            catch (ArgumentException ex)
            {
                throw new OleDbException("Format of the initialization string does not conform to specification: " + ex.Message);
            }

            builder.TryGetValue("Provider", out provider);
            string providerName = Convert.ToString(provider);
            if (providerName.IndexOf("Jet.OLEDB", StringComparison.OrdinalIgnoreCase) < 0 && providerName.IndexOf("ACE.OLEDB", StringComparison.OrdinalIgnoreCase) < 0)
                throw new OleDbException("The '" + providerName + "' provider is not registered on the local machine.");

            builder.TryGetValue("Data Source", out dataSource);
            string path = Convert.ToString(dataSource);
            if (!File.Exists(path))
                throw new OleDbException("Could not find file '" + path + "'.");

            _connection = new SqliteConnection("Data Source=" + path + ";Version=3;FailIfMissing=True");
            try
            {
                _connection.Open();
            }
            catch (SqliteException ex)
            {
                _connection = null;
                throw new OleDbException(ex.Message);
            }
        }

        public void Close()
        {
            if (_connection != null)
            {
                _connection.Dispose();
                _connection = null;
            }
        }

        public void Dispose()
        {
            Close();
        }

        public OleDbCommand CreateCommand()
        {
            return new OleDbCommand(this);
        }
    }
}
