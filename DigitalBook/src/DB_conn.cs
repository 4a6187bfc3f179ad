using System.Data.OleDb;
using System.Data;
namespace DigitalBook
{
    /// <summary>
    /// Database access
    /// </summary>
    public class DB_conn
    {
        /// <summary>
        /// database connection string
        /// </summary>
        private string dsn = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=ExtraValue.mdb";
        
        private OleDbConnection conn = null;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="Path">database path</param>
        /// <param name="Fn">database name</param>
        public DB_conn(string Path, string Fn)
        {            
            // The file path is wrapped in double quotes so a folder name with spaces stays one
            // Data Source value. For example, "C:\My Books" and "a.mdb" give Data Source="C:\My
            // Books\a.mdb".
            dsn = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=""" + Path+@"\" + Fn+ @"""";

        }


        /// <summary>
        /// database open
        /// </summary>
        public void Open()
        {           
            // Every other member uses conn, so Open must run first. Each call builds a new
            // connection and replaces the previous one.
            conn = new OleDbConnection(dsn);            
            conn.Open();
        }

        /// <summary>
        /// database close
        /// </summary>
        public void Close()
        {            
            conn.Close();
        }

        /// <summary>
        /// Execute a statement that returns no records
        /// </summary>
        /// <param name="sql">Query</param>
        public void ExecuteNonQuery(string sql)
        {
            
            OleDbCommand cmd = new OleDbCommand(sql, conn);
            
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Select records
        /// </summary>
        /// <param name="sql">Query</param>
        /// <returns>Retrieved records</returns>
        public OleDbDataReader ExecuteReader(string sql)
        {
            OleDbCommand cmd = new OleDbCommand(sql, conn);            
            // The caller owns the returned reader and must close it before running another command
            // on this connection.
            return cmd.ExecuteReader();
        }

        /// <summary>
        /// Check for the table
        /// </summary>
        /// <param name="TableName">table name</param>
        /// <returns>True if the table exists</returns>
        public bool CheckExistTable(string TableName)
        {            
            //Table list
            System.Data.DataTable tbsTable = conn.GetOleDbSchemaTable(System.Data.OleDb.OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });
            for (int i = 0; i < tbsTable.Rows.Count; i++)
            {
                // Column 2 of a Tables schema row is TABLE_NAME. The "TABLE" restriction above
                // leaves out views and system tables. The name match is case-sensitive.
                if (tbsTable.Rows[i].ItemArray[2].ToString() == TableName ) return true;
                
            }

            return false;
        }

        public void checkExistColumnAddColumn(string tableName, string column)
        {
            System.Data.DataTable schemaTable = conn.GetSchema("columns");
            // Single quotes are doubled for the DataTable filter syntax, so O'Neil becomes
            // O''Neil.
            System.Data.DataRow[] result = schemaTable.Select("COLUMN_NAME='" + EscapeFilterValue(column) +
                "' AND TABLE_NAME='" + EscapeFilterValue(tableName) + "'");
            if (result.Length == 0){
               // This runs only when no such column exists, so repeated calls add the column once.
               // The new column is always INT.
               ExecuteNonQuery("ALTER TABLE "+tableName+" ADD COLUMN "+column+" INT");
               

            }

        }

        private static string EscapeFilterValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }


    }
}
