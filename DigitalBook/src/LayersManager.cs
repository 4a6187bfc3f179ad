using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DigitalBook
{
    /// <summary>
    /// One layer (optional content group) of the document, shown as a check box.
    /// </summary>
    public class LayerItem
    {
        public CheckBox displayLayer;

        public LayerItem(string name, string text)
        {
            displayLayer = new CheckBox();
            displayLayer.Name = name;
            displayLayer.Text = text;
            displayLayer.Checked = true;
            displayLayer.Dock = DockStyle.Top;
        }
    }

    /// <summary>
    /// The layer check boxes on the controller's content table panel: one for each layer of the
    /// document and the master box ("Master") that sets them all. DLEController.displayLayer_Click
    /// keeps them in step. The stand-in PDF library lists no layers, so layersInDocument stays
    /// empty and only the master box is made.
    /// </summary>
    public class LayersManager : IDisposable
    {
        private DLEController dleController;

        public List<LayerItem> layersInDocument;
        public LayerItem masterLayer;

        public LayersManager(DLEController parentControl)
        {
            dleController = parentControl;
            layersInDocument = new List<LayerItem>();
        }

        public void createLayerItems()
        {
            masterLayer = new LayerItem("Master", "모든 레이어");
            masterLayer.displayLayer.Click += new EventHandler(dleController.displayLayer_Click);
            dleController.contentTablePanel.Controls.Add(masterLayer.displayLayer);
        }

        public void destroyLayers()
        {
            layersInDocument.Clear();

            if (masterLayer != null)
            {
                dleController.contentTablePanel.Controls.Remove(masterLayer.displayLayer);
                masterLayer.displayLayer.Dispose();
                masterLayer = null;
            }
        }

        public void Dispose()
        {
            destroyLayers();
        }
    }
}
