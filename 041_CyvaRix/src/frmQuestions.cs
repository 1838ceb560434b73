/*
 * Keeps five answer groups in sync with a report, in two ways: LoadData and UpdateData read and
 * write the child nodes Question1 to Question5 under CyvaRix/Data/Questions in an XmlDocument,
 * while LoadFromReportMap and SaveToReportMap do the same with the variables of the ReportMap
 * given to the constructor. Each answer is stored as "1" for Yes and "0" for No; question 3 also
 * allows "-1" for N/A. Button changes go through OnUpdate, which marks the dialog dirty unless the
 * IsLoadingData flag is set.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
	public partial class frmQuestions : ZendeLia.baseReportDialog, ZendeLia.IReportVerifyDialog
	{
		// private members
		private ReportMap _reportMap = null;
		/// <summary>
		/// Stored and returned by HasChanges only; nothing in this class sets it, and it is
		/// separate from IsDirty.
		/// </summary>
		private bool _hasChanges;

		// constructor
		public frmQuestions() : this ((ReportMap) null){}
		/// <summary>
		/// The parameterless constructor passes a null map, so LoadFromReportMap and
		/// SaveToReportMap need a map from this overload.
		/// </summary>
		public frmQuestions(ReportMap map)
		{
			InitializeComponent();

			_reportMap = map;

			// The buttons of each group share one panel, so checking one unchecks the other and
			// both raise CheckedChanged.
			rdoQ1Yes.CheckedChanged += this.OnUpdate;
			rdoQ1No.CheckedChanged += this.OnUpdate;

			rdoQ2Yes.CheckedChanged += this.OnUpdate;
			rdoQ2No.CheckedChanged += this.OnUpdate;

			rdoQ3Yes.CheckedChanged += this.OnUpdate;
			rdoQ3No.CheckedChanged += this.OnUpdate;

			rdoQ4Yes.CheckedChanged += this.OnUpdate;
			rdoQ4No.CheckedChanged += this.OnUpdate;

			rdoQ5Yes.CheckedChanged += this.OnUpdate;
			rdoQ5No.CheckedChanged += this.OnUpdate;
		}

		// property
		public bool HasChanges
		{
			get { return _hasChanges; }
			set { _hasChanges = value; }
		}

		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			// IsLoadingData stays true for all the assignments below, so they never set IsDirty.
			if (ReportSource !=  null)
			{
				// set the flag to indicate we are loading data so we don't get placed into "dirty" state
				this.IsLoadingData = true;
				// load the pages data
				XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/Questions");
				if (node != null)
				{
					// Any text other than "1", for example "0" or an empty string, selects No.
					rdoQ1Yes.Checked = (node.SelectNodeTextOrReportError("Question1") == "1");
					rdoQ1No.Checked = !rdoQ1Yes.Checked;
					rdoQ2Yes.Checked = (node.SelectNodeTextOrReportError("Question2") == "1");
					rdoQ2No.Checked = !rdoQ2Yes.Checked;
					// A value other than "1", "0" or "-1" leaves all three buttons unchecked, and
					// UpdateData would then write "-1".
					string q3 = node.SelectNodeTextOrReportError("Question3");
					rdoQ3Yes.Checked = (q3 == "1");
					rdoQ3No.Checked = (q3 == "0");
					rdoQ3NA.Checked = (q3 == "-1");
					rdoQ4Yes.Checked = (node.SelectNodeTextOrReportError("Question4") == "1");
					rdoQ4No.Checked = !rdoQ4Yes.Checked;
					rdoQ5Yes.Checked = (node.SelectNodeTextOrReportError("Question5") == "1");
					rdoQ5No.Checked = !rdoQ5Yes.Checked;
				}
				this.IsLoadingData = false;
			}
		}

		public override System.Xml.XmlDocument UpdateData(System.Xml.XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/Questions");
				// Only child nodes that already exist are written; a missing Question node is
				// skipped, not created.
				if (node != null)
				{
					XmlNode subNode = node.SelectSingleNode("Question1");
					if (subNode != null)
					{
						subNode.InnerText = rdoQ1Yes.Checked ? "1" : "0";
					}
					subNode = node.SelectSingleNode("Question2");
					if (subNode != null)
					{
						subNode.InnerText = rdoQ2Yes.Checked ? "1" : "0";
					}
					subNode = node.SelectSingleNode("Question3");
					if (subNode != null)
					{
						// Neither Yes nor No checked is saved as "-1", which includes the case
						// where no button is checked.
						if (rdoQ3Yes.Checked)
							subNode.InnerText = "1";
						else if (rdoQ3No.Checked)
							subNode.InnerText = "0";
						else
							subNode.InnerText = "-1";
					}
					subNode = node.SelectSingleNode("Question4");
					if (subNode != null)
					{
						subNode.InnerText = rdoQ4Yes.Checked ? "1" : "0";
					}
					subNode = node.SelectSingleNode("Question5");
					if (subNode != null)
					{
						subNode.InnerText = rdoQ5Yes.Checked ? "1" : "0";
					}
				}
			}
			// The same document that was passed in is returned, changed in place.
			return ReportSource;
		}

		/// <summary>
		/// IsLoadingData is not set here, so these changes pass through OnUpdate and can set
		/// IsDirty.
		/// </summary>
		public override void Clear()
		{
			// clear the custom things for this screen
			// leave common setting out like date, and number of samples 
			rdoQ1Yes.Checked = false; rdoQ1No.Checked = true;
			rdoQ2Yes.Checked = false; rdoQ2No.Checked = true;
			rdoQ3Yes.Checked = false; rdoQ3No.Checked = true;
			rdoQ4Yes.Checked = false; rdoQ4No.Checked = true;
			rdoQ5Yes.Checked = false; rdoQ5No.Checked = true;
		}

		private void OnUpdate(object sender, EventArgs e)
		{
			if(!IsLoadingData) IsDirty = true;
		}

		public void LoadFromReportMap()
		{
            // A missing variable selects No; a variable that is present selects Yes only for the
            // value "1".
            LLDataItem llVar = _reportMap.GetVariable("Question1");
            if (llVar != null)
            {
                rdoQ1Yes.Checked = llVar.Value.Equals("1");
                rdoQ1No.Checked = !rdoQ1Yes.Checked;
            }
            else // no Question1 value, default to 'No' 
            {
                rdoQ1No.Checked = true;
            }

            llVar = _reportMap.GetVariable("Question2");
            if (llVar != null)
            {
                rdoQ2Yes.Checked = llVar.Value.Equals("1");
                rdoQ2No.Checked = !rdoQ2Yes.Checked;
            }
            else // no Question2 value, default to 'No' 
            {
                rdoQ2No.Checked = true;
            }

            // Here "-1" selects N/A and any value other than "1" or "-1" selects No; checking one
            // button unchecks the other two in the panel.
            llVar = _reportMap.GetVariable("Question3");
            if (llVar != null)
            {
                if (llVar.Value == "1")
                {
                    rdoQ3Yes.Checked = true;
                }
                else if (llVar.Value == "-1")
                {
                   rdoQ3NA.Checked = true;
                }
                else
                {
                    rdoQ3No.Checked = true;
                }
            }
            else // no Question3 value, default to 'No' 
            {
                rdoQ3No.Checked = true;
            }

            llVar = _reportMap.GetVariable("Question4");
            if (llVar != null)
            {
                rdoQ4Yes.Checked = llVar.Value.Equals("1");
                rdoQ4No.Checked = !rdoQ4Yes.Checked;
            }
            else // no Question4 value, default to 'No' 
            {
                rdoQ4No.Checked = true;
            }

            llVar = _reportMap.GetVariable("Question5");
            if (llVar != null)
            {
                rdoQ5Yes.Checked = llVar.Value.Equals("1");
                rdoQ5No.Checked = !rdoQ5Yes.Checked;
            }
            else // no Question5 value, default to 'No' 
            {
                rdoQ5No.Checked = true;
            }
		}

		public void SaveToReportMap()
		{
			_reportMap.SetVariableValue("Question1", rdoQ1Yes.Checked ? "1" : "0");
			_reportMap.SetVariableValue("Question2", rdoQ2Yes.Checked ? "1" : "0");
			// Follows the same three-way rule as UpdateData, so N/A, or no button checked, is
			// stored as "-1".
			if (rdoQ3Yes.Checked)
				_reportMap.SetVariableValue("Question3", "1");
			else if (rdoQ3No.Checked)
				_reportMap.SetVariableValue("Question3", "0");
			else
				_reportMap.SetVariableValue("Question3", "-1");
			_reportMap.SetVariableValue("Question4", rdoQ4Yes.Checked ? "1" : "0");
			_reportMap.SetVariableValue("Question5", rdoQ5Yes.Checked ? "1" : "0");
		}
	}
}
