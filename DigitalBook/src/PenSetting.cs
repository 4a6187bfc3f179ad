using System;
using System.Drawing;

namespace DigitalBook
{
    /// <summary>
    /// The pen tool's last choices. DLEController.SaveFile writes it with BinaryFormatter and
    /// LoadPenSetting reads it back, after which FormHeracles.PenLoad applies it to the pen tool.
    /// </summary>
    [Serializable]
    public class PenSetting
    {
        public DRAWTYPE DrawType;
        public int penWidth;
        public int penFWidth;
        public int figureWidth;
        public Color backColor;

        /// <summary>
        /// Starts with the field defaults. The controller is not kept, so the settings stay
        /// serializable.
        /// </summary>
        public PenSetting(DLEController controller)
        {
        }

        public void SaveSettingData(DRAWTYPE drawType, int penWidth, int penFWidth, int figureWidth, Color backColor)
        {
            this.DrawType = drawType;
            this.penWidth = penWidth;
            this.penFWidth = penFWidth;
            this.figureWidth = figureWidth;
            this.backColor = backColor;
        }
    }
}
