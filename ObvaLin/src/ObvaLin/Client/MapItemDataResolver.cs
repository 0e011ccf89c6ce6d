/*
 * Resolves a replay's map key to a map object. It prefers the matching file under the game folder,
 * falls back to a stored copy found by checksum, and otherwise returns a placeholder.
 * DefaultResolver wraps FindMap in a ReplayMapResolver.
 */
using System;
using System.IO;
using ObvaLin.Client.DAL;
using ObvaLin.Components.Interfaces;
using ObvaLin.Components.Models;
using ObvaLin.Components.Parsers;
using ObvaLin.Components.Utilities;

namespace ObvaLin.Client
{
    internal class MapItemDataResolver
    {
        /// <summary>
        /// 默认的地图解析器
        /// </summary>
        public static ReplayMapResolver DefaultResolver
        {
            // A new resolver is created on every get, each wrapping the same static FindMap.
            get { return new ReplayMapResolver(FindMap); }
        }

        /// <summary>
        /// 按地图键查找地图.
        /// </summary>
        public static IMap FindMap(MapKey map)
        {
            Map m = null;
            bool localMatches = false;

            // find local file
            string fullname = Path.Combine(ClientSettings.War3Path, map.Path.Replace('\\', Path.DirectorySeparatorChar));
            // The key's path is taken relative to ClientSettings.War3Path, with its backslashes
            // turned into the platform separator before joining.
            if (File.Exists(fullname))
            {
                try
                {
                    m = new Map(fullname);
                    // The file counts only if its checksum, computed for the key's checksum
                    // version, equals the key's checksum; a failure to load or hash is logged and
                    // treated as no match.
                    if (m.GetChecksum(map.Version).Checksum == map.Checksum)
                    {
                        localMatches = true;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Instance.Exception(ex);
                }
            }

            // find local stored map
            if (!localMatches)
            {
                // Drops a loaded file whose checksum did not match, so only a stored copy with the
                // exact checksum can be returned.
                m = null;
                MapChecksum checksum = new MapChecksum(map.Version, map.Checksum);
                if (MapsDataProvider.Instance.ExistsLocation(checksum))
                {
                    m = MapsDataProvider.Instance.GetMap(checksum);
                }
            }

            // The match is case-insensitive, so a path containing dota in any casing counts.
            bool isDota = map.Path.IndexOf("DotA", StringComparison.OrdinalIgnoreCase) >= 0;

            if (m != null)
            {
                // A DotA map takes the DotA tables; any other map found keeps its own item data.
                if (isDota)
                    m.ItemData = UnknownDotAMap.GetDotaItemData();

                return m;
            }
            else
            {
                // No map was found: DotA paths get the DotA placeholder, and everything else gets
                // the generic one.
                if (isDota)
                    return UnknownDotAMap.Instance;
                else
                    return UnknownMap.Instance;
            }
        }
    }
}
