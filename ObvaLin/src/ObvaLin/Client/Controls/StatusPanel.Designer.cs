namespace ObvaLin.Client.Controls
{
    partial class StatusPanel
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

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnCancel = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbRestoreVersion = new System.Windows.Forms.ComboBox();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblNetwork = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblOfficialMap = new System.Windows.Forms.Label();
            this.lblMap = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Enabled = false;
            this.btnCancel.Location = new System.Drawing.Point(250, 85);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(44, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.Location = new System.Drawing.Point(62, 85);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(182, 23);
            this.progressBar1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(158, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "退出时";
            // 
            // cmbRestoreVersion
            // 
            this.cmbRestoreVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbRestoreVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRestoreVersion.FormattingEnabled = true;
            this.cmbRestoreVersion.Location = new System.Drawing.Point(205, 11);
            this.cmbRestoreVersion.Name = "cmbRestoreVersion";
            this.cmbRestoreVersion.Size = new System.Drawing.Size(89, 20);
            this.cmbRestoreVersion.TabIndex = 3;
            this.cmbRestoreVersion.SelectedIndexChanged += new System.EventHandler(this.cmbRestoreVersion_SelectedIndexChanged);
            // 
            // lblVersion
            // 
            this.lblVersion.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblVersion.Location = new System.Drawing.Point(6, 12);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(50, 16);
            this.lblVersion.TabIndex = 0;
            this.lblVersion.Text = "版本";
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNetwork
            // 
            this.lblNetwork.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblNetwork.Location = new System.Drawing.Point(6, 88);
            this.lblNetwork.Name = "lblNetwork";
            this.lblNetwork.Size = new System.Drawing.Size(50, 16);
            this.lblNetwork.TabIndex = 2;
            this.lblNetwork.Text = "网络";
            this.lblNetwork.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnCancel);
            this.groupBox1.Controls.Add(this.lblOfficialMap);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.progressBar1);
            this.groupBox1.Controls.Add(this.cmbRestoreVersion);
            this.groupBox1.Controls.Add(this.lblVersion);
            this.groupBox1.Controls.Add(this.lblNetwork);
            this.groupBox1.Controls.Add(this.lblMap);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(300, 114);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            // 
            // lblOfficialMap
            // 
            this.lblOfficialMap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOfficialMap.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblOfficialMap.Location = new System.Drawing.Point(184, 47);
            this.lblOfficialMap.Name = "lblOfficialMap";
            this.lblOfficialMap.Size = new System.Drawing.Size(110, 24);
            this.lblOfficialMap.TabIndex = 5;
            this.lblOfficialMap.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMap
            // 
            this.lblMap.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblMap.Location = new System.Drawing.Point(6, 51);
            this.lblMap.Name = "lblMap";
            this.lblMap.Size = new System.Drawing.Size(50, 16);
            this.lblMap.TabIndex = 1;
            this.lblMap.Text = "地图";
            this.lblMap.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // StatusPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "StatusPanel";
            this.Size = new System.Drawing.Size(300, 114);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbRestoreVersion;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblNetwork;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblMap;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lblOfficialMap;
    }
}
