/*
 * Edits the C10 column of a report's XML. LoadData copies the facility, location and parameter
 * names (kept together as one FLP value) and SmHeader from CyvaRix/Data/C10 into the controls, and
 * shows Header1 and Header2 from the C9 node in read-only boxes. UpdateData writes back only the
 * FLP names and SmHeader. Text changes mark the dialog dirty unless IsLoadingData is set, so
 * LoadData raises that flag around its assignments.
 */
using System;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
	public partial class frmColumnGeneral10 : baseReportDialog
	{
		/// <summary>
		/// Current facility/location/parameter selection; UpdateData writes its three names, not
		/// the text shown in the location box.
		/// </summary>
		private FLP _flp = new FLP();

		public frmColumnGeneral10()
		{
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();

			// Only these two controls mark the dialog dirty; the two header boxes are display-only
			// in this dialog.
			this.atbLocationParameter.TextChanged += new EventHandler(OnUpdate);
			this.txtSmHeader.TextChanged += new EventHandler(OnUpdate);

		}

		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				// Set before any Text assignment so the TextChanged handlers do not mark freshly
				// loaded data as dirty.
				this.IsLoadingData = true;

				this.lblColumn.Text = "[User Defined]";

				XmlNode xNodeColumn = null;

				xNodeColumn = ReportSource.SelectSingleNode("CyvaRix/Data/C10");

				if (xNodeColumn != null)
				{
					this._flp = new FLP(xNodeColumn.SelectNodeTextOrReportError("FacName"),
						xNodeColumn.SelectNodeTextOrReportError("LocName"),
						xNodeColumn.SelectNodeTextOrReportError("ParName"));

					this.atbLocationParameter.Text = this._flp.ToString();
					this.txtSmHeader.Text = xNodeColumn.SelectNodeTextOrReportError("SmHeader");
				}

				if (ReportSource != null)
				{
					// These headers come from the C9 node, not C10, and UpdateData never writes
					// them back.
					this.txtHeader1.Text = ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/C9/Header1");
					this.txtHeader2.Text = ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/C9/Header2");
				}

				this.IsLoadingData = false;
			}
		}

		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				XmlNode xNodeColumn = ReportSource.SelectSingleNode("CyvaRix/Data/C10");

				if (xNodeColumn != null)
				{
					XmlNode xNodeTemp = xNodeColumn.SelectSingleNode("FacName");

					// Each element is updated only if it already exists; a missing one is skipped,
					// not created.
					if (xNodeTemp != null)
					{
						xNodeTemp.InnerText = this._flp.FacName;
					}
					xNodeTemp = xNodeColumn.SelectSingleNode("LocName");
					if (xNodeTemp != null)
					{
						xNodeTemp.InnerText = this._flp.LocName;
					}
					xNodeTemp = xNodeColumn.SelectSingleNode("ParName");
					if (xNodeTemp != null)
					{
						xNodeTemp.InnerText = this._flp.ParName;
					}
					xNodeTemp = xNodeColumn.SelectSingleNode("SmHeader");
					if (xNodeTemp != null)
					{
						xNodeTemp.InnerText = this.txtSmHeader.Text;
					}
				}
			}
			return ReportSource;
		}

		public override void Clear()
		{
			this._flp = new FLP();
			this.atbLocationParameter.Text = null;
			this.txtSmHeader.Text = null;
		}

		private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
		{
			FLP flp = base.GetFLP(this._flp);

			if (flp != null)
			{
				this._flp = flp;
				this.atbLocationParameter.Text = this._flp.ToString();
			}

		}
		private void btnReset_Click(object sender, EventArgs e)
		{
			this.Clear();
		}

		private void OnUpdate(object sender, EventArgs e)
		{
			if (!base.IsLoadingData)
			{
				base.IsDirty = true;
			}
		}
	}
}
