/*
 * Tool palette that switches the viewer into pen annotation mode and keeps one tool, three widths
 * and one color. A tool click sets DrawType, then saves and reloads the pen setting through the
 * parent. Color clicks and the thickness list apply their value to the controller at once and only
 * save it. The color in force is picUserSelect's BackColor, which every save reads. The window is
 * hidden rather than disposed on close, so these fields carry over between showings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DigitalBook
{
    /// <summary>
    /// 필기도구 창: 연필, 형광펜, 지우개, 직선, 곡선, 삼각형, 사각형, 원, 별, 굵기와 색.
    /// 도구를 고르면 펜 모드로 바꾸고, 고른 값을 FormHeracles.PenSave로 PenSetting에 넣은 뒤
    /// FormHeracles.PenLoad로 되읽어 그림과 펜에 적용한다.
    /// </summary>
    public partial class FormPenTool : Form
    {
        /// <summary>
        /// Owning viewer form; every change goes through its controller and its PenSave.
        /// </summary>
        private FormHeracles parent;

        /// <summary>
        /// Tool whose width the thickness list edits; it starts as the pencil.
        /// </summary>
        public DRAWTYPE DrawType = DRAWTYPE.PEN;
        /// <summary>
        /// Pencil, highlighter and the figure tools keep separate widths, so switching tools keeps
        /// each one's width.
        /// </summary>
        public int PenWidth = 2;
        public int PenFWidth = 10;
        public int FigureWidth = 2;

        public FormPenTool(FormHeracles parent)
        {
            InitializeComponent();
            this.parent = parent;
        }

        // 모든 도구 그림을 고르지 않은 모양으로 되돌린다.
        public void NotSelect()
        {
            pictureBox3.Image = DigitalBook.Properties.Resources.연필보통;
            pictureBox4.Image = DigitalBook.Properties.Resources.형광펜보통;
            pictureBox5.Image = DigitalBook.Properties.Resources.선지우개보통;
            picLine.Image = DigitalBook.Properties.Resources.직선_기본;
            picCurve.Image = DigitalBook.Properties.Resources.곡선_기본;
            picTri.Image = DigitalBook.Properties.Resources.삼각형_기본;
            picRect.Image = DigitalBook.Properties.Resources.사각형_기본;
            picCircle.Image = DigitalBook.Properties.Resources.원_기본;
            picStar.Image = DigitalBook.Properties.Resources.별_기본;
        }

        /// <summary>
        /// DrawType is set before PenSave so the saved setting carries the new tool, and PenLoad
        /// comes after PenSave so it reads back the values just stored.
        /// </summary>
        private void SelectTool(DRAWTYPE drawType)
        {
            DrawType = drawType;
            parent.myViewer.userInterfaceControls.appFunctionMode = ApplicationFunctionMode.AnnotationPenTool;
            parent.PenSave(DrawType, PenWidth, PenFWidth, FigureWidth, picUserSelect.BackColor);
            parent.PenLoad();
        }

        /// <summary>
        /// The swatch is set first because SelectTool and the thickness list take the color from
        /// it; no PenLoad runs here, and the mode and tool stay as they are.
        /// </summary>
        private void SelectColor(Color color)
        {
            picUserSelect.BackColor = color;
            parent.myViewer.userInterfaceControls.SetPenColor(color);
            parent.PenSave(DrawType, PenWidth, PenFWidth, FigureWidth, color);
        }

        private void pictureBox3_Click(object sender, EventArgs e) { SelectTool(DRAWTYPE.PEN); }
        private void pictureBox4_Click(object sender, EventArgs e) { SelectTool(DRAWTYPE.PAINT); }
        private void pictureBox5_Click(object sender, EventArgs e) { SelectTool(DRAWTYPE.ERAZE); }
        private void picLine_Click(object sender, EventArgs e) { SelectTool(DRAWTYPE.LINE); }
        private void picCurve_Click(object sender, EventArgs e) { SelectTool(DRAWTYPE.CURVE); }
        private void picTri_Click(object sender, EventArgs e) { SelectTool(DRAWTYPE.TRI); }
        private void picRect_Click(object sender, EventArgs e) { SelectTool(DRAWTYPE.RECT); }
        private void picCircle_Click(object sender, EventArgs e) { SelectTool(DRAWTYPE.CIRCLE); }
        private void picStar_Click(object sender, EventArgs e) { SelectTool(DRAWTYPE.STAR); }

        private void picBlack_Click(object sender, EventArgs e) { SelectColor(Color.Black); }
        private void picRed_Click(object sender, EventArgs e) { SelectColor(Color.Red); }
        private void picBlue_Click(object sender, EventArgs e) { SelectColor(Color.Blue); }
        private void picGreen_Click(object sender, EventArgs e) { SelectColor(Color.Green); }
        private void picYellow_Click(object sender, EventArgs e) { SelectColor(Color.Yellow); }
        private void picWhite_Click(object sender, EventArgs e) { SelectColor(Color.White); }

        private void picCustom_Click(object sender, EventArgs e)
        {
            // The dialog opens on the current color; Cancel leaves everything unchanged.
            colorDialog1.Color = picUserSelect.BackColor;
            if (colorDialog1.ShowDialog(this) == DialogResult.OK)
                SelectColor(colorDialog1.Color);
        }

        // 현재 페이지의 필기를 모두 지운다.
        private void picClear_Click(object sender, EventArgs e)
        {
            parent.myViewer.userInterfaceControls.Clear();
        }

        // 현재 페이지의 마지막 펜 선을 지운다.
        private void picUndo_Click(object sender, EventArgs e)
        {
            parent.myViewer.userInterfaceControls.Undo();
        }

        /// <summary>
        /// 항목 0~9는 굵기 1~10, 10~13은 15, 20, 25, 30 (PenLoad가 쓰는 대응의 반대).
        /// 연필, 형광펜, 도형은 굵기를 따로 가지며 지우개에는 굵기가 없다.
        /// </summary>
        private void comboBoxThickness_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = comboBoxThickness.SelectedIndex;
            // SelectedIndex is -1 when nothing is selected; with the eraser nothing is stored or
            // applied.
            if (index < 0 || DrawType == DRAWTYPE.ERAZE)
                return;
            // Index 0 gives 1, index 9 gives 10, index 10 gives (10-9)*5+10 = 15, and index 13
            // gives 4*5+10 = 30.
            int width = index < 10 ? index + 1 : (index - 9) * 5 + 10;

            // Any tool other than pencil and highlighter, that is each figure, stores into the
            // shared FigureWidth.
            if (DrawType == DRAWTYPE.PEN)
                PenWidth = width;
            else if (DrawType == DRAWTYPE.PAINT)
                PenFWidth = width;
            else
                FigureWidth = width;

            parent.myViewer.userInterfaceControls.SetPenWidth(width);
            parent.PenSave(DrawType, PenWidth, PenFWidth, FigureWidth, picUserSelect.BackColor);
        }

        /// <summary>
        /// FormHeracles는 이 창 하나를 Show와 Close로 다시 쓰며, Created가 false일 때만 다시 띄운다.
        /// 그래서 닫기는 창을 없애지 않고 숨긴 뒤 핸들만 거둔다.
        /// </summary>
        private void FormPenTool_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes for other reasons, such as application exit or shutdown, go ahead and end the
            // window.
            if (e.CloseReason == CloseReason.UserClosing || e.CloseReason == CloseReason.None)
            {
                e.Cancel = true;
                Hide();
                // The form object and its fields survive, so the next Show builds a new handle and
                // resumes the last tool, widths and color.
                DestroyHandle();
            }
        }
    }
}
