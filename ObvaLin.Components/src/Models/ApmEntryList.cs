/*
 * A list of ApmEntry items that also carries its step, interval, point count, total time and
 * owning player, each as a plain settable field.
 */
using System.Collections.Generic;

namespace ObvaLin.Components.Models {
	public class ApmEntryList : List<ApmEntry> {

		private int step;
		public int Step { get { return step; } set { step = value; } }

		private int interval;
		public int Interval { get { return interval; } set { interval = value; } }

		private int pointsCount;
		public int PointsCount { get { return pointsCount; } set { pointsCount = value; } }

		private int totalTime;
		public int TotalTime { get { return totalTime; } set { totalTime = value; } }

		private Player player;
		public Player Player { get { return player; } set { player = value; } }

		/// <summary>
		/// The capacity only presizes the list; it still starts empty.
		/// </summary>
		public ApmEntryList(int capacity)
			: base(capacity) {
		}
	}
}
