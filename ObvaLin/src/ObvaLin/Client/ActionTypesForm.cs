/*
 * Shows the action types panel alone in its own window, docked to fill the form. The panel's
 * new-window button is hidden on load, and the window icon is built from the bar resource bitmap.
 */
using System;
using System.Windows.Forms;
using ObvaLin.Client.Properties;

namespace ObvaLin.Client {
    /// <summary>
    /// A window holding only the action types panel, docked to fill its client area.
    /// </summary>
    public class ActionTypesForm : Form {
        private ObvaLin.Client.RepInfoDisplay.ActionTypesPanel actionTypesPanel1;

        public ActionTypesForm() {
            this.InitializeComponent();
            // The icon is created from the bitmap's HICON handle.
            this.Icon = System.Drawing.Icon.FromHandle(Resources.bar.GetHicon());
        }

        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            // Already in its own window, so the panel's new-window button is hidden.
            this.actionTypesPanel1.ShowNewWindowButton = false;
        }

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.actionTypesPanel1 = new ObvaLin.Client.RepInfoDisplay.ActionTypesPanel();
            this.SuspendLayout();
            // 
            // actionTypesPanel1
            // 
            this.actionTypesPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.actionTypesPanel1.Location = new System.Drawing.Point(0, 0);
            this.actionTypesPanel1.Name = "actionTypesPanel1";
            this.actionTypesPanel1.Size = new System.Drawing.Size(742, 516);
            this.actionTypesPanel1.TabIndex = 0;
            // 
            // ActionTypesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(742, 516);
            this.Controls.Add(this.actionTypesPanel1);
            this.Name = "ActionTypesForm";
            this.Text = "操作比例";
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
    }
}
