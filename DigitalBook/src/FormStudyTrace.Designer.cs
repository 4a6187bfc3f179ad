namespace DigitalBook
{
    partial class FormStudyTrace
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
            this.lblSeq = new System.Windows.Forms.Label();
            this.lvSeq = new System.Windows.Forms.ListView();
            this.lblHistory = new System.Windows.Forms.Label();
            this.lvHistory = new System.Windows.Forms.ListView();
            this.btnClose = new System.Windows.Forms.Button();
            this.columnSeqPage = new System.Windows.Forms.ColumnHeader();
            this.columnDate = new System.Windows.Forms.ColumnHeader();
            this.columnPage = new System.Windows.Forms.ColumnHeader();
            this.columnNumber = new System.Windows.Forms.ColumnHeader();
            this.columnResult = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // lblSeq
            // 
            this.lblSeq.Location = new System.Drawing.Point(12, 12);
            this.lblSeq.Name = "lblSeq";
            this.lblSeq.Size = new System.Drawing.Size(130, 15);
            this.lblSeq.Text = "페이지 이동 기록";
            // 
            // lvSeq
            // 
            this.lvSeq.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnSeqPage});
            this.lvSeq.FullRowSelect = true;
            this.lvSeq.Location = new System.Drawing.Point(12, 32);
            this.lvSeq.MultiSelect = false;
            this.lvSeq.Name = "lvSeq";
            this.lvSeq.Size = new System.Drawing.Size(130, 250);
            this.lvSeq.UseCompatibleStateImageBehavior = false;
            this.lvSeq.View = System.Windows.Forms.View.Details;
            this.lvSeq.DoubleClick += new System.EventHandler(this.lvSeq_DoubleClick);
            // 
            // lblHistory
            // 
            this.lblHistory.Location = new System.Drawing.Point(154, 12);
            this.lblHistory.Name = "lblHistory";
            this.lblHistory.Size = new System.Drawing.Size(200, 15);
            this.lblHistory.Text = "문제 풀이 기록";
            // 
            // lvHistory
            // 
            this.lvHistory.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnDate,
            this.columnPage,
            this.columnNumber,
            this.columnResult});
            this.lvHistory.FullRowSelect = true;
            this.lvHistory.Location = new System.Drawing.Point(154, 32);
            this.lvHistory.MultiSelect = false;
            this.lvHistory.Name = "lvHistory";
            this.lvHistory.Size = new System.Drawing.Size(350, 250);
            this.lvHistory.UseCompatibleStateImageBehavior = false;
            this.lvHistory.View = System.Windows.Forms.View.Details;
            this.lvHistory.DoubleClick += new System.EventHandler(this.lvHistory_DoubleClick);
            // 
            // columnSeqPage
            // 
            this.columnSeqPage.Text = "지나온 페이지";
            this.columnSeqPage.Width = 110;
            // 
            // columnDate
            // 
            this.columnDate.Text = "날짜";
            this.columnDate.Width = 130;
            // 
            // columnPage
            // 
            this.columnPage.Text = "페이지";
            this.columnPage.Width = 60;
            // 
            // columnNumber
            // 
            this.columnNumber.Text = "문제";
            this.columnNumber.Width = 90;
            // 
            // columnResult
            // 
            this.columnResult.Text = "결과";
            this.columnResult.Width = 50;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(429, 292);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FormStudyTrace
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(516, 329);
            this.Controls.Add(this.lblSeq);
            this.Controls.Add(this.lvSeq);
            this.Controls.Add(this.lblHistory);
            this.Controls.Add(this.lvHistory);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormStudyTrace";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "리모컨";
            this.Load += new System.EventHandler(this.FormStudyTrace_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblSeq;
        private System.Windows.Forms.ListView lvSeq;
        private System.Windows.Forms.Label lblHistory;
        private System.Windows.Forms.ListView lvHistory;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.ColumnHeader columnSeqPage;
        private System.Windows.Forms.ColumnHeader columnDate;
        private System.Windows.Forms.ColumnHeader columnPage;
        private System.Windows.Forms.ColumnHeader columnNumber;
        private System.Windows.Forms.ColumnHeader columnResult;
    }
}
