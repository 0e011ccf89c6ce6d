/*
 * A game item of item type that also carries a level. Both constructors fix Type to ItemType.Item,
 * and DeepClone returns a memberwise copy.
 */
using ObvaLin.Components.Models.Enums;

namespace ObvaLin.Components.Models.GameItems
{
    public class ItemItem : GameItem
    {
        private int level;
        /// <summary>
        /// Only code in the same assembly can change the level.
        /// </summary>
        public int Level
        {
            get { return level; }
            internal set { level = value; }
        }

        public ItemItem(int id, Race race, string name, int level, string artPath, string hotkey, string tip, string ubertip) 
            : base(ItemType.Item, race, id, name, artPath, hotkey, tip, ubertip)
        {
            this.level = level;
        }

        internal ItemItem()
        {
            this.Type = ItemType.Item;
        }

        public ItemItem DeepClone()
        {
            return (ItemItem)this.MemberwiseClone();
        }
    }
}
