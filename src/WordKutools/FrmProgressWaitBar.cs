/*
 * Progress window bound to a BackgroundWorker. The constructor subscribes to the worker's progress
 * and completion events; each reported value is clamped into the bar's range, and the window
 * closes itself when the worker completes. The Cancel button requests cancellation and then
 * disables itself; the work method must check CancellationPending to stop.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace WordKutools
{
    /// <summary>
    /// 后台任务的进度窗口：跟随 BackgroundWorker 的进度（报告的是已完成的个数，不是百分比），
    /// 任务结束时自行关闭，取消按钮请求取消（调用方轮询 CancellationPending）。
    /// </summary>
    public class FrmProgressWaitBar : Form
    {
        public ProgressBar pgBar;
        private Button btnCancel;
        private BackgroundWorker m_Worker;

        public FrmProgressWaitBar(BackgroundWorker xWorker)
        {
            InitializeComponent();
            Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_KutoolsCaption");
            btnCancel.Text = LanguageXML.g_LanguageXML.GetLanguageByName("buttonCancel");
            m_Worker = xWorker;
            m_Worker.ProgressChanged += Worker_ProgressChanged;
            m_Worker.RunWorkerCompleted += Worker_RunWorkerCompleted;
        }

        private void InitializeComponent()
        {
            this.pgBar = new System.Windows.Forms.ProgressBar();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // pgBar
            // 
            this.pgBar.Location = new System.Drawing.Point(12, 12);
            this.pgBar.Name = "pgBar";
            this.pgBar.Size = new System.Drawing.Size(300, 20);
            this.pgBar.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(237, 42);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmProgressWaitBar
            // 
            this.ClientSize = new System.Drawing.Size(324, 75);
            this.Controls.Add(this.pgBar);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmProgressWaitBar";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        private void Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (pgBar.Style != ProgressBarStyle.Marquee)
            {
                // Clamping avoids ProgressBar's out-of-range exception. For example, with Maximum
                // 10 a report of 12 shows 10; Marquee bars ignore reports.
                pgBar.Value = Math.Max(pgBar.Minimum, Math.Min(pgBar.Maximum, e.ProgressPercentage));
            }
        }

        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Unsubscribing keeps a worker that is reused later from calling into this closed
            // form.
            m_Worker.ProgressChanged -= Worker_ProgressChanged;
            m_Worker.RunWorkerCompleted -= Worker_RunWorkerCompleted;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The IsBusy check means a click after the work has finished sends no cancellation
            // request.
            if (m_Worker.IsBusy)
            {
                m_Worker.CancelAsync();
                btnCancel.Enabled = false;
            }
        }
    }
}
