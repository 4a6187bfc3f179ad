namespace DigitalBook
{
    partial class FormMemorize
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
            this.checkedListBoxMemorize = new System.Windows.Forms.CheckedListBox();
            this.btnCreate = new System.Windows.Forms.Button();
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnCover = new System.Windows.Forms.Button();
            this.btnUncover = new System.Windows.Forms.Button();
            this.labelReview = new System.Windows.Forms.Label();
            this.dateTimePickerReview = new System.Windows.Forms.DateTimePicker();
            this.btnReview = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // checkedListBoxMemorize
            // 
            this.checkedListBoxMemorize.CheckOnClick = true;
            this.checkedListBoxMemorize.FormattingEnabled = true;
            this.checkedListBoxMemorize.Location = new System.Drawing.Point(8, 8);
            this.checkedListBoxMemorize.Name = "checkedListBoxMemorize";
            this.checkedListBoxMemorize.Size = new System.Drawing.Size(184, 116);
            this.checkedListBoxMemorize.TabIndex = 0;
            this.checkedListBoxMemorize.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBoxMemorize_ItemCheck);
            // 
            // btnCreate
            // 
            this.btnCreate.Image = global::DigitalBook.Properties.Resources.암기장작성;
            this.btnCreate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCreate.Location = new System.Drawing.Point(8, 132);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(88, 25);
            this.btnCreate.TabIndex = 1;
            this.btnCreate.Text = "작성";
            this.btnCreate.UseVisualStyleBackColor = true;
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(104, 132);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(88, 25);
            this.btnSelect.TabIndex = 2;
            this.btnSelect.Text = "선택";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnCover
            // 
            this.btnCover.Location = new System.Drawing.Point(8, 161);
            this.btnCover.Name = "btnCover";
            this.btnCover.Size = new System.Drawing.Size(88, 25);
            this.btnCover.TabIndex = 3;
            this.btnCover.Text = "모두 가리기";
            this.btnCover.UseVisualStyleBackColor = true;
            this.btnCover.Click += new System.EventHandler(this.btnCover_Click);
            // 
            // btnUncover
            // 
            this.btnUncover.Location = new System.Drawing.Point(104, 161);
            this.btnUncover.Name = "btnUncover";
            this.btnUncover.Size = new System.Drawing.Size(88, 25);
            this.btnUncover.TabIndex = 4;
            this.btnUncover.Text = "모두 보이기";
            this.btnUncover.UseVisualStyleBackColor = true;
            this.btnUncover.Click += new System.EventHandler(this.btnUncover_Click);
            // 
            // labelReview
            // 
            this.labelReview.AutoSize = true;
            this.labelReview.Location = new System.Drawing.Point(8, 197);
            this.labelReview.Name = "labelReview";
            this.labelReview.Size = new System.Drawing.Size(41, 12);
            this.labelReview.TabIndex = 5;
            this.labelReview.Text = "복습일";
            // 
            // dateTimePickerReview
            // 
            this.dateTimePickerReview.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerReview.Location = new System.Drawing.Point(52, 193);
            this.dateTimePickerReview.Name = "dateTimePickerReview";
            this.dateTimePickerReview.Size = new System.Drawing.Size(96, 21);
            this.dateTimePickerReview.TabIndex = 6;
            // 
            // btnReview
            // 
            this.btnReview.Location = new System.Drawing.Point(152, 191);
            this.btnReview.Name = "btnReview";
            this.btnReview.Size = new System.Drawing.Size(40, 25);
            this.btnReview.TabIndex = 7;
            this.btnReview.Text = "등록";
            this.btnReview.UseVisualStyleBackColor = true;
            this.btnReview.Click += new System.EventHandler(this.btnReview_Click);
            // 
            // FormMemorize
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(200, 224);
            this.Controls.Add(this.btnReview);
            this.Controls.Add(this.dateTimePickerReview);
            this.Controls.Add(this.labelReview);
            this.Controls.Add(this.btnUncover);
            this.Controls.Add(this.btnCover);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.btnCreate);
            this.Controls.Add(this.checkedListBoxMemorize);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMemorize";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Location = new System.Drawing.Point(50, 150);
            this.Text = "암기장";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FormMemorize_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMemorize_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckedListBox checkedListBoxMemorize;
        private System.Windows.Forms.Button btnCreate;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.Button btnCover;
        private System.Windows.Forms.Button btnUncover;
        private System.Windows.Forms.Label labelReview;
        private System.Windows.Forms.DateTimePicker dateTimePickerReview;
        private System.Windows.Forms.Button btnReview;
    }
}
