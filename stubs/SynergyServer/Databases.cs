// Stand-in for the Synergy server's database connections: an IDatabase on the data folder's SQLite
// database (Mono.Data.Sqlite), with `?` parameters bound in order.
using System;
using Contracts.Databases;
using Mono.Data.Sqlite;
using SynergyServer;
using SynergyServerScripting;

namespace Databases
{
    public class DBConnection : IDatabase
    {
        private readonly SqliteConnection _connection;
        private readonly SqliteTransaction _transaction;

        private DBConnection(string conn_str, bool use_transaction)
        {
            _connection = new SqliteConnection(conn_str);
            _connection.Open();
            if (use_transaction)
            {
                _transaction = _connection.BeginTransaction();
            }
        }

        [ScriptableMethod]
        public static IDatabase Create()
        {
            return Create(false);
        }

        [ScriptableMethod]
        public static IDatabase Create(bool use_transaction)
        {
            return new DBConnection("Data Source=" + ServerHost.DatabasePath, use_transaction);
        }

        [ScriptableMethod]
        public static IDatabase CreateManual(string conn_str)
        {
            return new DBConnection(conn_str, false);
        }

        /// <summary>
        /// A command on the database with its `?` parameters bound in order
        /// </summary>
        internal static DBCommand Command(IDatabase db, string sql, params object[] args)
        {
            var cmd = (DBCommand)db.CreateCommand(sql);
            foreach (object arg in args)
            {
                cmd.AddParameter("?", arg);
            }
            return cmd;
        }

        public IDatabaseCommand CreateCommand(string sql)
        {
            return new DBCommand(new SqliteCommand(sql, _connection, _transaction));
        }

        public void Dispose()
        {
            if (_transaction != null)
            {
                _transaction.Commit();
            }
            _connection.Dispose();
        }
    }

    public class DBCommand : IDatabaseCommand
    {
        private readonly SqliteCommand _command;

        internal DBCommand(SqliteCommand command)
        {
            _command = command;
        }

        public void AddParameter(string name, object value)
        {
            _command.Parameters.Add(new SqliteParameter() { Value = value ?? DBNull.Value });
        }

        public int ExecuteNonQuery()
        {
            return _command.ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            return _command.ExecuteScalar();
        }

        public SqliteDataReader ExecuteReader()
        {
            return _command.ExecuteReader();
        }
    }
}
