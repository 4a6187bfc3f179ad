/*
 * Searches the open PDF for a key, without regard to case, through the Datalogics PDFL WordFinder,
 * and turns every match into a highlight quad stored per page in the controller's
 * highlightQuadsArray. StartSearch first clears every page's quads, then runs one of three
 * searches by mode: the current page, all pages, or a 1-based page range. Each search walks the
 * words of a page, finds non-overlapping matches inside each word, builds one quad from the first
 * to the last matched character and adjusts its height for tall glyphs. For each page with matches
 * it adds a row to the search form's list view giving the 1-based page and the match count, and
 * the drawing control is refreshed at the end.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Datalogics.PDFL;

namespace DigitalBook
{
    public class TextSearchManager
    {
        // Private properties
        private DLEController dleController = null;

        /// <summary>
        /// Stored for callers; the search methods themselves use the key argument they receive.
        /// </summary>
        public string SearchString { get { return this.searchString; } set { this.searchString = value; } }
        private string searchString = null;

        /// <summary>
        /// Replaced through UpdateMatrix; this class never reads it.
        /// </summary>
        public Matrix highlightMatrix = new Matrix();
        /// <summary>
        /// Set to Highlight by StartSearch and back to NoHighlight by clearHighlightList.
        /// </summary>
        public ApplicationHighlight highlightSelected = ApplicationHighlight.NoHighlight;

        public TextSearchManager( DLEController dleController )
        {
            this.dleController = dleController;
        }

        /// <summary>
        /// Mode 0 searches the current page, 1 every page, 2 pages start through end; start and end
        /// are read only by mode 2.
        /// </summary>
        public void StartSearch( int mode, string key, int start, int end )
        {
            // Must run before the flag is set, because clearing resets the flag to NoHighlight.
            clearHighlightList();

            // The flag is set even when no document is open or the mode is not 0, 1 or 2; in those
            // cases the quad lists just stay empty.
            highlightSelected = ApplicationHighlight.Highlight;

            if ( dleController.document != null )
            {
                if ( mode == 0 )            search( key, start, end );
                else if ( mode == 1 )       searchAll( key, start, end );
                else if ( mode == 2  )      searchRange( key, start, end );
            }
        }

        /// <summary>
        /// Adds quads only to the current page's list, so the list view gets at most one row.
        /// </summary>
        private void search( string key, int start, int end )
        {
            WordFinderConfig config = new WordFinderConfig();
            // Lets the finder join characters split by gaps into one word, so a key can match
            // across them.
            config.IgnoreCharGaps = true;

            using ( WordFinder wordFinder = new WordFinder( dleController.document.currentDocument, WordFinderVersion.Latest, config ) )
            {
                // Word list for the current page index, which also indexes highlightQuadsArray.
                IList< Word > words = wordFinder.GetWordList( dleController.currentPageNumber );

                // show highlight list box
                System.Windows.Forms.ListViewItem info = null;

                int j;
                Quad quad;
                foreach ( Word word in words )
                {
                    // j is the position in the word where the next match search starts.
                    j = 0;

                    // Both sides are lowercased, so the match ignores case.
                    if ( word.Text.ToLower().Contains( key.ToLower() ) )
                    {
                        while ( j < word.Text.Length )
                        {
                            // Matches do not overlap: with word "banana" and key "an", the first
                            // hit is at 1, j becomes 3, the next hit is at 3, j becomes 5, and
                            // IndexOf then returns -1.
                            int searchedIndex = word.Text.ToLower().IndexOf( key.ToLower(), j );

                            // A result of -1 ends the scan of this word; the loop also ends once j
                            // passes the word's length.
                            if ( searchedIndex == -1 || searchedIndex >= word.Text.Length )
                            {
                                break;
                            }

                            // Height of the first matched character in page units; larger glyphs
                            // get a smaller box. With top 130 and bottom 100 the height is 30,
                            // over 25, so the quad runs from 122 down to 105.
                            if (word.CharQuads[searchedIndex].TopLeft.V - word.CharQuads[searchedIndex].BottomLeft.V > 25)
                            {
                                // Left corners come from the first matched character and right
                                // corners from the last one, index searchedIndex + key.Length - 1,
                                // so one quad covers the whole match.
                                quad = new Quad(new Point(word.CharQuads[searchedIndex].TopLeft.H, word.CharQuads[searchedIndex].TopLeft.V - 8),
                                                   new Point(word.CharQuads[searchedIndex + key.Length - 1].TopRight.H, word.CharQuads[searchedIndex + key.Length - 1].TopRight.V - 8),
                                                   new Point(word.CharQuads[searchedIndex].BottomLeft.H, word.CharQuads[searchedIndex].BottomLeft.V + 5),
                                                   new Point(word.CharQuads[searchedIndex + key.Length - 1].BottomRight.H, word.CharQuads[searchedIndex + key.Length - 1].BottomRight.V + 5));

                                // Inserting at index 0 keeps the newest match first in the page's
                                // list.
                                dleController.highlightQuadsArray[dleController.currentPageNumber].Insert(0, quad);
                                j = searchedIndex + key.Length;
                            }
                            else if (word.CharQuads[searchedIndex].TopLeft.V - word.CharQuads[searchedIndex].BottomLeft.V > 20)
                            {
                                // For heights above 20 and up to 25 the top moves down 3 and the
                                // bottom up 5; at 20 or below the character corners are used as
                                // they are.
                                quad = new Quad(new Point(word.CharQuads[searchedIndex].TopLeft.H, word.CharQuads[searchedIndex].TopLeft.V - 3),
                                                   new Point(word.CharQuads[searchedIndex + key.Length - 1].TopRight.H, word.CharQuads[searchedIndex + key.Length - 1].TopRight.V - 3),
                                                   new Point(word.CharQuads[searchedIndex].BottomLeft.H, word.CharQuads[searchedIndex].BottomLeft.V + 5),
                                                   new Point(word.CharQuads[searchedIndex + key.Length - 1].BottomRight.H, word.CharQuads[searchedIndex + key.Length - 1].BottomRight.V + 5));

                                dleController.highlightQuadsArray[dleController.currentPageNumber].Insert(0, quad);
                                j = searchedIndex + key.Length;
                            }
                            else
                            {
                                quad = new Quad( word.CharQuads[ searchedIndex ].TopLeft, word.CharQuads[ searchedIndex + key.Length - 1 ].TopRight,
                                                    word.CharQuads[ searchedIndex ].BottomLeft, word.CharQuads[ searchedIndex + key.Length - 1 ].BottomRight );

                                dleController.highlightQuadsArray[ dleController.currentPageNumber ].Insert( 0, quad );
                                j = searchedIndex + key.Length;
                            }
                        }
                    }
                }

                // The count of quads on the page equals the number of matches found, because the
                // list was cleared before the search.
                if ( dleController.highlightQuadsArray[ dleController.currentPageNumber ].Count > 0 )
                {
                    // List view page labels are 1-based, so index 0 shows as "1".
                    info = new ListViewItem( ( dleController.currentPageNumber + 1 ).ToString() );
                    // The count is right-aligned in a six-character field before the suffix text.
                    info.SubItems.Add( string.Format( "{0,6}번 검색", dleController.highlightQuadsArray[ dleController.currentPageNumber ].Count.ToString() ) );

                    dleController.parent.parent.sForm.lstvSearch.Items.Add( info );
                }
            }

            // Repaints the drawing control so the new quads appear.
            dleController.view.userDrawingControl.Refresh();
        }

        /// <summary>
        /// Same matching and quad rules as search, repeated for every page index from 0 to
        /// NumberOfPages - 1 with one WordFinder.
        /// </summary>
        private void searchAll( string key, int start, int end )
        {
            WordFinderConfig config = new WordFinderConfig();
            config.IgnoreCharGaps = true;

            using ( WordFinder wordFinder = new WordFinder( dleController.document.currentDocument, WordFinderVersion.Latest, config ) )
            {
                // Page index i selects both the finder's word list and the quad list it fills.
                for ( int i = 0; i < dleController.NumberOfPages; i++ )
                {
                    // Each page's words are fetched separately, so one list view row is added per
                    // page that has matches.
                    IList< Word > words = wordFinder.GetWordList( i );

                    // show highlight list box
                    System.Windows.Forms.ListViewItem info = null;

                    int j;
                    Quad quad;
                    foreach ( Word word in words )
                    {
                        j = 0;

                        if ( word.Text.ToLower().Contains( key.ToLower() ) )
                        {
                            while ( j < word.Text.Length )
                            {
                                int searchedIndex = word.Text.ToLower().IndexOf( key.ToLower(), j );

                                if ( searchedIndex == -1 || searchedIndex >= word.Text.Length )
                                {
                                    break;
                                }

                                if (word.CharQuads[searchedIndex].TopLeft.V - word.CharQuads[searchedIndex].BottomLeft.V > 25)
                                {
                                    quad = new Quad(new Point(word.CharQuads[searchedIndex].TopLeft.H, word.CharQuads[searchedIndex].TopLeft.V - 8),
                                                       new Point(word.CharQuads[searchedIndex + key.Length - 1].TopRight.H, word.CharQuads[searchedIndex + key.Length - 1].TopRight.V - 8),
                                                       new Point(word.CharQuads[searchedIndex].BottomLeft.H, word.CharQuads[searchedIndex].BottomLeft.V + 5),
                                                       new Point(word.CharQuads[searchedIndex + key.Length - 1].BottomRight.H, word.CharQuads[searchedIndex + key.Length - 1].BottomRight.V + 5));

                                    // Each quad goes into the list of the page it was found on,
                                    // not the current page.
                                    dleController.highlightQuadsArray[i].Insert(0, quad);
                                    j = searchedIndex + key.Length;
                                }
                                else if (word.CharQuads[searchedIndex].TopLeft.V - word.CharQuads[searchedIndex].BottomLeft.V > 20)
                                {
                                    quad = new Quad(new Point(word.CharQuads[searchedIndex].TopLeft.H, word.CharQuads[searchedIndex].TopLeft.V - 3),
                                                       new Point(word.CharQuads[searchedIndex + key.Length - 1].TopRight.H, word.CharQuads[searchedIndex + key.Length - 1].TopRight.V - 3),
                                                       new Point(word.CharQuads[searchedIndex].BottomLeft.H, word.CharQuads[searchedIndex].BottomLeft.V + 5),
                                                       new Point(word.CharQuads[searchedIndex + key.Length - 1].BottomRight.H, word.CharQuads[searchedIndex + key.Length - 1].BottomRight.V + 5));

                                    dleController.highlightQuadsArray[i].Insert(0, quad);
                                    j = searchedIndex + key.Length;
                                }
                                else
                                {
                                    quad = new Quad( word.CharQuads[ searchedIndex ].TopLeft, word.CharQuads[ searchedIndex + key.Length - 1 ].TopRight,
                                                        word.CharQuads[ searchedIndex ].BottomLeft, word.CharQuads[ searchedIndex + key.Length - 1 ].BottomRight );

                                    dleController.highlightQuadsArray[ i ].Insert( 0, quad );
                                    j = searchedIndex + key.Length;
                                }
                            }
                        }
                    }

                    // Pages without matches add no row, so the list view shows only pages with
                    // hits in ascending order.
                    if ( dleController.highlightQuadsArray[ i ].Count > 0 )
                    {
                        info = new ListViewItem( ( i + 1 ).ToString() );
                        info.SubItems.Add( string.Format( "{0,6}번 검색", dleController.highlightQuadsArray[ i ].Count.ToString() ) );

                        dleController.parent.parent.sForm.lstvSearch.Items.Add( info );
                    }
                }
            }

            dleController.view.userDrawingControl.Refresh();
        }
        
        /// <summary>
        /// start and end are 1-based inclusive page numbers, turned into 0-based indices by the
        /// loop.
        /// </summary>
        private void searchRange( string key, int start, int end )
        {
            WordFinderConfig config = new WordFinderConfig();
            config.IgnoreCharGaps = true;

            using ( WordFinder wordFinder = new WordFinder( dleController.document.currentDocument, WordFinderVersion.Latest, config ) )
            {
                // With start 3 and end 5, p runs over indices 2, 3 and 4, and the rows are labeled
                // 3, 4 and 5.
                for ( int p = start - 1; p < end; p++ )
                {
                    // The range is not checked against the document's page count here.
                    IList< Word > words = wordFinder.GetWordList( p );

                    // show highlight list box
                    System.Windows.Forms.ListViewItem info = null;

                    int j;
                    Quad quad;

                    foreach ( Word word in words )
                    {
                        j = 0;

                        if ( word.Text.ToLower().Contains( key.ToLower() ) )
                        {
                            while ( j < word.Text.Length )
                            {
                                int searchedIndex = word.Text.ToLower().IndexOf( key.ToLower(), j );

                                if ( searchedIndex == -1 || searchedIndex >= word.Text.Length )
                                {
                                    break;
                                }

                                if (word.CharQuads[searchedIndex].TopLeft.V - word.CharQuads[searchedIndex].BottomLeft.V > 25)
                                {
                                    quad = new Quad(new Point(word.CharQuads[searchedIndex].TopLeft.H, word.CharQuads[searchedIndex].TopLeft.V - 8),
                                                       new Point(word.CharQuads[searchedIndex + key.Length - 1].TopRight.H, word.CharQuads[searchedIndex + key.Length - 1].TopRight.V - 8),
                                                       new Point(word.CharQuads[searchedIndex].BottomLeft.H, word.CharQuads[searchedIndex].BottomLeft.V + 5),
                                                       new Point(word.CharQuads[searchedIndex + key.Length - 1].BottomRight.H, word.CharQuads[searchedIndex + key.Length - 1].BottomRight.V + 5));

                                    dleController.highlightQuadsArray[p].Insert(0, quad);
                                    j = searchedIndex + key.Length;
                                }
                                else if (word.CharQuads[searchedIndex].TopLeft.V - word.CharQuads[searchedIndex].BottomLeft.V > 20)
                                {
                                    quad = new Quad(new Point(word.CharQuads[searchedIndex].TopLeft.H, word.CharQuads[searchedIndex].TopLeft.V - 3),
                                                       new Point(word.CharQuads[searchedIndex + key.Length - 1].TopRight.H, word.CharQuads[searchedIndex + key.Length - 1].TopRight.V - 3),
                                                       new Point(word.CharQuads[searchedIndex].BottomLeft.H, word.CharQuads[searchedIndex].BottomLeft.V + 5),
                                                       new Point(word.CharQuads[searchedIndex + key.Length - 1].BottomRight.H, word.CharQuads[searchedIndex + key.Length - 1].BottomRight.V + 5));

                                    dleController.highlightQuadsArray[p].Insert(0, quad);
                                    j = searchedIndex + key.Length;
                                }
                                else
                                {
                                    quad = new Quad( word.CharQuads[ searchedIndex ].TopLeft, word.CharQuads[ searchedIndex + key.Length - 1 ].TopRight,
                                                        word.CharQuads[ searchedIndex ].BottomLeft, word.CharQuads[ searchedIndex + key.Length - 1 ].BottomRight );

                                    dleController.highlightQuadsArray[ p ].Insert( 0, quad );
                                    j = searchedIndex + key.Length;
                                }
                            }
                        }
                    }

                    // Same per-page row as searchAll, limited to the range.
                    if ( dleController.highlightQuadsArray[ p ].Count > 0 )
                    {
                        info = new ListViewItem( ( p + 1 ).ToString() );
                        info.SubItems.Add( string.Format( "{0,6}번 검색", dleController.highlightQuadsArray[ p ].Count.ToString() ) );

                        dleController.parent.parent.sForm.lstvSearch.Items.Add( info );
                    }
                }
            }

            dleController.view.userDrawingControl.Refresh();
        }

        /// <summary>
        /// Keeps the matrix passed in; no highlights are rebuilt.
        /// </summary>
        public void UpdateMatrix( Matrix m )
        {
            highlightMatrix = m;
        }

        /// <summary>
        /// Empties every page's quad list and repaints, so no highlights remain drawn.
        /// </summary>
        public void clearHighlightList()
        {
            highlightSelected = ApplicationHighlight.NoHighlight;

            // Runs over all pages, not only those searched last, so earlier results from any mode
            // are gone.
            for ( int i = 0; i < dleController.NumberOfPages; i++ ) dleController.highlightQuadsArray[ i ].Clear();

            // Refreshing here shows the cleared state even when no new search follows.
            dleController.view.userDrawingControl.Refresh();
        }
    }
}
