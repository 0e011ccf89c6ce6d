/*
 * Tests external tools kept in ClientSettings and the keyboard and mouse filter that
 * KeyboardManager installs. The constructor sets the options to a known state, empties the tool
 * list and clears recorded keys. Each test feeds key and wheel events through the imported user32
 * functions: FeedKey and FeedWheel return 1 when the filter swallowed the event and 0 when it
 * passed it on. Keys the filter sends itself are read back through SentKeyCount and SentKey. Tools
 * are shell scripts in a per-instance temp folder that write their arguments to out.txt, so a run
 * is checked by reading that file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using ObvaLin.Client;
using ObvaLin.Client.DAL;
using ObvaLin.Client.Exceptions;
using ObvaLin.Client.KeyboardFilters;
using Xunit;

namespace ObvaLin.Tests
{
	/// <summary>
	/// External tools kept in the settings, and the keyboard filter fed through the user32
	/// stand-in (stubs/user32, libuser32.so beside the tests).
	/// </summary>
	public class KeyboardToolTests : IDisposable
	{
		/// <summary>
		/// Flag bit passed to FeedKey to mark an event as injected.
		/// </summary>
		private const uint LLKHF_INJECTED = 0x10;
		/// <summary>
		/// Bit tested in the flags that SentKey reports, to tell a key-up from a key-down.
		/// </summary>
		private const int KEYEVENTF_KEYUP = 2;

		[DllImport("user32.dll")]
		private static extern int FeedKey(uint vk, int down, uint flags);

		[DllImport("user32.dll")]
		private static extern int FeedWheel(int delta);

		[DllImport("user32.dll")]
		private static extern int HookCount(int idHook);

		[DllImport("user32.dll")]
		private static extern int SentKeyCount();

		[DllImport("user32.dll")]
		private static extern int SentKey(int index, out uint flags);

		[DllImport("user32.dll")]
		private static extern void ClearSentKeys();

		/// <summary>
		/// A Guid in the name gives each test instance its own folder for scripts and out.txt.
		/// </summary>
		private readonly string dir = Path.Combine(Path.GetTempPath(), "obvalin-keys-" + Guid.NewGuid().ToString("N"));

		public KeyboardToolTests()
		{
			Directory.CreateDirectory(dir);
			// KeepKeyboardFileter true makes a new KeyboardManager keep the options as set here
			// instead of switching them off (see OptionsStartOffUnlessKept).
			ClientSettings.KeepKeyboardFileter = true;
			ClientSettings.EnableKeyboardHook = true;
			ClientSettings.PreventWinKey = false;
			ClientSettings.HoldAltKey = false;
			ClientSettings.MouseWheelTuneReplaySpeed = false;
			// Loops over a copy, so removing stored tools cannot disturb the loop.
			foreach (ExternalTool tool in new List<ExternalTool>(ExternalTools.GetTools()))
				ExternalTools.Remove(tool);
			// Drops keys recorded by earlier tests, so SentKeyCount starts at zero.
			ClearSentKeys();
		}

		public void Dispose()
		{
			// Every manager made by a test unhooks on this.
			ClientSettings.KeepKeyboardFileter = false;
			PostOffice.NotifyApplicationExiting();
			// Removes the scripts and out.txt together with the folder.
			Directory.Delete(dir, true);
		}

		/// <summary>
		/// A tool that writes its arguments to out.txt.
		/// </summary>
		private ExternalTool MakeTool(string name)
		{
			string script = Path.Combine(dir, name + ".sh");
			// The script overwrites out.txt with all its arguments joined by spaces, so a run with
			// -x "a b" leaves the line -x a b.
			File.WriteAllText(script, "#!/bin/sh\necho \"$@\" > \"" + Path.Combine(dir, "out.txt") + "\"\n");
			// The script needs the execute bit before the tool can start it; waiting ensures the
			// mode is set before the test goes on.
			System.Diagnostics.Process.Start("chmod", "+x \"" + script + "\"").WaitForExit();
			ExternalTool tool = new ExternalTool();
			tool.Name = name;
			tool.Path = script;
			return tool;
		}

		private string WaitForOutput()
		{
			string file = Path.Combine(dir, "out.txt");
			// Polls up to 100 times at 100 ms, about ten seconds, for out.txt. If the file never
			// appears, ReadAllText throws and the test fails.
			for (int i = 0; i < 100 && !File.Exists(file); i++)
				Thread.Sleep(100);
			// A further pause gives the script time to finish writing after the file appears.
			Thread.Sleep(100);
			return File.ReadAllText(file).Trim();
		}

		private static void SaveAndReload()
		{
			// Saving and then reloading makes the assertions read tools back from the stored
			// settings rather than from the in-memory list.
			ClientSettings.Save();
			ClientSettings.Reload();
		}

		/// <summary>
		/// Feeds a hotkey's key press; the action it queued runs on the next DoEvents.
		/// </summary>
		private static int FeedHotkey(Keys key)
		{
			int swallowed = FeedKey((uint)key, 1, 0);
			Application.DoEvents();
			return swallowed;
		}

		private static void Press(Keys key)
		{
			// A full press: key-down, then key-up, both without flags.
			FeedKey((uint)key, 1, 0);
			FeedKey((uint)key, 0, 0);
		}

		[Fact]
		public void ToolIsStoredReloadedAndRun()
		{
			// A non-ASCII name checks that names survive the save and the reload.
			ExternalTool tool = MakeTool("记录");
			tool.Parameters = "-x \"a b\"";
			tool.Shortcut = Keys.Control | Keys.Alt | Keys.T;
			tool.GlobalHotkey = true;
			ExternalTools.Append(tool);
			SaveAndReload();

			ExternalTool loaded = Assert.Single(ExternalTools.GetTools());
			Assert.Equal("记录", loaded.Name);
			Assert.Equal(tool.Path, loaded.Path);
			Assert.Equal(tool.Shortcut, loaded.Shortcut);
			Assert.True(loaded.GlobalHotkey);
			loaded.Run();
			// The quoted "a b" reaches the script as one argument, and echo prints it without
			// quotes.
			Assert.Equal("-x a b", WaitForOutput());

			// FromStringFormat gives null for a string holding only a name.
			Assert.Null(ExternalTool.FromStringFormat("name only"));
			// A name containing | is refused with ClientException, and the name stays as it was.
			Assert.Throws<ClientException>(() => tool.Name = "a|b");
			Assert.Equal("记录", tool.Name);
		}

		[Fact]
		public void ReorderedAndRemovedToolsStayRightAfterReload()
		{
			ExternalTool a = MakeTool("a");
			ExternalTool b = MakeTool("b");
			ExternalTool c = MakeTool("c");
			ExternalTools.Append(a);
			ExternalTools.Append(b);
			ExternalTools.Append(c);
			// Swapping a and c gives the order c, b, a; removing c leaves b, a, which is the order
			// checked after the reload.
			ExternalTools.SwitchOrder(a, c);
			ExternalTools.Remove(c);
			SaveAndReload();

			IList<ExternalTool> tools = ExternalTools.GetTools();
			Assert.Equal(2, tools.Count);
			Assert.Equal("b", tools[0].Name);
			Assert.Equal("a", tools[1].Name);
			// No external-tool-2 setting is left over from the third tool after the reload.
			Assert.Null(ClientSettings.GetString("external-tool-2"));
		}

		[Fact]
		public void WinKeyIsSwallowedOnlyWhilePrevented()
		{
			new KeyboardManager();
			// With PreventWinKey off, the Win key passes.
			Assert.Equal(0, FeedKey((uint)Keys.LWin, 1, 0));
			ClientSettings.PreventWinKey = true;
			// Once PreventWinKey is on, both Win keys are swallowed, down and up alike, while
			// other keys still pass.
			Assert.Equal(1, FeedKey((uint)Keys.LWin, 1, 0));
			Assert.Equal(1, FeedKey((uint)Keys.RWin, 0, 0));
			Assert.Equal(0, FeedKey((uint)Keys.A, 1, 0));
			// Input sent by a program (the filter's own among it) is let through.
			Assert.Equal(0, FeedKey((uint)Keys.LWin, 1, LLKHF_INJECTED));
		}

		[Fact]
		public void AltStaysHeldFromOnePressToTheNext()
		{
			ClientSettings.HoldAltKey = true;
			new KeyboardManager();
			// With HoldAltKey on, the first release is swallowed so Alt stays down; the next press
			// and release both pass, and the filter sends nothing itself.
			Assert.Equal(0, FeedKey((uint)Keys.LMenu, 1, 0));
			Assert.Equal(1, FeedKey((uint)Keys.LMenu, 0, 0));
			Assert.Equal(0, FeedKey((uint)Keys.LMenu, 1, 0));
			Assert.Equal(0, FeedKey((uint)Keys.LMenu, 0, 0));
			Assert.Equal(0, SentKeyCount());

			// Held when the option is switched off: the filter lets Alt go itself.
			Press(Keys.RMenu);
			// Press left RMenu held by the filter. Switching the option off makes the filter send
			// exactly one RMenu key-up, and a later Alt release passes.
			ClientSettings.HoldAltKey = false;
			uint flags;
			Assert.Equal(1, SentKeyCount());
			Assert.Equal((int)Keys.RMenu, SentKey(0, out flags));
			Assert.Equal(KEYEVENTF_KEYUP, (int)flags & KEYEVENTF_KEYUP);
			Assert.Equal(0, FeedKey((uint)Keys.LMenu, 0, 0));
		}

		[Fact]
		public void WheelPressesTheSpeedKeysWhileTuning()
		{
			new KeyboardManager();
			// Wheel events pass untouched while MouseWheelTuneReplaySpeed is off.
			Assert.Equal(0, FeedWheel(120));
			Assert.Equal(0, SentKeyCount());

			ClientSettings.MouseWheelTuneReplaySpeed = true;
			// While the option is on, each wheel step is swallowed and turned into a full press of
			// a speed key. 120 gives Add down and up, and -120 gives Subtract, so four keys are
			// sent in all.
			Assert.Equal(1, FeedWheel(120));
			Assert.Equal(1, FeedWheel(-120));
			uint flags;
			Assert.Equal(4, SentKeyCount());
			Assert.Equal((int)Keys.Add, SentKey(0, out flags));
			Assert.Equal(0u, flags);
			Assert.Equal((int)Keys.Add, SentKey(1, out flags));
			Assert.Equal((uint)KEYEVENTF_KEYUP, flags);
			Assert.Equal((int)Keys.Subtract, SentKey(2, out flags));
		}

		[Fact]
		public void GlobalHotkeysReachTheirActions()
		{
			int watchNext = 0;
			EventHandler handler = delegate { watchNext++; };
			PostOffice.WatchNextReplayRequested += handler;
			try
			{
				new KeyboardManager();
				// Ctrl and right Shift stay down until Shift is released further on, so the keys
				// fed meanwhile form Ctrl+Shift hotkeys.
				FeedKey((uint)Keys.LControlKey, 1, 0);
				FeedKey((uint)Keys.RShiftKey, 1, 0);
				// a controller from another test may answer that nothing is left to watch
				GameTests.Alerts(delegate { Assert.Equal(1, FeedHotkey(Keys.Delete)); });
				Assert.Equal(1, watchNext);
				// Ctrl+Shift+Return, Back and F12 each switch on an option that the constructor
				// set false.
				Assert.Equal(1, FeedHotkey(Keys.Return));
				Assert.True(ClientSettings.PreventWinKey);
				Assert.Equal(1, FeedHotkey(Keys.Back));
				Assert.True(ClientSettings.HoldAltKey);
				Assert.Equal(1, FeedHotkey(Keys.F12));
				Assert.True(ClientSettings.MouseWheelTuneReplaySpeed);
				FeedKey((uint)Keys.RShiftKey, 0, 0);
				// Without Shift, Ctrl+Delete is no hotkey.
				Assert.Equal(0, FeedHotkey(Keys.Delete));
				Assert.Equal(1, watchNext);
			}
			finally
			{
				// Removing the handler in finally stops the static event from counting into other
				// tests.
				PostOffice.WatchNextReplayRequested -= handler;
			}
		}

		[Fact]
		public void OnlyAToolMarkedGlobalRunsOnItsShortcut()
		{
			ExternalTool local = MakeTool("local");
			local.Shortcut = Keys.Control | Keys.L;
			ExternalTool global = MakeTool("global");
			global.Shortcut = Keys.Control | Keys.Alt | Keys.G;
			global.GlobalHotkey = true;
			global.Parameters = "global";
			ExternalTools.Append(local);
			ExternalTools.Append(global);
			new KeyboardManager();

			FeedKey((uint)Keys.LControlKey, 1, 0);
			// The tool without GlobalHotkey does not react, so Ctrl+L passes.
			Assert.Equal(0, FeedKey((uint)Keys.L, 1, 0));
			FeedKey((uint)Keys.LMenu, 1, 0);
			// Ctrl is still down, so adding Alt and G forms the global tool's shortcut. The
			// shortcut is swallowed and runs the script with "global" as its parameter.
			Assert.Equal(1, FeedHotkey(Keys.G));
			Assert.Equal("global", WaitForOutput());
			// a tool whose program is gone is reported, and the program goes on
			File.Delete(global.Path);
			// With the script deleted, pressing the shortcut again must give 1 from
			// GameTests.Alerts.
			Assert.Equal(1, GameTests.Alerts(delegate { FeedHotkey(Keys.G); }));
		}

		[Fact]
		public void SwitchingTheFilterOffUnhooksAndLetsAltGo()
		{
			ClientSettings.HoldAltKey = true;
			new KeyboardManager();
			// One hook of each of the two ids is installed after construction.
			Assert.Equal(1, HookCount(13));
			Assert.Equal(1, HookCount(14));
			// With HoldAltKey on, this press leaves LMenu held by the filter.
			Press(Keys.LMenu);

			// Switching the hook off removes both hooks, sends the held Alt's release and switches
			// HoldAltKey off too.
			ClientSettings.EnableKeyboardHook = false;
			Assert.Equal(0, HookCount(13));
			Assert.Equal(0, HookCount(14));
			Assert.Equal(1, SentKeyCount());
			Assert.False(ClientSettings.HoldAltKey);

			ClientSettings.EnableKeyboardHook = true;
			// Switching the hook back on installs it again.
			Assert.Equal(1, HookCount(13));
		}

		[Fact]
		public void OptionsStartOffUnlessKept()
		{
			ClientSettings.PreventWinKey = true;
			// With KeepKeyboardFileter true, the manager keeps PreventWinKey as it was set.
			new KeyboardManager();
			Assert.True(ClientSettings.PreventWinKey);
			// Ends the first manager before a second one is made.
			PostOffice.NotifyApplicationExiting();

			ClientSettings.KeepKeyboardFileter = false;
			new KeyboardManager();
			// With KeepKeyboardFileter false, a new manager switches the option off.
			Assert.False(ClientSettings.PreventWinKey);
		}
	}
}
