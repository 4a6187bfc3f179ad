/*
 * Turns the page data loaded from XML into per-page figure objects and Windows Forms controls,
 * then puts the viewer into a ready state. A second method runs a math-entry dialog for the
 * selected answer text box. InitializeStack walks Xml_DatapageList for questions, covers, links,
 * attachments and memos. It then walks Xml_DatapageList_t for the User* variants, and then both
 * bookmark lists. Geometry arrives as an "x,y" location string plus separate width and height
 * strings, which become left, top, right and bottom corners. RunDragMath splits
 * m_curSelectTextbox's Tag on "◆" in the three-part layout that InitializeStack gives its answer
 * text boxes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Serialization;
using System.ServiceModel;

namespace DigitalBook
{
    public partial class DLEController
    {
        /// <summary>
        /// Builds every page's figures and controls from the loaded XML lists. Only objList,
        /// drawList and rect4QAreaList are recreated here. tickList, rect0List, CoverList and the
        /// per-position control arrays are appended to as they stand, so they must already exist.
        /// </summary>
        public void InitializeStack()
        {
            // Each of the three arrays gets exactly NumberOfPages slots. Any Page value of 0, or
            // above NumberOfPages, later throws IndexOutOfRangeException at the Add that uses it.
            this.objList = new MyArrayList[NumberOfPages];
            for (int i = 0; i < NumberOfPages; i++)
                this.objList[i] = new MyArrayList();
            // drawList is only created empty here, and nothing in this method adds to it.
            this.drawList = new MyArrayList[NumberOfPages];
            for (int i = 0; i < NumberOfPages; i++)
                this.drawList[i] = new MyArrayList();
            this.rect4QAreaList = new List<RectForQArea>[NumberOfPages];
            for (int i = 0; i < NumberOfPages; i++)
                this.rect4QAreaList[i] = new List<RectForQArea>();

            // These working variables are shared by every loop below and are overwritten before
            // each use. Width and Height are also reassigned inside the image-set match, so they
            // hold whichever size was set last.
            string[] buf;
            int startx, starty, Width, Height;
            string[] colorParts;
            int red, green, blue;

            string url = string.Empty;
            string linkImage = string.Empty;
            string linkType = string.Empty;
            string questionCode = string.Empty;
            string temp4 = string.Empty;
            string temp5 = string.Empty;
            string linkValue = string.Empty;
            string answerNum = string.Empty;
            Image image = null;
            Image reverseImage = null;

            // A new menu and item are created for every flash entry. The two variables only hold
            // the latest pair.
            ContextMenu mnuContext;
            MenuItem mnuDelete;

            List<double> PDF_Dash_Pattern = annotationManager.getSupportedPDFDashPattern();

            string answerAreaHeight = string.Empty;
            string answerAreaWidth = string.Empty;
            // i is the entry's position in Xml_DatapageList, while its Page string chooses the
            // page list that receives figures. Two entries with the same Page add to the same page
            // lists.
            for (int i = 0; i < this.Xml_DatapageList.Count; i++)
            {
                // metainfoForEachPage is indexed by position, so it needs at least as many slots
                // as Xml_DatapageList has entries.
                metainfoForEachPage[i] = xml_DatapageList[i].MetaInfo;
                for (int j = 0; j < this.Xml_DatapageList[i].Xml_QuestionList.Count; j++)
                {
                    // questionCode is read for every question and is passed to each figure or
                    // control built for it, covers included.
                    questionCode = this.Xml_DatapageList[i].Xml_QuestionList[j].Code;
                    // A question with an empty QstAreaLocation gets no area rectangle, number box
                    // or answer figures. A null value would throw NullReferenceException on
                    // Length.
                    if (this.Xml_DatapageList[i].Xml_QuestionList[j].QstAreaLocation.Length > 0)
                    {
                        // Only the first two comma parts are read, so "120,340" gives startx 120
                        // and starty 340. Fewer than two parts throws IndexOutOfRangeException,
                        // and a non-numeric part throws FormatException.
                        buf = this.Xml_DatapageList[i].Xml_QuestionList[j].QstAreaLocation.Split(',');
                        startx = Convert.ToInt32(buf[0]);
                        starty = Convert.ToInt32(buf[1]);

                        // The size is added to the corner to give the far corner. An area at
                        // 120,340 with width 200 and height 50 spans 120,340 to 320,390. The
                        // RectForQArea tag "i,j" records the entry's position and the question's
                        // position.
                        Width = Convert.ToInt32(this.Xml_DatapageList[i].Xml_QuestionList[j].QstAreaWidth);
                        Height = Convert.ToInt32(this.Xml_DatapageList[i].Xml_QuestionList[j].QstAreaHeight);
                        // Page is 1-based, so it must lie between 1 and NumberOfPages.
                        // picListForQstAreaArray, ansTBoxListArray and flashArray are instead
                        // indexed by i, the entry's position in Xml_DatapageList.
                        rect4QAreaList[Convert.ToInt32(xml_DatapageList[i].Page) - 1].Add(new RectForQArea(startx, starty, startx + Width, starty + Height, Color.Red, Color.Blue,
                            i.ToString() + "," + j.ToString(), this));

                        if ((this.Xml_DatapageList[i].Xml_QuestionList[j].QstNumberLocation.Length > 0))
                        {
                            buf = xml_DatapageList[i].Xml_QuestionList[j].QstNumberLocation.Split(',');
                            // The box is shifted 16 px up and left of QstNumberLocation, so
                            // "100,200" gives 84,184. Its Name stores a fixed 64x64 size that is
                            // only applied when the box is scaled near the end of this method.
                            startx = Convert.ToInt32(buf[0]) - 16;
                            starty = Convert.ToInt32(buf[1]) - 16;
                            PictureBox pb = new PictureBox
                            {
                                Image = DigitalBook.Properties.Resources.Transparent,
                                SizeMode = PictureBoxSizeMode.Normal,
                                Location = new Point(startx, starty),
                                Name = startx + "," + starty + "," + 64 + "," + 64,
                                Tag = questionCode,
                                Visible = false
                            };
                            // Boxes for every position are stored here. Only the list at
                            // currentPageNumber is attached to a control further down.
                            picListForQstAreaArray[i].Add(pb);                            
                        }

                        // Each break below ends the whole answer loop, not just the current
                        // answer. Once one answer lacks a location, the question's later answers
                        // are not built.
                        for (int k = 0; k < this.Xml_DatapageList[i].Xml_QuestionList[j].Xml_AnswerList.Count; k++)
                        {
                            // Type is compared as a string. Type "0" builds a tick from the number
                            // box first, and then both branches share the area parsing below.
                            if (this.Xml_DatapageList[i].Xml_QuestionList[j].Type == "0")
                            {
                                if (this.Xml_DatapageList[i].Xml_QuestionList[j].Xml_AnswerList[k].NumLocation.Length < 1) break;
                                buf = this.Xml_DatapageList[i].Xml_QuestionList[j].Xml_AnswerList[k].NumLocation.Split(',');
                                startx = Convert.ToInt32(buf[0]);
                                starty = Convert.ToInt32(buf[1]);
                                // These sizes come from NumWidth and NumHeight, the number box,
                                // not the answer area.
                                Width = Convert.ToInt32(this.Xml_DatapageList[i].Xml_QuestionList[j].Xml_AnswerList[k].NumWidth);
                                Height = Convert.ToInt32(this.Xml_DatapageList[i].Xml_QuestionList[j].Xml_AnswerList[k].NumHeight);
                                answerNum = this.Xml_DatapageList[i].Xml_QuestionList[j].Xml_AnswerList[k].Num;
                                answerAreaHeight = this.Xml_DatapageList[i].Xml_QuestionList[j].Xml_AnswerList[k].AreaHeight;
                                answerAreaWidth = this.Xml_DatapageList[i].Xml_QuestionList[j].Xml_AnswerList[k].AreaWidth;
                                // The tick spans the number box, while the area height and width
                                // are passed along as the unparsed strings read just above. The
                                // tag "i,j,k" adds the answer's position to the question's.
                                tickList[Convert.ToInt32(xml_DatapageList[i].Page) - 1].Add(new TickFigure(startx, starty, startx + Width, starty + Height, Color.DeepPink, Color.DeepSkyBlue,
                                    i + "," + j + "," + k, questionCode, answerNum, "hollow", "yet", answerAreaHeight, answerAreaWidth, this));
                            }
                            // This check applies to every type. A type "0" answer with a number
                            // location but no area location still gets its tick, then stops the
                            // loop before any RectTextFigure0 is made.
                            if (this.Xml_DatapageList[i].Xml_QuestionList[j].Xml_AnswerList[k].AreaLocation.Length < 1) break;
                            buf = this.Xml_DatapageList[i].Xml_QuestionList[j].Xml_AnswerList[k].AreaLocation.Split(',');
                            startx = Convert.ToInt32(buf[0]);
                            starty = Convert.ToInt32(buf[1]);
                            // Width and Height are overwritten with the area size, replacing the
                            // number-box size used for the tick.
                            Width = Convert.ToInt32(this.Xml_DatapageList[i].Xml_QuestionList[j].Xml_AnswerList[k].AreaWidth);
                            Height = Convert.ToInt32(this.Xml_DatapageList[i].Xml_QuestionList[j].Xml_AnswerList[k].AreaHeight);
                            if (Xml_DatapageList[i].Xml_QuestionList[j].Type == "1")
                            {                                
                                // Tag is "code◆answers◆num", and RunDragMath takes parts 0 and 2
                                // of it. A "◆" inside Answers would shift the num part. Name holds
                                // the unscaled geometry as "x,y,w,h".
                                tbox = new MyTextbox
                                {
                                    BackColor = Color.FromArgb(255, 200, 255),
                                    Size = new Size(Width, Height),
                                    Multiline = true,
                                    BorderStyle = BorderStyle.None,
                                    Location = new Point(startx, starty),
                                    Name = startx + "," + starty + "," + Width + "," + Height,
                                    Visible = true,
                                    Con = this,
                                    Tag = questionCode + "◆" + Xml_DatapageList[i].Xml_QuestionList[j].Xml_AnswerList[k].Answers + "◆" + Xml_DatapageList[i].Xml_QuestionList[j].Xml_AnswerList[k].Num,
                                    Latex = string.Empty
                                };
                                // The foreground is set to the background color 255,200,255, so
                                // text in an answer marked with "Ｆ" is not visible.
                                if (Xml_DatapageList[i].Xml_QuestionList[j].Xml_AnswerList[k].Answers.Contains("Ｆ")) tbox.ForeColor = Color.FromArgb(255, 200, 255);
                                // tbox is assigned without a local declaration. After the loops it
                                // refers to the last text box created.
                                tbox.Click += new System.EventHandler(tbox_Click);
                                // The text box is only stored in ansTBoxListArray[i]. No control
                                // collection receives it in this method.
                                ansTBoxListArray[i].Add(tbox);
                            }
                            if (Xml_DatapageList[i].Xml_QuestionList[j].Type == "0")
                            {
                                answerNum = this.Xml_DatapageList[i].Xml_QuestionList[j].Xml_AnswerList[k].Num;
                                // For type "0" the area becomes a RectTextFigure0 filled with ARGB
                                // 150,204,255,255, which has an alpha of 150 out of 255. Type "1"
                                // only copies Answers into temp4, and type "2" adds an OvalFigure2
                                // to objList using the answer's Num.
                                rect0List[Convert.ToInt32(xml_DatapageList[i].Page) - 1].Add(new RectTextFigure0(startx, starty, startx + Width, starty + Height,
                                    Color.Transparent, Color.FromArgb(150, 204, 255, 255), 1, "",
                                    answerNum, questionCode, this));
                            }
                            else if (Xml_DatapageList[i].Xml_QuestionList[j].Type == "1")
                                temp4 = Xml_DatapageList[i].Xml_QuestionList[j].Xml_AnswerList[k].Answers;
                            else if (Xml_DatapageList[i].Xml_QuestionList[j].Type == "2")
                                objList[Convert.ToInt32(xml_DatapageList[i].Page) - 1].Add(new OvalFigure2(startx, starty, startx + Width, starty + Height, Color.Black, Color.Black, xml_DatapageList[i].Xml_QuestionList[j].Xml_AnswerList[k].Num, questionCode, this));
                        }
                    }
                    // Covers are added even when the question has no area location, since this
                    // loop sits outside that check.
                    for (int k = 0; k < xml_DatapageList[i].Xml_QuestionList[j].Xml_CoverList.Count; k++)
                    {
                        // A cover's Location is parsed the same way as the other locations, and
                        // its Width and Height come from the cover entry.
                        buf = this.Xml_DatapageList[i].Xml_QuestionList[j].Xml_CoverList[k].Location.Split(',');
                        startx = Convert.ToInt32(buf[0]);
                        starty = Convert.ToInt32(buf[1]);
                        Width = Convert.ToInt32(this.Xml_DatapageList[i].Xml_QuestionList[j].Xml_CoverList[k].Width);
                        Height = Convert.ToInt32(this.Xml_DatapageList[i].Xml_QuestionList[j].Xml_CoverList[k].Height);
                        // Color is read as "r,g,b". A channel outside 0 to 255 makes
                        // Color.FromArgb throw ArgumentException in the else branch below.
                        colorParts = this.Xml_DatapageList[i].Xml_QuestionList[j].Xml_CoverList[k].Color.Split(',');
                        red = Convert.ToInt32(colorParts[0]);
                        green = Convert.ToInt32(colorParts[1]);
                        blue = Convert.ToInt32(colorParts[2]);
                        // The color is matched as text, but the channels are parsed as numbers.
                        // "204, 51, 204" still parses, because Int32 parsing allows surrounding
                        // spaces, yet it fails this match on " 51".
                        if (colorParts[0] == "204" && colorParts[1] == "51" && colorParts[2] == "204") CoverList[Convert.ToInt32(xml_DatapageList[i].Page) - 1].Add(new CoverFigure(startx, starty, startx + Width, starty + Height, Color.White, Color.White, 1, "해설가리기", questionCode, this));
                        else CoverList[Convert.ToInt32(xml_DatapageList[i].Page) - 1].Add(new CoverFigure(startx, starty, startx + Width, starty + Height, Color.Transparent, Color.FromArgb(red, green, blue), 1, "해설가리기", questionCode, this));
                    }
                }
                // Links are walked from last to first, so they enter objList in reverse XML order.
                for (int j = xml_DatapageList[i].Xml_LinkList.Count - 1; j >= 0; j--)
                {
                    // Link geometry is parsed the same way as question areas before the Image
                    // value decides which figure is built.
                    buf = xml_DatapageList[i].Xml_LinkList[j].Location.Split(',');
                    startx = Convert.ToInt32(buf[0]);
                    starty = Convert.ToInt32(buf[1]);
                    Width = Convert.ToInt32(xml_DatapageList[i].Xml_LinkList[j].Width);
                    Height = Convert.ToInt32(xml_DatapageList[i].Xml_LinkList[j].Height);

                    // The four link strings make up the figure tag "type◆image◆content◆value". In
                    // the "-1" branch, the image slot is "-1" and the content slot is a single
                    // space.
                    linkType = xml_DatapageList[i].Xml_LinkList[j].Type;
                    linkImage = xml_DatapageList[i].Xml_LinkList[j].Image;
                    temp5 = xml_DatapageList[i].Xml_LinkList[j].Content;
                    linkValue = xml_DatapageList[i].Xml_LinkList[j].Value;

                    // rect is only read by the "-1" branch, to compute the zoom-divided corners.
                    Rectangle rect = new Rectangle
                    {
                        X = startx,
                        Y = starty,
                        Width = Width,
                        Height = Height
                    };

                    // A link whose Image is "-1" gets its coordinates divided by the current zoom
                    // factor. Image links below keep the raw coordinates. At zoom 1.5, x = 300
                    // becomes 200. Convert.ToInt32 rounds halves to even, so 2.5 becomes 2.
                    if (xml_DatapageList[i].Xml_LinkList[j].Image == "-1")
                        objList[Convert.ToInt32(xml_DatapageList[i].Page) - 1].Add(new LinkFigure(Convert.ToInt32(rect.X / view.zoomManager._currentZoomFactor), Convert.ToInt32(rect.Y / view.zoomManager._currentZoomFactor), Convert.ToInt32((rect.X + rect.Width) / view.zoomManager._currentZoomFactor), Convert.ToInt32((rect.Y + rect.Height) / view.zoomManager._currentZoomFactor), linkType + "◆-1◆ ◆" + linkValue, this));
                    else
                    {
                        // ImgSetList is scanned in order, and the first ImgSet whose Name equals
                        // linkImage wins.
                        foreach (ImgSet imgSet in ImgSetList)
                        {
                            // On a name match, the ImgSet's width and height replace the XML size
                            // for this link.
                            if (imgSet.Name == linkImage)
                            {
                                image = imgSet.Originalimg;
                                reverseImage = imgSet.Reverseimg;
                                // Width and Height here come from the image set, not from the XML
                                // entry.
                                Width = imgSet.Width;
                                Height = imgSet.Height;
                                break;
                            }
                        }
                        // Image links keep the raw startx and starty. The far corner uses the
                        // matched ImgSet's size, or the XML size when no name matched.
                        this.objList[Convert.ToInt32(xml_DatapageList[i].Page) - 1].Add(new LinkImgFigure(startx, starty, startx + Width, starty + Height, image, reverseImage, linkType + "◆" + linkImage + "◆" + temp5 + "◆" + linkValue, this));
                    }
                }

                // A null Attach skips each attachment loop through its condition, rather than
                // throwing.
                for (int j = 0; this.Xml_DatapageList[i].Attach != null && j < this.Xml_DatapageList[i].Attach.Xml_FileList.Count; j++)
                {
                    // Attachment files carry only a location and a url. The icon images come from
                    // the application resources.
                    buf = this.Xml_DatapageList[i].Attach.Xml_FileList[j].Location.Split(',');
                    startx = Convert.ToInt32(buf[0]);
                    starty = Convert.ToInt32(buf[1]);
                    // The url is handed to the FileFigure unchanged.
                    url = xml_DatapageList[i].Attach.Xml_FileList[j].Url;
                    image = DigitalBook.Properties.Resources.파일;
                    reverseImage = DigitalBook.Properties.Resources.파일r;
                    // File, audio, note and bookmark icons always take a fixed 24x27 box, whatever
                    // the XML holds.
                    this.objList[Convert.ToInt32(xml_DatapageList[i].Page) - 1].Add(new FileFigure(startx, starty, startx + 24, starty + 27, image, reverseImage, url, this));
                }
                // Audio attachments follow the file layout, with the 녹음 icons and an AudioFigure.
                for (int j = 0; this.Xml_DatapageList[i].Attach != null && j < this.Xml_DatapageList[i].Attach.Xml_AudioList.Count; j++)
                {
                    buf = this.Xml_DatapageList[i].Attach.Xml_AudioList[j].Location.Split(',');
                    startx = Convert.ToInt32(buf[0]);
                    starty = Convert.ToInt32(buf[1]);
                    url = xml_DatapageList[i].Attach.Xml_AudioList[j].Url;
                    image = DigitalBook.Properties.Resources.녹음;
                    reverseImage = DigitalBook.Properties.Resources.녹음r;
                    this.objList[Convert.ToInt32(xml_DatapageList[i].Page) - 1].Add(new AudioFigure(startx, starty, startx + 24, starty + 27, image, reverseImage, url, this));
                }
                // Flash attachments become live controls rather than figures, sized from the XML
                // width and height.
                for (int j = 0; this.Xml_DatapageList[i].Attach != null && j < this.Xml_DatapageList[i].Attach.Xml_FlashList.Count; j++)
                {
                    buf = this.Xml_DatapageList[i].Attach.Xml_FlashList[j].Location.Split(',');
                    startx = Convert.ToInt32(buf[0]);
                    starty = Convert.ToInt32(buf[1]);
                    url = xml_DatapageList[i].Attach.Xml_FlashList[j].Url;
                    Width = Convert.ToInt32(xml_DatapageList[i].Attach.Xml_FlashList[j].Width);
                    Height = Convert.ToInt32(xml_DatapageList[i].Attach.Xml_FlashList[j].Height);

                    // Each flash control gets its own context menu whose single "Del" item runs
                    // mnuDelete_Click.
                    mnuContext = new ContextMenu();
                    mnuDelete = new MenuItem();
                    mnuDelete.Text = "Del";
                    mnuDelete.Click += new System.EventHandler(mnuDelete_Click);
                    mnuContext.MenuItems.Add(mnuDelete);


                    UserC_flash flash = new UserC_flash();
                    // Initialize receives the url before the control is positioned or sized.
                    flash.Initialize(url);
                    flash.Location = new Point(startx, starty);
                    flash.Size = new Size(Width, Height);
                    // Name keeps the unscaled x,y,w,h in the same layout as the number boxes and
                    // text boxes.
                    flash.Name = startx.ToString() + "," + starty.ToString() + "," + Width + "," + Height;
                    // The player sits inset in its host: 4 px left and right, 10 px top and 4 px
                    // bottom. A 200x150 host gives a 192x136 player at 4,10.
                    flash.flash1.Location = new Point(4, 10);
                    flash.flash1.Size = new Size(Width - 8, Height - 14);
                    flash.ContextMenu = mnuContext;
                    // All flash controls share these three mouse handlers and the mnuDelete_Click
                    // handler, so each handler must work out which control raised the event.
                    flash.MouseDown += new MouseEventHandler(this.flash_MouseDown);
                    flash.MouseMove += new MouseEventHandler(this.flash_MouseMove);
                    flash.MouseUp += new System.Windows.Forms.MouseEventHandler(this.flash_MouseUp);
                    // Flash controls go straight onto viewPanel for every page at load time. Child
                    // index 0 puts each one at the front of the z-order.
                    this.parent.viewPanel.Controls.Add(flash);
                    this.parent.viewPanel.Controls.SetChildIndex(flash, 0);
                    // flashArray[i] keeps a reference to each control by entry position, alongside
                    // its place in viewPanel.Controls.
                    flashArray[i].Add(flash);
                }
                // Image attachments use their XML size, unlike the fixed-size icon attachments.
                for (int j = 0; this.Xml_DatapageList[i].Attach != null && j < this.Xml_DatapageList[i].Attach.Xml_ImageList.Count; j++)
                {
                    buf = this.Xml_DatapageList[i].Attach.Xml_ImageList[j].Location.Split(',');
                    startx = Convert.ToInt32(buf[0]);
                    starty = Convert.ToInt32(buf[1]);
                    url = xml_DatapageList[i].Attach.Xml_ImageList[j].Url;
                    Width = Convert.ToInt32(xml_DatapageList[i].Attach.Xml_ImageList[j].Width);
                    Height = Convert.ToInt32(xml_DatapageList[i].Attach.Xml_ImageList[j].Height);
                    // Image.FromFile keeps the file open until the image is disposed. It throws if
                    // the path is missing or is not a readable image.
                    image = Image.FromFile(url);
                    // The figure receives both the loaded Image and its url.
                    this.objList[Convert.ToInt32(xml_DatapageList[i].Page) - 1].Add(new ImageFigure(startx, starty, startx + Width, starty + Height, image, url, this));
                }
                // Memos are read from the page entry itself, so a null Attach does not skip them.
                for (int j = 0; j < xml_DatapageList[i].Xml_MemoList.Count; j++)
                {
                    buf = xml_DatapageList[i].Xml_MemoList[j].Location.Split(',');
                    startx = Convert.ToInt32(buf[0]);
                    starty = Convert.ToInt32(buf[1]);
                    Width = Convert.ToInt32(xml_DatapageList[i].Xml_MemoList[j].Width);
                    Height = Convert.ToInt32(xml_DatapageList[i].Xml_MemoList[j].Height);
                    // Both memo colors are ARGB 100,255,255,0, a yellow with an alpha of 100 out
                    // of 255, and every memo gets the same "메모" label.
                    this.objList[Convert.ToInt32(xml_DatapageList[i].Page) - 1].Add(new MemoFigure(startx, starty, startx + Width, starty + Height, Color.FromArgb(100, 255, 255, 0), Color.FromArgb(100, 255, 255, 0), "메모", this));
                }
            }

            // Entries from Xml_DatapageList_t follow the same layout rules but produce the User*
            // figure types. Notes are read only from this list.
            for (int i = 0; i < Xml_DatapageList_t.Count; i++)
            {
                // Questions, covers, flash and memos in these entries are never read, and
                // metainfoForEachPage is not filled from them.
                for (int j = Xml_DatapageList_t[i].Xml_LinkList.Count - 1; j >= 0; j--)
                {
                    buf = Xml_DatapageList_t[i].Xml_LinkList[j].Location.Split(',');
                    startx = Convert.ToInt32(buf[0]);
                    starty = Convert.ToInt32(buf[1]);
                    Width = Convert.ToInt32(Xml_DatapageList_t[i].Xml_LinkList[j].Width);
                    Height = Convert.ToInt32(Xml_DatapageList_t[i].Xml_LinkList[j].Height);

                    linkType = Xml_DatapageList_t[i].Xml_LinkList[j].Type;
                    linkImage = Xml_DatapageList_t[i].Xml_LinkList[j].Image;
                    temp5 = Xml_DatapageList_t[i].Xml_LinkList[j].Content;
                    linkValue = Xml_DatapageList_t[i].Xml_LinkList[j].Value;

                    Rectangle rect = new Rectangle
                    {
                        X = startx,
                        Y = starty,
                        Width = Width,
                        Height = Height
                    };

                    // The same zoom division as for the loaded links applies here. At zoom 2, a
                    // right edge of 301 becomes 150.5, which rounds to 150.
                    if (Xml_DatapageList_t[i].Xml_LinkList[j].Image == "-1")
                        objList[Convert.ToInt32(Xml_DatapageList_t[i].Page) - 1].Add(new UserLinkFigure(Convert.ToInt32(rect.X / view.zoomManager._currentZoomFactor), Convert.ToInt32(rect.Y / view.zoomManager._currentZoomFactor), Convert.ToInt32((rect.X + rect.Width) / view.zoomManager._currentZoomFactor), Convert.ToInt32((rect.Y + rect.Height) / view.zoomManager._currentZoomFactor), linkType + "◆-1◆ ◆" + linkValue, this));
                    else
                    {
                        foreach (ImgSet imgSet in ImgSetList)
                        {
                            if (imgSet.Name == linkImage)
                            {
                                image = imgSet.Originalimg;
                                reverseImage = imgSet.Reverseimg;
                                Width = imgSet.Width;
                                Height = imgSet.Height;
                                break;
                            }
                        }
                        // As with the loaded links, a matched ImgSet replaces the XML width and
                        // height.
                        this.objList[Convert.ToInt32(Xml_DatapageList_t[i].Page) - 1].Add(new UserLinkImgFigure(startx, starty, startx + Width, starty + Height, image, reverseImage, linkType + "◆" + linkImage + "◆" + temp5 + "◆" + linkValue, this));
                    }
                }

                // User file attachments use the same 파일 icons and fixed icon box as the loaded
                // ones.
                for (int j = 0; this.Xml_DatapageList_t[i].Attach != null && j < this.Xml_DatapageList_t[i].Attach.Xml_FileList.Count; j++)
                {
                    buf = this.Xml_DatapageList_t[i].Attach.Xml_FileList[j].Location.Split(',');
                    startx = Convert.ToInt32(buf[0]);
                    starty = Convert.ToInt32(buf[1]);
                    url = Xml_DatapageList_t[i].Attach.Xml_FileList[j].Url;
                    image = DigitalBook.Properties.Resources.파일;
                    reverseImage = DigitalBook.Properties.Resources.파일r;
                    this.objList[Convert.ToInt32(Xml_DatapageList_t[i].Page) - 1].Add(new UserFileFigure(startx, starty, startx + 24, starty + 27, image, reverseImage, url, this));
                }
                // User audio attachments mirror the loaded audio loop, but build UserAudioFigure.
                for (int j = 0; this.Xml_DatapageList_t[i].Attach != null && j < this.Xml_DatapageList_t[i].Attach.Xml_AudioList.Count; j++)
                {
                    buf = this.Xml_DatapageList_t[i].Attach.Xml_AudioList[j].Location.Split(',');
                    startx = Convert.ToInt32(buf[0]);
                    starty = Convert.ToInt32(buf[1]);
                    url = Xml_DatapageList_t[i].Attach.Xml_AudioList[j].Url;
                    image = DigitalBook.Properties.Resources.녹음;
                    reverseImage = DigitalBook.Properties.Resources.녹음r;
                    this.objList[Convert.ToInt32(Xml_DatapageList_t[i].Page) - 1].Add(new UserAudioFigure(startx, starty, startx + 24, starty + 27, image, reverseImage, url, this));
                }
                for (int j = 0; this.Xml_DatapageList_t[i].Attach != null && j < this.Xml_DatapageList_t[i].Attach.Xml_NoteList.Count; j++)
                {
                    buf = this.Xml_DatapageList_t[i].Attach.Xml_NoteList[j].Location.Split(',');
                    startx = Convert.ToInt32(buf[0]);
                    starty = Convert.ToInt32(buf[1]);
                    // Notes take their path from FilePath rather than Url, and it is passed to
                    // UserNoteFigure as the figure's url argument.
                    url = Xml_DatapageList_t[i].Attach.Xml_NoteList[j].FilePath;
                    image = DigitalBook.Properties.Resources.메모;
                    reverseImage = DigitalBook.Properties.Resources.메모r;
                    this.objList[Convert.ToInt32(Xml_DatapageList_t[i].Page) - 1].Add(new UserNoteFigure(startx, starty, startx + 24, starty + 27, image, reverseImage, url, this));
                }
                for (int j = 0; this.Xml_DatapageList_t[i].Attach != null && j < this.Xml_DatapageList_t[i].Attach.Xml_ImageList.Count; j++)
                {
                    buf = this.Xml_DatapageList_t[i].Attach.Xml_ImageList[j].Location.Split(',');
                    startx = Convert.ToInt32(buf[0]);
                    starty = Convert.ToInt32(buf[1]);
                    url = Xml_DatapageList_t[i].Attach.Xml_ImageList[j].Url;
                    Width = Convert.ToInt32(Xml_DatapageList_t[i].Attach.Xml_ImageList[j].Width);
                    Height = Convert.ToInt32(Xml_DatapageList_t[i].Attach.Xml_ImageList[j].Height);
                    // Loading here can throw for the same reasons as the loaded image attachments,
                    // which would stop the method before the later lists and the ready-state
                    // steps.
                    image = Image.FromFile(url);
                    this.objList[Convert.ToInt32(Xml_DatapageList_t[i].Page) - 1].Add(new UserImageFigure(startx, starty, startx + Width, starty + Height, image, url, this));
                }
            }

            // User bookmarks are added before the loaded ones, so on a shared page they come first
            // in objList.
            for (int i = 0; i < Xml_BookmarkList_t.Count; i++)
            {
                buf = Xml_BookmarkList_t[i].Location.Split(',');
                startx = Convert.ToInt32(buf[0]);
                starty = Convert.ToInt32(buf[1]);
                // temp4 and temp5 are reused from earlier loops to hold the bookmark's name and
                // page.
                temp4 = Xml_BookmarkList_t[i].Name;
                temp5 = Xml_BookmarkList_t[i].Page;

                image = DigitalBook.Properties.Resources.북마크;
                reverseImage = DigitalBook.Properties.Resources.북마크r;
                // The bookmark's Page string serves both as the list index, less 1, and as the
                // first part of the "page◆name" tag.
                this.objList[Convert.ToInt32(Xml_BookmarkList_t[i].Page) - 1].Add(new UserBookmarkFigure(startx, starty, startx + 24, starty + 27, image, reverseImage, temp5 + "◆" + temp4, this));
            }

            // Loaded bookmarks use the same icon, fixed box and "page◆name" tag, but build
            // BookmarkFigure.
            for (int i = 0; i < Xml_BookmarkList.Count; i++)
            {
                buf = Xml_BookmarkList[i].Location.Split(',');
                startx = Convert.ToInt32(buf[0]);
                starty = Convert.ToInt32(buf[1]);
                temp4 = Xml_BookmarkList[i].Name;
                temp5 = Xml_BookmarkList[i].Page;

                image = DigitalBook.Properties.Resources.북마크;
                reverseImage = DigitalBook.Properties.Resources.북마크r;
                this.objList[Convert.ToInt32(Xml_BookmarkList[i].Page) - 1].Add(new BookmarkFigure(startx, starty, startx + 24, starty + 27, image, reverseImage, temp5 + "◆" + temp4, this));
            }

            // Only the current page's number boxes are scaled and attached to the drawing control.
            // They keep the Visible = false they were created with.
            foreach (PictureBox pb in picListForQstAreaArray[currentPageNumber])
            {
                // The Name must hold four integers. Every box created above has "x,y,64,64".
                string[] str = pb.Name.Split(',');
                startx = Convert.ToInt32(str[0]);
                starty = Convert.ToInt32(str[1]);
                Width = Convert.ToInt32(str[2]);
                Height = Convert.ToInt32(str[3]);
                // StretchImage makes the Transparent resource fill the scaled box rather than
                // keeping its own size.
                pb.SizeMode = PictureBoxSizeMode.StretchImage;
                // Location and size are scaled from the unscaled Name geometry, so repeated
                // scaling never compounds. At zoom 1.5 the box at 84,184 becomes 126,276 with size
                // 96x96.
                pb.Location = new Point(Convert.ToInt32(startx * view.zoomManager._currentZoomFactor), Convert.ToInt32(starty * view.zoomManager._currentZoomFactor));
                pb.Size = new Size(Convert.ToInt32(Width * view.zoomManager._currentZoomFactor), Convert.ToInt32(Height * view.zoomManager._currentZoomFactor));

                // The boxes are parented to view.userDrawingControl, not viewPanel where the flash
                // controls went.
                view.userDrawingControl.Controls.Add(pb);
                // Child index 0 places each box in front of the drawing control's other children.
                view.userDrawingControl.Controls.SetChildIndex(pb, 0);
            }

            // These closing steps run once, after every list has been filled.
            this.document.alteredSinceOpened = true;
            // The current page's tile array is destroyed through the view before the mode and
            // cursor changes below.
            this.view.destroyTileArray(this.currentPageNumber);
            this.appFunctionMode = ApplicationFunctionMode.ReadyMode;
            // isDrawText is set to true, and then visTextboxes(false) is called with the text
            // boxes' visibility flag.
            this.isDrawText = true;
            this.visTextboxes(false);
            this.displayPanel.Cursor = Cursors.Hand;
            
            // No annotation tool stays selected after loading; the refresh then paints the newly
            // added figures.
            this.AnnotationSpecies = AnnotationSpecies.None;
            this.AnnotationShape = AnnotationShape.Nothing;
            // Refresh repaints the drawing control once, after all figures and number boxes are in
            // place.
            this.view.userDrawingControl.Refresh();
        }

        #region "Math"
        /// <summary>
        /// Opens frmMath modally with the user id and textbook file name. When it returns LaTeX and
        /// a text box is selected, the method stores a formula image and the LaTeX on that box. The
        /// box's Tag must have at least three "◆" parts, or the split indexing throws
        /// IndexOutOfRangeException.
        /// </summary>
        private void RunDragMath()
        {
            // The is_open guard stops a second math dialog from opening while one is showing.
            // ShowDialog blocks until the dialog closes.
            if (is_open) return;
            is_open = true;
            frmMath _frmMath = new frmMath(this.parent.parent.UserID, this.parent.parent.TextbookFilename);
            // The flag is cleared only after ShowDialog returns, so the guard holds for as long as
            // the dialog is open.
            _frmMath.ShowDialog();
            is_open = false;
            // Only a non-empty latex result leads to any file work. Otherwise the dialog is just
            // disposed.
            if (_frmMath.latex != string.Empty)
            {
                if (this.m_curSelectTextbox != null)
                {
                    // This builds the formula image name from the tag's code and num parts plus
                    // "1.png". For example, Tag "Q7◆A◆2" gives "Q7◆21.png".
                    string formulaFileName = m_curSelectTextbox.Tag.ToString().Split('◆')[0] + "◆" + this.m_curSelectTextbox.Tag.ToString().Split('◆')[2] + "1.png";
                    // When that name is taken, the file time is appended after ".png", so the name
                    // no longer ends in the extension. This keeps File.Copy from hitting an
                    // existing destination, which would throw IOException.
                    if (File.Exists(m_formulaPath + "\\" + formulaFileName))
                        formulaFileName += System.DateTime.Now.ToFileTime();
                    // The formula image is read from sample.png under jarPath, so that file must
                    // exist once the dialog closes.
                    File.Copy(jarPath + "\\sample.png", m_formulaPath + "\\" + formulaFileName);
                    // The Bitmap keeps the copied formula file open for as long as the image
                    // lives.
                    m_curSelectTextbox.Image = new System.Drawing.Bitmap(Path.GetFullPath(m_formulaPath + "\\" + formulaFileName));
                    // The verbatim pattern @"\r\n" removes the literal four-character text
                    // backslash-r-backslash-n, not real line breaks, before Trim. The stored value
                    // starts with the same fullwidth "Ｆ" that InitializeStack looks for in
                    // Answers.
                    m_curSelectTextbox.Latex = "Ｆ" + _frmMath.latex.Replace(@"\r\n", string.Empty).Trim();
                }
                else
                    m_curSelectTextbox = null;
            }
            // The dialog is disposed only after its latex value has been read above.
            _frmMath.Dispose();
        }
        #endregion
    }
}
