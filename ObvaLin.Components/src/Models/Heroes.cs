/*
 * Turns hero commands into OrderDetails records holding the item, count, time and cancel or revive
 * flags. Heroes keeps its own list of Hero objects. Order adds a hero the first time its id is
 * ordered and flags later orders of that id as revives. Cancel and Train answer only for heroes
 * already in that list. A null result means the command was dropped.
 */
using System;
using System.Collections.Generic;
using ObvaLin.Components.Models.GameItems;

namespace ObvaLin.Components.Models {

	public class OrderDetails {

		private GameItem item;
		private int count;
		private int time;
		private bool isCancel;
		private bool isRevive;

		public GameItem Item { get { return item; } }

		public int Count { get { return count; } }

		public int Time { get { return time; } }

		public bool IsCancel { get { return isCancel; } }

		public bool IsRevive { get { return isRevive; } }

		public OrderDetails(GameItem item, int time)
			: this(item, 1, time, false, false) {
		}

		public OrderDetails(GameItem item, int count, int time, bool isCancel, bool isRevive) {
			this.item = item;
			this.count = count;
			this.time = time;
			this.isCancel = isCancel;
			this.isRevive = isRevive;
		}

		/// <summary>
		/// Time is read as milliseconds, so 2500 gives 2.5 seconds.
		/// </summary>
		public TimeSpan GetTime() {
			return new TimeSpan(0, 0, 0, 0, time);
		}
	}

	public class Heroes {

		private static readonly int OrderHeroDelay = 2000;

		internal readonly List<Hero> heroes = new List<Hero>();

		private int lastHeroId;
		private int lastHeroTime;

		internal OrderDetails Order(HeroItem item, int time) {
			// An order for the same hero within 2000 ms of the last accepted one counts as a
			// duplicate. For example, with the last order at 1000, an order at 2500 returns null
			// (a gap of 1500), while one at 3100 passes (a gap of 2100).
			if(lastHeroId != item.Id || time - lastHeroTime > OrderHeroDelay) {
				bool isCancel = false;
				bool isRevive = false;

				foreach(Hero hero in heroes) {
					if(hero.Id == item.Id) {
						isRevive = true;
						break;
					}
				}
				if(!isRevive) {
					Hero hero = new Hero(item);
					heroes.Add(hero);
				}

				lastHeroId = item.Id;
				lastHeroTime = time;

				OrderDetails details = new OrderDetails(item, 1, time, isCancel, isRevive);
				return details;
			} else {
				return null;
			}
		}

		public IEnumerable<Hero> Items {
			get {
				foreach(Hero hero in heroes)
					yield return hero;
			}
		}

		public IEnumerable<HeroItem> HeroItems {
			get {
				foreach(Hero hero in heroes)
					yield return (HeroItem)hero.Item;
			}
		}

		public Hero this[int id] {
			get {
				foreach(Hero hero in heroes)
					if(hero.Id == id)
						return hero;
				return null;
			}
		}

		internal OrderDetails Cancel(HeroItem item, int time) {
			OrderDetails details = new OrderDetails(item, 1, time, true, false);

			foreach(Hero hero in heroes) {
				if(hero.Id == item.Id) {
					return details;
				}
			}
			return null;
		}

		/// <summary>
		/// Only the first listed hero whose id appears in heroIds is tried, and its Train result
		/// decides the outcome; no later id is tried.
		/// </summary>
		internal OrderDetails Train(HeroAbilityItem ability, List<int> heroIds, int time) {
			foreach(Hero hero in heroes) {
				foreach(int heroId in heroIds) {
					if(hero.Id == heroId) {
						OrderDetails skill = new OrderDetails(ability, time);
						if(hero.Train(ability, time)) return skill;
						return null;
					}
				}
			}

			return null;
		}

		internal void PossibleRetrained(int time) {
			foreach(Hero hero in heroes)
				hero.PossibleRetrained(time);
		}

		public int Count {
			get {
				return heroes.Count;
			}
		}
	}
}
