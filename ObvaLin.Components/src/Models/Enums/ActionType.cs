/*
 * Byte codes for thirteen kinds of action, 0 to 12; explicit values keep each code fixed if
 * members move.
 */
namespace ObvaLin.Components.Models.Enums
{
    public enum ActionType : byte
    {
        RightClick = 0,
        Select = 1,
        SelectHotKey = 2,
        AssignHotKey = 3,
        Ability = 4,
        Basic = 5,
        BuildTrain = 6,
        BuildMenu = 7,
        HeroMenu = 8,
        SubGroup = 9,
        Item = 10,
        RemoveUnit = 11,
        Esc = 12
    }
}
