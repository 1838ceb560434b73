/*
 * Edits one column's setup kept as C2.* nodes under CyvaRix/Data/Sections: a facility, location
 * and parameter triple held in _flp and shown in a read-only text box, and a Decimal value in a 0
 * to 10 spinner. LoadData fills both while IsLoadingData is raised, so OnUpdate does not mark the
 * dialog dirty. Later edits, a new pick or Reset do mark it dirty, and UpdateData copies the
 * values back.
 */
using System;
using System.Windows.Forms;
using System.Xml;

using ZendeLia;

namespace CyvaRix
{
	public partial class frmColumn2 : baseReportDialog
	{
		private Label lblRow;
		private Label lblLocationParameter;
		private ZendeLiaTextBox atbLocationParameter;
		private Label lblDecimal;
		private Label lblDescription;
		private NumericUpDown nupdnDecimal;
		private Button btnReset;

		/// <summary>
		/// This is the selection UpdateData writes back; the text box only shows its ToString, so
		/// its own text is never saved.
		/// </summary>
		private FLP _flp = new FLP();

		public frmColumn2()
		{
			InitializeComponent();

			atbLocationParameter.TextChanged += OnUpdate;
			nupdnDecimal.ValueChanged += OnUpdate;
		}

		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				// Raised before any control changes, so OnUpdate ignores the change events that
				// loading triggers.
				IsLoadingData = true;

				XmlNode Data = ReportSource.SelectSingleNode("CyvaRix/Data/Sections");
				if (Data != null)
				{
					string strFacName = Data.SelectNodeTextOrReportError("C2.FacName");
					string strLocName = Data.SelectNodeTextOrReportError("C2.LocName");
					string strParName = Data.SelectNodeTextOrReportError("C2.ParName");
					_flp = new FLP(strFacName, strLocName, strParName);
					atbLocationParameter.Text = _flp.ToString();

					int intDecimal = 0;
					// Empty or non-numeric text such as "abc" fails TryParse and gives 0; "12"
					// parses and is then held to 10.
					bool blnDecimal = int.TryParse(Data.SelectNodeTextOrReportError("C2.Decimal"), out intDecimal);
					if (blnDecimal == true)
					{
						// Values outside the 0 to 10 range of the control are held to that range.
						nupdnDecimal.Value = Math.Max(nupdnDecimal.Minimum, Math.Min(nupdnDecimal.Maximum, intDecimal));
					}
					else
					{
						nupdnDecimal.Value = 0;
					}
				}

				IsLoadingData = false;
			}

			return;
		}

		/// <summary>
		/// Only nodes that already exist are overwritten; a missing key is skipped rather than
		/// created, and the same document instance is returned.
		/// </summary>
		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				XmlNode Data1 = ReportSource.SelectSingleNode("CyvaRix/Data/Sections");
				if (Data1 != null)
				{
					XmlNode Node;

					Node = Data1.SelectSingleNode("C2.FacName");
					if (Node != null)
					{
						Node.InnerText = _flp.FacName;
					}

					Node = Data1.SelectSingleNode("C2.LocName");
					if (Node != null)
					{
						Node.InnerText = _flp.LocName;
					}

					Node = Data1.SelectSingleNode("C2.ParName");
					if (Node != null)
					{
						Node.InnerText = _flp.ParName;
					}

					Node = Data1.SelectSingleNode("C2.Decimal");
					if (Node != null)
					{
						Node.InnerText = nupdnDecimal.Value.ToString();
					}
				}
			}

			return ReportSource;
		}

		public override void Clear()
		{
			_flp = new FLP();
			atbLocationParameter.Text = null;
			nupdnDecimal.Value = 0;
		}

		// when ellipses button is pressed
		private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
		{
			// A null result leaves _flp and the text box as they were.
			FLP flp = GetFLP(_flp);
			if (flp != null)
			{
				_flp = flp;
				atbLocationParameter.Text = _flp.ToString();
			}
		}

		//  when reset button is pressed
		private void btnReset_Click(object sender, EventArgs e)
		{
			Clear();
		}

		// when something is changed
		private void OnUpdate(object sender, EventArgs e)
		{
			if (IsLoadingData == false)
			{
				IsDirty = true;
			}
		}
	}
}
