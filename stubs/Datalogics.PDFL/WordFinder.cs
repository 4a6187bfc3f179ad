// Stand-in for the PDF library's word finder: the words of a page, read by PdfPig, each with its
// box (Quads[0]) and one box per character of its Text (CharQuads). Boxes run from the font's
// descent to its ascent, in PDF points with V growing upward.
using System;
using System.Collections.Generic;
using System.Linq;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Util;

namespace Datalogics.PDFL
{
    public enum WordFinderVersion
    {
        Original,
        Latest
    }

    public class WordFinderConfig
    {
        /// <summary>
        /// True: only white space and line ends split words, however far apart the characters
        /// stand. False: a gap between characters splits them too.
        /// </summary>
        public bool IgnoreCharGaps { get; set; }
    }

    public class Word
    {
        public string Text { get; private set; }
        public IList<Quad> Quads { get; private set; }
        public IList<Quad> CharQuads { get; private set; }

        internal Word(IReadOnlyList<Letter> letters)
        {
            var text = new System.Text.StringBuilder();
            var charQuads = new List<Quad>();
            foreach (Letter letter in letters)
            {
                // A letter may stand for several characters (a ligature): its box is shared out
                // evenly, so there is one box per character of Text.
                PdfRectangle box = letter.GlyphRectangleLoose;
                int n = letter.Value.Length;
                for (int i = 0; i < n; i++)
                    charQuads.Add(new Quad(Between(box.TopLeft, box.TopRight, i, n), Between(box.TopLeft, box.TopRight, i + 1, n),
                                           Between(box.BottomLeft, box.BottomRight, i, n), Between(box.BottomLeft, box.BottomRight, i + 1, n)));
                text.Append(letter.Value);
            }
            Text = text.ToString();
            CharQuads = charQuads;

            double left = charQuads.Min(q => Math.Min(q.TopLeft.H, q.BottomLeft.H));
            double right = charQuads.Max(q => Math.Max(q.TopRight.H, q.BottomRight.H));
            double bottom = charQuads.Min(q => Math.Min(q.BottomLeft.V, q.BottomRight.V));
            double top = charQuads.Max(q => Math.Max(q.TopLeft.V, q.TopRight.V));
            Quads = new List<Quad> { new Quad(new Point(left, top), new Point(right, top), new Point(left, bottom), new Point(right, bottom)) };
        }

        private static Point Between(PdfPoint from, PdfPoint to, int i, int n)
        {
            return new Point(from.X + (to.X - from.X) * i / n, from.Y + (to.Y - from.Y) * i / n);
        }
    }

    public class WordFinder : IDisposable
    {
        private readonly Document doc;
        private readonly WordFinderConfig conf;

        // There is one way of finding words here, whichever version is asked for.
        public WordFinder(Document doc, WordFinderVersion version, WordFinderConfig conf)
        {
            this.doc = doc;
            this.conf = conf;
        }

        /// <summary>
        /// The words of the page (from 0) in the order the page draws them.
        /// </summary>
        public IList<Word> GetWordList(int page)
        {
            UglyToad.PdfPig.Content.Page pdfPage = doc.pdf.GetPage(page + 1);
            IEnumerable<IReadOnlyList<Letter>> words = conf.IgnoreCharGaps
                ? SplitAtSpaces(pdfPage.Letters)
                : pdfPage.GetWords(DefaultWordExtractor.Instance).Select(w => w.Letters);
            return words.Where(letters => letters.Count > 0).Select(letters => new Word(letters)).ToList();
        }

        // Letters run together until a white-space letter or a new line (a letter that does not
        // follow on the same base line to the right).
        private static IEnumerable<IReadOnlyList<Letter>> SplitAtSpaces(IReadOnlyList<Letter> letters)
        {
            var current = new List<Letter>();
            foreach (Letter letter in letters)
            {
                Letter last = current.Count > 0 ? current[current.Count - 1] : null;
                bool newLine = last != null && (Math.Abs(letter.StartBaseLine.Y - last.StartBaseLine.Y) > last.PointSize / 2
                                                || letter.StartBaseLine.X < last.StartBaseLine.X);
                if (string.IsNullOrWhiteSpace(letter.Value) || newLine)
                {
                    if (current.Count > 0)
                        yield return current;
                    current = new List<Letter>();
                }
                if (!string.IsNullOrWhiteSpace(letter.Value))
                    current.Add(letter);
            }
            if (current.Count > 0)
                yield return current;
        }

        public void Dispose()
        {
        }
    }
}
