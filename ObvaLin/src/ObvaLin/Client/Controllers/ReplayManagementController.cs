/*
 * Handles the PostOffice requests that act on replays and keeps two sets of replay hashes, saved
 * and watched, that IsSaved and IsWatched read. Init subscribes the handlers, loads the sets on
 * the thread pool and builds the folder watcher; until the load ends both sets are null and the
 * queries answer null. All access to the sets is under statusLocker, as the load runs on a worker
 * thread. Each action catches file or replay errors per item, logs and alerts them and goes on;
 * other exceptions are rethrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ObvaLin.Client.DAL;
using ObvaLin.Client.Dialogs;
using ObvaLin.Client.Exceptions;
using ObvaLin.Components.Exceptions;
using ObvaLin.Components.Models;
using ObvaLin.Components.Parsers;

namespace ObvaLin.Client.Controllers
{
	/// <summary>
	/// Saves, deletes, copies, moves, renames and notes replays, keeps which replays are saved and
	/// which were watched, and runs the watcher of the game's replay folder.
	/// </summary>
	[Controller]
	internal class ReplayManagementController : IObvaLinController
	{
		/// <summary>
		/// Set by the constructor, so it holds the last instance built and stays null until one is
		/// built.
		/// </summary>
		private static ReplayManagementController instance;

		public static ReplayManagementController Instance
		{
			get { return instance; }
		}

		// Both are null until LoadStatus has read them from the store.
		private HashSet<long> saved;
		private HashSet<long> watched;
		/// <summary>
		/// Guards saved and watched; every read and write of the two sets takes it.
		/// </summary>
		private object statusLocker = new object();
		/// <summary>
		/// Stays null when building it throws a ClientException.
		/// </summary>
		private ReplayFileWatcher watcher;

		/// <summary>
		/// ControllerManager builds it through this parameterless constructor; nothing is
		/// subscribed until Init runs.
		/// </summary>
		public ReplayManagementController()
		{
			instance = this;
		}

		public void Init()
		{
			PostOffice.SaveReplaysRequested += PostOffice_SaveReplaysRequested;
			PostOffice.DeleteReplaysRequested += PostOffice_DeleteReplaysRequested;
			PostOffice.CopyReplaysToRequested += PostOffice_CopyReplaysToRequested;
			PostOffice.MoveReplaysToRequested += PostOffice_MoveReplaysToRequested;
			PostOffice.RenameReplayRequested += PostOffice_RenameReplayRequested;
			PostOffice.AutoRenameReplaysRequested += PostOffice_AutoRenameReplaysRequested;
			PostOffice.NoteReplayRequested += PostOffice_NoteReplayRequested;
			PostOffice.MarkAsWatchedRequested += PostOffice_MarkAsWatchedRequested;
			PostOffice.SaveReplaysInfomationRequested += PostOffice_SaveReplaysInfomationRequested;
			PostOffice.MassSaveRequested += PostOffice_MassSaveRequested;
			PostOffice.MassRenameRequested += PostOffice_MassRenameRequested;
			PostOffice.ModifyRenameSttingsRequested += PostOffice_ModifyRenameSttingsRequested;
			PostOffice.ReplaySaved += PostOffice_ReplaySaved;
			PostOffice.ReplayWatched += PostOffice_ReplayWatched;

			// The store is read off the calling thread; NotifyReplayStatusLoaded tells listeners
			// when the marks are ready.
			ThreadPool.QueueUserWorkItem(LoadStatus);

			try
			{
				watcher = new ReplayFileWatcher();
			}
			catch (ClientException ex)
			{
				// No valid game folder yet: nothing to watch.
				Logger.Instance.Exception(ex);
			}
		}

		#region IObvaLinController 成员

		public string Name
		{
			get { return "录像管理组件"; }
		}

		#endregion

		#region Status

		/// <summary>
		/// null while the saved marks are not loaded.
		/// </summary>
		public bool? IsSaved(long hash)
		{
			lock (statusLocker)
			{
				if (saved == null) return null;
				return saved.Contains(hash);
			}
		}

		/// <summary>
		/// null while the watched marks are not loaded.
		/// </summary>
		public bool? IsWatched(long hash)
		{
			lock (statusLocker)
			{
				if (watched == null) return null;
				return watched.Contains(hash);
			}
		}

		/// <summary>
		/// Both sets are read and assigned inside one lock, so a status query made during the load
		/// waits for the lock. A failure is only logged, and then no loaded notice is sent.
		/// </summary>
		private void LoadStatus(object state)
		{
			try
			{
				lock (statusLocker)
				{
					saved = new HashSet<long>(ReplaysDataProvider.Instance.GetReplayHashes());
					watched = new HashSet<long>(ReplaysDataProvider.Instance.GetWatchedReplays());
				}
				// Raised outside the lock, after both sets are in place.
				PostOffice.NotifyReplayStatusLoaded();
			}
			catch (Exception ex)
			{
				Logger.Instance.Exception(ex);
			}
		}

		private void PostOffice_ReplaySaved(object sender, SimpleEventArgs<long> e)
		{
			lock (statusLocker)
			{
				// Before the load has finished the set is null and the event changes nothing here.
				if (saved != null) saved.Add(e.Value);
			}
		}

		/// <summary>
		/// Every watched mark, also those the 1.4 upgrade brings, is kept in the store.
		/// </summary>
		private void PostOffice_ReplayWatched(object sender, SimpleEventArgs<long> e)
		{
			// The store write happens outside the lock; the in-memory set is updated only if it is
			// already loaded.
			ReplaysDataProvider.Instance.SetWatched(e.Value);
			lock (statusLocker)
			{
				if (watched != null) watched.Add(e.Value);
			}
		}

		private void PostOffice_MarkAsWatchedRequested(object sender, SimpleEventArgs<List<long>> e)
		{
			foreach (long hash in e.Value)
			{
				// != true takes both false and null, so while the marks are not loaded every hash
				// is announced as watched again.
				if (IsWatched(hash) != true)
					PostOffice.NotifyReplayWatched(hash);
			}
		}

		#endregion

		#region Save, delete, copy, move

		private void PostOffice_SaveReplaysRequested(object sender, SimpleEventArgs<List<ReplayInfo>> e)
		{
			int count = 0;
			foreach (ReplayInfo info in e.Value)
			{
				// Null entries and replays that cannot be saved are skipped without a message.
				if (info == null || !info.CanSave) continue;
				try
				{
					Replay replay = info.GetReplay();
					// A false result is neither counted nor announced, but the delete below still
					// runs.
					if (ReplaysDataProvider.Instance.SaveReplay(replay, info.Name))
					{
						PostOffice.NotifyReplaySaved(replay.Hash);
						count++;
					}
					// The original goes away only when the setting asks for it and the delete
					// succeeds; a save that threw never reaches here.
					if (ClientSettings.DeleteAfterSave && info.CanDelete && info.Delete())
						PostOffice.NotifyReplayDeleted(info);
				}
				catch (Exception ex)
				{
					// Any other exception leaves the loop, so the remaining replays are not saved
					// and the count is not logged.
					if (!IsReplayError(ex)) throw;
					Logger.Instance.Exception(ex);
					Alerter.Alert(string.Format("收藏录像{0}时出错: {1}", info.Name, ex.Message), AlertType.Error);
				}
			}
			// The count includes only replays whose SaveReplay returned true.
			Logger.Instance.Info("Saved {0} replays", count);
		}

		private void PostOffice_DeleteReplaysRequested(object sender, SimpleEventArgs<List<ReplayInfo>> e)
		{
			// Filtered before asking, so the count in the question is of deletable replays only.
			List<ReplayInfo> infos = e.Value.FindAll(delegate(ReplayInfo info) { return info != null && info.CanDelete; });
			if (infos.Count == 0) return;
			string message = infos.Count == 1
				? string.Format("确定要删除录像\"{0}\"吗?", infos[0].Name)
				: string.Format("确定要删除选中的{0}个录像吗?", infos.Count);
			// One confirmation covers the whole selection.
			if (MessageBox.Show(message, "ObvaLin", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				return;
			foreach (ReplayInfo info in infos)
			{
				try
				{
					if (info.Delete()) Deleted(info);
				}
				catch (Exception ex)
				{
					if (!IsFileError(ex)) throw;
					Logger.Instance.Exception(ex);
					Alerter.Alert(string.Format("删除录像{0}时出错: {1}", info.Name, ex.Message), AlertType.Error);
				}
			}
		}

		/// <summary>
		/// Announces a deleted replay; a deleted saved copy also takes the saved mark away.
		/// </summary>
		private void Deleted(ReplayInfo info)
		{
			PostOffice.NotifyReplayDeleted(info);
			// Only a saved copy carries the saved mark; NotifyReplayStatusLoaded is raised again
			// so listeners learn that the status changed.
			if (info.Source is DbReplaySource)
			{
				lock (statusLocker)
				{
					if (saved != null) saved.Remove(info.Hash);
				}
				PostOffice.NotifyReplayStatusLoaded();
			}
		}

		private void PostOffice_CopyReplaysToRequested(object sender, SimpleEventArgs<List<ReplayInfo>> e)
		{
			CopyTo(e.Value, false);
		}

		private void PostOffice_MoveReplaysToRequested(object sender, SimpleEventArgs<List<ReplayInfo>> e)
		{
			CopyTo(e.Value, true);
		}

		/// <summary>
		/// Copies each replay into a chosen folder as "name.w3g" ("name_1.w3g" … when taken); a move
		/// then deletes the original, file or saved copy.
		/// </summary>
		private void CopyTo(List<ReplayInfo> infos, bool move)
		{
			string dir = ChooseFolder(move ? "选择要把录像移动到的目录" : "选择要把录像复制到的目录");
			if (dir == null) return;
			foreach (ReplayInfo info in infos)
			{
				if (info == null) continue;
				try
				{
					string target = Path.Combine(dir, info.Name + ".w3g");
					// A file already at the target path is skipped, so it is never copied onto
					// itself or deleted by a move.
					if (info.Source is FileReplaySource && Path.GetFullPath(info.GetFilePath()) == Path.GetFullPath(target)) continue;
					// Example: with "a.w3g" and "a_1.w3g" in the folder, the loop tries a_1 then
					// a_2 and writes "a_2.w3g".
					for (int i = 1; File.Exists(target); i++)
					{
						target = Path.Combine(dir, string.Format("{0}_{1}.w3g", info.Name, i));
					}
					// The bytes come from the source itself: a saved replay's temp file may be older.
					File.WriteAllBytes(target, info.Source.GetBytes());
					// The original is deleted only after the write succeeded; a failed write
					// throws before this line.
					if (move && info.Delete()) Deleted(info);
				}
				catch (Exception ex)
				{
					if (!IsFileError(ex)) throw;
					Logger.Instance.Exception(ex);
					Alerter.Alert(string.Format("{0}录像{1}时出错: {2}", move ? "移动" : "复制", info.Name, ex.Message), AlertType.Error);
				}
			}
		}

		private static string ChooseFolder(string description)
		{
			using (Vista_Api.FolderBrowserDialog dialog = new Vista_Api.FolderBrowserDialog())
			{
				dialog.Description = description;
				// Cancel or an empty selection gives null, which callers take as stop.
				if (dialog.ShowDialog() == DialogResult.OK && !string.IsNullOrEmpty(dialog.SelectedPath))
					return dialog.SelectedPath;
				return null;
			}
		}

		#endregion

		#region Rename and note

		private void PostOffice_RenameReplayRequested(object sender, SimpleEventArgs<ReplayInfo> e)
		{
			ReplayInfo info = e.Value;
			if (info == null || !info.CanRename) return;
			using (RenameReplayForm form = new RenameReplayForm(info.Name))
			{
				// Cancel, or the name left unchanged, ends here without touching the file.
				if (form.ShowDialog() != DialogResult.OK || form.ReplayName == info.Name) return;
				try
				{
					// A false result is reported as the name being taken; the auto rename passes
					// true instead.
					if (info.RenameTo(form.ReplayName, false))
						PostOffice.NotifyReplayRenamed(info);
					else
						Alerter.Alert(string.Format("已经存在名为\"{0}\"的录像.", form.ReplayName), AlertType.Error);
				}
				catch (Exception ex)
				{
					if (!IsFileError(ex)) throw;
					Logger.Instance.Exception(ex);
					Alerter.Alert(ex.Message, AlertType.Error);
				}
			}
		}

		/// <summary>
		/// Renames each replay by the rename templates; a name that is taken gets "_1", "_2" ….
		/// </summary>
		private void PostOffice_AutoRenameReplaysRequested(object sender, SimpleEventArgs<List<ReplayInfo>> e)
		{
			RenameOptions options = RenameOptions.GetOptions();
			foreach (ReplayInfo info in e.Value)
			{
				if (info == null || !info.CanRename) continue;
				try
				{
					string name = options.GetReplayString(info.GetReplay());
					// No name from the templates, or the same name, leaves the replay alone.
					if (name == null || name == info.Name) continue;
					if (info.RenameTo(name, true))
						PostOffice.NotifyReplayRenamed(info);
				}
				catch (Exception ex)
				{
					if (!IsReplayError(ex)) throw;
					Logger.Instance.Exception(ex);
					Alerter.Alert(string.Format("重命名录像{0}时出错: {1}", info.Name, ex.Message), AlertType.Error);
				}
			}
		}

		/// <summary>
		/// Edits the custom data the list shows (event, rating, date, tags) and writes it into the
		/// replay, file or saved copy.
		/// </summary>
		private void PostOffice_NoteReplayRequested(object sender, SimpleEventArgs<ReplayInfo> e)
		{
			ReplayInfo info = e.Value;
			if (info == null || !info.CanUpdate) return;
			using (NoteReplayForm form = new NoteReplayForm(info.CustomData))
			{
				if (form.ShowDialog() != DialogResult.OK) return;
				try
				{
					// Written to the source first, so if that throws the in-memory data and the
					// list stay as they were.
					info.Source.FlushCustomData(form.CustomData);
					info.ApplyNewCustomData(form.CustomData);
					PostOffice.NotifyReplayNoted(info);
				}
				catch (Exception ex)
				{
					if (!IsReplayError(ex)) throw;
					Logger.Instance.Exception(ex);
					Alerter.Alert(ex.Message, AlertType.Error);
				}
			}
		}

		#endregion

		#region Information, mass save, mass rename

		/// <summary>
		/// Writes the full text report of every replay into one text file.
		/// </summary>
		private void PostOffice_SaveReplaysInfomationRequested(object sender, SimpleEventArgs<List<ReplayInfo>> e)
		{
			List<ReplayInfo> infos = e.Value.FindAll(delegate(ReplayInfo info) { return info != null; });
			if (infos.Count == 0) return;
			using (SaveFileDialog dialog = new SaveFileDialog())
			{
				dialog.Filter = "文本文件(*.txt)|*.txt|所有文件(*.*)|*.*";
				// Example: one replay named "x" proposes "x.txt"; several propose "录像信息.txt".
				dialog.FileName = (infos.Count == 1 ? infos[0].Name : "录像信息") + ".txt";
				if (dialog.ShowDialog() != DialogResult.OK) return;
				try
				{
					// The whole text is built before writing, so one replay that fails to parse
					// leaves no file at all.
					StringBuilder text = new StringBuilder();
					foreach (ReplayInfo info in infos)
					{
						text.AppendLine(info.Name);
						text.AppendLine(new ReplayHelper(info.GetReplay()).GetString());
					}
					File.WriteAllText(dialog.FileName, text.ToString(), Encoding.UTF8);
				}
				catch (Exception ex)
				{
					if (!IsReplayError(ex)) throw;
					Logger.Instance.Exception(ex);
					Alerter.Alert(ex.Message, AlertType.Error);
				}
			}
		}

		private void PostOffice_MassSaveRequested(object sender, SimpleEventArgs<string> e)
		{
			using (MassSaveForm form = new MassSaveForm(e.Value))
			{
				form.ShowDialog();
			}
		}

		/// <summary>
		/// Renames every replay in the folder (and its subfolders when the rename settings say so).
		/// </summary>
		private void PostOffice_MassRenameRequested(object sender, SimpleEventArgs<string> e)
		{
			// A null folder in the request means the user is asked for one.
			string dir = e.Value ?? ChooseFolder("选择要批量改名的目录");
			if (dir == null) return;
			try
			{
				// The returned count is shown in the message below.
				int count = RenameOptions.GetOptions().Execute(dir);
				// The folder is listed again under the new names.
				PostOffice.RequestGoToDirectory(dir);
				Alerter.Alert(string.Format("批量改名完成,共重命名了{0}个录像.", count), AlertType.Message);
			}
			catch (Exception ex)
			{
				if (!IsFileError(ex)) throw;
				Logger.Instance.Exception(ex);
				Alerter.Alert(ex.Message, AlertType.Error);
			}
		}

		private void PostOffice_ModifyRenameSttingsRequested(object sender, EventArgs e)
		{
			using (RenameOptionsForm form = new RenameOptionsForm(RenameOptions.GetOptions()))
			{
				if (form.ShowDialog() == DialogResult.OK)
				{
					// Both the rename options and the client settings are saved, and only on OK.
					form.Options.Save();
					ClientSettings.Save();
				}
			}
		}

		#endregion

		private static bool IsFileError(Exception ex)
		{
			// ArgumentException is included, as path methods throw it for malformed paths.
			return ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException;
		}

		private static bool IsReplayError(Exception ex)
		{
			// Replay errors add parse failures and broken contracts to the file errors.
			return IsFileError(ex) || ex is ReplayParserException || ex is ContractBrokenException;
		}
	}
}
