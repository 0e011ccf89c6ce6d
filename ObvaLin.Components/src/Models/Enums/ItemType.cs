/*
 * Item categories as single bits under [Flags], so they combine: Hero | Item is 0x05.
 */
using System;

namespace ObvaLin.Components.Models.Enums
{
    [Flags]
    public enum ItemType
    {
        None = 0x00,
        Hero = 0x01,
        HeroAbility = 0x02,
        Item = 0x04,
        Building = 0x08,
        Research = 0x10,
        Unit = 0x20,
    }
}
