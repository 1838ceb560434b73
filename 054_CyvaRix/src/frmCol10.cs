using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

using ZendeLia;

namespace CyvaRix
{
	public partial class frmCol10 : baseReportDialog
	{
		/// <summary>
		/// Starts empty so that UpdateData can write names even if LoadData found no Column10 node.
		/// </summary>
		private FLP _flp = new FLP();

		public frmCol10()
		{
			this.InitializeComponent();

			// add data dirty events for controls
			this.atbLocationParameter.TextChanged += new EventHandler(OnUpdate);
			this.nupdnDecimal.ValueChanged += new EventHandler(OnUpdate);
		}

		/// <summary>
		/// IsLoadingData is raised around the control updates so the TextChanged and ValueChanged
		/// handlers do not mark a freshly loaded dialog dirty.
		/// </summary>
		public override void LoadData(XmlDocument ReportSource, Int32 ItemID)
		{
			if (ReportSource != null)
			{
				// disable dirty events
				IsLoadingData = true;

				// set the dialog label to the expression
				this.lblColumn.Text = "Calcium Hardness, Finished";

				// get the Column10 node
				XmlNode nod = null;
				nod = ReportSource.SelectSingleNode("CyvaRix/Data/Column10");
				if (nod != null)
				{
					// get the FLP from the node
					_flp = new FLP(nod.SelectNodeTextOrReportError("FacName"), nod.SelectNodeTextOrReportError("LocName"), nod.SelectNodeTextOrReportError("ParName"));
					this.atbLocationParameter.Text = _flp.ToString();

					// get the decimal from the node
					Int32 dec;
					// Missing or non-numeric text falls back to 0. The control only accepts 0 to
					// 10, so a stored value such as 12 is limited to the control's range.
					if (Int32.TryParse(nod.SelectNodeTextOrReportError("Decimal"), out dec) == true)
						nupdnDecimal.Value = Math.Min(nupdnDecimal.Maximum, Math.Max(nupdnDecimal.Minimum, dec));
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
				XmlNode nod = ReportSource.SelectSingleNode("CyvaRix/Data/Column10");
				if (nod != null)
				{
					XmlNode nodFacName  = nod.SelectSingleNode("FacName");
					XmlNode nodLocName  = nod.SelectSingleNode("LocName");
					XmlNode nodParName  = nod.SelectSingleNode("ParName");

					// Names are written only when all three nodes exist, so a partly formed node
					// is never half updated.
					if ((nodFacName != null) && (nodLocName != null) && (nodParName != null))
					{
						// update the location/parameter values
						nodFacName.InnerText  = _flp.FacName;
						nodLocName.InnerText  = _flp.LocName;
						nodParName.InnerText  = _flp.ParName;
					}

					XmlNode nodDecimal    = nod.SelectSingleNode("Decimal");
					if (nodDecimal != null)
					{
						// Value is a decimal with no fraction, so 3 is stored as "3".
						nodDecimal.InnerText    = nupdnDecimal.Value.ToString();
					}
				}
			}

			return ReportSource;
		}

		public override void Clear()
		{
			_flp = new FLP();
			// This is not guarded by IsLoadingData, so a reset marks the dialog dirty when the
			// text or value actually changes.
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
