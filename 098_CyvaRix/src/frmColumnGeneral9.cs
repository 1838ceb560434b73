/*
 * Edits the C9 column of a report's XML, whose Header1 and Header2 values the C10 dialog also
 * shows read-only. LoadData reads an FLP selection and three header strings from CyvaRix/Data/C9
 * into the controls, and UpdateData writes them back into existing child elements of that node.
 * The Reset button calls Clear, and text changes in the four watched controls set IsDirty unless
 * IsLoadingData is raised.
 */
using System;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
	public partial class frmColumnGeneral9 : baseReportDialog
	{
		/// <summary>
		/// Replaced whole on load, on selection and in Clear; UpdateData reads its FacName, LocName
		/// and ParName.
		/// </summary>
		private FLP _flp = new FLP();

		public frmColumnGeneral9()
		{
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();

			this.atbLocationParameter.TextChanged += new EventHandler(OnUpdate);
			this.txtHeader1.TextChanged += new EventHandler(OnUpdate);
			this.txtHeader2.TextChanged += new EventHandler(OnUpdate);
			this.txtSmHeader.TextChanged += new EventHandler(OnUpdate);

		}

		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				this.IsLoadingData = true;

				this.lblColumn.Text = "[User Defined]";

				XmlNode xNodeColumn = null;

				xNodeColumn = ReportSource.SelectSingleNode("CyvaRix/Data/C9");

				// If the C9 node is missing, the controls keep their previous values, and the
				// loading flag is still lowered below.
				if (xNodeColumn != null)
				{
					this._flp = new FLP(xNodeColumn.SelectNodeTextOrReportError("FacName"),
						xNodeColumn.SelectNodeTextOrReportError("LocName"),
						xNodeColumn.SelectNodeTextOrReportError("ParName"));

					this.atbLocationParameter.Text = this._flp.ToString();
					this.txtHeader1.Text = xNodeColumn.SelectNodeTextOrReportError("Header1");
					this.txtHeader2.Text = xNodeColumn.SelectNodeTextOrReportError("Header2");
					this.txtSmHeader.Text = xNodeColumn.SelectNodeTextOrReportError("SmHeader");
				}

				this.IsLoadingData = false;
			}
		}

		/// <summary>
		/// Mutates ReportSource in place and returns the same instance; a null document is returned
		/// as null.
		/// </summary>
		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				XmlNode xNodeColumn = ReportSource.SelectSingleNode("CyvaRix/Data/C9");

				if (xNodeColumn != null)
				{
					XmlNode xNodeTemp = xNodeColumn.SelectSingleNode("FacName");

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
					xNodeTemp = xNodeColumn.SelectSingleNode("Header1");
					if (xNodeTemp != null)
					{
						xNodeTemp.InnerText = this.txtHeader1.Text;
					}
					xNodeTemp = xNodeColumn.SelectSingleNode("Header2");
					if (xNodeTemp != null)
					{
						xNodeTemp.InnerText = this.txtHeader2.Text;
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
			this.txtHeader1.Text = null;
			this.txtHeader2.Text = null;
			this.txtSmHeader.Text = null;
		}

		private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
		{
			FLP flp = base.GetFLP(this._flp);

			// Null from GetFLP keeps the previous selection; otherwise the box text is replaced,
			// which, when it differs, marks the dialog dirty through OnUpdate.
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

		/// <summary>
		/// Shared TextChanged handler; the IsLoadingData check means changes made during LoadData
		/// never set IsDirty.
		/// </summary>
		private void OnUpdate(object sender, EventArgs e)
		{
			if (!base.IsLoadingData)
			{
				base.IsDirty = true;
			}
		}
	}
}
