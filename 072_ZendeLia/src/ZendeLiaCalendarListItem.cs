/*
 * A single-row panel that shows one calendar item, or a header row, inside a list owned by a
 * ZendeLiaCalendarToolWindow or a ZendeLiaCalendarDayPanel. The constructor lays out an icon
 * column, then one auto-size column for each visible field of the item's ItemDetail, then a filler
 * column. Mouse handlers on the child labels pass clicks to the owner's selection methods, open
 * the detail form on double-click and build a Goto menu on right-click. Hovering or being selected
 * asks the owner to scroll this row into focus. The owner is typed as object and handled by
 * runtime type checks, so an owner of any other type makes these calls do nothing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ZendeLia {
	public class ZendeLiaCalendarListItem : TableLayoutPanel {
		private object _owner;
		private CalendarDataItem _dataItem;
		private bool _selected;

		/// <summary>
		/// Returns Guid.Empty when there is no data item, so callers comparing ids should treat
		/// Empty as meaning no item.
		/// </summary>
		public Guid ItemGuid {
			get {
				if (_dataItem != null) {
					return _dataItem.ItemID;
				}
				return Guid.Empty;
			}			
		}

		public bool Selected {
			get { return _selected; }
			// Every set repaints the row: light blue when selected, white otherwise. Only
			// selecting asks the owner to scroll; deselecting does not.
			set {
				_selected = value;
				BackColor = _selected ? Color.FromArgb(255, 130, 200, 255) : Color.White;
				if (_selected) {
					SetScrollFocus();
				}
				Invalidate();
			}
		}

		/// <summary>
		/// list item for an appointments collection from a single day
		/// </summary>
		/// <param name="DataItem"></param>
		public ZendeLiaCalendarListItem(object Owner, CalendarDataItem DataItem) : this(Owner, DataItem, false) {
		}

		ContextMenuStrip _contextMenuStrip = new ContextMenuStrip();
		/// <summary>
		/// either list item or header row item
		/// </summary>
		/// <param name="DataItem"></param>
		/// <param name="FormatAsHeader"></param>
		public ZendeLiaCalendarListItem(object Owner, CalendarDataItem DataItem, bool FormatAsHeader) {
			this.BackColor = Color.White;
			Dock = DockStyle.Fill;
			Location = new Point(0, 0);
			Margin = new Padding(0);
			Padding = new Padding(0);
			RowStyles.Clear();
			// With the styles cleared, ColumnStyles.Add hands back indexes from 0. The icon column
			// is 0 and visible fields take 1, 2 and so on. With three visible fields, the filler
			// column is 4.
			ColumnStyles.Clear();

			_dataItem = DataItem;
			_owner = Owner;

			RowStyles.Add(new RowStyle(SizeType.AutoSize));
			ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize)); // iconcolor spacer column -defined by size parm			

			if (FormatAsHeader) {
				// An empty Label fills column 0 so the captions line up over the colour swatch of
				// the data rows. Header labels get no mouse handlers, so clicking the header
				// selects nothing.
				Controls.Add(new Label(), 0, 0);
				foreach (KeyValuePair<string, string> kvPair in _dataItem.ItemDetail.Fields) {
					// Both branches use the same FieldVisible filter, so a header and a data row
					// built from the same field set have matching columns.
					if (_dataItem.ItemDetail.FieldVisible(kvPair.Key)) {						
						int colNum = ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
						ZendeLiaLabel label = new ZendeLiaLabel();
						label.AutoEllipsis = true;
						label.Dock = DockStyle.Fill;
						label.Font = new Font(label.Font, FontStyle.Bold);
						label.Text = (string)kvPair.Key;
						// Width comes from the text's preferred width and the height is kept. If
						// the column ends up narrower, AutoEllipsis truncates the text.
						label.Size = new Size(label.PreferredSize.Width, label.Height);
						label.TextAlign = ContentAlignment.MiddleLeft;
						Controls.Add(label, colNum, 0);
					}
				}
			} else {
				ZendeLiaLabel iconSpacerLabel = new ZendeLiaLabel();
				iconSpacerLabel.AutoSize = false;
				// The swatch colour comes from the provider for this ItemID. The swatch carries
				// the same handlers as the field labels, so a click on any label in the row
				// behaves the same way.
				iconSpacerLabel.BackColor = _dataItem.OwnerCalendar.CalendarDataProvider.GetItemColor(_dataItem.ItemID);
				iconSpacerLabel.BorderStyle = BorderStyle.FixedSingle;
				iconSpacerLabel.Dock = DockStyle.None;
				iconSpacerLabel.Anchor = AnchorStyles.Left | AnchorStyles.Right;
				iconSpacerLabel.Size = new Size(10, 10);
				iconSpacerLabel.Text = null;
				iconSpacerLabel.Click += _dataItem_Click;
				iconSpacerLabel.MouseUp += _dataItem_MouseUp;
				iconSpacerLabel.MouseDoubleClick += _dataItem_MouseDoubleClick;
				iconSpacerLabel.MouseHover += _colLabel_MouseHover;
				Controls.Add(iconSpacerLabel, 0, 0);

				foreach (KeyValuePair<string, string> kvPair in _dataItem.ItemDetail.Fields) {
					if (_dataItem.ItemDetail.FieldVisible(kvPair.Key)) {							
						int colNum = ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
						ZendeLiaLabel label = new ZendeLiaLabel();
						label.AutoEllipsis = true;
						label.Dock = DockStyle.Fill;
						label.Text = (string)kvPair.Value;
						label.Size = new Size(label.PreferredSize.Width, label.Height);
						label.TextAlign = ContentAlignment.MiddleLeft;
						label.Click += _dataItem_Click;
						label.MouseDoubleClick += _dataItem_MouseDoubleClick;
						label.MouseHover += _colLabel_MouseHover;
						label.MouseUp += _dataItem_MouseUp;
						Controls.Add(label, colNum, 0);
					}
				}
			}
			//Spacer column		
			int nColspacerColumn = ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
			// This label sits in the Percent 100 column and takes up the remaining width.
			Controls.Add(new ZendeLiaLabel(), nColspacerColumn, 0);
			this.PerformLayout();
		}//ctor

		private void _dataItem_Click(object sender, EventArgs e) {
			// The test is for Control alone, so Control combined with Shift falls through to
			// single selection. An owner of any other type ignores the click.
			if (ModifierKeys == Keys.Control) {
				if (_owner is ZendeLiaCalendarToolWindow) { ((ZendeLiaCalendarToolWindow)_owner).AddItemToSelection(this); return; }
				if (_owner is ZendeLiaCalendarDayPanel) { ((ZendeLiaCalendarDayPanel)_owner).AddItemToSelection(this); return; }
			} else {
				if (_owner is ZendeLiaCalendarToolWindow) { ((ZendeLiaCalendarToolWindow)_owner).SelectSingleItem(this); return; }
				if (_owner is ZendeLiaCalendarDayPanel) { ((ZendeLiaCalendarDayPanel)_owner).SelectSingleItem(this); }
			}
		}

		private void _dataItem_MouseDoubleClick(object sender, MouseEventArgs e) {
			// Only a left double-click opens the detail form. The using block disposes the form
			// once ShowDialog returns, and the form's owner comes from FindForm.
			if (e.Button == MouseButtons.Left) {
				using (ZendeLiaCalendarItemDetailForm detailForm = new ZendeLiaCalendarItemDetailForm(_dataItem)) {
					FormEx.ShowDialog(detailForm, this.FindForm(), null);
				}				
			}
		      
		}

		private void _dataItem_MouseUp(object sender, MouseEventArgs e) {
			switch (e.Button) {
				case MouseButtons.Left:
					//clickevent will single select - be sure clicked item is visibly selected
					if (_owner is ZendeLiaCalendarDayPanel) {
						// The panel clears every selection in the day view, marks itself selected
						// and then single-selects this row. Tool-window owners get no handling
						// here.
						ZendeLiaCalendarDayPanel _panel = (ZendeLiaCalendarDayPanel)_owner;
						_panel.OwnerDayView.ClearAllSelections();
						_panel.Selected = true;
						_panel.SelectSingleItem(this);
					}
					break;				
				case MouseButtons.Right:
					//construct context menu
					_contextMenuStrip = new ContextMenuStrip();
					if (_dataItem != null) {
						Image iconImage = _dataItem.OwnerCalendar.CalendarDataProvider.GetItemTypeImage(_dataItem.DataType, false);
						ToolStripMenuItem gotoTypeMenuItem = new ToolStripMenuItem(string.Format("Goto {0} '{1}'", PrivateResources.GetResourceString(_dataItem.DataType.GetDescription()), _dataItem.UnderlyingItem.Text), iconImage);
						gotoTypeMenuItem.Click += (s, ea) => {
							_dataItem.OwnerCalendar.CalendarDataProvider.Goto(_dataItem.DataType, (int)_dataItem.ItemDetail.LinkData); };
						gotoTypeMenuItem.Tag = _dataItem.ItemDetail.LinkData;
						_contextMenuStrip.Items.Add(gotoTypeMenuItem);
						Point screenPoint = (Cursor.Position);
						// Cursor.Position is in screen coordinates; converting it to the sending
						// label's client coordinates gives Show the point relative to that label.
						Point local = ((Label)sender).PointToClient(screenPoint);
						_contextMenuStrip.Show((Label)sender, local);
					}
					break;
			}
		}

		private void SetScrollFocus() {
			// Both owner kinds have their own SetScrollFocus; any other owner type leaves this as
			// a no-op.
			if (_owner is ZendeLiaCalendarDayPanel) { ((ZendeLiaCalendarDayPanel)_owner).SetScrollFocus(); return; }
			if (_owner is ZendeLiaCalendarToolWindow) { ((ZendeLiaCalendarToolWindow)_owner).SetScrollFocus(); }
		}

		/// <summary>
		/// Mouse hover over the appt label(containing panel) - form sets horizontal and vertical scroll rectangles
		/// to protect the appointmnent
		/// </summary>
		void _colLabel_MouseHover(object sender, EventArgs e) {
			SetScrollFocus();
		}

		protected override void OnMouseHover(EventArgs e) {
			// base.OnMouseHover is not called, so the panel's own MouseHover event is not raised.
			SetScrollFocus();
		}
	}
}
