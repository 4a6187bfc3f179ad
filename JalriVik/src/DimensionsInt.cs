/*
 * Holds a width and height as whole numbers; the type fixes no unit.
 */
using System.Windows.Forms;

namespace DigitalBook
{
    public struct DimensionsInt
    {
        public int width;
        public int height;
    }
}
