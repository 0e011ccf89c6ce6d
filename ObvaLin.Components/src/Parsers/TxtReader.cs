/*
 * Reads text made of [xxxx] sections and key=value lines into a map from each four-character id's
 * int to a few accepted properties, with each entry tagged with the race passed to Load.
 * Successive Load calls build up the same result. When an id is seen again its Race entry is
 * replaced, and values stored earlier stay.
 */
using System.Collections.Generic;
using System.IO;
using ObvaLin.Components.Models;
using ObvaLin.Components.Models.Enums;
using ObvaLin.Components.Models.GameItems;

namespace ObvaLin.Components.Parsers
{
	internal class TxtReader
	{
		private Dictionary<int, Dictionary<string, string>> result;
		/// <summary>
		/// Serves only as the set of accepted keys; its values are never read.
		/// </summary>
		private static Dictionary<string, string> propertiesNeeded = new Dictionary<string, string>();

		static TxtReader()
		{
			propertiesNeeded.Add("Name", null);
			propertiesNeeded.Add("Tip", null);
			propertiesNeeded.Add("Ubertip", null);
			propertiesNeeded.Add("Art", null);
			propertiesNeeded.Add("Hotkey", null);
			propertiesNeeded.Add("Builds", null);
		}

		public TxtReader()
		{
		}
		
		public void Load(Race race, string source)
		{
			TextReader reader = new StringReader(source);
			Load(race, reader);
		}

		public void Load(Race race, TextReader reader)
		{
			string strRace = race.ToString();
			// Result stays null until the first Load call.
			if (result == null) result = new Dictionary<int, Dictionary<string, string>>();
			string line;

			int id = 0;
			string key = null;
			string value = null;
			Dictionary<string, string> map = null;

			while ((line = reader.ReadLine()) != null)
			{
				if (line.Length > 0)
				{
					// A section header must read exactly "[xxxx]" for the four-character id to be
					// taken; otherwise the section's values are discarded. A header shorter than six
					// characters throws.
					if (line[0] == '[')
					{
						//Set new unit infos
						if (line[5] == ']')
						{
							id = GameItem.IntFromStringId(line.Substring(1, 4));
						}
						else
						{
							map = new Dictionary<string, string>();
							continue;
						}
						if (result.ContainsKey(id))
						{
							map = result[id];
							map["Race"] = strRace;
						}
						else
						{
							map = new Dictionary<string, string>();
							map.Add("Race", strRace);
							result.Add(id, map);
						}
					}
					else
					{
						//Set value infos
						int n = line.IndexOf('=');
						// Skips lines without '=' or with nothing after it, so "Name=" adds no
						// entry.
						if (n < 0 || n >= line.Length - 1)
						{
							continue;
						}
						key = line.Substring(0, n);
						value = line.Substring(n + 1);
						// Only the first value of a key is kept for an id, even across Load calls.
						// An accepted key that appears before any section header throws
						// NullReferenceException, because map is still null.
						if (propertiesNeeded.ContainsKey(key) && !map.ContainsKey(key)) map.Add(key, value);
					}
				}
			}
		}

		public Dictionary<int, Dictionary<string, string>> Result
		{
			get
			{
				return result;
			}
		}
	}
}
