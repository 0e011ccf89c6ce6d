/*
 * Tallies the units a player has ordered, keyed by GameItem. Order filters out repeated commands
 * through ShouldCount and adds the current multiplier to the item's count, Cancel subtracts it
 * again, and the indexer and Items expose the tallies. The last counted item and time drive the
 * repeat filter, so the filter assumes orders arrive in time order.
 */
using System.Collections.Generic;
using ObvaLin.Components.Models.Enums;
using ObvaLin.Components.Parsers;
using ObvaLin.Components.Models.GameItems;
using ObvaLin.Components.Exceptions;
namespace ObvaLin.Components.Models {
    /// <summary>
    /// 玩家拥有或建造、训练过的单位。
    /// </summary>
    public class Units {

        readonly Dictionary<GameItem, short> units = new Dictionary<GameItem, short>();

        GameItem lastItem;

        int lastTime;

        //由于生产数量的命令与最小行动延迟之间是一个大于的关系，因此可以通过乘以一个倍数使得命令满足最小行动延迟。
        short multiplier = 1;

        internal short Multiplier {
            get { return this.multiplier; }
            set { this.multiplier = value; }
        }

        /// <summary>
        /// Returns null when the order is treated as a repeat; otherwise the count grows by
        /// Multiplier and the returned details carry that same amount.
        /// </summary>
        internal OrderDetails Order(GameItem item, int time) {
            if (this.ShouldCount(item, time)) {
                if (this.units.ContainsKey(item)) {
                    this.units[item] += this.multiplier;
                } else this.units.Add(item, this.multiplier);
                this.lastItem = item;
                this.lastTime = time;
                return new OrderDetails(item, this.multiplier, time, false, false);
            } else return null;
        }

        static readonly int actionDelay
            = 500;

        bool ShouldCount(GameItem item, int time) {
            // A repeat is the same Id within 500 ms of the last counted order. Example: orders at
            // 0, 400, 800 ms count at 0 and 800 only, since lastTime stays 0 after the ignored
            // 400. Listed unit codes always count.
            string code = ParserUtility.StringFromInt(item.Id);
            return (this.lastItem == null || this.lastItem.Id != item.Id || time - this.lastTime > actionDelay
                || code == "hpea" || code == "opeo" || code == "ewsp"
                || code == "uaco" || code == "hgtw" || code == "hatw"
                || code == "uzg1" || code == "uzg2") ;
        }

        /// <summary>
        /// Cancels leave lastItem and lastTime untouched and return null for items never ordered; a
        /// known item is reduced by the current multiplier, which may differ from the one in force
        /// when it was ordered.
        /// </summary>
        internal OrderDetails Cancel(GameItem item, int time) {
            if (this.units.ContainsKey(item)) {
                this.units[item] -= this.multiplier;
                return new OrderDetails(item, this.multiplier, time, true, false);
            } else return null;
        }

        public IEnumerable<GameItem> Items {
            get {
                foreach (GameItem item in this.units.Keys) {
                    yield return item;
                }
            }
        }

        /// <summary>
        /// Items never ordered read as 0 instead of throwing.
        /// </summary>
        public int this[GameItem item] {
            get { if (this.units.ContainsKey(item)) return this.units[item]; else return 0; }
        }
    }
}
