/*
 * Edits the GeneralProperties block of a report's XML: page size percentage, X/Y page offsets and
 * a linked "page 7" report. LoadData copies node text into the text boxes and builds Pg7 from the
 * stored ID, facility, name and editor; UpdateData writes the boxes and Pg7 back, but only into
 * nodes that already exist and never creates missing ones. Pg7 is the state shared by loading, the
 * picker button, Clear and saving. Text changes mark the dialog dirty, except while IsLoadingData
 * is set during LoadData.
 */
using ZendeLia;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
    public partial class frmGeneralProperties : baseReportDialog
    {
        /// <summary>
        /// When this is null, UpdateData blanks the Page7 ID, editor and name nodes rather than
        /// leaving an old reference in the document.
        /// </summary>
        private ReportItem Pg7 = null;

        public frmGeneralProperties()
        {
            InitializeComponent();

            // Any edit to these four boxes goes through OnUpdate, including text set in code by
            // LoadData, Clear or the picker.
            txtAdjustPage_Size.TextChanged += new System.EventHandler(this.OnUpdate);
            txtAdjustPage_X.TextChanged += new System.EventHandler(this.OnUpdate);
            txtAdjustPage_Y.TextChanged += new System.EventHandler(this.OnUpdate);
            atbPage7ReportName.TextChanged += new System.EventHandler(this.OnUpdate);
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Setting Text below raises TextChanged, so this flag stops OnUpdate from marking
                // the freshly loaded values as user edits.
                IsLoadingData = true;
                XmlNode GeneralProperty = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
                if (GeneralProperty != null)
                {
                    this.txtAdjustPage_Size.Text = GeneralProperty.SelectNodeTextOrReportError("PageSizePercent");
                    this.txtAdjustPage_X.Text = GeneralProperty.SelectNodeTextOrReportError("PageXOffset");
                    this.txtAdjustPage_Y.Text = GeneralProperty.SelectNodeTextOrReportError("PageYOffset");

                    string ReportID = GeneralProperty.SelectNodeTextOrReportError("Page7ReportID");
                    string FacName = ReportSource.SelectNodeTextOrReportError("CyvaRix/Properties/AssignedFacility");
                    string ReportName = GeneralProperty.SelectNodeTextOrReportError("Page7ReportName");
                    string ReportEditor = GeneralProperty.SelectNodeTextOrReportError("Page7ReportEditor");
                    int id;
                    // The return value is ignored, so an empty or non-numeric ID leaves id at 0;
                    // for example "" gives 0 and "42" gives 42.
                    int.TryParse(ReportID, out id);
                    // The description is passed as an empty string, and UpdateData never writes a
                    // description back.
                    Pg7 = new ReportItem(id, FacName, ReportName, "", ReportEditor);
                    atbPage7ReportName.Text = Pg7.Name;
                }
                // The flag is cleared even when the GeneralProperties node was missing, so later
                // edits count as changes again.
                IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode GeneralProperty = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
                if (GeneralProperty != null)
                {
                    XmlNode Element = GeneralProperty.SelectSingleNode("PageSizePercent");
                    if (Element != null)
                    {
                        // Percent signs are stripped, so "85%" is stored as "85"; the X and Y
                        // offsets are stored exactly as typed.
                        Element.InnerText = txtAdjustPage_Size.Text.Replace("%", string.Empty);
                    }

                    Element = GeneralProperty.SelectSingleNode("PageXOffset");
                    if (Element != null)
                    {
                        Element.InnerText = txtAdjustPage_X.Text;
                    }

                    Element = GeneralProperty.SelectSingleNode("PageYOffset");
                    if (Element != null)
                    {
                        Element.InnerText = txtAdjustPage_Y.Text;
                    }

                    if (Pg7 != null)
                    {
                        Element = GeneralProperty.SelectSingleNode("Page7ReportID");
                        if (Element != null)
                        {
                            Element.InnerText = Pg7.ID.ToString();
                        }
                        Element = GeneralProperty.SelectSingleNode("Page7ReportEditor");
                        if (Element != null)
                        {
                            Element.InnerText = Pg7.Editor;
                        }
                        Element = GeneralProperty.SelectSingleNode("Page7ReportName");
                        if (Element != null)
                        {
                            Element.InnerText = Pg7.Name;
                        }
                    }
                    else
                    {
                        // This branch runs after Clear or when LoadData never ran, so the stored
                        // link to a report is emptied.
                        Element = GeneralProperty.SelectSingleNode("Page7ReportID");
                        if (Element != null)
                        {
                            Element.InnerText = "";
                        }
                        Element = GeneralProperty.SelectSingleNode("Page7ReportEditor");
                        if (Element != null)
                        {
                            Element.InnerText = "";
                        }
                        Element = GeneralProperty.SelectSingleNode("Page7ReportName");
                        if (Element != null)
                        {
                            Element.InnerText = "";
                        }
                    }
                }
            }
            // The same document instance is returned after in-place edits; a null input comes back
            // as null.
            return ReportSource;
        }

        /// <summary>
        /// Each Text assignment raises TextChanged, so OnUpdate runs and sets IsDirty unless
        /// IsLoadingData is set at that moment.
        /// </summary>
        public override void Clear()
        {
            txtAdjustPage_Size.Text = null;
            txtAdjustPage_X.Text = null;
            txtAdjustPage_Y.Text = null;
            atbPage7ReportName.Text = null;
            Pg7 = null;
        }

        /// <summary>
        /// Opens a report selection through dataReporting and replaces Pg7 with the chosen row's
        /// ReportID, FacName, ReportName, Description and Editor columns; ReportID must hold an int
        /// for the cast to succeed. A null row leaves everything unchanged, and exceptions are
        /// caught here without a message.
        /// </summary>
        private void atbPage7ReportName_OnButtonClick(object sender, EventArgs e)
        {
            try
            {
                dataBaseClass DataBase = new dataReporting(null);
                System.Data.DataRow dataItem = DataBase.GetSelectedItem(null, null);
                if (dataItem != null)
                {
                    Pg7 = new ReportItem((int)dataItem["ReportID"], dataItem["FacName"] as string, dataItem["ReportName"] as string, dataItem["Description"] as string, dataItem["Editor"] as string);
                    // Setting the text raises TextChanged, which marks the dialog dirty through
                    // OnUpdate.
                    atbPage7ReportName.Text = Pg7.Name;
                }
            }
            catch (Exception exp)
            {
                // do nothing
            }
        }

        /// <summary>
        /// Only flips IsDirty to true; nothing here resets it to false.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            if (!IsLoadingData)
                IsDirty = true;
        }
    }
}
