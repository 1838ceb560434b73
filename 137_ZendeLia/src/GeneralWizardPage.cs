/*
 * Lets the user edit a ZendeLiaChart's general settings (facility, name, data type, display
 * decimals, undated values) and pick a series view type from captioned images, while the chart
 * itself acts as a live preview. Load copies the chart's current settings into the editors, sizes
 * the splitter from a stored percentage, and builds an image collection whose positions are
 * recorded in m_imgCache against their ViewType. Each editor's change handler writes its value
 * straight back to the chart and calls RefreshChart. The read-only properties expose the editor
 * values to the caller, and the cached images are disposed in the designer part's Dispose.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraCharts.Wizard;
using DevExpress.XtraCharts.Native;
using DevExpress.XtraCharts;
using System.Windows.Forms;

namespace ZendeLia
{
    public partial class GeneralWizardPage : WizardControlBase
    {
        /// <summary>
        /// Chart name at load time, so that re-entering the chart's own name, in any letter case,
        /// is not reported as already in use.
        /// </summary>
        private string m_originalName = "";
        /// <summary>
        /// Data type at load time; the type-change handler uses it to refuse switching to Hourly.
        /// </summary>
        private ChartDataType m_originalChartType;

        private ChartImageListBoxContainer m_imageListBoxContainer = new ChartImageListBoxContainer();
        /// <summary>
        /// Maps an image's position in the image collection to its view type and image; the
        /// apply-changes handler looks views up by the clicked item's index.
        /// </summary>
        private Dictionary<int, KeyValuePair<ViewType, Image>> m_imgCache = new Dictionary<int, KeyValuePair<ViewType, Image>>();

        /// <summary>
        /// Splitter position as a percentage of the page width; with the default 43 on a 725-pixel
        /// page, Load places the splitter at (int)(725 * 0.43) = 311.
        /// </summary>
        private double m_splitterPercentage = 43;

        public double SplitterPercentage
        {
            get => m_splitterPercentage;
            set => m_splitterPercentage = value;
        }

        public string Facility => txtFacility.Text;

        public string ChartName => txtChartName.Text;

        /// <summary>
        /// Casts the selected position rather than the item, so it gives the right value only while
        /// the enum's values run 0, 1, 2 and so on in the order Load adds them.
        /// </summary>
        public ChartDataType ChartType => (ChartDataType)cmbChartDataType.SelectedIndex;

        public int Decimals => Convert.ToInt32(nupdnDecimals.EditValue);

        public bool UseUndatedValues => chkUseUndatedValues.Checked;

        public int NumUndatedValues => Convert.ToInt32(nupdnNumUndatedValues.EditValue);

        public GeneralWizardPage()
        {
            InitializeComponent();
            Dock = DockStyle.Fill;
        }

        private void GeneralWizardPage_Load(object sender, EventArgs e)
        {
            txtFacility.Text = dataFacility.FacilityName(chart.FacDir);
            m_originalName = chart.ChartName;
            txtChartName.Text = chart.ChartName;

            m_originalChartType = chart.ChartDataType;
            cmbChartDataType.Properties.Items.Clear();
            // Items are added in Enum.GetValues order, which ChartType relies on when it converts
            // the selected index back to a value.
            foreach (Enum item in Enum.GetValues(typeof(ChartDataType)))
            {
                cmbChartDataType.Properties.Items.Add(item);
            }
            cmbChartDataType.SelectedItem = chart.ChartDataType;

            nupdnDecimals.Value = chart.Decimals;

            chkUseUndatedValues.Checked = chart.UseUndatedValues;
            nupdnNumUndatedValues.EditValue = chart.NumUndatedValues;
            // The count editor accepts input only while undated values are on; the checkbox's
            // Click handler keeps the two in step.
            nupdnNumUndatedValues.Enabled = chkUseUndatedValues.Checked;

            splitContainer.SplitterPosition = (int)(Width * (m_splitterPercentage / 100));

            ImageCollection imgCollection = new ImageCollection();
            using (SolidBrush brush = new SolidBrush(Color.Black))
            {
                using (StringFormat format = new StringFormat(StringFormatFlags.NoClip))
                {
                    format.Alignment = StringAlignment.Center;
                    foreach (ViewType viewType in Enum.GetValues(typeof(ViewType)))
                    {
                        // These view types get no image and no cache entry, so they cannot be
                        // picked.
                        if (viewType == ViewType.ScatterLine ||
                            viewType == ViewType.Stock ||
                            viewType == ViewType.CandleStick ||
                            viewType == ViewType.RadarRangeArea ||
                            viewType == ViewType.ScatterRadarLine ||
                            viewType == ViewType.PolarPoint ||
                            viewType == ViewType.PolarLine ||
                            viewType == ViewType.PolarArea ||
                            viewType == ViewType.PolarRangeArea ||
                            viewType == ViewType.ScatterPolarLine ||
                            viewType == ViewType.RangeBar ||
                            viewType == ViewType.SideBySideRangeBar ||
                            viewType == ViewType.RangeArea ||
                            viewType == ViewType.RangeArea3D ||
                            viewType == ViewType.Gantt ||
                            viewType == ViewType.SideBySideGantt)
                            continue;

                        using (Series series = new Series(viewType.ToString(), viewType))
                        {
                            Image defaultViewImage = ImageResourcesUtils.GetImageFromResources(series.View, SeriesViewImageType.Small);
                            // The collection adopts the size of the first image and is reset
                            // whenever a later default image differs in size.
                            if (imgCollection.ImageSize != defaultViewImage.Size)
                                imgCollection.ImageSize = defaultViewImage.Size;

                            string caption = SeriesViewFactory.GetStringID(viewType);
                            PutCaptionOnImage(defaultViewImage, caption, brush, format);
                            // The key is taken before AddImage, so it equals the index the new
                            // image will occupy: the first type kept gets 0, the next 1, and
                            // skipped types leave no gaps.
                            m_imgCache.Add(imgCollection.Images.Count, new KeyValuePair<ViewType, Image>(viewType, defaultViewImage));
                            imgCollection.AddImage(defaultViewImage);
                        }
                    }
                }
            }

            m_imageListBoxContainer.OnApplyChanges += imageListBoxContainer_OnApplyChanges;

            tabPageChartType.Controls.Add(m_imageListBoxContainer);
            m_imageListBoxContainer.Initialize(imgCollection);
        }

        /// <summary>
        /// Stores the position as a percentage so Load can reapply it at another width; for
        /// example, 368 of 725 pixels gives about 50.76.
        /// </summary>
        private void splitContainer_SplitterMoved(object sender, EventArgs e)
        {
            m_splitterPercentage = (splitContainer.SplitterPosition / (double)splitContainer.Width) * 100;
        }

        /// <summary>
        /// Cancelling stops the preview chart from highlighting objects under the mouse.
        /// </summary>
        private void chart_ObjectHotTracked(object sender, HotTrackEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// Cancelling stops clicks on the preview from selecting chart objects.
        /// </summary>
        private void chart_ObjectSelected(object sender, HotTrackEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// Draws the caption in a strip along the bottom of the image. For a 100x100 image the
        /// strip starts at (2.5, 82.5) and measures 95x15, and the clip keeps an oversized caption
        /// from spilling onto the picture.
        /// </summary>
        private void PutCaptionOnImage(Image image, string caption, Brush brush, StringFormat format)
        {
            using (Graphics graph = Graphics.FromImage(image))
            {
                GraphicsUnit units = GraphicsUnit.Pixel;
                RectangleF bounds = image.GetBounds(ref units);
                RectangleF captionBounds = new RectangleF();
                captionBounds.Location = new PointF(bounds.Width * 0.025f, bounds.Height * 0.825f);
                captionBounds.Size = new SizeF(bounds.Width * 0.95f, bounds.Height * 0.15f);
                Font font = GetCaptionFont(caption, captionBounds, graph);
                if (font != null)
                {
                    using (font)
                    {
                        graph.SetClip(captionBounds);
                        graph.DrawString(caption, font, brush, captionBounds, format);
                    }
                }
            }
        }

        /// <summary>
        /// Tries sizes from 14 down to 7.5 in half-point steps and returns the first font that is
        /// narrower than 90% of the bounds and no taller than them. Each rejected font is disposed;
        /// if none fits, a 7-point font is returned. The caller owns the returned font.
        /// </summary>
        Font GetCaptionFont(string caption, RectangleF textBounds, Graphics gr)
        {
            float emSize = 14;
            for (; emSize > 7; emSize -= 0.5f)
            {
                Font font = CreateFont(emSize);
                SizeF size = gr.MeasureString(caption, font);
                if (size.Width < textBounds.Width * 0.9f &&
                    size.Height <= textBounds.Height)
                    return font;
                font.Dispose();
            }
            return CreateFont(emSize);
        }

        Font CreateFont(float emSize)
        {
            return new Font("Tahoma", emSize);
        }

        /// <summary>
        /// Indexes missing from the cache are ignored; otherwise every series switches to the
        /// chosen view, and a double-click also moves the wizard on.
        /// </summary>
        private void imageListBoxContainer_OnApplyChanges(object sender, ChartImageItemClickedArgs e)
        {
            if (m_imgCache.ContainsKey(e.ItemIndex))
            {
                foreach (Series series in chart.Series)
                    series.ChangeView(m_imgCache[e.ItemIndex].Key);

                if (e.DoubleClicked)
                    ((WizardFormBase)ParentForm).SelectNextPage();
            }
        }

        private void txtSecurityFacility_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // A null row means nothing was chosen, and the facility text and the chart's directory
            // stay as they were.
            DataRow drow = new dataFacility(txtFacility.Text).GetSelectedItem(this);
            if (drow != null)
            {
                txtFacility.Text = drow["FacName"] as string;
                chart.FacDir = drow["Directory"] as string;
            }
        }

        private void txtChartName_TextChanged(object sender, EventArgs e)
        {
            // The old error is cleared first, so it disappears as soon as the text changes.
            errorProvider.SetError(txtChartName, null);

            if (!m_originalName.EqualsNoCase(txtChartName.Text))
                using (Sql sql = new Sql())
                {
                    if (sql != null && sql.ConnectionOpen)
                    {
                        // Runs on every keystroke that differs from the original name; any row
                        // found means the name is taken.
                        string sqlStr = "SELECT 1 FROM Charts WHERE ChartName = @chartName";
                        if (sql.ExecuteScalar(sqlStr, new SqlParams("@chartName", txtChartName.Text)) != null)
                            errorProvider.SetError(txtChartName, "Name already in use");
                    }
                }
        }

        private void cmbChartType_EditValueChanging(object sender, ChangingEventArgs e)
        {
            errorProvider.SetError(cmbChartDataType, null);

            // Switching to Hourly is refused only when the original type comes after Hourly in
            // enum order; a cancelled change keeps the old value and leaves the chart untouched.
            e.Cancel = m_originalChartType > ChartDataType.Hourly && (ChartDataType)e.NewValue == ChartDataType.Hourly;
            if (e.Cancel)
            {
                errorProvider.SetError(cmbChartDataType, "Cannot set type to Hourly");
                return;
            }

            chart.ChartDataType = (ChartDataType)e.NewValue;
            chart.RefreshChart();
        }

        private void nupdnDecimals_ValueChanged(object sender, EventArgs e)
        {
            // Convert.ToInt32 rounds the decimal value, but the editor's mask and IsFloatValue =
            // false already keep it to whole numbers.
            chart.Decimals = Convert.ToInt32(nupdnDecimals.Value);
            chart.RefreshChart();
        }

        private void chkUseUndatedValues_Click(object sender, EventArgs e)
        {
            chart.UseUndatedValues = chkUseUndatedValues.Checked;
            nupdnNumUndatedValues.Enabled = chkUseUndatedValues.Checked;
            chart.RefreshChart();
        }

        private void nupdnNumUndatedValues_ValueChanged(object sender, EventArgs e)
        {
            chart.NumUndatedValues = Convert.ToInt32(nupdnNumUndatedValues.Value);
            chart.RefreshChart();
        }
    }
}
