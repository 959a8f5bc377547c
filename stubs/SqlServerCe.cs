// Stand-in for System.Data.SqlServerCe (SQL Server Compact), which does not exist outside Windows.
// It keeps the names and the members the program calls and hands the work on to SQLite through
// Mono.Data.Sqlite; the database file is a SQLite file.
using System;
using System.Data;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeConnection : IDisposable
    {
        internal readonly SqliteConnection Inner;

        public SqlCeConnection(string connectionString)
        {
            Inner = new SqliteConnection(connectionString);
        }

        public void Open() { Inner.Open(); }

        public void Close() { Inner.Close(); }

        public void Dispose() { Inner.Dispose(); }
    }

    public class SqlCeEngine
    {
        readonly string connectionString;

        public SqlCeEngine(string connectionString) { this.connectionString = connectionString; }

        public void CreateDatabase()
        {
            // Makes an empty SQLite file and overwrites one already there, whereas SQL Server
            // Compact's CreateDatabase throws if the file exists.
            SqliteConnection.CreateFile(new SqliteConnectionStringBuilder(connectionString).DataSource);
        }
    }

    public class SqlCeParameter
    {
        internal readonly SqliteParameter Inner;

        public SqlCeParameter(string name, SqlDbType type)
        {
            Inner = new SqliteParameter(name, ToDbType(type));
        }

        public object Value
        {
            get { return Inner.Value; }
            set { Inner.Value = value; }
        }

        static DbType ToDbType(SqlDbType type)
        {
            switch (type)
            {
                case SqlDbType.Int: return DbType.Int32;
                case SqlDbType.BigInt: return DbType.Int64;
                case SqlDbType.DateTime: return DbType.DateTime;
                // Any other SqlDbType becomes a string parameter in this stub.
                default: return DbType.String;
            }
        }
    }

    public class SqlCeParameterCollection
    {
        readonly SqliteCommand command;

        internal SqlCeParameterCollection(SqliteCommand command) { this.command = command; }

        public SqlCeParameter Add(SqlCeParameter parameter)
        {
            command.Parameters.Add(parameter.Inner);
            return parameter;
        }
    }

    public class SqlCeCommand : IDisposable
    {
        readonly SqliteCommand inner;

        public SqlCeCommand(string text, SqlCeConnection connection)
        {
            inner = new SqliteCommand(text, connection.Inner);
            Parameters = new SqlCeParameterCollection(inner);
        }

        public SqlCeParameterCollection Parameters { get; }

        public int ExecuteNonQuery() { return inner.ExecuteNonQuery(); }

        public object ExecuteScalar() { return inner.ExecuteScalar(); }

        public IDataReader ExecuteReader() { return inner.ExecuteReader(); }

        public void Dispose() { inner.Dispose(); }
    }
}
