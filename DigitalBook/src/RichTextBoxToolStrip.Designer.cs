namespace DigitalBook
{
    partial class RichTextBoxToolStrip
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.fontToolStripComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.sizeToolStripComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.boldToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.italicToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.underlineToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.colorStripButton = new System.Windows.Forms.ToolStripButton();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fontToolStripComboBox,
            this.sizeToolStripComboBox,
            this.boldToolStripButton,
            this.italicToolStripButton,
            this.underlineToolStripButton,
            this.colorStripButton});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(327, 27);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // fontToolStripComboBox
            // 
            this.fontToolStripComboBox.Name = "fontToolStripComboBox";
            this.fontToolStripComboBox.Size = new System.Drawing.Size(104, 27);
            this.fontToolStripComboBox.ToolTipText = "글꼴";
            this.fontToolStripComboBox.SelectedIndexChanged += new System.EventHandler(this.fontToolStripComboBox_SelectedIndexChanged);
            // 
            // sizeToolStripComboBox
            // 
            this.sizeToolStripComboBox.Name = "sizeToolStripComboBox";
            this.sizeToolStripComboBox.Size = new System.Drawing.Size(75, 27);
            this.sizeToolStripComboBox.ToolTipText = "글꼴 크기";
            this.sizeToolStripComboBox.SelectedIndexChanged += new System.EventHandler(this.sizeToolStripComboBox_SelectedIndexChanged);
            // 
            // boldToolStripButton
            // 
            this.boldToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.boldToolStripButton.Image = global::DigitalBook.Properties.Resources._1284588681_font_bold;
            this.boldToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.boldToolStripButton.Name = "boldToolStripButton";
            this.boldToolStripButton.Size = new System.Drawing.Size(23, 24);
            this.boldToolStripButton.Text = "toolStripButton5";
            this.boldToolStripButton.ToolTipText = "굵게";
            this.boldToolStripButton.Click += new System.EventHandler(this.boldToolStripButton_Click);
            // 
            // italicToolStripButton
            // 
            this.italicToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.italicToolStripButton.Image = global::DigitalBook.Properties.Resources._1284588754_font_italic;
            this.italicToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.italicToolStripButton.Name = "italicToolStripButton";
            this.italicToolStripButton.Size = new System.Drawing.Size(23, 24);
            this.italicToolStripButton.Text = "toolStripButton6";
            this.italicToolStripButton.ToolTipText = "기울임꼴";
            this.italicToolStripButton.Click += new System.EventHandler(this.italicToolStripButton_Click);
            // 
            // underlineToolStripButton
            // 
            this.underlineToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.underlineToolStripButton.Image = global::DigitalBook.Properties.Resources._1284588769_font_underline;
            this.underlineToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.underlineToolStripButton.Name = "underlineToolStripButton";
            this.underlineToolStripButton.Size = new System.Drawing.Size(23, 24);
            this.underlineToolStripButton.Text = "toolStripButton7";
            this.underlineToolStripButton.ToolTipText = "밑줄";
            this.underlineToolStripButton.Click += new System.EventHandler(this.underlineToolStripButton_Click);
            // 
            // colorStripButton
            // 
            this.colorStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.colorStripButton.Image = global::DigitalBook.Properties.Resources.palette_icon;
            this.colorStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.colorStripButton.Name = "colorStripButton";
            this.colorStripButton.Size = new System.Drawing.Size(23, 24);
            this.colorStripButton.Text = "toolStripButton8";
            this.colorStripButton.ToolTipText = "글꼴 색";
            this.colorStripButton.Click += new System.EventHandler(this.colorStripButton_Click);
            // 
            // RichTextBoxToolStrip
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.toolStrip1);
            this.Name = "RichTextBoxToolStrip";
            this.Size = new System.Drawing.Size(327, 27);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripComboBox fontToolStripComboBox;
        private System.Windows.Forms.ToolStripComboBox sizeToolStripComboBox;
        private System.Windows.Forms.ToolStripButton boldToolStripButton;
        private System.Windows.Forms.ToolStripButton italicToolStripButton;
        private System.Windows.Forms.ToolStripButton underlineToolStripButton;
        private System.Windows.Forms.ToolStripButton colorStripButton;
        private System.Windows.Forms.ColorDialog colorDialog1;
    }
}
