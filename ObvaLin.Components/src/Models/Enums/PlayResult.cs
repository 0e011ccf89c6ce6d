/*
 * Outcome of a play; Unknown is zero, so a default value reads as Unknown.
 */
namespace ObvaLin.Components.Models.Enums
{
    public enum PlayResult
    {
        Unknown = 0x00,
        Win = 0x01,
        Lose = 0x02,
        Draw = 0x03
    }
}
