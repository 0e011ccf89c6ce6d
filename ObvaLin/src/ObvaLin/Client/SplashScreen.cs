/*
 * Shows a splash form that fades in, displays status text and a progress bar, then fades out and
 * records how long loading took. ShowSplashScreen creates the single instance. Each SetStatus call
 * stores the text and, by default, records the elapsed time as a milestone and moves the bar's
 * target to the next fraction saved by the last run. Every 50 ms the timer fades the form in,
 * moves the drawn fraction toward the target by a saved per-tick step and estimates the seconds
 * left. CloseForm makes the fade reverse. Once the form is fully transparent, StoreIncrements
 * saves each milestone's share of the total time and the per-tick step for the next launch.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Threading;

namespace ObvaLin.Client
{
    /// <summary>
    /// Splash form shown on the main thread; its progress bar is paced by the fractions and per-tick
    /// step saved at the end of the previous start-up.
    /// </summary>
    public class SplashScreen : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblLoading;
        private const int TIMER_INTERVAL = 50;        // In milliseconds
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lblTimeRemaining;
        private System.Windows.Forms.Panel pnlStatus;
        private System.ComponentModel.IContainer components = null;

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
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblLoading = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lblTimeRemaining = new System.Windows.Forms.Label();
            this.pnlStatus = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // lblVersion
            // 
            this.lblVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVersion.AutoSize = true;
            this.lblVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblVersion.Font = new System.Drawing.Font("宋体", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblVersion.Location = new System.Drawing.Point(92, 160);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(149, 11);
            this.lblVersion.TabIndex = 1;
            this.lblVersion.Text = "ObvaLin 1.4.2888.10987";
            // 
            // lblLoading
            // 
            this.lblLoading.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblLoading.AutoSize = true;
            this.lblLoading.BackColor = System.Drawing.Color.Transparent;
            this.lblLoading.Font = new System.Drawing.Font("宋体", 10F);
            this.lblLoading.Location = new System.Drawing.Point(29, 120);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(77, 14);
            this.lblLoading.TabIndex = 2;
            this.lblLoading.Text = "Loading...";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lblTimeRemaining
            // 
            this.lblTimeRemaining.AutoSize = true;
            this.lblTimeRemaining.Location = new System.Drawing.Point(30, 146);
            this.lblTimeRemaining.Name = "lblTimeRemaining";
            this.lblTimeRemaining.Size = new System.Drawing.Size(0, 12);
            this.lblTimeRemaining.TabIndex = 3;
            // 
            // pnlStatus
            // 
            this.pnlStatus.BackColor = System.Drawing.Color.Transparent;
            this.pnlStatus.Location = new System.Drawing.Point(32, 94);
            this.pnlStatus.Name = "pnlStatus";
            this.pnlStatus.Size = new System.Drawing.Size(204, 13);
            this.pnlStatus.TabIndex = 4;
            this.pnlStatus.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlStatus_Paint);
            // 
            // SplashScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::ObvaLin.Client.Properties.Resources.splash;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(261, 181);
            this.ControlBox = false;
            this.Controls.Add(this.pnlStatus);
            this.Controls.Add(this.lblTimeRemaining);
            this.Controls.Add(this.lblLoading);
            this.Controls.Add(this.lblVersion);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SplashScreen";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SplashScreen";
            this.DoubleClick += new System.EventHandler(this.SplashScreen_DoubleClick);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Opacity changes per 50 ms tick: fading in by 0.05 takes 20 ticks (about 1 s), and fading
        /// out by 0.08 takes about 13.
        /// </summary>
        private double m_dblOpacityIncrement = 0.05;
        private double m_dblOpacityDecrement = 0.08;
        /// <summary>
        /// The fraction the bar is heading toward; m_dblLastCompletionFraction is the fraction
        /// currently drawn.
        /// </summary>
        private double m_dblCompletionFraction = 0.0;
        private double m_dblLastCompletionFraction = 0.0;
        /// <summary>
        /// This default is replaced by the saved step when the first reference is recorded.
        /// </summary>
        private double m_dblPBIncrementPerTimerInterval = 0.015;

        // This is the Singleton instance of the splash screen
        private static SplashScreen ms_frmSplash = null;

        /// <summary>
        /// Static so that status text set before the form exists is still shown on its first tick.
        /// </summary>
        private static string ms_sStatus = "";

        // Painting variables
        private Rectangle m_rProgress;

        // Used to calculate dynamic loading time by sampling past intervals
        private bool m_bDTSet = false;
        private DateTime m_dtStart;
        private List<double> m_alPreviousCompletionFraction = null;
        /// <summary>
        /// Saved entry 0 is the fraction of the first reference, taken at roughly zero elapsed
        /// time, so the first target is read from index 1.
        /// </summary>
        private int m_iIndex = 1;
        /// <summary>
        /// True when no fractions were saved; the bar and the time estimate then stay hidden for
        /// the whole run.
        /// </summary>
        private bool m_bFirstLaunch = false;

        // Used to store multiple runs
        private int m_iActualTicks = 0;
        /// <summary>
        /// Elapsed milliseconds at each reference, in call order.
        /// </summary>
        private List<double> m_alActualTimes = new List<double>();

        public SplashScreen()
        {
            //
            // This call is required by the Windows.Forms Designer.
            //
            InitializeComponent();
            // The form starts fully transparent, and timer ticks fade it in.
            Opacity = 0.0;
            lblVersion.Text = String.Format("ObvaLin {0}", System.Reflection.Assembly.GetExecutingAssembly().GetName().Version);
            // This static setting turns off the cross-thread check for every control in the
            // process, not just this form.
            Control.CheckForIllegalCrossThreadCalls = false;
            timer1.Interval = TIMER_INTERVAL;
            timer1.Start();
        }

        /// <summary>
        /// brings the splash screen up on the calling thread
        /// </summary>
        public static void ShowSplashScreen()
        {
            // Make sure it's only launched once.
            if (ms_frmSplash != null)
                return;
            // Shown on the calling thread and painted when its messages are pumped: under Mono,
            // two threads drawing text at once crash libgdiplus.
            ShowForm();
        }

        private static void ShowForm()
        {
            ms_frmSplash = new SplashScreen();
            ms_frmSplash.Show();
        }

        /// <summary>
        /// immediately updates the ms_frmSplash and the time remaining text.
        /// </summary>
        public static void SetStatus(string newStatus)
        {
            SetStatus(newStatus, true);
        }

        /// <summary>
        /// immediately updates the ms_frmSplash and the time remaining text.
        /// </summary>
        public static void SetStatus(string newStatus, bool setReference)
        {
            SplashScreen.ms_sStatus = newStatus;
            if (ms_frmSplash == null)
                return;
            if (setReference)
                ms_frmSplash.SetReferenceInternal();
            // Pumps messages so that timer ticks and painting run while the caller's start-up work
            // holds this thread.
            Application.DoEvents();
        }

        /// <summary>
        /// The first call starts the clock and loads the saved pacing. Every call adds a timing and
        /// moves the target forward. Because m_iIndex starts at 1 and only grows, once the saved
        /// fractions run out, or none exist, the target becomes 1.
        /// </summary>
        private void SetReferenceInternal()
        {
            if (!m_bDTSet)
            {
                m_dtStart = DateTime.Now;
                m_bDTSet = true;
                ReadIncrements();
            }
            double dblElapsedTime = ElapsedMilliSeconds();
            m_alActualTimes.Add(dblElapsedTime);
            m_dblLastCompletionFraction = m_dblCompletionFraction;
            if (m_alPreviousCompletionFraction != null && m_iIndex < m_alPreviousCompletionFraction.Count)
                m_dblCompletionFraction = (m_alPreviousCompletionFraction[m_iIndex++]);
            else
                m_dblCompletionFraction = ((m_iIndex > 0) ? 1 : 0);
        }

        // Just read what you stored...
        private void ReadIncrements()
        {
            m_dblPBIncrementPerTimerInterval = DAL.ClientSettings.SplashIcrement;
            string strPrevious = DAL.ClientSettings.SplashPercentages;
            if (!(string.IsNullOrEmpty(strPrevious)))
            {
                // Split() splits on whitespace. The trailing space written by StoreIncrements
                // leaves an empty last part, which fails to parse and becomes 1: "0 0.35 0.8 "
                // gives 0, 0.35, 0.8, 1.
                string[] astrParts = strPrevious.Split();
                // Once the split has result in an array, transfer the results to
                // the fraction... I know this is a bit silly, but it's the safest way
                // that I can think of...
                m_alPreviousCompletionFraction = new List<double>();
                double fraction = 0.0;
                for (int i = 0; i < astrParts.Length; i++)
                {
                    if (double.TryParse(astrParts[i], System.Globalization.NumberStyles.Float, System.Globalization.NumberFormatInfo.InvariantInfo, out fraction))
                        m_alPreviousCompletionFraction.Add(fraction);
                    else
                        m_alPreviousCompletionFraction.Add(1);
                }
            }
            else
            {
                // The time label is blanked on a first launch.
                m_bFirstLaunch = true;
                lblTimeRemaining.Text = "";
            }
        }

        private double ElapsedMilliSeconds()
        {
            TimeSpan ts = DateTime.Now - m_dtStart;
            return ts.TotalMilliseconds;
        }

        private void timer1_Tick(System.Object sender, System.EventArgs e)
        {
            lblLoading.Text = SplashScreen.ms_sStatus;

            if (m_dblOpacityIncrement > 0)
            {
                // Ticks are counted only until CloseForm starts the fade-out; their inverse
                // becomes the next run's step, so the bar fills in that many ticks.
                m_iActualTicks++;
                if (this.Opacity < 1)
                    this.Opacity += m_dblOpacityIncrement;
            }
            else
            {
                // Fade out until transparent, then save timings and close.
                if (this.Opacity > 0)
                    this.Opacity += m_dblOpacityIncrement;
                else
                {
                    // Make sure we capture...
                    StoreIncrements();
                    // The timings are stored before the form closes.
                    this.Close();
                }
            }

            // Make sure we don't update while we close
            if (!m_bFirstLaunch && m_dblLastCompletionFraction < m_dblCompletionFraction)
            {
                // Communicate to the user that we're loading...
                m_dblLastCompletionFraction += m_dblPBIncrementPerTimerInterval;

                // For example, the 204 px panel at fraction 0.5 is filled 102 px wide.
                Int32 iWidth = (int)Math.Floor(pnlStatus.ClientRectangle.Width * m_dblLastCompletionFraction);
                Int32 iHeight = pnlStatus.ClientRectangle.Height;
                Int32 X = pnlStatus.ClientRectangle.X;
                Int32 Y = pnlStatus.ClientRectangle.Y;

                // Avoid flicker.
                if (iWidth > 0 && iHeight > 0)
                {
                    m_rProgress = new Rectangle(X, Y, iWidth, iHeight);
                    pnlStatus.Invalidate(m_rProgress);
                    // The division by 1000 is integer division on the milliseconds: at fraction
                    // 0.4 with step 0.015, 40 ticks remain, which is 2000 ms, giving 2 + 1 = 3
                    // seconds.
                    int secondsRemaining = 1 + (int)(TIMER_INTERVAL * ((1.0 - m_dblLastCompletionFraction) / m_dblPBIncrementPerTimerInterval)) / 1000;
                    if (secondsRemaining == 1)
                        lblTimeRemaining.Text = string.Format("剩余1秒");
                    else
                        lblTimeRemaining.Text = string.Format("剩余{0}秒", secondsRemaining);
                }
            }
        }

        /// <summary>
        /// Each reference time is divided by the total time up to the end of the fade-out and
        /// written in invariant "0.####" form, separated by spaces: references at 0, 700 and 1600
        /// ms out of 2000 ms give "0 0.35 0.8 ".
        /// </summary>
        private void StoreIncrements()
        {
            // Get a %
            string strIncrements = "";
            double dblElapsedTime = ElapsedMilliSeconds();
            for (int i = 0; i < m_alActualTimes.Count; i++)
                strIncrements += (m_alActualTimes[i] / dblElapsedTime).ToString("0.####", System.Globalization.NumberFormatInfo.InvariantInfo) + " ";
            DAL.ClientSettings.SplashPercentages = strIncrements;
            m_dblPBIncrementPerTimerInterval = 1.0 / m_iActualTicks;
            DAL.ClientSettings.SplashIcrement = m_dblPBIncrementPerTimerInterval;
        }

        private void pnlStatus_Paint(System.Object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Avoid flicker while the form is loading.
            if (!m_bFirstLaunch && e.ClipRectangle.Width > 0 && m_rProgress.Width > 0 && m_iActualTicks > 1)
            {
                // A horizontal gradient from dark blue to light blue across the filled width.
                System.Drawing.Drawing2D.LinearGradientBrush lgb = new System.Drawing.Drawing2D.LinearGradientBrush(m_rProgress, Color.FromArgb(58, 96, 151), Color.FromArgb(181, 237, 254), System.Drawing.Drawing2D.LinearGradientMode.Horizontal);
                e.Graphics.FillRectangle(lgb, m_rProgress);
            }
        }

        public static void CloseForm()
        {
            if (ms_frmSplash != null && !ms_frmSplash.IsDisposed)
            {
                // Make it start going away
                ms_frmSplash.m_dblOpacityIncrement = -ms_frmSplash.m_dblOpacityDecrement;
            }
            // Clean up
            ms_frmSplash = null;
        }

        private void SplashScreen_DoubleClick(object sender, EventArgs e)
        {
            // A double-click starts the same fade-out as CloseForm.
            CloseForm();
        }

    }
}
