/*
 * Builds search and replay-page URLs for an online replay site, choosing a separate host for DotA.
 * Search URLs encode every filter as an underscore-separated path segment, where "None" means any
 * value. The two public search methods fill in only map and version, or only the player id.
 */
using System.Globalization;
using ObvaLin.Components.Models.Enums;


namespace ObvaLin.Client
{
    class OgameUrlBuilder
    {

        #region my

        /// <summary>
        /// Every empty or unset filter becomes the literal None, and a version n &gt; 0 becomes
        /// 1.n. For example, GetSearchUrlByMapAndVersion(false, "EI", 20) ends in
        /// Replay_Search_None_EI_None_None_None_None_None_None_1.20_None_1.html.
        /// </summary>
        static string GetUrl(bool isDota, string events, string mapName, Race raceA, Race raceB, string idA, string idB, int version)
        {
            // events: 2v2 2v2+ 3v3 3v3+ 4v4 4v4+ 1v1 1v2 FFA 1v3 2v3 . . .
            // idA: 玩家Id
            // idB: 玩家Id
            // 某个None:该项任意都可以


            string domain = "war3.sgamer.com";
            if (isDota)
                domain = "dota.sgamer.com";
            
            if (string.IsNullOrEmpty(events))
                events = "None";

            if (string.IsNullOrEmpty(mapName))
                mapName = "None";

            string raceAStr = "None";
            // Race.None leaves the race open.
            if (raceA != Race.None)
                raceAStr = raceA.ToString();
            
            string raceBStr = "None";
            if (raceB != Race.None)
                raceBStr = raceB.ToString();

            // 玩家Id
            if (string.IsNullOrEmpty(idA)) idA = "None";
            if (string.IsNullOrEmpty(idB)) idB = "None";

            // 1.20
            string versionStr = "None";
            // A version of zero or below, such as the -1 passed by GetSearchUrlByPlayerId, leaves
            // the version open.
            if (version > 0)
                versionStr = "1." + version;

            string jinWeiStr = "None";


            // Slots 2 and 7 are always None, and slot 9 takes jinWeiStr, which is also None; the
            // host is argument 10, and the trailing _1 is fixed.
            return string.Format(
                "http://{10}/html/Replay_Search_{0}_{1}_{2}_{3}_{4}_{5}_{6}_{7}_{8}_{9}_1.html",
                                    events, mapName, "None", raceAStr, idA, raceBStr, idB, "None", versionStr, jinWeiStr, domain);
        }

        static string replayUrl = "http://war3.sgamer.com/html/Replay_{0}.html";
        static string dotaReplayUrl = "http://dota.sgamer.com/html/Replay_{0}.html";

        /// <summary>
        /// The id is inserted as given, with invariant-culture formatting; isDota only switches the
        /// host template.
        /// </summary>
        public static string GetReplayUrl(string replayId, bool isDota)
        {
            if (isDota)
                return string.Format(CultureInfo.InvariantCulture, dotaReplayUrl, replayId);
            else
                return string.Format(CultureInfo.InvariantCulture, replayUrl, replayId);
        }

        public static string GetSearchUrlByMapAndVersion(bool isDota, string mapName, int version)
        {
            return GetUrl(isDota, null, mapName, Race.None, Race.None, null, null, version);
        }

        public static string GetSearchUrlByPlayerId(bool isDota, string playerName)
        {
            return GetUrl(isDota, null, null, Race.None, Race.None, playerName, null, -1);
        }

        #endregion
    }
}
