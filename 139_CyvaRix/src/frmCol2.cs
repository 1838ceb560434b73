using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
	public partial class frmCol2 : baseReportDialog
	{
		/// <summary>
		/// Holds the selected facility, location and parameter. UpdateData writes it back, so it
		/// must stay in step with the text shown in atbLocationParameter.
		/// </summary>
		private FLP _flp = new FLP();

		public frmCol2()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//
			// Add handlers for data entry changed
			//
			atbLocationParameter.TextChanged += new EventHandler(OnUpdate);
			txtHeader.TextChanged += new EventHandler(OnUpdate);
			txtUnits.TextChanged += new EventHandler(OnUpdate);
			nupdnDecimal.ValueChanged += new EventHandler(OnUpdate);
			chkbxPLltMDL.CheckedChanged += new EventHandler(OnUpdate);
		}

		/// <summary>
		/// Fills the controls from the Column2 node. IsLoadingData stays true meanwhile so the
		/// change handlers do not mark the dialog dirty. If the node is absent, the controls keep
		/// their current values.
		/// </summary>
		public override void LoadData(XmlDocument ReportSource,int ItemID)
		{
			if (ReportSource != null)
			{
				// Toggle the loading state so as not to trigger the dirty state
				this.IsLoadingData = true;

				// Column description
				this.lblColumn.Text = "Effluent Parameters - Column 2";

				// Other temporary nodes
				XmlNode column = null;

				// Select single report columns (note the report editor allow only one of this item)
				column = ReportSource.SelectSingleNode("CyvaRix/Data/Column2");
				if (column != null)
				{
					_flp = new FLP(column.SelectNodeTextOrReportError("FacName"),column.SelectNodeTextOrReportError("LocName"),column.SelectNodeTextOrReportError("ParName"));
					atbLocationParameter.Text		= _flp.ToString();
					txtHeader.Text					= column.SelectNodeTextOrReportError("Header");
					txtUnits.Text					= column.SelectNodeTextOrReportError("Units");

					int decimalAmount = 0;
					// A missing or non-numeric Decimal falls back to 0. A parsed value outside the
					// control's range of 0 to 10 (for example "12") makes the Value setter throw.
					if (Int32.TryParse(column.SelectNodeTextOrReportError("Decimal"),out decimalAmount))
					{
						nupdnDecimal.Value			= decimalAmount;
					}
					else
					{
						nupdnDecimal.Value			= (decimal)0;
					}
					// Only the exact text "1" checks the box. "true" or " 1" leave it unchecked.
					chkbxPLltMDL.Checked			= column.SelectNodeTextOrReportError("PLltMDL").Equals("1");
				}

				// Toggle the loading state back to normal
				this.IsLoadingData = false;
			}
		}

		/// <summary>
		/// Writes only into nodes that already exist. Absent child nodes are skipped and never
		/// created.
		/// </summary>
		public override XmlDocument UpdateData(XmlDocument ReportSource,int ItemID)
		{
			if (ReportSource != null)
			{
				XmlNode attr;
				XmlNode column;

				// Select single report columns (note the report editor allow only one of this item)
				column = ReportSource.SelectSingleNode("CyvaRix/Data/Column2");
				if (column != null)
				{
					// FLP
					XmlNode facName = column.SelectSingleNode("FacName");
					XmlNode locName = column.SelectSingleNode("LocName");
					XmlNode parName = column.SelectSingleNode("ParName");
					// The three names are written together or not at all, so the stored facility,
					// location and parameter never come from different selections.
					if (facName != null && locName != null && parName != null)
					{
						facName.InnerText	= _flp.FacName;
						locName.InnerText	= _flp.LocName;
						parName.InnerText	= _flp.ParName;
					}

					// Header
					attr = column.SelectSingleNode("Header");
					if (attr != null)
					{
						attr.InnerText	= txtHeader.Text;
					}
					// Units
					attr = column.SelectSingleNode("Units");
					if (attr != null)
					{
						attr.InnerText	= txtUnits.Text;
					}
					// Decimal
					attr = column.SelectSingleNode("Decimal");
					if (attr != null)
					{
						attr.InnerText	= nupdnDecimal.Value.ToString();
					}
					// PLltMDL
					attr = column.SelectSingleNode("PLltMDL");
					if (attr != null)
					{
						// Stored as "1"/"0" to match the exact "1" test in LoadData.
						attr.InnerText	= (chkbxPLltMDL.Checked ? "1" : "0");
					}
				}
			}
			return ReportSource;
		}

		/// <summary>
		/// IsLoadingData is not set here, so clearing fires OnUpdate and marks the dialog dirty.
		/// </summary>
		public override void Clear()
		{
			_flp							= new FLP();
			atbLocationParameter.Text		= null;
			txtHeader.Text					= null;
			txtUnits.Text					= null;
			nupdnDecimal.Value				= (decimal)0;
			chkbxPLltMDL.Checked			= false;
		}

		private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
		{
			FLP flp							= GetFLP(_flp);
			if (flp != null)
			{
				_flp						= flp;
				atbLocationParameter.Text	= _flp.ToString();
				// The Value setter throws if the picked parameter's Decimal lies outside 0 to 10.
				nupdnDecimal.Value			= _flp.Decimal;
				txtUnits.Text				= _flp.Units;
			}
		}

		private void btnReset_Click(object sender, System.EventArgs e)
		{
			Clear();
		}
		
		private void OnUpdate(object sender, EventArgs e)
		{
			// Don't bother looking if we're loading data.
			if (!IsLoadingData)
			{
				IsDirty = true;
			}
		}
	}
}
