/*
 * Shows a calendar item's detail fields in a dialog, one row per field: a right-aligned key label
 * beside a read-only text box. The constructor builds a scrolling panel around a table with three
 * columns. The rows are added only when the form's Load event fires: the handler walks the item's
 * ItemDetail.Fields in enumeration order and calls AddToTable once for each pair.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ZendeLia {
	/// <summary>
	/// Read-only display of the fields of a calendar item.
	/// </summary>
	public class ZendeLiaCalendarItemDetailForm : Form {		
		
		#region Contructor & Destructor
		public ZendeLiaCalendarItemDetailForm(CalendarDataItem DataItem) {
		//
		// Required for Windows Form Designer support
				InitializeComponent();
				AutoScroll = true;
				// The shown constructor sets neither Parent nor Owner, and a caller cannot set
				// them before the constructor returns, so this test yields CenterScreen.
				this.StartPosition = ((Parent != null) || (Owner != null)) ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;
				_dataItem = DataItem;
				Panel panelMain = new Panel();
				panelMain.AutoScroll = true;
				panelMain.AutoSize = false;
				panelMain.Dock = DockStyle.Fill;
				panelMain.Location = new Point(0, 0);
				_tableLayoutPanel = new TableLayoutPanel();
				// The table is anchored and auto-sized so it grows downward as rows are added.
				// Once the rows exceed the client area, the docked panel's AutoScroll adds a
				// scrollbar.
				_tableLayoutPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
				_tableLayoutPanel.AutoSize = true;
				_tableLayoutPanel.Location = new Point(0, 0);
				_tableLayoutPanel.RowStyles.Clear();
				_tableLayoutPanel.ColumnStyles.Clear();
				_tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize)); // key
				_tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize)); // value
				// Rows only use columns 0 and 1, so this Percent column takes the leftover width
				// and the key and value columns keep their preferred sizes.
				_tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
				panelMain.Controls.Add(_tableLayoutPanel);
				Controls.Add(panelMain);		
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Fields and Properties

		private CalendarDataItem _dataItem;
		private TableLayoutPanel _tableLayoutPanel;
		private System.ComponentModel.IContainer components = null;

		#endregion

		private void InitializeComponent() {
			this.SuspendLayout();
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(484, 362);
			this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ZendeLiaCalendarItemDetailForm";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = SizeGripStyle.Hide;
			this.Text = "Item Detail";
			this.Load += new EventHandler(this.ZendeLiaCalendarItemDetailForm_Load);
			this.ResumeLayout(false);
		}

		private void ZendeLiaCalendarItemDetailForm_Load(object sender, EventArgs e) {
			// Fields are read at load time, not during construction, so DataItem and its
			// ItemDetail must be non-null when the form loads.
			foreach (KeyValuePair<string, string> pair in _dataItem.ItemDetail.Fields) {
				AddToTable(pair.Key, pair.Value);
			}
		}

		private void AddToTable(string Key, string Value) {
			// RowStyles was cleared in the constructor, so the index returned here is the row
			// number for this pair. For example, the third pair gets rowNum 2 and both of its
			// controls go into row 2.
			int rowNum = _tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));			
			ZendeLiaLabel lblKey = new ZendeLiaLabel();
			lblKey.Dock = DockStyle.Fill;
			lblKey.Location = new Point(0, 0);
			lblKey.Text = Key;
			lblKey.TextAlign = ContentAlignment.MiddleRight;
			lblKey.Size = lblKey.PreferredSize;
			TextBox textBox = new TextBox();
			textBox.Dock = DockStyle.Fill;
			textBox.Location = new Point(0, 0);
			textBox.ReadOnly = true;			
			textBox.Text = Value;
			textBox.Size = textBox.PreferredSize;
			_tableLayoutPanel.Controls.Add(lblKey, 0, rowNum);
			_tableLayoutPanel.Controls.Add(textBox, 1, rowNum);			
		}
	}
}
