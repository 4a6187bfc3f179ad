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
        public void A_new_book_database_is_created_checked_filled_and_read_back_with_the_viewers_sql()
        {
            // The schema shipped with the viewer, as FormStartBook applies it to a new book folder.
            FormStartBook.CreateExtraValue(bookDir);
            var db = new DB_conn(bookDir, "ExtraValue.mdb");
            db.Open();
            Assert.True(db.CheckExistTable("StudyPage"));
            // SaveHistoryData: the table is made when CheckExistTable says it is missing.
            Assert.False(db.CheckExistTable("StudyHistory"));
            db.ExecuteNonQuery("create table StudyHistory (S_DATE string, S_RIGHT int, S_PAGE int, S_NUMBER string, S_ANSWER string);");
            db.ExecuteNonQuery("insert into StudyHistory Values('5/1/2024 10:00:00 AM', 1, 3, '01', '1.0')");
            db.Close();
            Assert.True(File.Exists(Path.Combine(bookDir, "ExtraValue.mdb")));

            // LoadHistoryData: Jet's text columns keep "01" and "1.0" as written.
            db = new DB_conn(bookDir, "ExtraValue.mdb");
            db.Open();
            var reader = db.ExecuteReader("select * from StudyHistory");
            Assert.True(reader.Read());
            Assert.Equal(3, Convert.ToInt32(reader["S_PAGE"]));
            Assert.Equal("01", Convert.ToString(reader["S_NUMBER"]));
            Assert.Equal("1.0", Convert.ToString(reader["S_ANSWER"]));
            db.Close();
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
