using System;
using Datalogics.PDFL;

namespace DigitalBook
{
    /// <summary>
    /// The open PDF of the book and what the viewer remembers about how it was opened.
    /// </summary>
    public class DLEDocument : IDisposable
    {
        public Document currentDocument;

        public string fileName;
        public string validPassword;
        public bool openedWithPassword;
        public PermissionRequestOperation openedWithPermission;
        public bool alteredSinceOpened;

        // Width of the widest page and height of all pages, in pixels at the current zoom. They
        // start at 0; ImageArray2DManager.createPageSizeAndLocationArray fills them from each
        // page's crop box.
        public int documentWidth;
        public int documentHeight;

        public DLEDocument(string fileName)
        {
            this.fileName = fileName;
            currentDocument = new Document(fileName);
        }

        /// <summary>
        /// Opens the file the same way and keeps the password and permission option, so the
        /// caller can ask for the same access again (DLEController.openDocument).
        /// </summary>
        public DLEDocument(string fileName, string password, PermissionRequestOperation partialEditingOption, bool openedWithPassword)
            : this(fileName)
        {
            this.validPassword = password;
            this.openedWithPermission = partialEditingOption;
            this.openedWithPassword = openedWithPassword;
        }

        // pageNumber counts from 0.
        public Page getPage(int pageNumber)
        {
            return currentDocument.GetPage(pageNumber);
        }

        public void Dispose()
        {
            if (currentDocument != null)
            {
                currentDocument.Dispose();
                currentDocument = null;
            }
        }
    }
}
