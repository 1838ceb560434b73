/*
 * Edits the Reporting section of an XML report: three FLP selections (Initial, Final, PTest), each
 * with a decimal count held in a 0–10 spinner. LoadData copies the CyvaRix/Data/Reporting child
 * nodes into the fields and controls, UpdateData writes them back into the same nodes, and Clear
 * resets everything. Each read-only text box opens a selector through the base class's GetFLP when
 * clicked. All six editable controls report changes to OnUpdate, which marks the form dirty unless
 * the base class's IsLoadingData flag is set.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Data.OleDb;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmReporting : baseReportDialog
    {
		/// <summary>
		/// Current selections for each section; the click handlers and Clear replace them, and
		/// UpdateData reads their FacName, LocName and ParName back into the XML.
		/// </summary>
		private FLP _flpInitial = new FLP();
		private FLP _flpFinal = new FLP();
		private FLP _flpPTest = new FLP();

		public frmReporting()
			: base()
		{
			// Must come first, because the handlers below attach to controls that
			// InitializeComponent creates.
			this.InitializeComponent();

			// wire up events...
			atbInitialFLP.TextChanged += new EventHandler(OnUpdate);
			// Text boxes and spinners share OnUpdate, so any change to a selection or decimal
			// count counts as an edit.
			atbFinalFLP.TextChanged += new EventHandler(OnUpdate);
			atbPTestFLP.TextChanged += new EventHandler(OnUpdate);

			nupdnInitialDecimal.ValueChanged += new EventHandler(OnUpdate);
			nupdnFinalDecimal.ValueChanged += new EventHandler(OnUpdate);
			nupdnPTestDecimal.ValueChanged += new EventHandler(OnUpdate);
		}

		/// <summary>
		/// A null document leaves the form untouched. IsLoadingData stays set while controls are
		/// filled, so those programmatic changes do not set IsDirty.
		/// </summary>
		public override void LoadData(XmlDocument ReportSource, Int32 ItemID)
		{
			if (ReportSource != null)
			{
				// don't raise 'IsDirty' event for any control updates...
				this.IsLoadingData = true;

				XmlNode xnReporting = null;
				xnReporting = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");

				// Without a Reporting node the controls keep their previous contents.
				if (xnReporting != null)
				{
					String strFacName = null;
					String strLocName = null;
					String strParName = null;

					Int32 intDecimal = 0;

					//
					// Load Initial...
					//
					strFacName = xnReporting.SelectNodeTextOrReportError("InitialFacName");
					strLocName = xnReporting.SelectNodeTextOrReportError("InitialLocName");
					strParName = xnReporting.SelectNodeTextOrReportError("InitialParName");

					_flpInitial = new FLP(strFacName, strLocName, strParName);
					this.atbInitialFLP.Text = _flpInitial.ToString();

					// Missing or non-numeric text falls back to 0; for example "4" sets the
					// spinner to 4 and "abc" sets it to 0. A parsed value must lie within the
					// spinner's 0–10 range, since NumericUpDown rejects values outside
					// Minimum..Maximum.
					if (Int32.TryParse(xnReporting.SelectNodeTextOrReportError("InitialDecimal"), out intDecimal))
					{
						nupdnInitialDecimal.Value = intDecimal;
					}
					else
					{
						nupdnInitialDecimal.Value =(Decimal)0;
					}

					//
					// Load Final...
					//
					strFacName = xnReporting.SelectNodeTextOrReportError("FinalFacName");
					strLocName = xnReporting.SelectNodeTextOrReportError("FinalLocName");
					strParName = xnReporting.SelectNodeTextOrReportError("FinalParName");

					_flpFinal = new FLP(strFacName, strLocName, strParName);
					this.atbFinalFLP.Text = _flpFinal.ToString();

					if (Int32.TryParse(xnReporting.SelectNodeTextOrReportError("FinalDecimal"), out intDecimal))
					{
						nupdnFinalDecimal.Value = intDecimal;
					}
					else
					{
						nupdnFinalDecimal.Value = (Decimal)0;
					}

					//
					// Load PTest...
					//
					strFacName = xnReporting.SelectNodeTextOrReportError("PTestFacName");
					strLocName = xnReporting.SelectNodeTextOrReportError("PTestLocName");
					strParName = xnReporting.SelectNodeTextOrReportError("PTestParName");

					_flpPTest = new FLP(strFacName, strLocName, strParName);
					this.atbPTestFLP.Text = _flpPTest.ToString();

					if (Int32.TryParse(xnReporting.SelectNodeTextOrReportError("PTestDecimal"), out intDecimal))
					{
						nupdnPTestDecimal.Value = intDecimal;
					}
					else
					{
						nupdnPTestDecimal.Value = (Decimal)0;
					}
				}

				// Cleared so that later user edits mark the form dirty again.
				this.IsLoadingData = false;
			}
		}

		/// <summary>
		/// Copies the in-memory selections and spinner values into existing child nodes of the
		/// Reporting node; ItemID is not used here.
		/// </summary>
		public override XmlDocument UpdateData(XmlDocument ReportSource, Int32 ItemID)
		{
			if (ReportSource != null)
			{
				XmlNode xnReporting = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");

                if (xnReporting != null)
				{
					XmlNode xnSelect = null;

					//
					// Update Initial...
					//
					xnSelect = xnReporting.SelectSingleNode("InitialFacName");

					// Only nodes that already exist are written; a missing node is skipped, not
					// created.
					if (xnSelect != null)
					{ xnSelect.InnerText = _flpInitial.FacName; }

					xnSelect = xnReporting.SelectSingleNode("InitialLocName");

					if (xnSelect != null)
					{ xnSelect.InnerText = _flpInitial.LocName; }

					xnSelect = xnReporting.SelectSingleNode("InitialParName");

					if (xnSelect != null)
					{ xnSelect.InnerText = _flpInitial.ParName; }

                    xnSelect = xnReporting.SelectSingleNode("InitialDecimal");

					// The spinner holds whole numbers, so a value of 3 is written as "3", which
					// LoadData can parse back.
					if (xnSelect != null)
					{ xnSelect.InnerText = nupdnInitialDecimal.Value.ToString(); }
					
                    
					//
					// Update Final...
					//
					xnSelect = xnReporting.SelectSingleNode("FinalFacName");

					if (xnSelect != null)
					{ xnSelect.InnerText = _flpFinal.FacName; }

					xnSelect = xnReporting.SelectSingleNode("FinalLocName");

					if (xnSelect != null)
					{ xnSelect.InnerText = _flpFinal.LocName; }

					xnSelect = xnReporting.SelectSingleNode("FinalParName");

					if (xnSelect != null)
					{ xnSelect.InnerText = _flpFinal.ParName; }

					xnSelect = xnReporting.SelectSingleNode("FinalDecimal");

					if (xnSelect != null)
					{ xnSelect.InnerText = nupdnFinalDecimal.Value.ToString(); }
					
					
					//
					// Update PTest...
					//
					xnSelect = xnReporting.SelectSingleNode("PTestFacName");

					if (xnSelect != null)
					{ xnSelect.InnerText = _flpPTest.FacName; }

					xnSelect = xnReporting.SelectSingleNode("PTestLocName");

					if (xnSelect != null)
					{ xnSelect.InnerText = _flpPTest.LocName; }

					xnSelect = xnReporting.SelectSingleNode("PTestParName");

					if (xnSelect != null)
					{ xnSelect.InnerText = _flpPTest.ParName; }

					xnSelect = xnReporting.SelectSingleNode("PTestDecimal");

					if (xnSelect != null)
					{ xnSelect.InnerText = nupdnPTestDecimal.Value.ToString(); }
				}
			}

            // The same document instance is returned, changed in place, or unchanged when it or
            // its Reporting node is missing.
            return ReportSource;
        }

		private void atbInitialFLP_OnButtonClick(Object sender, EventArgs e)
		{
			// A null result leaves both the previous selection and its spinner value as they were.
			FLP flpNew = ((baseReportDialog)this).GetFLP(_flpInitial, false, true);

			if (flpNew != null)
			{
				_flpInitial = flpNew;
				this.atbInitialFLP.Text = _flpInitial.ToString();

				// The new selection's Decimal replaces any value typed into the spinner, and must
				// fit the 0–10 range.
				nupdnInitialDecimal.Value = (Decimal)(_flpInitial.Decimal);
			}
		}

		private void atbFinalFLP_OnButtonClick(Object sender, EventArgs e)
		{
			FLP flpNew = ((baseReportDialog)this).GetFLP(_flpFinal, false, true);

			if (flpNew != null)
			{
				_flpFinal = flpNew;
				this.atbFinalFLP.Text = _flpFinal.ToString();

				nupdnFinalDecimal.Value = (Decimal)(_flpFinal.Decimal);
			}
		}

		private void atbPTestFLP_OnButtonClick(Object sender, EventArgs e)
		{
			FLP flpNew = ((baseReportDialog)this).GetFLP(_flpPTest, false, true);

			if (flpNew != null)
			{
				_flpPTest = flpNew;
				this.atbPTestFLP.Text = _flpPTest.ToString();

				nupdnPTestDecimal.Value = (Decimal)(_flpPTest.Decimal);
			}
		}

		/// <summary>
		/// IsLoadingData is not set here, so any text or value that actually changes raises
		/// OnUpdate and marks the form dirty.
		/// </summary>
		public override void Clear()
		{
			_flpInitial = new FLP();
			_flpFinal = new FLP();
			_flpPTest = new FLP();

			this.atbInitialFLP.Text = null;
			this.atbFinalFLP.Text = null;
			this.atbPTestFLP.Text = null;

			nupdnInitialDecimal.Value = (Decimal)0;
			nupdnFinalDecimal.Value = (Decimal)0;
			nupdnPTestDecimal.Value = (Decimal)0;
		}

		private void OnUpdate(Object sender, EventArgs e)
		{
			// Ignores changes made while data is loading; otherwise it flags unsaved edits.
			if (!this.IsLoadingData)
			{
				this.IsDirty = true;
			}
		}
    }
}
