// Stand-in for System.Data.OleDb.OleDbCommand (see OleDbConnection.cs): runs the given SQL
// through Mono.Data.Sqlite on the connection's SQLite file.
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbCommand
    {
        private readonly SqliteCommand sqlite;

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            sqlite = new SqliteCommand(cmdText, connection.sqlite);
        }

        public int ExecuteNonQuery()
        {
            return sqlite.ExecuteNonQuery();
        }

        public OleDbDataReader ExecuteReader()
        {
            return new OleDbDataReader(sqlite.ExecuteReader());
        }
    }
}
