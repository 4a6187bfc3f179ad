namespace DigitalBook
{
    partial class FormMenuSetting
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
            this.grpLink = new System.Windows.Forms.GroupBox();
            this.lstLink = new System.Windows.Forms.ListBox();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblUrl = new System.Windows.Forms.Label();
            this.txtUrl = new System.Windows.Forms.TextBox();
            this.lblDesc = new System.Windows.Forms.Label();
            this.txtDesc = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.grpMenu = new System.Windows.Forms.GroupBox();
            this.clbMenu = new System.Windows.Forms.CheckedListBox();
            this.chkBigButton = new System.Windows.Forms.CheckBox();
            this.lblBack = new System.Windows.Forms.Label();
            this.cmbBack = new System.Windows.Forms.ComboBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.grpLink.SuspendLayout();
            this.grpMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpLink
            // 
            this.grpLink.Controls.Add(this.lstLink);
            this.grpLink.Controls.Add(this.lblName);
            this.grpLink.Controls.Add(this.txtName);
            this.grpLink.Controls.Add(this.lblUrl);
            this.grpLink.Controls.Add(this.txtUrl);
            this.grpLink.Controls.Add(this.lblDesc);
            this.grpLink.Controls.Add(this.txtDesc);
            this.grpLink.Controls.Add(this.btnAdd);
            this.grpLink.Controls.Add(this.btnDelete);
            this.grpLink.Location = new System.Drawing.Point(12, 12);
            this.grpLink.Name = "grpLink";
            this.grpLink.Size = new System.Drawing.Size(300, 303);
            this.grpLink.TabStop = false;
            this.grpLink.Text = "즐겨찾기";
            // 
            // lstLink
            // 
            this.lstLink.FormattingEnabled = true;
            this.lstLink.ItemHeight = 12;
            this.lstLink.Location = new System.Drawing.Point(10, 20);
            this.lstLink.Name = "lstLink";
            this.lstLink.Size = new System.Drawing.Size(280, 160);
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(10, 190);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(45, 15);
            this.lblName.Text = "이름";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(60, 186);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(230, 21);
            // 
            // lblUrl
            // 
            this.lblUrl.Location = new System.Drawing.Point(10, 217);
            this.lblUrl.Name = "lblUrl";
            this.lblUrl.Size = new System.Drawing.Size(45, 15);
            this.lblUrl.Text = "주소";
            // 
            // txtUrl
            // 
            this.txtUrl.Location = new System.Drawing.Point(60, 213);
            this.txtUrl.Name = "txtUrl";
            this.txtUrl.Size = new System.Drawing.Size(230, 21);
            // 
            // lblDesc
            // 
            this.lblDesc.Location = new System.Drawing.Point(10, 244);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(45, 15);
            this.lblDesc.Text = "설명";
            // 
            // txtDesc
            // 
            this.txtDesc.Location = new System.Drawing.Point(60, 240);
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.Size = new System.Drawing.Size(230, 21);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(134, 270);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 25);
            this.btnAdd.Text = "추가";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(215, 270);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 25);
            this.btnDelete.Text = "삭제";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // grpMenu
            // 
            this.grpMenu.Controls.Add(this.clbMenu);
            this.grpMenu.Location = new System.Drawing.Point(324, 12);
            this.grpMenu.Name = "grpMenu";
            this.grpMenu.Size = new System.Drawing.Size(190, 240);
            this.grpMenu.TabStop = false;
            this.grpMenu.Text = "메뉴 보기";
            // 
            // clbMenu
            // 
            this.clbMenu.CheckOnClick = true;
            this.clbMenu.FormattingEnabled = true;
            this.clbMenu.Location = new System.Drawing.Point(10, 20);
            this.clbMenu.Name = "clbMenu";
            this.clbMenu.Size = new System.Drawing.Size(170, 212);
            this.clbMenu.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbMenu_ItemCheck);
            // 
            // chkBigButton
            // 
            this.chkBigButton.AutoSize = true;
            this.chkBigButton.Location = new System.Drawing.Point(324, 262);
            this.chkBigButton.Name = "chkBigButton";
            this.chkBigButton.Text = "큰 아이콘 보기";
            this.chkBigButton.UseVisualStyleBackColor = true;
            this.chkBigButton.CheckedChanged += new System.EventHandler(this.chkBigButton_CheckedChanged);
            // 
            // lblBack
            // 
            this.lblBack.Location = new System.Drawing.Point(324, 292);
            this.lblBack.Name = "lblBack";
            this.lblBack.Size = new System.Drawing.Size(40, 15);
            this.lblBack.Text = "배경";
            // 
            // cmbBack
            // 
            this.cmbBack.Items.AddRange(new object[] {
            "없음",
            "배경 1",
            "배경 2",
            "배경 3",
            "배경 4"});
            this.cmbBack.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBack.FormattingEnabled = true;
            this.cmbBack.Location = new System.Drawing.Point(370, 288);
            this.cmbBack.Name = "cmbBack";
            this.cmbBack.Size = new System.Drawing.Size(144, 20);
            this.cmbBack.SelectedIndexChanged += new System.EventHandler(this.cmbBack_SelectedIndexChanged);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(439, 325);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FormMenuSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(526, 362);
            this.Controls.Add(this.grpLink);
            this.Controls.Add(this.grpMenu);
            this.Controls.Add(this.chkBigButton);
            this.Controls.Add(this.lblBack);
            this.Controls.Add(this.cmbBack);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMenuSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "메뉴 설정";
            this.Load += new System.EventHandler(this.FormMenuSetting_Load);
            this.grpLink.ResumeLayout(false);
            this.grpLink.PerformLayout();
            this.grpMenu.ResumeLayout(false);
            this.grpMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox grpLink;
        private System.Windows.Forms.ListBox lstLink;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblUrl;
        private System.Windows.Forms.TextBox txtUrl;
        private System.Windows.Forms.Label lblDesc;
        private System.Windows.Forms.TextBox txtDesc;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.GroupBox grpMenu;
        private System.Windows.Forms.CheckedListBox clbMenu;
        private System.Windows.Forms.CheckBox chkBigButton;
        private System.Windows.Forms.Label lblBack;
        private System.Windows.Forms.ComboBox cmbBack;
        private System.Windows.Forms.Button btnClose;
    }
}
