/*
 * Shows the selected replay as text and a minimap. ClearLastStatus empties both; ShowReplayInfo
 * fills the label line by line and asks GetMiniMap for the picture. GetMiniMap falls back to the
 * nomap resource on any failure.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Obmevia.BlpConvert;
using ObvaLin.Components.Interfaces;
using ObvaLin.Components.Models;
using ObvaLin.Components.Parsers;

namespace ObvaLin.Client.RepInfoDisplay
{
    /// <summary>
    /// Right column of the main window: a few facts about the selected replay (map, version,
    /// length, players by team) above the map's minimap.
    /// </summary>
    internal class BasicInfoPanel : ReplayInfomationPanel
    {
        private PictureBox picMap;
        private Label lblInfo;

        public BasicInfoPanel()
        {
            // These trace lines mark the start and end of building the controls.
            Logger.Instance.Trace("--BasicInfoPanel");
            InitializeComponent();
            Logger.Instance.Trace("+-BasicInfoPanel");
        }

        protected override void ClearLastStatus()
        {
            // The image is taken off the box before it is disposed, and an image equal to the
            // nomap resource is not disposed.
            Image old = picMap.Image;
            picMap.Image = null;
            if (old != null && old != Properties.Resources.nomap) old.Dispose();
            lblInfo.Text = string.Empty;
        }

        protected override void ShowReplayInfo()
        {
            picMap.Image = GetMiniMap(SelectedReplay.MapKey);

            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("地图: {0}\r\n", SelectedReplay.MapKey.GetName());
            // Version is printed after "1.", so a Version of 26 shows as "1.26".
            sb.AppendFormat("版本: 1.{0}\r\n", SelectedReplay.Version);
            sb.AppendFormat("长度: {0}\r\n", ReplayHelper.TimeSpan2String(SelectedReplay.GameLength));
            foreach (Team team in SelectedReplay.Teams)
            {
                // Observer teams are left out. Every other team gets one line of its players, each
                // name followed by its short race in brackets.
                if (team.IsObserver) continue;
                sb.AppendFormat("队伍{0}:", team.TeamNo);
                foreach (Player p in team.Players)
                {
                    sb.AppendFormat(" {0}({1})", p.Name, p.GetShortRace());
                }
                sb.Append("\r\n");
            }
            lblInfo.Text = sb.ToString();
        }

        /// <summary>
        /// The map found for the key gives the minimap, BLP data is decoded; a map without one, or
        /// one that fails to load, shows Resources.nomap.
        /// </summary>
        private static Image GetMiniMap(MapKey key)
        {
            try
            {
                // Any exception while finding the map, reading its data or decoding BLP is logged
                // and ends in the placeholder.
                MiniImageData data = MapItemDataResolver.FindMap(key).GetMiniImageData();
                if (data != null)
                {
                    // A ready image is used first; raw data is decoded only when it is marked as
                    // BLP.
                    if (data.Image != null) return data.Image;
                    if (data.IsBlp && data.Data != null)
                    {
                        using (MemoryStream stream = new MemoryStream(data.Data))
                        {
                            return BlpConverter.GetImageFromBlpFile(stream);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Exception(ex);
            }
            return Properties.Resources.nomap;
        }

        private void InitializeComponent()
        {
            this.picMap = new System.Windows.Forms.PictureBox();
            this.lblInfo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picMap)).BeginInit();
            this.SuspendLayout();
            // 
            // picMap
            // 
            this.picMap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picMap.Location = new System.Drawing.Point(0, 0);
            this.picMap.Name = "picMap";
            this.picMap.Size = new System.Drawing.Size(305, 128);
            this.picMap.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picMap.TabIndex = 0;
            this.picMap.TabStop = false;
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblInfo.Location = new System.Drawing.Point(0, 0);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Padding = new System.Windows.Forms.Padding(3);
            this.lblInfo.Size = new System.Drawing.Size(305, 71);
            this.lblInfo.TabIndex = 1;
            // 
            // BasicInfoPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.picMap);
            this.Controls.Add(this.lblInfo);
            this.Name = "BasicInfoPanel";
            this.Size = new System.Drawing.Size(305, 199);
            ((System.ComponentModel.ISupportInitialize)(this.picMap)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
