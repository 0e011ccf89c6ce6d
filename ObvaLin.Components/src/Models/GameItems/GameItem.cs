using ObvaLin.Components.Models.Enums;

namespace ObvaLin.Components.Models.GameItems
{
	/// <summary>
	/// 游戏单元（英雄、技能、物品、建筑、科技、生物）的公共数据
	/// </summary>
	public abstract class GameItem
	{
		protected GameItem(ItemType type, Race race, int id, string name, string artPath, string hotkey, string tip, string ubertip)
		{
			Type = type;
			Race = race;
			Id = id;
			Name = name;
			ArtPath = artPath;
			Hotkey = hotkey;
			Tip = tip;
			Ubertip = ubertip;
		}

		protected GameItem()
		{
		}

		public ItemType Type { get; protected set; }

		public Race Race { get; internal set; }

		public int Id { get; internal set; }

		public string Name { get; internal set; }

		public string ArtPath { get; internal set; }

		public string Hotkey { get; internal set; }

		public string Tip { get; internal set; }

		public string Ubertip { get; internal set; }

		/// <summary>
		/// ArtPath may list one path per level, separated by commas; the first one is returned.
		/// </summary>
		public string GetFirstArtPath()
		{
			if (ArtPath == null) return null;
			int i = ArtPath.IndexOf(',');
			return i < 0 ? ArtPath : ArtPath.Substring(0, i);
		}

		/// <summary>
		/// Four-character code to its big-endian int, e.g. "Hpal" gives 0x4870616C; anything
		/// else gives 0.
		/// </summary>
		public static int IntFromStringId(string id)
		{
			if (id == null || id.Length != 4) return 0;
			int result = 0;
			foreach (char c in id)
			{
				if (c > 0xFF) return 0;
				result = (result << 8) | c;
			}
			return result;
		}
	}
}
