/*
 * Edits the Units1 block of one report section: a decimal-place count and two unit texts. LoadData
 * shows the section's facility, location and parameter read-only and fills the controls from its
 * Units1 node, and UpdateData writes the three values back into existing Units1 children. OnUpdate
 * marks the form dirty for edits made outside LoadData, and both unit combos are filled from the
 * same QuantityUnits list.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;
using static ZendeLia.DateTimeEx;

namespace CyvaRix
{
	public partial class frmUnits1:baseReportDialog
	{
		public frmUnits1()
		{
			InitializeComponent();

			//load the unit combos
			LoadUnitsSampleCombo();
			LoadUnitsPermitCombo();

			//wire events
			nupdnDecimal.ValueChanged+=OnUpdate;
			cmbSampleMeasurement.TextChanged+=OnUpdate;
			// TextChanged is used so units typed by hand mark the form dirty as well as ones
			// picked from the list.
			cmbPermitRequirement.TextChanged+=OnUpdate;
		}

		public override bool IsListAnchor { get { return true; } }

		#region Load/Update/Clear

		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			foreach(Control ctrl in Controls)
			{
				// A negative item number disables every top-level control and keeps their
				// contents.
				ctrl.Enabled=ItemID>=0;
			}
			if(ReportSource!=null && ItemID>=0)
			{
				IsLoadingData=true;
				//load data
				lblUnits.Text=String.Format("Quantity or Loading, Row {0} Units",ItemID+1);

				//get node idList
				XmlNode selSect=ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section["+(ItemID+1).ToString()+"]");
				if(selSect!=null)
				{
					//set label
					FLP flp=new FLP(selSect.SelectNodeTextOrReportError("FacName"),selSect.SelectNodeTextOrReportError("LocName"),selSect.SelectNodeTextOrReportError("ParName"));
					txtLocationParameter.Text=flp.ToString();

					string units=null;
					// selSect now points at the Units1 child; if it is missing, the decimal and
					// unit controls keep their previous values.
					selSect=selSect.SelectSingleNode("Units1");
					if(selSect!=null)
					{
						//dec
						units=selSect.SelectNodeTextOrReportError("Decimal");
						int decPlaces;
						// Text that is not an integer becomes 0. A value taken from the XML is
						// limited to the control's 0 to 10.
						if(int.TryParse(units,out decPlaces))nupdnDecimal.Value=Math.Max(nupdnDecimal.Minimum,Math.Min(nupdnDecimal.Maximum,decPlaces));
						else nupdnDecimal.Value=0;

						//sample
						units=selSect.SelectNodeTextOrReportError("UnitsSample");
						// A listed unit is selected; any other text clears the selection and is
						// shown as free text, so UpdateData, which writes Text, keeps it.
						if(cmbSampleMeasurement.Items.Contains(units))cmbSampleMeasurement.SelectedItem=units;
						else
						{
							cmbSampleMeasurement.SelectedIndex=-1;
							cmbSampleMeasurement.Text=units;
						}
						//permit
						units=selSect.SelectNodeTextOrReportError("UnitsPermit");
						if(cmbPermitRequirement.Items.Contains(units))cmbPermitRequirement.SelectedItem=units;
						else
						{
							cmbPermitRequirement.SelectedIndex=-1;
							cmbPermitRequirement.Text=units;
						}
					}
				}
				IsLoadingData=false;
			}
		}

		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if(ReportSource!=null && ItemID>=0)
			{
				XmlNode itemNode=ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section["+(ItemID+1).ToString()+"]/Units1");
				if(itemNode!=null)
				{
					XmlNode theNode=itemNode.SelectSingleNode("Decimal");
					// Stored as the control's whole-number value, e.g. "2", which LoadData parses
					// back with int.TryParse.
					if(theNode!=null)theNode.InnerText=nupdnDecimal.Value.ToString();
					theNode=itemNode.SelectSingleNode("UnitsSample");
					if(theNode!=null)theNode.InnerText=cmbSampleMeasurement.Text;
					theNode=itemNode.SelectSingleNode("UnitsPermit");
					if(theNode!=null)theNode.InnerText=cmbPermitRequirement.Text;
				}
			}
			return ReportSource;
		}

		public override void Clear()
		{
			nupdnDecimal.Value=0;
			// Selects the first QuantityUnits entry in both combos; the location text box and row
			// label keep what was last loaded.
			cmbSampleMeasurement.SelectedIndex=0;
			cmbPermitRequirement.SelectedIndex=0;
		}
		#endregion Load/Update/Clear

		#region Events
		private void LoadUnitsSampleCombo()
		{
			cmbSampleMeasurement.Items.Clear();
			cmbSampleMeasurement.Items.AddRange(rptVirginiaDMR.QuantityUnits);
		}
		private void LoadUnitsPermitCombo()
		{
			cmbPermitRequirement.Items.Clear();
			cmbPermitRequirement.Items.AddRange(rptVirginiaDMR.QuantityUnits);
		}

		private void OnUpdate(object sender, EventArgs e)
		{
			if(!IsLoadingData)IsDirty=true;
		}
		#endregion Events
	}
}
