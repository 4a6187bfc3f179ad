using System;
using System.IO;
using System.Windows.Forms;

namespace DigitalBook
{
    /// <summary>
    /// 요약장: the user's summary note of the book, written with the rich-text toolbar and kept in
    /// the book folder as Summary.rtf.
    /// </summary>
    public partial class FormSummary : Form
    {
        private string summaryFile;

        public FormSummary(FormHeracles parent)
        {
            InitializeComponent();

            this.summaryFile = parent.myViewer.userInterfaceControls.BookDir + "\\Summary.rtf";

            // The toolbar fills its font list in this constructor, so it is made here rather than
            // by the designer.
            RichTextBoxToolStrip toolStrip = new RichTextBoxToolStrip(rtbSummary);
            toolStrip.Dock = DockStyle.Top;
            this.Controls.Add(toolStrip);
        }

        private void FormSummary_Load(object sender, EventArgs e)
        {
            if (File.Exists(summaryFile))
                rtbSummary.LoadFile(summaryFile);
        }

        private void FormSummary_FormClosing(object sender, FormClosingEventArgs e)
        {
            rtbSummary.SaveFile(summaryFile);
        }
    }
}
