/*
 * Migrates data left by version 1.4 when the form loads. A background thread imports old replays
 * from the 1.4 SQLite database and reports the watched replays. It then moves patch archives to
 * the current patch folder, deletes the old local folder and leftover files, and closes the form
 * on the UI thread. The steps must run in this order, because the deletion removes the folder the
 * first three steps read from.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using ObvaLin.Components.Interfaces;
using ObvaLin.Components.Models;
using ObvaLin.Client.DAL;
using ObvaLin.Components.Parsers;
using ObvaLin.Components.Tasks;
using ObvaLin.Components;

namespace ObvaLin.Client.Dialogs
{
	public partial class Upgrade14To15 : Form
	{
		/// <summary>
        /// 1.4版本的数据库文件.
		/// </summary>
		private string w3sclient_db3 = Path.Combine(Application.StartupPath, "local", "db", "w3sclient.db3");

		public Upgrade14To15()
		{
			InitializeComponent();
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// The work runs off the UI thread so the form can paint and show progress;
			// IsBackground lets the process exit without waiting for it.
			Thread thread = new Thread(Upgrade);
			thread.IsBackground = true;
			thread.Name = "UpgradeFrom1.4";
			thread.Start();
		}

		private void Upgrade()
		{
			SaveReplays();
			TransformWatchedReplays();
			CopyGamePatches();
			DeleteOldFiles();
			// Close must run on the UI thread that owns the form, so the worker marshals it with
			// Invoke, which waits for it to finish.
			this.Invoke(new MethodInvoker(this.Close));
		}

		private void TransformWatchedReplays()
		{
			if (File.Exists(w3sclient_db3))
			{
				using (SQLiteConnection conn = new SQLiteConnection(string.Format(@"Data Source={0}", w3sclient_db3)))
				using (SQLiteCommand cmd = new SQLiteCommand(conn))
				{
					cmd.CommandText = "select hash from watchedReplays";
					conn.Open();
					using (SQLiteDataReader reader = cmd.ExecuteReader())
					{
						while (reader.Read())
						{
							// Each hash from the old watchedReplays table is passed to PostOffice;
							// the database is only read here.
							PostOffice.NotifyReplayWatched(reader.GetInt64(0));
						}
					}
					conn.Close();
				}
			}
		}

		private void DeleteOldFiles()
		{
			//删除旧的文件
			string localPath = Path.Combine(Application.StartupPath, "local");
			// The recursive delete removes the 1.4 database and patch folder along with everything
			// else under local.
			Directory.Delete(localPath, true);

            List<string> files = new List<string>(new string[] {
                Path.Combine(Application.StartupPath, "Obmevia.ObvaLin.Components.dll"),//1.4到1.5的版本更新中删掉的旧文件
                Path.Combine(Application.StartupPath, "Obmevia.ObvaLin.Client.Icons.dll"),
            });
            // Leftover *.old and *.tmp files in the program folder are also deleted.
            files.AddRange(Directory.GetFiles(Application.StartupPath, "*.old"));
            files.AddRange(Directory.GetFiles(Application.StartupPath, "*.tmp"));
            files.ForEach(delegate(string file) { File.Delete(file); });
		}

		private void CopyGamePatches()
		{
			//patches下的压缩包移动到gamePatches
			string patchesFold=Path.Combine(Application.StartupPath, "local", "patches");
			if (Directory.Exists(patchesFold))
			{
				string target=ClientSettings.GamePatchesDirectory;
				if (!Directory.Exists(target))
					Directory.CreateDirectory(target);
				// Only files directly in patches are moved, each keeping its name in the target
				// folder.
				string[] patchFiles = Directory.GetFiles(patchesFold);
				foreach (string patchFile in patchFiles)
				{
					string name = Path.GetFileName(patchFile);
					string newPath = Path.Combine(target, name);
					File.Move(patchFile, newPath);
				}
			}
		}

		private void SaveReplays()
		{
			//载入旧的录像
			if (File.Exists(w3sclient_db3))
			{
				using (SQLiteConnection conn = new SQLiteConnection(string.Format(@"Data Source={0}", w3sclient_db3)))
				using (SQLiteCommand cmd = new SQLiteCommand(conn))
				{
					cmd.CommandText = @"select count(*) from replay";
					conn.Open();
					// SQLite returns count(*) as a 64-bit integer, so it is unboxed as long before
					// narrowing to int; this row count becomes the bar's maximum.
					int count = (int)(long)cmd.ExecuteScalar();
					// The worker thread cannot touch controls directly, so progress changes are
					// posted to the UI thread with BeginInvoke.
					this.BeginInvoke(new MethodInvoker(delegate()
					{
						progressBar1.Minimum = 0;
						progressBar1.Maximum = count;
					}));

					cmd.CommandText = @"select data, name from replay";
					// GetTempFileName creates an empty file, so FileMode.Truncate below can reopen
					// it; one temp file is reused for every row and deleted in finally even if
					// parsing throws.
					string tmpFilePath = Path.GetTempFileName();

					try
					{
						using (SQLiteDataReader reader = cmd.ExecuteReader())
						{
							int i = 0;
							while (reader.Read())
							{
								byte[] data = reader[0] as byte[];
								string name = reader[1] as string;
								// Each replay blob is written out as a file because the parser
								// reads from a FileReplaySource.
								using (FileStream f = new FileStream(tmpFilePath, FileMode.Truncate))
								{
									f.Write(data, 0, data.Length);
								}
								FileReplaySource s = new FileReplaySource(tmpFilePath);
								ReplayParser parser = new ReplayParser(s, MapItemDataResolver.DefaultResolver);
								Replay replay = parser.GetReplay(true);
								// The hash is announced only when SaveReplay reports success.
								if (ReplaysDataProvider.Instance.SaveReplay(replay, name))
									PostOffice.NotifyReplaySaved(replay.Hash);
								i++;
								this.BeginInvoke(
									new MethodInvoker(
										delegate
										{
											progressBar1.Value = i;
										}
									)
								);
							}
						}
					}
					finally
					{
						File.Delete(tmpFilePath);
					}
					conn.Close();
				}
			}
		}
	}
}
