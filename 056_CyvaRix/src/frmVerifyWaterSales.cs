/*
 * Shows twenty text boxes for up to five systems water was sold to and five it was bought from,
 * each with a monthly average amount, and copies their text to and from a report. The number in
 * each name ties the parts together: txtSoldWater3 pairs with the ReportMap variable
 * "C3.SoldWater" and with the XML element VerifyData/SoldWater3. The caller builds the form, then
 * calls LoadFromReportMap to fill the boxes and, when done, SaveToReportMap, which writes the
 * boxes back to the map and then into the ReportSource XML stored in the Reports table. Clicking
 * any box sets the flag read through HasChanges. With no map, the Load handler adds an OK button
 * to the status strip.
 */
using ZendeLia;
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix {
    public partial class frmVerifyWaterSales : Form, IReportVerifyDialog {
        /// <summary>
        /// Chains with no map and int.MinValue as the report ID, so loading and saving leave every
        /// box as it is and SaveReportSource skips the database; Load then adds the OK button.
        /// </summary>
        public frmVerifyWaterSales()
            : this(null, int.MinValue) {
        }
        /// <summary>
        /// Source and target of the twenty values; null turns LoadFromReportMap and the map half of
        /// SaveToReportMap into no-ops.
        /// </summary>
        ReportMap _map = null;
        /// <summary>
        /// int.MinValue marks "no stored report"; SaveReportSource only touches the database when
        /// this differs from it.
        /// </summary>
        int _reportID = int.MinValue;
        /// <summary>
        /// Set by txtUpdated and never cleared inside this form; only the HasChanges setter can
        /// reset it.
        /// </summary>
        bool _hasChanges = false;

        // these will need changed for each report
        private string reportName = "GA Groundwater Withdrawal";
        /// <summary>
        /// Reports whether any of the twenty boxes has been clicked since the flag was last
        /// cleared, not whether any text actually differs from what was loaded.
        /// </summary>
        public bool HasChanges { 
            get {
                return _hasChanges;
            }
            set {

                _hasChanges = value;
            }
        }

        /// <summary>
        /// InitializeComponent has to run before the Click wiring below, because it is what creates
        /// the text boxes the handlers attach to. The map and ID are only stored here; nothing is
        /// read until LoadFromReportMap is called.
        /// </summary>
        public frmVerifyWaterSales(ReportMap Map, int ReportID) {
            InitializeComponent();
            
            // Inside this form only btnOK_Click changes this to OK.
            this.DialogResult = DialogResult.None;

            // wire up events
            txtSoldPWSID1.Click += new EventHandler(txtUpdated);
            txtSoldPWSID2.Click += new EventHandler(txtUpdated);
            txtSoldPWSID3.Click += new EventHandler(txtUpdated);
            txtSoldPWSID4.Click += new EventHandler(txtUpdated);
            txtSoldPWSID5.Click += new EventHandler(txtUpdated);
            txtSoldWater1.Click += new EventHandler(txtUpdated);
            txtSoldWater2.Click += new EventHandler(txtUpdated);
            txtSoldWater3.Click += new EventHandler(txtUpdated);
            txtSoldWater4.Click += new EventHandler(txtUpdated);
            txtSoldWater5.Click += new EventHandler(txtUpdated);
            txtPurchasedPWSID1.Click += new EventHandler(txtUpdated);
            txtPurchasedPWSID2.Click += new EventHandler(txtUpdated);
            txtPurchasedPWSID3.Click += new EventHandler(txtUpdated);
            txtPurchasedPWSID4.Click += new EventHandler(txtUpdated);
            txtPurchasedPWSID5.Click += new EventHandler(txtUpdated);
            txtPurchasedWater1.Click += new EventHandler(txtUpdated);
            txtPurchasedWater2.Click += new EventHandler(txtUpdated);
            txtPurchasedWater3.Click += new EventHandler(txtUpdated);
            txtPurchasedWater4.Click += new EventHandler(txtUpdated);
            txtPurchasedWater5.Click += new EventHandler(txtUpdated);

            // Kept for LoadFromReportMap and SaveToReportMap; the constructor itself reads nothing
            // from it.
            _map = Map;
            _reportID = ReportID;
        }

        /// <summary>
        /// Runs when the form first loads; with no map, the form gets its own OK button so it can
        /// be closed with an OK result.
        /// </summary>
        private void frmVerifyComments_Load(object sender, EventArgs e) {
            if (_map == null) {
                ToolStripButton btnOK = new ToolStripButton();
                btnOK.Name = "btnOK";
                // load image from resx
                btnOK.Image = ZendeLia.SharedResources.Properties.Resources.OK_16x;
                // The button shows only the image and is pushed to the right end of the status
                // strip.
                btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
                btnOK.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
                btnOK.Click += new EventHandler(btnOK_Click);            
                this.statusBar_Main.Items.Add(btnOK);
                // Switching from the Table layout set in the designer lets the right-aligned
                // button sit at the end of the strip.
                this.statusBar_Main.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            }
            // Runs whether or not a map was given; reportName is a fixed string field.
            this.statusBar_Main.ZendeLia_StatusText = "Verify Water Bought or Sold - " + reportName;
            // Runs after the branch above, so the strip always ends with the Flow layout, whether
            // or not the button was added.
            this.statusBar_Main.LayoutStyle = ToolStripLayoutStyle.Flow;
        }

        /// <summary>
        /// Sets the result before closing, so a caller that shows the form with ShowDialog sees
        /// DialogResult.OK.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e) {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Shared by all twenty boxes through their Click events. It fires on a mouse click, so a
        /// box reached and edited only with the keyboard does not set the flag.
        /// </summary>
        private void txtUpdated(object sender, EventArgs e) {
            _hasChanges = true;
        }
   
        /// <summary>
        /// Copies each map variable's Value into its box. A variable the map lacks leaves that
        /// box's current text (empty from the designer), so a report with, say, only C1 and C2
        /// variables fills the first two columns only.
        /// </summary>
        public void LoadFromReportMap() {
            if (_map != null) {   
                // The number before the dot is the column: C1 fills the first box of each row, C5
                // the fifth.
                LLDataItem d = _map.GetVariable("C1.SoldPWSID");
                if(d != null) {txtSoldPWSID1.Text = d.Value;}
                d = _map.GetVariable("C2.SoldPWSID");
                if(d != null) {txtSoldPWSID2.Text = d.Value;}
                d = _map.GetVariable("C3.SoldPWSID");
                if(d != null) {txtSoldPWSID3.Text = d.Value;}
                d = _map.GetVariable("C4.SoldPWSID");
                if(d != null) {txtSoldPWSID4.Text = d.Value;}
                d = _map.GetVariable("C5.SoldPWSID");
                if(d != null) {txtSoldPWSID5.Text = d.Value;}
                d = _map.GetVariable("C1.SoldWater");
                if(d != null) {txtSoldWater1.Text = d.Value;}
                d = _map.GetVariable("C2.SoldWater");
                if(d != null) {txtSoldWater2.Text = d.Value;}
                d = _map.GetVariable("C3.SoldWater");
                if(d != null) {txtSoldWater3.Text = d.Value;}
                d = _map.GetVariable("C4.SoldWater");
                if(d != null) {txtSoldWater4.Text = d.Value;}
                d = _map.GetVariable("C5.SoldWater");
                if(d != null) {txtSoldWater5.Text = d.Value;}
                d = _map.GetVariable("C1.PurchasedPWSID");
                if(d != null) {txtPurchasedPWSID1.Text = d.Value;}
                d = _map.GetVariable("C2.PurchasedPWSID");
                if(d != null) {txtPurchasedPWSID2.Text = d.Value;}
                d = _map.GetVariable("C3.PurchasedPWSID");
                if(d != null) {txtPurchasedPWSID3.Text = d.Value;}
                d = _map.GetVariable("C4.PurchasedPWSID");
                if(d != null) {txtPurchasedPWSID4.Text = d.Value;}
                d = _map.GetVariable("C5.PurchasedPWSID");
                if(d != null) {txtPurchasedPWSID5.Text = d.Value;}
                d = _map.GetVariable("C1.PurchasedWater");
                if(d != null) {txtPurchasedWater1.Text = d.Value;}
                d = _map.GetVariable("C2.PurchasedWater");
                if(d != null) {txtPurchasedWater2.Text = d.Value;}
                d = _map.GetVariable("C3.PurchasedWater");
                if(d != null) {txtPurchasedWater3.Text = d.Value;}
                d = _map.GetVariable("C4.PurchasedWater");
                if(d != null) {txtPurchasedWater4.Text = d.Value;}
                d = _map.GetVariable("C5.PurchasedWater");
                if(d != null) {txtPurchasedWater5.Text = d.Value;}
            }
        }
        
        /// <summary>
        /// Mirror of LoadFromReportMap: each box's text goes into the Value of the matching map
        /// variable, and a variable the map lacks is skipped rather than created.
        /// </summary>
        public void SaveToReportMap() {
            if (_map != null) {
                LLDataItem d = _map.GetVariable("C1.SoldPWSID");
                if(d != null) { d.Value = txtSoldPWSID1.Text; }
                d = _map.GetVariable("C2.SoldPWSID");
                if(d != null) { d.Value = txtSoldPWSID2.Text; }
                d = _map.GetVariable("C3.SoldPWSID");
                if(d != null) { d.Value = txtSoldPWSID3.Text; }
                d = _map.GetVariable("C4.SoldPWSID");
                if(d != null) { d.Value = txtSoldPWSID4.Text; }
                d = _map.GetVariable("C5.SoldPWSID");
                if(d != null) { d.Value = txtSoldPWSID5.Text; }
                d = _map.GetVariable("C1.SoldWater");
                if(d != null) { d.Value = txtSoldWater1.Text; }
                d = _map.GetVariable("C2.SoldWater");
                if(d != null) { d.Value = txtSoldWater2.Text; }
                d = _map.GetVariable("C3.SoldWater");
                if(d != null) { d.Value = txtSoldWater3.Text; }
                d = _map.GetVariable("C4.SoldWater");
                if(d != null) { d.Value = txtSoldWater4.Text; }
                d = _map.GetVariable("C5.SoldWater");
                if(d != null) { d.Value = txtSoldWater5.Text; }
                d = _map.GetVariable("C1.PurchasedPWSID");
                if(d != null) { d.Value = txtPurchasedPWSID1.Text; }
                d = _map.GetVariable("C2.PurchasedPWSID");
                if(d != null) { d.Value = txtPurchasedPWSID2.Text; }
                d = _map.GetVariable("C3.PurchasedPWSID");
                if(d != null) { d.Value = txtPurchasedPWSID3.Text; }
                d = _map.GetVariable("C4.PurchasedPWSID");
                if(d != null) { d.Value = txtPurchasedPWSID4.Text; }
                d = _map.GetVariable("C5.PurchasedPWSID");
                if(d != null) { d.Value = txtPurchasedPWSID5.Text; }
                d = _map.GetVariable("C1.PurchasedWater");
                if(d != null) { d.Value = txtPurchasedWater1.Text; }
                d = _map.GetVariable("C2.PurchasedWater");
                if(d != null) { d.Value = txtPurchasedWater2.Text; }
                d = _map.GetVariable("C3.PurchasedWater");
                if(d != null) { d.Value = txtPurchasedWater3.Text; }
                d = _map.GetVariable("C4.PurchasedWater");
                if(d != null) { d.Value = txtPurchasedWater4.Text; }
                d = _map.GetVariable("C5.PurchasedWater");
                if(d != null) { d.Value = txtPurchasedWater5.Text; }
            }
            // Called outside the map check, so the stored XML is updated even when there is no
            // map, as long as a report ID was given.
            SaveReportSource();
        }

        /// <summary>
        /// Reads this report's ReportSource, writes the twenty box texts into matching elements
        /// under CyvaRix/Data/VerifyData, and saves the whole document back over the old one in the
        /// same Reports row.
        /// </summary>
        private void SaveReportSource() {
            // With the int.MinValue sentinel from the parameterless constructor, nothing is read
            // or written.
            if (_reportID != int.MinValue) {
                using (Sql sql = new Sql()) {
                    // If the connection did not open, the method ends without saving and without
                    // telling the caller.
                    if (sql != null && sql.ConnectionOpen) {
                        XmlDocument xdoc = null;
                        // The as cast yields null when the stored value is not a string, for
                        // example when the row is missing; the null check below then skips the
                        // whole update.
                        string xml = sql.DeserializeObject("SELECT ReportSource FROM Reports WHERE ReportID = @id", new SqlParams("@id", _reportID, SqlDbType.Int)) as string;
                        if (xml != null) {
                            XmlDocument tmp = new XmlDocument();
                            // XmlDocument.LoadXml throws an XmlException on text that is not
                            // well-formed XML, and nothing here catches it, so it reaches the
                            // caller of SaveToReportMap.
                            tmp.LoadXml(xml);
                            if (tmp != null) {
                                xdoc = tmp;
                            }
                        }
                        if (xdoc != null) {
                            XmlNode node = null;
                            
                            // Only elements that already exist under CyvaRix/Data/VerifyData are
                            // updated. A missing element is not created, so that value is silently
                            // left out of the stored definition.
                            node = xdoc.SelectSingleNode("CyvaRix/Data/VerifyData/SoldPWSID1");
                            if (node != null) {
                                node.InnerText = txtSoldPWSID1.Text;
                            }
                            node = xdoc.SelectSingleNode("CyvaRix/Data/VerifyData/SoldPWSID2");
                            if (node != null) {
                                node.InnerText = txtSoldPWSID2.Text;
                            }
                            node = xdoc.SelectSingleNode("CyvaRix/Data/VerifyData/SoldPWSID3");
                            if (node != null) {
                                node.InnerText = txtSoldPWSID3.Text;
                            }
                            node = xdoc.SelectSingleNode("CyvaRix/Data/VerifyData/SoldPWSID4");
                            if (node != null) {
                                node.InnerText = txtSoldPWSID4.Text;
                            }
                            node = xdoc.SelectSingleNode("CyvaRix/Data/VerifyData/SoldPWSID5");
                            if (node != null) {
                                node.InnerText = txtSoldPWSID5.Text;
                            }
                            node = xdoc.SelectSingleNode("CyvaRix/Data/VerifyData/SoldWater1");
                            if (node != null) {
                                node.InnerText = txtSoldWater1.Text;
                            }
                            node = xdoc.SelectSingleNode("CyvaRix/Data/VerifyData/SoldWater2");
                            if (node != null) {
                                node.InnerText = txtSoldWater2.Text;
                            }
                            node = xdoc.SelectSingleNode("CyvaRix/Data/VerifyData/SoldWater3");
                            if (node != null) {
                                node.InnerText = txtSoldWater3.Text;
                            }
                            node = xdoc.SelectSingleNode("CyvaRix/Data/VerifyData/SoldWater4");
                            if (node != null) {
                                node.InnerText = txtSoldWater4.Text;
                            }
                            node = xdoc.SelectSingleNode("CyvaRix/Data/VerifyData/SoldWater5");
                            if (node != null) {
                                node.InnerText = txtSoldWater5.Text;
                            }
                            node = xdoc.SelectSingleNode("CyvaRix/Data/VerifyData/PurchasedPWSID1");
                            if (node != null) {
                                node.InnerText = txtPurchasedPWSID1.Text;
                            }
                            node = xdoc.SelectSingleNode("CyvaRix/Data/VerifyData/PurchasedPWSID2");
                            if (node != null) {
                                node.InnerText = txtPurchasedPWSID2.Text;
                            }
                            node = xdoc.SelectSingleNode("CyvaRix/Data/VerifyData/PurchasedPWSID3");
                            if (node != null) {
                                node.InnerText = txtPurchasedPWSID3.Text;
                            }
                            node = xdoc.SelectSingleNode("CyvaRix/Data/VerifyData/PurchasedPWSID4");
                            if (node != null) {
                                node.InnerText = txtPurchasedPWSID4.Text;
                            }
                            node = xdoc.SelectSingleNode("CyvaRix/Data/VerifyData/PurchasedPWSID5");
                            if (node != null) {
                                node.InnerText = txtPurchasedPWSID5.Text;
                            }
                            node = xdoc.SelectSingleNode("CyvaRix/Data/VerifyData/PurchasedWater1");
                            if (node != null) {
                                node.InnerText = txtPurchasedWater1.Text;
                            }
                            node = xdoc.SelectSingleNode("CyvaRix/Data/VerifyData/PurchasedWater2");
                            if (node != null) {
                                node.InnerText = txtPurchasedWater2.Text;
                            }
                            node = xdoc.SelectSingleNode("CyvaRix/Data/VerifyData/PurchasedWater3");
                            if (node != null) {
                                node.InnerText = txtPurchasedWater3.Text;
                            }
                            node = xdoc.SelectSingleNode("CyvaRix/Data/VerifyData/PurchasedWater4");
                            if (node != null) {
                                node.InnerText = txtPurchasedWater4.Text;
                            }
                            node = xdoc.SelectSingleNode("CyvaRix/Data/VerifyData/PurchasedWater5");
                            if (node != null) {
                                node.InnerText = txtPurchasedWater5.Text;
                            }        
                            // Replaces the entire ReportSource of this one report, so any other
                            // data in the document is saved back exactly as it was read.
                            string sql1 = "UPDATE Reports SET ReportSource = @source WHERE ReportID = @id";
                            // The edited document goes out as its OuterXml string, declared as
                            // VarBinary, with the report ID as an Int parameter.
                            SqlParams _params1 = new SqlParams(new ZendeLiaSqlParam[]{
                                new ZendeLiaSqlParam("@source", xdoc.OuterXml, SqlDbType.VarBinary, true),
                                new ZendeLiaSqlParam("@id", _reportID, SqlDbType.Int, false)
                            });
                            
                            // Runs on the same connection the XML was read from, before the using
                            // block disposes it.
                            sql.Execute(sql1, _params1);
                        }
                    }
                }
            }
        }
    }
}
