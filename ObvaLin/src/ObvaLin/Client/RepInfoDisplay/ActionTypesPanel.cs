/*
 * Draws a ZedGraph horizontal bar chart of how many actions of each type the selected players
 * made, above a bottom strip holding a button that opens a detached window and a swatch for the
 * chart background color. ShowPlayersInfo builds the Y labels from the ActionType enum and adds
 * one bar series per selected player, and ClearLastStatus removes what it added: bars, bar labels
 * and the copy menu. OnLoad subscribes to the shared ChartBackgroundChanged setting event and
 * styles the pane once in CreateGraph. Disposal removes that subscription. Picking a color writes
 * only the setting, and the event handler then repaints the chart.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ObvaLin.Components.Models.Enums;
using ObvaLin.Client.Properties;
using ZedGraph;
using ObvaLin.Client.DAL;
using System.Drawing;
using ObvaLin.Components.Models;

namespace ObvaLin.Client.RepInfoDisplay
{
    /// <summary>
    /// Horizontal bar chart of action counts by type, with one bar series per selected player.
    /// </summary>
    internal class ActionTypesPanel : PlayerInfomationPanel
    {
        private System.Windows.Forms.ContextMenuStrip menuContext;
        private System.Windows.Forms.ToolStripMenuItem mnuCopy;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblBackground;
        private System.Windows.Forms.Button btnNewWindow;
        private ZedGraph.ZedGraphControl graph;
        /// <summary>
        /// Owns the context menu and tooltip created in InitializeComponent, so Dispose can release
        /// them in one call.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// A single detached window, reused until it has been disposed.
        /// </summary>
        ActionTypesForm actionTypesForm = null;

        public ActionTypesPanel()
        {
            Logger.Instance.Trace("--ActionTypesPanel");

            InitializeComponent();

            Logger.Instance.Trace("+-ActionTypesPanel");
        }

        /// <summary>
        /// Visibility of the button that opens the detached ActionTypesForm. The setter skips the
        /// assignment when the value does not change.
        /// </summary>
        public bool ShowNewWindowButton
        {
            get
            {
                return this.btnNewWindow.Visible;
            }
            set
            {
                if (btnNewWindow.Visible != value)
                {
                    btnNewWindow.Visible = value;
                }
            }
        }


        /// <summary>
        /// 
        /// </summary>
        /// <param name="disposing"></param>
        protected override void  Dispose(bool disposing)
        {
 	         // components holds only the context menu and tooltip. Child controls such as graph
 	         // and panel1 are disposed by the base Control through its Controls collection.
 	         if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The graph fills the panel above a 46-pixel bottom strip, with the new-window button
        /// anchored left and the 32x32 color swatch anchored right. The context menu set on graph
        /// here is detached and reattached by ClearLastStatus and ShowPlayersInfo.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuContext = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblBackground = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnNewWindow = new System.Windows.Forms.Button();
            this.graph = new ZedGraph.ZedGraphControl();
            this.menuContext.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuContext
            // 
            this.menuContext.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCopy});
            this.menuContext.Name = "menuContext";
            this.menuContext.Size = new System.Drawing.Size(158, 28);
            // 
            // mnuCopy
            // 
            this.mnuCopy.Image = global::ObvaLin.Client.Properties.Resources.copy;
            this.mnuCopy.Name = "mnuCopy";
            this.mnuCopy.Size = new System.Drawing.Size(157, 24);
            this.mnuCopy.Text = "复制图片(&C)";
            this.mnuCopy.Click += new System.EventHandler(this.mnuCopy_Click);
            // 
            // lblBackground
            // 
            this.lblBackground.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBackground.BackColor = System.Drawing.Color.Transparent;
            this.lblBackground.Location = new System.Drawing.Point(423, 8);
            this.lblBackground.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBackground.Name = "lblBackground";
            this.lblBackground.Size = new System.Drawing.Size(32, 32);
            this.lblBackground.TabIndex = 10;
            this.toolTip1.SetToolTip(this.lblBackground, "选择背景颜色");
            this.lblBackground.Click += new System.EventHandler(this.lblBackground_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblBackground);
            this.panel1.Controls.Add(this.btnNewWindow);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 337);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(473, 46);
            this.panel1.TabIndex = 3;
            // 
            // btnNewWindow
            // 
            this.btnNewWindow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnNewWindow.Location = new System.Drawing.Point(4, 11);
            this.btnNewWindow.Margin = new System.Windows.Forms.Padding(4);
            this.btnNewWindow.Name = "btnNewWindow";
            this.btnNewWindow.Size = new System.Drawing.Size(100, 31);
            this.btnNewWindow.TabIndex = 9;
            this.btnNewWindow.Text = "打开新窗口";
            this.btnNewWindow.UseVisualStyleBackColor = true;
            this.btnNewWindow.Click += new System.EventHandler(this.btnNewWindow_Click);
            // 
            // graph
            // 
            this.graph.ContextMenuStrip = this.menuContext;
            this.graph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graph.EditModifierKeys = System.Windows.Forms.Keys.None;
            this.graph.IsShowContextMenu = false;
            this.graph.IsShowCopyMessage = false;
            this.graph.Location = new System.Drawing.Point(0, 0);
            this.graph.Margin = new System.Windows.Forms.Padding(5);
            this.graph.Name = "graph";
            this.graph.ScrollGrace = 0D;
            this.graph.ScrollMaxX = 0D;
            this.graph.ScrollMaxY = 0D;
            this.graph.ScrollMaxY2 = 0D;
            this.graph.ScrollMinX = 0D;
            this.graph.ScrollMinY = 0D;
            this.graph.ScrollMinY2 = 0D;
            this.graph.Size = new System.Drawing.Size(473, 337);
            this.graph.TabIndex = 4;
            // 
            // ActionTypesPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.graph);
            this.Controls.Add(this.panel1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ActionTypesPanel";
            this.Size = new System.Drawing.Size(473, 383);
            this.menuContext.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            Logger.Instance.Trace("-+ActionTypesPanel");
            base.OnLoad(e);
            // The static event would keep this panel alive, so the handler is removed again when
            // the panel is disposed.
            ClientSettings.ChartBackgroundChanged += new EventHandler(ClientSettings_ChartBackgroundChanged);
            this.Disposed += new EventHandler(ActionTypesPanel_Disposed);
            // Shows the current setting at once, because the change event only fires on later
            // changes.
            lblBackground.BackColor = ClientSettings.ChartBackground;
            CreateGraph();
            Logger.Instance.Trace("++ActionTypesPanel");
        }

        void ActionTypesPanel_Disposed(object sender, EventArgs e)
        {
            // A new delegate for the same target and method compares equal, so this removes the
            // handler added in OnLoad.
            ClientSettings.ChartBackgroundChanged -= new EventHandler(ClientSettings_ChartBackgroundChanged);
        }

        /// <summary>
        /// Runs on every change to the shared background setting, including one made through
        /// lblBackground_Click. It updates both the swatch and the chart fill, and Invalidate
        /// forces the repaint.
        /// </summary>
        void ClientSettings_ChartBackgroundChanged(object sender, EventArgs e)
        {
            lblBackground.BackColor = ClientSettings.ChartBackground;
            GraphPane.Chart.Fill = new Fill(ClientSettings.ChartBackground);
            graph.Invalidate();
        }



        /// <summary>
        /// Sets styling only and adds no data, so it is safe to run before any player is selected.
        /// Zoom is off, and IsShowPointValues shows a value tooltip when the mouse is over a bar.
        /// </summary>
        private void CreateGraph()
        {
            graph.IsShowContextMenu = false;
            graph.IsZoomOnMouseCenter = false;
            graph.IsEnableZoom = false;
            graph.IsShowPointValues = true;
            GraphPane.Title.Text = "操作比例";
            GraphPane.YAxis.Title.Text = "操作";
            GraphPane.XAxis.Title.Text = "数量";
            // Horizontal bars: they stand on the Y axis, which carries the action types as text
            // labels, and grow along X, which carries the counts.
            GraphPane.BarSettings.Base = BarBase.Y;
            GraphPane.YAxis.Type = AxisType.Text;
            GraphPane.YAxis.Title.FontSpec.Size = 16;
            GraphPane.YAxis.MajorGrid.IsVisible = true;
            GraphPane.YAxis.MajorGrid.Color = Color.LightGray;
            GraphPane.XAxis.MajorGrid.IsVisible = true;
            GraphPane.XAxis.MajorGrid.Color = Color.LightGray;
            GraphPane.Chart.Fill = new Fill(ClientSettings.ChartBackground);
        }

        /// <summary>
        /// Reattaches the copy menu, which ClearLastStatus removes. For example, with two selected
        /// players and N action types, this adds two BarItems of N points each, and the bars for
        /// each type sit side by side at the same Y index.
        /// </summary>
        protected override void ShowPlayersInfo()
        {
            this.graph.ContextMenuStrip = this.menuContext;
            // Enum order fixes the Y positions. Label i and point (count, i) share the index, so
            // the third enum value sits at Y index 2.
            ActionType[] ats = (ActionType[])Enum.GetValues(typeof(ActionType));
            string[] values = new string[ats.Length];
            for (int i = 0; i < ats.Length; i++)
                values[i] = ActionTypeString.GetActionType(ats[i]);
            GraphPane.YAxis.Scale.TextLabels = values;
            foreach (Player player in SelectedPlayers)
            {
                Dictionary<ActionType, int> counts = player.GetTypedActionCounts();
                PointPairList ppl = new PointPairList();
                for (int i = 0; i < ats.Length; i++)
                {
                    // The indexer throws if GetTypedActionCounts leaves out any action type, so
                    // the dictionary must hold every enum value.
                    ppl.Add(counts[ats[i]], i);
                }
                // The bar color is looked up from the text of the player's color value.
                GraphPane.AddBar(player.Name, ppl, Color.FromName(player.Color.ToString()));
            }
            // Scales are recalculated before labels are created, because label placement uses the
            // axis ranges.
            graph.AxisChange();
            // "f0" prints the counts with no decimals.
            BarItem.CreateBarLabels(GraphPane, false, "f0", null, 10.0f, Color.White, false, false, false);
            graph.Invalidate();
        }

        /// <summary>
        /// Clears the bars, the bar labels and the copy menu, so a refresh starts empty. The Y text
        /// labels stay and are replaced by the next ShowPlayersInfo.
        /// </summary>
        protected override void ClearLastStatus()
        {
            if (GraphPane != null)
            {
                this.graph.ContextMenuStrip = null;
                GraphPane.CurveList.Clear();
                // The bar labels from CreateBarLabels live here. They are cleared so they don't
                // pile up across refreshes.
                GraphPane.GraphObjList.Clear();
                graph.Invalidate();
            }
        }

        private ZedGraph.GraphPane GraphPane
        {
            get
            {
                return graph.GraphPane;
            }
        }

        /// <summary>
        /// Copies the chart image to the clipboard. false means no message box is shown. Nothing
        /// happens while no replay is selected.
        /// </summary>
        private void mnuCopy_Click(object sender, EventArgs e)
        {
            if (SelectedReplay != null)
            {
                graph.Copy(false);
            }
        }

        /// <summary>
        /// A form shown modelessly is disposed when the user closes it, so IsDisposed triggers a
        /// new instance. An open form is only shown again.
        /// </summary>
        private void btnNewWindow_Click(object sender, EventArgs e)
        {
            if (actionTypesForm == null || actionTypesForm.IsDisposed)
            {
                actionTypesForm = new ActionTypesForm();
            }
            actionTypesForm.Show();
        }

        /// <summary>
        /// Only the setting is written here. The swatch and chart change through
        /// ClientSettings_ChartBackgroundChanged. Cancelling the dialog leaves the setting as it
        /// was.
        /// </summary>
        private void lblBackground_Click(object sender, EventArgs e)
        {
            ColorDialog dialog = new ColorDialog();
            dialog.Color = ClientSettings.ChartBackground;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                ClientSettings.ChartBackground = dialog.Color;
            }
        }
    }
}
