/*
 * Game item for a hero ability, adding to the common GameItem data the hero level needed to learn
 * it and the ability's highest level.
 */
using System;
using ObvaLin.Components.Models.Enums;

namespace ObvaLin.Components.Models.GameItems
{
    public class HeroAbilityItem : GameItem {

        private int requiredHeroLevel;

        public int RequiredHeroLevel {
            get { return this.requiredHeroLevel; }
            internal set { this.requiredHeroLevel = value; }
        }

        private int maxLevel;

        public int MaxLevel {
            get { return this.maxLevel; }
            internal set { this.maxLevel = value; }
        }

        public HeroAbilityItem(int id, Race race, string name, string artPath, string hotkey, string tip, string ubertip, int requiredHeroLevel, int maxLevel)
            : base(ItemType.HeroAbility, race, id, name, artPath, hotkey, tip, ubertip) {
            this.requiredHeroLevel = requiredHeroLevel;
            this.maxLevel = maxLevel;
        }

        /// <summary>
        /// Used by internal builders that fill the remaining fields afterwards through the internal
        /// setters; only the item type is fixed here.
        /// </summary>
        internal HeroAbilityItem() {
            this.Type = ItemType.HeroAbility;
        }

        /// <summary>
        /// Returns a new instance with the same field values, produced by MemberwiseClone.
        /// </summary>
        public HeroAbilityItem DeepClone()
        {
            return (HeroAbilityItem)(this.MemberwiseClone());
        }
    }
}
