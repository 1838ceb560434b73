/*
 * Inside ZendeLia.ColorPicker, this EventHandler hides System.EventHandler, which has the same
 * signature.
 */
using System;
using System.Windows.Forms;

namespace ZendeLia.ColorPicker
{
    public delegate void EventHandler(object sender, EventArgs e);
}
