// Stand-in for System.Data.OleDb (Jet OLE DB) over Mono.Data.Sqlite: the command, its parameters,
// the data adapter and the exception. Only the members that the project's code calls are here.
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// A command on an <see cref="OleDbConnection"/>. As with OLE DB, the ? markers are bound by
    /// position: the names of the parameters are ignored.
    /// </summary>
    class OleDbCommand
    {
        OleDbConnection _connection;
        SqliteCommand _command = new SqliteCommand();
        List<DbParameter> _parameters = new List<DbParameter>();

        internal OleDbCommand(OleDbConnection connection)
        {
            _connection = connection;
        }

        public string CommandText
        {
            get { return _command.CommandText; }
            set { _command.CommandText = value; }
        }

        public List<DbParameter> Parameters
        {
            get { return _parameters; }
        }

        public DbParameter CreateParameter()
        {
            return new SqliteParameter();
        }

        /// <summary>
        /// Readies the SQLite command on the open connection, binding the parameters by position.
        /// </summary>
        internal SqliteCommand Prepare()
        {
            if (_connection.Connection == null)
                throw new InvalidOperationException("ExecuteNonQuery requires an open and available Connection.");

            _command.Connection = _connection.Connection;
            _command.Parameters.Clear();
            foreach (DbParameter param in _parameters)
            {
                param.ParameterName = null;
                _command.Parameters.Add(param);
            }

            return _command;
        }

        public int ExecuteNonQuery()
        {
            try
            {
                return Prepare().ExecuteNonQuery();
            }
            catch (SqliteException ex)
            {
                throw new OleDbException(ex.Message);
            }
        }
    }

    /// <summary>
    /// Fills a table with the rows of a select command.
    /// </summary>
    class OleDbDataAdapter
    {
        OleDbCommand _selectCommand;

        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            _selectCommand = selectCommand;
        }

        public int Fill(DataTable dataTable)
        {
            try
            {
                using (SqliteDataAdapter adapter = new SqliteDataAdapter(_selectCommand.Prepare()))
                {
                    return adapter.Fill(dataTable);
                }
            }
            catch (SqliteException ex)
            {
                throw new OleDbException(ex.Message);
            }
        }
    }

    /// <summary>
    /// Thrown when the database cannot be reached or a statement fails.
    /// </summary>
    class OleDbException : DbException
    {
        internal OleDbException(string message) : base(message)
        {
        }
    }
}
