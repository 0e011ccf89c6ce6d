/*
 * Downloads a map identified by version and checksum and saves the bytes to a newly named .w3x
 * file in the downloaded-maps folder. It then recomputes the checksum for that version. It returns
 * the path only when the checksums match. On a mismatch it deletes the file, and on any exception
 * it logs it, returning null in both cases.
 */
using System.IO;
using ObvaLin.Components.Models;
using ObvaLin.Client.DAL;
using ObvaLin.Client.Exceptions;
using ICSharpCode.SharpZipLib.Zip;
using ObvaLin.Components;

namespace ObvaLin.Client.BackgroundTasks {
	/// <summary>
	/// 表示一个地图下载任务
	/// </summary>
	public class MapDownloadTask : DownloadTask {
		private readonly string mapName;
		private readonly MapChecksum hash;

		public MapDownloadTask(string mapName, MapChecksum hash) {
			this.mapName = mapName;
			this.hash = hash;
		}

		protected override string GetDownloadUrl() {
			return string.Format("http://{0}/map/{1};{2}/download.{3}", ClientSettings.Server,
				hash.Version, hash.Checksum, ClientSettings.ServerExtension);
		}

		protected override object ParseResult(byte[] data) {

			try {
				string mapLoc = GetMapLocation();
				if (!Directory.Exists(Path.GetDirectoryName(mapLoc)))
					Directory.CreateDirectory(Path.GetDirectoryName(mapLoc));
				using (FileStream fs = new FileStream(mapLoc, FileMode.OpenOrCreate, FileAccess.Write, FileShare.None)) {
					fs.Write(data, 0, data.Length);
				}

				// 验证地图
				Map map = new Map(mapLoc);
				// The checksum is computed with the expected version so that it is compared like
				// for like.
				MapChecksum mapHash = map.GetChecksum(hash.Version);
				// 比对
				if (mapHash.Checksum == hash.Checksum)
					return mapLoc;
				else
				{
					File.Delete(mapLoc);
					return null;
				}

			}
			catch (System.Exception ex) {
				Logger.Instance.Exception(ex);
				return null;
			}

		}

		private string GetMapLocation() {
			string baseFolder = ClientSettings.DownloadedMapsDirectory;
			//获到得地图名中可能有非法的文件名字符，需要先移除
			string[] split = mapName.Split(Path.GetInvalidFileNameChars(), System.StringSplitOptions.RemoveEmptyEntries);
			string name = string.Join("", split);
			// A name made only of invalid characters ends up empty, so it falls back to "Unknown".
			if (name.Length == 0) {
				name = "Unknown";
			}
				

			string saveName = Path.Combine(baseFolder, name + ".w3x");
			int i = 0;
			//在保存时，保证文件名必须是独一无二的
			while(File.Exists(saveName)) {
				++i;
				saveName = Path.Combine(baseFolder, name + "_" + i + ".w3x");
			}
			return saveName;
		}

		public override string ToString() {
			return string.Format("下载地图{0}", mapName);
		}

	}
}
