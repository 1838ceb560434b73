using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

using ZendeLia;

namespace CyvaRix
{
	public partial class frmCol12 : baseReportDialog
	{
		/// <summary>
		/// Holds the selected facility, location and parameter, and is the source for the three
		/// name nodes on save.
		/// </summary>
		private FLP _flp = new FLP();

		public frmCol12()
		{
			this.InitializeComponent();

			// add data dirty events for controls
			this.atbLocationParameter.TextChanged += new EventHandler(OnUpdate);
			this.nupdnDecimal.ValueChanged += new EventHandler(OnUpdate);
		}

		/// <summary>
		/// Only the Column12 node is read. The label text is set even when that node is absent.
		/// </summary>
		public override void LoadData(XmlDocument ReportSource, Int32 ItemID)
		{
			if (ReportSource != null)
			{
				// disable dirty events
				IsLoadingData = true;

				// set the dialog label to the expression
				this.lblColumn.Text = "TEMP, °F or C°, (Finished)";

				// get the Column12 node
				XmlNode nod = null;
				nod = ReportSource.SelectSingleNode("CyvaRix/Data/Column12");
				if (nod != null)
				{
					// get the FLP from the node
					_flp = new FLP(nod.SelectNodeTextOrReportError("FacName"), nod.SelectNodeTextOrReportError("LocName"), nod.SelectNodeTextOrReportError("ParName"));
					this.atbLocationParameter.Text = _flp.ToString();

					// get the decimal from the node
					Int32 dec;
					// Text that does not parse becomes 0. Values outside 0 to 10 are limited to
					// that range.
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
				XmlNode nod = ReportSource.SelectSingleNode("CyvaRix/Data/Column12");
				if (nod != null)
				{
					XmlNode nodFacName = nod.SelectSingleNode("FacName");
					XmlNode nodLocName  = nod.SelectSingleNode("LocName");
					XmlNode nodParName  = nod.SelectSingleNode("ParName");

					// No name node is written unless FacName, LocName and ParName are all present.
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
			// Reset runs outside loading mode, so any change it makes flags the dialog as dirty.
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
