/*
 * Edits one column pair of a report: a facility, location and parameter choice, two header texts
 * and a decimal count, kept under the C11 and C12 nodes of the report XML. LoadData fills the
 * controls while IsLoadingData is raised, so the handlers attached in the constructor do not mark
 * the dialog dirty during loading. Afterwards, any change to the location box, either header or
 * the decimal count sets IsDirty through OnUpdate. UpdateData writes _flp, the headers and the
 * decimal count back into the same document, and Clear, also called by Reset, blanks every field.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmColumnGeneral6 : baseReportDialog
    {

        #region INIT
        /// <summary>
        /// Wiring after InitializeComponent keeps control setup in the designer code from calling
        /// OnUpdate.
        /// </summary>
        public frmColumnGeneral6()
        {
            InitializeComponent();
            atbLocationParameter.TextChanged += new EventHandler(OnUpdate);

            txtHeader1.TextChanged += new EventHandler(OnUpdate);
            txtHeader2.TextChanged += new EventHandler(OnUpdate);
            nupdnDecimal.ValueChanged += new EventHandler(OnUpdate);
        }
        #endregion

        #region LOAD DATA
        /// <summary>
        /// With a null document nothing changes. The captions are fixed strings assigned on every
        /// load, replacing the designer defaults.
        /// </summary>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // This is set before the controls are filled so the TextChanged and ValueChanged
                // events fired by these assignments leave IsDirty untouched. It is reset once the
                // block ends.
                IsLoadingData = true;

                lblColumn.Text = "Parameter, Ammonia";
                lblColumnDesc.Text = "\"Ammonia - mg/l\"";

                XmlNode col = null;

                // C11 supplies the location choice, the first header and the decimal count. If the
                // node is absent, those controls and _flp keep their previous values.
                col = ReportSource.SelectSingleNode("CyvaRix/Data/C11");
                if (col != null)
                {
                    // The text box only displays FLP.ToString(). UpdateData saves the fields of
                    // _flp, not this text.
                    _flp = new FLP(col.SelectNodeTextOrReportError("FacName"), col.SelectNodeTextOrReportError("LocName"), col.SelectNodeTextOrReportError("ParName"));
                    atbLocationParameter.Text = _flp.ToString();

                    txtHeader1.Text = col.SelectNodeTextOrReportError("Header");
                    
                    int tmpNum = 0;
                    // When the Decimal text is missing or is not an integer, the value falls back
                    // to 0. A number that parses but lies outside 0..10 is held to that range.
                    bool intSuccess = int.TryParse(col.SelectNodeTextOrReportError("Decimal"), out tmpNum);
                    if (intSuccess == true)
                    {
                        // For example, "12" becomes 10 and "-1" becomes 0, with Minimum left at
                        // the NumericUpDown default of 0. An out-of-range value assigned directly
                        // to Value would throw ArgumentOutOfRangeException.
                        nupdnDecimal.Value = Math.Max(nupdnDecimal.Minimum, Math.Min(nupdnDecimal.Maximum, tmpNum));
                    }
                    else
                    {
                        nupdnDecimal.Value = 0;
                    }
                }

                // Only the header of C12 is read here. Its location and decimal fields are still
                // overwritten on save from the same _flp and decimal count as C11.
                col = ReportSource.SelectSingleNode("CyvaRix/Data/C12");
                if (col != null)
                {
                    txtHeader2.Text = col.SelectNodeTextOrReportError("Header");
                }

                IsLoadingData = false;
            }
           
        }
        #endregion

        #region UPDATE DATA
        /// <summary>
        /// Mutates the passed document and returns that same instance, or null for a null input.
        /// Fields are written only where the column and child node already exist. Nothing missing
        /// is created.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {

            if (ReportSource != null)
            {
                XmlNode col = ReportSource.SelectSingleNode("CyvaRix/Data/C11");
                string[] tmpFLP = atbLocationParameter.Text.Split(':');
                XmlNode tmpFld = null;

                if (col != null)
                {
                    tmpFld = col.SelectSingleNode("FacName");
                    if (tmpFld != null)
                    {
                        tmpFld.InnerText = _flp.FacName;
                    }

                    tmpFld = col.SelectSingleNode("LocName");
                    if (tmpFld != null)
                    {
                        tmpFld.InnerText = _flp.LocName;
                    }

                    tmpFld = col.SelectSingleNode("ParName");
                    if (tmpFld != null)
                    {
                        tmpFld.InnerText = _flp.ParName;
                    }

                    tmpFld = col.SelectSingleNode("Header");
                    if (tmpFld != null)
                    {
                        tmpFld.InnerText = txtHeader1.Text;
                    }

                    tmpFld = col.SelectSingleNode("Decimal");
                    if (tmpFld != null)
                    {
                        // A whole number such as 2 is stored as "2", the form that int.TryParse in
                        // LoadData reads back.
                        tmpFld.InnerText = nupdnDecimal.Value.ToString();
                    }


                }
                // C12 is given the same names and decimal count as C11, so both columns follow one
                // parameter choice and differ only in their header.
                col = ReportSource.SelectSingleNode("CyvaRix/Data/C12");


                if (col != null)
                {

                    tmpFld = col.SelectSingleNode("FacName");
                    if (tmpFld != null)
                    {
                        tmpFld.InnerText = _flp.FacName;
                    }

                    tmpFld = col.SelectSingleNode("LocName");
                    if (tmpFld != null)
                    {
                        tmpFld.InnerText = _flp.LocName;
                    }

                    tmpFld = col.SelectSingleNode("ParName");
                    if (tmpFld != null)
                    {
                        tmpFld.InnerText = _flp.ParName;
                    }

                    tmpFld = col.SelectSingleNode("Header");
                    if (tmpFld != null)
                    {
                        tmpFld.InnerText = txtHeader2.Text;
                    }

                    tmpFld = col.SelectSingleNode("Decimal");
                    if (tmpFld != null)
                    {
                        tmpFld.InnerText = nupdnDecimal.Value.ToString();
                    }
                }

            }
            return ReportSource;
        }
        #endregion

        #region CLEAR DIALOG
        /// <summary>
        /// When not loading, these assignments fire the change events, so a reset that changes any
        /// field leaves the dialog marked dirty.
        /// </summary>
        public override void Clear()
        {
            _flp = new FLP();
            atbLocationParameter.Text = null;

            txtHeader1.Text = null;
            txtHeader2.Text = null;
            nupdnDecimal.Value = 0;
        }
        #endregion

        #region CONTROL EVENTS
        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // GetFLP, inherited from the base dialog, gets the current choice. A null result
            // leaves the selection as it was. Otherwise the returned FLP becomes _flp and its
            // Decimal sets the decimal count.
            FLP tmpFLP = GetFLP(_flp);
            if (tmpFLP != null)
            {
                _flp = tmpFLP;
                atbLocationParameter.Text = _flp.ToString();
                nupdnDecimal.Value = _flp.Decimal;

            }
        }
        private void btnReset_Click(object sender, EventArgs e)
        {
            Clear();
        }

        /// <summary>
        /// All four edit controls share this handler. It only sets IsDirty to true and never resets
        /// it.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            if (IsLoadingData == false)
            {
                IsDirty = true;
            }
        }
        #endregion

    }
}
