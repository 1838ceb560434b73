/*
 * Event data describing one tile by its index, name and tag, either copied from a Tile or set one
 * by one.
 */
using System;
using C1.Win.C1Tile;

namespace ZendeLia
{
    public class ZendeLiaReorderEventArgs : EventArgs
    {

        public int TileIndex { get; set; }
        public string TileName { get; set; }
        public object TileData { get; set; }


        public ZendeLiaReorderEventArgs() : base()
        {
        }

        public ZendeLiaReorderEventArgs(Tile tile)
        {
            // The values are copied once, so reassigning the tile's properties later does not
            // update them.
            this.TileIndex = tile.Index;
            this.TileName = tile.Name;
            this.TileData = tile.Tag;
        }

    }
}
