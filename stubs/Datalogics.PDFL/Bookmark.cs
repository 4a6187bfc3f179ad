// Stand-in for the PDF library's outline types: the bookmarks PdfPig reads from the PDF, walked
// through FirstChild and Next, with their destinations (pages from 0) and GoTo actions.
using System.Collections.Generic;
using UglyToad.PdfPig.Outline;
using UglyToad.PdfPig.Outline.Destinations;

namespace Datalogics.PDFL
{
    public class Action
    {
    }

    public class GoToAction : Action
    {
        internal GoToAction(ViewDestination destination)
        {
            Destination = destination;
        }

        public ViewDestination Destination { get; private set; }
    }

    public class ViewDestination
    {
        private readonly Document doc;
        private readonly ExplicitDestination destination;

        internal ViewDestination(Document doc, ExplicitDestination destination)
        {
            this.doc = doc;
            this.destination = destination;
        }

        public int PageNumber { get { return destination.PageNumber - 1; } }

        /// <summary>
        /// The area the destination shows; sides it leaves open are the page's crop box sides.
        /// </summary>
        public Rect DestRect
        {
            get
            {
                Rect page = doc.GetPage(PageNumber).CropBox;
                ExplicitDestinationCoordinates c = destination.Coordinates;
                return new Rect(c.Left ?? page.Left, c.Bottom ?? page.Bottom, c.Right ?? page.Right, c.Top ?? page.Top);
            }
        }
    }

    public class Bookmark
    {
        private readonly List<Bookmark> children = new List<Bookmark>();

        /// <summary>
        /// node is null for the outline's root, whose children are the top-level bookmarks.
        /// </summary>
        internal Bookmark(Document doc, BookmarkNode node, IReadOnlyList<BookmarkNode> childNodes)
        {
            if (node != null)
            {
                Title = node.Title;
                Indent = node.Level + 1;
                DocumentBookmarkNode goTo = node as DocumentBookmarkNode;
                if (goTo != null && goTo.Destination != null)
                {
                    ViewDestination = new ViewDestination(doc, goTo.Destination);
                    Action = new GoToAction(ViewDestination);
                }
            }
            foreach (BookmarkNode child in childNodes)
            {
                Bookmark bookmark = new Bookmark(doc, child, child.Children);
                if (children.Count > 0)
                    children[children.Count - 1].Next = bookmark;
                children.Add(bookmark);
            }
        }

        public string Title { get; private set; }

        /// <summary>Depth in the outline: 0 for the root, 1 for the top-level bookmarks.</summary>
        public int Indent { get; private set; }

        public Bookmark FirstChild { get { return children.Count > 0 ? children[0] : null; } }
        public Bookmark Next { get; private set; }

        public bool HasChildren()
        {
            return children.Count > 0;
        }

        public ViewDestination ViewDestination { get; private set; }

        /// <summary>A GoToAction for a bookmark that goes to a page of this document, else null.</summary>
        public Action Action { get; private set; }
    }
}
