namespace ObvaLin.Client.Controls
{
    partial class ReplayInfoListView
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle alternatingStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlSearch = new System.Windows.Forms.Panel();
            this.txtFilter = new ObvaLin.Client.CommonControls.EscClearTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnClearFilter = new System.Windows.Forms.Button();
            this.grid = new System.Windows.Forms.DataGridView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuWatch = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSave = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNote = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuMarkWatched = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDownloadMapsAndPatches = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuCopyTo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMoveTo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCopyPath = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuAutoRename = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRename = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSaveInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlSearch
            // 
            this.pnlSearch.Controls.Add(this.txtFilter);
            this.pnlSearch.Controls.Add(this.label1);
            this.pnlSearch.Controls.Add(this.btnClearFilter);
            this.pnlSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSearch.Location = new System.Drawing.Point(0, 0);
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Size = new System.Drawing.Size(630, 29);
            this.pnlSearch.TabIndex = 0;
            // 
            // txtFilter
            // 
            this.txtFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFilter.Location = new System.Drawing.Point(44, 5);
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.Size = new System.Drawing.Size(509, 21);
            this.txtFilter.TabIndex = 0;
            this.txtFilter.TextChanged += new System.EventHandler(this.txtFilter_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 5;
            this.label1.Text = "过滤:";
            // 
            // btnClearFilter
            // 
            this.btnClearFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClearFilter.Enabled = false;
            this.btnClearFilter.Location = new System.Drawing.Point(559, 3);
            this.btnClearFilter.Name = "btnClearFilter";
            this.btnClearFilter.Size = new System.Drawing.Size(68, 23);
            this.btnClearFilter.TabIndex = 1;
            this.btnClearFilter.Text = "清空(ESC)";
            this.btnClearFilter.UseVisualStyleBackColor = true;
            this.btnClearFilter.Click += new System.EventHandler(this.btnClearFilter_Click);
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToResizeRows = false;
            alternatingStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.grid.AlternatingRowsDefaultCellStyle = alternatingStyle;
            this.grid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.grid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.grid.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid.ContextMenuStrip = this.contextMenuStrip1;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.grid.GridColor = System.Drawing.SystemColors.ControlLight;
            this.grid.Location = new System.Drawing.Point(0, 29);
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.RowHeadersVisible = false;
            this.grid.RowTemplate.Height = 23;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new System.Drawing.Size(630, 226);
            this.grid.TabIndex = 1;
            this.grid.DoubleClick += new System.EventHandler(this.grid_DoubleClick);
            this.grid.SelectionChanged += new System.EventHandler(this.grid_SelectionChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuWatch,
            this.mnuSave,
            this.mnuNote,
            this.toolStripMenuItem1,
            this.mnuMarkWatched,
            this.mnuDownloadMapsAndPatches,
            this.toolStripMenuItem4,
            this.mnuCopyTo,
            this.mnuMoveTo,
            this.mnuDelete,
            this.mnuCopyPath,
            this.toolStripMenuItem3,
            this.mnuAutoRename,
            this.mnuRename,
            this.mnuSaveInfo,
            this.toolStripMenuItem2,
            this.mnuRefresh});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(171, 336);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // mnuWatch
            // 
            this.mnuWatch.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold);
            this.mnuWatch.Image = global::ObvaLin.Client.Properties.Resources.play;
            this.mnuWatch.Name = "mnuWatch";
            this.mnuWatch.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.mnuWatch.Size = new System.Drawing.Size(170, 22);
            this.mnuWatch.Text = "观看";
            this.mnuWatch.Click += new System.EventHandler(this.mnuWatch_Click);
            // 
            // mnuSave
            // 
            this.mnuSave.Image = global::ObvaLin.Client.Properties.Resources.favorate;
            this.mnuSave.Name = "mnuSave";
            this.mnuSave.ShortcutKeys = System.Windows.Forms.Keys.F4;
            this.mnuSave.Size = new System.Drawing.Size(170, 22);
            this.mnuSave.Text = "收藏";
            this.mnuSave.Click += new System.EventHandler(this.mnuSave_Click);
            // 
            // mnuNote
            // 
            this.mnuNote.Image = global::ObvaLin.Client.Properties.Resources.note;
            this.mnuNote.Name = "mnuNote";
            this.mnuNote.Size = new System.Drawing.Size(170, 22);
            this.mnuNote.Text = "注释(&N)...";
            this.mnuNote.Click += new System.EventHandler(this.mnuNote_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(167, 6);
            // 
            // mnuMarkWatched
            // 
            this.mnuMarkWatched.Image = global::ObvaLin.Client.Properties.Resources.watched;
            this.mnuMarkWatched.Name = "mnuMarkWatched";
            this.mnuMarkWatched.Size = new System.Drawing.Size(170, 22);
            this.mnuMarkWatched.Text = "标记为已观看(&W)";
            this.mnuMarkWatched.Click += new System.EventHandler(this.mnuMarkWatched_Click);
            // 
            // mnuDownloadMapsAndPatches
            // 
            this.mnuDownloadMapsAndPatches.Name = "mnuDownloadMapsAndPatches";
            this.mnuDownloadMapsAndPatches.Size = new System.Drawing.Size(170, 22);
            this.mnuDownloadMapsAndPatches.Text = "下载地图/补丁(&D)";
            this.mnuDownloadMapsAndPatches.Click += new System.EventHandler(this.mnuDownloadMapsAndPatches_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(167, 6);
            // 
            // mnuCopyTo
            // 
            this.mnuCopyTo.Image = global::ObvaLin.Client.Properties.Resources.copy;
            this.mnuCopyTo.Name = "mnuCopyTo";
            this.mnuCopyTo.Size = new System.Drawing.Size(170, 22);
            this.mnuCopyTo.Text = "复制到(&P)...";
            this.mnuCopyTo.Click += new System.EventHandler(this.mnuCopyTo_Click);
            // 
            // mnuMoveTo
            // 
            this.mnuMoveTo.Image = global::ObvaLin.Client.Properties.Resources.move;
            this.mnuMoveTo.Name = "mnuMoveTo";
            this.mnuMoveTo.Size = new System.Drawing.Size(170, 22);
            this.mnuMoveTo.Text = "移动到(&M)...";
            this.mnuMoveTo.Click += new System.EventHandler(this.mnuMoveTo_Click);
            // 
            // mnuDelete
            // 
            this.mnuDelete.Image = global::ObvaLin.Client.Properties.Resources.delete;
            this.mnuDelete.Name = "mnuDelete";
            this.mnuDelete.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.mnuDelete.Size = new System.Drawing.Size(170, 22);
            this.mnuDelete.Text = "删除";
            this.mnuDelete.Click += new System.EventHandler(this.mnuDelete_Click);
            // 
            // mnuCopyPath
            // 
            this.mnuCopyPath.Name = "mnuCopyPath";
            this.mnuCopyPath.Size = new System.Drawing.Size(170, 22);
            this.mnuCopyPath.Text = "复制文件路径(&C)";
            this.mnuCopyPath.Click += new System.EventHandler(this.mnuCopyPath_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(167, 6);
            // 
            // mnuAutoRename
            // 
            this.mnuAutoRename.Name = "mnuAutoRename";
            this.mnuAutoRename.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.mnuAutoRename.Size = new System.Drawing.Size(170, 22);
            this.mnuAutoRename.Text = "自动重命名";
            this.mnuAutoRename.Click += new System.EventHandler(this.mnuAutoRename_Click);
            // 
            // mnuRename
            // 
            this.mnuRename.Image = global::ObvaLin.Client.Properties.Resources.Rename;
            this.mnuRename.Name = "mnuRename";
            this.mnuRename.Size = new System.Drawing.Size(170, 22);
            this.mnuRename.Text = "重命名(&R)...";
            this.mnuRename.Click += new System.EventHandler(this.mnuRename_Click);
            // 
            // mnuSaveInfo
            // 
            this.mnuSaveInfo.Name = "mnuSaveInfo";
            this.mnuSaveInfo.Size = new System.Drawing.Size(170, 22);
            this.mnuSaveInfo.Text = "保存录像信息(&I)...";
            this.mnuSaveInfo.Click += new System.EventHandler(this.mnuSaveInfo_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(167, 6);
            // 
            // mnuRefresh
            // 
            this.mnuRefresh.Image = global::ObvaLin.Client.Properties.Resources.refresh;
            this.mnuRefresh.Name = "mnuRefresh";
            this.mnuRefresh.Size = new System.Drawing.Size(170, 22);
            this.mnuRefresh.Text = "刷新(&E)";
            this.mnuRefresh.Click += new System.EventHandler(this.mnuRefresh_Click);
            // 
            // ReplayInfoListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grid);
            this.Controls.Add(this.pnlSearch);
            this.Name = "ReplayInfoListView";
            this.Size = new System.Drawing.Size(630, 255);
            this.pnlSearch.ResumeLayout(false);
            this.pnlSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlSearch;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnClearFilter;
        private ObvaLin.Client.CommonControls.EscClearTextBox txtFilter;
        private System.Windows.Forms.DataGridView grid;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mnuWatch;
        private System.Windows.Forms.ToolStripMenuItem mnuSave;
        private System.Windows.Forms.ToolStripMenuItem mnuNote;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mnuMarkWatched;
        private System.Windows.Forms.ToolStripMenuItem mnuDownloadMapsAndPatches;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem mnuCopyTo;
        private System.Windows.Forms.ToolStripMenuItem mnuDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem mnuAutoRename;
        private System.Windows.Forms.ToolStripMenuItem mnuRename;
        private System.Windows.Forms.ToolStripMenuItem mnuSaveInfo;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem mnuRefresh;
        private System.Windows.Forms.ToolStripMenuItem mnuMoveTo;
        private System.Windows.Forms.ToolStripMenuItem mnuCopyPath;
    }
}
