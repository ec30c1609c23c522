/*
 * A modal progress form that starts an IBackWork on a BackgroundWorker when it loads and mirrors
 * reported progress in its bar and label. The worker thread reaches the UI only through
 * ReportProgress or Invoke, because WinForms controls must be touched on the UI thread. When the
 * work ends, the completion handler shows a done, cancelled or error text and sets finishWork so a
 * click can close the form. It also starts a one-second timer that closes the form after a short
 * countdown.
 */
using Newtonsoft.Json;
using GalmeDor;
using EvroRel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace BrabeLia
{
    public class SmmProcShow : Form
    {
        private BackgroundWorker backgroundWorker;
        private IBackWork myBackWork;

        private Timer timer;
        /// <summary>
        /// Countdown start value. Successive ticks show 3, 2 and 1, and the fourth tick closes the
        /// form, about four seconds after completion.
        /// </summary>
        private int second = 3;
        /// <summary>
        /// Set only after the work ends; until then a click on the form is ignored.
        /// </summary>
        private bool finishWork;

        private IContainer components;
        private Label lbWorking;
        private ProgressBar progressBar1;

        /// <summary>
        /// A private look-and-feel with its own skin, passed to the message boxes here so their
        /// style leaves the application default untouched.
        /// </summary>
        private DevExpress.LookAndFeel.UserLookAndFeel lookAndFeel = new DevExpress.LookAndFeel.UserLookAndFeel(DevExpress.LookAndFeel.UserLookAndFeel.Default);

        public SmmProcShow(IBackWork bgCmd)
        {
            InitializeComponent();
            myBackWork = bgCmd;
            lookAndFeel.UseDefaultLookAndFeel = false;
            lookAndFeel.SetSkinStyle("Office 2007 Blue");
        }

        private void OnLoad(object sender, EventArgs e)
        {
            this.StartBackgroundWorker();
        }

        private void StartBackgroundWorker()
        {
            backgroundWorker = new BackgroundWorker();
            backgroundWorker.WorkerReportsProgress = true;
            backgroundWorker.WorkerSupportsCancellation = true;
            backgroundWorker.DoWork += OnBackgroundWorkerDoWork;
            backgroundWorker.ProgressChanged += OnBackgroundWorkerProgressChanged;
            backgroundWorker.RunWorkerCompleted += OnBackgroundWorkerCompleted;
            backgroundWorker.RunWorkerAsync();
        }

        private void OnBackgroundWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {

                    // The error case shows the full exception text, stack trace included.
                    lbWorking.Text = e.Error.ToString();
                    LogUtil.Error("ProgressShow", "处理错误" + e.Error?.ToString());
                }

                else if (!e.Cancelled)
                {
                    lbWorking.Text = TranslateStatusText(Lang.DONE_LOW);
                    LogUtil.Info("ProgressShow", "处理完成");
                }
                else
                {
                    lbWorking.Text = TranslateStatusText(Lang.CANCEL_LOW);
                    LogUtil.Info("ProgressShow", "处理被取消");
                }
            }
            catch (Exception ex)
            {
                LogUtil.Error("ProgressShow", "处理完成后发生异常" + ex.Message);
            }
            finally
            {
                // Placed in finally so the countdown starts and finishWork is set even if updating
                // the label throws.
                finishWork = true;
                this.timer = new Timer();
                this.timer.Interval = 1000;
                this.timer.Tick += this.OnTimerTick;
                this.timer.Start();
            }

        }

        private string TranslateStatusText(string str)
        {
            // Text is mapped only for Chinese. Other languages, and any text that is not one of
            // the three constants, come back unchanged.
            if (Basis.EVRIVOBaseLang.Lang.IsChinese())
            {
                var lowered = str.ToLower();
                switch (lowered)
                {
                    case Lang.DONE_LOW:
                        return Lang.DONE_CN;
                    case Lang.CANCEL_LOW:
                        return Lang.CANCEL_CN;
                    case Lang.CLOSE_LOW:
                        return Lang.ClOSE_CN;
                }
            }
            return str;
        }

        private void OnTimerTick(object sender, EventArgs e)
        {
            if (second <= 0)
            {

                timer.Stop();
                this.Close();
                return;
            }
            lbWorking.Text = $"{TranslateStatusText(Lang.CLOSE_LOW)} ({second})";
            second--;
        }

        private void OnBackgroundWorkerProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // ProgressPercentage must lie within the bar's default 0–100 range. The job must pass
            // a non-null user state, because its text becomes the label.
            progressBar1.Value = e.ProgressPercentage;
            lbWorking.Text = e.UserState.ToString();
            LogUtil.Debug("ProgressShow", "任务进度：" + e.UserState?.ToString());
        }


        private void OnClickClose(object sender, EventArgs e)
        {
        }

        private void OnBackgroundWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            var backList = new List<ProUnAuthMessage>();
            if (myBackWork != null)
            {
                try
                {
                    // The worker is handed to the job so it can call ReportProgress, and the job
                    // fills backList with ProUnAuthMessage entries.
                    myBackWork.run(backgroundWorker, backList);//处理未授权
                    if (backList != null && backList.Count > 0)
                    {
                        var jsonData = JsonConvert.SerializeObject(backList);
                        // Invoke runs the dialog on the UI thread and blocks the worker until the
                        // dialog is closed, so completion follows the user's dismissal.
                        this.Invoke(new Action(() =>
                        {
                            var unAuthBox = new SMMMessageBox(Basis.EVRIVOBaseLang);
                            unAuthBox.ShowUnAuthList(backList);
                            unAuthBox.ShowDialog(this);
                        }));
                    }

                }
                catch (OverLimitException ole)
                {
                    // Over-limit and unauthorised exceptions become warning boxes, and the run
                    // then completes normally rather than as an error.
                    this.Invoke(new Action(() => DevExpress.XtraEditors.XtraMessageBox.Show(this.lookAndFeel, this, ole.Message, GalmeDor.Basis.TransMsg(LocaleSMM.MsgBoxTitle.WARN), MessageBoxButtons.OK, MessageBoxIcon.Warning)));
                }
                catch (UnAuthException uae)
                {
                    this.Invoke(new Action(() => DevExpress.XtraEditors.XtraMessageBox.Show(this.lookAndFeel, this, uae.Message, GalmeDor.Basis.TransMsg(LocaleSMM.MsgBoxTitle.WARN), MessageBoxButtons.OK, MessageBoxIcon.Warning)));
                }
                catch (Exception)
                {
                    // Any other exception is rethrown and reaches OnBackgroundWorkerCompleted as
                    // e.Error.
                    throw;
                }
            }
        }

        private void OnFormClick(object sender, EventArgs e)
        {
            if (finishWork)
            {
                this.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lbWorking = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // lbWorking
            // 
            this.lbWorking.AutoSize = true;
            this.lbWorking.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbWorking.Location = new System.Drawing.Point(19, 68);
            this.lbWorking.Name = "lbWorking";
            this.lbWorking.Size = new System.Drawing.Size(0, 20);
            this.lbWorking.TabIndex = 1;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 21);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(442, 23);
            this.progressBar1.TabIndex = 2;
            // 
            // SmmProcShow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(466, 103);
            this.ControlBox = false;
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.lbWorking);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SmmProcShow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.TransparencyKey = System.Drawing.Color.White;
            this.Load += new System.EventHandler(this.OnLoad);
            this.Click += new System.EventHandler(this.OnFormClick);
            this.DoubleClick += new System.EventHandler(this.OnClickClose);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
