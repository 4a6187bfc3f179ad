/*
 * Handles checking answers on a digital textbook. It positions, shows and captures the answer text
 * boxes of the current page, and toggles tick figures, covers and the right/wrong picture boxes.
 * ConfirmAnswerOnEachPages grades every page in SolvePages. It reads question definitions from
 * xml_DatapageList and the student's input from tick figures, MyTextbox boxes and line figures,
 * all matched by question code. Typed answers are normalised through getProcessedStr before
 * matching. allowStudy then checks NewStudyList and the StudyHistory table so the same answer is
 * not recorded twice. Most members index per-page lists with currentPageNumber, so that number
 * must name a loaded page before they run.
 */
namespace DigitalBook
{
    #region using 선언

    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Data.OleDb;
    using System.IO;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using HappyMath;
    using ICSharpCode.SharpZipLib.Zip;
    using ICSharpCode.SharpZipLib.Core;
    using static FormHeracles;
    using DigitalBook.Properties;

    #endregion

    public partial class DLEController
    {
        /// <summary>
        /// Hit-tests a point, in the control's own coordinates, against eight border bands and sets
        /// the panel cursor to match. The top band is 10 px tall and the other bands are 4 px
        /// thick. The bands are tested in a fixed order and the first hit decides. On a 200×100
        /// control, (100,5) lands in the top band and returns MOVE with the SizeAll cursor.
        /// (198,98) misses the earlier bands and returns RIGHT_BOTTOM.
        /// </summary>
        private EdgeType setSelectType(UserC_flash obj, int x, int y)
        {
            // The bands are rebuilt from the current size on every call, so they follow the
            // control as it is resized.
            int width = obj.Width;
            int height = obj.Height;
            // The top corners are 4 px wide and 10 px tall, matching the height of the top move
            // band.
            cRect leftTopRect = new cRect(0, 0, 4, 10);
            if (leftTopRect.isHitPoint(x, y))
            {
                displayPanel.Cursor = Cursors.SizeNWSE;
                return EdgeType.LEFT_TOP;
            }
            // Everything along the top between the two corners drags the whole control.
            cRect moveRect = new cRect(4, 0, width - 4, 10);
            if (moveRect.isHitPoint(x, y))
            {
                displayPanel.Cursor = Cursors.SizeAll;
                return EdgeType.MOVE;
            }
            cRect rightTopRect = new cRect(width - 4, 0, width, 10);
            if (rightTopRect.isHitPoint(x, y))
            {
                displayPanel.Cursor = Cursors.SizeNESW;
                return EdgeType.RIGHT_TOP;
            }
            // The side bands run from y 10 down to height - 4, so they never overlap the top band
            // or the bottom corners.
            cRect leftMiddleRect = new cRect(0, 10, 4, height - 4);
            if (leftMiddleRect.isHitPoint(x, y))
            {
                displayPanel.Cursor = Cursors.VSplit;
                return EdgeType.LEFT_MIDDLE;
            }
            cRect rightMiddleRect = new cRect(width - 4, 10, width, height - 4);
            if (rightMiddleRect.isHitPoint(x, y))
            {
                displayPanel.Cursor = Cursors.VSplit;
                return EdgeType.RIGHT_MIDDLE;
            }
            // The bottom corners are only 4 by 4, unlike the 4 by 10 top corners.
            cRect leftBottomRect = new cRect(0, height - 4, 4, height);
            if (leftBottomRect.isHitPoint(x, y))
            {
                displayPanel.Cursor = Cursors.SizeNESW;
                return EdgeType.LEFT_BOTTOM;
            }
            cRect middleBottomRect = new cRect(4, height - 4, width - 4, height);
            if (middleBottomRect.isHitPoint(x, y))
            {
                displayPanel.Cursor = Cursors.HSplit;
                return EdgeType.MIDDLE_BOTTOM;
            }
            cRect rightBottomRect = new cRect(width - 4, height - 4, width, height);
            if (rightBottomRect.isHitPoint(x, y))
            {
                displayPanel.Cursor = Cursors.SizeNWSE;
                return EdgeType.RIGHT_BOTTOM;
            }
            // A point inside the body matches no band. It still returns MOVE but leaves the cursor
            // unchanged.
            return EdgeType.MOVE;
        }

        // 텍스트 박스 가시화 함수.
        public void visTextboxes(bool flag)
        {
            // The scroll position is saved before any box is moved or hidden and written back at
            // the end, so the view stays where the user left it.
            Point scrollPos = new Point(displayPanel.HorizontalScroll.Value, displayPanel.VerticalScroll.Value);

            int rectX = 0, rectY = 0;
            int boxWidth = 30, boxHeight = 30;
            string[] numbers;
            MyTextbox box;
            if (flag) // 가시화 해야함.
            {
                // 답 입력 박스 배열을 순회하면서.
                foreach (var item in ansTBoxListArray[currentPageNumber])
                {
                    box = item;
                    // A box Name holds "x,y,width,height" in unzoomed page coordinates; this
                    // branch uses only x and y.
                    numbers = box.Name.Split(',');
                    rectX = Convert.ToInt32(numbers[0]);
                    rectY = Convert.ToInt32(numbers[1]);
                    // The page position is scaled by the zoom factor, then the scroll offset is
                    // subtracted, because control locations are relative to the visible area. With
                    // Name "120,340,80,30", zoom 1.5 and scroll (50,100), the box goes to
                    // (130,410).
                    box.Location = new Point(Convert.ToInt32(rectX * view.zoomManager._currentZoomFactor - displayPanel.HorizontalScroll.Value),
                        Convert.ToInt32((rectY) * view.zoomManager._currentZoomFactor - displayPanel.VerticalScroll.Value));
                    box.Visible = true;
                    // Word wrap is turned off so a typed answer stays on a single line.
                    box.WordWrap = false;

                    // tbox가 보이면 qar에서의 캡쳐본은 안보이게.
                    tBoxfList[currentPageNumber].Clear();
                }
            }
            else // 캡쳐.
            {
                // The page's captured figures are cleared first, so every capture rebuilds them
                // and no figure is added twice.
                tBoxfList[currentPageNumber].Clear();

                foreach (var item in ansTBoxListArray[currentPageNumber])
                {
                    box = item;
                    numbers = box.Name.Split(',');
                    rectX = Convert.ToInt32(numbers[0]);
                    rectY = Convert.ToInt32(numbers[1]);
                    // Width and height come from the Name and are used only for text boxes. Image
                    // boxes use ImgWidth and ImgHeight instead.
                    boxWidth = Convert.ToInt32(numbers[2]);
                    boxHeight = Convert.ToInt32(numbers[3]);
                    // The live box is hidden and a drawn tBoxFigure stands in its place.
                    box.Visible = false;

                    if (box.Image == null)
					{
                        // The figure gets corner coordinates in unzoomed page units. Name
                        // "120,340,80,30" gives (120,340) to (200,370), filled white and carrying
                        // the box text.
                        tBoxfList[currentPageNumber].Add(new tBoxFigure(rectX, rectY, rectX + boxWidth, rectY + boxHeight, Color.White, box.Text, this));
					}
					else
                    {
                        // A box holding an image is captured with the image and sized to the
                        // image, not to the box.
                        tBoxfList[currentPageNumber].Add(new tBoxFigure(rectX, rectY, rectX + box.ImgWidth, rectY + box.ImgHeight, Color.White, box.Image, this));
                    }
                }
            }
            // Restores the position saved at the start.
            displayPanel.AutoScrollPosition = scrollPos;
        }

        // 텍스트 박스 활성화 함수.
        public void inputTextboxes(bool flag)
        {
            // 답 입력 박스 배열을 순회하면서.
            foreach (var item in ansTBoxListArray[currentPageNumber])
            {
                // Passing true makes the boxes read-only, so true locks input and false allows it.
                item.ReadOnly = flag;
            }
        }

        // 답 가시화 함수.
        public void visibleAnswers(bool flag)
        {
            foreach (var item in tickList[currentPageNumber])
            {
                // Only the answered flag of each tick changes; its tick/hollow type is left as it
                // is.
                item.answered = flag;
            }
        }

        /// <summary>
        /// Resets the current page for a new try. Ticks become hollow and unanswered, every drawn
        /// line is removed, and each answer box loses its text, Latex and both images. The
        /// selection is dropped and the drawing control is repainted so the cleared state shows.
        /// </summary>
        public void visibleAnswersUserCheck()
        {
            foreach (var item in tickList[currentPageNumber])
            {
                item.answered = false;
                item.type = "hollow";
            }

            // Removing from the end backwards empties the list without shifting the items still to
            // be visited.
            for (int i = lineList[currentPageNumber].Count - 1; i >= 0; i--)
            {
                lineList[currentPageNumber].RemoveAt(i);
            }

            foreach (MyTextbox item in ansTBoxListArray[currentPageNumber])
            {
                item.Text = string.Empty;
                item.Latex = string.Empty;

                item.Image = null;
                item.AnsImage = null;
            }

            // The selection is dropped so it cannot point at a line figure that was just removed.
            m_selectedObj = null;
            view.userDrawingControl.Refresh();
        }

        // 텍스트 박스의 툴팁 가시화.
        public void ShowTboxTooltip()
        {
            // Codes of questions with at least one filled box are collected first. Then every box
            // of such a question gets a tooltip, even its empty boxes. Questions with no filled
            // box get none.
            List<string> filledQuestionCodes = new List<string>();
            // 텍스트박스의 태그에서 문제번호만 추출
            foreach (var tb in ansTBoxListArray[currentPageNumber])
            {
                MyTextbox temp = tb;
                // A box counts as filled when either its plain text or its Latex is non-empty.
                if (temp.Text.Length != 0 || temp.Latex.Length != 0)
                {
                    // A Tag has the form "code◆answerSpec", and the part before ◆ is the question
                    // code.
                    filledQuestionCodes.Add(temp.Tag.ToString().Split('◆')[0]);
                }
            }

            foreach (var num in filledQuestionCodes)
            {
                foreach (var tb in ansTBoxListArray[currentPageNumber])
                {
                    MyTextbox temp = tb;
                    if (num == temp.Tag.ToString().Split('◆')[0])
                    {
                        // This reads the part after ◆, so each Tag must contain the ◆ separator.
                        string answerSpec = temp.Tag.ToString().Split('◆')[1];
                        // The answers are split on a backslash followed by a comma. The spec
                        // \"3\"\,\"three\" splits into \"3\" and \"three\", and the tooltip shows
                        // only the first one.
                        string[] answerLatex = Regex.Split(answerSpec, @"\\,");

                        // A spec without the full-width Ｆ marker is shown as plain text in the
                        // standard tooltip. A spec with it is rendered as a formula image.
                        if (!answerSpec.Contains("Ｆ"))
                        {
                            // The spec \b marks a box whose correct answer is blank, so only the
                            // label is shown.
                            if (answerSpec == @"\b")
                            {
                                
                                parent.toolTip1.SetToolTip(temp, "정답: ");
                            }
                            else
                            {
                                // \" sequences are removed, so \"3\" is shown as "정답:3".
                                parent.toolTip1.SetToolTip(temp, "정답:" + answerLatex[0].Replace(@"\""", string.Empty));
                            }
                        }
                        else
                        {
                            if (answerSpec == @"\b")
                            {
                                // A blank formula answer gets an empty caption on the custom
                                // tooltip.
                                parent.customizedToolTip1.SetToolTip(temp, string.Empty);
                            }
                            else
                            {
                                // cnt is declared outside the using block so the same file path
                                // can be rebuilt after the panel is disposed.
                                int cnt = 0;
                                using (MathPanel panel = new MathPanel("YOUR-HAPPYMATH-LICENSE-KEY"))
                                {
                                    // The Ｆ marker is removed and the label is put in front before
                                    // the formula is set on the panel.
                                    panel.SetTex("정답: " + answerLatex[0].Replace("Ｆ", string.Empty));//SetTex가 parsing까지 다해줌

                                    // 파일 목록을 표시되는 Answer__.png때문에.
                                    cnt = Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + "\\BrataRex\\DigitalBook\\Resources").Length + 1;
                                    // The file is named answer_N.png, where N is the number of
                                    // files already in the Resources folder plus one. With 12
                                    // files there, the image is written to answer_13.png, and the
                                    // same N builds answerFile below.
                                    panel.GetImage(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + "\\BrataRex\\DigitalBook\\Resources\\" + "answer_" + cnt.ToString() + ".png");
                                }

                                // The image is read from the file written just above, so GetImage
                                // must finish before this line. It is copied, and the file deleted,
                                // so no file stays open or piles up with each check.
                                string answerFile = Path.GetFullPath(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + "\\BrataRex\\DigitalBook\\Resources\\" + "answer_" + cnt.ToString() + ".png");
                                using (System.Drawing.Image answer = System.Drawing.Image.FromFile(answerFile))
                                    temp.AnsImage = new System.Drawing.Bitmap(answer);
                                // Deleting works here because the Image from FromFile was disposed
                                // when the using statement ended.
                                File.Delete(answerFile);
                                
                                // A one-space caption is set. What is drawn for it is left to
                                // customizedToolTip1, which can use the box's AnsImage.
                                parent.customizedToolTip1.SetToolTip(temp, " ");
                            }
                        }
                    }
                }
            }
        }

        // 텍스트 박스의 툴팁 제거.
        public void CloseTboxTooltip()
        {
            // Every tooltip is removed from both tooltip components, not only those on the current
            // page's boxes.
            parent.toolTip1.RemoveAll();
            parent.customizedToolTip1.RemoveAll();
        }

        // 답 입력 창의 활성화 함수.
        public void isEnableTextboxes(bool flag)
        {
            // A disabled box can neither be focused nor edited, unlike the read-only state set by
            // inputTextboxes.
            foreach (var item in this.ansTBoxListArray[currentPageNumber])
            {
                item.Enabled = flag;
            }
        }

        // 문제영역 그림 제거.
        public void removePicListForQstAreaArray()
        {
            // The mark pictures go back to the Transparent resource and are hidden, so a later
            // grading starts from blank marks.
            foreach (PictureBox item in this.picListForQstAreaArray[currentPageNumber])
            {
                item.Image = Resources.Transparent;
                item.Visible = false;
            }

            // 현재 페이지의 체크를 풂. 나중에 정오답 풀 때 체크가 되서 보인다
            foreach (var item in tickList[currentPageNumber])
            {
                // Tick types are kept, so the student's choices survive; only the shown
                // correct-answer state is cleared.
                item.answered = false;
            }
        }

        // JSON 문제풀이 초기화
        public void resetProblemSolveMode()
        {
            // Unlike removePicListForQstAreaArray, this also sets every tick to hollow and clears
            // the answer boxes.
            foreach (PictureBox item in this.picListForQstAreaArray[currentPageNumber])
            {
                item.Image = Resources.Transparent;
                item.Visible = false;
            }

            foreach (var item in tickList[currentPageNumber])
            {
                // Hollow is the unticked state that grading compares against "tick".
                item.type = "hollow";
            }

            // The answer boxes are found among the panel's hosted controls, not through
            // ansTBoxListArray, so every MyTextbox on displayPanel is cleared.
            foreach (Control ctl in this.displayPanel.Controls)
            {
                if (ctl == null)
                {
                    continue;
                }

                // This compares exact types, so a control of a type derived from MyTextbox is not
                // cleared.
                if (ctl.GetType() == typeof(MyTextbox))
                {
                    ((MyTextbox)ctl).Text = string.Empty;
                    ((MyTextbox)ctl).Latex = string.Empty;

                    ((MyTextbox)ctl).Image = null;
                    ((MyTextbox)ctl).AnsImage = null;
                }
                else if (ctl.GetType() == typeof(PictureBox))
                {
                    if (((PictureBox)ctl).Image == null)
                    {
                        continue;
                    }
                }
            }

            // Repaints so the cleared ticks and marks disappear at once.
            view.userDrawingControl.Refresh();
        }

        // 커버 가시화 함수.
        public void visCovers(bool visibility)
        {
            // With true, every cover is closed first, then reopened where the question already
            // shows a mark picture. With false, every cover is opened.
            if (visibility)
            {
                foreach (var item in CoverList[currentPageNumber])
                {
                    var f = item;
                    f.IsCovered = visibility;
                }

                foreach (var item in picListForQstAreaArray[currentPageNumber])
                {
                    if (item.Visible)
                    {
                        foreach (var item2 in CoverList[currentPageNumber])
                        {
                            CoverFigure f = item2;
                            // A mark picture's Tag holds the question code, which is matched
                            // against the cover's code.
                            if (item.Tag.ToString() == f.getCurrentCode())
                                f.IsCovered = false;
                        }
                    }
                }
            }
            else
            {
                foreach (var item in CoverList[currentPageNumber])
                {
                    var f = item;
                    f.IsCovered = visibility;
                }
            }
        }
        
        // 커버 비 가시화 함수.
        public void CloseCover()
        {
            // Unlike visCovers(true), this closes every cover of the page, including those of
            // questions already graded.
            foreach (var item in this.CoverList[currentPageNumber])
            {
                var f = item;
                f.IsCovered = true;
            }

        }

        public void ClosePicture()
        {
            // Only visibility changes; the right/wrong images stay, so showing the boxes again
            // brings the old marks back.
            foreach (PictureBox pb in picListForQstAreaArray[currentPageNumber])
            {
                pb.Visible = false;
            }
        }

        // 정오답 확인
        public void ConfirmAnswerOnEachPages()
        {
            // Grades every page in SolvePages. For each page it resets marks, covers every
            // question, and collects the codes of questions the student attempted. It then grades
            // each attempted question: it shows a right or wrong mark, opens its cover and records
            // study history. gradeResult uses 0 for not graded, 1 for right and 2 for wrong.
            // attemptedCodes is declared outside the page loop, so codes collected on earlier pages stay
            // in it.
            string code = string.Empty;
            // Answer keys of the question being graded, rebuilt for each question and, for input
            // questions, for each box.
            List<string> rightAnswers;
            // For connect questions, maps each normalised correct pair to whether the student drew
            // it.
            Dictionary<string, bool> rightLinkList;
            string[] answerContent;

            // 정답 개수
            int gradeResult = 0;

            // 문제 번호를 체크, 정답을 표시.
            List<string> attemptedCodes = new List<string>();

            // The student's answer as a semicolon-joined string. It is stored in StudyHistory and
            // compared by allowStudy.
            string UserAnswer;
            // 현재 페이지 정오답 보여주기
            foreach (var page in this.SolvePages)
            {
                // Marks are cleared and covers closed before grading, so questions that are no
                // longer attempted show nothing.
                foreach (var item in picListForQstAreaArray[page])
                {
                    PictureBox pb = item;
                    pb.Image = Resources.Transparent;
                    pb.Visible = false;
                }

                // 각 문제풀이 영역을 Cover를 씌워서 나타낸다.
                foreach (var item in CoverList[page])
                {
                    var f = item;
                    f.IsCovered = true;
                }

                // Removing the handlers before adding them keeps exactly one subscription each,
                // however often grading runs; removing a handler that was never added does
                // nothing.
                foreach (var item in picListForQstAreaArray[page])
                {
                    PictureBox pb = item;
                    pb.MouseDown -= pic_MouseDown;
                    pb.MouseMove -= pic_MouseMove;
                    pb.MouseDown += pic_MouseDown;
                    pb.MouseMove += pic_MouseMove;
                }

                // First pass: collect the codes of attempted questions. The second pass grades
                // only those.
                for (int i = 0; i < this.xml_DatapageList[page].Xml_QuestionList.Count; i++)
                {
                    code = xml_DatapageList[page].Xml_QuestionList[i].Code;

                    // Type "0" is a tick question, "1" is a typed-input question and "2" is a
                    // connect-the-lines question.
                    if (xml_DatapageList[page].Xml_QuestionList[i].Type == "0")
                    {
                        foreach (var item in tickList[page])
                        {
                            TickFigure temp = item;
                            // The scan takes the code of every ticked tick on the page, not only
                            // those of question i, and the Contains check stops duplicates.
                            if (!attemptedCodes.Contains(temp.getCurrentCode()) && temp.type == "tick")
                            {
                                attemptedCodes.Add(temp.getCurrentCode());
                            }
                        }
                    }
                    else if (xml_DatapageList[page].Xml_QuestionList[i].Type == "1")
                    {
                        foreach (MyTextbox item in ansTBoxListArray[page])
                        {
                            // A typed question is attempted once any of its boxes has text or
                            // Latex.
                            if (item.Tag.ToString().Split('◆')[0] == code && !attemptedCodes.Contains(item.Tag.ToString().Split('◆')[0]))

                                if (item.Text.Length != 0 || item.Latex.Length != 0)
                                    attemptedCodes.Add(item.Tag.ToString().Split('◆')[0]);
                        }
                    }
                    else if (xml_DatapageList[page].Xml_QuestionList[i].Type == "2")
                    {
                        // Any line drawn on the page marks its code as attempted; no tick type is
                        // checked.
                        foreach (LineFigure item in lineList[page])
                        {
                            if (!attemptedCodes.Contains(item.getCurrentCode()))
                            {
                                attemptedCodes.Add(item.getCurrentCode());
                            }
                        }
                    }
                }//foreach Type Check

                // Second pass: grade each attempted question and show its mark.
                for (int i = 0; i < xml_DatapageList[page].Xml_QuestionList.Count; i++)
                {
                    // 답변 내용
                    rightAnswers = new List<string>();

                    // 배열셋
                    gradeResult = 0;

                    // 유저 답입력
                    UserAnswer = string.Empty;


                    code = xml_DatapageList[page].Xml_QuestionList[i].Code;
                    // Unattempted questions are skipped entirely: no mark, the cover stays closed
                    // and no history is recorded.
                    if (attemptedCodes.Contains(code))
                    {
                        if (xml_DatapageList[page].Xml_QuestionList[i].Type == "0") //찍어도시
                        {
                            // A question with an empty answer key gets no mark, no uncovering and
                            // no history.
                            if (xml_DatapageList[page].Xml_QuestionList[i].Xml_AnswerList[0].Answers.Length != 0)
                            {
                                // 문제의 정답 내용을 리스트에 추가.
                                answerContent = xml_DatapageList[page].Xml_QuestionList[i].Xml_AnswerList[0].Answers.Split(',');


                                // The key "2,4" becomes "2" and "4". They are compared as exact
                                // strings with getCurrentNum, so spaces in the key would stop a
                                // match.
                                foreach (var item2 in answerContent)
                                {
                                    rightAnswers.Add(item2);
                                }

                                foreach (var checker in tickList[page])
                                {
                                    TickFigure temp = checker;
                                    if (temp.getCurrentCode() == code)
                                    {
                                        if (temp.type == "tick")
                                        {
                                            // The ticked numbers are joined with ";" in list
                                            // order, for example "2;4".
                                            if (UserAnswer == string.Empty)
                                                UserAnswer += temp.getCurrentNum();
                                            else
                                                UserAnswer = UserAnswer + ";" + temp.getCurrentNum();
                                        }
                                    }
                                }

                                // Ticks of this question are graded in order. A correct choice
                                // left unticked, or a wrong choice ticked, gives 2 and stops.
                                // Otherwise every ticked choice is correct, which gives 1. With
                                // the key "2,4": ticking 2 and 4 is right, ticking only 2 is
                                // wrong, and ticking 2, 4 and 5 is wrong. The code is only in
                                // attemptedCodes if one of its ticks is ticked, so the result is never 0
                                // here.
                                foreach (var checker in tickList[page])
                                {
                                    TickFigure temp = checker;
                                    if (temp.getCurrentCode() == code)
                                    {
                                        if (rightAnswers.Contains(temp.getCurrentNum()))
                                        {
                                            if (temp.type == "tick")
                                                gradeResult = 1;
                                            else
                                            {
                                                gradeResult = 2;
                                                break;
                                            }
                                        }
                                        else
                                        {
                                            if (temp.type == "tick")
                                            {
                                                gradeResult = 2;
                                                break;
                                            }
                                        }
                                    }
                                }

                                // Any result other than 1 is recorded as a wrong answer.
                                if (allowStudy(UserAnswer, page, xml_DatapageList[page].Xml_QuestionList[i].Title))// string.Empty, 체크하여 답이 있다면 허용하고 아니면 리스트에 추가
                                {
                                    if (gradeResult == 1)
                                        this.NewStudyList.Add(new StudyHistory(DateTime.Now, true, page, this.xml_DatapageList[page].Xml_QuestionList[i].Title, UserAnswer));
                                    else
                                        this.NewStudyList.Add(new StudyHistory(DateTime.Now, false, page, this.xml_DatapageList[page].Xml_QuestionList[i].Title, UserAnswer));
                                }

                                // Every correct choice is flagged answered, whatever was ticked,
                                // so the right answers are revealed beside the student's marks.
                                foreach (var checker in tickList[page])
                                {
                                    TickFigure temp = checker;
                                    if (temp.getCurrentCode() == code)
                                    {
                                        if (rightAnswers.Contains(temp.getCurrentNum()))
                                            temp.answered = true;
                                    }
                                }

                                // Only the first picture box with this code gets the mark, because
                                // the loop stops there.
                                foreach (var item in picListForQstAreaArray[page])
                                {
                                    PictureBox pb = item;
                                    if (pb.Tag.ToString() == code)
                                    {
                                        pb.Visible = true;

                                        if (gradeResult == 1)
                                            pb.Image = Resources.RightAnswer;
                                        else if (gradeResult == 2)
                                            pb.Image = Resources.WrongAnswer;
                                        break;
                                    }
                                }

                                // Opening the cover reveals the graded question; every cover with
                                // this code is opened.
                                foreach (var item in CoverList[page])
                                {
                                    var f = item;
                                    if (f.getCurrentCode() == code)
                                        f.IsCovered = false;
                                }
                            }
                        }
                        else if (xml_DatapageList[page].Xml_QuestionList[i].Type == "1")//입력하시오
                        {
                            // Each box of the question adds one slot to UserAnswer. Boxes "3",
                            // empty and "5" give "3;;5". An empty first box followed by "5" gives
                            // ";;5".
                            foreach (var item in ansTBoxListArray[page])
                            {
                                MyTextbox temp = item;

                                if (temp.Tag.ToString().Split('◆')[0] == code)
                                {
                                    if (temp.Text.Length == 0 && temp.Latex.Length == 0)
                                    {
                                        UserAnswer += ";";
                                    }
                                    else
                                    {
                                        if (UserAnswer == string.Empty)
                                        {
                                            // Latex holding the Ｆ marker is used, trimmed.
                                            // Otherwise the plain text is used untrimmed.
                                            if(temp.Latex.Contains("Ｆ"))
                                                UserAnswer += temp.Latex.Trim();
                                            else
                                                UserAnswer += temp.Text;
                                        }
                                        else
                                        {
                                            if (temp.Latex.Contains("Ｆ"))
                                                UserAnswer = UserAnswer + ";" + temp.Latex.Trim();
                                            else
                                                UserAnswer = UserAnswer + ";" + temp.Text;
                                        }
                                    }
                                }
                            }

                            // Each box of the question is graded in order, and the first wrong box
                            // sets 2 and stops. So the result is 1 only when every box checked is
                            // right. gradeResult stays 0 when the question has no boxes.
                            foreach (var item in ansTBoxListArray[page])
                            {
                                MyTextbox temp = item;

                                if (temp.Tag.ToString().Split('◆')[0] == code)
                                {
                                    // The keys are reset for each box because every box carries
                                    // its own answer spec in its Tag.
                                    rightAnswers = new List<string>();
                                    string answerSpec = temp.Tag.ToString().Split('◆')[1];
                                    if (answerSpec == @"\b")
                                    {
                                        // Only Text must be empty for a blank answer; the box's
                                        // Latex is not checked.
                                        if (temp.Text == string.Empty)
                                            gradeResult = 1;
                                        else
                                        {
                                            gradeResult = 2;
                                            break;
                                        }
                                    }
                                    else if (answerSpec.Length > 4 && answerSpec.Substring(0, 2) == "\\\"" && answerSpec.Substring(answerSpec.Length - 2, 2) == "\\\"")//문자열매칭
                                    {
                                        // A quoted spec matches exactly. Its keys lose Ｆ and \"
                                        // but keep case and spaces. With \"Seoul\"\,\"서울\", typing
                                        // "Seoul" or "서울" is right and "seoul" is wrong.
                                        answerContent = Regex.Split(answerSpec, @"\\,");
                                        string typedText = temp.Text.Trim();
                                        string typedLatex = temp.Latex.Trim();
                                        // Only the Ｆ marker is removed from typed Latex; the text
                                        // and Latex are otherwise only trimmed.
                                        if (typedLatex.Contains("Ｆ"))
                                            typedLatex = Regex.Replace(typedLatex, "Ｆ", "");
                                        foreach (var item2 in answerContent)
                                        {
                                            string answer = item2;
                                            string procedAnswer = answer;
                                            if (answer.Contains("Ｆ"))
                                                procedAnswer = Regex.Replace(answer, "Ｆ", "");
                                            procedAnswer = procedAnswer.Replace(@"\""", string.Empty);
                                            rightAnswers.Add(procedAnswer);
                                        }

                                        // Either the plain text or the Latex may match, so a
                                        // formula answer and a typed one are both accepted.
                                        if (rightAnswers.Contains(typedText) || rightAnswers.Contains(typedLatex))
                                        {
                                            gradeResult = 1;
                                        }
                                        else
                                        {
                                            gradeResult = 2;
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        // An unquoted spec matches loosely. Each key goes through
                                        // getProcessedStr, loses a trailing dot and Ｆ, then loses
                                        // spaces and is lowercased.
                                        answerContent = Regex.Split(answerSpec, @"\\,");
                                        foreach (var item2 in answerContent)
                                        {
                                            // 처리되는 문자열
                                            string procedAnswer = getProcessedStr(item2);
                                            // Checking Contains first also guards empty strings:
                                            // "" has no dot, so the last-character index is never
                                            // read.
                                            if (procedAnswer.Contains(".") && procedAnswer[procedAnswer.Length - 1] == '.')
                                                procedAnswer = procedAnswer.Substring(0, procedAnswer.Length - 1);
                                            if (procedAnswer.Contains("Ｆ"))
                                                procedAnswer = Regex.Replace(procedAnswer, "Ｆ", "");
                                            // Key "X" does not match any getProcessedStr case and
                                            // is lowercased here to "x". A typed "×" is turned
                                            // into "x" at 684, so the two match.
                                            rightAnswers.Add(Regex.Replace(procedAnswer, " ", "").ToLower());
                                        }

                                        string typedText = temp.Text.Trim();
                                        string typedLatex = temp.Latex.Trim();
                                        // A trailing dot is dropped from the typed text, so "3."
                                        // matches the key "3".
                                        if (typedText.Contains(".") && typedText[typedText.Length - 1] == '.')
                                            typedText = typedText.Substring(0, typedText.Length - 1);

                                        // When the Latex carries Ｆ, only the Latex loses spaces
                                        // and is lowercased. The plain text is then left as typed,
                                        // apart from the trim and the dot.
                                        if (typedLatex.Contains("Ｆ"))
                                        {
                                            typedLatex = Regex.Replace(typedLatex, " ", "");
                                            typedLatex = Regex.Replace(typedLatex, "Ｆ", "").ToLower();
                                        }
                                        else
                                        {
                                            typedText = Regex.Replace(typedText, " ", "").ToLower();
                                        }
                                        // The typed values are lowercased before getProcessedStr,
                                        // so a typed "O" becomes "o" and then "ㅇ", matching a key
                                        // "O" that was mapped to "ㅇ" directly.
                                        typedText = this.getProcessedStr(typedText);
                                        typedLatex = this.getProcessedStr(typedLatex);

                                        if (rightAnswers.Contains(typedText) || rightAnswers.Contains(typedLatex))
                                        {
                                            gradeResult = 1;
                                        }
                                        else
                                        {
                                            gradeResult = 2;
                                            break;
                                        }
                                    }
                                }
                            }

                            // 스터디 히스토리가 존재하지 않으면 저장
                            if (allowStudy(UserAnswer, page, xml_DatapageList[page].Xml_QuestionList[i].Title))
                            {
                                // A question with no boxes keeps result 0 and is still recorded,
                                // as wrong.
                                if (gradeResult == 1)
                                    this.NewStudyList.Add(new StudyHistory(DateTime.Now, true, page, this.xml_DatapageList[page].Xml_QuestionList[i].Title, UserAnswer));
                                else
                                    this.NewStudyList.Add(new StudyHistory(DateTime.Now, false, page, this.xml_DatapageList[page].Xml_QuestionList[i].Title, UserAnswer));
                            }

                            // Result 0 means no box carried this code, so no mark is shown and the
                            // cover stays closed.
                            if (gradeResult != 0)
                            {
                                foreach (var item in picListForQstAreaArray[page])
                                {
                                    PictureBox pb = item;
                                    if (pb.Tag.ToString() == code)
                                    {
                                        pb.Visible = true;

                                        if (gradeResult == 1)
                                            pb.Image = Resources.RightAnswer;
                                        else if (gradeResult == 2)
                                            pb.Image = Resources.WrongAnswer;
                                        break;
                                    }
                                }

                                foreach (var item in CoverList[page])
                                {
                                    var f = item;
                                    if (f.getCurrentCode() == code)
                                        f.IsCovered = false;
                                }
                            }                      
                        }
                        else if (xml_DatapageList[page].Xml_QuestionList[i].Type == "2")//연결하시오
                        {
                            // The key "1,3@2,4" becomes the pairs "1,3" and "2,4", each starting
                            // as not drawn.
                            rightLinkList = new Dictionary<string, bool>();
                            if (xml_DatapageList[page].Xml_QuestionList[i].Xml_AnswerList[0].Answers.Length != 0)
                            {
                                answerContent = xml_DatapageList[page].Xml_QuestionList[i].Xml_AnswerList[0].Answers.Split('@');
                                string linkKey = string.Empty;

                                foreach (var item2 in answerContent)
                                {
                                    linkKey = item2;
                                    // Empty segments, such as one after a trailing "@", are
                                    // skipped.
                                    if (linkKey != string.Empty)
                                    {
                                        string[] partNum = linkKey.Split(',');
                                        // Both parts must be integers or Convert throws. The
                                        // smaller number is put first, so "4,1" and "1,4" are the
                                        // same pair.
                                        if (Convert.ToInt32(partNum[0]) > Convert.ToInt32(partNum[1]))//4-1대신 1-4로 쓸수도 있때문
                                            linkKey = partNum[1] + "," + partNum[0];

                                        // A pair listed twice in the key is kept only once, so it
                                        // must be drawn only once.
                                        if (!rightLinkList.ContainsKey(linkKey))
                                        {
                                            rightLinkList.Add(linkKey, false);
                                        }
                                    }
                                }

                                foreach (var item in lineList[page])
                                {
                                    LineFigure temp = item;
                                    if (temp.getCurrentCode() == code)
                                    {

                                        // The raw line numbers are recorded without reordering,
                                        // for example "3,1;2,4".
                                        if (UserAnswer == string.Empty)
                                            UserAnswer += temp.getCurrentNum();
                                        else
                                            UserAnswer = UserAnswer + ";" + temp.getCurrentNum();
                                    }
                                }

                                int userLinknum = 0;
                                foreach (var item in lineList[page])
                                {
                                    LineFigure temp = item;
                                    if (temp.getCurrentCode() == code)
                                    {
                                        userLinknum++;
                                        // The student's lines are normalised the same way as the
                                        // key before lookup.
                                        linkKey = temp.getCurrentNum();
                                        string[] partNum = temp.getCurrentNum().Split(',');
                                        if (Convert.ToInt32(partNum[0]) > Convert.ToInt32(partNum[1]))//4-1대신 1-4로 쓸수도 있때문
                                            linkKey = partNum[1] + "," + partNum[0];

                                        // A line not in the key leaves the dictionary as it is;
                                        // the count check below catches it.
                                        if (rightLinkList.ContainsKey(linkKey))
                                            rightLinkList[linkKey] = true;
                                    }
                                }

                                // The result is 1 only if the loop passes every pair as drawn, and
                                // the first missing pair gives 2.
                                foreach (var v in rightLinkList)
                                {
                                    if (v.Value == false)
                                    {
                                        gradeResult = 2;
                                        break;
                                    }

                                    gradeResult = 1;
                                }
                                // An extra or duplicated line makes the counts differ and turns
                                // the result wrong. With key "1,3@2,4", lines "3,1" and "2,4" are
                                // right, but adding a second "1,3" gives a count of 3 against 2.
                                if (rightLinkList.Count != userLinknum)
                                    gradeResult = 2;

                                // As in the other branches, only an answer not already recorded is
                                // added to the history.
                                if (allowStudy(UserAnswer, page, xml_DatapageList[page].Xml_QuestionList[i].Title))// string.Empty, 체크하여 답이 있다면 허용하고 아니면 리스트에 추가
                                {
                                    if (gradeResult == 1)
                                        this.NewStudyList.Add(new StudyHistory(DateTime.Now, true, page, this.xml_DatapageList[page].Xml_QuestionList[i].Title, UserAnswer));
                                    else
                                        this.NewStudyList.Add(new StudyHistory(DateTime.Now, false, page, this.xml_DatapageList[page].Xml_QuestionList[i].Title, UserAnswer));
                                }

                                // The first picture box with this code shows the mark.
                                foreach (var item in picListForQstAreaArray[page])
                                {
                                    PictureBox pb = item;
                                    if (pb.Tag.ToString() == code)
                                    {
                                        pb.Visible = true;

                                        if (gradeResult == 1)
                                            pb.Image = Resources.RightAnswer;
                                        else if (gradeResult == 2)
                                            pb.Image = Resources.WrongAnswer;
                                        break;
                                    }
                                }

                                foreach (var item in CoverList[page])
                                {
                                    var f = item;
                                    if (f.getCurrentCode() == code)
                                        f.IsCovered = false;
                                }
                            }//if
                        }
                    }//if Ticked
                }//foreach Xml_QuestionList
            }//foreach SolveList
        }//ConfirmAnswerOnEachPages()

        /// <summary>
        /// Returns false when the same trimmed answer to this page and question title is already in
        /// NewStudyList or in the database's StudyHistory table; otherwise returns true. The trim
        /// applies only to the comparison, and callers still store the untrimmed string.
        /// </summary>
        private bool allowStudy(string UserAnswer, int pageNum, string quizNum)
        {
            bool flag = true;
            UserAnswer = UserAnswer.Trim();
            // 유저의 명령이 풀기(Solve)인 경우에 스터디 리스트 정오답.
            foreach (var item in from history in this.NewStudyList where history.page == pageNum && history.s_number == quizNum select history)
            {
                // 이와 같은 경우, 커버를 열지 않는다.
                if (item.answers == UserAnswer)
                {
                    // The first identical answer decides; a different earlier answer does not
                    // block recording.
                    flag = false;
                    break;
                }
                else
                {
                    if (item.answers != UserAnswer)
                    {
                        flag = true;
                    }
                    else
                    {
                        flag = true;
                    }
                }
            }

            // DB에 저장되어있는 스터디 공부 기록을 검토.
            var db = new DB_conn(this.BookDir, "ExtraValue.mdb");
            // A new connection to ExtraValue.mdb in BookDir is opened on every call, that is once
            // for each graded question.
            db.Open();
            var sql = string.Empty;
            // The page number is concatenated as an integer. In the title, single quotes are
            // doubled for the SQL string literal, and a null title becomes an empty one.
            sql = "Select S_ANSWER From StudyHistory Where S_PAGE = "
                + pageNum + " And S_NUMBER = '" + (quizNum ?? string.Empty).Replace("'", "''") + "'";
            var reader = db.ExecuteReader(sql);

            // Stored answers are trimmed before comparison, matching the trim applied to
            // UserAnswer above.
            while (reader.Read())
            {
                // 이 경우 커버를 열지 않음. 이미 DB에 유저가 입력한 답으로 커버를 연 경우.
                if (UserAnswer == reader[0].ToString().Trim())
                {
                    flag = false;
                    break;
                }
            }
            reader.Close();
            db.Close();

            // A match found in either the session list or the database makes the result false.
            return flag;
        }

        /// <summary>
        /// Maps the whole input to a base symbol when it equals a circled, parenthesised or
        /// bracketed list marker, such as "㉠", "(ㄱ)" or "㈀" to "ㄱ", or "②" and "(2)" to "2".
        /// Matching is exact and case-sensitive on the whole string, so "(A)" or "㉠ ㉡" come back
        /// unchanged. Zero and O-like characters all become "ㅇ", and x-like characters become "x".
        /// </summary>
        public string getProcessedStr(string userInput)
        {

            if (userInput == "㉠" || userInput == "(ㄱ)" || userInput == "㈀")
                return "ㄱ";
            else if (userInput == "㉡" || userInput == "(ㄴ)" || userInput == "㈁")
                return "ㄴ";
            else if (userInput == "㉢" || userInput == "(ㄷ)" || userInput == "㈂")
                return "ㄷ";
            else if (userInput == "㉣" || userInput == "(ㄹ)" || userInput == "㈃")
                return "ㄹ";
            else if (userInput == "㉤" || userInput == "(ㅁ)" || userInput == "㈄")
                return "ㅁ";
            else if (userInput == "㉥" || userInput == "(ㅂ)" || userInput == "㈅")
                return "ㅂ";
            else if (userInput == "㉦" || userInput == "(ㅅ)" || userInput == "㈆")
                return "ㅅ";
            else if (userInput == "㉧" || userInput == "(ㅇ)" || userInput == "㈇" 
                || userInput == "O" || userInput == "o" || userInput == "ㅇ" || userInput == "0" || userInput == "○" || userInput == "ㅇ" || userInput == "Ο")
                return "ㅇ";
            else if (userInput == "㉨" || userInput == "(ㅈ)" || userInput == "㈈")
                return "ㅈ";
            else if (userInput == "㉩" || userInput == "(ㅊ)" || userInput == "㈉")
                return "ㅊ";
            else if (userInput == "㉪" || userInput == "(ㅋ)" || userInput == "㈊")
                return "ㅋ";
            else if (userInput == "㉫" || userInput == "(ㅌ)" || userInput == "㈋")
                return "ㅌ";
            else if (userInput == "㉬" || userInput == "(ㅍ)" || userInput == "㈌")
                return "ㅍ";
            else if (userInput == "㉭" || userInput == "(ㅎ)" || userInput == "㈍")
                return "ㅎ";
            // 한영자모
            else if (userInput == "㉮" || userInput == "(가)" || userInput == "㈎")
                return "가";
            else if (userInput == "㉯" || userInput == "(나)" || userInput == "㈏")
                return "나";
            else if (userInput == "㉰" || userInput == "(다)" || userInput == "㈐")
                return "다";
            else if (userInput == "㉱" || userInput == "(라)" || userInput == "㈑")
                return "라";
            else if (userInput == "㉲" || userInput == "(마)" || userInput == "㈒")
                return "마";
            else if (userInput == "㉳" || userInput == "(바)" || userInput == "㈓")
                return "바";
            else if (userInput == "㉴" || userInput == "(사)" || userInput == "㈔")
                return "사";
            else if (userInput == "㉵" || userInput == "(아)" || userInput == "㈕")
                return "아";
            else if (userInput == "㉶" || userInput == "(자)" || userInput == "㈖")
                return "자";
            else if (userInput == "㉷" || userInput == "(차)" || userInput == "㈗")
                return "차";
            else if (userInput == "㉸" || userInput == "(카)" || userInput == "㈘")
                return "카";
            else if (userInput == "㉹" || userInput == "(타)" || userInput == "㈙")
                return "타";
            else if (userInput == "㉺" || userInput == "(파)" || userInput == "㈚")
                return "파";
            else if (userInput == "㉻" || userInput == "(하)" || userInput == "㈛")
                return "하";
            // 영문
            else if (userInput == "ⓐ" || userInput == "(a)" || userInput == "⒜")
                return "a";
            else if (userInput == "ⓑ" || userInput == "(b)" || userInput == "⒝")
                return "b";
            else if (userInput == "ⓒ" || userInput == "(c)" || userInput == "⒞")
                return "c";
            else if (userInput == "ⓓ" || userInput == "(d)" || userInput == "⒟")
                return "d";
            else if (userInput == "ⓔ" || userInput == "(e)" || userInput == "⒠")
                return "e";
            else if (userInput == "ⓕ" || userInput == "(f)" || userInput == "⒡")
                return "f";
            else if (userInput == "ⓖ" || userInput == "(g)" || userInput == "⒢")
                return "g";
            else if (userInput == "ⓗ" || userInput == "(h)" || userInput == "⒣")
                return "h";
            else if (userInput == "ⓘ" || userInput == "(i)" || userInput == "⒤")
                return "i";
            else if (userInput == "ⓙ" || userInput == "(j)" || userInput == "⒥")
                return "j";
            else if (userInput == "ⓚ" || userInput == "(k)" || userInput == "⒦")
                return "k";
            else if (userInput == "ⓛ" || userInput == "(l)" || userInput == "⒧")
                return "l";
            else if (userInput == "ⓜ" || userInput == "(m)" || userInput == "⒨")
                return "m";
            else if (userInput == "ⓝ" || userInput == "(n)" || userInput == "⒩")
                return "n";
            else if (userInput == "x" || userInput == "×" || userInput == "ⅹ" || userInput == "Ⅹ" || userInput == "Χ" || userInput == "Х" || userInput == "х")
                return "x";
            else if (userInput == "＜" || userInput == "〈")
                return "<";
            else if (userInput == "＞" || userInput == "〉")
                return ">";
            // 번호
            else if (userInput == "①" || userInput == "(1)" || userInput == "⑴")
                return "1";
            else if (userInput == "②" || userInput == "(2)" || userInput == "⑵")
                return "2";
            else if (userInput == "③" || userInput == "(3)" || userInput == "⑶")
                return "3";
            else if (userInput == "④" || userInput == "(4)" || userInput == "⑷")
                return "4";
            else if (userInput == "⑤" || userInput == "(5)" || userInput == "⑸")
                return "5";
            else if (userInput == "⑥" || userInput == "(6)" || userInput == "⑹")
                return "6";
            else if (userInput == "⑦" || userInput == "(7)" || userInput == "⑺")
                return "7";
            else if (userInput == "⑧" || userInput == "(8)" || userInput == "⑻")
                return "8";
            else if (userInput == "⑨" || userInput == "(9)" || userInput == "⑼")
                return "9";
            else if (userInput == "⑩" || userInput == "(10)" || userInput == "⑽")
                return "10";
            else
                return userInput;
        }

        // 객체 추가.
        public void addObject(object f)
        {
            // A null objList silently drops the object; otherwise it is added to the current
            // page's list.
            if (this.objList != null)
                this.objList[currentPageNumber].Add(f);
        }

        /// <summary>
        /// Add DrawingFigure on Page
        /// </summary>
        /// <param name="f">DrawingFigure</param>
        public void addUserDrawingObject(DrawingFigure f)
        {
            // A null UserDrawingList silently drops the figure; otherwise it goes to the current
            // page's list.
            if (this.UserDrawingList != null)
                this.UserDrawingList[currentPageNumber].Add(f);
        }

        // 객체 조회.
        private object getObjElementAt(int n)
        {
            // An index at or past the end returns null: with 3 objects, n = 3 gives null and n = 2
            // gives the last one. A negative n still reaches the indexer.
            if (n + 1 > this.objList[currentPageNumber].Count)
                return null;
            else return this.objList[currentPageNumber][n];
        }

        // 메모 객체 조회.
        private object getMemoObjElementAt(int n)
        {
            // Same bounds rule as getObjElementAt, applied to the current page's memo list.
            if (n + 1 > this.MemorizeList[currentPageNumber].Count)
                return null;
            else return this.MemorizeList[currentPageNumber][n];
        }
    }
}
