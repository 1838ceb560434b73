using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

using ZendeLia;

namespace CyvaRix
{
	public partial class frmCol11 : baseReportDialog
	{
		/// <summary>
		/// An empty FLP is kept until a node is loaded or a selection is made, so UpdateData always
		/// has names to write.
		/// </summary>
		private FLP _flp = new FLP();

		public frmCol11()
		{
			this.InitializeComponent();

			// add data dirty events for controls
			this.atbLocationParameter.TextChanged += new EventHandler(OnUpdate);
			this.nupdnDecimal.ValueChanged += new EventHandler(OnUpdate);
		}

		/// <summary>
		/// Dirty tracking is suspended while the controls are filled from the XML, then restored at
		/// the end.
		/// </summary>
		public override void LoadData(XmlDocument ReportSource, Int32 ItemID)
		{
			if (ReportSource != null)
			{
				// disable dirty events
				IsLoadingData = true;

				// set the dialog label to the expression
				this.lblColumn.Text = "(TDS), Total Dissolved Solids, (Finished)";

				// get the Column11 node
				XmlNode nod = null;
				nod = ReportSource.SelectSingleNode("CyvaRix/Data/Column11");
				if (nod != null)
				{
					// get the FLP from the node
					_flp = new FLP(nod.SelectNodeTextOrReportError("FacName"), nod.SelectNodeTextOrReportError("LocName"), nod.SelectNodeTextOrReportError("ParName"));
					this.atbLocationParameter.Text = _flp.ToString();

					// get the decimal from the node
					Int32 dec;
					// Unparsable text gives 0 decimals. Any parsed value outside the control's
					// range of 0 to 10 is limited to that range.
					if (Int32.TryParse(nod.SelectNodeTextOrReportError("Decimal"), out dec) == true)
						nupdnDecimal.Value = Math.Max(nupdnDecimal.Minimum, Math.Min(nupdnDecimal.Maximum, dec));
					else nupdnDecimal.Value = 0;
				}

				// enable dirty events
				IsLoadingData = false;
			}
		}
		public override XmlDocument UpdateData(XmlDocument ReportSource, Int32 ItemID)
		{
			if (ReportSource != null)
			{
				// get the data node
				XmlNode nod = ReportSource.SelectSingleNode("CyvaRix/Data/Column11");
				if (nod != null)
				{
					XmlNode nodFacName = nod.SelectSingleNode("FacName");
					XmlNode nodLocName  = nod.SelectSingleNode("LocName");
					XmlNode nodParName  = nod.SelectSingleNode("ParName");

					// All three name nodes must exist before any are overwritten. The decimal node
					// is handled on its own.
					if ((nodFacName != null) && (nodLocName != null) && (nodParName != null))
					{
						// update the location/parameter values
						nodFacName.InnerText = _flp.FacName;
						nodLocName.InnerText  = _flp.LocName;
						nodParName.InnerText  = _flp.ParName;
					}

					XmlNode nodDecimal    = nod.SelectSingleNode("Decimal");
					if (nodDecimal != null)
					{
						nodDecimal.InnerText    = nupdnDecimal.Value.ToString();
					}
				}
			}

			return ReportSource;
		}

		public override void Clear()
		{
			_flp = new FLP();
			// Clearing is not done in loading mode, so the changes raise OnUpdate and set IsDirty.
			this.atbLocationParameter.Text = null;
			nupdnDecimal.Value = 0;
		}

		private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
		{
			// get a new FLP from a select dialog
			FLP flpNew = GetFLP(_flp);
			if (flpNew != null)
			{
				_flp = flpNew;
				this.atbLocationParameter.Text = _flp.ToString();

				// set the decimal from the flp for this column report
				nupdnDecimal.Value = flpNew.Decimal;
			}
		}

		private void btnReset_Click(object sender, EventArgs e)
		{
			Clear();
		}

		private void OnUpdate(object sender, EventArgs e)
		{
			if (IsLoadingData == false)
			{
				IsDirty = true;
			}
		}
	}
}
