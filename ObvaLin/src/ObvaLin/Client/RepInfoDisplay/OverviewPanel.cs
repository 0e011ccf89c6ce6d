/*
 * Shows the selected replay's summary as item/value rows in a two-column list, plus a context menu
 * that copies the same summary text. The base class decides when to rebuild. Each rebuild calls
 * ClearLastStatus first, then calls ShowReplayInfo only if a replay is selected. The rows come
 * from splitting the single text block that ReplayHelper.GetReplayInfoString returns, so changing
 * that text's layout changes what this panel shows. The copy menu is attached only while rows are
 * shown.
 */
using System;
using System.Windows.Forms;
using ObvaLin.Components.Parsers;

namespace ObvaLin.Client.RepInfoDisplay
{
    /// <summary>
    /// Lists the replay's summary (size, version, length, game name, map, host, saver, game type)
    /// as item/value rows, taken from ReplayHelper.GetReplayInfoString.
    /// </summary>
    internal class OverviewPanel : ReplayInfomationPanel
    {
        private Vista_Api.ListView listView1;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ContextMenuStrip menuContext;
        private ToolStripMenuItem mnuCopy;
        private System.ComponentModel.IContainer components = null;

        public OverviewPanel()
        {
            Logger.Instance.Trace("--OverviewPanel");
            InitializeComponent();
            Logger.Instance.Trace("+-OverviewPanel");
        }

        protected override void ClearLastStatus()
        {
            listView1.Items.Clear();
            // Detaching the menu means an empty panel, with no replay selected, offers nothing to
            // copy.
            listView1.ContextMenuStrip = null;
        }

        protected override void ShowReplayInfo()
        {
            listView1.ContextMenuStrip = menuContext;
            listView1.BeginUpdate();
            string text = new ReplayHelper(SelectedReplay).GetReplayInfoString();
            // Each line is "\t<item>\t<value>".
            foreach (string line in text.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                // Trimming tabs from both ends and then splitting into at most two parts turns
                // "\tMap\tLost Temple" into ["Map", "Lost Temple"]. Any later tab stays inside the
                // value instead of adding a third cell.
                string[] parts = line.Trim('\t').Split(new char[] { '\t' }, 2);
                ListViewItem item = new ListViewItem(parts[0]);
                // A line with no tab yields one part, so its value cell is left empty rather than
                // indexing past the array.
                item.SubItems.Add(parts.Length > 1 ? parts[1] : string.Empty);
                listView1.Items.Add(item);
            }
            // Both columns are sized to their content after all rows exist and while updates are
            // still suspended, so the widths from InitializeComponent only apply before the first
            // replay.
            listView1.AutoResizeColumn(0, ColumnHeaderAutoResizeStyle.ColumnContent);
            listView1.AutoResizeColumn(1, ColumnHeaderAutoResizeStyle.ColumnContent);
            listView1.EndUpdate();
        }

        private void mnuCopy_Click(object sender, EventArgs e)
        {
            if (SelectedReplay != null)
            {
                // The text is generated again from the replay instead of read back from the rows,
                // so it keeps the original tab layout.
                Clipboard.SetText(new ReplayHelper(SelectedReplay).GetReplayInfoString());
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.listView1 = new Vista_Api.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.menuContext = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.menuContext.SuspendLayout();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.FullRowSelect = true;
            this.listView1.Location = new System.Drawing.Point(0, 0);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(600, 300);
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "项目";
            this.columnHeader1.Width = 80;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "内容";
            this.columnHeader2.Width = 300;
            // 
            // menuContext
            // 
            this.menuContext.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCopy});
            this.menuContext.Name = "menuContext";
            this.menuContext.Size = new System.Drawing.Size(153, 48);
            // 
            // mnuCopy
            // 
            this.mnuCopy.Image = global::ObvaLin.Client.Properties.Resources.copy;
            this.mnuCopy.Name = "mnuCopy";
            this.mnuCopy.Size = new System.Drawing.Size(152, 22);
            this.mnuCopy.Text = "复制信息(&C)";
            this.mnuCopy.Click += new System.EventHandler(this.mnuCopy_Click);
            // 
            // OverviewPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listView1);
            this.Name = "OverviewPanel";
            this.Size = new System.Drawing.Size(600, 300);
            this.menuContext.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
