/*
 * A tab control with three pages (file system, saved and search) fills this user control, and each
 * page holds a replay selector panel docked to fill it. InitializeComponent builds the layout and
 * attaches the tab handler. OnLoad then sets the tab icons. When the user changes tabs, the
 * handler asks the file system or saved panel to raise its select event.
 */
using System;
using System.Windows.Forms;

using ObvaLin.Client.Controls;
using ObvaLin.Client;
using ObvaLin.Components.Models;
using ObvaLin.Client.Properties;
using ObvaLin.Components;

namespace ObvaLin.Client.Controls {
	/// <summary>
	/// 录像选择器
	/// </summary>
	public class ReplaySelector : UserControl {

		/// <summary>
		/// 构造函数
		/// </summary>
		public ReplaySelector() {
			// The two trace lines bracket InitializeComponent, so a failure inside it leaves the
			// "--" entry with no matching "+-" entry.
			Logger.Instance.Trace("--ReplaySelector");
			this.InitializeComponent();
			Logger.Instance.Trace("+-ReplaySelector");
		}

		protected override void OnLoad(EventArgs e) {
			// The base call raises the Load event first, so Load subscribers run before the tab
			// icons are set.
			base.OnLoad(e);
			// 装载 TabControl 的图标
			this.LoadIcons();
		}

		/// <summary>
		/// Image indices follow the Add order: 0 folder, 1 saved, 2 search. Reordering the Add
		/// calls means updating the three ImageIndex values to match.
		/// </summary>
		private void LoadIcons() {
			ImageList ImgList = new ImageList();
			ImgList.Images.Add(Resources.folder);
			ImgList.Images.Add(Resources.saved);
			ImgList.Images.Add(Resources.search);
			this.tabControl1.ImageList = ImgList;
			this.pgFileSystem.ImageIndex = 0;
			this.pgSaved.ImageIndex = 1;
			this.pgSearch.ImageIndex = 2;
		}

		/// <summary>
		/// Only the file system and saved tabs tell their panel to raise its select event; choosing
		/// the search tab raises nothing.
		/// </summary>
		private void tabControl1_SelectedIndexChanged(object sender, EventArgs e) {
			// The handler is attached after InitializeComponent sets SelectedIndex to 0, so that
			// assignment does not reach it.
			if (this.tabControl1.SelectedTab == this.pgFileSystem) {
				// 当文件系统面板被选择时，发出选择事件
				this.fileSystemReplaySelector1.SendSelectEvent();
			} else if (this.tabControl1.SelectedTab == this.pgSaved) {
				// 当收藏夹面板被选择时，发出选择事件
				this.savedReplaySelector1.SendSelectEvent();
			} else if (this.tabControl1.SelectedTab == this.pgSearch) {
				// 当查询面板被选择时，什么也不干
			}
		}

		#region Visual Studio generated code

		/// <summary>
		///  Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		///  Required method for Designer support - do not modify
		///  the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.pgFileSystem = new System.Windows.Forms.TabPage();
            this.pgSaved = new System.Windows.Forms.TabPage();
            this.pgSearch = new System.Windows.Forms.TabPage();
            this.fileSystemReplaySelector1 = new ObvaLin.Client.Controls.FileSystemReplaySelector();
            this.savedReplaySelector1 = new ObvaLin.Client.Controls.SavedReplaySelector();
            this.searchReplaysSelector1 = new ObvaLin.Client.Controls.SearchReplaysSelector();
            this.tabControl1.SuspendLayout();
            this.pgFileSystem.SuspendLayout();
            this.pgSaved.SuspendLayout();
            this.pgSearch.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.pgFileSystem);
            this.tabControl1.Controls.Add(this.pgSaved);
            this.tabControl1.Controls.Add(this.pgSearch);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(662, 276);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // pgFileSystem
            // 
            this.pgFileSystem.Controls.Add(this.fileSystemReplaySelector1);
            this.pgFileSystem.Location = new System.Drawing.Point(4, 21);
            this.pgFileSystem.Name = "pgFileSystem";
            this.pgFileSystem.Padding = new System.Windows.Forms.Padding(3);
            this.pgFileSystem.Size = new System.Drawing.Size(654, 195);
            this.pgFileSystem.TabIndex = 0;
            this.pgFileSystem.Text = "我的电脑";
            this.pgFileSystem.UseVisualStyleBackColor = true;
            // 
            // pgSaved
            // 
            this.pgSaved.Controls.Add(this.savedReplaySelector1);
            this.pgSaved.Location = new System.Drawing.Point(4, 21);
            this.pgSaved.Name = "pgSaved";
            this.pgSaved.Padding = new System.Windows.Forms.Padding(3);
            this.pgSaved.Size = new System.Drawing.Size(654, 195);
            this.pgSaved.TabIndex = 1;
            this.pgSaved.Text = "录像收藏";
            this.pgSaved.UseVisualStyleBackColor = true;
            // 
            // pgSearch
            // 
            this.pgSearch.Controls.Add(this.searchReplaysSelector1);
            this.pgSearch.Location = new System.Drawing.Point(4, 21);
            this.pgSearch.Name = "pgSearch";
            this.pgSearch.Padding = new System.Windows.Forms.Padding(3);
            this.pgSearch.Size = new System.Drawing.Size(654, 251);
            this.pgSearch.TabIndex = 2;
            this.pgSearch.Text = "录像搜索";
            this.pgSearch.UseVisualStyleBackColor = true;
            // 
            // fileSystemReplaySelector1
            // 
            this.fileSystemReplaySelector1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fileSystemReplaySelector1.Location = new System.Drawing.Point(3, 3);
            this.fileSystemReplaySelector1.Name = "fileSystemReplaySelector1";
            this.fileSystemReplaySelector1.Size = new System.Drawing.Size(648, 189);
            this.fileSystemReplaySelector1.TabIndex = 0;
            // 
            // savedReplaySelector1
            // 
            this.savedReplaySelector1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.savedReplaySelector1.Location = new System.Drawing.Point(3, 3);
            this.savedReplaySelector1.Name = "savedReplaySelector1";
            this.savedReplaySelector1.Size = new System.Drawing.Size(648, 189);
            this.savedReplaySelector1.TabIndex = 0;
            // 
            // searchReplaysSelector1
            // 
            this.searchReplaysSelector1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.searchReplaysSelector1.Location = new System.Drawing.Point(3, 3);
            this.searchReplaysSelector1.Name = "searchReplaysSelector1";
            this.searchReplaysSelector1.Size = new System.Drawing.Size(648, 245);
            this.searchReplaysSelector1.TabIndex = 0;
            // 
            // ReplaySelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Name = "ReplaySelector";
            this.Size = new System.Drawing.Size(662, 276);
            this.tabControl1.ResumeLayout(false);
            this.pgFileSystem.ResumeLayout(false);
            this.pgSaved.ResumeLayout(false);
            this.pgSearch.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion

		#endregion
		#region 控件成员

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage pgFileSystem;
		private System.Windows.Forms.TabPage pgSaved;
		private System.Windows.Forms.TabPage pgSearch;


		/// <summary>
		/// The tab handler calls SendSelectEvent on these two panels. The search panel below is
		/// never asked.
		/// </summary>
		private FileSystemReplaySelector fileSystemReplaySelector1;
		private SavedReplaySelector savedReplaySelector1;
		private SearchReplaysSelector searchReplaysSelector1;

		#endregion
	}
}
