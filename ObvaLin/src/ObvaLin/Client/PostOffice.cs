/*
 * Acts as a static event hub: Notify methods announce what happened and Request methods ask a
 * handler to act. Each one raises its event synchronously on the caller's thread, with a null
 * sender. Two Notify methods also store the selection, so it can be read later through
 * SelectedReplay and SelectedReplayInfos. ProcessCmdKey routes main-window keys either to the
 * LaunchWar3 request or to an external tool. Subscribers to these static events stay referenced
 * until they unsubscribe.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ObvaLin.Components.Models;

namespace ObvaLin.Client
{
	/// <summary>
	/// The application-wide event hub. Each Notify method tells what has happened, each Request
	/// method asks whoever handles it to do something; both raise the matching event at once on the
	/// caller's thread, so subscribers that touch controls marshal the call themselves.
	/// </summary>
	internal static class PostOffice
	{
		/// <summary>
		/// Stored before SelectedReplayChanged is raised, so a handler that reads SelectedReplay
		/// already sees the new replay.
		/// </summary>
		private static Replay selectedReplay;
		/// <summary>
		/// Starts as an empty list and is never set to null, since a null passed to
		/// NotifySelectedReplayInfosChanged becomes a new empty list.
		/// </summary>
		private static List<ReplayInfo> selectedReplayInfos = new List<ReplayInfo>();

		/// <summary>
		/// The replay last announced by NotifySelectedReplayChanged; null when none is selected.
		/// </summary>
		public static Replay SelectedReplay
		{
			get { return selectedReplay; }
		}

		/// <summary>
		/// The replays last announced by NotifySelectedReplayInfosChanged; never null.
		/// </summary>
		public static List<ReplayInfo> SelectedReplayInfos
		{
			// This is the very list handed to NotifySelectedReplayInfosChanged, not a copy, so
			// later changes made through either reference show in both.
			get { return selectedReplayInfos; }
		}

		#region Notifications

		/// <summary>
		/// KeyboardManager unhooks and unsubscribes itself on this event, so the global hotkeys
		/// stop once it is raised.
		/// </summary>
		public static event EventHandler ApplicationExiting;
		public static event SimpleEventHandler<Form> MainFormLoaded;
		public static event EventHandler MainFormClosed;
		public static event EventHandler SavingClientSettings;
		public static event EventHandler ReloadingClientSettings;
		public static event SimpleEventHandler<List<ReplayInfo>> SelectedReplayInfosChanged;
		public static event SimpleEventHandler<Replay> SelectedReplayChanged;
		public static event SimpleEventHandler<List<Player>> SelectedPlayersChanged;
		public static event EventHandler ReplayStatusLoaded;
		public static event SimpleEventHandler<long> ReplaySaved;
		public static event SimpleEventHandler<long> ReplayWatched;
		public static event SimpleEventHandler<ReplayInfo> ReplayDeleted;
		public static event SimpleEventHandler<ReplayInfo> ReplayNoted;
		public static event SimpleEventHandler<ReplayInfo> ReplayRenamed;

		public static void NotifyApplicationExiting()
		{
			Raise(ApplicationExiting);
		}

		public static void NotifyMainFormLoaded(Form form)
		{
			Raise(MainFormLoaded, form);
		}

		public static void NotifyMainFormClosed()
		{
			Raise(MainFormClosed);
		}

		public static void NotifySavingClientSettings()
		{
			Raise(SavingClientSettings);
		}

		public static void NotifyReloadingClientSettings()
		{
			Raise(ReloadingClientSettings);
		}

		public static void NotifySelectedReplayInfosChanged(List<ReplayInfo> infos)
		{
			selectedReplayInfos = infos ?? new List<ReplayInfo>();
			// The stored list is sent rather than the argument, so handlers get an empty list
			// instead of null.
			Raise(SelectedReplayInfosChanged, selectedReplayInfos);
		}

		public static void NotifySelectedReplayChanged(Replay replay)
		{
			selectedReplay = replay;
			Raise(SelectedReplayChanged, replay);
		}

		/// <summary>
		/// Unlike the replay selections, the players are only forwarded and not kept.
		/// </summary>
		public static void NotifySelectedPlayersChanged(List<Player> players)
		{
			Raise(SelectedPlayersChanged, players);
		}

		/// <summary>
		/// Here the replay is named by its long hash, while deletion, notes and renaming pass the
		/// whole ReplayInfo.
		/// </summary>
		public static void NotifyReplaySaved(long hash)
		{
			Raise(ReplaySaved, hash);
		}

		public static void NotifyReplayWatched(long hash)
		{
			Raise(ReplayWatched, hash);
		}

		public static void NotifyReplayStatusLoaded()
		{
			Raise(ReplayStatusLoaded);
		}

		public static void NotifyReplayDeleted(ReplayInfo info)
		{
			Raise(ReplayDeleted, info);
		}

		public static void NotifyReplayNoted(ReplayInfo info)
		{
			Raise(ReplayNoted, info);
		}

		public static void NotifyReplayRenamed(ReplayInfo info)
		{
			Raise(ReplayRenamed, info);
		}

		#endregion

		#region Requests

		public static event SimpleEventHandler<List<ReplayInfo>> WatchRelaysRequested;
		/// <summary>
		/// Raised by KeyboardManager's Ctrl+Shift+Delete hotkey, which posts the request to the
		/// thread that created the manager rather than running it inside the hook.
		/// </summary>
		public static event EventHandler WatchNextReplayRequested;
		public static event SimpleEventHandler<List<ReplayInfo>> DownlaodMapsAndPatchesRequested;
		public static event SimpleEventHandler<int> ChangeGameVersionRequested;
		public static event SimpleEventHandler<List<long>> MarkAsWatchedRequested;
		public static event EventHandler BringToFrontRequested;
		public static event EventHandler LaunchWar3Requested;
		public static event SimpleEventHandler<string> OpenReplayFileRequested;
		public static event SimpleEventHandler<string> GoToDirectoryRequested;
		public static event SimpleEventHandler<string> OpenDirectoryWithMyComputerRequested;
		public static event SimpleEventHandler<string> MassRenameRequested;
		public static event SimpleEventHandler<string> MassSaveRequested;
		public static event EventHandler ModifyRenameSttingsRequested;
		public static event EventHandler AddMapsRequested;
		public static event SimpleEventHandler<List<ReplayInfo>> SaveReplaysRequested;
		public static event SimpleEventHandler<List<ReplayInfo>> DeleteReplaysRequested;
		public static event SimpleEventHandler<List<ReplayInfo>> CopyReplaysToRequested;
		public static event SimpleEventHandler<List<ReplayInfo>> MoveReplaysToRequested;
		public static event SimpleEventHandler<ReplayInfo> RenameReplayRequested;
		public static event SimpleEventHandler<List<ReplayInfo>> AutoRenameReplaysRequested;
		public static event SimpleEventHandler<ReplayInfo> NoteReplayRequested;
		public static event SimpleEventHandler<List<ReplayInfo>> SaveReplaysInfomationRequested;

		public static void RequestWatchReplays(List<ReplayInfo> infos)
		{
			// The event's name differs from the method's; subscribers attach to
			// WatchRelaysRequested.
			Raise(WatchRelaysRequested, infos);
		}

		public static void RequestWatchNextReplay()
		{
			Raise(WatchNextReplayRequested);
		}

		public static void RequestDownlaodMapsAndPatches(List<ReplayInfo> infos)
		{
			Raise(DownlaodMapsAndPatchesRequested, infos);
		}

		public static void RequestChangeGameVersion(int version)
		{
			Raise(ChangeGameVersionRequested, version);
		}

		public static void RequestMarkAsWatched(List<long> hashes)
		{
			Raise(MarkAsWatchedRequested, hashes);
		}

		public static void RequestBringToFront()
		{
			Raise(BringToFrontRequested);
		}

		public static void RequestLaunchWar3()
		{
			Raise(LaunchWar3Requested);
		}

		public static void RequestOpenReplayFile(string file)
		{
			Raise(OpenReplayFileRequested, file);
		}

		public static void RequestGoToDirectory(string directory)
		{
			Raise(GoToDirectoryRequested, directory);
		}

		public static void RequestOpenDirectoryWithMyComputer(string directory)
		{
			Raise(OpenDirectoryWithMyComputerRequested, directory);
		}

		/// <param name="directory">null asks the handler to let the user choose</param>
		public static void RequestMassRename(string directory)
		{
			Raise(MassRenameRequested, directory);
		}

		/// <param name="directory">null asks the handler to let the user choose</param>
		public static void RequestMassSave(string directory)
		{
			Raise(MassSaveRequested, directory);
		}

		public static void RequestModifyRenameSttings()
		{
			Raise(ModifyRenameSttingsRequested);
		}

		public static void RequestAddMaps()
		{
			Raise(AddMapsRequested);
		}

		public static void RequestSaveReplays(List<ReplayInfo> infos)
		{
			Raise(SaveReplaysRequested, infos);
		}

		public static void RequestDeleteReplays(List<ReplayInfo> infos)
		{
			Raise(DeleteReplaysRequested, infos);
		}

		public static void RequestCopyReplaysTo(List<ReplayInfo> infos)
		{
			Raise(CopyReplaysToRequested, infos);
		}

		public static void RequestMoveReplaysTo(List<ReplayInfo> infos)
		{
			Raise(MoveReplaysToRequested, infos);
		}

		public static void RequestRenameReplay(ReplayInfo info)
		{
			Raise(RenameReplayRequested, info);
		}

		public static void RequestAutoRenameReplays(List<ReplayInfo> infos)
		{
			Raise(AutoRenameReplaysRequested, infos);
		}

		public static void RequestNoteReplay(ReplayInfo info)
		{
			Raise(NoteReplayRequested, info);
		}

		public static void RequestSaveReplaysInfomation(List<ReplayInfo> infos)
		{
			Raise(SaveReplaysInfomationRequested, infos);
		}

		#endregion

		/// <summary>
		/// Gives the main window's command keys to the external tools: a key that is some tool's
		/// shortcut runs that tool and counts as handled.
		/// </summary>
		public static bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Tools without a shortcut hold Keys.None, so without this check an empty key would
			// run the first such tool.
			if (keyData == Keys.None)
				return false;
			// F9 is fixed to the launch request and is tested before the tools, so a tool whose
			// shortcut is F9 never runs from here.
			if (keyData == Keys.F9)
			{
				RequestLaunchWar3();
				return true;
			}
			// The first tool in GetTools order with a matching shortcut wins. GlobalHotkey is not
			// checked, so global tools also run from the main window, and Run reports its own
			// start errors through Alerter.
			foreach (ExternalTool tool in ExternalTools.GetTools())
			{
				if (tool.Shortcut == keyData)
				{
					tool.Run();
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// The delegate arrives as a parameter, so the null check and the call use one snapshot of
		/// the subscriber list. Every event here is raised with a null sender.
		/// </summary>
		private static void Raise(EventHandler handler)
		{
			// Handlers run in turn inside this call, so an exception from one reaches the Notify
			// or Request caller and the later handlers do not run.
			if (handler != null)
				handler(null, EventArgs.Empty);
		}

		/// <summary>
		/// Wraps the value in a new SimpleEventArgs&lt;T&gt; on each raise; a null value is passed
		/// through as it is, as for players or directories.
		/// </summary>
		private static void Raise<T>(SimpleEventHandler<T> handler, T value)
		{
			if (handler != null)
				handler(null, new SimpleEventArgs<T>(value));
		}
	}
}
