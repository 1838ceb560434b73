/*
 * Handles the C5.* nodes under CyvaRix/Data/Sections for one report column: a facility, location
 * and parameter selection and a Decimal setting. _flp is the stored selection, and the read-only
 * text box only displays its ToString. LoadData fills both with IsLoadingData on, so the control
 * events it triggers reach OnUpdate without setting IsDirty. UpdateData copies _flp and the
 * spinner value into the existing nodes and returns the same document.
 */
using System;
using System.Windows.Forms;
using System.Xml;

using ZendeLia;

namespace CyvaRix
{
	public partial class frmColumn5 : baseReportDialog
	{
		private Label lblRow;
		private Label lblLocationParameter;
		private ZendeLiaTextBox atbLocationParameter;
		private Label lblDecimal;
		private Label lblDescription;
		private NumericUpDown nupdnDecimal;
		private Button btnReset;

		private FLP _flp = new FLP();

		/// <summary>
		/// Setup panel for the C5 keys under CyvaRix/Data/Sections; the designer caption reads the
		/// measurement count column.
		/// </summary>
		public frmColumn5()
		{
			InitializeComponent();

			atbLocationParameter.TextChanged += OnUpdate;
			nupdnDecimal.ValueChanged += OnUpdate;
		}

		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				IsLoadingData = true;

				XmlNode Data = ReportSource.SelectSingleNode("CyvaRix/Data/Sections");
				// With no Sections node, the controls and _flp keep whatever they held before.
				if (Data != null)
				{
					string strFacName = Data.SelectNodeTextOrReportError("C5.FacName");
					string strLocName = Data.SelectNodeTextOrReportError("C5.LocName");
					string strParName = Data.SelectNodeTextOrReportError("C5.ParName");
					_flp = new FLP(strFacName, strLocName, strParName);
					atbLocationParameter.Text = _flp.ToString();

					int intDecimal = 0;
					// Text that is empty, not a number or beyond int range fails TryParse, and the
					// spinner falls back to 0.
					bool blnDecimal = int.TryParse(Data.SelectNodeTextOrReportError("C5.Decimal"), out intDecimal);
					if (blnDecimal == true)
					{
						// The control's Maximum is 10, so a stored value above 10 or below 0 is held to 0..10.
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

					Node = Data1.SelectSingleNode("C5.FacName");
					if (Node != null)
					{
						Node.InnerText = _flp.FacName;
					}

					Node = Data1.SelectSingleNode("C5.LocName");
					if (Node != null)
					{
						Node.InnerText = _flp.LocName;
					}

					Node = Data1.SelectSingleNode("C5.ParName");
					if (Node != null)
					{
						Node.InnerText = _flp.ParName;
					}

					Node = Data1.SelectSingleNode("C5.Decimal");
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
			// A null result leaves _flp and the text box unchanged.
			FLP flp = GetFLP(_flp);
			if (flp != null)
			{
				_flp = flp;
				// Setting the text raises TextChanged, so a new pick marks the dialog dirty
				// through OnUpdate.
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
			// Events raised while LoadData runs are ignored, so loading alone does not set
			// IsDirty.
			if (IsLoadingData == false)
			{
				IsDirty = true;
			}
		}
	}
}
