// Stand-in for System.Data.OleDb.OleDbDataReader (see OleDbConnection.cs): rows read by
// Mono.Data.Sqlite. Values come typed by the column's declared type as the Jet provider gave them:
// Int32 for "int" columns, String for "string" columns; column names match in any case.
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbDataReader
    {
        private readonly SqliteDataReader sqlite;

        internal OleDbDataReader(SqliteDataReader reader)
        {
            sqlite = reader;
        }

        public bool Read()
        {
            return sqlite.Read();
        }

        public object this[string name]
        {
            get { return sqlite[name]; }
        }

        public object this[int ordinal]
        {
            get { return sqlite[ordinal]; }
        }

        public void Close()
        {
            sqlite.Close();
        }
    }
}
