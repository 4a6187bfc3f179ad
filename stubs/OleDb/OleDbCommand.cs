// Stand-in for System.Data.OleDb.OleDbCommand (see OleDbConnection.cs): runs the given SQL
// through Mono.Data.Sqlite on the connection's SQLite file.
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbCommand
    {
        private readonly SqliteCommand sqlite;

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            sqlite = new SqliteCommand(JetColumnTypes(cmdText), connection.sqlite);
        }

        // Jet's "string" column type is text; SQLite would give a column declared so numeric
        // affinity and turn "01" into 1. Table definitions name it text instead.
        private static string JetColumnTypes(string sql)
        {
            if (!Regex.IsMatch(sql, @"^\s*(create|alter)\s+table\b", RegexOptions.IgnoreCase))
                return sql;
            return Regex.Replace(sql, @"\bstring\b", "text", RegexOptions.IgnoreCase);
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
