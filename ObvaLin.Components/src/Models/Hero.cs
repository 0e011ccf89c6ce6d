using System;
using System.Collections.Generic;
using ObvaLin.Components.Models.GameItems;

namespace ObvaLin.Components.Models
{
	/// <summary>
	/// 玩家的一个英雄以及其学习过的技能。
	/// Level is the hero level the learnt abilities prove, one point per level.
	/// </summary>
	public class Hero
	{
		private const int MaxHeroLevel = 10;

		private readonly HeroItem item;
		private readonly List<HeroAbilityItem> abilities = new List<HeroAbilityItem>();
		private readonly Dictionary<HeroAbilityItem, int> abilityLevels = new Dictionary<HeroAbilityItem, int>();
		private int level;
		private int points;
		private int retrainTime = -1;
		internal int firstAbility;

		public Hero(HeroItem item)
		{
			this.item = item;
		}

		public int Id
		{
			get { return item.Id; }
		}

		public GameItem Item
		{
			get { return item; }
		}

		public int Level
		{
			get { return level; }
		}

		public IEnumerable<HeroAbilityItem> GetAbilityItems()
		{
			return abilities;
		}

		public int GetAbilityLevel(HeroAbilityItem ability)
		{
			int l;
			return abilityLevels.TryGetValue(ability, out l) ? l : 0;
		}

		/// <summary>
		/// Learns one level of the ability; false when the hero cannot learn it (max level reached,
		/// or the hero level too low: level n of an ability needs hero level
		/// RequiredHeroLevel + 2(n-1)). After a possible retraining a refused learn resets the
		/// abilities first.
		/// </summary>
		internal bool Train(HeroAbilityItem ability, int time)
		{
			if (!CanLearn(ability) && retrainTime >= 0 && time >= retrainTime)
			{
				abilities.Clear();
				abilityLevels.Clear();
				points = 0;
				retrainTime = -1;
			}
			if (!CanLearn(ability)) return false;

			int l = GetAbilityLevel(ability);
			if (l == 0) abilities.Add(ability);
			abilityLevels[ability] = l + 1;
			points++;
			level = Math.Max(level, points);
			if (firstAbility == 0) firstAbility = ability.Id;
			return true;
		}

		private bool CanLearn(HeroAbilityItem ability)
		{
			int l = GetAbilityLevel(ability);
			return points < MaxHeroLevel && l < ability.MaxLevel
				&& points + 1 >= ability.RequiredHeroLevel + 2 * l;
		}

		/// <summary>
		/// A tome of retraining may have been used on this hero from this time on.
		/// </summary>
		internal void PossibleRetrained(int time)
		{
			retrainTime = time;
		}
	}
}
