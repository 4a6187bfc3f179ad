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

        DB_conn OpenBookDb()
        {
            var db = new DB_conn(bookDir, "ExtraValue.mdb");
            db.Open();
            return db;
        }

        [Fact]
        public void A_new_book_database_is_created_filled_checked_and_read_back()
        {
            var db = OpenBookDb();
            // The schema shipped with the viewer, as a new book folder gets it.
            using (var sql = new StreamReader(typeof(DB_conn).Assembly.GetManifestResourceStream("DigitalBook.ExtraValue.sql")))
                for (string line; (line = sql.ReadLine()) != null; )
                    if (line.Trim() != "") db.ExecuteNonQuery(line);
            // SaveStudyPage, then SaveMemorizeScheduleData.
            Assert.False(db.CheckExistTable("StudyRecord"));
            db.ExecuteNonQuery("create table StudyRecord (StudyDate string, Page int, STime string, Etime string);");
            Assert.True(db.CheckExistTable("StudyRecord"));
            db.ExecuteNonQuery("insert into StudyRecord values (\"2024/05/01\", 3, \"10:00:00\", \"10:05:00\");");
            db.ExecuteNonQuery("delete from StudyPage");
            db.ExecuteNonQuery("insert into StudyPage Values(\"2024/05/01\", \"7\")");
            db.Close();
            Assert.True(File.Exists(Path.Combine(bookDir, "ExtraValue.mdb")));

            db = OpenBookDb();
            // FrmStudySchedule casts Page straight to int and names Etime "ETime".
            var reader = db.ExecuteReader(@"select * from StudyRecord");
            Assert.True(reader.Read());
            Assert.Equal(3, (int)reader["Page"]);
            Assert.Equal("2024/05/01", reader["StudyDate"].ToString());
            Assert.Equal("10:05:00", reader["ETime"].ToString());
            reader.Close();
            // LoadMemorizeData.
            reader = db.ExecuteReader("select * from StudyPage");
            Assert.True(reader.Read());
            Assert.Equal("2024/05/01", reader["StudyDate"].ToString());
            Assert.Equal(7, Convert.ToInt32(reader["Page"]));
            Assert.False(reader.Read());
            reader.Close();
            // SaveHistoryData, then LoadHistoryData: Jet's text columns keep "01" and "1.0" as written.
            db.ExecuteNonQuery("create table StudyHistory (S_DATE string, S_RIGHT int, S_PAGE int, S_NUMBER string, S_ANSWER string);");
            db.ExecuteNonQuery("insert into StudyHistory Values('5/1/2024 10:00:00 AM', 1, 3, '01', '1.0')");
            reader = db.ExecuteReader("select * from StudyHistory");
            Assert.True(reader.Read());
            Assert.Equal("01", Convert.ToString(reader["S_NUMBER"]));
            Assert.Equal("1.0", Convert.ToString(reader["S_ANSWER"]));
            db.Close();
        }

        [Fact]
        public void The_column_check_adds_a_missing_column_once()
        {
            var db = OpenBookDb();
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
