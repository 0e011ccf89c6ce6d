/*
 * Computes a 32-bit checksum of an MPQ map archive by hashing its script and data files and
 * folding the hashes together in a fixed order. The constructor hashes nine map files up front.
 * The private GetChecksum then seeds the value either from MapChecksumVersion or from common.j and
 * blizzard.j, using the archive's own copies or stored per-version hashes, and joins the nine file
 * hashes onto it. Files are looked up at the archive root first and then under Scripts\, and a
 * missing file hashes to 0, which JoinFiles skips.
 */
using System;
using System.Collections.Generic;
using System.IO;

using MpqSharp;
using ObvaLin.Components.Models;

namespace ObvaLin.Components.Parsers
{
	public class MapChecksumGenerator
	{
        //地图文件内容 主要生成这些文件内容的checksum
        private readonly MpqSharp.MpqArchive map;
        /// <summary>
        /// Hashes of the nine map files, taken once in the constructor; each is 0 when its file is
        /// absent from the archive.
        /// </summary>
        private readonly uint war3mapJ;
        private readonly uint war3mapW3e;
        private readonly uint war3mapWpm;
        private readonly uint war3mapDoo;
        private readonly uint war3mapW3u;
        private readonly uint war3mapW3b;
        private readonly uint war3mapW3d;
        private readonly uint war3mapW3a;
        private readonly uint war3mapW3q;

        /// <summary>
        /// The constructor hashes all nine files before the version-dependent combination runs.
        /// </summary>
        public static long GetChecksum(MpqArchive map, int version)
        {
            MapChecksumGenerator mapChecksumGen = new MapChecksumGenerator(map);
            return mapChecksumGen.GetChecksum(version);
        }

        private MapChecksumGenerator(MpqArchive map)
        {
            //地图内文件
            this.map = map;
            //计算地图的各部分的checksum
            //j-JASS脚本 w3e-地形原始数据 wpm-小地图可通过区域原始数据
            //doo-装饰物摆放数据 w3u-单位原始数据 w3b-Destructable object可破坏物原始数据
            //w3d-Doodad可用装饰物原始数据 w3a-技能原始数据 w3q-升级原始数据
            war3mapJ = HashFile("war3map.j");
            war3mapW3e = HashFile("war3map.w3e");
            war3mapWpm = HashFile("war3map.wpm");
            war3mapDoo = HashFile("war3map.doo");
            war3mapW3u = HashFile("war3map.w3u");
            war3mapW3b = HashFile("war3map.w3b");
            war3mapW3d = HashFile("war3map.w3d");
            war3mapW3a = HashFile("war3map.w3a");
            war3mapW3q = HashFile("war3map.w3q");
        }

		//根据输入的二进制数据流计算一个对应的相应的checksum
		private static uint HashByteArray(byte[] data)
		{
			// The index is shared with the tail loop, so that loop resumes where the whole 4-byte
			// blocks ended. An empty array returns 0, and a 6-byte array gives one block plus two
			// single-byte joins.
			uint ret = 0;
			int i = 0;
            //每4个字节组成一个数与结果合并一次，最后剩下的字节逐个合并
			for (; i + 3 < data.Length; i += 4)
			{
				// Bytes are assembled little-endian: 01 02 03 04 becomes 0x04030201.
				uint blockData = data[i];
				blockData |= Convert.ToUInt32(data[i + 1]) << 8;
                blockData |= Convert.ToUInt32(data[i + 2]) << 16;
                blockData |= Convert.ToUInt32(data[i + 3]) << 24;
                ret = Join(ret, blockData);
			}
			for (; i < data.Length; i++) {
                ret = Join(ret, data[i]);
			}
			return ret;
		}
		
		//按位异或后循环左移3位
		private static uint Join(uint a, uint b)
		{
			// The shift pair is a 32-bit rotation. For a = 0 and b = 0x80000001 the XOR is
			// 0x80000001, the left shift keeps 0x00000008, the right shift by 29 gives 4, and the
			// result is 0x0000000C.
			a ^= b;
			b = a;
			a <<= 0x03;
			b >>= 0x1D;
			return a | b;
		}

        private static uint JoinFiles(uint a, uint b)
        {
            // A zero hash, from an absent file or from content that hashes to 0, leaves the
            // running value unchanged.
            if (b != 0)
                return Join(a, b);
            return a;
        }

        private static Dictionary<string, uint> GetFileHashes()
        {
            // Fallback hashes for the two scripts when the archive has no copy, keyed by script
            // name and version group; a new dictionary is built on every call.
            Dictionary<string, uint> fileHashes = new Dictionary<string, uint>();
            fileHashes.Add("commonJ115", 1750226416);
            fileHashes.Add("commonJ117", 300306667);
            fileHashes.Add("commonJ118", 868740710);
            fileHashes.Add("blizzardJ115", 224140375);
            fileHashes.Add("blizzardJ117", 3795424589);
            fileHashes.Add("blizzardJ118", 2644822219);
            return fileHashes;
        }

		//计算checksum
        private long GetChecksum(int version)
        {
            // Seeds with start data when neither script exists; otherwise it uses common.j, then
            // blizzard.j, then a constant. Finally it joins the nine map hashes. Order matters
            // because Join rotates after each XOR, so swapping two inputs generally changes the
            // result.
            uint checkSum;
            if (!this.ExistsScript("common.j") && !this.ExistsScript("Blizzard.j"))
            {
                checkSum = MapChecksumVersion.GetStartData(version);
            }
            else
            {
                if (this.ExistsScript("common.j"))
                {
                    checkSum = this.HashFile("common.j");
                }
                else
                {
                    uint h;
                    // Versions 15 and 16 share one entry and 17 has its own. Every other value,
                    // including lower ones, falls to the 118 entry.
                    switch (version)
                    {
                        case 15:
                        case 16:
                            h = GetFileHashes()["commonJ115"];
                            break;
                        case 17:
                            h = GetFileHashes()["commonJ117"];
                            break;
                        default:
                            h = GetFileHashes()["commonJ118"];
                            break;
                    }
                    checkSum = h;
                }
                if (ExistsScript("blizzard.j"))
                {
                    checkSum = JoinFiles(checkSum, this.HashFile("blizzard.j"));
                }
                else
                {
                    uint h;
                    switch (version)
                    {
                        case 15:
                        case 16:
                            h = GetFileHashes()["blizzardJ115"];
                            break;
                        case 17:
                            h = GetFileHashes()["blizzardJ117"];
                            break;
                        default:
                            h = GetFileHashes()["blizzardJ118"];
                            break;
                    }
                    checkSum = JoinFiles(checkSum, h);
                }
                // This constant is folded in only when at least one script is present, never on
                // the start-data path.
                checkSum = JoinFiles(checkSum, 0x3F1379E);
            }
            checkSum = JoinFiles(checkSum, war3mapJ);
            checkSum = JoinFiles(checkSum, war3mapW3e);
            checkSum = JoinFiles(checkSum, war3mapWpm);
            checkSum = JoinFiles(checkSum, war3mapDoo);
            checkSum = JoinFiles(checkSum, war3mapW3u);
            checkSum = JoinFiles(checkSum, war3mapW3b);
            checkSum = JoinFiles(checkSum, war3mapW3d);
            checkSum = JoinFiles(checkSum, war3mapW3a);
            checkSum = JoinFiles(checkSum, war3mapW3q);
            // The uint widens to long, so the result always lies between 0 and 2^32 - 1.
            return checkSum;
        }

        private bool ExistsScript(string filename)
        {
            // True if the name exists at the archive root or under Scripts\.
            return this.map.IsFileExists(filename) || this.map.IsFileExists("Scripts\\" + filename);
        }

        private uint HashFile(string path)
        {
            // GetInnerFileStream returns null when neither location holds the file, which yields
            // hash 0.
            using (var stream = GetInnerFileStream(path))
            {
                if (stream == null)
                    return 0;
                using (var reader = new BinaryReader(stream))
                {
                    // The whole file is read into memory and hashed in one pass.
                    var hashedBytes = new byte[stream.Length];
                    reader.Read(hashedBytes, 0, (int) stream.Length);
                    return HashByteArray(hashedBytes);
                }
            }
        }

        private Stream GetInnerFileStream(string path)
        {
            var scriptPath = "Scripts\\" + path;

            // A copy at the root takes precedence over one under Scripts\.
            if (this.map.IsFileExists(path))
            {
                return this.map.OpenFile(path);
            }

            if (this.map.IsFileExists(scriptPath))
            {
                return this.map.OpenFile(scriptPath);
            }

            return null;
        }
	}
}
