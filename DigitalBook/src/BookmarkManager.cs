/*
 * Shows a document's outline as a tree and records, for each node, its window handle together with
 * its bookmark's action. createBookmarkTree walks the outline twice in the same depth-first order.
 * The first walk counts every bookmark, and the second adds the nodes and fills a mapping array
 * sized from that count. destroyBookmarkTree clears the nodes and zeroes the count and the index,
 * so it must run before the tree is built for another document. Dispose runs it and then releases
 * the tree.
 */
using System;
using System.Windows.Forms;
using Datalogics.PDFL;

namespace DigitalBook
{
    /// <summary>
    /// The table of contents: the document's outline as a tree on the controller's content table
    /// panel (FormContentTable shows it). Each node's handle is mapped to its bookmark's action,
    /// which DLEController.bookmarkTree_AfterSelect follows.
    /// </summary>
    public class BookmarkManager : IDisposable
    {
        private DLEController dleController;
        private int numberOfBookmarks = 0;

        public TreeView bookmarkTree;
        public TreeToBookmarkMapping[] bookmarkMappingArray = null;
        public int bookmarkMappingIndex = 0;

        public BookmarkManager(DLEController parentControl)
        {
            dleController = parentControl;

            bookmarkTree = new TreeView();
            bookmarkTree.Dock = DockStyle.Fill;
            bookmarkTree.HideSelection = false;
            bookmarkTree.AfterSelect += new TreeViewEventHandler(dleController.bookmarkTree_AfterSelect);
            dleController.contentTablePanel.Controls.Add(bookmarkTree);
        }

        public void createBookmarkTree()
        {
            Bookmark rootBookmark = dleController.document.currentDocument.BookmarkRoot;

            // With no outline, or an outline with no children, no nodes are added and the mapping
            // array keeps whatever it held before.
            if (rootBookmark != null)
            {
                if (rootBookmark.HasChildren())
                {
                    // Sizes the mapping array; both walks visit the same bookmarks in the same order.
                    getBookmarkArraySize(rootBookmark.FirstChild);
                    bookmarkMappingArray = new TreeToBookmarkMapping[numberOfBookmarks];
                    recurseThroughBookmarks(rootBookmark.FirstChild, null);
                }
            }
        }

        public void destroyBookmarkTree()
        {
            bookmarkTree.Nodes.Clear();
            // Zeroing both lets the next build count from scratch and fill its new array from
            // index 0.
            bookmarkMappingIndex = 0;
            numberOfBookmarks = 0;
        }

        private void recurseThroughBookmarks(Bookmark currentBookmark, TreeNode currentTreeNode)
        {
            TreeNode newNode = null;

            while (currentBookmark != null)
            {
                // Top-level bookmarks go straight into the tree, the others under their parent.
                if (currentTreeNode == null)
                    newNode = bookmarkTree.Nodes.Add(currentBookmark.Title);
                else
                    newNode = currentTreeNode.Nodes.Add(currentBookmark.Title);

                if (currentBookmark.HasChildren())
                    recurseThroughBookmarks(currentBookmark.FirstChild, newNode);

                // A bookmark is stored only after its children, so entries come in post-order: a
                // top-level A with one child B puts B at index 0 and A at index 1.
                bookmarkMappingArray[bookmarkMappingIndex].action = currentBookmark.Action;
                bookmarkMappingArray[bookmarkMappingIndex].treeHandle = newNode.Handle;
                bookmarkMappingIndex++;
                currentBookmark = currentBookmark.Next;
            }
        }

        private void getBookmarkArraySize(Bookmark currentBookmark)
        {
            while (currentBookmark != null)
            {
                // This walk counts a bookmark before its children, unlike the fill, but the total
                // comes out the same.
                numberOfBookmarks++;
                if (currentBookmark.HasChildren())
                    getBookmarkArraySize(currentBookmark.FirstChild);
                currentBookmark = currentBookmark.Next;
            }
        }

        public void Dispose()
        {
            destroyBookmarkTree();
            bookmarkTree.Dispose();
        }
    }
}
