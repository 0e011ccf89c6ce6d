/*
 * Reads the name, author, description and recommended-players text from a map archive's
 * war3map.w3i header. Any of these that is a TRIGSTR_ placeholder is replaced with text from
 * war3map.wts. The wts file is loaded into triggerStrings only when a placeholder is found, and
 * GetTriggerString then resolves each field against it.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Collections.Generic;

using MpqSharp;
using ObvaLin.Components.Models;

namespace ObvaLin.Components.Parsers
{
	public class MapParser
	{
		private string filename;
		
		//==========Regex创建部分
		//匹配TRIGSTR字符串
		private static readonly Regex tsRegex = new Regex("^TRIGSTR_(?'No'\\d+)$");
		//匹配wts文件的正则表达式
		private static readonly Regex wtsParseRegex = new Regex("^STRING (?'No'\\d+)\\r$\\n^{\\r$\\n(?'Body'.*?)\\r$\\n^}\\r$\\n", RegexOptions.Multiline | RegexOptions.Singleline);
		//============================
		
		//字符串匹配- 存储wts文件读取出来的TRIGSTR的信息
		private Dictionary<int, string> triggerStrings = new Dictionary<int, string>();
		
		//构造
		public MapParser(string filename)
		{
			this.filename = filename;
		}
		
		//解析
		public MapInfomation Parse()
		{
			// Both the file stream and the archive are disposed when Parse returns.
			using(FileStream mapStream = File.OpenRead(this.filename))
			using(MpqArchive map = new MpqArchive(mapStream))
			{
				MapInfomation mapInfo = new MapInfomation();
				using(BinaryReader br = new BinaryReader(map.OpenFile("war3map.w3i")))
				{
					// Skips the first 4 bytes, then reads two 32-bit integers and four strings in
					// a fixed order.
					br.ReadBytes(4);
					mapInfo.Version = br.ReadInt32();
					mapInfo.EditorVersion = br.ReadInt32();
					mapInfo.Name = ParserUtility.ReadSZString(br);
					mapInfo.Author = ParserUtility.ReadSZString(br);
					mapInfo.Description = ParserUtility.ReadSZString(br);
					mapInfo.PlayersRecommended = ParserUtility.ReadSZString(br);
				}
				
				// A placeholder is a whole field made of TRIGSTR_ and digits, such as TRIGSTR_001.
				// If no field is one, the wts file is never opened.
				if(IsTriggerString(mapInfo.Name) || IsTriggerString(mapInfo.Author) || 
				   IsTriggerString(mapInfo.Description) || IsTriggerString(mapInfo.PlayersRecommended))
				{
					using (StreamReader wtsReader = new StreamReader(map.OpenFile("war3map.wts"))) {
						string wtsText = wtsReader.ReadToEnd();
						LoadTriggerStrings(wtsText);
						
						mapInfo.Name = GetTriggerString(mapInfo.Name);
						mapInfo.Author = GetTriggerString(mapInfo.Author);
						mapInfo.Description = GetTriggerString(mapInfo.Description);
						mapInfo.PlayersRecommended = GetTriggerString(mapInfo.PlayersRecommended);
					}
				}
				
				return mapInfo;
			}
		}
		
		//从wts文件内容中读取所有TRIGSTR
		private void LoadTriggerStrings(string s)
		{
			// The table is replaced on each load. A block needs CRLF line endings, as in the lines
			// 'STRING 1', '{', 'My Map', '}', which map 1 to 'My Map'. A number repeated later
			// overwrites the earlier body.
			this.triggerStrings = new Dictionary<int, string>();
			for (Match m = wtsParseRegex.Match(s); m.Success; m = m.NextMatch())
			{
				int no = int.Parse(m.Groups["No"].Value);
				string body = m.Groups["Body"].Value;

				if (this.triggerStrings.ContainsKey(no))
					this.triggerStrings[no] = body;
				else
					this.triggerStrings.Add(no, body);
			}
		}

        // 判断是否为Trigger String
        private static bool IsTriggerString(string s)
        {
            return tsRegex.IsMatch(s);
        }
		// 获取tigger
        public string GetTriggerString(string s)
        {
            try
            {
                Match m = tsRegex.Match(s);
                if (m.Success)
                {
                    // Leading zeros vanish in int.Parse, so TRIGSTR_001 looks up key 1. An unknown
                    // number returns s unchanged, as does any s that is not a placeholder.
                    int no = int.Parse(m.Groups["No"].Value);
                    return this.triggerStrings[no];
                }
            }
            catch(KeyNotFoundException)
            {
                return s;
            }

            return s;
        }
	}
}
