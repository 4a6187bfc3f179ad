/*
 * Shows the PDF's bookmark outline as a tree, hangs each page's questions under the leaf bookmark
 * that leads to them, and lets the user set, change or clear a question's concept video ID. The
 * constructor builds the tree in two passes: the first counts bookmarks and records leaf page
 * numbers, and the second adds the nodes and fills the mapping array. Clicking a question node
 * stores it in currentNode, enables the concept buttons that fit its video state and moves the
 * parent viewer to its page. The concept buttons then edit the matching Question in the parent's
 * data page list, which this form shares rather than copies.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Datalogics.PDFL;
using Point = System.Drawing.Point;

namespace DigitalBook
{
    public partial class FrmVideos : Form
    {
        /// <summary>
        /// This is the parent's own list object, so VideoSeeID changes made here are visible to the
        /// parent.
        /// </summary>
        private readonly List<Datapage> dataPageList;
        /// <summary>
        /// Holds the zero-based page numbers of bookmarks without children. The question walk stops
        /// when it reaches the page where another leaf starts.
        /// </summary>
        private List<int> leafPageNumbers;
        private DLEController parent;
        private Bookmark rootBookmark;
        private int numberOfBookmarks = 0;
        private TreeToBookmarkMapping[] bookmarkMappingArray = null;
        /// <summary>
        /// Points to the next free slot in bookmarkMappingArray. It must end equal to
        /// numberOfBookmarks, because every bookmark writes exactly one entry.
        /// </summary>
        private int bookmarkMappingIndex = 0;
        /// <summary>
        /// Holds the last clicked node that matched a Question. The concept buttons read its Tag
        /// (the page) and its leading code.
        /// </summary>
        private TreeNode currentNode;

        public FrmVideos(DLEController _userInterfaceControls)
        {
            // The controls must exist before the tree is filled and the buttons are disabled
            // below.
            InitializeComponent();

            parent = _userInterfaceControls;
            dataPageList = parent.Xml_DatapageList;
            rootBookmark = parent.document.currentDocument.BookmarkRoot;
            leafPageNumbers = new List<int>();

            Location = new Point(100, 100);

            InitTreeView();
            DisableButton();
        }

        private void FrmVideos_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Gives the parent a new form built by the private MemberwiseClone below. The new form
            // keeps both URL texts and the window location, while its tree and ID box are rebuilt
            // from the parent's data.
            parent.m_frmVideos = (FrmVideos)MemberwiseClone();
        }

        #region BookmarkTreeView

        private void InitTreeView()
        {
            // The node list, count and index are reset so that a rebuild does not add duplicate
            // nodes or write past the array.
            BookmarktreeView.Nodes.Clear();
            numberOfBookmarks = 0;
            bookmarkMappingIndex = 0;

            if (rootBookmark != null)
            {
                if (rootBookmark.HasChildren())
                {
                    // This must run before RecurseThroughBookmarks. It sizes the mapping array,
                    // and it fills leafPageNumbers, which the question walk reads.
                    GetBookmarkArraySize(rootBookmark.FirstChild);
                    bookmarkMappingArray = new TreeToBookmarkMapping[numberOfBookmarks];
                    // A null tree node makes the top-level bookmarks root nodes. Question nodes
                    // are only added under leaves that have a parent node.
                    RecurseThroughBookmarks(rootBookmark.FirstChild, null);
                }
            }
        }

        /// <summary>
        /// Walks a chain of sibling bookmarks. A bookmark with children recurses before writing its
        /// own entry, so the mapping array ends up in post-order.
        /// </summary>
        private void RecurseThroughBookmarks(Bookmark currentBookmark, TreeNode currentTreeNode)
        {
            TreeNode newNode = null;
            Datapage currentDataPage;
            Datapage findDataPage;
            string nodeText;
            TreeNode questionNode;

            currentDataPage = null;
            findDataPage = null;
            while (currentBookmark != null)
            {
                if (currentBookmark.HasChildren())
                {
                    if (currentTreeNode == null)
                        RecurseThroughBookmarks(currentBookmark.FirstChild, newNode = BookmarktreeView.Nodes.Add(currentBookmark.Title));
                    else
                        RecurseThroughBookmarks(currentBookmark.FirstChild, newNode = currentTreeNode.Nodes.Add(currentBookmark.Title));
                }
                else
                {
                    if (currentTreeNode == null)
                        newNode = BookmarktreeView.Nodes.Add(currentBookmark.Title);
                    else
                    {
                        newNode = currentTreeNode.Nodes.Add(currentBookmark.Title);
                        // The bookmark's zero-based page number is used directly as the index into
                        // dataPageList.
                        currentDataPage = dataPageList[currentBookmark.ViewDestination.PageNumber];
                        // Stays null when the leaf's page has no questions, which leaves the node
                        // without children.
                        findDataPage = dataPageList.Find((datapage) => { return datapage.Xml_QuestionList.Count != 0 && datapage.Page == currentDataPage.Page; });
                        if (findDataPage != null)
                        {
                            // Example: a leaf on index 4 gets the questions of that page, then
                            // those of each following page that has questions. It stops at a page
                            // with none, at the last page, or at a page where another leaf
                            // bookmark starts.
                            while (findDataPage.Xml_QuestionList.Count != 0)
                            {
                                int nextLeafPage = 0;
                                foreach (Question xml_Question in findDataPage.Xml_QuestionList)
                                {
                                    // The first digit of the marker becomes 1 once a concept video
                                    // ID exists. The Input and Delete handlers flip it later.
                                    nodeText = xml_Question.Code + " (0:0)";
                                    if (xml_Question.VideoSeeID != null && xml_Question.VideoSeeID != string.Empty)
                                        nodeText = nodeText.Replace("(0", "(1");
                                    questionNode = new TreeNode(nodeText);
                                    // The page string is kept in Tag. The click handler looks for
                                    // a non-null Tag to recognise a question node.
                                    questionNode.Tag = findDataPage.Page;
                                    newNode.Nodes.Add(questionNode);
                                }
                                
                                //Question구조체의 갯수가 0이 나올때까지 반복
                                //DataPage를 다음 페이지로 찾기
                                // The book's last page has no page after it.
                                if (Convert.ToInt32(findDataPage.Page) == dataPageList.Count)
                                    break;
                                // The one-based page number, used as an index, selects the entry
                                // after the current page. For example, Page "5" reads index 5.
                                findDataPage = dataPageList[Convert.ToInt32(findDataPage.Page)];
                                // Find returns 0 when no leaf matches, so only a nonzero match
                                // stops the walk. For example, a leaf at zero-based 5 matches Page
                                // "6".
                                nextLeafPage = leafPageNumbers.Find(leafPage => Convert.ToInt32(findDataPage.Page) == leafPage + 1);
                                if (nextLeafPage != 0)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
                // Reached once per bookmark, leaf or not, which keeps the index in step with the
                // count.
                bookmarkMappingArray[bookmarkMappingIndex].action = currentBookmark.Action;
                bookmarkMappingArray[bookmarkMappingIndex].treeHandle = newNode.Handle;
                bookmarkMappingIndex++;
                currentBookmark = currentBookmark.Next;
            }
        }

        /// <summary>
        /// Counts every bookmark depth-first and records each leaf's page. InitTreeView sizes the
        /// array from this count before the node pass runs.
        /// </summary>
        private void GetBookmarkArraySize(Bookmark currentBookmark)
        {
            while (currentBookmark != null)
            {
                numberOfBookmarks++;
                if (currentBookmark.HasChildren())
                    GetBookmarkArraySize(currentBookmark.FirstChild);
                else
                    leafPageNumbers.Add(currentBookmark.ViewDestination.PageNumber);
                currentBookmark = currentBookmark.Next;
            }
        }

        private void BookmarktreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            Datapage datapage;
            

            // All six buttons are cleared first, so only the ones that fit the clicked question
            // end up enabled.
            DisableButton();

            //자식 노드가 없고, 페이지 넘버를 가지고 있을경우
            if (e.Node.Nodes.Count == 0 && e.Node.Tag != null)
            {
                // Tag holds the Page string set when the question node was built.
                datapage = dataPageList.Find((page) => { return (string)e.Node.Tag == page.Page; });
                foreach (Question xml_Question in datapage.Xml_QuestionList)
                {
                    // The question code fills the first 12 characters of the node text, before the
                    // " (x:0)" marker.
                    if (xml_Question.Code == e.Node.Text.Substring(0, 12))
                    {
                        //1. 개념 동영상 확인
                        if (xml_Question.VideoSeeID == null || xml_Question.VideoSeeID == string.Empty)
                        {
                            ConceptIDrichTextBox.Text = string.Empty;
                            ConceptInputbutton.Enabled = true;
                        }
                        else
                        {
                            ConceptIDrichTextBox.Text = xml_Question.VideoSeeID;
                            ConceptModifybutton.Enabled = true;
                            ConceptDeletebutton.Enabled = true;
                        }

                        currentNode = e.Node;
                        break;
                    }
                }
                // The one-based page number is reduced by one for the parent's page index.
                parent.goToPage(Convert.ToInt32(e.Node.Tag) - 1);
            }
        }

        private void ConceptInputbutton_Click(object sender, EventArgs e)
        {
            // An empty ID is refused here; clearing an ID goes through Delete instead.
            if(ConceptIDrichTextBox.Text == string.Empty)
            {
                MessageBox.Show("입력해주세요");
                return;
            }

            Datapage datapage = dataPageList.Find(page => (string)currentNode.Tag == page.Page);

            foreach (Question xml_Question in datapage.Xml_QuestionList)
            {
                if(xml_Question.Code == currentNode.Text.Substring(0, 12))
                {
                    xml_Question.VideoSeeID = ConceptIDrichTextBox.Text;
                    ConceptInputbutton.Enabled = false;
                    ConceptModifybutton.Enabled = true;
                    ConceptDeletebutton.Enabled = true;
                    // The node already showed 0 before input, so the marker changes from 0 to 1.
                    currentNode.Text = currentNode.Text.Replace("(0", "(1");
                    break;
                }
            }
        }

        /// <summary>
        /// Rewrites the ID without touching the marker, because Modify is only enabled when the
        /// node already shows 1.
        /// </summary>
        private void ConceptModifybutton_Click(object sender, EventArgs e)
        {
            // As on Input: an empty ID is removed through Delete, which also marks the node.
            if (ConceptIDrichTextBox.Text == string.Empty)
            {
                MessageBox.Show("입력해주세요");
                return;
            }

            Datapage datapage = dataPageList.Find(page => (string)currentNode.Tag == page.Page);

            foreach (Question xml_Question in datapage.Xml_QuestionList)
            {
                if (xml_Question.Code == currentNode.Text.Substring(0, 12))
                {
                    xml_Question.VideoSeeID = ConceptIDrichTextBox.Text;
                    ConceptInputbutton.Enabled = false;
                    ConceptModifybutton.Enabled = true;
                    ConceptDeletebutton.Enabled = true;
                    break;
                }
            }
        }

        private void ConceptDeletebutton_Click(object sender, EventArgs e)
        {
            Datapage datapage = dataPageList.Find(page => (string)currentNode.Tag == page.Page);

            foreach (Question xml_Question in datapage.Xml_QuestionList)
            {
                if (xml_Question.Code == currentNode.Text.Substring(0, 12))
                {
                    // Stores an empty ID and sets the marker back to 0, so that Input becomes the
                    // next valid action.
                    xml_Question.VideoSeeID = string.Empty;
                    ConceptInputbutton.Enabled = true;
                    ConceptModifybutton.Enabled = false;
                    ConceptDeletebutton.Enabled = false;
                    currentNode.Text = currentNode.Text.Replace("(1", "(0");
                    break;
                }
            }
        }
        #endregion

        /// <summary>
        /// Turns off every action button, both concept and solution, so none is active until a
        /// question node is chosen.
        /// </summary>
        private void DisableButton()
        {
            ConceptInputbutton.Enabled = false;
            ConceptModifybutton.Enabled = false;
            ConceptDeletebutton.Enabled = false;

            SolutionsInputbutton.Enabled = false;
            SolutionsModifybutton.Enabled = false;
            SolutionsDeletebutton.Enabled = false;
        }

        /// <summary>
        /// This private method hides the inherited one. It builds a new form through the
        /// constructor, and the initializer runs afterwards, so the copied Location replaces the
        /// constructor's (100, 100).
        /// </summary>
        private object MemberwiseClone()
        {
            return new FrmVideos(parent)
            {
                ConceptURLrichTextBox = { Text = ConceptURLrichTextBox.Text },
                SolutionsURLrichTextBox = { Text = SolutionsURLrichTextBox.Text },
                Location = Location
            };
        }
    }
}
