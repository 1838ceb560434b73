/*
 * A base form that, at run time, replaces "|"-prefixed control and tool strip texts with resource
 * strings, closes on Escape, commits text-box bindings on Enter and hides splash windows once
 * shown. Window size and layout are stored in and read back from dataUserInfo under a caller-given
 * ID. A layout is a three-element array of bounds string, window state and an extra object, and
 * the load methods accept only that shape. SuspendBinding and ResumeBinding share _savedBindings
 * and are meant to be called in pairs: the first detaches bindings by control name, the second
 * reattaches them by name and empties the list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZendeLia
{
	public class ZendeLiaForm : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// Created only outside the designer, so it stays null in design view.
		/// </summary>
		public ZendeLiaHelp help;

		/// <summary>
		/// When false, Escape never closes the form and falls through to the base handler.
		/// </summary>
		public bool AllowEscape = true;
		public bool ValidateOnEnter = true;

		/// <summary>
		/// Bindings detached by SuspendBinding, each keyed by the Name of the control that owned
		/// it, so ResumeBinding can find the control again.
		/// </summary>
		private readonly List<KeyValuePair<string, Binding>> _savedBindings = new List<KeyValuePair<string, Binding>>();

		public ZendeLiaForm()
		{
			SuspendLayout();
			ClientSize = new Size(300, 300);
			Name = "ZendeLiaForm";
			Font = new System.Drawing.Font("Microsoft Sans Serif", this.Font.Size);
			ResumeLayout(false);

			// LicenseManager.UsageMode is checked here because DesignMode is not yet reliable
			// inside a constructor.
			if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
			{
				help = new ZendeLiaHelp();
			}
		}

		/// <summary>
		/// The Load event.
		/// </summary>
		protected override void OnCreateControl()
		{
			if (!DesignMode)
			{
				GetControlResourceStrings(this);
			}
			base.OnCreateControl();
			// Key preview lets the form see keys before the focused control does, and OnKeyDown
			// depends on that.
			KeyPreview = true;
		}

		/// <summary>
		/// The KeyDown event
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (AllowEscape && e.KeyCode == Keys.Escape)
			{
				Control ctl = this.ControlWithFocus();
				// The in-cell grid editor derives from TextBox, so it is excluded by type name.
				// This lets Escape inside a grid cell reach the grid rather than close the form.
				if (ctl is C1.Win.C1TrueDBGrid.C1TrueDBGrid || ctl is ContainerControl || ctl is SplitContainer
					|| ctl is TextBox && !ctl.GetType().ToString().Equals("C1.Win.C1TrueDBGrid.GridEditor"))
				{
					DialogResult = DialogResult.Cancel;
					Close();
					// Returning skips base.OnKeyDown, so the key goes no further once the form is
					// closing.
					return;
				}
			}
			else if (ValidateOnEnter && e.KeyCode == Keys.Return)
			{
				Control ctl = this.ControlWithFocus();
				if (ctl is TextBox)
				{
					TextBox textBox = (TextBox)ctl;
					// A multiline text box returns early, before any binding is written, and the
					// Enter key is left to the box.
					if (textBox.Multiline)
					{
						if (textBox.SelectionStart >= 0)
						{
							return;
						}
					}
				}

				if (ctl is TextBox && !ctl.GetType().ToString().Equals("C1.Win.C1TrueDBGrid.GridEditor"))
				{
					foreach (Binding binding in ctl.DataBindings)
					{
						// Bindings that update on every property change already hold the value.
						// Only the others are pushed to the data source before validation runs.
						if (binding.DataSourceUpdateMode != DataSourceUpdateMode.OnPropertyChanged)
						{
							binding.WriteValue();
						}
					}
					ctl.FindForm().ValidateChildren();
				}
				else if (ctl.GetType().ToString().Equals("C1.Win.C1TrueDBGrid.GridEditor") && ctl.Parent is C1.Win.C1TrueDBGrid.C1TrueDBGrid)
				{
					C1.Win.C1TrueDBGrid.C1TrueDBGrid tdbg = (C1.Win.C1TrueDBGrid.C1TrueDBGrid)ctl.Parent;
					// In a hierarchical grid, Enter on the last cell (last row and last column of
					// the first split) ends editing and goes no further. For example, with 5 rows
					// and 3 columns, this happens at Row 4 and Col 2.
					if (tdbg.DataView == C1.Win.C1TrueDBGrid.DataViewEnum.Hierarchical && tdbg.Row + 1 == tdbg.Splits[0].Rows.Count && tdbg.Col + 1 == tdbg.Splits[0].DisplayColumns.Count)
					{
						tdbg.EditActive = false;
						return;
					}
				}
			}
			base.OnKeyDown(e);
		}

		/// <summary>
		/// The Shown event.
		/// </summary>
		protected override void OnShown(EventArgs e)
		{
			// Close splash screen if it isn't done already.
			Form frm = Application.OpenForms["Splash"];
			if (frm != null)
			{
				frm.CloseDialogSafe();
			}

			// Hide the Operator10 splash screen.
			IntPtr ptrWindow = NativeMethods.FindWindow(null, "Operator10 Splash");
			if (!ptrWindow.Equals(IntPtr.Zero))
			{
				// A show command of 0 is the Win32 SW_HIDE value, so the window is hidden but not
				// closed.
				NativeMethods.ShowWindow(ptrWindow, 0);
			}

			base.OnShown(e);
		}

		/// <summary>
		/// Gets the text and tool tip text resource strings from all ToolStrip control on a form.
		/// </summary>
		/// <param name="theControl">The current control being checked.</param>
		private void GetControlResourceStrings(Control theControl)
		{
			// Only a plain ToolStrip has its items translated here. Subclasses and every other
			// control are handled by recursing into their Controls, and a plain ToolStrip's own
			// child controls are not walked.
			if (theControl is ToolStrip && !theControl.GetType().IsSubclassOf(typeof(ToolStrip)) && ((ToolStrip)theControl).Items.Count > 0)
			{
				foreach (ToolStripItem ctl in ((ToolStrip)theControl).Items)
				{
					if (!string.IsNullOrEmpty(ctl.Text) && ctl.Text.StartsWith("|"))
					{
						// The whole text is passed unchanged, including its leading "|", as the
						// lookup key.
						ctl.Text = PrivateResources.GetResourceString(ctl.Text);
					}
					if (!string.IsNullOrEmpty(ctl.ToolTipText) && ctl.ToolTipText.StartsWith("|"))
					{
						ctl.ToolTipText = PrivateResources.GetResourceString(ctl.ToolTipText);
					}

					if (ctl is ToolStripSplitButton || ctl is ToolStripDropDownButton)
					{
						// Only one level of drop-down items is translated, so items nested under a
						// drop-down item keep their "|" text.
						foreach (object ddm in ((ToolStripDropDownItem)ctl).DropDownItems)
						{
							if (ddm is ToolStripDropDownItem)
							{
								var DDM = (ToolStripDropDownItem)ddm;
								if (!string.IsNullOrEmpty(DDM.Text) && DDM.Text.StartsWith("|"))
								{
									DDM.Text = PrivateResources.GetResourceString(DDM.Text);
								}
								if (!string.IsNullOrEmpty(DDM.ToolTipText) && DDM.ToolTipText.StartsWith("|"))
								{
									DDM.ToolTipText = PrivateResources.GetResourceString(DDM.ToolTipText);
								}
							}
						}
					}
				}
			}
			else
			{
				foreach (Control c in theControl.Controls)
				{
					GetControlResourceStrings(c);
				}
			}

			// The control's own Text is translated last, after its children or items.
			if (!string.IsNullOrEmpty(theControl.Text) && theControl.Text.StartsWith("|"))
			{
				theControl.Text = PrivateResources.GetResourceString(theControl.Text);
			}
		}

		/// <summary>
		/// Hides the form.
		/// </summary>
		public void HideForm()
		{
			// A maximized window, or an MDI child whose siblings are maximized, is minimized.
			// Otherwise the form stays visible but is moved off-screen to (-2000, -2000).
			if (this.WindowState == FormWindowState.Maximized || (this.IsMdiChild && this.MdiParent.MdiChildren.Any(i => i.WindowState == FormWindowState.Maximized)))
			{
				this.WindowState = FormWindowState.Minimized;
			}
			else
			{
				this.StartPosition = FormStartPosition.Manual;
				this.Location = new Point(-2000, -2000);
			}
		}

		/// <summary>
		/// Makes the form visible.
		/// </summary>
		public void ShowForm()
		{
			FormWindowState WindowState = this.WindowState;
			Size FormSize = Size.Empty;
			Point FormLocation = Point.Empty;
			try
			{
				// If the stored bounds string is not a number the parse throws, and the catch puts
				// the form at (10, 10) with size 400x300.
				this.GetWindowLayout(this.Name, out WindowState, out FormLocation, out FormSize);
			}
			catch (Exception)
			{
				FormLocation = new Point(10, 10);
				FormSize = new Size(400, 300);
			}

			if (this.IsMdiChild)
			{
				// MDI children are maximized together, so a maximized sibling forces this form to
				// be maximized too.
				if (this.MdiParent.MdiChildren.Any(i => i.WindowState == FormWindowState.Maximized))
				{
					WindowState = FormWindowState.Maximized;
				}
				this.MdiParent.Invalidate(true);
			}

			this.WindowState = WindowState;
			this.Location = FormLocation;
			this.Size = FormSize;
		}

		/// <summary>
		///     Loads the window size.
		/// </summary>
		public bool LoadSize(string ID)
		{
			object itemData = null;
			itemData = dataUserInfo.GetItemData(dataUserInfo.Category.FormSize, ID);
			// If nothing is stored, or the stored value is not a Size, the size stays unchanged
			// and false is returned.
			if (itemData is Size)
			{
				this.Size = (Size)itemData;
				return true;
			}
			return false;
		}

		/// <summary>
		///     Saves the window size.
		/// </summary>
		public bool SaveSize(string ID)
		{
			return dataUserInfo.SetItemData(dataUserInfo.Category.FormSize, ID, this.Size);
		}

		/// <summary>
		///     Loads saved window layout data.
		/// </summary>
		public bool LoadLayout(string ID)
		{
			object IncludedObject = null;
			return LoadLayout(ID, out IncludedObject);
		}

		/// <summary>
		///     Loads and includes saved window layout data.
		/// </summary>
		public bool LoadLayout(string ID, out object includedObject)
		{
			includedObject = null;
			object itemData = null;
			itemData = dataUserInfo.GetItemData(dataUserInfo.Category.FormLayout, ID);
			// Accepts only what SaveLayout writes: element 0 is the bounds string, element 1 the
			// window state and element 2 the included object.
			if (itemData is object[] && ((object[])itemData).Length == 3 && ((object[])itemData)[0] is string && ((object[])itemData)[1] is FormWindowState)
			{
				this.WindowState = (FormWindowState)((object[])itemData)[1];
				this.WindowState = this.WindowState;

				FormEx.SavedBounds(this, (string)((object[])itemData)[0]);
				includedObject = ((object[])itemData)[2];
				return true;
			}
			else if (ID.Equals("AboutBox") || ID.Equals("AboutCredits") || ID.Equals("AboutSystem") || ID.StartsWith("frm", StringComparison.OrdinalIgnoreCase))
			{
				if (!ID.StartsWith("pkl", StringComparison.OrdinalIgnoreCase))
				{
					this.WindowState = FormWindowState.Normal;
					this.StartPosition = FormStartPosition.Manual;
					Rectangle defaultBounds = Rectangle.Empty;
					// With no parent, the default position is 20 pixels in from the top-left
					// corner of the working area. It uses the screen that shows the first open
					// form, or the primary screen when that form is the splash screen. The current
					// width and height are kept.
					if (Parent == null)
					{
						Form parentForm = Application.OpenForms[0];
						if (parentForm == null || parentForm is frmSplashScreen)
						{
							defaultBounds = new Rectangle(Screen.PrimaryScreen.WorkingArea.Left + 20, Screen.PrimaryScreen.WorkingArea.Top + 20, this.Width, this.Height);
						}
						else
						{
							Screen Scr = Screen.FromControl(parentForm);
							defaultBounds = new Rectangle(Scr.WorkingArea.Left + 20, Scr.WorkingArea.Top + 20, this.Width, this.Height);
						}
					}
					else
					{
						defaultBounds = new Rectangle(Parent.Location.X + 20, Parent.Location.Y + 20, this.Width, this.Height);
					}
					this.DesktopBounds = defaultBounds;
					return true;
				}
			}
			return false;
		}

		/// <summary>
		///     Gets a window saved layout data.
		/// </summary>
		public bool GetWindowLayout(string FormID, out FormWindowState FormState, out Point FormLocation, out Size FormSize)
		{
			object itemData = dataUserInfo.GetItemData(dataUserInfo.Category.FormLayout, FormID);
			if (itemData is object[] && ((object[])itemData).Length == 3 && ((object[])itemData)[0] is string && ((object[])itemData)[1] is FormWindowState)
			{
				FormState = (FormWindowState)((object[])itemData)[1];
				string AtomString = (string)((object[])itemData)[0];

				if (!string.IsNullOrEmpty(AtomString))
				{
					string[] Splits = AtomString.Split(',');
					// The bounds string must hold four comma-separated integers. For example,
					// "10,20,640,480" gives location (10, 20) and size 640x480.
					if (Splits.Count() == 4)
					{
						Rectangle r = new Rectangle(Convert.ToInt32(Splits[0]), Convert.ToInt32(Splits[1]), Convert.ToInt32(Splits[2]), Convert.ToInt32(Splits[3]));
						FormLocation = r.Location;
						FormSize = r.Size;
						return true;
					}
				}
			}
			else if (FormID.StartsWith("frm", StringComparison.OrdinalIgnoreCase) && this.Parent != null)
			{
				FormState = FormWindowState.Normal;
				FormLocation = new Point(10, 10);
				Size sz = new Size(RestoreBounds.Width, RestoreBounds.Height);
				// With no stored layout, a hosted form is sized to 90% of its parent, capped at
				// 921x691, and shrunk further to its restore size. For example, a 1200x800 parent
				// gives 921x691, which becomes 800x600 if the restore bounds are 800x600.
				FormSize = new Size(Math.Min((int)(this.Parent.Width * 0.9), 921), Math.Min((int)(this.Parent.Height * 0.9), 691));
				if (sz.Width < FormSize.Width)
				{
					FormSize.Width = sz.Width;
				}
				if (sz.Height < FormSize.Height)
				{
					FormSize.Height = sz.Height;
				}
				return true;
			}
			// Any other failure, including a bounds string that is not four parts, yields Normal,
			// (10, 10) and 400x300 with a false result.
			FormState = FormWindowState.Normal;
			FormLocation = new Point(10, 10);
			FormSize = new Size(400, 300);
			return false;
		}

		/// <summary>
		///		Saves the window layout data.
		/// </summary>
		public bool SaveLayout(string ID)
		{
			return SaveLayout(ID, null);
		}

		/// <summary>
		///		Saves the window layout data and an included object.
		/// </summary>
		public bool SaveLayout(string ID, object includedObject)
		{
			// A minimized form is restored first, so Minimized is never the stored state. This
			// also makes the form visible again.
			if (this.WindowState == FormWindowState.Minimized)
			{
				this.WindowState = FormWindowState.Normal;
			}
			object[] StateInformation = {
						FormEx.SavedBounds(this),
						this.WindowState,
						includedObject
					};
			return dataUserInfo.SetItemData(dataUserInfo.Category.FormLayout, ID, StateInformation);
		}

		/// <summary>
		///	Activate thread safely.
		/// </summary>
		public void ActivateThreadSafe()
		{
			this.InvokeEx(x =>
			{
				x.Activate();
			});
		}

		private void GetChildControls(Control theControl, Hashtable _ChildControls)
		{
			foreach (Control c in theControl.Controls)
			{
				// A control whose name ends in "rename" or "archive" is not visited, so neither it
				// nor its descendants are collected.
				if (!c.Name.EndsWith("rename", StringComparison.OrdinalIgnoreCase) && !c.Name.EndsWith("archive", StringComparison.OrdinalIgnoreCase))
				{
					this.GetChildControls(c, _ChildControls);
				}
			}
			// Children are added before their parent because the recursion runs first. The form
			// itself is added last under its own Name.
			if (!string.IsNullOrEmpty(theControl.Name) && !_ChildControls.ContainsKey(theControl.Name))
			{
				// If two controls share a name, only the first one found is kept.
				_ChildControls.Add(theControl.Name, theControl);
			}
		}

		public Hashtable ChildControls
		{
			get
			{
				// A new table is built on every read, so it always reflects the current control
				// tree.
				Hashtable _ChildControls = new Hashtable();
				this.GetChildControls(this, _ChildControls);
				return _ChildControls;
			}
		}

		public void SuspendBinding()
		{
			if (!this.IsDisposed)
			{
				this.InvokeEx(x =>
				{
					foreach (DictionaryEntry ctl in ChildControls)
					{
						if (ctl.Value is Control && ((Control)ctl.Value).DataBindings.Count > 0)
						{
							// Bindings are removed from the end backwards so the remaining indexes
							// stay valid. As a result they are saved in reverse order.
							for (int i = ((Control)ctl.Value).DataBindings.Count - 1; i >= 0; i--)
							{
								_savedBindings.Add(new KeyValuePair<string, Binding>(ctl.Key as string, ((Control)ctl.Value).DataBindings[i]));
								((Control)ctl.Value).DataBindings.RemoveAt(i);
							}
						}
					}
				});
			}
		}

		public void ResumeBinding()
		{
			if (!this.IsDisposed)
			{
				this.InvokeEx(x =>
				{
					foreach (DictionaryEntry ctl in this.ChildControls)
					{
						foreach (KeyValuePair<string, Binding> binding in _savedBindings)
						{
							// A saved binding is reattached only when a control with the same Name
							// is present, and unmatched bindings are discarded by the Clear below.
							// Controls with an empty Name are never in ChildControls, so their
							// bindings are neither detached nor restored.
							if ((binding.Key).Equals(ctl.Key))
							{
								((Control)ctl.Value).DataBindings.Add(binding.Value);
							}
						}
					}
					_savedBindings.Clear();
				});
			}
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZendeLiaForm));
			this.SuspendLayout();
			// 
			// ZendeLiaForm
			// 
			this.ClientSize = new System.Drawing.Size(284, 261);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "ZendeLiaForm";
			this.ResumeLayout(false);

		}
	}
}
