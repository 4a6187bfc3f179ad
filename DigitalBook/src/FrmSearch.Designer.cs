namespace DigitalBook
{
    partial class FrmSearch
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
            this.textBoxKey = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.rbCurrentPage = new System.Windows.Forms.RadioButton();
            this.rbAllPages = new System.Windows.Forms.RadioButton();
            this.rbRange = new System.Windows.Forms.RadioButton();
            this.numericUpDownStart = new System.Windows.Forms.NumericUpDown();
            this.labelTilde = new System.Windows.Forms.Label();
            this.numericUpDownEnd = new System.Windows.Forms.NumericUpDown();
            this.lstvSearch = new System.Windows.Forms.ListView();
            this.columnHeaderPage = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderCount = new System.Windows.Forms.ColumnHeader();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEnd)).BeginInit();
            this.SuspendLayout();
            // 
            // textBoxKey
            // 
            this.textBoxKey.Location = new System.Drawing.Point(8, 10);
            this.textBoxKey.Name = "textBoxKey";
            this.textBoxKey.Size = new System.Drawing.Size(180, 21);
            this.textBoxKey.TabIndex = 0;
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(194, 8);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(60, 25);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Text = "검색";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // rbCurrentPage
            // 
            this.rbCurrentPage.AutoSize = true;
            this.rbCurrentPage.Checked = true;
            this.rbCurrentPage.Location = new System.Drawing.Point(8, 40);
            this.rbCurrentPage.Name = "rbCurrentPage";
            this.rbCurrentPage.Size = new System.Drawing.Size(83, 16);
            this.rbCurrentPage.TabIndex = 2;
            this.rbCurrentPage.TabStop = true;
            this.rbCurrentPage.Text = "현재 페이지";
            this.rbCurrentPage.UseVisualStyleBackColor = true;
            // 
            // rbAllPages
            // 
            this.rbAllPages.AutoSize = true;
            this.rbAllPages.Location = new System.Drawing.Point(100, 40);
            this.rbAllPages.Name = "rbAllPages";
            this.rbAllPages.Size = new System.Drawing.Size(83, 16);
            this.rbAllPages.TabIndex = 3;
            this.rbAllPages.Text = "전체 페이지";
            this.rbAllPages.UseVisualStyleBackColor = true;
            // 
            // rbRange
            // 
            this.rbRange.AutoSize = true;
            this.rbRange.Location = new System.Drawing.Point(8, 64);
            this.rbRange.Name = "rbRange";
            this.rbRange.Size = new System.Drawing.Size(47, 16);
            this.rbRange.TabIndex = 4;
            this.rbRange.Text = "범위";
            this.rbRange.UseVisualStyleBackColor = true;
            // 
            // numericUpDownStart
            // 
            this.numericUpDownStart.Location = new System.Drawing.Point(62, 62);
            this.numericUpDownStart.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownStart.Name = "numericUpDownStart";
            this.numericUpDownStart.Size = new System.Drawing.Size(56, 21);
            this.numericUpDownStart.TabIndex = 5;
            this.numericUpDownStart.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // labelTilde
            // 
            this.labelTilde.AutoSize = true;
            this.labelTilde.Location = new System.Drawing.Point(122, 66);
            this.labelTilde.Name = "labelTilde";
            this.labelTilde.Size = new System.Drawing.Size(14, 12);
            this.labelTilde.TabIndex = 6;
            this.labelTilde.Text = "~";
            // 
            // numericUpDownEnd
            // 
            this.numericUpDownEnd.Location = new System.Drawing.Point(140, 62);
            this.numericUpDownEnd.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownEnd.Name = "numericUpDownEnd";
            this.numericUpDownEnd.Size = new System.Drawing.Size(56, 21);
            this.numericUpDownEnd.TabIndex = 7;
            this.numericUpDownEnd.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lstvSearch
            // 
            this.lstvSearch.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderPage,
            this.columnHeaderCount});
            this.lstvSearch.FullRowSelect = true;
            this.lstvSearch.HideSelection = false;
            this.lstvSearch.Location = new System.Drawing.Point(8, 92);
            this.lstvSearch.MultiSelect = false;
            this.lstvSearch.Name = "lstvSearch";
            this.lstvSearch.Size = new System.Drawing.Size(246, 220);
            this.lstvSearch.TabIndex = 8;
            this.lstvSearch.UseCompatibleStateImageBehavior = false;
            this.lstvSearch.View = System.Windows.Forms.View.Details;
            this.lstvSearch.SelectedIndexChanged += new System.EventHandler(this.lstvSearch_SelectedIndexChanged);
            // 
            // columnHeaderPage
            // 
            this.columnHeaderPage.Text = "페이지";
            this.columnHeaderPage.Width = 80;
            // 
            // columnHeaderCount
            // 
            this.columnHeaderCount.Text = "검색 결과";
            this.columnHeaderCount.Width = 140;
            // 
            // FrmSearch
            // 
            this.AcceptButton = this.btnSearch;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(262, 320);
            this.Controls.Add(this.lstvSearch);
            this.Controls.Add(this.numericUpDownEnd);
            this.Controls.Add(this.labelTilde);
            this.Controls.Add(this.numericUpDownStart);
            this.Controls.Add(this.rbRange);
            this.Controls.Add(this.rbAllPages);
            this.Controls.Add(this.rbCurrentPage);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.textBoxKey);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSearch";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "검색";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEnd)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textBoxKey;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.RadioButton rbCurrentPage;
        private System.Windows.Forms.RadioButton rbAllPages;
        private System.Windows.Forms.RadioButton rbRange;
        private System.Windows.Forms.NumericUpDown numericUpDownStart;
        private System.Windows.Forms.Label labelTilde;
        private System.Windows.Forms.NumericUpDown numericUpDownEnd;
        public System.Windows.Forms.ListView lstvSearch;
        private System.Windows.Forms.ColumnHeader columnHeaderPage;
        private System.Windows.Forms.ColumnHeader columnHeaderCount;
    }
}
