/*
 * Shows a borderless, topmost splash form that draws a 32-bit bitmap with per-pixel alpha through
 * UpdateLayeredWindow. On Load it sets the image from the license module and then starts a timer.
 * Every 500 ms the timer checks the open forms and closes the splash once any other form becomes
 * visible.
 */
using System;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Drawing;

namespace ZendeLia
{
    public class Splash : ZendeLiaForm
    {
        /// <summary>
        /// Created in Splash_Load and stopped by its own tick handler.
        /// </summary>
        private Timer t;

        private IContainer components = null;

        public Splash()
        {
            InitializeComponent();
        }

        private void Splash_Load(object sender, EventArgs e)
        {
            // SetBitmap throws unless the image is 32bpp ARGB, which would end the Load handler
            // before the timer starts.
            SetBitmap(ZendeLiaLicense.AppSplitSplashImage());

            t = new Timer();
            t.Interval = 500;
            t.Start();
            t.Tick += t_Tick;
        }

        private void t_Tick(object sender, EventArgs e)
        {
            // The first visible form other than the splash ends it; the timer is stopped before
            // Close so no later tick acts again.
            foreach (Form f in Application.OpenForms)
            {
                if (!f.Equals(this) && f.Visible)
                {
                    (sender as Timer).Stop();
                    Close();
                    return;
                }
            }
        }

        public void SetBitmap(Bitmap bitmap)
        {
            // UpdateLayeredWindow below is given ULW_ALPHA and AC_SRC_ALPHA, so the source must
            // carry an alpha channel.
            if (bitmap.PixelFormat != PixelFormat.Format32bppArgb) throw new ApplicationException("The bitmap must be 32bpp with alpha-channel.");

            var screenDc = NativeMethods.GetDC(IntPtr.Zero);
            var memDc = NativeMethods.CreateCompatibleDC(screenDc);
            var hBitmap = IntPtr.Zero;
            var oldBitmap = IntPtr.Zero;

            try
            {
                hBitmap = bitmap.GetHbitmap(Color.FromArgb(0));  // grab a GDI handle from this GDI+ bitmap
                // The previous bitmap is kept so it can be selected back before the new handle is
                // deleted.
                oldBitmap = NativeMethods.SelectObject(memDc, hBitmap);

                var size = new Size(bitmap.Width, bitmap.Height);
                var pointSource = new Point(0, 0);
                var topPos = new Point(Left, Top);
                var blend = new NativeMethods.BLENDFUNCTION();
                blend.BlendOp = NativeMethods.AC_SRC_OVER;
                blend.BlendFlags = 0;
                // A constant alpha of 255 leaves the per-pixel alpha as the only transparency.
                blend.SourceConstantAlpha = 255;
                blend.AlphaFormat = NativeMethods.AC_SRC_ALPHA;

                NativeMethods.UpdateLayeredWindow(Handle, screenDc, ref topPos, ref size, memDc, ref pointSource, 0, ref blend, NativeMethods.ULW_ALPHA);
            }
            finally
            {
                // Runs even when a call above fails: the screen DC is released, and the old bitmap
                // is restored before the GDI bitmap and memory DC are freed.
                NativeMethods.ReleaseDC(IntPtr.Zero, screenDc);
                if (hBitmap != IntPtr.Zero)
                {
                    NativeMethods.SelectObject(memDc, oldBitmap);
                    NativeMethods.DeleteObject(hBitmap);
                }
                NativeMethods.DeleteDC(memDc);
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                // Or-ing keeps every style bit the base class set.
                cp.ExStyle |= 0x80000;
                return cp;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // appearance
            // 
            Appearance.Options.UseFont = true;
            // 
            // splash
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(230, 176);
            FormBorderStyle = FormBorderStyle.None;
            KeyPreview = true;
            Name = "Splash";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Splash";
            TopMost = true;
            UseWaitCursor = true;
            Load += Splash_Load;
            ResumeLayout(false);
        }
    }
}
