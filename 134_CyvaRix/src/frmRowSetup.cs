/*
 * Edits one parameter row (one report section, picked by a zero-based item number) inside a report
 * XML document. LoadData copies the section's child nodes into the controls, and UpdateData writes
 * the controls back into the same nodes. OnUpdate marks the form dirty for user edits but not
 * while LoadData fills the controls. Facility, location and parameter are kept in _flp rather than
 * read back from the text box, and a change of QL type also resets the less-than fields of the
 * section's loading and concentration nodes.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;
using static ZendeLia.DateTimeEx;

namespace CyvaRix
{
	public partial class frmRowSetup:baseReportDialog
	{
		/// <summary>
		/// Facility, location and parameter currently chosen; UpdateData writes FacName, LocName
		/// and ParName from this field, and the read-only text box only shows its ToString().
		/// </summary>
		private FLP _flp=new FLP();

		public frmRowSetup()
		{
			InitializeComponent();

			//load QL type combo box
			LoadQLTypeCombo();

			//wire events
			atbLocationParameter.TextChanged+=OnUpdate;
			txtHeader.TextChanged+=OnUpdate;
			// SelectionChangeCommitted fires only for user choices, not when code sets
			// SelectedIndex, so LoadData sets txtQLValue.Enabled itself.
			cmbQLType.SelectionChangeCommitted+=cmbQLType_SelectionChangeCommitted;
			cmbQLType.SelectionChangeCommitted+=OnUpdate;
			txtQLValue.TextChanged+=OnUpdate;
			txtParameterCode.TextChanged+=OnUpdate;
		}

		public override bool IsListAnchor { get { return true; } }

		#region Load/Update/Clear

		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			foreach(Control ctrl in Controls)
			{
				// A negative item number disables every top-level control and leaves their
				// contents as they were.
				ctrl.Enabled=ItemID>=0;
			}
			if(ReportSource!=null && ItemID>=0)
			{
				// Keeps OnUpdate from marking the form dirty while the controls are filled; it is
				// reset after the section is read.
				IsLoadingData=true;
				//load data
				lblRow.Text=String.Format("Parameter, Row {0}",ItemID+1);

				//get node idList
				XmlNode selSect=ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section["+(ItemID+1).ToString()+"]");
				// XPath positions start at 1, so item 0 selects the first Section; if none exists
				// the controls keep their old values although lblRow has already changed.
				if(selSect!=null)
				{
					_flp=new FLP(selSect.SelectNodeTextOrReportError("FacName"),selSect.SelectNodeTextOrReportError("LocName"),selSect.SelectNodeTextOrReportError("ParName"));
					atbLocationParameter.Text=_flp.ToString();

					txtHeader.Text=selSect.SelectNodeTextOrReportError("Header");

					//QL Type
					int qlTypeIndex;
					string qlText=selSect.SelectNodeTextOrReportError("QLType");
					// Text that is not an integer leaves the combo and the value box's enabled
					// state unchanged; index 0 disables the value box, any other index enables it.
					if(int.TryParse(qlText,out qlTypeIndex))
					{
						cmbQLType.SelectedIndex=qlTypeIndex;
						if(qlTypeIndex==0)txtQLValue.Enabled=false;
						else txtQLValue.Enabled=true;
					}
					txtQLValue.Text=selSect.SelectNodeTextOrReportError("QLValue");

					//Ereporting
					txtParameterCode.Text=selSect.SelectNodeTextOrReportError("ParameterCode");
				}

				IsLoadingData=false;
			}
		}

		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			// Only nodes that already exist are written; missing ones are never created, and a
			// null document or negative item number returns the document untouched.
			if(ReportSource!=null && ItemID>=0)
			{
				XmlNode itemNode=ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section["+(ItemID+1).ToString()+"]");
				if(itemNode!=null)
				{
					XmlNode theNode=itemNode.SelectSingleNode("FacName");
					if(theNode!=null)theNode.InnerText=_flp.FacName;
					theNode=itemNode.SelectSingleNode("LocName");
					if(theNode!=null)theNode.InnerText=_flp.LocName;
					theNode=itemNode.SelectSingleNode("ParName");
					if(theNode!=null)theNode.InnerText=_flp.ParName;
					theNode=itemNode.SelectSingleNode("Header");
					if(theNode!=null)theNode.InnerText=txtHeader.Text;
					theNode=itemNode.SelectSingleNode("QLType");
					if(theNode!=null)
					{
						//this value null the quantity type for ereporting if the ql type changes
						bool blEreportingTypeClear=String.Compare(theNode.InnerText,cmbQLType.SelectedIndex.ToString(),true)!=0;
						// The stored text is compared with the new index before being overwritten;
						// stored "0" with new index 2 counts as a change, stored "2" with index 2
						// does not.
						theNode.InnerText=cmbQLType.SelectedIndex.ToString();
						// Only on a change: index 0 empties the QL value box, and in each of
						// Loading1, Loading2 and Concentration1 to 3, LessThan is emptied and
						// LessThanText becomes empty for index 0 or "<QL" otherwise.
						if(blEreportingTypeClear)
						{
							//null the value if less than type
							if(cmbQLType.SelectedIndex==0)txtQLValue.Text=String.Empty;

							//change the data
							XmlNode lessThanNode;

							//load1
							itemNode=ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section["+(ItemID+1).ToString()+"]/Loading1");
							if(itemNode!=null)
							{
								//less than
								lessThanNode=itemNode.SelectSingleNode("LessThan");
								if(lessThanNode!=null)lessThanNode.InnerText=String.Empty;
								lessThanNode=itemNode.SelectSingleNode("LessThanText");
								if(lessThanNode!=null)
								{
									if(cmbQLType.SelectedIndex==0) lessThanNode.InnerText=String.Empty;
									else lessThanNode.InnerText="<QL";
								}
							}
							//load2
							itemNode=ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section["+(ItemID+1).ToString()+"]/Loading2");
							if(itemNode!=null)
							{
								//less than
								lessThanNode=itemNode.SelectSingleNode("LessThan");
								if(lessThanNode!=null)lessThanNode.InnerText=String.Empty;
								lessThanNode=itemNode.SelectSingleNode("LessThanText");
								if(lessThanNode!=null)
								{
									if(cmbQLType.SelectedIndex==0) lessThanNode.InnerText=String.Empty;
									else lessThanNode.InnerText="<QL";
								}
							}
							//con1
							itemNode=ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section["+(ItemID+1).ToString()+"]/Concentration1");
							if(itemNode!=null)
							{
								//less than
								lessThanNode=itemNode.SelectSingleNode("LessThan");
								if(lessThanNode!=null)lessThanNode.InnerText=String.Empty;
								lessThanNode=itemNode.SelectSingleNode("LessThanText");
								if(lessThanNode!=null)
								{
									if(cmbQLType.SelectedIndex==0) lessThanNode.InnerText=String.Empty;
									else lessThanNode.InnerText="<QL";
								}
							}
							//con2
							itemNode=ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section["+(ItemID+1).ToString()+"]/Concentration2");
							if(itemNode!=null)
							{
								//less than
								lessThanNode=itemNode.SelectSingleNode("LessThan");
								if(lessThanNode!=null)lessThanNode.InnerText=String.Empty;
								lessThanNode=itemNode.SelectSingleNode("LessThanText");
								if(lessThanNode!=null)
								{
									if(cmbQLType.SelectedIndex==0) lessThanNode.InnerText=String.Empty;
									else lessThanNode.InnerText="<QL";
								}
							}
							//con3
							itemNode=ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section["+(ItemID+1).ToString()+"]/Concentration3");
							if(itemNode!=null)
							{
								//less than
								lessThanNode=itemNode.SelectSingleNode("LessThan");
								if(lessThanNode!=null)lessThanNode.InnerText=String.Empty;
								lessThanNode=itemNode.SelectSingleNode("LessThanText");
								if(lessThanNode!=null)
								{
									if(cmbQLType.SelectedIndex==0) lessThanNode.InnerText=String.Empty;
									else lessThanNode.InnerText="<QL";
								}
							}
						}
					}
					// itemNode was reused for the Loading and Concentration children above, so the
					// section is selected again before QLValue and ParameterCode are written.
					itemNode=ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section["+(ItemID+1).ToString()+"]");
					theNode=itemNode.SelectSingleNode("QLValue");
					if(theNode!=null)theNode.InnerText=txtQLValue.Text;
					theNode=itemNode.SelectSingleNode("ParameterCode");
					if(theNode!=null)theNode.InnerText=txtParameterCode.Text;
				}
			}
			return ReportSource;
		}

		public override void Clear()
		{
			_flp=new FLP();

			atbLocationParameter.Text=null;
			txtHeader.Text=null;
			// Setting SelectedIndex here raises no SelectionChangeCommitted, so txtQLValue keeps
			// its current enabled state.
			cmbQLType.SelectedIndex=0;
			txtQLValue.Text=null;
			txtParameterCode.Text=null;
		}
		#endregion Load/Update/Clear

		#region Events

		private void LoadQLTypeCombo()
		{
			cmbQLType.Items.Clear();
			// The combo index is what LoadData and UpdateData store as QLType, so the order of
			// QLTypes fixes what each stored number means.
			cmbQLType.Items.AddRange(rptVirginiaDMR.QLTypes);
		}

		private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
		{
			FLP flpUpdate=GetFLP(_flp);
			// A null result leaves the chosen facility, location, parameter and header unchanged.
			if(flpUpdate!=null)
			{
				//set member
				_flp=flpUpdate;
				//update the text box
				atbLocationParameter.Text=_flp.ToString();

				//Populate the header
				string headerText="";
				// The header is replaced only when the parameter name is a key in
				// ParameterHeaders; otherwise the existing header stays.
				if(ReportStaticArrays.ParameterHeaders.TryGetValue(_flp.ParName,out headerText))
				{
					txtHeader.Text=headerText;
				}
			}
		}

		private void cmbQLType_SelectionChangeCommitted(object sender, EventArgs e)
		{
			if(cmbQLType.SelectedIndex==0)
			{
				txtQLValue.Enabled=false;
			}
			else
			{
				txtQLValue.Enabled=true;
			}
		}

		private void OnUpdate(object sender, EventArgs e)
		{
			if(!IsLoadingData)IsDirty=true;
		}

		private void btnHeaderBrowse_Click(object sender, EventArgs e)
		{
			using(frmParameterHeader dlg=new frmParameterHeader())
			{
				// The header changes only when the dialog closes with OK.
				if(dlg.ShowDialog(this)==DialogResult.OK)
				{
					txtHeader.Text=dlg.SelectedHeader;
				}
			}
		}

		private void btnHeaderCycle_Click(object sender, EventArgs e)
		{
			//Remove extent of the header.
			string currentHeader=txtHeader.Text;
			//if its more than header two lines, clip it to that
			int clipIndex=currentHeader.IndexOf("\r\n");
			// Finds the second line break, then the first space after it; text from that space on
			// is cut. With fewer than two line breaks or no later space nothing changes.
			if(clipIndex>=0)clipIndex=currentHeader.IndexOf("\r\n",clipIndex+1);
			if(clipIndex>=0)clipIndex=currentHeader.IndexOf(" ",clipIndex+1);
			if(clipIndex>=0)
			{
				currentHeader=currentHeader.Substring(0,clipIndex);

				// The cut-off tail picks the next label: EFFLUENT GROSS VALUE goes to RAW
				// SEW/INFLUENT, that to PERCENTREMOVAL, anything else to EFFLUENT GROSS VALUE. For
				// "A\r\nB\r\nC D" the clip index is 7, "A\r\nB\r\nC" is kept, and the tail " D"
				// matches neither, so the effluent suffix is appended.
				if(txtHeader.Text.Substring(clipIndex).IndexOf("EFFLUENT GROSS VALUE")>=0)
				{
					currentHeader+="  G  0  0\r\nRAW SEW/INFLUENT";
					txtHeader.Text=currentHeader;
				}
				else if(txtHeader.Text.Substring(clipIndex).IndexOf("RAW SEW/INFLUENT")>=0)
				{
					currentHeader+="  K  0  0\r\nPERCENTREMOVAL";
					txtHeader.Text=currentHeader;
				}
				else
				{
					currentHeader+="  1  0  0\r\nEFFLUENT GROSS VALUE";
					txtHeader.Text=currentHeader;
				}
			}
		}
		#endregion Events
	}
}
