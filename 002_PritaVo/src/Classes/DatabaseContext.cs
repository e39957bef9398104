/*
 * Wraps one OLE DB connection to the application's database, built once in the constructor from
 * the registry-derived settings held by ZalvoviaApp. For an Access database the stored path is
 * placed into a full connection string; for any other type the stored value is used as the
 * connection string itself. Each query method opens the connection if needed, builds a command
 * from a Parameters list, runs it and closes again in finally, unless KeepConnectionOpen is set.
 * Failures are recorded in LastError and then either rethrown or reported as false.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;

namespace PritaVo.Classes
{
    class DatabaseContext
    {
        ZalvoviaApp _zalvoviaApp;
        OleDbConnection _connection;
        string _lastError;
        bool _keepConnOpen;

        /// <summary>
        /// Reads AppDBType and AppDBPath only here, so a later change to the ZalvoviaApp's
        /// AppDBType does not rebuild the connection.
        /// </summary>
        internal DatabaseContext(ZalvoviaApp zalvoviaApp)
        {
            string connString = "";

            _zalvoviaApp = zalvoviaApp;

            if (_zalvoviaApp.AppDBType == DatabaseType.Access)
            {
                connString = GenerateAccessConnString(_zalvoviaApp.AppDBPath);
            }
            else
            {
                connString = _zalvoviaApp.AppDBPath;
            }

            _connection = new OleDbConnection(connString);
        }

        /// <summary>
        /// Puts the path into the quoted Data Source value, doubling any quote in it. For example,
        /// C:\Data\app.mdb becomes Data Source='C:\Data\app.mdb'.
        /// </summary>
        string GenerateAccessConnString(string dbPath)
        {
            const string access97connstring = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source='{0}';Persist Security Info=True;Jet OLEDB:Database Password=YOUR_DB_PASSWORD";

            return string.Format(access97connstring, dbPath.Replace("'", "''"));
        }

        /// <summary>
        /// Copies each Parameter onto a new provider parameter in list order. OLE DB text commands
        /// bind parameters by position, so the order of the Parameters list, not the names, must
        /// match the placeholders in cmdText.
        /// </summary>
        OleDbCommand PrepareCommand(string cmdText, Parameters parameters)
        {
            OleDbCommand cmd = _connection.CreateCommand();

            cmd.CommandText = cmdText;

            if (parameters != null)
            {
                foreach (Parameter param in parameters)
                {
                    DbParameter dbParam = cmd.CreateParameter();

                    dbParam.ParameterName = param.Name;
                    dbParam.Value = param.Value;
                    dbParam.Direction = param.Direction;
                    dbParam.DbType = param.Type;
                    // Size 0 means unset, which leaves the provider to infer the size from the
                    // value.
                    if (param.Size != 0)
                        dbParam.Size = param.Size;

                    cmd.Parameters.Add(dbParam);
                }
            }

            return cmd;
        }

        /* internal methods */
        internal bool TestConnection()
        {
            try
            {
                OpenConnection();
                CloseConnection();
                return true;
            }
            catch (OleDbException sqlex)
            {
                _lastError = sqlex.Message;
                return false;
            }
        }

        internal void OpenConnection()
        {
            if (_connection.State != ConnectionState.Open)
                _connection.Open();
        }

        /// <summary>
        /// With KeepConnectionOpen true this does nothing, so a caller that ran several commands on
        /// one open connection must clear that flag before calling here to really close it.
        /// </summary>
        internal void CloseConnection()
        {
            if ((_connection.State != ConnectionState.Closed) && (_keepConnOpen == false))
                _connection.Close();
        }

        /// <summary>
        /// Any failure, including one from Fill, is rethrown as a plain Exception with the prefixed
        /// message, which is also stored in LastError. The connection is closed in finally either
        /// way.
        /// </summary>
        internal DataTable ExecuteQueryDT(string query, Parameters parameters = null)
        {
            OleDbCommand cmd;
            DataTable dt;
            try
            {
                OpenConnection();

                cmd = PrepareCommand(query, parameters);
                dt = new DataTable();
                OleDbDataAdapter da = new OleDbDataAdapter(cmd);
                da.Fill(dt);

                return dt;
            }
            catch (Exception ex)
            {
                _lastError = "Error occurred while communicating with database: " + ex.Message;
                throw new Exception(_lastError);
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// Returns the provider's affected-row count. Errors and closing are handled as in
        /// ExecuteQueryDT.
        /// </summary>
        internal int ExecuteNonQuery(string query, Parameters parameters = null)
        {
            OleDbCommand cmd;
            try
            {
                OpenConnection();

                cmd = PrepareCommand(query, parameters);

                return cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                _lastError = "Error occurred while communicating with database: " + ex.Message;
                throw new Exception(_lastError);
            }
            finally
            {
                CloseConnection();
            }
        }

        /* properties */
        internal string LastError { get { return _lastError; } }

        internal string CurrentConnectionString { get { return _connection.ConnectionString; } }

        internal bool ConnectionOpen { get { return (_connection.State == ConnectionState.Open); } }

        internal bool KeepConnectionOpen
        {
            get { return _keepConnOpen; }
            set { _keepConnOpen = value; }
        }

    }
}
