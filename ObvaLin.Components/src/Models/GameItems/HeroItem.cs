/*
 * A game item of hero type. Both constructors fix Type to ItemType.Hero, and DeepClone returns a
 * memberwise copy.
 */
using ObvaLin.Components.Models.Enums;

namespace ObvaLin.Components.Models.GameItems
{
    public class HeroItem : GameItem
    {
        public HeroItem(int id, Race race, string name, string artPath, string hotkey, string tip, string ubertip)
            : base(ItemType.Hero, race, id, name, artPath, hotkey, tip, ubertip)
        {
        }

        /// <summary>
        /// Every field except Type is left at its default.
        /// </summary>
        internal HeroItem()
        {
            this.Type = ItemType.Hero;
        }

        public HeroItem DeepClone()
        {
            return (HeroItem)this.MemberwiseClone();
        }
    }
}
