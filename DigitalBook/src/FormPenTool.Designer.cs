namespace DigitalBook
{
    partial class FormPenTool
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.picClear = new System.Windows.Forms.PictureBox();
            this.picUndo = new System.Windows.Forms.PictureBox();
            this.picLine = new System.Windows.Forms.PictureBox();
            this.picCurve = new System.Windows.Forms.PictureBox();
            this.picTri = new System.Windows.Forms.PictureBox();
            this.picRect = new System.Windows.Forms.PictureBox();
            this.picCircle = new System.Windows.Forms.PictureBox();
            this.picStar = new System.Windows.Forms.PictureBox();
            this.picBlack = new System.Windows.Forms.PictureBox();
            this.picRed = new System.Windows.Forms.PictureBox();
            this.picBlue = new System.Windows.Forms.PictureBox();
            this.picGreen = new System.Windows.Forms.PictureBox();
            this.picYellow = new System.Windows.Forms.PictureBox();
            this.picWhite = new System.Windows.Forms.PictureBox();
            this.picCustom = new System.Windows.Forms.PictureBox();
            this.picUserSelect = new System.Windows.Forms.PictureBox();
            this.labelThickness = new System.Windows.Forms.Label();
            this.comboBoxThickness = new System.Windows.Forms.ComboBox();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picUndo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCurve)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTri)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCircle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBlack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBlue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGreen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picYellow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWhite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCustom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picUserSelect)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox3
            // 
            this.pictureBox3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox3.Image = global::DigitalBook.Properties.Resources.연필보통;
            this.pictureBox3.Location = new System.Drawing.Point(8, 8);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(28, 28);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox3.TabIndex = 0;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Click += new System.EventHandler(this.pictureBox3_Click);
            // 
            // pictureBox4
            // 
            this.pictureBox4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox4.Image = global::DigitalBook.Properties.Resources.형광펜보통;
            this.pictureBox4.Location = new System.Drawing.Point(40, 8);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(28, 28);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox4.TabIndex = 1;
            this.pictureBox4.TabStop = false;
            this.pictureBox4.Click += new System.EventHandler(this.pictureBox4_Click);
            // 
            // pictureBox5
            // 
            this.pictureBox5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox5.Image = global::DigitalBook.Properties.Resources.선지우개보통;
            this.pictureBox5.Location = new System.Drawing.Point(72, 8);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(28, 28);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox5.TabIndex = 2;
            this.pictureBox5.TabStop = false;
            this.pictureBox5.Click += new System.EventHandler(this.pictureBox5_Click);
            // 
            // picClear
            // 
            this.picClear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picClear.Image = global::DigitalBook.Properties.Resources.전체지우개보통;
            this.picClear.Location = new System.Drawing.Point(104, 8);
            this.picClear.Name = "picClear";
            this.picClear.Size = new System.Drawing.Size(28, 28);
            this.picClear.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picClear.TabIndex = 3;
            this.picClear.TabStop = false;
            this.picClear.Click += new System.EventHandler(this.picClear_Click);
            // 
            // picUndo
            // 
            this.picUndo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picUndo.Image = global::DigitalBook.Properties.Resources.undo;
            this.picUndo.Location = new System.Drawing.Point(136, 8);
            this.picUndo.Name = "picUndo";
            this.picUndo.Size = new System.Drawing.Size(28, 28);
            this.picUndo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picUndo.TabIndex = 4;
            this.picUndo.TabStop = false;
            this.picUndo.Click += new System.EventHandler(this.picUndo_Click);
            // 
            // picLine
            // 
            this.picLine.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picLine.Image = global::DigitalBook.Properties.Resources.직선_기본;
            this.picLine.Location = new System.Drawing.Point(8, 42);
            this.picLine.Name = "picLine";
            this.picLine.Size = new System.Drawing.Size(28, 28);
            this.picLine.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picLine.TabIndex = 5;
            this.picLine.TabStop = false;
            this.picLine.Click += new System.EventHandler(this.picLine_Click);
            // 
            // picCurve
            // 
            this.picCurve.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picCurve.Image = global::DigitalBook.Properties.Resources.곡선_기본;
            this.picCurve.Location = new System.Drawing.Point(40, 42);
            this.picCurve.Name = "picCurve";
            this.picCurve.Size = new System.Drawing.Size(28, 28);
            this.picCurve.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picCurve.TabIndex = 6;
            this.picCurve.TabStop = false;
            this.picCurve.Click += new System.EventHandler(this.picCurve_Click);
            // 
            // picTri
            // 
            this.picTri.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picTri.Image = global::DigitalBook.Properties.Resources.삼각형_기본;
            this.picTri.Location = new System.Drawing.Point(72, 42);
            this.picTri.Name = "picTri";
            this.picTri.Size = new System.Drawing.Size(28, 28);
            this.picTri.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picTri.TabIndex = 7;
            this.picTri.TabStop = false;
            this.picTri.Click += new System.EventHandler(this.picTri_Click);
            // 
            // picRect
            // 
            this.picRect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picRect.Image = global::DigitalBook.Properties.Resources.사각형_기본;
            this.picRect.Location = new System.Drawing.Point(104, 42);
            this.picRect.Name = "picRect";
            this.picRect.Size = new System.Drawing.Size(28, 28);
            this.picRect.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picRect.TabIndex = 8;
            this.picRect.TabStop = false;
            this.picRect.Click += new System.EventHandler(this.picRect_Click);
            // 
            // picCircle
            // 
            this.picCircle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picCircle.Image = global::DigitalBook.Properties.Resources.원_기본;
            this.picCircle.Location = new System.Drawing.Point(136, 42);
            this.picCircle.Name = "picCircle";
            this.picCircle.Size = new System.Drawing.Size(28, 28);
            this.picCircle.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picCircle.TabIndex = 9;
            this.picCircle.TabStop = false;
            this.picCircle.Click += new System.EventHandler(this.picCircle_Click);
            // 
            // picStar
            // 
            this.picStar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picStar.Image = global::DigitalBook.Properties.Resources.별_기본;
            this.picStar.Location = new System.Drawing.Point(168, 42);
            this.picStar.Name = "picStar";
            this.picStar.Size = new System.Drawing.Size(28, 28);
            this.picStar.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picStar.TabIndex = 10;
            this.picStar.TabStop = false;
            this.picStar.Click += new System.EventHandler(this.picStar_Click);
            // 
            // picBlack
            // 
            this.picBlack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picBlack.Image = global::DigitalBook.Properties.Resources.검정색;
            this.picBlack.Location = new System.Drawing.Point(8, 76);
            this.picBlack.Name = "picBlack";
            this.picBlack.Size = new System.Drawing.Size(20, 20);
            this.picBlack.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBlack.TabIndex = 11;
            this.picBlack.TabStop = false;
            this.picBlack.Click += new System.EventHandler(this.picBlack_Click);
            // 
            // picRed
            // 
            this.picRed.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picRed.Image = global::DigitalBook.Properties.Resources.빨간색;
            this.picRed.Location = new System.Drawing.Point(30, 76);
            this.picRed.Name = "picRed";
            this.picRed.Size = new System.Drawing.Size(20, 20);
            this.picRed.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picRed.TabIndex = 12;
            this.picRed.TabStop = false;
            this.picRed.Click += new System.EventHandler(this.picRed_Click);
            // 
            // picBlue
            // 
            this.picBlue.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picBlue.Image = global::DigitalBook.Properties.Resources.파란색;
            this.picBlue.Location = new System.Drawing.Point(52, 76);
            this.picBlue.Name = "picBlue";
            this.picBlue.Size = new System.Drawing.Size(20, 20);
            this.picBlue.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBlue.TabIndex = 13;
            this.picBlue.TabStop = false;
            this.picBlue.Click += new System.EventHandler(this.picBlue_Click);
            // 
            // picGreen
            // 
            this.picGreen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picGreen.Image = global::DigitalBook.Properties.Resources.녹색;
            this.picGreen.Location = new System.Drawing.Point(74, 76);
            this.picGreen.Name = "picGreen";
            this.picGreen.Size = new System.Drawing.Size(20, 20);
            this.picGreen.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picGreen.TabIndex = 14;
            this.picGreen.TabStop = false;
            this.picGreen.Click += new System.EventHandler(this.picGreen_Click);
            // 
            // picYellow
            // 
            this.picYellow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picYellow.Image = global::DigitalBook.Properties.Resources.노란색;
            this.picYellow.Location = new System.Drawing.Point(96, 76);
            this.picYellow.Name = "picYellow";
            this.picYellow.Size = new System.Drawing.Size(20, 20);
            this.picYellow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picYellow.TabIndex = 15;
            this.picYellow.TabStop = false;
            this.picYellow.Click += new System.EventHandler(this.picYellow_Click);
            // 
            // picWhite
            // 
            this.picWhite.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picWhite.Image = global::DigitalBook.Properties.Resources.흰색;
            this.picWhite.Location = new System.Drawing.Point(118, 76);
            this.picWhite.Name = "picWhite";
            this.picWhite.Size = new System.Drawing.Size(20, 20);
            this.picWhite.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picWhite.TabIndex = 16;
            this.picWhite.TabStop = false;
            this.picWhite.Click += new System.EventHandler(this.picWhite_Click);
            // 
            // picCustom
            // 
            this.picCustom.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picCustom.Image = global::DigitalBook.Properties.Resources.사용자정의;
            this.picCustom.Location = new System.Drawing.Point(140, 76);
            this.picCustom.Name = "picCustom";
            this.picCustom.Size = new System.Drawing.Size(20, 20);
            this.picCustom.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picCustom.TabIndex = 17;
            this.picCustom.TabStop = false;
            this.picCustom.Click += new System.EventHandler(this.picCustom_Click);
            // 
            // picUserSelect
            // 
            this.picUserSelect.BackColor = System.Drawing.Color.Black;
            this.picUserSelect.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picUserSelect.Location = new System.Drawing.Point(166, 76);
            this.picUserSelect.Name = "picUserSelect";
            this.picUserSelect.Size = new System.Drawing.Size(30, 20);
            this.picUserSelect.TabIndex = 18;
            this.picUserSelect.TabStop = false;
            // 
            // labelThickness
            // 
            this.labelThickness.AutoSize = true;
            this.labelThickness.BackColor = System.Drawing.Color.Transparent;
            this.labelThickness.Location = new System.Drawing.Point(8, 108);
            this.labelThickness.Name = "labelThickness";
            this.labelThickness.Size = new System.Drawing.Size(29, 12);
            this.labelThickness.TabIndex = 19;
            this.labelThickness.Text = "굵기";
            // 
            // comboBoxThickness
            // 
            this.comboBoxThickness.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxThickness.FormattingEnabled = true;
            this.comboBoxThickness.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "15",
            "20",
            "25",
            "30"});
            this.comboBoxThickness.Location = new System.Drawing.Point(44, 104);
            this.comboBoxThickness.Name = "comboBoxThickness";
            this.comboBoxThickness.Size = new System.Drawing.Size(60, 20);
            this.comboBoxThickness.TabIndex = 20;
            this.comboBoxThickness.SelectedIndexChanged += new System.EventHandler(this.comboBoxThickness_SelectedIndexChanged);
            // 
            // FormPenTool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::DigitalBook.Properties.Resources.필기도구툴배경1;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(204, 132);
            this.Controls.Add(this.comboBoxThickness);
            this.Controls.Add(this.labelThickness);
            this.Controls.Add(this.picUserSelect);
            this.Controls.Add(this.picCustom);
            this.Controls.Add(this.picWhite);
            this.Controls.Add(this.picYellow);
            this.Controls.Add(this.picGreen);
            this.Controls.Add(this.picBlue);
            this.Controls.Add(this.picRed);
            this.Controls.Add(this.picBlack);
            this.Controls.Add(this.picStar);
            this.Controls.Add(this.picCircle);
            this.Controls.Add(this.picRect);
            this.Controls.Add(this.picTri);
            this.Controls.Add(this.picCurve);
            this.Controls.Add(this.picLine);
            this.Controls.Add(this.picUndo);
            this.Controls.Add(this.picClear);
            this.Controls.Add(this.pictureBox5);
            this.Controls.Add(this.pictureBox4);
            this.Controls.Add(this.pictureBox3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPenTool";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "필기도구";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormPenTool_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picUndo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCurve)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTri)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCircle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBlack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBlue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGreen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picYellow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWhite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCustom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picUserSelect)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.PictureBox pictureBox3;
        public System.Windows.Forms.PictureBox pictureBox4;
        public System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.PictureBox picClear;
        private System.Windows.Forms.PictureBox picUndo;
        public System.Windows.Forms.PictureBox picLine;
        public System.Windows.Forms.PictureBox picCurve;
        public System.Windows.Forms.PictureBox picTri;
        public System.Windows.Forms.PictureBox picRect;
        public System.Windows.Forms.PictureBox picCircle;
        public System.Windows.Forms.PictureBox picStar;
        private System.Windows.Forms.PictureBox picBlack;
        private System.Windows.Forms.PictureBox picRed;
        private System.Windows.Forms.PictureBox picBlue;
        private System.Windows.Forms.PictureBox picGreen;
        private System.Windows.Forms.PictureBox picYellow;
        private System.Windows.Forms.PictureBox picWhite;
        private System.Windows.Forms.PictureBox picCustom;
        public System.Windows.Forms.PictureBox picUserSelect;
        private System.Windows.Forms.Label labelThickness;
        public System.Windows.Forms.ComboBox comboBoxThickness;
        private System.Windows.Forms.ColorDialog colorDialog1;
    }
}
