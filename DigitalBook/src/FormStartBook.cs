using System;
using System.IO;
using System.Windows.Forms;

namespace DigitalBook
{
    /// <summary>
    /// The "preparing the book" window. Once shown it locates the book's plain files in the book
    /// folder (BookDir\&lt;textbookFile&gt;.pdf, .xml and _t.xml), names the encrypted copies
    /// CriptionAndDel writes beside them at close, gives a new book folder its ExtraValue.mdb, and
    /// hands the PDF to FormHeracles.FormLoadAfter. It decodes nothing.
    /// </summary>
    public partial class FormStartBook : Form
    {
        private string textbookFile;
        private FormHeracles heracles;

        public FormStartBook(string domain, string textbookFile, string userId, FormHeracles heracles)
        {
            InitializeComponent();

            this.textbookFile = textbookFile;
            this.heracles = heracles;
        }

        private void FormStartBook_Shown(object sender, EventArgs e)
        {
            // FormHeracles has already set BookDir from the user and the textbook code, so the
            // domain and user given here are not needed again.
            string bookDir = heracles.myViewer.userInterfaceControls.BookDir;
            string baseName = bookDir + "\\" + textbookFile;

            heracles.RealPdfFile = baseName + ".pdf";
            heracles.XmlFile = baseName + ".xml";
            heracles.XmlFile_t = baseName + "_t.xml";
            // The encrypted copies get names of their own: EncryptFile reads the plain file while
            // it creates the copy, and the plain file is deleted afterwards.
            heracles.PdfFileE = heracles.RealPdfFile + ".enc";
            heracles.XmlEFile = heracles.XmlFile + ".enc";
            heracles.XmlEFile_t = heracles.XmlFile_t + ".enc";

            // Every close writes the book folder's ExtraValue.mdb, so a new folder gets it first,
            // with the tables no load method creates (they ship with the viewer).
            Directory.CreateDirectory(bookDir);
            if (!File.Exists(bookDir + "\\ExtraValue.mdb"))
                CreateExtraValue(bookDir);

            if (!File.Exists(heracles.RealPdfFile))
            {
                MessageBox.Show("다음 파일을 열 수 없습니다 : " + heracles.RealPdfFile, "디지털참고서");
                this.Close();
                // Without its book the viewer can do nothing: it closes too, saving no book data.
                heracles.IsSavedClose = false;
                heracles.Close();
                return;
            }

            heracles.FormLoadAfter(heracles.RealPdfFile);
            this.Close();
        }

        /// <summary>Makes the book folder's ExtraValue.mdb with the schema shipped with the viewer.</summary>
        public static void CreateExtraValue(string bookDir)
        {
            DB_conn conn = new DB_conn(bookDir, "ExtraValue.mdb");
            conn.Open();
            using (StreamReader schema = new StreamReader(typeof(FormStartBook).Assembly.GetManifestResourceStream("DigitalBook.ExtraValue.sql")))
            {
                string line;
                while ((line = schema.ReadLine()) != null)
                {
                    if (line.Trim() != string.Empty)
                        conn.ExecuteNonQuery(line);
                }
            }
            conn.Close();
        }
    }
}
