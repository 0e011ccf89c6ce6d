/*
 * Game item fixed to the Building type: the public constructor sets it up fully through the base
 * constructor, internal code can fill in a blank one, and DeepClone returns a memberwise copy.
 */
using ObvaLin.Components.Models.Enums;

namespace ObvaLin.Components.Models.GameItems
{
    public class BuildingItem : GameItem
    {
        public BuildingItem ( int id, Race race, string name, string artPath, string hotkey, string tip, string ubertip )
            : base ( ItemType.Building, race, id, name, artPath, hotkey, tip, ubertip )
        {

        }

        internal BuildingItem ()
        {
            Type = ItemType.Building;
        }

        public BuildingItem DeepClone ()
        {
            return ( BuildingItem ) MemberwiseClone ();
        }
    }
}
