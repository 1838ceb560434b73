/*
 * Split container whose left panel collapses and expands with an animation when the container
 * surface, mainly the splitter, is double-clicked. A 15 ms timer moves the splitter 15 pixels per
 * tick toward 0 or back to the last open width, and repaints the tile control each step. A small
 * triangle painted on the splitter points in the direction the next double-click will move it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ZendeLia
{
    public class ZendeLiaCollapsibleSplitContainer : SplitContainer
    {
        private CyvaRixTileControl _tileControl = null;
        private bool _increasing = false;
        /// <summary>
        /// Width to restore on expand. The constructor overwrites the 230 with the actual starting
        /// distance, and each collapse records the current distance.
        /// </summary>
        private int _splitterDistance = 230;
        System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer();

        public ZendeLiaCollapsibleSplitContainer(CyvaRixTileControl TileControl)
            : base()
        {
            _tileControl = TileControl;

            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DoubleBuffered = true;
            this.FixedPanel = System.Windows.Forms.FixedPanel.None;
            this.IsSplitterFixed = false;
            this.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.Panel1Collapsed = false;
            // A minimum of 0 lets the left panel shrink to nothing. The right panel always keeps
            // at least 100 pixels.
            this.Panel1MinSize = 0;
            this.Panel2Collapsed = false;
            this.Panel2MinSize = 100;
            this.SplitterWidth = 6;

            _splitterDistance = this.SplitterDistance;

            _timer.Interval = 15;
            _timer.Tick += new EventHandler(_timer_Tick);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            List<Point> points = new List<Point>();
            // Collapsed: the triangle points right. With splitter width 6 its tip is at x = 7 and
            // its base at x = −1, 8 pixels tall around mid-height. When open it points left
            // instead.
            if (this.SplitterDistance == 0)
            {
                Point p = new Point(this.SplitterDistance + this.SplitterWidth/2 - 4, this.Height/2 - 4);
                points.Add(p);
                p.Offset(8, 4);
                points.Add(p);
                p.Offset(-8, 4);
                points.Add(p);
                p.Offset(0, -8);
                points.Add(p);
            }
            else
            {
                Point p = new Point(this.SplitterDistance + this.SplitterWidth/2 + 4, this.Height/2 - 4);
                points.Add(p);
                p.Offset(-8, 4);
                points.Add(p);
                p.Offset(8, 4);
                points.Add(p);
                p.Offset(0, -8);
                points.Add(p);
            }

            using (SolidBrush brush = new SolidBrush(Color.Black))
            {
                e.Graphics.FillPolygon(brush, points.ToArray());
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(255, 164, 195, 235)))
            {
                e.Graphics.FillRectangle(brush, e.ClipRectangle);
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            // Double-clicking a collapsed splitter expands it. Otherwise the current width is
            // stored first so that the later expand can return to it.
            if (this.SplitterDistance == 0)
            {
                _increasing = true;
            }
            else
            {
                _splitterDistance = this.SplitterDistance;
                _increasing = false;
            }
            _timer.Start();
        }

        private void _timer_Tick(object sender, EventArgs e)
        {
            if (_increasing)
            {
                if (this.SplitterDistance < _splitterDistance)
                {
                    // Steps of 15 are capped at the target. With a target of 230 the distance goes
                    // 0, 15, …, 225, 230, which is 16 ticks or about 240 ms.
                    int newDistance = this.SplitterDistance + 15;
                    if (newDistance > _splitterDistance)
                    {
                        newDistance = _splitterDistance;
                    }
                    this.SplitterDistance = newDistance;
                    if (this.SplitterDistance < newDistance)
                    {
                        // The control held the distance below the requested value, so it can
                        // grow no further and the timer stops here.
                        _timer.Stop();
                    }
                    // Repaints the whole tile control and its children each step, so the resized
                    // panels draw cleanly during the animation.
                    _tileControl.Invalidate(true);
                }
                else
                {
                    _timer.Stop();
                }
            }
            else
            {
                if (this.SplitterDistance > 0)
                {
                    // Collapsing steps down by 15 and is floored at 0. The following tick finds
                    // the distance at 0 and stops the timer.
                    int newDistance = this.SplitterDistance - 15;
                    if (newDistance < 0)
                    {
                        newDistance = 0;
                    }
                    this.SplitterDistance = newDistance;
                    _tileControl.Invalidate(true);
                }
                else
                {
                    _timer.Stop();
                }
            }
        }
    }
}
