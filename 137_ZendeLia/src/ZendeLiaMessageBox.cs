/*
 * Builds and shows a message box assembled from tool strips and a read-only rich text body, in
 * place of the standard Windows Forms one. GetDialog builds the form, names each nested control,
 * and sets caption, buttons and icon; for error icons it logs the message through ErrorHandler and
 * may return null to suppress the box. ShowDialog finds those controls again by name, lets an
 * optional handler change them, sizes the window to its content within 80% of the screen's working
 * area and shows it modally. Show(owner, form) does the same sizing for an already built form and
 * returns without waiting. Key presses, help requests, the copy button and the error detail link
 * are served by static handlers wired in GetDialog, and the many Show overloads only fill defaults
 * before calling ShowDialog. The error path shares ErrorHandler's LastError, LastErrorText and
 * LastErrorDateTime, so an exception stored in LastError before a call is attached to the next
 * error box and cleared by it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// Static-only entry point; every public member is static and the form itself is built by
    /// GetDialog.
    /// </summary>
    public class ZendeLiaMessageBox
    {
        /// <summary>
        /// The private constructor keeps callers from creating instances, so all use goes through
        /// the static Show overloads.
        /// </summary>
        private ZendeLiaMessageBox() { }

        /// <summary>
        /// Central path for every convenience overload: it builds the dialog, hands its parts to
        /// the caller's handler, sizes it and shows it modally. It returns DialogResult.Cancel when
        /// GetDialog returns null, which happens when an error box is suppressed.
        /// </summary>
        private static DialogResult ShowDialog(IWin32Window owner, bool ShowAsTopMost, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, MessageBoxOptions options, string helpFilePath, HelpNavigator navigator, object param, EventHandler<ZendeLiaMessageBoxEventArgs> handler, ZendeLiaMessageBoxEventArgs e)
        {
            // The using block disposes the form once the modal call returns, so neither the
            // handler nor the caller may keep the dialog or its controls for later use.
            using (ZendeLiaForm dialog = GetDialog(owner, text, caption, buttons, icon, defaultButton, options, helpFilePath, navigator, param))
            {
                if (dialog != null)
                {
                    // TopMost is applied here rather than in GetDialog, so forms shown through
                    // Show(owner, form) keep whatever TopMost value they already have.
                    dialog.TopMost = ShowAsTopMost;

                    // Controls are found by the Name strings assigned in GetDialog; renaming any
                    // of tsc_top, ts_top, tsc_main, ts_main or txt_Body there makes these casts
                    // fail with a null reference or an invalid cast.
                    ToolStripContainer tsc_top = (ToolStripContainer)dialog.Controls["tsc_top"];
                    ZendeLiaToolStrip ts_top = (ZendeLiaToolStrip)tsc_top.TopToolStripPanel.Controls["ts_top"];

                    // tsc_main lives inside the content panel of tsc_top, so it has to be reached
                    // through that outer container rather than from dialog.Controls directly.
                    ToolStripContainer tsc_main = (ToolStripContainer)((ToolStripContainer)dialog.Controls["tsc_top"]).ContentPanel.Controls["tsc_main"];
                    ZendeLiaToolStrip ts_main = (ZendeLiaToolStrip)tsc_main.TopToolStripPanel.Controls["ts_main"];
                    RichTextBoxTransparent txt_Body = (RichTextBoxTransparent)tsc_main.ContentPanel.Controls["txt_Body"];

                    // A caller-supplied args object is filled in place, so the caller keeps a
                    // reference that later also carries DialogResult; without one, a fresh args
                    // object is made so the handler and the result slot always have a target.
                    if (e != null)
                    {
                        e.tsc_top = tsc_top;
                        e.ts_top = ts_top;
                        e.tsc_main = tsc_main;
                        e.ts_main = ts_main;
                        e.txt_Body = txt_Body;
                    }
                    else
                    {
                        e = new ZendeLiaMessageBoxEventArgs(txt_Body, ts_main, tsc_main, ts_top, tsc_top);
                    }

                    // The handler runs before sizing, so any text, items or status it adds to the
                    // body or strips is measured in the size calculation below.
                    if (handler != null)
                        handler(dialog, e);

                    #region Adjust Size
                    // The limit is 80% of the working area of the screen holding the dialog; for a
                    // 1920x1040 working area this gives 1536x832, computed with integer division.
                    Size screenSize = Screen.GetWorkingArea(dialog).Size;
                    screenSize.Width = screenSize.Width * 8 / 10;
                    screenSize.Height = screenSize.Height * 8 / 10;

                    // Capping MaximumSize on the body and on the status text control bounds their
                    // PreferredSize, which keeps long messages from growing the window past the
                    // screen limit.
                    txt_Body.MaximumSize = screenSize;
                    ts_main.ZendeLia_StatusTextControl.MaximumSize = screenSize;

                    Size innerSize = txt_Body.PreferredSize;
                    /* yee... single line textboxes require a little more breathing room on
                     * modern systems, or else the text at the bottom is cut off. A little arbitrary.
                     */
                    innerSize.Width = Math.Max(innerSize.Width, 200);
                    // A floor of 200x50 applies even to a one-word message; a body preferring
                    // 120x18 becomes 200x50 before the content panel's own preferred size is
                    // added.
                    innerSize.Height = Math.Max(innerSize.Height, 50);
                    // Adding the content panel's preferred size accounts for the 7-pixel padding
                    // set in GetDialog around the body.
                    innerSize += tsc_main.ContentPanel.PreferredSize;

                    // The main strip only adds height when it holds more than one item or has
                    // status text; otherwise it is left out of the height.
                    if (ts_main.Items.Count > 1 || !string.IsNullOrEmpty(ts_main.ZendeLia_StatusText))
                    {
                        // Width takes the larger of body and strip, while height stacks, because
                        // the strip sits above the body in the same container.
                        innerSize.Width = Math.Max(innerSize.Width, ts_main.PreferredSize.Width);
                        innerSize.Height += ts_main.PreferredSize.Height;
                    }
                    // The top strip with the buttons is always counted, widening the window if the
                    // buttons need more room than the body.
                    innerSize.Width = Math.Max(innerSize.Width, ts_top.PreferredSize.Width);
                    innerSize.Height += ts_top.PreferredSize.Height;
                    // Adding the form's own PreferredSize covers the border and title bar around
                    // the client content.
                    innerSize += dialog.PreferredSize;

                    // Assigning Size here overrides the 400x400 starting size set in GetDialog.
                    dialog.Size = innerSize;
                    #endregion

                    // FormEx.ShowDialog blocks until the form closes; the result is also stored on
                    // the args so callers holding them can read it after the call.
                    e.DialogResult = FormEx.ShowDialog(dialog, owner, null);
                    return e.DialogResult;
                }
                else
                    return DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Non-modal variant for a form the caller already has, expected to be built by GetDialog
        /// since it looks up the same control names. Unlike ShowDialog it neither sets TopMost,
        /// runs a handler nor disposes the form, so the caller owns its lifetime.
        /// </summary>
        public static void Show(IWin32Window owner, ZendeLiaForm form)
        {
            // Same name-based lookup as ShowDialog; a form without these named controls fails
            // here.
            ZendeLiaToolStrip ts_top = (ZendeLiaToolStrip)((ToolStripContainer)form.Controls["tsc_top"]).TopToolStripPanel.Controls["ts_top"];

            ToolStripContainer tsc_main = (ToolStripContainer)((ToolStripContainer)form.Controls["tsc_top"]).ContentPanel.Controls["tsc_main"];
            ZendeLiaToolStrip ts_main = (ZendeLiaToolStrip)tsc_main.TopToolStripPanel.Controls["ts_main"];
            RichTextBoxTransparent txt_Body = (RichTextBoxTransparent)tsc_main.ContentPanel.Controls["txt_Body"];

			#region Adjust Size
			// Sizing repeats ShowDialog's steps exactly: 80% of the working area as a cap, a
			// 200x50 body floor, then the strips and the form frame added on.
			Size screenSize = Screen.GetWorkingArea(form).Size;
            screenSize.Width = screenSize.Width * 8 / 10;
            screenSize.Height = screenSize.Height * 8 / 10;

            txt_Body.MaximumSize = screenSize;
            ts_main.ZendeLia_StatusTextControl.MaximumSize = screenSize;

            Size innerSize = txt_Body.PreferredSize;
			/* yee... single line textboxes require a little more breathing room on
				* modern systems, or else the text at the bottom is cut off. A little arbitrary.
				*/
			innerSize.Width = Math.Max(innerSize.Width, 200);
            innerSize.Height = Math.Max(innerSize.Height, 50);
            innerSize += tsc_main.ContentPanel.PreferredSize;

            // As in ShowDialog, the main strip's height counts only when it has more than one item
            // or status text.
            if (ts_main.Items.Count > 1 || !string.IsNullOrEmpty(ts_main.ZendeLia_StatusText))
            {
                innerSize.Width = Math.Max(innerSize.Width, ts_main.PreferredSize.Width);
                innerSize.Height += ts_main.PreferredSize.Height;
            }
            innerSize.Width = Math.Max(innerSize.Width, ts_top.PreferredSize.Width);
            innerSize.Height += ts_top.PreferredSize.Height;
            innerSize += form.PreferredSize;

            form.Size = innerSize;
			#endregion

			// FormEx.Show returns without waiting for the form to close, so this method gives no
			// result back.
			FormEx.Show(form, owner, null);
        }

        /// <summary>
        /// Builds the complete dialog without showing it: a dialog holding tsc_top, whose top panel
        /// carries the button strip ts_top and whose content holds tsc_main, which in turn has the
        /// status and icon strip ts_main on top and the body text below. It returns null instead of
        /// a form when an error box is suppressed by ErrorHandler, and callers must handle that.
        /// </summary>
        public static ZendeLiaForm GetDialog(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, MessageBoxOptions options, string helpFilePath, HelpNavigator navigator, object param)
        {
            // Set only by the Hand icon case below; it switches on the logging, suppression and
            // copy/support buttons near the end.
            bool ShowAsError = false;
            // The Name values assigned to the form and each control are the keys ShowDialog and
            // Show later use to find them again.
            ZendeLiaForm dialog = new ZendeLiaForm();
            dialog.Name = "frmMessageBox";

            RichTextBoxTransparent txt_Body = new RichTextBoxTransparent();
            txt_Body.Name = "txt_Body";
            txt_Body.TabStop = false;
            txt_Body.Dock = DockStyle.Fill;

            ZendeLiaToolStrip ts_main = new ZendeLiaToolStrip();
            ts_main.Name = "ts_main";
            // Marking the strip as a status strip also turns off dragging it around its container.
            ts_main.ZendeLia_IsStatus = true; // disables drag-ability
            // Table layout is the default for ts_main; when an icon is added it is switched to
            // Flow.
            ts_main.LayoutStyle = ToolStripLayoutStyle.Table; //force "nice" layout. If icon render, this will be overriden
            ts_main.TabStop = true;

            ToolStripContainer tsc_main = new ToolStripContainer();
            tsc_main.Name = "tsc_main";
            tsc_main.Dock = DockStyle.Fill;
            tsc_main.TopToolStripPanel.Controls.Add(ts_main);
            tsc_main.ContentPanel.Controls.Add(txt_Body);
            // This padding is part of the content panel's PreferredSize that ShowDialog adds to
            // the body size.
            tsc_main.ContentPanel.Padding = new Padding(7, 7, 7, 7);

            ZendeLiaToolStrip ts_top = new ZendeLiaToolStrip();
            ts_top.Name = "ts_top";
            ts_top.Stretch = true;
            ts_top.GripStyle = ToolStripGripStyle.Hidden;
            ts_top.TabStop = true;

            ToolStripContainer tsc_top = new ToolStripContainer();
            tsc_top.Name = "tsc_top";
            tsc_top.Dock = DockStyle.Fill;
            tsc_top.TopToolStripPanel.Controls.Add(ts_top);
            // Nesting tsc_main inside tsc_top's content panel places the button strip above the
            // status strip, which sits above the body.
            tsc_top.ContentPanel.Controls.Add(tsc_main);

            // A newly created form has no Parent, so in practice the choice depends on owner:
            // centered on the owner when one is given, otherwise on the screen.
            dialog.StartPosition = dialog.Parent != null || owner != null ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;
            dialog.TopLevel = true;
            dialog.ShowInTaskbar = false;


            //Minimum size is gaha really big so we use a smaller arbitrary value
            dialog.Size = new Size(400, 400);

            // Only tsc_top is added to the form directly, so everything else is reachable only
            // through it.
            dialog.Controls.Add(tsc_top);
            dialog.MinimizeBox = false;
            dialog.MaximizeBox = false;

            // Read-only but enabled, so the text can still be selected and links in it clicked.
            txt_Body.ReadOnly = true;
            txt_Body.Enabled = true;
            txt_Body.Multiline = true;

            // KeyPreview lets the form see key presses before the focused control; form_KeyPress
            // uses the buttons value stored in Tag to map Enter, Space and Escape to a result.
            dialog.KeyPress += new KeyPressEventHandler(form_KeyPress);
            dialog.KeyPreview = true;

            dialog.FormBorderStyle = FormBorderStyle.Sizable;
            dialog.ShowIcon = false;
            // The owner is cast to Form, so an IWin32Window that is not a Form throws
            // InvalidCastException here.
            if (owner != null)
                dialog.Owner = (Form)owner;

            // form_HelpRequested reads the help settings applied to dialog.help further down.
            dialog.HelpRequested += new HelpEventHandler(form_HelpRequested);

            // The text goes through PrivateResources.GetResourceString first, so the caption split
            // below works on whatever string that call returns.
            text = PrivateResources.GetResourceString(text);

            if (!string.IsNullOrEmpty(text))
            {
                // With no caption given, text before the first backslash becomes the caption:
                // "Save\Could not write" gives caption "Save" and body "Could not write"; text
                // without a backslash stays whole with no caption.
                if (string.IsNullOrEmpty(caption))
                {
                    int offset = text.IndexOf('\\');
                    if (offset >= 0)
                    {
                        caption = text.Substring(0, offset);
                        text = text.Substring(offset + 1);
                    }
                }
                txt_Body.Text = text;
            }

            // The window title always comes from this resource lookup; the caption goes to the
            // status strip instead.
            dialog.Text = PrivateResources.GetString(ZendeLiaLicense.AppSplit("app_Title"));
            ts_main.ZendeLia_StatusText = caption;

            // Each case adds right-aligned buttons that never overflow; MessageBoxButtons.OK and
            // YesNo also remove the window's control box. The buttons value is kept in Tag for
            // form_KeyPress.
            switch (buttons)
            {
                case MessageBoxButtons.OK:
                    ToolStripButton btn_Ok = new ToolStripButton("OK", null, null, "btnOk");
                    btn_Ok.Alignment = ToolStripItemAlignment.Right;
                    btn_Ok.Overflow = ToolStripItemOverflow.Never;
                    btn_Ok.ImageScaling = ToolStripItemImageScaling.None;
                    ts_top.Items.Add(btn_Ok);
                    dialog.ControlBox = false;
                    break;
                case MessageBoxButtons.OKCancel:
                    ToolStripButton btn_Ok2 = new ToolStripButton("OK", null, null, "btnOk");
                    btn_Ok2.Alignment = ToolStripItemAlignment.Right;
                    btn_Ok2.Overflow = ToolStripItemOverflow.Never;
                    btn_Ok2.ImageScaling = ToolStripItemImageScaling.None;
                    ts_top.Items.Add(btn_Ok2);
                    break;
                case MessageBoxButtons.YesNo:
                    ToolStripButton btn_Yes3 = new ToolStripButton("Yes", null, null, "btnYes");
                    btn_Yes3.Alignment = ToolStripItemAlignment.Right;
                    btn_Yes3.Overflow = ToolStripItemOverflow.Never;
                    btn_Yes3.ImageScaling = ToolStripItemImageScaling.None;
                    ts_top.Items.Add(btn_Yes3);
                    ToolStripButton btn_No3 = new ToolStripButton("No", null, null, "btnNo");
                    btn_No3.Alignment = ToolStripItemAlignment.Right;
                    btn_No3.Overflow = ToolStripItemOverflow.Never;
                    btn_No3.ImageScaling = ToolStripItemImageScaling.None;
                    ts_top.Items.Add(btn_No3);
                    dialog.ControlBox = false;
                    break;
                case MessageBoxButtons.YesNoCancel:
                    ToolStripButton btn_Yes = new ToolStripButton("Yes", null, null, "btnYes");
                    btn_Yes.Alignment = ToolStripItemAlignment.Right;
                    btn_Yes.Overflow = ToolStripItemOverflow.Never;
                    btn_Yes.ImageScaling = ToolStripItemImageScaling.None;
                    ts_top.Items.Add(btn_Yes);
                    ToolStripButton btn_No = new ToolStripButton("No", null, null, "btnNo");
                    btn_No.Alignment = ToolStripItemAlignment.Right;
                    btn_No.Overflow = ToolStripItemOverflow.Never;
                    btn_No.ImageScaling = ToolStripItemImageScaling.None;
                    ts_top.Items.Add(btn_No);
                    break;

                // Callers passing RetryCancel or AbortRetryIgnore get a NotImplementedException
                // before any dialog is shown.
                case MessageBoxButtons.RetryCancel:
                    throw new NotImplementedException("Unhandled RetryCancel MessageBoxButtons");
                case MessageBoxButtons.AbortRetryIgnore:
                    throw new NotImplementedException("Unhandled AbortRetryIgnore MessageBoxButtons");
            }
            dialog.Tag = buttons;

            PictureBox pic_Icon = new PictureBox();
            // Icons are taken from ZendeLiaImaging by name; MessageBoxIcon.None and any value not
            // listed leave the picture box empty, so no icon is inserted.
            switch (icon)
            {
                case MessageBoxIcon.Asterisk: //also Information
                    pic_Icon.Image = ZendeLiaImaging.GetColoredImage32("Info");
                    break;
                case MessageBoxIcon.Question:
                    pic_Icon.Image = ZendeLiaImaging.GetColoredImage32("Index");
                    break;
                case MessageBoxIcon.Exclamation: //also Warning
                    pic_Icon.Image = ZendeLiaImaging.GetColoredImage32("Warning");
                    break;
                case MessageBoxIcon.Hand: //also Error and Stop
                    pic_Icon.Image = ZendeLiaImaging.GetColoredImage32("Error");
                    // An error box with no caption still gets status text, the generic error
                    // resource, which is also what gets logged and copied below.
                    if (string.IsNullOrEmpty(ts_main.ZendeLia_StatusText))
                        ts_main.ZendeLia_StatusText = SharedResources.Properties.Resources.err_Generic;
                    ShowAsError = true;
                    break;
            }
            // The icon is placed first in ts_main ahead of any status item, and the strip switches
            // to Flow layout so the icon and the status text sit side by side.
            if (pic_Icon.Image != null)
            {
				ToolStripControlHost hst_Icon = new ToolStripControlHost(pic_Icon);
                ts_main.Items.Insert(0, hst_Icon);
                ts_main.Items[0].Padding = new Padding(7, 0, 7, 0);
                ts_main.Visible = true;
                ts_main.LayoutStyle = ToolStripLayoutStyle.Flow;
            }

            // The navigator is always applied; the help file and keyword only when given. A param
            // that is not a string reaches SetHelpKeyword as null because of the as cast.
            dialog.help.SetHelpNavigator(dialog, navigator);

            if (!string.IsNullOrEmpty(helpFilePath))
            {
                dialog.help.HelpNamespace = helpFilePath;
            }
            if (param != null)
            {
                dialog.help.SetHelpKeyword(dialog, param as string);
            }

            if (ShowAsError)
            {
                // Each error box's status text is written through ErrorHandler before any decision
                // to show or suppress it.
                ErrorHandler.WriteError(ts_main.ZendeLia_StatusText);

                //this method latches the most recent set error or exception
                //console handles cached logic as well, but multiple error types confuse the collection
                if (ErrorHandler.ErrorLevel == 0)
                {
                    // With ErrorLevel at zero the message is recorded as the last error and
                    // stamped with the current time, and null is returned so ShowDialog returns
                    // Cancel without showing anything.
                    System.Console.WriteLine("Error has been logged, but not shown");
                    ErrorHandler.LastErrorText = ts_main.ZendeLia_StatusText;
                    ErrorHandler.LastError = null;
                    ErrorHandler.LastErrorDateTime = DateTime.Now;
                    return null; //exit stage left
                }

                // ErrorHandler decides from the previous LastErrorText whether this is a repeat;
                // if so, the same record-and-return-null path applies and no window appears.
                if (ErrorHandler.IsDuplicate(ErrorHandler.LastErrorText))
                {
                    //silently discard duplicectomies
                    System.Console.WriteLine("Duplicate Error has been logged, but not shown");
                    ErrorHandler.LastErrorText = ts_main.ZendeLia_StatusText;
                    ErrorHandler.LastError = null;
                    ErrorHandler.LastErrorDateTime = DateTime.Now;
                    return null; //exit stage left
                }

                //populate Reference content for better support
                ts_top.Items.Add(new SupportMenu(ts_main.ZendeLia_StatusText, ErrorHandler.LastError).AsButton());

                //btnCopy
                ToolStripButton btn_Copy = new ToolStripButton(SharedResources.Properties.Resources.mnu_Copy, null, form_BtnCopy, "btn_Copy");
                // Add returns the new item's index, which is used to set the alignment on the same
                // item in one step.
                ts_top.Items[ts_top.Items.Add(btn_Copy)].Alignment = ToolStripItemAlignment.Right;
                ts_top.Items["btn_Copy"].Tag = new object[] { ts_main.ZendeLia_StatusText, ErrorHandler.LastError };

                // When an exception is pending, a link is appended after a blank line and the
                // exception is kept in the body's Tag for txt_Body_LinkClicked to show.
                if (ErrorHandler.LastError != null)
                {
                    txt_Body.Text += "\n\n";
                    txt_Body.InsertLink(SharedResources.Properties.Resources.frm_MessageBox_ErrorDetail, txt_Body.Text.Length);
                    txt_Body.Tag = ErrorHandler.LastError;
                    txt_Body.LinkClicked += new LinkClickedEventHandler(txt_Body_LinkClicked);
                }
                // The text is remembered for the next duplicate check and the exception is
                // cleared, so it is attached to this box only and not to later ones.
                ErrorHandler.LastErrorText = ts_main.ZendeLia_StatusText;
                ErrorHandler.LastError = null;

                //ErrorForms discard-- but they can always retrieve last via log file
                dialog.FormClosed += new FormClosedEventHandler(form_ErrorFormClosed);
            }
            else if (ErrorHandler.LastError != null)
            {
                //nobody really cared if this was reports to screen or not, but clear it from msg system
                ErrorHandler.LastError = null;
            }
            // For non-error boxes any pending exception was cleared just above, so it cannot be
            // attached to a later error box.
            return dialog;
        }

        /// <summary>
        /// Copies the status text plus exception details to the clipboard. It expects Tag to be the
        /// two-element array set in GetDialog and does nothing for any other Tag.
        /// </summary>
        private static void form_BtnCopy(object sender, EventArgs e)
        {
            object tag = ((ToolStripButton)sender).Tag;
            if (tag is Object[] && ((object[])tag).Length == 2)
            {
                string text = ((object[])tag)[0] as string;
                object subError = ((object[])tag)[1];

                // An exception adds its message, source and stack trace on separate lines; any
                // other non-null object adds its ToString; null adds nothing beyond the status
                // text.
                if (subError is Exception)
                {
                    text += "\n";
                    text += ((Exception)subError).Message + "\n";
                    text += ((Exception)subError).Source + "\n";
                    text += ((Exception)subError).StackTrace + "\n";
                }
                else if (subError != null)
                {
                    text += "\n" + subError.ToString();
                }
                ClipboardEx.SetTextThreadSafe(text);
            }
        }

        /// <summary>
        /// Refreshing LastErrorDateTime on close keeps the time ErrorHandler compares against at
        /// the moment the user last had the error in view.
        /// </summary>
        private static void form_ErrorFormClosed(object sender, FormClosedEventArgs e)
        {
            //repeat error supression handler logic-- Once Error form closes, means it won't be "seen" by user anymore and can be reset.
            ErrorHandler.LastErrorDateTime = DateTime.Now;
        }

        /// <summary>
        /// Shows help from the settings GetDialog placed on form.help; senders that are not a
        /// ZendeLiaForm are ignored.
        /// </summary>
        private static void form_HelpRequested(object sender, HelpEventArgs e)
        {
            if (sender is ZendeLiaForm)
            {
                ZendeLiaForm form = sender as ZendeLiaForm;
                Help.ShowHelp(form, form.help.HelpNamespace, form.help.GetHelpNavigator(form), form.help.GetHelpKeyword(form));
            }
        }

        /// <summary>
        /// Opens a second message box with the exception kept in the body's Tag. The backslash
        /// after the message feeds the caption split in GetDialog: the message becomes the caption
        /// and the source and stack trace become the body, unless the message itself holds a
        /// backslash, which splits earlier.
        /// </summary>
        private static void txt_Body_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            object tag = ((RichTextBoxTransparent)sender).Tag;
            if (tag is Exception)
            {
                string text = null;
                text += "" + ((Exception)tag).Message + "\\";
                text += "" + ((Exception)tag).Source + "\n";
                text += "" + ((Exception)tag).StackTrace + "\n";
                Show(text);
            }
            else
                Show(tag.ToString());
        }

        /// <summary>
        /// Shows the AboutBox modally with no owner and disposes it when it closes.
        /// </summary>
        private static void errAbout(object sender, EventArgs e)
        {
			using (AboutBox about = new AboutBox()) {

				FormEx.ShowDialog(about, null, null);
            }
		}

        /// <summary>
        /// Maps keys to results using the buttons value kept in the form's Tag: Enter or Space
        /// closes with OK for OK and OKCancel, and Escape (character 27) closes with Cancel for
        /// OKCancel and YesNoCancel. Any other button set or key is left to normal handling.
        /// </summary>
        private static void form_KeyPress(object sender, KeyPressEventArgs e)
        {
            Form dlg = (Form)sender;
            if (dlg.Tag is MessageBoxButtons)
            {
                switch ((MessageBoxButtons)dlg.Tag)
                {
                    case MessageBoxButtons.OK:
                        {
                            if (e.KeyChar == '\r' || e.KeyChar == ' ')
                            {
                                // Marking the key handled stops the focused control from also
                                // acting on it before the form closes.
                                e.Handled = true;
                                dlg.DialogResult = DialogResult.OK;
                                dlg.Close();
                            }
                            return;
                        }
                    case MessageBoxButtons.OKCancel:
                        if (e.KeyChar == '\r' || e.KeyChar == ' ')
                        {
                            e.Handled = true;
                            dlg.DialogResult = DialogResult.OK;
                            dlg.Close();
                        }
                        if (e.KeyChar == 27)
                        {
                            e.Handled = true;
                            dlg.DialogResult = DialogResult.Cancel;
                            dlg.Close();
                        }
                        return;
                    case MessageBoxButtons.YesNoCancel:
                        if (e.KeyChar == 27)
                        {
                            e.Handled = true;
                            dlg.DialogResult = DialogResult.Cancel;
                            dlg.Close();
                        }
                        return;
                }
            }
        }

        #region Convenience Methods
        /// <summary>
        /// The convenience overloads differ only in which arguments they take; the rest are filled
        /// with no caption, OK, no icon, Button1, DefaultDesktopOnly, no help file, TableOfContents
        /// and no handler. Each returns DialogResult.Cancel when an error box is suppressed.
        /// </summary>
        public static DialogResult Show(string text)
        { return ShowDialog(null, false, text, null, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, null, HelpNavigator.TableOfContents, null, null, null); }
        public static DialogResult Show(string text, bool ShowAsTopMost)
        { return ShowDialog(null, ShowAsTopMost, text, null, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, null, HelpNavigator.TableOfContents, null, null, null); }
        /// <summary>
        /// The handler runs once with the dialog as sender and the filled args, after the dialog is
        /// built and before it is sized and shown.
        /// </summary>
        public static DialogResult Show(string text, EventHandler<ZendeLiaMessageBoxEventArgs> handler, ZendeLiaMessageBoxEventArgs e)
        { return ShowDialog(null, false, text, null, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, null, HelpNavigator.TableOfContents, null, handler, e); }
        public static DialogResult Show(IWin32Window owner, string text)
        { return ShowDialog(owner, false, text, null, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, null, HelpNavigator.TableOfContents, null, null, null); }
        public static DialogResult Show(IWin32Window owner, string text, bool ShowAsTopMost)
        { return ShowDialog(owner, ShowAsTopMost, text, null, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, null, HelpNavigator.TableOfContents, null, null, null); }
        public static DialogResult Show(IWin32Window owner, string text, EventHandler<ZendeLiaMessageBoxEventArgs> handler, ZendeLiaMessageBoxEventArgs e)
        { return ShowDialog(owner, false, text, null, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, null, HelpNavigator.TableOfContents, null, handler, e); }

        // With Caption
        public static DialogResult Show(string text, string caption)
        { return ShowDialog(null, false, text, caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, null, HelpNavigator.TableOfContents, null, null, null); }
        public static DialogResult Show(string text, string caption, bool ShowAsTopMost)
        { return ShowDialog(null, ShowAsTopMost, text, caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, null, HelpNavigator.TableOfContents, null, null, null); }
        public static DialogResult Show(string text, string caption, EventHandler<ZendeLiaMessageBoxEventArgs> handler, ZendeLiaMessageBoxEventArgs e)
        { return ShowDialog(null, false, text, caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, null, HelpNavigator.TableOfContents, null, handler, e); }
        public static DialogResult Show(IWin32Window owner, string text, string caption)
        { return ShowDialog(owner, false, text, caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, null, HelpNavigator.TableOfContents, null, null, null); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, bool ShowAsTopMost)
        { return ShowDialog(owner, ShowAsTopMost, text, caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, null, HelpNavigator.TableOfContents, null, null, null); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, EventHandler<ZendeLiaMessageBoxEventArgs> handler, ZendeLiaMessageBoxEventArgs e)
        { return ShowDialog(owner, false, text, caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, null, HelpNavigator.TableOfContents, null, handler, e); }

        // With Buttons
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        { return ShowDialog(null, false, text, caption, buttons, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, null, HelpNavigator.TableOfContents, null, null, null); }
        /// <summary>
        /// Passing a buttons value also decides which keys close the dialog, through form_KeyPress.
        /// </summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, bool ShowAsTopMost)
        { return ShowDialog(null, ShowAsTopMost, text, caption, buttons, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, null, HelpNavigator.TableOfContents, null, null, null); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, EventHandler<ZendeLiaMessageBoxEventArgs> handler, ZendeLiaMessageBoxEventArgs e)
        { return ShowDialog(null, false, text, caption, buttons, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, null, HelpNavigator.TableOfContents, null, handler, e); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons)
        { return ShowDialog(owner, false, text, caption, buttons, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, null, HelpNavigator.TableOfContents, null, null, null); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, bool ShowAsTopMost)
        { return ShowDialog(owner, ShowAsTopMost, text, caption, buttons, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, null, HelpNavigator.TableOfContents, null, null, null); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, EventHandler<ZendeLiaMessageBoxEventArgs> handler, ZendeLiaMessageBoxEventArgs e)
        { return ShowDialog(owner, false, text, caption, buttons, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, null, HelpNavigator.TableOfContents, null, handler, e); }

        // With Icon
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon )
        { return ShowDialog(null, false, text, caption, buttons, icon, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, null, HelpNavigator.TableOfContents, null, null, null); }
        /// <summary>
        /// An icon of Hand turns the call into an error box, which may be logged only and return
        /// Cancel without ever showing.
        /// </summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, bool ShowAsTopMost)
        { return ShowDialog(null, ShowAsTopMost, text, caption, buttons, icon, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, null, HelpNavigator.TableOfContents, null, null, null); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, EventHandler<ZendeLiaMessageBoxEventArgs> handler, ZendeLiaMessageBoxEventArgs e)
        { return ShowDialog(null, false, text, caption, buttons, icon, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, null, HelpNavigator.TableOfContents, null, handler, e); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        { return ShowDialog(owner, false, text, caption, buttons, icon, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, null, HelpNavigator.TableOfContents, null, null, null); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, bool ShowAsTopMost)
        { return ShowDialog(owner, ShowAsTopMost, text, caption, buttons, icon, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, null, HelpNavigator.TableOfContents, null, null, null); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, EventHandler<ZendeLiaMessageBoxEventArgs> handler, ZendeLiaMessageBoxEventArgs e)
        { return ShowDialog(owner, false, text, caption, buttons, icon, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, null, HelpNavigator.TableOfContents, null, handler, e); }
        /// <summary>
        /// Only overload combining an owner, TopMost, an icon and a handler; all others fix at
        /// least one of these.
        /// </summary>
        public static DialogResult Show(IWin32Window owner, bool ShowAsTopMost, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, EventHandler<ZendeLiaMessageBoxEventArgs> handler, ZendeLiaMessageBoxEventArgs e)
        { return ShowDialog(owner, ShowAsTopMost, text, caption, buttons, icon, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, null, HelpNavigator.TableOfContents, null, handler, e); }

        // With Params
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, string helpFilePath, HelpNavigator navigator, object param)
        { return ShowDialog(null, false, text, caption, buttons, icon, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, helpFilePath, navigator, param, null, null); }
        /// <summary>
        /// The help settings here reach dialog.help and are used when the user asks for help in the
        /// open dialog.
        /// </summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, string helpFilePath, HelpNavigator navigator, object param, bool ShowAsTopMost)
        { return ShowDialog(null, ShowAsTopMost, text, caption, buttons, icon, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, helpFilePath, navigator, param, null, null); }
        /// <summary>
        /// Help settings and a handler together; a param that is not a string ends up as a null
        /// help keyword.
        /// </summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, string helpFilePath, HelpNavigator navigator, object param, EventHandler<ZendeLiaMessageBoxEventArgs> handler, ZendeLiaMessageBoxEventArgs e)
        { return ShowDialog(null, false, text, caption, buttons, icon, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, helpFilePath, navigator, param, handler, e); }
        #endregion
    }
}
