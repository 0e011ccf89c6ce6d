/*
 * Byte codes for the twelve player colors, 0 to 11, with Observer following at 12.
 */
namespace ObvaLin.Components.Models.Enums
{
    public enum PlayerColor : byte
    {
        Red = 0,
        Blue = 1,
        Cyan = 2,
        Purple = 3,
        Yellow = 4,
        Orange = 5,
        Green = 6,
        Pink = 7,
        Gray = 8,
        LightBlue = 9,
        DarkGreen = 10,
        Brown = 11,
        Observer = 12
    }
}
