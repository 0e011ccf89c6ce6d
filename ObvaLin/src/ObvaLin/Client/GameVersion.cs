/*
 * Maps installed Warcraft III builds to replay version numbers and switches the game between
 * versions using zip patches. War3Version reads the build from game.dll and looks it up in a table
 * sorted from newest to oldest. SetupVersion(int) checks the request and closes the game. It then
 * archives the current files as a patch so they can be restored, finds the folder holding game.dll
 * inside the target patch, and extracts that folder's entries over the game folder. Each replaced
 * file is kept as a .tmp copy, restored if an extraction fails and deleted once all entries
 * succeed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ICSharpCode.SharpZipLib;
using ICSharpCode.SharpZipLib.Zip;
using ObvaLin.Client.DAL;
using ObvaLin.Components.Tasks;
using System.Diagnostics;
using System.Windows.Forms;

namespace ObvaLin.Client
{
	/// <summary>
	/// 魔兽争霸的版本。
	/// </summary>
	internal class GameVersion
	{
		private readonly int fileVersion;

		private readonly int repVersion;

		public GameVersion(int rep, int file)
		{
            repVersion = rep;
            fileVersion = file;
		}

		public int RepVersion
		{
			get { return repVersion; }
		}

		public int FileVersion
		{
			get { return fileVersion; }
		}

        /// <summary>
        /// Pairs of replay version and game.dll build number, ordered from newest to oldest;
        /// War3Version relies on this descending order for its range check and for its lookup
        /// between neighbouring entries.
        /// </summary>
        private readonly static GameVersion[] gameVersions 
            = new GameVersion[] {
                new GameVersion(22,6328),
                new GameVersion(21,6300),
                new GameVersion(20,6074),
                new GameVersion(19,6046),
                new GameVersion(18,6030),
                new GameVersion(17,5988),
                new GameVersion(16,5926),
                new GameVersion(15,5917),
            };

		public static int War3Version
		{
			get
			{
				try
				{
					FileVersionInfo info = FileVersionInfo.GetVersionInfo( Path.Combine(ClientSettings.War3Path, "game.dll") );
					// FilePrivatePart is the fourth part of the file version, the build number
					// compared with the table.
					int version = info.FilePrivatePart;
                    // Builds above the newest entry or below the oldest entry give -1.
                    if (version > gameVersions[0].FileVersion
                        || version < gameVersions[gameVersions.Length - 1].FileVersion)
						return -1;


                    // An exact build match returns its version, and a build strictly between two
                    // entries maps to the newer one: 6035 lies between 6046 and 6030, so it
                    // returns 19.
                    for (int i = 0; i < gameVersions.Length; i++)
                    {
                        GameVersion gv = gameVersions[i];
                        if (gv.fileVersion == version)
                            return gv.repVersion;
                        if (i != gameVersions.Length - 1)
                        {
                            GameVersion nextGV = gameVersions[i + 1];
                            if (gv.fileVersion > version && nextGV.fileVersion < version)
                                return gv.repVersion;
                        }
                    }
					return -1;
				}
				catch (FileNotFoundException)
				{
					// A missing game.dll is reported as a path setting problem, carrying the full
					// path that was checked.
					throw new Client.Exceptions.PathSettingException( Path.Combine(ClientSettings.War3Path, "game.dll") );
				}
			}
		}

		/// <summary>
		/// 是否支持此版本
		/// </summary>
		/// <param name="version"></param>
		/// <returns></returns>
		public static bool IsSupportedVersion(int version)
		{
			// The range matches the versions listed in gameVersions, 15 to 22.
			return version >= 15 && version <= 22;
		}

		/// <summary>
		/// 获得补丁的路径。
		/// </summary>
		/// <param name="version"></param>
		/// <returns></returns>
		public static string GetPatchPath(int version)
		{
			// The patch folder is created if absent, so callers can test or write the returned
			// path.
			string pathDir = ClientSettings.GamePatchesDirectory;
			if (!Directory.Exists(pathDir))
			{
				Directory.CreateDirectory(pathDir);
			}

			// The name without a dot is tried first, e.g. 122.zip for version 22, then 1.22.zip;
			// the second name is returned even when neither file exists, and that is the name
			// CreateGamePatch then writes.
			string patchPath = Path.Combine( pathDir, "1" + version + ".zip");
			if( !File.Exists(patchPath) )
				patchPath = Path.Combine( pathDir, "1." + version + ".zip");
			return patchPath;
		}

		/// <summary>
		/// 创建当前版本中一些文件的压缩包，以便之后切换到这个版本。
		/// </summary>
		private static bool CreateGamePatch( string currentVersionPath )
		{
			Logger.Instance.Info("creating gamepatch {0}", currentVersionPath);

			// 文件类型必须是exe, dll和mpq
			string[] filesinwar3 = new string[] { "war3.exe", "war3.org", 
												  "worldedit.exe", "world editor.exe", 
												  "storm.dll", "game.dll", 
												  "war3patch.mpq", "mss32.dll", "ijl15.dll" };

			try
			{
				// currentVersionPath是压缩文件的存放目录(name of the file)
				using( ZipOutputStream s = new ZipOutputStream(File.Create(currentVersionPath)) )
				{
					s.SetLevel(3);
					const int bufferSize = 4096;
					byte[] buffer = new byte[bufferSize];
					// Only the listed files that exist in the game folder are stored, each at the
					// archive root, so GetGameDllPathInPatch finds an empty folder for such a
					// patch.
					foreach (string filename in filesinwar3)
					{
						string fpath = Path.Combine(ClientSettings.War3Path, filename);
						if (File.Exists(fpath))
						{
							Logger.Instance.Info("compressing file {0}", fpath);
							
							ZipEntry entry = new ZipEntry(Path.GetFileName(filename));
							entry.DateTime = DateTime.Now;
							s.PutNextEntry(entry);
							using (FileStream fs = File.OpenRead(fpath))
							{
								int readCount;
								// The loop ends after a read of zero bytes; that last zero-length
								// write adds nothing.
								do
								{	
									// s.Write用于压缩
									readCount = fs.Read(buffer, 0, bufferSize);
									s.Write(buffer, 0, readCount);
								} while (readCount > 0);
							}
						}
					}
				}
				return true;
			}
			catch( Exception e )
			{
				// The error is shown and logged, and a partial archive is removed so that it is
				// made again next time. SetupVersion then stops, keeping the current files.
				MessageBox.Show(string.Format("无法创建当前版本的补丁包:{0}.", e.Message), "ObvaLin");
				Logger.Instance.Exception(e);
				if (File.Exists(currentVersionPath))
					File.Delete(currentVersionPath);
				return false;
			}
		}

		internal static int[] GetSupportedVersions()
		{
			// Returns the replay versions in table order, newest first.
			int[] versions = new int[gameVersions.Length];
			for (int i = 0; i < gameVersions.Length; i++ )
			{
				versions[i] = gameVersions[i].repVersion;
			}
			return versions;
		}

		/// <summary>
		/// 切换到指定的版本。
		/// 应该在保证没有魔兽进程的时候才调用这个方法。
		/// </summary>
		/// <param name="version">1.?的数字部分。</param>
		/// <returns></returns>
		public static bool SetupVersion(int version)
		{
			// Asking for the installed version succeeds at once without touching any files.
			if (War3Version == version)
				return true;
			if (!IsSupportedVersion(version))
			{
				Alerter.Alert(string.Format("ObvaLin暂时不支持冰封王座1.{0}版本.", version), AlertType.Error);
				return false;
			}
			if (!File.Exists(GetPatchPath(version)))
			{
				Alerter.Alert(string.Format("本地没有1.{0}升级补丁.", version), AlertType.Error);
				return false;
			}

			// The game must not be running while its files are replaced, so the switch stops when
			// the process cannot be ended.
			if (!ReplayStarter.KillWar3Process())
			{
				Alerter.Alert("请先关闭魔兽争霸,然后再试.", AlertType.Message);
				return false;
			}

			// Before switching, the current files are archived under the current version's patch
			// name if no such patch exists, so the game can later be switched back; a failure here
			// stops the switch.
			if (!File.Exists(GetPatchPath(War3Version)))
			{
				using (new TaskScope(
						   new ObvaLin.Components.Tasks.Task(
							   string.Format("生成1.{0}版本补丁",
											 War3Version))))
				{
					if (!CreateGamePatch(GetPatchPath(War3Version)))
						return false;
				}
			}

			string game_dll_dir = null;
			try
			{
				// Reading the archive may throw, which is reported here; a null result means no
				// game.dll entry was found.
				game_dll_dir = GetGameDllPathInPatch(GetPatchPath(version));
			}
			catch(Exception e)
			{
				Alerter.Alert(string.Format("解压文件{0}时出错:\r\n{1}.", GetPatchPath(version), e.Message), AlertType.Exception);
				return false;
			}
			if( game_dll_dir == null )
			{
				Alerter.Alert(string.Format("无法在文件{0}里找到 game.dll.", GetPatchPath(version)), AlertType.Exception);
				return false;
			}

			return SetupVersion(GetPatchPath(version), game_dll_dir);
		}

		private static bool SetupVersion(string patchPath, string game_dll_dir)
		{
			using( ZipInputStream patch = new ZipInputStream(File.OpenRead(patchPath)) )
			{
				List<string> tmpFiles = new List<string>();
				ZipEntry entry;
				while ((entry = patch.GetNextEntry()) != null)
				{
					// Only entries under the folder that holds game.dll are extracted. The folder
					// plus one separator is cut from each name: with folder war3, entry
					// war3/game.dll becomes game.dll, and an empty folder cuts nothing.
					if (entry.Name.StartsWith(game_dll_dir, StringComparison.OrdinalIgnoreCase))
					{
                        int ignoreCharsCount = game_dll_dir.Length;
                        if (ignoreCharsCount > 0)
                        {
                            ignoreCharsCount++;
                        }
						string tmpFile;
						bool succeed = SetupFile(entry, patch, ignoreCharsCount, out tmpFile);
						// A backup made before a failure is still recorded, so the rollback below
						// restores it too.
						if( tmpFile != null )
						{
							tmpFiles.Add(tmpFile);
						}

						if( !succeed)
						{
							// On any failure every file replaced so far is put back from its .tmp
							// copy; after full success the copies are deleted instead.
							RenameTmpToOriginal(tmpFiles);
							return false;
						}
					}
				}
				DeleteTmpFiles(tmpFiles);
				return true;
			}
		}

		private static bool IsInWar3Path(string dirName)
		{
			if (string.IsNullOrEmpty(dirName))
				return false;
			string root = ClientSettings.War3Path;
			// Both paths are made absolute with exactly one trailing separator, so C:\Games\War3
			// matches C:\Games\War3\Maps but not C:\Games\War3X; an empty War3Path stands for the
			// current directory.
			root = Path.GetFullPath(root.Length == 0 ? "." : root)
				.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
			string dir = Path.GetFullPath(dirName)
				.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
			return dir.StartsWith(root, StringComparison.OrdinalIgnoreCase);
		}

		private static void DeleteTmpFiles(List<string> tmpFiles)
		{
			// Failures are only logged, so each remaining copy is still tried.
			foreach (string tmpFile in tmpFiles)
			{
				try
				{
					File.Delete(tmpFile);
				}
				catch (Exception e)
				{
					Logger.Instance.Exception(e);
				}
			}
		}

		private static void RenameTmpToOriginal(List<string> tmpFiles)
		{
			foreach (string tmpFile in tmpFiles)
			{
				// The original name is the backup name without its .tmp suffix.
				if (tmpFile.EndsWith(".tmp", StringComparison.OrdinalIgnoreCase))
				{
					string originalFile = tmpFile.Substring(0, tmpFile.Length - ".tmp".Length);
					try
					{
						// The new file written at the original name is removed first, as File.Move
						// will not overwrite it. A failure is only logged.
						File.Delete(originalFile);
						File.Move(tmpFile, originalFile);
					}
					catch (Exception e)
					{
						Logger.Instance.Exception(e);
					}
				}
			}
		}

		private static bool SetupFile(ZipEntry entry, ZipInputStream patch, int ignoreCharsCount, out string tmpFile)
		{
			string filename = entry.Name;
			using (new ObvaLin.Components.Tasks.TaskScope(new Task(string.Format("解压文件{0}", filename))))
			{
				// The entry name, minus the game.dll folder prefix, is placed under the game
				// folder.
				filename = filename.Substring(ignoreCharsCount);
				filename = Path.Combine(ClientSettings.War3Path, filename);
				string dirName = Path.GetDirectoryName(filename);
				string fileShortName = Path.GetFileName(filename);
				tmpFile = null;

				// Entries that resolve outside the game folder are skipped but still count as
				// success.
				if (IsInWar3Path(dirName))
				{
					if (!Directory.Exists(dirName))
						Directory.CreateDirectory(dirName);
				}
				else
				{
					//不是魔兽的子目录
					return true;
				}

				// A directory entry has no file name, so only its folder is created.
				if (fileShortName != string.Empty)
				{
					if (File.Exists(filename))
					{
						string tmpFileName;
						try
						{
							tmpFileName = filename + ".tmp";
							// A stale .tmp is removed first because File.Move will not overwrite
							// an existing file.
							if (File.Exists(tmpFileName))
								File.Delete(tmpFileName);
							File.Move(filename, tmpFileName);
							// tmpFile is set only after the move succeeds, so the caller restores
							// only real backups.
							tmpFile = tmpFileName;
						}
						catch (Exception e)
						{
							Logger.Instance.Exception(e);
							Alerter.Alert(string.Format("无法重命名文件{0}", filename), AlertType.Exception);
							return false;
						}
					}

					FileStream f = null;
					try
					{
						f = new FileStream(filename, FileMode.Create, FileAccess.Write, FileShare.None);
						int size = 2048;
						byte[] data = new byte[size];
						// ZipInputStream.Read returns the current entry's data and 0 at its end,
						// which stops the loop.
						while (size > 0)
						{
							size = patch.Read(data, 0, data.Length);
							if (size > 0)
								f.Write(data, 0, size);
						}
					}
					catch (Exception e)
					{
						Logger.Instance.Exception(e);
						// A write error is reported here, and the caller rolls back.
						Alerter.Alert(string.Format("试图解压文件{0}时失败:{1}", entry.Name, e.Message), AlertType.Exception);
						return false;
					}
					finally
					{
						if (f != null)
							f.Close();
					}
				}
			}

			return true;
		}

		/// <summary>
		/// 获得在zip文件(ZIP file)中game.dll所在目录。
		/// </summary>
		/// <param name="file">The Zip File</param>
		/// <returns></returns>
		private static string GetGameDllPathInPatch(string file)
		{
			string gamedlldir = null;
			using (ZipInputStream s = new ZipInputStream(File.OpenRead(file)))
			{
				ZipEntry entry = null;
				while ((entry = s.GetNextEntry()) != null)
				{
					// EndsWith finds candidates, and the exact file-name check then rejects names
					// such as mygame.dll.
					if (entry.IsFile && entry.Name.EndsWith("game.dll", StringComparison.OrdinalIgnoreCase))
					{
						string fileName = Path.GetFileName(entry.Name);
						if (string.Equals("game.dll", fileName, StringComparison.OrdinalIgnoreCase))
						{
							// The folder keeps the entry's own separators, so that the other entries'
							// names start with it. It is empty for an entry at the archive root,
							// and null only when no game.dll entry is found.
							gamedlldir = entry.Name.Substring(0, entry.Name.Length - fileName.Length).TrimEnd('/', '\\');
							break;
						}
					}
				}
			}
			return gamedlldir;
		}

		/// <summary>
		/// Does the same search and extraction as GetGameDllPathInPatch and SetupVersion in one
		/// method, reading the archive twice: first to find game.dll's folder, then to extract.
		/// Returns false when no game.dll exists; only zip format errors are caught, which alerts
		/// and restores the .tmp backups made so far.
		/// </summary>
		private static bool SetupGameVersion(string file)
		{
			List<string> tmpFiles = new List<string>();
			string gameDllDir;

			try
			{
				gameDllDir = null;

				using (ZipInputStream z = new ZipInputStream(File.OpenRead(file)))
				{
					ZipEntry entry = null;
					while ((entry = z.GetNextEntry()) != null)
					{
						if (entry.IsFile
							&& entry.Name.EndsWith(@"game.dll", StringComparison.OrdinalIgnoreCase))
						{
							string fileName = Path.GetFileName(entry.Name);
							if (string.Equals("game.dll", fileName, StringComparison.OrdinalIgnoreCase))
							{
								gameDllDir = entry.Name.Substring(0, entry.Name.Length - fileName.Length).TrimEnd('/', '\\');
								break;
							}
						}
					}
				}

				if (gameDllDir == null)
				{
					//Cannot find game.dll
					return false;
				}

				using (ZipInputStream z = new ZipInputStream(File.OpenRead(file)))
				{
					ZipEntry entry = null;
					while ((entry = z.GetNextEntry()) != null)
					{
						if (entry.Name.StartsWith(gameDllDir, StringComparison.OrdinalIgnoreCase))
						{
							int ignoreCharsCount = gameDllDir.Length;
							if (ignoreCharsCount > 0)
							{
								ignoreCharsCount++;
							}
							string tmpFile = SetupEntry(entry, z, ignoreCharsCount);
							if (tmpFile != null)
							{
								tmpFiles.Add(tmpFile);
							}
						}
					}
					return true;
				}
			}
			catch(SharpZipBaseException e)
			{
				Logger.Instance.Exception(e);
				Alerter.Alert(
					string.Format(
						"试图解压{0}时失败:\r\n{1}\r\n\r\n可能需要重新下载或制作升级补丁.",
						file,
						e.Message));

				foreach (string tmpFile in tmpFiles)
				{
					string originalFile;
					try
					{
						// Restoration errors are ignored so every backup is attempted.
						originalFile = tmpFile.Substring(0, tmpFile.Length - ".tmp".Length);
						File.Delete(originalFile);
						File.Move(tmpFile, originalFile);
					}
					catch
					{ }
				}
				return false;
			}
		}

		private static string SetupEntry(ZipEntry entry, ZipInputStream s, int ignoreCharsCount)
		{
			string filename = entry.Name;
			using (TaskScope task = new TaskScope(new Task(string.Format("解压文件{0}", filename))))
			{
				filename = filename.Substring(ignoreCharsCount);
				filename = Path.Combine(ClientSettings.War3Path, filename);
				string dirName = Path.GetDirectoryName(filename);
				string fileShortName = Path.GetFileName(filename);

				// Returns null for skipped entries, directory entries and newly created files, and
				// the .tmp path only when an existing file was replaced.
				if (IsInWar3Path(dirName))
				{
					if (!Directory.Exists(dirName))
						Directory.CreateDirectory(dirName);
				} 
				else 
				{
					//不是魔兽的子目录
					return null;
				}

				if (fileShortName != string.Empty)
				{
					bool fileExists = File.Exists(filename);
					string tmpFileName = null;
					if (fileExists)
					{
						tmpFileName = filename + ".tmp";
						if (File.Exists(tmpFileName)) File.Delete(tmpFileName);
						File.Move(filename, tmpFileName);
					}

					using (FileStream streamWriter = File.Create(filename))
					{
						int size = 2048;
						byte[] data = new byte[2048];
						while (true)
						{
							size = s.Read(data, 0, data.Length);
							if (size > 0)
							{
								streamWriter.Write(data, 0, size);
							}
							else
							{
								break;
							}
						}
					}

					//将旧的文件返回给调用者。
					return fileExists ? tmpFileName : null;
				}
				else
					return null;
			}
		}
	}
}
