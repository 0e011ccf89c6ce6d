/*
 * uint race values, one bit each, with None as zero; lacking [Flags], combined values print as
 * numbers.
 */
namespace ObvaLin.Components.Models.Enums
{
    public enum Race : uint
    {
        None = 0x00,
        Human = 0x01,
        Orc = 0x02,
        NightElf = 0x04,
        Undead = 0x08,
        Daemon = 0x10,
        Random = 0x20,
        Selectable = 0x40,
    }
}
