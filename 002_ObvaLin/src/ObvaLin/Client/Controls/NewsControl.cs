using System.Windows.Forms;
using ObvaLin.Client.CommonControls;

namespace ObvaLin.Client.Controls
{
    /// <summary>
    /// Foot of the main window's right column: links to the help pages.
    /// </summary>
    internal class NewsControl : UserControl
    {
        private GroupBox groupBox1;
        private LinkedLabel lnkFaq;

        public NewsControl()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lnkFaq = new ObvaLin.Client.CommonControls.LinkedLabel();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lnkFaq);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(305, 72);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "帮助";
            // 
            // lnkFaq
            // 
            this.lnkFaq.AutoSize = true;
            this.lnkFaq.Location = new System.Drawing.Point(12, 24);
            this.lnkFaq.Name = "lnkFaq";
            this.lnkFaq.TabIndex = 0;
            this.lnkFaq.Text = "常见问题";
            this.lnkFaq.Url = "http://www.helpsite.example/home/faq.replay";
            // 
            // NewsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "NewsControl";
            this.Size = new System.Drawing.Size(305, 72);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
