/*
 * Pairs a native tree handle with the Datalogics PDFL action it maps to.
 */
using System;
using System.Windows.Forms;
using Datalogics.PDFL;

namespace DigitalBook
{
    public struct TreeToBookmarkMapping
    {
        public IntPtr treeHandle;
        public Datalogics.PDFL.Action action;
    }
}
