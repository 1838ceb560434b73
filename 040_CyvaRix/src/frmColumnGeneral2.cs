/*
 * Binds the Column2 section of a report's XML document to a borderless, control-box-less form.
 * LoadData fills the controls from the Column2 child nodes, UpdateData writes control values back
 * into those same nodes, and Clear or the Blank button resets everything. The facility, location
 * and parameter names are kept in the _flp field rather than read back from a text box, and
 * choosing a new one through atbLocationParameter's button also refills several neighbouring
 * fields. Every editable control is routed to OnUpdate, which sets IsDirty unless IsLoadingData is
 * set.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;


namespace CyvaRix
{
	public partial class frmColumnGeneral2 : baseReportDialog
	{

        /// <summary>
        /// Holds the chosen facility/location/parameter; UpdateData writes FacName, LocName and
        /// ParName from here, while atbLocationParameter only shows _flp.ToString() and is
        /// read-only.
        /// </summary>
        private FLP _flp = new FLP();

        //*********************************************************************
        //
        //  Constructor: frmColumnGeneral2
        //
        //*********************************************************************
        public frmColumnGeneral2()
		{
			InitializeComponent();
			// The combo lists are filled before any handler is attached below.
			LoadUnitsCombo();
            LoadSampleTypeCombo();
            LoadFrequencyCombo();

            // Handlers can only be attached once InitializeComponent has created the controls.
            atbLocationParameter.TextChanged += OnUpdate;
            txtSamplePoint.TextChanged += OnUpdate;
            txtParameter.TextChanged += OnUpdate;
            txtSampleDesc.TextChanged += OnUpdate;
            txtParDesc.TextChanged += OnUpdate;
            cmbUnits.TextChanged += OnUpdate;
            // cmbUnits and cmbFrequency are editable combos, so both typed text and a committed
            // list choice mark the dialog dirty.
            cmbUnits.SelectionChangeCommitted += OnUpdate;
            nupdnDecimal.ValueChanged += OnUpdate;
            txtSampleType.TextChanged += OnUpdate;
            cmbFrequency.TextChanged += OnUpdate;
            cmbFrequency.SelectionChangeCommitted += OnUpdate;
            txtFootnotes.TextChanged += OnUpdate;
            chkbxShowTotal.CheckedChanged += OnUpdate;

            return;
		}

        //*********************************************************************
        //
        //  Method: LoadData
        //
        //  Purpose: Loads the data form the XML data store.
        //
        //  Parameters: ReportSource : XML container for the dialog info
        //				   ItemID : Unique id for this report instance
        //
        //  Return: Nothing
        //
        //*********************************************************************
        public override void LoadData(XmlDocument ReportSource,
			int ItemID)
		{
            if (ReportSource != null)
            {
                // Assigning the controls below raises their change events; the flag keeps OnUpdate
                // from setting IsDirty for values that came from the document.
                IsLoadingData = true;

                XmlNode np;
                np = ReportSource.SelectSingleNode(@"CyvaRix/Data/Column2");
                // Without a Column2 node the controls keep their current values.
                if (np != null)
                {
                    _flp = new FLP
                    (
                        np.SelectNodeTextOrReportError(@"FacName"),
                        np.SelectNodeTextOrReportError(@"LocName"),
                        np.SelectNodeTextOrReportError(@"ParName")
                    );
                    atbLocationParameter.Text = _flp.ToString();
                    txtSamplePoint.Text = np.SelectNodeTextOrReportError(@"SamplePoint");
                    txtSampleDesc.Text = np.SelectNodeTextOrReportError(@"SampPointDesc");
                    txtParameter.Text = np.SelectNodeTextOrReportError(@"Parameter");
                    txtParDesc.Text = np.SelectNodeTextOrReportError(@"ParDesc");
                    cmbUnits.Text = np.SelectNodeTextOrReportError(@"Units");

                    int decvalue;
                    // Text that does not parse as an int, such as an empty node, falls back to 0
                    // decimals.
                    if (int.TryParse(np.SelectNodeTextOrReportError(@"Decimal"), out decvalue))
                    {
                        nupdnDecimal.Value = decvalue;
                    }
                    else
                    {
                        nupdnDecimal.Value = 0;
                    }
                    
                    txtSampleType.Text = np.SelectNodeTextOrReportError(@"SampleType");
                    cmbFrequency.Text = np.SelectNodeTextOrReportError(@"Frequency");
                    txtFootnotes.Text = np.SelectNodeTextOrReportError(@"Footnotes");
                    // Only the exact text "1" checks the box; "0", "true" or an empty node leave
                    // it unchecked.
                    chkbxShowTotal.Checked = np.SelectNodeTextOrReportError(@"ShowTotal") == "1";
                }
                IsLoadingData = false;
            }
            return;
        }

        //*********************************************************************
        //
        //  Method: UpdateData
        //
        //  Purpose: Puts the data into the XML data store.
        //
        //  Parameters: ReportSource : XML container for the dialog info
        //				   ItemID : Unique id for this report instance
        //
        //  Return: The updated XML container
        //
        //*********************************************************************
        public override XmlDocument UpdateData(XmlDocument ReportSource,
			int ItemID)
		{
			XmlNode np;

			if (ReportSource != null)
			{
				// Only existing child nodes are updated; a missing child is skipped and never
				// created, so the document's layout must already contain every field to persist
				// it.
				np = ReportSource.SelectSingleNode(@"CyvaRix/Data/Column2");
				if(np != null)
				{

					XmlNode child;

					child = np.SelectSingleNode(@"FacName");
					if(child != null)
					{
						child.InnerText = _flp.FacName;
					}

					child = np.SelectSingleNode(@"LocName");
					if(child != null)
					{
						child.InnerText = _flp.LocName;
					}

					child = np.SelectSingleNode(@"ParName");
					if(child != null)
					{
						child.InnerText = _flp.ParName;
					}

					child = np.SelectSingleNode(@"SamplePoint");
					if(child != null)
					{
						child.InnerText = txtSamplePoint.Text;
					}

                    child = np.SelectSingleNode(@"SampPointDesc");
                    if (child != null)
                    {
                        child.InnerText = txtSampleDesc.Text;
                    }

                    child = np.SelectSingleNode(@"Parameter");
					if(child != null)
					{
						child.InnerText = txtParameter.Text;
					}

                    child = np.SelectSingleNode(@"ParDesc");
                    if (child != null)
                    {
                        child.InnerText = txtParDesc.Text;
                    }

                    child = np.SelectSingleNode(@"Units");
					if(child != null)
					{
						child.InnerText = cmbUnits.Text;
					}

                    child = np.SelectSingleNode(@"Decimal");
                    if (child != null)
                    {
                        // The decimal is written with its default ToString, so a value of 3 is
                        // stored as "3", which LoadData's int.TryParse reads back.
                        child.InnerText = nupdnDecimal.Value.ToString();
                    }

                    child = np.SelectSingleNode(@"SampleType");
                    if (child != null)
                    {
                        // The sample type is saved from the free-text box; cmbSampleType itself is
                        // never persisted and only feeds this box.
                        child.InnerText = txtSampleType.Text;
                    }

                    child = np.SelectSingleNode(@"Frequency");
					if(child != null)
					{
						child.InnerText = cmbFrequency.Text;
					}

					child = np.SelectSingleNode(@"Footnotes");
					if(child != null)
					{
						child.InnerText = txtFootnotes.Text;
					}

					child = np.SelectSingleNode(@"ShowTotal");
					if(child != null)
					{
						// Written as "1" or "0" to match the exact "1" test in LoadData.
						child.InnerText = chkbxShowTotal.Checked ? @"1" : @"0";
					}
				}
            }

            return ReportSource;
		}

        //*********************************************************************
        //
        //  Method: Clear
        //
        //  Purpose: Clears out dialog box fields.
        //
        //  Parameters: Nothing.
        //
        //  Return: Nothing
        //
        //*********************************************************************
        public override void Clear()
        {
            // A fresh FLP replaces the selection so a later UpdateData writes its names rather
            // than the old ones.
            _flp = new FLP();

            // IsLoadingData is not set here, so each reset raises OnUpdate and marks the dialog
            // dirty.
            atbLocationParameter.Text = null;
            txtSamplePoint.Text = null;
            txtSampleDesc.Text = null;
            txtParameter.Text = null;
            txtParDesc.Text = null;
            cmbUnits.Text = null;
            nupdnDecimal.Value = 0;

            txtSampleType.Text = null;
            cmbSampleType.Text = null;
            // This needs at least one item in SampleTypeText; if the index actually changes,
            // cmbSampleType_SelectedIndexChanged copies the first item's text into txtSampleType,
            // so the box may not end up blank.
            cmbSampleType.SelectedIndex = 0;

            cmbFrequency.Text = null;
            txtFootnotes.Text = null;
            chkbxShowTotal.Checked = false;

            return;
        }

        private void cmbSampleType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The narrow combo acts as a picker next to txtSampleType: picking an item overwrites
            // whatever was typed there, and the change then reaches OnUpdate through
            // txtSampleType.TextChanged.
            txtSampleType.Text = cmbSampleType.Text;
        }

        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // The current selection is passed in; a null result leaves _flp and every control
            // untouched.
            FLP flp = GetFLP(_flp);
            if (flp != null)
            {
                _flp = flp;
                atbLocationParameter.Text = _flp.ToString();
                // Picking a new location/parameter overwrites the sample point, both descriptions,
                // decimals and units with that selection's values, discarding any edits already
                // made to them.
                txtSamplePoint.Text = _flp.LocName;
                txtSampleDesc.Text = _flp.LocDesc;
                txtParameter.Text = _flp.ParName;
                txtParDesc.Text = _flp.ParDesc;
                nupdnDecimal.Value = _flp.Decimal;
                cmbUnits.Text = _flp.Units;
            }

            return;
        }

        private void btnBlank_Click(object sender, EventArgs e)
        {
            // Shares the reset path with the public Clear, so it also marks the dialog dirty.
            Clear();
            return;
        }

        //*********************************************************************
        //
        //  Method: LoadUnitsCombo
        //
        //  Purpose: Loads the combo box
        //
        //  Parameters: None
        //
        //  Return: void
        //
        //*********************************************************************
        private void LoadUnitsCombo()
        {
            // Emptying the list first keeps a second call from duplicating items.
            cmbUnits.Items.Clear();
            // The unit, sample type and frequency lists all come from static arrays on
            // rptWisconsin_WasteDischLongForm.
            cmbUnits.Items.AddRange(rptWisconsin_WasteDischLongForm.UnitsText);
            return;
        }

        //*********************************************************************
        //
        //  Method: LoadSampleTypeCombo
        //
        //  Purpose: Loads the combo box
        //
        //  Parameters: None
        //
        //  Return: void
        //
        //*********************************************************************
        private void LoadSampleTypeCombo()
        {
            cmbSampleType.Items.Clear();
            cmbSampleType.Items.AddRange(rptWisconsin_WasteDischLongForm.SampleTypeText);
            return;
        }
		

        //*********************************************************************
        //
        //  Method: LoadFrequencyCombo
        //
        //  Purpose: Loads the combo box
        //
        //  Parameters: None
        //
        //  Return: void
        //
        //*********************************************************************
        private void LoadFrequencyCombo()
        {
            cmbFrequency.Items.Clear();
            cmbFrequency.Items.AddRange(rptWisconsin_WasteDischLongForm.FrequencyText);
            return;
        }

        //*********************************************************************
        //
        //  Method: OnUpdate
        //
        //  Purpose: Event Handler for control text changed events
        //
        //  Parameters: None
        //
        //  Return: void
        //
        //*********************************************************************
        private void OnUpdate(object sender, EventArgs e)
        {
            // IsDirty is only ever set to true here; nothing in this form sets it back to false.
            if (!IsLoadingData)
            {
                IsDirty = true;
            }
            return;
        }
    }
}
