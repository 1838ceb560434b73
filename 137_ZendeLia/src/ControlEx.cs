/*
 * Extension methods for WinForms controls: suspending and resuming painting with WM_SETREDRAW,
 * walking a control tree breadth-first, finding the ToolStripControlHost that wraps a control, and
 * turning double buffering on through reflection. The methods share no state. The only required
 * order is that SetRedraw(false) be followed by SetRedraw(true), because drawing stays off until
 * then.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace ZendeLia
{
    public static class ControlEx
    {
		static IntPtr eventMask = IntPtr.Zero;

		/// <summary>
		/// Set control Redraw state.
		/// </summary>
		/// <param name="Redraw"><b>true</b> if the control should be redrawn; otherwise, <b>false</b></param>
		public static void SetRedraw(this Control Value, bool Redraw)
		{
			// Turning drawing back on does not by itself repaint what changed while it was off, so
			// the control and all its children are invalidated afterwards.
			if (Redraw)
			{
				NativeMethods.SendMessage(Value.Handle, NativeMethods.WM_SETREDRAW, (IntPtr)1, IntPtr.Zero);
				Value.Invalidate(true);
			}
			else
			{
				NativeMethods.SendMessage(Value.Handle, NativeMethods.WM_SETREDRAW, (IntPtr)0, IntPtr.Zero);
			}
		}

		/// <summary>
		/// Gets the control, and all its child controls, walking the hierarchy breadth-first.
		/// </summary>
		/// <param name="root">The root control to walk the hierarchy.</param>
		/// <returns>IEnumerable&lt;Control&gt;.</returns>
		public static IEnumerable<Control> GetControlHierarchy(this Control root)
		{
			var queue = new Queue<Control>();

			queue.Enqueue(root);

			// The walk is lazy: a control's children are enqueued only after the control has been
			// yielded, so a caller that stops early never touches deeper levels. The root is
			// always the first item.
			do
			{
				var control = queue.Dequeue();

				yield return control;

				foreach (var child in control.Controls.OfType<Control>())
					queue.Enqueue(child);
			}
			while (queue.Count > 0);
		}

		/// <summary>
		/// Finds the closest tool strip that could be the parent of this control.
		/// </summary>
		/// <param name="theControl">The control to start looking from.</param>
		/// <returns>ToolStripControlHost.</returns>
		public static ToolStripControlHost FindToolStripControlHost(this Control theControl)
		{
			Control parent = theControl.Parent;
			while (parent != null)
			{
				if (parent is ToolStrip)
					break;
				parent = parent.Parent;
			}
			if (parent == null) return null;
			// Each item of the nearest ToolStrip ancestor is asked in order through its own
			// FindToolStripControlHost overload, and the first non-null answer is returned.
			foreach (ToolStripItem tsi in ((ToolStrip)parent).Items)
			{
				var result = tsi.FindToolStripControlHost(theControl);
				if (result != null) return result;
			}
			return null;
		}

		/// <summary>
		/// Allow control to paint without flicker.
		/// </summary>
		/// <param name="Enable"></param>
		public static void SetDoubleBuffering(this Control theControl, bool Enable)
		{
			PropertyInfo prop = theControl.GetType().GetProperty(
					"DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
			if (prop != null)
				prop.SetValue(theControl, Enable, null);
		}
	}
}
