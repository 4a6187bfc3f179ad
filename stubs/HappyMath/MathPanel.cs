// Stand-in for HappyMath.MathPanel, a formula renderer. No formula is typeset here: GetImage
// writes the TeX text as it was given, in plain type on white, as a PNG.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace HappyMath
{
    public class MathPanel : IDisposable
    {
        private string tex = string.Empty;

        public MathPanel(string licenseKey)
        {
        }

        public void SetTex(string tex)
        {
            this.tex = tex;
        }

        public void GetImage(string pngPath)
        {
            using (Font font = new Font(FontFamily.GenericSansSerif, 12))
            {
                SizeF size;
                using (Bitmap measure = new Bitmap(1, 1))
                using (Graphics g = Graphics.FromImage(measure))
                    size = g.MeasureString(tex, font);

                using (Bitmap image = new Bitmap(Math.Max(1, (int)Math.Ceiling(size.Width)), Math.Max(1, (int)Math.Ceiling(size.Height))))
                {
                    using (Graphics g = Graphics.FromImage(image))
                    {
                        g.Clear(Color.White);
                        g.DrawString(tex, font, Brushes.Black, 0, 0);
                    }
                    using (FileStream file = File.Create(pngPath))
                        image.Save(file, ImageFormat.Png);
                }
            }
        }

        public void Dispose()
        {
        }
    }
}
