using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Security.Permissions;
using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// Property-grid editor for the DVColumn true/false settings: the value is drawn as a check
    /// box beside its text.
    /// </summary>
    public class DVBooleanEditor : UITypeEditor
    {
        [PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
        public override bool GetPaintValueSupported(ITypeDescriptorContext context) => true;

        [PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
        public override void PaintValue(PaintValueEventArgs e)
        {
            ControlPaint.DrawCheckBox(e.Graphics, e.Bounds, (e.Value is bool && (bool)e.Value) ? ButtonState.Checked | ButtonState.Flat : ButtonState.Normal | ButtonState.Flat);
        }
    }
}
