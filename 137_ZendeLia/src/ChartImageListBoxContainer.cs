/*
 * A panel that fills its parent and hosts one ChartImageListBox, passing it a reference to itself.
 * It forwards item count, selection, initialization, clearing and focus to the inner list.
 * OnApplyChanges reports the current selected index to subscribers.
 */
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace ZendeLia
{
	/// <summary>
	/// Container class for the ChartImageListBox item. Also contains the events for actions performed on a ChartImageListBox object.
	/// </summary>
	class ChartImageListBoxContainer : PanelControl
	{
		ChartImageListBox _innerList;

		public int ItemCount { get { return _innerList.ItemCount; } }

		public int SelectedIndex
		{
			get { return _innerList.SelectedIndex; }
			set
			{
				// The inner list is written only when the index differs, so assigning the current
				// index causes no change.
				if (value != _innerList.SelectedIndex)
				{
					_innerList.SelectedIndex = value;
				}
			}
		}

		public ChartImageListBoxContainer() : base()
		{
			Dock = DockStyle.Fill;
			_innerList = new ChartImageListBox(this);
			// The background uses the skin's "Window" colour. UseBackColor must be set, or the
			// appearance's colour is ignored.
			_innerList.Appearance.BackColor = CommonSkins.GetSkin(LookAndFeel).Colors["Window"];
			_innerList.Appearance.Options.UseBackColor = true;

			Controls.Add(_innerList);
		}

		public void Initialize(ImageCollection images)
		{
			_innerList.Initialize(images);
		}

		public event EventHandler<ChartImageItemClickedArgs> OnApplyChanges;

		public void RaiseApplyChanges(bool DoubleClicked)
		{
			// The index is read when the event is raised. If there are no subscribers, nothing
			// happens.
			OnApplyChanges?.Invoke(this, new ChartImageItemClickedArgs(SelectedIndex, DoubleClicked));
		}

		public void Clear()
		{
			_innerList.Clear();
			_innerList.Update();
		}

		/// <summary>
		/// Focus is handed straight to the inner list, and the base handler is not called.
		/// </summary>
		protected override void OnGotFocus(EventArgs e)
		{
			_innerList.Focus();
		}
	}
}
