/*
 * Shows, closes and sizes WinForms forms with owner, thread and screen handling. ShowDialog and
 * Show pick an owner when none is given, position CenterParent forms by hand and pass on an icon;
 * ShowDialog then hands off to ShowDialogSafe, which moves to the form's thread and can fall back
 * to an ownerless dialog. The SavedBounds pair writes bounds as "X,Y,Width,Height" and reads that
 * string back, keeping the window on a visible screen.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Timers;
using System.Windows.Forms;

namespace ZendeLia {
	public static class FormEx {

		/// <summary>
		/// With no owner, picks the active form, else the first open form that can focus, else the
		/// first open form; any exception in this search leaves owner null.
		/// </summary>
		public static DialogResult ShowDialog(this Form theForm, IWin32Window owner, Icon Icon) {
			if (owner == null) {
				try {
					var activeForm = Form.ActiveForm;
					if (activeForm == null) {
						foreach (Form iForm in Application.OpenForms) {
							iForm.InvokeEx(x => {
								if (iForm.CanFocus) {
									activeForm = iForm;
								}
							});
							if (activeForm != null) {
								break;
							}
						}
					}
					if (activeForm == null && Application.OpenForms.Count > 0) {
						activeForm = Application.OpenForms[0];
					}
					// A form named frmSplashScreen is never chosen, so the dialog then has no
					// owner.
					if (activeForm != null && activeForm.Name != "frmSplashScreen") {
						owner = activeForm;
					}
				} catch {
				}
			}

			// Only MDI child or container owners are centred here; for other owners, CenterParent
			// is left for WinForms to handle.
			if (theForm.StartPosition == FormStartPosition.CenterParent && owner is Form) {
				if (((Form)owner).IsMdiChild || ((Form)owner).IsMdiContainer) {
					theForm.StartPosition = FormStartPosition.Manual;
					// Centre in the owner's client coordinates, clamped at 0: an 800x600 owner and
					// a 300x200 dialog give (250, 200); a dialog wider than the owner starts at X
					// 0.
					Point startPoint = new Point(Math.Max((((Form)owner).Width / 2) - (theForm.Width / 2), 0), Math.Max((((Form)owner).Height / 2) - (theForm.Height / 2), 0));
					Point convertPoint = Point.Empty;
					((Form)owner).InvokeEx(x => {
						convertPoint = ((Form)owner).PointToScreen(startPoint);
					});
					bool foundScreen = false;
					// If the converted point lies on no screen, the dialog goes to the primary
					// working area's top-left.
					foreach (Screen iScreen in Screen.AllScreens) {
						if (iScreen.Bounds.Contains(convertPoint)) {
							foundScreen = true;
							break;
						}
					}
					if (!foundScreen) {
						convertPoint = Screen.PrimaryScreen.WorkingArea.Location;
					}
					theForm.Left = convertPoint.X;
					theForm.Top = convertPoint.Y;
				}
			}


			if (Icon != null) {
				theForm.Icon = Icon;
			} else if (owner is Form && ((Form)owner).Icon != null) {
				theForm.Icon = ((Form)owner).Icon;
			}

			if (theForm.ShowIcon && object.Equals(theForm.Icon, new Form().Icon)) {
				theForm.ShowIcon = false;
			}

			return ShowDialogSafe(theForm, owner);
		}

		public static void Restore(this System.Windows.Forms.Form form) {
			NativeMethods.ShowWindow(form.Handle, (int)NativeMethods.ShowWindowCommands.SW_RESTORE);
		}


		/// <summary>
		/// Same owner and icon rules as ShowDialog, but CanFocus is read directly, the
		/// splash-screen form may become owner, and centring applies to any Form owner without
		/// clamping or screen checks, so a form larger than its owner gets a negative offset.
		/// </summary>
		public static void Show(this Form theForm, IWin32Window owner, Icon Icon) {
			if (owner == null) {
				try {
					var activeForm = Form.ActiveForm;
					if (activeForm == null) {
						foreach (Form iForm in Application.OpenForms) {
							if (iForm.CanFocus) {
								activeForm = iForm;
								break;
							}
						}
					}

					if (activeForm == null && Application.OpenForms.Count > 0) {
						activeForm = Application.OpenForms[0];
					}
					if (activeForm != null) {
						owner = activeForm;
					}
				} catch {
				}
			}

			if (theForm.StartPosition == FormStartPosition.CenterParent && owner is Form) {

				theForm.StartPosition = FormStartPosition.Manual;
				Point startPoint = new Point((((Form)owner).Width / 2) - (theForm.Width / 2), (((Form)owner).Height / 2) - (theForm.Height / 2));
				Point convertPoint = ((Form)owner).PointToScreen(startPoint);
				theForm.Left = convertPoint.X;
				theForm.Top = convertPoint.Y;
			}

			if (Icon != null) {
				theForm.Icon = Icon;
			} else if (owner is Form && ((Form)owner).Icon != null) {
				theForm.Icon = ((Form)owner).Icon;
			}

			if (theForm.ShowIcon && object.Equals(theForm.Icon, new Form().Icon)) {
				theForm.ShowIcon = false;
			}
			theForm.Show(owner);
		}

		private delegate DialogResult InvokeShowDialogSafe(Form theForm, IWin32Window owner);
		/// <summary>
		/// Re-enters itself on the form's thread via Invoke; a disposed form gives None without
		/// showing. An owner on another thread, or an owner that is the form itself or already its
		/// Owner, leads to ShowDialog without an owner.
		/// </summary>
		public static DialogResult ShowDialogSafe(this Form theForm, IWin32Window owner) {
			if (theForm.InvokeRequired) {
				return (DialogResult)theForm.Invoke(new InvokeShowDialogSafe(ShowDialogSafe), new object[] { theForm, owner });
			}

			if (theForm.IsDisposed) {
				return DialogResult.None;
			}

			if (owner is Form && ((Form)owner).InvokeRequired) {
				return theForm.ShowDialog();
			}

			if (owner is Form) {
				if (theForm == (Form)owner || theForm.Owner == (Form)owner) {
					return theForm.ShowDialog();
				}
			}

			// If showing with the owner throws or returns None, the form is shown again without an
			// owner.
			DialogResult dr = DialogResult.None;
			try {
				dr = theForm.ShowDialog(owner);
			} catch {
			}

			if (dr == DialogResult.None) {
				dr = theForm.ShowDialog();
			}

			return dr;
		}

		private delegate void InvokeCloseDialogSafe(Form theForm);
		/// <summary>
		/// Does nothing for a disposed form; from another thread it re-posts itself with
		/// BeginInvoke and returns at once, ignoring any error.
		/// </summary>
		public static void CloseDialogSafe(this Form theForm) {
			if (!theForm.IsDisposed) {
				if (theForm.InvokeRequired) {
					try {
						theForm.BeginInvoke(new InvokeCloseDialogSafe(CloseDialogSafe), new object[] { theForm });
					} catch {
					}
					return;
				}

				// BeginInvoke needs a window handle, so this waits, pumping messages, until the
				// handle exists, for at most about two 100 ms timer ticks.
				if (!theForm.IsHandleCreated) {
					int loopCount = 0;
					using (System.Timers.Timer TheTimer = new System.Timers.Timer()) {
						TheTimer.Interval = 100;
						TheTimer.Elapsed += new ElapsedEventHandler((s, e) => {
							loopCount++;
							// Elapsed runs off the UI thread; stopping the timer clears Enabled,
							// which ends the DoEvents loop below.
							if (theForm.IsHandleCreated || loopCount > 1) {
								TheTimer.Stop();
							}
						});
						TheTimer.Start();
						do {
							Application.DoEvents();
						} while (theForm.IsHandleCreated == false && TheTimer.Enabled);
					}
				}
				try {
					theForm.BeginInvoke(new MethodInvoker(theForm.Close));
				} catch (InvalidOperationException) {
					// The BeginInvoke method throws an InvalidOperationException exception when the control is hosted in an ActiveX control
				}
			}
		}

		/// <summary>
		/// MDI children save Bounds, which are relative to the parent; other forms save
		/// DesktopBounds. A maximized or minimized form saves RestoreBounds, so the normal size
		/// survives. An empty rectangle gives null instead of a string like "10,20,800,600".
		/// </summary>
		public static string SavedBounds(this Form theForm) {
			Rectangle theBounds = Rectangle.Empty;
			if (theForm.IsMdiChild) {

				theBounds = theForm.WindowState == FormWindowState.Normal ? theForm.Bounds : theForm.RestoreBounds;

			} else {

				theBounds = theForm.WindowState == FormWindowState.Normal ? theForm.DesktopBounds : theForm.RestoreBounds;

			}

			if (!theBounds.IsEmpty) {
				return string.Format("{0},{1},{2},{3}", theBounds.X, theBounds.Y, theBounds.Width, theBounds.Height);
			}
			return null;
		}

		public static void SavedBounds(this Form theForm, string Bounds) {
			// Null, empty, or a string without exactly four comma-separated parts is ignored; a
			// part that is not an integer makes Convert.ToInt32 throw.
			if (!string.IsNullOrEmpty(Bounds)) {
				string[] widthTabs;
				widthTabs = Bounds.Split(',');
				if (widthTabs.Count() == 4) {

					Rectangle TheBounds = new Rectangle(Convert.ToInt32(widthTabs[0]), Convert.ToInt32(widthTabs[1]), Convert.ToInt32(widthTabs[2]), Convert.ToInt32(widthTabs[3]));
					bool[] CornerFound = new bool[4];
					bool foundScreen = false;

					if (theForm.IsMdiChild) {
						/** It's an MDI Child, let Windows shuffle it */
						if (theForm.WindowState == FormWindowState.Maximized) {
							theForm.WindowState = FormWindowState.Normal;
							theForm.StartPosition = FormStartPosition.Manual;
							theForm.DesktopBounds = TheBounds;
							theForm.WindowState = FormWindowState.Maximized;
						} else {
							Rectangle mdiBounds = theForm.MdiParent.DesktopBounds;
							// A saved rectangle that reaches or passes the parent's width or
							// height moves to 0 on that axis: parent width 1000 with left 700 and
							// width 400 gives 1100, so Left becomes 0.
							theForm.Left = mdiBounds.Width > (TheBounds.Left + TheBounds.Width) ? TheBounds.Left : 0;
							theForm.Top = mdiBounds.Height > (TheBounds.Top + TheBounds.Height) ? TheBounds.Top : 0;
							theForm.Width = TheBounds.Width;
							theForm.Height = TheBounds.Height;
						}
					} else {

						/** It's a regular form, so manage the position manually */
						if (theForm.WindowState == FormWindowState.Maximized) {
							theForm.WindowState = FormWindowState.Normal;
							theForm.StartPosition = FormStartPosition.Manual;
							theForm.Left = TheBounds.Left;
							theForm.Top = TheBounds.Top;
							theForm.Width = TheBounds.Width;
							theForm.Height = TheBounds.Height;
							theForm.WindowState = FormWindowState.Maximized;
						} else {
							foreach (Screen scn in Screen.AllScreens) {
								Rectangle winBounds = scn.WorkingArea;

								// Each working area grows by 20 px per side, so a window slightly
								// off the edge still counts. Points found on earlier screens stay
								// found, so a window spanning monitors passes once all four are
								// seen.
								winBounds.Inflate(20, 20);
								if (CornerFound[0] == false && winBounds.Contains(RectangleEx.TopLeft(TheBounds))) {
									CornerFound[0] = true;
								}
								if (CornerFound[1] == false && winBounds.Contains(RectangleEx.TopRight(TheBounds))) {
									CornerFound[1] = true;
								}
								if (CornerFound[2] == false && winBounds.Contains(RectangleEx.BottomLeft(TheBounds))) {
									CornerFound[2] = true;
								}
								if (CornerFound[3] == false && winBounds.Contains(RectangleEx.BottomRight(TheBounds))) {
									CornerFound[3] = true;
								}

								if (CornerFound[0] == true && CornerFound[1] == true && CornerFound[2] == true && CornerFound[3] == true) {
									theForm.WindowState = FormWindowState.Normal;
									theForm.StartPosition = FormStartPosition.Manual;
									theForm.DesktopBounds = TheBounds;
									foundScreen = true;
									break;
								}
							}
							// Otherwise the form fills 80% of the primary screen with 10% margins:
							// 1920x1080 gives left 192, top 108, size 1536x864.
							if (!foundScreen) {
								foreach (Screen scn in Screen.AllScreens) {
									if (scn.Primary) {
										Rectangle winBounds = scn.Bounds;
										theForm.WindowState = FormWindowState.Normal;
										theForm.StartPosition = FormStartPosition.Manual;
										theForm.Left = Convert.ToInt32(winBounds.Width * 0.10);
										theForm.Top = Convert.ToInt32(winBounds.Height * 0.10);
										theForm.Width = Convert.ToInt32(winBounds.Width - (winBounds.Width * 0.20));
										theForm.Height = Convert.ToInt32(winBounds.Height - (winBounds.Height * 0.20));
										break;
									}
								}
							}
						}
					}
				}
			}
		}

	}
}
