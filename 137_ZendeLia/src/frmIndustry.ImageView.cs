using System;
using System.Data.Common;
using System.Drawing;
using System.Management;
using System.Windows.Forms;
using C1.Win.C1Input;


namespace ZendeLia
{
    public partial class frmIndustry : ZendeLiaForm
    {
        #region Form Events

        private void mnuRenderMode_Default_Click(object sender, EventArgs e)
        {
            imageListView.SetRenderer(new Manina.Windows.Forms.ImageListViewRenderers.DefaultRenderer());
        }
        private void mnuRenderMode_Noir_Click(object sender, EventArgs e)
        {
            imageListView.SetRenderer(new Manina.Windows.Forms.ImageListViewRenderers.NoirRenderer());
        }
        private void mnuRenderMode_Tiles_Click(object sender, EventArgs e)
        {
            imageListView.SetRenderer(new Manina.Windows.Forms.ImageListViewRenderers.TilesRenderer());
        }
        private void mnuRenderMode_XP_Click(object sender, EventArgs e)
        {
            imageListView.SetRenderer(new Manina.Windows.Forms.ImageListViewRenderers.XPRenderer());
        }
        private void mnuRenderMode_Zoom_Click(object sender, EventArgs e)
        {
            imageListView.SetRenderer(new Manina.Windows.Forms.ImageListViewRenderers.ZoomingRenderer());
        }
        private void mnuThumbnailSize_Click(object sender, EventArgs e)
        {
            // Senders that are not menu items are ignored, so no size change happens for them.
            if (sender is ToolStripMenuItem)
            {
                // The menu item name with its prefix removed must exactly match a ThumbnailSizes
                // member name, because Enum.Parse is case-sensitive and throws otherwise. For
                // example, "mnuThumbnailSizeX" gives "X".
                string name = ((ToolStripMenuItem)sender).Name.Replace("mnuThumbnailSize", string.Empty);
                imageListView.ThumbnailSize = ZendeLiaImaging.GetThumbnailSizeFromName((ZendeLiaImaging.ThumbnailSizes)Enum.Parse(typeof(ZendeLiaImaging.ThumbnailSizes), name));
            }
        }
        private void tbThumbnailSize_ValueChanged(object sender, EventArgs e)
        {
            imageListView.ThumbnailSize = ZendeLiaImaging.GetThumbnailSizeFromSliderValue(((TrackBar)sender).Value);
        }
        private void btnThumbSizeDown_Click(object sender, EventArgs e)
        {
            // If the slider host is not on the toolbar, the step buttons do nothing.
            if (toolBar_Images.Items.ContainsKey("tbThumbnailSizeHost"))
            {
                TrackBar tracker = ((TrackBar)((ToolStripControlHost)toolBar_Images.Items["tbThumbnailSizeHost"]).Control);
                // Stops at zero, because a TrackBar throws when Value leaves its Minimum to
                // Maximum range.
                if (tracker.Value > 0)
                {
                    // Setting Value raises the slider's ValueChanged, so the step buttons resize
                    // thumbnails through tbThumbnailSize_ValueChanged and the slider stays in
                    // sync.
                    tracker.Value--;
                }
            }
        }
        private void btnThumbSizeUp_Click(object sender, EventArgs e)
        {
            if (toolBar_Images.Items.ContainsKey("tbThumbnailSizeHost"))
            {
                TrackBar tracker = ((TrackBar)((ToolStripControlHost)toolBar_Images.Items["tbThumbnailSizeHost"]).Control);
                // The upper bound comes from GetMaximumSliderValue, not the TrackBar's Maximum, so
                // the two must agree or the increment can throw.
                if (tracker.Value < ZendeLiaImaging.GetMaximumSliderValue())
                {
                    tracker.Value++;
                }
            }
        }

        private void imageListView_DropFiles(object sender, Manina.Windows.Forms.DropFileEventArgs e)
        {
            if (gridIndustry.isMultiSelected())
            {
                ZendeLiaMessageBox.Show(this, "Cannot accept files when multiple industries are selected.", "Drop Unsuccessful", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Cancelling keeps the dropped files from being added to the list.
                e.Cancel = true;
            }
        }

        #endregion

        #region imageListView-Events

        private void imageListView_ItemDoubleClick(object sender, Manina.Windows.Forms.ItemClickEventArgs e)
        {
        }
        private void imageListView_SelectionChanged(object sender, EventArgs e)
        {
        }
        private void imageListView_RetrieveVirtualItemDetails(object sender, Manina.Windows.Forms.VirtualItemDetailsEventArgs e)
        {
        }
        private void imageListView_RetrieveVirtualItemImage(object sender, Manina.Windows.Forms.VirtualItemImageEventArgs e)
        {
        }
        private void imageListView_RetrieveVirtualItemThumbnail(object sender, Manina.Windows.Forms.VirtualItemThumbnailEventArgs e)
        {
        }
        
        private void imageListView_KeyDown(object sender, KeyEventArgs e)
        {
        }

        #endregion

        #region Image Events
        private bool AddImagesFromFileArray(string[] FilesArray, bool AddToImageListView)
        {
            return true;
        }
        #endregion

        #region Methods

        private void LoadDocuments()
        {
        }
        private void LoadJournalEntry()
        {
        }

        #endregion

        #region IDisposable Overrides

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class is disposed whether or not disposing is true.
            base.Dispose(disposing);
        }

        #endregion

    }
}
