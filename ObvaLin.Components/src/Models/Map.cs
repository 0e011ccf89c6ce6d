/*
 * Reads a map archive with MpqSharp to get item data, checksums, the name and minimap bytes.
 * GetItemData picks the base tables once and caches them in ItemData. If any SLK or TXT table
 * exists under units\, the custom tables are parsed; otherwise the melee data is used. If any w3t,
 * w3u or w3a modification file is present, its changes are applied on top. Each method opens the
 * file anew and disposes it before returning.
 */
using System.IO;
using System.Collections.Generic;

using ObvaLin.Components.Interfaces;
using ObvaLin.Components.Parsers;
using ObvaLin.Components.Tasks;

namespace ObvaLin.Components.Models {
	public class Map : IMap {

		/// <summary>
		/// Archive path of the minimap image read by GetMiniImageData.
		/// </summary>
		private const string miniMapFile = "war3mapMap.blp";

		/// <summary>
		/// Base names looked up as units\&lt;name&gt;.slk; if any one is present, the map counts as
		/// having custom tables.
		/// </summary>
		private static readonly string[] slks = new string[]{ 
			"abilitydata", 
			"itemdata", 
			"unitabilities", 
			"unitbalance", 
			"upgradedata" 
		};

		/// <summary>
		/// Base names looked up as units\&lt;name&gt;.txt, checked the same way as the SLK names.
		/// </summary>
		private static readonly string[] txts = new string[] {
			"campaignabilityfunc",
			"campaignabilitystrings",
			"campaignunitfunc",
			"campaignunitstrings",
			"commonabilityfunc",
			"commonabilitystrings",
			"humanabilityfunc",
			"humanabilitystrings",
			"humanunitfunc",
			"humanunitstrings",
			"humanupgradefunc",
			"humanupgradestrings",
			"itemabilityfunc",
			"itemabilitystrings",
			"itemfunc",
			"itemstrings",
			"neutralabilityfunc",
			"neutralabilitystrings",
			"neutralunitfunc",
			"neutralunitstrings",
			"neutralupgradefunc",
			"neutralupgradestrings",
			"nightelfabilityfunc",
			"nightelfabilitystrings",
			"nightelfunitfunc",
			"nightelfunitstrings",
			"nightelfupgradefunc",
			"nightelfupgradestrings",
			"orcabilityfunc",
			"orcabilitystrings",
			"orcunitfunc",
			"orcunitstrings",
			"orcupgradefunc",
			"orcupgradestrings",
			"undeadabilityfunc",
			"undeadabilitystrings",
			"undeadunitfunc",
			"undeadunitstrings",
			"undeadupgradefunc",
			"undeadupgradestrings"
		};

		/// <summary>
		/// Object modification files, applied by LoadModifyData in this array order.
		/// </summary>
		private static readonly string[] w3xs = new string[] {
			"war3map.w3t",
			"war3map.w3u",
			"war3map.w3a"
		};

		private string fileName;
		private MapItemData itemData;
		public MapItemData ItemData {
			get { return itemData; }
			set { itemData = value; }
		}

		public Map(string filename) {
			this.fileName = filename;
		}

		public Map(string filename, MapItemData itemData) {
			this.fileName = filename;
			this.ItemData = itemData;
		}

		public MapItemData GetItemData() {
			// The result is cached after the first call, and a map built with item data never
			// opens the archive here.
			if(ItemData == null) {
				using(TaskScope scope = new TaskScope(new Task("分析地图信息"))) {
					using(FileStream mapStream = File.OpenRead(fileName))
					using(MpqSharp.MpqArchive mpq = new MpqSharp.MpqArchive(mapStream)) {
						bool hasCustomTables = false;
						foreach(string key in slks) {
							if(mpq.IsFileExists(@"units\" + key + ".slk")) {
								hasCustomTables = true;
							}
						}
						foreach(string key in txts) {
							if(mpq.IsFileExists(@"units\" + key + ".txt")) {
								hasCustomTables = true;
							}
						}

						bool hasModificationFiles = false;
						foreach(string key in w3xs) {
							if(mpq.IsFileExists(key)) hasModificationFiles = true;
						}

						if(hasCustomTables) {
							ItemData = LoadCustomItems(mpq);
						} else {
							// The melee Instance is deep-cloned before modifications are applied,
							// so applying them leaves Instance itself unchanged; unmodified maps
							// use it directly.
							if(hasModificationFiles) ItemData = MeleeMapItemData.Instance.DeepClone();
							else ItemData = MeleeMapItemData.Instance;
						}

						// Modifications apply on top of custom tables as well as melee data.
						if(hasModificationFiles) {
							ItemData = LoadModifyData(ItemData, mpq);
						}
					}
				}
			}

			return ItemData;
		}

		/// <summary>
		/// Hands each present file and its name to W3uReader, then returns the same object it was
		/// given.
		/// </summary>
		private MapItemData LoadModifyData(MapItemData result, MpqSharp.MpqArchive mpq) {
			foreach(string key in w3xs) {
				if(mpq.IsFileExists(key)) {
					using(Stream stream = mpq.OpenFile(key)) {
						W3uReader.ApplyModification(result, stream, key);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Tables missing from the archive are left out, so the parser gets only the tables the map
		/// provides, keyed by base name.
		/// </summary>
		private MapItemData LoadCustomItems(MpqSharp.MpqArchive mpq) {
			Dictionary<string, string> slkData = new Dictionary<string, string>();
			foreach(string key in slks) {
				string content = null;
				string fileName = @"units\" + key + ".slk";
				if(mpq.IsFileExists(fileName)) {
					using(StreamReader reader = new StreamReader(mpq.OpenFile(fileName))) {
						content = reader.ReadToEnd();
					}
				}
				if(content != null) slkData.Add(key, content);
			}
			Dictionary<string, string> txtData = new Dictionary<string, string>();
			foreach(string key in txts) {
				string content = null;
				string fileName = @"units\" + key + ".txt";
				if(mpq.IsFileExists(fileName)) {
					using(StreamReader reader = new StreamReader(mpq.OpenFile(fileName))) {
						content = reader.ReadToEnd();
					}
				}
				if(content != null) txtData.Add(key, content);
			}

			MapItemDataParser parser = new MapItemDataParser(slkData, txtData);
			return parser.GetResult();
		}

		public MapChecksum GetChecksum(int version) {
			using(TaskScope scope = new TaskScope(new Task("获取地图哈希"))) {
				using(FileStream mapStream = File.OpenRead(fileName))
				using(MpqSharp.MpqArchive mpq = new MpqSharp.MpqArchive(mapStream)) {
					long checksum = MapChecksumGenerator.GetChecksum(mpq, version);
					return new MapChecksum(version, checksum);
				}
			}
		}

		public byte[] GetBytes() {
			return File.ReadAllBytes(fileName);
		}

		/// <summary>
		/// Opens the archive once per version, because GetChecksum reopens the file on each call.
		/// </summary>
		public List<MapChecksum> GetChecksums() {
			List<MapChecksum> collection = new List<MapChecksum>();
			foreach(int version in MapChecksumVersion.GetVersions()) {
				collection.Add(GetChecksum(version));
			}
			return collection;
		}

		public MapInfomation GetMapInfomation() {
			MapParser parser = new MapParser(fileName);
			return parser.Parse();
		}

		/// <summary>
		/// Parses the full map information just to return its name.
		/// </summary>
		public string GetName() {
			MapParser parser = new MapParser(fileName);
			MapInfomation info = parser.Parse();
			return info.Name;
		}

		/// <summary>
		/// Returns null when there is no minimap entry; otherwise the bytes are flagged as BLP.
		/// </summary>
		public MiniImageData GetMiniImageData() {
			MiniImageData data = new MiniImageData() { IsBlp = true };
			using(FileStream mapStream = File.OpenRead(fileName))
			using(MpqSharp.MpqArchive mpq = new MpqSharp.MpqArchive(mapStream)) {
				if(mpq.IsFileExists(miniMapFile)) {
					using(Stream stm = mpq.OpenFile(miniMapFile)) {
						data.Data = new byte[stm.Length];
						stm.Read(data.Data, 0, data.Data.Length);
						return data;
					}
				} else {
					return null;
				}
			}
		}
	}
}
