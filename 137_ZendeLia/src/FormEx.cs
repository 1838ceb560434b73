/*
 * Extension methods that show, close and place WinForms forms. ShowDialog and Show pick an owner
 * when none is given, position the form, settle its icon and display it. ShowDialog ends in
 * ShowDialogSafe, which marshals to the form's thread and retries without an owner when the owned
 * attempt fails. CloseDialogSafe queues Close on the form's thread. The two SavedBounds overloads
 * form a pair: one writes "X,Y,Width,Height" and the other reads it back, keeping the window on a
 * screen.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Timers;

namespace ZendeLia
{
	public static class FormEx
	{
		/// <summary>
		/// Shows the dialog.
		/// </summary>
		/// <param name="theForm">The form.</param>
		/// <param name="owner">The owner.</param>
		/// <returns>DialogResult.</returns>
		public static DialogResult ShowDialog(this Form theForm, IWin32Window owner = null, Icon Icon = null)
		{
			Point outPoint;
			Point inPoint;

			// If owner not passed then find the active form to use as the Parent
			if (owner == null)
			{
				// The owner is searched for in this order: the active form, then the first open
				// form that can take focus, then the first open form at all. Any exception leaves
				// owner null, and the dialog is shown unowned.
				try
				{
					Form activeF = Form.ActiveForm;
					if (activeF == null)
					{
						foreach (Form itemF in Application.OpenForms)
						{
							// Unlike Show, this reads CanFocus inside
							// ISynchronizeInvokeEx.InvokeEx rather than directly.
							ISynchronizeInvokeEx.InvokeEx(itemF, (x) => { if (itemF.CanFocus) { activeF = itemF; } });
							if (activeF != null)
								break;
						}
					}
					if (activeF == null && Application.OpenForms.Count > 0) { activeF = Application.OpenForms[0]; }

					// if active form was found and not the splash screen, then use it
					if (activeF != null && activeF.Name != "frmSplashScreen")
					{
						owner = activeF;
					}
				}
				catch { }
			}

			// Position the new form centered relative to the parent
			if (theForm.StartPosition == FormStartPosition.CenterParent && owner is Form)
			{
				// Only MDI owners get manual centering. For any other owner, CenterParent is kept
				// and WinForms centres the dialog itself.
				if (((Form)owner).IsMdiChild || ((Form)owner).IsMdiContainer)
				{
					theForm.StartPosition = FormStartPosition.Manual;
					// Each offset is clamped at zero. An 800x600 owner and a 300x200 dialog give
					// (250, 200), while a dialog 1000 pixels wide gets X 0.
					inPoint = new Point(Math.Max(((Form)owner).Width / 2 - theForm.Width / 2, 0), Math.Max(((Form)owner).Height / 2 - theForm.Height / 2, 0));
					outPoint = Point.Empty;
					ISynchronizeInvokeEx.InvokeEx((Form)owner, (x) =>
					{
						outPoint = ((Form)owner).PointToScreen(inPoint);
					});
					bool WithinBounds = false;
					foreach (var screen in Screen.AllScreens)
					{
						if (screen.Bounds.Contains(outPoint))
						{
							WithinBounds = true;
							break;
						}
					}
					// If the converted point lies on no screen, the dialog falls back to the
					// corner of the primary screen's working area.
					if (!WithinBounds)
						outPoint = Screen.PrimaryScreen.WorkingArea.Location;
					theForm.Left = outPoint.X;
					theForm.Top = outPoint.Y;
				}
			}

			// Make sure the form has an icon.  The .NET framework seems to automatically grab the icon places in the 
			// Manifest Designer, if one exists.  This means all we should have to do here is insure that any icon sent
			// to this version of Show is reflected correctly on the new form.
			if (Icon != null)
			{
				theForm.Icon = Icon;
			}
			else if (owner is Form && ((Form)owner).Icon != null)
			{
				theForm.Icon = ((Form)owner).Icon;
			}
			// A form whose icon still equals a fresh Form's default icon gets the icon from
			// ZendeLiaLicense.AppSplitIcon. If that returns null, the form shows no icon.
			if (theForm.ShowIcon && Object.Equals(theForm.Icon, new Form().Icon))
			{
				Icon ai = ZendeLiaLicense.AppSplitIcon(false);
				if (ai != null)
					theForm.Icon = ai;
				else
					theForm.ShowIcon = false;
			}

			return ShowDialogSafe(theForm, owner);
		}

		/// <summary>
		/// Restore the window state of the supplied form to its previous state.
		/// </summary>
		/// <param name="form">Form to be restored.</param>
		public static void Restore(this Form form)
		{
			NativeMethods.ShowWindow(form.Handle, NativeMethods.SW_RESTORE);
		}

		/// <summary>
		/// Extension for the Form.Show() method.  Positions the second form to the center of the parent.
		/// </summary>
		/// <param name="theForm"></param>
		/// <param name="owner"></param>
		public static void Show(this Form theForm, IWin32Window owner, Icon Icon)
		{

			// If owner not passed then find the active form to use as the Parent
			if (owner == null)
			{
				try
				{
					Form activeF = Form.ActiveForm;
					if (activeF == null)
					{
						foreach (Form itemF in Application.OpenForms)
						{
							if (itemF.CanFocus)
							{
								activeF = itemF;
								break;
							}
						}
					}
					if (activeF == null && Application.OpenForms.Count > 0) { activeF = Application.OpenForms[0]; }

					if (activeF != null)
					{
						owner = activeF;
					}
				}
				catch { }
			}

			// Position the new form centered relative to the parent
			if (theForm.StartPosition == FormStartPosition.CenterParent && owner is Form)
			{
				// Unlike ShowDialog, this centres on any Form owner, with no MDI check, no clamp
				// at zero and no screen check, so the form may start above or left of its owner.
				theForm.StartPosition = FormStartPosition.Manual;
				Point p = new Point(((Form)owner).Width / 2 - theForm.Width / 2, ((Form)owner).Height / 2 - theForm.Height / 2);
				Point newLocation = ((Form)owner).PointToScreen(p);
				theForm.Left = newLocation.X;
				theForm.Top = newLocation.Y;
			}

			// Make sure the form has an icon
			if (Icon != null)
			{
				theForm.Icon = Icon;
			}
			else if (owner is Form && ((Form)owner).Icon != null)
			{
				theForm.Icon = ((Form)owner).Icon;
			}
			if (theForm.ShowIcon && Object.Equals(theForm.Icon, new Form().Icon))
			{
				Icon ai = ZendeLiaLicense.AppSplitIcon(false);
				if (ai != null)
					theForm.Icon = ai;
				else
					theForm.ShowIcon = false;
			}
			theForm.Show(owner);
		}

		/// <summary>
		/// Helper method to show a dialog box.
		/// </summary>
		/// <param name="theForm">Form that is being closed and displayed</param>
		/// <param name="owner">Owner window, if any.</param>
		/// <returns>DialogResult value corresponding to user’s selection.</returns>
		public static DialogResult ShowDialogSafe(this Form theForm, IWin32Window owner)
		{
			// When called from another thread, the method re-enters itself on the form's thread
			// and returns that thread's result.
			if (theForm.InvokeRequired)
			{
				return (DialogResult)theForm.Invoke(new InvokeShowDialogSafe(ShowDialogSafe), theForm, owner);
			}
			if (theForm.IsDisposed)
				return DialogResult.None;
			// An owner that lives on another thread is dropped, and the dialog is shown unowned.
			if (owner is Form && ((Form)owner).InvokeRequired)
			{
				return theForm.ShowDialog();
			}
			if (owner is Form)
			{
				// A form that is its own owner, or is already owned by this owner, is shown with
				// no owner argument.
				if (theForm == (Form)owner || theForm.Owner == (Form)owner)
					return theForm.ShowDialog();
			}
			DialogResult dlgRst = DialogResult.None;
			try
			{
				dlgRst = theForm.ShowDialog(owner);
			}
			catch { } // Obviously the form is already visible.
			// An exception from the owned call leaves dlgRst at None, which triggers a second
			// attempt without an owner.
			if (dlgRst == DialogResult.None)
				dlgRst = theForm.ShowDialog();
			return dlgRst;
		}
		private delegate DialogResult InvokeShowDialogSafe(Form theForm, IWin32Window owner);

		/// <summary>
		/// Helper method to close a form safely.
		/// </summary>
		public static void CloseDialogSafe(this Form theForm)
		{
			if (!theForm.IsDisposed)
			{
				// From another thread, the call is posted back to the form's thread and this
				// invocation returns at once. Posting errors are ignored.
				if (theForm.InvokeRequired)
				{
					try { theForm.BeginInvoke(new InvokeCloseDialogSafe(CloseDialogSafe), theForm); } catch { }
					return;
				}
				// BeginInvoke needs a window handle, so messages are pumped until one exists or
				// the timer stops itself. At 100 ms per tick, the timer stops on its second tick,
				// after about 200 ms.
				if (!theForm.IsHandleCreated)
				{
					int seconds = 0;
					using (System.Timers.Timer myTimer = new System.Timers.Timer())
					{
						myTimer.Interval = 100.0;
						myTimer.Elapsed += delegate(object s, ElapsedEventArgs e)
						{
							seconds++;
							if (theForm.IsHandleCreated || seconds > 1)
							{
								myTimer.Stop();
							}
						};
						myTimer.Start();
						while (!theForm.IsHandleCreated && myTimer.Enabled)
						{
							Application.DoEvents();
						}
					}
				}

				// Close the form on the forms thread
				try
				{
					theForm.BeginInvoke((MethodInvoker)theForm.Close);
				}
				catch (System.InvalidOperationException)
				{ // If the form is disposing anyway, we don't need to worry
				}
			}
		}
		private delegate void InvokeCloseDialogSafe(Form theForm);

		/// <summary>
		/// Get previously saved form bounds in a text format
		/// </summary>
		/// <param name="theForm"></param>
		/// <returns>SavedBounds as comma delimited (X,Y,Width,Height) or null if not defined.</returns>
		public static string SavedBounds(this Form theForm)
		{
			Rectangle myBounds = Rectangle.Empty;
			// In the normal state the current bounds are stored: MDI children use Bounds relative
			// to the parent, and other forms use DesktopBounds. Minimized or maximized forms store
			// RestoreBounds. A typical result is "100,50,800,600".
			if (theForm.IsMdiChild)
				myBounds = theForm.WindowState == FormWindowState.Normal ? theForm.Bounds : theForm.RestoreBounds;
			else
				myBounds = theForm.WindowState == FormWindowState.Normal ? theForm.DesktopBounds : theForm.RestoreBounds;
			if (!myBounds.IsEmpty)
				return String.Format("{0},{1},{2},{3}", myBounds.X, myBounds.Y, myBounds.Width, myBounds.Height);
			return null;
		}

		/// <summary>
		/// Apply Saved Bounds to a Form for previous size and positioning
		/// </summary>
		/// <param name="theForm"></param>
		/// <param name="Bounds">Required.  The string of bounds</param>
		public static void SavedBounds(this Form theForm, string Bounds)
		{
			if (!String.IsNullOrEmpty(Bounds))
			{
				// Anything other than exactly four comma-separated parts is ignored. A part that
				// is not an integer makes Convert.ToInt32 throw.
				string[] myBounds = Bounds.Split(new char[] { ',' });
				if (myBounds.Count() == 4)
				{
					Rectangle theseBounds = new Rectangle(Convert.ToInt32(myBounds[0]), Convert.ToInt32(myBounds[1]), Convert.ToInt32(myBounds[2]), Convert.ToInt32(myBounds[3]));
					bool[] Inside = new bool[4];
					bool Found = false;
					if (theForm.IsMdiChild)
					{
						// A maximized form is briefly made Normal so the saved rectangle becomes
						// its restore bounds, and is then maximized again.
						if (theForm.WindowState == FormWindowState.Maximized)
						{
							theForm.WindowState = FormWindowState.Normal;
							theForm.StartPosition = FormStartPosition.Manual;
							theForm.DesktopBounds = theseBounds;
							theForm.WindowState = FormWindowState.Maximized;
						}
						else
						{
							Rectangle Parent = theForm.MdiParent.DesktopBounds;
							// Each saved coordinate is kept only if the rectangle fits within the
							// MDI parent's width or height; otherwise that coordinate resets to 0.
							// The saved size is always applied.
							theForm.Left = Parent.Width > (theseBounds.Left + theseBounds.Width) ? theseBounds.Left : 0;
							theForm.Top = Parent.Height > (theseBounds.Top + theseBounds.Height) ? theseBounds.Top : 0;
							theForm.Width = theseBounds.Width;
							theForm.Height = theseBounds.Height;
						}
					}
					else if (theForm.WindowState == FormWindowState.Maximized)
					{
						theForm.WindowState = FormWindowState.Normal;
						theForm.StartPosition = FormStartPosition.Manual;
						theForm.Left = theseBounds.Left;
						theForm.Top = theseBounds.Top;
						theForm.Width = theseBounds.Width;
						theForm.Height = theseBounds.Height;
						theForm.WindowState = FormWindowState.Maximized;
					}
					else
					{
						// Each corner must lie in some screen's working area, grown by 20 pixels
						// on every side. Inside accumulates across screens, so a window spanning
						// two side-by-side monitors is still restored.
						foreach (var screen in Screen.AllScreens)
						{
							Rectangle sBounds = screen.WorkingArea;
							sBounds.Inflate(20, 20);
							if (!Inside[0] && sBounds.Contains(theseBounds.TopLeft()))
							{
								Inside[0] = true;
							}
							if (!Inside[1] && sBounds.Contains(theseBounds.TopRight()))
							{
								Inside[1] = true;
							}
							if (!Inside[2] && sBounds.Contains(theseBounds.BottomLeft()))
							{
								Inside[2] = true;
							}
							if (!Inside[3] && sBounds.Contains(theseBounds.BottomRight()))
							{
								Inside[3] = true;
							}
							if (Inside[0] && Inside[1] && Inside[2] && Inside[3])
							{
								theForm.WindowState = FormWindowState.Normal;
								theForm.StartPosition = FormStartPosition.Manual;
								theForm.DesktopBounds = theseBounds;
								Found = true;
								break;
							}
						}
						// When no fit is found, the form covers the middle 80% of the primary
						// screen: on 1920x1080 that is left 192, top 108 and size 1536x864.
						if (!Found)
						{
							foreach (var screen in Screen.AllScreens)
							{
								if (screen.Primary)
								{
									theForm.WindowState = FormWindowState.Normal;
									theForm.StartPosition = FormStartPosition.Manual;
									theseBounds = screen.Bounds;
									theForm.Left = Convert.ToInt32((theseBounds.Width) * 0.1);
									theForm.Top = Convert.ToInt32((theseBounds.Height) * 0.1);
									theForm.Width = Convert.ToInt32(theseBounds.Width - (theseBounds.Width * 0.2));
									theForm.Height = Convert.ToInt32(theseBounds.Height - (theseBounds.Height * 0.2));
									break;
								}
							}
						}
					}
				}
			}
			return;
		}
	}
}
