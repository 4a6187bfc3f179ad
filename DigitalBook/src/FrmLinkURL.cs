/*
 * A modal dialog that picks a link target (a web URL, a page of the book, or a bookmark) and can
 * also pick a custom icon from the parent controller's image set. The caller builds it with a
 * DLEController, calls one of the Initialize overloads (blank, or filled from a stored
 * '◆'-separated tag) and shows it. After OK, the caller reads the public fields type, value,
 * isImageIcon and selectedIdx. The three radio buttons each enable one input. The OK button and
 * the Enter key both write type and value and set DialogResult. The Load handler fills the icon
 * list from the parent and, depending on ModifyMode, relabels the checkbox or removes the icon
 * tab.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DigitalBook
{
    /// <summary>
    /// FrmLinkURL Form
    /// </summary>
    public class FrmLinkURL : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        internal System.Windows.Forms.TextBox textBoxURL;
        private System.Windows.Forms.RadioButton rb1;
        private System.Windows.Forms.RadioButton rb2;
        private System.Windows.Forms.Label lb1;
        internal System.Windows.Forms.ComboBox cmbPage;
        private System.Windows.Forms.RadioButton rb3;
        private System.Windows.Forms.Button btn;
        private System.Windows.Forms.Label lbBook;
        private System.Windows.Forms.Label labelTotalPages;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button btnCancelUserIcon;
        private System.Windows.Forms.Button btnOKUserIcon;
        private System.Windows.Forms.ListView listViewUserIcon;
        private System.Windows.Forms.CheckBox checkBoxApplyingImage;
        /// <summary>
        /// Source of NumberOfPages, ImgSetList, m_imgList and selectedPageNo. Every method that
        /// touches these dereferences it without a null check.
        /// </summary>
        private DLEController parent;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components starts as null and InitializeComponent never assigns it, so the null
            // check is what keeps this from throwing.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds two tabs. The first holds the three link options with their inputs. The second
        /// holds the icon list view, the image checkbox and its own OK and Cancel buttons. Layout
        /// is suspended while the controls are added.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBoxURL = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.rb1 = new System.Windows.Forms.RadioButton();
            this.rb2 = new System.Windows.Forms.RadioButton();
            this.lb1 = new System.Windows.Forms.Label();
            this.cmbPage = new System.Windows.Forms.ComboBox();
            this.rb3 = new System.Windows.Forms.RadioButton();
            this.btn = new System.Windows.Forms.Button();
            this.lbBook = new System.Windows.Forms.Label();
            this.labelTotalPages = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.checkBoxApplyingImage = new System.Windows.Forms.CheckBox();
            this.btnCancelUserIcon = new System.Windows.Forms.Button();
            this.btnOKUserIcon = new System.Windows.Forms.Button();
            this.listViewUserIcon = new System.Windows.Forms.ListView();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxURL
            // 
            this.textBoxURL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxURL.Location = new System.Drawing.Point(80, 25);
            this.textBoxURL.Name = "textBoxURL";
            this.textBoxURL.ReadOnly = true;
            this.textBoxURL.Size = new System.Drawing.Size(257, 20);
            this.textBoxURL.TabIndex = 0;
            this.textBoxURL.Text = "http://";
            this.textBoxURL.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxURL_KeyDown);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(266, 127);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(64, 25);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "확인";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(333, 127);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(64, 25);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "취소";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // rb1
            // 
            this.rb1.AutoSize = true;
            this.rb1.BackColor = System.Drawing.Color.Transparent;
            this.rb1.Location = new System.Drawing.Point(27, 29);
            this.rb1.Name = "rb1";
            this.rb1.Size = new System.Drawing.Size(47, 17);
            this.rb1.TabIndex = 4;
            this.rb1.TabStop = true;
            this.rb1.Text = "URL";
            this.rb1.UseVisualStyleBackColor = false;
            this.rb1.CheckedChanged += new System.EventHandler(this.rb1_CheckedChanged);
            // 
            // rb2
            // 
            this.rb2.AutoSize = true;
            this.rb2.BackColor = System.Drawing.Color.Transparent;
            this.rb2.Location = new System.Drawing.Point(27, 60);
            this.rb2.Name = "rb2";
            this.rb2.Size = new System.Drawing.Size(54, 17);
            this.rb2.TabIndex = 5;
            this.rb2.TabStop = true;
            this.rb2.Text = "PAGE";
            this.rb2.UseVisualStyleBackColor = false;
            this.rb2.CheckedChanged += new System.EventHandler(this.rb2_CheckedChanged);
            // 
            // lb1
            // 
            this.lb1.AutoSize = true;
            this.lb1.BackColor = System.Drawing.Color.Transparent;
            this.lb1.Location = new System.Drawing.Point(131, 61);
            this.lb1.Name = "lb1";
            this.lb1.Size = new System.Drawing.Size(12, 13);
            this.lb1.TabIndex = 29;
            this.lb1.Text = "/";
            // 
            // cmbPage
            // 
            this.cmbPage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPage.FormattingEnabled = true;
            this.cmbPage.Location = new System.Drawing.Point(80, 56);
            this.cmbPage.Name = "cmbPage";
            this.cmbPage.Size = new System.Drawing.Size(47, 21);
            this.cmbPage.TabIndex = 30;
            // 
            // rb3
            // 
            this.rb3.AutoSize = true;
            this.rb3.BackColor = System.Drawing.Color.Transparent;
            this.rb3.Location = new System.Drawing.Point(27, 91);
            this.rb3.Name = "rb3";
            this.rb3.Size = new System.Drawing.Size(61, 17);
            this.rb3.TabIndex = 31;
            this.rb3.TabStop = true;
            this.rb3.Text = "북마크";
            this.rb3.UseVisualStyleBackColor = false;
            this.rb3.CheckedChanged += new System.EventHandler(this.rb3_CheckedChanged);
            // 
            // btn
            // 
            this.btn.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn.Location = new System.Drawing.Point(79, 87);
            this.btn.Name = "btn";
            this.btn.Size = new System.Drawing.Size(49, 25);
            this.btn.TabIndex = 32;
            this.btn.Text = "북마크 선택...";
            this.btn.UseVisualStyleBackColor = true;
            this.btn.Click += new System.EventHandler(this.btn1_Click);
            // 
            // lbBook
            // 
            this.lbBook.AutoSize = true;
            this.lbBook.BackColor = System.Drawing.Color.Transparent;
            this.lbBook.Location = new System.Drawing.Point(129, 93);
            this.lbBook.Name = "lbBook";
            this.lbBook.Size = new System.Drawing.Size(0, 13);
            this.lbBook.TabIndex = 33;
            // 
            // labelTotalPages
            // 
            this.labelTotalPages.AutoSize = true;
            this.labelTotalPages.Location = new System.Drawing.Point(142, 61);
            this.labelTotalPages.Name = "labelTotalPages";
            this.labelTotalPages.Size = new System.Drawing.Size(0, 13);
            this.labelTotalPages.TabIndex = 34;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(6, 9);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(411, 184);
            this.tabControl1.TabIndex = 35;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.Gainsboro;
            this.tabPage1.Controls.Add(this.textBoxURL);
            this.tabPage1.Controls.Add(this.btnCancel);
            this.tabPage1.Controls.Add(this.labelTotalPages);
            this.tabPage1.Controls.Add(this.btnOk);
            this.tabPage1.Controls.Add(this.lbBook);
            this.tabPage1.Controls.Add(this.btn);
            this.tabPage1.Controls.Add(this.rb1);
            this.tabPage1.Controls.Add(this.rb3);
            this.tabPage1.Controls.Add(this.rb2);
            this.tabPage1.Controls.Add(this.lb1);
            this.tabPage1.Controls.Add(this.cmbPage);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(403, 158);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "링크정보";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.Gainsboro;
            this.tabPage2.Controls.Add(this.checkBoxApplyingImage);
            this.tabPage2.Controls.Add(this.btnCancelUserIcon);
            this.tabPage2.Controls.Add(this.btnOKUserIcon);
            this.tabPage2.Controls.Add(this.listViewUserIcon);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(403, 158);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "사용자 아이콘";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // checkBoxApplyingImage
            // 
            this.checkBoxApplyingImage.AutoSize = true;
            this.checkBoxApplyingImage.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxApplyingImage.Location = new System.Drawing.Point(7, 130);
            this.checkBoxApplyingImage.Name = "checkBoxApplyingImage";
            this.checkBoxApplyingImage.Size = new System.Drawing.Size(76, 18);
            this.checkBoxApplyingImage.TabIndex = 3;
            this.checkBoxApplyingImage.Text = "이미지 사용";
            this.checkBoxApplyingImage.UseVisualStyleBackColor = false;
            this.checkBoxApplyingImage.CheckedChanged += new System.EventHandler(this.checkBoxApplyingImage_CheckedChanged);
            // 
            // btnCancelUserIcon
            // 
            this.btnCancelUserIcon.Location = new System.Drawing.Point(333, 127);
            this.btnCancelUserIcon.Name = "btnCancelUserIcon";
            this.btnCancelUserIcon.Size = new System.Drawing.Size(64, 25);
            this.btnCancelUserIcon.TabIndex = 2;
            this.btnCancelUserIcon.Text = "취소";
            this.btnCancelUserIcon.UseVisualStyleBackColor = true;
            this.btnCancelUserIcon.Click += new System.EventHandler(this.btnCancelUserIcon_Click);
            // 
            // btnOKUserIcon
            // 
            this.btnOKUserIcon.Location = new System.Drawing.Point(266, 127);
            this.btnOKUserIcon.Name = "btnOKUserIcon";
            this.btnOKUserIcon.Size = new System.Drawing.Size(64, 25);
            this.btnOKUserIcon.TabIndex = 1;
            this.btnOKUserIcon.Text = "확인";
            this.btnOKUserIcon.UseVisualStyleBackColor = true;
            this.btnOKUserIcon.Click += new System.EventHandler(this.btnOKUserIcon_Click);
            // 
            // listViewUserIcon
            // 
            this.listViewUserIcon.Location = new System.Drawing.Point(5, 7);
            this.listViewUserIcon.MultiSelect = false;
            this.listViewUserIcon.Name = "listViewUserIcon";
            this.listViewUserIcon.Size = new System.Drawing.Size(395, 116);
            this.listViewUserIcon.TabIndex = 0;
            this.listViewUserIcon.UseCompatibleStateImageBehavior = false;
            this.listViewUserIcon.SelectedIndexChanged += new System.EventHandler(this.listViewUserIcon_SelectedIndexChanged);
            // 
            // FrmLinkURL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(422, 200);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "FrmLinkURL";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "링크";
            this.Load += new System.EventHandler(this.FrmLinkURL_Load_1);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Set only on the OK paths, so it stays empty when the dialog is cancelled or no option is
        /// checked.
        /// </summary>
        public string type = string.Empty;  // 1 : Link URL, 2 : Link Page, 3 : Goto
        /// <summary>
        /// The URL text for type "1", the page number as text for "2" (for example "5"), or the
        /// decoded "name&amp;N" bookmark form for "3".
        /// </summary>
        public string value = string.Empty;
        public string PreValue = string.Empty;
        /// <summary>
        /// Kept equal to the checkbox by its CheckedChanged handler and read back by the caller.
        /// </summary>
        public bool isImageIcon = false;
        /// <summary>
        /// Read only in the Load handler, so it must be set before the form is shown.
        /// </summary>
        public int ModifyMode = 0;  // 0=Add/Modify BookMark  ,1=Change Custom Icon , 2=Adding Map Page Link
        public int selectedIdx = -1; // The Custom Icon Index , It use finding up  DLEController.ImgSetList

        /// <summary>
        /// Leaves ModifyMode at 0, so Load keeps the icon tab and its default checkbox label.
        /// </summary>
        public FrmLinkURL(DLEController parent)
        {
            InitializeComponent();
            this.parent = parent;
        }

        public FrmLinkURL(DLEController parent, int _ModifyMode, string _PreValue)
        {
            InitializeComponent();
            this.parent = parent;
            this.ModifyMode = _ModifyMode;
            this.PreValue = _PreValue;
        }

        public void Initialize()
        {
            // Resets every field for a new link. parent must be set, because its page count is
            // read.
            textBoxURL.Text = "http://";
            // Checking rb1 fires rb1_CheckedChanged, which enables the URL box and makes it
            // editable.
            rb1.Checked = true;
            textBoxURL.Focus();
            textBoxURL.Select();
            // Clearing before refilling keeps repeated Initialize calls on the same form from
            // duplicating page items.
            cmbPage.Items.Clear();
            // Items run from "1" to NumberOfPages. With zero pages the list is empty and the page
            // choice returns Cancel.
            for (int i = 1; i < parent.NumberOfPages + 1; i++)
                cmbPage.Items.Add(i.ToString());

            // With 12 pages the label reads "/ 12", next to the page combo.
            lb1.Text = "/ " + parent.NumberOfPages.ToString();

            lbBook.Text = string.Empty;
            // Always reopens on the link tab, even if the icon tab was last shown.
            tabControl1.SelectedIndex = 0;

            // If the box is already unchecked, CheckedChanged does not fire, so the next line
            // clears the field directly.
            checkBoxApplyingImage.Checked = false;
            isImageIcon = false;
        }

        /// <summary>
        /// Refills the dialog from an existing link's tag. A type other than "1", "2" or "3" leaves
        /// the radio buttons as they were. selectedIdx is not reset here.
        /// </summary>
        public void Initialize(string tag, bool ImageIcon)
        {
            // Resetting the URL and bookmark label first keeps values from an earlier link from
            // showing under a different type.
            textBoxURL.Text = "http://";
            lbBook.Text = string.Empty;
            cmbPage.Items.Clear();
            for (int i = 1; i < parent.NumberOfPages + 1; i++)
                cmbPage.Items.Add(i.ToString());
            lb1.Text = "/ " + parent.NumberOfPages.ToString();

            // The tag is split on '◆'. Field 0 is the type, field 1 the icon name and field 3 the
            // value, so it needs at least four fields or the indexing throws outside the try.
            string[] tags = tag.Split(new char[] { '◆' });
            if (tags[0] == "1")
            {
                rb1.Checked = true;
                textBoxURL.Text = tags[3];
            }
            else if (tags[0] == "2")
            {
                rb2.Checked = true;
                // Combo items start at "1", so page 5 maps to index 4. A page above NumberOfPages
                // throws.
                cmbPage.SelectedIndex = Convert.ToInt32(tags[3]) - 1;
            }
            else if (tags[0] == "3")
            {
                rb3.Checked = true;
                // tags[3] already holds the stored "name&N" form, so only "page" is appended for
                // the 4-character strip on OK.
                lbBook.Text = tags[3] + "page";
            }

            // Set directly and through the checkbox. The checkbox's CheckedChanged handler writes
            // the same value back.
            isImageIcon = ImageIcon;
            checkBoxApplyingImage.Checked = ImageIcon;

            //---> Loop finding the idx up
            try
            {
                if (ImageIcon)
                {
                    // If no name matches, selectedIdx keeps its previous value, which is -1 on a
                    // fresh form. Any exception here is swallowed.
                    foreach (ImgSet imgSet in parent.ImgSetList)
                    {
                        if (imgSet.Name == tags[1])
                        {
                            selectedIdx = imgSet.Idx;
                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            // Returns to the link tab after loading, as the blank overload does.
            tabControl1.SelectedIndex = 0;
        }

        /// <summary>
        /// Handles Enter in the URL box with the same branches and results as btnOk_Click.
        /// </summary>
        private void textBoxURL_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (rb1.Checked)
                {
                    type = "1";
                    value = textBoxURL.Text;

                    // On a modal form, setting DialogResult closes it. An empty field returns
                    // Cancel instead of OK; the bare prefix is refused, as on the OK button.
                    if (textBoxURL.Text == "http://")
                        MessageBox.Show("URL 입력을 확인해 주십시오");
                    else if (textBoxURL.Text != string.Empty)
                        DialogResult = DialogResult.OK;
                    else
                        DialogResult = DialogResult.Cancel;
                }
                else if (rb2.Checked)
                {
                    // value is the combo's text, such as "5". It is empty when no page has been
                    // chosen.
                    type = "2";
                    value = cmbPage.Text;

                    if (cmbPage.Text != string.Empty)
                        DialogResult = DialogResult.OK;
                    else
                        DialogResult = DialogResult.Cancel;
                }
                else if (rb3.Checked)
                {
                    type = "3";
                    // lbBook holds "name&&Npage" as built on the bookmark click: dropping the last
                    // 4 characters strips "page", then "&&" becomes "&". For example,
                    // "Intro&&12page" gives "Intro&&12", which gives "Intro&12". The label doubles
                    // the "&" so it shows as a literal ampersand.
                    value = lbBook.Text.Length >= 4 ? lbBook.Text.Substring(0, lbBook.Text.Length - 4) : string.Empty;
                    value = value.Replace("&&", "&");

                    if (lbBook.Text != string.Empty)
                        DialogResult = DialogResult.OK;
                    else
                        DialogResult = DialogResult.Cancel;
                }
            }
        }

        /// <summary>
        /// Writes type and value for the checked option and sets DialogResult. If no option is
        /// checked, nothing is set and the dialog stays open. The icon tab's OK also runs this.
        /// </summary>
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            if (rb1.Checked)
            {
                type = "1";
                value = textBoxURL.Text;

                // The bare prefix is refused. No DialogResult is set, so the dialog stays open for
                // another try.
                if (value == "http://")
                {
                    MessageBox.Show("URL 입력을 확인해 주십시오");
                }
                else if (textBoxURL.Text != string.Empty)
                    DialogResult = DialogResult.OK;
                else
                    DialogResult = DialogResult.Cancel;
            }
            else if (rb2.Checked)
            {
                type = "2";
                value = cmbPage.Text;

                // cmbPage is a DropDownList, so its Text stays empty until an item is picked.
                if (cmbPage.Text != string.Empty)
                    DialogResult = DialogResult.OK;
                else
                    DialogResult = DialogResult.Cancel;
            }
            else if (rb3.Checked)
            {
                type = "3";
                // Same decoding as the Enter key path: "Intro&&12page" becomes "Intro&12".
                value = lbBook.Text.Length >= 4 ? lbBook.Text.Substring(0, lbBook.Text.Length - 4) : string.Empty;
                value = value.Replace("&&", "&");

                if (lbBook.Text != string.Empty)
                    DialogResult = DialogResult.OK;
                else
                    DialogResult = DialogResult.Cancel;
            }
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// URL Radio
        /// </summary>
        private void rb1_CheckedChanged(object sender, EventArgs e)
        {
            // When another option takes over, only ReadOnly is set here. Disabling the box is left
            // to rb2 and rb3's handlers.
            if (rb1.Checked)
            {
                textBoxURL.Enabled = true;
                cmbPage.Enabled = false;
                btn.Enabled = false;
                textBoxURL.Focus();
                // The designer starts the box read-only. It is editable only while the URL option
                // is checked.
                textBoxURL.ReadOnly = false;
            }
            else
                textBoxURL.ReadOnly = true;
        }

        /// <summary>
        /// Page Radio
        /// </summary>
        private void rb2_CheckedChanged(object sender, EventArgs e)
        {
            // Disables the URL box and bookmark button and enables only the page combo.
            if (rb2.Checked)
            {
                textBoxURL.Enabled = false;
                btn.Enabled = false;
                cmbPage.Enabled = true;
                cmbPage.Focus();
                // Opens the page list at once so a page can be picked without another click.
                cmbPage.DroppedDown = true;
            }
        }

        /// <summary>
        /// Bookmaekr Raido
        /// </summary>
        private void rb3_CheckedChanged(object sender, EventArgs e)
        {
            // Enables only the bookmark button. The chosen bookmark lives in lbBook, not in an
            // input.
            if (rb3.Checked)
            {
                textBoxURL.Enabled = false;
                cmbPage.Enabled = false;
                btn.Enabled = true;
                btn.Focus();
            }
        }

        /// <summary>
        /// Bookmaekr Dialog
        /// </summary>
        private void btn1_Click(object sender, EventArgs e)
        {
            // Double-click on the tree nodes is turned off for this picker.
            FrmBookmarkSelect bookmarkListForm = new FrmBookmarkSelect(parent);
            bookmarkListForm.enableDoubleClickOnNodes = false;

            // Builds the label from the chosen node text and parent.selectedPageNo as read when
            // the picker closes. For example, node "Intro" on page 12 gives "Intro&&12page". A
            // Cancel leaves the previous label.
            if (bookmarkListForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                lbBook.Text = bookmarkListForm.tvBookmark.SelectedNode.Text + "&&" + parent.selectedPageNo.ToString() + "page";
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            bookmarkListForm.Dispose();
        }

        #region URL, Page

        #endregion

        /// <summary>
        /// Rebuilds the icon list on every Load so it matches the parent's current ImgSetList.
        /// </summary>
        private void FrmLinkURL_Load_1(object sender, EventArgs e)
        {
            // Load runs when the form is first shown, so the checkbox reflects isImageIcon as set
            // before showing.
            checkBoxApplyingImage.Checked = isImageIcon;

            // The list view shares the parent's image list, so item image indexes refer to the
            // parent's images.
            listViewUserIcon.LargeImageList = parent.m_imgList;
            listViewUserIcon.Items.Clear();
            ListViewItem lvItem;
            for (int i = 0; i < parent.ImgSetList.Count; i++)
            {
                // Names ending in "r" are not listed. An empty Name makes Substring throw.
                if (parent.ImgSetList[i].Name.Substring(parent.ImgSetList[i].Name.Length - 1, 1) == "r")
                {
                    // Do nothing.. exception "r"
                }
                else
                {
                    // The image index is the position in ImgSetList, not in the list view, because
                    // skipped names leave gaps.
                    lvItem = new ListViewItem(parent.ImgSetList[i].Name, i);
                    listViewUserIcon.Items.Add(lvItem);
                }
            }

            // if modifymode value change button caption
            if (ModifyMode == 1) 
                checkBoxApplyingImage.Text = "이미지 변경";
            else if (ModifyMode == 2)
                tabControl1.Controls.Remove(tabPage2);
        }

        private void btnCancelUserIcon_Click(object sender, EventArgs e)
        {
            // Closing a modal form this way reports DialogResult.Cancel to the caller.
            this.Close();
        }

        private void btnOKUserIcon_Click(object sender, EventArgs e)
        {
            // The icon tab's OK returns the link target chosen on the first tab together with the
            // icon choice.
            btnOk_Click(sender, e);
        }

        /// <summary>
        /// Keeps isImageIcon equal to the checkbox, so the caller can read the field instead of the
        /// control.
        /// </summary>
        private void checkBoxApplyingImage_CheckedChanged(object sender, EventArgs e)
        {
            isImageIcon = checkBoxApplyingImage.Checked;
        }

        private void listViewUserIcon_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndexChanged also fires when the selection is cleared, and SelectedItems is
            // then empty. The early return keeps the previous selectedIdx.
            if (listViewUserIcon.SelectedItems.Count <= 0) return;
            // The item's image index is its position in ImgSetList (names ending in "r" are not
            // listed, so the list position may differ).
            selectedIdx = listViewUserIcon.SelectedItems[0].ImageIndex;
        }
    }
}
