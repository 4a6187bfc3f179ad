/*
 * Loads a PDF book through DLEDocument together with two XML data files beside it: "name.xml" goes
 * into m_dom and "name_t.xml" into m_dom_t. It also moves the page annotations between m_dom_t and
 * in-memory lists. openDocument prompts about unsaved changes, opens the PDF, loads or creates
 * both DOMs and rebuilds the view and managers. It then calls LoadXmlData_t, which turns m_dom_t
 * into Xml_DatapageList_t and Xml_BookmarkList_t. SaveDataToXML first rebuilds those lists from
 * the figures in objList through ProcessAllLink, then rewrites each list element of m_dom_t with
 * RemoveChilds and AddXmlNode, both of which save m_dom_t to path_t. commonControlRemover and
 * commonControlAdder take a page's overlay controls off the panels and put them back, converting
 * between zoomed screen positions and unzoomed "x,y,w,h" strings kept in each control's Name.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using Datalogics.PDFL;
using Point = System.Drawing.Point;
using System.Drawing.Drawing2D;
using System.Xml;
using System.IO;
using System.Linq;
using System.Resources;
using System.ServiceModel;
using AxShockwaveFlashObjects;

namespace DigitalBook
{
    public partial class DLEController
    {
        /// <summary>
        /// Parses m_dom_t, not the file at the given path, into Xml_DatapageList_t and
        /// Xml_BookmarkList_t. Every attribute is read by position rather than by name, so the
        /// order of attributes in the file decides which field each value lands in.
        /// </summary>
        public void LoadXmlData_t(string path)
        {
            cBookmark xml_Bookmark;

            // Both lists are replaced before the root check, so a missing or incompatible document
            // leaves them empty rather than holding the previous book's data.
            Xml_DatapageList_t = new List<Datapage>();
            Xml_BookmarkList_t = new List<cBookmark>();

            Datapage xml_Datapage = null;
            Link xml_Link = null;
            Attach xml_Attach = null;
            cNote xml_Note;
            sFile xml_File;
            Audio xml_Audio;
            sImage xml_Image;

            List<Link> xml_LinkList = null;
            List<sFile> xml_FileList = null;
            List<Audio> xml_AudioList = null;
            List<sImage> xml_ImageList = null;
            List<cNote> xml_noteList = null;

            string[] xn;

            int noteX, noteY;

            XmlElement rootElement = m_dom_t.DocumentElement;
            // An empty DOM has no DocumentElement. In that case the user sees an error box and
            // nothing is parsed.
            if (rootElement == null)
            {
                MessageBox.Show("서비스툴에서 정의된 XML파일이 없거나, 호환되지 않습니다"
                                , "XML 오류");
                return;
            }

            XmlNodeList nodelist = rootElement.ChildNodes;

            for (int i = 0; i < nodelist.Count; i++)
            {
                // Every child of the root must be an element. A comment node here would make the
                // cast throw InvalidCastException.
                XmlElement element = (XmlElement)nodelist[i];
                if (element.Name == "datapagelist")
                {
                    XmlNodeList datapagelist = element.ChildNodes;

                    for (int j = 0; j < datapagelist.Count; j++)
                    {
                        XmlElement datapage = (XmlElement)datapagelist[j];
                        // The page number is the datapage's first attribute, kept as a string.
                        // CreateXML writes "page" as the only attribute.
                        string page = datapage.Attributes[0].Value;

                        XmlNodeList datapagenodelist = datapage.ChildNodes;

                        for (int k = 0; k < datapagenodelist.Count; k++)
                        {
                            
                            if (datapagenodelist[k].Name.Equals("linklist"))
                            {
                                xml_LinkList = new List<Link>();
                                XmlNodeList linklist = datapagenodelist[k].ChildNodes;

                                for (int l = 0; l < linklist.Count; l++)
                                {
                                    // A fresh seven-slot array per link leaves missing trailing
                                    // attributes as null. A link with more than seven attributes
                                    // throws IndexOutOfRangeException.
                                    xn = new string[7];
                                    XmlElement link = (XmlElement)linklist[l];
                                    XmlAttributeCollection xac = link.Attributes;
                                    for (int m = 0; m < xac.Count; m++)
                                    {
                                        xn[m] = xac[m].Value;
                                    }
                                    xml_Link = new Link();
                                    xml_Link.Location = xn[0];
                                    xml_Link.Width = xn[1];
                                    xml_Link.Height = xn[2];
                                    xml_Link.Type = xn[3];
                                    xml_Link.Image = xn[4];
                                    xml_Link.Content = xn[5];
                                    xml_Link.Value = xn[6];
                                    xml_LinkList.Add(xml_Link);
                                }

                            }
                            else if (datapagenodelist[k].Name.Equals("attach"))
                            {
                                xml_Attach = new Attach();
                                XmlNodeList attachnodelist = datapagenodelist[k].ChildNodes;

                                for (int l = 0; l < attachnodelist.Count; l++)
                                {
                                    if (attachnodelist[l].Name.Equals("filelist"))
                                    {
                                        xml_FileList = new List<sFile>();
                                        XmlNodeList filelist = attachnodelist[l].ChildNodes;

                                        for (int m = 0; m < filelist.Count; m++)
                                        {
                                            xn = new string[3];
                                            XmlElement file = (XmlElement)filelist[m];
                                            XmlAttributeCollection xac = file.Attributes;
                                            for (int n = 0; n < xac.Count; n++)
                                            {
                                                xn[n] = xac[n].Value;
                                            }
                                            xml_File = new sFile();
                                            xml_File.Location = xn[0];
                                            xml_File.Url = xn[1];
                                            xml_FileList.Add(xml_File);
                                        }
                                        xml_Attach.Xml_FileList = xml_FileList;
                                    }
                                    else if (attachnodelist[l].Name.Equals("audiolist"))
                                    {
                                        xml_AudioList = new List<Audio>();
                                        XmlNodeList audiolist = attachnodelist[l].ChildNodes;

                                        for (int m = 0; m < audiolist.Count; m++)
                                        {
                                            xn = new string[3];
                                            XmlElement audio = (XmlElement)audiolist[m];
                                            XmlAttributeCollection xac = audio.Attributes;
                                            for (int n = 0; n < xac.Count; n++)
                                            {
                                                xn[n] = xac[n].Value;
                                            }
                                            xml_Audio = new Audio();
                                            xml_Audio.Location = xn[0];
                                            xml_Audio.Url = xn[1];
                                            xml_AudioList.Add(xml_Audio);
                                        }
                                        xml_Attach.Xml_AudioList = xml_AudioList;
                                    }
                                    else if (attachnodelist[l].Name.Equals("notelist"))
                                    {
                                        xml_noteList = new List<cNote>();
                                        XmlNodeList notelist = attachnodelist[l].ChildNodes;

                                        for (int m = 0; m < notelist.Count; m++)
                                        {
                                            xn = new string[4];
                                            XmlElement note = (XmlElement)notelist[m];
                                            XmlAttributeCollection xac = note.Attributes;
                                            for (int n = 0; n < xac.Count; n++)
                                            {
                                                xn[n] = xac[n].Value;
                                            }
                                            xml_Note = new cNote();
                                            // The note location must be "x,y" with integer parts.
                                            // The values are parsed and written back, so "012, 7"
                                            // is stored as "12,7". A value without a comma throws
                                            // IndexOutOfRangeException, and a non-numeric part
                                            // throws FormatException.
                                            string[] locationParts = xn[0].Split(',');
                                            noteX = Convert.ToInt32(locationParts[0]);
                                            noteY = Convert.ToInt32(locationParts[1]);
                                            xml_Note.Location = noteX + "," + noteY;
                                            xml_Note.FilePath = xn[1];
                                            xml_noteList.Add(xml_Note);
                                        }
                                        xml_Attach.Xml_NoteList = xml_noteList;
                                    }
                                    else if (attachnodelist[l].Name.Equals("imagelist"))
                                    {
                                        xml_ImageList = new List<sImage>();
                                        XmlNodeList imagelist = attachnodelist[l].ChildNodes;

                                        for (int m = 0; m < imagelist.Count; m++)
                                        {
                                            xn = new string[4];
                                            XmlElement image = (XmlElement)imagelist[m];
                                            XmlAttributeCollection xac = image.Attributes;
                                            for (int n = 0; n < xac.Count; n++)
                                            {
                                                xn[n] = xac[n].Value;
                                            }

                                            xml_Image = new sImage();
                                            xml_Image.Location = xn[0];
                                            xml_Image.Width = xn[1];
                                            xml_Image.Height = xn[2];
                                            xml_Image.Url = xn[3];
                                            xml_ImageList.Add(xml_Image);
                                        }
                                        xml_Attach.Xml_ImageList = xml_ImageList;
                                    }

                                }
                            }
                        }
                        // The Datapage is assembled only after all of the page's children have
                        // been scanned. It takes whichever link list and Attach were last built.
                        xml_Datapage = new Datapage();
                        xml_Datapage.Page = page;
                        xml_Datapage.Xml_LinkList = xml_LinkList;
                        xml_Datapage.Attach = xml_Attach;
                        Xml_DatapageList_t.Add(xml_Datapage);
                    }
                }
                else if (element.Name.Equals("bookmarklist"))
                {
                    // Mark attributes are read as page, location and name, the order in which
                    // SaveDataToXML writes them.
                    xn = new string[3];
                    XmlNodeList bookmarklist = element.ChildNodes;

                    for (int j = 0; j < bookmarklist.Count; j++)
                    {
                        XmlElement mark = (XmlElement)bookmarklist[j];
                        XmlAttributeCollection xac = mark.Attributes;
                        for (int k = 0; k < xac.Count; k++)
                        {
                            xn[k] = xac[k].Value;
                        }
                        xml_Bookmark = new cBookmark(xn[0], xn[1], xn[2]);
                        Xml_BookmarkList_t.Add(xml_Bookmark);
                    }
                }
            }
        }
        
        /// <summary>
        /// Any annotation being edited is saved and its editing ended before the mode value
        /// changes.
        /// </summary>
        public void changeDLEViewerApplicationMode(ApplicationFunctionMode nextApplicationMode)
        {
            annotationManager.saveAnnotationAndCancelEditing();
            appFunctionMode = nextApplicationMode;
        }
        /// <summary>
        /// Replaces the open document with fileName and rebuilds everything that depends on it:
        /// data DOMs, view, bookmark tree, layers, annotation manager and the book's data folders.
        /// </summary>
        public void openDocument(String fileName)
        {
            if (document != null)
            {
                parent.parent.tool_icon_state(1);
                // The prompt appears only when the current document has been altered. Yes saves
                // the annotation, drops the bookmark tree and clears the altered flag. No cancels
                // editing and drops the tree. Cancel returns and keeps the current document open.
                if (document.alteredSinceOpened)
                {
                    DialogResult saveResult = MessageBox.Show("변경된 사항이 있습니다. 변경 사항을 저장하시겠습니까?", "파일 열기", MessageBoxButtons.YesNoCancel);
                    if (saveResult == DialogResult.Yes)
                    {
                        annotationManager.saveAnnotationAndCancelEditing();
                        bookmarkManager.destroyBookmarkTree();
                        saveDocument();
                    }
                    else if (saveResult == DialogResult.No)
                    {
                        annotationManager.cancelEditing();
                        bookmarkManager.destroyBookmarkTree();
                    }
                    else
                        return;
                }
            }

            DLEDocument _document = new DLEDocument(fileName);
            

            if (_document == null)
                System.Windows.Forms.MessageBox.Show("다음 파일을 열 수 없습니다 : " + fileName, "디지털참고서");
            else if (document != null)
            {
                // The password and permission state are copied before the old document is
                // disposed. If the same path is being reopened, they are needed to open it again
                // with the same rights.
                String nameOfPrevFile = document.fileName;
                String _password = document.validPassword;
                bool openedWithPassword = document.openedWithPassword;
                PermissionRequestOperation _partialEditingOption = document.openedWithPermission;
                document.Dispose();

                document = null;

                // When the new file is the one already open, the plain instance just created is
                // thrown away. It is replaced by one opened with the saved password and permission
                // option.
                if (nameOfPrevFile == _document.fileName)
                {
                    _document.Dispose();
                    if (openedWithPassword)
                    {
                        _document = new DLEDocument(nameOfPrevFile, _password, _partialEditingOption, true);

                        // Create permission is first requested without credentials. Only if that
                        // is refused is it requested again with the saved password.
                        if (!_document.currentDocument.PermRequest(PermissionRequestOperation.Create))
                            _document.currentDocument.PermRequest(_password, PermissionRequestOperation.Create);
                    }
                    else
                        _document = new DLEDocument(nameOfPrevFile);
                }
            }

            if (_document != null)
            {
                document = _document;

                InitiallizeFrm();

                string xmlPath;
                // Paths come from cutting at the last dot. For "C:\Books\math.pdf" this gives
                // xmlPath "C:\Books\math.xml", path_t "C:\Books\math_t.xml" and filenameonly
                // "math.pdf". A path with no dot makes Substring throw
                // ArgumentOutOfRangeException.
                xmlPath = fileName.Substring(0, fileName.LastIndexOf(".")) + ".xml";
                path_t = fileName.Substring(0, fileName.LastIndexOf(".")) + "_t.xml";
                filenameonly = fileName.Substring(fileName.LastIndexOf("\\") + 1);
                                
                m_filePath = xmlPath;

                m_dom = new XmlDocument();
                m_dom_t = new XmlDocument();

                FileInfo fi = new FileInfo(xmlPath);
                // A missing "name.xml" leaves m_dom as an empty document.
                if (fi.Exists)
                {
                    // Load the XML script
                    m_dom.Load(xmlPath);
                }
                else
                {
                }
                fi = new FileInfo(path_t);
                // A missing "_t" file is created by CreateXML as an empty skeleton with one
                // datapage per PDF page, so LoadXmlData_t always finds a root here.
                if (fi.Exists)
                {
                    // Load the XML script
                    m_dom_t.Load(path_t);
                }
                else
                {
                    CreateXML(path_t);
                }
                // The previous view is detached and disposed before a new DLEView is built for the
                // new page size.
                if(displayPanel.Controls.Contains(view))
                {
                    displayPanel.Controls.Remove(view);
                    view.Dispose();
                    view = null;
                }

                if (bookmarkManager != null)
                    bookmarkManager.destroyBookmarkTree();
                if (layersManager != null)
                    layersManager.destroyLayers();
                this.textSearchManager.SearchString = string.Empty;

                currentPageNumber = 0;
                // previousPageNumber is set to -1, which matches no page index, while the current
                // page restarts at 0.
                previousPageNumber = -1;

                DimensionsInt _pageSize = new DimensionsInt();
                _pageSize.width = document.documentWidth;
                _pageSize.height = document.documentHeight;

                view = new DLEView(this, _pageSize);
                //dle window에서 zoom 펙터가 작아지면, 사각형 표시가 잘못된 모양으로 되는 문제를 해결하기 위해 이쪽 코드를 수정하였습니다.
                view.imageArray2DManager.createPageSizeAndLocationArray();
                view.Invalidate();

                parent.parent.everSolved = false;
                // Both data files are parsed after m_dom and m_dom_t were loaded or created above.
                // LoadXmlData_t works on m_dom_t and ignores its path argument.
                LoadXmlData(m_filePath);
                LoadXmlData_t(path_t);
                SetImg();
                InitializeStack();
                visCovers(true);
                parent.parent.LoadScheduleData();

                displayPanel.Invalidate();
                displayPanel.Controls.Add(view);

                // A new AnnotationManager is made for each opened document. The bookmark tree and
                // layer items are then rebuilt from the new document.
                annotationManager = new AnnotationManager(this);
                bookmarkManager.createBookmarkTree();
                layersManager.createLayerItems();
                // The videos editor of this book's outline and questions, shown from tsm_videos.
                m_frmVideos = new FrmVideos(this);

                // The book folder sits next to the XML and is named after it, for example
                // "C:\Books\math". It is created with "ExData" and "Image" subfolders.
                // ThumnailDirInfo only records the "Thumnails" path and does not create it.
                DirectoryInfo di = new DirectoryInfo(Path.Combine(Path.GetDirectoryName(m_filePath), Path.GetFileNameWithoutExtension(m_filePath)));
                if (!di.Exists)
                    di.Create();
                di = new DirectoryInfo(Path.Combine(Path.GetDirectoryName(m_filePath), Path.GetFileNameWithoutExtension(m_filePath) + "\\ExData"));
                if (!di.Exists)
                    di.Create();

                ThumnailDirInfo = new DirectoryInfo(Path.Combine(Path.GetDirectoryName(m_filePath), Path.GetFileNameWithoutExtension(m_filePath) + "\\Thumnails"));

                // m_bookDataDir points to the book folder itself, not to its ExData subfolder.
                m_bookDataDir = Path.Combine(Path.GetDirectoryName(m_filePath), Path.GetFileNameWithoutExtension(m_filePath));

                di = new DirectoryInfo(Path.Combine(Path.GetDirectoryName(m_filePath), Path.GetFileNameWithoutExtension(m_filePath) + "\\Image"));
                if (!di.Exists)
                    di.Create();
            }

            // Both data files are removed from disk once their contents are in memory. path_t is
            // written again by the next AddXmlNode or RemoveChilds call, since both save m_dom_t
            // there.
            if (File.Exists(m_filePath))
                File.Delete(m_filePath);
            if (File.Exists(path_t))
                File.Delete(path_t);
        }
        /// <summary>
        /// Writes an empty data skeleton to the given path and loads it into m_dom_t. It uses
        /// document, so it must run after the new document has been assigned. A three-page PDF
        /// gives datapage elements with page "1", "2" and "3", each holding an empty linklist and
        /// an attach with empty filelist, audiolist, imagelist and notelist. Readers match these
        /// children by name, so their order inside attach does not matter.
        /// </summary>
        internal void CreateXML(string Path)
        {
            XmlWriterSettings Settings = new XmlWriterSettings();
            Settings.Encoding = Encoding.UTF8;
            Settings.Indent = true;
            XmlWriter Writer = XmlWriter.Create(Path, Settings);
            Writer.WriteStartElement("root");
            Writer.WriteStartElement("datapagelist");
            for (int i = 1; i <= document.currentDocument.NumPages; i++)
            {
                Writer.WriteStartElement("datapage");
                Writer.WriteAttributeString("page", i.ToString());
                Writer.WriteStartElement("linklist");
                Writer.WriteEndElement();
                Writer.WriteStartElement("attach");
                Writer.WriteStartElement("filelist");
                Writer.WriteEndElement();
                Writer.WriteStartElement("audiolist");
                Writer.WriteEndElement();
                Writer.WriteStartElement("imagelist");
                Writer.WriteEndElement();
                Writer.WriteStartElement("notelist");
                Writer.WriteEndElement();
                Writer.WriteEndElement();
                Writer.WriteEndElement();
            }
            Writer.WriteEndElement();
            Writer.WriteStartElement("bookmarklist");
            Writer.WriteEndElement();
            Writer.WriteEndElement();
            // The writer is closed before Load so the file is complete on disk when it is read
            // back.
            Writer.Close();
            // Load the XML script
            m_dom_t.Load(Path);
        }
        public void ProcessAllLink()
        {
            // The order matters. ProcessUserAttachFigures clears each page's link list before
            // ProcessUserLinkFigures appends to it, so image links come first and line links
            // follow. Swapping the calls would discard the line links.
            ProcessUserAttachFigures();
            ProcessUserLinkFigures();
        }
        /// <summary>
        /// Rebuilds the in-memory lists from the current figures, then rewrites m_dom_t to match
        /// them. The XML datapage nodes are paired with Xml_DatapageList_t by index, which holds
        /// when both came from the same DOM. More XML pages than list entries would throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public void SaveDataToXML()
        {
            if (m_dom_t == null)
            {
                MessageBox.Show("SaveDataToXML() : 저장할 파일이 없습니다", "디지털참고서");
                return;
            }
            ProcessAllLink();
            XmlNode datapagelistNode = m_dom_t.GetElementsByTagName("datapagelist")[0];
            XmlNodeList datapageNodeList = datapagelistNode.ChildNodes;
            for (int i = 0; i < datapageNodeList.Count; i++)
            {
                Datapage xml_Datapage = Xml_DatapageList_t[i];
                XmlNode curdataNode = datapageNodeList[i];
                XmlNodeList pageChildNodes = curdataNode.ChildNodes;
                for (int j = 0; j < pageChildNodes.Count; j++)
                {
                    if (pageChildNodes[j].Name.Equals("linklist"))
                    {
                        XmlNode linkNode = pageChildNodes[j];
                        // Each list element is emptied and refilled. Every AddXmlNode call saves
                        // the whole DOM, so a page with n links writes the file n times.
                        RemoveChilds(linkNode);
                        for (int k = 0; k < xml_Datapage.Xml_LinkList.Count; k++)
                        {
                            // The attribute order matches the positional read in LoadXmlData_t,
                            // which takes them back as Location, Width, Height, Type, Image,
                            // Content and Value.
                            string[] sAttrs = new string[7] { "location", "width", "height", "type", "image", "content", "value" };
                            string[] sAttrValues = new string[7] { xml_Datapage.Xml_LinkList[k].Location, xml_Datapage.Xml_LinkList[k].Width, xml_Datapage.Xml_LinkList[k].Height, xml_Datapage.Xml_LinkList[k].Type, xml_Datapage.Xml_LinkList[k].Image, xml_Datapage.Xml_LinkList[k].Content, xml_Datapage.Xml_LinkList[k].Value };
                            AddXmlNode(linkNode, "link", sAttrs, sAttrValues);
                        }
                    }
                    if (pageChildNodes[j].Name.Equals("attach"))
                    {
                        XmlNode attachNode = pageChildNodes[j];
                        XmlNodeList attachList = attachNode.ChildNodes;
                        for (int k = 0; k < attachList.Count; k++)
                        {
                            if (attachList[k].Name.Equals("filelist"))
                            {
                                XmlNode filelistNode = attachList[k];
                                RemoveChilds(filelistNode);
                                for (int m = 0; m < xml_Datapage.Attach.Xml_FileList.Count; m++)
                                {
                                    string[] sAttrs = new string[2] { "location", "url" };
                                    string[] sAttrValues = new string[2] { xml_Datapage.Attach.Xml_FileList[m].Location, xml_Datapage.Attach.Xml_FileList[m].Url };
                                    AddXmlNode(filelistNode, "file", sAttrs, sAttrValues);
                                }
                            }
                            else if (attachList[k].Name.Equals("audiolist"))
                            {
                                XmlNode audiolistNode = attachList[k];
                                RemoveChilds(audiolistNode);
                                for (int m = 0; m < xml_Datapage.Attach.Xml_AudioList.Count; m++)
                                {
                                    string[] sAttrs = new string[2] { "location", "url" };
                                    string[] sAttrValues = new string[2] { xml_Datapage.Attach.Xml_AudioList[m].Location, xml_Datapage.Attach.Xml_AudioList[m].Url };
                                    AddXmlNode(audiolistNode, "audio", sAttrs, sAttrValues);
                                }
                            }
                            else if (attachList[k].Name.Equals("notelist"))
                            {
                                XmlNode notelistNode = attachList[k];
                                RemoveChilds(notelistNode);
                                for (int m = 0; m < xml_Datapage.Attach.Xml_NoteList.Count; m++)
                                {
                                    string[] sAttrs = new string[2] { "location", "FilePath" };
                                    string[] sAttrValues = new string[2] { xml_Datapage.Attach.Xml_NoteList[m].Location, xml_Datapage.Attach.Xml_NoteList[m].FilePath };
                                    AddXmlNode(notelistNode, "note", sAttrs, sAttrValues);
                                }
                            }
                            else if (attachList[k].Name.Equals("imagelist"))
                            {
                                // The image list is rewritten from Xml_ImageList.
                                // ProcessUserAttachFigures never clears it, so the images loaded
                                // from the file are saved back as they were.
                                XmlNode imagelistNode = attachList[k];
                                RemoveChilds(imagelistNode);
                                for (int m = 0; m < xml_Datapage.Attach.Xml_ImageList.Count; m++)
                                {
                                    string[] sAttrs = new string[4] { "location", "width", "height", "url" };
                                    string[] sAttrValues = new string[4] { xml_Datapage.Attach.Xml_ImageList[m].Location, xml_Datapage.Attach.Xml_ImageList[m].Width, xml_Datapage.Attach.Xml_ImageList[m].Height, xml_Datapage.Attach.Xml_ImageList[m].Url };
                                    AddXmlNode(imagelistNode, "image", sAttrs, sAttrValues);
                                }
                            }
                        }
                    }
                }
            }
            // Bookmarks are written from Xml_BookmarkList_t, which ProcessUserAttachFigures has
            // just rebuilt from the bookmark figures.
            XmlNode bookmarklistNode = m_dom_t.GetElementsByTagName("bookmarklist")[0];
            RemoveChilds(bookmarklistNode);
            foreach (var xml_Bookmark in Xml_BookmarkList_t)
            {
                string[] sAttrs = new string[3] { "page", "location", "name" };
                string[] sAttrValues = new string[3] { xml_Bookmark.Page, xml_Bookmark.Location, xml_Bookmark.Name };
                AddXmlNode(bookmarklistNode, "mark", sAttrs, sAttrValues);
            }
        }
        /// <summary>
        /// Appends one Link per UserLinkFigure on each page, taking geometry from the figure's
        /// first vector element. objList is indexed in step with Xml_DatapageList_t. The exact type
        /// check skips subclasses.
        /// </summary>
        private void ProcessUserLinkFigures()
        {
            Link xml_Link;
            Figure figure;
            cRect rect;
            string[] tagParts;
            for (int i = 0; i < Xml_DatapageList_t.Count; i++)
            {
                for (int j = 0; j < objList[i].Count; j++)
                {
                    if (objList[i][j].GetType() == typeof(UserLinkFigure))
                    {
                        figure = (Figure)objList[i][j];
                        rect = (cRect)figure.getVectorElementAt(0);
                        xml_Link = new Link();
                        // Convert.ToInt32 rounds halves to even, so a left of 12.5 is stored as 12
                        // and 13.5 as 14.
                        xml_Link.Location = Convert.ToInt32(rect.getLeft()) + "," + Convert.ToInt32(rect.getTop());
                        xml_Link.Width = Convert.ToInt32(rect.getWidth()).ToString();
                        xml_Link.Height = Convert.ToInt32(rect.getHeight()).ToString();
                        // The tag must hold at least four '◆'-separated parts: type, image,
                        // content and value. For example, "a◆b◆c◆d" gives Type "a" and Value "d".
                        // Fewer parts throw IndexOutOfRangeException.
                        tagParts = figure.getCurrentTag().Split('◆');
                        xml_Link.Type = tagParts[0];
                        xml_Link.Image = tagParts[1];
                        xml_Link.Content = tagParts[2];
                        xml_Link.Value = tagParts[3];
                        Xml_DatapageList_t[i].Xml_LinkList.Add(xml_Link);
                    }
                }
            }
        }
        /// <summary>
        /// Resets bookmarks and each page's file, audio, note and link lists, then refills them
        /// from the figures in objList. The figure type chooses the list. Each entry's location is
        /// the rounded "left,top" of the figure's first rectangle. Every object in objList must be
        /// a Figure, or the cast throws.
        /// </summary>
        private void ProcessUserAttachFigures()
        {
            cBookmark xml_Bookmark;
            sFile xml_File;
            Audio xml_Audio;
            Link xml_Link;
            cNote xml_Note;
            string[] tagParts;
            string Location;
            int Width = 30;
            int Height = 30;

            Xml_BookmarkList_t.Clear();
            for (int i = 0; i < Xml_DatapageList_t.Count; i++)
            {
                Xml_DatapageList_t[i].Attach.Xml_FileList.Clear();
                Xml_DatapageList_t[i].Attach.Xml_AudioList.Clear();
                Xml_DatapageList_t[i].Attach.Xml_NoteList.Clear();
                Xml_DatapageList_t[i].Xml_LinkList.Clear();

                foreach (object o in objList[i])
                {

                    Figure figure = (Figure)o;
                    cRect rect = (cRect)figure.getVectorElementAt(0);

                    if (figure.GetType() == typeof(UserBookmarkFigure))
                    {
                        // A bookmark tag is "page◆name". The page part and the figure's position
                        // form the cBookmark, in the same page, location, name order as the XML.
                        tagParts = figure.getCurrentTag().Split('◆');
                        Location = Convert.ToInt32(rect.getLeft()) + "," + Convert.ToInt32(rect.getTop());
                        xml_Bookmark = new cBookmark(tagParts[0], Location, tagParts[1]);
                        Xml_BookmarkList_t.Add(xml_Bookmark);
                    }
                    else if (figure.GetType() == typeof(UserFileFigure))
                    {
                        Location = Convert.ToInt32(rect.getLeft()) + "," + Convert.ToInt32(rect.getTop());
                        xml_File = new sFile(Location, figure.getCurrentTag());
                        Xml_DatapageList_t[i].Attach.Xml_FileList.Add(xml_File);
                    }
                    else if (figure.GetType() == typeof(UserAudioFigure))
                    {
                        Location = Convert.ToInt32(rect.getLeft()) + "," + Convert.ToInt32(rect.getTop());
                        xml_Audio = new Audio(Location, figure.getCurrentTag());
                        Xml_DatapageList_t[i].Attach.Xml_AudioList.Add(xml_Audio);
                    }
                    else if (figure.GetType() == typeof(UserNoteFigure))
                    {
                        Location = Convert.ToInt32(rect.getLeft()) + "," + Convert.ToInt32(rect.getTop());
                        xml_Note = new cNote(Location, figure.getCurrentTag());
                        Xml_DatapageList_t[i].Attach.Xml_NoteList.Add(xml_Note);
                    }
                    else if (figure.GetType() == typeof(UserLinkImgFigure))
                    {
                        tagParts = figure.getCurrentTag().Split('◆');
                        // The first ImgSet whose Originalimg equals the figure's current image
                        // supplies the link size. 30 by 30 is the starting value.
                        foreach (ImgSet ImgSet in ImgSetList)
                        {
                            if (ImgSet.Originalimg == figure.getCurrentImage())
                            {
                                Width = ImgSet.Width;
                                Height = ImgSet.Height;
                                break;
                            }
                        }
                        Location = Convert.ToInt32(rect.getLeft()) + "," + Convert.ToInt32(rect.getTop());
                        xml_Link = new Link(Location, Width.ToString(), Height.ToString(), tagParts[0], tagParts[1], tagParts[2], tagParts[3]);
                        Xml_DatapageList_t[i].Xml_LinkList.Add(xml_Link);
                    }
                }
            }
        }
        /// <summary>
        /// Appends one element to pNode with attributes paired by index from sAttrs and
        /// sAttrValues, then saves m_dom_t to path_t. sAttrValues needs at least as many entries as
        /// sAttrs.
        /// </summary>
        public void AddXmlNode(XmlNode pNode, string sElementName, string[] sAttrs, string[] sAttrValues)
        {
            XmlElement subnode = m_dom_t.CreateElement(sElementName);
            XmlAttribute attr;
            for (int i = 0; i < sAttrs.Length; i++)
            {
                attr = m_dom_t.CreateAttribute(sAttrs[i]);
                attr.Value = sAttrValues[i];
                subnode.SetAttributeNode(attr);
            }
            pNode.AppendChild(subnode);
            m_dom_t.Save(path_t);
        }
        /// <summary>
        /// Deletes every child of sNode and saves m_dom_t. ChildNodes is a live list, so children
        /// are removed from the last index down. After one pass Count is zero, and the outer loop
        /// stops. A child that is not an element makes the cast throw; the message is shown and the
        /// remaining children stay.
        /// </summary>
        public void RemoveChilds(XmlNode sNode)
        {
            
            XmlNodeList childs = sNode.ChildNodes;
            for (int i = 0; i < childs.Count; )
            {
                try
                {
                    for (int j = childs.Count; j > 0; j--)
                    {
                        XmlElement sChildElm = (XmlElement)childs[j - 1];
                        sNode.RemoveChild(sChildElm);
                    }
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }
                i++;
            }
            m_dom_t.Save(path_t);
        }
        
		/// <summary>
		/// Only clears the altered flag; nothing is written to disk here.
		/// </summary>
		public void saveDocument()
		{	document.alteredSinceOpened = false;
		}

		/// <summary>
		/// Disposes the document and tears down the bookmark tree, the layers and the view, leaving
		/// the controller with no document.
		/// </summary>
		public void closeDocument()
		{
			if(document != null)
			{
				document.Dispose();
				bookmarkManager.destroyBookmarkTree();
				layersManager.destroyLayers();
				document = null;
			}
			if(displayPanel.Contains(view))
			{
				displayPanel.Controls.Remove(view);
				view.Dispose();
				view = null;
			}
			if(bookmarkManager != null)
				bookmarkManager.destroyBookmarkTree();
			if(layersManager != null)
				layersManager.destroyLayers();
			displayPanel.Invalidate();
		}
        /// <summary>
        /// Takes the current page's overlay controls off the panels. Before that, each flash
        /// control's Name is updated to its position and size in unzoomed page coordinates.
        /// </summary>
        private void commonControlRemover()
        {
            foreach (var flash in this.flashArray[this.currentPageNumber])
            {
                // Screen position plus scroll offset, divided by the zoom, gives the page
                // coordinate. X 100 with scroll 50 at zoom 1.5 becomes 100, and width 300 becomes
                // 200.
                flash.Name = Convert.ToInt32((flash.Location.X + this.displayPanel.HorizontalScroll.Value) / view.zoomManager._currentZoomFactor) + "," +
                                            Convert.ToInt32((flash.Location.Y + this.displayPanel.VerticalScroll.Value) / view.zoomManager._currentZoomFactor) + "," +
                                            Convert.ToInt32((flash.Width) / view.zoomManager._currentZoomFactor) + "," +
                                            Convert.ToInt32((flash.Height) / view.zoomManager._currentZoomFactor);
            }
            // The loop runs backwards so removing a control does not shift the indices still to be
            // visited. The exact type checks leave subclasses in place.
            for (int i = this.parent.viewPanel.Controls.Count - 1; i >= 0; i--)
            {
                if (this.parent.viewPanel.Controls[i].GetType() == typeof(System.Windows.Forms.PictureBox))
                {
                    this.parent.viewPanel.Controls.Remove(this.parent.viewPanel.Controls[i]);
                }
                else if (this.parent.viewPanel.Controls[i].GetType() == typeof(UserC_flash))
                {
                    this.parent.viewPanel.Controls.Remove(this.parent.viewPanel.Controls[i]);
                }
                else if (this.parent.viewPanel.Controls[i].GetType() == typeof(MyTextbox))
                {
                    this.parent.viewPanel.Controls.Remove(this.parent.viewPanel.Controls[i]);
                }
            }
            for (int i = this.view.userDrawingControl.Controls.Count - 1; i >= 0; i--)
            {
                if (this.view.userDrawingControl.Controls[i].GetType() == typeof(System.Windows.Forms.PictureBox))
                {
                    this.view.userDrawingControl.Controls.Remove(this.view.userDrawingControl.Controls[i]);
                }
            }
        }
        /// <summary>
        /// Returns the same font when it is null or already the requested size. Otherwise it
        /// returns a new Font with the same name, style, unit and character set.
        /// </summary>
        public static Font ChangeFontSize(Font font, float fontSize)
        {
            if (font != null)
            {
                if (font.Size != fontSize)
                    font = new Font(font.Name, fontSize, font.Style, font.Unit, font.GdiCharSet, font.GdiVerticalFont);
            }
            return font;
        }
        /// <summary>
        /// Puts the current page's overlay controls back after a page change or zoom. Answer
        /// textboxes and question pictures are placed by scaling the "x,y,w,h" stored in their
        /// Name. Visibility is then set by the application mode.
        /// </summary>
        private void commonControlAdder()
        {
            int x, y;
            int Width = 30;
            int Height = 30;

            string[] xn;

            foreach (MyTextbox item in this.ansTBoxListArray[this.currentPageNumber])
            {
                xn = item.Name.Split(',');
                x = Convert.ToInt32(xn[0]);
                y = Convert.ToInt32(xn[1]);
                Width = Convert.ToInt32(xn[2]);
                Height = Convert.ToInt32(xn[3]);
                // Page coordinates are scaled by zoom and shifted by the scroll offset. x 200 at
                // zoom 1.5 with scroll 100 gives screen X 200. The font is set to 10 points times
                // zoom, so 15 at 1.5.
                item.Location = new Point(Convert.ToInt32((x * view.zoomManager._currentZoomFactor) - this.displayPanel.HorizontalScroll.Value), Convert.ToInt32((y * view.zoomManager._currentZoomFactor - this.displayPanel.VerticalScroll.Value)));
                item.Size = new Size(Convert.ToInt32((Width * view.zoomManager._currentZoomFactor)), Convert.ToInt32((Height * view.zoomManager._currentZoomFactor)));
                item.Font = DLEController.ChangeFontSize(item.Font, (float)(10 * view.zoomManager._currentZoomFactor));
                if (item.Image != null && item.Con != null)
                    item.setImgSize();
                this.parent.viewPanel.Controls.Add(item);
                // Index 0 puts the control at the front of the z-order, above the view.
                this.parent.viewPanel.Controls.SetChildIndex(item, 0);
            }
            // Flash controls are added without being repositioned; their Name holds the
            // coordinates written by commonControlRemover.
            foreach (UserC_flash item in this.flashArray[this.currentPageNumber])
            {
                
                this.parent.viewPanel.Controls.Add(item);
                this.parent.viewPanel.Controls.SetChildIndex(item, 0);
            }
            Width = 30;
            Height = 30;
            foreach (System.Windows.Forms.PictureBox pb in this.picListForQstAreaArray[this.currentPageNumber])
            {
                xn = pb.Name.Split(',');
                x = Convert.ToInt32(xn[0]);
                y = Convert.ToInt32(xn[1]);
                Width = Convert.ToInt32(xn[2]);
                Height = Convert.ToInt32(xn[3]);
                
                pb.SizeMode = PictureBoxSizeMode.StretchImage;
                // These pictures go onto userDrawingControl and are scaled by zoom with no scroll
                // offset subtracted, unlike the textboxes on viewPanel.
                pb.Location = new Point(Convert.ToInt32((x * view.zoomManager._currentZoomFactor)), Convert.ToInt32((y * view.zoomManager._currentZoomFactor)));
                pb.Size = new Size(Convert.ToInt32((Width * view.zoomManager._currentZoomFactor)), Convert.ToInt32((Height * view.zoomManager._currentZoomFactor)));
                view.userDrawingControl.Controls.Add(pb);
                view.userDrawingControl.Controls.SetChildIndex(pb, 0);
            }
            // Problem-solve and evaluate modes both hide the drawn text and show the answer
            // textboxes. Every other mode draws text and hides them. Covers are shown in all
            // cases.
            if (this.appFunctionMode == ApplicationFunctionMode.ProblemSolveMode)
            {
                this.visCovers(true);
                this.isDrawText = false;
                this.visTextboxes(true);
            }
            else if (this.appFunctionMode == ApplicationFunctionMode.EvaluateMode)
            {
                this.visCovers(true);
                this.isDrawText = false;
                this.visTextboxes(true);
            }
            else
            {
                this.visCovers(true);
                this.isDrawText = true;
                this.visTextboxes(false);
            }
        }

    }
}
