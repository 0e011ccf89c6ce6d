/*
 * Drives the client's saved-replay store and its users with real replay files, written by
 * W3gWriter into a per-test temporary folder that also poses as the game install. xUnit makes a
 * new instance for each test. The constructor points ClientSettings.War3Path at the new folder and
 * deletes the store's database file. Dispose undoes the settings and the files. ClientSettings,
 * ReplaysDataProvider.Instance and the PostOffice events are static and shared, so these tests
 * rely on the assembly-level CollectionBehavior attribute running them one at a time.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using ObvaLin.Client;
using ObvaLin.Client.Controllers;
using ObvaLin.Client.Controls;
using ObvaLin.Client.DAL;
using ObvaLin.Client.Dialogs;
using ObvaLin.Components.Models;
using ObvaLin.Components.Models.Enums;
using Xunit;

namespace ObvaLin.Tests
{
	// the saved-replay store (Databases/replays.db3 beside the test host, emptied per test), the
	// replay management controller, the replay folder watcher and the 1.4 import
	public class ReplayStoreTests : IDisposable
	{
		/// <summary>
		/// A new Guid for each instance keeps the folders of successive tests apart.
		/// </summary>
		private readonly string dir = Path.Combine(Path.GetTempPath(), "obvalin-db-" + Guid.NewGuid().ToString("N"));
		private readonly string war3;

		public ReplayStoreTests()
		{
			// An empty war3.exe and a replay folder make this look like a game install;
			// War3ReplayDirectory is derived from this path later.
			war3 = Path.Combine(dir, "war3");
			Directory.CreateDirectory(Path.Combine(war3, "replay"));
			File.WriteAllBytes(Path.Combine(war3, "war3.exe"), new byte[0]);
			ClientSettings.War3Path = war3;
			// The database lies outside dir, so it is deleted here to start the store empty and
			// deleted again in Dispose.
			File.Delete(ClientSettings.ReplaysDatabasePath);
		}

		public void Dispose()
		{
			// Turning these settings off stops the folder watcher from acting on the files of
			// later tests.
			ClientSettings.AutoSaveReplay = false;
			ClientSettings.AutoRenameLastReplay = false;
			Directory.Delete(dir, true);
			// the store sits beside the test host: left as it was found
			File.Delete(ClientSettings.ReplaysDatabasePath);
			// The database's folder is removed only when nothing else is left in it.
			if (Directory.GetFileSystemEntries(Path.GetDirectoryName(ClientSettings.ReplaysDatabasePath)).Length == 0)
				Directory.Delete(Path.GetDirectoryName(ClientSettings.ReplaysDatabasePath));
		}

		private static ReplaysDataProvider Store
		{
			// The provider is a singleton shared by every test; only the constructor's delete
			// keeps the tests apart.
			get { return ReplaysDataProvider.Instance; }
		}

		// 1v1: a (race a, trains a Paladin first) against b; lengthMs long
		private string WriteReplay(string file, string a, byte raceA, string b, byte raceB, string map, int version, int lengthMs)
		{
			// Player 1 trains Hpal in a 1000 ms slot and player 2 fills the rest with an empty
			// slot, so the slots add up to lengthMs, the same length that goes into the header.
			string path = Path.Combine(dir, file);
			File.WriteAllBytes(path, new W3gWriter()
				.Player(0x00, 1, a)
				.GameName("gn", "Maps\\FrozenThrone\\" + map + ".w3x", 0x1234, a)
				.Player(0x16, 2, b)
				.Slots(new byte[] { 1, 0, 0, 0, raceA }, new byte[] { 2, 0, 1, 1, raceB })
				.TimeSlot(1000, 1, W3gWriter.Ability(0x10, "Hpal"))
				.TimeSlot(lengthMs - 1000, 2)
				.ToBytes(version, lengthMs));
			return path;
		}

		private static List<string> Names(ReplayConstraint c)
		{
			List<string> names = new List<string>();
			// Sorting makes the comparison independent of the order in which the store returns
			// rows.
			foreach (ReplayInfo info in Store.GetReplayInfos(c)) names.Add(info.Name);
			names.Sort();
			return names;
		}

		[Fact]
		public void SavedReplayIsListedReadNotedRenamedAndDeleted()
		{
			string file = WriteReplay("a.w3g", "Alice", 0x41, "Bob", 0x02, "(2)EchoIsles", 22, 600000);
			Replay replay = new FileReplaySource(file).GetReplay();
			// The second save gives the same replay a different name and is still refused, so the
			// name plays no part in spotting a duplicate.
			Assert.True(Store.SaveReplay(replay, "a"));
			// a second save of the same replay is refused
			Assert.False(Store.SaveReplay(new FileReplaySource(file).GetReplay(), "again"));

			ReplayConstraint c = new ReplayConstraint();
			// "ali" finds Alice, so player names match as case-insensitive substrings. FirstHero
			// takes the packed id from W3gWriter.Id.
			c.PlayerA.Name = "ali";
			c.PlayerA.FirstHero = W3gWriter.Id("Hpal");
			List<ReplayInfo> infos = new List<ReplayInfo>(Store.GetReplayInfos(c));
			Assert.Single(infos);
			ReplayInfo info = infos[0];
			// Listed rows are read from the database, so their source is a DbReplaySource, not the
			// file.
			Assert.IsType<DbReplaySource>(info.Source);
			Assert.Equal("a", info.Name);
			Assert.Equal(replay.Hash, info.Hash);
			Assert.Equal("EchoIsles", info.Map.GetName());
			Assert.Equal(TimeSpan.FromMinutes(10), info.Length);

			// the details come from the stored bytes
			Replay stored = info.GetReplay();
			Assert.Equal(replay.Hash, stored.Hash);
			Assert.Equal(new[] { "Alice", "Bob" }, stored.GamePlayers.ConvertAll(p => p.Name));

			// The notes start as a copy of the existing CustomData and are written back whole. The
			// store then exposes Event, Rating as a number, and Date as the replay's time.
			Dictionary<string, string> notes = new Dictionary<string, string>(info.CustomData);
			notes["Event"] = "WCG 2008";
			notes["Rating"] = "8";
			notes["Date"] = "2008-11-09";
			notes["Tags"] = "final,bo3";
			info.Source.FlushCustomData(notes);
			ReplayInfo noted = Store.GetReplayInfo(replay.Hash);
			Assert.Equal("WCG 2008", noted.Event);
			Assert.Equal(8, noted.Rating);
			Assert.Equal(new DateTime(2008, 11, 9), noted.Time);
			Assert.Equal("WCG 2008", noted.GetReplay().CustomData["Event"]);
			Assert.Equal(new DateTime(2008, 11, 9), info.Source.GetCreateTime());

			Assert.True(info.RenameTo("renamed", false));
			Assert.Equal("renamed", Store.GetReplayInfo(replay.Hash).Name);

			// Once deleted, the hash is unknown to the store, and a second delete by hash returns
			// false.
			Assert.True(info.Delete());
			Assert.Null(Store.GetReplayInfo(replay.Hash));
			Assert.Empty(Names(new ReplayConstraint()));
			Assert.False(Store.DeleteReplay(replay.Hash));
		}

		[Fact]
		public void ConstraintsFilterTheSavedReplays()
		{
			// hu-orc runs 10 minutes on EchoIsles, version 22. ud-ne runs 20 minutes on
			// TwistedMeadows, version 21. hu-hu runs 5 minutes on EchoIsles, version 22. Only
			// ud-ne gets notes.
			Store.SaveReplay(new FileReplaySource(WriteReplay("hu-orc.w3g", "Alice", 0x41, "Bob", 0x02, "(2)EchoIsles", 22, 600000)).GetReplay(), "hu-orc");
			Store.SaveReplay(new FileReplaySource(WriteReplay("ud-ne.w3g", "Carol", 0x08, "Dave", 0x04, "(4)TwistedMeadows", 21, 1200000)).GetReplay(), "ud-ne");
			Store.SaveReplay(new FileReplaySource(WriteReplay("hu-hu.w3g", "Erin", 0x01, "Frank", 0x01, "(2)EchoIsles", 22, 300000)).GetReplay(), "hu-hu");
			ReplayInfo info = Store.GetReplayInfo(new FileReplaySource(Path.Combine(dir, "ud-ne.w3g")).GetReplay().Hash);
			Dictionary<string, string> notes = new Dictionary<string, string>(info.CustomData);
			notes["Event"] = "WCG";
			notes["Rating"] = "3";
			notes["Tags"] = "final";
			notes["Date"] = "2008-11-09";
			info.Source.FlushCustomData(notes);

			Assert.Equal(new[] { "hu-hu", "hu-orc", "ud-ne" }, Names(new ReplayConstraint()));

			ReplayConstraint c = new ReplayConstraint();
			// "echo" matches EchoIsles as a case-insensitive substring, and version 22 drops
			// ud-ne.
			c.Map = "echo";
			c.Version = 22;
			Assert.Equal(new[] { "hu-hu", "hu-orc" }, Names(c));

			// two players of one race are two players, of two teams
			c = new ReplayConstraint();
			c.PlayerA.Race = Race.Human;
			c.PlayerB.Race = Race.Human;
			// hu-orc has only one Human, so it fails a filter that needs two.
			Assert.Equal(new[] { "hu-hu" }, Names(c));
			c.PlayerB.Race = Race.Orc;
			Assert.Equal(new[] { "hu-orc" }, Names(c));
			c = new ReplayConstraint();
			c.PlayerA.Name = "bob";
			c.PlayerB.Name = "alice";
			// Names match across slots: Bob is PlayerA here, though he is the second player in
			// hu-orc.
			Assert.Equal(new[] { "hu-orc" }, Names(c));

			// ranges: zero leaves an end open, a reversed range is turned round
			c = new ReplayConstraint();
			c.LengthFrom = TimeSpan.FromMinutes(15).Ticks;
			Assert.Equal(new[] { "ud-ne" }, Names(c));
			c.LengthFrom = TimeSpan.FromMinutes(15).Ticks;
			c.LengthTo = TimeSpan.FromMinutes(6).Ticks;
			// A range from 15 to 6 is read as 6 to 15 minutes. That keeps hu-orc at 10 and drops
			// hu-hu at 5 and ud-ne at 20.
			Assert.Equal(new[] { "hu-orc" }, Names(c));

			c = new ReplayConstraint();
			c.RatingFrom = 2;
			c.Events = "wc";
			c.Tags.Add("final");
			// ud-ne has rating 3, event WCG (matched by "wc") and tag final, so it passes a
			// minimum rating of 2 and fails 4.
			Assert.Equal(new[] { "ud-ne" }, Names(c));
			c.RatingFrom = 4;
			Assert.Empty(Names(c));
			c = new ReplayConstraint();
			c.Tags.Add("fin");
			// Unlike names, events and maps, tags must match whole, so "fin" does not find final.
			Assert.Empty(Names(c));

			c = new ReplayConstraint();
			c.DateTo = new DateTime(2009, 1, 1).Ticks;
			// Only ud-ne carries the 2008 date note; the other two fall after 2009-01-01, so
			// either bound splits them.
			Assert.Equal(new[] { "ud-ne" }, Names(c));
			c = new ReplayConstraint();
			c.DateFrom = new DateTime(2009, 1, 1).Ticks;
			Assert.Equal(new[] { "hu-hu", "hu-orc" }, Names(c));

			// the same through the 录像搜索 tab's fields: minutes, rating, date, first hero
			Func<string, string, List<string>> search = delegate(string field, string text)
			{
				// Each search builds a fresh selector, fills one text box found by its control
				// name, and turns the form into a ReplayConstraint.
				using (SearchReplaysSelector selector = new SearchReplaysSelector())
				{
					selector.Controls.Find(field, true)[0].Text = text;
					return Names(selector.GetConstraint());
				}
			};
			Assert.Equal(new[] { "ud-ne" }, search("txtLengthFrom", "15"));
			Assert.Equal(new[] { "ud-ne" }, search("txtRatingFrom", "2"));
			Assert.Equal(new[] { "ud-ne" }, search("txtDateTo", "2008-11-09"));
			// In WriteReplay every first player trains Hpal, so all three replays match, and
			// nobody trains Hamg.
			Assert.Equal(new[] { "hu-hu", "hu-orc", "ud-ne" }, search("txtHeroA", "Hpal"));
			Assert.Empty(search("txtHeroA", "Hamg"));
		}

		[Fact]
		public void MassRenameNamesEveryReplayByTheTemplates()
		{
			string folder = Path.Combine(dir, "mass");
			string sub = Path.Combine(folder, "sub");
			Directory.CreateDirectory(sub);
			string a = WriteReplay("a.w3g", "Alice", 0x41, "Bob", 0x02, "(2)EchoIsles", 22, 600000);
			File.Copy(a, Path.Combine(folder, "a.w3g"));
			File.Copy(a, Path.Combine(folder, "b.w3g"));
			File.Copy(a, Path.Combine(sub, "c.w3g"));
			// imported settings: a flag that is no boolean reads as false
			string file = Path.Combine(dir, "options.txt");
			// With this template, the Alice and Bob replay becomes
			// Alice(Human)-vs-Bob(Orc)@EchoIsles_1.22, with version 22 shown as 1.22.
			File.WriteAllText(file, "<name>(<race>)######+######-vs-######<teams>@<map>_<version>######yes######True");
			RenameOptions options = RenameOptions.LoadFromFile(file);
			Assert.False(options.WinnerFirst);

			// Execute returns the number of files renamed: a and b in the folder, and c in sub.
			Assert.Equal(3, options.Execute(folder));
			List<string> names = new List<string>(Directory.GetFiles(folder));
			names = names.ConvertAll(f => Path.GetFileName(f));
			names.Sort(StringComparer.Ordinal);
			// a and b are identical, so the second one gets _1 added to the same name. An ordinal
			// sort puts the plain name first because '.' sorts before '_'.
			Assert.Equal(new[] { "Alice(Human)-vs-Bob(Orc)@EchoIsles_1.22.w3g", "Alice(Human)-vs-Bob(Orc)@EchoIsles_1.22_1.w3g" }, names);
			// c is alone in sub, so it needs no suffix.
			Assert.True(File.Exists(Path.Combine(sub, "Alice(Human)-vs-Bob(Orc)@EchoIsles_1.22.w3g")));
		}

		[Fact]
		public void MassSaveStoresEveryReplayOfTheFolderOnce()
		{
			string folder = Path.Combine(dir, "mass");
			Directory.CreateDirectory(Path.Combine(folder, "sub"));
			string a = WriteReplay("a.w3g", "Alice", 0x41, "Bob", 0x02, "(2)EchoIsles", 22, 600000);
			File.Copy(a, Path.Combine(folder, "a.w3g"));
			File.Copy(a, Path.Combine(folder, "a2.w3g"));
			File.Copy(WriteReplay("b.w3g", "Erin", 0x01, "Frank", 0x01, "(2)EchoIsles", 22, 300000), Path.Combine(folder, "sub", "b.w3g"));
			// broken.w3g is not a replay and must be skipped without stopping the run.
			File.WriteAllText(Path.Combine(folder, "broken.w3g"), "no replay");

			using (MassSaveForm form = new MassSaveForm(folder))
			{
				// The loop takes an enabled btnClose as the end of the run. It pumps messages so
				// the form can update, and waits at most 20 seconds.
				form.Show();
				Control[] found = form.Controls.Find("chkInculdeSubDirectory", true);
				((CheckBox)found[0]).Checked = true;
				((Button)form.Controls.Find("btnOK", true)[0]).PerformClick();
				Button close = (Button)form.Controls.Find("btnClose", true)[0];
				DateTime end = DateTime.Now.AddSeconds(20);
				while (!close.Enabled && DateTime.Now < end)
				{
					Application.DoEvents();
					Thread.Sleep(20);
				}
				// Two replays are stored: one of the identical a and a2, plus b.
				Assert.Contains("共收藏了2个录像", ((Label)form.Controls.Find("lblMessage", true)[0]).Text);
			}
			// a2 is a copy of a: one of the two names is stored
			List<string> names = Names(new ReplayConstraint());
			Assert.Equal(2, names.Count);
			// Which of a and a2 is kept depends on file order, so only the leading "a" is checked;
			// either name sorts before b.
			Assert.StartsWith("a", names[0]);
			Assert.Equal("b", names[1]);
		}

		[Fact]
		public void ControllerKeepsMarksAndTheWatcherSavesAndRenamesNewReplays()
		{
			// a 1.4 install beside the exe: its replays and watched marks are imported
			string local = Path.Combine(Application.StartupPath, "local");
			string oldDb = Path.Combine(local, Path.Combine("db", "w3sclient.db3"));
			Directory.CreateDirectory(Path.GetDirectoryName(oldDb));
			byte[] old = File.ReadAllBytes(WriteReplay("old.w3g", "Gina", 0x02, "Hank", 0x08, "(2)EchoIsles", 20, 600000));
			long oldHash = new FileReplaySource(Path.Combine(dir, "old.w3g")).GetReplay().Hash;
			using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + oldDb))
			{
				conn.Open();
				SQLiteCommand cmd = new SQLiteCommand("create table replay (data blob, name text); create table watchedReplays (hash integer); insert into replay values (@data, 'old'); insert into watchedReplays values (@hash)", conn);
				cmd.Parameters.AddWithValue("@data", old);
				cmd.Parameters.AddWithValue("@hash", oldHash);
				cmd.ExecuteNonQuery();
			}

			string saved = WriteReplay("saved.w3g", "Alice", 0x41, "Bob", 0x02, "(2)EchoIsles", 22, 600000);
			long savedHash = new FileReplaySource(saved).GetReplay().Hash;
			Store.SaveReplay(new FileReplaySource(saved).GetReplay(), "saved");

			// Status is queried only after ReplayStatusLoaded fires. ReplaySaved passes the hash
			// of each saved replay into lastSaved for the waits below.
			ManualResetEvent loaded = new ManualResetEvent(false);
			EventHandler onLoaded = delegate { loaded.Set(); };
			long lastSaved = 0;
			SimpleEventHandler<long> onSaved = delegate(object sender, SimpleEventArgs<long> e) { lastSaved = e.Value; };
			PostOffice.ReplayStatusLoaded += onLoaded;
			PostOffice.ReplaySaved += onSaved;
			try
			{
				ReplayManagementController controller = new ReplayManagementController();
				// The constructor installs the new controller as
				// ReplayManagementController.Instance.
				Assert.Same(controller, ReplayManagementController.Instance);
				controller.Init();
				Assert.True(loaded.WaitOne(10000));
				Assert.Equal(true, controller.IsSaved(savedHash));
				Assert.Equal(false, controller.IsWatched(savedHash));

				// Marking a replay as watched updates both the controller and the store at once,
				// since the asserts follow with no wait.
				PostOffice.RequestMarkAsWatched(new List<long> { savedHash });
				Assert.Equal(true, controller.IsWatched(savedHash));
				Assert.Contains(savedHash, Store.GetWatchedReplays());

				using (Upgrade14To15 form = new Upgrade14To15())
				{
					form.ShowDialog();
				}
				// The dialog has imported the old replay and its watched mark, then removed the
				// local folder.
				Assert.False(Directory.Exists(local));
				Assert.Equal("old", Store.GetReplayInfo(oldHash).Name);
				Assert.Equal(true, controller.IsSaved(oldHash));
				Assert.Equal(true, controller.IsWatched(oldHash));

				// a new replay in the game's folder is saved; LastReplay.w3g is renamed by the template
				ClientSettings.AutoSaveReplay = true;
				ClientSettings.AutoRenameLastReplay = true;
				string fresh = WriteReplay("fresh.w3g", "Ivan", 0x04, "Jill", 0x01, "(4)LostTemple", 22, 600000);
				long freshHash = new FileReplaySource(fresh).GetReplay().Hash;
				File.Copy(fresh, Path.Combine(ClientSettings.War3ReplayDirectory, "LastReplay.w3g"));
				DateTime end = DateTime.Now.AddSeconds(20);
				// The wait ends once the hash is reported and LastReplay.w3g is gone, or after 20
				// seconds.
				while ((lastSaved != freshHash || File.Exists(Path.Combine(ClientSettings.War3ReplayDirectory, "LastReplay.w3g"))) && DateTime.Now < end)
					Thread.Sleep(100);
				Assert.Equal(freshHash, lastSaved);
				Assert.Equal(true, controller.IsSaved(freshHash));
				// The expected name is the current rename template applied to the same replay.
				// Both the stored name and the new file must match it.
				string name = RenameOptions.GetOptions().GetReplayString(new FileReplaySource(fresh).GetReplay());
				Assert.Equal(name, Store.GetReplayInfo(freshHash).Name);
				Assert.True(File.Exists(Path.Combine(ClientSettings.War3ReplayDirectory, name + ".w3g")));

				// a LastReplay.w3g already there is renamed when auto-rename is turned on
				ClientSettings.AutoSaveReplay = false;
				ClientSettings.AutoRenameLastReplay = false;
				File.Copy(fresh, Path.Combine(ClientSettings.War3ReplayDirectory, "LastReplay.w3g"));
				// With both settings off the copy stays. Turning auto-rename back on renames it at
				// once, with no wait before the check.
				ClientSettings.AutoRenameLastReplay = true;
				Assert.False(File.Exists(Path.Combine(ClientSettings.War3ReplayDirectory, "LastReplay.w3g")));

				// the game moved to a folder with no replay folder yet: one is made there and watched
				string moved = Path.Combine(dir, "moved");
				Directory.CreateDirectory(moved);
				File.WriteAllBytes(Path.Combine(moved, "war3.exe"), new byte[0]);
				ClientSettings.AutoSaveReplay = true;
				ClientSettings.War3Path = moved;
				string later = WriteReplay("later.w3g", "Kate", 0x01, "Liam", 0x02, "(2)EchoIsles", 22, 600000);
				long laterHash = new FileReplaySource(later).GetReplay().Hash;
				File.Copy(later, Path.Combine(moved, "replay", "later.w3g"));
				end = DateTime.Now.AddSeconds(20);
				while (lastSaved != laterHash && DateTime.Now < end)
					Thread.Sleep(100);
				Assert.Equal(laterHash, lastSaved);
			}
			finally
			{
				// The PostOffice events are static, so the handlers are removed to keep them from
				// firing during later tests.
				PostOffice.ReplayStatusLoaded -= onLoaded;
				PostOffice.ReplaySaved -= onSaved;
				if (Directory.Exists(local)) Directory.Delete(local, true);
			}
		}
	}
}
