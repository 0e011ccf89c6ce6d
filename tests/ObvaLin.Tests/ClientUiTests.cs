using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using ObvaLin.Client;
using ObvaLin.Client.Controllers;
using ObvaLin.Client.Controls;
using ObvaLin.Client.DAL;
using ObvaLin.Client.Dialogs;
using ObvaLin.Client.RepInfoDisplay;
using ObvaLin.Components.Models;
using Xunit;

namespace ObvaLin.Tests
{
	public class ClientUiTests
	{
		private static string NewWar3Dir()
		{
			string dir = Path.Combine(Path.GetTempPath(), "obvalin-ui-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			File.WriteAllBytes(Path.Combine(dir, "war3.exe"), new byte[0]);
			return dir;
		}

		[Fact]
		public void FirstRunRefusesAFolderWithoutWar3AndStoresOneWithIt()
		{
			string war3 = NewWar3Dir();
			string empty = Path.Combine(war3, "empty");
			Directory.CreateDirectory(empty);
			using (FirstRunForm form = new FirstRunForm())
			{
				Assert.NotNull(form.SetWar3Path(empty));
				Assert.NotNull(form.SetWar3Path(""));
				Assert.NotEqual(empty, ClientSettings.GetString("war3-dir"));

				Assert.Null(form.SetWar3Path(war3));
				Assert.Equal(war3, ClientSettings.War3Path);
			}
		}

		[Fact]
		public void SettingsDialogAppliesToTheFileAndCancelGivesBackItsValues()
		{
			string file = Path.Combine(Application.StartupPath, "obvalin.settings");
			ClientSettings.War3Path = NewWar3Dir();
			// Apply writes the run-at-start entry here: Windows always has this key, Mono's registry may not
			Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run").Close();
			using (SettingsForm form = new SettingsForm())
			{
				form.Show();
				((CheckBox)form.Controls.Find("chkMinimizeWhenClose", true)[0]).Checked = true;
				((Button)form.Controls.Find("btnApply", true)[0]).PerformClick();
				Assert.True(new ConfigManager(file).GetBool("minimize-when-close", false));

				// 确定 with a game folder that is refused: told, and the dialog stays open with the edits
				((TextBox)form.Controls.Find("txtWar3Path", true)[0]).Text = Path.Combine(Path.GetTempPath(), "no-war3-" + Guid.NewGuid().ToString("N"));
				Assert.Equal(1, GameTests.Alerts(() => ((Button)form.Controls.Find("btnOK", true)[0]).PerformClick()));
				Assert.True(form.Visible);

				// a tool added in the dialog (as its 新建 button does), then 取消
				int count = ExternalTools.ToolsCount;
				ExternalTool tool = new ExternalTool();
				tool.Name = "tool";
				tool.Path = file;
				ExternalTools.Append(tool);
				((Button)form.Controls.Find("btnCancel", true)[0]).PerformClick();
				Assert.Equal(count, ExternalTools.ToolsCount);
			}
		}

		[Fact]
		public void ColorfulTextsSplitsColourCodesAndLineBreaks()
		{
			ColorfulTexts texts = new ColorfulTexts("死亡缠绕(|cffffcc00C|r) - [|CFF00FF00等级 1|r]|n下一行|x");
			List<TextWithColor> list = new List<TextWithColor>(texts);

			Assert.Equal("死亡缠绕(C) - [等级 1]\r\n下一行|x", texts.Text);
			Assert.Equal(new[] { "死亡缠绕(", "C", ") - [", "等级 1", "]\r\n下一行|x" }, list.ConvertAll(t => t.Text));
			Assert.Empty(new ColorfulTexts(null));
		}

		[Fact]
		public void FileSystemSelectorListsTheFolderAndSelectsTheOpenedReplay()
		{
			string war3 = NewWar3Dir();
			ClientSettings.War3Path = war3;
			// the list asks the replay management controller for the saved and watched marks
			if (ReplayManagementController.Instance == null) new ReplayManagementController();
			string folder = Path.Combine(war3, "replay");
			Directory.CreateDirectory(folder);
			byte[] replay = new W3gWriter()
				.Player(0x00, 1, "Alice")
				.GameName("gn", "Maps\\(2)EchoIsles.w3x", 1, "Alice")
				.Player(0x16, 2, "Bob")
				.Slots(new byte[] { 1, 0, 0, 0, 0x41 }, new byte[] { 2, 0, 1, 1, 0x02 })
				.TimeSlot(60000, 1)
				.ToBytes(22, 60000);
			File.WriteAllBytes(Path.Combine(folder, "a.w3g"), replay);
			string file = Path.Combine(folder, "b.w3g");
			File.WriteAllBytes(file, replay);
			// The last folder shown is loaded at start; -o's load must win over it.
			string last = Path.Combine(war3, "last");
			Directory.CreateDirectory(last);
			for (int i = 0; i < 40; i++)
				File.WriteAllBytes(Path.Combine(last, "l" + i + ".w3g"), replay);
			ClientSettings.LastDirectory = last;

			List<ReplayInfo> posted = null;
			List<string> rows = new List<string>();
			SimpleEventHandler<List<ReplayInfo>> handler = delegate(object sender, SimpleEventArgs<List<ReplayInfo>> e)
			{
				if (e.Value.Count == 1) posted = e.Value;
			};
			PostOffice.SelectedReplayInfosChanged += handler;
			try
			{
				using (Form form = new Form())
				{
					form.Controls.Add(new FileSystemReplaySelector());
					form.Show();
					PostOffice.RequestOpenReplayFile(file);
					DateTime end = DateTime.Now.AddSeconds(20);
					// The first row is selected as it is added; the opened file is selected once the
					// folder is listed.
					while ((posted == null || posted[0].Name != "b") && DateTime.Now < end)
					{
						Application.DoEvents();
						System.Threading.Thread.Sleep(20);
					}
					// rows of the superseded load would come in after this
					for (int i = 0; i < 25; i++)
					{
						Application.DoEvents();
						System.Threading.Thread.Sleep(20);
					}
					foreach (DataGridViewRow row in ((DataGridView)form.Controls.Find("grid", true)[0]).Rows)
						rows.Add(((ReplayInfo)row.Tag).Name);
					Assert.NotNull(posted);
					Assert.Equal("b", posted[0].Name);
					Assert.Equal(Path.GetFullPath(file), Path.GetFullPath(posted[0].GetFilePath()));
					// going to the folder shown (as a mass rename does) lists it again, once
					File.Move(file, Path.Combine(folder, "c.w3g"));
					PostOffice.RequestGoToDirectory(folder);
					for (int i = 0; i < 50; i++)
					{
						Application.DoEvents();
						System.Threading.Thread.Sleep(20);
					}
					foreach (DataGridViewRow row in ((DataGridView)form.Controls.Find("grid", true)[0]).Rows)
						rows.Add(((ReplayInfo)row.Tag).Name);
				}
			}
			finally
			{
				PostOffice.SelectedReplayInfosChanged -= handler;
				// the disposed list and selector would otherwise still answer PostOffice's static events
				foreach (FieldInfo field in typeof(PostOffice).GetFields(BindingFlags.Static | BindingFlags.NonPublic))
					if (field.GetValue(null) is Delegate)
						foreach (Delegate d in ((Delegate)field.GetValue(null)).GetInvocationList())
							if (d.Target is Control && ((Control)d.Target).IsDisposed)
								field.SetValue(null, Delegate.Remove((Delegate)field.GetValue(null), d));
				ClientSettings.LastDirectory = null;
			}
			Assert.Equal(new[] { "a", "b", "a", "c" }, rows);
		}
	}
}
