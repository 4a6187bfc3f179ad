using System;
using System.IO;
using System.Windows.Forms;

namespace DigitalBook
{
    /// <summary>
    /// 요약장: the user's summary note of the book, written with the rich-text toolbar and kept in
    /// the book folder as the text file Summary.txt (like FormNote's notes: Mono's RichTextBox
    /// writes RTF with Korean text that it cannot read back), so the formatting lasts while the
    /// form is open.
    /// </summary>
    public partial class FormSummary : Form
    {
        private string summaryFile;

        public FormSummary(FormHeracles parent)
        {
            InitializeComponent();

            this.summaryFile = parent.myViewer.userInterfaceControls.BookDir + "\\Summary.txt";

            // The toolbar fills its font list in this constructor, so it is made here rather than
            // by the designer.
            RichTextBoxToolStrip toolStrip = new RichTextBoxToolStrip(rtbSummary);
            toolStrip.Dock = DockStyle.Top;
            this.Controls.Add(toolStrip);
        }

        private void FormSummary_Load(object sender, EventArgs e)
        {
            if (File.Exists(summaryFile))
                rtbSummary.Text = File.ReadAllText(summaryFile);
        }

        private void FormSummary_FormClosing(object sender, FormClosingEventArgs e)
        {
            File.WriteAllText(summaryFile, rtbSummary.Text);
        }
    }
}
