/*
 * Delegate that returns the IMap for a given MapKey.
 */
using ObvaLin.Components.Interfaces;
using ObvaLin.Components.Models;
using ObvaLin.Components.Models.Enums;

namespace ObvaLin.Components.Parsers
{
    public delegate IMap ReplayMapResolver(MapKey key);
}
