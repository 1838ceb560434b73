/*
 * A tile whose base text is a title line over a description line, with the description cut to the
 * character count the owning slider reports and ended with "...".
 */
using C1.Win.C1Tile;

namespace ZendeLia
{
    public class ZendeLiaReorderTile : Tile
    {
        private string _text = "";
        private string _desc = "";
        private ZendeLiaTileSlider _tileControl;

        /// <summary>
        /// Property to handle the dynamic resizing of description in tile
        /// </summary>
        public string Text
        {
            get
            {
                return this._text;
            }
            set
            {
                this._text = value;
                // This rebuilds with the full stored description, not the cut one, so call
                // CalculateDescription again to restore the cut.
                base.Text = string.Format("{0}\n{1}", this._text, this._desc);
            }
        }

        /// <summary>
        /// Property to handle the dynamic resizing of description in tile
        /// </summary>
        public string Description
        {
            get
            {
                return this._desc;
            }
            set
            {
                this._desc = value;
                this.CalculateDescription();
            }
        }

        public ZendeLiaReorderTile(ZendeLiaTileSlider TileControl) : base()
        {
            this._tileControl = TileControl;
        }

        public void CalculateDescription()
        {
            // Without a slider nothing is measured and the base text is left as it was.
            if (this._tileControl != null)
            {
                string strNewDesc = this._desc;
                int siFitted = this._tileControl.CalculateCharsFitted(this._desc);

                // For example, a 30-character description with 20 fitting shows its first 20
                // characters plus "..."; a null description skips this.
                if (this._desc != null && this._desc.Length > siFitted)
                {
                    strNewDesc = this._desc.Substring(0, siFitted) + "...";
                }

                if (string.IsNullOrEmpty(strNewDesc))
                {
                    // A single space stands in for an empty description.
                    strNewDesc = " ";
                }

                base.Text = string.Format("{0}\n{1}", this._text, strNewDesc);
            }
        }
    }
}
