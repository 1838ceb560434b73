/*
 * Edits one report column whose settings sit in the CyvaRix/Data/C16 node of an XML report
 * document. LoadData copies facility, location and parameter names, header text and decimal count
 * into the controls, and UpdateData writes them back into the same child nodes. The selection is
 * kept in _flp, not read back from the read-only box. Edits mark the dialog dirty, but not while
 * IsLoadingData is set.
 */
using System;
using System.Xml;
using System.Windows.Forms;

using ZendeLia;

namespace CyvaRix
{
	public partial class frmColumnGeneral16 : ZendeLia.baseReportDialog
	{
		/// <summary>
		/// UpdateData writes these three names, so every change to atbLocationParameter must also
		/// replace this object.
		/// </summary>
		private FLP _flp = new FLP();

		public frmColumnGeneral16()
		{
			InitializeComponent();

			atbLocationParameter.TextChanged += new EventHandler(OnUpdate);
			txtHeader.TextChanged += new EventHandler(OnUpdate);
			nupdnDecimal.ValueChanged += new EventHandler(OnUpdate);
		}

		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				// Keeps OnUpdate from flagging the form dirty while it is being filled.
				IsLoadingData = true;

				lblColumn.Text = "Parameter, Final Effluent";
				lblColumnDesc.Text = "\"E. Coli - colony/100 ml\"";

				XmlNode Node = null;
				Node = ReportSource.SelectSingleNode("CyvaRix/Data/C16");
				if (Node != null)
				{
					_flp = new FLP(Node.SelectNodeTextOrReportError("FacName"),
						Node.SelectNodeTextOrReportError("LocName"), Node.SelectNodeTextOrReportError("ParName"));

					atbLocationParameter.Text = _flp.ToString();

					txtHeader.Text = Node.SelectNodeTextOrReportError("Header");
					// Missing or non-integer text falls back to zero; a parsed value outside the
					// control's 0 to 10 range makes the Value setter throw.
					if (Int32.TryParse(Node.SelectNodeTextOrReportError("Decimal"), out int Value))
					{
						nupdnDecimal.Value = Value;
					}
					else
					{
						nupdnDecimal.Value = Decimal.Zero;
					}
				}

				IsLoadingData = false;
			}
		}

		/// <summary>
		/// Only child nodes that already exist are written; none are created, and the same document
		/// is returned.
		/// </summary>
		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				XmlNode Node = ReportSource.SelectSingleNode("CyvaRix/Data/C16");
				if (Node != null)
				{
					XmlNode Node2 = Node.SelectSingleNode("FacName");
					if (Node2 != null)
						Node2.InnerText = _flp.FacName;
					Node2 = Node.SelectSingleNode("LocName");
					if (Node2 != null)
						Node2.InnerText = _flp.LocName;
					Node2 = Node.SelectSingleNode("ParName");
					if (Node2 != null)
						Node2.InnerText = _flp.ParName;

					Node2 = Node.SelectSingleNode("Header");
					if (Node2 != null)
						Node2.InnerText = txtHeader.Text;
					Node2 = Node.SelectSingleNode("Decimal");
					if (Node2 != null)
						Node2.InnerText = nupdnDecimal.Value.ToString();
				}
			}

			return ReportSource;
		}

		public override void Clear()
		{
			// IsLoadingData is not set here, so clearing filled controls marks the dialog dirty.
			_flp = new FLP();

			atbLocationParameter.Text = null;
			txtHeader.Text = null;
			nupdnDecimal.Value = Decimal.Zero;
		}

		private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
		{
			// A null result from GetFLP leaves the selection and all controls unchanged.
			FLP flp = GetFLP(_flp);
			if (flp != null)
			{
				_flp = flp;
				atbLocationParameter.Text = _flp.ToString();
				nupdnDecimal.Value = _flp.Decimal;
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
