/*
 * Carries a message box's body text box, its two tool strips with their containers, a DialogResult
 * and a free Tag object, so event handlers can reach and change the box's controls.
 */
using System;
using System.Windows.Forms;

namespace ZendeLia
{
   public class ZendeLiaMessageBoxEventArgs : EventArgs
   {
      public RichTextBoxTransparent txt_Body { get; set; }
      public ZendeLiaToolStrip ts_main { get; set; }
      public ToolStripContainer tsc_main { get; set; }
      public ZendeLiaToolStrip ts_top { get; set; }
      public ToolStripContainer tsc_top { get; set; }

      public DialogResult DialogResult;

      public Object Tag;

      /// <summary>
      /// Leaves all five control references null.
      /// </summary>
      public ZendeLiaMessageBoxEventArgs()
      { }

      public ZendeLiaMessageBoxEventArgs(RichTextBoxTransparent txt_Body, ZendeLiaToolStrip ts_main, ToolStripContainer tsc_main, ZendeLiaToolStrip ts_top, ToolStripContainer tsc_top)
      {
         this.txt_Body = txt_Body;
         this.ts_main = ts_main;
         this.tsc_main = tsc_main;
         this.ts_top = ts_top;
         this.tsc_top = tsc_top;
      }

   }
}
