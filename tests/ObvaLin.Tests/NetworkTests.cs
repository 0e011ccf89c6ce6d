/*
 * Tests map queries, map downloads and setup, game patch downloads, the server map list, offline
 * detection and update checks. Each test runs against a local Python server it starts, or against
 * a one-shot HttpListener. The constructor creates a temp folder for the server (maps, gamepatch,
 * client) and a game folder, and points the war3-dir and server settings at them. Dispose kills
 * every server started, removes these folders and the downloaded and user map folders, and deletes
 * the settings file unless it existed before. PutMap names served maps version;checksum.w3x, and
 * WaitFor polls background work with a 30 second limit.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ObvaLin.Client;
using ObvaLin.Client.AutoUpdate;
using ObvaLin.Client.BackgroundTasks;
using ObvaLin.Client.Controllers;
using ObvaLin.Client.DAL;
using ObvaLin.Client.SharedContexts;
using ObvaLin.Components.Interfaces;
using ObvaLin.Components.Models;
using ObvaLin.Components.Parsers;
using Xunit;

namespace ObvaLin.Tests
{
	// maps, game patches and updates against the stand-in server (stubs/server/server.py) on 127.0.0.1
	public class NetworkTests : IDisposable
	{
		private readonly string folder = Path.Combine(Path.GetTempPath(), "obvalin-server-" + Guid.NewGuid().ToString("N"));
		private readonly List<Process> servers = new List<Process>();
		private readonly string settings = Path.Combine(Application.StartupPath, "obvalin.settings");
		/// <summary>
		/// Records whether the settings file existed, so Dispose deletes it only when the tests
		/// created it.
		/// </summary>
		private readonly bool hadSettings;

		public NetworkTests()
		{
			hadSettings = File.Exists(settings);
			Directory.CreateDirectory(Path.Combine(folder, "maps"));
			Directory.CreateDirectory(Path.Combine(folder, "gamepatch"));
			Directory.CreateDirectory(Path.Combine(folder, "client"));
			string war3 = Path.Combine(folder, "war3");
			Directory.CreateDirectory(war3);
			File.WriteAllText(Path.Combine(war3, "war3.exe"), "");
			File.WriteAllText(Path.Combine(war3, "game.dll"), "");
			ClientSettings.SetString("war3-dir", war3);
			ClientSettings.SetString("server", "127.0.0.1:" + StartServer(0));
		}

		public void Dispose()
		{
			foreach (Process server in servers)
			{
				server.Kill();
				server.WaitForExit();
			}
			Directory.Delete(folder, true);
			foreach (string maps in new string[] { ClientSettings.DownloadedMapsDirectory, ClientSettings.UserMapsDirectory })
				if (Directory.Exists(maps))
					Directory.Delete(maps, true);
			if (!hadSettings)
				File.Delete(settings);
		}

		private int StartServer(int rate)
		{
			// Binding port 0 gets a free port from the system, which is then released for the
			// server to take.
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			// Walks up from the base directory to the first folder holding stubs/server/server.py.
			while (!File.Exists(Path.Combine(dir, "stubs/server/server.py")))
				dir = Path.GetDirectoryName(dir);
			// The arguments are the script, the served folder, the port and --rate. Rate 50000 is
			// used where a download must still be running when cancelled.
			ProcessStartInfo info = new ProcessStartInfo("python3", string.Format("\"{0}\" \"{1}\" {2} --rate {3}",
				Path.Combine(dir, "stubs/server/server.py"), folder, port, rate));
			info.UseShellExecute = false;
			info.RedirectStandardOutput = true;
			info.RedirectStandardError = true;
			Process server = Process.Start(info);
			servers.Add(server);
			// Blocks until the server prints its first line, which must start with "serving",
			// before any request is made.
			Assert.StartsWith("serving", server.StandardOutput.ReadLine());
			// Reads and drops stderr asynchronously, so the server cannot block on a full pipe.
			server.ErrorDataReceived += delegate { };
			server.BeginErrorReadLine();
			return port;
		}

		// a server on 127.0.0.1, set as the program's server, that answers its first request with body, whatever was asked
		private static HttpListener ServeOnce(byte[] body)
		{
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			listener.Start();
			// Only one BeginGetContext is made, so only the first request is answered, with the
			// whole body whatever the path or range.
			listener.BeginGetContext(delegate(IAsyncResult ar)
			{
				HttpListenerContext http = listener.EndGetContext(ar);
				http.Response.ContentLength64 = body.Length;
				http.Response.OutputStream.Write(body, 0, body.Length);
				http.Response.Close();
			}, null);
			// Points the program at this listener; callers dispose of it with using.
			ClientSettings.SetString("server", "127.0.0.1:" + port);
			return listener;
		}

		private static void WaitFor(Func<bool> done)
		{
			Stopwatch watch = Stopwatch.StartNew();
			while (!done())
			{
				// Fails the test after 30 seconds instead of hanging.
				Assert.True(watch.Elapsed < TimeSpan.FromSeconds(30), "timed out");
				Thread.Sleep(50);
			}
		}

		// a map whose script text makes its checksum differ from every other test's
		private static byte[] MakeMap(string script)
		{
			return StormLib.CreateArchive(new StormLib.Entry("war3map.j", Encoding.ASCII.GetBytes(script + Guid.NewGuid()), StormLib.MPQ_FILE_COMPRESS, StormLib.MPQ_COMPRESSION_ZLIB));
		}

		private static MapChecksum ChecksumOf(byte[] map, int version)
		{
			// Map reads from a path, so the bytes pass through a temp file.
			string file = Path.GetTempFileName();
			File.WriteAllBytes(file, map);
			MapChecksum checksum = new Map(file).GetChecksum(version);
			File.Delete(file);
			return checksum;
		}

		private void PutMap(int version, long checksum, byte[] map)
		{
			// For example, version 22 and checksum 123 give 22;123.w3x.
			File.WriteAllBytes(Path.Combine(folder, "maps", version + ";" + checksum + ".w3x"), map);
		}

		[Fact]
		public void MapIsQueriedDownloadedAndSetUp()
		{
			byte[] map = MakeMap("melee");
			MapChecksum checksum = ChecksumOf(map, 22);
			PutMap(22, checksum.Checksum, map);

			// started on a window's thread, as the status panel starts it
			SynchronizationContext xunit = SynchronizationContext.Current;
			SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
			MapContext context = MapContext.GetMapContext(checksum, "Test Map", @"Maps\Test\Test Map.w3x", true);
			SynchronizationContext.SetSynchronizationContext(xunit);
			// Downloading is already true on return, so the wait below cannot end before the
			// download begins.
			Assert.True(context.Downloading);
			WaitFor(() => !context.Downloading);

			Assert.True(context.ExistsAtServer);
			// The error message is shown if the download failed.
			Assert.True(context.Downloaded, context.ErrorMessage);
			Assert.Equal(map, MapsDataProvider.Instance.GetMap(checksum).GetBytes());
			// Setup copies the map into the game folder at the path given, under Maps.
			Assert.True(context.Setup());
			Assert.Equal(map, File.ReadAllBytes(Path.Combine(ClientSettings.War3Path, "Maps", "Test", "Test Map.w3x")));
		}

		[Fact]
		public void MapWithOtherChecksumIsDeleted()
		{
			byte[] map = MakeMap("other");
			// The served file is named with a checksum one above the real one, so the downloaded
			// bytes do not match the checksum asked for.
			long wrong = ChecksumOf(map, 22).Checksum + 1;
			PutMap(22, wrong, map);

			MapContext context = MapContext.GetMapContext(new MapChecksum(22, wrong), "Wrong Map", @"Maps\Wrong Map.w3x", true);
			WaitFor(() => !context.Downloading);

			Assert.True(context.ExistsAtServer);
			Assert.False(context.Downloaded);
			Assert.True(context.HasError);
			// The mismatched download is not kept under the map's name.
			Assert.False(File.Exists(Path.Combine(ClientSettings.DownloadedMapsDirectory, "Wrong Map.w3x")));
		}

		[Fact]
		public void AddedMapIsFoundWithItsOwnItemData()
		{
			// A 12-byte w3u whose first little-endian int is 1 and whose remaining bytes are zero.
			byte[] w3u = new byte[12];
			w3u[0] = 1;
			byte[] map = StormLib.CreateArchive(
				new StormLib.Entry("war3map.j", Encoding.ASCII.GetBytes("custom" + Guid.NewGuid()), StormLib.MPQ_FILE_COMPRESS, StormLib.MPQ_COMPRESSION_ZLIB),
				new StormLib.Entry("war3map.w3u", w3u, StormLib.MPQ_FILE_COMPRESS, StormLib.MPQ_COMPRESSION_ZLIB));
			string file = Path.Combine(folder, "Custom.w3x");
			File.WriteAllBytes(file, map);
			// A text file with a .w3x name, to be reported as not a map.
			File.WriteAllText(Path.Combine(folder, "Not a map.w3x"), "text");

			// The report counts added and already present maps, then lists the rejected files
			// after a CRLF line.
			Assert.Equal("添加了1张地图, 0张地图已经存在.\r\n以下文件不是可用的地图:\r\n" + Path.Combine(folder, "Not a map.w3x"),
				MapManagementController.AddMaps(new string[] { file, Path.Combine(folder, "Not a map.w3x") }));
			// Adding the same file again counts it as already present.
			Assert.Equal("添加了0张地图, 1张地图已经存在.", MapManagementController.AddMaps(new string[] { file }));

			// The map is found by checksum, although the path differs from where the file was
			// added.
			IMap found = MapItemDataResolver.FindMap(new MapKey(22, ChecksumOf(map, 22).Checksum, @"Maps\Elsewhere\Custom.w3x"));
			Assert.IsType<Map>(found);
			// Its item data comes from its own w3u, not from the melee catalogue.
			Assert.NotSame(MeleeMapItemData.Instance, found.GetItemData());

			// the game's folder holds a map at the replay's path, but another one: the replay's map is unknown
			Directory.CreateDirectory(Path.Combine(ClientSettings.War3Path, "Maps"));
			File.WriteAllBytes(Path.Combine(ClientSettings.War3Path, "Maps", "Custom.w3x"), map);
			Assert.Same(UnknownMap.Instance, MapItemDataResolver.FindMap(new MapKey(22, ChecksumOf(map, 22).Checksum + 1, @"Maps\Custom.w3x")));
		}

		[Fact]
		public void PatchDownloadResumesFromTmp()
		{
			byte[] patch = new byte[300000];
			new Random(1).NextBytes(patch);
			File.WriteAllBytes(Path.Combine(folder, "gamepatch", "17.zip"), patch);
			// Removes any finished patch, so only the first 100000 bytes in the .tmp remain to
			// resume from.
			string path = GameVersion.GetPatchPath(17);
			File.Delete(path);
			using (FileStream tmp = File.Create(path + ".tmp"))
				tmp.Write(patch, 0, 100000);

			// The download goes on from the .tmp's 100000 bytes and must end equal to the whole
			// patch.
			GamePatchContext context = GamePatchContext.GetPatchContext(17, true);
			WaitFor(() => !context.Downloading);

			Assert.True(context.Downloaded, context.ErrorMessage);
			Assert.Equal(patch, File.ReadAllBytes(path));
			File.Delete(path);

			// a server that ignores the range sends the whole patch: the .tmp's bytes are not kept before it
			path = GameVersion.GetPatchPath(18);
			File.Delete(path);
			// This .tmp holds zeros, not the patch's bytes, so keeping them would spoil the
			// result.
			File.WriteAllBytes(path + ".tmp", new byte[100000]);
			using (ServeOnce(patch))
			{
				context = GamePatchContext.GetPatchContext(18, true);
				WaitFor(() => !context.Downloading);
			}
			Assert.True(context.Downloaded, context.ErrorMessage);
			Assert.Equal(patch, File.ReadAllBytes(path));
			File.Delete(path);
		}

		[Fact]
		public void CancelStopsPatchDownloadAndANewRequestResumes()
		{
			byte[] patch = new byte[400000];
			new Random(2).NextBytes(patch);
			File.WriteAllBytes(Path.Combine(folder, "gamepatch", "16.zip"), patch);
			// A slowed server keeps the download running long enough to cancel it midway.
			ClientSettings.SetString("server", "127.0.0.1:" + StartServer(50000));
			string path = GameVersion.GetPatchPath(16);
			File.Delete(path + ".tmp");

			GamePatchContext context = GamePatchContext.GetPatchContext(16, true);
			// Waits until some bytes are in the .tmp before cancelling.
			WaitFor(() => File.Exists(path + ".tmp") && new FileInfo(path + ".tmp").Length > 0);
			TaskManager.Instance.CancelCurrent();
			WaitFor(() => !context.Downloading);

			// Cancelling is no error: no finished file exists, and the .tmp holds part of the
			// patch.
			Assert.False(context.HasError);
			Assert.False(File.Exists(path));
			Assert.InRange(new FileInfo(path + ".tmp").Length, 1, patch.Length - 1);

			// asked again, it starts anew and resumes from the .tmp
			ClientSettings.SetString("server", "127.0.0.1:" + StartServer(0));
			// The checks that follow read the first context, so it reflects this new download.
			Assert.True(GamePatchContext.GetPatchContext(16, true).Downloading);
			WaitFor(() => !context.Downloading);
			Assert.True(context.Downloaded, context.ErrorMessage);
			Assert.Equal(patch, File.ReadAllBytes(path));
			File.Delete(path);
		}

		[Fact]
		public void MapListSetsOnlineAndIsKept()
		{
			byte[] map = MakeMap("listed");
			MapChecksum checksum = ChecksumOf(map, 20);
			PutMap(20, checksum.Checksum, map);
			// One second back, so a check time stamped within the same second still counts as
			// later.
			DateTime before = DateTime.Now.AddSeconds(-1);

			new ServerController().Init();
			// Init works in the background, so the test waits until offline mode is off and a new
			// check time is stored.
			WaitFor(() => ClientSettings.OfflineMode == false && ClientSettings.LastMapListCheckTime > before);

			Assert.True(MapsDataProvider.Instance.ExistsAtServer(checksum));
			// A checksum missing from the served list is reported as absent.
			Assert.False(MapsDataProvider.Instance.ExistsAtServer(new MapChecksum(20, checksum.Checksum + 1)));
		}

		[Fact]
		public void ServerDownSetsOffline()
		{
			// The port is taken and then released, so nothing listens there when Init connects.
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			ClientSettings.SetString("server", "127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port);
			probe.Stop();

			new ServerController().Init();
			WaitFor(() => ClientSettings.OfflineMode == true);
		}

		[Fact]
		public void UpdateManifestIsComparedWithRunningVersion()
		{
			Version current = AutoUpdater.CurrentVersion;
			string manifest = "<client><applicationVersion>{0}</applicationVersion><releaseTime>2009-01-01</releaseTime><baseUrl>files</baseUrl><changes><change>x</change></changes><files/></client>";
			// Raising Revision by one makes the manifest newer than the running version, while the
			// same version must not count as new.
			File.WriteAllText(Path.Combine(folder, "client", "version.xml"), string.Format(manifest, new Version(current.Major, current.Minor, current.Build, current.Revision + 1)));
			Assert.True(new AutoUpdater().IsNewVersionAviable());

			File.WriteAllText(Path.Combine(folder, "client", "version.xml"), string.Format(manifest, current));
			Assert.False(new AutoUpdater().IsNewVersionAviable());
		}

		[Fact]
		public void ExistsAnswerThatIsNotTrueOrFalseCountsAsNotThere()
		{
			// An HTML body is neither true nor false, so the task must treat the map as not there.
			using (ServeOnce(Encoding.ASCII.GetBytes("<html>busy</html>")))
			{
				MapExistsTask task = new MapExistsTask("Any", new MapChecksum(22, 1));
				TaskFinishedEventArgs finished = null;
				task.TaskFinished += delegate(object sender, TaskFinishedEventArgs e) { finished = e; };
				task.Start();
				WaitFor(() => finished != null);

				Assert.Equal(false, finished.Result);
			}
		}
	}
}
