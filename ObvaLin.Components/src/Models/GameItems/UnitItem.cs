/*
 * A GameItem whose Type is always ItemType.Unit, built either from all its fields or empty for
 * internal use, and able to copy itself.
 */
using System;
using ObvaLin.Components.Models.Enums;

namespace ObvaLin.Components.Models.GameItems {
	public class UnitItem : GameItem {
		public UnitItem(int id, Race race, string name, string artPath, string hotkey, string tip, string ubertip)
			: base(ItemType.Unit, race, id, name, artPath, hotkey, tip, ubertip) {
		}

		internal UnitItem() {
			Type = ItemType.Unit;
		}

		/// <summary>
		/// MemberwiseClone makes a shallow copy, so reference-typed fields point to the same
		/// objects as the original's.
		/// </summary>
		public UnitItem DeepClone() {
			return (UnitItem)MemberwiseClone();
		}
	}
}
