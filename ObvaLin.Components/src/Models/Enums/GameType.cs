/*
 * Byte enum naming only two codes, 1 and 8, for game type.
 */
namespace ObvaLin.Components.Models.Enums
{
    public enum GameType : byte
    {
        Custom = 1,

        Ladder = 8
    }
}
