using System;
using ObvaLin.Components.Models.Enums;

namespace ObvaLin.Components.Models.GameItems
{
	/// <summary>
	/// A research whose names, art paths, hotkeys, tips and ubertips are comma lists with one
	/// entry per level.
	/// </summary>
	public class ResearchItem : GameItem
	{
		private int levels;

		public ResearchItem(int id, Race race, string names, string artPaths, string hotkeys, string tips, string ubertips, int levels)
			: base(ItemType.Research, race, id, names, artPaths, hotkeys, tips, ubertips)
		{
			this.levels = levels;
		}

		internal ResearchItem()
		{
			Type = ItemType.Research;
		}

		/// <summary>
		/// Name of the given level (1 based); levels past the last give the last name.
		/// </summary>
		public string GetName(int level)
		{
			if (Name == null) return null;
			string[] names = Name.Split(',');
			return names[Math.Max(0, Math.Min(level, names.Length) - 1)];
		}

		/// <summary>
		/// MemberwiseClone is a shallow copy; the strings are shared, which is safe as they are
		/// immutable.
		/// </summary>
		public ResearchItem DeepClone()
		{
			return (ResearchItem)MemberwiseClone();
		}
	}
}
