/*
 * Byte-backed enum of three AI strengths, implicitly numbered 0 to 2.
 */
namespace ObvaLin.Components.Models.Enums
{
    public enum AIStrength : byte
    {
        Easy,
        Normal,
        Insane
    }
}
