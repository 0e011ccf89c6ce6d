/*
 * Declares what a map supplies through two getters: its item data and its mini-image data.
 */
using ObvaLin.Components.Parsers;
using ObvaLin.Components.Utilities;

namespace ObvaLin.Components.Interfaces
{
    public interface IMap
    {
        #region API

        MapItemData GetItemData();
        MiniImageData GetMiniImageData();

        #endregion
    }
}
