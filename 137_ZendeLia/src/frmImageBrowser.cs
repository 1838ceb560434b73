/*
 * Lets the user pick one image from a shared image set and reports the chosen name through
 * SelectedImage. The image container and the current size are static, so loaded images and the
 * size choice persist across dialog instances, and PreloadBrowseImages can fill the cache before
 * any dialog opens. Load builds the OK button and an empty, hidden list. Shown then fills the list
 * inside a progress dialog and reveals it. The OK button, a double-click and cancelling the
 * progress dialog all close the form through btnOK_Click.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using ZendeLia.QuareRen;

namespace ZendeLia
{
    public partial class frmImageBrowser : ZendeLiaForm
    {
        private string _selectedImage;
        /// <summary>
        /// Cache of all browsable images, shared by every instance. Null means not yet loaded, or
        /// the last preload failed.
        /// </summary>
        private static ZendeLiaImageContainer ZendeLiaImages = null;
        /// <summary>
        /// Size used to fetch images and to size the list's image list. Changing it in one dialog
        /// affects later dialogs.
        /// </summary>
        private static System.Drawing.Size _imageSize = new System.Drawing.Size(32, 32);
        public Size ImageSize
        {
            get
            {
                return _imageSize;
            }
        }
        public string SelectedImage
        {
            get
            {
                return _selectedImage;
            }
        }
        private System.Windows.Forms.ProgressBar BusyProgressBar = new ProgressBar();

        /// <summary>
        /// The list starts hidden and unpopulated; filling it waits for Shown so the form is on
        /// screen before the progress dialog appears.
        /// </summary>
        public frmImageBrowser(System.Drawing.Size ImageSize)
        {
            InitializeComponent();
            this.DialogResult = DialogResult.None;
            if (this.ParentForm == null)
            {
                this.StartPosition = FormStartPosition.CenterParent;
            }
            else
            {
                this.StartPosition = FormStartPosition.CenterScreen;
            }

        }

        /// <summary>
        /// Adds the OK button at runtime on the right of the status strip and sets up a
        /// single-selection large-icon list whose ImageList uses the current static size. The list
        /// stays hidden until Shown has filled it.
        /// </summary>
        private void frmImageBrowser_Load(object sender, EventArgs e)
        {
            help.SetHelpKeyword(this, "ImageBrowser.htm");
            ToolStripButton OKImage = new ToolStripButton();
            OKImage.Name = "btnOK";
            OKImage.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            OKImage.Image = ZendeLiaImaging.GetOffice2013Image16("CheckBox");
            OKImage.Alignment = ToolStripItemAlignment.Right;
            OKImage.Text = "OK";
            OKImage.Margin = new System.Windows.Forms.Padding(20, 0, 0, 0);
            OKImage.Click += new EventHandler(btnOK_Click);
            statusBar_Main.Items.Add(OKImage);
            statusBar_Main.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            listView.MultiSelect = false;
            listView.ShowGroups = false;
            listView.Sorting = SortOrder.Ascending;
            listView.View = View.LargeIcon;
            listView.LargeImageList = new ImageList();
            listView.LargeImageList.ImageSize = _imageSize;
            listView.LargeImageList.ColorDepth = ColorDepth.Depth32Bit;
            listView.LargeImageList.TransparentColor = System.Drawing.Color.Transparent;
            listView.Focus();
            listView.Visible = false;
            listView.MouseDoubleClick += new MouseEventHandler(listView_MouseDoubleClick);

        }

        /// <summary>
        /// Loads the cache only if it is still null, so a preload or an earlier dialog saves the
        /// fetch. Each image goes into the ImageList and becomes a list item; items are gathered
        /// and added in one AddRange between BeginUpdate and EndUpdate. If loading fails, the list
        /// is shown empty.
        /// </summary>
        private void frmImageBrowser_Shown(object sender, EventArgs e)
        {
            bool cancelled = false;
            ZendeLiaProgress.ShowDialog(this, null, delegate(ZendeLiaProgress progress)
            {
                progress.Status = "Loading images...";
                progress.Style = ProgressBarStyle.Marquee;
                bool success = true;
                if (ZendeLiaImages == null)
                {
                    success = QuareRen.QuareRen.GetAllImages(_imageSize, out ZendeLiaImages);
                }
                if (success == true)
                {
                    if (!progress.Continue)
                    {
                        cancelled = true;
                        return;
                    }
                    // The marquee covers the unknown-length fetch; once the count is known, the
                    // bar switches to a continuous one scaled to it.
                    progress.Style = ProgressBarStyle.Continuous;
                    progress.MaxBarSize = ZendeLiaImages.Count;
                    List<ListViewItem> lvItems = new List<ListViewItem>();
                    this.InvokeEx(x => listView.BeginUpdate());
                    foreach (QuareRen.ZendeLiaImage image in ZendeLiaImages)
                    {
                        try
                        {
                            this.InvokeEx(x => listView.LargeImageList.Images.Add(image.ImageName, image.ImageData));
                            // The display text is the key up to its last underscore, e.g.
                            // "Save_32" gives "Save". A key with no underscore gives -1, and
                            // Substring throws; the catch reports it, so that image stays in the
                            // ImageList with no list item.
                            string name = image.ImageName.Substring(0, image.ImageName.LastIndexOf('_'));
                            // This relies on Add having appended the image just before, so it is
                            // the last entry.
                            int listViewImageIndex = listView.LargeImageList.Images.Count - 1;
                            lvItems.Add(new ListViewItem(name, listViewImageIndex));
                        }
                        catch (Exception ex)
                        {
                            ErrorHandler.Show("An error occurred while loading images", ex);
                        }
                        progress.Increment();
                        if (!progress.Continue)
                        {
                            cancelled = true;
                            return;
                        }
                    }
                    this.InvokeEx(x => listView.Items.AddRange(lvItems.ToArray()));
                    this.InvokeEx(x => listView.EndUpdate());
                }
            });
            // On cancel the selection is cleared before btnOK_Click runs, so the form closes with
            // DialogResult OK and SelectedImage keeps its earlier value, null on a fresh dialog.
            if (cancelled)
            {
                listView.SelectedItems.Clear();
                btnOK_Click(null, new EventArgs());
                return;
            }
            statusBar_Main.ZendeLia_StatusText = "Select an image and click OK.";
            listView.Visible = true;
        }

        /// <summary>
        /// The result is always OK, even with nothing selected. The returned name is the item's
        /// display text, not the full image key.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            if (listView.SelectedItems.Count > 0)
            {
                _selectedImage = listView.SelectedItems[0].Text;
            }
            Close();
        }

        /// <summary>
        /// Indexes 0 to 3 map to square sizes of 32, 64, 128 and 256. Any other index keeps the
        /// current size. The list and ImageList are emptied and refilled only with cached images
        /// whose size equals the new one. Each item's image index is looked up by key instead of
        /// being assumed.
        /// </summary>
        private void cmbImageSize_SelectionChangeCommitted(object sender, EventArgs e)
        {
            listView.Visible = false;
            switch (((ComboBox)sender).SelectedIndex)
            {
                case 0:
                    _imageSize = new Size(32, 32);
                    break;
                case 1:
                    _imageSize = new Size(64, 64);
                    break;
                case 2:
                    _imageSize = new Size(128, 128);
                    break;
                case 3:
                    _imageSize = new Size(256, 256);
                    break;
            }
            listView.Items.Clear();
            listView.LargeImageList.Images.Clear();
            listView.LargeImageList.ImageSize = _imageSize;
            ZendeLiaProgress.ShowDialog(this, null, delegate(ZendeLiaProgress progress)
            {
                progress.Status = "Loading images...";
                progress.Style = ProgressBarStyle.Continuous;

                progress.MaxBarSize = ZendeLiaImages.Where(i => i.ImageSize == _imageSize).Count();
                foreach (ZendeLiaImage image in ZendeLiaImages.Where(i => i.ImageSize == _imageSize))
                {
                    try
                    {
                        this.InvokeEx(x => listView.LargeImageList.Images.Add(image.ImageName, image.ImageData));
                        this.InvokeEx(x => listView.Items.Add(image.ImageName.Substring(0, image.ImageName.LastIndexOf('_')), listView.LargeImageList.Images.IndexOfKey(image.ImageName)));
                    }
                    catch (Exception ex)
                    {
                        ErrorHandler.Show("An error occurred while loading images", ex);
                    }
                    // The cancel check runs before Increment, so a cancelled pass stops without
                    // counting the current image.
                    if (!progress.Continue)
                    {
                        return;
                    }
                    progress.Increment();
                }
            });
            {
                // This block runs whether or not loading was cancelled, so the list always
                // reappears with no selection.
                listView.SelectedItems.Clear();
                listView.Visible = true;
                listView.Focus();
            }
        }

        private void listView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A left double-click on a selected item acts as OK. A double-click on empty space,
            // with nothing selected, does nothing.
            if (e.Button == MouseButtons.Left && listView.SelectedItems.Count > 0)
            {
                btnOK_Click(null, new EventArgs());
            }
        }

        /// <summary>
        /// Refreshes the shared cache at the current static size. The old container is emptied
        /// before it is replaced, so any holder of the old reference sees it empty. On failure the
        /// cache is set to null, so the next Shown tries the fetch again.
        /// </summary>
        public static void PreloadBrowseImages()
        {
            if (!(ZendeLiaImages is null))
            {
                ZendeLiaImages.Clear();
            }
            if (!QuareRen.QuareRen.GetAllImages(_imageSize, out ZendeLiaImages))
            {
                ZendeLiaImages = null;
            }
        }
    }
}
