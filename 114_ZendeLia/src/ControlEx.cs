/*
 * Extension helpers for WinForms controls: pause and resume painting with WM_SETREDRAW, walk a
 * control tree breadth-first, find the ToolStrip item hosting a control, and switch the non-public
 * DoubleBuffered property by reflection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace ZendeLia {
	public static class ControlEx {
		static IntPtr eventMask = IntPtr.Zero;
		/// <summary>
		/// Turning redraw back on also invalidates the control and its children, so changes made
		/// while it was off get painted.
		/// </summary>
		public static void SetRedraw(this Control Value, bool Redraw) {

			if (Redraw) {
				NativeMethods.SendMessage(Value.Handle, NativeMethods.WM_SETREDRAW, (IntPtr)NativeMethods.True, IntPtr.Zero);
				Value.Invalidate(true);
			} else {
				NativeMethods.SendMessage(Value.Handle, NativeMethods.WM_SETREDRAW, (IntPtr)NativeMethods.False, IntPtr.Zero);
			}
		}

		/// <summary>
		/// Lazy breadth-first walk that yields the root first, then its children, then
		/// grandchildren. The do-while can dequeue at once because the root is already enqueued.
		/// </summary>
		public static IEnumerable<Control> GetControlHierarchy(this Control root) {
			Queue<Control> queue = new Queue<Control>();
			queue.Enqueue(root);
			do {
				Control control = queue.Dequeue();
				yield return control;

				foreach (Control child in control.Controls.OfType<Control>()) {
					queue.Enqueue(child);
				}
			} while (queue.Count > 0);
		}

		/// <summary>
		/// Climbs the parent chain to the nearest ToolStrip and returns null when there is none;
		/// otherwise the first item whose lookup finds the control wins, else null.
		/// </summary>
		public static ToolStripControlHost FindToolStripControlHost(this Control theControl) {
			Control Parent = theControl.Parent;
			while (Parent != null) {
				if (Parent as ToolStrip != null) {
					break;
				}
				Parent = Parent.Parent;
			}
			if (Parent == null) {
				return null;
			}
			foreach (ToolStripItem item in ((ToolStrip)Parent).Items) {
				ToolStripControlHost toolStripControlHost = item.FindToolStripControlHost(theControl);
				if (toolStripControlHost != null) {
					return toolStripControlHost;
				}
			}
			return null;
		}

		/// <summary>
		/// Using reflection to expose the protected property "DoubleBuffered"
		/// </summary>
		/// <param name="Enable"></param>
		public static void SetDoubleBuffering(this Control theControl, bool Enable) {
			PropertyInfo doubleBufferPropertyInfo = theControl.GetType().GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
			if (doubleBufferPropertyInfo != null) {
				doubleBufferPropertyInfo.SetValue(theControl, Enable, null);
			}

		}
	}

}
