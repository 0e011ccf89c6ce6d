/*
 * Edits four note keys on a private copy of a replay's custom data and writes them back into that
 * copy whenever CustomData is read. Values that don't parse are left out of the controls, and a
 * rating outside the spinner's range is clamped.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ObvaLin.Client.Dialogs
{
    /// <summary>
    /// Edits a replay's notes: the custom data "Event", "Rating", "Date" and "Tags" (comma
    /// separated) that the lists show and the search filters on. Other custom data is kept.
    /// </summary>
    public class NoteReplayForm : Form
    {
        private Dictionary<string, string> customData;

        public NoteReplayForm(Dictionary<string, string> customData)
        {
            InitializeComponent();
            // The dictionary is copied, so the caller's own dictionary is not changed unless the
            // caller adopts the returned one.
            this.customData = new Dictionary<string, string>(customData);
            string s;
            int rating;
            DateTime date = DateTime.Today;
            if (customData.TryGetValue("Event", out s)) txtEvent.Text = s;
            if (customData.TryGetValue("Rating", out s) && int.TryParse(s, out rating))
                numRating.Value = Math.Max(numRating.Minimum, Math.Min(numRating.Maximum, rating));
            // The date is applied and the box checked only when the text parses; otherwise the
            // picker stays unchecked.
            bool hasDate = customData.TryGetValue("Date", out s) && DateTime.TryParse(s, out date);
            if (hasDate) dtpDate.Value = date;
            dtpDate.Checked = hasDate;
            if (customData.TryGetValue("Tags", out s)) txtTags.Text = s;
        }

        /// <summary>
        /// The replay's custom data with the notes as edited; a cleared field gives an empty value.
        /// </summary>
        public Dictionary<string, string> CustomData
        {
            get
            {
                // Each read overwrites the four keys in the same stored copy and returns that same
                // instance.
                customData["Event"] = txtEvent.Text.Trim();
                customData["Rating"] = ((int)numRating.Value).ToString();
                customData["Date"] = dtpDate.Checked ? dtpDate.Value.ToString("yyyy-MM-dd") : string.Empty;
                // Splits on ASCII comma, fullwidth comma and space and drops empty parts, so "a,
                // b，c" becomes "a,b,c".
                customData["Tags"] = string.Join(",", txtTags.Text.Split(new char[] { ',', '，', ' ' }, StringSplitOptions.RemoveEmptyEntries));
                return customData;
            }
        }

        private void InitializeComponent()
        {
            this.lblEvent = new Label();
            this.txtEvent = new TextBox();
            this.lblRating = new Label();
            this.numRating = new NumericUpDown();
            this.lblDate = new Label();
            this.dtpDate = new DateTimePicker();
            this.lblTags = new Label();
            this.txtTags = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.numRating)).BeginInit();
            this.SuspendLayout();
            // 
            // lblEvent
            // 
            this.lblEvent.AutoSize = true;
            this.lblEvent.Location = new System.Drawing.Point(12, 15);
            this.lblEvent.Name = "lblEvent";
            this.lblEvent.Text = "赛事:";
            // 
            // txtEvent
            // 
            this.txtEvent.Location = new System.Drawing.Point(65, 12);
            this.txtEvent.Name = "txtEvent";
            this.txtEvent.Size = new System.Drawing.Size(255, 21);
            this.txtEvent.TabIndex = 0;
            // 
            // lblRating
            // 
            this.lblRating.AutoSize = true;
            this.lblRating.Location = new System.Drawing.Point(12, 42);
            this.lblRating.Name = "lblRating";
            this.lblRating.Text = "评分:";
            // 
            // numRating
            // 
            this.numRating.Location = new System.Drawing.Point(65, 39);
            this.numRating.Maximum = new decimal(10);
            this.numRating.Name = "numRating";
            this.numRating.Size = new System.Drawing.Size(60, 21);
            this.numRating.TabIndex = 1;
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(12, 69);
            this.lblDate.Name = "lblDate";
            this.lblDate.Text = "日期:";
            // 
            // dtpDate
            // 
            this.dtpDate.Format = DateTimePickerFormat.Short;
            this.dtpDate.Location = new System.Drawing.Point(65, 66);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.ShowCheckBox = true;
            this.dtpDate.Size = new System.Drawing.Size(130, 21);
            this.dtpDate.TabIndex = 2;
            // 
            // lblTags
            // 
            this.lblTags.AutoSize = true;
            this.lblTags.Location = new System.Drawing.Point(12, 96);
            this.lblTags.Name = "lblTags";
            this.lblTags.Text = "标签:";
            // 
            // txtTags
            // 
            this.txtTags.Location = new System.Drawing.Point(65, 93);
            this.txtTags.Name = "txtTags";
            this.txtTags.Size = new System.Drawing.Size(255, 21);
            this.txtTags.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(164, 128);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(245, 128);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // NoteReplayForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(332, 163);
            this.Controls.Add(this.lblEvent);
            this.Controls.Add(this.txtEvent);
            this.Controls.Add(this.lblRating);
            this.Controls.Add(this.numRating);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.dtpDate);
            this.Controls.Add(this.lblTags);
            this.Controls.Add(this.txtTags);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NoteReplayForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "注释录像";
            ((System.ComponentModel.ISupportInitialize)(this.numRating)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label lblEvent;
        private TextBox txtEvent;
        private Label lblRating;
        private NumericUpDown numRating;
        private Label lblDate;
        private DateTimePicker dtpDate;
        private Label lblTags;
        private TextBox txtTags;
        private Button btnOK;
        private Button btnCancel;
    }
}
