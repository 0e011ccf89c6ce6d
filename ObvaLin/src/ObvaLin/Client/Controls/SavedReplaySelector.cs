/*
 * A user control that lists saved replays, with a tree of search constraints beside a filterable
 * list. A constraint change or a refresh request clears the list and loads matching replay infos
 * on a thread-pool worker, which hands each item to the UI thread to append. A shared counter tags
 * each load, so only the newest one keeps appending. PostOffice save and delete notifications add
 * or remove single entries, and list selection changes are forwarded back to PostOffice.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using ObvaLin.Client.DAL;
using ObvaLin.Components;
using ObvaLin.Components.Models;

namespace ObvaLin.Client.Controls
{

	internal class SavedReplaySelector : UserControl
	{
		SplitContainer splitContainer1;
		SavedReplayTreeView savedReplayTreeView1;
		ReplayInfoListView replayInfoListView1;
		protected override void Dispose(bool disposing)
		{
			// The PostOffice events are subscribed through the type name, so they are static;
			// unsubscribing lets a disposed selector stop receiving replay notifications.
			if (disposing)
			{
				PostOffice.ReplayDeleted -= this.PostOffice_ReplayDeleted;
				PostOffice.ReplaySaved -= this.PostOffice_ReplaySaved;
			}
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.savedReplayTreeView1 = new ObvaLin.Client.Controls.SavedReplayTreeView();
			this.replayInfoListView1 = new ObvaLin.Client.Controls.ReplayInfoListView();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.savedReplayTreeView1);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.replayInfoListView1);
			this.splitContainer1.Size = new System.Drawing.Size(1000, 300);
			this.splitContainer1.SplitterDistance = 200;
			this.splitContainer1.TabIndex = 0;
			// 
			// savedReplayTreeView1
			// 
			this.savedReplayTreeView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.savedReplayTreeView1.Location = new System.Drawing.Point(0, 0);
			this.savedReplayTreeView1.Name = "savedReplayTreeView1";
			this.savedReplayTreeView1.Size = new System.Drawing.Size(200, 300);
			this.savedReplayTreeView1.TabIndex = 0;
			// 
			// replayInfoListView1
			// 
			this.replayInfoListView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.replayInfoListView1.Location = new System.Drawing.Point(0, 0);
			this.replayInfoListView1.Name = "replayInfoListView1";
			this.replayInfoListView1.ShowFilter = true;
			this.replayInfoListView1.Size = new System.Drawing.Size(796, 300);
			this.replayInfoListView1.TabIndex = 0;
			// 
			// SavedReplaySelector
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.splitContainer1);
			this.Name = "SavedReplaySelector";
			this.Size = new System.Drawing.Size(1000, 300);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		private System.ComponentModel.IContainer components = null;
		public SavedReplaySelector()
		{
			Logger.Instance.Trace("--SavedReplaySelector");
			SplashScreen.SetStatus("正在加载 录像选择面板...");
			this.InitializeComponent();
			this.savedReplayTreeView1.SearchConditionChanged += new EventHandler<SimpleEventArgs<ReplayConstraint>>(this.savedReplayTreeView1_SearchConditionChanged);
			this.replayInfoListView1.RefreshRequested += new EventHandler(this.replayInfoListView1_RefreshRequested);
			this.replayInfoListView1.SelectionChanged += new EventHandler<SimpleEventArgs<List<ReplayInfo>>>(this.replayInfoListView1_SelectionChanged);
			PostOffice.ReplayDeleted += this.PostOffice_ReplayDeleted;
			PostOffice.ReplaySaved += this.PostOffice_ReplaySaved;
			Logger.Instance.Trace("+-SavedReplaySelector");
		}

		private void PostOffice_ReplaySaved(object sender, SimpleEventArgs<long> e)
		{
			// Only the new id arrives, so its info is read back through a database source before
			// it is appended.
			DbReplaySource source = new DbReplaySource(e.Value);
			this.replayInfoListView1.AppendData(source.GetReplayInfo());
		}

		private void PostOffice_ReplayDeleted(object sender, SimpleEventArgs<ReplayInfo> e)
		{
			var info = e.Value;
			if (info.Source is DbReplaySource)
			{
				// Removes every listed entry whose Hash equals the deleted one's; the outer check
				// limits this to replays held by a database source.
				this.replayInfoListView1.RemoveData(p => info.Source is DbReplaySource && info.Hash == p.Hash);
			}
		}

		private void replayInfoListView1_SelectionChanged(object sender, SimpleEventArgs<List<ReplayInfo>> e)
		{
			PostOffice.NotifySelectedReplayInfosChanged(e.Value);
		}

		private void replayInfoListView1_RefreshRequested(object sender, EventArgs e)
		{
			this.RefreshReplayInfos(this.savedReplayTreeView1.CurrentConstraint);
		}
		/// <summary>
		/// Id of the newest refresh; loads carrying an older id stop appending.
		/// </summary>
		private int loadReplaysCounter = 0;
		private object loadReplaysLocker = new object();

		private void savedReplayTreeView1_SearchConditionChanged(object sender, SimpleEventArgs<ReplayConstraint> e)
		{
			this.RefreshReplayInfos(e.Value);
		}

		private void LoadReplayInfos(object state)
		{
			var pair = state as Pair<int, ReplayConstraint>;
			int jobId = pair.First;
			ReplayConstraint constraint = pair.Second;
			// Skips the data query entirely when another refresh was requested before this queued
			// job started.
			if (jobId != loadReplaysCounter) return;
			this.LoadReplayInfos(constraint, jobId);
		}

		private void LoadReplayInfos(ReplayConstraint constraint, int jobId)
		{
			var replayInfos = ReplaysDataProvider.Instance.GetReplayInfos(constraint);
			foreach (var info in replayInfos)
			{
				// Checked per item so a newer refresh halts an older load midway instead of mixing
				// two result sets; the final check and the append run together on the UI thread.
				if (jobId != loadReplaysCounter) return;
				// Invoke blocks the worker until the item is appended, so items arrive in query
				// order.
				this.Invoke((MethodInvoker)delegate
				{
					if (jobId == loadReplaysCounter) this.replayInfoListView1.AppendData(info);
				});
			}
		}

		private void RefreshReplayInfos(ReplayConstraint constraint)
		{
			// Incremented before the list is cleared, so a load already running sees the new id
			// and stops adding to the emptied list; for example, job 3 stops once the counter
			// reaches 4.
			int curId = Interlocked.Increment(ref loadReplaysCounter);
			lock (this.loadReplaysLocker)
			{
				this.replayInfoListView1.ClearData();
				ThreadPool.QueueUserWorkItem(LoadReplayInfos, new Pair<int, ReplayConstraint>(curId, constraint));
			}
		}

		internal void SendSelectEvent()
		{
			this.replayInfoListView1.SendSelectEvent();
		}
	}
}
