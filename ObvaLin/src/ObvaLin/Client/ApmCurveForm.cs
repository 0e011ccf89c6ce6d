/*
 * Shows the APM curves panel filling the whole window. The constructor builds the controls and
 * then sets the window icon. OnLoad later hides the panel's new-window button, which the designer
 * code had turned on.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObvaLin.Components.Models;
using ObvaLin.Components;
using ObvaLin.Client.Properties;
using ZedGraph;
namespace ObvaLin.Client {
    public class ApmCurveForm : Form {
        private ObvaLin.Client.RepInfoDisplay.ApmCurvesPanel apmCurvesPanel1;
        /// <summary>
        /// 构造函数
        /// </summary>
        public ApmCurveForm() {
            this.InitializeComponent();
            this.Icon = Resources.chart;
        }
        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);

            // This runs after InitializeComponent has set ShowNewWindowButton to true, so this
            // later value is the one that takes effect.
            this.apmCurvesPanel1.ShowNewWindowButton = false;
        }

        #region Visual Studio Generated Code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // InitializeComponent never assigns components, so it stays null and only the base
            // disposal runs.
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.apmCurvesPanel1 = new ObvaLin.Client.RepInfoDisplay.ApmCurvesPanel();
            this.SuspendLayout();
            // 
            // apmCurvesPanel1
            // 
            this.apmCurvesPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.apmCurvesPanel1.Location = new System.Drawing.Point(0, 0);
            this.apmCurvesPanel1.Name = "apmCurvesPanel1";
            this.apmCurvesPanel1.ShowNewWindowButton = true;
            this.apmCurvesPanel1.Size = new System.Drawing.Size(742, 516);
            this.apmCurvesPanel1.TabIndex = 0;
            // 
            // ApmCurveForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(742, 516);
            this.Controls.Add(this.apmCurvesPanel1);
            this.Name = "ApmCurveForm";
            this.Text = "APM 曲线";
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

        private System.ComponentModel.IContainer components = null;
    }
}
