/*
 * Toolbar control that turns font family, size, style and colour choices into calls on a
 * RichTextBoxControl. The constructor that takes the control stores it and fills both combo boxes;
 * each handler then reads the current selection or dialog result and forwards it to the matching
 * control method.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DigitalBook
{
    public partial class RichTextBoxToolStrip : UserControl
    {
        private RichTextBoxControl control;

        public RichTextBoxToolStrip()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns true at the first ASCII letter, e.g. "Arial" returns true at 'A'. An empty name,
        /// or one with no ASCII letters, returns false.
        /// </summary>
        public bool IsContainAlpha(string str)
        {
            for (int i = 0; i < str.Length; i++)
            {
                if (str[i] >= 'a' && str[i] <= 'z')
                    return true;
                if (str[i] >= 'A' && str[i] <= 'Z')
                    return true;
            }
            return false;
        }

        public RichTextBoxToolStrip(RichTextBoxControl control)
            : this()
        {
            // The control is stored before the combo boxes are bound, because binding a data
            // source can raise SelectedIndexChanged, whose handlers call into the control.
            this.control = control;

            List<FontFamily> items = new List<FontFamily>();
            foreach (FontFamily f in System.Drawing.FontFamily.Families)
            {
                // Any family whose name holds an ASCII letter is skipped, so only names without
                // ASCII letters are listed.
                if (IsContainAlpha(f.Name))
                {
                    // 무시
                }
                else
                    items.Add(f);
            }

            fontToolStripComboBox.ComboBox.DataSource = items.ToArray();
            fontToolStripComboBox.ComboBox.DisplayMember = "Name";

            int[] size = { 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72 };
            sizeToolStripComboBox.ComboBox.DataSource = size;
        }

        private void fontToolStripComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo is bound to FontFamily objects, so the selected item casts straight to
            // FontFamily.
            FontFamily family = (FontFamily)fontToolStripComboBox.ComboBox.SelectedItem;
            control.ChangeFont(family);
        }

        private void sizeToolStripComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Items come from the int array bound above, so the cast unboxes an int point size.
            int size = (int)sizeToolStripComboBox.SelectedItem;
            control.ChangeFontSize(size);
        }

        private void boldToolStripButton_Click(object sender, EventArgs e)
        {
            control.ToggleFontStyle(FontStyle.Bold);
        }

        private void italicToolStripButton_Click(object sender, EventArgs e)
        {
            control.ToggleFontStyle(FontStyle.Italic);
        }

        private void underlineToolStripButton_Click(object sender, EventArgs e)
        {
            control.ToggleFontStyle(FontStyle.Underline);
        }

        private void colorStripButton_Click(object sender, EventArgs e)
        {
            // The colour is applied only on OK; cancelling leaves the text unchanged.
            if (colorDialog1.ShowDialog(this) == DialogResult.OK)
                control.ChangeColor(colorDialog1.Color);
        }
    }
}
