using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace ZendeLia
{
	/// <summary>
	/// Toolstrip that can optionally display an embedded status text item, turning the toolstrip
	/// into a status bar.
	/// </summary>
	public class ZendeLiaToolStrip : ToolStrip
	{
		#region variables
		/// <summary>
		/// Toolstrip host for our internal status bar item.
		/// </summary>
		private ToolStripControlHost _status = new ToolStripControlHost(new RichTextBoxTransparent());
		/// <summary>
		/// True to use the system colors for info - makes the status bar into a little taskbar look.  Default to true.
		/// </summary>
		private bool _UseInfoColor = true;
		/// <summary>
		/// True while a left mouse button down message has been processed.
		/// </summary>
		private static bool _down;
		/// <summary>
		/// True if this toolstrip shows the embedded status item.
		/// </summary>
		private bool _IsStatus;
		#endregion

		#region constants
		/// <summary>
		/// 513 and 514 are the Win32 WM_LBUTTONDOWN (0x201) and WM_LBUTTONUP (0x202) message ids.
		/// </summary>
		private const uint WM_LBUTTONDOWN = 513u;
		private const uint WM_LBUTTONUP = 514u;
		#endregion

		#region properties
		/// <summary>
		/// Property to return the richtextbox embedded as the toolstripcontrolhost provided as a status bar at the
		/// bottom of the page when the "ZendeLia_IsStatus" is true.
		/// </summary>
		public RichTextBoxTransparent ZendeLia_StatusTextControl
		{
			get
			{
				//if the _status content control is a control of type RichTextBoxTransparent, return it.
				return _status.Control is RichTextBoxTransparent ? (RichTextBoxTransparent)_status.Control : null;
			}
		}
		/// <summary>
		/// True if on this toolstrip you want the tidbit we add to have the status of application (like a 
		/// little taskbar.) So instead of messageboxes you can provide helpful info your users will see.
		/// </summary>
		[DefaultValue(false)]
		public bool ZendeLia_IsStatus
		{
			get { return _IsStatus; }
			set { _IsStatus = value; }
		}
		/// <summary>
		/// True to use the SystemColors.Info color for embedded status text. Defaults to true.
		/// </summary>
		[DefaultValue(true)]
		public bool ZendeLia_UseInfoColor
		{
			get { return _UseInfoColor; }
			set { _UseInfoColor = value; }
		}
		/// <summary>
		/// Provided for the case where you want to programmatically update the string displayed in the
		/// bottom left status bar of the page provided that you've set "ZendeLia_IsStatus" to true.
		/// "_static_" just puts up a label instead of the little taskbar message display!
		/// </summary>
		[DefaultValue("")]
		public string ZendeLia_StatusText
		{
			get { return _status.Text; }
			set
			{
				// At design time, or when this is not a status strip, the text is only stored;
				// there is no resource lookup and no change to visibility.
				if (!DesignMode && _IsStatus)
				{
					if ("_static_".Equals(value))
					{
						// _static_ => replace the status item with a plain label.
						Items.Remove(_status);
						_status = new ToolStripControlHost(new System.Windows.Forms.Label());
						_status.Text = String.Empty;
						Items.Add(_status);
					}
					else if (!string.IsNullOrEmpty(value) && value.StartsWith("|"))
					{
						_status.Text = PrivateResources.GetResourceString(value);
					}
					else
					{
						_status.Text = value;
					}
					// Show the status bar only if there is something to show
					Visible = Items.Count > 1 || !string.IsNullOrEmpty(_status.Text);
					return;
				}
				_status.Text = value;
			}
		}
		#endregion

		#region methods
		/// <summary>
		/// Do any last minute layout for this toolstrip - this will change the display of a toolstrip
		/// into a status bar type of "taskbar" toolstrip look.
		/// </summary>
		private void StatusLayout()
		{
			if (_IsStatus)
			{
				GripStyle = ToolStripGripStyle.Hidden;
				Stretch = true;
				if (LayoutStyle != ToolStripLayoutStyle.Table &&
					LayoutStyle != ToolStripLayoutStyle.Flow)
				{
					// It needs to be one or the other. Table seems to work very nicely.
					LayoutStyle = ToolStripLayoutStyle.Table;
				}
				// Make the status bar layout a bit bigger
				Padding = new Padding(7);
				if (_UseInfoColor)
				{
					// Use the info colors if they've said so!
					BackColor = SystemColors.Info;
				}
				// Make the _status font bold so it looks like a taskbar
				if (!_status.Font.Bold)
				{
					// Font is immutable, so a bold copy is made from the current font.
					_status.Font = new System.Drawing.Font(_status.Font, System.Drawing.FontStyle.Bold);
				}
				// Look for the toolstrip item before actually adding it to keep from adding it "twice", since
				// the layout can be initialized more than once
				if (!Items.Contains(_status))
				{
					// add it
					Items.Add(_status);
					if (_status.Control is RichTextBoxTransparent)
					{
						// Turn off scrollbars
						((RichTextBoxTransparent)_status.Control).ScrollBars = RichTextBoxScrollBars.None;
					}
				}
			}
		}
		/// <summary>
		/// Eternal override, necessary code 
		/// </summary>
		protected override void InitLayout()
		{
			// Eternal layout
			base.InitLayout();
			// Do our additional magic for status bar
			StatusLayout();
		}
		/// <summary>
		/// Eternal override, necessary code 
		/// </summary>
		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			// Do our additional magic for status bar
			StatusLayout();
			// If the status isn't visible then no point in displaying the toolbar part either 
			if (!DesignMode && _IsStatus)
			{
				// Hide the toolstrip altogether if it has nothing to show
				Visible = Items.Count > 1 || !string.IsNullOrEmpty(_status.Text);
			}
			// Resource strings in the items are resolved only at run time, never in the designer.
			if (!DesignMode)
			{
				// Clean strings
				ZendeLiaToolStripEx.GetToolStripResources(Items);
			}			
		}
		/// <summary>
		/// Eternal override, necessary code 
		/// </summary>
		protected override void OnItemClicked(ToolStripItemClickedEventArgs e)
		{
			// handle default Click for ToolStripButtons
			if (!(e.ClickedItem is ToolStripButton) ||
				!ZendeLiaToolStripEx.DefaultClick((ToolStripButton)e.ClickedItem))
			{
				// call the base handler if it wasn't a ToolStripButton or we could not handle it
				base.OnItemClicked(e);
			}
		}
		/// <summary>
		/// _down is static, so every instance of this toolstrip shares one button state.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			//
			// When a left button up arrives without a preceding left button down (for example the
			// second click of a double click), send a left button down first so that the toolstrip
			// sees a complete click before the button up is processed.
			//
			if (m.Msg == WM_LBUTTONUP && !_down)
			{
				// The message is rewritten to a button down, dispatched, and then restored. Its
				// other parameters stay untouched.
				m.Msg = (int)WM_LBUTTONDOWN;
				base.WndProc(ref m);
				m.Msg = (int)WM_LBUTTONUP;
			}
			// Track whether the left button is currently down
			if (m.Msg == WM_LBUTTONDOWN)
			{
				_down = true;
			}
			// Protect from having two reentrant up button messages 
			if (m.Msg == WM_LBUTTONUP)
			{
				// Resetting the flag on every button up means that the next unpaired button up
				// will be preceded by a synthetic button down.
				_down = false;
			}
			// The original message is always passed on, whether or not a synthetic button down was
			// sent first.
			base.WndProc(ref m);
		}
		#endregion
	}
}
