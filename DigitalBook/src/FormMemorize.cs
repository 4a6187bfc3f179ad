using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DigitalBook
{
    /// <summary>
    /// 암기장: 현재 페이지의 암기 상자(DLEController.MemorizeList) 목록. 체크된 상자는 글을 가린다.
    /// 작성은 페이지에서 끌어 상자를 만들고(AddRect), 선택은 상자를 옮기거나 지울 수 있게 한다.
    /// 복습일을 등록하면 그날 뷰어를 열 때 이 페이지를 복습하겠느냐고 묻는다(MemorizePage).
    /// </summary>
    public partial class FormMemorize : Form
    {
        private FormHeracles parent;

        public FormMemorize(FormHeracles parent)
        {
            InitializeComponent();
            this.parent = parent;
        }

        private DLEController Controller
        {
            get { return parent.myViewer.userInterfaceControls; }
        }

        private void FormMemorize_Load(object sender, EventArgs e)
        {
            RefreshForm(true);
            btnCreate_Click(sender, e);
        }

        // 새 상자는 가려진 채로 만들어지며 목록 끝에 붙는다.
        public void AddRect(RectFigure rf)
        {
            rf.MemorizeName = "암기장 " + (checkedListBoxMemorize.Items.Count + 1);
            checkedListBoxMemorize.Items.Add(rf.MemorizeName, rf.IsCovered);
            Controller.view.userDrawingControl.Refresh();
        }

        /// <summary>
        /// 현재 페이지의 상자로 목록을 다시 만든다. cover가 true(페이지를 바꿨을 때)면 상자를 모두
        /// 다시 가린다.
        /// </summary>
        public void RefreshForm(bool cover)
        {
            List<RectFigure> list = Controller.MemorizeList[Controller.currentPageNumber];
            checkedListBoxMemorize.Items.Clear();
            for (int i = 0; i < list.Count; i++)
            {
                if (cover)
                    list[i].IsCovered = true;
                list[i].MemorizeName = "암기장 " + (i + 1);
                checkedListBoxMemorize.Items.Add(list[i].MemorizeName, list[i].IsCovered);
            }
            Controller.view.userDrawingControl.Refresh();
        }

        private void checkedListBoxMemorize_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            List<RectFigure> list = Controller.MemorizeList[Controller.currentPageNumber];
            if (e.Index < list.Count)
                list[e.Index].IsCovered = e.NewValue == CheckState.Checked;
            Controller.view.userDrawingControl.Refresh();
        }

        private void SetAllCovered(bool covered)
        {
            for (int i = 0; i < checkedListBoxMemorize.Items.Count; i++)
                checkedListBoxMemorize.SetItemChecked(i, covered);
        }

        private void btnCover_Click(object sender, EventArgs e)
        {
            SetAllCovered(true);
        }

        private void btnUncover_Click(object sender, EventArgs e)
        {
            SetAllCovered(false);
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            Controller.changeDLEViewerApplicationMode(ApplicationFunctionMode.AnnotationShapeCreateMode);
            Controller.AnnotationShape = AnnotationShape.Memorize;
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            Controller.changeDLEViewerApplicationMode(ApplicationFunctionMode.MemorizeSelectionMode);
        }

        // 날짜 키는 뷰어가 시작할 때 찾는 것과 같은 "yyyy/MM/dd" 형식이다.
        private void btnReview_Click(object sender, EventArgs e)
        {
            Controller.MemorizePage[dateTimePickerReview.Value.ToString("yyyy/MM/dd")] = Controller.currentPageNumber;
        }

        // 창이 닫힌 뒤에는 암기 상자를 만들거나 고를 수 없으므로 손 도구로 돌아간다.
        private void FormMemorize_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (Controller.appFunctionMode == ApplicationFunctionMode.MemorizeSelectionMode
                || (Controller.appFunctionMode == ApplicationFunctionMode.AnnotationShapeCreateMode && Controller.AnnotationShape == AnnotationShape.Memorize))
                parent.ChangHandToolMode();
        }
    }
}
