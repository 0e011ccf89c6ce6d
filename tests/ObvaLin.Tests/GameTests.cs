/*
 * Runs the client's game features against a copy of stubs/war3/out, made fresh for each test in a
 * temporary folder whose path holds spaces. It covers watching replays, a background watch from
 * the command line, reading and switching the game version, hero icons and the .w3g file
 * association. The constructor copies the game and the Game Patches folder into place and points
 * ClientSettings.War3Path at the copy; Dispose closes any war3 process and deletes both copies.
 * Starts waits for the argument lines the copied war3.exe appends, and Alerts counts and closes
 * the message boxes an action shows. The ClientSettings collection keeps these tests from running
 * alongside others in that collection.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.Win32;
using ObvaLin.Client;
using ObvaLin.Client.Controllers;
using ObvaLin.Client.DAL;
using ObvaLin.Client.Exceptions;
using ObvaLin.Components.Models;
using ObvaLin.Components.Models.Enums;
using ObvaLin.Components.Models.GameItems;
using Xunit;

namespace ObvaLin.Tests
{
	// The stand-in game of stubs/war3 (build.sh): a fresh copy per test, in a folder whose path holds spaces.
	[Collection("ClientSettings")]
	public class GameTests : IDisposable
	{
		/// <summary>
		/// A static constructor runs once per class, so Init is called once however many tests run.
		/// </summary>
		static GameTests()
		{
			new ReplayWatchController().Init();
		}

		/// <summary>
		/// The space in the folder name makes the -loadfile expectations check that paths are
		/// quoted on the game's command line.
		/// </summary>
		private readonly string root = Path.Combine(Path.GetTempPath(), "obvalin game " + Guid.NewGuid().ToString("N"));
		private readonly string game;
		/// <summary>
		/// The patches folder is a fixed ClientSettings location outside root, so it is replaced in
		/// the constructor and deleted separately in Dispose.
		/// </summary>
		private readonly string patches = ClientSettings.GamePatchesDirectory;

		public GameTests()
		{
			// Walks up from the test binary's folder until one holds a stubs folder;
			// stubs/war3/out must already have been built.
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			while (!Directory.Exists(Path.Combine(dir, "stubs")))
				dir = Path.GetDirectoryName(dir);
			string stub = Path.Combine(dir, "stubs", "war3", "out");
			game = Path.Combine(root, "Warcraft III");
			Copy(Path.Combine(stub, "Warcraft III"), game);
			// A log left in the built folder is removed so that Starts sees only this test's
			// starts.
			File.Delete(Path.Combine(game, "war3-args.txt"));
			if (Directory.Exists(patches))
				Directory.Delete(patches, true);
			Copy(Path.Combine(stub, "Game Patches"), patches);
			ClientSettings.War3Path = game;
		}

		public void Dispose()
		{
			// Closes the game first so no running process holds files under root while it is
			// deleted.
			ReplayStarter.KillWar3Process();
			Directory.Delete(root, true);
			Directory.Delete(patches, true);
		}

		/// <summary>
		/// Rebuilds the tree by swapping the from prefix for to in each path, creating folders
		/// before files so every file's folder exists. File.Copy does not overwrite, so to must not
		/// already hold the files.
		/// </summary>
		private static void Copy(string from, string to)
		{
			Directory.CreateDirectory(to);
			foreach (string dir in Directory.GetDirectories(from, "*", SearchOption.AllDirectories))
				Directory.CreateDirectory(to + dir.Substring(from.Length));
			foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
				File.Copy(file, to + file.Substring(from.Length));
		}

		// the lines war3.exe wrote, one per start, once there are that many
		private string[] Starts(int count)
		{
			// Polls every 100 ms, at most 100 times (about 10 seconds), until the log has count
			// lines. After that it returns whatever is there, and a missing file then throws.
			string log = Path.Combine(game, "war3-args.txt");
			for (int i = 0; i < 100 && (!File.Exists(log) || File.ReadAllLines(log).Length < count); i++)
				Thread.Sleep(100);
			return File.ReadAllLines(log);
		}

		// runs action, closing the message boxes it shows (Alerter) and counting them
		internal static int Alerts(Action action)
		{
			// The timer's ticks are handled by the message loop, which a modal box shown by action
			// keeps running. Each tick closes and counts any open form titled ObvaLin.
			int count = 0;
			using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
			{
				timer.Interval = 100;
				timer.Tick += delegate
				{
					// OpenForms is copied first because closing a form changes that collection
					// during the loop.
					foreach (Form form in new List<Form>(Forms()))
						if (form.Text == "ObvaLin")
						{
							count++;
							form.Close();
						}
				};
				timer.Start();
				action();
			}
			return count;
		}

		/// <summary>
		/// Application.OpenForms is a non-generic collection; this gives it the typed form the List
		/// constructor takes.
		/// </summary>
		private static IEnumerable<Form> Forms()
		{
			foreach (Form form in Application.OpenForms)
				yield return form;
		}

		[Fact]
		public void WatchStartsTheGameWithTheReplayAndMarksItWatched()
		{
			// OpenGL off and window mode on make -window the only argument after the replay path.
			ClientSettings.OpenGLMode = false;
			ClientSettings.WindowMode = true;
			ClientSettings.KillWar3IfRunning = true;
			List<long> marked = null;
			SimpleEventHandler<List<long>> onMark = (sender, e) => marked = e.Value;
			PostOffice.MarkAsWatchedRequested += onMark;
			try
			{
				string replay = Path.Combine(game, "replay", "Stand In 1.22.w3g");
				ReplayInfo info = new FileReplaySource(replay).GetReplayInfo();
				// as the toolbar's 观看 asks: the selection stays for the next click
				PostOffice.NotifySelectedReplayInfosChanged(new List<ReplayInfo> { info });
				PostOffice.RequestWatchReplays(PostOffice.SelectedReplayInfos);
				// The copied war3.exe quotes any argument holding a space, so the line shows the
				// full replay path in quotes after -loadfile.
				Assert.Equal("-loadfile \"" + replay + "\" -window", Starts(1)[0]);
				// Watching posts the replay's hash to MarkAsWatchedRequested; the selection itself
				// is kept.
				Assert.Equal(new List<long> { info.GetReplay().Hash }, marked);
				Assert.Single(PostOffice.SelectedReplayInfos);

				// a replay of the same map under another path gets the map at its own path
				string other = Path.Combine(game, "replay", "Other Path.w3g");
				// This replay has the same map checksum but a map path under Maps\Other. Watching
				// it must put a copy of the map at that path in the game folder.
				File.WriteAllBytes(other, new W3gWriter().Player(0x00, 1, "Alice").GameName("gn", @"Maps\Other\(2)StandIn.w3x", (uint)info.Map.Checksum, "Alice")
					.Slots(new byte[] { 1, 0, 0, 0, 0x01 }).ToBytes(22, 1000));
				PostOffice.RequestWatchReplays(new List<ReplayInfo> { new FileReplaySource(other).GetReplayInfo() });
				Assert.Equal("-loadfile \"" + other + "\" -window", Starts(2)[1]);
				Assert.True(File.Exists(Path.Combine(game, "Maps", "Other", "(2)StandIn.w3x")));

				// a batch whose first replay can no longer be read goes on to the next one
				string broken = Path.Combine(game, "replay", "Broken.w3g");
				File.Copy(replay, broken);
				ReplayInfo brokenInfo = new FileReplaySource(broken).GetReplayInfo();
				// The info was read while the file was valid, then the file is overwritten with
				// zeros. The watch fails on it and starts the next replay, as the third line
				// shows.
				File.WriteAllBytes(broken, new byte[100]);
				PostOffice.RequestWatchReplays(new List<ReplayInfo> { brokenInfo, info });
				Assert.Equal("-loadfile \"" + replay + "\" -window", Starts(3)[2]);

				// Launching without a replay passes only -window.
				PostOffice.RequestLaunchWar3();
				Assert.Equal("-window", Starts(4)[3]);
				// the stand-in game is found by its process name and closed
				Assert.True(ReplayStarter.KillWar3Process());
				// Waits up to about 3 seconds for the process to end.
				for (int i = 0; i < 30 && Process.GetProcessesByName("war3").Length > 0; i++)
					Thread.Sleep(100);
				Assert.Empty(Process.GetProcessesByName("war3"));
			}
			finally
			{
				PostOffice.MarkAsWatchedRequested -= onMark;
			}
		}

		[Fact]
		public void BackgroundWatchSetsVersionAndMapAndStartsTheGame()
		{
			// obvalin.exe file.w3g: the 1.21 replay's map only elsewhere under Maps
			string replay = Path.Combine(game, "replay", "Stand In 1.21.w3g");
			// The 1.21 replay's map is moved out of FrozenThrone into another Maps subfolder. The
			// background watch must find it there and put it back, as the last assert checks.
			string map = Path.Combine(game, "Maps", "FrozenThrone", "(2)StandIn.w3x");
			Directory.CreateDirectory(Path.Combine(game, "Maps", "Elsewhere"));
			File.Move(map, Path.Combine(game, "Maps", "Elsewhere", "(2)StandIn.w3x"));
			// A bare replay path selects a background watch, whose file BackgroundWatchReplay then
			// uses.
			AppParameters.Initialize(new[] { replay });
			// the watch waits for the game to end: end it once it runs
			new Thread(delegate ()
			{
				// Waits up to about 10 seconds for a war3 process, then closes it so the blocked
				// watch call returns.
				for (int i = 0; i < 100 && Process.GetProcessesByName("war3").Length == 0; i++)
					Thread.Sleep(100);
				ReplayStarter.KillWar3Process();
			}).Start();
			// The private static method is invoked through reflection and must show no alert. The
			// asserts after it show it switched the game to 1.21 before starting it.
			Assert.Equal(0, Alerts(delegate { typeof(Program).GetMethod("BackgroundWatchReplay", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null); }));
			// Only the start of the line is checked; any switches after the path are not.
			Assert.StartsWith("-loadfile \"" + replay + "\"", Starts(1)[0]);
			Assert.Equal(21, GameVersion.War3Version);
			Assert.True(File.Exists(map));
		}

		[Fact]
		public void VersionComesFromGameDll()
		{
			// The copied game.dll carries the 1.22 file version and is reported as 22. Without the
			// file, reading the version throws PathSettingException.
			Assert.Equal(22, GameVersion.War3Version);
			File.Delete(Path.Combine(game, "game.dll"));
			Assert.Throws<PathSettingException>(() => GameVersion.War3Version);
		}

		[Fact]
		public void SwitchExtractsThePatchAndKeepsTheCurrentFilesAsAZip()
		{
			// Switching to 21 unpacks that patch over the game, so war3patch.mpq changes and no
			// .tmp files are left. Switching back to 22 restores the kept 1.22 file byte for byte.
			byte[] mpq122 = File.ReadAllBytes(Path.Combine(game, "war3patch.mpq"));
			Assert.True(GameVersion.SetupVersion(21));
			Assert.Equal(21, GameVersion.War3Version);
			Assert.NotEqual(mpq122, File.ReadAllBytes(Path.Combine(game, "war3patch.mpq")));
			Assert.Empty(Directory.GetFiles(game, "*.tmp"));

			Assert.True(GameVersion.SetupVersion(22));
			Assert.Equal(22, GameVersion.War3Version);
			Assert.Equal(mpq122, File.ReadAllBytes(Path.Combine(game, "war3patch.mpq")));
		}

		[Fact]
		public void BadPatchRollsBackTheFilesAlreadyReplaced()
		{
			// 1.20: game.dll unpacks, then war3.exe fails its CRC check
			string zip = Path.Combine(patches, "120.zip");
			// Builds a 1.20 zip with a 100-byte game.dll and 64 KB of seeded random bytes as
			// war3.exe. Random data hardly compresses, so the byte flipped 1000 bytes from the end
			// falls inside war3.exe's data, while game.dll still unpacks.
			using (ZipOutputStream s = new ZipOutputStream(File.Create(zip)))
			{
				s.PutNextEntry(new ZipEntry("game.dll"));
				s.Write(new byte[100], 0, 100);
				byte[] exe = new byte[65536];
				new Random(1).NextBytes(exe);
				s.PutNextEntry(new ZipEntry("war3.exe"));
				s.Write(exe, 0, exe.Length);
			}
			byte[] bytes = File.ReadAllBytes(zip);
			bytes[bytes.Length - 1000] ^= 0xFF;
			File.WriteAllBytes(zip, bytes);
			// The original war3.exe is kept to check that a failed switch leaves it unchanged.
			byte[] war3 = File.ReadAllBytes(Path.Combine(game, "war3.exe"));

			bool switched = true;
			// war3patch.mpq is in use, so keeping 1.22 as a zip fails partway: no switch, no half zip
			using (new FileStream(Path.Combine(game, "war3patch.mpq"), FileMode.Open, FileAccess.Read, FileShare.None))
				Assert.Equal(1, Alerts(delegate { switched = GameVersion.SetupVersion(20); }));
			Assert.False(switched);
			Assert.False(File.Exists(GameVersion.GetPatchPath(22)));
			// With the file free, the bad zip fails after game.dll was replaced. The old files
			// come back, so the version stays 22, war3.exe is unchanged and no .tmp files remain.
			Assert.Equal(1, Alerts(delegate { switched = GameVersion.SetupVersion(20); }));
			Assert.False(switched);
			Assert.Equal(22, GameVersion.War3Version);
			Assert.Equal(war3, File.ReadAllBytes(Path.Combine(game, "war3.exe")));
			Assert.Empty(Directory.GetFiles(game, "*.tmp"));
		}

		[Fact]
		public void HeroIconsComeFromBothArchives()
		{
			Replay replay = new FileReplaySource(Path.Combine(game, "replay", "Stand In 1.22.w3g")).GetReplay();
			// Paladin and Archmage in war3.mpq, Blademaster in war3.mpq, Shadow Hunter in war3x.mpq
			Assert.Equal(4, IconsManager.Instance.GetImageList(replay, ItemType.Hero).Images.Count);
			// Takes the second hero of the second player, whose icon must come back at 64 by 64.
			Image shadowHunter = IconsManager.Instance.GetImage(new List<HeroItem>(replay.Players[1].Heroes.HeroItems)[1]);
			Assert.Equal(new Size(64, 64), shadowHunter.Size);
			// an item with no icon (the info view then shows its generic image)
			Assert.Null(IconsManager.Instance.GetImage(new UnitItem(1, Race.None, "x", null, null, null, null)));
		}

		[Fact]
		public void StaleWatchCommandIsRewritten()
		{
			// Remembers whether .w3g existed, so that only keys this test created are deleted
			// afterwards.
			bool had = Registry.ClassesRoot.OpenSubKey(".w3g") != null;
			try
			{
				// a .w3g key with no file type name yet
				Registry.ClassesRoot.CreateSubKey(".w3g").Close();
				Assert.False(ClientSettings.FileAssociation);
				Assert.False(ClientSettings.OpenWithObvaLin);
				// Turning the association on names a file type in .w3g's default value, under
				// which the Watch Replay! command is written.
				ClientSettings.FileAssociation = true;
				string type = (string)Registry.ClassesRoot.OpenSubKey(".w3g").GetValue("");
				string command = type + "\\shell\\Watch Replay!\\command";
				// After the command is overwritten with another program's, reading FileAssociation
				// still gives true, and the command is then this program's watch command line
				// again.
				Registry.ClassesRoot.OpenSubKey(command, true).SetValue("", "old.exe \"%1\"");
				Assert.True(ClientSettings.FileAssociation);
				Assert.Equal(ReplayStarter.GetMyWatchCommandLine("%1"), Registry.ClassesRoot.OpenSubKey(command).GetValue(""));
			}
			finally
			{
				if (!had)
				{
					// DeleteSubKeyTree with false does not throw when the ObvaLin key is absent.
					Registry.ClassesRoot.DeleteSubKeyTree(".w3g");
					Registry.ClassesRoot.DeleteSubKeyTree("ObvaLin", false);
				}
			}
		}
	}
}
