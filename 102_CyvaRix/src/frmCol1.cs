/*
 * Edits a report's reporting settings: a facility/location/parameter selection held in _flp and a
 * filtration type picked from four radio buttons. LoadData fills the controls from the Reporting
 * node of the report XML, UpdateData writes them back into that same node, and Clear, also run by
 * the Reset button, restores defaults. Every edit control feeds OnUpdate, which sets IsDirty
 * unless a load is in progress.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
	public partial class frmCol1 : baseReportDialog
	{
		/// <summary>
		/// The text box is read-only and only shows _flp.ToString(), so UpdateData takes the
		/// facility, location and parameter names from this field rather than from the displayed
		/// text.
		/// </summary>
		FLP _flp = new FLP();

		public frmCol1()
		{
			InitializeComponent();

			atbLocationParameter.TextChanged += OnUpdate;
			// repeat for all radio buttons
            rbDirect.CheckedChanged += OnUpdate;
            rbSlowSand.CheckedChanged += OnUpdate;
            rbDE.CheckedChanged += OnUpdate;
            rbOther.CheckedChanged += OnUpdate;

        }

		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				// Keeps the TextChanged and CheckedChanged events raised while filling controls
				// from setting IsDirty; it is cleared again even when the Reporting node is
				// missing.
				IsLoadingData = true;

				lblColumn.Text = "";

				XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");
				if (node != null)
				{
					_flp = new FLP(node.SelectNodeTextOrReportError("FacName"), node.SelectNodeTextOrReportError("LocName"), node.SelectNodeTextOrReportError("ParName"));
					atbLocationParameter.Text = _flp.ToString();

                    int val;
                    int.TryParse(node.SelectNodeTextOrReportError("FilterType"), out val);

                    // An unparseable FilterType leaves val at 0 and selects Direct; a value such
                    // as 5 leaves all four buttons unchecked.
                    rbDirect.Checked    = (val == 0);
                    rbSlowSand.Checked  = (val == 1);
                    rbDE.Checked        = (val == 2);
                    rbOther.Checked     = (val == 3);
                    
                }

				IsLoadingData = false;
			}
		}

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");
				if (node != null)
				{
					XmlNode destNode = null;

					// Only child elements that already exist are overwritten; missing ones are
					// skipped, not created.
					destNode = node.SelectSingleNode("FacName");
					if (destNode != null)
						destNode.InnerText = _flp.FacName;

					destNode = node.SelectSingleNode("LocName");
					if (destNode != null)
						destNode.InnerText = _flp.LocName;

					destNode = node.SelectSingleNode("ParName");
					if (destNode != null)
						destNode.InnerText = _flp.ParName;

                    destNode = node.SelectSingleNode("FilterType");
                    if (destNode != null)
                    {
                        // With no button checked, as after loading an out-of-range FilterType, 0
                        // is written.
                        if (rbSlowSand.Checked)
                            destNode.InnerText = "1";
                        
                        else if (rbDE.Checked)
                            destNode.InnerText = "2";
                        
                        else if (rbOther.Checked)
                            destNode.InnerText = "3";
                        
                        else
                            destNode.InnerText = "0";
                    }
				}
			}
			return ReportSource;
		}

		public override void Clear()
		{
			// IsLoadingData is not set here, so the resulting change events mark the form dirty
			// after a Reset.
			_flp = new FLP();
			atbLocationParameter.Text = null;

            rbDirect.Checked    = true;
            rbSlowSand.Checked  = false;
            rbDE.Checked        = false;
            rbOther.Checked     = false;
        }

		private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
		{
			FLP flp = base.GetFLP(_flp);
			// A null result keeps the previous selection; a new one updates the text, whose
			// TextChanged sets IsDirty.
			if (flp != null)
			{
				_flp = flp;
				atbLocationParameter.Text = _flp.ToString();
			}
		}

		private void btnReset_Click(object sender, EventArgs e)
		{
			Clear();
		}

		private void OnUpdate(object sender, EventArgs e)
		{
			if (!IsLoadingData)
			{
				IsDirty = true;
			}
		}
    }
}
