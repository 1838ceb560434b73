/*
 * Edits the setup of one report column stored as C4.* nodes under CyvaRix/Data/Sections. LoadData
 * builds _flp from the facility, location and parameter names, shows it in the read-only text box
 * and puts the Decimal value in a spinner limited to 0..10. IsLoadingData is set meanwhile, so the
 * resulting change events leave IsDirty alone. Picking a new triple, changing the spinner or Reset
 * mark the dialog dirty, and UpdateData writes _flp and the spinner back.
 */
using System;
using System.Windows.Forms;
using System.Xml;

using ZendeLia;

namespace CyvaRix
{
	public partial class frmColumn4 : baseReportDialog
	{
		private Label lblRow;
		private Label lblLocationParameter;
		private ZendeLiaTextBox atbLocationParameter;
		private Label lblDecimal;
		private Label lblDescription;
		private NumericUpDown nupdnDecimal;
		private Button btnReset;

		private FLP _flp = new FLP();

		public frmColumn4()
		{
			InitializeComponent();

			// Both controls report changes through OnUpdate, which sets IsDirty unless a load is
			// running.
			atbLocationParameter.TextChanged += OnUpdate;
			nupdnDecimal.ValueChanged += OnUpdate;
		}

		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				IsLoadingData = true;

				XmlNode Data = ReportSource.SelectSingleNode("CyvaRix/Data/Sections");
				if (Data != null)
				{
					string strFacName = Data.SelectNodeTextOrReportError("C4.FacName");
					string strLocName = Data.SelectNodeTextOrReportError("C4.LocName");
					string strParName = Data.SelectNodeTextOrReportError("C4.ParName");
					_flp = new FLP(strFacName, strLocName, strParName);
					atbLocationParameter.Text = _flp.ToString();

					int intDecimal = 0;
					bool blnDecimal = int.TryParse(Data.SelectNodeTextOrReportError("C4.Decimal"), out intDecimal);
					if (blnDecimal == true)
					{
						// NumericUpDown accepts 0 to 10 here; any other stored number is held to that range.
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

		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				XmlNode Data1 = ReportSource.SelectSingleNode("CyvaRix/Data/Sections");
				if (Data1 != null)
				{
					XmlNode Node;

					// Each key is written only if its node exists; a missing one is skipped
					// without being created.
					Node = Data1.SelectSingleNode("C4.FacName");
					if (Node != null)
					{
						Node.InnerText = _flp.FacName;
					}

					Node = Data1.SelectSingleNode("C4.LocName");
					if (Node != null)
					{
						Node.InnerText = _flp.LocName;
					}

					Node = Data1.SelectSingleNode("C4.ParName");
					if (Node != null)
					{
						Node.InnerText = _flp.ParName;
					}

					Node = Data1.SelectSingleNode("C4.Decimal");
					if (Node != null)
					{
						// A spinner value of 3 is stored as "3", which LoadData parses back with
						// int.TryParse.
						Node.InnerText = nupdnDecimal.Value.ToString();
					}
				}
			}

			return ReportSource;
		}

		public override void Clear()
		{
			// Changing the controls here fires OnUpdate, so Reset marks the dialog dirty whenever
			// something actually changes.
			_flp = new FLP();
			atbLocationParameter.Text = null;
			nupdnDecimal.Value = 0;
		}

		// when ellipses button is pressed
		private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
		{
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
