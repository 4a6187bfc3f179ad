// Stand-in for Datalogics.PDFL.Document and Page: a PDF file read by PdfPig. Pages count from 0.
// Drawing a page is a renderer's work: DrawContents draws nothing.
using System;
using System.Drawing;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Outline;

namespace Datalogics.PDFL
{
    public enum PermissionRequestOperation
    {
        Create
    }

    public class Document : IDisposable
    {
        private readonly string fileName;
        internal PdfDocument pdf;

        public Document(string fileName)
        {
            this.fileName = fileName;
            pdf = PdfDocument.Open(fileName);
        }

        public int NumPages { get { return pdf.NumberOfPages; } }

        public Page GetPage(int pageNumber)
        {
            return new Page(pdf.GetPage(pageNumber + 1));
        }

        /// <summary>
        /// The outline's root (its children are the top-level bookmarks), or null when the PDF has
        /// no outline.
        /// </summary>
        public Bookmark BookmarkRoot
        {
            get
            {
                Bookmarks bookmarks;
                if (!pdf.TryGetBookmarks(out bookmarks) || bookmarks.Roots.Count == 0)
                    return null;
                return new Bookmark(this, null, bookmarks.Roots);
            }
        }

        /// <summary>
        /// An unencrypted PDF allows everything; an encrypted one only with its password.
        /// </summary>
        public bool PermRequest(PermissionRequestOperation operation)
        {
            return !pdf.IsEncrypted;
        }

        public bool PermRequest(string password, PermissionRequestOperation operation)
        {
            try
            {
                using (PdfDocument.Open(fileName, new ParsingOptions { Password = password }))
                    return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void Dispose()
        {
            if (pdf != null)
            {
                pdf.Dispose();
                pdf = null;
            }
        }
    }

    public class Page
    {
        internal readonly UglyToad.PdfPig.Content.Page pdfPage;

        internal Page(UglyToad.PdfPig.Content.Page pdfPage)
        {
            this.pdfPage = pdfPage;
        }

        public Rect CropBox
        {
            get
            {
                var bounds = pdfPage.CropBox.Bounds;
                return new Rect(bounds.Left, bounds.Bottom, bounds.Right, bounds.Top);
            }
        }

        /// <summary>
        /// Draws nothing: the page's contents need a renderer, which is not here. The caller's
        /// graphics keep what they held (the viewer clears its tiles white first).
        /// </summary>
        public void DrawContents(Graphics graphics, Matrix matrix, Rect updateRect)
        {
        }
    }
}
