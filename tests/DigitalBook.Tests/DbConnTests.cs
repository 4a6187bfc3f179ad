using System;
using System.IO;
using Xunit;

namespace DigitalBook.Tests
{
    /// <summary>The book folder's ExtraValue.mdb through DB_conn, with the SQL the viewer runs.</summary>
    public class DbConnTests : IDisposable
    {
        readonly string bookDir = Path.Combine(Path.GetTempPath(), "DbConnTests-" + Guid.NewGuid().ToString("N"));

        public DbConnTests()
        {
            Directory.CreateDirectory(bookDir);
        }

        public void Dispose()
        {
            Directory.Delete(bookDir, true);
        }

        [Fact]
        public void The_column_check_adds_a_missing_column_once()
        {
            var db = new DB_conn(bookDir, "ExtraValue.mdb");
            db.Open();
            // An Options table from before OP_ASSESS; LoadStartStudyData checks it on every load.
            db.ExecuteNonQuery("create table Options (OP_START string);");
            db.checkExistColumnAddColumn("Options", "OP_ASSESS");
            db.checkExistColumnAddColumn("Options", "OP_ASSESS");
            // SaveStartStudyData's row has both columns.
            db.ExecuteNonQuery("insert into Options Values('5/1/2024 10:00:00 AM', 2)");
            var reader = db.ExecuteReader("select * from Options");
            Assert.True(reader.Read());
            Assert.Equal("2", Convert.ToString(reader["OP_ASSESS"]));
            db.Close();
        }
    }
}
