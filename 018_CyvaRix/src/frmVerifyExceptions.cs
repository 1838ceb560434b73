/*
 * Edits a list of per-parameter verification records, each a facility, location and parameter, in
 * a list box with text boxes beside it for the selected record. Records arrive through AddItem,
 * directly or via LoadFromReportMap, which reads report-map rows. Choosing another entry first
 * writes the text boxes back into the record that was shown, then loads the new one.
 * SaveToReportMap commits the shown record and copies the five editable fields back to each
 * record's map row. With no map, an OK button saves and closes the dialog instead.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZendeLia;

namespace CyvaRix
{
	public partial class frmVerifyExceptions : Form, IReportVerifyDialog
	{
		private ReportMap _map;
		/// <summary>
		/// Stays false until the first AddItem, so the first list refresh cannot save the
		/// still-empty text boxes over record 0.
		/// </summary>
		private bool firstListItemAdded;
		private bool _hasChanges;
		/// <summary>
		/// Index into _list of the record now shown in the text boxes; -1 means none, and Save then
		/// does nothing.
		/// </summary>
		private Int32 _selectedItem = -1;

		private List<WVReportVerifyData> _list = new List<WVReportVerifyData>();

		// Interface implementation

		public List<WVReportVerifyData> VerifyData { get { return _list; } }

		public bool HasChanges
		{
			get { return _hasChanges; }
			set { _hasChanges = value; }
		}
		// Interface implementation - END

		public frmVerifyExceptions()
			: this(null)
		{
		}

		public frmVerifyExceptions(ReportMap Map)
		{
			InitializeComponent();
			this.DialogResult = DialogResult.None;
			_map = Map;
			// The designer also wires this handler to Click, so it can run twice; the repeat saves
			// and reloads the same values.
			listBox.SelectedIndexChanged += this.listBox_Click;
		}

		void frmVerifyExceptions_Load(object sender, EventArgs e)
		{
			// Without a map there is no SaveToReportMap target, so the OK button lets the caller
			// read VerifyData after DialogResult.OK.
			if (_map == null)
			{
				ToolStripButton btnOK = new ToolStripButton();
				btnOK.Name = "btnOK";
				btnOK.Image = ZendeLia.SharedResources.Properties.Resources.OK_16x;
				btnOK.ImageAlign = ContentAlignment.MiddleCenter;
				btnOK.Alignment = ToolStripItemAlignment.Right;
				btnOK.Click += btnOK_Click;
				statusBar_Main.Items.Add(btnOK);
				statusBar_Main.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
			}
			RefreshListBox();
		}

		void frmVerifyExceptions_Shown(object sender, EventArgs e)
		{
			// Widest PermitFreq text, measured in the frequency box's font, because it is shown
			// inside the frequency label.
			int labelFreqLength = 0;
			foreach (WVReportVerifyData item in _list)
			{
				var length = TextRenderer.MeasureText(item.PermitFreq, txtFrequency.Font ).Width;
				if (length > labelFreqLength)
				{
					labelFreqLength = length;
				}
			}
			
			// The form-minus-layout difference adds the window chrome, so the result is a whole
			// form width.
			int width = listBox.Width + listBox.Margin.Left + listBox.Margin.Right +
						labelFreqLength + lblFrequency.Margin.Left + lblFrequency.Margin.Right +
						txtFrequency.Width + txtFrequency.Margin.Left + txtFrequency.Margin.Right + 40 + ( this.Width - movableTableLayout1.Width );

			// Only grows the form; a computed 480 against a current 543 leaves it at 543.
			if (width > this.Width)
			{
				this.Width = width;
			}
		}

		void btnOK_Click(object sender, EventArgs e)
		{
			// Save runs before Close so the last edits reach the shown record.
			Save();
			DialogResult = DialogResult.OK;
			Close();
		}

		private void RefreshListBox()
		{
			listBox.Items.Clear();
			for (int i = 0; i < _list.Count; i++)
			{
				Int32 idx = listBox.Items.Add(string.Format("{0}:{1}:{2}", _list[i].FacName, _list[i].LocName, _list[i].ParName));
				// Each text is Fac:Loc:Par, e.g. A:B:C; the list order matches _list, so list
				// indices address records directly.
				listBox.SetSelected(idx, false);
			}
			if (listBox.Items.Count > 0)
			{
				// Setting _selectedItem before the call makes the handler's Save target record 0.
				listBox.SetSelected(0, true);
				_selectedItem = 0;
				listBox_Click(listBox, new EventArgs());
			}
		}

		private void listBox_Click(Object sender, EventArgs e)
		{
			// Commits the old record before _selectedItem changes, or those edits would be lost.
			if (firstListItemAdded)
				Save();
			_selectedItem = listBox.SelectedIndex;
			if (_selectedItem >= 0)
			{
				txtDataCount.Text = _list[_selectedItem].DataCount;
				txtExceptions.Text = _list[_selectedItem].Exceptions;
				txtExceptions2.Text = _list[_selectedItem].Exceptions2;
				if (!String.IsNullOrEmpty(_list[_selectedItem].PermitFreq))
				{
					// Line breaks are removed so the permit value fits the one-line label, e.g.
					// Daily with a line break gives Frequency (Daily):.
					lblFrequency.Text = string.Format("Frequency ({0}):", _list[_selectedItem].PermitFreq.Replace("\r", null).Replace("\n", null));
				}
				else
				{
					lblFrequency.Text = "Frequency:";
				}
				txtFrequency.Text = _list[_selectedItem].Frequency;
				if (!String.IsNullOrEmpty(_list[_selectedItem].PermitType))
				{
					lblSampleType.Text = string.Format("Sample Type ({0}):", _list[_selectedItem].PermitType.Replace("\r", null).Replace("\n", null));
				}
				else
				{
					lblSampleType.Text = "Sample Type:";
				}
				txtSampleType.Text = _list[_selectedItem].SampleType;
			}
		}

		public void AddItem(Int32 Index, String FacName, String LocName, String ParName, String Exceptions, String Exceptions2, String DataCount, String Freq, String PermitFreq, String Type, String PermitType)
		{
			_list.Add(new WVReportVerifyData(Index, FacName, LocName, ParName, Exceptions, Exceptions2, DataCount, Freq, PermitFreq, Type, PermitType));
			RefreshListBox();
			firstListItemAdded = true;
		}

		public void LoadFromReportMap()
		{
			if (_map != null)
			{
				for (int i = 0; i < _map.GetFieldCount(); i++)
				{
					// Null rows are skipped, but i still advances, so each record keeps its real
					// row number.
					LLDataItemCollection row = _map.GetFieldRow(i);
					if (row == null)
						continue;
					string strFacName = row.GetItemByName("FacName").Value;
					string strLocName = row.GetItemByName("LocName").Value;
					string strParName = row.GetItemByName("ParName").Value;
					// Only rows accepted by dataLP.IsValidLP become records; each AddItem rebuilds
					// the whole list box.
					if (row != null && dataLP.IsValidLP(strFacName, strLocName, strParName))
					{
						AddItem(i, strFacName, strLocName, strParName, row.GetItemByName("Ex").Value,
							row.GetItemByName("Ex2").Value, row.GetItemByName("DataCount").Value, row.GetItemByName("Freq").Value,
							row.GetItemByName("PermitFreq").Value, row.GetItemByName("Type").Value, row.GetItemByName("PermitType").Value);
					}
				}
			}
		}

		public void SaveToReportMap()
		{
			// Save first, so edits still only in the text boxes are included.
			Save();
			if (_map != null)
			{
				for (int i = 0; i < _list.Count; i++)
				{
					WVReportVerifyData item = _list[i];
					// Index is the map row read in LoadFromReportMap; PermitFreq and PermitType
					// are never written back.
					_map.SetFieldValue(item.Index, "Ex", item.Exceptions);
					_map.SetFieldValue(item.Index, "Ex2", item.Exceptions2);
					_map.SetFieldValue(item.Index, "DataCount", item.DataCount);
					_map.SetFieldValue(item.Index, "Freq", item.Frequency);
					_map.SetFieldValue(item.Index, "Type", item.SampleType);
				}
			}
		}

		private void Save()
		{
			if (_selectedItem >= 0)
			{
				_list[_selectedItem].DataCount = txtDataCount.Text;
				_list[_selectedItem].Exceptions = txtExceptions.Text;
				_list[_selectedItem].Exceptions2 = txtExceptions2.Text;
				_list[_selectedItem].Frequency = txtFrequency.Text;
				_list[_selectedItem].SampleType = txtSampleType.Text;
			}
		}

		public class WVReportVerifyData
		{
			/// <summary>
			/// Map row this record came from, used by SaveToReportMap.
			/// </summary>
			public int Index;
			public string FacName;
			public string LocName;
			public string ParName;
			public string Exceptions;
			public string Exceptions2;
			public string DataCount;
			public string Frequency;
			public string PermitFreq;
			public string SampleType;
			public string PermitType;

			public WVReportVerifyData()
			{
			}

			public WVReportVerifyData(int index, string strFacName, string strLocName, string strParName, string strEx, string strEx2,
												string strDataCount, string strFreq, string strPermitFreq, string strType, string strPermitType)
			{
				Index = index;
				FacName = strFacName;
				LocName = strLocName;
				ParName = strParName;
				Exceptions = strEx;
				Exceptions2 = strEx2;
				DataCount = strDataCount;
				Frequency = strFreq;
				PermitFreq = strPermitFreq;
				SampleType = strType;
				PermitType = strPermitType;
			}
		}
	}
}
