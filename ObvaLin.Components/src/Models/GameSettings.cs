/*
 * Game settings type built from a raw byte array.
 */
using ObvaLin.Components.Models.GameItems;

namespace ObvaLin.Components.Models {
	internal class GameSettings {

		public GameSettings(byte[] s) {
		}
	}
}
