// Stand-in for System.Data.OleDb.OleDbConnection with the Jet provider (MS Access files), which
// Mono does not implement. The file named by the connection string's Data Source is an SQLite
// database opened through Mono.Data.Sqlite (created on first open); the SQL is passed on as given.
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        internal readonly SqliteConnection sqlite;

        /// <param name="connectionString">Provider=Microsoft.Jet.OLEDB.4.0;Data Source="path"</param>
        public OleDbConnection(string connectionString)
        {
            var given = new DbConnectionStringBuilder();
            given.ConnectionString = connectionString;
            // The callers build the path with backslashes: it is made a path of this platform, so
            // the file is found without MONO_IOMAP too.
            string path = given["Data Source"].ToString().Replace('\\', Path.DirectorySeparatorChar);
            var target = new SqliteConnectionStringBuilder();
            target.DataSource = path;
            sqlite = new SqliteConnection(target.ConnectionString);
        }

        public void Open()
        {
            sqlite.Open();
        }

        /// <summary>Also ends the readers still open on this connection.</summary>
        public void Close()
        {
            sqlite.Close();
        }

        /// <summary>
        /// The one schema the callers ask for, OleDbSchemaGuid.Tables: TABLE_NAME at column 2.
        /// The restrictions are catalog, schema, table name and table type ("TABLE").
        /// </summary>
        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            return sqlite.GetSchema("Tables", Array.ConvertAll(restrictions, r => (string)r));
        }

        /// <summary>"columns" gives a row per column with COLUMN_NAME and TABLE_NAME.</summary>
        public DataTable GetSchema(string collectionName)
        {
            return sqlite.GetSchema(collectionName);
        }
    }
}
