/*
 * Declares a sealed type with only an empty constructor and no state.
 */
using ICSharpCode.SharpZipLib.Zip;
using ObvaLin.Client.DAL;
using ObvaLin.Components.Models.Enums;

namespace ObvaLin.Client
{
    internal sealed class EventKey
    {
        public EventKey()
        {
        }
    }
}
