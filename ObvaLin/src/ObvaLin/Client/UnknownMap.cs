using ObvaLin.Client.Properties;
using ObvaLin.Components.Interfaces;
using ObvaLin.Components.Parsers;

namespace ObvaLin.Client
{
	/// <summary>
	/// Map used when a melee replay's map is not found: melee item data and the no-map picture.
	/// </summary>
	internal class UnknownMap : IMap
	{
		private static readonly UnknownMap instance = new UnknownMap();

		public static UnknownMap Instance
		{
			get { return instance; }
		}

		private UnknownMap()
		{
		}

		public MapItemData GetItemData()
		{
			return MeleeMapItemData.Instance;
		}

		public MiniImageData GetMiniImageData()
		{
			return new MiniImageData { Image = Resources.nomap };
		}
	}
}
