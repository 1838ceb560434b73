using System;

namespace ZendeLia
{
    /// <summary>
    /// Event arguments for when an item is double-clicked on the selection panel.
    /// </summary>
    public class SelectedPanelItemEventArgs : EventArgs
    {
        /// <summary>
        /// Returns the ID of the item double-clicked on the selection panel.
        /// This stores the report ID.
        /// </summary>
        public int ID { get; private set; }

        /// <summary>
        /// Returns the facility directory which contains the report.
        /// </summary>
        public string FacDir { get; private set; }

        /// <summary>
        /// Returns the name of the report that was double-clicked.
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Returns the description of the report the was double-clicked.
        /// </summary>
        public string Description { get; private set; }

        /// <summary>
        /// Returns the background color of the report tile was double-clicked.
        /// </summary>
        public System.Drawing.Color BackgroundColor { get; private set; }

        /// <summary>
        /// Returns the security for the tile double-clicked.
        /// </summary>
        public SecurityType Security { get; private set; }

        /// <summary>
        /// Creates an empty selection panel item event arguments.
        /// </summary>
        public SelectedPanelItemEventArgs() { }

        /// <summary>
        /// Creates an event argument given an ID.
        /// </summary>
        /// <param name="FacilityDirectory">Facility directory that contains the report.</param>
        public SelectedPanelItemEventArgs(int ItemID,string FacilityDirectory,string ItemName,string ItemDescription,System.Drawing.Color BGColor, SecurityType SecType)
        {
            // Every property has a private setter, so these arguments cannot change after
            // construction. Handlers that need the report should go by ID and FacDir set here. The
            // empty constructor leaves ID at 0, the strings null and Security at its default
            // value.
            this.ID = ItemID;
            this.FacDir = FacilityDirectory;
            this.Name = ItemName;
            this.Description = ItemDescription;
            // Color is a struct, so the handler gets its own copy of the tile's color. Changing it
            // does not recolor the tile.
            this.BackgroundColor = BGColor;
            // The security is captured when the event is raised. A later change to the tile's
            // security is not seen by this event.
            this.Security=SecType;
        }
    }

    /// <summary>
    /// Event arguments for when the current selected tile changes on the custom panel context.
    /// </summary>
    public class SelectedTileChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Returns the currently selected tile on the panel context.
        /// </summary>
        public ZendeLiaTile Tile { get; private set; }

        /// <summary>
        /// Returns the security for the tile selected.
        /// </summary>
        public SecurityType Security { get; private set; }

        /// <summary>
        /// Creates an empty selected tile changed event arguments.
        /// </summary>
        public SelectedTileChangedEventArgs() { }

        /// <summary>
        /// Creates an event argument given the selected tile.
        /// </summary>
        public SelectedTileChangedEventArgs(ZendeLiaTile SelectedTile, SecurityType SecType)
        {
            // The tile is held by reference, so handlers see its current state and not a snapshot.
            // The empty constructor leaves Tile null.
            Tile = SelectedTile;
            // Security is passed in next to the tile rather than read from it. Handlers should use
            // this value and not assume it matches the tile.
            Security = SecType;
        }
    }
}
