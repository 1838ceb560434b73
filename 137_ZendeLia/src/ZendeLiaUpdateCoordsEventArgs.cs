/*
 * Carries a bounding rectangle and a growing flag as event data. The one-argument constructor
 * leaves IsGrowing false. Both properties have setters, so the values can be changed after
 * construction.
 */
using System;
using System.Drawing;

namespace ZendeLia
{
    public class ZendeLiaUpdateCoordsEventArgs : EventArgs
    {
        Rectangle _bounds = Rectangle.Empty;

        bool _isGrowing;

        #region Constructors

        public ZendeLiaUpdateCoordsEventArgs(Rectangle BoundingRectangle)
        {
            _bounds = BoundingRectangle;
        }

        public ZendeLiaUpdateCoordsEventArgs(Rectangle BoundingRectangle, bool Growing)
        {
            _bounds = BoundingRectangle;
            _isGrowing = Growing;
        }

        #endregion

        #region Properties

        public Rectangle Bounds { get { return _bounds; } set { _bounds = value; } }

        public bool IsGrowing { get { return _isGrowing; } set { _isGrowing = value; } }

        #endregion
    }
}
