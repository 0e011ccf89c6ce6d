/*
 * Chat audience codes 0 to 3, stored as an int.
 */
namespace ObvaLin.Components.Models.Enums
{
    public enum TalkTo : int
    {
        All = 0,
        Allies = 1,
        Observers = 2,
        Player = 3
    }
}
