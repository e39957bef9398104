using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using PritaVo.Classes;

namespace FenreLio.Classes
{
    public class DatabaseContext
    {
        /// <summary>
        /// One connection is shared by every call. Each execute method opens it, runs one command
        /// and closes it again in its finally block, so it stays closed between calls.
        /// </summary>
        private OleDbConnection _connection;
        /// <summary>
        /// Holds the message from the latest failure. It is set by TestConnection and both execute
        /// methods and never cleared on success, so it can describe an earlier call.
        /// </summary>
        private string _lastError;

        public DatabaseContext()
        {
            string connString = "";
            // For the Access type, AppDBPath is treated as a file path and wrapped in a built
            // connection string. For any other type, AppDBPath is used as the whole connection
            // string.
            if (ZalvoviaApp.AppDBType == Enums.DatabaseType.Access)
            {
                connString = GenerateAccessConnString(ZalvoviaApp.AppDBPath);
            }
            else
            {
                connString = ZalvoviaApp.AppDBPath;
            }
            _connection = new OleDbConnection(connString);
        }

        private string GenerateAccessConnString(string dbPath)
        {
            // Single quotes in the path are doubled so it stays inside the quoted Data Source
            // value. For example, C:\Bob's\a.mdb becomes 'C:\Bob''s\a.mdb'.
            string connString = "Provider=Microsoft.Jet.OLEDB.4.0;" +
                "Data Source='" + dbPath.Replace("'", "''") + "';" +
                "Persist Security Info=True;" +
                "Jet OLEDB:Database Password=<DB_PASSWORD>";
            return connString;
        }

        private void OpenConnection()
        {
            // Open is skipped when the connection is already open, because OleDbConnection throws
            // if Open is called on an open connection.
            if (_connection.State != ConnectionState.Open)
            {
                _connection.Open();
            }
        }

        private void CloseConnection()
        {
            if (_connection.State != ConnectionState.Closed)
            {
                _connection.Close();
            }
        }

        /// <summary>
        /// Parameters are added in list order. OLE DB binds ? placeholders by position, so the
        /// order must match the placeholders in cmdText.
        /// </summary>
        private OleDbCommand PrepareCommand(string cmdText, Parameters parameters)
        {
            OleDbCommand cmd = _connection.CreateCommand();
            cmd.CommandText = cmdText;
            if (parameters != null)
            {
                foreach (Parameter p in parameters)
                {
                    DbParameter param = cmd.CreateParameter();
                    param.ParameterName = p.Name;
                    param.Value = p.Value;
                    param.Direction = p.Direction;
                    param.DbType = p.Type;
                    // A Size of 0 means unset, so the provider's own size is kept.
                    if (p.Size != 0)
                    {
                        param.Size = p.Size;
                    }
                    cmd.Parameters.Add(param);
                }
            }
            return cmd;
        }

        public bool TestConnection()
        {
            // Only OleDbException is caught. Its message goes to LastError and the method returns
            // false.
            bool success;
            try
            {
                _connection.Open();
                _connection.Close();
                success = true;
            }
            catch (OleDbException ex)
            {
                _lastError = ex.Message;
                success = false;
            }
            return success;
        }

        public DataTable ExecuteQueryDS(string query, Parameters parameters = null)
        {
            try
            {
                OpenConnection();
                OleDbCommand cmd = PrepareCommand(query, parameters);
                DataTable dt = new DataTable();
                OleDbDataAdapter adapter = new OleDbDataAdapter(cmd);
                // Fill reads every row of the result into the new table before the finally block
                // closes the connection.
                adapter.Fill(dt);
                return dt;
            }
            catch (Exception e)
            {
                _lastError = "Error occurred while communicating with database: " + e.Message;
                throw new Exception(_lastError);
            }
            finally
            {
                CloseConnection();
            }
        }

        public int ExecuteNonQuery(string query, Parameters parameters = null)
        {
            try
            {
                OpenConnection();

                int rAffected;
                OleDbCommand cmd = PrepareCommand(query, parameters);
                rAffected = cmd.ExecuteNonQuery();

                return rAffected;
            }
            catch (Exception e)
            {
                // Any failure is rethrown as a plain Exception carrying this prefixed message,
                // after LastError is set; the finally block still closes the connection first.
                _lastError = "Error occurred while communicating with database: " + e.Message;
                throw new Exception(_lastError);
            }
            finally
            {
                CloseConnection();
            }
        }

        public string LastError
        {
            get { return _lastError; }
        }

        public string CurrentConnectionString
        {
            get { return _connection.ConnectionString; }
        }

        public bool ConnectionOpen
        {
            // This is normally false between calls, because both execute methods close the
            // connection when they finish.
            get { return _connection.State == ConnectionState.Open; }
        }
    }
}
