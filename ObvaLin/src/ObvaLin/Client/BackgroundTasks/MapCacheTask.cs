/*
 * Downloads the map list changed since the last check time and parses it into pairs of an integer
 * and a long.
 */
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using ObvaLin.Client.DAL;

namespace ObvaLin.Client.BackgroundTasks {
	public class MapCacheTask : DownloadTask {
		protected override string GetDownloadUrl() {
			// The last check time is sent as its tick count.
			return string.Format("http://{0}/map/list.{1}?startTick={2}", ClientSettings.Server, ClientSettings.ServerExtension, ClientSettings.LastMapListCheckTime.Ticks);
		}

		protected override object ParseResult(byte[] data) {
			string content = System.Text.Encoding.UTF8.GetString(data);
			List<KeyValuePair<int, long>> result = new List<KeyValuePair<int, long>>();
			// Only lines of the form digits:digits that end in \r match, so "12:345\r\n" gives
			// (12, 345); any other line is skipped.
			Regex regex = new Regex(@"^(\d+):(\d+)\r$", RegexOptions.Multiline);
			foreach (Match item in regex.Matches(content)) {
				result.Add(new KeyValuePair<int, long>(int.Parse(item.Groups[1].Value), long.Parse(item.Groups[2].Value)));
			}
			return result;
		}

		public override string ToString() {
			return "下载地图列表.";
		}
	}
}
