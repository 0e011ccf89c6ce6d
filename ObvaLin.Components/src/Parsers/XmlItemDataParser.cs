/*
 * Reads item, hero ability and hero definitions from XML into one shared MapItemData, then builds
 * a reverse index from abilities to the heroes that list them. Each Load method streams its XML
 * with XmlReader. It starts a new object at the wrapper element and fills fields from the text of
 * the most recently opened child element. When the wrapper closes, it adds the object keyed by its
 * Id. All loaders write into the same result, so several files can be loaded into one parser.
 * GetResult builds the ability-to-heroes index from what LoadHeroes recorded, so heroes must be
 * loaded before it is called.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using ObvaLin.Components.Models.GameItems;

namespace ObvaLin.Components.Parsers {
	public class XmlItemDataParser {
		/// <summary>
		/// This result is never reset, so each load adds to what earlier loads stored.
		/// </summary>
		MapItemData result = new MapItemData();

		public void LoadItems(string filename) {
			// The stream opened here is disposed once loading finishes.
			using (var stream = File.OpenRead(filename))
				LoadItems(stream);
		}

		public void LoadItems(Stream stream) {
			var xmlReader = XmlReader.Create(stream);
			ItemItem item = null;
			string elementName = null;
			while (xmlReader.Read()) {
				switch (xmlReader.NodeType) {
					case XmlNodeType.Element:
						if (xmlReader.Name.Equals("item")) {
							item = new ItemItem();
						} else {
							// Any other element name is remembered so the next text node knows
							// which field it fills. In this loader the name stays set after its
							// element closes.
							elementName = xmlReader.Name;
						}
						break;
					case XmlNodeType.EndElement:
						if (xmlReader.Name.Equals("item")) {
							// The item is keyed by whatever Id it holds when it closes, so an item
							// with no id element keeps its default Id.
							result.Items.Add(item.Id, item);
							item = null;
						}
						break;
					case XmlNodeType.Text:
						if (item != null) {
							var value = xmlReader.Value;
							switch (elementName) {
								case "id":
									item.Id = GameItem.IntFromStringId(value);
									break;
								case "name":
									item.Name = value;
									break;
								case "hotkey":
									item.Hotkey = value;
									break;
								case "art":
									item.ArtPath = value;
									break;
								case "tip":
									item.Tip = value;
									break;
								case "ubertip":
									item.Ubertip = value;
									break;
								case "level":
									int level;
									// TryParse yields 0 for text that is not an integer, so a
									// level of "abc" is stored as 0 instead of failing.
									int.TryParse(value, out level);
									item.Level = level;
									break;
								default:
									break;
							}
						}
						break;
					case XmlNodeType.Attribute:
						break;
					default:
						break;
				}
			}
		}

		public void LoadAbilities(string filename) {
			using (var stream = File.OpenRead(filename))
				LoadAbilities(stream);
		}

		public void LoadAbilities(Stream stream) {
			var xmlReader = XmlReader.Create(stream);
			HeroAbilityItem abilityItem = null;
			string elementName = null;
			while (xmlReader.Read()) {
				switch (xmlReader.NodeType) {
					case XmlNodeType.Element:
						if (xmlReader.Name.Equals("ability")) {
							abilityItem = new HeroAbilityItem();
						} else {
							elementName = xmlReader.Name;
						}
						break;
					case XmlNodeType.EndElement:
						if (xmlReader.Name.Equals("ability")) {
							result.HeroAbilities.Add(abilityItem.Id, abilityItem);
							abilityItem = null;
						}
						break;
					case XmlNodeType.Text:
						if (abilityItem != null) {
							var value = xmlReader.Value;
							switch (elementName) {
								case "id":
									abilityItem.Id = GameItem.IntFromStringId(value);
									break;
								case "name":
									abilityItem.Name = value;
									break;
								case "hotkey":
									abilityItem.Hotkey = value;
									break;
								case "art":
									abilityItem.ArtPath = value;
									break;
								case "tip":
									abilityItem.Tip = value;
									break;
								case "ubertip":
									abilityItem.Ubertip = value;
									break;
								case "maxLevel":
									int maxLevel;
									int.TryParse(value, out maxLevel);
									abilityItem.MaxLevel = maxLevel;
									break;
								case "reqHeroLevel":
									int reqHeroLevel;
									int.TryParse(value, out reqHeroLevel);
									abilityItem.RequiredHeroLevel = reqHeroLevel;
									break;
								default:
									break;
							}
						}
						break;
					case XmlNodeType.Attribute:
						break;
					default:
						break;
				}
			}
		}


		public void LoadHeroes(string filename) {
			using (var stream = File.OpenRead(filename))
				LoadHeroes(stream);
		}
		/// <summary>
		/// Works like LoadItems, but also gathers abilityId values inside an abilities element into
		/// a per-hero list of ability ids.
		/// </summary>
		public void LoadHeroes(Stream stream) {
			var xmlReader = XmlReader.Create(stream);
			HeroItem heroItem = null;
			string elementName = null;
			List<int> abilities = null;
			while (xmlReader.Read()) {
				switch (xmlReader.NodeType) {
					case XmlNodeType.Element:
						if (xmlReader.Name.Equals("hero")) {
							heroItem = new HeroItem();
						} else if (xmlReader.Name.Equals("abilities")) {
							// Each abilities element starts a fresh list; a hero without one
							// gets an empty list.
							abilities = new List<int>(6);
						} else {
							elementName = xmlReader.Name;
						}
						break;
					case XmlNodeType.EndElement:
						if (xmlReader.Name.Equals("hero")) {
							result.Heroes.Add(heroItem.Id, heroItem);
							result.HeroAndAbilities.Add(heroItem.Id, abilities ?? new List<int>());
							// Resetting abilities keeps one hero's list from carrying over to the
							// next hero.
							abilities = null;
							heroItem = null;
						} else {
							// Clearing the name at each closing child means text that follows a
							// closed field is not written into that field.
							elementName = null;
						}
						break;
					case XmlNodeType.Text:
						if (heroItem != null) {
							var value = xmlReader.Value;
							switch (elementName) {
								case "id":
									heroItem.Id = GameItem.IntFromStringId(value);
									break;
								case "name":
									heroItem.Name = value;
									break;
								case "hotkey":
									heroItem.Hotkey = value;
									break;
								case "art":
									heroItem.ArtPath = value;
									break;
								case "tip":
									heroItem.Tip = value;
									break;
								case "ubertip":
									heroItem.Ubertip = value;
									break;
								case "abilityId":
									// An abilityId outside any abilities element is dropped,
									// because the list is null at that point.
									if (abilities != null)
										abilities.Add(GameItem.IntFromStringId(value));
									break;
								default:
									break;
							}
						}
						break;
					case XmlNodeType.Attribute:
						break;
					default:
						break;
				}
			}
		}

		public MapItemData GetResult() {
			// The index is built here from HeroAndAbilities, and each call appends to
			// AbilityAndHeroes without clearing it.
			MakeAbilityHeroesDict();
			return result;
		}

		/// <summary>
		/// Inverts HeroAndAbilities. If H1 has abilities [A1, A2] and H2 has [A1], the index
		/// becomes A1 → [H1, H2] and A2 → [H1], and a hero that lists an ability twice appears
		/// twice under it.
		/// </summary>
		void MakeAbilityHeroesDict() {
			foreach (var heroEntry in result.HeroAndAbilities) {
				foreach (var ability in heroEntry.Value) {
					if (result.AbilityAndHeroes.ContainsKey(ability))
						result.AbilityAndHeroes[ability].Add(heroEntry.Key);
					else
						result.AbilityAndHeroes.Add(ability, new List<int> { heroEntry.Key });
				}
			}
		}
	}
}
