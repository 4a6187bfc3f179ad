namespace DigitalBook
{
    partial class FrmVideos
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
            this.BookmarktreeView = new System.Windows.Forms.TreeView();
            this.ConceptgroupBox = new System.Windows.Forms.GroupBox();
            this.ConceptInputbutton = new System.Windows.Forms.Button();
            this.ConceptModifybutton = new System.Windows.Forms.Button();
            this.ConceptDeletebutton = new System.Windows.Forms.Button();
            this.ConceptIDrichTextBox = new System.Windows.Forms.RichTextBox();
            this.ConceptURLrichTextBox = new System.Windows.Forms.RichTextBox();
            this.ConceptSearchbutton = new System.Windows.Forms.Button();
            this.SolutionsgroupBox = new System.Windows.Forms.GroupBox();
            this.SolutionsrichTextBox = new System.Windows.Forms.RichTextBox();
            this.SolutionsURLrichTextBox = new System.Windows.Forms.RichTextBox();
            this.SolutionsSearchbutton = new System.Windows.Forms.Button();
            this.SolutionsInputbutton = new System.Windows.Forms.Button();
            this.SolutionsModifybutton = new System.Windows.Forms.Button();
            this.SolutionsDeletebutton = new System.Windows.Forms.Button();
            this.ConceptgroupBox.SuspendLayout();
            this.SolutionsgroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // BookmarktreeView
            // 
            this.BookmarktreeView.Location = new System.Drawing.Point(12, 12);
            this.BookmarktreeView.Name = "BookmarktreeView";
            this.BookmarktreeView.Size = new System.Drawing.Size(261, 371);
            this.BookmarktreeView.TabIndex = 0;
            this.BookmarktreeView.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.BookmarktreeView_NodeMouseClick);
            // 
            // ConceptgroupBox
            // 
            this.ConceptgroupBox.Controls.Add(this.ConceptInputbutton);
            this.ConceptgroupBox.Controls.Add(this.ConceptModifybutton);
            this.ConceptgroupBox.Controls.Add(this.ConceptDeletebutton);
            this.ConceptgroupBox.Controls.Add(this.ConceptIDrichTextBox);
            this.ConceptgroupBox.Controls.Add(this.ConceptURLrichTextBox);
            this.ConceptgroupBox.Controls.Add(this.ConceptSearchbutton);
            this.ConceptgroupBox.Location = new System.Drawing.Point(289, 12);
            this.ConceptgroupBox.Name = "ConceptgroupBox";
            this.ConceptgroupBox.Size = new System.Drawing.Size(398, 156);
            this.ConceptgroupBox.TabIndex = 1;
            this.ConceptgroupBox.TabStop = false;
            this.ConceptgroupBox.Text = "개념 동영상";
            // 
            // ConceptInputbutton
            // 
            this.ConceptInputbutton.Location = new System.Drawing.Point(108, 125);
            this.ConceptInputbutton.Name = "ConceptInputbutton";
            this.ConceptInputbutton.Size = new System.Drawing.Size(90, 25);
            this.ConceptInputbutton.TabIndex = 1;
            this.ConceptInputbutton.Text = "입력";
            this.ConceptInputbutton.UseVisualStyleBackColor = true;
            this.ConceptInputbutton.Click += new System.EventHandler(this.ConceptInputbutton_Click);
            // 
            // ConceptModifybutton
            // 
            this.ConceptModifybutton.Location = new System.Drawing.Point(204, 125);
            this.ConceptModifybutton.Name = "ConceptModifybutton";
            this.ConceptModifybutton.Size = new System.Drawing.Size(90, 25);
            this.ConceptModifybutton.TabIndex = 1;
            this.ConceptModifybutton.Text = "수정";
            this.ConceptModifybutton.UseVisualStyleBackColor = true;
            this.ConceptModifybutton.Click += new System.EventHandler(this.ConceptModifybutton_Click);
            // 
            // ConceptDeletebutton
            // 
            this.ConceptDeletebutton.Location = new System.Drawing.Point(302, 125);
            this.ConceptDeletebutton.Name = "ConceptDeletebutton";
            this.ConceptDeletebutton.Size = new System.Drawing.Size(90, 25);
            this.ConceptDeletebutton.TabIndex = 3;
            this.ConceptDeletebutton.Text = "삭제";
            this.ConceptDeletebutton.UseVisualStyleBackColor = true;
            this.ConceptDeletebutton.Click += new System.EventHandler(this.ConceptDeletebutton_Click);
            // 
            // ConceptIDrichTextBox
            // 
            this.ConceptIDrichTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ConceptIDrichTextBox.Location = new System.Drawing.Point(10, 97);
            this.ConceptIDrichTextBox.Multiline = false;
            this.ConceptIDrichTextBox.Name = "ConceptIDrichTextBox";
            this.ConceptIDrichTextBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.ConceptIDrichTextBox.Size = new System.Drawing.Size(380, 20);
            this.ConceptIDrichTextBox.TabIndex = 2;
            this.ConceptIDrichTextBox.Text = "";
            // 
            // ConceptURLrichTextBox
            // 
            this.ConceptURLrichTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ConceptURLrichTextBox.Location = new System.Drawing.Point(10, 51);
            this.ConceptURLrichTextBox.Name = "ConceptURLrichTextBox";
            this.ConceptURLrichTextBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.ConceptURLrichTextBox.Size = new System.Drawing.Size(380, 40);
            this.ConceptURLrichTextBox.TabIndex = 1;
            this.ConceptURLrichTextBox.Text = "";
            // 
            // ConceptSearchbutton
            // 
            this.ConceptSearchbutton.Location = new System.Drawing.Point(300, 20);
            this.ConceptSearchbutton.Name = "ConceptSearchbutton";
            this.ConceptSearchbutton.Size = new System.Drawing.Size(90, 25);
            this.ConceptSearchbutton.TabIndex = 0;
            this.ConceptSearchbutton.Text = "검색...";
            this.ConceptSearchbutton.UseVisualStyleBackColor = true;
            // 
            // SolutionsgroupBox
            // 
            this.SolutionsgroupBox.Controls.Add(this.SolutionsrichTextBox);
            this.SolutionsgroupBox.Controls.Add(this.SolutionsURLrichTextBox);
            this.SolutionsgroupBox.Controls.Add(this.SolutionsSearchbutton);
            this.SolutionsgroupBox.Controls.Add(this.SolutionsInputbutton);
            this.SolutionsgroupBox.Controls.Add(this.SolutionsModifybutton);
            this.SolutionsgroupBox.Controls.Add(this.SolutionsDeletebutton);
            this.SolutionsgroupBox.Location = new System.Drawing.Point(289, 174);
            this.SolutionsgroupBox.Name = "SolutionsgroupBox";
            this.SolutionsgroupBox.Size = new System.Drawing.Size(396, 209);
            this.SolutionsgroupBox.TabIndex = 2;
            this.SolutionsgroupBox.TabStop = false;
            this.SolutionsgroupBox.Text = "문제풀이 동영상";
            // 
            // SolutionsrichTextBox
            // 
            this.SolutionsrichTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SolutionsrichTextBox.Location = new System.Drawing.Point(10, 97);
            this.SolutionsrichTextBox.Name = "SolutionsrichTextBox";
            this.SolutionsrichTextBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.SolutionsrichTextBox.Size = new System.Drawing.Size(380, 75);
            this.SolutionsrichTextBox.TabIndex = 7;
            this.SolutionsrichTextBox.Text = "";
            // 
            // SolutionsURLrichTextBox
            // 
            this.SolutionsURLrichTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SolutionsURLrichTextBox.Location = new System.Drawing.Point(10, 51);
            this.SolutionsURLrichTextBox.Name = "SolutionsURLrichTextBox";
            this.SolutionsURLrichTextBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.SolutionsURLrichTextBox.Size = new System.Drawing.Size(380, 40);
            this.SolutionsURLrichTextBox.TabIndex = 4;
            this.SolutionsURLrichTextBox.Text = "";
            // 
            // SolutionsSearchbutton
            // 
            this.SolutionsSearchbutton.Location = new System.Drawing.Point(300, 20);
            this.SolutionsSearchbutton.Name = "SolutionsSearchbutton";
            this.SolutionsSearchbutton.Size = new System.Drawing.Size(90, 25);
            this.SolutionsSearchbutton.TabIndex = 4;
            this.SolutionsSearchbutton.Text = "검색...";
            this.SolutionsSearchbutton.UseVisualStyleBackColor = true;
            // 
            // SolutionsInputbutton
            // 
            this.SolutionsInputbutton.Location = new System.Drawing.Point(108, 178);
            this.SolutionsInputbutton.Name = "SolutionsInputbutton";
            this.SolutionsInputbutton.Size = new System.Drawing.Size(90, 25);
            this.SolutionsInputbutton.TabIndex = 5;
            this.SolutionsInputbutton.Text = "입력";
            this.SolutionsInputbutton.UseVisualStyleBackColor = true;
            // 
            // SolutionsModifybutton
            // 
            this.SolutionsModifybutton.Location = new System.Drawing.Point(204, 178);
            this.SolutionsModifybutton.Name = "SolutionsModifybutton";
            this.SolutionsModifybutton.Size = new System.Drawing.Size(90, 25);
            this.SolutionsModifybutton.TabIndex = 4;
            this.SolutionsModifybutton.Text = "수정";
            this.SolutionsModifybutton.UseVisualStyleBackColor = true;
            // 
            // SolutionsDeletebutton
            // 
            this.SolutionsDeletebutton.Location = new System.Drawing.Point(302, 178);
            this.SolutionsDeletebutton.Name = "SolutionsDeletebutton";
            this.SolutionsDeletebutton.Size = new System.Drawing.Size(90, 25);
            this.SolutionsDeletebutton.TabIndex = 6;
            this.SolutionsDeletebutton.Text = "삭제";
            this.SolutionsDeletebutton.UseVisualStyleBackColor = true;
            // 
            // FrmVideos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(699, 395);
            this.Controls.Add(this.SolutionsgroupBox);
            this.Controls.Add(this.ConceptgroupBox);
            this.Controls.Add(this.BookmarktreeView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmVideos";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "개념/문제풀이 동영상 선택";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmVideos_FormClosed);
            this.ConceptgroupBox.ResumeLayout(false);
            this.SolutionsgroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TreeView BookmarktreeView;
        private System.Windows.Forms.GroupBox ConceptgroupBox;
        private System.Windows.Forms.GroupBox SolutionsgroupBox;
        private System.Windows.Forms.RichTextBox ConceptURLrichTextBox;
        private System.Windows.Forms.Button ConceptSearchbutton;
        private System.Windows.Forms.RichTextBox ConceptIDrichTextBox;
        private System.Windows.Forms.Button ConceptInputbutton;
        private System.Windows.Forms.Button ConceptModifybutton;
        private System.Windows.Forms.Button ConceptDeletebutton;
        private System.Windows.Forms.RichTextBox SolutionsURLrichTextBox;
        private System.Windows.Forms.Button SolutionsSearchbutton;
        private System.Windows.Forms.Button SolutionsInputbutton;
        private System.Windows.Forms.Button SolutionsModifybutton;
        private System.Windows.Forms.Button SolutionsDeletebutton;
        private System.Windows.Forms.RichTextBox SolutionsrichTextBox;
    }
}
