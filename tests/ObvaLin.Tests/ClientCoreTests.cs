/*
 * Tests the client's start-up pieces against real files in a temporary folder that each test
 * instance creates and Dispose deletes. It covers command-line parsing in AppParameters, a replay
 * selection flowing through PostOffice to ReplayInfomationDisplayController, saving and reloading
 * settings, and the log. The folder holds a war3 subfolder with an empty war3.exe, which
 * ClientSettings.War3Path accepts, while the bare parent folder is refused. WriteReplay builds a
 * small replay there with W3gWriter. The settings and log files sit beside the test host, so they
 * are read there.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using ObvaLin.Client;
using ObvaLin.Client.Controllers;
using ObvaLin.Client.DAL;
using ObvaLin.Client.Exceptions;
using ObvaLin.Components.Models;
using Xunit;

namespace ObvaLin.Tests
{
	// the client's start-up pieces: arguments, PostOffice with the display controller, settings, log
	public class ClientCoreTests : IDisposable
	{
		/// <summary>
		/// A fresh GUID per instance keeps repeated or concurrent runs from sharing files.
		/// </summary>
		private readonly string dir = Path.Combine(Path.GetTempPath(), "obvalin-core-" + Guid.NewGuid().ToString("N"));
		private readonly string war3;

		public ClientCoreTests()
		{
			war3 = Path.Combine(dir, "war3");
			Directory.CreateDirectory(war3);
			File.WriteAllBytes(Path.Combine(war3, "war3.exe"), new byte[0]);
		}

		public void Dispose()
		{
			Directory.Delete(dir, true);
		}

		/// <summary>
		/// Builds a one-minute, version-22 replay with players named Alice, Bob and Obs; the
		/// selection test expects Obs to be left out as an observer.
		/// </summary>
		private string WriteReplay()
		{
			string file = Path.Combine(dir, "1v1.w3g");
			File.WriteAllBytes(file, new W3gWriter()
				.Player(0x00, 1, "Alice")
				.GameName("gn", "Maps\\FrozenThrone\\(2)EchoIsles.w3x", 0x89ABCDEF, "Alice")
				.Player(0x16, 2, "Bob").Player(0x16, 3, "Obs")
				.Slots(new byte[] { 1, 0, 0, 0, 0x41 }, new byte[] { 2, 0, 1, 1, 0x02 }, new byte[] { 3, 0, 12, 12, 0x20 })
				.TimeSlot(60000, 1)
				.Leave(1, 2, 7).Leave(1, 3, 0x0B).Leave(0x0C, 1, 7)
				.ToBytes(22, 60000));
			return file;
		}

		[Fact]
		public void AppParametersTellTheStartForms()
		{
			string file = WriteReplay();

			// Each Initialize call sets Instance anew. No arguments shows the form normally, -MIN
			// shows it minimized, a bare file path means a background watch, and -o with a path
			// opens that path in the form.
			AppParameters.Initialize(new string[0]);
			Assert.True(AppParameters.Instance.ShowForm);
			Assert.False(AppParameters.Instance.Minimized);

			AppParameters.Initialize(new[] { "-MIN" });
			Assert.True(AppParameters.Instance.ShowForm && AppParameters.Instance.Minimized);

			AppParameters.Initialize(new[] { file });
			Assert.True(AppParameters.Instance.Background);
			Assert.False(AppParameters.Instance.ShowForm);
			Assert.Equal(file, AppParameters.Instance.FileName);

			AppParameters.Initialize(new[] { "-o", file });
			Assert.True(AppParameters.Instance.ShowForm);
			Assert.False(AppParameters.Instance.Background);
			Assert.Equal(file, AppParameters.Instance.FileName);

			string missing = Path.Combine(dir, "missing.w3g");
			// A file that does not exist is refused in both forms, and the bare-path message names
			// the path.
			Assert.Contains(missing, Assert.Throws<CommandLineParameterException>(() => AppParameters.Initialize(new[] { missing })).Message);
			Assert.Throws<CommandLineParameterException>(() => AppParameters.Initialize(new[] { "-o", missing }));
		}

		[Fact]
		public void SelectedReplayReachesSubscribersThroughPostOffice()
		{
			// The display controller is initialised so that the selection below is turned into a
			// loaded replay and a player list.
			ClientSettings.War3Path = war3;
			ReplayInfo info = new FileReplaySource(WriteReplay()).GetReplayInfo();
			new ReplayInfomationDisplayController().Init();

			Replay replay = null;
			List<Player> players = null;
			ManualResetEvent done = new ManualResetEvent(false);
			SimpleEventHandler<Replay> onReplay = (s, e) => replay = e.Value;
			// done is set only on the players event. The asserts after the wait expect
			// SelectedReplayChanged to have been raised by then.
			SimpleEventHandler<List<Player>> onPlayers = (s, e) => { players = e.Value; done.Set(); };
			PostOffice.SelectedReplayChanged += onReplay;
			PostOffice.SelectedPlayersChanged += onPlayers;
			try
			{
				// SelectedReplayInfos holds the posted item right after the call. The replay and
				// players may come later, hence the wait of up to 10 seconds.
				PostOffice.NotifySelectedReplayInfosChanged(new List<ReplayInfo> { info });
				Assert.Same(info, PostOffice.SelectedReplayInfos[0]);
				Assert.True(done.WaitOne(10000));
				Assert.NotNull(replay);
				Assert.Same(replay, PostOffice.SelectedReplay);
				Assert.Equal(22, replay.Version);
				// the observer is left out
				Assert.Equal(new[] { "Alice", "Bob" }, players.ConvertAll(p => p.Name));

				// two replays selected: both are cleared
				done.Reset();
				// With two replays selected, the controller posts a null replay and an empty
				// player list.
				PostOffice.NotifySelectedReplayInfosChanged(new List<ReplayInfo> { info, info });
				Assert.True(done.WaitOne(10000));
				Assert.Null(PostOffice.SelectedReplay);
				Assert.Empty(players);
			}
			finally
			{
				// PostOffice's events are static, so the handlers are removed to keep them from
				// outliving this test.
				PostOffice.SelectedReplayChanged -= onReplay;
				PostOffice.SelectedPlayersChanged -= onPlayers;
			}
		}

		[Fact]
		public void SettingsSurviveSaveAndReload()
		{
			// ClientSettings keeps its file beside the running exe (the test host here): removed after
			string file = Path.Combine(Application.StartupPath, "obvalin.settings");
			try
			{
				// Save writes the war3-dir and download-patch-when keys. A separate ConfigManager
				// on the same file reads them back, with the flags combined as a bit set.
				ClientSettings.War3Path = war3;
				ClientSettings.DownloadMode = DownloadAts.SelectReplay | DownloadAts.Manual;
				ClientSettings.Save();

				// what is on disk is what ConfigManager reads back
				ConfigManager stored = new ConfigManager(file);
				Assert.Equal(war3, stored.GetString("war3-dir"));
				Assert.Equal(DownloadAts.SelectReplay | DownloadAts.Manual, stored.GetEnum("download-patch-when", DownloadAts.None));

				// Reload replaces the in-memory value with the value in the file, undoing the
				// change to None.
				ClientSettings.DownloadMode = DownloadAts.None;
				ClientSettings.Reload();
				Assert.Equal(DownloadAts.SelectReplay | DownloadAts.Manual, ClientSettings.DownloadMode);
				Assert.Equal(war3, ClientSettings.War3Path);

				// A folder without war3.exe throws PathSettingException and leaves the earlier
				// path in place.
				Assert.Throws<PathSettingException>(() => ClientSettings.War3Path = dir);
				Assert.Equal(war3, ClientSettings.War3Path);

				// what the program changes while it runs is in the file once it exits
				ClientSettings.ShowObserversChat = false;
				// The exit notification writes the settings, so the changed flag reaches the file
				// without an explicit Save.
				PostOffice.NotifyApplicationExiting();
				Assert.False(new ConfigManager(file).GetBool("show-observers-chat", true));
			}
			finally
			{
				// The file is deleted in finally so a failed assert does not leave it for later
				// tests.
				File.Delete(file);
			}
		}

		[Fact]
		public void LoggerWritesEveryLine()
		{
			// A unique tag tells this run's lines apart from earlier ones in the shared log.txt.
			string tag = Guid.NewGuid().ToString("N");
			Logger.Instance.Info("starting task {0} {1}", "下载地图", tag);
			// Error writes its text as given, so the {0} stays in the log unformatted, unlike
			// Info's arguments.
			Logger.Instance.Error("no {0} here " + tag);
			Logger.Instance.Exception(new InvalidOperationException("boom " + tag));

			string text;
			// The file is opened with FileShare.ReadWrite since the logger may still hold log.txt
			// open for writing.
			using (var reader = new StreamReader(new FileStream(Path.Combine(Application.StartupPath, "log.txt"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
				text = reader.ReadToEnd();
			// The Chinese argument checks that non-ASCII text comes through the write intact.
			Assert.Contains("INFO: starting task 下载地图 " + tag, text);
			Assert.Contains("ERROR: no {0} here " + tag, text);
			Assert.Contains("EXCEPTION: System.InvalidOperationException: boom " + tag, text);
		}
	}
}
