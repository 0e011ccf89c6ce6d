/*
 * Turns a Keys value into the text that menus show: the held modifiers in the fixed order Ctrl,
 * Shift, Alt, then the key, joined by " + ".
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace ObvaLin.Client
{
	internal static class KeysHelper
	{
		/// <summary>
		/// Text of a key combination in the form the menus show, e.g. "Ctrl + Shift + F12".
		/// </summary>
		public static string GetDescriptiveString(Keys keys)
		{
			List<string> parts = new List<string>();
			if ((keys & Keys.Control) == Keys.Control)
				parts.Add("Ctrl");
			if ((keys & Keys.Shift) == Keys.Shift)
				parts.Add("Shift");
			if ((keys & Keys.Alt) == Keys.Alt)
				parts.Add("Alt");

			Keys code = keys & Keys.KeyCode;
			// Digits print as the number, so Keys.D7 gives "7". A bare modifier code adds nothing,
			// so Control|ControlKey reads just "Ctrl", and Keys.None gives an empty string.
			if (code >= Keys.D0 && code <= Keys.D9)
				parts.Add(((int)(code - Keys.D0)).ToString());
			else if (code == Keys.Back)
				parts.Add("Backspace");
			else if (code == Keys.Return)
				parts.Add("Enter");
			else if (code != Keys.None && code != Keys.ControlKey && code != Keys.ShiftKey && code != Keys.Menu)
				parts.Add(code.ToString());
			return string.Join(" + ", parts.ToArray());
		}
	}
}
