using System.ComponentModel;
using System.Windows.Forms;

namespace DigitalBook
{
    [ToolboxItem(true)]
    public partial class DLEViewer : UserControl
    {
        internal SplitContainer ViewingSurfaceSplitContainer;
        internal Panel viewPanel;
        public CustomizedToolTip customizedToolTip1;
        public DLEController userInterfaceControls;

        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 청소 과정에 사용 중인 모든 자원을 정리합니다.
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


        #region Component Designer generated code

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.ViewingSurfaceSplitContainer = new System.Windows.Forms.SplitContainer();
            this.viewPanel = new System.Windows.Forms.Panel();
            this.customizedToolTip1 = new DigitalBook.CustomizedToolTip();
            this.ViewingSurfaceSplitContainer.Panel2.SuspendLayout();
            this.ViewingSurfaceSplitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // ViewingSurfaceSplitContainer
            // 
            this.ViewingSurfaceSplitContainer.BackColor = System.Drawing.SystemColors.Control;
            this.ViewingSurfaceSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ViewingSurfaceSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.ViewingSurfaceSplitContainer.Name = "ViewingSurfaceSplitContainer";
            // 
            // ViewingSurfaceSplitContainer.Panel1
            // 
            this.ViewingSurfaceSplitContainer.Panel1.AutoScroll = true;
            this.ViewingSurfaceSplitContainer.Panel1.BackColor = System.Drawing.Color.White;
            // 
            // ViewingSurfaceSplitContainer.Panel2
            // 
            this.ViewingSurfaceSplitContainer.Panel2.BackColor = System.Drawing.Color.LightGray;
            this.ViewingSurfaceSplitContainer.Panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ViewingSurfaceSplitContainer.Panel2.Controls.Add(this.viewPanel);
            this.ViewingSurfaceSplitContainer.Size = new System.Drawing.Size(1127, 528);
            this.ViewingSurfaceSplitContainer.SplitterDistance = 351;
            this.ViewingSurfaceSplitContainer.SplitterWidth = 1;
            this.ViewingSurfaceSplitContainer.TabIndex = 11;
            // 
            // viewPanel
            // 
            this.viewPanel.AutoScroll = true;
            this.viewPanel.BackColor = System.Drawing.Color.White;
            this.viewPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewPanel.Location = new System.Drawing.Point(0, 0);
            this.viewPanel.Name = "viewPanel";
            this.viewPanel.Size = new System.Drawing.Size(775, 528);
            this.viewPanel.TabIndex = 15;
            this.viewPanel.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ViewingSurfaceSplitContainer_Panel2_KeyUp);
            this.viewPanel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ViewingSurfaceSplitContainer_Panel2_KeyDown);
            this.viewPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.viewPanel_MouseDown);
            this.viewPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.viewPanel_MouseMove);
            this.viewPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.viewPanel_MouseUp);
            this.viewPanel.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.ViewingSurfaceSplitContainer_Panel2_MouseWheel);
            // 
            // customizedToolTip1
            // 
            this.customizedToolTip1.AutoSize = true;
            this.customizedToolTip1.BorderColor = System.Drawing.Color.Red;
            this.customizedToolTip1.OwnerDraw = true;
            this.customizedToolTip1.Size = new System.Drawing.Size(200, 60);
            // 
            // DLEViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ViewingSurfaceSplitContainer);
            this.Name = "DLEViewer";
            this.Size = new System.Drawing.Size(1127, 528);
            this.ViewingSurfaceSplitContainer.Panel2.ResumeLayout(false);
            this.ViewingSurfaceSplitContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
