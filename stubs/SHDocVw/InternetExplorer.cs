// Stand-in for SHDocVw.InternetExplorer, the browser automation object. No browser is opened
// here: its window shows the URL it was sent to, and every URL sent is kept in NavigatedUrls.
using System.Collections.Generic;
using System.Windows.Forms;

namespace SHDocVw
{
    public class InternetExplorer
    {
        private static readonly List<string> navigated = new List<string>();

        /// <summary>Every URL sent to Navigate so far, oldest first.</summary>
        public static IList<string> NavigatedUrls
        {
            get { lock (navigated) return navigated.ToArray(); }
        }

        private readonly Form window = new Form();
        private readonly TextBox page = new TextBox();

        public InternetExplorer()
        {
            page.ReadOnly = true;
            page.Multiline = true;
            page.Dock = DockStyle.Fill;
            window.Controls.Add(page);
        }

        public void Navigate(string URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers)
        {
            lock (navigated)
                navigated.Add(URL);
            window.Text = URL;
            page.Text = URL;
        }

        public int HWND { get { return unchecked((int)window.Handle.ToInt64()); } }
        public int Width { get { return window.Width; } set { window.Width = value; } }
        public int Height { get { return window.Height; } set { window.Height = value; } }
        public int ToolBar { get; set; }
        public bool MenuBar { get; set; }
        public bool AddressBar { get; set; }
        public bool StatusBar { get; set; }

        public bool Resizable
        {
            get { return window.FormBorderStyle == FormBorderStyle.Sizable; }
            set { window.FormBorderStyle = value ? FormBorderStyle.Sizable : FormBorderStyle.FixedSingle; }
        }

        public bool Visible { get { return window.Visible; } set { window.Visible = value; } }
    }

    public class InternetExplorerClass : InternetExplorer
    {
    }
}
