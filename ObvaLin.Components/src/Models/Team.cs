/*
 * Team as formed at game start, holding its players and a team result. Setting Result pushes the
 * value down to each member, while OneWin and AllLose read the members' own results back, so team
 * and player results can differ until Result is set.
 */
using System.Collections.Generic;
using ObvaLin.Components.Models.Enums;

namespace ObvaLin.Components.Models {
    /// <summary>
    /// 表示伴随着战局开始（而不是玩家开始时间处）的队伍。
    /// </summary>
    public class Team {

        #region Constructor 1

        private readonly int teamNo;

        public int TeamNo {
            get { return teamNo; }
        }

        private bool isObserver;

        public bool IsObserver {
            get { return isObserver; }
        }

        private PlayResult result = PlayResult.Unknown;
        readonly List<Player> players = new List<Player>();

        #endregion

        #region Constructor & Methods

        public Team(int no) {
            this.teamNo = no;
        }

        public List<Player> Players {
            get { return players; }
        }

        public PlayResult Result {
            get { return result; }
            internal set {
                this.result = value;
                foreach (Player p in players) {
                    p.Result = value;
                }
            }
        }

        /// <summary>
        /// 确定新队伍中是否至少有一名玩家认为自己为胜利。
        /// </summary>
        /// <returns>如果其中至少有一名玩家认为自己为胜利则为 true，否则为 false。</returns>
        internal bool OneWin() {
            foreach (Player p in this.players) {
                if (p.Result == PlayResult.Win) return true;
            }
            // An empty team has no winner, so this returns false.
            return false;
        }

        internal bool AllLose() {
            foreach (Player p in this.players) {
                if (p.Result != PlayResult.Lose)
                    return false;
            }
            // Also true for an empty team, since no player contradicts it.
            return true;
        }

        public void Add(Player p) {
            players.Add(p);
            // The flag is overwritten on each Add, so it reflects the last player added.
            isObserver = p.IsObserver;
        }

        #endregion

    }
}
