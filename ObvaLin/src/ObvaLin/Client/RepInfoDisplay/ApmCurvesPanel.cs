/*
 * Plots a smoothed APM curve (actions per minute) for each selected player on a ZedGraph chart.
 * The X axis shows time from match start and the Y axis shows APM. A track bar sets the smoothing
 * window in seconds, and moving it calls the inherited RefreshInfomation; NeedRefresh then reports
 * a change so ShowPlayersInfo rebuilds the curves. ClearLastStatus empties the chart and detaches
 * the copy menu between redraws. The chart background comes from a shared ClientSettings value,
 * and a colour swatch lets the user change it for every subscribed panel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ObvaLin.Client.DAL;
using ObvaLin.Components.Models;
using ObvaLin.Components.Models.Enums;
using ObvaLin.Components.Parsers;
using ZedGraph;

namespace ObvaLin.Client.RepInfoDisplay
{
    /// <summary>
    /// Plots one APM curve per selected player, smoothed by the track bar's window in seconds.
    /// </summary>
    class ApmCurvesPanel : PlayerInfomationPanel
    {
        /// <summary>
        /// Passed to GetTypedApmCurve as the number of points to produce for each curve.
        /// </summary>
        const int PointsToGenerate = 200;
        /// <summary>
        /// Holds the track bar value read in OnLoad; NeedRefresh compares the current value against
        /// it.
        /// </summary>
        int displayingInterval;
        /// <summary>
        /// Kept so repeated clicks on the new-window button reuse one open form.
        /// </summary>
        ApmCurveForm apmCurveForm;

        #region Designer Code

        private Panel panel1;
        /// <summary>
        /// Smoothing window in seconds, from 5 to 120 with a default of 30, as set in
        /// InitializeComponent.
        /// </summary>
        private ObvaLin.Client.CommonControls.TrackBarEx trkInterval;
        private System.Windows.Forms.Label lblMessage;
        private ZedGraphControl graph;
        private ContextMenuStrip menuContext;
        private ToolStripMenuItem mnuCopy;
        private Button btnNewWindow;
        /// <summary>
        /// Shows the chart background colour, and a click on it opens the colour picker.
        /// </summary>
        private System.Windows.Forms.Label lblBackground;
        private ToolTip toolTip1;
        /// <summary>
        /// Shorthand for the control's pane, used by every chart setup and clear step.
        /// </summary>
        private GraphPane GraphPane
        {
            get { return graph.GraphPane; }
        }

        #endregion

        public ApmCurvesPanel()
        {
            Logger.Instance.Trace("--ApmCurvesPanel");

            InitializeComponent();

            Logger.Instance.Trace("+-ApmCurvesPanel");
        }

        /// <summary>
        /// 标识是否在当前面板显示新窗口按钮
        /// </summary>
        public bool ShowNewWindowButton
        {
            get { return btnNewWindow.Visible; }
            set
            {
                // Leaves the layout alone when the visibility is unchanged, so setting the same
                // value twice cannot shift the track bar twice.
                if (btnNewWindow.Visible != value)
                {
                    btnNewWindow.Visible = value;
                    if (value)
                    {
                        // Shifts the track bar right of the 75-pixel button plus margins (84 - 3 =
                        // 81) and shrinks it by the same amount so its right edge stays put.
                        trkInterval.Left = 84;
                        trkInterval.Width -= 81;
                    }
                    else
                    {
                        // Undoes the shift: the track bar moves back to the left margin and gets
                        // its 81 pixels back.
                        trkInterval.Left = 3;
                        trkInterval.Width += 81;
                    }
                }
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            Logger.Instance.Trace("-+ApmCurvesPanel");

            base.OnLoad(e);
            // Brings the swatch in line with the shared setting, which may differ from the
            // designer's transparent default.
            lblBackground.BackColor = ClientSettings.ChartBackground;

            CreateGraph();
            displayingInterval = trkInterval.Value;
            ClientSettings.ChartBackgroundChanged += new EventHandler(ClientSettings_ChartBackgroundChanged);
            // Unsubscribes from the static settings event on dispose; otherwise the static event
            // keeps this panel alive and repaints a disposed control.
            this.Disposed += new EventHandler(ApmCurvesPanel_Disposed);

            Logger.Instance.Trace("++ApmCurvesPanel");
        }

        void ApmCurvesPanel_Disposed(object sender, EventArgs e)
        {
            // A new delegate for the same target and method compares equal, so this removes the
            // handler added in OnLoad.
            ClientSettings.ChartBackgroundChanged -= new EventHandler(ClientSettings_ChartBackgroundChanged);
        }

        void ClientSettings_ChartBackgroundChanged(object sender, EventArgs e)
        {
            lblBackground.BackColor = ClientSettings.ChartBackground;
            GraphPane.Chart.Fill = new Fill(ClientSettings.ChartBackground);
            graph.Invalidate();
        }

        private void CreateGraph()
        {
            // Turns off the built-in menu and zooming, and keeps point-value tooltips, which show
            // each point's Tag text from GetApmDescription.
            graph.IsShowContextMenu = false;
            graph.IsZoomOnMouseCenter = false;
            graph.IsEnableZoom = false;
            graph.IsShowPointValues = true;
            GraphPane.Title.Text = "APM曲线";
            GraphPane.XAxis.Title.Text = "时间";
            GraphPane.YAxis.Title.Text = "APM";
            // A date axis makes ZedGraph call ScaleFormat for labels; X values are milliseconds
            // from match start.
            GraphPane.XAxis.Type = AxisType.Date;
            GraphPane.XAxis.MajorGrid.IsVisible = true;
            GraphPane.XAxis.MajorGrid.Color = Color.LightGray;
            GraphPane.YAxis.MajorGrid.IsVisible = true;
            GraphPane.YAxis.MajorGrid.Color = Color.LightGray;
            GraphPane.Chart.Fill = new Fill(ClientSettings.ChartBackground);
            GraphPane.XAxis.ScaleFormatEvent += new Axis.ScaleFormatHandler(ScaleFormat);
        }

        /// <summary>
        /// Turns an axis value in milliseconds into a time label, for example 90000 becomes the
        /// TimeSpan 00:01:30 before formatting.
        /// </summary>
        private string ScaleFormat(GraphPane pane, Axis axis, double val, int index)
        {
            // The cast to int limits the axis to about 24.8 days, far beyond any match length.
            return ReplayHelper.TimeSpan2String(new TimeSpan(0, 0, 0, 0, (int)val));
        }

        protected override void ClearLastStatus()
        {
            // Guards against a missing pane before any curves are removed.
            if (GraphPane != null)
            {
                GraphPane.CurveList.Clear();
                graph.ContextMenuStrip = null;
                graph.Invalidate();
            }
        }

        protected override void ShowPlayersInfo()
        {
            // The context menu is attached only while curves exist; ClearLastStatus detaches it so
            // an empty chart cannot be copied.
            graph.ContextMenuStrip = menuContext;

            // Track bar seconds to milliseconds, e.g. 30 becomes 30000.
            int interval = trkInterval.Value * 1000;
            // X positions are integer milliseconds; each point adds the curve's Step to the
            // previous one.
            int x;
            ApmEntryList apmCure;
            PointPairList curve;
            PointPair pair;
            foreach (Player player in SelectedPlayers)
            {
                // Each point sits at the middle of its window: with 30 s smoothing the first point
                // is at 15000 ms, then advances by the curve's step.
                x = interval / 2;
                // Asks for a curve smoothed over the window in milliseconds, with PointsToGenerate
                // points, and reads the spacing between points from its Step.
                apmCure = player.GetTypedApmCurve(interval, PointsToGenerate);
                curve = new PointPairList();
                foreach (ApmEntry apm in apmCure)
                {
                    pair = new PointPair(x, apm.Apm);
                    pair.Tag = GetApmDescription(apm);
                    curve.Add(pair);
                    x += apmCure.Step;
                }

                // The curve colour comes from the name of the player's colour value, so that name
                // must match a known .NET colour name.
                graph.GraphPane.AddCurve(player.Name, curve, Color.FromName(player.Color.ToString()), SymbolType.Diamond);
                // Rescales the axes after each curve so the range covers every curve added so far.
                graph.AxisChange();
                graph.Invalidate();
            }
        }

        /// <summary>
        /// Builds the tooltip text for one point: one line per action type with its share of the
        /// window's APM. For example, with an APM of 120 and 30 of one type, that line shows
        /// 30*100/120 = 25%.
        /// </summary>
        private string GetApmDescription(ApmEntry apm)
        {
            // APM is the denominator for every action type's percentage.
            float total = apm.Apm;
            StringBuilder sb = new StringBuilder();
            foreach (ActionType t in ApmEntry.GetActionTypes())
            {
                // Guards division by zero on windows without actions; percentages are truncated,
                // so they may add up to less than 100.
                sb.AppendFormat("{0}:{1}%\r\n", ActionTypeString.GetActionType(t), total == 0 ? 0 : (int)(apm[t] * 100 / total));
            }

            // Drops the trailing "\r\n"; this assumes GetActionTypes returns at least one type, or
            // the length would go negative.
            sb.Length -= 2;

            return sb.ToString();
        }

        /// <summary>
        /// The base check covers the player and replay selection.
        /// </summary>
        protected override bool NeedRefresh()
        {
            // A change of smoothing alone also forces a redraw, even when the players and replay
            // are unchanged.
            return base.NeedRefresh() || displayingInterval != trkInterval.Value;
        }

        private void trkInterval_ValueChanged(object sender, EventArgs e)
        {
            lblMessage.Text = "平滑度:" + trkInterval.Value + "秒";
            // Calls the inherited refresh, which leads through NeedRefresh to a redraw at the new
            // smoothing.
            RefreshInfomation();
        }

        private void mnuCopy_Click(object sender, EventArgs e)
        {
            // Copies only while a replay is selected; the false argument suppresses ZedGraph's
            // copy confirmation message.
            if (SelectedReplay != null)
            {
                graph.Copy(false);
            }
        }

        private void btnNewWindow_Click(object sender, EventArgs e)
        {
            // Reuses one window while it is open and creates a new one once the user has closed
            // it.
            if (apmCurveForm == null || apmCurveForm.IsDisposed)
            {
                // A closed form is disposed, so a fresh one is created rather than showing a
                // disposed window.
                apmCurveForm = new ApmCurveForm();
            }

            apmCurveForm.Show();
        }

        private void lblBackground_Click(object sender, EventArgs e)
        {
            // The dialog opens on the current background colour.
            ColorDialog dialog = new ColorDialog();
            dialog.Color = ClientSettings.ChartBackground;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // Assigning the setting raises ChartBackgroundChanged, which repaints this panel
                // and every other subscribed one.
                ClientSettings.ChartBackground = dialog.Color;
            }
        }

        #region Dispose

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns the context menu and the tooltip.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Created in InitializeComponent and passed to the context menu and tooltip, so Dispose
        /// frees them with the panel.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblBackground = new System.Windows.Forms.Label();
            this.btnNewWindow = new System.Windows.Forms.Button();
            this.trkInterval = new ObvaLin.Client.CommonControls.TrackBarEx();
            this.lblMessage = new System.Windows.Forms.Label();
            this.graph = new ZedGraph.ZedGraphControl();
            this.menuContext = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkInterval)).BeginInit();
            this.menuContext.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblBackground);
            this.panel1.Controls.Add(this.btnNewWindow);
            this.panel1.Controls.Add(this.trkInterval);
            this.panel1.Controls.Add(this.lblMessage);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 278);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(493, 49);
            this.panel1.TabIndex = 8;
            // 
            // lblBackground
            // 
            this.lblBackground.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBackground.BackColor = System.Drawing.Color.Transparent;
            this.lblBackground.Location = new System.Drawing.Point(454, 13);
            this.lblBackground.Name = "lblBackground";
            this.lblBackground.Size = new System.Drawing.Size(24, 24);
            this.lblBackground.TabIndex = 7;
            this.toolTip1.SetToolTip(this.lblBackground, "选择背景颜色");
            this.lblBackground.Click += new System.EventHandler(this.lblBackground_Click);
            // 
            // btnNewWindow
            // 
            this.btnNewWindow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnNewWindow.Location = new System.Drawing.Point(3, 14);
            this.btnNewWindow.Name = "btnNewWindow";
            this.btnNewWindow.Size = new System.Drawing.Size(75, 23);
            this.btnNewWindow.TabIndex = 6;
            this.btnNewWindow.Text = "打开新窗口";
            this.btnNewWindow.UseVisualStyleBackColor = true;
            this.btnNewWindow.Click += new System.EventHandler(this.btnNewWindow_Click);
            // 
            // trkInterval
            // 
            this.trkInterval.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.trkInterval.LargeChange = 10;
            this.trkInterval.Location = new System.Drawing.Point(84, 7);
            this.trkInterval.Maximum = 120;
            this.trkInterval.Minimum = 5;
            this.trkInterval.Name = "trkInterval";
            this.trkInterval.Size = new System.Drawing.Size(287, 45);
            this.trkInterval.SmallChange = 5;
            this.trkInterval.TabIndex = 3;
            this.trkInterval.TickFrequency = 5;
            this.trkInterval.Value = 30;
            this.trkInterval.ValueChanged += new System.EventHandler(this.trkInterval_ValueChanged);
            // 
            // lblMessage
            // 
            this.lblMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMessage.AutoSize = true;
            this.lblMessage.Location = new System.Drawing.Point(377, 19);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(71, 12);
            this.lblMessage.TabIndex = 4;
            this.lblMessage.Text = "平滑度:30秒";
            // 
            // graph
            // 
            this.graph.ContextMenuStrip = this.menuContext;
            this.graph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graph.EditModifierKeys = System.Windows.Forms.Keys.None;
            this.graph.IsShowContextMenu = false;
            this.graph.IsShowCopyMessage = false;
            this.graph.Location = new System.Drawing.Point(0, 0);
            this.graph.Margin = new System.Windows.Forms.Padding(4);
            this.graph.Name = "graph";
            this.graph.ScrollGrace = 0;
            this.graph.ScrollMaxX = 0;
            this.graph.ScrollMaxY = 0;
            this.graph.ScrollMaxY2 = 0;
            this.graph.ScrollMinX = 0;
            this.graph.ScrollMinY = 0;
            this.graph.ScrollMinY2 = 0;
            this.graph.Size = new System.Drawing.Size(493, 278);
            this.graph.TabIndex = 9;
            // 
            // menuContext
            // 
            this.menuContext.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCopy});
            this.menuContext.Name = "menuContext";
            this.menuContext.Size = new System.Drawing.Size(137, 26);
            // 
            // mnuCopy
            // 
            this.mnuCopy.Image = global::ObvaLin.Client.Properties.Resources.copy;
            this.mnuCopy.Name = "mnuCopy";
            this.mnuCopy.Size = new System.Drawing.Size(136, 22);
            this.mnuCopy.Text = "复制图片(&C)";
            this.mnuCopy.Click += new System.EventHandler(this.mnuCopy_Click);
            // 
            // ApmCurvesPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.graph);
            this.Controls.Add(this.panel1);
            this.Name = "ApmCurvesPanel";
            this.Size = new System.Drawing.Size(493, 327);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkInterval)).EndInit();
            this.menuContext.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
